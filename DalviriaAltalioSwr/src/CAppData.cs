/*
 * Keeps the program's window and print settings in memory and saves them as one XML file in the
 * application data folder. WriteFile puts a View element and two print elements, one for pairs and
 * one for teams, under a SwrView root. ReadFile walks the same tree and hands each child element
 * to the matching nested object's reader, which must leave the reader just past that element's end
 * tag. Defaults come from the constructors, so a missing file or a missing element leaves them in
 * place. The public ReadFile reports read errors as a false result with a message instead of
 * throwing.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace Dalviria.Altalio.Swr
{
    /// <summary>
    /// CAppData クラス
    /// </summary>
    public class CAppData
    {
        /// <summary>
        /// Holds the main window size and position and the table font; the sections below are read
        /// back by element name, so their order in the file does not matter.
        /// </summary>
        public CView View;
        /// <summary>
        /// Both print sections use the same class; the constructor flag picks the XML element name,
        /// which here is PairPrint for this field and TeamPrint for the next.
        /// </summary>
        public CPrint PairPrint;
        public CPrint TeamPrint;

        /// <summary>
        /// コンストラクタ　初期値チェック用
        /// </summary>
        public CAppData()
        {
            // Sets defaults first, so that a later ReadFile finding no file, or only some
            // elements, still leaves every field set.
            Clear();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Builds new objects instead of resetting the old ones, so a reference taken to an
            // earlier View or CPrint no longer tracks these fields after Clear.
            View = new CView();
            PairPrint = new CPrint(true);
            TeamPrint = new CPrint(false);
        }
        /// <summary>
        /// XML名
        /// </summary>
        private const string XmlName = "SwrView";

        /// <summary>
        /// ファイル名
        /// </summary>
        private const string FileName = "SwrView.xml";
        /// <summary>
        /// Xmlファイル書き込み
        /// </summary>
        public void WriteFile()
        {
            string strXmlFile = Path.Combine(CFrmSwr.ApplicationDataFolder, FileName);

            // 設定ファイルを作る
            // Creates or overwrites the file. No exception is caught in this method, so open or
            // write failures reach the caller; the writer is closed either way.
            XmlTextWriter xtw = new XmlTextWriter(strXmlFile, Cmn.AppDataAU.TextFileEncoding);
            try
            {
                // インデント付きにする
                xtw.Formatting = Formatting.Indented;

                // 文書の作成を開始する
                xtw.WriteStartDocument();

                // The root name must match the check in the private ReadFile, or the saved file
                // will be rejected on the next load.
                xtw.WriteStartElement(XmlName);
                // Each section writes its own complete element, start to end, inside the root.
                View.WriteFile(xtw);
                PairPrint.WriteFile(xtw);
                TeamPrint.WriteFile(xtw);
                xtw.WriteEndElement();

                // 文書の終了
                xtw.WriteEndDocument();
            }
            finally
            {
                xtw.Close();
            }

        }
        /// <summary>
        /// Xmlファイル読み込み
        /// </summary>
        internal bool ReadFile(out string strMessage)
        {
            // Stays empty on success, including when there is no file.
            strMessage = "";

            // XMLファイルが開けない場合
            string fileName = Path.Combine(CFrmSwr.ApplicationDataFolder, FileName);
            // A missing file is not an error: the method returns true and leaves the current
            // values, normally the defaults, untouched.
            if (!File.Exists(fileName))
            {
                return true;        // ファイルなし
            }
            XmlTextReader xtr = null;
            try
            {
                xtr = new XmlTextReader(fileName);
                // Prohibit makes the reader throw an XmlException if the file contains a DTD, and
                // that exception is handled in the catch below.
                xtr.DtdProcessing = DtdProcessing.Prohibit;
                // Fields are assigned while reading goes on, so on an exception the values read
                // before the error stay set and the rest keep their earlier values.
                ReadFile(xtr);
                return true;
            }
            catch (Exception ex)
            {
                // The message has the full path on the first line and the exception text on the
                // second.
                strMessage = fileName + "\n" + ex.Message;
                return false;
            }
            finally
            {
                if (xtr != null) xtr.Close();
            }
        }
        private void ReadFile(XmlTextReader xtr)
        {
            // XMLを読み込む
            if (xtr.MoveToContent() != XmlNodeType.Element || xtr.Name != XmlName) throw new XmlException("SyntaxError(4) in Line " + xtr.LineNumber);

            // Moves off the root start tag onto its first child node. A false result means there
            // is nothing left to read.
            if (!xtr.Read()) return;      // XML有だが終了

            bool bEnd = false;
            int nLoop = 0;
            while (!bEnd)
            {
                // Guards against a reader that stops advancing: when the counter reaches 1001
                // before the increment, which is the 1002nd pass, the loop throws.
                if (nLoop++ > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber);
                // Skips whitespace, comments and processing instructions so that only elements,
                // end tags or text decide the branch.
                switch (xtr.MoveToContent())
                {
                    case XmlNodeType.Element:
                        switch (xtr.Name)
                        {
                            // Each child reader consumes its whole element, so the next pass
                            // starts at the following sibling.
                            case CView.XmlName: View.ReadFile(xtr); break;
                            case CPrint.PairXmlName: PairPrint.ReadFile(xtr); break;
                            case CPrint.TeamXmlName: TeamPrint.ReadFile(xtr); break;
                            // Unknown elements are skipped whole, including their children, so a
                            // file with extra sections still loads.
                            default: xtr.Skip(); break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // The end tag of the SwrView root ends the loop. An end tag with any other
                        // name here means a child reader stopped early.
                        if (xtr.Name != XmlName) throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);
                        bEnd = true;
                        break;
                    // Text directly under the root, or the end of input reached before the root
                    // closes, is treated as a syntax error.
                    default:
                        throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber);
                }
            }

        }

        //-----------------------------------<CView クラス
        public class CView
        {
            /// <summary>
            /// メインウインドウのサイズと位置 
            /// </summary>
            public Size FormSize;
            public Point FormLocation;
            /// <summary>
            /// スイスドロー表の大きさ
            /// </summary>
            public Font SwrFont;
            /// <summary>
            /// XML名
            /// </summary>
            public const string XmlName = "View";
            /// <summary>
            /// コンストラクタ　初期値チェック用
            /// </summary>
            public CView()
            {
                // Defaults used when the file has no View element or lacks one of its children.
                FormSize = new Size(704, 488);
                FormLocation = new Point(0, 0);
                SwrFont = new Font("Courier New", 10.5f);
            }
            /// <summary>
            /// ファイル書き込み
            /// </summary>
            /// <param name="xtw"></param>
            public void WriteFile(XmlTextWriter xtw)
            {
                xtw.WriteStartElement(XmlName);

                // ローカル出力
                new CSizeData(FormSize).WriteFile(xtw, "FormSize");
                // Written as a single text element through CDrawingPoint, and read back with
                // CDrawingPoint.Parse under the same name.
                xtw.WriteElementString("FormLocation", CDrawingPoint.ToString(FormLocation));
                new CFontData(SwrFont).WriteFile(xtw, "SwrFont");
                xtw.WriteEndElement();
            }
            /// <summary>
            /// ファイル読み込み
            /// </summary>
            /// <param name="xtr"></param>
            public void ReadFile(XmlTextReader xtr)
            {
                // An empty element such as <View/> has no separate end tag, so the reader only
                // steps past it and all fields keep their values.
                if (xtr.IsEmptyElement)
                {
                    xtr.Read();
                    return;
                }
                // Steps from the start tag onto the first child.
                xtr.Read();

                bool bEnd = false;
                int nLoop = 0;
                while (!bEnd)
                {
                    if (nLoop++ > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber);
                    switch (xtr.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            switch (xtr.Name)
                            {
                                case "FormSize":
                                    // Each element name read here must match the name passed when
                                    // writing.
                                    FormSize = new CSizeData().ReadFile(xtr, "FormSize");
                                    break;

                                case "FormLocation":
                                    // ReadElementContentAsString reads the text and also moves
                                    // past the end tag.
                                    FormLocation = CDrawingPoint.Parse(xtr.ReadElementContentAsString());
                                    break;
                                case "SwrFont":
                                    SwrFont = new CFontData().ReadFile(xtr, "SwrFont");
                                    break;

                                default: xtr.Skip(); break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (xtr.Name != XmlName) throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);
                            bEnd = true;
                            // Steps past </View> before returning. Without it the caller would see
                            // this end tag, find that its name is not SwrView, and throw
                            // SyntaxError(52).
                            xtr.Read();
                            return;
                        default:
                            // Bare text inside View or the end of input is rejected.
                            throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber);
                    }
                }
            }
        }
        /// <summary>
        /// Print settings shared by the pair and team layouts. Only m_bPair tells them apart, and
        /// it decides which element name is written and expected.
        /// </summary>
        public class CPrint
        {
            public bool m_bPair;

            public string XmlName
            {
                get
                {
                    // For example, true gives "PairPrint", false gives "TeamPrint".
                    return m_bPair ? PairXmlName : TeamXmlName;
                }
            }
            /// <summary>
            /// 見出しのFont
            /// </summary>
            public Font TitleFont;
            /// <summary>
            /// テーブル見出しのFont
            /// </summary>
            public Font TableHeaderFont;
            /// <summary>
            /// ペア名／チーム記録のフォント(ＭＳ UI ゴシック,ＭＳ 明朝)
            /// </summary>
            public string CompetitorFontFamilyName;
            /// <summary>
            /// 順位のフォント(ＭＳ UI ゴシック,ＭＳ 明朝)
            /// </summary>
            public string RankFontFamilyName;
            /// <summary>
            /// VPのＩＮ面フォント(ＭＳ UI ゴシック,ＭＳ 明朝)
            /// </summary>
            public string VpFontFamilyName;
            /// <summary>
            /// 表中の数字のフォント(ＭＳ UI ゴシック,ＭＳ 明朝)
            /// </summary>
            public string TableFontFamilyName;
            /// <summary>
            /// 内側マージン(フォント高さに対する内側マージン)/5
            /// </summary>
            public int InnerMarginRatio;
            /// <summary>
            /// BACKは'S'を印刷
            /// </summary>
            public bool EnableBackString;
            /// <summary>
            /// Written only when true; when its element is missing on read, the field keeps its
            /// value, which is false after construction.
            /// </summary>
            public bool EnableRoundSumVp;

            /// <summary>
            /// 成績集計の１ページあたりの競技者数
            /// </summary>
            public int NCompetitorsPerPage;

            /// <summary>
            /// 勝負点フィールド出力
            /// </summary>
            public bool EnableWvp;
            /// <summary>
            /// インパクトフィールド出力
            /// </summary>
            public bool EnableImp;

            public const string PairXmlName = "PairPrint";
            public const string TeamXmlName = "TeamPrint";

            /// <summary>
            /// The flag is the only difference between the two instances; all the default values
            /// below are the same for both.
            /// </summary>
            public CPrint(bool bPair)
            {
                m_bPair = bPair;

                // コンストラクタ　初期値チェック用
                TitleFont = new Font("MS UI Gothic", 20);
                TableHeaderFont = new Font("MS UI Gothic", 10);
                CompetitorFontFamilyName = "MS UI Gothic";
                RankFontFamilyName = "MS UI Gothic";
                VpFontFamilyName = "MS UI Gothic";
                TableFontFamilyName = "MS UI Gothic";
                InnerMarginRatio = 5;
                EnableBackString = false;

                NCompetitorsPerPage = 20;
                EnableRoundSumVp = false;
                EnableWvp = true;
                EnableImp = false;

                // Defaults to landscape.
                PageSettings = new CPageSettingsData() { Landscape = true };
                PreviewSize = new Size(100, 140);
            }

            /// <summary>
            /// ページの設定
            /// </summary>
            public CPageSettingsData PageSettings;
            /// <summary>
            /// プレビュー画面のサイズ
            /// </summary>
            public Size PreviewSize;
            /// <summary>
            /// ファイル書き込み
            /// </summary>
            /// <param name="xtw"></param>
            public void WriteFile(XmlTextWriter xtw)
            {
                xtw.WriteStartElement(XmlName);

                // ローカル出力
                new CFontData(TitleFont).WriteFile(xtw, "TitleFont");
                new CFontData(TableHeaderFont).WriteFile(xtw, "TableHeaderFont");
                xtw.WriteElementString("CompetitorFontFamilyName", CompetitorFontFamilyName);
                xtw.WriteElementString("RankFontFamilyName", RankFontFamilyName);
                xtw.WriteElementString("VpFontFamilyName", VpFontFamilyName);
                xtw.WriteElementString("TableFontFamilyName", TableFontFamilyName);
                xtw.WriteElementString("InnerMarginRatio", InnerMarginRatio.ToString());
                // Booleans are written as "1" or "0". On read only the exact text "1" gives true,
                // so any other text gives false.
                xtw.WriteElementString("EnableBackString", EnableBackString ? "1" : "0");
                xtw.WriteElementString("NCompetitorsPerPage", NCompetitorsPerPage.ToString());
                // Skipped when false, which works only because a missing element leaves the false
                // default in place on read.
                if (EnableRoundSumVp) xtw.WriteElementString("EnableRoundSumVp", "1");
                xtw.WriteElementString("EnableWvp", EnableWvp ? "1" : "0");
                xtw.WriteElementString("EnableImp", EnableImp ? "1" : "0");

                // The reader dispatches the "PageSettings" element to this existing instance
                // instead of replacing it.
                PageSettings.WriteFile(xtw);
                new CSizeData(PreviewSize).WriteFile(xtw, "PreviewSize");

                xtw.WriteEndElement();
            }
            /// <summary>
            /// ファイル読み込み
            /// </summary>
            /// <param name="xtr"></param>
            public void ReadFile(XmlTextReader xtr)
            {
                // An empty print element keeps every field as it is, the same as in CView.
                if (xtr.IsEmptyElement)
                {
                    xtr.Read();
                    return;
                }
                xtr.Read();

                bool bEnd = false;
                int nLoop = 0;
                while (!bEnd)
                {
                    if (nLoop++ > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber);
                    switch (xtr.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            switch (xtr.Name)
                            {
                                case "TitleFont": TitleFont = new CFontData().ReadFile(xtr, "TitleFont"); break;
                                case "TableHeaderFont": TableHeaderFont = new CFontData().ReadFile(xtr, "TableHeaderFont"); break;
                                case "CompetitorFontFamilyName": CompetitorFontFamilyName = xtr.ReadElementContentAsString(); break;
                                case "RankFontFamilyName": RankFontFamilyName = xtr.ReadElementContentAsString(); break;
                                case "VpFontFamilyName": VpFontFamilyName = xtr.ReadElementContentAsString(); break;
                                case "TableFontFamilyName": TableFontFamilyName = xtr.ReadElementContentAsString(); break;
                                // int.TryParse writes 0 to the field when the text is not a valid
                                // integer, so "abc" sets InnerMarginRatio to 0 rather than keeping
                                // 5.
                                case "InnerMarginRatio": int.TryParse(xtr.ReadElementContentAsString(), out InnerMarginRatio); break;
                                case "EnableBackString": EnableBackString = xtr.ReadElementContentAsString() == "1"; break;
                                // As above, invalid text sets the count per page to 0 instead of
                                // keeping the default of 20.
                                case "NCompetitorsPerPage": int.TryParse(xtr.ReadElementContentAsString(), out NCompetitorsPerPage); break;
                                case "EnableRoundSumVp": EnableRoundSumVp = xtr.ReadElementContentAsString() == "1"; break;
                                case "EnableWvp": EnableWvp = xtr.ReadElementContentAsString() == "1"; break;
                                case "EnableImp": EnableImp = xtr.ReadElementContentAsString() == "1"; break;

                                // Reads into the existing object, so any value its reader does not
                                // set is kept.
                                case "PageSettings": PageSettings.ReadFile(xtr); break;
                                case "PreviewSize": PreviewSize = new CSizeData().ReadFile(xtr, "PreviewSize"); break;

                                default: xtr.Skip(); break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (xtr.Name != XmlName) throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);
                            bEnd = true;
                            // Moves past the end tag so that the root loop in CAppData resumes at
                            // the next sibling.
                            xtr.Read();
                            return;
                        default:
                            // Text inside the print element or the end of input throws; only the
                            // error code differs from the View reader.
                            throw new XmlException("SyntaxError(56) in Line " + xtr.LineNumber);
                    }
                }
            }
        }
    }
}
