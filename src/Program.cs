using System;
using System.Windows.Forms;

namespace Dups_Sharp
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. Command-line switches go to Form1(args), which reads args[0].
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                Application.Run(new Form1(args));
            }
            else
            {
                Application.Run(new Form1());
            }
        }
    }
}
