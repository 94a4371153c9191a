/*
 * Lists the victory point scales for team matches as named values labelled with their maximum.
 */
namespace Dalviria.Altalio.Common
{
    public enum EnVpScale : int
    {
        Vp20,
        Vp25,
        Vp30
    };

    /// <summary>
    /// チーム戦の VP スケール
    /// </summary>
    public class CVpScale : CNamedValue<EnVpScale>
    {
        public static readonly CNamedValueCollection<CVpScale, EnVpScale> Collection = new CNamedValueCollection<CVpScale, EnVpScale>
        {
            new CVpScale(EnVpScale.Vp20, "20VP"),
            new CVpScale(EnVpScale.Vp25, "25VP"),
            new CVpScale(EnVpScale.Vp30, "30VP")
        };

        public CVpScale(EnVpScale id, string strText) : base(id, strText) { }
    }
}
