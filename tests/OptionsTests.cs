using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Dups_Sharp.Tests
{
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// Looked up by type name on the form's assembly, so renaming that settings class breaks
        /// every test in this class.
        /// </summary>
        static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(Form1).Assembly
            .GetType("Dups_Sharp.Properties.Settings").GetProperty("Default").GetValue(null);

        static FormOptions OpenOptions(App app)
        {
            app.Click("optionenToolStripMenuItem");
            // Single fails if the menu item opened no options window or more than one.
            return Ui.Run(() => Application.OpenForms.OfType<FormOptions>().Single());
        }

        static void Choose(FormOptions options, string level)
        {
            Ui.Run(() =>
            {
                Control[] c = options.Controls.Find("cmb_LogLevel", false);
                ((ComboBox)c[0]).SelectedItem = level;
                ((Button)options.Controls.Find("btn_OK", false)[0]).PerformClick();
            });
        }

        [Fact]
        public void OptionsWindowAppliesTheLevelAndBringsTheMainWindowBack()
        {
            using (App app = new App())
            {
                FormOptions options = OpenOptions(app);
                // The main window stays hidden while the options window is open.
                Assert.False(Ui.Run(() => app.Form.Visible));
                Assert.Equal("LITTLE", Ui.Run(() => options.Controls.Find("cmb_LogLevel", false)[0].Text));

                Choose(options, "MORE");
                Assert.True(Ui.Run(() => app.Form.Visible));
                // "MORE" must reach both the logger and the form as 2.
                Assert.Equal(2, app.Form.myLog.CurrentLogLevel);
                Assert.Equal(2, app.Form.LogLevelCurrent);

                options = OpenOptions(app);
                // Closing without OK still brings the main window back and keeps the level chosen
                // before.
                Ui.Run(() => options.Close());
                Assert.True(Ui.Run(() => app.Form.Visible));
                Assert.Equal(2, app.Form.myLog.CurrentLogLevel);
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndTheSavedLevelHoldsAtTheNextStart()
        {
            using (App app = new App())
            {
                Choose(OpenOptions(app), "DEBUG");
                app.Click("tsmi_Exit");
                Assert.True(Ui.Run(() => app.Form.IsDisposed));
            }
            // Reload drops cached values so the next App reads what Exit saved; "DEBUG" comes back
            // as 9.
            Settings.Reload();
            using (App next = new App())
            {
                Assert.Equal(9, next.Form.LogLevelCurrent);
                Assert.Equal(9, next.Form.myLog.CurrentLogLevel);
            }
        }

        [Fact]
        public void InfoShowsTheRelease()
        {
            using (App app = new App())
            {
                // The answer is armed before the click because the message box blocks the UI
                // thread until it is closed.
                Task<string> box = Ui.Answer(DialogResult.OK);
                app.Click("tsmi_Help_Info");
                Assert.Contains("Dups Sharp V1.0", box.Result);
            }
        }

        public void Dispose()
        {
            // The saved level outlives the test, so it is set back to 1 and saved, or the next App
            // would start at another level.
            Settings["LogLevel"] = 1;
            Settings.Save();
        }
    }
}
