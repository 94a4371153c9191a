/*
 * Lists the tournament kinds as an enum paired with named values that carry Japanese display
 * labels, all gathered into one collection.
 */
namespace Dalviria.Altalio
{
    public enum EnTnmType : int
    {
        Individual,
        Pairs,
        Team,
        BAM,
        SwissTeam
    };

    /// <summary>
    /// 試合種別
    /// </summary>
    public class CTnmType : CNamedValue<EnTnmType>
    {
        public static readonly CNamedValueCollection<CTnmType, EnTnmType> Collection = new CNamedValueCollection<CTnmType, EnTnmType>
        {
            new CTnmType(EnTnmType.Individual, "個人戦"),
            new CTnmType(EnTnmType.Pairs, "ペア戦"),
            new CTnmType(EnTnmType.Team, "チーム戦"),
            new CTnmType(EnTnmType.BAM, "BAM"),
            new CTnmType(EnTnmType.SwissTeam, "スイスチーム戦")
        };

        public CTnmType(EnTnmType id, string strText) : base(id, strText) { }
    }
}
