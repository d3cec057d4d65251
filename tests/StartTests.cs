/*
 * Checks the application from its start: the window title and initial state, command-line switches
 * that preset a search and run it at once with results written to a database, the help text that
 * lists the switches, the rules that enable the base-folder controls as folders are typed, dropped
 * and removed, and the log levels. Program instances run the application with switches. Their Rows
 * are compared as path-to-hash pairs, polled with Ui.WaitFor until they match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Dups_Sharp.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithResultsHiddenAndStartDisabled()
        {
            using (App app = new App())
            {
                Assert.Equal("Dups Sharp", Ui.Run(() => app.Form.Text));
                Assert.False(app.ResultsShown);
                Assert.False(Ui.Run(() => app.Get<Button>("btn_Start").Enabled));
            }
            // Starting the program itself without switches also shows a window with this title.
            Assert.True(Program.ShowsWindow("Dups Sharp"));
        }

        [Fact]
        public void SwitchesPresetTheSearchAndRunOnStartSearches()
        {
            // Bytes 0 to 255 and then 0 to 43, since each value is cut to a byte.
            byte[] music = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            using (Dir d1 = new Dir())
            using (Dir d2 = new Dir())
            {
                string t1 = d1.File("t1.txt", "0123456789"), t2 = d2.File("t2.txt", "0123456789");
                // t1, t2 and t3 share ten-byte content. small is 4 bytes and big is 2000.
                d1.File("t1.dat", "0123456789"); string small = d1.File("small.txt", "0123"); d1.File("big.txt", new string('b', 2000));
                string t3 = d1.File("sub/t3.txt", "0123456789");
                string a = d1.File("a.mp3", music), b = d1.File("b.mp3", SearchTests.Mp3(music, 100, false, true));
                // withoutMp3 scans txt and mp3 in both folders, from 5 bytes to 1 KB, without
                // subfolders and with MP3 mode off, so t3, the .dat file, small and big are left
                // out. Switches take '=' or ':', and a quoted argument is accepted.
                using (Program withoutMp3 = new Program("/DIR1=" + d1.Path, "/DIR2=" + d2.Path, "\"/EXTS=txt;mp3\"", "/MINSIZE:5",
                    "/MAXSIZE:1KB", "/NOSUBDIRS", "/NOMP3MODE", "/USEDB", "/RUNONSTART"))
                using (Program withMp3 = new Program("/DIR1=" + d1.Path, "/EXTS=mp3", "/MP3MODE", "/USEDB", "/RUNONSTART"))
                using (Program outOfRange = new Program("/MINSIZE:abc", "/MAXSIZE:25000", "/DIR1=" + d1.Path, "/EXTS=txt", "/USEDB", "/RUNONSTART"))
                {
                    // Files that have a copy are stored with the MD5 of their content. The
                    // unmatched a and b get an empty hash.
                    string hash = Database.MD5("0123456789");
                    Dictionary<string, string> expected = new Dictionary<string, string> { { t1, hash }, { t2, hash }, { a, "" }, { b, "" } };
                    Assert.True(Ui.WaitFor(() => expected.OrderBy(r => r.Key).SequenceEqual(withoutMp3.Rows().OrderBy(r => r.Key)), 30),
                        string.Join(", ", withoutMp3.Rows()));

                    // In MP3 mode both files carry the lowercase hex MD5 of the bare music, so the
                    // tags do not count.
                    string musicHash = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(music).Select(x => x.ToString("x2")));
                    Assert.True(Ui.WaitFor(() => withMp3.Rows().Count == 2 && withMp3.Rows().Values.All(h => h == musicHash), 30),
                        string.Join(", ", withMp3.Rows()));

                    // 25000 is more than the field holds: it becomes 1000 bytes, so big.txt is left out
                    Dictionary<string, string> inRange = new Dictionary<string, string> { { t1, hash }, { t3, hash }, { small, "" } };
                    // With MINSIZE:abc the 4-byte small.txt is still scanned, and with subfolders
                    // on t3 is found.
                    Assert.True(Ui.WaitFor(() => inRange.OrderBy(r => r.Key).SequenceEqual(outOfRange.Rows().OrderBy(r => r.Key)), 30),
                        string.Join(", ", outOfRange.Rows()));
                }
            }
        }

        [Fact]
        public void HelpListsTheSwitches()
        {
            using (App app = new App())
            {
                Task<string> box = Ui.Answer(DialogResult.OK);
                app.Click("kommandozeilenparameterToolStripMenuItem");
                // Each switch must stand on a line of its own in the help text.
                foreach (string sw in new[] { "/LOG", "/DIR1", "/DIR2", "/EXTS", "/MINSIZE", "/MAXSIZE", "/DOSUBDIRS", "/NOSUBDIRS", "/RUNONSTART", "/MP3MODE", "/NOMP3MODE", "/USEDB" })
                    Assert.Contains("\n" + sw + "\n", box.Result);
            }
            // "/?" alone opens a window whose title begins with "Parameter f".
            Assert.True(Program.ShowsWindow("Parameter f", "/?"));
        }

        [Fact]
        public void ChoosingBaseFoldersKeepsTheEnablingRules()
        {
            using (Dir d1 = new Dir())
            using (Dir d2 = new Dir())
            using (App app = new App())
            {
                // Writes Enabled of five controls as 1 or 0, followed by both folder texts, so one
                // string covers every rule.
                Func<string> state = () => Ui.Run(() => string.Join(" ",
                    new[] { "btn_Start", "btn_RemoveDir1", "btn_SelectDir2", "tb_SelectedDir2", "btn_RemoveDir2" }.Select(c => app.Get<Control>(c).Enabled ? 1 : 0))
                    + " " + app.Get<TextBox>("tb_SelectedDir1").Text + " " + app.Get<TextBox>("tb_SelectedDir2").Text);
                // Calls the drop handler directly with a file-drop data object.
                Action<string[]> drop = paths => app.Call("Form1_DragDrop", app.Form,
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

                app.Type("tb_SelectedDir1", d1.Path);
                // With one folder set, only the second remove button is disabled.
                Assert.Equal("1 1 1 1 0 " + d1.Path + " ", state());

                drop(new[] { d2.Path });
                // A single dropped folder fills the empty second field.
                Assert.Equal("1 1 1 1 1 " + d1.Path + " " + d2.Path, state());

                Task<string> box = Ui.Answer(DialogResult.OK);
                // Dropping two folders at once is refused with a message.
                drop(new[] { d1.Path, d2.Path });
                Assert.Contains("nicht mehrere Verzeichnisse", box.Result);

                box = Ui.Answer(DialogResult.No);
                // With both fields filled, a further drop asks to replace, and No keeps both.
                drop(new[] { System.IO.Path.GetTempPath() });
                Assert.Contains("Soll der Eintrag ersetzt werden?", box.Result);
                Assert.Equal("1 1 1 1 1 " + d1.Path + " " + d2.Path, state());

                // Removing the first folder moves the second up into its place.
                app.Click("btn_RemoveDir1");
                Assert.Equal("1 1 1 1 0 " + d2.Path + " ", state());

                app.Click("btn_RemoveDir1");
                // Both fields empty: every control is disabled, and the two trailing spaces are
                // the empty texts.
                Assert.Equal("0 0 0 0 0  ", state());

                drop(new[] { d1.Path });
                Assert.Equal("1 1 1 1 0 " + d1.Path + " ", state());
            }
        }

        [Fact]
        public void LogLinesReachTheOutputByLevelAndCanBeHidden()
        {
            using (App app = new App())
            {
                MyLogging log = app.Form.myLog;
                // At level More, Little and More lines are written and All lines are not.
                log.CurrentLogLevel = log.LogLevelMore;
                // Logged from a pool thread and waited on before the output is read.
                Task.Run(() =>
                {
                    log.Log(log.LogLevelLittle, "eins");
                    log.Log(log.LogLevelMore, "zwei");
                    log.Log(log.LogLevelAll, "drei");
                }).Wait();
                Assert.Equal("eins" + Environment.NewLine + "zwei" + Environment.NewLine, app.Log);

                // Hiding the output hides the status box.
                app.Set(a => a.Get<CheckBox>("cb_HideOutput").Checked = true);
                Assert.False(Ui.Run(() => app.Get<TextBox>("tb_StatusBox").Visible));
            }
        }
    }
}
