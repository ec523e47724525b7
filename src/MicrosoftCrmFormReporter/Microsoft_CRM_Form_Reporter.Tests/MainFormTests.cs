/*
 * Tests MainForm through reflection: a fixture creates one form, reads its private controls and
 * invokes its private methods, and xUnit builds each test class anew for every fact, so each test
 * gets a fresh form. Load tests put a path on the message label, call loadFile, then check the
 * language list, the save button and the message. Report tests load the bundled sample first, call
 * GenerateWordDocument directly with the form's own worker, and open the resulting .docx to check
 * its headings, tables and styles. Tests run one at a time, so the current directory set by the
 * report tests applies to the whole process without overlap.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MicrosoftCrmFormReporter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Microsoft_CRM_Form_Reporter.Tests
{
    // Reaches MainForm's private handlers and fields by reflection, as the form's own events do
    public class MainFormFixture : IDisposable
    {
        public readonly MainForm form = new MainForm();
        /// <summary>
        /// The sample is expected beside the test binaries, in the application base folder.
        /// </summary>
        public static readonly string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "customizations.xml");

        public T field<T>(string name)
        {
            // GetField returns null for an unknown or public name, so a mistyped name fails with
            // NullReferenceException rather than a clear message.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public object call(string name, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps whatever the method throws; unwrapping lets a test assert the
                // real exception type, such as XmlException.
                throw ex.InnerException;
            }
        }

        // what btnSelectFile_Click does once its dialog returns a file
        public void load(string path)
        {
            // loadFile takes no arguments, so the path reaches it through the label's text.
            field<Label>("lblMessage").Text = path;
            call("loadFile");
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }

    public class LoadFileTests : IDisposable
    {
        private readonly MainFormFixture fixture = new MainFormFixture();
        /// <summary>
        /// GetTempFileName creates an empty file; each test overwrites its content, and Dispose
        /// removes it.
        /// </summary>
        private readonly string tempFile = Path.GetTempFileName();

        [Fact]
        public void SampleListsItsLanguagesByName()
        {
            fixture.load(MainFormFixture.sample);
            ComboBox cbLanguages = fixture.field<ComboBox>("cbLanguages");
            // Items are compared through ToString in list order, which puts German at index 1, the
            // index the report test selects.
            Assert.Equal(new[] { "English", "German" }, cbLanguages.Items.Cast<object>().Select(item => item.ToString()));
            Assert.True(cbLanguages.Enabled);
            Assert.True(fixture.field<Button>("btnSavePath").Enabled);
        }

        [Fact]
        public void XmlWithoutLanguagesGivesRedMessage()
        {
            File.WriteAllText(tempFile, "<ImportExportXml><Entities /></ImportExportXml>");
            fixture.load(tempFile);
            Label lblMessage = fixture.field<Label>("lblMessage");
            Assert.Equal(tempFile + " is not a valid customizations file. No languages found.", lblMessage.Text);
            Assert.Equal(System.Drawing.Color.Red, lblMessage.ForeColor);
            Assert.False(fixture.field<Button>("btnSavePath").Enabled);
        }

        [Fact]
        public void FileThatIsNotXmlThrowsXmlException()
        {
            File.WriteAllText(tempFile, "just some text");
            Assert.Throws<XmlException>(() => fixture.load(tempFile));
        }

        public void Dispose()
        {
            fixture.Dispose();
            File.Delete(tempFile);
        }
    }

    public class GenerateWordDocumentTests : IDisposable
    {
        private readonly MainFormFixture fixture = new MainFormFixture();
        /// <summary>
        /// A fresh GUID name keeps reports from separate tests apart.
        /// </summary>
        private readonly string report = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");

        public GenerateWordDocumentTests()
        {
            // the program reads its report files from the current folder
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            fixture.load(MainFormFixture.sample);
        }

        private string generate(DoWorkEventArgs e)
        {
            // The worker and event args are passed explicitly, so generation runs on the test
            // thread instead of through RunWorkerAsync.
            return (string)fixture.call("GenerateWordDocument", report, fixture.field<BackgroundWorker>("wrkDocGen"), e);
        }

        [Fact]
        public void GermanReportHoldsFormsInGerman()
        {
            fixture.field<ComboBox>("cbLanguages").SelectedIndex = 1;
            Assert.Equal("Completed", generate(new DoWorkEventArgs(report)));

            using (WordprocessingDocument document = WordprocessingDocument.Open(report, false))
            {
                MainDocumentPart mainPart = document.MainDocumentPart;
                // Each body paragraph becomes "style:text", so a paragraph with no style id would
                // throw here.
                string[] headings = mainPart.Document.Body.Elements<Paragraph>().Select(p => p.ParagraphProperties.ParagraphStyleId.Val + ":" + p.InnerText).ToArray();
                Assert.Equal(new[] { "Heading1:Firma", "Heading2:Allgemein", "Heading3:Firmeninformationen", "Heading1:Invoice", "Heading2:Zusammenfassung", "Heading3:Einzelheiten" }, headings);
                string[][] tables = mainPart.Document.Body.Elements<Table>().Select(t => t.Elements<TableRow>().Select(r => string.Join("|", r.Elements<TableCell>().Select(c => c.InnerText))).ToArray()).ToArray();
                Assert.Equal(new[] { "Label|Field", "Firmenname|name", "Telefon|telephone1" }, tables[0]);
                Assert.Equal(new[] { "Label|Field", "Rechnungsnummer|invoicenumber", "Notizen|notescontrol" }, tables[1]);
                // The German report must not fall back to the English tab label.
                Assert.DoesNotContain("General", mainPart.Document.Body.InnerText);
                Assert.NotNull(mainPart.ThemePart);
                // Only the three heading styles actually used may appear among the style
                // definitions.
                Assert.Equal(new[] { "Heading1", "Heading2", "Heading3" }, mainPart.StyleDefinitionsPart.Styles.Elements<Style>().Select(s => (string)s.StyleId).Where(id => id.StartsWith("Heading")));
            }
        }

        [Fact]
        public void PendingCancellationStopsGeneration()
        {
            BackgroundWorker worker = fixture.field<BackgroundWorker>("wrkDocGen");
            // With no work running, CancelAsync only raises CancellationPending; it throws unless
            // the worker allows cancellation.
            worker.CancelAsync();
            DoWorkEventArgs e = new DoWorkEventArgs(report);
            // Generation checks the pending flag, returns "canceled" and marks the args as
            // cancelled instead of writing the report.
            Assert.Equal("canceled", generate(e));
            Assert.True(e.Cancel);
        }

        public void Dispose()
        {
            fixture.Dispose();
            // File.Delete does not throw for a missing file, so cleanup also works when no report
            // was written.
            File.Delete(report);
        }
    }
}
