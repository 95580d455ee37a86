using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
namespace Savanna
{
	/// <summary>
	/// Solve window for one word-search puzzle, the solve-mode sibling of WordSearch. The letters
	/// and the hidden words come from mainForm.theGrid, filled by xwsFileIO.openXwSearch from a
	/// .SavannaXwSearch puzzle or a .SavannaXWSsolve progress file. The solver picks a word in the
	/// Search Word List, marks it in the grid with the mouse and presses Enter; a word found at the
	/// marked start square and direction gets its Solved flag and moves to the Solved list.
	/// </summary>
	public class WordSearchSolve : Form
	{
		/// <summary>
		/// Compass values as in WordSearch: 1 to 4 form the forward ring (plain clicks) and 5 to 8
		/// the backward ring (Shift+clicks). The step tables are indexed by them.
		/// </summary>
		private static int East = 1;
		private static int SouthEast = 2;
		private static int South = 3;
		private static int SouthWest = 4;
		private static int West = 5;
		private static int NorthWest = 6;
		private static int North = 7;
		private static int NorthEast = 8;
		private static int[] colStep = new int[] { 0, 1, 1, 0, -1, -1, -1, 0, 1 };
		private static int[] rowStep = new int[] { 0, 0, 1, 1, 1, 0, -1, -1, -1 };
		private string currentPuzzleName = "*.SavannaXWSsolve";
		private int currentPuzzleNum;
		private mainForm myParent;
		private main mainParent;
		private int numCols;
		private int numRows;
		/// <summary>
		/// Start square, direction and length of the marked run of squares.
		/// </summary>
		private int x;
		private int y;
		private int wordType = 0;
		private int runLength = 0;
		private bool gridIsActive = false;
		/// <summary>
		/// Set once the last word is found, so the congratulation is shown once and closing does
		/// not offer to save.
		/// </summary>
		private bool puzzleSolved = false;
		private MsgText msgText = new MsgText();
		private bitChar myBitChar = new bitChar();
		private Panel boardPanel;
		private Panel squaresPanel;
		private Panel boardPanelCols;
		private Panel squaresPanelCols;
		private Panel boardPanelRows;
		private Panel squaresPanelRows;
		private Button buttonSave;
		public Button button3;
		private StatusBar statusBar1;
		private SquareControlSearch[,] squareControls;
		private SquareControlSearchNums[] squareControlSearchNumsCol;
		private SquareControlSearchNums[] squareControlSearchNumsRow;
		private SearchWordList searchWordList;
		private WordListSearchSolve wordListSearchSolve;

		/// <summary>
		/// Opens the puzzle already read into slot puzzleNum of mainForm.theGrid. The window is
		/// offset by 10 pixels per puzzle index, as the other solve windows are.
		/// </summary>
		public WordSearchSolve(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos)
		{
			this.InitializeComponent();
			mainForm.solveMode = true;
			mainForm.currentMode = mainForm.ModeXwSearch;
			this.Left = leftPos + puzzleNum * 10;
			this.Top = topPos + puzzleNum * 10;
			this.myParent = parent;
			this.mainParent = mainparent;
			// The dictionary list is created hidden and shown by the lookup button.
			this.wordListSearchSolve = new WordListSearchSolve(mainparent, this);
			this.wordListSearchSolve.MdiParent = mainparent;
			this.wordListSearchSolve.Visible = false;
			this.numCols = NumCols;
			this.numRows = NumRows;
			this.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleNum = puzzleNum;
			this.currentPuzzleNum = puzzleNum;
			this.myParent.textBoxAcrossClue.ReadOnly = true;
			this.myParent.textBoxDownClue.ReadOnly = true;
			this.myParent.textBoxAcrossClue.Enabled = true;
			this.myParent.textBoxDownClue.Enabled = true;
			mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
			mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;
			mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
			mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;
			Board.showClueNumbers = false;
			this.buildPuzzle();
			// SearchWordList fills its lists from the current puzzle's cells and solved flags.
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			this.searchWordList = new SearchWordList(this);
			this.searchWordList.MdiParent = mainparent;
			this.searchWordList.Show();
			this.statusBar1.Text = "Mouse-clicks=Forward words; Shift+Mouse-clicks=Backward words";
			this.Activate();
		}

