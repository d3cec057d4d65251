/*
 * Fills a temporary folder with seven text files in three content groups (a, b and c) and runs one
 * search over it in the constructor. The tests then check what the result list offers: the
 * selection buttons with their count label and delete button, deleting checked entries after a
 * confirmation, the context menu that opens a row's folder, and the tooltip for a hovered row.
 * Each test gets its own folder and application from the constructor. Dispose closes the
 * application before it removes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Dups_Sharp.Tests
{
    /// <summary>
    /// The result list as a real search fills it: a1 a2 a3 "" b1 b2 "" c1 c2.
    /// </summary>
    public class ResultTests : IDisposable
    {
        readonly Dir m_Dir = new Dir();
        readonly App m_App = new App();
        /// <summary>
        /// Full paths in the order a1 to c2, so indices 0–2, 3–4 and 5–6 are the three groups.
        /// </summary>
        readonly string[] m_Files;

        public ResultTests()
        {
            // Each content is "content " plus the name's first letter, so the files in a letter
            // group are byte-equal, and each file is nine bytes long.
            m_Files = new[] { "a1", "a2", "a3", "b1", "b2", "c1", "c2" }
                .Select(n => m_Dir.File(n + ".txt", "content " + n[0])).ToArray();
            // Only .txt files are scanned, which here is every file written.
            m_App.Set(a => a.Get<TextBox>("tb_FileExtensions").Text = "txt");
            m_App.Search(m_Dir.Path);
        }

        CheckedListBox List { get { return m_App.Get<CheckedListBox>("clb_Results"); } }

        /// <summary>
        /// Joins the checked entries as bare names, the count label and whether Delete is enabled
        /// as "names / label / enabled", so one comparison covers all three.
        /// </summary>
        string Checked()
        {
            return Ui.Run(() => string.Join(" ", List.CheckedItems.Cast<string>().Select(Path.GetFileNameWithoutExtension))
                + " / " + m_App.Get<Label>("lbl_SelectedCount").Text + " / " + m_App.Get<Button>("btn_Delete").Enabled);
        }

        [Fact]
        public void SelectionButtonsCheckTheCopiesAndTheCountFollows()
        {
            // Nine rows: the groups come out with an empty entry between them, so rows 3 and 6 are
            // separators.
            Assert.Equal(new[] { m_Files[0], m_Files[1], m_Files[2], "", m_Files[3], m_Files[4], "", m_Files[5], m_Files[6] }, m_App.Results);

            // Every row of a group but its first is checked: a2, a3, b2 and c2, four in all.
            m_App.Click("btn_SelectDups");
            Assert.Equal("a2 a3 b2 c2 / 4 ausgewählte Einträge / True", Checked());

            // Each file row is flipped but the separators stay unchecked, so only the first of
            // each group remains.
            m_App.Click("btn_ReverseSelection");
            Assert.Equal("a1 b1 c1 / 3 ausgewählte Einträge / True", Checked());

            m_App.Click("btn_DeselectAll");
            Assert.Equal(" / 0 ausgewählte Einträge / False", Checked());

            // Row 3 is a separator, and checking it does not hold.
            Ui.Run(() => List.SetItemChecked(3, true));
            Assert.False(Ui.Run(() => List.GetItemChecked(3)));
        }

        [Fact]
        public void DeleteRemovesTheCheckedFilesOnlyAfterYes()
        {
            m_App.Click("btn_SelectDups");
            // Row 4 is b1, so the whole b group is now checked along with a2, a3 and c2.
            Ui.Run(() => List.SetItemChecked(4, true));
            // Answering No first leaves every file and all nine rows in place.
            Task<string> box = Ui.Answer(DialogResult.No);
            m_App.Click("btn_Delete");
            Assert.Contains("Sind Sie sicher?", box.Result);
            Assert.True(m_Files.All(File.Exists));
            Assert.Equal(9, m_App.Results.Count);

            // a3 is made read-only before the second try, and it is still deleted.
            File.SetAttributes(m_Files[2], FileAttributes.ReadOnly);
            box = Ui.Answer(DialogResult.Yes);
            m_App.Click("btn_Delete");
            Assert.Contains("Sind Sie sicher?", box.Result);

            // Only a1 and c1 survive. The b group leaves the list with one separator, so a1, a
            // separator and c1 remain.
            Assert.Equal(new[] { m_Files[0], m_Files[5] }, m_Files.Where(File.Exists));
            Assert.Equal(new[] { m_Files[0], "", m_Files[5] }, m_App.Results);
            Assert.Equal(" / 0 ausgewählte Einträge / False", Checked());
        }

        [Fact]
        public void FolderItemRunsTheExplorerStandInWithTheRowsFile()
        {
            using (Dir bin = new Dir())
            {
                // an "explorer" first on PATH that runs the stand-in and keeps what it prints
                string output = Path.Combine(bin.Path, "output");
                // Four levels above the test binaries, made absolute so the script works from any
                // working directory.
                string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/explorer"));
                bin.File("explorer", "#!/bin/sh\n\"" + stub + "\" \"$@\" > \"" + output + "\"\n");
                // The script must be executable before the menu item starts it.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin.Path, "explorer")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                // Colon-separated as on Unix, and restored in finally so later tests see the old
                // PATH.
                Environment.SetEnvironmentVariable("PATH", bin.Path + ":" + path);
                try
                {
                    ContextMenuStrip menu = m_App.Get<ContextMenuStrip>("cms_ResultEntryActions");
                    // Puts the cursor two pixels into the given row and tries to open the menu.
                    // Whether it stays visible depends on the row under the cursor.
                    Func<int, bool> opensOver = row => Ui.Run(() =>
                    {
                        Cursor.Position = List.PointToScreen(new System.Drawing.Point(20, List.GetItemRectangle(row).Y + 2));
                        menu.Show(List, new System.Drawing.Point(20, 20));
                        return menu.Visible;
                    });
                    // No menu opens over the separator in row 3. The menu does open over b1 in row
                    // 4.
                    Assert.False(opensOver(3));
                    Assert.True(opensOver(4));
                    m_App.Click("übergeordnetenOrdnerÖffnenToolStripMenuItem");
                    Assert.True(Ui.WaitFor(() => File.Exists(output) && File.ReadAllText(output).Contains("Auswahl: "), 10));
                    Assert.Equal("Ordner: " + m_Dir.Path + "\nAuswahl: " + m_Files[3] + "\n", File.ReadAllText(output));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void MouseOverARowPutsItsSizeAndFolderIntoTheTooltip()
        {
            // Calls the mouse-move handler directly with a point in row 7, which is c1, without
            // moving the real mouse.
            Ui.Run(() => m_App.Call("clb_Results_MouseMove", List,
                new MouseEventArgs(MouseButtons.None, 0, 20, List.GetItemRectangle(7).Y + 2, 0)));
            string tip = Ui.Run(() => m_App.Get<ToolTip>("toolTip1").GetToolTip(List));

            Assert.Contains("Datei: c1.txt", tip);
            Assert.Contains("Verzeichnis: " + m_Dir.Path, tip);
            // Nine bytes is the length of "content c".
            Assert.Contains("Größe: 9 Bytes", tip);
        }

        public void Dispose()
        {
            // The application is disposed first, then the folder.
            m_App.Dispose();
            m_Dir.Dispose();
        }
    }
}
