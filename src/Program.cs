using System;
using System.Windows.Forms;

namespace CSharpEx
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Mono shows no thread exception dialog by itself (UserInteractive is false there), so show it as Windows does.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Application.Exit();
            };
            Application.Run(new MainForm());
        }
    }
}