		/// <summary>
		/// Clamps the size, sizes the window as WordSearch does, and places one square per cell,
		/// holding the cell's letter, plus the row and column number strips.
		/// </summary>
		private void buildPuzzle()
		{
			int i;
			int j;
			int box = mainForm.boxSize;
			if (this.numCols < mainForm.minCols)
			{
				this.numCols = mainForm.minCols;
			}
			if (this.numRows < mainForm.minRows)
			{
				this.numRows = mainForm.minRows;
			}
			if (this.numCols > mainForm.maxCols)
			{
				this.numCols = mainForm.maxCols;
			}
			if (this.numRows > mainForm.maxRows)
			{
				this.numRows = mainForm.maxRows;
			}
			Board.NumOfClues = mainForm.theGrid[0, 0, this.currentPuzzleNum].numOfClues;
			mainForm.currentNumClues = Board.NumOfClues;
			int width = this.numCols * box + 0x5f;
			if (this.numCols < 12)
			{
				width += 50;
			}
			if (this.numCols < 11)
			{
				width += 60;
			}
			base.Width = width;
			base.Height = this.numRows * box + 0xc3;
			this.boardPanelCols.Location = new Point(box + 28, 32);
			this.boardPanelCols.Size = new Size(this.numCols * box + 20, box + 20);
			this.squaresPanelCols.Size = new Size(this.numCols * box + 4, box + 4);
			this.boardPanelRows.Location = new Point(8, box + 52);
			this.boardPanelRows.Size = new Size(box + 20, this.numRows * box + 20);
			this.squaresPanelRows.Size = new Size(box + 4, this.numRows * box + 4);
			this.boardPanel.Location = new Point(box + 28, box + 52);
			this.boardPanel.Size = new Size(this.numCols * box + 20, this.numRows * box + 20);
			this.squaresPanel.Size = new Size(this.numCols * box + 4, this.numRows * box + 4);
			this.squareControlSearchNumsCol = new SquareControlSearchNums[this.numCols + 1];
			for (i = 0; i < this.numCols; i++)
			{
				this.squareControlSearchNumsCol[i] = new SquareControlSearchNums(i);
				this.squareControlSearchNumsCol[i].Left = i * this.squareControlSearchNumsCol[i].Width;
				this.squareControlSearchNumsCol[i].Number = (i + 1).ToString();
				this.squaresPanelCols.Controls.Add(this.squareControlSearchNumsCol[i]);
			}
			this.squareControlSearchNumsRow = new SquareControlSearchNums[this.numRows + 1];
			for (i = 0; i < this.numRows; i++)
			{
				this.squareControlSearchNumsRow[i] = new SquareControlSearchNums(i);
				this.squareControlSearchNumsRow[i].Top = i * this.squareControlSearchNumsRow[i].Height;
				this.squareControlSearchNumsRow[i].Number = (i + 1).ToString();
				this.squaresPanelRows.Controls.Add(this.squareControlSearchNumsRow[i]);
			}
			this.squareControls = new SquareControlSearch[this.numCols + 1, this.numRows + 1];
			for (i = 0; i < this.numCols; i++)
			{
				for (j = 0; j < this.numRows; j++)
				{
					this.squareControls[i, j] = new SquareControlSearch(i, j);
					this.squareControls[i, j].Left = i * this.squareControls[i, j].Width;
					this.squareControls[i, j].Top = j * this.squareControls[i, j].Height;
					this.squaresPanel.Controls.Add(this.squareControls[i, j]);
					this.squareControls[i, j].MouseDown += new MouseEventHandler(this.WordSearchSolve_MouseDown);
					// The cell holds a char; the square's Letter is a string.
					this.squareControls[i, j].Letter = "" + mainForm.theGrid[i, j, this.currentPuzzleNum].Letter;
				}
			}
			this.Text = this.myBitChar.justFileName(this.currentPuzzleName);
		}

