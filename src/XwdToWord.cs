/*
 * Writes a crossword held in mainForm's static grid to an HTML file laid out for Microsoft Word,
 * then starts WinWord.exe on it. Each of the three public methods lays out a different sheet: a
 * numbered clue grid with its clue lists and a solution grid, a word-search grid with row and
 * column labels and a word list, or a code grid with an optional clue list, a solution grid and a
 * letter key. All three follow the same order: allocate the shared buffer b, zero it with build,
 * open the file, then write each markup string through toByte and the BinaryWriter. The file is
 * closed before Word is started. The fields ind and nl hold padding markup shared by every method
 * on the same instance.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	
	/// <summary>
	/// Builds Word-readable HTML files from the current puzzle, reading the grid, sizes and
	/// preferences from static members of mainForm.
	/// </summary>
	public class XwdToWord
	{	//    This class contains the methods necessary to convert a .xwc file
			//    to the Word equivalent .doc text format
			//    which is an html File
	
			private byte[] b;
     		/// <summary>
     		/// Kept only so openDocXwSearch can read the text of parent.List.
     		/// </summary>
     		private mainForm parent;
			
		/// <summary>
		/// Opened by each public method with FileMode.Create and closed through bw.Close at the end
		/// of that method.
		/// </summary>
		FileStream docStream = null;
		/// <summary>
		/// Writes the byte form of each string; closing it also closes docStream.
		/// </summary>
		BinaryWriter bw = null;
		
		/// <summary>
		/// Padding placed around letters and clue numbers. openDocXWord sets it to "" for grids
		/// wider than 19 columns, and that value stays for every later call on this instance.
		/// </summary>
		string ind = "&nbsp;";				// space
		/// <summary>
		/// Line break used inside clue-number cells and before the footer. It is cleared together
		/// with ind and stays cleared in the same way.
		/// </summary>
		string nl  = "<br>";		// newline

		/// <summary>
		/// Supplies msg0002, used as a message box caption, and msg0077, which is shown before the
		/// file name when Word cannot be started.
		/// </summary>
		private MsgText msgText = new MsgText();
		
		/// <summary>
		/// Stores the owning form so openDocXwSearch can read its List control later.
		/// </summary>
		public XwdToWord(mainForm Parent)
		{
			this.parent = Parent;   //pass reference, this constructor
		}
	
	
		/// <summary>
		/// Writes the clue-number grid, the across and down clue lists, a page break, a solution
		/// grid with letters, and a footer. It then opens the file in Word. Returns -1 if the name
		/// is empty or the file cannot be created, and 0 otherwise, even when Word fails to start.
		/// </summary>
		public int openDocXWord(string fileName, string docName)
		{	//creates, writes and opens the document file.
			b = new byte[11256];
			char ctemp;
			
			string cell;
			int rownum, colnum, intemp;
			string clueNum;
			string styleEntry;
			
			string content = "";
			
			// b must already be allocated here, because build writes into its first 256 bytes.
			build();
		
			// A null name passes this test. remSpaces then turns it into "", File.Open throws, and
			// the catch below reports the error and returns -1.
			if (fileName == "")
			{
				return(-1);
			}
			
			//		Remove any spaces in the filename
			fileName = remSpaces(fileName);

			// Create the file, overwriting any existing one
			try
			{	// Other options are create or open to append to the existing file.
				// FileMode.Create truncates an existing file.
				docStream = File.Open(fileName, FileMode.Create);
			}
			catch(Exception e)
			{
				MessageBoxButtons buttons;
				string stemp1,stemp2;
				
				// Shows the exception text with msg0002 as the caption. The method returns before
				// any writer exists, so nothing has been written.
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Hand
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);
				return(-1);
			}
			
			// Create a binaryWriter out of the stream
			bw = new BinaryWriter(docStream);
			
			b[0] = 0x0D;
			b[1] = 0x0A;
			b[2] = 0x00;
			
			// These four writes form a single HTML comment that is closed by the --> at the end of
			// the fourth string. It appears before the XML declaration.
			content = "<!-- If you are able to view this text after sending your Savanna Crossword to ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Microsoft Word, you need to set an option in Word's Tools->Options->General tab. ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Ensure that 'Confirm Conversion at Open' is checked. Then close Word and send your ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Crossword again. When Word prompts to convert the document, select 'HTML Document'. -->\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The iso-8859-1 charset matches what toByte produces, one byte per char, for chars up
			// to 255.
			content = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:w=\"urn:schemas-microsoft-com:office:word\"\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns=\"http://www.w3.org/TR/REC-html40\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<head>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta http-equiv=Content-Type content=\"text/html; charset=iso-8859-1\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta name=ProgId content=Word.Document>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta name=Generator content=\"Microsoft Word 10\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta name=Originator content=\"Microsoft Word 10\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<link rel=File-List href=\"Xwdfile/filelist.xml\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<title>Savanna Document</title>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The style block sits inside an Office conditional comment, so other HTML readers
			// treat it as an ordinary comment.
			content = "<!--[if gte mso 10]>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<style>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "/* Style Definitions */\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "table.MsoNormalTable\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "{mso-style-name:\"Table Normal\";\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-tstyle-rowband-size:0;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-tstyle-colband-size:0;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-style-noshow:yes;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-style-parent:\"\";\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-padding-alt:0cm 5.4pt 0cm 5.4pt;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-para-margin:0cm;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-para-margin-bottom:0.0pt;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-pagination:widow-orphan;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "font-size:10.0pt;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "font-family:\"Arial\";}\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</style>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<![endif]-->\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</head>\r\n\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// docName is inserted into the markup exactly as given.
			content = "<p><p align=\"center\"><font face=\"Arial\">"+docName+"</font></p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<br>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The table width grows with the column count: 15 columns gives a width of 45%.
			intemp = mainForm.currentNumCols * 3;
			content = "<table width=\"" + intemp.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The nl and ind values do not work with a crossword larger
			//	than a 20x20 size, so just don't use them.
			
			
			if(mainForm.currentNumCols > 19)
			{
				// Clearing both fields removes the padding from the clue-number cells, the
				// solution cells and the footer breaks for the rest of this call and for later
				// calls on this instance.
				ind = "";
				nl = "";
			}
			
			// Build the main table that will contain the crossword
			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				// Every grid row becomes one tr. theGrid is indexed as [column, row, puzzle], so
				// the inner loop moves along a row.
				content = "  <tr> \r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
					// styleEntry is reset for each cell so that only block cells get the black
					// background.
					styleEntry = "";
					intemp = 0;
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsBlock == true)
					{
						styleEntry = " bgcolor=\"#000000\"";
					}
					// A ClueNum of 0 means the cell shows no number. Such a cell gets only the
					// break and the padding.
					if ( mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum != 0)
					{
						intemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum;
						// For clue 7 with padding in use, this gives "7<br>", CRLF, and six &nbsp;
						// entities. With a grid over 19 columns it is just "7" and CRLF.
						clueNum = intemp.ToString()+nl+"\r\n"+ind+ind+ind+ind+ind+ind;
					}
					else
					{
						clueNum = nl+"\r\n"+ind+ind+ind+ind+ind+ind;
					}
					// Integer division: 15 columns gives 6% per cell, and 7 columns gives 14%.
					intemp = 100 / mainForm.currentNumCols;
					cell = "    <td width=\"" + intemp.ToString()
							+ "%\"" + styleEntry
							+ "><p align=left style='margin:0cm;margin-bottom:.0001pt;text-align:left'><font size=\"1\" face=\"Arial\">"
							+ clueNum + ind + ind+ind+ind+ "</span><p class=MsoNormal style='margin-bottom:0.0001pt'></p></font></div></td>\r\n";

					// toByte puts one byte per char into the shared buffer, so cell.Length is
					// exactly the number of bytes to write.
					b = toByte(cell);
					bw.Write(b,0,cell.Length);
				}			//for colnum
				
				content = "  </tr>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
			}			// fo rrownum
			
			
			content = "</table>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The across clues that follow are placed inside this indented paragraph and separated
			// by br tags.
			content = "<p style='margin-left:70.0pt'>Across Clues</p>\r\n<p style='margin-left:70.0pt'>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The scan is row by row, left to right, so clues are listed in the order their start
			// cells are reached in the grid.
			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
			
					// Each across start cell produces one line such as "5.  Big cat (4)<br>". The
					// number in brackets is the length of AcrossWord.
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsAcross == true)	//across clue found
					{
						intemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum;
						content = intemp.ToString()+".  ";
						b = toByte(content);
						bw.Write(b,0,content.Length);
						content = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].AcrossClue
							+" ("+mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].AcrossWord.Length.ToString()
							+")<br>";
						
						b = toByte(content);
						bw.Write(b,0,content.Length);
					}
				}
			}
			
			// Down clues get the same indented layout as the across clues above.
			content = "\r\n<p style='margin-left:70.0pt'>Down Clues</p>\r\n<p style='margin-left:70.0pt'>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
			
					// Uses the same row-by-row scan as the across list, reading DownClue and the
					// length of DownWord.
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsDown == true)	// down clue
					{
						intemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum;
						content = intemp.ToString()+".  ";
						b = toByte(content);
						bw.Write(b,0,content.Length);
						content = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].DownClue
							+" ("+mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].DownWord.Length.ToString()
							+")<br>";
						
						b = toByte(content);
						bw.Write(b,0,content.Length);
					}										
				}
			}
			// Page break and chart puzzle
			
			content = "\r\n<span style='font-size:12.0pt;font-family:\"Times New Roman\";mso-fareast-font-family:\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "\"Times New Roman\";mso-ansi-language:EN-GB;mso-fareast-language:EN-GB;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-bidi-language:AR-SA'><br clear=all style='mso-special-character:line-break;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			// The page-break-before:always style on this br makes Word start the solution grid on
			// a new page.
			content = "page-break-before:always'>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</span>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Paste cell size fix
			content = "\r\n\r\n<p style='margin-left:70.0pt'><o:p>&nbsp;</o:p></p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "\r\n<div align=center>\r\n\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			
			// Uses the same width formula as the first table, so both grids render at the same
			// size.
			intemp = mainForm.currentNumCols * 3;
			content = "</p>\r\n<table width=\"" + intemp.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				content = "  <tr> \r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
					styleEntry = "";
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsBlock == true)
					{
						styleEntry = " bgcolor=\"#000000\"";
					}

					// The solution cell shows Letter between single ind paddings, for example
					// "&nbsp;A&nbsp;" while padding is in use.
					ctemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].Letter;
					intemp = 100 / mainForm.currentNumCols;
					cell = "    <td width=\"" + intemp.ToString() + "%\"" + styleEntry
						+ "><div align=\"center\"><font face=\"Arial\">"
						+ind+ctemp+ind+"</font></div></td>\r\n";

					b = toByte(cell);
					bw.Write(b,0,cell.Length);

				}			//for colnum	
				
				content = "  </tr>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);

			}			// fo rrownum
			
			
			content = "</table>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);


			// Save author information	
			content = nl +nl+nl+"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + mainForm.webSite + " </p>\r\n";
			// When nl has been cleared, the three leading breaks disappear and the footer follows
			// the table directly.
			b = toByte(content);
			bw.Write(b,0,content.Length);
			

			
			content = "</body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</html>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The writer and file must be closed before Word is started, so that Word reads a
			// complete file.
			bw.Close();

			
			try
			{
				// The quotes keep a path containing spaces as one argument to Word.
				System.Diagnostics.Process.Start("WinWord.Exe", "\"" + fileName + "\"");
			}
			catch( Win32Exception e )
			{

				// A Win32Exception here means the executable could not be started. Two boxes are
				// shown: the system error, then msg0077 followed by the file name.
				MessageBoxButtons buttons;
				string stemp1, stemp2;
				
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = "Unable to run WinWord.exe";

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);


				
				stemp1 = msgText.msg0077 + fileName;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);
				
			}
			
			
			// Reaching this line means the file was written. The return value does not reflect
			// whether Word started.
			return 0;
		}	// open document word
		
		/// <summary>
		/// Replaces spaces with underscores only after the last backslash and keeps spaces in the
		/// folder part. For example, "C:\My Docs\my puzzle.htm" becomes "C:\My Docs\my_puzzle.htm".
		/// With no backslash, LastIndexOf gives -1 and every space is replaced.
		/// </summary>
		private string remSpaces(string fName)
		{	// remove any spaces in a filename or path
			int i, lastBS;
			string fn="";
			if (fName == "" || fName == null)
			{
				return "";
			}
			
			// find last backslash
			lastBS = fName.LastIndexOf(@"\");
			
			// replace spaces in the file name part with underlines
			for (i=0; i<fName.Length; i++)
			{
				// Non-space chars are copied unchanged. Only spaces reach the next two branches.
				if (fName[i] != ' ')
				{
					fn = fn + fName[i];
				}
				else if (fName[i] == ' ' &&  i > lastBS)
				{
					fn = fn + '_';
				}
				else
				{
					fn = fn + ' ';
				}
			}
			
			
			
			return fn;
		}
		
		
		/// <summary>
		/// Writes a word-search sheet: the title, every item of the hidden list box, a grid with a
		/// row of column numbers and a column of row numbers, the text of parent.List, and a
		/// footer. It then opens the file in Word. Returns -1 if the file cannot be created, and 0
		/// otherwise.
		/// </summary>
		public int openDocXwSearch(string htmlName, string xwName)
		{	// htmlName is the file name of the html to output
			// xwName is the name of the crossword
			b = new byte[11256];
			char ctemp;
			
			int i, rownum, colnum, intemp, immp;
			string clueNum;
			string styleEntry;
			
			string content = "";
			int numberOfWords = 0;
			string cornerCol = "";
			
			// As in the other methods, b has to exist before build zeroes it.
			build();
			
			try
			{	// Other options are create or open to append to the existing file.
				// The name is used as passed, without going through remSpaces.
				docStream = File.Open(htmlName, FileMode.Create);
			}
			catch(Exception e)
			{
				
				MessageBoxButtons buttons;
				string stemp1,stemp2;
				
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Hand
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);
				
				return(-1);
			}
			// Create a binaryWriter out of the stream
			bw = new BinaryWriter(docStream);
			

			b[0] = 0x0D;
			b[1] = 0x0A;
			b[2] = 0x00;
			
			content = "<!-- If you are able to view this text after sending your Savanna Crossword to ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Microsoft Word, you need to set an option in Word's Tools->Options->General tab. ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Ensure that 'Confirm Conversion at Open' is checked. Then close Word and send your ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Crossword again. When Word prompts to convert the document, select 'HTML Document'. -->\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			b[0] = 0x0D;
			b[1] = 0x0A;
			b[2] = 0x00;
			
			content = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:w=\"urn:schemas-microsoft-com:office:word\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns=\"http://www.w3.org/TR/REC-html40\">";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<head>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<title>Savanna Document</title>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</head>\r\n\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Uses mainForm.fontPref as the face, where openDocXWord uses Arial.
			content = "<p>"
					+"<p align=\"center\">"
					+"<font face=\""
					+mainForm.fontPref
					+"\">"
					+xwName
					+"</font></p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<br>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// The word list is placed inside this indented paragraph, one item per line.
			content = "<p style='margin-left:140.0pt'></p>\r\n<p style='margin-left:140.0pt'>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// If listBox1 is null, numberOfWords stays 0 and no words are written.
			if (mainForm.invisibleListBox.listBox1 != null)
			{
				numberOfWords = mainForm.invisibleListBox.listBox1.Items.Count;
			}
			for (i=0; i<numberOfWords; i++)
			{
				// Each word is read by selecting its index, so the list box ends with the last
				// item selected. Items that are not strings give null from the cast and are
				// skipped.
				mainForm.invisibleListBox.listBox1.SelectedIndex = i;
				content = (string) mainForm.invisibleListBox.listBox1.SelectedItem;
				if (content != null)
				{
					content = content + "<br>";
					b = toByte(content);
					bw.Write(b,0,content.Length);
				}
			}
			content = "  <p></p> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// One extra column holds the row numbers. For example, 15 columns gives (15+1)*3 = 48%
			// for the table and 100/16 = 6% per cell.
			intemp = (mainForm.currentNumCols+1) * 3;
			content = "<p></p>"
					+"\r\n<table width=\""
					+intemp.ToString()
					+"%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			styleEntry = "";
			
			content = "  <tr> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Header row: column 0 is the blank corner cell, and columns 1 to N show their numbers
			// in size-1 font.
			for (colnum = 0; colnum < (mainForm.currentNumCols+1); colnum++)   //20x20
			{
				styleEntry = "";
				intemp = 100 / (mainForm.currentNumCols + 1);
				clueNum = colnum.ToString();
				if (colnum == 0)
				{
					clueNum = " ";
					content = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font face=\""
							+ mainForm.fontPref
							+ "\">"+ clueNum + "</font></div></td>\r\n";
				}
				else
				{
					content = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font size=\"1\" face=\""
							+ mainForm.fontPref	
							+ "\">"+ clueNum + "</font></div></td>\r\n";
				}
				b = toByte(content);
				bw.Write(b,0,content.Length);
			}			//for colnum	
			
				
			content = "  </tr>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			
			// Build the main table that will contain the crossword
			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				content = "  <tr> \r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				intemp = 100 / (mainForm.currentNumCols + 1);
				// Row labels start at 1, so grid row 0 is shown as 1.
				immp = rownum + 1;
				clueNum = immp.ToString();
					// styleEntry is empty at this point and in every cell of this method, so no
					// cell in the word-search grid gets the black background.
					content = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font size=\"1\" face=\""
							+ mainForm.fontPref
							+"\">"+ clueNum + "</font></div></td>\r\n";
				
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
					styleEntry = "";

					// Every cell shows its Letter. The IsBlock flag is not read in this method.
					ctemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].Letter;
					intemp = 100 / (mainForm.currentNumCols + 1);
					string cell = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font face=\""
							+ mainForm.fontPref
							+"\">"+ind+ctemp+ind+"</font></div></td>\r\n";

					b = toByte(cell);
					bw.Write(b,0,cell.Length);

				}			//for colnum	
				
				content = "  </tr>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);

			}			// for rownum
			
			
			content = "</table>\r\n<p></p>"
					+"<p style='margin-left:110.0pt'></p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "  <p></p> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			

			// Takes the text of the form's List control and turns each '\n' into "<br>". Any '\r'
			// is kept, so "AB\r\nCD" becomes "AB\r<br>CD".
			cornerCol = ((Control) parent.List).Text;
			
			string emname = "";
			for (int p=0; p<cornerCol.Length; p++)
			{
				ctemp = cornerCol[p];
				if (ctemp == '\n')
				{
					emname += "<br>";
				}
				else
				{
					emname += ctemp;
				}
			}
			cornerCol = emname;

			content = cornerCol;

			b = toByte(content);
			// The converted text is written as raw markup after the grid, with no wrapping
			// paragraph.
			bw.Write(b,0,content.Length);


			// Save author information	
			content = nl +nl+nl+"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + mainForm.webSite + " </p>\r\n" ;
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "</body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</html>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Closes the writer and the file before Word is started.
			bw.Close();
			
			try
			{
				System.Diagnostics.Process.Start("WinWord.Exe", "\"" + htmlName + "\"");
			}
			catch( Win32Exception e )
			{
				MessageBoxButtons buttons;
				string stemp1, stemp2;
				
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = "Unable to run WinWord.exe";

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);


				
				stemp1 = msgText.msg0077 + htmlName;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);
			}
			
			
			
			return 0;
		}	// openDocXslearch
	
		/// <summary>
		/// Writes a code-puzzle sheet: a grid showing each cell's Code, the clue lists if
		/// mainForm.useCluesInWordCodes is set, a page break, the solution grid, a two-row key
		/// matching codes to letters, and a footer. It then opens the file in Word. Returns -1 if
		/// the file cannot be created, and 0 otherwise.
		/// </summary>
		public int openDocXwCode(string htmlName, string xwName)
		{
			b = new byte[11256];
			int rownum, colnum, intemp;
			bool noCol = false;
			string clueNum, cstemp, styleEntry;
			string content = "";
			
			
			build();
			
			// Spaces in the file-name part become underscores before the file is created, and the
			// same changed name is passed to Word.
			htmlName = remSpaces(htmlName);
			
			// Create the file, overwriting any existing one
			try
			{	// Other options are create or open to append to the existing file.
				docStream = File.Open(htmlName, FileMode.Create);
			}
			catch(Exception e)
			{
				
				MessageBoxButtons buttons;
				string stemp1,stemp2;
				
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Hand
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);

				return(-1);
			}
			// Create a binaryWriter out of the stream
			bw = new BinaryWriter(docStream);
			

			b[0] = 0x0D;
			b[1] = 0x0A;
			b[2] = 0x00;
			
			content = "<!-- If you are able to view this text after sending your Savanna Crossword to ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Microsoft Word, you need to set an option in Word's Tools->Options->General tab. ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Ensure that 'Confirm Conversion at Open' is checked. Then close Word and send your ";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "Crossword again. When Word prompts to convert the document, select 'HTML Document'. -->\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);


			b[0] = 0x0D;
			b[1] = 0x0A;
			b[2] = 0x00;
			
			content = "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<html xmlns:o=\"urn:schemas-microsoft-com:office:office\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:w=\"urn:schemas-microsoft-com:office:word\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns:st1=\"urn:schemas-microsoft-com:office:smarttags\"";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "xmlns=\"http://www.w3.org/TR/REC-html40\">";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<head>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<title>Savanna Document</title>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</head>\r\n\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "<p align=\"center\">"
					+"<font face=\""
					+mainForm.fontPref
					+"\">"
					+xwName
					+"</font></p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "<br>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			intemp = mainForm.currentNumCols * 3;
			content = "<table width=\"" + intemp.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Build the main table that will contain the crossword
			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				// noCol is reset for each row. It becomes true once a block cell has appeared
				// earlier in the row or in the current cell.
				noCol = false;
				content = "  <tr> \r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
					styleEntry = "";
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsBlock == true)
					{
						styleEntry = " bgcolor=\"#000000\"";
						noCol = true;
					}
					
					// A Code of a single space marks a cell with no code. That cell gets a blank
					// first line instead.
					if ( mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].Code != " ")
					{
						clueNum = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].Code
									+ind+ind+ind+"<br />\r\n"+ind;
					}
					else
					{
						clueNum = " <br />"+ind+ind+ind+"\r\n  ";
					}
					// Only the last cell of a row in which no block has appeared gets the extra
					// padding. With 10 columns, column 9 is padded unless one of columns 0 to 9 is
					// a block.
					if (colnum == mainForm.currentNumCols-1 && !noCol)
					{
						clueNum = clueNum + ind+ind+ind+"\r\n";
					}
					intemp = 100 / mainForm.currentNumCols;
					cstemp = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"left\"><font size=\"1\" face=\""
							+ mainForm.fontPref	
							+ "\">" + clueNum + " </font></div></td>\r\n";
					
					b = toByte(cstemp);
					bw.Write(b,0,cstemp.Length);
				}			//for colnum
				
				content = "  </tr>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
			}			// fo rrownum
			
			
			content = "</table>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "  <br><p></p> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// When the flag is off, the sheet goes straight from the code grid to the page break.
			if (mainForm.useCluesInWordCodes)
			{
				
				
				// This uses a wider 180pt indent than the 70pt indent of openDocXWord. The across
				// and down lists are built the same way there.
				content = "<p style='margin-left:180.0pt'>Across Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
				{
					for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
					{
						
						if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsAcross == true)	//across clue found
						{
							intemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum;
							content = intemp.ToString()+".  ";
							b = toByte(content);
							bw.Write(b,0,content.Length);
							content = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].AcrossClue
								+" ("+mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].AcrossWord.Length.ToString()
								+")<br>";
							
							b = toByte(content);
							bw.Write(b,0,content.Length);
						}
					}
				}
				
				content = "</p>\r\n<p></p><br><p style='margin-left:180.0pt'>Down Clues</p>\r\n<p style='margin-left:180.0pt'>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
				{
					for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
					{
						
						if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsDown == true)	// down clue
						{
							intemp = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].ClueNum;
							content = intemp.ToString()+".  ";
							b = toByte(content);
							bw.Write(b,0,content.Length);
							content = mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].DownClue
								+" ("+mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].DownWord.Length.ToString()
								+")<br>";
							
							b = toByte(content);
							bw.Write(b,0,content.Length);
						}										
					}
				}
			}

			
			content = "  <br><p></p> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Page break and chart puzzle
			
			content = "\r\n<span style='font-size:12.0pt;font-family:\"Times New Roman\";mso-fareast-font-family:\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "\"Times New Roman\";mso-ansi-language:EN-GB;mso-fareast-language:EN-GB;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "mso-bidi-language:AR-SA'><br clear=all style='mso-special-character:line-break;\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "page-break-before:always'>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</span>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);


			// The solution grid uses the same width formula as the code grid above.
			intemp = mainForm.currentNumCols * 3;
			content = "</p>\r\n<table width=\"" + intemp.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			for (rownum = 0; rownum < mainForm.currentNumRows; rownum++)
			{
				content = "  <tr> \r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);
				
				for (colnum = 0; colnum < mainForm.currentNumCols; colnum++)   //20x20
				{
					styleEntry = "";
					if (mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].IsBlock == true)
					{
						styleEntry = " bgcolor=\"#000000\"";
					}
					
					// The cell holds ind, then the Letter, then ind, in the same form as the
					// solution grid of openDocXWord.
					clueNum = "";
					clueNum+=ind;
					clueNum += mainForm.theGrid[colnum,rownum,mainForm.currentPuzzleNum].Letter;
					clueNum+=ind;

					intemp = 100 / mainForm.currentNumCols;
					cstemp = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font face=\""
							+ mainForm.fontPref
							+ "\">" + clueNum + "</font></div></td>\r\n";

					b = toByte(cstemp);
					bw.Write(b,0,cstemp.Length);

				}			//for colnum	

				
				content = "  </tr>\r\n";
				b = toByte(content);
				bw.Write(b,0,content.Length);

			}			// fo rrownum
			
			
			content = "</table>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			
			content = "  <br><br><p></p> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			
			// 78 = 26 cells × 3% each, so the key table is exactly as wide as the cells it holds.
			intemp = 78;
			content = "<p></p>\r\n<table width=\"" + intemp.ToString() + "%\" border=\"1\" align=\"center\">\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "  <tr> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Both loops fill a single tr, so this row has 26 code cells in the order
			// letterCode[0..12,0] followed by letterCode[0..12,1].
			for (rownum = 0; rownum < 2; rownum++)
			{
				for (colnum = 0; colnum < 13; colnum++)
				{
					styleEntry = "";
					
					clueNum = mainForm.letterCode[colnum,rownum].Code;
					
					intemp = 3;
					cstemp = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font size=\"1\" face=\""
							+ mainForm.fontPref

							+ "\">" + clueNum + "</font></div></td>\r\n";
					
					b = toByte(cstemp);
					bw.Write(b,0,cstemp.Length);
				}			
			}

			content = "  </tr>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			// The letters are written in the same order as the codes above, so each letter sits
			// directly under its code.
			content = "  <tr> \r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			for (rownum = 0; rownum < 2; rownum++)
			{
				for (colnum = 0; colnum < 13; colnum++)
				{
					styleEntry = "";
					
					clueNum = mainForm.letterCode[colnum,rownum].Letter;
					
					intemp = 3;
					cstemp = "    <td width=\"" + intemp.ToString() + "%\""
							+ styleEntry
							+ "><div align=\"center\"><font face=\""
							+ mainForm.fontPref	
							+ "\">" + clueNum + "</font></div></td>\r\n";
					
					b = toByte(cstemp);
					bw.Write(b,0,cstemp.Length);
				}			
			}
			
			content = "  </tr>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);

			content = "</table>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			
			// Save author information	
			content = nl +nl+nl+"<p>\r\nCreated with Savanna - Word Power at the Click of a Mouse - " + mainForm.webSite + " </p>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			content = "</body>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			content = "</html>\r\n";
			b = toByte(content);
			bw.Write(b,0,content.Length);
			
			// Word is started only after this close, so it reads a complete file.
			bw.Close();
			
			
			try
			{
				System.Diagnostics.Process.Start("WinWord.Exe", "\"" + htmlName + "\"");
			}
			catch( Win32Exception e )
			{
				
				MessageBoxButtons buttons;
				string stemp1, stemp2;
				
				buttons = MessageBoxButtons.OK;
				stemp1 = e.Message;
				stemp2 = "Unable to run WinWord.exe";

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);


				
				stemp1 = msgText.msg0077 + htmlName;
				stemp2 = msgText.msg0002;

				MessageBox.Show(stemp1,stemp2
					,buttons,MessageBoxIcon.Warning
					,MessageBoxDefaultButton.Button1
					,MessageBoxOptions.DefaultDesktopOnly);
			}
			
			
			return 0;
		}
		
		/// <summary>
		/// Copies s into the shared buffer b, one byte per char, and returns that same array. The
		/// cast keeps only the low 8 bits, so a char above 255 does not keep its value. s must be
		/// shorter than b to leave room for the trailing zero. Bytes past s.Length may still hold
		/// parts of longer earlier strings, which is why callers always pass the string's own
		/// length as the count.
		/// </summary>
		private byte[] toByte(string s)
		{
			int i;

			// bba is the same array as b, not a copy, so setting bba[0] also clears b[0].
			byte[] bba = b;
			bba[0] = 0;
			
			// Null or empty input returns the shared buffer holding an empty string. Callers then
			// write content.Length bytes, which is 0.
			if (s == null || s == "")
			{
				// For null or "" the buffer starts with a zero byte. Callers then write
				// content.Length bytes, which is 0.
				return bba;
			}

			for (i=0; i<s.Length; i++)
			{
				b[i] = (byte)s[i];

			}
			
			// The trailing zero sits at index s.Length. The callers' counts stop just before it,
			// so it is never written to the file.
			b[i] = 0;

			return b;
		}
		
		/// <summary>
		/// Zeroes the first 256 bytes of b. Each public method calls it right after allocating b,
		/// because it does not allocate the buffer itself.
		/// </summary>
		private void build()
		{
			int i;
			for (i=0; i<256; i++)
			{
				b[i] = 0;
			}		
		}
		

	
	}		// end of class

}
