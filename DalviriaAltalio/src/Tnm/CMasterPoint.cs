using System.Xml;

namespace Dalviria.Tnm
{
    /// <summary>
    /// マスターポイント: the master points awarded, in hundredths.
    /// </summary>
    public class CMasterPoint
    {
        public int Point;

        public const string XmlName = "MasterPoint";

        public void WriteFile(XmlTextWriter xtw)
        {
            xtw.WriteStartElement(XmlName);
            xtw.WriteAttributeString("Point", Point.ToString());
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Reads the MasterPoint element and leaves the reader past it.
        /// </summary>
        public void ReadFile(XmlTextReader xtr)
        {
            int.TryParse(xtr.GetAttribute("Point"), out Point);
            xtr.Skip();
        }
    }
}
