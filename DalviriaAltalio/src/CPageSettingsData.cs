/*
 * Holds the page orientation, the paper and the margins for printing, and writes and reads them as
 * attributes of one PageSettings element. ReadFile changes only the values whose attributes are
 * present and well formed, so a partial element keeps the rest of the current settings. The caller
 * positions the reader on the element; this class does not check its name.
 */
using System.Drawing.Printing;
using System.Xml;

namespace Dalviria.Altalio
{
    /// <summary>
    /// 印刷ページの設定: orientation, paper and margins.
    /// </summary>
    public class CPageSettingsData
    {
        /// <summary>
        /// 横向き
        /// </summary>
        public bool Landscape;
        /// <summary>
        /// 用紙; null for the printer's default.
        /// </summary>
        public PaperSize PaperSize;
        /// <summary>
        /// 余白 (1/100 inch)
        /// </summary>
        public Margins Margins = new Margins(100, 100, 100, 100);

        /// <summary>
        /// The element name WriteFile writes; ReadFile does not compare against it.
        /// </summary>
        public const string XmlName = "PageSettings";

        public void WriteFile(XmlTextWriter xtw)
        {
            xtw.WriteStartElement(XmlName);
            xtw.WriteAttributeString("Landscape", Landscape ? "1" : "0");
            // The three paper attributes appear only when a paper is set, so a null paper
            // round-trips as null.
            if (PaperSize != null)
            {
                xtw.WriteAttributeString("PaperName", PaperSize.PaperName);
                xtw.WriteAttributeString("PaperWidth", PaperSize.Width.ToString());
                xtw.WriteAttributeString("PaperHeight", PaperSize.Height.ToString());
            }
            // Order Left, Right, Top, Bottom, e.g. "100,100,100,100" for the defaults; ReadFile
            // passes the four values to the Margins constructor in that same order.
            xtw.WriteAttributeString("Margins", string.Join(",", Margins.Left, Margins.Right, Margins.Top, Margins.Bottom));
            xtw.WriteEndElement();
        }
        /// <summary>
        /// Reads the PageSettings element and leaves the reader past it.
        /// </summary>
        public void ReadFile(XmlTextReader xtr)
        {
            string strValue;
            // Any value other than "1" reads as portrait.
            if ((strValue = xtr.GetAttribute("Landscape")) != null) Landscape = strValue == "1";
            int iWidth, iHeight;
            // The paper is replaced only when the name and both sizes are present and the sizes
            // parse as integers.
            if ((strValue = xtr.GetAttribute("PaperName")) != null
                && int.TryParse(xtr.GetAttribute("PaperWidth"), out iWidth) && int.TryParse(xtr.GetAttribute("PaperHeight"), out iHeight))
            {
                PaperSize = new PaperSize(strValue, iWidth, iHeight);
            }
            // A missing attribute becomes "", which splits into one element and so fails the
            // length test; "50,60,70" fails it too, and the margins stay as they were.
            string[] astrMargin = (xtr.GetAttribute("Margins") ?? "").Split(',');
            int[] aiMargin = new int[4];
            if (astrMargin.Length == 4 && int.TryParse(astrMargin[0], out aiMargin[0]) && int.TryParse(astrMargin[1], out aiMargin[1])
                && int.TryParse(astrMargin[2], out aiMargin[2]) && int.TryParse(astrMargin[3], out aiMargin[3]))
            {
                Margins = new Margins(aiMargin[0], aiMargin[1], aiMargin[2], aiMargin[3]);
            }
            // Moves the reader past the element after all attributes have been read.
            xtr.Skip();
        }
    }
}
