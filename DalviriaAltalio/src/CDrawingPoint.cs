using System.Drawing;

namespace Dalviria.Altalio
{
    /// <summary>
    /// Point と文字列 "X,Y" の変換
    /// </summary>
    public static class CDrawingPoint
    {
        public static string ToString(Point point)
        {
            return point.X.ToString() + "," + point.Y.ToString();
        }
        /// <summary>
        /// Reads what ToString writes; text that is not two integers gives (0, 0).
        /// </summary>
        public static Point Parse(string strPoint)
        {
            string[] astr = (strPoint ?? "").Split(',');
            int iX, iY;
            if (astr.Length != 2 || !int.TryParse(astr[0], out iX) || !int.TryParse(astr[1], out iY)) return Point.Empty;
            return new Point(iX, iY);
        }
    }
}
