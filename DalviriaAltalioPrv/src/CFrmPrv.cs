/*
 * The main window of the private score printer. The constructor loads the stored settings and, if
 * given, the file named on the command line. A checked list on the left shows the entrants, and
 * the sheet of the selected entrant is shown on the right. GetTitleLines and GetScoreLines build
 * the text for both the screen and the printer. A print run takes the checked entrants at
 * BeginPrint and, on each PrintPage, lays out an NX × NY grid. On the first page it sizes the
 * score font so that the longest sheet fits, then it draws the sheets and advances PrintWork until
 * every entrant is printed. All settings are saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Dalviria.Tnm;

namespace Dalviria.Altalio.Prv
{
    /// <summary>
    /// プライベート・スコア印刷のメインフォーム
    /// </summary>
    public class CFrmPrv : Form
    {
        /// <summary>
        /// 設定ファイルのフォルダ
        /// </summary>
        public static string ApplicationDataFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dalviria", "Altalio", "Prv");

        /// <summary>
        /// 表示と印刷の設定
        /// </summary>
        public static CAppData AppData = new CAppData();

        /// <summary>
        /// 表示中のプライベート・スコア; empty until a file is read.
        /// </summary>
        internal CPrv Prv = new CPrv();

        /// <summary>
        /// 印刷の状態
        /// </summary>
        internal readonly CPrintWork PrintWork;

        /// <summary>
        /// 印刷する参加者: the selected ones in the list's order.
        /// </summary>
        private List<CPrvEnt> m_lstPrintPrvEnt = new List<CPrvEnt>();

        public CFrmPrv(string[] args)
        {
            InitializeComponent();
            // Built after InitializeComponent because it is handed this form.
            PrintWork = new CPrintWork(this);

            string strMessage;
            // A failed read only warns; the form goes on with whatever AppData then holds.
            if (!AppData.ReadFile(out strMessage))
            {
                MessageBox.Show(strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Size = AppData.View.FormSize;
            // The designer sets StartPosition to Manual, so this location is used.
            Location = AppData.View.FormLocation;
            // Panel1 is the fixed panel, so resizing the window widens the score text and not the
            // list.
            splitContainer.SplitterDistance = 200;
            txtScore.Font = AppData.View.PrvFont;
            foreach (CPrvEnt.CSortKey sortKey in CPrvEnt.CSortKey.Collection)
            {
                // The Tag holds the sort key object itself; mnuSortKey_Click reads it back and
                // ShowPrvEntList checks the item whose Tag is that same object.
                ToolStripMenuItem item = new ToolStripMenuItem(sortKey.Text) { Tag = sortKey };
                item.Click += mnuSortKey_Click;
                mnuSort.DropDownItems.Add(item);
            }

            // Only the first argument is used, and && skips the read when there are no arguments.
            if (args.Length > 0 && !ReadPrvFile(args[0], out strMessage))
            {
                MessageBox.Show(strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ShowPrvEntList();
        }

        /// <summary>
        /// プライベート・スコアのファイルを読む; when reading fails the window is left empty and
        /// strMessage says why.
        /// </summary>
        internal bool ReadPrvFile(string strFileName, out string strMessage)
        {
            // Reading into a fresh object means a half-read file never becomes Prv; on failure an
            // empty CPrv replaces it, not the file shown before.
            CPrv prv = new CPrv();
            bool fOK = prv.ReadFile(strFileName, out strMessage);
            Prv = fOK ? prv : new CPrv();
            ShowPrvEntList();
            return fOK;
        }

        /// <summary>
        /// 参加者一覧を AppData.Print.PrvEntSortKey の順に表示する
        /// </summary>
        internal void ShowPrvEntList()
        {
            // Runs on every refresh, including after a change of sort key or print options.
            Prv.CalMaximumRoundId();
            foreach (CPrvEnt prvEnt in Prv.PrvEntList)
            {
                prvEnt.SortBoard();
            }
            // With no stored key the list is sorted by competitor id, ascending.
            CPrvEnt.CSortKey sortKey = AppData.Print.PrvEntSortKey ?? CPrvEnt.CSortKey.CompetitorIdAscending;
            // The list is sorted in place, so a list box index is also a PrvEntList index, which
            // SelectedIndexChanged and ItemCheck depend on.
            Prv.PrvEntList.Sort(new CPrvEnt.CComparer(sortKey.Id));
            foreach (ToolStripMenuItem item in mnuSort.DropDownItems)
            {
                // Tag is an object, so == compares references.
                item.Checked = item.Tag == sortKey;
            }

            clbPrvEnt.BeginUpdate();
            clbPrvEnt.Items.Clear();
            foreach (CPrvEnt prvEnt in Prv.PrvEntList)
            {
                // The check marks start from each entrant's Selected flag, which ItemCheck keeps
                // up to date.
                clbPrvEnt.Items.Add(prvEnt.ToString() + " " + prvEnt.CompetitorName, prvEnt.Selected);
            }
            clbPrvEnt.EndUpdate();
            // Items.Clear has reset the index to -1, so this always raises SelectedIndexChanged,
            // which fills txtScore.
            if (clbPrvEnt.Items.Count > 0) clbPrvEnt.SelectedIndex = 0;
            else txtScore.Text = "";
            Text = "プライベート・スコア印刷" + (Prv.TnmName != "" ? " - " + Prv.TnmName : "");
        }

        /// <summary>
        /// 表題の行: tournament, date and session, competitor and members.
        /// </summary>
        internal static List<string> GetTitleLines(CPrvEnt prvEnt)
        {
            CPrv prv = prvEnt.Prv;
            List<string> lines = new List<string>();
            lines.Add(prv.TnmName);
            // With no time of day, ?. gives null and the concatenation adds nothing, e.g.
            // "第2セッション（全3セッション）".
            lines.Add(Cmn.DateTimeToShortDateString(prv.Date) + " " + prv.TimeOfDay?.Text + "  第" + prv.SessionId + "セッション（全" + prv.NSessions + "セッション）"
                + (prv.SectionId != "" ? "  セクション " + prv.SectionId : ""));
            // The list entry in ShowPrvEntList always shows the name, but this line shows it only
            // when EnableCompetitorName is set.
            lines.Add(prvEnt.ToString() + (prv.EnableCompetitorName ? "  " + prvEnt.CompetitorName : ""));
            // Sheets therefore have three or four title lines; SetFonts reserves room for the most
            // of any entrant.
            if (prvEnt.MemberList.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CResMember member in prvEnt.MemberList)
                {
                    if (sb.Length > 0) sb.Append("  ");
                    // e.g. "A  *B", where B is not a Dalviria member.
                    if (prv.AddAsteriskToNonDalviriaMember && !member.DalviriaMember) sb.Append('*');
                    sb.Append(member.Name);
                }
                lines.Add(sb.ToString());
            }
            return lines;
        }

        /// <summary>
        /// 成績の行: the header, one line per board, the sum of each round and of all, then the
        /// results the entrant has. print decides the datum, points per table and master point.
        /// </summary>
        internal static List<string> GetScoreLines(CPrvEnt prvEnt, CAppData.CPrint print)
        {
            CPrv prv = prvEnt.Prv;
            bool bLead = prv.ContainsOpeningLead;
            List<string> lines = new List<string>();
            // Bd takes 3, Vs 3, Cont 8 (left-aligned), +Sc and -Sc 5 each, so the point column
            // starts after 26 characters plus a space and is 7 wide. The sum lines use {0,-26}
            // {1,7} to land in the same column.
            lines.Add(string.Format("{0,3} {1,3}{2,-8} {3,5}{4,5} {5,7}", "Bd", "Vs", " Cont", "+Sc", "-Sc", prv.BoardPointUnitString)
                + (bLead ? " OL" : "") + (print.EnablePairDatum ? "  Datum" : ""));
            foreach (CPrvRound prvRound in prvEnt.PrvRoundList)
            {
                foreach (CPrvBoard prvBoard in prvRound.PrvBoardList)
                {
                    // Each optional field matches its header: " OL" is a space plus 2 characters,
                    // and "  Datum" is a space plus 6.
                    lines.Add(prvBoard.ToString() + (bLead ? " " + prvBoard.OpeningLeadString(CardStrType.X).PadRight(2) : "")
                        + (print.EnablePairDatum ? " " + prvBoard.AverageString.PadLeft(6) : ""));
                }
                // A round's sum uses that round's unit, but the total uses the unit of the file.
                lines.Add(string.Format("{0,-26} {1,7}", " Rd " + prvRound.RoundId + " Sum", Cmn.PointToString(prvRound.BoardPointSum(), prvRound.BoardPointUnit)));
            }
            lines.Add(string.Format("{0,-26} {1,7}", " Total", Cmn.PointToString(prvEnt.BoardPointSum, prv.BoardPointUnit)));
            if (print.EnableNormalizedPoint)
            {
                lines.Add(string.Format("{0,-26} {1,7}", " Per table", Cmn.PointToString(prvEnt.BoardPointAverage, prv.BoardPointUnit)));
            }
            if (prvEnt.SessionResultValid)
            {
                lines.Add("セッション得点 " + Cmn.PointToString(prvEnt.SessionPoint, prv.SessionPointUnit) + "  順位 " + prvEnt.SessionRank);
            }
            // Shown when either the point is nonzero or a rank exists, so a zero total that has a
            // rank still prints.
            if (prvEnt.OverallPoint != 0 || prvEnt.OverallRank != null)
            {
                lines.Add("総合得点 " + Cmn.PointToString(prvEnt.OverallPoint, prv.SessionPointUnit) + "  順位 " + prvEnt.OverallRank);
            }
            if (print.EnableMasterPoint && prvEnt.TotalMasterPoint != null)
            {
                lines.Add("マスターポイント " + Cmn.PointToString(prvEnt.TotalMasterPoint.Point, null));
            }
            if (prvEnt.Message != "")
            {
                lines.Add(prvEnt.Message);
            }
            return lines;
        }

        private void clbPrvEnt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while nothing is selected, e.g. between Clear and the next
            // selection.
            if (clbPrvEnt.SelectedIndex < 0) return;
            CPrvEnt prvEnt = Prv.PrvEntList[clbPrvEnt.SelectedIndex];
            List<string> lines = GetTitleLines(prvEnt);
            // A blank line separates the title and the scores on screen; the printed sheet instead
            // starts the scores at ScoreYOffset.
            lines.Add("");
            lines.AddRange(GetScoreLines(prvEnt, AppData.Print));
            txtScore.Text = string.Join(Environment.NewLine, lines);
            // Puts the caret at the start, so the box shows the top-left of the sheet.
            txtScore.Select(0, 0);
        }

        /// <summary>
        /// チェックで印刷する参加者を選ぶ
        /// </summary>
        internal void clbPrvEnt_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check changes, so the new state comes from NewValue, not
            // from the list box. BeginPrint takes the entrants through GetSelectedEntrants.
            Prv.PrvEntList[e.Index].Selected = e.NewValue == CheckState.Checked;
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "プライベート・スコア (*.xml)|*.xml|すべてのファイル (*.*)|*.*";
                dlg.InitialDirectory = AppData.View.OpenFileDirectory;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // The folder is kept as soon as OK is pressed, even if the read then fails.
                AppData.View.OpenFileDirectory = Path.GetDirectoryName(dlg.FileName);
                string strMessage;
                if (!ReadPrvFile(dlg.FileName, out strMessage))
                {
                    MessageBox.Show(strMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void mnuSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "プライベート・スコア (*.xml)|*.xml";
                dlg.InitialDirectory = AppData.View.SaveFileDirectory;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                SavePrvFile(dlg.FileName);
            }
        }

        /// <summary>
        /// 名前を付けて保存: the folder is kept for the next time.
        /// </summary>
        internal void SavePrvFile(string strFileName)
        {
            // Stored before writing, so the folder is kept even if WriteFile throws.
            AppData.View.SaveFileDirectory = Path.GetDirectoryName(strFileName);
            Prv.WriteFile(strFileName);
        }

        /// <summary>
        /// 並べ替えの順を選ぶ
        /// </summary>
        internal void mnuSortKey_Click(object sender, EventArgs e)
        {
            // The sender is one of the items built in the constructor, with its sort key in Tag.
            AppData.Print.PrvEntSortKey = (CPrvEnt.CSortKey)((ToolStripItem)sender).Tag;
            ShowPrvEntList();
        }

        private void mnuFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                dlg.Font = AppData.View.PrvFont;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                SetPrvFont(dlg.Font);
            }
        }

        internal void SetPrvFont(Font font)
        {
            // Only the screen uses this font; printed sheets take their fonts from AppData.Print.
            AppData.View.PrvFont = font;
            txtScore.Font = font;
        }

        /// <summary>
        /// 印刷詳細設定: the datum and points-per-table boxes show only when the file has such
        /// values.
        /// </summary>
        internal void mnuPrintParam_Click(object sender, EventArgs e)
        {
            // Each flag becomes true if any board of any entrant has a valid value.
            bool bDatum = false, bNormalizedPoint = false;
            foreach (CPrvEnt prvEnt in Prv.PrvEntList)
            {
                foreach (CPrvBoard prvBoard in prvEnt.GetPrvBoardList())
                {
                    bDatum |= prvBoard.AverageValid;
                    bNormalizedPoint |= prvBoard.PointValid;
                }
            }
            using (CFrmPrintParam dlg = new CFrmPrintParam(AppData.Print))
            {
                dlg.EnablePairDatumVisible = bDatum;
                dlg.EnableNormalizedPointVisible = bNormalizedPoint;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // Values are copied back only on OK, and the list is then redrawn because
                // GetScoreLines depends on the print options.
                dlg.FormToAppData();
            }
            ShowPrvEntList();
        }

        /// <summary>
        /// Puts the stored orientation, paper and margins on the document's page settings; a
        /// paper the printer has is taken by name.
        /// </summary>
        private void ApplyPageSettings()
        {
            CPageSettingsData data = AppData.Print.PageSettings;
            PageSettings ps = printDocument.DefaultPageSettings;
            ps.Landscape = data.Landscape;
            // With no stored paper, the printer's default paper is used.
            ps.PaperSize = data.PaperSize ?? printDocument.PrinterSettings.DefaultPageSettings.PaperSize;
            // When the printer has a paper of the same name, its own PaperSize object replaces the
            // stored one; otherwise the stored size is kept.
            foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
            {
                if (paperSize.PaperName == ps.PaperSize.PaperName) ps.PaperSize = paperSize;
            }
            // A clone, so that editing the document's margins never changes the stored ones, and
            // the reverse.
            ps.Margins = (Margins)data.Margins.Clone();
        }

        /// <summary>
        /// Running under Mono, whose printing draws landscape pages wrongly and text on a printer's
        /// page in points.
        /// </summary>
        private static readonly bool s_bMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The page settings for preview and printing: under Mono a landscape page goes as an
        /// upright page of the turned size, since its preview draws every page upright and its
        /// printer turns only the first page.
        /// </summary>
        private void ApplyPrintPageSettings()
        {
            ApplyPageSettings();
            PageSettings ps = printDocument.DefaultPageSettings;
            if (s_bMono && ps.Landscape)
            {
                // Width and height are swapped, e.g. 850×1100 becomes an upright 1100×850 page.
                ps.PaperSize = new PaperSize(ps.PaperSize.PaperName, ps.PaperSize.Height, ps.PaperSize.Width);
                // Only the document changes here; AppData still stores Landscape as true.
                ps.Landscape = false;
            }
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored settings, not on the swapped ones
            // ApplyPrintPageSettings makes for Mono.
            ApplyPageSettings();
            using (PageSetupDialog dlg = new PageSetupDialog { Document = printDocument })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                PageSettings ps = printDocument.DefaultPageSettings;
                CPageSettingsData data = AppData.Print.PageSettings;
                data.Landscape = ps.Landscape;
                // A new PaperSize keeps only the name and size, not the printer's object; with
                // Cancel, AppData is left unchanged.
                data.PaperSize = new PaperSize(ps.PaperSize.PaperName, ps.PaperSize.Width, ps.PaperSize.Height);
                data.Margins = (Margins)ps.Margins.Clone();
            }
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            ApplyPrintPageSettings();
            // The preview may leave its own controller on the document, which would keep later
            // printing from reaching the printer.
            PrintController printController = printDocument.PrintController;
            using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = printDocument, Size = AppData.Print.PreviewSize })
            {
                dlg.ShowDialog();
                // The size is stored on closing and used for the next preview.
                AppData.Print.PreviewSize = dlg.Size;
            }
            printDocument.PrintController = printController;
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            ApplyPrintPageSettings();
            using (PrintDialog dlg = new PrintDialog { Document = printDocument, UseEXDialog = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                // Print raises BeginPrint, then PrintPage until HasMorePages is false.
                printDocument.Print();
            }
        }

        /// <summary>
        /// 印刷開始: the run starts at page 1 with the first selected entrant.
        /// </summary>
        internal void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            PrintWork.PrintPrv = Prv;
            PrintWork.OptionPrint = AppData.Print;
            // DrawLines reads this to leave the preview unscaled under Mono.
            PrintWork.Preview = printDocument.PrintController.IsPreview;
            PrintWork.InitPointers();
            // Cleared so the first page of every run sizes the score font again; later pages reuse
            // it.
            PrintWork.ScoreFont = null;
            // A snapshot: changing a check mark during the run does not change what gets printed.
            m_lstPrintPrvEnt = CPrvEnt.GetSelectedEntrants(Prv.PrvEntList);
            // A sheet takes two cells only when the option is on and the file has guides.
            PrintWork.HasPersonalGuide = AppData.Print.EnablePersonalGuide && Prv.HasPersonalGuide;
        }

        /// <summary>
        /// The installed family of that name, or fallback.
        /// </summary>
        private static FontFamily GetFontFamily(string strName, FontFamily fallback)
        {
            // An exact, case-sensitive match against every installed family; it is called for each
            // sheet with a guide and once per run.
            foreach (FontFamily ff in FontFamily.Families)
            {
                if (ff.Name == strName) return ff;
            }
            return fallback;
        }

        /// <summary>
        /// Lays the cells out on the page, and on the first page sets the score font to the size
        /// at which the longest sheet (that of the entrant with the most boards and lines) fits a
        /// cell.
        /// </summary>
        private void LayoutPage(Rectangle marginBounds)
        {
            CAppData.CPrint print = AppData.Print;
            // e.g. a margin width of 650 with NX 2 gives cells 325 wide.
            float fCellWidth = (float)marginBounds.Width / print.NX;
            float fCellHeight = (float)marginBounds.Height / print.NY;
            PrintWork.RectBorder = new RectangleF[print.NX, print.NY];
            PrintWork.RectCell = new RectangleF[print.NX, print.NY];
            for (int iX = 0; iX < print.NX; iX++)
            {
                for (int iY = 0; iY < print.NY; iY++)
                {
                    RectangleF rect = new RectangleF(marginBounds.Left + iX * fCellWidth, marginBounds.Top + iY * fCellHeight, fCellWidth, fCellHeight);
                    PrintWork.RectBorder[iX, iY] = rect;
                    // A negative inflate shrinks each side; with BorderMarginRatio 5 and a cell
                    // 325 wide, 16.25 comes off the left and the right, leaving 292.5.
                    rect.Inflate(-fCellWidth * print.BorderMarginRatio / 100f, -fCellHeight * print.BorderMarginRatio / 100f);
                    PrintWork.RectCell[iX, iY] = rect;
                }
            }
            // The grid is rebuilt on every page, but the fonts are set only on the first page of a
            // run.
            if (PrintWork.ScoreFont != null) return;

            // Sizes are in 1/100 inch, the unit of the printed page, and strings are measured on a
            // graphics of their own: under Mono a printer's graphics measures strings in another
            // unit than it draws.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                SetFonts(g);
            }
        }

        /// <summary>
        /// The print fonts and line heights; g measures strings in pixels.
        /// </summary>
        private void SetFonts(Graphics g)
        {
            CAppData.CPrint print = AppData.Print;
            float fLineRatio = 1f + print.LineMarginRatio / 100f;
            // All cells are the same size, so the first cell stands for all of them.
            RectangleF cell = PrintWork.RectCell[0, 0];
            PrintWork.TitleFont = print.TitleFont;
            // GetHeight at 100 dpi gives the height in 1/100 inch, the unit of the page.
            PrintWork.TitleHeight = print.TitleFont.GetHeight(100f) * fLineRatio;

            FontFamily family = GetFontFamily(print.ScoreFontFamilyName, FontFamily.GenericMonospace);
            // Starting at 1 keeps the width division below from dividing by zero when there are no
            // lines.
            float fWidth = 1f;
            // Text is measured at a trial size of 10 pt; since width and height grow linearly with
            // size, the fitting size is 10 times the smaller ratio.
            using (Font font = new Font(family, 10f))
            {
                PrintWork.NTitleLine = PrintWork.NScoreLine = 0;
                foreach (CPrvEnt prvEnt in m_lstPrintPrvEnt)
                {
                    PrintWork.NTitleLine = Math.Max(PrintWork.NTitleLine, GetTitleLines(prvEnt).Count);
                    List<string> lines = GetScoreLines(prvEnt, print);
                    PrintWork.NScoreLine = Math.Max(PrintWork.NScoreLine, lines.Count);
                    foreach (string strLine in lines)
                    {
                        // Pixels × 100 / dpi gives 1/100 inch; e.g. 300 px at 96 dpi is 312.5.
                        fWidth = Math.Max(fWidth, g.MeasureString(strLine, font).Width * 100f / g.DpiX);
                    }
                }
                PrintWork.TitleYOffset = 0;
                // Scores start below the tallest title block of any entrant, so they start at the
                // same height on every sheet.
                PrintWork.ScoreYOffset = PrintWork.NTitleLine * PrintWork.TitleHeight;
                float fHeight = font.GetHeight(100f) * fLineRatio * Math.Max(1, PrintWork.NScoreLine);
                // e.g. a cell 300 wide with text 250 wide gives 1.2; a height of 400 minus an
                // offset of 100 leaves 300, and text 400 tall gives 0.75; the result is 7.5 pt.
                // Max keeps the height positive if the titles fill the cell.
                float fSize = 10f * Math.Min(cell.Width / fWidth, Math.Max(1f, cell.Height - PrintWork.ScoreYOffset) / fHeight);
                PrintWork.ScoreFont = new Font(family, Math.Max(1f, fSize));
            }
            // The line height comes from the chosen font, not from the trial one.
            PrintWork.ScoreHeight = PrintWork.ScoreFont.GetHeight(100f) * fLineRatio;
        }

        private void DrawLines(Graphics g, List<string> lines, Font font, float fLineHeight, RectangleF cell, float fYOffset)
        {
            // Saving and restoring the state keeps the scaling from reaching any later drawing.
            GraphicsState state = g.Save();
            // Under Mono text on a printer's page is drawn in points, not in the page's 1/100 inch;
            // scaled to 0.72 it lands where it is meant.
            if (s_bMono && !PrintWork.Preview && g.PageUnit == GraphicsUnit.Display)
            {
                g.ScaleTransform(0.72f, 0.72f);
            }
            // Lines are not wrapped or clipped; a line that is too long runs past the cell.
            float fY = cell.Top + fYOffset;
            foreach (string strLine in lines)
            {
                g.DrawString(strLine, font, Brushes.Black, cell.Left, fY);
                fY += fLineHeight;
            }
            g.Restore(state);
        }

        /// <summary>
        /// 次セッションのパーソナルガイド: headed by the first position when so set, then its
        /// rounds in the guide's round font.
        /// </summary>
        private void DrawPersonalGuide(Graphics g, CPrvEnt prvEnt, RectangleF cell)
        {
            // The heading lines, plus the first position of each guide when that option is set;
            // all are drawn in the title font.
            List<string> titles = new List<string> { "次セッションのパーソナルガイド", prvEnt.ToString() + "  " + prvEnt.CompetitorName };
            List<string> rounds = new List<string>();
            foreach (CPersonalGuide guide in prvEnt.PersonalGuideList)
            {
                if (AppData.Print.EnableFirstPositionOfNextSession && guide.RoundList.Count > 0)
                {
                    CPersonalGuide.CRound first = guide.RoundList[0];
                    titles.Add("最初の位置  テーブル " + first.Table + " " + first.TableSideString);
                }
                rounds.Add("第" + guide.SessionId + "セッション");
                foreach (CPersonalGuide.CRound round in guide.RoundList)
                {
                    rounds.Add(round.ToString());
                }
            }
            DrawLines(g, titles, PrintWork.TitleFont, PrintWork.TitleHeight, cell, 0);
            // The round font falls back to the score family and takes the score font's size; it is
            // not fitted on its own.
            FontFamily family = GetFontFamily(AppData.Print.PersonalGuidePrintParam.RoundFontFamilyName, PrintWork.ScoreFont.FontFamily);
            using (Font font = new Font(family, PrintWork.ScoreFont.Size))
            {
                // The rounds start below every heading line.
                DrawLines(g, rounds, font, PrintWork.ScoreHeight, cell, titles.Count * PrintWork.TitleHeight);
            }
        }

        /// <summary>
        /// 1ページの印刷: NX × NY sheets, each entrant CopiesPerEntrant times; with personal
        /// guides each sheet takes two cells, its guide on the right.
        /// </summary>
        internal void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            CAppData.CPrint print = AppData.Print;
            // Each page passes its own margin bounds, so the grid follows any change between
            // pages.
            LayoutPage(e.MarginBounds);
            int iStep = PrintWork.HasPersonalGuide ? 2 : 1;
            for (int iY = 0; iY < print.NY; iY++)
            {
                // With guides and NX 3, only iX 0 fits (2+2 > 3), so the third column stays empty.
                // The loop also stops once every entrant has been placed.
                for (int iX = 0; iX + iStep <= print.NX && PrintWork.PrvEntIndex < m_lstPrintPrvEnt.Count; iX += iStep)
                {
                    CPrvEnt prvEnt = m_lstPrintPrvEnt[PrintWork.PrvEntIndex];
                    if (print.EnableBorder) g.DrawRectangle(Pens.Black, Rectangle.Round(PrintWork.RectBorder[iX, iY]));
                    DrawLines(g, GetTitleLines(prvEnt), PrintWork.TitleFont, PrintWork.TitleHeight, PrintWork.RectCell[iX, iY], PrintWork.TitleYOffset);
                    DrawLines(g, GetScoreLines(prvEnt, print), PrintWork.ScoreFont, PrintWork.ScoreHeight, PrintWork.RectCell[iX, iY], PrintWork.ScoreYOffset);
                    // An entrant without guides still uses both cells; the right one stays blank.
                    if (PrintWork.HasPersonalGuide && prvEnt.PersonalGuideList.Count > 0)
                    {
                        if (print.EnableBorder) g.DrawRectangle(Pens.Black, Rectangle.Round(PrintWork.RectBorder[iX + 1, iY]));
                        DrawPersonalGuide(g, prvEnt, PrintWork.RectCell[iX + 1, iY]);
                    }
                    // e.g. with CopiesPerEntrant 2, each entrant fills two cells in a row before
                    // the index moves on.
                    if (++PrintWork.PrintCopies >= PrintWork.CopiesPerEntrant)
                    {
                        PrintWork.PrintCopies = 0;
                        PrintWork.PrvEntIndex++;
                    }
                }
            }
            // The page number sits at the bottom-left corner of the margin bounds, below the grid;
            // a line height of 0 suits a single line.
            DrawLines(g, new List<string> { PrintWork.Page.ToString() }, print.TitleFont, 0, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom, 0, 0), 0);
            PrintWork.Page++;
            // Another page is asked for while entrants remain.
            e.HasMorePages = PrintWork.PrvEntIndex < m_lstPrintPrvEnt.Count;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CFrmPrv_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bounds are saved only in the normal state, so a maximized or minimized window does
            // not replace the stored ones.
            if (WindowState == FormWindowState.Normal)
            {
                AppData.View.FormSize = Size;
                AppData.View.FormLocation = Location;
            }
            // Makes sure the settings folder exists before AppData.WriteFile runs; it does nothing
            // if the folder is already there.
            Directory.CreateDirectory(ApplicationDataFolder);
            AppData.WriteFile();
            Properties.Settings.Default.Save();
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintParam;
        private System.Windows.Forms.ToolStripMenuItem mnuPageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuSort;
        private System.Windows.Forms.ToolStripMenuItem mnuFont;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.CheckedListBox clbPrvEnt;
        private System.Windows.Forms.TextBox txtScore;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintParam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFont = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.clbPrvEnt = new System.Windows.Forms.CheckedListBox();
            this.txtScore = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuSaveAs,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuPageSetup,
            this.mnuPrintParam,
            this.mnuPrintPreview,
            this.mnuPrint,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "ファイル(&F)";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mnuOpen.Text = "開く(&O)...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Text = "名前を付けて保存(&A)...";
            this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
            // 
            // mnuPrintParam
            // 
            this.mnuPrintParam.Name = "mnuPrintParam";
            this.mnuPrintParam.Text = "印刷詳細設定(&D)...";
            this.mnuPrintParam.Click += new System.EventHandler(this.mnuPrintParam_Click);
            // 
            // mnuPageSetup
            // 
            this.mnuPageSetup.Name = "mnuPageSetup";
            this.mnuPageSetup.Text = "ページ設定(&U)...";
            this.mnuPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Text = "印刷プレビュー(&V)...";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "印刷(&P)...";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "終了(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSort,
            this.mnuFont});
            this.mnuView.Name = "mnuView";
            this.mnuView.Text = "表示(&V)";
            // 
            // mnuSort
            // 
            this.mnuSort.Name = "mnuSort";
            this.mnuSort.Text = "並べ替え(&S)";
            // 
            // mnuFont
            // 
            this.mnuFont.Name = "mnuFont";
            this.mnuFont.Text = "フォント(&F)...";
            this.mnuFont.Click += new System.EventHandler(this.mnuFont_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.clbPrvEnt);
            this.splitContainer.Panel2.Controls.Add(this.txtScore);
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.TabIndex = 1;
            // 
            // clbPrvEnt
            // 
            this.clbPrvEnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbPrvEnt.IntegralHeight = false;
            this.clbPrvEnt.Name = "clbPrvEnt";
            this.clbPrvEnt.TabIndex = 0;
            this.clbPrvEnt.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPrvEnt_ItemCheck);
            this.clbPrvEnt.SelectedIndexChanged += new System.EventHandler(this.clbPrvEnt_SelectedIndexChanged);
            // 
            // txtScore
            // 
            this.txtScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScore.Multiline = true;
            this.txtScore.Name = "txtScore";
            this.txtScore.ReadOnly = true;
            this.txtScore.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtScore.TabIndex = 0;
            this.txtScore.WordWrap = false;
            // 
            // CFrmPrv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(688, 449);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "CFrmPrv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "プライベート・スコア印刷";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmPrv_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
