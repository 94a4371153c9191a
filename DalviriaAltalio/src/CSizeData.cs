using System.Drawing;
using System.Xml;

namespace Dalviria.Altalio
{
    /// <summary>
    /// Size の XML 入出力
    /// </summary>
    public class CSizeData
    {
        private Size m_size;

        public CSizeData()
        {
            m_size = Size.Empty;
        }
        public CSizeData(Size size)
        {
            m_size = size;
        }
        /// <summary>
        /// Writes &lt;strName Width=".." Height=".."/&gt;.
        /// </summary>
        public void WriteFile(XmlTextWriter xtw, string strName)
        {
            xtw.WriteStartElement(strName);
            xtw.WriteAttributeString("Width", m_size.Width.ToString());
            xtw.WriteAttributeString("Height", m_size.Height.ToString());
            xtw.WriteEndElement();
        }
        /// <summary>
        /// Reads the element strName and leaves the reader past it; a missing attribute keeps 0.
        /// </summary>
        public Size ReadFile(XmlTextReader xtr, string strName)
        {
            if (xtr.Name != strName) throw new XmlException("SyntaxError(4) in Line " + xtr.LineNumber);
            int iWidth, iHeight;
            int.TryParse(xtr.GetAttribute("Width"), out iWidth);
            int.TryParse(xtr.GetAttribute("Height"), out iHeight);
            xtr.Skip();
            m_size = new Size(iWidth, iHeight);
            return m_size;
        }
    }
}
