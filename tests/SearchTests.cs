/*
 * Runs full searches through the main window against temporary folders and checks the result list,
 * the log and the dialogs. It covers grouping of equal files, the extension, size and subfolder
 * filters, refusal of bad extensions and of overlapping base folders, searches over two base
 * folders, MP3 mode that compares only the music, and stopping, pausing or closing a running
 * search. Mp3 builds tagged byte arrays for these tests and for StartTests. StartAndClick ties a
 * button click to the first logged folder, so the control tests act on a search that is still
 * running.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Dups_Sharp.Tests
{
    public class SearchTests
    {
        [Fact]
        public void CopiesAreListedInGroupsAndFilesThatDifferAreNot()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                // a2 lies in a subfolder. c.txt and e.txt have the same length as a1 but differ in
                // their first or last byte, so equal size alone does not list them.
                string a1 = d.File("a1.txt", "same content A"), a2 = d.File("sub/a2.txt", "same content A");
                string b1 = d.File("b1.txt", "other text B!!"), b2 = d.File("b2.txt", "other text B!!"), b3 = d.File("b3.txt", "other text B!!");
                d.File("c.txt", "Xame content A");
                d.File("e.txt", "same content X");
                app.Set(a => a.Get<TextBox>("tb_FileExtensions").Text = "txt");
                app.Search(d.Path);

                Assert.True(app.ResultsShown);
                // Each group is a run of paths, and the runs are separated by an empty entry.
                Assert.Equal(new[] { a1, a2, "", b1, b2, b3 }, app.Results);
            }
        }

        [Fact]
        public void ExtensionsSizeLimitsAndSubfoldersDecideWhatIsScanned()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                // Ten bytes each, inside the 5-byte minimum and the 1 KB maximum set below.
                string[] txt = { d.File("t1.txt", "0123456789"), d.File("t2.txt", "0123456789") };
                string[] dat = { d.File("d1.dat", "abcdefghij"), d.File("d2.dat", "abcdefghij") };
                // bin is not among the extensions. The s files are 4 bytes, under the minimum, and
                // the l files are 2000 bytes, over 1 KB. The sub files are skipped while
                // subfolders are off.
                d.File("x1.bin", "0123456789"); d.File("x2.bin", "0123456789");
                d.File("s1.txt", "0123"); d.File("s2.txt", "0123");
                d.File("l1.txt", new string('l', 2000)); d.File("l2.txt", new string('l', 2000));
                d.File("sub/u1.txt", "qwertzuiop"); d.File("sub/u2.txt", "qwertzuiop");
                app.Set(a =>
                {
                    // Extensions are split on ';' and may carry a leading dot, and both forms are
                    // accepted here.
                    a.Get<TextBox>("tb_FileExtensions").Text = "txt; .dat";
                    a.Get<ComboBox>("cmb_FileSizeMinUnits").Text = "Bytes";
                    a.Get<NumericUpDown>("nud_FileSizeMin").Value = 5;
                    a.Get<ComboBox>("cmb_FileSizeMaxUnits").Text = "KB";
                    a.Get<NumericUpDown>("nud_FileSizeMax").Value = 1;
                    a.Get<CheckBox>("cb_DoSubDirs").Checked = false;
                });
                app.Search(d.Path);
                // Only the dat and txt pairs remain, with dat listed first.
                Assert.Equal(dat.Concat(new[] { "" }).Concat(txt), app.Results);

                // no extension: every file, and with subfolders those below
                app.Set(a =>
                {
                    a.Get<TextBox>("tb_FileExtensions").Text = "";
                    a.Get<CheckBox>("cb_DoSubDirs").Checked = true;
                });
                app.Search(d.Path);
                // The size limits still apply. The t and x files share their content and make one
                // group of four, and the d and u pairs add four more. That gives eight files in
                // three groups, plus two separators.
                Assert.Equal(8 + 2, app.Results.Count);
                Assert.Contains(Path.Combine(d.Path, "sub/u2.txt"), app.Results);
                Assert.Contains(Path.Combine(d.Path, "x1.bin"), app.Results);
            }
        }

        [Fact]
        public void ExtensionWithForbiddenCharacterIsRefused()
        {
            using (App app = new App())
            {
                // A comma is refused in the extension box. Validating the window shows a message
                // and returns false.
                app.Set(a => a.Get<TextBox>("tb_FileExtensions").Text = "mp3,wav");
                Task<string> box = Ui.Answer(DialogResult.OK);

                Assert.False(Ui.Run(() => app.Form.ValidateChildren()));
                Assert.Contains("Unerlaubte Zeichen", box.Result);
            }
        }

        [Fact]
        public void TwoBaseFoldersFindCopiesAcrossThem()
        {
            using (Dir d1 = new Dir())
            using (Dir d2 = new Dir())
            using (App app = new App())
            {
                // The second copy sits in a subfolder of the second base folder, and other.txt
                // differs from it in its last byte.
                string f1 = d1.File("song.txt", "copy across"), f2 = d2.File("deep/song.txt", "copy across");
                d2.File("other.txt", "copy acrosz");
                app.Set(a => a.Get<TextBox>("tb_FileExtensions").Text = "txt");
                app.Search(d1.Path, d2.Path);

                // Compared after sorting by path.
                Assert.Equal(new[] { f1, f2 }.OrderBy(f => f), app.Results);

                // the search thread reads the base folders and options through these helpers
                Assert.Equal(d1.Path + " True True", Task.Run(() =>
                    app.Form.getControlText(app.Get<TextBox>("tb_SelectedDir1")) + " " +
                    app.Form.getControlVisibleState(app.Get<CheckedListBox>("clb_Results")) + " " +
                    app.Form.getCheckBoxCheckState(app.Get<CheckBox>("cb_DoSubDirs"))).Result);
            }
        }

        [Fact]
        public void SameFolderTwiceOrNestedFoldersAreRefused()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                // written with "\" as the switches /DIR1 and /DIR2 hand them on
                string dir = d.Path.Replace('/', '\\');
                d.File("a.txt", "x"); d.File("sub/a.txt", "x");
                // Tried first with an upper-cased spelling of the same folder, then with its
                // subfolder. Both are refused, so case does not make two folders distinct.
                foreach (string second in new[] { dir.ToUpper(), dir + "\\sub" })
                {
                    Task<string> box = Ui.Answer(DialogResult.OK);
                    app.Type("tb_SelectedDir1", dir);
                    app.Type("tb_SelectedDir2", second);
                    app.Click("btn_Start");
                    // The refusal is a note box, and no search thread is created.
                    Assert.StartsWith("Hinweis|Sie ", box.Result);
                    Assert.Null(app.Get<System.Threading.Thread>("thread_StartWithDir"));
                }
            }
        }

        /// <summary>
        /// Builds an MP3-like byte array. First comes an optional ID3v2.3 header whose size field
        /// fills only its last two 7-bit bytes, so sizes up to 16383 fit. Next come id3v2Size
        /// filler bytes, plus ten more when the footer flag 0x10 is set. Then comes the music, and
        /// last an optional 128-byte ID3v1 tag starting with "TAG". Example: size 200 writes 1 and
        /// 72, since 200 = 1·128 + 72.
        /// </summary>
        internal static byte[] Mp3(byte[] music, int id3v2Size, bool footer, bool id3v1)
        {
            MemoryStream ms = new MemoryStream();
            if (id3v2Size > 0)
            {
                ms.Write(new byte[] { (byte)'I', (byte)'D', (byte)'3', 3, 0, (byte)(footer ? 0x10 : 0), 0, 0, (byte)(id3v2Size >> 7), (byte)(id3v2Size & 0x7F) }, 0, 10);
                ms.Write(Enumerable.Repeat((byte)7, id3v2Size + (footer ? 10 : 0)).ToArray(), 0, id3v2Size + (footer ? 10 : 0));
            }
            ms.Write(music, 0, music.Length);
            if (id3v1)
            {
                byte[] tag = Enumerable.Repeat((byte)'z', 128).ToArray();
                tag[0] = (byte)'T'; tag[1] = (byte)'A'; tag[2] = (byte)'G';
                ms.Write(tag, 0, 128);
            }
            return ms.ToArray();
        }

        [Fact]
        public void Mp3ModeComparesOnlyTheMusic()
        {
            // Each value i·7 is cut to a byte, so the data begins 0, 7, 14 and carries no tag
            // header.
            byte[] music = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            using (Dir d = new Dir())
            using (App app = new App())
            {
                // The same music with no tag, with a 200-byte ID3v2 tag, and with a 130-byte tag
                // plus footer and an ID3v1 tag, so the three files differ in size.
                string[] files = {
                    d.File("a.mp3", music),
                    d.File("b.mp3", Mp3(music, 200, false, false)),
                    d.File("c.mp3", Mp3(music, 130, true, true)) };
                app.Search(d.Path);
                // The first search leaves the MP3 checkbox as the window starts, and all three
                // files match.
                Assert.Equal(files, app.Results);

                app.Set(a => a.Get<CheckBox>("cb_SpecialMP3Mode").Checked = false);
                app.Search(d.Path);
                // Compared as whole files, the three differ, so nothing is found.
                Assert.Contains("Keine Duplikate gefunden!", app.Log);
            }
        }

        /// <summary>
        /// Starts a search and clicks the named button as soon as the first folder is logged,
        /// while the search thread waits for the log line; then gives that thread the time to
        /// reach its next check of the buttons.
        /// </summary>
        static void StartAndClick(App app, Dir dir, string button)
        {
            // Two equal files give the search something to find once it goes on.
            dir.File("a.mp3", "same");
            dir.File("b.mp3", "same");
            bool clicked = false;
            // The flag keeps the handler to a single click, however often the status text changes
            // afterwards.
            app.Set(a => a.Get<TextBox>("tb_StatusBox").TextChanged += (s, e) =>
            {
                if (!clicked && a.Get<TextBox>("tb_StatusBox").Text.Contains("Verzeichnis: "))
                {
                    clicked = true;
                    a.Get<Button>(button).PerformClick();
                }
            });
            app.Type("tb_SelectedDir1", dir.Path);
            app.Click("btn_Start");
            // Fails if the first folder is never logged within the limit.
            Assert.True(Ui.WaitFor(() => clicked, 30));
            System.Threading.Thread.Sleep(500);
        }

        [Fact]
        public void StopEndsARunningSearchWithoutResults()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                StartAndClick(app, d, "btn_Stop");
                // Searching turns false once the thread has ended.
                Assert.True(Ui.WaitFor(() => !app.Searching, 30));

                Assert.Contains("Scan abgebrochen!", app.Log);
                Assert.False(app.ResultsShown);
            }
        }

        [Fact]
        public void PauseHoldsTheSearchUntilContinue()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                StartAndClick(app, d, "btn_Pause");
                // The search is still running after the whole two-second wait, and the pause
                // button now reads "Weiter".
                Assert.False(Ui.WaitFor(() => !app.Searching, 2));
                Assert.Equal("Weiter", Ui.Run(() => app.Get<Button>("btn_Pause").Text));

                // A second click on the same button continues the search.
                app.Click("btn_Pause");
                Assert.True(Ui.WaitFor(() => !app.Searching, 30));
                Assert.True(app.ResultsShown);
            }
        }

        [Fact]
        public void ClosingDuringASearchAsksAndYesEndsIt()
        {
            using (Dir d = new Dir())
            using (App app = new App())
            {
                StartAndClick(app, d, "btn_Pause");
                // Closing while paused asks first. Answering Yes ends the search, and the window
                // is disposed.
                Task<string> box = Ui.Answer(DialogResult.Yes);
                Ui.Run(() => app.Form.Close());

                Assert.Contains("Wollen Sie die laufende Aktion abbrechen?", box.Result);
                Assert.False(app.Searching);
                Assert.True(Ui.Run(() => app.Form.IsDisposed));
            }
        }
    }
}
