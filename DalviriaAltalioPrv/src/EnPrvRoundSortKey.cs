namespace Dalviria.Altalio.Prv
{
	/// <summary>
	/// The keys CPrvRoundComparer sorts rounds by.
	/// </summary>
	public enum EnPrvRoundSortKey
	{
		Board,
		Round
	};
}
