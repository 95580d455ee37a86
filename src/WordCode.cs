using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Savanna
{
	/// <summary>
	/// Editor window for one Word Code puzzle, the edit-mode sibling of CodeSolve as Crossword is of
	/// Solve. Each square exists twice: a SquareControlCode for display and
	/// mainForm.theGrid[col, row, slot] for the data. A square's Code follows its letter through the
	/// shared code table mainForm.letterCode, which the Code Grid (AlphabetCode) edits.
	/// </summary>
	public class WordCode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Direction codes for entryType and for the EntryType parameters, as in Crossword.
		/// </summary>
		public static int Down = 1;
		public static int Across = -1;
		public static int Single = 2;

		private System.ComponentModel.IContainer components;

		// Current puzzle info, puzzle number, etc.
		private string currentPuzzleName = "*.SavannaXwCode";
		private int currentPuzzleNum;
		/// <summary>
		/// Incremented on each direction flip in highlightWord and highlightActiveSquares. It is
		/// cleared only when it passes 6, and that call returns without highlighting anything.
		/// </summary>
		private int currentEntry = 0;

		public int entryType = WordCode.Across;

		private mainForm xwdCompiler;
		private main mainParent;
		public Board board;

		public int wordLength;
		private int numCols;
		private int numRows;
		/// <summary>
		/// Set once a close goes ahead. After that, Leave, Deactivate and updatePuzzleData return
		/// early.
		/// </summary>
		Boolean cancelClose = false;
		/// <summary>
		/// The three-state clue number cycle of button4_Click, as in Crossword.
		/// </summary>
		private int showClueNums = 2;
		private int p;
		/// <summary>
		/// Holds the first digit of a code typed into the grid. Codes are entered two keystrokes at
		/// a time, for example '0' then '7' for code 7.
		/// </summary>
		private string theWord = "";

		private bitChar bitUtil = new bitChar();

		// For message box msg text.
		MsgText msgText = new MsgText();

		public System.Windows.Forms.Panel boardPanel;
		public System.Windows.Forms.Panel squaresPanel;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		public System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.TextBox textBoxPuzzleNum;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.RadioButton radioButtonMirror;
		private System.Windows.Forms.RadioButton radioButtonFree;
		/// <summary>
		/// Indexed [col, row], with one spare column and row that stay null. The Code Grid
		/// (AlphabetCode) reaches the puzzle squares only through its wcObject's squareControls.
		/// </summary>
		public SquareControlCode[,] squareControls;
		private System.Windows.Forms.Button buttonSave;
		private Boolean Mirror = true;
		/// <summary>
		/// True while an entry is highlighted. Typing, F8, Delete, erasing and word lookup all do
		/// nothing, or show a message, when it is false.
		/// </summary>
		public Boolean gridIsActive = false;
		private System.Windows.Forms.Button button1;
		private WordListCode wordListForm;
		private System.Windows.Forms.ComboBox comboBoxBlockPattern;
		private System.Windows.Forms.Button buttonSavePattern;
		private AlphabetCode alphabetCode;
		public WordCodeHelp wordCodeHelp = new WordCodeHelp();

		public WordCode(mainForm parent, 
			main mainparent, 
			Boolean IsNew,
			string puzzleName, 
			int puzzleNum,
			int NumCols, 
			int NumRows,
			int leftPos,
			int topPos)
		{
			// The puzzle number is shown one-based, so slot 0 is displayed as 1.
			p = puzzleNum + 1;
			mainparent.menuItem45.Enabled = true;

			InitializeComponent();

			mainForm.solveMode = false;
			mainForm.currentMode = mainForm.ModeXwCode;

			this.Left = leftPos;
			this.Top = topPos;
			xwdCompiler = parent;
			mainParent = mainparent;

			Board.showClueNumbers = false;
			if (mainForm.showClueNums)
				showClueNums = 1;

			// Load Patterns into the comboBox, as Crossword does.
			string s2;
			loadBlockPatterns();

			// The word list window is created hidden. The dictionary lookups show it.
			wordListForm = new WordListCode(mainparent, this, 0, 0);
			wordListForm.Visible = false;

			this.Text = "[***Untitled] - Word Code";

			this.numCols = NumCols;
			this.numRows = NumRows;
			currentPuzzleName = puzzleName;
			mainForm.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleNum = puzzleNum;
			this.currentPuzzleNum = puzzleNum;
			xwdCompiler.textBoxAcrossClue.Enabled = true;
			xwdCompiler.textBoxDownClue.Enabled = true;	
			xwdCompiler.textBoxAcrossClue.ReadOnly = false;
			xwdCompiler.textBoxDownClue.ReadOnly = false;

			// theGrid[0, 0, slot] also serves as the puzzle header.
			mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
			mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;
			s2 = p.ToString();
			this.textBoxPuzzleNum.Text = s2;
			
			cancelClose = false;

			board = new Board(NumCols, NumRows);

			mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
			mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;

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
			// The help window is an MDI child even when hidden, so Help > Show Word Code Help
			// shows it inside the main window.
			wordCodeHelp.MdiParent = mainparent;
			if (mainForm.showWordCodeHelp)
				wordCodeHelp.Show();
			wordListForm.MdiParent = mainparent;

			// The Code Grid updates the squares by walking mainForm.currentNumCols by
			// currentNumRows, so these must describe this grid.
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;

			// The Code Grid is created once every square exists and holds a Letter, because it
			// reads and writes them through this window's squareControls.
			alphabetCode = new AlphabetCode(this, parent, mainparent, IsNew, mainForm.codeGridLeft, mainForm.codeGridTop);
			alphabetCode.MdiParent = mainparent;
			alphabetCode.Show();

			this.Activate();
		}
		
		// Create a new blank puzzle form.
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

			Board.NumOfClues = 0;
			mainForm.currentNumClues = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";

			// A new puzzle reveals no letters. The Code Grid blanks the pairings themselves.
			for (int j = 0; j < 2; j++)
			{
				for (int i = 0; i < 13; i++)
				{
					mainForm.letterCode[i, j].solutionLetter = " ";
				}
			}

			sizeWindow(170);

			squareControls = new SquareControlCode [numCols + 1,numRows + 1];

			for (int col = 0; col < numCols; col++)
			{
				for (int row = 0; row < numRows; row++)
				{
					addSquare(col, row);
				}
			}

			// Clears every square and the header fields of the current slot.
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

			Board.NumOfClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			mainForm.currentNumClues = Board.NumOfClues;

			sizeWindow(150);

			squareControls = new SquareControlCode [numCols + 1,numRows + 1];

			for (int col = 0; col < numCols; col++)
			{
				for (int row = 0; row < numRows; row++)
				{
					addSquare(col, row);

					// Initialize all the piece values.
					squareControls[col,row].ClueNum = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum;
					squareControls[col,row].IsAcross = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross;
					squareControls[col,row].AcrossWord = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord;
					squareControls[col,row].IsActive = false;
					squareControls[col,row].IsBlock = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock;
					squareControls[col,row].IsChar = false;
					squareControls[col,row].IsDown = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown;
					squareControls[col,row].DownWord = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord;
					squareControls[col,row].IsLetter = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter;
					squareControls[col,row].Letter = "" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter;
					squareControls[col,row].Code = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Code;
				}
			}

			this.Text = bitUtil.justFileName(currentPuzzleName);
			// updatePuzzleData renumbers from the loaded blocks.
			updatePuzzleData();
		}

		// Size the window and the grid panels with Crossword's formulas. extraHeight is 170 for a
		// new puzzle and 150 for a loaded one, as in Crossword.
		private void sizeWindow(int extraHeight)
		{
			int formWidth = (numCols * mainForm.boxSize) + 60;
			if (numCols < 14) formWidth = formWidth + 20;
			if (numCols < 11) formWidth = formWidth + 30;

			this.Width = formWidth;
			this.Height = (numRows * mainForm.boxSize) + extraHeight;

			boardPanel.Width = (numCols * mainForm.boxSize) + 20;
			boardPanel.Height = (numRows * mainForm.boxSize) + 20;
			squaresPanel.Width = (numCols * mainForm.boxSize) + 4;
			squaresPanel.Height = (numRows * mainForm.boxSize) + 4;
		}

		// Create the square at (col, row) and put it in its place on the squares panel.
		private void addSquare(int col, int row)
		{
			squareControls[col, row] = new SquareControlCode(col, row);
			squareControls[col, row].Left = col * squareControls[col, row].Width;
			squareControls[col, row].Top = row * squareControls[col, row].Height;
			squaresPanel.Controls.Add(squareControls[col,row]);
			squareControls[col,row].MouseDown += new System.Windows.Forms.MouseEventHandler(this.SquareControlOnMouseDown);
		}
		
		// Highlight all squares of a Word from (fromCol. fromRow) to the right or down
		// depending upon EntryType.
		public void highlightWord(int fromCol, int fromRow, int EntryType)
		{
			// Highlights the entry at (fromCol, fromRow) and records it in
			// mainForm.highlightedWord and the status bar. Unlike highlightActiveSquares, it
			// leaves the details window alone.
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

			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;

			// A start square that would be a one-letter entry both ways is only marked.
			if (isSingleSquare(fromCol, fromRow))
				return;

			s = activateEntry(fromCol, fromRow, EntryType);
			// A one-letter entry switches to the other direction from the same square.
			if (s == null)
			{
				highlightWord(fromCol, fromRow, EntryType == Across ? Down : Across);
				return;
			}
			if (EntryType == Across)
				mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].AcrossWord = s;

			sWordLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum.ToString();
			statusBar1.Text = entryStatus(sWordLength, EntryType);

			gridIsActive = true;
			mainForm.highlightedWord = s;
		}

		// Marks a start square that would be a one-letter entry in both directions. Returns true
		// when it did, as the four corner checks of Crossword.highlightWord.
		private bool isSingleSquare(int fromCol, int fromRow)
		{
			bool single = false;
			if (fromCol == numCols - 1 && fromRow == numRows - 1)
				single = true;
			else if (fromCol < numCols-1 && fromRow < numRows-1 && 
				squareControls[fromCol+1, fromRow].IsBlock && 
				squareControls[fromCol, fromRow+1].IsBlock)
				single = true;
			else if (fromCol < numCols-1 && fromRow == numRows-1 && squareControls[fromCol+1, fromRow].IsBlock)
				single = true;
			else if (fromCol == numCols-1 && fromRow < numRows-1 && squareControls[fromCol, fromRow+1].IsBlock)
				single = true;

			if (single)
			{
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();
				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;
			}
			return single;
		}

		// Status bar text such as "12 across (5)", or "(5)" for a square without a clue number.
		private string entryStatus(string sClueNum, int EntryType)
		{
			if (sClueNum == "0")
				return "(" + wordLength.ToString() + ")";
			if (EntryType == Across)
				return sClueNum + " across (" + wordLength.ToString() + ")";
			return sClueNum + " down (" + wordLength.ToString() + ")";
		}

		// The walk of highlightWord and highlightActiveSquares: marks the squares of the entry
		// from (fromCol, fromRow) across or down, depending upon EntryType, and returns its
		// letters, an empty square adding its space, so one character per square. Returns null,
		// having marked nothing, when the entry would be one letter long in that direction.
		private string activateEntry(int fromCol, int fromRow, int EntryType)
		{
			int col = fromCol;
			int row = fromRow;
			string s = "";

			wordLength = 0;
			if (EntryType == Across)
			{
				mainForm.currentEntryType = true;
				//Across entry(s)
				for (col = fromCol; col < numCols; col++)
				{
					if (squareControls[col, row].IsBlock)
						break;

					if (s == "")
					{
						if (col+1 == numCols || squareControls[col+1, row].IsBlock)
						{
							currentEntry++;
							return null;
						}
					}

					if (col == fromCol)
						squareControls[col,row].IsChar = true;
					squareControls[col,row].IsActive = true;
					squareControls[col,row].Refresh();

					s = s + squareControls[col,row].Letter;
					wordLength++;
				}
			}
			else
			{
				mainForm.currentEntryType = false;
				// Down entry(s)
				for (row = fromRow; row < numRows; row++)
				{
					if (squareControls[col, row].IsBlock)
						break;

					if (s == "")
					{
						if (row+1 == numRows || squareControls[col, row+1].IsBlock)
						{
							currentEntry++;
							return null;
						}
					}

					if (row == fromRow)
						squareControls[col,row].IsChar = true;
					squareControls[col,row].IsActive = true;
					squareControls[col,row].Refresh ();
					s = s + squareControls[col,row].Letter;
					wordLength++;
				}
			}
			return s;
		}

		// Highlight the word starting at (fromCol, fromRow) and show it in the details window.
		public void highlightActiveSquares(int fromCol, int fromRow, int EntryType)
		{
			// Does the same walk as highlightWord (activateEntry), and also fills the details window and sets
			// which clue boxes can be edited. It also records currentFromCol and currentFromRow,
			// which IdentifyWord uses to recognise the current entry.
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

			mainForm.currentFromCol = fromCol;
			mainForm.currentFromRow = fromRow;

			wordLength = 0;

			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;

			if (isSingleSquare(fromCol, fromRow))
				return;

			s = activateEntry(fromCol, fromRow, EntryType);
			if (s == null)
			{
				highlightActiveSquares(fromCol, fromRow, EntryType == Across ? Down : Across);
				return;
			}
			if (EntryType == Across)
			{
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
			}

			sWordLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum.ToString();
			statusBar1.Text = entryStatus(sWordLength, EntryType);

			updateClueNumber();

			// Only the clue box for a direction this square actually starts is enabled.
			xwdCompiler.textBoxAcrossClue.Enabled = false;
			xwdCompiler.textBoxDownClue.Enabled = false;	
			xwdCompiler.textBoxAcrossClue.BackColor = Color.Empty;
			xwdCompiler.textBoxDownClue.BackColor = Color.Empty;

			if (mainForm.currentNumClues > 0)
			{
				xwdCompiler.spinClueNum.Maximum = mainForm.currentNumClues;
				xwdCompiler.spinClueNum.Value = squareControls[fromCol, fromRow].ClueNum;
				if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsAcross)
				{
					xwdCompiler.textBoxAcrossClue.Enabled = true;
					xwdCompiler.textBoxAcrossClue.ReadOnly = false;
				}
				if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsDown)
				{
					xwdCompiler.textBoxDownClue.Enabled = true;
					xwdCompiler.textBoxDownClue.ReadOnly = false;
				}
				xwdCompiler.spinClueNum.Refresh();
			}
			
			gridIsActive = true;
			mainForm.highlightedWord = s;
		}

		// Erase the currently selected word, reset puzzle info accordingly. With eraseCodes the
		// codes of the erased squares go too (msg0072 Yes); otherwise they stay, and the Code
		// Grid's next update puts the letters of those codes back.
		public void eraseWord(bool eraseCodes) 
		{
			int col, row;
			int		startCol = -1;
			int		startRow = -1;

			if (!gridIsActive)
				return;

			// Get starting point.
			for (row = 0; row < numRows && startCol < 0; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (squareControls[col,row].IsActive)
					{
						startCol = col;
						startRow = row;
						break;
					}
				}
			}

			for (col = 0; col < numCols; col++)
			{
				for (row = 0; row < numRows; row++)
				{
					if (squareControls[col,row].IsActive)
					{
						Boolean doErase = true;
						if (squareControls[col,row].IsBlock)
							break;
						// A letter crossed by a letter in the other direction is kept.
						if (entryType == Across)
						{
							if ( row > 0 && squareControls[col,row-1].Letter != " ")
								doErase = false;
							if ( row < numRows - 1 && squareControls[col,row+1].Letter != " ")
								doErase = false;
						}
						else
						{
							if (col > 0 && squareControls[col-1,row].Letter != " ")
								doErase = false;
							if (col < numCols - 1 && squareControls[col+1,row].Letter != " ")
								doErase = false;
						}

						if (doErase)
						{
							squareControls[col,row].Letter = " ";
							squareControls[col,row].IsLetter = false;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';
							if (eraseCodes)
							{
								squareControls[col,row].Code = " ";
								mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Code = " ";
							}
							squareControls[col,row].Refresh();

							if (mainForm.currentEntryType)
							{
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].AcrossClue = "";
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].AcrossWord = "";
								squareControls[startCol, startRow].AcrossWord = "";
								xwdCompiler.textBoxAcrossWord.Text = "";
								xwdCompiler.textBoxAcrossClue.Text = "";
								xwdCompiler.textBoxAcrossLetters.Text = "";
							}
							else
							{
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].DownClue = "";
								mainForm.theGrid[startCol, startRow, mainForm.currentPuzzleNum].DownWord = "";
								squareControls[startCol, startRow].DownWord = "";
								xwdCompiler.textBoxDownWord.Text = "";
								xwdCompiler.textBoxDownClue.Text = "";
								xwdCompiler.textBoxDownLetters.Text = "";
							}
						}
					}
				}
			}
			unhighlightAll();
			gridIsActive = false;
		}

		// Ask msg0072 (Yes: letters and codes, No: letters only, Cancel: nothing) and erase the
		// highlighted word.
		private void askEraseWord()
		{
			if (!gridIsActive)
				return;

			DialogResult result = MessageBox.Show(msgText.msg0072, msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result == DialogResult.Cancel)
				return;
			eraseWord(result == DialogResult.Yes);
			this.Activate();
		}
		
		public void unhighlightAll() 
		{
			int col, row;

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

		// Lays the window out in code. The panel sizes and the window size are set by
		// createPuzzle and buildPuzzle from the grid size.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.boardPanel = new System.Windows.Forms.Panel();
			this.squaresPanel = new System.Windows.Forms.Panel();
			this.buttonSave = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.textBoxPuzzleNum = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.radioButtonMirror = new System.Windows.Forms.RadioButton();
			this.radioButtonFree = new System.Windows.Forms.RadioButton();
			this.comboBoxBlockPattern = new System.Windows.Forms.ComboBox();
			this.buttonSavePattern = new System.Windows.Forms.Button();
			this.boardPanel.SuspendLayout();
			this.SuspendLayout();

			// Positions, sizes and texts as in the Crossword window. The block controls are
			// anchored to the bottom, so they follow the height createPuzzle/buildPuzzle set.
			this.boardPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.boardPanel.Location = new System.Drawing.Point(8, 36);
			this.boardPanel.Controls.Add(this.squaresPanel);
			this.squaresPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.squaresPanel.Location = new System.Drawing.Point(8, 8);

			this.buttonSave.Location = new System.Drawing.Point(4, 3);
			this.buttonSave.Size = new System.Drawing.Size(44, 24);
			this.buttonSave.Text = "Save";
			this.toolTip.SetToolTip(this.buttonSave, "Save the Word Code.");
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);

			this.button2.Location = new System.Drawing.Point(51, 3);
			this.button2.Size = new System.Drawing.Size(60, 24);
			this.button2.Text = "Save As";
			this.toolTip.SetToolTip(this.button2, "Save the Word Code under a new name.");
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.button3.Location = new System.Drawing.Point(114, 3);
			this.button3.Size = new System.Drawing.Size(56, 24);
			this.button3.Text = "Lookup";
			this.toolTip.SetToolTip(this.button3, "Look up dictionary words that fit the highlighted squares and their codes.");
			this.button3.Click += new System.EventHandler(this.button3_Click);

			this.button4.Location = new System.Drawing.Point(173, 3);
			this.button4.Size = new System.Drawing.Size(64, 24);
			this.button4.Text = "Numbers";
			this.toolTip.SetToolTip(this.button4, "Show or hide the clue numbers.");
			this.button4.Click += new System.EventHandler(this.button4_Click);

			this.button1.Location = new System.Drawing.Point(240, 3);
			this.button1.Size = new System.Drawing.Size(48, 24);
			this.button1.Text = "Erase";
			this.toolTip.SetToolTip(this.button1, "Erase the highlighted word.");
			this.button1.Click += new System.EventHandler(this.button1_Click);

			this.textBoxPuzzleNum.Location = new System.Drawing.Point(291, 5);
			this.textBoxPuzzleNum.Size = new System.Drawing.Size(28, 20);
			this.textBoxPuzzleNum.ReadOnly = true;
			this.toolTip.SetToolTip(this.textBoxPuzzleNum, "The puzzle number.");

			this.radioButtonMirror.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.radioButtonMirror.Location = new System.Drawing.Point(8, 368);
			this.radioButtonMirror.Size = new System.Drawing.Size(58, 24);
			this.radioButtonMirror.Text = "Mirror";
			this.toolTip.SetToolTip(this.radioButtonMirror, "Mirror format = blocks are automatically copied diagonally.");
			this.radioButtonMirror.Leave += new System.EventHandler(this.radioButtonMirror_Leave);

			this.radioButtonFree.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.radioButtonFree.Location = new System.Drawing.Point(68, 368);
			this.radioButtonFree.Size = new System.Drawing.Size(48, 24);
			this.radioButtonFree.Text = "Free";
			this.toolTip.SetToolTip(this.radioButtonFree, "Free format = place blocks anywhere in free format.");
			this.radioButtonFree.Leave += new System.EventHandler(this.radioButtonFree_Leave);

			this.comboBoxBlockPattern.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.comboBoxBlockPattern.Location = new System.Drawing.Point(118, 370);
			this.comboBoxBlockPattern.Size = new System.Drawing.Size(130, 21);
			this.comboBoxBlockPattern.Sorted = true;
			this.comboBoxBlockPattern.Text = " Select Block Pattern...";
			this.comboBoxBlockPattern.SelectedIndexChanged += new System.EventHandler(this.comboBoxBlockPattern_SelectedIndexChanged);

			this.buttonSavePattern.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonSavePattern.Location = new System.Drawing.Point(251, 368);
			this.buttonSavePattern.Size = new System.Drawing.Size(82, 24);
			this.buttonSavePattern.Text = "Save Pattern";
			this.toolTip.SetToolTip(this.buttonSavePattern, "Save the blocks as a pattern.");
			this.buttonSavePattern.Click += new System.EventHandler(this.buttonSavePattern_Click);

			this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;

			this.AutoScale = false;
			this.ClientSize = new System.Drawing.Size(348, 418);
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
			this.Controls.Add(this.boardPanel);
			this.KeyPreview = true;
			this.Name = "WordCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Word Code";
			this.Click += new System.EventHandler(this.WordCode_Click);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WordCode_Closing);
			this.Activated += new System.EventHandler(this.WordCode_Activated);
			this.Leave += new System.EventHandler(this.WordCode_Leave);
			this.Enter += new System.EventHandler(this.WordCode_Enter);
			this.Deactivate += new System.EventHandler(this.WordCode_Deactivate);
			this.boardPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		// Form events.  Mostly acts as a passthrough to the methods really handling things.
		private void WordCode_Click(object sender, System.EventArgs e)
		{
			statusBar1.Text = "Enter a word by typing into the grid and pressing F8";
			unhighlightAll();
			Refresh();
		}

		private void WordCode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string title = this.Text;
			Boolean anySquaresPopulated = false;
			DialogResult result;
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			xwdFileIO fileIO = new xwdFileIO();
			// The save prompt comes before the Code Grid closes, because closing it blanks the
			// code table that is saved with the puzzle.
			mainForm.Copen = false;
			if (currentPuzzleName != "" && currentPuzzleName != "[*** Untitled]")
			{
				recentFilesUpdate(currentPuzzleName);

				if (fileIO.puzzleUnchanged(currentPuzzleNum, currentPuzzleName) == false)
				{
					title = bitUtil.justFileName(currentPuzzleName);
					result = MessageBox.Show(msgText.msg0008, title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					if (result == DialogResult.Yes)
					{
						statusBar1.Text = "Saving Word Code...";
						fileIO.writeXWord(currentPuzzleNum, currentPuzzleName);
					}
					else if (result == DialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
				}
			}
			else
			{
				// For an untitled puzzle, the prompt appears only if some square holds a block or
				// a letter.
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

			if (anySquaresPopulated)
			{
				DialogResult resultSave;
				resultSave = MessageBox.Show(msgText.msg0008, msgText.msg0002, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (resultSave == DialogResult.Yes)
				{
					statusBar1.Text = "Saving Word Code...";
					SaveFileDialog myDialog = new SaveFileDialog();
					myDialog.Filter = "Savanna Word Code files (*.SavannaXwCode)|*.SavannaXwCode";
					myDialog.FilterIndex = 1 ;
					myDialog.RestoreDirectory = true ;
					myDialog.Title = "Save " + title + " ...";

					if(myDialog.ShowDialog() == DialogResult.OK )
					{
						currentPuzzleName = myDialog.FileName;
						mainForm.currentPuzzleName = currentPuzzleName;
						fileIO.writeXWord(currentPuzzleNum, currentPuzzleName);
						mainForm.currentPuzzleTempName = currentPuzzleName;
					}
				}
				else if (resultSave == DialogResult.Cancel)
				{
					e.Cancel = true;
					mainForm.Copen = true;
					return;
				}
			}

			mainParent.menuItemKey.Enabled = false;
			mainParent.menuItemPw.Enabled = false;

			xwdCompiler.spinClueNum.Value = 0;
			xwdCompiler.spinClueNum.Refresh();

			xwdCompiler.textBoxAcrossClue.Text = "";
			xwdCompiler.textBoxAcrossWord.Text = "";
			xwdCompiler.textBoxDownClue.Text = "";
			xwdCompiler.textBoxDownWord.Text = "";

			cancelClose = true;

			mainForm.puzzleLeft = this.Left;
			mainForm.puzzleTop = this.Top;

			// Make form slot available.
			for (int j = 0; j < 9; j++)
			{
				if (mainForm.theGrid[0, 0, j].PuzzleNum == mainForm.currentPuzzleNum)
				{
					mainForm.theGrid[0, 0, j].PuzzleOpen = false;
					break;
				}
			}

			mainForm.currentPuzzleNum = 0;
			mainForm.currentClueNum = 0;
			mainForm.currentNumClues = Board.NumOfClues = 0;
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

			// The word list, the Code Grid and the help window belong to this puzzle and close
			// with it.
			wordListForm.Close();
			alphabetCode.Close();
			wordCodeHelp.Close();
			mainParent.menuItem45.Enabled = false;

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

		// Returns the code the code table gives the letter, or " " for a space or a letter that
		// has no code yet.
		private string findCode(string letter)
		{
			if (letter == " ")
				return " ";

			for (int j = 0; j < 2; j++)
			{
				for (int i = 0; i < 13; i++)
				{
					if (mainForm.letterCode[i, j].Letter == letter)
						return mainForm.letterCode[i, j].Code;
				}
			}
			return " ";
		}

		// Put a letter into a square, in both copies, with the code the code table gives it.
		private void setLetter(int col, int row, string letter)
		{
			string code = findCode(letter);
			squareControls[col, row].Letter = letter;
			squareControls[col, row].Code = code;
			mainForm.theGrid[col, row, currentPuzzleNum].Letter = letter[0];
			mainForm.theGrid[col, row, currentPuzzleNum].Code = code;
		}

		protected void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview is set, so the form sees keys before any square control. The caret is
			// mainForm.currentCol and currentRow.
			int col = mainForm.currentCol;
			int row = mainForm.currentRow;
			string sInput = e.KeyChar.ToString().ToUpper();

			// No word selected.
			if (!gridIsActive || col > numCols || row > numRows)
			{
				return;
			}

			// Typing hides the Board clue numbers.
			if (Board.showClueNumbers) Board.showClueNumbers = false;

			// Ignore Escape key.
			if (e.KeyChar == 27)
				return;

			// "Return" key.
			if (e.KeyChar == 13)
			{
				enterWord(entryType);
				unhighlightAll();
				return;
			}

			// Backspace
			if (e.KeyChar == 8)
			{
				// Backspace never leaves the highlighted entry.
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
					// On the last square the caret stays put after typing, so the first Backspace
					// clears that square; only once it is blank does the caret step back.
					if (mainForm.currentCol == numCols - 1)
					{
						if (squareControls[col,row].Letter == " ")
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
				if (entryType == Down)
				{
					if (row == numRows - 1)
					{
						if (squareControls[col,row].Letter == " ")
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

				// Erase the letter and its code.
				setLetter(mainForm.currentCol, mainForm.currentRow, " ");
				squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
				squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = false;

				return;
			}	// end Backspace

			// Digits enter a code, two keystrokes at a time ("0", "7" gives code 7), as help0020
			// describes. The square takes the letter the code table gives that code, if any.
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				if (!squareControls[col, row].IsActive)
					return;

				if (theWord == "")
				{
					theWord = theWord + e.KeyChar;
					return;
				}

				// A buffer that starts with '0' is dropped before the second digit is added.
				if (theWord[0] == '0')
					theWord = "";
				theWord = theWord + e.KeyChar;

				// A code is stored only in a square that has no letter yet; a letter's code comes
				// from the code table.
				if (mainForm.theGrid[col, row, currentPuzzleNum].Letter == ' ')
				{
					mainForm.theGrid[col, row, currentPuzzleNum].Code = theWord;
					squareControls[col, row].Code = theWord;
					for (int j = 0; j < 2; j++)
					{
						for (int i = 0; i < 13; i++)
						{
							if (mainForm.letterCode[i, j].Code == theWord && mainForm.letterCode[i, j].Letter != " ")
							{
								squareControls[col, row].Letter = mainForm.letterCode[i, j].Letter;
								squareControls[col, row].IsLetter = true;
								mainForm.theGrid[col, row, currentPuzzleNum].Letter = mainForm.letterCode[i, j].Letter[0];
								mainForm.theGrid[col, row, currentPuzzleNum].IsLetter = true;
							}
						}
					}
					squareControls[col, row].Refresh();
				}
				theWord = "";

				// The caret moves to the next square of the word if there is one.
				if (entryType == Across)
				{
					if (col < numCols - 1 && squareControls[col + 1, row].IsActive)
					{
						squareControls[col, row].IsChar = false;
						squareControls[col, row].Refresh();
						mainForm.currentCol++;
						squareControls[mainForm.currentCol, row].IsChar = true;
						squareControls[mainForm.currentCol, row].Refresh();
					}
				}
				else
				{
					if (row < numRows - 1 && squareControls[col, row + 1].IsActive)
					{
						squareControls[col, row].IsChar = false;
						squareControls[col, row].Refresh();
						mainForm.currentRow++;
						squareControls[col, mainForm.currentRow].IsChar = true;
						squareControls[col, mainForm.currentRow].Refresh();
					}
				}
				return;
			}

			// Normal character event.
			if (squareControls[col, row].IsActive == true)
			{
				char c = sInput[0];
				// Asks only when the option is on, the square already holds a letter, and the new
				// key differs. No leaves the square and the caret unchanged.
				if (mainForm.theGrid[col, row, currentPuzzleNum].IsLetter && 
					mainForm.promptOnLetterOverwrite)
				{
					if (c != mainForm.theGrid[col, row, currentPuzzleNum].Letter)
					{
						if (mainForm.theGrid[col, row, currentPuzzleNum].Letter != ' ')
						{
							DialogResult result;
							MessageBoxButtons buttons = MessageBoxButtons.YesNo;
							result = MessageBox.Show(msgText.msg0051, msgText.msg0002, buttons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
							if (result == DialogResult.No)
								return;
						}
					}
				}
				// Typing a space marks the square as holding no letter.
				if (c == ' ')
				{
					squareControls[col, row].IsLetter = false;
					mainForm.theGrid[col, row, currentPuzzleNum].IsLetter = false;
				}
				else
				{
					squareControls[col, row].IsLetter = true;
					mainForm.theGrid[col, row, currentPuzzleNum].IsLetter = true;
				}
				// The caret marker moves to the next square unless that square is a block.
				if (entryType == Across)
				{
					if (col < numCols-1)
					{
						if (squareControls[col+1, row].IsBlock == false)
						{
							squareControls[col+1, row].IsChar = true;
							squareControls[col+1, row].Refresh();
						}
						squareControls[col, row].IsChar = false;
					}
				}
				else
				{
					if (row < numRows-1)
					{
						if (squareControls[col, row+1].IsBlock == false)
						{
							squareControls[col, row+1].IsChar = true;
							squareControls[col, row+1].Refresh();
						}
						squareControls[col, row].IsChar = false;
					}
				}
				setLetter(col, row, sInput);
				squareControls[col, row].Refresh();
			}	// end if in word
			else
				return;

			if (entryType == Across)
				mainForm.currentCol++;
			else
				mainForm.currentRow++;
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

			// Get starting position: the first active square, column by column.
			for (col = 0; col < numCols && fromCol < 0; col++)
			{
				for (row = 0; row < numRows; row++)
				{
					if (squareControls[col, row].IsActive)
					{
						fromCol = col;
						fromRow = row;
						break;
					}
				}
			}

			if (EntryType == Across)
			{
				row = fromRow;
				mainForm.currentEntryType = true;
				for (col = fromCol; col < numCols; col++)
				{
					// The word stops at the first square without a letter.
					if (squareControls[col, row].IsBlock || 
						!squareControls[col, row].IsActive ||
						!squareControls[col,row].IsLetter)
						break;
					word = word + squareControls[col,row].Letter;
				}
				xwdCompiler.textBoxAcrossWord.Text = word;
				if (word != "")
					xwdCompiler.textBoxAcrossLetters.Text = "(" + word.Length.ToString() + ")";
			}

			if (EntryType == Down)
			{
				col = fromCol;
				mainForm.currentEntryType = false;
				for (row = fromRow; row < numRows; row++)
				{
					if (squareControls[col, row].IsBlock ||
						!squareControls[col, row].IsActive ||
						!squareControls[col,row].IsLetter)
						break;
					word = word + squareControls[col, row].Letter;
				}
				xwdCompiler.textBoxDownWord.Text = word;
				if (word != "")
					xwdCompiler.textBoxDownLetters.Text = "(" + word.Length.ToString() + ")";
			}

			// No word entered.
			if (word == "" || word == " ")
				return;

			// Does the word already exist elsewhere in the puzzle? If the user declines, the
			// highlighted entry is erased (its codes stay).
			if (IdentifyWord(word))
			{
				eraseWord(false);
				return;
			}

			gridIsActive = false;
			unhighlightAll();
			Refresh();

			// Renumbers, copies the grid back into theGrid and rebuilds the word list.
			updatePuzzleData();
		}

		// Update the clue number of all cells with with an entry.
		private void updateClueNumber()
		{
			// Rebuilds all entry flags, clue numbers and stored words from scratch, as
			// Crossword.updateClueNumberAlgorithm does.
			int col;
			int row;
			int clueNum = 0;
			string word = "";

			for(row = 0; row < numRows; row++)
			{
				for(col = 0; col < numCols; col++)
				{
					squareControls[col,row].IsAcross = false;
					squareControls[col,row].IsDown = false;
					squareControls[col, row].AcrossWord = "";
					squareControls[col, row].DownWord = "";

					// A block never keeps a letter or a code.
					if (squareControls[col,row].IsBlock)
					{
						squareControls[col,row].Letter = " ";
						squareControls[col,row].Code = " ";
					}

					squareControls[col, row].ClueNum = 0;

					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = false;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = "";
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = "";

					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock)
					{
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = ' ';
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Code = " ";
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = false;
					}
				}
			}

			// Across entries: a square starts one when it and its right neighbour are open and it
			// is at the left margin or right of a block.
			for(row = 0; row < numRows; row++)
			{
				for(col = 0; col < numCols - 1; col++)
				{
					if ((col == 0 || squareControls[col-1,row].IsBlock) &&
						!squareControls[col,row].IsBlock &&
						!squareControls[col+1,row].IsBlock)
					{
						squareControls[col,row].IsAcross = true;
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = true;
					}
				}
			}

			// Down entries: the same rule turned downward.
			for(col = 0; col < numCols; col++)
			{
				for(row = 0; row < numRows - 1; row++)
				{
					if ((row == 0 || squareControls[col, row-1].IsBlock) &&
						!squareControls[col,row].IsBlock &&
						!squareControls[col,row+1].IsBlock)
					{
						squareControls[col,row].IsDown = true;
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = true;
					}
				}
			}

			// Number the entries row by row, one number per starting square.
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
				}
			}

			mainForm.currentNumClues = Board.NumOfClues = clueNum;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = clueNum;

			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxCols.Text = numCols.ToString();
			xwdCompiler.textBoxRows.Text = numRows.ToString();

			// A word is collected from a flagged start square that holds a letter, up to a block,
			// a blank square or the edge. A run that meets a square without a letter stores
			// nothing, as in Crossword.
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (squareControls[col,row].IsAcross && squareControls[col,row].IsLetter)
					{
						word = collectWord(col, row, 1, 0);
						if (word != null)
						{
							squareControls[col,row].AcrossWord = word;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = word;
						}
					}
					if (squareControls[col,row].IsDown && squareControls[col,row].IsLetter)
					{
						word = collectWord(col, row, 0, 1);
						if (word != null)
						{
							squareControls[col,row].DownWord = word;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = word;
						}
					}
				}
			}
		}

		// Letters from (col, row) in the direction (dc, dr) up to a block, a blank letter or the
		// edge; null when the run meets a square not marked as holding a letter.
		private string collectWord(int col, int row, int dc, int dr)
		{
			string word = "";
			while (col < numCols && row < numRows && !squareControls[col,row].IsBlock)
			{
				if (!squareControls[col,row].IsLetter)
					return null;
				if (squareControls[col,row].Letter == " ")
					break;
				word = word + squareControls[col,row].Letter;
				col += dc;
				row += dr;
			}
			return word;
		}
		
		private void button4_Click(object sender, EventArgs e)
		{
			// Renumbers first, then advances the display cycle 1 to 2 to 3 and back to 1.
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

		private void WordCode_Leave(object sender, System.EventArgs e)
		{
			// If the main window has closed, this window closes too instead of updating.
			if (mainForm.mainFormClosed)
			{
				this.Close();
				return;
			}
			if (cancelClose)
				return;
			updateClueNumber();
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			// Update the word list.
			WordIndexes();

			Refresh ();
		}

		// Populates the list textbox with across/down words & clues.
		private void WordIndexes()
		{
			int row, col;
			string num;

			xwdCompiler.List.Text = "";
			for (row = 0; row < mainForm.currentNumRows; row++)
			{
				for (col = 0; col < mainForm.currentNumCols; col++)
				{
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum > 0)
					{
						num = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();
						xwdCompiler.List.Text = xwdCompiler.List.Text + num + 
							"\tAcross\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord +
							"\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossClue +
							"\r\n\tDown\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord +
							"\t" + mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownClue + " \r\n\r\n";
					}
				}
			}
			xwdCompiler.List.Refresh();
		}

		// Push the grid's squares back into the puzzle data and rebuild the word list.
		private void updatePuzzleData()
		{
			int row, col;

			if (cancelClose)
			{
				xwdCompiler.notes.Text = "";
				return;
			}

			updateClueNumber();
			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;

			for (row = 0; row < mainForm.currentNumRows; row++)
			{
				for (col = 0; col < mainForm.currentNumCols; col++)
				{
					// Letters and codes are not copied here; the editing paths write them to
					// theGrid as they change.
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum = squareControls[col, row].ClueNum;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord = squareControls[col, row].AcrossWord;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord = squareControls[col, row].DownWord;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsAcross = squareControls[col, row].IsAcross;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsDown = squareControls[col, row].IsDown;
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock = squareControls[col, row].IsBlock;
				}
			}
			WordIndexes();
		}

		// Reset the grid and the puzzle data to a blank puzzle.
		private void copenOnClosingInit()
		{
			int col, row;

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
					squareControls[col, row].Letter = " ";
					squareControls[col, row].Code = " ";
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
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].solutionLetter = ' ';
					mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Code = " ";
				}
			}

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
		private void WordCode_Enter(object sender, System.EventArgs e)
		{
			mainParent.buttonPuzzleType.Text = "Puzzle Type: Word Code";

			mainForm.currentMode = mainForm.ModeXwCode;

			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;

			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxRows.Text = mainForm.currentNumRows.ToString();
			xwdCompiler.textBoxCols.Text = mainForm.currentNumCols.ToString();
			xwdCompiler.notes.Text = mainForm.XwdNotes[currentPuzzleNum];

			WordIndexes();

			xwdCompiler.Text = "Crossword Details";
			xwdCompiler.Refresh();
		}

		// Apply a pending block pattern and push puzzle info to the details window.
		private void WordCode_Activated(object sender, System.EventArgs e)
		{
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

			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;

			xwdCompiler.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			xwdCompiler.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			xwdCompiler.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			xwdCompiler.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			xwdCompiler.textBoxRows.Text = mainForm.currentNumRows.ToString();
			xwdCompiler.textBoxCols.Text = mainForm.currentNumCols.ToString();

			xwdCompiler.spinClueNum.Value = 0;
			xwdCompiler.Text = "Crossword Details";
		}

		private void WordCode_Deactivate(object sender, System.EventArgs e)
		{
			if (cancelClose)
			{
				xwdCompiler.notes.Text = "";
				return;
			}

			// The first deactivation after opening takes focus back once, then clears the flag.
			if (mainForm.initialPuzzle)
			{
				mainForm.initialPuzzle = false;
				this.Activate();
				this.Focus();
				return;
			}

			if (mainForm.mainFormClosed)
			{
				this.Close();
				return;
			}

			this.Refresh();
		}

		void SquareControlOnMouseDown(object sender, MouseEventArgs e)
		{
			int col, row;
			
			col = ((SquareControlCode)sender).Col;
			row = ((SquareControlCode)sender).Row;

			// The caret moves to the clicked square before either button is handled.
			mainForm.currentCol = col;
			mainForm.currentRow = row;
			((SquareControlCode)sender).Focus();	// Mono gives no focus back after a message box
			theWord = "";

			// Right-click toggles a block or looks up the highlighted word.
			if (e.Button == MouseButtons.Right)
			{
				if (mainForm.rightMouseWordSearch)
				{
					if (gridIsActive)
					{
						mainForm.highlightedWord = getHighlightedWord();
						wordListForm.Visible = true;
						Thread myThread = new Thread(new ThreadStart(LoadListFromArray));
						myThread.Start();
						return;
					}
					else
						RightClick(col, row, (SquareControlCode)sender);
				}
				else
				{
					if (gridIsActive)
					{
						unhighlightAll();
						this.Refresh();
					}
					RightClick(col, row, (SquareControlCode)sender);
				}
			}
			else
			{
				// The left-click toggles between an across and a down entry.
				if (squareControls[col, row].IsBlock)
				{
					unhighlightAll();
					Refresh();
					return;
				}
				if (!squareControls[col, row].IsActive)
				{
					unhighlightAll();
					entryType = Across;
					mainForm.currentEntryType = true;
					highlightActiveSquares(col, row, entryType);
				}
				else
				{
					if (entryType == Down) 
						entryType = Across;
					else
						entryType = Down;
				
					unhighlightAll();
					highlightActiveSquares(col, row, entryType);
				}
			}
			((SquareControlCode)sender).Refresh();
		}

		// Set or clear a block on a square, in both copies. A block holds no letter and no code.
		private void setBlock(int Col, int Row, bool isBlock)
		{
			squareControls[Col, Row].IsBlock = isBlock;
			mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsBlock = isBlock;
			squareControls[Col, Row].Letter = " ";
			squareControls[Col, Row].Code = " ";
			squareControls[Col, Row].IsLetter = false;
			squareControls[Col, Row].IsActive = false;
			squareControls[Col, Row].IsChar = false;
			mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].Letter = ' ';
			mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].Code = " ";
			mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].IsLetter = false;
			squareControls[Col, Row].Refresh();
		}

		// Toggle a block on the square, and on its mirror square when Mirror format is on.
		private void RightClick(int Col, int Row, SquareControlCode square)
		{
			int mirrorCol, mirrorRow;
			string msg;
			Boolean isBlock = !squareControls[Col, Row].IsBlock;

			// Placing a block over a letter asks first. A refusal leaves the square as it was.
			if (isBlock && squareControls[Col, Row].IsLetter)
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

			// For example, on a 15 by 15 grid (2, 0) mirrors to (12, 14). The mirror square is
			// changed only when it is not already in the new state.
			mirrorCol = numCols - Col - 1;
			mirrorRow = numRows - Row - 1;
			if (Mirror && squareControls[mirrorCol, mirrorRow].IsBlock != isBlock)
			{
				// A mirror square holding a letter needs its own confirmation. Declining leaves
				// both squares as they were.
				if (isBlock && squareControls[mirrorCol, mirrorRow].IsLetter && 
					(mirrorCol != Col || mirrorRow != Row))
				{
					squareControls[mirrorCol, mirrorRow].IsActive = true;
					squareControls[mirrorCol, mirrorRow].Refresh();
					msg = "(Mirror) Overwrite '" + squareControls[mirrorCol, mirrorRow].Letter + "'?  Col: " + 
						(mirrorCol + 1).ToString() + "  Row: " + (mirrorRow + 1).ToString();
					if (confirmOverwrite(msg) == 0)
					{
						squareControls[mirrorCol, mirrorRow].IsActive = false;
						squareControls[mirrorCol, mirrorRow].Refresh();
						squareControls[Col, Row].IsActive = false;
						squareControls[Col, Row].Refresh();
						return;
					}
				}
				setBlock(mirrorCol, mirrorRow, isBlock);
			}
			setBlock(Col, Row, isBlock);
			square.Refresh();
		}

		// Ask whether a letter may be overwritten.  Returns 1 for Yes, 0 otherwise.
		private int confirmOverwrite(string s)
		{
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			DialogResult result;
			result = MessageBox.Show(msgText.msg0001, s, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result != DialogResult.Yes)
				return 0;
			return 1;
		}

		// Erase the highlighted word.
		private void button1_Click(object sender, System.EventArgs e)
		{
			askEraseWord();
		}

		protected void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue 119 is F8, which enters the highlighted word just as Return does.
			if (e.KeyValue == 119)
			{
				if (!gridIsActive)
					return;
			
				enterWord(entryType);
				unhighlightAll();
				return;
			}

			// Ctrl+Shift+Delete advances the clue number display, then the erase prompt follows.
			if (e.KeyCode == Keys.Delete && e.Control && e.Shift)
			{
				button4_Click(this, new EventArgs());
			}
		
			if (e.KeyCode == Keys.Delete)
			{
				askEraseWord();
				return;
			}		

			// Page up to go to the previous entry.
			if (e.KeyCode == Keys.PageUp)
			{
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

		private void radioButtonMirror_Leave(object sender, System.EventArgs e)
		{
			// Mirror follows this button when it loses focus, and is stored in the slot header.
			if (radioButtonMirror.Checked)
			{
				Mirror = true;
				mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = true;
			}
		}

		private void radioButtonFree_Leave(object sender, System.EventArgs e)
		{
			if (radioButtonFree.Checked)
			{
				Mirror = false;
				mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = false;
			}
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// savePuzzle writes the ModeXwCode puzzle through xwdFileIO.writeXWord, asking for a
			// name while the puzzle has none.
			updatePuzzleData();
			bitChar ec = new bitChar();
			ec.savePuzzle();
			mainParent.menuItemKey.Enabled = true;
			mainParent.menuItemPw.Enabled = true;
			currentPuzzleName = mainForm.currentPuzzleName;
			this.Text = ec.justFileName(currentPuzzleName);
			statusBar1.Text = "Saved";
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			mainForm.saveAs = true;
			buttonSave_Click(sender, e);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// A lookup needs at least one active dictionary and a highlighted entry.
			if (mainForm.numActiveDicts < 1)
			{
				MessageBox.Show(msgText.msg0037, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (!gridIsActive)
			{
				MessageBox.Show(msgText.msg0024, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// A separate thread hands the filling of the word list back to this window's thread,
			// and the form returns immediately.
			Cursor.Current = Cursors.WaitCursor;

			mainForm.highlightedWord = getHighlightedWord();
			wordListForm.Visible = true;

			Thread myThread = new Thread(new ThreadStart(LoadListFromArray));
			myThread.Start();
		}

		private void LoadListFromArray()
		{
			// The worker thread hands the work to this window's thread. The list filters the
			// dictionary words by the highlighted pattern and by the codes already in the squares
			// of the entry.
			Invoke((MethodInvoker)delegate
			{
				Cursor.Current = Cursors.WaitCursor;
				wordListForm.Activate();
				wordListForm.loadListFromArray(mainParent, this, mainForm.mainFromCol, mainForm.mainFromRow);
				Cursor.Current = Cursors.Default;
				if (!mainForm.mouseDominant)
				{
					Activate();
					Focus();
				}
			});
		}

		private Boolean IdentifyWord(string word)
		{
			// Returns true only when the same word is stored at another start square and the user
			// answers No to msg0049.
			int col, row;
			int found = -1;
			for (row = 0; row < numRows && found < 2; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].AcrossWord == word ||
						mainForm.theGrid[col, row, mainForm.currentPuzzleNum].DownWord == word)
					{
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

			if (found == 2)
			{
				DialogResult result;
				result = MessageBox.Show(msgText.msg0049, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (result == DialogResult.No)
					return true;
			}
			return false;
		}

		// Called by WordListCode when a looked-up word is chosen: writes it into the highlighted
		// squares, each letter with the code the code table gives it.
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
						count ++;
				}
			}
			word = trimNonAlpha(word, wordLength);
			if (count != word.Length)
			{
				DialogResult result;
				result = MessageBox.Show(msgText.msg0054, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (result == DialogResult.No)
					return;
			}

			// Words are unique in the puzzle unless the user agrees.
			if (IdentifyWord(word))
				return ;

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
							setLetter(col, row, " ");
						}
						else
						{
							if (squareControls[col, row].Letter != " " && 
								squareControls[col, row].Letter[0] != word[i])
							{
								// A conflict with an existing letter is asked about only once.
								if (doPromptOverwrite)
								{
									doPromptOverwrite = false;
									DialogResult result;
									result = MessageBox.Show(msgText.msg0055, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									if (result == DialogResult.No)
										return;
								}
							}
							setLetter(col, row, word[i].ToString());
							squareControls[col, row].IsLetter = true;
							mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsLetter = true;
							i ++;
						}
						squareControls[col, row].Refresh();
					}
				}
			}
			if (entryType == Across)
			{
				squareControls[mainForm.mainFromCol, mainForm.mainFromRow].AcrossWord = word;
				mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].AcrossWord = word;
				xwdCompiler.textBoxAcrossWord.Text = word;

				if (mainForm.insertDefinitionsAsClues)
				{
					squareControls[mainForm.mainFromCol, mainForm.mainFromRow].AcrossClue = clue;
					mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].AcrossClue = clue;
					xwdCompiler.textBoxAcrossClue.Text = clue;
				}
			}
			else
			{
				squareControls[mainForm.mainFromCol, mainForm.mainFromRow].DownWord = word;
				mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].DownWord = word;
				xwdCompiler.textBoxDownWord.Text = word;

				if (mainForm.insertDefinitionsAsClues)
				{
					squareControls[mainForm.mainFromCol, mainForm.mainFromRow].DownClue = clue;
					mainForm.theGrid[mainForm.mainFromCol, mainForm.mainFromRow, mainForm.currentPuzzleNum].DownClue = clue;
					xwdCompiler.textBoxDownClue.Text = clue;
				}
			}
			Activate();
			Focus();

			// Display updated clue numbers on the grid since we've changed the puzzle.
			updateClueNumber();
		}

		public string getHighlightedWord()
		{
			// The active squares' letters from the entry start, a space for each empty square.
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

		public string trimNonAlpha(string word, int length)
		{
			// Drops spaces, apostrophes, plus signs, hyphens and slashes, and stops after length
			// characters, as Crossword.trimNonAlpha.
			int count = 0;
			string result = "";

			foreach (char c in word)
			{
				if (c == ' ' || c == '\'' || c == '+' || c == '-' || c == '/')
					continue;
				result = result + c;
				count ++;
				if (count == length)
					break;
			}
			return result;
		}

		private void buttonSavePattern_Click(object sender, System.EventArgs e)
		{
			bitChar ec = new bitChar();
			ec.savePattern();
			comboBoxBlockPattern.Items.Clear();
			loadBlockPatterns();
		}

		// Adds the two prompt items and every .pattern file of the Savanna directory to the
		// pattern list; the constructor fills it, and buttonSavePattern_Click fills it again.
		private void loadBlockPatterns()
		{
			string s;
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
						s = bitUtil.justFileName(sTemp) + ".pattern";
						comboBoxBlockPattern.Items.Add(s);
					}
				}
			}
		}

		private void comboBoxBlockPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Applies the chosen block pattern, with a confirmation when letters are present, as
			// Crossword does. " Blank..." removes all blocks after confirming.
			int row, col;
			bool clearBlocks = true;
			bool doClear = false;
			string patternName = (string)comboBoxBlockPattern.SelectedItem;
			DialogResult result;

			if (patternName == " Select Block Pattern...") return;
			if (patternName == " Blank...")
			{
				for (row = 0; row < numRows; row++)
				{
					for (col = 0; col < numCols; col++)
					{
						if (squareControls[col,row].IsBlock)
							clearBlocks = false;
					}
				}
				if (clearBlocks)
				{
					MessageBox.Show(msgText.msg0069, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					comboBoxBlockPattern.Text = " Select Block Pattern...";
					return;
				}
				result = MessageBox.Show(msgText.msg0006, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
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

			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (squareControls[col,row].IsLetter)
						doClear = true;
				}
			}
			if (doClear)
			{
				result = MessageBox.Show(msgText.msg0038, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (result == DialogResult.No)
				{
					comboBoxBlockPattern.Text = " Select Block Pattern...";
					return;
				}
			}
			xwdFileIO x1 = new xwdFileIO();
			x1.openPatternFile(xwdCompiler, mainForm.currentPuzzleNum, patternName);
			mainForm.applyPattern = true;
			for (row = 0; row < numRows; row++)
			{
				for (col = 0; col < numCols; col++)
				{
					if (mainForm.theGrid[col, row, mainForm.currentPuzzleNum].IsBlock)
						setBlock(col, row, true);
					else
					{
						squareControls[col, row].IsBlock = false;
						squareControls[col, row].Refresh();
					}
				}
			}
			this.Refresh();
			comboBoxBlockPattern.Text = " Select Block Pattern...";
		}
	}
}
