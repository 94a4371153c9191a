using System.Collections.Generic;
using System.Xml;

namespace Dalviria.Altalio.Prv
{
	/// <summary>
	/// パーソナルガイド: the entrant's positions in the next session, per round its table, side
	/// and boards.
	/// </summary>
	public class CPersonalGuide
	{
		public int SessionId;
		public readonly List<CRound> RoundList = new List<CRound>();

		public const string XmlName = "PersonalGuide";

		/// <summary>
		/// One round of the next session: where the entrant sits and which boards it plays.
		/// </summary>
		public class CRound
		{
			public int RoundId;
			public string Table = "";
			public EnTableSide TableSide = EnTableSide.None;
			public string Boards = "";

			public const string XmlName = "Rd";

			/// <summary>
			/// "NS", "EW", or "" for no side.
			/// </summary>
			public string TableSideString
			{
				get { return TableSide == EnTableSide.NS ? "NS" : TableSide == EnTableSide.EW ? "EW" : ""; }
			}

			/// <summary>
			/// e.g. "Rd 1  Tbl 3   NS  Bd 1-3".
			/// </summary>
			public override string ToString()
			{
				return string.Format("Rd{0,2}  Tbl {1,-3} {2,-2}  Bd {3}", RoundId, Table, TableSideString, Boards);
			}
		}

		public void WriteFile(XmlTextWriter xtw)
		{
			xtw.WriteStartElement(XmlName);
			if (SessionId > 0) xtw.WriteAttributeString("SessionId", SessionId.ToString());
			foreach (CRound round in RoundList)
			{
				xtw.WriteStartElement(CRound.XmlName);
				xtw.WriteAttributeString("Id", round.RoundId.ToString());
				if (round.Table != "") xtw.WriteAttributeString("Tbl", round.Table);
				if (round.TableSideString != "") xtw.WriteAttributeString("TS", round.TableSideString);
				if (round.Boards != "") xtw.WriteAttributeString("B", round.Boards);
				xtw.WriteEndElement();
			}
			xtw.WriteEndElement();
		}

		/// <summary>
		/// Reads the PersonalGuide element and leaves the reader past it.
		/// </summary>
		public void ReadFile(XmlTextReader xtr)
		{
			RoundList.Clear();
			int.TryParse(xtr.GetAttribute("SessionId"), out SessionId);
			if (xtr.IsEmptyElement)
			{
				xtr.Read();
				return;
			}
			xtr.Read();

			for (int i = 0; ; ++i)
			{
				if (i > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber, null);
				switch (xtr.MoveToContent())
				{
					case XmlNodeType.Element:
						if (xtr.Name == CRound.XmlName)
						{
							CRound round = new CRound();
							int.TryParse(xtr.GetAttribute("Id"), out round.RoundId);
							round.Table = xtr.GetAttribute("Tbl") ?? "";
							string strSide = xtr.GetAttribute("TS");
							round.TableSide = strSide == "NS" ? EnTableSide.NS : strSide == "EW" ? EnTableSide.EW : EnTableSide.None;
							round.Boards = xtr.GetAttribute("B") ?? "";
							RoundList.Add(round);
						}
						xtr.Skip();
						continue;
					case XmlNodeType.EndElement:
						if (xtr.Name != XmlName) throw new XmlException("SyntaxError(12) in Line " + xtr.LineNumber + "Name = " + xtr.Name, null);
						xtr.Read();
						return;
					default:
						throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber, null);
				}
			}
		}

		/// <summary>
		/// パーソナルガイドの印刷設定
		/// </summary>
		public class CPrintParam
		{
			/// <summary>
			/// ラウンド行のフォント
			/// </summary>
			public string RoundFontFamilyName = "";

			public const string XmlName = "PersonalGuidePrintParam";

			public void WriteFile(XmlTextWriter xtw)
			{
				xtw.WriteStartElement(XmlName);
				xtw.WriteAttributeString("RoundFontFamilyName", RoundFontFamilyName);
				xtw.WriteEndElement();
			}

			/// <summary>
			/// Reads the PersonalGuidePrintParam element and leaves the reader past it.
			/// </summary>
			public void ReadFile(XmlTextReader xtr)
			{
				string strValue;
				if ((strValue = xtr.GetAttribute("RoundFontFamilyName")) != null) RoundFontFamilyName = strValue;
				xtr.Skip();
			}
		}
	}

	public class CPersonalGuideList : List<CPersonalGuide>
	{
	}
}
