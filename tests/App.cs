using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dups_Sharp.Tests
{
    /// <summary>
    /// One UI thread with a message loop for all forms of the tests; the tests hand their
    /// actions to it, so the worker threads of the program can Invoke as they do in a real run.
    /// </summary>
    public static class Ui
    {
        static readonly Control s_Loop = Start();

        static Control Start()
        {
            Control loop = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                loop = new Control();
                loop.CreateControl();
                ready.Set();
                Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
            return loop;
        }

        public static T Run<T>(Func<T> f) { return (T)s_Loop.Invoke(f); }

        public static void Run(Action a) { s_Loop.Invoke(a); }

        /// <summary>
        /// Waits for the next message box, answers it with the given result and returns its
        /// caption and text.
        /// </summary>
        public static Task<string> Answer(DialogResult result)
        {
            return Task.Run(() =>
            {
                for (int i = 0; i < 200; i++)
                {
                    string text = Run(() =>
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                string s = f.Text + "|" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                                f.DialogResult = result;
                                return s;
                            }
                        return null;
                    });
                    if (text != null) return text;
                    Thread.Sleep(50);
                }
                return null;
            });
        }

        public static bool WaitFor(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (done()) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }

    /// <summary>
    /// A main window as Program starts it, driven through its controls.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly Form1 Form;

        public App()
        {
            Form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return Ui.Run(() => typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));
        }

        public void Click(string name)
        {
            Ui.Run(() => { object c = Get<object>(name); if (c is Button) ((Button)c).PerformClick(); else ((ToolStripItem)c).PerformClick(); });
        }

        /// <summary>
        /// Types a base folder as the user does: the text, then leaving the box.
        /// </summary>
        public void Type(string box, string text)
        {
            Ui.Run(() => Get<TextBox>(box).Text = text);
            Call(box + "_Leave", null, EventArgs.Empty);
        }

        public void Set(Action<App> settings) { Ui.Run(() => settings(this)); }

        public bool Searching
        {
            get { Thread t = Get<Thread>("thread_StartWithDir"); return t != null && t.IsAlive; }
        }

        /// <summary>
        /// Starts the search as "Suche starten" does and waits for its end.
        /// </summary>
        public void Search(string dir1, string dir2 = "")
        {
            Set(a => a.Get<TabControl>("tabControl1").SelectedIndex = 0);
            Type("tb_SelectedDir1", dir1);
            Type("tb_SelectedDir2", dir2);
            Click("btn_Start");
            Assert.True(Ui.WaitFor(() => !Searching, 60), "search did not end");
        }

        public bool ResultsShown
        {
            get { return Ui.Run(() => Get<TabControl>("tabControl1").TabPages.Contains(Get<TabPage>("tabPage_Results"))); }
        }

        public List<string> Results
        {
            get { return Ui.Run(() => Get<CheckedListBox>("clb_Results").Items.Cast<string>().ToList()); }
        }

        public string Log
        {
            get { return Ui.Run(() => Get<TextBox>("tb_StatusBox").Text); }
        }

        /// <summary>
        /// Hides the window: the delayed resets of the status label that it started still find it.
        /// </summary>
        public void Dispose()
        {
            Ui.Run(() => Form.Hide());
        }
    }

    /// <summary>
    /// A fresh folder with files written by the test.
    /// </summary>
    public sealed class Dir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dups_" + Guid.NewGuid().ToString("N"));

        public Dir() { Directory.CreateDirectory(Path); }

        public string File(string name, string content)
        {
            return File(name, System.Text.Encoding.ASCII.GetBytes(content));
        }

        public string File(string name, byte[] content)
        {
            string p = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(p));
            System.IO.File.WriteAllBytes(p, content);
            return p;
        }

        public void Dispose()
        {
            foreach (string f in Directory.GetFiles(Path, "*", SearchOption.AllDirectories))
                System.IO.File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(Path, true);
        }
    }
}

namespace Dups_Sharp.Tests
{
    /// <summary>
    /// The built program, started as a user starts it, in a folder of its own.
    /// </summary>
    public sealed class Program : IDisposable
    {
        readonly Process m_Process;
        public readonly Dir WorkDir = new Dir();

        public Program(params string[] args)
        {
            string exe = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dups_Sharp.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args));
            psi.UseShellExecute = false;
            psi.WorkingDirectory = WorkDir.Path;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_Process = Process.Start(psi);
        }

        /// <summary>
        /// How many windows with a title that starts so the display has.
        /// </summary>
        public static int Windows(string title)
        {
            Process p = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
            string windows = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return windows.Split(new[] { "\"" + title }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>
        /// Starts the program and waits for a new window with a title that starts so.
        /// </summary>
        public static bool ShowsWindow(string title, params string[] args)
        {
            int before = Windows(title);
            using (Program program = new Program(args))
                return Ui.WaitFor(() => Windows(title) > before, 30);
        }

        /// <summary>
        /// The rows the program wrote to FileInfo.db: path and hash.
        /// </summary>
        public Dictionary<string, string> Rows()
        {
            return Database.Rows(System.IO.Path.Combine(WorkDir.Path, "FileInfo.db"));
        }

        public void Dispose()
        {
            if (!m_Process.HasExited) m_Process.Kill();
            m_Process.WaitForExit();
            WorkDir.Dispose();
        }
    }

    public static class Database
    {
        public static Dictionary<string, string> Rows(string file)
        {
            Dictionary<string, string> rows = new Dictionary<string, string>();
            if (!System.IO.File.Exists(file)) return rows;
            try
            {
                using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + file))
                {
                    c.Open();
                    Mono.Data.Sqlite.SqliteCommand cmd = c.CreateCommand();
                    cmd.CommandText = "SELECT FileNameFull, MD5Hash FROM FileInfo";
                    using (Mono.Data.Sqlite.SqliteDataReader r = cmd.ExecuteReader())
                        while (r.Read()) rows[r.GetString(0)] = r.IsDBNull(1) ? null : r.GetString(1);
                }
            }
            catch (Mono.Data.Sqlite.SqliteException) { }
            return rows;
        }

        public static string MD5(string content)
        {
            return string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.ASCII.GetBytes(content)).Select(b => b.ToString("x2")));
        }
    }
}
