/*
 * Checks the pairs result model CPrv and the view settings CAppData. The tests cover writing then
 * reading a file, reading compact XML, copying a round, point arithmetic, the entrant and round
 * comparers, reader error messages, and the persistence of view and print settings. Most tests
 * start from PrvSample.Make and compare the values that come back with the ones set there. xUnit
 * creates a new class instance for each test, so every test gets its own folder from
 * TestHelper.NewFolder.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Dalviria.Altalio.Prv;
using Xunit;

namespace Dalviria.Altalio.Tests
{
    public class PrvTests
    {
        private readonly string m_strFolder = TestHelper.NewFolder();

        /// <summary>
        /// Writes to a fixed file name and reads into a fresh CPrv; the reader's message is passed
        /// to Assert.True so that a failed read shows why.
        /// </summary>
        private CPrv WriteAndRead(CPrv prv)
        {
            string strFile = Path.Combine(m_strFolder, "prv.xml");
            prv.WriteFile(strFile);
            CPrv read = new CPrv();
            string strMessage;
            Assert.True(read.ReadFile(strFile, out strMessage), strMessage);
            return read;
        }

        [Fact]
        public void FileWrittenIsReadBack()
        {
            CPrv prv = WriteAndRead(PrvSample.Make());

            Assert.Equal(EnTnmType.Pairs, prv.TnmType.Id);
            Assert.Equal("秋季ペア", prv.TnmName);
            Assert.Equal(EnScoringType.MatchPoint, prv.ScoringType.Id);
            Assert.True(prv.EnableCompetitorName && prv.AddAsteriskToNonDalviriaMember);
            Assert.Equal(new System.DateTime(2026, 11, 3), prv.Date);
            // The time of day is checked through its display text, "午後" for Afternoon, and not
            // through its id.
            Assert.Equal("午後", prv.TimeOfDay.Text);
            Assert.Equal((1, 2, "A"), (prv.SessionId, prv.NSessions, prv.SectionId));
            Assert.Equal(600, prv.SessionAveragePoint[(int)EnTableSide.NS]);
            // An entrant's ToString gives its competitor id, so this checks both the ids and the
            // list order after reading.
            Assert.Equal(new[] { "N1", "E1", "N2" }, prv.PrvEntList.Select(e => e.ToString()));

            CPrvEnt n1 = prv.PrvEntList[0];
            Assert.Equal("山田・佐藤", n1.CompetitorName);
            Assert.Equal(new[] { "山田", "佐藤" }, n1.MemberList.Select(m => m.Name));
            Assert.Equal(new[] { true, false }, n1.MemberList.Select(m => m.DalviriaMember));
            Assert.Equal(5532, n1.SessionPoint);
            Assert.Equal("2T", n1.SessionRank.ToString());
            Assert.Equal("4", n1.OverallRank.ToString());
            Assert.Equal(150, n1.TotalMasterPoint.Point);
            Assert.Equal("おめでとう", n1.Message);
            Assert.Equal(new[] { 1, 2 }, n1.PrvRoundList.Select(r => r.RoundId));
            Assert.Equal(EnTableSide.NS, n1.PrvRoundList[0].TableSide);
            Assert.Equal("E1", n1.PrvRoundList[0].OpponentCompetitorId);

            // Index 1 holds board 1 because AddBoard added board 2 first, so list order survives
            // the write and read unchanged.
            CPrvBoard board = n1.PrvRoundList[0].PrvBoardList[1];
            Assert.Equal((1, "3NTS", "SQ", -50, 100, 150, true),
                (board.Board, board.Contract, board.OpeningLeadString(CardStrType.X), board.Score, board.Average, board.Point, board.SecondHalf));
            Assert.False(n1.PrvRoundList[0].PrvBoardList[0].SecondHalf);
            Assert.Null(prv.PrvEntList[2].PrvRoundList[0].PrvBoardList[0].OpeningLead);

            CPersonalGuide guide = Assert.Single(n1.PersonalGuideList);
            Assert.Equal(2, guide.SessionId);
            Assert.Equal("Rd 1  Tbl 3   EW  Bd 5-6", Assert.Single(guide.RoundList).ToString());
            // E1 had no guide; its list reads back empty, not null.
            Assert.Empty(prv.PrvEntList[1].PersonalGuideList);
        }

        [Fact]
        public void FileWithNoWhitespaceIsRead()
        {
            string strFile = Path.Combine(m_strFolder, "compact.xml");
            // The XML has no whitespace between elements, the entrant id is in the CId attribute,
            // and no header elements are present; the entrants must still be read in order.
            File.WriteAllText(strFile, "<Prv><PrvEnt CId=\"N1\"><CompetitorName>山田・佐藤</CompetitorName></PrvEnt>"
                + "<PrvEnt CId=\"E1\"><Message>おめでとう</Message></PrvEnt></Prv>");
            CPrv prv = new CPrv();
            string strMessage;
            Assert.True(prv.ReadFile(strFile, out strMessage), strMessage);
            Assert.Equal(new[] { "N1", "E1" }, prv.PrvEntList.Select(e => e.ToString()));
            Assert.Equal(("山田・佐藤", "おめでとう"), (prv.PrvEntList[0].CompetitorName, prv.PrvEntList[1].Message));
        }

        [Fact]
        public void RoundCopyKeepsEachBoardsTableSide()
        {
            CPrvRound round = new CPrvRound();
            round.NewPrvBoard().TableSide = EnTableSide.EW;
            CPrvRound copy = new CPrvRound();
            copy.CopyFrom(round);
            Assert.Equal(EnTableSide.EW, Assert.Single(copy.PrvBoardList).TableSide);
        }

        [Fact]
        public void EntrantAndRoundComputeTheirPoints()
        {
            CPrvEnt n1 = PrvSample.Make().PrvEntList[0];
            // The added board 4 gets no point, so it is not counted: 3 valid boards, sum
            // 600+150+350=1100, and average 1100/3=366.67, shown as 367.
            n1.PrvRoundList[1].NewPrvBoard().Board = 4;

            Assert.Equal(1100, n1.BoardPointSum);
            Assert.Equal(367, n1.BoardPointAverage);
            Assert.Equal(3, n1.NBoardsOfPointValid);
            Assert.Equal(1, n1.GetNFractionalDigitsOfPoint());
            // Board 2 against E1 shows contract 4SN, score 420 and point 600 as 6.00; the lead HK
            // does not appear.
            Assert.Equal("  2  E14SN        420         6.00", n1.PrvRoundList[0].PrvBoardList[0].ToString());

            // With difference -4 and adjust 3, plus is 30+3=33 and minus is 10+4=14, so a negative
            // difference adds its size to the minus side.
            CPrvRound round = new CPrvRound { HandicapDifference = -4, AdjustPoint1 = 3 };
            round.PlayedPlusPoint1 = 30;
            round.PlayedMinusPoint1 = 10;
            Assert.Equal((33, 14), (round.PlusPoint1, round.MinusPoint1));

            // With difference 2 and adjust 1, plus is 30+1+2=33 and minus stays 10. Point is
            // (33-10)+(5-8)=20.
            round.HandicapDifference = 2;
            round.AdjustPoint1 = 1;
            round.PlayedPlusPoint2 = 5;
            round.PlayedMinusPoint2 = 8;
            Assert.Equal(20, round.Point);
            Assert.Equal((33, 10), (round.PlusPoint1, round.MinusPoint1));
        }

        [Fact]
        public void EntrantComparerOrdersByEachKey()
        {
            CPrv prv = new CPrv();
            CPrvEnt far = PrvSample.AddEnt(prv, "N1", "");
            CPrvEnt ew = PrvSample.AddEnt(prv, "E5", "");
            CPrvEnt ns = PrvSample.AddEnt(prv, "N3", "");
            CPrvEnt early = PrvSample.AddEnt(prv, "N2", "");
            CPrvEnt named = PrvSample.AddEnt(prv, "E4", "");
            PrvSample.AddRound(far, 2, "10", "");
            PrvSample.AddRound(ew, 2, "2", "");
            PrvSample.AddRound(ns, 2, "2", "");
            PrvSample.AddRound(early, 1, "1", "");
            PrvSample.AddRound(named, 2, "2A", "");
            // Sets the highest round id, 2 here, which the final-round sort uses; N2 has only
            // round 1, so it counts as having no final round.
            prv.CalMaximumRoundId();

            // Sorts a copy so that each key starts from the entrants' insertion order and
            // prv.PrvEntList is left unchanged.
            List<string> Sorted(CPrvEnt.EnSortKey key)
            {
                List<CPrvEnt> list = new List<CPrvEnt>(prv.PrvEntList);
                list.Sort(new CPrvEnt.CComparer(key));
                return list.Select(e => e.ToString()).ToList();
            }
            Assert.Equal(new[] { "N1", "N2", "N3", "E4", "E5" }, Sorted(CPrvEnt.EnSortKey.CompetitorIdAscending));
            Assert.Equal(new[] { "E5", "E4", "N3", "N2", "N1" }, Sorted(CPrvEnt.EnSortKey.CompetitorIdDescending));
            // The entrant with no final round comes first; then table number, text, side.
            Assert.Equal(new[] { "N2", "N3", "E5", "E4", "N1" }, Sorted(CPrvEnt.EnSortKey.TableOfFinalRound));
        }

        [Fact]
        public void RoundComparerOrdersByBoardOrRound()
        {
            CPrvEnt prvEnt = new CPrvEnt();
            CPrvRound late = prvEnt.NewPrvRound();
            late.RoundId = 1;
            late.NewPrvBoard().Board = 7;
            CPrvRound empty = prvEnt.NewPrvRound();
            empty.RoundId = 1;
            CPrvRound second = prvEnt.NewPrvRound();
            second.RoundId = 2;
            second.NewPrvBoard().Board = 3;
            CPrvRound first = prvEnt.NewPrvRound();
            first.RoundId = 1;
            first.NewPrvBoard().Board = 5;

            List<CPrvRound> list = new List<CPrvRound>(prvEnt.PrvRoundList);
            // Board order: boards 3, 5 and 7, then the round with no boards last.
            list.Sort(new CPrvRoundComparer(EnPrvRoundSortKey.Board));
            Assert.Equal(new[] { second, first, late, empty }, list);
            // Round order: round 1 before round 2. Within round 1 the tie is broken by board (5
            // before 7), with the empty round last; List.Sort is not stable, so this order comes
            // from the comparer.
            list.Sort(new CPrvRoundComparer(EnPrvRoundSortKey.Round));
            Assert.Equal(new[] { first, late, empty, second }, list);
            // The true flag reverses the whole board order, so the empty round moves to the front.
            list.Sort(new CPrvRoundComparer(EnPrvRoundSortKey.Board, true));
            Assert.Equal(new[] { empty, late, first, second }, list);
        }

        [Fact]
        public void ReaderReportsMissingFileWrongRootAndBadBoard()
        {
            string strMessage;
            string strMissing = Path.Combine(m_strFolder, "none.xml");
            // A missing file gives false and a message quoting the path, without an exception.
            Assert.False(new CPrv().ReadFile(strMissing, out strMessage));
            Assert.Equal("\"" + strMissing + "\" が存在しません。", strMessage);

            string strFile = Path.Combine(m_strFolder, "bad.xml");
            File.WriteAllText(strFile, "<Prw/>");
            // A wrong root element gives a message that starts with the path and a newline and
            // carries SyntaxError(4).
            Assert.False(new CPrv().ReadFile(strFile, out strMessage));
            Assert.StartsWith(strFile + "\n", strMessage);
            Assert.Contains("SyntaxError(4)", strMessage);

            // A non-numeric board number gives a different code, SyntaxError(28).
            File.WriteAllText(strFile, "<Prv><PrvEnt CId=\"N1\"><Rd Id=\"1\"><B B=\"x\"/></Rd></PrvEnt></Prv>");
            Assert.False(new CPrv().ReadFile(strFile, out strMessage));
            Assert.Contains("SyntaxError(28)", strMessage);
        }

        [Fact]
        public void ViewSettingsAreReadBack()
        {
            // ApplicationDataFolder is static and tells WriteFile and ReadFile where to work, so
            // it is pointed at this test's folder.
            CFrmPrv.ApplicationDataFolder = m_strFolder;
            CAppData appData = new CAppData();
            appData.View.FormSize = new Size(800, 600);
            appData.View.FormLocation = new Point(5, 6);
            appData.View.PrvFont = new Font("Liberation Mono", 12f, FontStyle.Italic);
            appData.View.OpenFileDirectory = "/tmp/in";
            appData.Print.NX = 4;
            appData.Print.EnableNormalizedPoint = true;
            appData.Print.EnableMasterPoint = false;
            appData.Print.PrvEntSortKey = CPrvEnt.CSortKey.TableOfFinalRound;
            appData.Print.PersonalGuidePrintParam.RoundFontFamilyName = "IPAGothic";
            appData.Print.PageSettings.Landscape = false;
            appData.Print.PreviewSize = new Size(500, 700);
            appData.WriteFile();

            CAppData read = new CAppData();
            string strMessage;
            Assert.True(read.ReadFile(out strMessage), strMessage);
            Assert.Equal(new Size(800, 600), read.View.FormSize);
            Assert.Equal(new Point(5, 6), read.View.FormLocation);
            // The font is checked through its family name, size and italic flag.
            Assert.Equal(("Liberation Mono", 12f, true), (read.View.PrvFont.FontFamily.Name, read.View.PrvFont.SizeInPoints, read.View.PrvFont.Italic));
            Assert.Equal("/tmp/in", read.View.OpenFileDirectory);
            Assert.Equal(4, read.Print.NX);
            Assert.True(read.Print.EnableNormalizedPoint);
            Assert.False(read.Print.EnableMasterPoint);
            // Assert.Same requires the reader to return the shared static sort key and not a new
            // object.
            Assert.Same(CPrvEnt.CSortKey.TableOfFinalRound, read.Print.PrvEntSortKey);
            Assert.Equal("IPAGothic", read.Print.PersonalGuidePrintParam.RoundFontFamilyName);
            Assert.False(read.Print.PageSettings.Landscape);
            Assert.Equal(new Size(500, 700), read.Print.PreviewSize);
        }
    }
}
