/*
 * Stores a Font as one XML element holding its family name, point size and style, and rebuilds it
 * from that element. WriteFile needs a font set through the constructor or an earlier ReadFile.
 * ReadFile expects the reader to be on the named element, keeps the font it builds and also
 * returns it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Dalviria.Altalio
{
    /// <summary>
    /// Font の XML 入出力（ファミリ名，サイズ，スタイル）
    /// </summary>
    public class CFontData
    {
        /// <summary>
        /// Null after the parameterless constructor until ReadFile succeeds.
        /// </summary>
        private Font m_font;

        public CFontData()
        {
            m_font = null;
        }
        public CFontData(Font font)
        {
            m_font = font;
        }
        /// <summary>
        /// Writes &lt;strName Family=".." Size=".." Style=".."/&gt;; the size is in points.
        /// </summary>
        public void WriteFile(XmlTextWriter xtw, string strName)
        {
            xtw.WriteStartElement(strName);
            xtw.WriteAttributeString("Family", m_font.FontFamily.Name);
            // Written with the invariant culture so that a size such as 10.5 reads back the same
            // under a locale that uses a decimal comma.
            xtw.WriteAttributeString("Size", m_font.SizeInPoints.ToString(CultureInfo.InvariantCulture));
            // Enum names, e.g. "Bold, Italic", which Enum.TryParse in ReadFile accepts.
            xtw.WriteAttributeString("Style", m_font.Style.ToString());
            xtw.WriteEndElement();
        }
        /// <summary>
        /// Reads the element strName and leaves the reader past it.
        /// </summary>
        public Font ReadFile(XmlTextReader xtr, string strName)
        {
            if (xtr.Name != strName) throw new XmlException("SyntaxError(4) in Line " + xtr.LineNumber);
            string strFamily = xtr.GetAttribute("Family");
            float fSize;
            // A missing family, an unparsable size, or a size of zero or less all raise the same
            // error.
            if (string.IsNullOrEmpty(strFamily) || !float.TryParse(xtr.GetAttribute("Size"), NumberStyles.Float, CultureInfo.InvariantCulture, out fSize) || fSize <= 0)
                throw new XmlException("SyntaxError(8) in Line " + xtr.LineNumber);
            FontStyle style;
            // A missing or unknown style leaves style at its default value, Regular, because
            // TryParse sets it to default when it fails.
            Enum.TryParse(xtr.GetAttribute("Style"), out style);
            // The attributes are read before this, since they cannot be read once the reader has
            // moved on.
            xtr.Skip();
            m_font = new Font(strFamily, fSize, style);
            return m_font;
        }
    }
}
