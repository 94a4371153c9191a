/*
 * Starts the Windows Forms application: enables visual styles, then runs the main form, passing
 * the command-line arguments through.
 */
using System;
using System.Windows.Forms;

namespace Dalviria.Altalio.Swr
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CFrmSwr(args));
        }
    }
}
