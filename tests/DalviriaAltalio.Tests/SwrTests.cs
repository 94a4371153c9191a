/*
 * Checks the Swr form's CAppData settings. Pair and team print settings are stored apart and
 * survive a write and read, a file with the wrong root fails with its path in the message, and the
 * print dialog changes settings only on OK. The constructor points the static
 * ApplicationDataFolder at a fresh folder before each test, since xUnit builds a new instance for
 * each one.
 */
using System.Drawing;
using System.IO;
using Dalviria.Altalio.Swr;
using Xunit;

namespace Dalviria.Altalio.Tests
{
    public class SwrTests
    {
        public SwrTests()
        {
            CFrmSwr.ApplicationDataFolder = TestHelper.NewFolder();
        }

        [Fact]
        public void SettingsWrittenAreReadBackWithPairAndTeamApart()
        {
            CAppData appData = new CAppData();
            appData.View.FormSize = new Size(640, 400);
            appData.View.FormLocation = new Point(12, 34);
            appData.PairPrint.TitleFont = new Font("Liberation Serif", 14f, FontStyle.Bold);
            appData.PairPrint.EnableImp = true;
            appData.PairPrint.NCompetitorsPerPage = 30;
            appData.TeamPrint.PageSettings.Landscape = false;
            appData.TeamPrint.PreviewSize = new Size(300, 500);
            appData.WriteFile();

            CAppData read = new CAppData();
            string strMessage;
            Assert.True(read.ReadFile(out strMessage), strMessage);
            Assert.Equal(new Size(640, 400), read.View.FormSize);
            Assert.Equal(new Point(12, 34), read.View.FormLocation);
            Assert.Equal("Liberation Serif", read.PairPrint.TitleFont.FontFamily.Name);
            Assert.Equal(14f, read.PairPrint.TitleFont.SizeInPoints);
            Assert.True(read.PairPrint.TitleFont.Bold);
            Assert.True(read.PairPrint.EnableImp);
            Assert.False(read.TeamPrint.EnableImp);
            Assert.Equal(30, read.PairPrint.NCompetitorsPerPage);
            Assert.Equal(20, read.TeamPrint.NCompetitorsPerPage);
            Assert.True(read.PairPrint.PageSettings.Landscape);
            Assert.False(read.TeamPrint.PageSettings.Landscape);
            Assert.Equal(new Size(300, 500), read.TeamPrint.PreviewSize);
        }

        [Fact]
        public void WrongRootGivesFalseAndMessageWithPath()
        {
            // The settings file is SwrView.xml in the data folder; a PrvView root there must make
            // ReadFile fail.
            string strPath = Path.Combine(CFrmSwr.ApplicationDataFolder, "SwrView.xml");
            File.WriteAllText(strPath, "<PrvView><View/></PrvView>");

            string strMessage;
            Assert.False(new CAppData().ReadFile(out strMessage));
            Assert.StartsWith(strPath + "\n", strMessage);
        }

        [Fact]
        public void PrintParamDialogOkStoresChangeAndCancelKeepsIt()
        {
            CAppData appData = new CAppData();
            TestHelper.WhenShown<CFrmPrintParam>(dlg =>
            {
                dlg.EnableImp = true;
                dlg.AcceptButton.PerformClick();
            }, () => CFrmSwr.EditPrintParam(appData.TeamPrint, false));
            Assert.True(appData.TeamPrint.EnableImp);
            Assert.False(appData.PairPrint.EnableImp);

            TestHelper.WhenShown<CFrmPrintParam>(dlg =>
            {
                dlg.EnableImp = false;
                dlg.CancelButton.PerformClick();
            }, () => CFrmSwr.EditPrintParam(appData.TeamPrint, false));
            Assert.True(appData.TeamPrint.EnableImp);
        }
    }
}
