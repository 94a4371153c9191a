using System.Collections.Generic;
using System.Xml;

namespace Dalviria.Tnm
{
    /// <summary>
    /// 成績の選手: the player's number, name, and whether a Dalviria member.
    /// </summary>
    public class CResMember
    {
        public int Id;
        public string Name = "";
        public bool DalviriaMember;

        public const string XmlName = "Member";

        public void WriteFile(XmlTextWriter xtw)
        {
            xtw.WriteStartElement(XmlName);
            if (Id != 0) xtw.WriteAttributeString("Id", Id.ToString());
            xtw.WriteAttributeString("DalviriaMember", DalviriaMember ? "1" : "0");
            xtw.WriteString(Name);
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Reads the Member element and leaves the reader past it.
        /// </summary>
        public void ReadFile(XmlTextReader xtr)
        {
            int.TryParse(xtr.GetAttribute("Id"), out Id);
            DalviriaMember = xtr.GetAttribute("DalviriaMember") == "1";
            Name = xtr.ReadElementContentAsString();
        }
    }

    public class CResMemberList : List<CResMember>
    {
    }

    /// <summary>
    /// 人
    /// </summary>
    public class CPerson
    {
        public readonly int Id;
        public readonly string Name;

        public CPerson(int iId, string strName)
        {
            Id = iId;
            Name = strName;
        }
    }
}
