using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace MicrosoftCrmFormReporter
{
    public partial class MainForm : Form
    {
        //Private Variables
        private XPathDocument customizations;
        private ArrayList alLanguages;
        /// <summary>
        /// This holds until cbLanguages_SelectedIndexChanged stores the selected item's lcid.
        /// </summary>
        private int languageChoice = 1033;

        /// <summary>
        /// Class to list available languages
        /// </summary>
        private class language
        {
            private int _lcid;
            private string _name;


            public language(int lcid, string name)
            {
                this.lcid = lcid;
                this.name = name;
            }

            public int lcid
            {
                get { return _lcid; }
                set { _lcid = value; }
            }
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            public override string ToString()
            {
                // The combo box shows this text for each entry.
                return name;
            }
        }

        public MainForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Open a customizations.xml file for requested input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            //Initialize dialog to select file
            OpenFileDialog ofdXMLOpen = new OpenFileDialog();
            ofdXMLOpen.Title = "Choose the Customizations.xml file";
            ofdXMLOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            ofdXMLOpen.Filter = "XML Files (*.xml)|*.xml";
            ofdXMLOpen.AutoUpgradeEnabled = true;
            ofdXMLOpen.Multiselect = false;
            ofdXMLOpen.ValidateNames = true;
            ofdXMLOpen.RestoreDirectory = true;

            if (ofdXMLOpen.ShowDialog() == DialogResult.OK)
            {
                lblMessage.ForeColor = SystemColors.ControlText;
                lblMessage.Text = ofdXMLOpen.FileName;
                //Load XML file
                btnSelectFile.Text = "Selected file:";
                //get and load the languages used in the file.
                try
                {
                    loadFile();
                }
                catch (XmlException xmlex)
                {
                    // The label still holds the file path, so the message reads "<path> is not a
                    // valid customizations file".
                    string message = lblMessage.Text;
                    message = message + " is not a valid customizations file (" + xmlex.Message + ").";
                    lblMessage.ForeColor = Color.Red;
                    lblMessage.Text = message;
                    return;
                }
                catch (ArgumentNullException nullEx)
                {
                    lblMessage.ForeColor = Color.Red;
                    lblMessage.Text = nullEx.Message;
                    return;
                }
                cbOpenDocument.Visible = true;
                btnOpenDocument.Visible = false;
            }
        }

        /// <summary>
        /// Generalized method to load the xml file and update any dependent objects
        /// </summary>
        private void loadFile()
        {
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // A file containing a DTD raises XmlException here. btnSelectFile_Click reports that
            // as an invalid customizations file.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            // The chosen path lives only in lblMessage.Text, so btnSelectFile_Click must set the
            // label before calling this.
            using (XmlReader reader = XmlReader.Create(lblMessage.Text, readerSettings))
            {
                customizations = new XPathDocument(reader);
            }
            getLanguages();
        }

        /// <summary>
        /// Method that retrieves the different languages available in the selected document.  
        /// </summary>
        /// <remarks>
        /// Requires: a valid customizations file with the Languages/Language node.
        /// Effects: adds strings for display string and creates an ArrayList containing the equivalent integer language codes
        /// </remarks>
        private void getLanguages()
        {
            //Create an array list to retrieve later
            alLanguages = new ArrayList();

            //New Navigator object do not re-use from other methods
            XPathNavigator navigator = customizations.CreateNavigator();
            XPathNodeIterator niLanguages = navigator.Select("//Languages/Language");
            // With no Language nodes, this returns without rebinding cbLanguages or touching
            // btnSavePath, so both keep the state left by any earlier file.
            if (niLanguages.Count < 1)
            {
                string message = lblMessage.Text;
                message = message + " is not a valid customizations file. No languages found.";
                lblMessage.ForeColor = Color.Red;
                lblMessage.Text = message;
                return;
            }
            while (niLanguages.MoveNext())
            {
                // Value is the element's text. Duplicate Language entries produce duplicate list
                // items.
                switch (niLanguages.Current.Value)
                {
                    case "1033": alLanguages.Add(new language(1033, "English")); break;
                    case "1041": alLanguages.Add(new language(1041, "Japanese")); break;
                    case "1025": alLanguages.Add(new language(1025, "Arabic")); break;
                    case "2052": alLanguages.Add(new language(2052, "Chinese PRC")); break;
                    case "3076": alLanguages.Add(new language(3076, "Chinese HK")); break;
                    case "1028": alLanguages.Add(new language(1028, "Chinese TW")); break;
                    case "1029": alLanguages.Add(new language(1029, "Czech")); break;
                    case "1030": alLanguages.Add(new language(1030, "Danish")); break;
                    case "1043": alLanguages.Add(new language(1043, "Dutch")); break;
                    case "1035": alLanguages.Add(new language(1035, "Finnish")); break;
                    case "1036": alLanguages.Add(new language(1036, "French")); break;
                    case "1031": alLanguages.Add(new language(1031, "German")); break;
                    case "1032": alLanguages.Add(new language(1032, "Greek")); break;
                    case "1037": alLanguages.Add(new language(1037, "Hebrew")); break;
                    case "1038": alLanguages.Add(new language(1038, "Hungarian")); break;
                    case "1040": alLanguages.Add(new language(1040, "Italian")); break;
                    case "1042": alLanguages.Add(new language(1042, "Korean")); break;
                    case "1044": alLanguages.Add(new language(1044, "Norwegian")); break;
                    case "1045": alLanguages.Add(new language(1045, "Polish")); break;
                    case "2070": alLanguages.Add(new language(2070, "Portugese")); break;
                    case "1046": alLanguages.Add(new language(1046, "Portugese (Brazilian)")); break;
                    case "1049": alLanguages.Add(new language(1049, "Russian")); break;
                    case "1034": alLanguages.Add(new language(1034, "Spanish (Traditional Sort)")); break;
                    case "3082": alLanguages.Add(new language(3082, "Spanish (International Sort)")); break;
                    case "1053": alLanguages.Add(new language(1053, "Swedish")); break;
                    case "1055": alLanguages.Add(new language(1055, "Turkish")); break;
                    // A code not listed above is still offered, as "Unknown", and its number is
                    // passed to the stylesheet unchanged.
                    default: alLanguages.Add(new language(int.Parse(niLanguages.Current.Value),"Unknown")); break;
                }
            }
            //convert the retrieved languages to list format.
            cbLanguages.DataSource = alLanguages;
            cbLanguages.DisplayMember = "name";
            cbLanguages.Enabled = true;

            btnSavePath.Enabled = true;
        }

        private void cbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            language item = (language)cbLanguages.Items[cbLanguages.SelectedIndex];
            languageChoice = item.lcid;
            // Changing the language hides the Open Document button from an earlier run, which
            // belonged to the previous output.
            cbOpenDocument.Visible = true;
            btnOpenDocument.Visible = false;
        }

        private void btnSavePath_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdSaveFile = new SaveFileDialog();
            sfdSaveFile.Title = "Location to save file";
            sfdSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sfdSaveFile.Filter = "Word 2007 File (*.docx)|*.docx";
            sfdSaveFile.AutoUpgradeEnabled = true;
            // The dialog asks before creating a new file and before overwriting an existing one.
            sfdSaveFile.CreatePrompt = true;
            sfdSaveFile.OverwritePrompt = true;
            sfdSaveFile.ValidateNames = true;
            sfdSaveFile.RestoreDirectory = true;

            if (sfdSaveFile.ShowDialog() == DialogResult.OK)
            {
                lblSavePath.ForeColor = SystemColors.ControlText;
                lblSavePath.Text = sfdSaveFile.FileName;
                // This is reachable only after getLanguages has enabled btnSavePath, so a file and
                // a language list are already loaded.
                btnGenerateDoc.Enabled = true;
                btnGenerateDoc.Text = "Generate Document";
                cbOpenDocument.Visible = true;
                btnOpenDocument.Visible = false;
            }
        }

        /// <summary>
        /// Generates a document at the path specified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// Requires: A location (file path) to save the document along with a loaded customizations.xml
        /// Effects: creates a .docx at that location on a background worker.
        /// </remarks>
        private void btnGenerateDoc_Click(object sender, EventArgs e)
        {
            pbDocGen.Visible = true;
            btnCancel.Visible = true;
            btnGenerateDoc.Enabled = false;
            // The path is passed as the worker argument so the worker thread never reads
            // lblSavePath.
            wrkDocGen.RunWorkerAsync(lblSavePath.Text);
        }

        // load the progress bar and make sure they have not clicked the cancel button
        private bool reportProgress(int percentComplete, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // When cancellation is pending, this sets e.Cancel so RunWorkerCompleted sees
            // Cancelled, and still reports this step's percentage.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                worker.ReportProgress(percentComplete, "canceled");
                return false;
            } else
            {
                worker.ReportProgress(percentComplete, "working");
                return true;
            }
        }

        /// <summary>
        /// Generates a Word document and stores it in the path specified
        /// </summary>
        /// <param name="path">The path to store the document</param>
        /// <param name="worker">The assigned backgroundWorker</param>
        /// <param name="e">The do_worker event parameter</param>
        private string GenerateWordDocument(string path, BackgroundWorker worker, DoWorkEventArgs e)
        {
            //Update progress bar
            if (!reportProgress(10,worker,e))
            {
                // The returned string becomes e.Result. RunWorkerCompleted decides the outcome
                // from Error and Cancelled instead.
                return "canceled";
            }
            
            // Create a Wordprocessing document.
            using (WordprocessingDocument myDoc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                //Main Document part of a Wordprocessing Document.
                MainDocumentPart mainPart = myDoc.AddMainDocumentPart();

                //Setup XML readers/Writers used in the Xslt transform
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Document;
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;
                XsltArgumentList arguments = new XsltArgumentList();
                //Add Language Load Parameter that we retrieved files in
                arguments.AddParam("requestedLanguage", "", languageChoice);

                //new navigator for processing
                XPathNavigator navigator = customizations.CreateNavigator();
                navigator.MoveToRoot();

                //Update progress bar
                if (!reportProgress(30, worker, e))
                {
                    return "canceled";
                }

                //Load the Xslt that transforms the customizations into a Word document
                string xsltPath = Path.Combine(Environment.CurrentDirectory, "ToWordTransform.xsl");
                XmlReader xslt = XmlReader.Create(xsltPath, settings);

                //Update progress bar
                if (!reportProgress(40, worker, e))
                {
                    return "canceled";
                }

                navigator.ReadSubtree();

                //Update progress bar
                if (!reportProgress(50, worker, e))
                {
                    return "canceled";
                }

                XslCompiledTransform xclt = new XslCompiledTransform();
                xclt.Load(xslt);

                //Update progress bar
                if (!reportProgress(60, worker, e))
                {
                    return "canceled";
                }

                //Load Main Part of the Word document
                //Transform the Xml File per the Stylesheet defined. Write to the mainpart directly
                xclt.Transform(navigator.ReadSubtree(), arguments, mainPart.GetStream());

                //Update progress bar
                if (!reportProgress(70, worker, e))
                {
                    return "canceled";
                }

                //Create a theme part for theme based settings
                string theme = Path.Combine(Environment.CurrentDirectory, "ToWordTheme.xml");
                ThemePart themeMain = mainPart.AddNewPart<ThemePart>();
                Stream themeFs = new FileStream(theme, FileMode.Open, FileAccess.Read);
                themeMain.FeedData(themeFs);

                //Update progress bar
                if (!reportProgress(80, worker, e))
                {
                    return "canceled";
                }

                //Create a Styles part for style based setteings
                string styles = Path.Combine(Environment.CurrentDirectory, "ToWordStyles.xml");
                StyleDefinitionsPart styleMain = mainPart.AddNewPart<StyleDefinitionsPart>();
                Stream stylesFs = new FileStream(styles, FileMode.Open, FileAccess.Read);

                //Update progress bar
                if (!reportProgress(90, worker, e))
                {
                    return "canceled";
                }

                styleMain.FeedData(stylesFs);

                //Update progress bar
                if (!reportProgress(100, worker, e))
                {
                    return "canceled";
                }
            }
            return "Completed";
        }

        private void wrkDocGen_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = GenerateWordDocument((string)e.Argument, worker, e);
        }

        private void wrkDocGen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported steps run from 10 to 100, within the ProgressBar's default 0 to 100
            // range.
            pbDocGen.Value = e.ProgressPercentage;
        }

        private void wrkDocGen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Remove progress bar cancel button
            pbDocGen.Visible = false;
            btnCancel.Visible = false;
            btnGenerateDoc.Enabled = true;
            if (e.Error != null)
            {
                // Exceptions thrown in GenerateWordDocument, such as a missing stylesheet or an IO
                // failure, arrive here as e.Error.
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                // After a cancel, generation stays disabled until a new save path is chosen;
                // btnSavePath_Click re-enables it and restores the text.
                btnGenerateDoc.Text = "Canceled";
                btnGenerateDoc.Enabled = false;
            }
            else
            {
                if (cbOpenDocument.Checked)
                {
                    OpenDocument();
                }
                else
                {
                    // The checkbox is swapped for a button so the finished document can still be
                    // opened later.
                    cbOpenDocument.Visible = false;
                    btnOpenDocument.Visible = true;
                }
            }
        }
        /// <summary>
        /// CancelAsync only raises CancellationPending. Work stops at the next reportProgress
        /// checkpoint, so the step in progress, such as the transform, runs to the end first.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //Call cancel from the Background worker - make sure it stops whateveR it may have be doing.
            wrkDocGen.CancelAsync();
        }

        private void btnOpenDocument_Click(object sender, EventArgs e)
        {
            OpenDocument();
        }

        private void OpenDocument()
        {
            try
            {
                // Opening by path launches the application associated with .docx. A missing
                // association or a missing file raises Win32Exception.
                Process.Start(lblSavePath.Text);
            }
            catch (Win32Exception woex)
            {
                MessageBox.Show(woex.Message);
            }
            catch (ObjectDisposedException odex)
            {
                MessageBox.Show(odex.Message);
            }
            catch (InvalidOperationException ioex)
            {
                MessageBox.Show(ioex.Message);
            }
        }
    }
}
