/*
 * Crossword grid editor window: it lays out one SquareControl per cell, keeps each cell's state in
 * step with the shared mainForm.theGrid[col, row, slot] array, and pushes words, clue numbers and
 * counts into the details window held in xwdCompiler. A click highlights an across or down run
 * through highlightActiveSquares, keys typed into that run fill letters, and Enter or F8 commits
 * through enterWord, which checks duplicates with IdentifyWord and then renumbers through
 * updatePuzzleData and updateClueNumber. Right-click toggles blocks, optionally on the
 * point-symmetric square too, or looks up the highlighted word. Focus events republish this form's
 * slot into mainForm's static current-puzzle fields, and closing offers a save, frees the slot and
 * wipes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Savanna
{
	/// <summary>
	/// Two stores are kept in step by hand: squareControls holds what is drawn and mainForm.theGrid
	/// holds what is saved and read by other windows, so any change to a square's letter, block,
	/// word or direction flags has to be written to both or they drift apart.
	/// </summary>
	public class Crossword : System.Windows.Forms.Form
	{
		/// <summary>
		/// Direction codes for entryType and the EntryType parameters: Across is -1 and Down is 1;
		/// mainForm.currentEntryType carries the same choice as a bool, true for across and false
		/// for down.
		/// </summary>
		public static int Down = 1;
		public static int Across = -1;
		public static int Single = 2;

		private System.ComponentModel.IContainer components;

		// Current puzzle info, puzzle number, etc.
		private string currentPuzzleName = "*.SavannaXWord";
		private int currentPuzzleNum;
		/// <summary>
		/// Counts direction flips made by highlightWord and highlightActiveSquares when a start
		/// square has no run in the requested direction; a call that finds it above 6 resets it to
		/// 0 and highlights nothing, which bounds their mutual recursion.
		/// </summary>
		private int currentEntry = 0;

		/// <summary>
		/// Direction of the run currently highlighted; the highlight methods set it on entry, so
		/// after a flip it holds the direction actually drawn, and OnKeyPress, eraseWord,
		/// enterWordIntoGrid and the key handlers read it.
		/// </summary>
		public int entryType = Crossword.Across;

		/// <summary>
		/// The details window: its word, clue, letter-count, name, author, size and list boxes and
		/// its clue-number spinner are written from this form.
		/// </summary>
		private mainForm xwdCompiler;
		/// <summary>
		/// Main window; supplies the key and password menu items, the puzzle-type button and the
		/// MDI parent for the word list.
		/// </summary>
		private main mainParent;
		public Board board;

		// Positioning variables.
		private int currentCol;
		private int currentRow;
		private int xPos;
		private int yPos;
		/// <summary>
		/// Number of squares in the run last highlighted; enterWordIntoGrid passes it to
		/// trimNonAlpha as the length cap.
		/// </summary>
		public int wordLength;
		private int numCols;
		private int numRows;
		/// <summary>
		/// Set once Crossword_Closing has got past its save prompts; Crossword_Leave,
		/// Crossword_Deactivate and updatePuzzleData then return early so they do not write into
		/// the slot being released.
		/// </summary>
		Boolean cancelClose = false;
		private Boolean refreshSolution = false;
		/// <summary>
		/// Clue-number display state cycled by button4_Click through 2, 3 and 1; the constructor
		/// starts it at 1 when mainForm.showClueNums is set and at 2 otherwise.
		/// </summary>
		private int showClueNums = 2;
		/// <summary>
		/// Set true by button3_Click and false by any key-down in Crossword_KeyDown.
		/// </summary>
		private Boolean doDoubleClick = true;
		private int p;
		private string s;

		// Encoded trial licence number (placeholder).
		private byte[] trialLicenseBytes = new byte[23];
		/// <summary>
		/// Helper whose justFileName result is used for window titles, the recent-file list and the
		/// block-pattern list.
		/// </summary>
		private bitChar bitUtil = new bitChar();

		/// <summary>
		/// Created in button1_Click and handed to the licence check there.
		/// </summary>
		private Form1 theForm;

		// For message box msg text.
		MsgText msgText;

		public static string[] recentFile = new string[9];
		public System.Windows.Forms.Panel boardPanel;
		public System.Windows.Forms.Panel squaresPanel;
		private System.Windows.Forms.ToolBar toolBar1;
	    private System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		public System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.TextBox textBoxPuzzleNum;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.RadioButton radioButtonMirror;
		private System.Windows.Forms.RadioButton radioButtonFree;
		/// <summary>
		/// Indexed [col, row]; allocated one larger than the grid each way, but only indices below
		/// numCols and numRows are filled with squares.
		/// </summary>
		public SquareControl [,] squareControls;
		private System.Windows.Forms.Button buttonSave;
		/// <summary>
		/// When true, RightClick applies each block toggle to the square at (numCols-1-col,
		/// numRows-1-row) as well.
		/// </summary>
		private Boolean Mirror = true;
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// True while a run is highlighted; typing, committing, erasing and dictionary lookup do
		/// nothing, or warn, without it.
		/// </summary>
		public Boolean gridIsActive = false;
		private System.Windows.Forms.Button button1;
		private wordList wordListForm;
		private System.Windows.Forms.ComboBox comboBoxBlockPattern;
		private System.Windows.Forms.Button buttonSavePattern;

		/// <summary>
		/// Order matters: the slot is published to mainForm.currentPuzzleNum before createPuzzle or
		/// buildPuzzle runs, because both of them and copenOnClosingInit index theGrid through that
		/// static rather than through this form's own field.
		/// </summary>
		public Crossword(mainForm parent, 
			main mainparent, 
			Boolean IsNew,
			string puzzleName, 
			int puzzleNum,
			int NumCols, 
			int NumRows,
			int leftPos,
			int topPos)
		{
			p = puzzleNum + 1;

			// Required for Windows Form Designer support.
			InitializeComponent();

			// Sets the shared mode to crossword editing rather than solving.
			mainForm.solveMode = false;
			mainForm.currentMode = mainForm.ModeXWord;

			// Position comes from the caller; Crossword_Closing hands the final position back
			// through mainForm.puzzleLeft and puzzleTop.
			this.Left = leftPos;
			this.Top = topPos;
			xwdCompiler = parent;
			mainParent = mainparent;

			// Board's flag starts off in either case; mainForm.showClueNums only decides where the
			// button4_Click cycle starts.
			Board.showClueNumbers = false;
			if (mainForm.showClueNums)
				showClueNums = 1;

			// Load Patterns into the comboBox.
			string s2;
			// Fills the block-pattern list: two fixed entries, then every file in
			// mainForm.SavannaDirectory whose path is longer than 8 characters and ends in
			// .pattern in any letter case, so Grid15.PATTERN qualifies as well as grid15.pattern.
			string[] filePaths = Directory.GetFiles(mainForm.SavannaDirectory);
			comboBoxBlockPattern.Items.Add(" Select Block Pattern...");
			comboBoxBlockPattern.Items.Add(" Blank...");
			foreach(string sTemp in filePaths)
			{
				if (sTemp.Length > 8) 
				{
					s2 = sTemp.ToLower();
					// The suffix test uses the lowered copy so upper-case extensions match, while
					// the displayed entry is rebuilt from the original path.
					if (s2.Substring(sTemp.Length - 8) == ".pattern")
					{
						s2 = bitUtil.justFileName(sTemp) + ".pattern";
						comboBoxBlockPattern.Items.Add(s2);
					}
				}
			}

			// Created hidden; it is shown only when a dictionary lookup starts from button3_Click
			// or from a right-click.
			wordListForm = new wordList(mainparent, this);
			wordListForm.Visible = false;

			this.Text = "[***Untitled] - Crossword";

			this.numCols = NumCols;
			this.numRows = NumRows;
			currentPuzzleName = puzzleName;
			// Publishes this slot as the current puzzle; createPuzzle, buildPuzzle and
			// copenOnClosingInit index theGrid through mainForm.currentPuzzleNum, so this has to
			// happen before they run.
			mainForm.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleNum = puzzleNum;
			this.currentPuzzleNum = puzzleNum;
			// Clue boxes start editable; highlightActiveSquares later disables them and re-enables
			// only the directions the selected square starts.
			xwdCompiler.textBoxAcrossClue.Enabled = true;
			xwdCompiler.textBoxDownClue.Enabled = true;	
			xwdCompiler.textBoxAcrossClue.ReadOnly = false;
			xwdCompiler.textBoxDownClue.ReadOnly = false;

            // theGrid[0, 0, slot] doubles as the puzzle header: besides its square data it carries
            // PuzzleNum, PuzzleOpen, numCols, numRows, Mirror, numOfClues, Password, Key and the
            // title fields for that slot.
            mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
            mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;
			p = puzzleNum + 1;
			s2 = p.ToString();
			// The read-only box shows the slot index plus one, so slot 0 reads 1.
			this.textBoxPuzzleNum.Text = s2;
			
            cancelClose = false;

			board = new Board(NumCols, NumRows);

			mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
			mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;

			// Clue numbers are off.
			Board.showClueNumbers = false;

			/* 
			 * These 3 calls are to eliminate flickering on the SquareControl 
			 * object as it is moved around the screen.
			 */
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint , true);
			this.SetStyle(ControlStyles.UserPaint , true);

			// If new, draw blank grid, otherwise load a puzzle.
			if (IsNew)
				createPuzzle();
			else
				buildPuzzle();

			// Added only now: adding an MDI child deactivates the Details window, which writes its
			// boxes back to theGrid, and they hold this puzzle's title fields only after the load.
			wordListForm.MdiParent = mainparent;
			// Brings this form to the front after the word list has been attached to the main
			// window.
			this.Activate();
		}
		
		// Created a new blank puzzle form.
		public void createPuzzle()
		{
			// Clamp to legal values.
			if (numCols < mainForm.minCols) numCols = mainForm.minCols;
			if (numRows < mainForm.minRows) numRows = mainForm.minRows;
			if (numCols > mainForm.maxCols) numCols = mainForm.maxCols;
			if (numRows > mainForm.maxRows) numRows = mainForm.maxRows;

			// Set Mirror (true or false)
			if (mainForm.mirrorPref)
			{
				// The preference goes both into the field RightClick reads and into the slot
				// header that is saved; setting the radio buttons also fires their CheckedChanged
				// handlers, which store the same value again.
				Mirror = true;
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = true;
				radioButtonMirror.Checked = true;
				radioButtonFree.Checked = false;
			}
			else
			{
				Mirror = false;
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = false;
				radioButtonMirror.Checked = false;
				radioButtonFree.Checked = true;
			}

			// Clue count and password for the slot start empty.
			Board.NumOfClues = 0;
			mainForm.currentNumClues = 0;
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";

			// Width example: with 10 columns both small-grid extras apply, giving 10*boxSize + 60
			// + 20 + 30; a 12-column grid gets only the +20, and from 14 columns up only the base
			// +60 remains.
			int formWidth = (numCols * mainForm.boxSize) + 60;
			if (numCols < 14) formWidth = formWidth + 20;
			if (numCols < 11) formWidth = formWidth + 30;

			msgText = new MsgText();

			this.Width = formWidth;
			// The new-puzzle form is 20 pixels taller than a loaded one, +170 here against +150 in
			// buildPuzzle.
			this.Height = (numRows * mainForm.boxSize) + 170;

			boardPanel.Width = (numCols * mainForm.boxSize) + 20;
			boardPanel.Height = (numRows * mainForm.boxSize) + 20;

			// The inner panel is 4 pixels wider and taller than the cells, the outer panel 20,
			// leaving room for their borders.
			squaresPanel.Width = (numCols * mainForm.boxSize) + 4;
			squaresPanel.Height = (numRows * mainForm.boxSize) + 4;

			// One spare column and row are allocated; the loops below leave them null.
			squareControls = new SquareControl [numCols + 1,numRows + 1];

			for (int col = 0; col < numCols; col++)
			{
				for (int row = 0; row < numRows; row++)
				{
					squareControls[col, row] = new SquareControl(col, row);
					// Each square is placed by its own Width and Height, so the layout follows
					// SquareControl's size rather than boxSize.
					squareControls[col, row].Left = col * squareControls[col, row].Width;
					squareControls[col, row].Top = row * squareControls[col, row].Height;
					squaresPanel.Controls.Add(squareControls[col,row]);
					// Every square reports mouse-downs to this form, which reads the square's Col
					// and Row back from the sender.
					squareControls[col,row].MouseDown += new System.Windows.Forms.MouseEventHandler(this.SquareControlOnMouseDown);
				}
			}

			// Runs after the squares exist, because it writes to every squareControls entry as
			// well as to the slot in theGrid.
			copenOnClosingInit();
		}

		// Draw a saved puzzle to the screen & set the Squares datagrid.
		public void buildPuzzle()
		{
			if (numCols < mainForm.minCols) numCols = mainForm.minCols;
			if (numRows < mainForm.minRows) numRows = mainForm.minRows;
			if (numCols > mainForm.maxCols) numCols = mainForm.maxCols;
			if (numRows > mainForm.maxRows) numRows = mainForm.maxRows;

			// Set Mirror (true or false)
			if (mainForm.theGrid[0, 0, currentPuzzleNum].Mirror)
			{
				Mirror = true;
				radioButtonMirror.Checked = true;
				radioButtonFree.Checked = false;
			}
			else
			{
				Mirror = false;
				radioButtonMirror.Checked = false;
				radioButtonFree.Checked = true;
			}

			// Reads the saved count; updatePuzzleData recomputes it from the blocks at the end of
			// this method.
			Board.NumOfClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			mainForm.currentNumClues = Board.NumOfClues;

			int formWidth = (numCols * mainForm.boxSize) + 60;
			if (numCols < 14) formWidth = formWidth + 20;
			if (numCols < 11) formWidth = formWidth + 30;

			msgText = new MsgText();

			this.Width = formWidth;
			this.Height = (numRows * mainForm.boxSize) + 150;

			boardPanel.Width = (numCols * mainForm.boxSize) + 20;
			boardPanel.Height = (numRows * mainForm.boxSize) + 20;
			squaresPanel.Width = (numCols * mainForm.boxSize) + 4;
			squaresPanel.Height = (numRows * mainForm.boxSize) + 4;

			squareControls = new SquareControl [numCols + 1,numRows + 1];

			for (int col = 0; col < numCols; col++)
			{
				for (int row = 0; row < numRows; row++)
				{
					squareControls[col, row] = new SquareControl(col, row);
					squareControls[col, row].Left = col * squareControls[col, row].Width;
					squareControls[col, row].Top = row * squareControls[col, row].Height;
					squaresPanel.Controls.Add(squareControls[col,row]);
					squareControls[col,row].MouseDown += new System.Windows.Forms.MouseEventHandler(this.SquareControlOnMouseDown);

					// Initialize all the piece values.
					squareControls[col,row].ClueNum = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum;
					squareControls[col,row].IsAcross = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross;
					squareControls[col,row].AcrossWord = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord;
					// Loaded squares start unhighlighted; IsActive and IsChar are display state
					// and are not taken from theGrid.
					squareControls[col,row].IsActive = false;
					squareControls[col,row].IsBlock = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock;
					squareControls[col,row].IsChar = false;
					squareControls[col,row].IsDown = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown;
					squareControls[col,row].DownWord = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord;
					squareControls[col,row].IsLetter = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter;
					squareControls[col,row].Letter = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter;
				}
			}

			// The title shows the file name rather than the placeholder set in the constructor.
			this.Text = bitUtil.justFileName(currentPuzzleName);
			updatePuzzleData();
		}
		
		// Highlight all squares of a Word from (fromCol. fromRow) to the right or down
		// depending upon EntryType.
		public void highlightWord(int fromCol, int fromRow, int EntryType)
		{
			int col = fromCol;
			int row = fromRow;
			string sWordLength = "";
			string s = "";
			mainForm.highlightedWord = "";

			// Something is wrong.
			if (currentEntry > 6)
			{
				currentEntry=0;
				return;
			}

			this.entryType = EntryType;

			// The start also becomes the typing cursor (currentCol/Row) and the base that
			// getHighlightedWord and enterWordIntoGrid scan from (mainFromCol/Row).
			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;

			// Lower right corner is black.  Easy to handle-highlight.
			if (fromCol == numCols - 1 && fromRow == numRows - 1)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol < numCols-1 && fromRow < numRows-1 && 
				squareControls[fromCol+1, fromRow].IsBlock && 
				squareControls[fromCol, fromRow+1].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol < numCols-1 && 
				fromRow == numRows-1 && 
				squareControls[fromCol+1, fromRow].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol == numCols-1 && fromRow < numRows-1 && squareControls[fromCol, fromRow+1].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}
			{
				// The loops below add one character per square, a space for each empty one, so s
				// has the run's full length; for example C, A and an empty square give "CA " with
				// wordLength 3.
				wordLength = 0;
				if (EntryType == Crossword.Across)
				{
					mainForm.currentEntryType = true;
					//Across entry(s)
					for (col = fromCol; col < numCols; col++)
					{
						if ((row > numRows) || (col > numCols) || squareControls[col, row].IsBlock)
							break;

						// Only on the first square, while s is still empty: if the across run
						// would be a single square, because it sits in the last column or the next
						// square is a block, the call restarts in the other direction. A start at
						// column 14 of a 15-column grid is redirected to Down.
						if (col < numCols && s == "")
						{
							if (col+1 == numCols)
							{
								EntryType = Down;
								currentEntry++;
								highlightWord(fromCol, fromRow, EntryType);
								return;
							}

							if (squareControls[col+1, row].IsBlock)
							{
								EntryType = Down;
								currentEntry++;
								highlightWord(fromCol, fromRow, EntryType);
								return;
							}
						}

						if (col == fromCol)
							squareControls[col,row].IsChar = true;
						squareControls[col,row].IsActive = true;
						squareControls[col,row].Refresh();

						s = s + squareControls[col,row].Letter;
						wordLength++;
					}
					// The across text, blanks included, is written to the start square in theGrid.
					mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].AcrossWord = s;
				}
				else
				{
					mainForm.currentEntryType = false;
					// Down entry(s)
					for (row = fromRow; row < numRows; row++)
					{
						if ((row > numRows) || (col > numCols) || squareControls[col, row].IsBlock)
							break;

						if (row < numRows && s == "")
						{
							if (row+1 == numRows)
							{
								EntryType = Crossword.Across;
								currentEntry++;
								highlightWord(fromCol, fromRow, EntryType);
								return;
							}

							if (squareControls[col, row+1].IsBlock)
							{
								EntryType = Crossword.Across;
								currentEntry++;
								highlightWord(fromCol, fromRow, EntryType);
								return;
							}
						}

						if (row == fromRow)
							squareControls[col,row].IsChar = true;
						squareControls[col,row].IsActive = true;
						squareControls[col,row].Refresh ();
						s = s + squareControls[col,row].Letter;
						wordLength++;
					}
				}	// end else (Down)
			}

			// Status text example: a start square numbered 12, across, 5 squares long gives "12
			// across (5)"; an unnumbered start gives just "(5)".
			int wlength = 0;
			statusBar1.Text = "";
			wlength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
			sWordLength = wlength.ToString();
			wlength = this.wordLength;
			if (EntryType == Crossword.Across)
			{
				if (sWordLength == "0")
					sWordLength = "(" + wlength.ToString() + ")";
				else
				{
					sWordLength = sWordLength + " across";
					sWordLength = sWordLength + " (" + wlength.ToString() + ")";
				}
				statusBar1.Text = sWordLength;
			}
			else
			{
				if (sWordLength == "0")
					sWordLength = "(" + wlength.ToString() + ")";
				else
				{
					sWordLength = sWordLength + " down";
					sWordLength = sWordLength + " (" + wlength.ToString() + ")";
				}
				statusBar1.Text = sWordLength;
			}
			
			gridIsActive = true;
			mainForm.highlightedWord = s;
		}

		// Highlight the word starting at (fromCol, fromRow) and show it in the details window.
		public void highlightActiveSquares(int fromCol, int fromRow, int EntryType)
		{
			int col = fromCol;
			int row = fromRow;
			string sWordLength = "";
			string s = "";
			mainForm.highlightedWord = "";

			// Something is wrong.
			if (currentEntry > 6)
			{
				currentEntry=0;
				return;
			}

			this.entryType = EntryType;

			// IdentifyWord compares word positions against this start to tell the entry being
			// edited from a real duplicate.
			mainForm.currentFromCol = fromCol;
			mainForm.currentFromRow = fromRow;

			// Reset before the single-square cases, so those return with wordLength 0.
			wordLength = 0;

			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;

			// Lower right corner is black.  Easy to handle-highlight.
			if (fromCol == numCols - 1 && fromRow == numRows - 1)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol < numCols - 1 && fromRow < numRows - 1 && 
				squareControls[fromCol + 1, fromRow].IsBlock && 
				squareControls[fromCol, fromRow + 1].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol < numCols - 1 && 
				fromRow == numRows - 1 && 
				squareControls[fromCol + 1, fromRow].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}

			// Bottom right corner is black.  Easy to handle-highlight about (fromCol, fromRow).
			if (fromCol == numCols - 1 && fromRow < numRows - 1 && squareControls[fromCol, fromRow+1].IsBlock)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
				return;
			}
			{
				if (EntryType == Crossword.Across)
				{
					mainForm.currentEntryType = true;
					//Across entry(s)
					for (col = fromCol; col < numCols; col++)
					{
						if ((row > numRows) || (col > numCols) || squareControls[col, row].IsBlock)
							break;

						if (col < numCols && s == "")
						{
							if (col+1 == numCols)
							{
								EntryType = Down;
								currentEntry++;
								highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}

							if (squareControls[col+1, row].IsBlock)
							{
								EntryType = Down;
								currentEntry++;
								highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}

						if (col == fromCol)
							squareControls[col,row].IsChar = true;
						squareControls[col,row].IsActive = true;
						squareControls[col,row].Refresh();

						s = s + squareControls[col,row].Letter;
						wordLength++;
					}

					// The word box and theGrid's across word change only if the start square is
					// flagged as an across start; the letter count shows whenever any text was
					// collected, for example "(5)".
					if (squareControls[fromCol, fromRow].IsAcross)
					{
						xwdCompiler.textBoxAcrossWord.Text = s;
						mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].AcrossWord = s;
					}
					if (s != "")
					{
						sWordLength = s.Length.ToString();
						xwdCompiler.textBoxAcrossLetters.Text = "(" + sWordLength + ")";
					}
					xwdCompiler.textBoxAcrossWord.Refresh();

				}
				else
				{
					mainForm.currentEntryType = false;
					// Down entry(s)
					for (row = fromRow; row < numRows; row++)
					{
						if ((row > numRows) || (col > numCols) || squareControls[col, row].IsBlock)
							break;

						if (row < numRows && s == "")
						{
							if (row+1 == numRows)
							{
								EntryType = Across;
								currentEntry++;
								highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}

							if (squareControls[col, row+1].IsBlock)
							{
								EntryType = Across;
								currentEntry++;
								highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}

						if (row == fromRow)
							squareControls[col,row].IsChar = true;
						squareControls[col,row].IsActive = true;
						squareControls[col,row].Refresh ();
						s = s + squareControls[col,row].Letter;
						wordLength++;
					}

					if (squareControls[fromCol, fromRow].IsDown)
					{
						xwdCompiler.textBoxDownWord.Text = s;
						mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].DownWord = s;
					}
					if (s != "")
					{
						sWordLength = s.Length.ToString();
						xwdCompiler.textBoxDownLetters.Text = "(" + sWordLength + ")";
					}
					xwdCompiler.textBoxDownWord.Refresh();
				}	// end else (Down)
			}

			int wlength = 0;
			statusBar1.Text = "";
			wlength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
			sWordLength = wlength.ToString();
			wlength = this.wordLength;
			if (EntryType == Crossword.Across)
			{
				if (sWordLength == "0")
					sWordLength = "(" + wlength.ToString() + ")";
				else
				{
					sWordLength = sWordLength + " across";
					sWordLength = sWordLength + " (" + wlength.ToString() + ")";
				}
				statusBar1.Text = sWordLength;
			}
			else
			{
				if (sWordLength == "0")
					sWordLength = "(" + wlength.ToString() + ")";
				else
				{
					sWordLength = sWordLength + " down";
					sWordLength = sWordLength + " (" + wlength.ToString() + ")";
				}
				statusBar1.Text = sWordLength;
			}

			// Renumbers before the clue boxes are set, so the IsAcross, IsDown and ClueNum values
			// read below are current.
			updateClueNumber();

			// Both clue boxes are disabled first and re-enabled per direction, which leaves a box
			// disabled when the square does not start a word that way.
			xwdCompiler.textBoxAcrossClue.Enabled = false;
			xwdCompiler.textBoxDownClue.Enabled = false;	
			xwdCompiler.textBoxAcrossClue.BackColor = Color.Empty;
			xwdCompiler.textBoxDownClue.BackColor = Color.Empty;


			// With clues present, the spinner's maximum becomes the clue count and its value the
			// clicked square's own number.
			if (mainForm.currentNumClues > 0)
			{
				xwdCompiler.spinClueNum.Maximum = mainForm.currentNumClues;
				xwdCompiler.spinClueNum.Value = squareControls[fromCol, fromRow].ClueNum;
				if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsAcross)
				{
					xwdCompiler.textBoxAcrossClue.BackColor = Color.Empty;
					xwdCompiler.textBoxAcrossClue.Enabled = true;
					xwdCompiler.textBoxAcrossClue.ReadOnly = false;
				}
				if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsDown)
				{
					xwdCompiler.textBoxDownClue.BackColor = Color.Empty;
					xwdCompiler.textBoxDownClue.Enabled = true;
					xwdCompiler.textBoxDownClue.ReadOnly = false;
				}
				xwdCompiler.spinClueNum.Refresh();
			}
			
			gridIsActive = true;
			mainForm.highlightedWord = s;
		}

		// Clear all letters, words and clues from the grid after confirmation.
		private void clearAllLetters()
		{
			int col, row;
			string msg0081 = msgText.msg0081;
			string msg0002 = msgText.msg0002;

			DialogResult dr;
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			// Any answer other than Yes leaves the grid untouched.
			dr = MessageBox.Show(msg0081, msg0002, buttons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

			if (dr != DialogResult.Yes)
				return;

			for (col = 0; col < numCols; col++)
			{
				for (row = 0; row < numRows; row++)
				{
					if ((row > numRows) || (col > numCols))
						break;

					squareControls[col, row].Letter = ' ';
					squareControls[col, row].IsLetter = false;
					squareControls[col, row].Refresh();
					
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter= ' ';
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossClue = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = "";
					squareControls[col, row].AcrossWord = "";
					
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownClue = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = "";
					squareControls[col, row].DownWord = "";
				}
			}
			xwdCompiler.textBoxAcrossWord.Text = "";
			xwdCompiler.textBoxAcrossWord.Refresh();
			xwdCompiler.textBoxAcrossClue.Text = "";
			xwdCompiler.textBoxAcrossClue.Refresh();
			xwdCompiler.textBoxAcrossLetters.Text = "";
			xwdCompiler.textBoxAcrossLetters.Refresh();
			unhighlightAll();
			gridIsActive = false;
		}

		// Erase the currently selected word, reset puzzle info accordingly.
		public void eraseWord() 
		{
			int col, row;
			int		startCol = -1;
			int		startRow = -1;

			if (!gridIsActive)
				return;

			// Get starting point.
			for (row = 0; row < numRows; row++)
			{
				if (startCol > -1 && startRow > -1)
					break;
				for (col = 0; col < numCols; col++)
				{
					if (startCol > -1 && startRow > -1)
						break;
					if (squareControls[col,row].IsActive)
					{
						startCol = col;
						startRow = row;
					}
				}
			}

			for (col = 0; col < numCols; col++)
			{
				for (row = 0; row < numRows; row++)
				{
					if ((row > numRows) || (col > numCols))
						break;

					if (squareControls[col,row].IsActive)
					{
						Boolean doErase = true;
						if (squareControls[col,row].IsBlock)
							break;
						if (entryType == Across)
						{
							// A letter is kept when a perpendicular neighbour holds a letter.
							// Erasing across CAT where the A sits under a letter of a down word: C
							// and T are blanked, A stays.
							if ( row > 0 && squareControls[col,row-1].Letter != ' ')
								doErase = false;
							if ( row < numRows - 1 && squareControls[col,row+1].Letter != ' ')
								doErase = false;
						}
						else
						{
							if (col > 0 && squareControls[col-1,row].Letter != ' ')
								doErase = false;
							if (col < numCols - 1 && squareControls[col+1,row].Letter != ' ')
								doErase = false;
						}

						if (doErase)
						{
							squareControls[col,row].Letter = ' ';
							squareControls[col,row].IsLetter = false;
							squareControls[col,row].Refresh();
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';

							// The direction comes from mainForm.currentEntryType. The word and
							// clue are cleared each time a square is erased, so if every square is
							// kept the entry's word and clue also stay.
							if (mainForm.currentEntryType)
							{
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].AcrossClue = "";
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].AcrossWord = "";
								squareControls[startCol, startRow].AcrossWord = "";
								xwdCompiler.textBoxAcrossWord.Text = "";
								xwdCompiler.textBoxAcrossWord.Refresh();
								xwdCompiler.textBoxAcrossClue.Text = "";
								xwdCompiler.textBoxAcrossClue.Refresh();
								xwdCompiler.textBoxAcrossLetters.Text = "";
								xwdCompiler.textBoxAcrossLetters.Refresh();
							}
							else
							{
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].DownClue = "";
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].DownWord = "";
								squareControls[startCol, startRow].DownWord = "";
								xwdCompiler.textBoxDownWord.Text = "";
								xwdCompiler.textBoxDownWord.Refresh();
								xwdCompiler.textBoxDownClue.Text = "";
								xwdCompiler.textBoxDownClue.Refresh();
								xwdCompiler.textBoxDownLetters.Text = "";
								xwdCompiler.textBoxDownLetters.Refresh();
							}
						}
					}
				}
			}
			unhighlightAll();
			gridIsActive = false;
		}
		
		/// <summary>
		/// Clears IsActive and IsChar on highlighted squares and repaints only those; squares that
		/// were not active keep their IsChar flag.
		/// </summary>
		public void unhighlightAll() 
		{
			int col, row;

			col = row = 0;
			for (col = 0; col < numCols; col++)
			{
				for (row = 0; row < numRows;row++)
				{
					if (squareControls[col,row].IsActive)
					{
						squareControls[col,row].IsActive = false;
						squareControls[col,row].IsChar = false;
						squareControls[col,row].Refresh();
					}
				}
			}

			gridIsActive = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Crossword));
			this.boardPanel = new System.Windows.Forms.Panel();
			this.squaresPanel = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.buttonSave = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.textBoxPuzzleNum = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.radioButtonMirror = new System.Windows.Forms.RadioButton();
			this.radioButtonFree = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBoxBlockPattern = new System.Windows.Forms.ComboBox();
			this.buttonSavePattern = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.boardPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// boardPanel
			// 
			this.boardPanel.AccessibleDescription = ((string)(resources.GetObject("boardPanel.AccessibleDescription")));
			this.boardPanel.AccessibleName = ((string)(resources.GetObject("boardPanel.AccessibleName")));
			this.boardPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("boardPanel.Anchor")));
			this.boardPanel.AutoScroll = ((bool)(resources.GetObject("boardPanel.AutoScroll")));
			this.boardPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("boardPanel.AutoScrollMargin")));
			this.boardPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("boardPanel.AutoScrollMinSize")));
			this.boardPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardPanel.BackgroundImage")));
			this.boardPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.boardPanel.Controls.Add(this.squaresPanel);
			this.boardPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("boardPanel.Dock")));
			this.boardPanel.Enabled = ((bool)(resources.GetObject("boardPanel.Enabled")));
			this.boardPanel.Font = ((System.Drawing.Font)(resources.GetObject("boardPanel.Font")));
			this.boardPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("boardPanel.ImeMode")));
			this.boardPanel.Location = ((System.Drawing.Point)(resources.GetObject("boardPanel.Location")));
			this.boardPanel.Name = "boardPanel";
			this.boardPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("boardPanel.RightToLeft")));
			this.boardPanel.Size = ((System.Drawing.Size)(resources.GetObject("boardPanel.Size")));
			this.boardPanel.TabIndex = ((int)(resources.GetObject("boardPanel.TabIndex")));
			this.boardPanel.Text = resources.GetString("boardPanel.Text");
			this.toolTip.SetToolTip(this.boardPanel, resources.GetString("boardPanel.ToolTip"));
			this.boardPanel.Visible = ((bool)(resources.GetObject("boardPanel.Visible")));
			// 
			// squaresPanel
			// 
			this.squaresPanel.AccessibleDescription = ((string)(resources.GetObject("squaresPanel.AccessibleDescription")));
			this.squaresPanel.AccessibleName = ((string)(resources.GetObject("squaresPanel.AccessibleName")));
			this.squaresPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("squaresPanel.Anchor")));
			this.squaresPanel.AutoScroll = ((bool)(resources.GetObject("squaresPanel.AutoScroll")));
			this.squaresPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("squaresPanel.AutoScrollMargin")));
			this.squaresPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("squaresPanel.AutoScrollMinSize")));
			this.squaresPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("squaresPanel.BackgroundImage")));
			this.squaresPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.squaresPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("squaresPanel.Dock")));
			this.squaresPanel.Enabled = ((bool)(resources.GetObject("squaresPanel.Enabled")));
			this.squaresPanel.Font = ((System.Drawing.Font)(resources.GetObject("squaresPanel.Font")));
			this.squaresPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("squaresPanel.ImeMode")));
			this.squaresPanel.Location = ((System.Drawing.Point)(resources.GetObject("squaresPanel.Location")));
			this.squaresPanel.Name = "squaresPanel";
			this.squaresPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("squaresPanel.RightToLeft")));
			this.squaresPanel.Size = ((System.Drawing.Size)(resources.GetObject("squaresPanel.Size")));
			this.squaresPanel.TabIndex = ((int)(resources.GetObject("squaresPanel.TabIndex")));
			this.squaresPanel.Text = resources.GetString("squaresPanel.Text");
			this.toolTip.SetToolTip(this.squaresPanel, resources.GetString("squaresPanel.ToolTip"));
			this.squaresPanel.Visible = ((bool)(resources.GetObject("squaresPanel.Visible")));
			// 
			// toolBar1
			// 
			this.toolBar1.AccessibleDescription = ((string)(resources.GetObject("toolBar1.AccessibleDescription")));
			this.toolBar1.AccessibleName = ((string)(resources.GetObject("toolBar1.AccessibleName")));
			this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBar1.Anchor")));
			this.toolBar1.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBar1.Appearance")));
			this.toolBar1.AutoSize = ((bool)(resources.GetObject("toolBar1.AutoSize")));
			this.toolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar1.BackgroundImage")));
			this.toolBar1.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar1.ButtonSize")));
			this.toolBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBar1.Dock")));
			this.toolBar1.DropDownArrows = ((bool)(resources.GetObject("toolBar1.DropDownArrows")));
			this.toolBar1.Enabled = ((bool)(resources.GetObject("toolBar1.Enabled")));
			this.toolBar1.Font = ((System.Drawing.Font)(resources.GetObject("toolBar1.Font")));
			this.toolBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBar1.ImeMode")));
			this.toolBar1.Location = ((System.Drawing.Point)(resources.GetObject("toolBar1.Location")));
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBar1.RightToLeft")));
			this.toolBar1.ShowToolTips = ((bool)(resources.GetObject("toolBar1.ShowToolTips")));
			this.toolBar1.Size = ((System.Drawing.Size)(resources.GetObject("toolBar1.Size")));
			this.toolBar1.TabIndex = ((int)(resources.GetObject("toolBar1.TabIndex")));
			this.toolBar1.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBar1.TextAlign")));
			this.toolTip.SetToolTip(this.toolBar1, resources.GetString("toolBar1.ToolTip"));
			this.toolBar1.Visible = ((bool)(resources.GetObject("toolBar1.Visible")));
			this.toolBar1.Wrappable = ((bool)(resources.GetObject("toolBar1.Wrappable")));
			// 
			// buttonSave
			// 
			this.buttonSave.AccessibleDescription = ((string)(resources.GetObject("buttonSave.AccessibleDescription")));
			this.buttonSave.AccessibleName = ((string)(resources.GetObject("buttonSave.AccessibleName")));
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSave.Anchor")));
			this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
			this.buttonSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSave.Dock")));
			this.buttonSave.Enabled = ((bool)(resources.GetObject("buttonSave.Enabled")));
			this.buttonSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSave.FlatStyle")));
			this.buttonSave.Font = ((System.Drawing.Font)(resources.GetObject("buttonSave.Font")));
			this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
			this.buttonSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSave.ImageAlign")));
			this.buttonSave.ImageIndex = ((int)(resources.GetObject("buttonSave.ImageIndex")));
			this.buttonSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSave.ImeMode")));
			this.buttonSave.Location = ((System.Drawing.Point)(resources.GetObject("buttonSave.Location")));
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSave.RightToLeft")));
			this.buttonSave.Size = ((System.Drawing.Size)(resources.GetObject("buttonSave.Size")));
			this.buttonSave.TabIndex = ((int)(resources.GetObject("buttonSave.TabIndex")));
			this.buttonSave.Text = resources.GetString("buttonSave.Text");
			this.buttonSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSave.TextAlign")));
			this.toolTip.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
			this.buttonSave.Visible = ((bool)(resources.GetObject("buttonSave.Visible")));
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// button2
			// 
			this.button2.AccessibleDescription = ((string)(resources.GetObject("button2.AccessibleDescription")));
			this.button2.AccessibleName = ((string)(resources.GetObject("button2.AccessibleName")));
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button2.Anchor")));
			this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
			this.button2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button2.Dock")));
			this.button2.Enabled = ((bool)(resources.GetObject("button2.Enabled")));
			this.button2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button2.FlatStyle")));
			this.button2.Font = ((System.Drawing.Font)(resources.GetObject("button2.Font")));
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.ImageAlign")));
			this.button2.ImageIndex = ((int)(resources.GetObject("button2.ImageIndex")));
			this.button2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button2.ImeMode")));
			this.button2.Location = ((System.Drawing.Point)(resources.GetObject("button2.Location")));
			this.button2.Name = "button2";
			this.button2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button2.RightToLeft")));
			this.button2.Size = ((System.Drawing.Size)(resources.GetObject("button2.Size")));
			this.button2.TabIndex = ((int)(resources.GetObject("button2.TabIndex")));
			this.button2.Text = resources.GetString("button2.Text");
			this.button2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.TextAlign")));
			this.toolTip.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
			this.button2.Visible = ((bool)(resources.GetObject("button2.Visible")));
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.AccessibleDescription = ((string)(resources.GetObject("button3.AccessibleDescription")));
			this.button3.AccessibleName = ((string)(resources.GetObject("button3.AccessibleName")));
			this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button3.Anchor")));
			this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
			this.button3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button3.Dock")));
			this.button3.Enabled = ((bool)(resources.GetObject("button3.Enabled")));
			this.button3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button3.FlatStyle")));
			this.button3.Font = ((System.Drawing.Font)(resources.GetObject("button3.Font")));
			this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
			this.button3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button3.ImageAlign")));
			this.button3.ImageIndex = ((int)(resources.GetObject("button3.ImageIndex")));
			this.button3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button3.ImeMode")));
			this.button3.Location = ((System.Drawing.Point)(resources.GetObject("button3.Location")));
			this.button3.Name = "button3";
			this.button3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button3.RightToLeft")));
			this.button3.Size = ((System.Drawing.Size)(resources.GetObject("button3.Size")));
			this.button3.TabIndex = ((int)(resources.GetObject("button3.TabIndex")));
			this.button3.Text = resources.GetString("button3.Text");
			this.button3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button3.TextAlign")));
			this.toolTip.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
			this.button3.Visible = ((bool)(resources.GetObject("button3.Visible")));
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.AccessibleDescription = ((string)(resources.GetObject("button4.AccessibleDescription")));
			this.button4.AccessibleName = ((string)(resources.GetObject("button4.AccessibleName")));
			this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button4.Anchor")));
			this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
			this.button4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button4.Dock")));
			this.button4.Enabled = ((bool)(resources.GetObject("button4.Enabled")));
			this.button4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button4.FlatStyle")));
			this.button4.Font = ((System.Drawing.Font)(resources.GetObject("button4.Font")));
			this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
			this.button4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button4.ImageAlign")));
			this.button4.ImageIndex = ((int)(resources.GetObject("button4.ImageIndex")));
			this.button4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button4.ImeMode")));
			this.button4.Location = ((System.Drawing.Point)(resources.GetObject("button4.Location")));
			this.button4.Name = "button4";
			this.button4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button4.RightToLeft")));
			this.button4.Size = ((System.Drawing.Size)(resources.GetObject("button4.Size")));
			this.button4.TabIndex = ((int)(resources.GetObject("button4.TabIndex")));
			this.button4.Text = resources.GetString("button4.Text");
			this.button4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button4.TextAlign")));
			this.toolTip.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
			this.button4.Visible = ((bool)(resources.GetObject("button4.Visible")));
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.AccessibleDescription = ((string)(resources.GetObject("statusBar1.AccessibleDescription")));
			this.statusBar1.AccessibleName = ((string)(resources.GetObject("statusBar1.AccessibleName")));
			this.statusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar1.Anchor")));
			this.statusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar1.BackgroundImage")));
			this.statusBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar1.Dock")));
			this.statusBar1.Enabled = ((bool)(resources.GetObject("statusBar1.Enabled")));
			this.statusBar1.Font = ((System.Drawing.Font)(resources.GetObject("statusBar1.Font")));
			this.statusBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar1.ImeMode")));
			this.statusBar1.Location = ((System.Drawing.Point)(resources.GetObject("statusBar1.Location")));
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar1.RightToLeft")));
			this.statusBar1.Size = ((System.Drawing.Size)(resources.GetObject("statusBar1.Size")));
			this.statusBar1.TabIndex = ((int)(resources.GetObject("statusBar1.TabIndex")));
			this.statusBar1.Text = resources.GetString("statusBar1.Text");
			this.toolTip.SetToolTip(this.statusBar1, resources.GetString("statusBar1.ToolTip"));
			this.statusBar1.Visible = ((bool)(resources.GetObject("statusBar1.Visible")));
			// 
			// textBoxPuzzleNum
			// 
			this.textBoxPuzzleNum.AccessibleDescription = ((string)(resources.GetObject("textBoxPuzzleNum.AccessibleDescription")));
			this.textBoxPuzzleNum.AccessibleName = ((string)(resources.GetObject("textBoxPuzzleNum.AccessibleName")));
			this.textBoxPuzzleNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPuzzleNum.Anchor")));
			this.textBoxPuzzleNum.AutoSize = ((bool)(resources.GetObject("textBoxPuzzleNum.AutoSize")));
			this.textBoxPuzzleNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPuzzleNum.BackgroundImage")));
			this.textBoxPuzzleNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPuzzleNum.Dock")));
			this.textBoxPuzzleNum.Enabled = ((bool)(resources.GetObject("textBoxPuzzleNum.Enabled")));
			this.textBoxPuzzleNum.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPuzzleNum.Font")));
			this.textBoxPuzzleNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPuzzleNum.ImeMode")));
			this.textBoxPuzzleNum.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPuzzleNum.Location")));
			this.textBoxPuzzleNum.MaxLength = ((int)(resources.GetObject("textBoxPuzzleNum.MaxLength")));
			this.textBoxPuzzleNum.Multiline = ((bool)(resources.GetObject("textBoxPuzzleNum.Multiline")));
			this.textBoxPuzzleNum.Name = "textBoxPuzzleNum";
			this.textBoxPuzzleNum.PasswordChar = ((char)(resources.GetObject("textBoxPuzzleNum.PasswordChar")));
			this.textBoxPuzzleNum.ReadOnly = true;
			this.textBoxPuzzleNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPuzzleNum.RightToLeft")));
			this.textBoxPuzzleNum.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPuzzleNum.ScrollBars")));
			this.textBoxPuzzleNum.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPuzzleNum.Size")));
			this.textBoxPuzzleNum.TabIndex = ((int)(resources.GetObject("textBoxPuzzleNum.TabIndex")));
			this.textBoxPuzzleNum.Text = resources.GetString("textBoxPuzzleNum.Text");
			this.textBoxPuzzleNum.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPuzzleNum.TextAlign")));
			this.toolTip.SetToolTip(this.textBoxPuzzleNum, resources.GetString("textBoxPuzzleNum.ToolTip"));
			this.textBoxPuzzleNum.Visible = ((bool)(resources.GetObject("textBoxPuzzleNum.Visible")));
			this.textBoxPuzzleNum.WordWrap = ((bool)(resources.GetObject("textBoxPuzzleNum.WordWrap")));
			this.textBoxPuzzleNum.MouseHover += new System.EventHandler(this.textBoxPuzzleNum_MouseHover);
			// 
			// radioButtonMirror
			// 
			this.radioButtonMirror.AccessibleDescription = ((string)(resources.GetObject("radioButtonMirror.AccessibleDescription")));
			this.radioButtonMirror.AccessibleName = ((string)(resources.GetObject("radioButtonMirror.AccessibleName")));
			this.radioButtonMirror.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonMirror.Anchor")));
			this.radioButtonMirror.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonMirror.Appearance")));
			this.radioButtonMirror.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonMirror.BackgroundImage")));
			this.radioButtonMirror.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMirror.CheckAlign")));
			this.radioButtonMirror.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonMirror.Dock")));
			this.radioButtonMirror.Enabled = ((bool)(resources.GetObject("radioButtonMirror.Enabled")));
			this.radioButtonMirror.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonMirror.FlatStyle")));
			this.radioButtonMirror.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonMirror.Font")));
			this.radioButtonMirror.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonMirror.Image")));
			this.radioButtonMirror.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMirror.ImageAlign")));
			this.radioButtonMirror.ImageIndex = ((int)(resources.GetObject("radioButtonMirror.ImageIndex")));
			this.radioButtonMirror.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonMirror.ImeMode")));
			this.radioButtonMirror.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonMirror.Location")));
			this.radioButtonMirror.Name = "radioButtonMirror";
			this.radioButtonMirror.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonMirror.RightToLeft")));
			this.radioButtonMirror.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonMirror.Size")));
			this.radioButtonMirror.TabIndex = ((int)(resources.GetObject("radioButtonMirror.TabIndex")));
			this.radioButtonMirror.Text = resources.GetString("radioButtonMirror.Text");
			this.radioButtonMirror.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonMirror.TextAlign")));
			this.toolTip.SetToolTip(this.radioButtonMirror, resources.GetString("radioButtonMirror.ToolTip"));
			this.radioButtonMirror.Visible = ((bool)(resources.GetObject("radioButtonMirror.Visible")));
			this.radioButtonMirror.MouseHover += new System.EventHandler(this.radioButtonMirror_MouseHover);
			this.radioButtonMirror.CheckedChanged += new System.EventHandler(this.radioButtonMirror_CheckedChanged);
			// 
			// radioButtonFree
			// 
			this.radioButtonFree.AccessibleDescription = ((string)(resources.GetObject("radioButtonFree.AccessibleDescription")));
			this.radioButtonFree.AccessibleName = ((string)(resources.GetObject("radioButtonFree.AccessibleName")));
			this.radioButtonFree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonFree.Anchor")));
			this.radioButtonFree.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonFree.Appearance")));
			this.radioButtonFree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonFree.BackgroundImage")));
			this.radioButtonFree.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFree.CheckAlign")));
			this.radioButtonFree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonFree.Dock")));
			this.radioButtonFree.Enabled = ((bool)(resources.GetObject("radioButtonFree.Enabled")));
			this.radioButtonFree.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonFree.FlatStyle")));
			this.radioButtonFree.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonFree.Font")));
			this.radioButtonFree.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonFree.Image")));
			this.radioButtonFree.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFree.ImageAlign")));
			this.radioButtonFree.ImageIndex = ((int)(resources.GetObject("radioButtonFree.ImageIndex")));
			this.radioButtonFree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonFree.ImeMode")));
			this.radioButtonFree.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonFree.Location")));
			this.radioButtonFree.Name = "radioButtonFree";
			this.radioButtonFree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonFree.RightToLeft")));
			this.radioButtonFree.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonFree.Size")));
			this.radioButtonFree.TabIndex = ((int)(resources.GetObject("radioButtonFree.TabIndex")));
			this.radioButtonFree.Text = resources.GetString("radioButtonFree.Text");
			this.radioButtonFree.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonFree.TextAlign")));
			this.toolTip.SetToolTip(this.radioButtonFree, resources.GetString("radioButtonFree.ToolTip"));
			this.radioButtonFree.Visible = ((bool)(resources.GetObject("radioButtonFree.Visible")));
			this.radioButtonFree.MouseHover += new System.EventHandler(this.radioButtonFree_MouseHover);
			this.radioButtonFree.CheckedChanged += new System.EventHandler(this.radioButtonFree_CheckedChanged);
			// 
			// button1
			// 
			this.button1.AccessibleDescription = ((string)(resources.GetObject("button1.AccessibleDescription")));
			this.button1.AccessibleName = ((string)(resources.GetObject("button1.AccessibleName")));
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.button1.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.button1.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.button1.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.button1.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.button1.Name = "button1";
			this.button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.button1.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.button1.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.button1.Text = resources.GetString("button1.Text");
			this.button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.toolTip.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// comboBoxBlockPattern
			// 
			this.comboBoxBlockPattern.AccessibleDescription = ((string)(resources.GetObject("comboBoxBlockPattern.AccessibleDescription")));
			this.comboBoxBlockPattern.AccessibleName = ((string)(resources.GetObject("comboBoxBlockPattern.AccessibleName")));
			this.comboBoxBlockPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxBlockPattern.Anchor")));
			this.comboBoxBlockPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxBlockPattern.BackgroundImage")));
			this.comboBoxBlockPattern.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxBlockPattern.Dock")));
			this.comboBoxBlockPattern.Enabled = ((bool)(resources.GetObject("comboBoxBlockPattern.Enabled")));
			this.comboBoxBlockPattern.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxBlockPattern.Font")));
			this.comboBoxBlockPattern.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxBlockPattern.ImeMode")));
			this.comboBoxBlockPattern.IntegralHeight = ((bool)(resources.GetObject("comboBoxBlockPattern.IntegralHeight")));
			this.comboBoxBlockPattern.ItemHeight = ((int)(resources.GetObject("comboBoxBlockPattern.ItemHeight")));
			this.comboBoxBlockPattern.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxBlockPattern.Location")));
			this.comboBoxBlockPattern.MaxDropDownItems = ((int)(resources.GetObject("comboBoxBlockPattern.MaxDropDownItems")));
			this.comboBoxBlockPattern.MaxLength = ((int)(resources.GetObject("comboBoxBlockPattern.MaxLength")));
			this.comboBoxBlockPattern.Name = "comboBoxBlockPattern";
			this.comboBoxBlockPattern.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxBlockPattern.RightToLeft")));
			this.comboBoxBlockPattern.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxBlockPattern.Size")));
			this.comboBoxBlockPattern.Sorted = true;
			this.comboBoxBlockPattern.TabIndex = ((int)(resources.GetObject("comboBoxBlockPattern.TabIndex")));
			this.comboBoxBlockPattern.Text = resources.GetString("comboBoxBlockPattern.Text");
			this.toolTip.SetToolTip(this.comboBoxBlockPattern, resources.GetString("comboBoxBlockPattern.ToolTip"));
			this.comboBoxBlockPattern.Visible = ((bool)(resources.GetObject("comboBoxBlockPattern.Visible")));
			this.comboBoxBlockPattern.SelectedIndexChanged += new System.EventHandler(this.comboBoxBlockPattern_SelectedIndexChanged);
			// 
			// buttonSavePattern
			// 
			this.buttonSavePattern.AccessibleDescription = ((string)(resources.GetObject("buttonSavePattern.AccessibleDescription")));
			this.buttonSavePattern.AccessibleName = ((string)(resources.GetObject("buttonSavePattern.AccessibleName")));
			this.buttonSavePattern.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSavePattern.Anchor")));
			this.buttonSavePattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSavePattern.BackgroundImage")));
			this.buttonSavePattern.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSavePattern.Dock")));
			this.buttonSavePattern.Enabled = ((bool)(resources.GetObject("buttonSavePattern.Enabled")));
			this.buttonSavePattern.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSavePattern.FlatStyle")));
			this.buttonSavePattern.Font = ((System.Drawing.Font)(resources.GetObject("buttonSavePattern.Font")));
			this.buttonSavePattern.Image = ((System.Drawing.Image)(resources.GetObject("buttonSavePattern.Image")));
			this.buttonSavePattern.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSavePattern.ImageAlign")));
			this.buttonSavePattern.ImageIndex = ((int)(resources.GetObject("buttonSavePattern.ImageIndex")));
			this.buttonSavePattern.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSavePattern.ImeMode")));
			this.buttonSavePattern.Location = ((System.Drawing.Point)(resources.GetObject("buttonSavePattern.Location")));
			this.buttonSavePattern.Name = "buttonSavePattern";
			this.buttonSavePattern.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSavePattern.RightToLeft")));
			this.buttonSavePattern.Size = ((System.Drawing.Size)(resources.GetObject("buttonSavePattern.Size")));
			this.buttonSavePattern.TabIndex = ((int)(resources.GetObject("buttonSavePattern.TabIndex")));
			this.buttonSavePattern.Text = resources.GetString("buttonSavePattern.Text");
			this.buttonSavePattern.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSavePattern.TextAlign")));
			this.toolTip.SetToolTip(this.buttonSavePattern, resources.GetString("buttonSavePattern.ToolTip"));
			this.buttonSavePattern.Visible = ((bool)(resources.GetObject("buttonSavePattern.Visible")));
			this.buttonSavePattern.Click += new System.EventHandler(this.buttonSavePattern_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = resources.GetString("saveFileDialog1.Filter");
			this.saveFileDialog1.Title = resources.GetString("saveFileDialog1.Title");
			// 
			// Crossword
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.buttonSavePattern);
			this.Controls.Add(this.comboBoxBlockPattern);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.radioButtonFree);
			this.Controls.Add(this.radioButtonMirror);
			this.Controls.Add(this.textBoxPuzzleNum);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.boardPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.KeyPreview = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Crossword";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Crossword_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Crossword_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Crossword_MouseDown);
			this.Click += new System.EventHandler(this.Crossword_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Crossword_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Crossword_Closing);
			this.Activated += new System.EventHandler(this.Crossword_Activated);
			this.Leave += new System.EventHandler(this.Crossword_Leave);
			this.Enter += new System.EventHandler(this.Crossword_Enter);
			this.Deactivate += new System.EventHandler(this.Crossword_Deactivate);
			this.boardPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Form events.  Mostly acts as a passthrough to the methods really handling things.
		private void Crossword_Click(object sender, System.EventArgs e)
		{
			// A click on the form outside the squares drops the highlight and shows the typing
			// hint.
			statusBar1.Text = "Enter a word by typing into the grid and pressing F8";
			unhighlightAll();
			Refresh();
		}

		/// <summary>
		/// Offers a save, then releases the slot. A named puzzle is compared with its file through
		/// xwdFileIO.puzzleUnchanged and prompts only when they differ; an untitled one prompts
		/// when any square has a block or letter and saves through a file dialog. Cancel at either
		/// prompt stops the close.
		/// </summary>
		private void Crossword_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string title = this.Text;
            Boolean anySquaresPopulated = false;
			DialogResult result;
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            xwdFileIO fileIO = new xwdFileIO();
			// Copen is cleared on entry and set back to true only by the untitled Cancel path or,
			// at the end, when the puzzle is still untitled.
			mainForm.Copen = false;
			if (currentPuzzleName != "" && currentPuzzleName != "[*** Untitled]")
			{
				// The name goes to the top of the recent-file list before any prompt, so it is
				// listed even if the close is then cancelled.
				recentFilesUpdate(currentPuzzleName);

				if (fileIO.puzzleUnchanged(currentPuzzleNum, currentPuzzleName) == false)
				{
					string msg0008 = msgText.msg0008;
					title = bitUtil.justFileName(currentPuzzleName);
					string msg0002 = title;
					result = MessageBox.Show(msg0008, msg0002, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					if (result == DialogResult.Yes)
					{
						if (currentPuzzleName != "")
						{
							statusBar1.Text = "Saving Crossword...";
							fileIO.writeXWord(currentPuzzleNum, currentPuzzleName);
						}
						else
						{
							statusBar1.Text = "Saving Crossword...";
							SaveFileDialog myDialog = new SaveFileDialog();
							myDialog.Filter = "Savanna XWord files (*.SavannaXWord)|*.SavannaXWord";
							myDialog.FilterIndex = 1 ;
							myDialog.RestoreDirectory = true ;
							myDialog.Title = "Save " + title + " ...";

							if(myDialog.ShowDialog() == DialogResult.OK )
							{
								currentPuzzleName = myDialog.FileName;
								mainForm.currentPuzzleName = currentPuzzleName;
								fileIO.writeXWord(currentPuzzleNum, currentPuzzleName);
							}
						}
					}
					else if (result == DialogResult.Cancel)
					{
						// Cancel aborts the close before any state has been reset.
						e.Cancel = true;
						return;
					}
				}
			}
			else
			{
				// Any block, letter flag or non-space letter counts; the row loop exits as soon as
				// one is found.
				for (int row = 0; row < numRows && !anySquaresPopulated; row++)
				{
					for (int col = 0; col < numCols; col++)
					{
						if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock) anySquaresPopulated = true;
						if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter) anySquaresPopulated = true;
						if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter != ' ') anySquaresPopulated = true;
					}
				}
			}

			// Only the untitled branch above can set this flag, so a named puzzle never reaches
			// this second prompt.
			if (anySquaresPopulated)
			{
				DialogResult resultSave;
				string s = msgText.msg0008;
				string s2 = msgText.msg0002;
				resultSave = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (resultSave == DialogResult.Yes)
				{
					statusBar1.Text = "Saving Crossword...";
					SaveFileDialog myDialog = new SaveFileDialog();
					myDialog.Filter = "Savanna XWord files (*.SavannaXWord)|*.SavannaXWord";
					myDialog.FilterIndex = 1 ;
					myDialog.RestoreDirectory = true ;
					myDialog.Title = "Save " + title + " ...";

					if(myDialog.ShowDialog() == DialogResult.OK )
					{
						currentPuzzleName = myDialog.FileName;
						mainForm.currentPuzzleName = currentPuzzleName;
						fileIO.writeXWord(currentPuzzleNum, currentPuzzleName);
						// The chosen path is also kept as mainForm.currentPuzzleTempName.
						mainForm.currentPuzzleTempName = currentPuzzleName;
					}
				}	// end if (Yes)
				else if (resultSave == DialogResult.Cancel)
				{
					e.Cancel = true;
					mainForm.Copen = true;
					return;
				}	// end if (Cancel)
			}


			// Key and password menu items are disabled again; the two save buttons enable them.
			mainParent.menuItemKey.Enabled = false;
			mainParent.menuItemPw.Enabled = false;

			// The details window's spinner and word and clue boxes are emptied.
			xwdCompiler.spinClueNum.Value = 0;
			xwdCompiler.spinClueNum.Refresh();

			xwdCompiler.textBoxAcrossClue.Text = "";
			xwdCompiler.textBoxAcrossWord.Text = "";
			xwdCompiler.textBoxDownClue.Text = "";
			xwdCompiler.textBoxDownWord.Text = "";

			// From here on Crossword_Leave, Crossword_Deactivate and updatePuzzleData see
			// cancelClose and stop early.
			cancelClose = true;

			// The window's position is handed back to mainForm.
			mainForm.puzzleLeft = this.Left;
			mainForm.puzzleTop = this.Top;

			// Make form slot available.
			for (int j = 0; j < 9; j++)
			{
				// Slots 0 to 8 are searched for the header whose PuzzleNum matches, and the first
				// match is marked closed so the slot can be reused.
				if (mainForm.theGrid[0, 0, j].PuzzleNum == mainForm.currentPuzzleNum)
				{
                    mainForm.theGrid[0, 0, j].PuzzleOpen = false;
					break;
				}
			}

			mainForm.currentPuzzleNum = 0;
			mainForm.currentClueNum = 0;
			mainForm.currentNumClues = Board.NumOfClues = 0;
            // Copen is left true afterwards only when the puzzle never got a file name.
            if (mainForm.currentPuzzleName == "[*** Untitled]" || mainForm.currentPuzzleName == "") mainForm.Copen = true;
			mainForm.currentPuzzleName = "[*** Untitled]";

			mainForm.XwdNotes[currentPuzzleNum] = "";
			xwdCompiler.textBoxNumClues.Text = "";
			xwdCompiler.textBoxCols.Text = "";
			xwdCompiler.textBoxRows.Text = "";
			xwdCompiler.textBoxName.Text = "";
			xwdCompiler.textBoxDesc.Text = "";
			xwdCompiler.textBoxAuthor.Text = "";
			xwdCompiler.List.Text = "";
            // The word list form is closed together with this window.
            wordListForm.Close();

			// copenOnClosingInit indexes theGrid through mainForm.currentPuzzleNum, which was
			// zeroed above, so it is pointed back at this slot for the wipe and zeroed again
			// afterwards.
			mainForm.currentPuzzleNum = currentPuzzleNum;
			copenOnClosingInit();
			mainForm.currentPuzzleNum = 0;
		}

		// Move the puzzle to the top of the recent files list.
		private void recentFilesUpdate(string puzzleName)
		{
			mainForm.recentFile[8] = "";
			mainForm.recentFilePath[8] = "";
			for (int i = 7; i >= 0; i--)
			{
				mainForm.recentFile[i + 1] = mainForm.recentFile[i];
				mainForm.recentFilePath[i + 1] = mainForm.recentFilePath[i];
			}
			mainForm.recentFilePath[0] = puzzleName;
			mainForm.recentFile[0] = bitUtil.justFileName(puzzleName);
		}

		/// <summary>
		/// Handles typing into the highlighted run. The cursor is mainForm.currentCol/Row, set by
		/// the highlight methods and moved here, and IsChar marks the square the next letter goes
		/// into. Return commits like F8, Backspace steps back and blanks a square, and any other
		/// key is stored upper-cased at the cursor before the cursor moves on.
		/// </summary>
		protected void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int col = mainForm.currentCol;
			int row = mainForm.currentRow;
			// Upper-cased here; the letter stored below is taken from this string.
			string sInput = e.KeyChar.ToString().ToUpper();

			// No word selected.
			if (!gridIsActive || col > numCols || row > numRows)
			{
				return;
			}

			// Typing turns the clue-number overlay off.
			if (Board.showClueNumbers) Board.showClueNumbers = false;

			// Ignore Escape key.
			if (e.KeyChar == 27)
				return;

			// "Return" key.
			if (e.KeyChar == 13)
			{
				// Return commits the run exactly like F8 in OnKeyUp, then drops the highlight.
				enterWord(entryType);
				unhighlightAll();
				return;
			}

			// Backspace
			if (e.KeyChar == 8)
			{
				// Backspace only moves within the run: it does nothing at the first column or row,
				// or when the previous square is not highlighted.
				if (entryType == Across)
				{
					mainForm.currentEntryType = true;
					if (col == 0) return;
					if (!squareControls[col-1,row].IsActive) return;
				}
				if (entryType == Down)
				{
					mainForm.currentEntryType = false;
					if (row == 0) return;
					if (!squareControls[col,row-1].IsActive) return;
				}

				if (entryType == Across)
				{
					// At the last column the cursor cannot pass the final square, so Backspace
					// there first blanks that square if it holds a letter and moves back only once
					// it is empty. With 15 columns and the cursor at column 14 on S, the S is
					// cleared and the cursor stays; the next Backspace moves to 13 and clears it.
					if (mainForm.currentCol == numCols - 1)
					{
						if (squareControls[col,row].Letter == ' ')
						{
							squareControls[col,row].IsChar = false;
							squareControls[col,row].Refresh();
							mainForm.currentCol--;
						}
					}
					else
					{
						squareControls[col,row].IsChar = false;
						squareControls[col,row].Refresh();
						mainForm.currentCol--;
					}
				}
				// Same rule for a down run at the bottom row.
				if (entryType == Down)
				{
					mainForm.currentEntryType = false;
					if (row == numRows - 1)
					{
						if (squareControls[col,row].Letter == ' ')
						{
							squareControls[col, row].IsChar = false;
							squareControls[col, row].Refresh();
							mainForm.currentRow--;
						}
					}
					else
					{
						squareControls[col, row].IsChar = false;
						squareControls[col, row].Refresh();
						mainForm.currentRow--;
					}
				}

				// Bounds check.
				if (mainForm.currentCol < 0)
					mainForm.currentCol = 0;
				if (mainForm.currentRow < 0)
					mainForm.currentRow = 0;

				// Erase the letter.
				squareControls[mainForm.currentCol, mainForm.currentRow].Letter = ' ';
				squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
				squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = false;

				return;
			}	// end Backspace

			// Normal character event.
			if (squareControls[col, row].IsActive == true)
			{
				string s1 = "";
				char c = e.KeyChar;
				s1 = s1 + c;
				s1.ToUpper();
				c = sInput.ToCharArray(0, 1)[0];
				// With mainForm.promptOnLetterOverwrite set, replacing a different existing letter
				// asks first; No keeps the old letter and the cursor where it is.
				if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter && 
					mainForm.promptOnLetterOverwrite)
				{
					if (c != mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Letter)
					{
						if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Letter != ' ')
						{
							DialogResult result;
							MessageBoxButtons buttons = MessageBoxButtons.YesNo;
							string s = msgText.msg0051;
							string s2 = msgText.msg0002;
							result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							if (result == DialogResult.No)
								return;
						}
					}
				}
				// A typed space clears the square's letter flag but is still stored as its letter.
				if (c == ' ')
				{
					squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = false;
				}
				else
				{
					squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = true;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = true;
				}
				// The IsChar marker moves to the next square unless that square is a block or the
				// cursor is already on the last column or row.
				if (entryType == Across)
				{
					if (mainForm.currentCol < numCols-1)
					{
						if (squareControls[mainForm.currentCol+1, mainForm.currentRow].IsBlock == false)
						{
							squareControls[mainForm.currentCol+1, mainForm.currentRow].IsChar = true;
							squareControls[mainForm.currentCol+1, mainForm.currentRow].Refresh();
						}
						squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					}
				}
				else
				{
					if (mainForm.currentRow < numRows-1)
					{
						if (squareControls[mainForm.currentCol, mainForm.currentRow+1].IsBlock == false)
						{
							squareControls[mainForm.currentCol, mainForm.currentRow+1].IsChar = true;
							squareControls[mainForm.currentCol, mainForm.currentRow+1].Refresh();
						}
						squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					}
				}
				// Both stores get the upper-case character.
				squareControls[mainForm.currentCol, mainForm.currentRow].Letter = Convert.ToChar(sInput);
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Letter = 
					Convert.ToChar(sInput);
			}	// end if in word
			else
				return;

			// The cursor advances even past the end of the run; the checks below only keep it
			// inside the grid.
			if (entryType == Across)
			{
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentCol++;
			}
			else
			{
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentRow++;
			}
			// Bounds check.
			if (mainForm.currentCol > numCols - 1)
				mainForm.currentCol = numCols - 1;
			if (mainForm.currentRow > numRows - 1)
				mainForm.currentRow = numRows - 1;
		}

		// Update the various according to our new puzzle info.
		public void enterWord(int EntryType)
		{
			int col, row;
			int fromCol = -1;
			int fromRow = -1;
			string word = "";

			if (!gridIsActive)
				return;

			// Get starting position.
			for (col = 0; col < numCols; col++)
			{
				if (fromRow != -1 || fromCol != -1)
					break;
				for (row = 0; row < numRows; row++)
				{
					if ((row > numRows) || (col > numCols))
						break;

					if (squareControls[col, row].IsActive)
					{
						fromCol = col;
						fromRow = row;
						if (squareControls[col, row].IsAcross)
						{
							mainForm.currentEntryType = true;
							break;
						}
						else
						{
							mainForm.currentEntryType = false;
							break;
						}
					}
				}
			}

			col = row = 0;
			if (EntryType == Across)
			{
				row = fromRow;
				mainForm.currentEntryType = true;
				// Collection stops at the first square without a letter, so a partly filled run
				// gives only its leading letters: C, A, empty, T gives "CA".
				for (col = fromCol; col < numCols; col++)
				{
					if (col >= numCols)
						break;
					if (squareControls[col, row].IsBlock || 
						!squareControls[col, row].IsActive)
						break;
					if (!squareControls[col,row].IsLetter)
						break;
					word = word + squareControls[col,row].Letter;
				}
				xwdCompiler.textBoxAcrossWord.Text = word;
				if (word != "")
				{
					string s = word.Length.ToString();
					xwdCompiler.textBoxAcrossLetters.Text = "(" + s + ")";
				}
			}

			if (EntryType == Down)
			{
				col = fromCol;
				mainForm.currentEntryType = false;
				for (row = fromRow; row < numRows; row++)
				{
					if (row >= numRows || 
						squareControls[col, row].IsBlock ||
						!squareControls[col, row].IsActive ||
						!squareControls[col,row].IsLetter)
						break;
					word = word + squareControls[col, row].Letter;
				}
				xwdCompiler.textBoxDownWord.Text = word;
				if (word != "")
				{
					string s = word.Length.ToString();
					xwdCompiler.textBoxDownLetters.Text = "(" + s + ")";
				}
			}

			// No word entered.
			if (word == "" || word == " ")
				return;

			// Does the word already exist elsewhere in the puzzle?
			Boolean found = IdentifyWord(word);
			if (found)
			{
				eraseWord();
				return;
			}


			// Ok, we can enter words to our heart's content.

			gridIsActive = false;
			unhighlightAll();
			Refresh();

			updatePuzzleData();
		}

		// Update the clue number of all cells with with an entry.
		private void updateClueNumber()
		{
			updateClueNumberAlgorithm();
		}
		
		// Update the clue number of all cells with with an entry.
		private void updateClueNumberAlgorithm()
		{
			int col;
			int row;
			int clueNum = 0;
			string word = "";

			// Resets IsAcross & IsDown to false
			for(row = 0; row < numRows; row++)
			{
				for(col = 0; col < numCols; col++)
				{
					squareControls[col,row].IsAcross = false;
					squareControls[col,row].IsDown = false;

					squareControls[col, row].AcrossWord = "";
                    squareControls[col, row].DownWord = "";

					if (squareControls[col,row].IsBlock)
						squareControls[col,row].Letter = ' ';

                    squareControls[col, row].ClueNum = 0;

                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = 0;
                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = false;
                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = false;
                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = "";
                    mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = "";

					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock)
					{
                        mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';
                        mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
					}
				}
			}

			// Across entries:  the start of each across word is flagged.
			for(row = 0; row < numRows; row++)
			{
				for(col = 0; col < numCols; col++)
				{
					// Left margin.
					if (col == 0)
					{
						if (!squareControls[col,row].IsBlock &&
							!squareControls[col+1,row].IsBlock)
						{
							squareControls[col,row].IsAcross = true;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = true;
						}
					}
						// Somewhere in the middle.
					else
					{
						if (col < numCols - 1 &&
							squareControls[col-1,row].IsBlock)
						{
							squareControls[col-1,row].Letter = ' ';
                            if (!squareControls[col, row].IsBlock && !squareControls[col + 1, row].IsBlock)
							{
								squareControls[col,row].IsAcross = true;
								mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = true;
							}
						}
					}
				}
			}

			// Down entries:  the start of each down word is flagged.
			for(col = 0; col < numCols; col++)
			{
				for(row = 0; row < numRows; row++)
				{
					// Top margin.
					if (row == 0)
					{
						if (!squareControls[col, row].IsBlock && !squareControls[col, row+1].IsBlock)
						{
							squareControls[col,row].IsDown = true;
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = true;
						}
					}
						// Somewhere in the middle.
					else
					{
						if (row < numRows - 1 &&
							squareControls[col, row-1].IsBlock &&
							!squareControls[col,row].IsBlock &&
							!squareControls[col,row+1].IsBlock)
						{
							squareControls[col,row].IsDown = true;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = true;
						}

					}
				}
			}

			// Number the entries.
			clueNum = 0;
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (squareControls[col,row].IsAcross || squareControls[col,row].IsDown)
					{
						clueNum++;
						squareControls[col,row].ClueNum = clueNum;
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = clueNum;
					}
					else
					{
						squareControls[col,row].ClueNum = 0;
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = 0;
					}
				}
			}

			// The count goes to Board, mainForm and the slot header, and the details window shows
			// it with the grid size.
			mainForm.currentNumClues = Board.NumOfClues = clueNum;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = clueNum;

			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxCols.Text = numCols.ToString();
			xwdCompiler.textBoxRows.Text = numRows.ToString();

			// Pass 5a builds across text: collection starts on an across start that has a letter
			// and appends each following lettered square. The text is stored on the start square
			// when a block, a lettered square holding a space, or the last column ends it; a
			// square without a letter stops collection with nothing stored.
			int r, c;
			r = c = 0; 
			Boolean go = false;
			word = "";
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					// End of word processing.
					if (go)
					{
						if (squareControls[col,row].IsBlock || col == numCols)
						{
							squareControls[c,r].AcrossWord = word;
							mainForm.theGrid[c, r, mainForm.currentPuzzleNum].AcrossWord = word;
							word = "";
							go = false;
							continue;
						}
						else
						{
							if (squareControls[col,row].IsLetter)
							{
								if (squareControls[col,row].Letter == ' ')
								{
									squareControls[c,r].AcrossWord = word;
									mainForm.theGrid[c, r, mainForm.currentPuzzleNum].AcrossWord = word;
									word = "";
									go = false;
									continue;
								}
								else
								{
									word = word + squareControls[col,row].Letter;
									if (col == numCols - 1)
									{
										squareControls[c,r].AcrossWord = word;
										mainForm.theGrid[c, r, mainForm.currentPuzzleNum].AcrossWord = word;
										word = "";
										go = false;
										continue;
									}
								}
							}
							else
								go = false;
						}
					}

					// Start of a new word.
					if (squareControls[col,row].IsAcross && squareControls[col,row].IsLetter)
					{
						word = word + squareControls[col,row].Letter;
						c = col;
						r = row;
						go = true;
					}
				}	// end for (col)
				// Runs never continue from one row to the next.
				go = false;
				word = "";
			}	// end for (row)

			// Down words.
			go = false;
			// Pass 5b repeats the same scan down each column for down words.
			word = "";
			for (col = 0; col < numCols; col++)
			{
				if (col >= numCols)
					break;
				for (row = 0; row < numRows; row++)
				{
					if (row >= numRows || col >= numCols)
						break;

					// End of word processing.
					if (go)
					{
						if (squareControls[col,row].IsBlock || row == numRows)
						{
							squareControls[c,r].DownWord = word;
							mainForm.theGrid[c, r, mainForm.currentPuzzleNum].DownWord = word;
							word = "";
							go = false;
							continue;
						}
						else
						{
							if (squareControls[col,row].IsLetter)
							{
								if (squareControls[col,row].Letter == ' ')
								{
									squareControls[c,r].DownWord = word;
									mainForm.theGrid[c, r, mainForm.currentPuzzleNum].DownWord = word;
									word = "";
									go = false;
									continue;
								}
								else
								{
									word = word + squareControls[col,row].Letter;
									if (row == numRows - 1)
									{
										squareControls[c,r].DownWord = word;
										mainForm.theGrid[c, r, mainForm.currentPuzzleNum].DownWord = word;
										word = "";
										go = false;
										continue;
									}
								}
							}
							else
								go = false;
						}
					}

					// Start of a new word.
					if (squareControls[col,row].IsDown && squareControls[col,row].IsLetter)
					{
						word = word + squareControls[col,row].Letter;
						c = col;
						r = row;
						go = true;
					}
				}	// end for (row)
				go = false;
				word = "";
			}	// end for (col)
		}
		
		/// <summary>
		/// Cycles the clue-number display: 2 to 3 sets mainForm.showClueNums, 3 to 1 turns
		/// Board.showClueNumbers on, 1 to 2 turns both off. The grid is renumbered first and every
		/// square repainted afterwards.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			updateClueNumber();
			if (showClueNums == 3)
			{
				showClueNums = 1;
				mainForm.showClueNums = false;
				Board.showClueNumbers = true;
			}
			else if (showClueNums == 1)
			{
				showClueNums = 2;
				mainForm.showClueNums = false;
				Board.showClueNumbers = false;
			}
			else if (showClueNums == 2)
			{
				showClueNums = 3;
				mainForm.showClueNums = true;
				Board.showClueNumbers = false;
			}
			for (int col = 0; col < numCols; col++)
				for (int row = 0; row < numRows; row++)
					squareControls[col, row].Refresh();
		}

		/// <summary>
		/// When focus leaves the form: closes it if the main window has closed, does nothing during
		/// a close, and otherwise renumbers, republishes this slot as current and rebuilds the word
		/// list.
		/// </summary>
		private void Crossword_Leave(object sender, System.EventArgs e)
		{
			if (mainForm.mainFormClosed)
			{
				this.Close();
				return;
			}
			if (cancelClose)
				return;
			updateClueNumber();
			// Update the data grid with current puzzle data elements.
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			// Update the word list.
			WordIndexes();

			// Repaint the grid.
			Refresh ();
		}

		// Populates the list textbox with across/down words & clues.
		private void WordIndexes()
		{
			// Rebuilds the details window's list from theGrid, one block per numbered square in
			// reading order, each with both an Across and a Down line even when the square starts
			// only one, for example "4", tab, "Across", tab, "CAT", tab, the clue, a line break,
			// then the Down line and a blank line.
			int row, col;
			string num;
			string wordAcross = "";
			string wordDown = "";
			string clueAcross = "";
			string clueDown = "";

			xwdCompiler.List.Text = "";

			xwdCompiler.List.Refresh();
			for (row = 0; row < mainForm.currentNumRows; row++)
			{
				for (col = 0; col < mainForm.currentNumCols; col++)
				{
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum > 0)
					{
						num = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();
						wordAcross = "\tAcross\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord;
						clueAcross = "\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossClue;
						wordDown = ("\r\n" + "\tDown\t") + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord;
						clueDown = "\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownClue + " " + "\r\n\r\n";
						xwdCompiler.List.Text = xwdCompiler.List.Text + num + wordAcross + clueAcross + 
							wordDown + clueDown;
					}
				}
			}
			xwdCompiler.List.Refresh();
		}

		// Push the grid's squares back into the puzzle data and rebuild the word list.
		private void updatePuzzleData()
		{
			int row, col;
			string num;
			string wordAcross = "";
			string wordDown = "";
			string clueAcross = "";
			string clueDown = "";

			// Skipped during a close, when the slot is about to be wiped; only the notes box is
			// cleared.
			if (cancelClose)
			{
				xwdCompiler.notes.Text = "";
				return;
			}

			// Renumbering first makes the square flags and words current before they are copied
			// into theGrid below.
			updateClueNumber();
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			// Title, description and author come from the slot header.
			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			xwdCompiler.List.Text = "";

			for (row = 0; row < mainForm.currentNumRows; row++)
			{
				for (col = 0; col < mainForm.currentNumCols; col++)
				{
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = squareControls[col, row].ClueNum;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = squareControls[col, row].AcrossWord;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = squareControls[col, row].DownWord;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = squareControls[col, row].IsAcross;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = squareControls[col, row].IsDown;
					// IsBlock is copied as well, which updateClueNumber does not do.
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock = squareControls[col, row].IsBlock;

					// Same list format as WordIndexes.
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum > 0)
					{
						num = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();
						wordAcross = "\tAcross\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord;
						clueAcross = "\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossClue;
						wordDown = "\r\n\tDown\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord;
						clueDown = "\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownClue + " \r\n\r\n";
						xwdCompiler.List.Text = xwdCompiler.List.Text + num + wordAcross + clueAcross + 
							wordDown + clueDown;
					}
				}
			}
			xwdCompiler.List.Refresh();
		}

		// Reset the grid and the puzzle data to a blank puzzle.
		private void copenOnClosingInit()
		{
			int col, row;

			// Every index uses mainForm.currentPuzzleNum rather than this form's own slot field,
			// so callers point it at the slot to wipe first.
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					squareControls[col, row].ClueNum = 0;
					squareControls[col, row].IsAcross = false;
					squareControls[col, row].IsDown = false;
					squareControls[col, row].IsLetter = false;
					squareControls[col, row].IsBlock = false;
					squareControls[col, row].AcrossWord = "";
					squareControls[col, row].DownWord = "";
					squareControls[col, row].Letter = ' ';
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossClue = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownClue = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';
					// Solution letters and codes are cleared as well.
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].solutionLetter = ' ';
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Code = " ";
				}
			}

			// The header's clue count, password, key and title fields are also emptied, together
			// with the matching details boxes.
			mainForm.currentNumClues = Board.NumOfClues = 0;
			xwdCompiler.spinClueNum.Value = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc = "";
			xwdCompiler.textBoxAuthor.Text = "";
			xwdCompiler.textBoxDesc.Text = "";
			xwdCompiler.textBoxName.Text = "";
			xwdCompiler.List.Text = "";
			xwdCompiler.spinClueNum.Refresh();
		}

		// Push current puzzle info to the details window when the form is entered.
		private void Crossword_Enter(object sender, System.EventArgs e)
		{
			mainParent.buttonPuzzleType.Text = "Puzzle Type: Crossword";

			// Required order.
			mainForm.currentMode = mainForm.ModeXWord;

			// Update the data grid with current puzzle data elements.
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			// Let Details window update textfields with puzzle info.
			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxRows.Text = mainForm.currentNumRows.ToString();
			xwdCompiler.textBoxCols.Text = mainForm.currentNumCols.ToString();
			// Notes are kept per slot in mainForm.XwdNotes.
			xwdCompiler.notes.Text = mainForm.XwdNotes[currentPuzzleNum];

			WordIndexes();

			// Set the title.
			xwdCompiler.Text = "Crossword Details";
		
			// Repaint the screen.
			xwdCompiler.Refresh();
		}

		// Apply a pending block pattern and push puzzle info to the details window.
		private void Crossword_Activated(object sender, System.EventArgs e)
		{
			int i;
			// applyPattern is set by comboBoxBlockPattern_SelectedIndexChanged after a pattern
			// file has been read into theGrid; the next activation copies those blocks onto the
			// squares and clears the flag.
			if (mainForm.applyPattern)
			{
				for (int row = 0; row < numRows; row++)
				{
					for (int col = 0; col < numCols; col++)
					{
						squareControls[col,row].IsBlock = mainForm.theGrid[col,row,mainForm.currentPuzzleNum].IsBlock;
						squareControls[col,row].Refresh();
					}
				}
				mainForm.applyPattern = false;
				this.Refresh();
			}

			// Update xwdCompiler so appropriate items are displayed, particularly the puzzle number display.
			i = currentPuzzleNum + 1;
			xwdCompiler.Text = "Crossword Details";
			xwdCompiler.Refresh();

			// Load grid's puzzle snapshot in mainForm for validation, if needed.
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			// Unlike Crossword_Enter, the clue count here comes from the slot header rather than
			// Board.
			mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;

			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxRows.Text = mainForm.currentNumRows.ToString();
			xwdCompiler.textBoxCols.Text = mainForm.currentNumCols.ToString();

			// The spinner is reset to 0 on every activation.
			xwdCompiler.spinClueNum.Value = 0;

			// Update xwdCompiler so appropriate items are displayed, particularly the puzzle number display.
			i = currentPuzzleNum + 1;
			xwdCompiler.Text = "Crossword Details";
		}

		/// <summary>
		/// On losing activation: during a close it only clears the notes box; while
		/// mainForm.initialPuzzle is set it clears that flag and takes activation back once; if the
		/// main window has closed it closes too; otherwise it repaints.
		/// </summary>
		private void Crossword_Deactivate(object sender, System.EventArgs e)
		{
			if (cancelClose)
			{
				xwdCompiler.notes.Text = "";
				return;
			}

			if (mainForm.initialPuzzle)
			{
				mainForm.initialPuzzle = false;
				this.Activate();
				this.Focus();
				return;
			}

			// If the main form is closed, close this window too.
			if (mainForm.mainFormClosed)
			{
				this.Close();
				return;
			}

			this.Refresh();
		}

		/// <summary>
		/// Every square's mouse-down lands here. The square becomes the cursor; right-click either
		/// looks up the highlighted word or toggles a block, and left-click on an open square
		/// highlights its across run, or flips between across and down when the square is already
		/// highlighted.
		/// </summary>
		void SquareControlOnMouseDown(object sender, MouseEventArgs e)
		{
			int col, row;
			
			// Left-click is the default processing.
			col = ((SquareControl)sender).Col;
			row = ((SquareControl)sender).Row;

			// Any mouse button moves the cursor to the clicked square first.
			mainForm.currentCol = col;
			mainForm.currentRow = row;
			((SquareControl)sender).Focus();	// Mono gives no focus back after a message box

			// Right-click toggles a block or looks up the highlighted word.
			if (e.Button == MouseButtons.Right)
			{
				// With right-click lookup on and an entry highlighted, the highlighted word is
				// looked up through a new thread and no block is toggled.
				if (mainForm.rightMouseWordSearch)
				{
					if (gridIsActive)
					{
						mainForm.highlightedWord = getHighlightedWord();
						wordListForm.Visible = true;
						// The new thread only calls LoadListFromArray, which does the loading on
						// this window's thread through Invoke.
						Thread myThread = new Thread(new ThreadStart(LoadListFromArray));
						myThread.Start();
						return;
					}
					else
						RightClick(col, row, (SquareControl)sender);
				}
				else
				{
					// Without lookup, an existing highlight is dropped before the toggle.
					if (gridIsActive)
					{
						unhighlightAll();
						this.Refresh();
					}
					RightClick(col, row, (SquareControl)sender);
				}
			}
			else
			{
				// The left-click really is a toggle between an across and a down entry.
				if (squareControls[col, row].IsBlock)
				{
					unhighlightAll();
					Refresh();
					return;
				}
				// A click on an unhighlighted square always tries Across first;
				// highlightActiveSquares falls back to Down when the across run would be a single
				// square.
				if (!squareControls[col, row].IsActive)
				{
					unhighlightAll();
					entryType = Across;
					mainForm.currentEntryType = true;
					highlightActiveSquares(col, row, entryType);
				}
				else
				{
					// A second click on a highlighted square flips direction and highlights from
					// the clicked square, which need not be the run's start: clicking the middle
					// of an across word gives the down run starting there.
					if (entryType == Down) 
						entryType = Across;
					else
						entryType = Down;
				
					// Remove any currently highlighted words.
					unhighlightAll();
					highlightActiveSquares(col, row, entryType);
				}
			}
			((SquareControl)sender).Refresh();
		}

		// Toggle a block on the square, and on its mirror square when Mirror format is on.
		private void RightClick(int Col, int Row, SquareControl square)
		{
			int mirrorCol, mirrorRow;
			string msg;
			Boolean isBlock = false;

			// Blocking a square that holds a letter asks first through confirmOverwrite, with the
			// square shown highlighted during the question; any answer other than Yes leaves it as
			// it was.
			if (!squareControls[Col, Row].IsBlock)
			{
				if (squareControls[Col, Row].IsLetter)
				{
					squareControls[Col, Row].IsActive = true;
					squareControls[Col, Row].Refresh();
					msg = "Overwrite '" + squareControls[Col, Row].Letter + "'?  Col: " + (Col + 1).ToString() + 
						"  Row: " + (Row + 1).ToString();
					if (confirmOverwrite(msg) == 0)
					{
						squareControls[Col, Row].IsActive = false;
						squareControls[Col, Row].Refresh();
						return;
					}
				}
				squareControls[Col, Row].IsActive = false;
				squareControls[Col, Row].IsBlock = true;
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = true;
				squareControls[Col, Row].Letter = ' ';
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].Letter = ' ';
				squareControls[Col, Row].IsLetter = false;
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsLetter = false;
				isBlock = true;
				squareControls[Col, Row].Refresh();
			}
			else
			{
				squareControls[Col, Row].IsBlock = false;
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = false;
				isBlock = false;
				squareControls[Col, Row].Letter = ' ';
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].Letter = ' ';
				squareControls[Col, Row].IsActive = false;
				squareControls[Col, Row].IsChar = false;
				squareControls[Col, Row].IsLetter = false;
				squareControls[Col, Row].Refresh();
				mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsLetter = false;
			}

			if (Mirror)
			{
				// Point symmetry: in a 15x15 grid (2, 0) pairs with (12, 14), and the centre (7,
				// 7) pairs with itself, in which case the state set above is simply set again.
				mirrorCol = numCols - Col - 1;
				mirrorRow = numRows - Row - 1;
				// If the paired square holds a letter, the change there is confirmed first; on No
				// both squares are unhighlighted and the clicked square is left unblocked in both
				// stores.
				if (squareControls[mirrorCol, mirrorRow].IsLetter)
				{
					squareControls[mirrorCol, mirrorRow].IsActive = true;
					squareControls[Col, Row].IsActive = true;
					squareControls[Col, Row].IsBlock = false;
					squareControls[mirrorCol, mirrorRow].Refresh();
					squareControls[Col, Row].Refresh();
					msg = "(Mirror) Overwrite '" + squareControls[mirrorCol, mirrorRow].Letter + "'?  Col: " + 
						(mirrorCol + 1).ToString() + "  Row: " + (mirrorRow + 1).ToString();
					if (confirmOverwrite(msg) == 0)
					{
						squareControls[mirrorCol, mirrorRow].IsActive = false;
						squareControls[Col, Row].IsActive = false;
						squareControls[Col, Row].IsBlock = false;
						mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = false;
						squareControls[mirrorCol, mirrorRow].Refresh();
						squareControls[Col, Row].Refresh();
						return;
					}
					// On Yes the clicked square's new block state is applied to both squares and
					// the paired square's letter is cleared.
					squareControls[mirrorCol, mirrorRow].IsActive = false;
					squareControls[mirrorCol, mirrorRow].Refresh();
					squareControls[Col, Row].IsActive = false;
					squareControls[Col, Row].Refresh();
					if (isBlock)
					{
						squareControls[mirrorCol, mirrorRow].IsBlock = true;
						squareControls[mirrorCol, mirrorRow].Refresh();
						mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsBlock = true;
						squareControls[Col, Row].IsBlock = true;
						squareControls[Col, Row].Refresh();
						mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = true;
					}
					else
					{
						squareControls[mirrorCol, mirrorRow].IsBlock = false;
						squareControls[mirrorCol, mirrorRow].Refresh();
						mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsBlock = false;
						squareControls[Col, Row].IsBlock = false;
						squareControls[Col, Row].Refresh();
						mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = false;
					}
					squareControls[Col, Row].Refresh();
					squareControls[mirrorCol, mirrorRow].Letter = ' ';
					squareControls[mirrorCol, mirrorRow].IsLetter = false;
					mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsLetter = false;
					squareControls[mirrorCol, mirrorRow].Refresh();
				}
				else
				{
					// With no letter in the paired square, it simply takes the clicked square's
					// new block state and is left empty.
					squareControls[mirrorCol, mirrorRow].IsActive = false;
					squareControls[mirrorCol, mirrorRow].Refresh();
					if (isBlock)
					{
						squareControls[mirrorCol, mirrorRow].IsBlock = true;
						squareControls[mirrorCol, mirrorRow].IsLetter = false;
						squareControls[mirrorCol, mirrorRow].Refresh();
						mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsBlock = true;
						mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsLetter = false;
					}
					else
					{
						squareControls[mirrorCol, mirrorRow].IsBlock = false;
						squareControls[mirrorCol, mirrorRow].IsLetter = true;
						squareControls[mirrorCol, mirrorRow].Refresh();
						mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsBlock = false;
					}
					squareControls[mirrorCol, mirrorRow].Letter = ' ';
					mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].Letter = ' ';
					squareControls[mirrorCol, mirrorRow].IsLetter = false;
					mainForm.theGrid[mirrorCol, mirrorRow, mainForm.currentPuzzleNum].IsLetter = false;
					squareControls[mirrorCol, mirrorRow].IsChar = false;
					squareControls[mirrorCol, mirrorRow].Refresh();
				}
			}
			square.Refresh();
		}

		// Ask whether a letter may be overwritten.  Returns 1 for Yes, 0 otherwise.
		private int confirmOverwrite(string s)
		{
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			DialogResult result;
			string s2 = msgText.msg0001;
			// The question text comes from msg0001 and the message naming the letter and position
			// is shown as the box caption; Cancel counts the same as No.
			result = MessageBox.Show(s2, s, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result != DialogResult.Yes)
				return 0;
			return 1;
		}

		// Check the licence, then erase the highlighted word.
		private void button1_Click(object sender, System.EventArgs e)
		{
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			theForm = new Form1(mainParent);

			DialogResult result;
            Savanna.bitChar b1 = new Savanna.bitChar();
			string sTrialLicenseNum = b1.getBitString(trialLicenseBytes, 0, 23);
			string selfLicenseInfoFile = Directory.GetCurrentDirectory() + @"\" + "Savanna.License";
			Savanna.GetLicenseInfo gli = new Savanna.GetLicenseInfo();
			// A failed check clears mainForm.licenseeKey and puts a trial notice in the main
			// window's title; the erase below runs in either case.
			if (!gli.validLicenseInfo(theForm, selfLicenseInfoFile))
			{
                mainForm.licenseeKey = "";
				mainParent.Text = "Savanna Crossword Compiler - Trial: " + sTrialLicenseNum;
            }

			if (!gridIsActive)
				return;

			string s = msgText.msg0003;
			string s2 = msgText.msg0002;
			// Yes erases the highlighted run, keeping letters on crossing words, and reactivates
			// this form.
			result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result == DialogResult.Yes)
			{
				eraseWord();
				this.Activate();
			}
			else
				return;
		}

		/// <summary>
		/// Key-up shortcuts: F8 commits the highlighted run, Ctrl+Shift+Delete cycles clue numbers,
		/// Delete erases the run after a question, and PageUp and PageDown step between entries.
		/// </summary>
		protected void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue 119 is the F8 key.
			if (e.KeyValue == 119)
			{
				if (!gridIsActive)
					return;
			
				enterWord(entryType);
				unhighlightAll();
				return;
			}

            // No return follows, so Ctrl+Shift+Delete also reaches the Delete branch below and
            // asks about erasing when a run is highlighted.
            if (e.KeyCode == Keys.Delete && e.Control && e.Shift)
			{
				button4_Click(this, new EventArgs());
			}
		
			if (e.KeyCode == Keys.Delete)
			{
				if (!gridIsActive)
					return;
			
				DialogResult result;
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				string s = msgText.msg0003;
				string s2 = msgText.msg0002;
				result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					eraseWord();
					this.Activate();
				}
				return;
			}		

			// Page up to go to the previous entry.
			if (e.KeyCode == Keys.PageUp)
			{
				// From an across entry PageUp steps the spinner back when above 1, then switches
				// to the down run at the cursor if that square starts one; from a down entry it
				// switches to across if possible, else steps back. Setting Value to currentClueNum
				// first makes the step relative: clue 7 gives 6.
				if (mainForm.currentClueNum < 1)
					return;
				if (mainForm.currentEntryType)
				{
					if (mainForm.currentClueNum > 1)
					{
						xwdCompiler.spinClueNum.Value = mainForm.currentClueNum;
						xwdCompiler.spinClueNum.Value --;
						xwdCompiler.spinClueNum.Refresh();
					}
					if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].IsDown)
					{
						mainForm.currentEntryType = false;
						unhighlightAll();
						highlightWord(mainForm.currentCol, mainForm.currentRow, Down);
						return;
					}
				}
				else
				{
					if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].IsAcross)
					{
						mainForm.currentEntryType = true;
						unhighlightAll();
						highlightWord(mainForm.currentCol, mainForm.currentRow, Across);
						return;
					}
					else
					{
						if (mainForm.currentClueNum > 1)
						{
							xwdCompiler.spinClueNum.Value = mainForm.currentClueNum;
							xwdCompiler.spinClueNum.Value --;
							xwdCompiler.spinClueNum.Refresh();
						}
						return;
					}
				}
			}

			// Page down to go to the next entry.
			if (e.KeyCode == Keys.PageDown)
			{
				// PageDown mirrors it: from across the down run at the cursor comes first and
				// otherwise the spinner steps forward; from down the spinner steps forward and
				// then the cursor square is highlighted across if it starts one, else down.
				if (mainForm.currentClueNum > mainForm.currentNumClues)
					return;

				if (mainForm.currentEntryType)
				{
					if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].IsDown)
					{
						mainForm.currentEntryType = false;
						unhighlightAll();
						highlightWord(mainForm.currentCol, mainForm.currentRow, Down);
						return;
					}
					if (mainForm.currentClueNum < mainForm.currentNumClues)
					{
						xwdCompiler.spinClueNum.Value = mainForm.currentClueNum;
						xwdCompiler.spinClueNum.Value ++;
						xwdCompiler.spinClueNum.Refresh();
						return;
					}
				}
				else
				{
					if (mainForm.currentClueNum < mainForm.currentNumClues)
					{
						xwdCompiler.spinClueNum.Value = mainForm.currentClueNum;
						xwdCompiler.spinClueNum.Value ++;
						xwdCompiler.spinClueNum.Refresh();
					}
					if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].IsAcross)
					{
						mainForm.currentEntryType = true;
						unhighlightAll();
						highlightWord(mainForm.currentCol, mainForm.currentRow, Across);
						return;
					}
					else
					{
						mainForm.currentEntryType = false;
						unhighlightAll();
						highlightWord(mainForm.currentCol, mainForm.currentRow, Down);
						return;
					}
				}
			}
		}

		private void Crossword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		private void Crossword_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void Crossword_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void radioButtonMirror_MouseHover(object sender, System.EventArgs e)
		{
			toolTip.SetToolTip(radioButtonMirror, "Mirror format = blocks are automatically copied diagonally.");
		}

		private void radioButtonFree_MouseHover(object sender, System.EventArgs e)
		{
			toolTip.SetToolTip(radioButtonFree, "Free format = place blocks anywhere in free format.");
		}

		private void textBoxPuzzleNum_MouseHover(object sender, System.EventArgs e)
		{
			toolTip.SetToolTip(textBoxPuzzleNum, "The puzzle number.");
		}

		private void radioButtonMirror_CheckedChanged(object sender, System.EventArgs e)
		{
            // Mirror follows the checked button; the choice is also stored in the slot header.
            if (radioButtonMirror.Checked)
            {
                Mirror = true;
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = true;
            }
		}

		/// <summary>
		/// Mirror is turned off and stored in the slot header when Free is checked; the matching
		/// uncheck of the other button changes nothing in either handler.
		/// </summary>
		private void radioButtonFree_CheckedChanged(object sender, System.EventArgs e)
		{
            if (radioButtonFree.Checked)
            {
                Mirror = false;
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = false;
            }
		}

		/// <summary>
		/// Saving goes through bitChar.savePuzzle; afterwards the name is read back from
		/// mainForm.currentPuzzleName, which the save can set, and becomes this form's title. Key
		/// and password menu items are enabled after a save.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			bitChar ec = new bitChar();
			ec.savePuzzle();
			mainParent.menuItemKey.Enabled = true;
			mainParent.menuItemPw.Enabled = true;
			currentPuzzleName = mainForm.currentPuzzleName;
			this.Text = ec.justFileName(currentPuzzleName);
			statusBar1.Text = "Saved";
		}

		/// <summary>
		/// Same as buttonSave_Click but with mainForm.saveAs set first; the status bar is not
		/// changed.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			mainForm.saveAs = true;
			bitChar ec = new bitChar();
			ec.savePuzzle();
			mainParent.menuItemKey.Enabled = true;
			mainParent.menuItemPw.Enabled = true;
			currentPuzzleName = mainForm.currentPuzzleName;
			this.Text = ec.justFileName(currentPuzzleName);
		}

		/// <summary>
		/// Dictionary lookup for the highlighted run: it needs at least one active dictionary in
		/// mainForm.numActiveDicts and a highlighted run, otherwise it shows a message and stops.
		/// The run's letters, with spaces for empty squares, go to mainForm.highlightedWord for the
		/// word list to load.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			doDoubleClick = true;
			if (mainForm.numActiveDicts < 1)
			{
				MessageBoxButtons buttons0 = MessageBoxButtons.OK;
				MsgText msgText = new MsgText();
				string s0 = msgText.msg0037;
				string s20 = msgText.msg0002;
				MessageBox.Show(s0, s20, buttons0, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (!gridIsActive)
			{
				MessageBoxButtons buttons0 = MessageBoxButtons.OK;
				MsgText msgText = new MsgText();
				string s0 = msgText.msg0024;
				string s20 = msgText.msg0002;
				MessageBox.Show(s0, s20, buttons0, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// A separate thread hands the filling of the word list back to this window's thread,
			// and the form returns immediately.
			Cursor.Current = Cursors.WaitCursor;

			mainForm.highlightedWord = getHighlightedWord();
			wordListForm.Visible = true;

			// Create a new thread to load the list.
			Thread myThread = new Thread(new ThreadStart(LoadListFromArray));
			myThread.Start();
		}

		private void LoadListFromArray()
		{
			// The worker thread started by button3_Click or by the right-click lookup hands the
			// work to this window's thread. Focus returns to this window unless
			// mainForm.mouseDominant is set.
			Invoke((MethodInvoker)delegate
			{
				Cursor.Current = Cursors.WaitCursor;
				wordListForm.Activate();
				wordListForm.loadListFromArray(mainParent, this);
				// The wait cursor is restored once the list has been filled.
				Cursor.Current = Cursors.Default;
				if (!mainForm.mouseDominant)
				{
					Activate();
					Focus();
				}
			});
		}

		/// <summary>
		/// Returns true only when the word already appears elsewhere in the slot and the user
		/// declines to keep it. The scan checks each square's AcrossWord and DownWord in theGrid
		/// row by row and stops at the first match: a match at mainForm.currentFromCol/Row is the
		/// entry being edited and gives false silently; any other match asks msg0049, and Yes also
		/// gives false.
		/// </summary>
		private Boolean IdentifyWord(string word)
		{
			int col, row;
			int found = -1;
			// Enforce that this can be an old puzzle or new word.
			for (row = 0; row < numRows; row++)
			{
				if (found > 0)
					break;
				for (col = 0; col < numCols; col++)
				{
					if (found > 0)
						break;
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord == word ||
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord == word)
					{
						// Is it the same word?
						if (col == mainForm.currentFromCol && row == mainForm.currentFromRow)
							found = 1;
						else
						{
							found = 2;
							break;
						}
					}
				}
			}

			// This word exists, but it is not the current Entry being modified.
			if (found == 2)
			{
				DialogResult result;
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MsgText msgText1 = new MsgText();
				string s = msgText1.msg0049;
				string s2 = msgText1.msg0002;
				result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

				if (result == DialogResult.No)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Places a word chosen from the word list into the highlighted run, optionally with its
		/// definition stored as the clue.
		/// </summary>
		public void enterWordIntoGrid(string word, string clue)
		{
			int col, row;
			int i = 0;
			int count = 0;
			Boolean doPromptOverwrite = true;

			// Count the highlighted squares.
			for (row = mainForm.mainFromRow; row < numRows; row++)
			{
				for (col = mainForm.mainFromCol; col < numCols; col++)
				{
					if (squareControls[col, row].IsActive)
					{
						count ++;
					}
				}
			}
			// "ice-cream" with wordLength 8 becomes "icecream"; a length that differs from the
			// run's asks first (msg0054).
			word = trimNonAlpha(word, wordLength);
			if (count != word.Length)
			{
				DialogResult result;
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				MsgText msgText = new MsgText();
                string s = msgText.msg0054;
				string s2 = msgText.msg0002;
				result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (result == DialogResult.No)
					return;
			}

			// One last time:  Words are UNIQUE in XWord tables.
			Boolean found = IdentifyWord(word);
			if (found)
				return ;

			// The same rectangle scan visits the run's squares in order; squares past the word's
			// end are blanked.
			for (row = mainForm.mainFromRow; row < numRows; row++)
			{
				for (col = mainForm.mainFromCol; col < numCols; col++)
				{
					if (squareControls[col, row].IsActive)
					{
						if (squareControls[col, row].IsBlock)
							break;
                        if (i > word.Length - 1)
						{
							squareControls[col, row].Letter = ' ';
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';
						}
						else
						{
							// Only the first conflict with a different existing letter asks
							// (msg0055); later conflicts are overwritten without asking, and No
							// stops there with the earlier squares already written.
							if (squareControls[col, row].Letter != ' ' && 
								squareControls[col, row].Letter != word[i])
							{
								if (doPromptOverwrite)
								{
									doPromptOverwrite = false;
									DialogResult result;
									MessageBoxButtons buttons = MessageBoxButtons.YesNo;
									MsgText msgText = new MsgText();
									string s = msgText.msg0055;
									string s2 = msgText.msg0002;
									result = MessageBox.Show(s, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									if (result == DialogResult.No)
										return;
								}
							}
							squareControls[col, row].Letter = word[i];
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = word[i];
							squareControls[col, row].IsLetter = true;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = true;
							i ++;
						}
						squareControls[col, row].Refresh();
					}
				}
			}
			// The word, and the clue when mainForm.insertDefinitionsAsClues is set, are stored on
			// the start square and shown in the details window for the current direction.
			if (entryType == Across)
			{
				squareControls[mainForm.mainFromCol, mainForm.mainFromRow].AcrossWord = word;
                mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].AcrossWord = word;
				xwdCompiler.textBoxAcrossWord.Text = word;
				xwdCompiler.textBoxAcrossWord.Refresh();

				if (mainForm.insertDefinitionsAsClues)
				{
			        squareControls[mainForm.mainFromCol, mainForm.mainFromRow].AcrossClue = clue;
                    mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].AcrossClue = clue;
					xwdCompiler.textBoxAcrossClue.Text = clue;
					xwdCompiler.textBoxAcrossClue.Refresh();
				}
			}
			else
			{
				squareControls[mainForm.mainFromCol, mainForm.mainFromRow].DownWord = word;
                mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].DownWord = word;
				xwdCompiler.textBoxDownWord.Text = word;
				xwdCompiler.textBoxDownWord.Refresh();

				if (mainForm.insertDefinitionsAsClues)
				{
					squareControls[mainForm.mainFromCol, mainForm.mainFromRow].DownClue = clue;
                    mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].DownClue = clue;
					xwdCompiler.textBoxDownClue.Text = clue;
					xwdCompiler.textBoxDownClue.Refresh();
				}
			}
			Activate();
			Focus();

			// Display updated clue numbers on the grid since we've changed the puzzle.
			updateClueNumber();
		}

		/// <summary>
		/// Returns the highlighted run's letters in order from mainForm.mainFromCol/Row, with a
		/// space for each empty square, so C, empty, T gives "C T"; with nothing highlighted it
		/// returns an empty string.
		/// </summary>
		public string getHighlightedWord()
		{
			int col, row;
			string word = "";
			for (row = mainForm.mainFromRow; row < numRows; row++)
			{
				for (col = mainForm.mainFromCol; col < numCols; col++)
				{
					if (squareControls[col, row].IsActive)
					{
						if (squareControls[col, row].IsBlock)
							break;
						word = word + squareControls[col,row].Letter;
					}
				}
			}
			return word;
		}

		/// <summary>
		/// Drops spaces, apostrophes, plus signs, hyphens and slashes, keeps everything else
		/// including commas and periods, and stops once length characters are kept. ("o'clock", 6)
		/// gives "oclock", ("a.b", 2) gives "a.", and an empty word gives "". Letter case is
		/// unchanged.
		/// </summary>
		public string trimNonAlpha(string word, int length)
		{
			int i;
			int j;
			int count = 0;
			char c;
			string result = "";

			j = word.Length;
			if (j == 0)
				return "";

			for (i = 0; i < j; i++)
			{
                c = word.ToCharArray()[i];
				switch(c)
				{
					// continue skips the append below; break only leaves the switch, so that
					// character is kept.
					case ' ':
						continue;
					case '\'':
						continue;
					case '+':
						continue;
					case ',':
						break;
					case '-':
						continue;
					case '.':
						break;
					case '/':
						continue;
					default:
						break;
				}
			    result = result + c;

				count ++;
				if (count == length)
					break;
			}
			return result;
		}

	/// <summary>
	/// Saves the current blocks as a pattern through bitChar.savePattern, then rebuilds the pattern
	/// list from mainForm.SavannaDirectory with the same filter the constructor uses, so the new
	/// file appears.
	/// </summary>
	private void buttonSavePattern_Click(object sender, System.EventArgs e)
	{
			bitChar ec = new bitChar();
			ec.savePattern();
			comboBoxBlockPattern.Items.Clear();
			string[] filePaths = Directory.GetFiles(mainForm.SavannaDirectory);
			comboBoxBlockPattern.Items.Add(" Select Block Pattern...");
			comboBoxBlockPattern.Items.Add(" Blank...");
			foreach(string sTemp in filePaths)
			{
				if (sTemp.Length > 8) 
				{
					s = sTemp.ToLower();
					if (s.Substring(sTemp.Length - 8) == ".pattern")
					{
						s = ec.justFileName(sTemp) + ".pattern";
						comboBoxBlockPattern.Items.Add(s);
					}
				}
			}
	}

	/// <summary>
	/// Applies the chosen list entry. The first entry does nothing; " Blank..." removes every block
	/// after a question, or reports msg0069 when there are none; any other entry is a pattern file
	/// read into theGrid by xwdFileIO.openPatternFile and copied onto the squares. The list text is
	/// reset to the first entry afterwards.
	/// </summary>
	private void comboBoxBlockPattern_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		int row, col;
		bool clearBlocks = true;
		bool doClear = false;
		string patternName = (string)comboBoxBlockPattern.SelectedItem;

		MessageBoxButtons buttons0 = MessageBoxButtons.OK;
		string s0 = msgText.msg0069;
		string s2 = msgText.msg0002;
		DialogResult result;
		MessageBoxButtons buttons;
		if (patternName == " Select Block Pattern...") return;
		if (patternName == " Blank...")
		{
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					// The break leaves only the inner loop, but a single block is enough to clear
					// the flag.
					if (squareControls[col,row].IsBlock)
					{
						clearBlocks = false;
						break;
					}
				}
			}
			if (clearBlocks)
			{
				MessageBox.Show(s0, s2, buttons0, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				comboBoxBlockPattern.Text = " Select Block Pattern...";
				return;
			}
			buttons = MessageBoxButtons.YesNo;
			s0 = msgText.msg0006;
			s2 = msgText.msg0002;
			result = MessageBox.Show(s0, s2, buttons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result == DialogResult.Yes)
			{
				for (row = 0; row < numRows; row++)
				{
					for (col = 0; col < numCols; col++)
					{
						squareControls[col,row].IsBlock = false;
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock = false;
						squareControls[col,row].Refresh();
					}
				}
			}
			comboBoxBlockPattern.Text = " Select Block Pattern...";
			return;
		}

		// If any square holds a letter, loading a pattern asks first (msg0038), since squares that
		// become blocks lose their letters.
		for (row = 0; row < numRows; row++)
		{
			for (col = 0; col < numCols; col++)
			{
				if (squareControls[col,row].IsLetter)
				{
					doClear = true;
					break;
				}
			}
		}
		if (doClear)
		{
			buttons = MessageBoxButtons.YesNo;
			s0 = msgText.msg0038;
			s2 = msgText.msg0002;
			DialogResult result2;
			result2 = MessageBox.Show(s0, s2, buttons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result2 == DialogResult.No)
			{
				comboBoxBlockPattern.Text = " Select Block Pattern...";
				return;
			}
		}
        xwdFileIO x1 = new xwdFileIO();
		x1.openPatternFile(xwdCompiler, mainForm.currentPuzzleNum, patternName);
		// Also lets Crossword_Activated copy the blocks again on the next activation.
		mainForm.applyPattern = true;
		for (row = 0; row < numRows; row++)
		{
			for (col = 0; col < numCols; col++)
			{
				squareControls[col, row].IsBlock = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock;
				// Letters are cleared on squares that become blocks; only squareControls is
				// changed here, theGrid's letters stay as openPatternFile left them.
				if (squareControls[col,row].IsBlock)
				{
					squareControls[col, row].IsLetter = false;
					squareControls[col, row].Letter = ' ';
				}
				squareControls[col, row].Refresh();
			}
		}
		this.Refresh();
		comboBoxBlockPattern.Text = " Select Block Pattern...";
	}

	private void Crossword_KeyDown(object sender, KeyEventArgs e)
	{
		// Any key-down clears the flag that button3_Click sets.
		doDoubleClick = false;
	}
	}
}
