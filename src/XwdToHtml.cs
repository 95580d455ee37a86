/*
 * Writes the current puzzle from the static grid data in mainForm out as an HTML page, then opens
 * that page in the browser. The three public methods each build a different layout: a numbered
 * crossword with clues and an answer grid, a word search with its word list and the parent form's
 * list text, and a code-word puzzle with optional clues, a solution grid and a code-to-letter key.
 * Each one runs the file name through reName and creates the file. It then emits every piece of
 * text by copying it into the shared byte buffer with stringToByte and writing that many bytes
 * through the BinaryWriter, and finally closes the writer and calls openInBrowser. Grid cells are
 * always read as theGrid[col,row,currentPuzzleNum], and each method returns 0 after writing or -1
 * when the file cannot be created.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
namespace Savanna
{
	public class XwdToHtml
    {
		/// <summary>
		/// Shared scratch array that every write passes through; each public method reallocates it
		/// at 11256 bytes, and stringToByte refills it from index 0, so it holds only one string at
		/// a time.
		/// </summary>
		byte[] buffer;
		/// <summary>
		/// Form supplied by the caller; only openDocXwSearch reads from it, taking the text of its
		/// List control.
		/// </summary>
		mainForm parent;
		/// <summary>
		/// Stream and writer are created anew by each public method and closed at its end; the
		/// writer is closed with w.Close(), which also closes this stream.
		/// </summary>
		private FileStream docStream = null;
		private BinaryWriter w = null;
		private string bullLet1 = "&nbsp;";
        /// <summary>
        /// Written three times in a row to put vertical space before the footer paragraph.
        /// </summary>
        private string endlLine = "<br>";
		/// <summary>
		/// Source of the caption text msg0002 shown when the output file cannot be created.
		/// </summary>
		private MsgText msgText = new MsgText();
		
		public XwdToHtml(mainForm Parent)
		{
			this.parent = Parent;
		}  
		
		/// <summary>
		/// Builds the printable crossword: title, an empty grid with clue numbers, across and down
		/// clue lists with answer lengths, then a filled answer grid. Returns -1 if the file cannot
		/// be created, otherwise 0.
		/// </summary>
		public 
		int openDocXWord(string htmlName, string xwName)
		{
			buffer = new byte[11256];
			int row, col, currNum;
			char Ltr;
			string cellNum;
			string buf = "", cellColor;
			// Must come after the allocation above, because zeroBuffer indexes into buffer.
			zeroBuffer();
			// Renaming before File.Open means the created file and the path later handed to the
			// browser are the same string.
			htmlName = reName(htmlName);
			try
			{
				// FileMode.Create overwrites an existing file of that name. An empty name from
				// reName makes this throw, which lands in the catch below.
				docStream = File.Open(htmlName, FileMode.Create);
			}
			catch(System.Exception e)
			{
				MessageBoxButtons mStyle = new MessageBoxButtons();
				string msg1 = e.Message;
				string msg2 = msgText.msg0002;
				// Shows the exception message with msg0002 as caption and stops before any writer
				// exists, so nothing is written.
				MessageBox.Show(msg1,msg2, mStyle, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return -1;
			}
			w = new BinaryWriter(docStream);
			
			buffer[0]=13;			
			buffer[1]=10;
			buffer[2]=0;
			
			
			//XML beginning
			buf = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			buffer= stringToByte(buf);
			// Writes buf.Length bytes, one per character, because stringToByte keeps only the low
			// byte of each char; characters 0–255 therefore come out as the ISO-8859-1 declared in
			// the header.
			w.Write(buffer,0,buf.Length);
			
			//xml namespaces and HTML statement
            buf = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:w=\"urn:schemas-microsoft-com:office:word\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns=\"http://www.w3.org/TR/REC-html40\">";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//HTML header
			buf="<head>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<title>Savanna Document</title>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="</head>\r\n\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//puzzle title
			buf = "<p><p align=\"center\"><font face=\"" + 
				Savanna.mainForm.fontPref + "\">" +
				xwName + "</font></p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

            buf="<br>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			// grid
			int widthP = mainForm.currentNumCols*3;
			// The table width is 3 percent per column, so a 15-column grid gets width="45%".
			buf="<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			//prints row
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				buf="  <tr> \r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
					// Color and number are reset for each cell, so a block or clue number never
					// carries over to the next square.
					cellColor="";
					currNum = 0;
					// print black squares
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock)
					{
						cellColor=" bgcolor=\"#000000\"";
					}
					// print numbers
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum != 0)
					{
						// A numbered square shows its number on the first line; the two <br />
						// tags that follow keep every square the same height.
						currNum = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum;
						cellNum = currNum.ToString() + "<br />\r\n        <br />\r\n        ";
					}
					else
					{
						cellNum = " <br />\r\n        <br />\r\n        ";
					}
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock)
					{
						// Block squares replace whatever was chosen above with "_", so a block
						// never shows a clue number and is shaded black by cellColor.
						cellNum = "_ <br />\r\n        <br />\r\n        ";
					}
					// print grid squares
					widthP = 100/mainForm.currentNumCols;
					// Each cell gets 100/cols percent by integer division, e.g. 15 columns gives
					// 6%, so the cells can total slightly under 100%.
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"left\"><font size=\"1\" face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				buf="  </tr>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			}
			buf="</table>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf = "<p style='margin-left:180.0pt'>Across Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			// The scan goes row by row, left to right, so across clues come out in grid reading
			// order; each line reads like "1.  clue (5)", where 5 is the length of AcrossWord.
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsAcross)
					{
						currNum = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum;
						buf = currNum.ToString() + ".  ";
						buffer= stringToByte(buf);
						w.Write(buffer,0,buf.Length);
						buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].AcrossClue +
							" (" + mainForm.theGrid[col,row,mainForm.currentPuzzleNum].AcrossWord.Length.ToString() + 
							")<br>";
						buffer= stringToByte(buf);
						w.Write(buffer,0,buf.Length);					
					}
				}
			}
			// Closes the across paragraph and opens the down paragraph with the same 180pt indent.
			buf="</p>\r\n<p></p><br><p style='margin-left:180.0pt'>Down Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			// Uses the same reading-order scan, testing IsDown and printing DownClue with the
			// length of DownWord.
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				for(col= 0; col < mainForm.currentNumCols; col++)
				{

					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsDown)
					{
						buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum.ToString() + ".  ";
						buffer= stringToByte(buf);
						w.Write(buffer,0,buf.Length);
						buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].DownClue + " (" +
							mainForm.theGrid[col,row,mainForm.currentPuzzleNum].DownWord.Length.ToString() + ")<br>";
						buffer= stringToByte(buf);
						w.Write(buffer,0,buf.Length);					
					}
				}
			}
			//solution
			widthP = mainForm.currentNumCols*3;
			// The answer grid uses the same 3-percent-per-column table width as the puzzle grid
			// above.
			buf="</p>\r\n<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				buf="  <tr> \r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
                    // Both values are cleared per cell, so an open square ends up showing only its
                    // own Letter.
                    cellColor = cellNum = "";
					Ltr = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].Letter;
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock)
					{
						cellColor=" bgcolor=\"#000000\"";
						cellNum = "_ <br />\r\n        <br />\r\n        ";
					}
					else
					{
						// Appending the char to the empty string turns the letter into the cell
						// text.
						cellNum = cellNum + Ltr;
					}
					// print grid squares
                    widthP = 100 / mainForm.currentNumCols;
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				buf="  </tr>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			}
			buf="</table>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);


				// The footer includes mainForm.webSite, followed by closing body and html tags.
				buf=endlLine + endlLine + endlLine + 
					"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + 
					mainForm.webSite + " </p>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			buf="</body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="</html>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			// Closing the writer also closes docStream, so the page is complete on disk before the
			// browser is asked to open it.
			w.Close();
			// Returns 0 even when the browser cannot be started, since openInBrowser catches that
			// error itself.
			openInBrowser(htmlName);						
			return 0;
		}
		
		/// <summary>
		/// Replaces spaces with underscores only in the part after the last backslash, leaving
		/// spaces in folders alone; e.g. "C:\My Docs\my puzzle.htm" becomes "C:\My
		/// Docs\my_puzzle.htm".
		/// </summary>
		private
		string reName(string fName)
		{
			int i, k;
			string newStr = "";
			// Both empty and null return "", which later makes File.Open throw and the caller
			// return -1.
			if(fName == "" || fName == null)
			{
				return "";
			}
			// LastIndexOf returns -1 when there is no backslash, so every space in the name then
			// counts as past k and becomes an underscore.
			k = fName.LastIndexOf("\\");
			for (i=0; i <fName.Length ; i ++)
			{
				if(fName[i] != ' ')
				{
					newStr = newStr + fName[i];
				}
				else if (fName[i] == ' ' && i > k)
				{
					newStr = newStr + '_';
				}
				else
				{
					newStr = newStr + ' ';
				}
			}
			return newStr;
		}
		
		/// <summary>
		/// Builds the word-search page: title, the word list taken from the invisible list box, a
		/// letter grid labeled with column numbers across the top and row numbers down the side,
		/// then the parent's List text with line breaks kept.
		/// </summary>
		public 
			int openDocXwSearch(string htmlName, string xwName)
		{
			int col, row, currNum;
			// Stays 0 when the list box is null, so the word-list loop below writes nothing.
			int maxRow = 0;
			buffer = new byte[11256];
			char Ltr;
			string cellNum;
			string buf = "", cellColor;
			zeroBuffer();
			htmlName = reName(htmlName);
			try
			{
				docStream = File.Open(htmlName, FileMode.Create);
			}
			catch(System.Exception e)
			{
				MessageBoxButtons mStyle = new MessageBoxButtons();
				string msg1 = e.Message;
				string msg2 = msgText.msg0002;
				MessageBox.Show(msg1,msg2, mStyle, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return -1;
			}
			w = new BinaryWriter(docStream);
			
			buffer[0]=13;			
			buffer[1]=10;
			buffer[2]=0;
			
			
			//XML beginning
			buf = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			
			//xml namespaces and HTML statement
			buf = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:w=\"urn:schemas-microsoft-com:office:word\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns=\"http://www.w3.org/TR/REC-html40\">";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//HTML header
			buf="<head>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<title>Savanna Document</title>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="</head>\r\n\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf = "<body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//puzzle title
			buf = "<p><p align=\"center\"><font face=\"" + 
				Savanna.mainForm.fontPref + "\">" +
				xwName + "</font></p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

            buf="<br>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//begin word list in grid
			buf="<p style='margin-left:190.0pt'></p>\r\n<p style='margin-left:190.0pt'>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			
			if(mainForm.invisibleListBox.listBox1 != null)
			{
				//get line count for grid
				maxRow = mainForm.invisibleListBox.listBox1.Items.Count;
			}
			//print word list
			for(row=0; row <  maxRow; row++)
			{
				// Items are read by moving the selection, so after this loop the list box is left
				// with its last item selected.
				mainForm.invisibleListBox.listBox1.SelectedIndex = row;
				buf = (string)mainForm.invisibleListBox.listBox1.SelectedItem;
				// Items that do not yield a string are skipped, and each word written gets its own
				// <br>.
				if(buf !=null)
				{
					buf = buf + "<br>";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
			}
			// print grid
			int widthP = (mainForm.currentNumCols + 1)*3;
			// One extra column is allowed for the row labels, so 12 grid columns give (12+1)*3 =
			// 39%.
			buf="<p></p>\r\n<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			//row 0 for letter sequence
			cellColor="";
			// The header row holds a blank corner cell followed by small column numbers 1..cols,
			// with cols+1 cells in all.
			buf="  <tr> \r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			for(col= 0; col < mainForm.currentNumCols + 1; col++)
			{
				// The width is shared among cols+1 cells, e.g. 100/13 = 7 for 12 grid columns.
				widthP = 100/(mainForm.currentNumCols + 1);
				cellNum = col.ToString();
				if(col == 0)
				{
					cellNum = " ";
					buf="    <td width=\"" + widthP.ToString()+ "%\"" +
						cellColor + "><div align=\"center\"><font face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
				}
				else
				{
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font size=\"1\" face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
				}
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);								
			}
			buf="  </tr>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//rows 1 to n print grid alpha character
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				buf="  <tr> \r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);

				//first column
				widthP = 100/(mainForm.currentNumCols + 1);
				// Row labels are 1-based, so the first grid row is labeled 1.
				currNum = row + 1;
				cellNum = currNum.ToString();//for autonumber format

				{
					// cellColor here is still the empty value set before the header row, so label
					// cells are never shaded.
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font size=\"1\" face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
					cellColor="";
					// Every square shows its Letter; this grid shades no blocks.
					Ltr = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].Letter;
					// print grid squares
					widthP = 100/(mainForm.currentNumCols + 1);
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font face=\"" +
						mainForm.fontPref + "\">" +
						Ltr + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				buf="  </tr>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			}
			buf="</table>\r\n<p></p><p style='margin-left:110.0pt'></p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			//end word list in grid

            string s2 = parent.List.Text;
			// Each '\n' in the list text becomes <br>; any '\r' is kept, and HTML treats it as
			// whitespace.
			cellNum = "";
			//turn new lines into breaks
			for (int i = 0 ; i < s2.Length ; i++)
			{
				Ltr = s2[i];
				if(Ltr == '\n')
				{
					cellNum +="<br>";
				}
				else
				{
					cellNum = cellNum + Ltr;
				}
			}
			//print list
			buf=cellNum;
			// The whole converted list goes out in a single write, so it must fit in the shared
			// buffer like any other string.
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf=endlLine + endlLine + endlLine + 
				"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + 
				mainForm.webSite + " </p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="</body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="</html>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			w.Close();
			openInBrowser(htmlName);						
			return 0;
		}
		
				
		/// <summary>
		/// Builds the code-word page: a grid showing each square's code, the across and down clues
		/// when useCluesInWordCodes is set, a solution grid with letters and shaded blocks, and a
		/// two-row key pairing codes with letters.
		/// </summary>
		public 
			int openDocXwCode(string htmlName, string xwName)
		{
			buffer = new byte[11256];
			int row, col, currNum;
			char Ltr;
			string cellNum;
			string buf = "", cellColor;
			zeroBuffer();
			htmlName = reName(htmlName);

			try
			{
				docStream = File.Open(htmlName, FileMode.Create);
			}
			catch(System.Exception e)
			{
				MessageBoxButtons mStyle = new MessageBoxButtons();
				string msg1 = e.Message;
				string msg2 = msgText.msg0002;
				MessageBox.Show(msg1,msg2, mStyle, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return -1;
			}
			w = new BinaryWriter(docStream);
			
			buffer[0]=13;			
			buffer[1]=10;
			buffer[2]=0;
			
			
			//XML beginning
			buf = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			
			//xml namespaces and HTML statement
			buf = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:w=\"urn:schemas-microsoft-com:office:word\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="xmlns=\"http://www.w3.org/TR/REC-html40\">";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//HTML header
			buf="<head>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<title>Savanna Document</title>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="</head>\r\n\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="<body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//puzzle title
			buf = "<p><p align=\"center\"><font face=\"" + 
				Savanna.mainForm.fontPref + "\">" +
				xwName + "</font></p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

            buf="<br>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			// print grid				
			int widthP = mainForm.currentNumCols*3;
			buf="<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			//prints row
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				buf="  <tr> \r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
					cellColor="";
					// print black squares
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock)
					{
						cellColor=" bgcolor=\"#000000\"";
					}
					// print numbers
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].Code != " ")
					{
						// Code is compared as a string with a single space; any other value is
						// printed on the first line of the square. Unlike the crossword, block
						// squares here keep their code text and are marked only by the black
						// background.
						cellNum = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].Code + "<br />\r\n        <br />\r\n        ";
					}
					else
					{
						cellNum = " <br />\r\n        <br />\r\n        ";
					}
					// print grid squares
					widthP = 100/mainForm.currentNumCols;
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"left\"><font size=\"1\" face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				buf="  </tr>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			}
			buf="</table>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);


			//List clues if code words have clues
			if(mainForm.useCluesInWordCodes)
			{
				// This clue block is written only when the useCluesInWordCodes setting is on;
				// otherwise the page goes straight from the code grid to the solution grid.
				buf="<p style='margin-left:180.0pt'>Across Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);

				for(row=0; row < mainForm.currentNumRows; row++)
				{
					for(col= 0; col < mainForm.currentNumCols; col++)
					{
						if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsAcross)
						{
							currNum = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum;
							buf = currNum.ToString() + ".  ";
							buffer= stringToByte(buf);
							w.Write(buffer,0,buf.Length);
							buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].AcrossClue +
								" (" + mainForm.theGrid[col,row,mainForm.currentPuzzleNum].AcrossWord.Length.ToString() + 
								")<br>";
							buffer= stringToByte(buf);
							w.Write(buffer,0,buf.Length);					
						}
					}
				}
				buf="</p>\r\n<p></p><br><p style='margin-left:180.0pt'>Down Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
				for(row=0; row < mainForm.currentNumRows; row++)
				{
					for(col= 0; col < mainForm.currentNumCols; col++)
					{

						if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsDown)
						{
							buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].ClueNum.ToString() + ".  ";
							buffer= stringToByte(buf);
							w.Write(buffer,0,buf.Length);
							buf = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].DownClue + " (" +
								mainForm.theGrid[col,row,mainForm.currentPuzzleNum].DownWord.Length.ToString() + ")<br>";
							buffer= stringToByte(buf);
							w.Write(buffer,0,buf.Length);					
						}
					}
				}
			}//end if

			//print grid with breaks
			widthP = mainForm.currentNumCols*3;
			// The solution grid shades blocks black and still prints each square's Letter, blocks
			// included.
			buf="</p>\r\n<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			for(row=0; row < mainForm.currentNumRows; row++)
			{
				buf="  <tr> \r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
				for(col= 0; col < mainForm.currentNumCols; col++)
				{
					cellColor="";
					// print black squares
					if(mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock)
					{
						cellColor=" bgcolor=\"#000000\"";
					}
					Ltr = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].Letter;
					// print grid squares
					widthP = 100/mainForm.currentNumCols;
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font face=\"" +
						mainForm.fontPref + "\">" +
						Ltr + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
				buf="  </tr>\r\n";
				buffer= stringToByte(buf);
				w.Write(buffer,0,buf.Length);
			}
			buf="</table>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			//print secret codes
			//row 0 print numbers
			widthP = 78;
			// The key table has a fixed width of 78%, independent of the grid size.
			buf="<p></p>\r\n<table width=\"" + widthP.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="  <tr> \r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			// letterCode is read as [col,row] over 13 columns and 2 rows, and all 26 entries go
			// into this one table row, so the first row has 26 code cells.
			for(row=0; row < 2; row++)
			{
				for(col= 0; col < 13; col++)
				{
					cellColor="";
					cellNum = mainForm.letterCode[col,row].Code;

					// print grid squares
					widthP = 3;
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font size=\"1\" face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
			}

			buf="  </tr>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			
			// now row 1 to print letters
			buf="  <tr> \r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			for(row=0; row < 2; row++)
			{
				for(col= 0; col < 13; col++)
				{
					cellColor="";
					cellNum = mainForm.letterCode[col,row].Letter;

					// print grid squares
					widthP = 3;
					buf="    <td width=\"" + widthP.ToString() + "%\"" +
						cellColor + "><div align=\"center\"><font face=\"" +
						mainForm.fontPref + "\">" +
						cellNum + "</font></div></td>\r\n";
					buffer= stringToByte(buf);
					w.Write(buffer,0,buf.Length);
				}
			}
			buf="  </tr>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);

			buf="</table>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);



			buf=endlLine + endlLine + endlLine + 
				"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + 
				mainForm.webSite + " </p>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="</body>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			buf="</html>\r\n";
			buffer= stringToByte(buf);
			w.Write(buffer,0,buf.Length);
			w.Close();
			openInBrowser(htmlName);						
			return 0;
		}
		/// <summary>
		/// Hands a page or an address to the shell, which opens it in the browser. When nothing
		/// can open it (Mono cannot shell-open a document), the reason is shown, as XwdToWord does
		/// when Word cannot be started.
		/// </summary>
		public static void openInBrowser(string name)
		{
			try
			{
				System.Diagnostics.Process.Start(name);
			}
			catch (System.ComponentModel.Win32Exception e)
			{
				// Only Win32Exception is caught here, so any other exception from Process.Start
				// reaches the caller.
				MessageBox.Show(e.Message, "Unable to open " + name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		// convert everything to byte[]
		
		private
		byte[] stringToByte(string s)
		{
			// Copies the low byte of each char into the shared buffer starting at index 0, puts a
			// 0 after the last one, and returns the same array. E.g. "<br>\r\n" fills bytes 0–5,
			// and buffer[6] = 0. Callers write only s.Length bytes, so the 0 itself is never
			// written.
			int i;
			for (i=0; i <s.Length ; i ++)
			{
				buffer[i] = (byte)s[i];
			}
			
			buffer[i] = 0;
			return buffer;			
		}
		
			
		private
		void zeroBuffer()
		{
			// Clears only the first 256 bytes, and needs buffer to have been allocated before it
			// is called.
			for(int i=0; i < 256; i ++)
			{
				buffer[i] = 0;
			}
		}

    }

}
