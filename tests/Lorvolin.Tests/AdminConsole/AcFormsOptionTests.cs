/*
 * Follows the options file from its creation to the Option form's OK button. OptionDataClass
 * writes AdminConsoleOption.xml with default values, XmlCtrl reads values back by path, and the
 * Option form, given the config and option documents, writes the chosen language on OK and sets
 * SharedInstance.Language. The language is a process-wide setting, so the finally block restores
 * it and removes the file and its folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>The options file: made from AdminConsoleConfig.xml's defaults, shown in the Option form, written on OK (under xvfb-run).</summary>
    public class AcFormsOptionTests
    {
        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name, to reach controls that the form does not
            // expose.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void OptionFileFromDefaultsReadByTheFormAndWrittenOnOk()
        {
            AdminConsoleTestData.LoadWords();
            WordingCtrl.LanguageType language = SharedInstance.Language;
            string dir = Path.Combine(Path.GetTempPath(), "acforms-option-" + Path.GetRandomFileName());
            OptionDataClass options = new OptionDataClass();
            // ExistFile is false before the first save and true after it.
            Assert.False(options.ExistFile(dir));
            options.SaveFile(dir);
            // saving again replaces the file
            options.SaveFile(dir);
            Assert.True(options.ExistFile(dir));

            XmlCtrl config = new XmlCtrl();
            Assert.True(config.Load(Path.Combine(AdminConsoleTestData.DataPath, "AdminConsoleConfig.xml")));
            XmlCtrl option = new XmlCtrl();
            Assert.True(option.Load(Path.Combine(dir, "AdminConsoleOption.xml")));
            string value = null;
            Assert.True(option.GetXmlText2("Language", ref value));
            // The new file holds the defaults: Language 0 and SeasonEffect 0.
            Assert.Equal("0", value);
            Assert.True(option.GetXmlText2("OptionCommon/SeasonEffect", ref value));
            Assert.Equal("0", value);

            string[] users = { "admin", "ADMIN", "ADMIN", "ADMIN", "manager" };
            string[] passwords = { "12345", "12345", "12345", "12345", "manager" };
            try
            {
                // Starts in Japanese so that the change to English can be seen afterwards.
                SharedInstance.Language = WordingCtrl.LanguageType.eMelbetecLang_JA;
                using (Option form = new Option(4, true, false, 0, 0, 0, 0, 10, users, passwords, config, option, false, false, false))
                using (MessageBoxCloser closer = new MessageBoxCloser())
                {
                    form.Show();
                    // the process count's maximum comes from the config file (8)
                    Assert.Equal(8m, Field<NumericUpDown>(form, "nmNum").Maximum);
                    Field<RadioButton>(form, "radioENG").Checked = true;
                    // btnOK_Click is private and is invoked by reflection; no message box and a
                    // DialogResult of OK mean that every entry was accepted.
                    form.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal(0, closer.Shown);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // Choosing English sets the shared language to EN and writes 1 as the file's
                // Language.
                Assert.Equal(WordingCtrl.LanguageType.eMelbetecLang_EN, SharedInstance.Language);
                XmlCtrl reread = new XmlCtrl();
                Assert.True(reread.Load(Path.Combine(dir, "AdminConsoleOption.xml")));
                Assert.True(reread.GetXmlText2("Language", ref value));
                Assert.Equal("1", value);
            }
            finally
            {
                SharedInstance.Language = language;
                options.DeleteFile(dir);
                Directory.Delete(dir, true);
            }
        }
    }
}
