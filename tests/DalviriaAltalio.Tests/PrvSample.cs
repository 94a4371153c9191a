/*
 * Builds one fixed pairs session in memory so that the tests can write and read it back, or
 * compute points from it. Make fills in the header fields and then adds entrants with AddEnt,
 * rounds with AddRound and boards with AddBoard. Each helper creates the child through its
 * parent's New… method and then sets its fields, so children stay in call order in the parent's
 * list. AddRound copies the entrant's table side, so an entrant's id must be set before any of its
 * rounds are added.
 */
using System;
using Dalviria.Altalio.Common;
using Dalviria.Altalio.Prv;
using Dalviria.Tnm;

namespace Dalviria.Altalio.Tests
{
    /// <summary>
    /// A pairs session of three entrants: N1 with members, results, leads and a personal guide,
    /// E1, and N2.
    /// </summary>
    static class PrvSample
    {
        public static CPrv Make()
        {
            CPrv prv = new CPrv
            {
                TnmType = CTnmType.Collection.Item(EnTnmType.Pairs),
                TnmName = "秋季ペア",
                ScoringType = CScoringType.Collection.Item(EnScoringType.MatchPoint),
                EnableCompetitorName = true,
                AddAsteriskToNonDalviriaMember = true,
                Date = new DateTime(2026, 11, 3),
                TimeOfDay = CTimeOfDay.Collection.Item(EnTimeOfDay.Afternoon),
                SessionId = 1,
                NSessions = 2,
                SectionId = "A",
            };
            // Only the NS slot of the session average is set, and the read-back test checks that
            // slot for 600.
            prv.SessionAveragePoint[(int)EnTableSide.NS] = 600;

            CPrvEnt n1 = AddEnt(prv, "N1", "山田・佐藤");
            n1.NewMember().Name = "山田";
            // Only the first member is marked, so the read-back expects the flags true, false in
            // member order.
            n1.MemberList[0].DalviriaMember = true;
            n1.NewMember().Name = "佐藤";
            n1.SessionPoint = 5532;
            // Going by the tests, the flag marks a tie: (2, true) prints as "2T" and (4, false)
            // prints as "4".
            n1.SessionRank = new CRank(2, true);
            n1.OverallRank = new CRank(4, false);
            n1.TotalMasterPoint = new CMasterPoint { Point = 150 };
            n1.Message = "おめでとう";
            CPrvRound round = AddRound(n1, 1, "1", "E1");
            // Board 2 is added before board 1, so board 1 sits at index 1 of this round's list,
            // which is where the tests look for it.
            AddBoard(round, 2, "4SN", "HK", 420, 300, 600);
            AddBoard(round, 1, "3NTS", "SQ", -50, 100, 150).SecondHalf = true;
            // The three points 600, 150 and 350 sum to the 1100 that the point test expects.
            AddBoard(AddRound(n1, 2, "1", "E2"), 3, "2HW", "CA", -110, -90, 350);
            // The guide is for session 2; its one round prints as "Rd 1  Tbl 3   EW  Bd 5-6" in
            // the read-back test.
            CPersonalGuide guide = new CPersonalGuide { SessionId = 2 };
            guide.RoundList.Add(new CPersonalGuide.CRound { RoundId = 1, Table = "3", TableSide = EnTableSide.EW, Boards = "5-6" });
            n1.PersonalGuideList.Add(guide);

            AddBoard(AddRound(AddEnt(prv, "E1", "鈴木・高橋"), 1, "1", "N1"), 1, "3NTS", "SQ", 50, -100, 450);
            // N2's lead is null, and the read-back test expects its OpeningLead to be null.
            AddBoard(AddRound(AddEnt(prv, "N2", "伊藤・渡辺"), 1, "2", "E2"), 3, "3CS", null, 110, 90, 500);
            return prv;
        }

        public static CPrvEnt AddEnt(CPrv prv, string strId, string strName)
        {
            CPrvEnt prvEnt = prv.NewPrvEnt();
            prvEnt.SetCompetitorIdByString(strId);
            prvEnt.CompetitorName = strName;
            return prvEnt;
        }

        /// <summary>
        /// TableSide is copied from the entrant at creation, so a later change to the entrant's id
        /// does not reach rounds that already exist.
        /// </summary>
        public static CPrvRound AddRound(CPrvEnt prvEnt, int iRoundId, string strTable, string strOpponent)
        {
            CPrvRound prvRound = prvEnt.NewPrvRound();
            prvRound.RoundId = iRoundId;
            prvRound.Table = strTable;
            prvRound.TableSide = prvEnt.TableSide;
            prvRound.OpponentCompetitorId = strOpponent;
            return prvRound;
        }

        /// <summary>
        /// The lead is passed as text and parsed by CCard.Parse; Score, Average and Point are
        /// stored unchanged.
        /// </summary>
        public static CPrvBoard AddBoard(CPrvRound prvRound, int iBoard, string strContract, string strLead, int iScore, int iAverage, int iPoint)
        {
            CPrvBoard prvBoard = prvRound.NewPrvBoard();
            prvBoard.Board = iBoard;
            prvBoard.Contract = strContract;
            prvBoard.OpeningLead = CCard.Parse(strLead);
            prvBoard.Score = iScore;
            prvBoard.Average = iAverage;
            prvBoard.Point = iPoint;
            return prvBoard;
        }
    }
}
