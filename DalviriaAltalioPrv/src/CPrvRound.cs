/*
 * Holds one round of a competitor's record: table, side, seat, partner, up to two opponents, a
 * handicap, adjustments, two sets of played plus and minus points with validity flags, VP data,
 * and the ordered list of CPrvBoard entries. Boards are created by NewPrvBoard, CopyFrom or
 * ReadFile, each with this round as parent, so they can read BoardPointUnit and the opponent ids.
 * Point totals are computed from the fields on each read, and the BoardPointSum family totals the
 * per-board values. WriteFile and ReadFile store the round as an "Rd" element with its "B"
 * children, writing most attributes only when they differ from the defaults set by Clear.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Dalviria.Altalio.Prv
{
	/// <summary>
	/// Summary description for CPrvRound.
	/// </summary>
	public class CPrvRound
	{
		public int RoundId;
		public string Table;
		public EnTableSide TableSide;
		public EnSeat Seat;
		public string PartnerCompetitorId;
		public string OpponentCompetitorId;
		public string Opponent2CompetitorId;
		/// <summary>
		/// Its sign decides whether Point1's plus or minus side receives it, and Point adds it
		/// once.
		/// </summary>
		public int HandicapDifference;
		public int AdjustPoint1;
		/// <summary>
		/// Set false through PointValid1, which also zeroes both played values of set 1.
		/// </summary>
		bool m_bPointValid1;
		int m_iPlayedPlusPoint1, m_iPlayedMinusPoint1;
		public int AdjustPoint2;
		bool m_bPointValid2;
		int m_iPlayedPlusPoint2, m_iPlayedMinusPoint2;
		/// <summary>
		/// Assigning a non-None mode through VpMode clears both point sets.
		/// </summary>
		EnVpMode m_vpMode;
		public EnVpState VpState;
		/// <summary>
		/// Both read as 0 while VpState is None.
		/// </summary>
		int m_iVp, m_iWvp;
		public int AdjustVp;
		public object Tag;
		/// <summary>
		/// Defaults to Mp in Clear; boards format their PointString with it.
		/// </summary>
		public CPointUnit BoardPointUnit;
		/// <summary>
		/// Created once; Clear empties it in place, so a reference obtained from PrvBoardList stays
		/// current.
		/// </summary>
		List<CPrvBoard> m_prvBoardList;

		public CPrvRound()
		{
			m_prvBoardList = new List<CPrvBoard>();
			Clear();
		}

		/// <summary>
		/// Resets everything except Tag, including the board list.
		/// </summary>
		public void Clear()
		{
			RoundId = 0;
			Table = string.Empty;
			TableSide = EnTableSide.None;
			OpponentCompetitorId = "";
			Opponent2CompetitorId = "";
			Seat = EnSeat.None;
			PartnerCompetitorId = "";
			HandicapDifference = 0;
			AdjustPoint1 = AdjustPoint2 = 0;
			// Assigning through the properties also zeroes the played points.
			PointValid1 = PointValid2 = false;
			m_vpMode = EnVpMode.None;
			VpState = EnVpState.None;
			m_iVp = m_iWvp = 0;
			AdjustVp = 0;
			BoardPointUnit = CPointUnit.Mp;
			m_prvBoardList.Clear();
		}

		/// <summary>
		/// Number of the first board in list order, or 0 for an empty round; the round comparer
		/// sorts on it.
		/// </summary>
		public int Board
		{
			get
			{
				if (PrvBoardList.Count == 0) return 0;
				return PrvBoardList[0].Board;
			}
		}

		public int NBoards
		{
			get
			{
				return PrvBoardList.Count;
			}
		}

		public bool PointValid1 { get { return m_bPointValid1; } set { m_bPointValid1 = value; if (!m_bPointValid1) m_iPlayedPlusPoint1 = m_iPlayedMinusPoint1 = 0; } }
		/// <summary>
		/// Setting either played value marks set 1 valid.
		/// </summary>
		public int PlayedPlusPoint1 { get { return m_iPlayedPlusPoint1; } set { m_iPlayedPlusPoint1 = value; m_bPointValid1 = true; } }
		public int PlayedMinusPoint1 { get { return m_iPlayedMinusPoint1; } set { m_iPlayedMinusPoint1 = value; m_bPointValid1 = true; } }
		/// <summary>
		/// Positive handicap and adjustment join the plus side and negative ones join the minus
		/// side. Played +30/-10 with handicap -5 and adjustment +4 gives plus 34 and minus 15, a
		/// net of 19.
		/// </summary>
		public int PlusPoint1 { get { return m_iPlayedPlusPoint1 + (HandicapDifference > 0 ? HandicapDifference : 0) + (AdjustPoint1 > 0 ? AdjustPoint1 : 0); } }
		public int MinusPoint1 { get { return m_iPlayedMinusPoint1 - (HandicapDifference < 0 ? HandicapDifference : 0) - (AdjustPoint1 < 0 ? AdjustPoint1 : 0); } }
		/// <summary>
		/// Net of both sets plus the handicap, without checking the valid flags. The example above
		/// with an empty set 2 gives -5 + 30 - 10 + 4 = 19.
		/// </summary>
		public int Point { get { return HandicapDifference + m_iPlayedPlusPoint1 - m_iPlayedMinusPoint1 + AdjustPoint1 + m_iPlayedPlusPoint2 - m_iPlayedMinusPoint2 + AdjustPoint2; } }

		public bool PointValid2 { get { return m_bPointValid2; } set { m_bPointValid2 = value; if (!m_bPointValid2) m_iPlayedPlusPoint2 = m_iPlayedMinusPoint2 = 0; } }
		public int PlayedPlusPoint2 { get { return m_iPlayedPlusPoint2; } set { m_iPlayedPlusPoint2 = value; m_bPointValid2 = true; } }
		public int PlayedMinusPoint2 { get { return m_iPlayedMinusPoint2; } set { m_iPlayedMinusPoint2 = value; m_bPointValid2 = true; } }
		public int PlayedPoint2 { get { return m_iPlayedPlusPoint2 - m_iPlayedMinusPoint2; } }
		/// <summary>
		/// Set 2 carries no handicap, which is counted only once, in set 1.
		/// </summary>
		public int PlusPoint2 { get { return m_iPlayedPlusPoint2 + (AdjustPoint2 > 0 ? AdjustPoint2 : 0); } }
		public int MinusPoint2 { get { return m_iPlayedMinusPoint2 - (AdjustPoint2 < 0 ? AdjustPoint2 : 0); } }
		public EnVpMode VpMode { get { return m_vpMode; } set { m_vpMode = value; if (m_vpMode != EnVpMode.None) { PointValid1 = PointValid2 = false; } } }
		/// <summary>
		/// True for every state except None. Setting true forces Valid over any other state, and
		/// setting false zeroes Vp and Wvp.
		/// </summary>
		public bool VpValid { get { return VpState == EnVpState.None ? false : true; } set { VpState = value ? EnVpState.Valid : EnVpState.None; if (!value) m_iVp = m_iWvp = 0; } }
		/// <summary>
		/// Keeps an existing non-None state and only lifts None to Valid.
		/// </summary>
		public int Vp { get { return VpState == EnVpState.None ? 0 : m_iVp; } set { m_iVp = value; if (VpState == EnVpState.None) VpState = EnVpState.Valid; } }
		/// <summary>
		/// Does not change VpState, so a value set while the state is None reads back as 0.
		/// </summary>
		public int Wvp { get { return VpState == EnVpState.None ? 0 : m_iWvp; } set { m_iWvp = value; } }
		public List<CPrvBoard> PrvBoardList { get { return m_prvBoardList; } }
		public bool ContainsOpeningLead
		{
			get
			{
				foreach (CPrvBoard prvBoard in PrvBoardList)
				{
					if (prvBoard.OpeningLead != null || prvBoard.OpeningLead2 != null) return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Appends a new board parented to this round and returns it.
		/// </summary>
		public CPrvBoard NewPrvBoard()
		{
			CPrvBoard prvBoard = new CPrvBoard(this);
			PrvBoardList.Add(prvBoard);
			return prvBoard;
		}

		/// <summary>
		/// Clear drops the current boards first, and each source board is copied into a new board
		/// parented here; Tag is not copied. Because VpMode is assigned after the point sets, a
		/// non-None mode zeroes them again. Vp is set before VpState so that the source state
		/// overwrites the Valid the Vp setter may set.
		/// </summary>
		public void CopyFrom(CPrvRound src)
		{
			Clear();
			RoundId = src.RoundId;
			Table = src.Table;
			TableSide = src.TableSide;
			OpponentCompetitorId = src.OpponentCompetitorId;
			HandicapDifference = src.HandicapDifference;
			AdjustPoint1 = src.AdjustPoint1;
			// Assigns the flag and then copies the values only when it is true.
			if (PointValid1 = src.PointValid1)
			{
				PlayedPlusPoint1 = src.PlayedPlusPoint1;
				PlayedMinusPoint1 = src.PlayedMinusPoint1;
			}
			AdjustPoint2 = src.AdjustPoint2;
			if (PointValid2 = src.PointValid2)
			{
				PlayedPlusPoint2 = src.PlayedPlusPoint2;
				PlayedMinusPoint2 = src.PlayedMinusPoint2;
			}
			AdjustVp = src.AdjustVp;
			Vp = src.Vp;
			Wvp = src.Wvp;
			VpMode = src.VpMode;
			VpState = src.VpState;
			BoardPointUnit = src.BoardPointUnit;
			Seat = src.Seat;
			PartnerCompetitorId = src.PartnerCompetitorId;
			Opponent2CompetitorId = src.Opponent2CompetitorId;
			foreach (CPrvBoard prvBoardSrc in src.PrvBoardList)
			{
				CPrvBoard prvBoard = NewPrvBoard();
				prvBoard.CopyFrom(prvBoardSrc);
			}
			return;
		}
		/// <summary>
		/// Boards whose point is invalid add 0, and an empty round gives 0.
		/// </summary>
		public int BoardPointSum()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				iPoint += prvBoard.Point;
			}
			return iPoint;
		}
		/// <summary>
		/// Each listed number adds every board with that number, so a number listed twice counts
		/// twice: [3,3] with board 3 at 5 gives 10.
		/// </summary>
		public int BoardPointSum(int[] aiBoardNumberList)
		{
			int iPoint = 0;
			foreach (int iBoard in aiBoardNumberList)
			{
				foreach (CPrvBoard prvBoard in PrvBoardList)
				{
					if (prvBoard.Board == iBoard) iPoint += prvBoard.Point;
				}
			}
			return iPoint;
		}
		/// <summary>
		/// Splits the board points by each board's SecondHalf flag.
		/// </summary>
		public int BoardPointSumFirstHalf()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				if (!prvBoard.SecondHalf) iPoint += prvBoard.Point;
			}
			return iPoint;
		}
		public int BoardPointSumSecondHalf()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				if (prvBoard.SecondHalf) iPoint += prvBoard.Point;
			}
			return iPoint;
		}
		public int BoardPoint2Sum()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				iPoint += prvBoard.Point2;
			}
			return iPoint;
		}
		public int BoardPoint2Sum(int[] aiBoardNumberList)
		{
			int iPoint = 0;
			foreach (int iBoard in aiBoardNumberList)
			{
				foreach (CPrvBoard prvBoard in PrvBoardList)
				{
					if (prvBoard.Board == iBoard) iPoint += prvBoard.Point2;
				}
			}
			return iPoint;
		}
		public int BoardPoint2SumFirstHalf()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				if (!prvBoard.SecondHalf) iPoint += prvBoard.Point2;
			}
			return iPoint;
		}
		public int BoardPoint2SumSecondHalf()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				if (prvBoard.SecondHalf) iPoint += prvBoard.Point2;
			}
			return iPoint;
		}
		/// <summary>
		/// Boards without a valid team point add 0.
		/// </summary>
		public int BoardTeamPointSum()
		{
			int iPoint = 0;
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				iPoint += prvBoard.TeamPoint;
			}
			return iPoint;
		}
		/// <summary>
		/// A negative amount goes to the minus side as its magnitude, so AddPoint(-7) raises
		/// PlayedMinusPoint1 by 7. It marks set 1 valid and returns the new net Point.
		/// </summary>
		public int AddPoint(int iPoint)
		{
			if (iPoint < 0) m_iPlayedMinusPoint1 -= iPoint;
			else m_iPlayedPlusPoint1 += iPoint;
			m_bPointValid1 = true;
			return Point;
		}

		/// <summary>
		/// Returns the first board with that number in list order, or null if none has it.
		/// </summary>
		public CPrvBoard GetPrvBoard(int iBoard)
		{
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				if (prvBoard.Board == iBoard) return prvBoard;
			}
			return null;
		}

		#region XML
		public const string XmlName = "Rd";
		/// <summary>
		/// Writes only non-default attributes, apart from BoardPointUnit, which is always written,
		/// and then one "B" element per board in list order.
		/// </summary>
		public void WriteFile(XmlTextWriter xtw)
		{
			xtw.WriteStartElement(XmlName);
			if (RoundId > 0) xtw.WriteAttributeString("Id", RoundId.ToString());
			if (Table.Length > 0) xtw.WriteAttributeString("Tbl", Table);
			switch (TableSide)
			{
				default:
					break;
				case EnTableSide.NS:
					xtw.WriteAttributeString("TS", "NS");
					break;
				case EnTableSide.EW:
					xtw.WriteAttributeString("TS", "EW");
					break;
			}
			if (OpponentCompetitorId != "") xtw.WriteAttributeString("Op", OpponentCompetitorId);
			if (Seat != EnSeat.None) xtw.WriteAttributeString("Seat", Seat.ToString());
			if (PartnerCompetitorId != "") xtw.WriteAttributeString("Partner", PartnerCompetitorId);
			if (Opponent2CompetitorId != "") xtw.WriteAttributeString("Op2", Opponent2CompetitorId);
			if (HandicapDifference != 0) xtw.WriteAttributeString("HcDiff", HandicapDifference.ToString());
			if (AdjustPoint1 != 0) xtw.WriteAttributeString("AdjustPoint1", AdjustPoint1.ToString());
			if (PointValid1)
			{
				// PlusPt1 is written even when it is 0 if nothing else is, so a valid 0/0 set
				// still reads back as valid.
				if (PlayedMinusPoint1 == 0)
				{
					xtw.WriteAttributeString("PlusPt1", PlayedPlusPoint1.ToString());
				}
				else
				{
					if (PlayedPlusPoint1 != 0) xtw.WriteAttributeString("PlusPt1", PlayedPlusPoint1.ToString());
					xtw.WriteAttributeString("MinusPt1", PlayedMinusPoint1.ToString());
				}
			}
			if (AdjustPoint2 != 0) xtw.WriteAttributeString("AdjustPoint2", AdjustPoint2.ToString());
			if (PointValid2)
			{
				if (PlayedMinusPoint2 == 0)
				{
					xtw.WriteAttributeString("PlusPt2", PlayedPlusPoint2.ToString());
				}
				else
				{
					if (PlayedPlusPoint2 != 0) xtw.WriteAttributeString("PlusPt2", PlayedPlusPoint2.ToString());
					xtw.WriteAttributeString("MinusPt2", PlayedMinusPoint2.ToString());
				}
			}
			if (VpMode != EnVpMode.None) xtw.WriteAttributeString("VpMode", VpMode.ToString());
			// Valid is not written, because on reading the Vp setter restores it.
			if (VpState != EnVpState.None && VpState != EnVpState.Valid) xtw.WriteAttributeString("VpState", VpState.ToString());
			// Vp is written whenever the state is not None, even as 0, so the state survives the
			// round trip.
			if (VpState != EnVpState.None)
			{
				xtw.WriteAttributeString("Vp", Vp.ToString());
				if (Wvp != 0) xtw.WriteAttributeString("Wvp", Wvp.ToString());
			}
			if (AdjustVp != 0) xtw.WriteAttributeString("AdjustVp", AdjustVp.ToString());
			xtw.WriteAttributeString("BoardPointUnit", BoardPointUnit.Name);
			foreach (CPrvBoard prvBoard in PrvBoardList)
			{
				prvBoard.WriteFile(xtw);
			}
			xtw.WriteEndElement();
		}
		public void ReadFile(XmlTextReader xtr)
		{
			Clear();

			string str;
			if ((str = xtr.GetAttribute("Id")) != null)
			{
				int.TryParse(str, out RoundId);
			}
			if ((str = xtr.GetAttribute("Tbl")) != null)
			{
				Table = str;
			}
			if ((str = xtr.GetAttribute("TS")) != null)
			{
				switch (str)
				{
					case "NS":
						TableSide = EnTableSide.NS;
						break;
					case "EW":
						TableSide = EnTableSide.EW;
						break;
				}
			}
			if ((str = xtr.GetAttribute("Op")) != null)
			{
				OpponentCompetitorId = str;
			}
			if ((str = xtr.GetAttribute("Seat")) != null)
			{
				// On unparseable text, TryParse leaves the enum's default value.
				Enum.TryParse(str, out Seat);
			}
			if ((str = xtr.GetAttribute("Partner")) != null)
			{
				PartnerCompetitorId = str;
			}
			if ((str = xtr.GetAttribute("Op2")) != null)
			{
				Opponent2CompetitorId = str;
			}
			if ((str = xtr.GetAttribute("HcDiff")) != null)
			{
				int.TryParse(str, out HandicapDifference);
			}
			if ((str = xtr.GetAttribute("AdjustPoint1")) != null)
			{
				int.TryParse(str, out AdjustPoint1);
			}
			if ((str = xtr.GetAttribute("PlusPt1")) != null)
			{
				PlayedPlusPoint1 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("MinusPt1")) != null)
			{
				PlayedMinusPoint1 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("AdjustPoint2")) != null)
			{
				AdjustPoint2 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("PlusPt2")) != null)
			{
				PlayedPlusPoint2 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("MinusPt2")) != null)
			{
				PlayedMinusPoint2 = int.Parse(str);
			}

			// Read after the point attributes, so a non-None mode zeroes the points just read,
			// matching CopyFrom.
			if ((str = xtr.GetAttribute("VpMode")) != null && Enum.TryParse(str, out EnVpMode vpMode))
			{
				VpMode = vpMode;
			}
			// Read before Vp, so the Vp setter keeps a stored non-None state.
			if ((str = xtr.GetAttribute("VpState")) != null)
			{
				Enum.TryParse(str, out VpState);
			}
			if ((str = xtr.GetAttribute("Vp")) != null)
			{
				Vp = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("Wvp")) != null)
			{
				// Written to the field directly, since the Wvp setter has no other effect.
				int.TryParse(str, out m_iWvp);
			}
			if ((str = xtr.GetAttribute("AdjustVp")) != null)
			{
				int.TryParse(str, out AdjustVp);
			}
			if ((str = xtr.GetAttribute("BoardPointUnit")) != null)
			{
				BoardPointUnit = CPointUnit.Collection.Item(str);
			}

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
						// Each "B" child becomes a board parented here, and any other child
						// element is skipped.
						if (xtr.Name == "B")
						{
							CPrvBoard prvBoard = new CPrvBoard(this);
							prvBoard.ReadFile(xtr);
							PrvBoardList.Add(prvBoard);
						}
						else
						{
							xtr.Skip();
						}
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
		#endregion
	}
}
