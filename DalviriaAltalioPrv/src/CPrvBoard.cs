/*
 * Holds one board's result inside a CPrvRound: the contract, the opening lead, the score, the
 * average and the point, plus a second set of the same values with the suffix 2, and a team point.
 * Each numeric value has a Valid flag, so "not entered" stays distinct from zero. The setters mark
 * a value valid, and while it is invalid the getters return 0 and the string getters return "".
 * The board reaches its round through PrvRound for the point unit, the opponent ids and its
 * position in the round's board list. WriteFile and ReadFile store it as a "B" element whose
 * attributes are written only when set, and ReadFile starts from Clear, so an omitted attribute
 * reads back as its default.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Dalviria.Altalio.Prv
{
	public class CPrvBoard
	{
		/// <summary>
		/// Parent round, fixed at construction; PointString, OpponentCompetitorId, ToString and the
		/// IsFirstBoard methods all read through it.
		/// </summary>
		public readonly CPrvRound PrvRound;
		/// <summary>
		/// WriteFile writes this only when it is positive, joined with ModifiedBoardId when that is
		/// positive too, e.g. 7 and 2 give "7-2".
		/// </summary>
		public int Board;
		public int ModifiedBoardId;
		public EnTableSide TableSide;
		public string Contract;
		public CCard OpeningLead;
		public bool ScoreValid;
		/// <summary>
		/// Backing value for Score; the Score getter hides it behind ScoreValid.
		/// </summary>
		int m_iScore;
		public bool AverageValid;
		int m_iAverage;
		public bool PointValid;
		int m_iPoint;
		public bool TeamPointValid;
		int m_iTeamPoint;
		public CPointAdjustMode TeamPointAdjustMode;
		public object Tag;
		public object Tag2;
		public int ModifiedBoardId2;
		public string Contract2;
		public CCard OpeningLead2;
		public bool Score2Valid;
		int m_iScore2;
		public bool Average2Valid;
		int m_iAverage2;
		public bool Point2Valid;
		int m_iPoint2;
		/// <summary>
		/// Selects which opponent id of the round applies to this board, and which half-sum of the
		/// round's board points it counts toward.
		/// </summary>
		public bool SecondHalf;

		public CPrvBoard(CPrvRound parent)
		{
			PrvRound = parent;
			Clear();
		}
		/// <summary>
		/// Resets every field except PrvRound, Tag and Tag2; the constructor and ReadFile both rely
		/// on it.
		/// </summary>
		public void Clear()
		{
			Board = 0;
			ModifiedBoardId = 0;
			TableSide = EnTableSide.None;
			Contract = "";
			OpeningLead = null;
			ScoreValid = false; m_iScore = 0;
			AverageValid = false; m_iAverage = 0;
			PointValid = false; m_iPoint = 0;
			TeamPointValid = false; m_iTeamPoint = 0;
			TeamPointAdjustMode = CPointAdjustMode.None;
			ModifiedBoardId2 = 0;
			Contract2 = "";
			OpeningLead2 = null;
			Score2Valid = false; m_iScore2 = 0;
			Average2Valid = false; m_iAverage2 = 0;
			Point2Valid = false; m_iPoint2 = 0;
			SecondHalf = false;
		}

		/// <summary>
		/// Assigning a value marks it valid. Clearing ScoreValid directly keeps m_iScore but hides
		/// it, so Score then reads 0 and ScoreString reads "".
		/// </summary>
		public int Score { get { return !ScoreValid ? 0 : m_iScore; } set { m_iScore = value; ScoreValid = true; } }
		public string ScoreString { get { return ScoreValid ? Score.ToString() : ""; } }
		public int Average { get { return !AverageValid ? 0 : m_iAverage; } set { m_iAverage = value; AverageValid = true; } }
		public string AverageString { get { return AverageValid ? m_iAverage.ToString() : ""; } }
		public int Point { get { return !PointValid ? 0 : m_iPoint; } set { m_iPoint = value; PointValid = true; } }
		public string PointString { get { return PointValid ? Cmn.PointToString(Point, PrvRound.BoardPointUnit) : ""; } }
		public int TeamPoint { get { return !TeamPointValid ? 0 : m_iTeamPoint; } set { m_iTeamPoint = value; TeamPointValid = true; } }
		/// <summary>
		/// Splits the score into two display columns: 420 gives "420" and "", -50 gives "" and
		/// "50", and zero or an invalid score gives "" in both.
		/// </summary>
		public string PlusScoreString { get { return Score > 0 ? Score.ToString() : ""; } }
		public string MinusScoreString { get { return Score < 0 ? (-Score).ToString() : ""; } }
		public int Score2 { get { return !Score2Valid ? 0 : m_iScore2; } set { m_iScore2 = value; Score2Valid = true; } }
		public string Score2String { get { return Score2Valid ? Score2.ToString() : ""; } }
		public int Point2 { get { return !Point2Valid ? 0 : m_iPoint2; } set { m_iPoint2 = value; Point2Valid = true; } }
		public int Average2 { get { return !Average2Valid ? 0 : m_iAverage2; } set { m_iAverage2 = value; Average2Valid = true; } }
		public string PlusScoreString2 { get { return Score2 > 0 ? Score2.ToString() : ""; } }
		public string MinusScoreString2 { get { return Score2 < 0 ? (-Score2).ToString() : ""; } }
		/// <summary>
		/// Second-half boards report the round's Opponent2CompetitorId.
		/// </summary>
		public string OpponentCompetitorId { get { return SecondHalf ? PrvRound.Opponent2CompetitorId : PrvRound.OpponentCompetitorId; } }

		/// <summary>
		/// Copies values and flags but not PrvRound, Tag or Tag2. Each setter marks its value
		/// valid, so the Valid flag must be assigned after the value to carry over an invalid
		/// state.
		/// </summary>
		public void CopyFrom(CPrvBoard src)
		{
			this.Board = src.Board;
			this.ModifiedBoardId = src.ModifiedBoardId;
			this.TableSide = src.TableSide;
			this.Contract = src.Contract;
			this.OpeningLead = src.OpeningLead;
			this.Score = src.Score; ScoreValid = src.ScoreValid;
			this.Average = src.Average; this.AverageValid = src.AverageValid;
			this.Point = src.Point; this.PointValid = src.PointValid;
			this.TeamPoint = src.TeamPoint; TeamPointValid = src.TeamPointValid;
			TeamPointAdjustMode = src.TeamPointAdjustMode;
			this.ModifiedBoardId2 = src.ModifiedBoardId2;
			this.Contract2 = src.Contract2;
			this.OpeningLead2 = src.OpeningLead2;
			this.Score2 = src.Score2; Score2Valid = src.Score2Valid;
			this.Average2 = src.Average2; Average2Valid = src.Average2Valid;
			this.Point2 = src.Point2; Point2Valid = src.Point2Valid;
			this.SecondHalf = src.SecondHalf;
			return;
		}

		public bool IsFirstBoardOfRound()
		{
			// IndexOf returns -1 for a board that is not in its round's list, which gives false
			// here.
			return PrvRound.PrvBoardList.IndexOf(this) == 0 ? true : false;
		}

		public bool IsFirstBoardOfOpponent()
		{
			int iIndex = PrvRound.PrvBoardList.IndexOf(this);
			// True for the first board, or where SecondHalf differs from the previous board's. The
			// board must be in its round's list, because at index -1 the lookup at -2 throws.
			return iIndex == 0 || SecondHalf != PrvRound.PrvBoardList[iIndex - 1].SecondHalf ? true : false;
		}

		public string OpeningLeadString(CardStrType cardStrType)
		{
			// A null lead gives "".
			return OpeningLead?.ToStringWithSuit(cardStrType) ?? "";
		}

		public string OpeningLead2String(CardStrType cardStrType)
		{
			return OpeningLead2?.ToStringWithSuit(cardStrType) ?? "";
		}

		public override string ToString()
		{
			// One fixed-width line built from the first set only: board, opponent id, contract
			// padded to 8, plus score, minus score and the point formatted in the round's unit.
			return string.Format("{0,3} {1,3}{2,8} {3,5}{4,5} {5,7}",
			Board, PrvRound.OpponentCompetitorId, Contract.PadRight(8), PlusScoreString, MinusScoreString, Cmn.PointToString(Point, PrvRound.BoardPointUnit));
		}

		/// <summary>
		/// Counts the boards whose team point was set; an empty list gives 0.
		/// </summary>
		public static int GetNBoardsOfTeamPointValid(List<CPrvBoard> lstPrvBoard)
		{
			int iNBoards = 0;
			foreach (CPrvBoard prvBoard in lstPrvBoard)
			{
				if (prvBoard.TeamPointValid) iNBoards++;
			}
			return iNBoards;
		}

		public static int GetNBoardsOfPointValid(List<CPrvBoard> lstPrvBoard)
		{
			int iNBoards = 0;
			foreach (CPrvBoard prvBoard in lstPrvBoard)
			{
				if (prvBoard.PointValid) iNBoards++;
			}
			return iNBoards;
		}

		#region XML
		/// <summary>
		/// The same name that CPrvRound.ReadFile matches for its child elements.
		/// </summary>
		public const string XmlName = "B";
		public void WriteFile(XmlTextWriter xtw)
		{
			xtw.WriteStartElement(XmlName);
			if (Board > 0) xtw.WriteAttributeString("B", Board.ToString() + (ModifiedBoardId > 0 ? "-" + ModifiedBoardId.ToString() : ""));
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
			if (Contract != "") xtw.WriteAttributeString("C", Contract);
			if (OpeningLead != null) xtw.WriteAttributeString("OL", OpeningLead.ToStringWithSuit(CardStrType.X));
			if (ScoreValid) xtw.WriteAttributeString("Sc", Score.ToString());
			if (AverageValid) xtw.WriteAttributeString("A", Average.ToString());
			if (PointValid) xtw.WriteAttributeString("Pt", Point.ToString());
			if (TeamPointValid) xtw.WriteAttributeString("Tmpt", TeamPoint.ToString());
			// The mode is stored by its Name and read back through
			// CPointAdjustMode.Collection.Item.
			if (TeamPointAdjustMode.Id != EnPointAdjustMode.None) xtw.WriteAttributeString("Tpam", TeamPointAdjustMode.Name);
			if (Contract2 != "") xtw.WriteAttributeString("C2", Contract2);
			if (OpeningLead2 != null) xtw.WriteAttributeString("OL2", OpeningLead2.ToStringWithSuit(CardStrType.X));
			if (Score2Valid) xtw.WriteAttributeString("Sc2", Score2.ToString());
			if (Average2Valid) xtw.WriteAttributeString("A2", Average2.ToString());
			if (Point2Valid) xtw.WriteAttributeString("Pt2", Point2.ToString());
			if (ModifiedBoardId2 > 0) xtw.WriteAttributeString("ModifiedBoardId2", ModifiedBoardId2.ToString());
			// Written only when true, so the value in the file is always "1".
			if (SecondHalf) xtw.WriteAttributeString("Sh", SecondHalf ? "1" : "0");
			xtw.WriteEndElement();
		}
		/// <summary>
		/// Expects the reader on this board's start element and leaves it just past the element's
		/// end.
		/// </summary>
		public void ReadFile(XmlTextReader xtr)
		{
			Clear();

			string str;
			if ((str = xtr.GetAttribute("B")) != null)
			{
				// "7-2" gives Board 7 and ModifiedBoardId 2, while "7-2-1" throws an XmlException.
				string[] asBoard = str.Split('-');
				if (asBoard.Length == 0 || 2 < asBoard.Length) throw new XmlException("SyntaxError(24) in Line " + xtr.LineNumber, null);
				try
				{
					Board = int.Parse(asBoard[0]);
				}
				catch
				{
					throw new XmlException("SyntaxError(28) in Line " + xtr.LineNumber, null);
				}
				if (asBoard.Length == 2)
				{
					try
					{
						ModifiedBoardId = int.Parse(asBoard[1]);
					}
					catch
					{
						throw new XmlException("SyntaxError(32) in Line " + xtr.LineNumber, null);
					}
				}
				else
				{
					ModifiedBoardId = 0;
				}
			}
			// An unrecognised value leaves TableSide at None from Clear.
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
			if ((str = xtr.GetAttribute("C")) != null)
			{
				Contract = str;
			}
			// Called even when the attribute is absent, in which case the argument is null.
			OpeningLead = CCard.Parse(xtr.GetAttribute("OL"));
			if ((str = xtr.GetAttribute("Sc")) != null)
			{
				// int.Parse throws on malformed text, whereas the TryParse used for
				// ModifiedBoardId2 leaves 0.
				Score = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("A")) != null)
			{
				Average = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("Pt")) != null)
			{
				Point = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("Tmpt")) != null)
			{
				TeamPoint = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("Tpam")) != null)
			{
				TeamPointAdjustMode = CPointAdjustMode.Collection.Item(str);
			}
			if ((str = xtr.GetAttribute("C2")) != null)
			{
				Contract2 = str;
			}
			OpeningLead2 = CCard.Parse(xtr.GetAttribute("OL2"));
			if ((str = xtr.GetAttribute("Sc2")) != null)
			{
				Score2 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("A2")) != null)
			{
				Average2 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("Pt2")) != null)
			{
				Point2 = int.Parse(str);
			}
			if ((str = xtr.GetAttribute("ModifiedBoardId2")) != null)
			{
				int.TryParse(str, out ModifiedBoardId2);
			}
			if ((str = xtr.GetAttribute("Sh")) != null)
			{
				SecondHalf = str == "1" ? true : false;
			}

			// A self-closing element has no children, so one Read moves past it.
			if (xtr.IsEmptyElement)
			{
				xtr.Read();
				return;
			}
			xtr.Read();

			// Skips any child element and returns after the matching end tag. Any other node type
			// throws, and an iteration cap stops a runaway loop.
			for (int i = 0; ; ++i)
			{
				if (i > 1000) throw new XmlException("Too many Loop in Line " + xtr.LineNumber, null);
				switch (xtr.MoveToContent())
				{
					case XmlNodeType.Element:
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
		#endregion

	}
}
