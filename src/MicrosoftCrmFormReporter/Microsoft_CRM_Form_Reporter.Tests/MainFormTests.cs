using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MicrosoftCrmFormReporter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Microsoft_CRM_Form_Reporter.Tests
{
    // Reaches MainForm's private handlers and fields by reflection, as the form's own events do
    public class MainFormFixture : IDisposable
    {
        public readonly MainForm form = new MainForm();
        public static readonly string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "customizations.xml");

        public T field<T>(string name)
        {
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
                throw ex.InnerException;
            }
        }

        // what btnSelectFile_Click does once its dialog returns a file
        public void load(string path)
        {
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
        private readonly string tempFile = Path.GetTempFileName();

        [Fact]
        public void SampleListsItsLanguagesByName()
        {
            fixture.load(MainFormFixture.sample);
            ComboBox cbLanguages = fixture.field<ComboBox>("cbLanguages");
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
}
