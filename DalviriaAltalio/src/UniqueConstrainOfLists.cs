using System.Collections;

using Dalviria.Cmn;
using Dalviria.Altalio;

namespace Dalviria.Altalio
{
	/// <summary>
	/// Logical session list. Used to access the information of all sessions
	/// that are possibly being used in a match.
	/// </summary>
	public class CSessionList : System.Collections.ArrayList 
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CSessionList() {}

		/// <summary>
		/// The element of the specified index.
		/// </summary>
		public new CSession this[int i]  
		{get {return (CSession)base[i];}} 
	}

	/// <summary>
	/// Logical scoring field list. Used to access the information of all scoring
	/// fields that are possibly being used in a match.
	/// </summary>
	public class CScoringFieldList : System.Collections.ArrayList
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CScoringFieldList() {}

		/// <summary>
		/// The element of the specified index.
		/// </summary>
		public new CScoringField this[int i] 
		{get {return (CScoringField)base[i];}}	
	}

	/// <summary>
	/// Logical overall ranking column list. Used to access the information of 
	/// all overall ranking columns that are possibly being used in a match.
	/// </summary>
	public class COverallRankingFieldList : System.Collections.ArrayList
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public COverallRankingFieldList() {}

		/// <summary>
		/// The element of the specified index.
		/// </summary>
		public new COverallRankingField this[int i] 
		{get {return (COverallRankingField)base[i];}}	
	}	
}
