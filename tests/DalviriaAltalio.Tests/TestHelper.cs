/*
 * Supplies test helpers: a new, uniquely named folder under the temp path on each call, and a way
 * to act on a modal form by polling open forms from a timer while the dialog runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalviria.Altalio.Tests
{
    static class TestHelper
    {
        public static string NewFolder()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "DalviriaAltalioTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// Runs showDialog, and once a modal form of type T is open hands it to onShown, which
        /// closes it.
        /// </summary>
        public static void WhenShown<T>(Action<T> onShown, Action showDialog) where T : Form
        {
            // The Windows Forms timer ticks through the UI thread's message loop, so it keeps
            // firing during the blocking showDialog call.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                // Stopping first means onShown runs only once.
                timer.Stop();
                onShown(form);
            };
            timer.Start();
            showDialog();
            timer.Dispose();
        }
    }
}
