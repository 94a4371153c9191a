namespace Dalviria.Altalio
{
    public enum EnSeat : int
    {
        None,
        North,
        East,
        South,
        West
    };

    /// <summary>
    /// How a round's VP is set: None from its points, Direct as given, which clears the points.
    /// </summary>
    public enum EnVpMode : int
    {
        None,
        Direct
    };

    /// <summary>
    /// A round's VP: None (no VP), Valid, or Adjusted by a ruling.
    /// </summary>
    public enum EnVpState : int
    {
        None,
        Valid,
        Adjusted
    };
}
