/*
 * Exercises CFrmPrv on a sample file with three entrants, N1, N2 and E1. xUnit builds a new
 * instance for each test, so each test gets its own folder, a new CAppData and a new prv.xml. The
 * tests cover list order, open and save, check boxes and sorting. They also cover the print
 * parameter dialog and the personal guide dialog. Dialogs are driven through TestHelper.WhenShown
 * while the menu handler opens them modally.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalviria.Altalio.Prv;
using Xunit;

namespace Dalviria.Altalio.Tests
{
    public class PrvFormTests
    {
        private readonly string m_strFolder = TestHelper.NewFolder();
        private readonly string m_strFile;

        public PrvFormTests()
        {
            // ApplicationDataFolder and AppData are static and shared by every form, so they must
            // be reset before any form is built, or settings would carry over from one test to the
            // next.
            CFrmPrv.ApplicationDataFolder = m_strFolder;
            CFrmPrv.AppData = new CAppData();
            m_strFile = Path.Combine(m_strFolder, "prv.xml");
            PrvSample.Make().WriteFile(m_strFile);
        }

        private static CheckedListBox EntrantList(Control control)
        {
            // Searches depth first for the first CheckedListBox among the nested controls, so the
            // test need not know where the list sits; it gives null if there is none.
            return control as CheckedListBox ?? control.Controls.Cast<Control>().Select(EntrantList).FirstOrDefault(c => c != null);
        }

        private static string[] Listed(CFrmPrv form)
        {
            return EntrantList(form).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void StartedOnAFileListsEntrantsInTheChosenOrder()
        {
            // The sort key is set before the form is built, so the first listing already uses
            // descending order: E1, N2, N1.
            CFrmPrv.AppData.Print.PrvEntSortKey = CPrvEnt.CSortKey.CompetitorIdDescending;
            using (CFrmPrv form = new CFrmPrv(new[] { m_strFile }))
            {
                Assert.Equal(new[] { "E1 鈴木・高橋", "N2 伊藤・渡辺", "N1 山田・佐藤" }, Listed(form));
                // Index 2 is N1 after the sort, which shows that PrvEntList itself is reordered
                // and not only the displayed list.
                CPrvEnt n1 = form.Prv.PrvEntList[2];
                Assert.Equal(new[] { 1, 2 }, n1.PrvRoundList[0].PrvBoardList.Select(b => b.Board));
                Assert.Equal("山田  *佐藤", CFrmPrv.GetTitleLines(n1)[3]);
            }
        }

        [Fact]
        public void OpenReplacesTheListAndSaveAsWritesWhatReadsBack()
        {
            // With an empty argument array the form starts with no file loaded, so the entrants
            // come only from ReadPrvFile.
            using (CFrmPrv form = new CFrmPrv(new string[0]))
            {
                string strMessage;
                Assert.True(form.ReadPrvFile(m_strFile, out strMessage));
                Assert.Equal(3, Listed(form).Length);

                // N1, the first entrant, is removed from the model before saving, so reading the
                // file back should give only N2 and E1, in that order.
                form.Prv.PrvEntList.RemoveAt(0);
                string strSaved = Path.Combine(m_strFolder, "out", "saved.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(strSaved));
                form.SavePrvFile(strSaved);
                // Saving records the folder of the written file in AppData.View.SaveFileDirectory.
                Assert.Equal(Path.GetDirectoryName(strSaved), CFrmPrv.AppData.View.SaveFileDirectory);
                Assert.True(form.ReadPrvFile(strSaved, out strMessage));
                Assert.Equal(new[] { "N2 伊藤・渡辺", "E1 鈴木・高橋" }, Listed(form));
                Assert.Equal(new[] { "N2", "E1" }, form.Prv.PrvEntList.Select(e => e.ToString()));

                // A missing file returns false with a "does not exist" message and also empties
                // the list; the entrants read before are not kept.
                Assert.False(form.ReadPrvFile(Path.Combine(m_strFolder, "none.xml"), out strMessage));
                Assert.Contains("が存在しません", strMessage);
                Assert.Empty(Listed(form));
            }
        }

        [Fact]
        public void UncheckingClearsSelectedAndSortKeyReordersTheList()
        {
            using (CFrmPrv form = new CFrmPrv(new[] { m_strFile }))
            {
                // Unchecking row 1 clears Selected on the entrant at index 1 only; the other two
                // stay true.
                EntrantList(form).SetItemChecked(1, false);
                Assert.Equal(new[] { true, false, true }, form.Prv.PrvEntList.Select(e => e.Selected));

                // The handler is called directly with a menu item whose Tag holds the key.
                // Assert.Same then shows that the key object is stored unchanged.
                form.mnuSortKey_Click(new ToolStripMenuItem { Tag = CPrvEnt.CSortKey.CompetitorIdDescending }, null);
                Assert.Same(CPrvEnt.CSortKey.CompetitorIdDescending, CFrmPrv.AppData.Print.PrvEntSortKey);
                Assert.Equal(new[] { "E1 鈴木・高橋", "N2 伊藤・渡辺", "N1 山田・佐藤" }, Listed(form));
                // N2 is at index 1 both before and after the sort, so its cleared check shows that
                // the check state stays with the entrant through reordering.
                Assert.False(EntrantList(form).GetItemChecked(1));
            }
        }

        [Fact]
        public void PrintParamNeedsEvenColumnsForPersonalGuides()
        {
            using (CFrmPrv form = new CFrmPrv(new[] { m_strFile }))
            {
                bool bStayedOpen = false;
                TestHelper.WhenShown<CFrmPrintParam>(dlg =>
                {
                    dlg.EnablePersonalGuide = true;
                    // With personal guides enabled, an odd NX of 3 keeps the dialog open with
                    // DialogResult None; only the even value 4 is accepted and stored.
                    dlg.NX = 3;
                    dlg.AcceptButton.PerformClick();
                    bStayedOpen = dlg.Visible && dlg.DialogResult == DialogResult.None;
                    dlg.NX = 4;
                    dlg.AcceptButton.PerformClick();
                }, () => form.mnuPrintParam_Click(null, null));
                Assert.True(bStayedOpen);
                Assert.Equal(4, CFrmPrv.AppData.Print.NX);
            }
        }

        [Fact]
        public void PersonalGuideSettingsStoreOnOkAndKeepOnCancel()
        {
            // Choose opens the dialog on this param object, sets the font family and then presses
            // OK or Cancel.
            CPersonalGuide.CPrintParam param = new CPersonalGuide.CPrintParam { RoundFontFamilyName = "Liberation Mono" };
            void Choose(string strFamily, bool bOk)
            {
                TestHelper.WhenShown<CFrmPersonalGuidePrintSettings>(dlg =>
                {
                    dlg.RoundFontFamilyName = strFamily;
                    (bOk ? dlg.AcceptButton : dlg.CancelButton).PerformClick();
                }, () => new CFrmPersonalGuidePrintSettings(param).ShowDialog());
            }
            Choose("Liberation Serif", true);
            Assert.Equal("Liberation Serif", param.RoundFontFamilyName);
            // Cancel leaves the family chosen by the earlier OK.
            Choose("Liberation Sans", false);
            Assert.Equal("Liberation Serif", param.RoundFontFamilyName);
        }
    }
}