		/// <summary>
		/// A plain click on a new square marks East from it; further clicks on the same square step
		/// through SouthEast, South and SouthWest and back to East. Shift+click does the same with
		/// West, NorthWest, North and NorthEast. The run is as long as the word picked in the Search
		/// Word List, or reaches the grid edge while none is picked.
		/// </summary>
		private void WordSearchSolve_MouseDown(object sender, MouseEventArgs e)
		{
			SquareControlSearch square = (SquareControlSearch)sender;
			int col = square.Col;
			int row = square.Row;
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			square.Focus();
			bool backward = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
			if (!this.gridIsActive || col != this.x || row != this.y)
			{
				this.wordType = backward ? West : East;
			}
			else if (backward)
			{
				this.wordType = (this.wordType < West || this.wordType == NorthEast) ? West : this.wordType + 1;
			}
			else
			{
				this.wordType = (this.wordType >= SouthWest) ? East : this.wordType + 1;
			}
			int length = 0;
			if (this.searchWordList.selectedWord != null)
			{
				length = this.trimNonAlpha(this.searchWordList.selectedWord).Length;
			}
			this.drawRun(col, row, this.wordType, length);
			int displayRow = row + 1;
			int displayCol = col + 1;
			this.statusBar1.Text = "Row: " + displayRow.ToString() + "  Col: " + displayCol.ToString();
		}

		/// <summary>
		/// Highlights up to length squares (0 = to the grid edge) from (col, row) in direction
		/// compassPoint, the start square as the cursor, and records them as the marked run.
		/// </summary>
		private void drawRun(int col, int row, int compassPoint, int length)
		{
			this.unhighlightAll();
			this.x = col;
			this.y = row;
			this.wordType = compassPoint;
			this.runLength = 0;
			while (col >= 0 && col < this.numCols && row >= 0 && row < this.numRows && (length == 0 || this.runLength < length))
			{
				this.squareControls[col, row].IsActive = true;
				this.squareControls[col, row].IsChar = (this.runLength == 0);
				this.squareControls[col, row].Refresh();
				this.runLength++;
				col += colStep[compassPoint];
				row += rowStep[compassPoint];
			}
			this.gridIsActive = true;
		}

		private void unhighlightAll()
		{
			for (int i = 0; i < this.numCols; i++)
			{
				for (int j = 0; j < this.numRows; j++)
				{
					if (this.squareControls[i, j].IsActive)
					{
						this.squareControls[i, j].IsActive = false;
						this.squareControls[i, j].IsChar = false;
						this.squareControls[i, j].Refresh();
					}
				}
			}
			this.gridIsActive = false;
		}

		/// <summary>
		/// Checks the marked run against the word picked in the Unsolved list: the word stored at
		/// the run's start square in the run's direction must be that word and not yet solved. A
		/// match sets its Solved flag and moves it to the Solved list; anything else is refused.
		/// When no word is left unsolved the puzzle is complete.
		/// </summary>
		public void enterWord()
		{
			string selected = this.searchWordList.selectedWord;
			if (!this.gridIsActive || selected == null || selected == "")
			{
				this.statusBar1.Text = "Pick a word in the Unsolved list and mark it in the grid";
				return;
			}
			if (this.getWord(this.x, this.y, this.wordType) != selected || this.isSolved(this.x, this.y, this.wordType))
			{
				this.statusBar1.Text = "\"" + selected + "\" is not at the marked squares";
				return;
			}
			this.setSolved(this.x, this.y, this.wordType);
			this.searchWordList.listBoxWordListUnsolved.Items.Remove(selected);
			this.searchWordList.listBoxWordListSolved.Items.Add(selected);
			this.statusBar1.Text = "\"" + selected + "\" found";
			if (this.searchWordList.listBoxWordListUnsolved.Items.Count == 0)
			{
				if (!this.puzzleSolved)
				{
					this.puzzleSolved = true;
					string label = "\"" + this.msgText.msg0041 + "\"";
					MessageBox.Show(label, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					// A finished puzzle needs no saved progress.
					string solvedFile = this.myBitChar.pathNameNoExtension(this.currentPuzzleName) + ".SavannaXWSsolve";
					if (File.Exists(solvedFile))
					{
						File.Delete(solvedFile);
					}
				}
				if (mainForm.theGrid[0, 0, this.currentPuzzleNum].Key != "")
				{
					this.statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, this.currentPuzzleNum].Key + "\"";
				}
			}
		}

