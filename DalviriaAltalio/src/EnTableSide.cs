namespace Dalviria.Altalio
{
    /// <summary>
    /// The table side. Total, NS and EW index per-side arrays.
    /// </summary>
    public enum EnTableSide : int
    {
        /// <summary>
        /// A round's or board's unset side.
        /// </summary>
        None = -1,
        Total = 0,
        NS = 1,
        EW = 2,
        /// <summary>
        /// An entrant with no side shares Total's slot.
        /// </summary>
        Unspecified = Total,
        NorthSouth = NS,
        EastWest = EW
    };
}
