/*
 * Reads, writes and compares a delimited crossword-search file for one puzzle slot of the static
 * mainForm.theGrid array. writeXwSearch writes a fixed header and the version text. It then writes
 * a randomly chosen delimiter, stored as three decimal digits, a block of random filler and a
 * licensee area, then the puzzle fields, a run of fields for each cell, and finally the notes.
 * openXwSearch loads the whole file into memory, recovers the delimiter into FF and walks the
 * fields with the two stripEm overloads, one finding the next delimiter and the other extracting
 * the text between two offsets. puzzleUnchanged walks the same layout but compares each field with
 * the grid instead of storing it. Both readers must set fileLength and FF before stripEm can split
 * fields correctly.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Summary description for xwsFileIO.
	/// </summary>
	public class xwsFileIO
	{
		/// <summary>
		/// Path used by the current operation; each public method overwrites it with its fName
		/// argument before opening anything.
		/// </summary>
		private string fileNameString;
		private string password;
		private mainForm parent;
		/// <summary>
		/// Assigned from the stream length in both read paths; both stripEm overloads treat it as
		/// the end of valid data, so it must be set before they run on a new buffer.
		/// </summary>
		private long fileLength; //byte count in file
		/// <summary>
		/// Shared by reading and writing: the readers open it read-only, while writeXwSearch
		/// reopens it with FileMode.Create before wrapping it in the BinaryWriter.
		/// </summary>
		private FileStream fileStreamIn = null;
		/// <summary>
		/// Created in writeXwSearch before the first outputString call, since outputString writes
		/// through its BaseStream.
		/// </summary>
		private BinaryWriter writer = null;
		private BinaryReader reader = null;
		/// <summary>
		/// Holds the first IOException message raised while writing; later failures never replace
		/// it. writeXwSearch clears it at the start and reports it once at the end.
		/// </summary>
		private string writeError = null;
		bitChar bc = new bitChar();
		/// <summary>
		/// Current field delimiter. It starts as a tab, and both readers replace it with the
		/// character whose code the file stores as three digits, e.g. "215" makes FF equal
		/// (char)215. The value stays set for later calls on the same instance.
		/// </summary>
		char FF = '\t';

		//constructor
		public xwsFileIO()
		{

		}

		//methods

		/// <summary>
		/// open an xws file for viewing crosswords.
		/// </summary>
		/// <param name="parent">pointer to mdi parent window</param>
		/// <param name="fName">name of file to open</param>
		/// <returns>0 fail, 1 success</returns>
		public int openXwSearch(mainForm parent, int currentPuzzleNum, string fName)
		{
			int l, w, n;
			int p = 0, k;
			int i, j, a1, d1, n1;
			byte s1;
			char ch1;
			string s = "1";
			string str2;
			MsgText messages = new MsgText();

			// Returns 0 after showing a message on any failure and 1 on success. Header and cell
			// values parsed before a failure remain in theGrid, while currentNumCols,
			// currentNumRows and XwdNotes change only once every cell has been read.
			fileNameString = fName;
			this.parent = parent;
			// An empty name or the untitled placeholder means no file has been chosen, so nothing
			// is opened.
			if((fileNameString == "") || (fileNameString == "[*** Untitled]"))
			{
				MessageBox.Show(messages.msg0052, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return(0);
			}
			try
			{
				// Only IOException is handled here; any other exception from File.Open reaches the
				// caller.
				fileStreamIn = File.Open(fileNameString, FileMode.Open, FileAccess.Read);
			}
			catch(IOException e)
			{
				MessageBox.Show(e.Message, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return(0);
			}
			//assign file length
			fileLength = fileStreamIn.Length;
			//initialize buffer to move data to
			byte[] bytesIn = new byte[fileLength+1];

			reader = new BinaryReader(fileStreamIn);
			s = "JmMAB0193827849332922213";
			// Cleared before parsing so that a rejected file leaves no password from an earlier
			// load; the second header field fills it below.
			mainForm.tempXwdPassword = "";		
			try
			{
				// The whole file is read in one call, and all parsing below works on offsets into
				// bytesIn rather than on the stream.
				reader.BaseStream.Read(bytesIn,0,(int) fileLength);
			}
			catch(IOException e)
			{
				MessageBox.Show(e.Message, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return(0);
			}
			// Closing the reader also closes fileStreamIn; from here on only the in-memory copy is
			// used.
			reader.Close();
			// The first 24 bytes must equal the header literal that writeXwSearch writes first;
			// any difference rejects the file.
			str2 = (stripEm(bytesIn, 0, 24)); 
			//check header
			if(s != str2)
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return(0);
			}
			s = "";
			l = 0;
			n = 42;

			// The byte at offset 25 is the value writeXwSearch stored there: 25 plus the version
			// length. a1 keeps it as the base for locating the delimiter digits. For example, a
			// five-character version gives 30, with the version's closing tab at 31 and the digits
			// at 32 to 34.
			s = stripEm(bytesIn, 25, 26);
			s1 = (byte)s[0];
			a1 = s1;
			n = 26;
			p = stripEm(bytesIn, n);
			s = stripEm(bytesIn,n,p);
			// Reads the three bytes a1+2 to a1+4, which lie just past the version's closing tab.
			// Each must be a decimal digit before the text is converted.
			s = stripEm(bytesIn, a1+2, a1 + 5);
			ch1 = s[ 0 ];
			
			if((ch1 < '0') || (ch1 > '9'))
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			ch1 = s[ 1 ];			
			if((ch1 < '0') || (ch1 > '9'))
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			ch1 = s[ 2 ];			
			if((ch1 < '0') || (ch1 > '9'))
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			// The three digits give the delimiter's character code, e.g. "215" yields 215. Every
			// later call to the one-argument stripEm splits on this character.
			k = Convert.ToInt32(s, 10);
			ch1 = (char)k;
			FF = ch1;
			// The byte after the digits is the offset writeXwSearch stored as h, which is the
			// position of the last digit: 34 in the five-character example.
			s = stripEm(bytesIn, a1 + 5, a1 + 6);
			ch1 = s[ 0 ];
			n1 = (int)ch1;			
			n = n1;
			// The random filler starts two bytes after n, after the last digit and the offset
			// byte, and holds 3140 bytes, so n + 3142 is the first byte after it. A file shorter
			// than that is rejected. With n = 34 the filler spans 36 to 3175 and p becomes 3176.
			p = n + 3142 ;
			if(fileLength < p)
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);
			}
			s = stripEm(bytesIn, n, p);
			// The next 59 bytes are the licensee area, which is passed over. p then points at the
			// delimiter that follows it (3235 in the running example), so n = p + 1 starts the
			// first field.
			n = p;
			p = n + 59 ;
			s = stripEm(bytesIn, n, p);

			n = p + 1 ;
			// Every field is read the same way: p becomes the next delimiter at or after n, the
			// text from n up to p is extracted, and n = p + 1 steps over the delimiter. The order
			// must match writeXwSearch: key, password, author, description, title, columns, rows,
			// clue count.
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			mainForm.theGrid[0,0,currentPuzzleNum].Key = s;
				
			n = p + 1;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			// The stored password goes to the static tempXwdPassword rather than into the grid
			// slot.
			mainForm.tempXwdPassword = s;

			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			mainForm.theGrid[0,0,currentPuzzleNum].PuzzleAuthor = s;

			n = p + 1;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			mainForm.theGrid[0,0,currentPuzzleNum].PuzzleDesc = s;

			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			mainForm.theGrid[0,0,currentPuzzleNum].PuzzleTitle = s;
			
			n = p + 1;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			// Only the first three characters are checked for digits. Any longer text that is not
			// numeric is rejected by Convert.ToInt16, which also throws on an empty field and on
			// values above 32767; both cases are caught as a bad file.
			if(s.Length > 0)
			{
				ch1 = s[0];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 1)
			{
				ch1 = s[1];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 2)
			{
				ch1 = s[2];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			try
			{
				i = Convert.ToInt16(s);

			}
			catch(Exception)
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			// A column count below minCols is raised to minCols. A count larger than the grid's
			// first dimension is rejected, because cells are indexed [column, row, puzzle].
			if(i < mainForm.minCols)
			{
				i = mainForm.minCols;
			}
			if(i > mainForm.theGrid.GetLength(0))
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);
			}
			mainForm.theGrid[0,0,currentPuzzleNum].numCols = i;
			
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(s.Length > 0)
			{
				ch1 = s[0];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 1)
			{
				ch1 = s[1];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 2)
			{
				ch1 = s[2];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			try
			{
				j = Convert.ToInt16(s);

			}
			catch(Exception)
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			// The row count is raised to minRows or rejected against the grid's second dimension
			// in the same way.
			if(j < mainForm.minRows)
			{
				j = mainForm.minRows;
			}	
			if(j > mainForm.theGrid.GetLength(1))
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);
			}
			mainForm.theGrid[0,0,currentPuzzleNum].numRows = j;
			
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(s.Length > 0)
			{
				ch1 = s[0];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 1)
			{
				ch1 = s[1];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			if(s.Length > 2)
			{
				ch1 = s[2];
				if((ch1 < '0') || (ch1 > '9'))
				{
					MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return (0);	
				}
			}
			try
			{
				d1 = Convert.ToInt16(s);

			}
			catch(Exception)
			{
				MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return (0);	
			}
			// The clue count is stored both in the slot and in currentNumClues; puzzleUnchanged
			// later compares against currentNumClues.
			mainForm.theGrid[0,0,currentPuzzleNum].numOfClues = d1;
			mainForm.currentNumClues = d1;
			// Must be set before the cell loop, because every cell below is indexed through
			// mainForm.currentPuzzleNum rather than the parameter.
			mainForm.currentPuzzleNum = currentPuzzleNum;

			l = 0;


			// Cells are read row by row, l over j rows and w over i columns, with 27 fields per
			// cell. These are the clue number, eight direction words, eight direction numbers,
			// eight solved flags, the letter flag and the letter. A grid of 3 columns by 2 rows
			// therefore holds 162 cell fields.
			for(; l < j; l++)
			{
				for(w = 0; w < i; w++)
				{
					// Clue number, which writeXwSearch zero-pads to three digits; it gets the same
					// digit checks and Int16 conversion as the counts.
					n = p + 1;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ClueNum = a1;
					
					// The eight direction words follow in a fixed order: forward east, south-east,
					// south, south-west, then backward west, north-west, north, north-east. Each
					// is stored as read, and two adjacent delimiters give an empty word.
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardEast = s;

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouthEast = s;

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouth = s;
						
					n = p + 1;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouthWest = s;

					n = p + 1;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardWest = s;
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorthWest = s;
					
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorth = s;
					
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorthEast = s;
					
					// Eight numbers follow in the same direction order, each checked like the
					// counts above; writeXwSearch pads them to at least two digits.
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
								
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEast = a1;

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEast = a1;
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouth = a1;
					
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWest = a1;
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWest = a1;

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}	
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWest = a1;
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}			
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorth = a1;

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception)
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (0);	
					}			
					mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEast = a1;

					// Eight solved flags in direction order. Only the first character must be a
					// digit, and exactly "1" sets true; "0", an empty field or any other text sets
					// false.
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEastSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEastSolved = false;
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEastSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEastSolved = false;
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthSolved = false;
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWestSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWestSolved = false;
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWestSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWestSolved = false;
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWestSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWestSolved = false;
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthSolved = false;
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEastSolved = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEastSolved = false;
					}
					
					// The letter flag follows the same rule: "1" sets true and everything else
					// sets false.
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (0);	
						}
					}
					if(s == "1")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].IsLetter = true;
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].IsLetter = false;
					}

					// Only the first character of the letter field is kept, and an empty field
					// becomes a space.
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s != "")
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].Letter = s[0];
					} 
					else
					{
						mainForm.theGrid[w,l,mainForm.currentPuzzleNum].Letter = ' ';
					}

				}
			}
			// n still marks the start of the last letter field. writeXwSearch always writes one
			// character there followed by the delimiter, so the notes start at n + 2 and run to
			// the end of the file, with trailing '\0' characters trimmed by stripEm.
			s = stripEm(bytesIn, n + 2, (int)fileLength);
			mainForm.XwdNotes[currentPuzzleNum] = s;
			mainForm.currentPuzzleNum = currentPuzzleNum;
			// The current-size globals take the counts after the minimum-size adjustment, which
			// are also the counts the cell loop used.
			mainForm.currentNumCols = i;
			mainForm.currentNumRows = j;
			return(1);
		}

		/// <summary>
		/// Locate the next occurrence of a field delimiter
		/// </summary>
		/// <param name="bytes">array of file data</param>
		/// <param name="count">starting position</param>
		/// <returns>byte offset if found else -1</returns>
		private int stripEm(byte[] bytes, int count)
		{
			// Returns the index of the first byte at or after count that equals FF or a tab (9),
			// so a tab inside a field also ends it. Returns -1 if neither appears before
			// fileLength. For example, with FF = (char)215 and the bytes 'A', 'B', 215 at offsets
			// 10 to 12, a call from 10 returns 12.
			for(int i = count; i < fileLength; i++)
			{
				if(bytes[ i ] == FF)
				{
					return (i);
				}
				if(bytes[ i ] == (int)9)
				{
					return (i);
				}
				if(bytes[ i ] == (byte)9)
				{
					return (i);
				}
			}
			return(-1);
		}
		//overload helper function 
		private string stripEm(byte[] bytes, int start, int end)
		{
			int k;
			int q = 0;
			string s;
			// Scratch buffer sized to the whole file so any span fits, plus one byte for the
			// terminating zero.
			byte[] ba = new byte[fileLength+1];

			// An empty buffer or an empty span returns the empty string without calling
			// getBitString.
			if(bytes.Length < 1)
			{
				return("");
			}
			if(start == end)
			{
				return("");
			}
			// Copies bytes[start..end) but stops at fileLength, so a span that runs past the data
			// returns only the bytes that exist; q counts the bytes copied. If end is below start,
			// nothing is copied.
			for(k = start; k < end; k++)
			{
				ba[q]=(byte)0;
				if(k >= fileLength)
				{
					break;
				}
				ba[q] = bytes[k];
				q++;
			}
			ba[q] = (byte)0;
			// Only the q copied bytes are passed to getBitString. Trailing '\0' characters are
			// then removed, because new char[1] holds a single '\0' as the trim set.
			s = bc.getBitString(ba, 0, q);
			char[] tc = new char[1];
			s = s.TrimEnd(tc);

			return(s);
		}


//------------------------------------------------------------------------------

				
		/// <summary>
		/// write xws file;
		/// </summary>
		/// <param name="currentPuzzleNum">puzzle number to save data from</param>
		/// <param name="fName">input file name</param>
		/// <returns>0 fail, 1 success</returns>
		public int writeXwSearch(int currentPuzzleNum, string fName)
		{
			int k, i;
			int fileLenTop = 0;
			byte[] ba = new byte[1];
			char ch;
			char key;
			string s;

			string s3;

			fileNameString = fName;
			// Cleared so that an error from an earlier save cannot fail this one.
			writeError = null;
			// Returns 0 without a message for an empty name or the untitled placeholder.
			if((fileNameString == "[*** Untitled]")||(fileNameString == ""))
			{
				return (0);
			}
			//open file for writing
			try
			{
				// FileMode.Create truncates an existing file, so the old content is gone before
				// any puzzle data is written.
				fileStreamIn = File.Open(fileNameString, FileMode.Create);
			}
			catch(Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				MsgText messages = new MsgText();
				MessageBox.Show(e.Message, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if(writer != null)
				{
					writer.Close();
				}
				return(0);
			}
			writer = new BinaryWriter(fileStreamIn);
			s = "JmMAB0193827849332922213";
			// The header literal comes first; both readers reject a file whose first 24 bytes
			// differ.
			outputString(s);
			fileLenTop += s.Length;
			s = "\t";
			outputString(s);
			// fileLenTop becomes 25 plus the full version length, e.g. 30 for a five-character
			// version. It is stored as one byte at offset 25, and the cast keeps only its low
			// eight bits. openXwSearch uses this byte to find the delimiter digits.
			fileLenTop += s.Length + mainForm.SavannaVersion.Length;
			ba.Initialize();
			ba[0] = (byte)fileLenTop;
			try
			{
				// Written straight to the base stream. Unlike outputString, a failure here closes
				// the writer and returns 0 at once.
				writer.BaseStream.Write(ba,0,1);
			}
			catch(IOException e)
			{
				MsgText messages1 = new MsgText();
				MessageBox.Show(e.Message, messages1.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				writer.Close();
				return(0);
			}
			// The version text is capped at 16 characters and closed by a tab.
			if(mainForm.SavannaVersion.Length > 16)
			{
				s = mainForm.SavannaVersion.Substring(0,16);
			} 
			else
			{
				s = mainForm.SavannaVersion;
			}
			outputString(s);
			s = "\t";
			outputString(s);

			// The delimiter code k comes from one of two ranges. The seed keeps the low 32 bits of
			// the tick count, and Next(1,3) yields 1 or 2. k is then drawn from 201 to 212 or from
			// 220 to 248 (upper bounds exclusive), so it always has exactly the three decimal
			// digits the readers require.
			Random rnd1 = new Random((int)DateTime.Now.Ticks);
			i = rnd1.Next(1,3);
			if(i == 1)
			{
				k = rnd1.Next(0x000000C9,0x000000D5);
			} 
			else
			{
				k = rnd1.Next(0x000000DC,0x000000F9);
			}
		
			// The 3140 filler bytes are written after the delimiter code; the readers skip them as
			// one span.
			Random rnd = new Random();
			i = 3140;
			byte[] buff = new byte[i];
			rnd.NextBytes(buff);

			s = "";

			key = (char)k;
			// k is written as exactly three digits, e.g. 215 becomes "215", and key holds the same
			// code as a char for use as the delimiter.
			s = k.ToString("000");
			outputString( s );
			// h is the offset of the last delimiter digit. With a five-character version,
			// fileLenTop goes from 30 to 32, h is 34, and the digits sit at 32 to 34. openXwSearch
			// reads this byte back and adds 3142 to reach the end of the filler.
			fileLenTop+=2;
			int h = fileLenTop+2;
			ba.Initialize();
			ba[0] = (byte)h;
			try
			{
				writer.BaseStream.Write(ba,0,1);
			}
			catch(IOException e)
			{
				MsgText messages2 = new MsgText();
				MessageBox.Show(e.Message, messages2.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				writer.Close();
				return(0);
			}

			s = "";
			// Each random byte becomes one char so that a single outputString call writes all 3140
			// bytes.
			for(i = 0; i < 3140; i++)
			{
				ch = (char) buff[ i ] ;
				s = s + ch;
			}

			outputString(s);
			// The licensee area defaults to 59 NUL characters. Both readers take exactly 59 bytes
			// here, so a non-empty licenseeKey needs 59 characters for the following fields to
			// line up.
			s3 = new string('\x0',59);
			if(mainForm.licenseeKey != "")
			{
				s3 = mainForm.licenseeKey;
			}
			outputString(s3);
			// From here on, every field is followed by one key character, which the readers split
			// on.
			s = "";
			s = s + key;
			outputString(s);

			s = "";
			// Header text fields come from the mainForm.currentPuzzleNum slot, while the counts
			// below use the currentPuzzleNum argument. Both must name the same slot for the file
			// to read back consistently.
			s = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Key;
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);

			// The password written here is read back by openXwSearch into tempXwdPassword and
			// compared by puzzleUnchanged with the slot's Password.
			s = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password;
			outputString( s );
			s = "";
			s = s + key;
			outputString(s);
			s = "";

			s = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleAuthor;
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);

			s = "";
			s = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleDesc;
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);
			s = "";
			s = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleTitle;
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);

			s = "";
			// Counts are written without padding; the readers accept any length that
			// Convert.ToInt16 parses.
			s = mainForm.theGrid[0,0,currentPuzzleNum].numCols.ToString();
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);

			s = "";
			s = mainForm.theGrid[0,0,currentPuzzleNum].numRows.ToString();
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);

			s = "";
			s = mainForm.theGrid[0,0,currentPuzzleNum].numOfClues.ToString();
			outputString(s);
			s = "";
			s = s + key;
			outputString(s);
			i = 0;

			// The loop covers currentNumRows by currentNumCols cells, but the readers loop over
			// the numRows and numCols written above. The two pairs must be equal for the cell
			// fields to parse back in step.
			for(; i < mainForm.currentNumRows; i++)
			{
				for(k = 0; k < mainForm.currentNumCols; k++)
				{
					// The clue number is formatted with at least three digits and passed through
					// fill, so 7 becomes "007".
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ClueNum.ToString("000");

					s = fill(s);
					outputString(s);
					s = "";
					s = s + key;
					outputString(s);
					
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordForwardEast;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordForwardSouthEast;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordForwardSouth;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordForwardSouthWest;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordBackwardWest;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordBackwardNorthWest;
					outputString( s );
					
					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordBackwardNorth;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].WordBackwardNorthEast;
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					// Direction numbers use at least two digits, e.g. 5 becomes "05", while 100 or
					// more keeps all its digits.
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardEast.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouthEast.ToString("00");
					outputString( s );
					
					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouth.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouthWest.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardWest.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorthWest.ToString("00");
					outputString( s );
				
					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorth.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					s = mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorthEast.ToString("00");
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					// Solved flags are written as "1" or "0", matching the readers' test for
					// exactly "1".
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardEastSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouthEastSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouthSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );
						
					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].ForwardSouthWestSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );
						
					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardWestSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorthWestSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );
						
					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorthSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );

					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].BackwardNorthEastSolved)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );
					
					s = "";
					s = s + key;
					outputString(s);
					if(mainForm.theGrid[k,i,mainForm.currentPuzzleNum].IsLetter)
					{
						s = "1";
					} 
					else
					{
						s = "0";
					}
					outputString( s );	
					s = "";
					s = s + key;
					outputString(s);

					s = "";
					// The letter is always one character followed by the delimiter; openXwSearch
					// relies on this width to find the notes at n + 2.
					s = s + mainForm.theGrid[k,i,mainForm.currentPuzzleNum].Letter;
					outputString( s );
				
					s = "";
					s = s + key;
					outputString(s);
				}
			}

			// Notes come last with no trailing delimiter, and the readers take everything up to
			// the end of the file. A null notes entry writes nothing.
			outputString(mainForm.XwdNotes[currentPuzzleNum]);

			try
			{
				// Closing flushes buffered data. An IOException here is recorded only if no
				// earlier write failed.
				writer.Close();
			}
			catch(IOException e)
			{
				if(writeError == null)
				{
					writeError = e.Message;
				}
			}
			// Any recorded error, from outputString or from Close, is shown once and makes the
			// result 0.
			if(writeError != null)
			{
				MsgText messages3 = new MsgText();
				MessageBox.Show(writeError, messages3.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return(0);
			}
			return(1);
		}
		//outputString helper function
		private void outputString(string str)
		{
			// A null string writes nothing, so a null field leaves two delimiters adjacent and
			// reads back as empty.
			if(str == null)
			{
				return;
			}
			// Writes exactly str.Length bytes from putBitString's result, one per character. Write
			// failures are not thrown but kept in writeError, so the save runs to the end and
			// reports once.
			byte[] b = bc.putBitString(str);
			try
			{
				writer.BaseStream.Write(b, 0, str.Length);
			}
			catch(IOException e)
			{
				if(writeError == null)
				{
					writeError = e.Message;
				}
			}
		}

//fix format begin
		private string fill(string str)
		{
			string s;

			// Left-pads to three characters: "7" becomes "007" and "42" becomes "042". Three or
			// more characters pass through unchanged, and an empty string becomes "00".
			if(str.Length < 2)
			{
				s = "00" + str;
			} 
			else
			{
				if(str.Length < 3)
				{
					s = "0" + str;
				} 
				else
				{
					s = str;
				}
			}
			return(s);
		}
//fix format end


//------------------------------------------------------------------------------





		/// <summary>
		/// check if cooresponding puzzle area has changed from saved data
		/// </summary>
		/// <param name="currentPuzzleNum">puzzle to check</param>
		/// <param name="fName">input file name</param>
		public bool puzzleUnchanged(int currentPuzzleNum, string fName)
		{
			int l, w;
			int p = 0, k, n;
			int i, j, a1, d1;
			char ch1;
			byte s1;
			string s = "1";
			// Returns true only if every field parsed from the file equals the grid. Any mismatch,
			// unreadable file or malformed field gives false. The notes after the last cell are
			// not compared.
			fileNameString = fName;

			MsgText messages = new MsgText();
			try
			{
				fileStreamIn = File.Open(fileNameString, FileMode.Open, FileAccess.Read);
			}
			catch(IOException e)
			{
				// In solve mode, a file that cannot be opened counts as unchanged and no message
				// is shown.
				if(mainForm.solveMode)
				{
					return(true);
				}
				MessageBox.Show(e.Message, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				
				return (false);
			}
			//assign file length
			fileLength = fileStreamIn.Length;
			//initialize buffer to move data to
			byte[] bytesIn = new byte[fileLength+1];

			reader = new BinaryReader(fileStreamIn);
			s = "JmMAB0193827849332922213";
			try
			{
				reader.BaseStream.Read(bytesIn,0,(int) fileLength);
			}
			catch(IOException )
			{
				// A failed read closes the stream and returns false without a message.
				fileStreamIn.Close();
				return(false);
			}
			reader.Close();
			// A header mismatch also returns false silently.
			if(s != stripEm(bytesIn, 0, 24)) 
			{
				return(false);
			}
			s = "";
			l = 0;
			// The offsets here are fixed rather than taken from the byte at 25. They match
			// writeXwSearch's layout when the version text written fills all 16 bytes. In that
			// case the delimiter digits sit at 43 to 45 (26 + 16 + 1) and the licensee area starts
			// at 3187 (43 + 3 + 1 + 3140).
			p = 43;
			s = stripEm(bytesIn, 25, 26);
			s1 = (byte)s[0];
			p += 3;
			s = stripEm(bytesIn,p-3, p);
			// Sets FF from the three digits, as openXwSearch does, before any field is split.
			k = Convert.ToInt32(s, 10);
			ch1 = (char)k;
			FF = ch1;
			p = 26;
			p = stripEm(bytesIn, p);
			// The 59-byte licensee area runs to the delimiter at 3246, so n = p + 1 starts the key
			// field at 3247.
			n = 3187;
			p = n + 59;
			s=(stripEm(bytesIn, n, p));

			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(mainForm.theGrid[0,0,currentPuzzleNum].Key != s)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			// Compared with the slot's Password, not with tempXwdPassword.
			if(mainForm.theGrid[0,0,currentPuzzleNum].Password != s)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(mainForm.theGrid[0,0,currentPuzzleNum].PuzzleAuthor != s)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(mainForm.theGrid[0,0,currentPuzzleNum].PuzzleDesc != s)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			if(mainForm.theGrid[0,0,currentPuzzleNum].PuzzleTitle != s)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			// Column and row counts are compared with the slot, while the clue count is compared
			// with currentNumClues, which openXwSearch sets.
			i = Convert.ToInt16(s);
			if(mainForm.theGrid[0,0,currentPuzzleNum].numCols != i)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			j = Convert.ToInt16(s);
			if(mainForm.theGrid[0,0,currentPuzzleNum].numRows != j)
			{
				return(false);
			}
			n = p + 1 ;
			p = stripEm(bytesIn, n);
			s=(stripEm(bytesIn, n, p));
			d1 = Convert.ToInt16(s);
			if(mainForm.currentNumClues != d1)
			{
				return(false);
			}
			l = 0;
			// The loop bounds are the file's counts, which already equal the slot's after the
			// checks above; cells are indexed through mainForm.currentPuzzleNum.
			for(; l < j; l++)
			{
				for(w = 0; w < i; w++)
				{
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							return(false);
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							return(false);
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							return(false);
						}
					}
					// A clue number longer than three characters counts as a change, matching the
					// three-digit width writeXwSearch uses.
					if(s.Length > 3)
					{
						return(false);
					}
					a1 = Convert.ToInt16(s);
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ClueNum != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardEast != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouthEast != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouth != s)
					{
						return(false);
					}
					n = p + 1;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordForwardSouthWest != s)
					{
						return(false);
					}
					n = p + 1;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardWest != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorthWest != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorth != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].WordBackwardNorthEast != s)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					// A malformed direction number shows msg0007 before returning false, whereas a
					// plain mismatch returns false silently.
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}	
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEast != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}	
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEast != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}	
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouth != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}	
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWest != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}	
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWest != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWest != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}			
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorth != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 1)
					{
						ch1 = s[1];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s.Length > 2)
					{
						ch1 = s[2];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					try
					{
						a1 = Convert.ToInt16(s);
					} 
					catch(Exception )
					{
						MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						return (false);	
					}			
					if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEast != a1)
					{
						return(false);
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					// A stored "1" requires the flag to be true and anything else requires false,
					// the same rule openXwSearch applies when loading.
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEastSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardEastSolved != false)
						{
							return(false);
						}
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEastSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthEastSolved != false)
						{
							return(false);
						}
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthSolved != false)
						{
							return(false);
						}
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWestSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].ForwardSouthWestSolved != false)
						{
							return(false);
						}
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWestSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardWestSolved != false)
						{
							return(false);
						}
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWestSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthWestSolved != false)
						{
							return(false);
						}
					}
						
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthSolved != false)
						{
							return(false);
						}
					}
					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					if(s.Length > 0)
					{
						ch1 = s[0];
						if((ch1 < '0') || (ch1 > '9'))
						{
							MessageBox.Show(messages.msg0007, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							return (false);	
						}
					}
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEastSolved != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].BackwardNorthEastSolved != false)
						{
							return(false);
						}
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					// The letter flag is tested only against "1", with no digit check first.
					if(s == "1")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].IsLetter != true)
						{
							return(false);
						}
					} 
					else
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].IsLetter != false)
						{
							return(false);
						}
					}

					n = p + 1 ;
					p = stripEm(bytesIn, n);
					s=(stripEm(bytesIn, n, p));
					// An empty letter field is not compared; otherwise only its first character
					// must equal Letter.
					if(s != "")
					{
						if(mainForm.theGrid[w,l,mainForm.currentPuzzleNum].Letter != s[0]) 
						{
							return(false);
						}
					} 
				}
			}

			return(true);
		}
	}
}
