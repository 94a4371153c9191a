/*
 * Lists the scoring methods, each pairing the unit of board points with the unit of session
 * points. Most use one unit for both; MatchPointPercentage scores boards in MP but sessions in
 * MP[%], and VictoryPoint scores boards in IMP and sessions in VP. The units are the shared
 * instances from CPointUnit.
 */
namespace Dalviria.Altalio
{
    public enum EnScoringType : int
    {
        MatchPoint,
        MatchPointPercentage,
        ButlerImp,
        CrossImp,
        TotalPoint,
        VictoryPoint
    };

    /// <summary>
    /// 採点方法: the unit of board points paired with the unit of session points.
    /// </summary>
    public class CScoringType : CNamedValue<EnScoringType>
    {
        /// <summary>
        /// Both units are fixed by the constructor and cannot change later.
        /// </summary>
        public readonly CPointUnit BoardPointUnit;
        public readonly CPointUnit SessionPointUnit;

        public static readonly CNamedValueCollection<CScoringType, EnScoringType> Collection = new CNamedValueCollection<CScoringType, EnScoringType>
        {
            new CScoringType(EnScoringType.MatchPoint, "マッチポイント", CPointUnit.Mp, CPointUnit.Mp),
            new CScoringType(EnScoringType.MatchPointPercentage, "マッチポイント(%)", CPointUnit.Mp, CPointUnit.MPp),
            new CScoringType(EnScoringType.ButlerImp, "バトラー", CPointUnit.Imp, CPointUnit.Imp),
            new CScoringType(EnScoringType.CrossImp, "クロスIMP", CPointUnit.ImpImp, CPointUnit.ImpImp),
            new CScoringType(EnScoringType.TotalPoint, "トータルポイント", CPointUnit.Tp, CPointUnit.Tp),
            new CScoringType(EnScoringType.VictoryPoint, "ビクトリーポイント", CPointUnit.Imp, CPointUnit.Vp)
        };

        public CScoringType(EnScoringType id, string strText, CPointUnit boardPointUnit, CPointUnit sessionPointUnit) : base(id, strText)
        {
            this.BoardPointUnit = boardPointUnit;
            this.SessionPointUnit = sessionPointUnit;
        }
    }
}