		/// <summary>
		/// Marks a solved word: finds where it is stored (a solved entry first) and highlights it.
		/// </summary>
		public void highlightWord(string word)
		{
			for (int pass = 0; pass < 2; pass++)
			{
				for (int j = 0; j < this.numRows; j++)
				{
					for (int i = 0; i < this.numCols; i++)
					{
						for (int d = East; d <= NorthEast; d++)
						{
							if (this.getWord(i, j, d) == word && (pass == 1 || this.isSolved(i, j, d)))
							{
								this.drawRun(i, j, d, this.trimNonAlpha(word).Length);
								return;
							}
						}
					}
				}
			}
		}

		private string getWord(int col, int row, int compassPoint)
		{
			if (compassPoint == East) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordForwardEast;
			if (compassPoint == SouthEast) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordForwardSouthEast;
			if (compassPoint == South) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordForwardSouth;
			if (compassPoint == SouthWest) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordForwardSouthWest;
			if (compassPoint == West) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordBackwardWest;
			if (compassPoint == NorthWest) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordBackwardNorthWest;
			if (compassPoint == North) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordBackwardNorth;
			if (compassPoint == NorthEast) return mainForm.theGrid[col, row, this.currentPuzzleNum].WordBackwardNorthEast;
			return "";
		}

		private bool isSolved(int col, int row, int compassPoint)
		{
			if (compassPoint == East) return mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardEastSolved;
			if (compassPoint == SouthEast) return mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthEastSolved;
			if (compassPoint == South) return mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthSolved;
			if (compassPoint == SouthWest) return mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthWestSolved;
			if (compassPoint == West) return mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardWestSolved;
			if (compassPoint == NorthWest) return mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthWestSolved;
			if (compassPoint == North) return mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthSolved;
			return mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthEastSolved;
		}

		private void setSolved(int col, int row, int compassPoint)
		{
			if (compassPoint == East) mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardEastSolved = true;
			if (compassPoint == SouthEast) mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthEastSolved = true;
			if (compassPoint == South) mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthSolved = true;
			if (compassPoint == SouthWest) mainForm.theGrid[col, row, this.currentPuzzleNum].ForwardSouthWestSolved = true;
			if (compassPoint == West) mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardWestSolved = true;
			if (compassPoint == NorthWest) mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthWestSolved = true;
			if (compassPoint == North) mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthSolved = true;
			if (compassPoint == NorthEast) mainForm.theGrid[col, row, this.currentPuzzleNum].BackwardNorthEastSolved = true;
		}

