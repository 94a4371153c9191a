using System.Collections.Generic;
using System.Xml;

namespace Dalviria.Tnm
{
    /// <summary>
    /// 順位: a place, with its tie.
    /// </summary>
    public class CRank
    {
        public int Rank;
        public bool Tie;

        public CRank(int iRank, bool bTie)
        {
            Rank = iRank;
            Tie = bTie;
        }

        /// <summary>
        /// "3", or "3T" for a tie; Parse reads it back, and gives null for other text.
        /// </summary>
        public override string ToString()
        {
            return Rank.ToString() + (Tie ? "T" : "");
        }

        public static CRank Parse(string strRank)
        {
            bool bTie = strRank.EndsWith("T");
            int iRank;
            if (!int.TryParse(bTie ? strRank.Substring(0, strRank.Length - 1) : strRank, out iRank)) return null;
            return new CRank(iRank, bTie);
        }
    }

    /// <summary>
    /// 順位の一覧: one rank per flight index.
    /// </summary>
    public class CRankList
    {
        private readonly List<CRank> m_lstRank = new List<CRank>();

        public int Count { get => m_lstRank.Count; }

        public void Clear()
        {
            m_lstRank.Clear();
        }

        /// <summary>
        /// null past the end of the list.
        /// </summary>
        public CRank GetRank(int i)
        {
            return i < m_lstRank.Count ? m_lstRank[i] : null;
        }

        /// <summary>
        /// The list grows with nulls to reach i.
        /// </summary>
        public void SetRank(int i, CRank rank)
        {
            while (m_lstRank.Count <= i) m_lstRank.Add(null);
            m_lstRank[i] = rank;
        }

        /// <summary>
        /// Writes the ranks as "1,3T" (an empty place for a flight with none); nothing when empty.
        /// </summary>
        public void WriteFile(XmlTextWriter xtw, string strName)
        {
            if (m_lstRank.Count == 0) return;
            xtw.WriteElementString(strName, string.Join(",", m_lstRank.ConvertAll(r => r == null ? "" : r.ToString())));
        }

        /// <summary>
        /// Reads the element strName and leaves the reader past it.
        /// </summary>
        public void ReadFile(XmlTextReader xtr, string strName)
        {
            if (xtr.Name != strName) throw new XmlException("SyntaxError(4) in Line " + xtr.LineNumber);
            Clear();
            foreach (string strRank in xtr.ReadElementContentAsString().Split(','))
            {
                m_lstRank.Add(CRank.Parse(strRank));
            }
        }
    }
}
