/*
 * Starts the Windows Forms previewer: turns on visual styles and GDI-based text rendering, then
 * runs the main form with the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace Dalviria.Altalio.Prv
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
            Application.Run(new CFrmPrv(args));
        }
    }
}