		/// <summary>
		/// Drops the characters that take no square (space, apostrophe, plus, hyphen, slash), as
		/// WordSearch.trimNonAlpha does.
		/// </summary>
		private string trimNonAlpha(string word)
		{
			string result = "";
			for (int i = 0; i < word.Length; i++)
			{
				if ("'+-/ ".IndexOf(word[i]) < 0)
				{
					result += word[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Enter checks the marked word, Esc drops the mark.
		/// </summary>
		private void WordSearchSolve_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.enterWord();
				return;
			}
			if (e.KeyChar == '\u001b')
			{
				this.unhighlightAll();
			}
		}

		/// <summary>
		/// Looks up the marked letters in the dictionaries, in reading order.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			this.statusBar1.Text = "";
			if (mainForm.numActiveDicts < 1)
			{
				MessageBox.Show(this.msgText.msg0037, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			if (!this.gridIsActive)
			{
				MessageBox.Show(this.msgText.msg0024, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			string letters = "";
			int col = this.x;
			int row = this.y;
			for (int k = 0; k < this.runLength; k++)
			{
				letters += this.squareControls[col, row].Letter;
				col += colStep[this.wordType];
				row += rowStep[this.wordType];
			}
			mainForm.highlightedWord = letters;
			this.wordListSearchSolve.Visible = true;
			Thread thread = new Thread(new ThreadStart(this.loadWordList));
			thread.Start();
			Cursor.Current = Cursors.Default;
		}

		private void loadWordList()
		{
			this.Invoke((MethodInvoker)delegate { this.wordListSearchSolve.loadListFromArray(this.mainParent, this); });
		}

		/// <summary>
		/// Solve mode: bitChar.savePuzzle writes the progress file &lt;name&gt;.SavannaXWSsolve.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			bitChar saver = new bitChar();
			saver.savePuzzle();
			this.statusBar1.Text = "Saved";
		}

		/// <summary>
		/// Makes this puzzle the current one for the shared state and the Details window.
		/// </summary>
		private void WordSearchSolve_Enter(object sender, EventArgs e)
		{
			this.mainParent.buttonPuzzleType.Text = "Puzzle Type: Word Search";
			mainForm.currentMode = mainForm.ModeXwSearch;
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			mainForm.currentPuzzleName = this.currentPuzzleName;
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			mainForm.currentNumClues = mainForm.theGrid[0, 0, this.currentPuzzleNum].numOfClues;
			this.myParent.textBoxName.Text = mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleTitle;
			this.myParent.textBoxDesc.Text = mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleDesc;
			this.myParent.textBoxAuthor.Text = mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleAuthor;
			this.myParent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			this.myParent.textBoxRows.Text = this.numRows.ToString();
			this.myParent.textBoxCols.Text = this.numCols.ToString();
			this.myParent.notes.Text = mainForm.XwdNotes[this.currentPuzzleNum];
			this.myParent.Text = "Word Search Details";
		}

		private void WordSearchSolve_Leave(object sender, EventArgs e)
		{
			if (mainForm.mainFormClosed)
			{
				base.Close();
			}
		}

		/// <summary>
		/// Offers to save the progress unless nothing changed or the puzzle is complete (compared
		/// with the progress file if there is one, else with the puzzle), then frees the puzzle's
		/// slot and closes the word lists. Cancel keeps the window open.
		/// </summary>
		private void WordSearchSolve_Closing(object sender, CancelEventArgs e)
		{
			int i;
			int j;
			xwsFileIO fileIO = new xwsFileIO();
			mainForm.Sopen = false;
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			string solvedFile = this.myBitChar.pathNameNoExtension(this.currentPuzzleName) + ".SavannaXWSsolve";
			string pathName = solvedFile;
			if (!File.Exists(pathName))
			{
				pathName = this.currentPuzzleName;
			}
			if (this.currentPuzzleName != "" && !fileIO.puzzleUnchanged(this.currentPuzzleNum, pathName) && !this.puzzleSolved)
			{
				DialogResult result = MessageBox.Show(this.msgText.msg0058, this.myBitChar.justFileName(this.currentPuzzleName), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (result == DialogResult.Yes)
				{
					this.statusBar1.Text = "Saving Word Search...";
					fileIO.writeXwSearch(this.currentPuzzleNum, solvedFile);
				}
				else if (result == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			this.mainParent.menuItemKey.Enabled = false;
			this.mainParent.menuItemPw.Enabled = false;
			this.myParent.spinClueNum.Value = 0;
			this.myParent.textBoxAcrossClue.Text = "";
			this.myParent.textBoxAcrossWord.Text = "";
			this.myParent.textBoxDownClue.Text = "";
			this.myParent.textBoxDownWord.Text = "";
			mainForm.puzzleLeft = this.Left;
			mainForm.puzzleTop = this.Top;
			for (i = 0; i < 9; i++)
			{
				if (mainForm.theGrid[0, 0, i].PuzzleNum == this.currentPuzzleNum)
				{
					mainForm.theGrid[0, 0, i].PuzzleOpen = false;
					break;
				}
			}
			for (j = 0; j < this.numRows; j++)
			{
				for (i = 0; i < this.numCols; i++)
				{
					mainForm.theGrid[i, j, this.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].IsLetter = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].Letter = ' ';
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordForwardEast = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordForwardSouthEast = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordForwardSouth = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordForwardSouthWest = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordBackwardWest = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordBackwardNorthWest = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordBackwardNorth = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].WordBackwardNorthEast = "";
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardEast = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouthEast = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouth = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouthWest = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardWest = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorthWest = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorth = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorthEast = 0;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardEastSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouthEastSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouthSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].ForwardSouthWestSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardWestSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorthWestSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorthSolved = false;
					mainForm.theGrid[i, j, this.currentPuzzleNum].BackwardNorthEastSolved = false;
				}
			}
			mainForm.theGrid[0, 0, this.currentPuzzleNum].numOfClues = 0;
			mainForm.theGrid[0, 0, this.currentPuzzleNum].Password = "";
			mainForm.theGrid[0, 0, this.currentPuzzleNum].Key = "";
			mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleTitle = "";
			mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleAuthor = "";
			mainForm.theGrid[0, 0, this.currentPuzzleNum].PuzzleDesc = "";
			mainForm.XwdNotes[this.currentPuzzleNum] = "";
			mainForm.currentPuzzleNum = 0;
			mainForm.currentClueNum = 0;
			mainForm.currentNumClues = Board.NumOfClues = 0;
			mainForm.currentPuzzleName = "[*** Untitled]";
			this.myParent.textBoxNumClues.Text = "";
			this.myParent.textBoxCols.Text = "";
			this.myParent.textBoxRows.Text = "";
			this.myParent.textBoxName.Text = "";
			this.myParent.textBoxDesc.Text = "";
			this.myParent.textBoxAuthor.Text = "";
			this.myParent.List.Text = "";
			this.searchWordList.Close();
			this.wordListSearchSolve.Close();
		}

		/// <summary>
		/// Laid out in code: Save and lookup buttons on top, the column numbers above the grid, the
		/// row numbers to its left (placed by buildPuzzle), and a status bar.
		/// </summary>
		private void InitializeComponent()
		{
			this.boardPanel = new Panel();
			this.squaresPanel = new Panel();
			this.boardPanelCols = new Panel();
			this.squaresPanelCols = new Panel();
			this.boardPanelRows = new Panel();
			this.squaresPanelRows = new Panel();
			this.buttonSave = new Button();
			this.button3 = new Button();
			this.statusBar1 = new StatusBar();
			base.SuspendLayout();
			this.boardPanel.BorderStyle = BorderStyle.FixedSingle;
			this.boardPanel.Controls.Add(this.squaresPanel);
			this.squaresPanel.BorderStyle = BorderStyle.Fixed3D;
			this.squaresPanel.Location = new Point(7, 7);
			this.boardPanelCols.BorderStyle = BorderStyle.FixedSingle;
			this.boardPanelCols.Controls.Add(this.squaresPanelCols);
			this.squaresPanelCols.BorderStyle = BorderStyle.Fixed3D;
			this.squaresPanelCols.Location = new Point(7, 7);
			this.boardPanelRows.BorderStyle = BorderStyle.FixedSingle;
			this.boardPanelRows.Controls.Add(this.squaresPanelRows);
			this.squaresPanelRows.BorderStyle = BorderStyle.Fixed3D;
			this.squaresPanelRows.Location = new Point(7, 7);
			this.buttonSave.Location = new Point(8, 4);
			this.buttonSave.Size = new Size(60, 24);
			this.buttonSave.TabStop = false;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
			this.button3.Location = new Point(72, 4);
			this.button3.Size = new Size(60, 24);
			this.button3.TabStop = false;
			this.button3.Text = "Lookup";
			this.button3.Click += new EventHandler(this.button3_Click);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.boardPanelCols);
			base.Controls.Add(this.boardPanelRows);
			base.Controls.Add(this.boardPanel);
			base.Controls.Add(this.statusBar1);
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.Name = "WordSearchSolve";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Solve Word Search";
			base.KeyPress += new KeyPressEventHandler(this.WordSearchSolve_KeyPress);
			base.Closing += new CancelEventHandler(this.WordSearchSolve_Closing);
			base.Activated += new EventHandler(this.WordSearchSolve_Enter);
			base.Enter += new EventHandler(this.WordSearchSolve_Enter);
			base.Leave += new EventHandler(this.WordSearchSolve_Leave);
			base.ResumeLayout(false);
		}
	}
}
