/*
 * Lists the ways a score can be adjusted, as an enum paired with named values whose texts are
 * labels. None has an empty label and is also the first entry of the collection.
 */
namespace Dalviria.Altalio
{
    public enum EnPointAdjustMode : int
    {
        None,
        AveragePlus,
        Average,
        AverageMinus
    };

    /// <summary>
    /// 得点の調整: None, or an artificial adjusted score.
    /// </summary>
    public class CPointAdjustMode : CNamedValue<EnPointAdjustMode>
    {
        public static readonly CPointAdjustMode None = new CPointAdjustMode(EnPointAdjustMode.None, "");

        public static readonly CNamedValueCollection<CPointAdjustMode, EnPointAdjustMode> Collection = new CNamedValueCollection<CPointAdjustMode, EnPointAdjustMode>
        {
            None,
            new CPointAdjustMode(EnPointAdjustMode.AveragePlus, "A+"),
            new CPointAdjustMode(EnPointAdjustMode.Average, "A"),
            new CPointAdjustMode(EnPointAdjustMode.AverageMinus, "A-")
        };

        public CPointAdjustMode(EnPointAdjustMode id, string strText) : base(id, strText) { }
    }
}
