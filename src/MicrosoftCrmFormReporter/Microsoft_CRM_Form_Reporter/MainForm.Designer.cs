namespace MicrosoftCrmFormReporter
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStartInstructions;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.CheckBox cbOpenDocument;
        private System.Windows.Forms.Button btnGenerateDoc;
        private System.Windows.Forms.Button btnSavePath;
        private System.Windows.Forms.Label lblFileSavePathInstruction;
        private System.Windows.Forms.ComboBox cbLanguages;
        private System.Windows.Forms.Label lblSelectLanguage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.BackgroundWorker wrkDocGen;
        private System.Windows.Forms.ProgressBar pbDocGen;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.Button btnOpenDocument;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStartInstructions = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.cbOpenDocument = new System.Windows.Forms.CheckBox();
            this.btnGenerateDoc = new System.Windows.Forms.Button();
            this.btnSavePath = new System.Windows.Forms.Button();
            this.lblFileSavePathInstruction = new System.Windows.Forms.Label();
            this.cbLanguages = new System.Windows.Forms.ComboBox();
            this.lblSelectLanguage = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.wrkDocGen = new System.ComponentModel.BackgroundWorker();
            this.pbDocGen = new System.Windows.Forms.ProgressBar();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.btnOpenDocument = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStartInstructions
            // 
            this.lblStartInstructions.AutoSize = true;
            this.lblStartInstructions.Location = new System.Drawing.Point(13, 13);
            this.lblStartInstructions.Name = "lblStartInstructions";
            this.lblStartInstructions.Size = new System.Drawing.Size(663, 13);
            this.lblStartInstructions.TabIndex = 0;
            this.lblStartInstructions.Text = "Select the file containing customizations exported from Microsoft Dynamics CRM. " +
    "For best results, use a file with all customizations exported.";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(13, 39);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "Select File...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // cbOpenDocument
            // 
            this.cbOpenDocument.AutoSize = true;
            this.cbOpenDocument.Location = new System.Drawing.Point(13, 233);
            this.cbOpenDocument.Name = "cbOpenDocument";
            this.cbOpenDocument.Size = new System.Drawing.Size(170, 17);
            this.cbOpenDocument.TabIndex = 17;
            this.cbOpenDocument.Text = "Open document when finished";
            this.cbOpenDocument.UseVisualStyleBackColor = true;
            // 
            // btnGenerateDoc
            // 
            this.btnGenerateDoc.Enabled = false;
            this.btnGenerateDoc.Location = new System.Drawing.Point(13, 197);
            this.btnGenerateDoc.Name = "btnGenerateDoc";
            this.btnGenerateDoc.Size = new System.Drawing.Size(137, 23);
            this.btnGenerateDoc.TabIndex = 16;
            this.btnGenerateDoc.Text = "Generate Document";
            this.btnGenerateDoc.UseVisualStyleBackColor = true;
            this.btnGenerateDoc.Click += new System.EventHandler(this.btnGenerateDoc_Click);
            // 
            // btnSavePath
            // 
            this.btnSavePath.Enabled = false;
            this.btnSavePath.Location = new System.Drawing.Point(13, 161);
            this.btnSavePath.Name = "btnSavePath";
            this.btnSavePath.Size = new System.Drawing.Size(75, 23);
            this.btnSavePath.TabIndex = 15;
            this.btnSavePath.Text = "Save to...";
            this.btnSavePath.UseVisualStyleBackColor = true;
            this.btnSavePath.Click += new System.EventHandler(this.btnSavePath_Click);
            // 
            // lblFileSavePathInstruction
            // 
            this.lblFileSavePathInstruction.AutoSize = true;
            this.lblFileSavePathInstruction.Location = new System.Drawing.Point(13, 135);
            this.lblFileSavePathInstruction.Name = "lblFileSavePathInstruction";
            this.lblFileSavePathInstruction.Size = new System.Drawing.Size(160, 13);
            this.lblFileSavePathInstruction.TabIndex = 14;
            this.lblFileSavePathInstruction.Text = "Select where to save document.";
            // 
            // cbLanguages
            // 
            this.cbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguages.Enabled = false;
            this.cbLanguages.FormattingEnabled = true;
            this.cbLanguages.Location = new System.Drawing.Point(13, 101);
            this.cbLanguages.Name = "cbLanguages";
            this.cbLanguages.Size = new System.Drawing.Size(276, 21);
            this.cbLanguages.TabIndex = 13;
            this.cbLanguages.SelectedIndexChanged += new System.EventHandler(this.cbLanguages_SelectedIndexChanged);
            // 
            // lblSelectLanguage
            // 
            this.lblSelectLanguage.AutoSize = true;
            this.lblSelectLanguage.Location = new System.Drawing.Point(13, 75);
            this.lblSelectLanguage.Name = "lblSelectLanguage";
            this.lblSelectLanguage.Size = new System.Drawing.Size(91, 13);
            this.lblSelectLanguage.TabIndex = 12;
            this.lblSelectLanguage.Text = "Select Language:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMessage.Location = new System.Drawing.Point(97, 45);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 13);
            this.lblMessage.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(301, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // wrkDocGen
            // 
            this.wrkDocGen.WorkerReportsProgress = true;
            this.wrkDocGen.WorkerSupportsCancellation = true;
            this.wrkDocGen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wrkDocGen_DoWork);
            this.wrkDocGen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wrkDocGen_RunWorkerCompleted);
            this.wrkDocGen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.wrkDocGen_ProgressChanged);
            // 
            // pbDocGen
            // 
            this.pbDocGen.Location = new System.Drawing.Point(157, 196);
            this.pbDocGen.Name = "pbDocGen";
            this.pbDocGen.Size = new System.Drawing.Size(132, 23);
            this.pbDocGen.TabIndex = 20;
            this.pbDocGen.Visible = false;
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(96, 167);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(0, 13);
            this.lblSavePath.TabIndex = 21;
            // 
            // btnOpenDocument
            // 
            this.btnOpenDocument.Location = new System.Drawing.Point(12, 229);
            this.btnOpenDocument.Name = "btnOpenDocument";
            this.btnOpenDocument.Size = new System.Drawing.Size(137, 23);
            this.btnOpenDocument.TabIndex = 22;
            this.btnOpenDocument.Text = "Open Document";
            this.btnOpenDocument.UseVisualStyleBackColor = true;
            this.btnOpenDocument.Visible = false;
            this.btnOpenDocument.Click += new System.EventHandler(this.btnOpenDocument_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 282);
            this.Controls.Add(this.btnOpenDocument);
            this.Controls.Add(this.lblSavePath);
            this.Controls.Add(this.pbDocGen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cbOpenDocument);
            this.Controls.Add(this.btnGenerateDoc);
            this.Controls.Add(this.btnSavePath);
            this.Controls.Add(this.lblFileSavePathInstruction);
            this.Controls.Add(this.cbLanguages);
            this.Controls.Add(this.lblSelectLanguage);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblStartInstructions);
            this.Name = "MainForm";
            this.Text = "Microsoft CRM Form Reporter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
