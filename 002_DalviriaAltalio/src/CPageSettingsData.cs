using System.Xml;

namespace Dalviria.Altalio
{
    /// <summary>
    /// 印刷ページの設定
    /// </summary>
    public class CPageSettingsData
    {
        /// <summary>
        /// 横向き
        /// </summary>
        public bool Landscape;

        public const string XmlName = "PageSettings";

        public void WriteFile(XmlTextWriter xtw)
        {
            xtw.WriteStartElement(XmlName);
            xtw.WriteAttributeString("Landscape", Landscape ? "1" : "0");
            xtw.WriteEndElement();
        }
        /// <summary>
        /// Reads the PageSettings element and leaves the reader past it.
        /// </summary>
        public void ReadFile(XmlTextReader xtr)
        {
            string strValue;
            if ((strValue = xtr.GetAttribute("Landscape")) != null) Landscape = strValue == "1";
            xtr.Skip();
        }
    }
}
