/*
 * Lists the units in which points are shown, each as a static named value with its display label,
 * gathered into one collection in enum order. CScoringType refers to these same instances.
 */
namespace Dalviria.Altalio
{
    public enum EnPointUnit : int
    {
        MP,
        MPp,
        Imp,
        ImpImp,
        Tp,
        Vp
    };

    /// <summary>
    /// 得点の単位
    /// </summary>
    public class CPointUnit : CNamedValue<EnPointUnit>
    {
        /// <summary>
        /// The field name is Mp while the enum member is MP.
        /// </summary>
        public static readonly CPointUnit Mp = new CPointUnit(EnPointUnit.MP, "MP");
        public static readonly CPointUnit MPp = new CPointUnit(EnPointUnit.MPp, "MP[%]");
        public static readonly CPointUnit Imp = new CPointUnit(EnPointUnit.Imp, "IMP");
        public static readonly CPointUnit ImpImp = new CPointUnit(EnPointUnit.ImpImp, "IMP(クロス)");
        public static readonly CPointUnit Tp = new CPointUnit(EnPointUnit.Tp, "TP");
        public static readonly CPointUnit Vp = new CPointUnit(EnPointUnit.Vp, "VP");

        public static readonly CNamedValueCollection<CPointUnit, EnPointUnit> Collection = new CNamedValueCollection<CPointUnit, EnPointUnit>
        {
            Mp, MPp, Imp, ImpImp, Tp, Vp
        };

        public CPointUnit(EnPointUnit id, string strText) : base(id, strText) { }
    }
}
