/*
 * Runs the application end to end: its entry point starts on an STA thread, the test polls
 * Application.OpenForms until forms appear, and it clicks controls with real mouse moves through
 * xdotool. Ignore should keep the main form open, and Abort should end the message loop so the
 * thread finishes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CSharpEx
{
    public class MainFormTest
    {
        static void Wait(Func<bool> done)
        {
            for (int i = 0; !done(); i++)
            {
                // Allows 100 polls of 100 ms, so the test fails after about ten seconds of
                // waiting.
                Assert.True(i < 100);
                Thread.Sleep(100);
            }
        }

        static Form Open<T>()
        {
            Wait(() => Application.OpenForms.OfType<T>().Any());
            return Application.OpenForms.OfType<T>().Cast<Form>().First();
        }

        static Control Find(Control parent, string text)
        {
            // Depth-first search that returns the parent itself or the first matching descendant,
            // or null if nothing matches.
            return parent.Text == text ? parent : parent.Controls.Cast<Control>().Select(c => Find(c, text)).FirstOrDefault(c => c != null);
        }

        static void Click(Form form, string text)
        {
            // Runs through Invoke because the form lives on the application thread, and clicks 5
            // pixels inside the control's corner.
            var point = (Point)form.Invoke((Func<Point>)(() => Find(form, text).PointToScreen(new Point(5, 5))));
            Process.Start("xdotool", "mousemove " + point.X + " " + point.Y + " click 1").WaitForExit();
        }

        [Fact]
        public void ThrowExceptionShowsTheThreadExceptionDialog()
        {
            var main = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form form = Open<MainForm>();
            Click(form, "Throw Exception");
            Form dialog = Open<ThreadExceptionDialog>();
            Assert.NotNull(dialog.Invoke((Func<Control>)(() => Find(dialog, "[data.txt not in c:\\dev directory]"))));
            Click(dialog, "&Ignore");
            Wait(() => !Application.OpenForms.OfType<ThreadExceptionDialog>().Any());
            Assert.Contains(form, Application.OpenForms.Cast<Form>());
            Click(form, "Throw Exception");
            Click(Open<ThreadExceptionDialog>(), "&Abort");
            // Abort calls Application.Exit, so Main returns and the thread ends.
            Assert.True(main.Join(10000));
        }
    }
}
