using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace Dups_Sharp.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void SearchKeepsHashesAndTakesThemBackUntilAFileChanges()
        {
            // The database file lives in the working directory and survives runs; deleting it
            // first keeps old rows out of the exact comparison below.
            string db = Path.GetFullPath("FileInfo.db");
            File.Delete(db);
            using (Dir d = new Dir())
            using (App app = new App())
            {
                // All three contents are 11 bytes long, so size alone cannot tell c from a and b.
                string a = d.File("a.txt", "dup content"), b = d.File("b.txt", "dup content"), c = d.File("c.txt", "other text!");
                app.Set(x =>
                {
                    x.Get<TextBox>("tb_FileExtensions").Text = "txt";
                    x.Get<CheckBox>("cb_UseDatabase").Checked = true;
                });
                app.Search(d.Path);
                Assert.Equal(new[] { a, b }, app.Results);
                Dictionary<string, string> expected = new Dictionary<string, string> {
                    { a, Database.MD5("dup content") }, { b, Database.MD5("dup content") }, { c, Database.MD5("other text!") } };
                // Every scanned file gets a row, c included although it has no copy. Both sides
                // are sorted because the table gives no order.
                Assert.Equal(expected.OrderBy(r => r.Key), Database.Rows(db).OrderBy(r => r.Key));

                // a stored hash is taken as it is: altered, b is no longer a copy of a
                using (SqliteConnection con = new SqliteConnection("Data Source=" + db))
                {
                    con.Open();
                    SqliteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "UPDATE FileInfo SET MD5Hash = 'altered' WHERE FileNameFull = @path";
                    cmd.Parameters.AddWithValue("@path", b);
                    cmd.ExecuteNonQuery();
                }
                // c changed on disk gets a fresh hash and is now a copy of a
                File.WriteAllText(c, "dup content");
                // Pushing the write time a minute ahead makes it differ from the time of the first
                // scan even if the rewrite falls in the same clock tick.
                File.SetLastWriteTime(c, DateTime.Now.AddMinutes(1));
                app.Search(d.Path);

                // b drops out because its row still holds "altered" and that hash is reused, not
                // recomputed.
                Assert.Equal(new[] { a, c }, app.Results);
                expected[b] = "altered";
                expected[c] = Database.MD5("dup content");
                Assert.Equal(expected.OrderBy(r => r.Key), Database.Rows(db).OrderBy(r => r.Key));
            }
        }
    }
}
