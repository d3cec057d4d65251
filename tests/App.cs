using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dups_Sharp;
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
