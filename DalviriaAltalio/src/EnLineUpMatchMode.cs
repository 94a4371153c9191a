namespace Dalviria.Altalio
{
	/// <summary>
	/// The line up match mode of game.
	/// </summary>
	public enum EnLineUpMatchMode : int
	{
		/// <summary>
		/// Zero, so an unset line up mode defaults to full round.
		/// </summary>
		FullRound = 0,
		FirstHalf = 1,
		SecondHalf = 2,
		Triangle = 3
	};
}
