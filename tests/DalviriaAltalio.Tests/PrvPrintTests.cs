/*
 * Runs the CFrmPrv print handlers on in-memory bitmaps instead of a printer. The sample file has
 * three entrants, and each page holds two sheets side by side. Run calls BeginPrint once, then
 * PrintPage until no pages remain. After each page it records PrintWork.PrvEntIndex and whether
 * the right half has dark pixels. The tests compare that list with and without personal guides and
 * with an unselected entrant. One test checks that page setup survives a write and a read of the
 * settings file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Dalviria.Altalio.Prv;
using Xunit;

namespace Dalviria.Altalio.Tests
{
    public class PrvPrintTests
    {
        private readonly CFrmPrv m_form;

        public PrvPrintTests()
        {
            CFrmPrv.ApplicationDataFolder = TestHelper.NewFolder();
            CFrmPrv.AppData = new CAppData();
            // NX 2 by NY 1 places two sheets across one row, so each page has a left half and a
            // right half to test for ink.
            CFrmPrv.AppData.Print.NX = 2;
            CFrmPrv.AppData.Print.NY = 1;
            CFrmPrv.AppData.Print.PerPerson = true;
            string strFile = Path.Combine(CFrmPrv.ApplicationDataFolder, "prv.xml");
            PrvSample.Make().WriteFile(strFile);
            m_form = new CFrmPrv(new[] { strFile });
        }

        /// <summary>
        /// Prints a run on bitmaps; per page, the entrants printed so far and whether the right
        /// half of the page has ink.
        /// </summary>
        private List<(int, bool)> Run()
        {
            List<(int, bool)> pages = new List<(int, bool)>();
            // BeginPrint runs once before the first page, as a real print run would call it.
            m_form.printDocument_BeginPrint(null, new PrintEventArgs());
            bool bMore = true;
            // The cap of 20 pages ends the loop even if HasMorePages never becomes false.
            while (bMore && pages.Count < 20)
            {
                using (Bitmap bmp = new Bitmap(1100, 850))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The margin area is 1000 by 750 at offset 50, inside a page of 1100 by 850;
                    // its middle is at x = 550.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 1000, 750), new Rectangle(0, 0, 1100, 850), null);
                    m_form.printDocument_PrintPage(null, e);
                    bMore = e.HasMorePages;
                    bool bInk = false;
                    // Every second pixel from x 580 to 1038 and from y 60 to 788 is checked, all
                    // to the right of the middle at 550; a brightness below 0.5 counts as ink, and
                    // the scan stops at the first hit.
                    for (int iX = 580; iX < 1040 && !bInk; iX += 2)
                        for (int iY = 60; iY < 790 && !bInk; iY += 2)
                            bInk = bmp.GetPixel(iX, iY).GetBrightness() < 0.5f;
                    // The index is read after the page is printed, so it counts the entrants
                    // finished so far.
                    pages.Add((m_form.PrintWork.PrvEntIndex, bInk));
                }
            }
            return pages;
        }

        [Fact]
        public void EachEntrantPrintsTwiceTwoSheetsAPage()
        {
            CFrmPrv.AppData.Print.EnablePersonalGuide = false;
            // There are three pages, each with ink on both halves, and the index moves on by one
            // entrant per page.
            Assert.Equal(new[] { (1, true), (2, true), (3, true) }, Run());
        }

        [Fact]
        public void PersonalGuideStandsBesideItsSheet()
        {
            CFrmPrv.AppData.Print.EnablePersonalGuide = true;
            CFrmPrv.AppData.Print.EnableBorder = false;
            // N1 has a guide, N2 and E1 have none.
            Assert.Equal(new[] { (0, true), (1, true), (1, false), (2, false), (2, false), (3, false) }, Run());
        }

        [Fact]
        public void UnselectedEntrantIsNotPrinted()
        {
            CFrmPrv.AppData.Print.EnablePersonalGuide = false;
            m_form.Prv.PrvEntList[1].Selected = false;
            // When N2 is unselected, the run ends after two pages.
            Assert.Equal(new[] { (1, true), (2, true) }, Run());
        }

        [Fact]
        public void PageSetupIsKeptInViewFile()
        {
            // PageSettings is changed in place and then written; a new CAppData, reading from the
            // same folder, must return the same values.
            CPageSettingsData data = CFrmPrv.AppData.Print.PageSettings;
            data.Landscape = false;
            data.PaperSize = new PaperSize("A5", 583, 827);
            data.Margins = new Margins(40, 50, 60, 70);
            CFrmPrv.AppData.WriteFile();

            CAppData read = new CAppData();
            string strMessage;
            Assert.True(read.ReadFile(out strMessage), strMessage);
            CPageSettingsData readData = read.Print.PageSettings;
            Assert.False(readData.Landscape);
            // The paper size is compared by name, width and height together.
            Assert.Equal(("A5", 583, 827), (readData.PaperSize.PaperName, readData.PaperSize.Width, readData.PaperSize.Height));
            Assert.Equal(new Margins(40, 50, 60, 70), readData.Margins);
        }
    }
}
