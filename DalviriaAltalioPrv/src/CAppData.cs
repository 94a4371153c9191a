/*
 * Saves the previewer's window, font, folder and print settings to one XML file in the application
 * data folder, and loads them back. CAppData owns one CView and one CPrint. WriteFile opens the
 * root element and lets each nested class write its own section. ReadFile walks the root's
 * children and passes each known element to the matching class's ReadFile, which must leave the
 * reader past that element. Fields the file lacks keep the constructor defaults, and read errors
 * come back as a message and a false result.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml;
using System.IO;

namespace Dalviria.Altalio.Prv
{
    public class CAppData
    {
        public CView View;
        public CPrint Print;

        /// <summary>
        /// Root element name. ReadFile rejects a file whose first element differs and checks the
        /// closing tag against it.
        /// </summary>
        const string XmlName = "PrvView";
        const string FileName = "PrvView.xml";

        // ----------------------------------------------------------------
        public CAppData()
        { Clear(); }
        // ----------------------------------------------------------------
        public void Clear()
        {
            // Clear builds new objects rather than resetting fields, so a reference to the old
            // View or Print taken earlier keeps the old values.
            View = new CView();
            Print = new CPrint();
        }
        // ----------------------------------------------------------------
        public void WriteFile()
        {
            string path = Path.Combine(CFrmPrv.ApplicationDataFolder, FileName);
            // Constructing the writer creates or overwrites the file at this path before anything
            // is written.
            XmlTextWriter xtw = new XmlTextWriter(path, Cmn.AppDataAU.TextFileEncoding);
            try
            {
                xtw.Formatting = Formatting.Indented;

                xtw.WriteStartDocument();
                xtw.WriteStartElement(XmlName);

                // This order sets the section order in the file, but the reader dispatches by
                // element name and accepts either order.
                View.WriteFile(xtw);
                Print.WriteFile(xtw);

                xtw.WriteEndElement();
                xtw.WriteEndDocument();
            }
            finally
            {
                // Close runs even when a section writer throws. With no catch here, that exception
                // still reaches the caller.
                xtw.Close();
            }
        }
        // ----------------------------------------------------------------
        internal bool ReadFile(out string strMessage)
        {
            // A missing file counts as success with an empty message, so every setting keeps its
            // default.
            strMessage = "";
            string path = Path.Combine(CFrmPrv.ApplicationDataFolder, FileName);
            if (!File.Exists(path)) return true;

            bool fOK = true;
            XmlTextReader xtr = null;
            try
            {
                // Every exception from opening or parsing is caught, including the XmlExceptions
                // from the private overload. Values already assigned before the failure stay in
                // View and Print.
                xtr = new XmlTextReader(path);

                ReadFile(xtr);
            }
            catch (Exception ex)
            {
                // The message is the file path and the exception text on two lines.
                strMessage = path + "\n" + ex.Message;
                fOK = false;
            }
            finally { xtr?.Close(); }

            return fOK;
        }
        // ----------------------------------------------------------------
        private void ReadFile(XmlTextReader xtr)
        {
            // MoveToContent skips the declaration, whitespace and comments. The first element must
            // be the root named XmlName.
            if (xtr.MoveToContent() == XmlNodeType.Element
                && xtr.Name == XmlName)
            {
                // Moves from the root start tag to its first child. A false result means the input
                // has ended, and the method then returns with nothing read.
                if (!xtr.Read()) return;
            }
            else
                throw new XmlException("SyntaxError(4) in Line " + xtr.LineNumber);

            bool fEnd = false;
            int cLoop = 0;
            while (!fEnd)
            {
                // The counter is incremented after the comparison, so the 1002nd pass throws. A
                // root with 1000 children is accepted, and one with 1001 fails before its end tag
                // is seen. The cap also stops the loop if a section reader never advances.
                if (cLoop++ > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber);

                switch (xtr.MoveToContent())
                {
                    case XmlNodeType.Element:
                        switch (xtr.Name)
                        {
                            // Each section reader consumes its whole element, so the next pass
                            // sees the following sibling. Unknown elements are skipped along with
                            // their content.
                            case CView.XmlName: View.ReadFile(xtr); break;
                            case CPrint.XmlName: Print.ReadFile(xtr); break;
                            default: xtr.Skip(); break;
                        }
                        break;
                    // The only end tag expected here is the root's own. Text directly under the
                    // root falls to the default case and throws.
                    case XmlNodeType.EndElement:
                        if (xtr.Name != XmlName)
                            throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);

                        // The reader is left on the root end tag, and nothing after it is
                        // examined.
                        fEnd = true;
                        break;
                    default:
                        throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber);
                }
            }
        }

        // ================================================================
        public class CView
        {
            public Size FormSize;
            public Point FormLocation;
            public Font PrvFont;
            public string OpenFileDirectory;
            public string SaveFileDirectory;

            public const string XmlName = "View";

            // ------------------------------------------------------------
            public CView()
            { Clear(); }
            // ------------------------------------------------------------
            public void Clear()
            {
                // These defaults apply when the file or a single element is missing: a 704 by 488
                // form at the origin, with empty directory strings.
                FormSize = new Size(704, 488);
                FormLocation = new Point(0, 0);
                PrvFont = new Font("Courier New", 10.5f);
                OpenFileDirectory = "";
                SaveFileDirectory = "";
            }
            // ------------------------------------------------------------
            public void WriteFile(XmlTextWriter xtw)
            {
                // View writes only child elements and no attributes. The names given here must
                // match the case labels in ReadFile, or on load the value is skipped and the
                // default kept.
                xtw.WriteStartElement(XmlName);

                new CSizeData(FormSize).WriteFile(xtw, "FormSize");
                xtw.WriteElementString("FormLocation", CDrawingPoint.ToString(FormLocation));

                new CFontData(PrvFont).WriteFile(xtw, "PrvFont");

                xtw.WriteElementString("OpenFileDirectory", OpenFileDirectory);
                xtw.WriteElementString("SaveFileDirectory", SaveFileDirectory);

                xtw.WriteEndElement();
            }
            // ------------------------------------------------------------
            public void ReadFile(XmlTextReader xtr)
            {
                // A self-closing View has no children and no end tag. The reader steps past it and
                // keeps all current values.
                if (xtr.IsEmptyElement)
                {
                    xtr.Read();
                    return;
                }

                // Moves from the View start tag to its first child.
                xtr.Read();
                int cLoop = 0;
                bool fEnd = false;
                while (!fEnd)
                {
                    // This is the same pass cap as the root loop: about 1000 children at most.
                    if (cLoop++ > 1000) 
                        throw new XmlException("Too many Loop in Line " + xtr.LineNumber);

                    switch (xtr.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            switch (xtr.Name)
                            {
                                case "FormSize":
                                    // The returned size replaces the field. The loop expects the
                                    // reader to be positioned after this element once the call
                                    // returns.
                                    FormSize = new CSizeData().ReadFile(xtr, "FormSize");
                                    break;
                                case "FormLocation":
                                    // ReadElementContentAsString reads the text and moves past the
                                    // end tag, so no extra Read is needed.
                                    FormLocation = CDrawingPoint.Parse(xtr.ReadElementContentAsString());
                                    break;
                                case "PrvFont":
                                    PrvFont = new CFontData().ReadFile(xtr, "PrvFont");
                                    break;
                                case "OpenFileDirectory":
                                    OpenFileDirectory = xtr.ReadElementContentAsString();
                                    break;
                                case "SaveFileDirectory":
                                    SaveFileDirectory = xtr.ReadElementContentAsString();
                                    break;
                                default: xtr.Skip(); break;
                            }
                            break;
                        // Any end tag stops the loop. Whether it belongs to View is checked after
                        // the loop.
                        case XmlNodeType.EndElement:
                            fEnd = true;
                            break;
                        default:
                            throw new XmlException("SyntaxError(56) in Line " + xtr.LineNumber);
                    }
                }

                if (xtr.Name != XmlName)
                    throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);

                // Steps past the View end tag so the root loop continues with the next sibling.
                xtr.Read();
            }
        }

        // ================================================================
        public class CPrint
        {
            public Font TitleFont;
            public string ScoreFontFamilyName;
            public int NX;
            public int NY;
            public bool EnableBorder;
            /// <summary>
            /// The three margin ratios are stored as plain integers, with defaults of 5, 5 and 1.
            /// </summary>
            public int BorderMarginRatio;
            public int InnerMarginRatio;
            public int LineMarginRatio;
            public bool EnableFirstPositionOfNextSession;
            public bool EnablePersonalGuide;
            public bool PerPerson;
            public bool EnablePairDatum;
            public bool EnableNormalizedPoint;
            public bool EnableMasterPoint;
            public CPrvEnt.CSortKey PrvEntSortKey;
            public CPersonalGuide.CPrintParam PersonalGuidePrintParam;
            public CPageSettingsData PageSettings;
            public Size PreviewSize;

            public const string XmlName = "Print";
            // ------------------------------------------------------------
            public CPrint()
            {
                // CPrint has no Clear method, so these defaults come only from the constructor.
                // CAppData.Clear replaces the whole object to restore them.
                TitleFont = new Font("MS UI Gothic", 10.5f);
                ScoreFontFamilyName = "Courier New";
                NX = 2;
                NY = 1;
                EnableBorder = true;
                BorderMarginRatio = 5;
                InnerMarginRatio = 5;
                LineMarginRatio = 1;
                EnableFirstPositionOfNextSession = false;
                EnablePersonalGuide = true;
                PerPerson = true;
                EnablePairDatum = true;
                EnableNormalizedPoint = false;
                EnableMasterPoint = true;
                PrvEntSortKey = CPrvEnt.CSortKey.CompetitorIdAscending;
                PersonalGuidePrintParam = new CPersonalGuide.CPrintParam
                {
                    RoundFontFamilyName = "ＭＳ ゴシック"
                };
                // PageSettings starts in landscape. All other page settings come from
                // CPageSettingsData's own defaults.
                PageSettings = new CPageSettingsData { Landscape = true };
                PreviewSize = new Size(100, 140);
            }
            // ------------------------------------------------------------
            public void WriteFile(XmlTextWriter xtw)
            {
                xtw.WriteStartElement(XmlName);

                // Scalar settings go as attributes on the Print start tag, because attributes must
                // come before any child element. Nested objects follow as children.
                xtw.WriteAttributeString("ScoreFontFamilyName", ScoreFontFamilyName);
                xtw.WriteAttributeString("NX", NX.ToString());
                xtw.WriteAttributeString("NY", NY.ToString());
                // Booleans are written as "1" or "0". The reader treats any value other than "1"
                // as false.
                xtw.WriteAttributeString("EnableBorder", EnableBorder ? "1" : "0");
                xtw.WriteAttributeString("BorderMarginRatio", BorderMarginRatio.ToString());
                xtw.WriteAttributeString("InnerMarginRatio", InnerMarginRatio.ToString());
                xtw.WriteAttributeString("LineMarginRatio", LineMarginRatio.ToString());
                xtw.WriteAttributeString("EnableFirstPositionOfNextSession", EnableFirstPositionOfNextSession ? "1" : "0");
                xtw.WriteAttributeString("EnablePersonalGuide", EnablePersonalGuide ? "1" : "0");
                xtw.WriteAttributeString("PerPerson", PerPerson ? "1" : "0");
                xtw.WriteAttributeString("PairDatum", EnablePairDatum ? "1" : "0");
                // NormPoint is written only when it is true. On load a missing attribute leaves
                // the field as it was, which is false for a new CPrint.
                if (EnableNormalizedPoint) xtw.WriteAttributeString("NormPoint", "1");
                xtw.WriteAttributeString("MasterPoint", EnableMasterPoint ? "1" : "0");
                // The sort key is stored by its Name, and on load it is looked up in
                // CPrvEnt.CSortKey.Collection by that name.
                if (PrvEntSortKey != null)
                    xtw.WriteAttributeString("PrvEntSortKey", PrvEntSortKey.Name);

                new CFontData(TitleFont).WriteFile(xtw, "TitleFont");
                PersonalGuidePrintParam.WriteFile(xtw);
                PageSettings.WriteFile(xtw);
                new CSizeData(PreviewSize).WriteFile(xtw, "PreviewSize");
            }
            // ------------------------------------------------------------
            public void ReadFile(XmlTextReader xtr)
            {
                string strValue;
                // Attributes are read while the reader is still on the Print start tag, because
                // GetAttribute works on the current element. A missing attribute keeps the current
                // value.
                if ((strValue = xtr.GetAttribute("ScoreFontFamilyName")) != null) ScoreFontFamilyName = strValue;
                // TryParse writes 0 on failure. For example, NX="abc" sets NX to 0, while NX="3"
                // sets it to 3.
                if ((strValue = xtr.GetAttribute("NX")) != null) int.TryParse(strValue, out NX);
                if ((strValue = xtr.GetAttribute("NY")) != null) int.TryParse(strValue, out NY);
                if ((strValue = xtr.GetAttribute("EnableBorder")) != null) EnableBorder = (strValue == "1");
                if ((strValue = xtr.GetAttribute("BorderMarginRatio")) != null) int.TryParse(strValue, out BorderMarginRatio);
                if ((strValue = xtr.GetAttribute("InnerMarginRatio")) != null) int.TryParse(strValue, out InnerMarginRatio);
                if ((strValue = xtr.GetAttribute("LineMarginRatio")) != null) int.TryParse(strValue, out LineMarginRatio);
                if ((strValue = xtr.GetAttribute("EnableFirstPositionOfNextSession")) != null) EnableFirstPositionOfNextSession = (strValue == "1");
                if ((strValue = xtr.GetAttribute("EnablePersonalGuide")) != null) EnablePersonalGuide = (strValue == "1");
                if ((strValue = xtr.GetAttribute("PerPerson")) != null) PerPerson = (strValue == "1");
                if ((strValue = xtr.GetAttribute("PairDatum")) != null) EnablePairDatum = (strValue == "1");
                if ((strValue = xtr.GetAttribute("NormPoint")) != null) EnableNormalizedPoint = (strValue == "1");
                if ((strValue = xtr.GetAttribute("MasterPoint")) != null) EnableMasterPoint = (strValue == "1");
                if ((strValue = xtr.GetAttribute("PrvEntSortKey")) != null)
                    PrvEntSortKey = CPrvEnt.CSortKey.Collection.Item(strValue);

                // A self-closing Print carries only attributes. The reader steps past it and is
                // done.
                if (xtr.IsEmptyElement) { xtr.Read(); return; }

                // Moves from the Print start tag to its first child.
                xtr.Read();
                int cLoop = 0;
                bool fEnd = false;
                while (!fEnd)
                {
                    if (cLoop++ > 1000)
                        throw new XmlException("Too many Loop in Line " + xtr.LineNumber);

                    switch (xtr.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            switch (xtr.Name)
                            {
                                // Besides the children WriteFile emits, the loop accepts some
                                // scalars as child elements. Because these are read after the
                                // attributes, they override them. Other scalars, such as
                                // PairDatum, are read only from attributes.
                                case "ScoreFontFamilyName": ScoreFontFamilyName = xtr.ReadElementContentAsString(); break;
                                case "NX": int.TryParse(xtr.ReadElementContentAsString(), out NX); break;
                                case "NY": int.TryParse(xtr.ReadElementContentAsString(), out NY); break;
                                case "EnableBorder": EnableBorder = (xtr.ReadElementContentAsString() == "1"); break;
                                case "BorderMarginRatio": int.TryParse(xtr.ReadElementContentAsString(), out BorderMarginRatio); break;
                                case "InnerMarginRatio": int.TryParse(xtr.ReadElementContentAsString(), out InnerMarginRatio); break;
                                case "LineMarginRatio": int.TryParse(xtr.ReadElementContentAsString(), out LineMarginRatio); break;
                                case "PerPerson": PerPerson = (xtr.ReadElementContentAsString() == "1"); break;
                                case "EnablePersonalGuide": EnablePersonalGuide = (xtr.ReadElementContentAsString() == "1"); break;
                                case "TitleFont": TitleFont = new CFontData().ReadFile(xtr, "TitleFont"); break;
                                // These two are read into the existing objects the constructor
                                // made, rather than being replaced.
                                case "PersonalGuidePrintParam": PersonalGuidePrintParam.ReadFile(xtr); break;
                                case "PageSettings": PageSettings.ReadFile(xtr); break;
                                case "PreviewSize": PreviewSize = new CSizeData().ReadFile(xtr, "PreviewSize"); break;
                                default: xtr.Skip(); break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            fEnd = true;
                            break;
                        default:
                            throw new XmlException("SyntaxError(56) in Line " + xtr.LineNumber);
                    }
                }

                // After the loop the reader sits on an end tag, which must be </Print>.
                if (xtr.Name != XmlName)
                    throw new XmlException("SyntaxError(52) in Line " + xtr.LineNumber);

                // Steps past the Print end tag so the root loop sees the next sibling.
                xtr.Read();
            }
        }
    }
}
