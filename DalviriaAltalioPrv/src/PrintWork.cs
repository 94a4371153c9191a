using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Dalviria.Altalio.Prv
{
	public class CPrintWork
	{
		private bool    m_bPreview;
		
		public bool     SinglePage;             // Print only one page
		
		public CPrv               PrintPrv;       // Define the information for print preview.
		public CAppData.CPrint    OptionPrint;    // Save a copy of the print option in the general data

		public Font     TitleFont;              // Print font
		public Font     ScoreFont;              // Print font
		public float    TitleHeight;
		public float    ScoreHeight; 
		public float	TitleYOffset;
		public float	ScoreYOffset;

		public int      Page;                   // To count the page number being printed, lower left corner
		public int      PrintCopies;            // To count the print copies
		public int      PrvEntIndex;            // Used to point to next print entry 

		public int      MaxNBoards;             // Max number of boards to be show in a page
		public int      NTitleLine;             // Number of title lines output on a page
		public int      NScoreLine;             // Number of data lines output on a page to cover all NEntries
		public string   ScoreHeader;            // Points to the data lines and header
		public bool	    HasMasterPoint;		    // Member master point is available
		public bool	    HasPrvEntMessage;	    // Preview entrant message is avaialble
		public bool	    HasPersonalGuide;	    // Guide is avaialble
		public bool     SumLine;                // Sum line exists
		public bool     SessionResultValid;     // For all the boards in the session has result
		public int      NFooterLine;            

		public RectangleF[,]  RectCell;         // Define the rectangle for actual printing string in cells
		public RectangleF[,]  RectBorder;       // Define the rectangle of borders surrounding each cell
		public RectangleF[,]  RectInner;        // Define the rectangle of interior borders
        
		public CFrmPrv  FrmPrv;                 // For use the functions and data in the print preview dialog

		public string 	PgHeaderText0;
		public string 	PgHeaderText1;
		public string 	PgHeaderText2;
		public string 	PgHeaderText3;

		// **********************
		// Constructor
		// **********************
		public CPrintWork(CFrmPrv frmPrv)
		{
			FrmPrv = frmPrv;
			Preview = false;
			SinglePage = false;
			PrintPrv = null;
			SumLine = false;

			// Holds the same options object as the application data, so edits made through either
			// reference are seen by both.
			OptionPrint = CFrmPrv.AppData.Print;	// Note: changes in the option are effective as long as the form is not closed
			PgHeaderText0 = PgHeaderText1 = PgHeaderText2 = PgHeaderText3 = string.Empty;
			// Also called before each new print or preview run, so numbering restarts at page 1
			// with the first entrant and no copies counted.
			InitPointers();	
		}
		public void InitPointers()
		{
			Page = 1;
			PrvEntIndex = 0;
			PrintCopies = 0;
		}

		// **********************
		// Determine how many copies should be printed per entrant,
		// depending on the tournament type and whether one copy
		// per person is requested.
		// **********************
		public int CopiesPerEntrant
		{
			get 
			{
				// Copy count depends only on the tournament type and the per-person option. Throws
				// if PrintPrv is null, which it is right after construction, so PrintPrv must be
				// set before this is read.
				switch (PrintPrv.TnmType.Id)
				{
					case EnTnmType.Individual:
						return 1;
					case EnTnmType.Pairs:
					case EnTnmType.Team:
						return OptionPrint.PerPerson ? 2 : 1;
					case EnTnmType.BAM:
					case EnTnmType.SwissTeam:
						// These types get twice the pair count, e.g. 2 per entrant normally and 4
						// with PerPerson set.
						return OptionPrint.PerPerson ? 4 : 2;
					// Any other tournament type is treated like Pairs and Team: 1 copy, or 2 per
					// person.
					default:
						return OptionPrint.PerPerson ? 2 : 1;
				}
			} 
		}

		public bool Preview
		{
			get {return m_bPreview;}
			set {m_bPreview = value;}
		}
	}

    // ***************************************************
    //    Print entrant list class
    // ***************************************************
    public class CPrvEntList : ArrayList
    {
      public CPrvEntList() {}
       /// <summary>
       /// Read-only typed indexer; it hides the ArrayList indexer, so storing items goes through
       /// Add. Throws InvalidCastException if a non-CPrvEnt was added.
       /// </summary>
       public CPrvEnt this[int i]
       {
            get { return (CPrvEnt)base[i]; }
       }
       public CPrvEntList SelectedEntrants
       {
           get 
           {
               CPrvEntList ents = new CPrvEntList();
               foreach (CPrvEnt ent in this)
                    if (ent.Selected)
                        ents.Add(ent);

               return ents;
           }
       }
   }

    public class CPrvRoundList : ArrayList
    {
      public CPrvRoundList() {}
      public CPrvRound this[int i]
      {
            get { return (CPrvRound)base[i]; }
       }
   }
    // *************************************************************
    //  Board list
    // *************************************************************
    public class CPrvBoardList : ArrayList
    {
      public CPrvBoardList() {}
      public CPrvBoard this[int i]
      {
          get { return (CPrvBoard)base[i]; }
      }
      /// <summary>
      /// Counts boards whose team point result is valid; 0 for an empty list.
      /// </summary>
      public int NBoardsOfTeamPointValid
      {
          get
          {
              int nBoards = 0;
              foreach (CPrvBoard b in this)
                  if (b.TeamPointValid)
                      nBoards++;

              return nBoards;
          }
      }        
      /// <summary>
      /// Counts boards whose point result is valid, independent of the team point count.
      /// </summary>
      public int NBoardsOfPointValid
      {
          get{
              int nBoards = 0;
              foreach (CPrvBoard b in this)
                  if (b.PointValid)
                      nBoards++;

              return nBoards;
          }
      }        
   }
}
