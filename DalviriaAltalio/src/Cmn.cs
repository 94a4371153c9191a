using System;
using System.Globalization;
using System.Text;

namespace Dalviria.Altalio
{
    /// <summary>
    /// 共通の定数と関数
    /// </summary>
    public static class Cmn
    {
        /// <summary>
        /// アプリケーションデータの設定
        /// </summary>
        public class AppDataAU
        {
            /// <summary>
            /// The encoding of the XML files the programs write.
            /// </summary>
            public static Encoding TextFileEncoding = Encoding.UTF8;
        }

        private const string DateFormat = "yyyy/MM/dd";

        /// <summary>
        /// 日付を yyyy/MM/dd の文字列にする
        /// </summary>
        public static string DateTimeToShortDateString(DateTime date)
        {
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DateTimeToShortDateString の文字列を日付に戻す; other text throws FormatException.
        /// </summary>
        public static DateTime ParseDate(string strDate)
        {
            return DateTime.ParseExact(strDate, DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Points are held in hundredths: 1250 gives "12.50", -300 gives "-3.00". Every unit
        /// shows two decimals, so the unit changes nothing in the text.
        /// </summary>
        public static string PointToString(int iPoint, CPointUnit unit)
        {
            return (iPoint / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// a × b / c rounded to the nearest, halves away from zero.
        /// </summary>
        public static int Factorize(int a, int b, int c)
        {
            return (int)Math.Round((decimal)a * b / c, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// "N12" for north-south, "E3" for east-west, "7" otherwise.
        /// </summary>
        public static string GenerateTableSideCompetitorIdString(EnTableSide tableSide, int iCompetitorId)
        {
            switch (tableSide)
            {
                case EnTableSide.NS: return "N" + iCompetitorId.ToString();
                case EnTableSide.EW: return "E" + iCompetitorId.ToString();
                default: return iCompetitorId.ToString();
            }
        }

        /// <summary>
        /// "12A" gives (12, "A"); text with no leading number gives (0, the whole text).
        /// </summary>
        public static (int, string) SplitIntegerAndString(string strValue)
        {
            strValue = strValue ?? "";
            int iLength = 0;
            while (iLength < strValue.Length && iLength < 9 && char.IsDigit(strValue[iLength])) iLength++;
            int iNumber = iLength > 0 ? int.Parse(strValue.Substring(0, iLength)) : 0;
            return (iNumber, strValue.Substring(iLength));
        }

        public static void swap<T>(ref T x, ref T y)
        {
            T t = x;
            x = y;
            y = t;
        }

        /// <summary>
        /// Both valid: the order of x and y; only one valid: the one with a value first; neither:
        /// equal. bReverseOrder turns the result round.
        /// </summary>
        public static int CompareResult(bool bValidX, bool bValidY, int iX, int iY, bool bReverseOrder)
        {
            int iResult;
            if (bValidX && bValidY) iResult = iX.CompareTo(iY);
            else if (bValidX) iResult = -1;
            else if (bValidY) iResult = 1;
            else iResult = 0;
            return bReverseOrder ? -iResult : iResult;
        }

        /// <summary>
        /// How many of the last n decimal digits are 0 in every value: {1250, 300} with n 2 gives 1;
        /// no values give n.
        /// </summary>
        public static int CheckNDigits(int[] aiValue, int n)
        {
            int iDivisor = 1;
            for (int i = 0; i < n; i++)
            {
                iDivisor *= 10;
                foreach (int iValue in aiValue)
                {
                    if (iValue % iDivisor != 0) return i;
                }
            }
            return n;
        }
    }
}
