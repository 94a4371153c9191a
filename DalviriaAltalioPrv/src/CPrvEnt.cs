/*
 * Holds one competitor's record inside a parent CPrv: its table side and id, members, per-round
 * board data, session and overall points, and per-flight ranks. The aggregate properties walk
 * PrvRoundList and each round's PrvBoardList, so they reflect whatever rounds are loaded at the
 * time of the call. Ranks live in CRankList objects indexed by FlightId when the parent is
 * Stratified, otherwise by slot 0. WriteFile and ReadFile map the record to and from a "PrvEnt"
 * XML element, and ReadFile starts with Clear so a read replaces the contents rather than merging.
 * Nested types order entrants by competitor id or by final-round table, and list the selectable
 * sort keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using Dalviria.Tnm;

namespace Dalviria.Altalio.Prv {
	/// <summary>
	/// 参加者
	/// </summary>
	public class CPrvEnt{
		/// <summary>
		/// Parent record; stays null with the default constructor, in which case TnmType,
		/// ScoringType and the average-point properties give null or 0, while OverallRank, SubRank,
		/// the SessionRank setter and the final-round sort dereference it and need it set.
		/// </summary>
		public readonly CPrv Prv = null;
		public int CompetitorId;
		/// <summary>
		/// Cast to int, this indexes Prv.SessionAveragePoint and serves as the first key in
		/// competitor-id sorting.
		/// </summary>
		public EnTableSide TableSide;
		public string CompetitorName;
		public readonly CResMemberList MemberList;
		public string SrrAndPairTeamMate;
		/// <summary>
		/// Selects the rank slot when the parent is stratified; written to XML only when greater
		/// than zero.
		/// </summary>
		public int FlightId;
		public readonly List<CPrvRound> PrvRoundList;
		/// <summary>
		/// The initializer is overridden by Clear, which both constructors call, so new entrants
		/// start out selected.
		/// </summary>
		public bool Selected = false;
		/// <summary>
		/// Set false through SessionResultValid, which also zeroes the point and clears the session
		/// ranks; assigning SessionPoint or SessionRank sets it true without clearing anything.
		/// </summary>
		private bool m_bSessionResultValid = false;
		private int m_iSessionPoint = 0;
		public int OverallPoint = 0;
		public int OverallPoint2 = 0;
		/// <summary>
		/// Eight slots; serialized as a comma list up to the last nonzero value, and ReadFile
		/// ignores values beyond the eighth.
		/// </summary>
		public int[] SubPoint;
		public readonly CRankList SessionRankList;
		public readonly CRankList SubRankList;
		public int Wvp = 0;
		public readonly CRankList OverallRankList;
		public CMasterPoint TotalMasterPoint = null;
		public string Message;
		public readonly CPersonalGuideList PersonalGuideList;

		#region Constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public CPrvEnt(){
			this.MemberList = new CResMemberList();
			this.PrvRoundList = new List<CPrvRound>();
			this.SessionRankList = new CRankList();
			this.OverallRankList = new CRankList();
			this.SubPoint = new int[8];
			this.SubRankList = new CRankList();
			this.PersonalGuideList = new CPersonalGuideList();
			// Must run after the lists are allocated, because Clear empties them.
			this.Clear();
		}

		public CPrvEnt(CPrv parent){
			this.Prv = parent;
			this.MemberList = new CResMemberList();
			this.PrvRoundList = new List<CPrvRound>();
			this.SessionRankList = new CRankList();
			this.OverallRankList = new CRankList();
			this.SubPoint = new int[8];
			this.SubRankList = new CRankList();
			this.PersonalGuideList = new CPersonalGuideList();
			this.Clear();
		}

		/// <summary>
		/// Resets every field except CompetitorId, which survives a Clear; Selected becomes true.
		/// </summary>
		public void Clear(){
			this.TableSide = EnTableSide.Unspecified;
			this.FlightId = 0;
			this.CompetitorName = "";
			this.MemberList.Clear();
			this.SrrAndPairTeamMate = string.Empty;
			this.PrvRoundList.Clear();
			// Going through the property also zeroes the session point and clears SessionRankList.
			this.SessionResultValid = false;
			this.Wvp = 0;
			this.OverallPoint = 0;
			this.OverallPoint2 = 0;
			this.ClearSubPoint();
			this.TotalMasterPoint = null;
			this.Message = string.Empty;
			this.Selected = true;
			this.SessionRankList.Clear();
			this.OverallRankList.Clear();
			this.PersonalGuideList.Clear();
		}
		#endregion

		public CTnmType TnmType { get => this.Prv?.TnmType; }
		public CScoringType ScoringType { get => this.Prv?.ScoringType; }

		public CPointUnit BoardPointUnit{
			get => this.ScoringType?.BoardPointUnit;
		}

		public CPointUnit SessionPointUnit{
			get => this.ScoringType?.SessionPointUnit;
		}

		/// <summary>
		/// Used as ToString and as the CId attribute in XML; SetCompetitorIdByString parses it
		/// back.
		/// </summary>
		public string TableSideCompetitorIdString{
			get => Cmn.GenerateTableSideCompetitorIdString(this.TableSide, this.CompetitorId);
		}

		public bool SessionResultValid{
			get => this.m_bSessionResultValid;
			set{
				this.m_bSessionResultValid = value;
				if(!this.m_bSessionResultValid){
					this.m_iSessionPoint = 0;
					this.SessionRankList.Clear();
				}
			}
		}

		public int SessionPoint{
			get => this.m_iSessionPoint;
			set{
				this.m_iSessionPoint = value;
				this.m_bSessionResultValid = true;
			}
		}

		/// <summary>
		/// Returns null when no session result is valid or when the slot lies past the list; e.g.
		/// stratified, FlightId 2 and two stored ranks gives null.
		/// </summary>
		public CRank SessionRank{
			get{
				if(!this.m_bSessionResultValid){
					return null;
				}
				int iFlightId = this.Prv.Stratified? this.FlightId: 0;
				if(iFlightId >= this.SessionRankList.Count){
					return null;
				}
				return this.SessionRankList.GetRank(iFlightId);
			}
			set{
				// Storing a rank marks the session result valid even if SessionPoint was never
				// set.
				int iFlightId = this.Prv.Stratified? this.FlightId: 0;
				this.SessionRankList.SetRank(iFlightId, value);
				this.m_bSessionResultValid = true;
			}
		}

		public CRank OverallRank{
			// Unlike SessionRank there is no validity or count check here; an out-of-range slot is
			// left to CRankList.GetRank.
			get => this.OverallRankList.GetRank(this.Prv.Stratified? this.FlightId: 0);
			set => this.OverallRankList.SetRank(this.Prv.Stratified? this.FlightId: 0, value);
		}

		public CRank SubRank{
			get => this.SubRankList.GetRank(this.Prv.Stratified? this.FlightId: 0);
			set => this.SubRankList.SetRank(this.Prv.Stratified? this.FlightId: 0, value);
		}

		public int SessionAveragePoint{
			// Indexed by the table side's enum value; a null parent yields 0.
			get => this.Prv?.SessionAveragePoint[(int)this.TableSide] ?? 0;
		}

		public int OverallAveragePoint{
			get => this.Prv?.OverallAveragePoint ?? 0;
		}

		public int OverallAveragePoint2{
			get => this.Prv?.OverallAveragePoint2 ?? 0;
		}

		public int BoardPointSum{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPointSum();
				}

				return sum;
			}
		}

		/// <summary>
		/// Averages only boards flagged PointValid; with none valid it returns 0, otherwise the
		/// result comes from Cmn.Factorize(sum, 1, n).
		/// </summary>
		public int BoardPointAverage{
			get{
				int sum = 0;
				int n = 0;
				foreach(CPrvRound prvRound in this.PrvRoundList){
					foreach(CPrvBoard prvBoard in prvRound.PrvBoardList){
						if(prvBoard.PointValid){
							sum += prvBoard.Point;
							++n;
						}
					}
				}
				if(n > 0){
					sum = Cmn.Factorize(sum, 1, n);
				}
				return sum;
			}
		}

		public int BoardPointSumFirstHalf{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPointSumFirstHalf();
				}

				return sum;
			}
		}

		public int BoardPointSumSecondHalf{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPointSumSecondHalf();
				}

				return sum;
			}
		}

		public int BoardPoint2Sum{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPoint2Sum();
				}

				return sum;
			}
		}

		/// <summary>
		/// Same scheme as BoardPointAverage, applied to Point2 and Point2Valid.
		/// </summary>
		public int BoardPoint2Average{
			get{
				int sum = 0;
				int n = 0;
				foreach(CPrvRound prvRound in this.PrvRoundList){
					foreach(CPrvBoard prvBoard in prvRound.PrvBoardList){
						if(prvBoard.Point2Valid){
							sum += prvBoard.Point2;
							++n;
						}
					}
				}
				if(n > 0){
					sum = Cmn.Factorize(sum, 1, n);
				}
				return sum;
			}
		}

		public int BoardPoint2SumFirstHalf{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPoint2SumFirstHalf();
				}

				return sum;
			}
		}

		public int BoardPoint2SumSecondHalf{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardPoint2SumSecondHalf();
				}

				return sum;
			}
		}

		public int BoardTeamPointSum{
			get{
				int sum = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.BoardTeamPointSum();
				}

				return sum;
			}
		}

		/// <summary>
		/// Per-round counting is delegated to CPrvBoard.GetNBoardsOfPointValid.
		/// </summary>
		public int NBoardsOfPointValid{
			get{
				int n = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					n += CPrvBoard.GetNBoardsOfPointValid(prvRound.PrvBoardList);
				}

				return n;
			}
		}

		public int NBoardsOfTeamPointValid{
			get{
				int n = 0;

				foreach(CPrvRound prvRound in this.PrvRoundList){
					n += CPrvBoard.GetNBoardsOfTeamPointValid(prvRound.PrvBoardList);
				}

				return n;
			}
		}

		/// <summary>
		/// Counts every board regardless of validity, unlike NBoardsOfPointValid.
		/// </summary>
		public int NBoards{
			get{
				int n = 0;
				foreach(CPrvRound prvRound in this.PrvRoundList){
					n += prvRound.PrvBoardList.Count;
				}
				return n;
			}
		}

		public int RoundPointSum{
			get{
				int sum = 0;
				foreach(CPrvRound prvRound in this.PrvRoundList){
					sum += prvRound.Point;
				}
				return sum;
			}
		}

		public int RoundVpSum{
			get{
				int sum = 0;
				foreach(CPrvRound round in this.PrvRoundList){
					sum += round.Vp;
				}
				return sum;
			}
		}

		public int RoundWvpSum{
			get{
				int sum = 0;
				foreach(CPrvRound round in this.PrvRoundList){
					sum += round.Wvp;
				}
				return sum;
			}
		}

		public int NRounds{ get  => this.PrvRoundList.Count; }

		/// <summary>
		/// True as soon as any round reports an opening lead; false for no rounds.
		/// </summary>
		public bool ContainsOpeningLead{
			get{
				foreach(CPrvRound round in this.PrvRoundList){
					if(round.ContainsOpeningLead){
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Returns a new list in input order; the input list is not modified.
		/// </summary>
		public static List<CPrvEnt> GetSelectedEntrants(List<CPrvEnt> lstPrvEnt){
			var selectedEnt = new List<CPrvEnt>();

			foreach(var prvEnt in lstPrvEnt){
				if(prvEnt.Selected){
					selectedEnt.Add(prvEnt);
				}
			}
			return selectedEnt;
		}

		public CResMember NewMember(){
			var member = new CResMember();
			this.MemberList.Add(member);
			return member;
		}

		/// <summary>
		/// The new round inherits BoardPointUnit from the scoring type when one is reachable
		/// through the parent.
		/// </summary>
		public CPrvRound NewPrvRound(){
			var prvRound = new CPrvRound();
			if(this.ScoringType != null){
				prvRound.BoardPointUnit = this.ScoringType.BoardPointUnit;
			}
			this.PrvRoundList.Add(prvRound);
			return prvRound;
		}

		/// <summary>
		/// PrvBoard，PrvRoundをソートします．
		/// Table，PrvBoard，PrvRoundが設定してあることが前提．
		/// </summary>
		public void SortBoard(){
			// Boards are ordered inside each round first, then the rounds themselves are ordered
			// using the Board key.
			foreach(var prvRound in this.PrvRoundList){
				prvRound.PrvBoardList.Sort(new CPrvBoardComparer());
			}
			this.PrvRoundList.Sort(new CPrvRoundComparer(EnPrvRoundSortKey.Board));
		}

		/// <summary>
		/// Flattens rounds in list order and boards in round order into a new list holding the same
		/// board objects.
		/// </summary>
		public List<CPrvBoard> GetPrvBoardList(){
			var prvBoardList = new List<CPrvBoard>();
			foreach(var prvRound in this.PrvRoundList){
				foreach(var prvBoard in prvRound.PrvBoardList){
					prvBoardList.Add(prvBoard);
				}
			}
			return prvBoardList;
		}

		public List<CPrvBoard> GetPrvBoardListByTeamPointAdjustMode(CPointAdjustMode teamPointAdjustMode){
			var prvBoardList = new List<CPrvBoard>();
			foreach(var prvRound in this.PrvRoundList){
				foreach(var prvBoard in prvRound.PrvBoardList){
					if(prvBoard.TeamPointAdjustMode == teamPointAdjustMode){
						prvBoardList.Add(prvBoard);
					}
				}
			}
			return prvBoardList;
		}

		/// <summary>
		/// Linear search returning the first round with that id, or null.
		/// </summary>
		public CPrvRound GetPrvRound(int iRoundId){
			foreach(CPrvRound prvRound in this.PrvRoundList){
				if(prvRound.RoundId == iRoundId){
					return prvRound;
				}
			}
			return null;
		}

		/// <summary>
		/// Only boards with adjust mode None count; both the sum and the out count are 0 when there
		/// are none.
		/// </summary>
		public int GetNonArtificialTeamPointSum(out int iNNonArtificial){
			iNNonArtificial = 0;
			int sum = 0;
			foreach(CPrvRound prvRound in this.PrvRoundList){
				foreach(CPrvBoard prvBoard in prvRound.PrvBoardList){
					if(prvBoard.TeamPointAdjustMode == CPointAdjustMode.None){
						sum += prvBoard.TeamPoint;
						++iNNonArtificial;
					}
				}
			}
			return sum;
		}

		public override string ToString(){
			return this.TableSideCompetitorIdString;
		}

		/// <summary>
		/// Accepts an optional leading N/n (north-south) or E/e (east-west) before an integer; e.g.
		/// "E12" gives EastWest and 12, "7" gives Unspecified and 7, and "N" fails. On failure
		/// neither field changes.
		/// </summary>
		public bool SetCompetitorIdByString(string strCompetitorId){
			if(strCompetitorId.Length == 0){
				return false;
			}
			var tableSide = EnTableSide.Unspecified;
			string strNumeric = "";
			int iNumeric = 0;
			switch(strCompetitorId[0]){
			case 'N':
			case 'n':
				tableSide = EnTableSide.NorthSouth;
				strNumeric = strCompetitorId.Substring(1);
				break;
			case 'E':
			case 'e':
				tableSide = EnTableSide.EastWest;
				strNumeric = strCompetitorId.Substring(1);
				break;
			default:
				strNumeric = strCompetitorId;
				break;
			}
			if(! int.TryParse(strNumeric, out iNumeric)){
				return false;
			}
			this.TableSide = tableSide;
			this.CompetitorId = iNumeric;

			return true;
		}

		public enum EnSortKey{
			CompetitorIdAscending,
			CompetitorIdDescending,
			TableOfFinalRound
		};

		public class CComparer: IComparer<CPrvEnt>{
			private bool m_bReverseOrder = false;
			private EnSortKey m_key = EnSortKey.CompetitorIdAscending;

			public CComparer(){
				m_key = EnSortKey.CompetitorIdAscending;
				m_bReverseOrder = false;
			}

			public CComparer(EnSortKey key){
				m_key = key;
				m_bReverseOrder = false;
			}

			public CComparer(EnSortKey key, bool bReverseOrder){
				m_key = key;
				m_bReverseOrder = bReverseOrder;
			}

			/// <summary>
			/// Delegates using the key and reverse flag fixed at construction.
			/// </summary>
			public int Compare(CPrvEnt X, CPrvEnt Y){
				return Compare(X, Y, m_key, m_bReverseOrder);
			}

			/// <summary>
			/// Each branch fills a value and a validity flag per entrant; Cmn.CompareResult turns
			/// them into the final order.
			/// </summary>
			static private int Compare(CPrvEnt X, CPrvEnt Y, EnSortKey sortKey, bool bReverseOrder){
				bool x_valid = false;
				bool y_valid = false;
				int iX = 0;
				int iY = 0;

				int iFinalRoundId;
				switch(sortKey){
				case EnSortKey.CompetitorIdAscending:
				case EnSortKey.CompetitorIdDescending:
					// Different table sides compare by enum value; only on the same side do
					// competitor ids decide.
					if(X.TableSide != Y.TableSide){
						iX = (int)X.TableSide;
						x_valid = true;
						iY = (int)Y.TableSide;
						y_valid = true;
					}
					else{
						iX = X.CompetitorId;
						x_valid = true;
						iY = Y.CompetitorId;
						y_valid = true;
					}

					// Descending is expressed by flipping the reverse flag, so Descending with
					// bReverseOrder true yields ascending order.
					if(sortKey == EnSortKey.CompetitorIdDescending){
						bReverseOrder = ! bReverseOrder;
					}
					break;
				case EnSortKey.TableOfFinalRound:
					// The final round id comes from X's parent, and both entrants are looked up
					// under that same id.
					iFinalRoundId = X.Prv.MaximumRoundId;
					var X_FinalPrvRound = X.GetPrvRound(iFinalRoundId);
					var Y_FinalPrvRound = Y.GetPrvRound(iFinalRoundId);
					x_valid = X_FinalPrvRound != null;
					y_valid = Y_FinalPrvRound != null;
					if(x_valid & y_valid){
						// Tables are compared by numeric part, then by text part, then by the
						// round's table side.
						var (X_tableNumber, X_tableName) = Cmn.SplitIntegerAndString(X_FinalPrvRound.Table);
						var (Y_tableNumber, Y_tableName) = Cmn.SplitIntegerAndString(Y_FinalPrvRound.Table);
						if(X_tableNumber != Y_tableNumber){
							iX = X_tableNumber;
							iY = Y_tableNumber;
						}
						else if(X_tableName != Y_tableName){
							// Putting string.Compare's result in iX against 0 lets its sign decide
							// the text ordering.
							iX = string.Compare(X_tableName, Y_tableName);
							iY = 0;
						}
						else{
							iX = (int)X_FinalPrvRound.TableSide;
							iY = (int)Y_FinalPrvRound.TableSide;
						}
					}
					else if(!x_valid && !y_valid){
						// With no final round on either side, ordering falls back to ascending
						// competitor id, keeping the reverse flag.
						return Compare(X, Y, EnSortKey.CompetitorIdAscending, bReverseOrder);
					}
					else{
						// When only one entrant has a final round the validity flags are swapped
						// before being passed to Cmn.CompareResult, which decides where the
						// entrant lacking one is placed.
						Cmn.swap(ref x_valid, ref y_valid);
					}
					break;
				default:
					break;
				}

				return Cmn.CompareResult(x_valid, y_valid, iX, iY, bReverseOrder);
			}
		}

		/// <summary>
		/// The static constructor creates the three keys and registers them in Collection in that
		/// order; Name is the enum name and Text the display label.
		/// </summary>
		public class CSortKey{
			public static readonly CSortKey CompetitorIdAscending;
			public static readonly CSortKey CompetitorIdDescending;
			public static readonly CSortKey TableOfFinalRound;

			public static readonly CSortKeyCollection Collection;

			static CSortKey(){
				Collection = new CSortKeyCollection();

				Collection.Add(CompetitorIdAscending = new CSortKey(EnSortKey.CompetitorIdAscending, "競技者番号順（昇順）"));
				Collection.Add(CompetitorIdDescending = new CSortKey(EnSortKey.CompetitorIdDescending, "競技者番号順（降順）"));
				Collection.Add(TableOfFinalRound = new CSortKey(EnSortKey.TableOfFinalRound, "最終ラウンドのテーブル順"));
			}

			public readonly EnSortKey Id;
			private readonly string m_strText;
			public readonly string Name;

			public CSortKey(EnSortKey id, string strText){
				this.Id = id;
				this.Name = id.ToString();
				this.m_strText = strText;
			}

			public string Text { get => this.m_strText; }
		}

		public class CSortKeyCollection: CollectionBase{
			public void Add(CSortKey sortKey){
				this.List.Add(sortKey);
			}

			/// <summary>
			/// Matches on Name, i.e. the enum name such as "TableOfFinalRound"; returns null if no
			/// key matches.
			/// </summary>
			public CSortKey Item(string strName){
				foreach(CSortKey item in this){
					if(strName == item.Name){
						return item;
					}
				}
				return null;
			}

			public CSortKey Item(EnSortKey id){
				foreach(CSortKey item in this){
					if(id == item.Id){
						return item;
					}
				}
				return null;
			}
		}

		#region XML入出力
		public const string XmlName = "PrvEnt";

		/// <summary>
		/// Defaults are omitted: no CId for id 0, no FlightId unless positive, no empty strings or
		/// zero points.
		/// </summary>
		public void WriteFile(XmlTextWriter xtw){
			xtw.WriteStartElement(CPrvEnt.XmlName);

			if(this.CompetitorId != 0){
				xtw.WriteAttributeString("CId", this.TableSideCompetitorIdString);
			}
			if(this.FlightId > 0){
				xtw.WriteAttributeString("FlightId", this.FlightId.ToString());
			}

			if(this.CompetitorName != ""){
				xtw.WriteElementString("CompetitorName", this.CompetitorName);
			}

			foreach(CResMember member in this.MemberList){
				member.WriteFile(xtw);
			}

			if(this.SrrAndPairTeamMate != ""){
				xtw.WriteElementString("SrrAndPairTeamMate", this.SrrAndPairTeamMate);
			}

			// SessionPoint and SessionRank are written only for a valid session result; reading
			// SessionPoint back marks it valid again.
			if(this.SessionResultValid){
				xtw.WriteElementString("SessionPoint", this.SessionPoint.ToString());
				this.SessionRankList.WriteFile(xtw, "SessionRank");
			}
			if(this.Wvp != 0){
				xtw.WriteElementString("Wvp", this.Wvp.ToString());
			}
			if(this.OverallPoint != 0){
				xtw.WriteElementString("OverallPoint", this.OverallPoint.ToString());
			}
			if(this.OverallPoint2 != 0){
				xtw.WriteElementString("OverallPoint2", this.OverallPoint2.ToString());
			}
			// The rank lists are always handed to their own writer, which decides what to emit.
			this.OverallRankList.WriteFile(xtw, "OverallRank");
			// Trailing zeros are dropped; e.g. {3,0,5,0,0,0,0,0} is written as "3,0,5".
			int n = this.GetEfficientSubPointLength();
			if(n > 0){
				var strbld = new StringBuilder(512);
				for(int i = 0; i < n; ++i){
					if(i > 0){
						strbld.Append(',');
					}
					strbld.Append(this.SubPoint[i].ToString());
				}
				xtw.WriteElementString("SubPoint", strbld.ToString());
			}
			this.SubRankList.WriteFile(xtw, "SubRank");

			if(this.TotalMasterPoint != null){
				this.TotalMasterPoint.WriteFile(xtw);
			}

			if(this.Message != ""){
				xtw.WriteElementString("Message", this.Message);
			}

			foreach(CPrvRound prvRound in this.PrvRoundList){
				prvRound.WriteFile(xtw);
			}

			foreach(CPersonalGuide personalGuide in this.PersonalGuideList){
				personalGuide.WriteFile(xtw);
			}

			xtw.WriteEndElement();
		}

		/// <summary>
		/// Expects the reader on the PrvEnt start element and leaves it past the element's end.
		/// </summary>
		public void ReadFile(XmlTextReader xtr){
			this.Clear();
			string strAttribute;
			if((strAttribute = xtr.GetAttribute("CId")) != null){
				this.SetCompetitorIdByString(strAttribute);
			}
			if((strAttribute = xtr.GetAttribute("FlightId")) != null){
				// A failed parse leaves FlightId at 0.
				int.TryParse(strAttribute, out this.FlightId);
			}

			// A self-closing element has no children; it is consumed and the record stays cleared
			// apart from its attributes.
			if(xtr.IsEmptyElement){
				xtr.Read();
				return;
			}

			xtr.Read();
			int iLoopBreaker = 0;
			while(true){
				// Guards against a reader that stops advancing: after about a thousand child nodes
				// an XmlException is thrown.
				if(iLoopBreaker++ > 1000){
					throw new XmlException("Too many Loop in Line " + xtr.LineNumber.ToString(), null);
				}
				switch(xtr.MoveToContent()){
				case XmlNodeType.Element:
					switch(xtr.Name){
					case "CompetitorName":
						this.CompetitorName = xtr.ReadElementContentAsString();
						break;
					case "Member":
						this.NewMember().ReadFile(xtr);
						break;
					case "SrrAndPairTeamMate":
						this.SrrAndPairTeamMate = xtr.ReadElementContentAsString();
						break;
					case "Rd":
						{
							// Rounds are built directly rather than through NewPrvRound, so no
							// BoardPointUnit is copied from the scoring type here.
							var prvRound = new CPrvRound();
							prvRound.ReadFile(xtr);
							this.PrvRoundList.Add(prvRound);
						}
						break;
					case "SessionPoint":
						// int.Parse throws on non-numeric text, unlike the TryParse reads of the
						// other numbers; the setter marks the session result valid.
						this.SessionPoint = int.Parse(xtr.ReadElementContentAsString());
						break;
					case "Wvp":
						{
							int.TryParse(xtr.ReadElementContentAsString(), out this.Wvp);
						}
						break;
					case "OverallPoint":
						int.TryParse(xtr.ReadElementContentAsString(), out this.OverallPoint);
						break;
					case "OverallPoint2":
						int.TryParse(xtr.ReadElementContentAsString(), out this.OverallPoint2);
						break;
					case "SubPoint":{
						// Values fill slots in order; extra values are ignored and an unparsable
						// one becomes 0.
						string[] strSubPoint = xtr.ReadElementContentAsString().Split(',');
						for(int i = 0; i < strSubPoint.Length; ++i){
							if(i < this.SubPoint.Length){
								int.TryParse(strSubPoint[i], out this.SubPoint[i]);
							}
						}
					}break;
					case "SessionRank":
						this.SessionRankList.ReadFile(xtr, "SessionRank");
						break;
					case "OverallRank":
						this.OverallRankList.ReadFile(xtr, "OverallRank");
						break;
					case "SubRank":
						this.SubRankList.ReadFile(xtr, "SubRank");
						break;
					case "MasterPoint":
						(this.TotalMasterPoint = new CMasterPoint()).ReadFile(xtr);
						break;
					case "Message":
						this.Message = xtr.ReadElementContentAsString();
						break;
					case "PersonalGuide":{
							var personalGuide = new CPersonalGuide();
							personalGuide.ReadFile(xtr);
							this.PersonalGuideList.Add(personalGuide);
						}
						break;
					default:
						// Unknown child elements are skipped whole, so newer files still load.
						xtr.Skip();
						break;
					}
					break;
				case XmlNodeType.EndElement:
					// Any end tag other than PrvEnt's own means the nesting is broken; the
					// matching one is consumed before returning.
					if(xtr.Name != CPrvEnt.XmlName){
						throw new XmlException("SyntaxError(12) in Line " + xtr.LineNumber.ToString() + "Name = " + xtr.Name, null);
					}
					xtr.Read();
					return;
				default:
					// Text or other node kinds between the children are rejected.
					throw new XmlException("SyntaxError(13) in Line " + xtr.LineNumber.ToString());
				}
			}
		}

		/// <summary>
		/// Takes the id attribute, 0 when missing or invalid, and the element text as the name.
		/// </summary>
		private CPerson ReadPerson(XmlTextReader xtr){
			int iId;
			int.TryParse(xtr.GetAttribute("id"), out iId);
			string strName = xtr.ReadElementContentAsString();
			return new CPerson(iId, strName);
		}
		#endregion

		#region ClearSubPoint
		public void ClearSubPoint(){
			for(int i = 0; i < this.SubPoint.Length; ++i){
				this.SubPoint[i] = 0;
			}
		}
		#endregion

		#region GetEfficientSubPointLength
		/// <summary>
		/// Length up to the last nonzero slot; all zeros gives 0, and {0,4,0,0,0,0,0,0} gives 2.
		/// </summary>
		public int GetEfficientSubPointLength(){
			int n = this.SubPoint.Length;
			for(; n > 0; --n){
				if(this.SubPoint[n - 1] != 0){
					break;
				}
			}
			return n;
		}
		#endregion

		#region GetNFractionalDigitsOfPoint
		/// <summary>
		/// Point and Point2 of every board are collected regardless of validity and passed to
		/// Cmn.CheckNDigits with 2; the result is 2 minus that count.
		/// </summary>
		public int GetNFractionalDigitsOfPoint(){
			var prvBoardList = this.GetPrvBoardList();
			var iPointList = new int[2 * prvBoardList.Count];
			int i = 0;
			foreach(var prvBoard in prvBoardList){
				iPointList[i++] = prvBoard.Point;
				iPointList[i++] = prvBoard.Point2;
			}
			return 2 - Cmn.CheckNDigits(iPointList, 2);
		}
		#endregion
	}
}
