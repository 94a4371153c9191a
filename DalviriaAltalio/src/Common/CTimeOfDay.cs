/*
 * Lists the times of day a session can take place, as named values; None has an empty label and
 * comes first in the collection.
 */
namespace Dalviria.Altalio.Common
{
    public enum EnTimeOfDay : int
    {
        None,
        Morning,
        Afternoon,
        Evening
    };

    /// <summary>
    /// セッションの時間帯
    /// </summary>
    public class CTimeOfDay : CNamedValue<EnTimeOfDay>
    {
        public static readonly CTimeOfDay None = new CTimeOfDay(EnTimeOfDay.None, "");

        public static readonly CNamedValueCollection<CTimeOfDay, EnTimeOfDay> Collection = new CNamedValueCollection<CTimeOfDay, EnTimeOfDay>
        {
            None,
            new CTimeOfDay(EnTimeOfDay.Morning, "午前"),
            new CTimeOfDay(EnTimeOfDay.Afternoon, "午後"),
            new CTimeOfDay(EnTimeOfDay.Evening, "夜")
        };

        public CTimeOfDay(EnTimeOfDay id, string strText) : base(id, strText) { }
    }
}
