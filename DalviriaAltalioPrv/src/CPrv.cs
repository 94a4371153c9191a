/*
 * Holds one tournament's settings and its list of CPrvEnt entries, and saves them to or loads them
 * from an XML file with a Prv root element. WriteFile writes only settings that differ from the
 * values Clear sets, then asks each entry to write itself. ReadFile calls Clear first, so any
 * element missing from the file keeps its Clear value, and the two methods round-trip.
 * CalMaximumRoundId must be called explicitly to refresh MaximumRoundId after the entries change.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Design;

using Dalviria.Altalio.Common;
using static Dalviria.Altalio.Cmn;

namespace Dalviria.Altalio.Prv {
	public class CPrv {
		public CTnmType TnmType;
		public CScoringType ScoringType;
		public bool Stratified;
		public bool TableSideFixed;
		public int NFlights;
		public string TnmName;
		public bool EnableCompetitorName;               // 選手名表示
		public bool AddAsteriskToNonDalviriaMember;         // 非メンバーの選手名に*を付ける
		public bool ItalicRankForQualifyingMasterPoint;
		public DateTime Date;
		public CTimeOfDay TimeOfDay;
		public int SessionId;
		public int NSessions;
		public string SectionId;
		public CVpScale VpScale;
		public int BoardPointScale;
		/// <summary>
		/// Indexed by EnTableSide casts for Total, NS and EW, so those three values must fall in 0
		/// to 2. The array is readonly, so Clear zeroes its slots instead of replacing it.
		/// </summary>
		public readonly int[] SessionAveragePoint = new int[3];
		public int OverallAveragePoint, OverallAveragePoint2;
		/// <summary>
		/// Readonly so that entries always share this one list; Clear empties it in place.
		/// </summary>
		public readonly List<CPrvEnt> PrvEntList;
		public string AltalioVersion;
		public const string XmlName = "Prv";
		public int MaximumRoundId;

		public CPrv() {
			this.PrvEntList = new List<CPrvEnt>();

			// Fills every field with its default so a new instance matches what ReadFile starts
			// from.
			this.Clear();
		}

		public void Clear() {

			this.TnmType = null;
			this.TnmName = "";
			this.SessionId = 1;
			this.NSessions = 1;
			this.SectionId = "";
			this.VpScale = null;
			// Date is reset to today, not to a fixed value, so a cleared object takes the current
			// date.
			this.Date = DateTime.Today;
			this.TimeOfDay = CTimeOfDay.None;
			this.ScoringType = null;
			this.TableSideFixed = false;
			this.BoardPointScale = 0;
			this.EnableCompetitorName = false;
			this.AddAsteriskToNonDalviriaMember = false;
			this.ItalicRankForQualifyingMasterPoint = false;
			this.NFlights = 0;
			this.Stratified = false;
			for (int iTs = 0; iTs < this.SessionAveragePoint.Length; iTs++) {
				this.SessionAveragePoint[iTs] = 0;
			}
			this.OverallAveragePoint = this.OverallAveragePoint2 = 0;
			this.PrvEntList.Clear();
			this.AltalioVersion = "";
			this.MaximumRoundId = 0;
		}

		//----- 1 Rs 集計に使う単位 -----
		public CPointUnit BoardPointUnit {
			get {
				// A Team tournament forces IMP whatever the scoring type says; otherwise the unit
				// comes from ScoringType, and is null when no scoring type is set.
				if (this.TnmType != null && this.TnmType.Id == EnTnmType.Team)
					return CPointUnit.Imp;
				else
					return (this.ScoringType == null) ? null : this.ScoringType.BoardPointUnit;
			}
		}

		//----- セッション集計に使う単位 -----
		public CPointUnit SessionPointUnit {
			get {
				return (this.ScoringType == null) ? null : this.ScoringType.SessionPointUnit;
			}
		}

		//----- ボード成績単位のラベル -----
		public string BoardPointUnitString {
			get {
				if (this.BoardPointUnit == null)
					return "";

				// Every label is padded to seven characters so they line up as a column header; a
				// unit with no case here gives an empty string.
				switch (this.BoardPointUnit.Id) {
					case EnPointUnit.MP: return "   MP  ";
					case EnPointUnit.MPp: return "  MP[%]";
					case EnPointUnit.Imp: return "    IMP";
					case EnPointUnit.ImpImp: return "   IMP ";
					case EnPointUnit.Tp: return "   TP  ";
					case EnPointUnit.Vp: return "     VP";
				}
				return "";
			}
		}

		//---- パーソナルガイドの存在確認 -----
		public bool HasPersonalGuide {
			get {
				// Stops at the first entry that has a guide, so the cost is linear only when none
				// do.
				foreach (CPrvEnt prvEnt in this.PrvEntList)
					if (prvEnt.PersonalGuideList.Count > 0)
						return true;

				return false;
			}
		}

		//---- マスターポイントの存在確認 -----
		public bool HasMasterPoint {
			get {
				foreach (CPrvEnt prvEnt in this.PrvEntList)
					if (prvEnt.TotalMasterPoint != null)
						return true;

				return false;
			}
		}

		//---- PrvEnt メッセージの存在確認 -----
		public bool HasPrvEntMessage {
			get {
				foreach (CPrvEnt prvEnt in this.PrvEntList)
					if (prvEnt.Message.Length > 0)
						return true;

				return false;
			}
		}

		//----- オープニングリードチェック 追加 2010/02/25 -----
		public bool ContainsOpeningLead {
			get {
				foreach (CPrvEnt pe in this.PrvEntList) {
					if (pe.ContainsOpeningLead) {
						return true;
					}
				}

				return false;
			}
		}

		//--------------------------------
		public CPrvEnt NewPrvEnt() {
			// The new entry is built with this object as its parent and is already in PrvEntList
			// when returned; AddPrvEnt instead takes an entry built elsewhere.
			CPrvEnt prvEnt = new CPrvEnt(this);
			this.PrvEntList.Add(prvEnt);
			return prvEnt;
		}

		//--------------------------------
		public CPrvEnt AddPrvEnt(CPrvEnt prvEnt) {
			this.PrvEntList.Add(prvEnt);
			return prvEnt;
		}

		//--------------------------------
		public int GetMaxNBoardsByEntrant() {

			int iMaxNBoards = 0;
			// Starts from 0, so an empty list or entries with no boards give 0.
			foreach (CPrvEnt pe in this.PrvEntList) {
				int iNBoards = pe.NBoards;
				if (iNBoards > iMaxNBoards)
					iMaxNBoards = iNBoards;
			}
			return iMaxNBoards;
		}

		//--------------------------------
		public CPrvEnt GetPrvEnt(int iCompetitorId, EnTableSide tableSide) {

			// Linear search that returns the first entry matching both competitor and table side,
			// or null when none match.
			foreach (CPrvEnt pe in this.PrvEntList)
				if (pe.CompetitorId == iCompetitorId && pe.TableSide == tableSide)
					return pe;

			return null;

		}                              // func CPrvEnt GetPrvEnt

		//--------------------------------
		public void CalMaximumRoundId() {

			// Reset first so a stale maximum cannot survive; with entries whose round ids are 1, 3
			// and 2 the result is 3, and with no rounds it stays 0.
			this.MaximumRoundId = 0;
			foreach (CPrvEnt pe in this.PrvEntList)
				foreach (CPrvRound pr in pe.PrvRoundList)
					if (pr.RoundId > this.MaximumRoundId)
						this.MaximumRoundId = pr.RoundId;

		}                              // func CalMaximumRoundId

		//--------- File 処理 --------
		public void WriteFile(string strFileName) {
			// The writer is closed in finally, so a write failure does not leave the file open.
			XmlTextWriter xtw = new XmlTextWriter(strFileName, Cmn.AppDataAU.TextFileEncoding);
			try {
				xtw.Formatting = Formatting.Indented;
				xtw.WriteStartDocument();              // <?xml version="1.0" >
				xtw.WriteStartElement(XmlName);

				// Empty strings, nulls, false flags and zero numbers are left out; ReadFile
				// restores them through Clear, so omitting them loses nothing.
				if (this.AltalioVersion != "")
					xtw.WriteElementString("AltalioVersion", this.AltalioVersion);

				if (this.TnmType != null)
					xtw.WriteElementString("TournamentType", this.TnmType.Name);

				if (this.TnmName != "")
					xtw.WriteElementString("TournamentName", this.TnmName);

				// Flags are written as "1" only when true; ReadFile treats any other text as
				// false.
				if (this.Stratified)
					xtw.WriteElementString("Stratified", "1");

				if (this.EnableCompetitorName)
					xtw.WriteElementString("EnableCompetitorName", "1");

				if (this.AddAsteriskToNonDalviriaMember)
					xtw.WriteElementString("AddAsteriskToNonDalviriaMember", "1");

				if (this.ItalicRankForQualifyingMasterPoint)
					xtw.WriteElementString("ItalicRankForQualifyingMasterPoint", "1");

				if (TableSideFixed)
					xtw.WriteElementString("TableSideFixed", "1");

				if (this.NFlights > 0)
					xtw.WriteElementString("NFlights", this.NFlights.ToString());

				// Date, SessionId and NSessions are written unconditionally, unlike the other
				// settings.
				xtw.WriteElementString("Date", Cmn.DateTimeToShortDateString(this.Date));

				if (this.TimeOfDay != null)
					xtw.WriteElementString("TimeOfDay", this.TimeOfDay.Name);
				xtw.WriteElementString("SessionId", this.SessionId.ToString());
				xtw.WriteElementString("NSessions", this.NSessions.ToString());
				if (this.SectionId != "")
					xtw.WriteElementString("SectionId", this.SectionId);

				if (this.ScoringType != null)
					xtw.WriteElementString("ScoringType", this.ScoringType.Name);

				if (this.BoardPointScale != 0)
					xtw.WriteElementString("BoardPointScale", this.BoardPointScale.ToString());

				if (this.VpScale != null)
					xtw.WriteElementString("VpScale", this.VpScale.Name);

				// The three session averages use separate element names for the Total, NS and EW
				// slots so ReadFile can put each back in the same index.
				if (this.SessionAveragePoint[(int)EnTableSide.Total] != 0)
					xtw.WriteElementString(
						"SessionAveragePoint",
						this.SessionAveragePoint[(int)EnTableSide.Total].ToString());

				if (this.SessionAveragePoint[(int)EnTableSide.NS] != 0)
					xtw.WriteElementString(
						"NsSessionAveragePoint",
						this.SessionAveragePoint[(int)EnTableSide.NS].ToString());

				if (this.SessionAveragePoint[(int)EnTableSide.EW] != 0)
					xtw.WriteElementString(
						"EwSessionAveragePoint",
						this.SessionAveragePoint[(int)EnTableSide.EW].ToString());

				if (this.OverallAveragePoint != 0)
					xtw.WriteElementString("OverallAveragePoint", this.OverallAveragePoint.ToString());

				if (OverallAveragePoint2 != 0)
					xtw.WriteElementString("OverallAveragePoint2", this.OverallAveragePoint2.ToString());

				// Entries come after all settings; ReadFile matches elements by name, so it
				// accepts settings and entries in any order.
				foreach (CPrvEnt prvEnt in this.PrvEntList)
					prvEnt.WriteFile(xtw);


				xtw.WriteEndElement();
				xtw.WriteEndDocument();
			} finally {
				xtw.Close();
			}
		}                        // CPrv.WriteFile

		//-----
		public bool ReadFile(string strFileName, out string strMessage) {
			strMessage = "";

			// A missing file is reported through strMessage and false rather than an exception.
			if (!File.Exists(strFileName)) {
				strMessage = "\"" + strFileName + "\" が存在しません。";
				return false;
			}
			bool returnValue = true;

			XmlTextReader xtr = null;
			try {
				xtr = new XmlTextReader(strFileName);
				// A null resolver stops the reader from fetching external resources such as a DTD
				// named in the file.
				xtr.XmlResolver = null;
				this.ReadFile(xtr);
			} catch (Exception e) {
				strMessage = strFileName + "\n" + e.Message;
				returnValue = false;
			} finally {
				if (xtr != null) {
					xtr.Close();
				}
			}

			return returnValue;
		}                        // CPrv.ReadFile

		//-- CPrvEnt から呼ばれるときは先に <Entry があるため、先に進める処理がない --
		public void ReadFile(XmlTextReader xtr) {

			// Clearing first means a failed read leaves defaults plus whatever was read before the
			// failure.
			this.Clear();

			// <Prv> をスキップ
			if (xtr.MoveToContent() == XmlNodeType.Element &&
				xtr.Name == CPrv.XmlName) {
				// If the reader runs out right after the root element, the object stays cleared
				// and no error is raised.
				if (!xtr.Read()) {
					return;
				}
			} else {
				throw new XmlException("SyntaxError(4) in Line " +
					xtr.LineNumber.ToString());
			}

			// 属性 なしの Element は無視
			// Child Element がある Element は再帰処理 (類も ここから)
			// Text node は 開始 Element　の処理途中で処理 し、戻る (属性もここ) 
			bool bEnd = false;
			int iLoopCnt = 0;
			while (!bEnd) {
				// Caps the loop at 1001 passes, one per child element, so a Prv element with more
				// than about a thousand children throws instead of loading.
				if (iLoopCnt++ > 1000) {
					throw new XmlException("Too many Loop in Line " +
						xtr.LineNumber.ToString());
				}

				// MoveToContent skips whitespace, comments and processing instructions, so each
				// pass starts on an element or an end element.
				switch (xtr.MoveToContent()) {
					case XmlNodeType.Element:
					switch (xtr.Name) {
						case "AltalioVersion":
						// ReadElementContentAsString moves past the element's end tag, which is
						// what advances the loop to the next sibling.
						this.AltalioVersion = xtr.ReadElementContentAsString();
						break;
						case "TournamentType":
						// Names are looked up in the shared collections, the same names WriteFile
						// produced from the Name properties.
						this.TnmType = CTnmType.Collection.Item(xtr.ReadElementContentAsString());
						break;
						case "TournamentName":
						this.TnmName = xtr.ReadElementContentAsString();
						break;
						case "Stratified":
						this.Stratified = xtr.ReadElementContentAsString() == "1" ? true : false;
						break;
						case "EnableCompetitorName":
						this.EnableCompetitorName = xtr.ReadElementContentAsString() == "1" ? true : false;
						break;
						case "AddAsteriskToNonDalviriaMember":
						this.AddAsteriskToNonDalviriaMember = xtr.ReadElementContentAsString() == "1" ? true : false;
						break;
						case "ItalicRankForQualifyingMasterPoint":
						this.ItalicRankForQualifyingMasterPoint = xtr.ReadElementContentAsString() == "1" ? true : false;
						break;
						case "TableSideFixed":
						this.TableSideFixed = xtr.ReadElementContentAsString() == "1" ? true : false;
						break;
						case "NFlights":
						// On unparsable text TryParse stores 0 in the field, overwriting the Clear
						// default; for SessionId and NSessions that turns 1 into 0.
						int.TryParse(xtr.ReadElementContentAsString(), out this.NFlights);
						break;
						case "Date":
						this.Date = Cmn.ParseDate(xtr.ReadElementContentAsString());
						break;
						case "TimeOfDay":
						this.TimeOfDay = CTimeOfDay.Collection.Item(xtr.ReadElementContentAsString());
						break;
						case "SessionId":
						int.TryParse(xtr.ReadElementContentAsString(), out this.SessionId);
						break;
						case "NSessions":
						int.TryParse(xtr.ReadElementContentAsString(), out this.NSessions);
						break;
						case "SectionId":
						this.SectionId = xtr.ReadElementContentAsString();
						break;
						case "ScoringType":
						this.ScoringType = CScoringType.Collection.Item(xtr.ReadElementContentAsString());
						break;
						case "BoardPointScale":
						int.TryParse(xtr.ReadElementContentAsString(), out this.BoardPointScale);
						break;
						case "VpScale":
						this.VpScale = CVpScale.Collection.Item(xtr.ReadElementContentAsString());
						break;
						case "SessionAveragePoint":
						int.TryParse(xtr.ReadElementContentAsString(), out
							this.SessionAveragePoint[(int)EnTableSide.Total]);
						break;
						case "NsSessionAveragePoint":
						int.TryParse(xtr.ReadElementContentAsString(), out
							this.SessionAveragePoint[(int)EnTableSide.NS]);
						break;
						case "EwSessionAveragePoint":
						int.TryParse(xtr.ReadElementContentAsString(), out
							this.SessionAveragePoint[(int)EnTableSide.EW]);
						break;
						case "OverallAveragePoint":
						int.TryParse(xtr.ReadElementContentAsString(), out
							this.OverallAveragePoint);
						break;
						case "OverallAveragePoint2":
						int.TryParse(xtr.ReadElementContentAsString(), out
							this.OverallAveragePoint2);
						break;
						case "PrvEnt":
						// The entry is linked to this object before it reads its own subtree and
						// is added only after that read returns, so an entry whose read throws is
						// not kept.
						CPrvEnt prvEnt = new CPrvEnt(this);
						prvEnt.ReadFile(xtr);
						this.PrvEntList.Add(prvEnt);
						break;
						default:
						// Unknown elements are skipped with their whole subtree, so files with
						// extra elements still load.
						xtr.Skip();
						break;
					}
					break;
					case XmlNodeType.EndElement:
					// The only end tag expected here is the Prv one, because every child element
					// is consumed whole by the cases above.
					if (xtr.Name != CPrv.XmlName) {
						throw new XmlException("SyntaxError(12) in Line " +
							xtr.LineNumber.ToString());
					}
					bEnd = true;
					break;
					default:
					// Text or other content directly under Prv is rejected with the current line
					// number.
					throw new XmlException("SyntaxError(16) in Line " +
						xtr.LineNumber.ToString());
				}
			}                        // while 
		}                           // CPrv.ReadFile
	}                               // class CPrv
}
