namespace Dalviria.Altalio
{
    /// <summary>
    /// カードの文字列形式
    /// </summary>
    public enum CardStrType : int
    {
        /// <summary>
        /// Suit and rank in letters, e.g. "SA", "HT".
        /// </summary>
        X
    };

    /// <summary>
    /// カード
    /// </summary>
    public class CCard
    {
        private const string Suits = "SHDC";
        private const string Ranks = "AKQJT98765432";

        private readonly char m_chSuit;
        private readonly char m_chRank;

        private CCard(char chSuit, char chRank)
        {
            m_chSuit = chSuit;
            m_chRank = chRank;
        }

        /// <summary>
        /// Reads what ToStringWithSuit(CardStrType.X) writes; null or empty text gives null, other
        /// text throws FormatException.
        /// </summary>
        public static CCard Parse(string strCard)
        {
            if (string.IsNullOrEmpty(strCard)) return null;
            string str = strCard.ToUpperInvariant();
            if (str.Length != 2 || Suits.IndexOf(str[0]) < 0 || Ranks.IndexOf(str[1]) < 0)
                throw new System.FormatException("\"" + strCard + "\" is not a card.");
            return new CCard(str[0], str[1]);
        }

        public string ToStringWithSuit(CardStrType cardStrType)
        {
            return new string(new[] { m_chSuit, m_chRank });
        }
    }
}
