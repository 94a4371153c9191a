/*
 * Finds the installed font families whose glyphs all share one width, by drawing nothing and only
 * measuring a narrow and a wide test string for each family on a throwaway 1×1 bitmap graphics.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Dalviria.Altalio
{
    /// <summary>
    /// フォントの判定
    /// </summary>
    public static class CCheckFont
    {
        /// <summary>
        /// The installed families whose characters all have one width ("i" as wide as "W").
        /// </summary>
        public static FontFamily[] FixedPitchFamilies
        {
            // Each read enumerates and measures every installed family again; nothing is cached.
            get
            {
                List<FontFamily> families = new List<FontFamily>();
                using (Bitmap bmp = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    foreach (FontFamily ff in FontFamily.Families)
                    {
                        // new Font(ff, 20f) asks for the regular style, so families lacking it are
                        // skipped rather than allowed to throw.
                        if (!ff.IsStyleAvailable(FontStyle.Regular)) continue;
                        using (Font font = new Font(ff, 20f))
                        {
                            // GenericTypographic drops the layout padding, so the two widths
                            // compare glyph advances only.
                            float fNarrow = g.MeasureString("iiiii", font, PointF.Empty, StringFormat.GenericTypographic).Width;
                            float fWide = g.MeasureString("WWWWW", font, PointF.Empty, StringFormat.GenericTypographic).Width;
                            // Five glyphs each make small per-glyph gaps add up; e.g. 60.0 against
                            // 60.3 passes (gap 0.3), 30 against 90 fails. A zero narrow width is
                            // never accepted.
                            if (fNarrow > 0 && System.Math.Abs(fNarrow - fWide) < 0.5f) families.Add(ff);
                        }
                    }
                }
                return families.ToArray();
            }
        }
    }
}
