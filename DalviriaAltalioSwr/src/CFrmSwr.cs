/*
 * Keeps the print settings for Swiss pair and Swiss team score sheets between runs. The
 * constructor reads AppData from its file, only warns if that fails, and then restores the window
 * size and position from it. Each Settings menu item sends its own part of AppData to
 * EditPrintParam. On closing, the window bounds are stored and AppData is written back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Dalviria.Altalio.Swr
{
    /// <summary>
    /// スイスドロー成績表印刷設定のメインフォーム
    /// </summary>
    public partial class CFrmSwr : Form
    {
        /// <summary>
        /// 設定ファイルのフォルダ
        /// </summary>
        public static string ApplicationDataFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dalviria", "Altalio", "Swr");

        /// <summary>
        /// Shared by every handler in the form: it is filled by the constructor, edited through
        /// EditPrintParam and written in CFrmSwr_FormClosing.
        /// </summary>
        internal readonly CAppData AppData = new CAppData();

        public CFrmSwr(string[] args)
        {
            InitializeComponent();

            string strMessage;
            // A failed read does not stop the form from opening; it goes on with whatever AppData
            // holds, including the size and location set just below.
            if (!AppData.ReadFile(out strMessage))
            {
                MessageBox.Show(strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Size = AppData.View.FormSize;
            Location = AppData.View.FormLocation;
        }

        /// <summary>
        /// 印刷設定ダイアログを開き，OKなら設定に反映する
        /// </summary>
        internal static void EditPrintParam(CAppData.CPrint print, bool bPair)
        {
            // FormToAppData is called only when the dialog returns OK, so Cancel skips it; the
            // using block disposes the dialog in both cases.
            using (CFrmPrintParam dlg = new CFrmPrintParam(print, bPair))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.FormToAppData();
                }
            }
        }

        private void mnuPairPrint_Click(object sender, EventArgs e)
        {
            EditPrintParam(AppData.PairPrint, true);
        }

        private void mnuTeamPrint_Click(object sender, EventArgs e)
        {
            EditPrintParam(AppData.TeamPrint, false);
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CFrmSwr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In the minimized or maximized state, Size and Location are not the normal window
            // bounds, so they are stored only in the Normal state and the earlier values stay
            // otherwise.
            if (WindowState == FormWindowState.Normal)
            {
                AppData.View.FormSize = Size;
                AppData.View.FormLocation = Location;
            }
            // CreateDirectory does nothing when the folder already exists, so calling it before
            // every save is harmless.
            Directory.CreateDirectory(ApplicationDataFolder);
            AppData.WriteFile();
        }
    }
}
