/*
 * Sorting comparers: rounds by first board number, or by RoundId with the first board as
 * tie-break, with values and validity handed to Cmn.CompareResult; boards by board number.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dalviria.Altalio.Prv
{
	/// <summary>
	/// Summary description for PrvRoundComparer.
	/// </summary>
	public class CPrvRoundComparer : IComparer<CPrvRound>
	{
		bool m_bReverseOrder;
		EnPrvRoundSortKey m_key;

		public CPrvRoundComparer()
		{
			m_key = EnPrvRoundSortKey.Board;
			m_bReverseOrder = false;
		}
		public CPrvRoundComparer(EnPrvRoundSortKey key)
		{
			m_key = key;
			m_bReverseOrder = false;
		}
		public CPrvRoundComparer(EnPrvRoundSortKey key, bool bReverseOrder)
		{
			m_key = key;
			m_bReverseOrder = bReverseOrder;
		}
		/// <summary>
		/// A round without boards has Board 0 and is passed as invalid. Rounds with different
		/// RoundIds are always passed as valid.
		/// </summary>
		public int Compare(CPrvRound X, CPrvRound Y)
		{
			bool bValidX = false, bValidY = false;
			int iX = 0, iY = 0;
			switch (m_key)
			{
				case EnPrvRoundSortKey.Board:
					iX = X.Board;
					bValidX = iX > 0;
					iY = Y.Board;
					bValidY = iY > 0;
					break;
				case EnPrvRoundSortKey.Round:
					if (X.RoundId != Y.RoundId)
					{
						iX = X.RoundId;
						iY = Y.RoundId;
						bValidX = bValidY = true;
					}
					else
					{
						iX = X.Board;
						bValidX = iX > 0;
						iY = Y.Board;
						bValidY = iY > 0;
					}
					break;
			}
			return Cmn.CompareResult(bValidX, bValidY, iX, iY, m_bReverseOrder);
		}
	}

	public class CPrvBoardComparer : IComparer<CPrvBoard>
	{
		public CPrvBoardComparer()
		{
		}
		public int Compare(CPrvBoard X, CPrvBoard Y)
		{
			// The difference of the board numbers, e.g. boards 3 and 7 give -4.
			return X.Board - Y.Board;
		}
	}
}
