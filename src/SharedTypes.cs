/*
 * Declares shared data shapes with no behaviour: a global static hashtable holder, a callback
 * signature taking one string, a value type pairing letters with a code, and a large value type
 * mixing whole-puzzle settings with per-cell and per-direction fields.
 */
using System;
using System.Collections;
using System.Windows.Forms;

 internal class StringCache
   {
      /// <summary>
      /// Static and not initialized here, so it holds null until something assigns it.
      /// </summary>
      internal static Hashtable Table;
   }

namespace Savanna
{
   public delegate void FileToLoad(string fil);

   /// <summary>
   /// As a struct, each assignment copies it, so editing a copy leaves the original unchanged.
   /// </summary>
   public struct LetterCode
   {
		public String Letter;
		public string solutionLetter;
		public String Code;
   }

   /// <summary>
   /// Each assignment or by-value pass copies every field, so changes to a local copy or a foreach
   /// variable don't reach the stored value.
   /// </summary>
   public struct TheGrid
   {
		public int PuzzleNum;
		public bool PuzzleOpen;
		public String Version;
		public String Password;
		public String Key;
		public String PuzzleTitle;
		public String PuzzleAuthor;
		public String PuzzleDesc;
		public int numRows;
		public int numCols;
		public int ClueCol;
		public int ClueRow;
		public int ClueNum;
		public String ClueEntryType;
		public Boolean Mirror;
		public int numOfClues;
		public Boolean IsAcross;
		public Boolean IsDown;
		public Boolean IsBlock;
		public Boolean IsLetter;
		/// <summary>
		/// Letter and solutionLetter are char here but strings in LetterCode, so moving values
		/// between them needs a conversion.
		/// </summary>
		public char Letter;
		public String Code;
		public char solutionLetter;
		public String AcrossWord;
		public String DownWord;
		public String AcrossClue;
		public String DownClue;
		/// <summary>
		/// The eight direction counts follow the same order as the Solved flags and Word strings
		/// below.
		/// </summary>
		public int ForwardEast;
		public int ForwardSouthEast;
		public int ForwardSouth;
		public int ForwardSouthWest;
		public int BackwardWest;
		public int BackwardNorthWest;
		public int BackwardNorth;
		public int BackwardNorthEast;
		public Boolean ForwardEastSolved;
		public Boolean ForwardSouthEastSolved;
		public Boolean ForwardSouthSolved;
		public Boolean ForwardSouthWestSolved;
		public Boolean BackwardWestSolved;
		public Boolean BackwardNorthWestSolved;
		public Boolean BackwardNorthSolved;
		public Boolean BackwardNorthEastSolved;
		public String WordForwardEast;
		public String WordForwardSouthEast;
		public String WordForwardSouth;
		public String WordForwardSouthWest;
		public String WordBackwardWest;
		public String WordBackwardNorthWest;
		public String WordBackwardNorth;
		public String WordBackwardNorthEast;
   }
}
