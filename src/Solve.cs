/*
 * Runs the crossword solving window: it builds one SquareControl per cell from a slot of the
 * shared mainForm.theGrid, lets the player click to highlight an across or down run, takes typed
 * letters into it and scores the entries. Edits are written both to the square control and to
 * theGrid[col, row, slot], and several handlers copy this form's slot, name and size into static
 * mainForm fields so the shared Crossword Details form follows the active window. updateData is
 * the hub: highlighting, the Enter key, focus changes and word insertion call it to rebuild word
 * starts, clue numbers, stored words and the correct/total count, and it shows a completion
 * message once when every open square matches. Closing can write progress to a .SavannaXWDsolve
 * file and then clears this form's slot in theGrid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
namespace Savanna
{
	public class Solve : Form
	{
		/// <summary>
		/// Direction codes kept in entryType and passed as EntryType. The highlight and typing code
		/// test only for Across and treat any other value as down.
		/// </summary>
		public static int Down = 1;
		public static int Across = -1;
		public static int Single = 2;
		/// <summary>
		/// Path of the loaded puzzle; the constructor replaces this initial value. SolveClosing
		/// derives the progress path by appending .SavannaXWDsolve to what pathNameNoExtension
		/// returns for it.
		/// </summary>
		private string currentPuzzleName = "*.SavannaXwSolve";
		/// <summary>
		/// Counts direction flips made by the highlight methods when the requested direction would
		/// cover only the start square. Once it passes 6 it is reset to 0 and that highlight call
		/// returns without marking anything.
		/// </summary>
		private int RecursionLevel = 0;
		/// <summary>
		/// Direction of the current highlight. The highlight methods set it, a click on an already
		/// highlighted square toggles it, OnKeyPress uses it to move the cursor right or down, and
		/// eraseWord uses it to pick which neighbours protect a letter.
		/// </summary>
		public int entryType = Solve.Across;
		private bool Mirror = true;
		/// <summary>
		/// True while a run of squares is highlighted. unhighlightAll and eraseWord clear it, and
		/// typing, erasing and the word-list search all do nothing or show a message while it is
		/// false.
		/// </summary>
		public bool gridIsActive = false;
		private bitChar bc = new bitChar();
		/// <summary>
		/// Set true by SolveClosing; from then on OnLeave, OnDeactivate and storePuzzleData return
		/// early rather than rebuild data for a grid that clearPuzzle is wiping.
		/// </summary>
		private bool initialPuzzle = false;
		/// <summary>
		/// Becomes true the first time the completion message is shown, so the message and the
		/// deletion of the progress file happen at most once per window. SolveClosing also skips
		/// its save prompt once it is true.
		/// </summary>
		private bool bNotComplete = false;
		private IContainer components;
		/// <summary>
		/// Zero-based slot of this puzzle in the third index of mainForm.theGrid and in
		/// mainForm.XwdNotes. The focus handlers copy it into mainForm.currentPuzzleNum, which most
		/// grid reads here are indexed by.
		/// </summary>
		private int currentPuzzleNum;
		private mainForm xwordForm;
		private main mainParent;
		public Board board;
		/// <summary>
		/// Number of squares marked by the last highlight call. enterWordIntoGrid uses it as the
		/// cap for trimNonAlpha, and the status bar shows it in parentheses.
		/// </summary>
		public int wordLength;
		private int numCols;
		private int numRows;
		public Panel boardPanel;
		public Panel squaresPanel;
		/// <summary>
		/// One-based number shown in textBoxPuzzleNum, so slot 0 displays as 1.
		/// </summary>
		private int puzzleNum;
		private string sPuzzNum;
		/// <summary>
		/// Score from the last updateData pass: correct squares are open squares whose entry equals
		/// theGrid's Letter, and the total is every non-block square. The click handlers reuse both
		/// counts without recounting.
		/// </summary>
		private int numCorrectSquares;
		private int numTotalSquares;
		private MsgText msgText;
		private ToolBar toolBar1;
		public Button button3;
		private StatusBar statusBar1;
		private TextBox textBoxPuzzleNum;
		private ToolTip toolTip1;
		private Button buttonSave;
		private SaveFileDialog saveFileDialog1;
		private Button button1;
		private wordListSolve wordList;
		/// <summary>
		/// Indexed [col, row]. It is allocated one larger in each dimension than the grid, but
		/// buildPuzzle only creates controls for indices below numCols and numRows.
		/// </summary>
		public SquareControl[,] squareControls;
		/// <summary>
		/// puzzleNum is the zero-based theGrid slot. Each window is offset 10 pixels per slot from
		/// leftPos/topPos, so slot 3 opens 30 pixels right of and below slot 0. The static mode,
		/// name and slot are set before buildPuzzle because buildPuzzle reads the clue count and
		/// every cell from theGrid at mainForm.currentPuzzleNum.
		/// </summary>
		public Solve(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos)
		{
			this.puzzleNum = puzzleNum + 1;
			this.InitializeComponent();
			mainForm.solveMode = true;
			mainForm.currentMode = mainForm.ModeXWord;
			this.Left = leftPos + puzzleNum * 10;
			this.Top = topPos + puzzleNum * 10;
			this.xwordForm = parent;
			this.mainParent = mainparent;
			// The word list starts hidden; a right-click search or the word-list button makes it
			// visible and loads it.
			this.wordList = new wordListSolve(mainparent, this);
			this.wordList.Visible = false;
			this.Text = "[***Untitled] - Solve XW";
			this.numCols = NumCols;
			this.numRows = NumRows;
			this.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleNum = puzzleNum;
			this.currentPuzzleNum = puzzleNum;
			// The clue boxes stay read-only until highlightActiveSquares unlocks the ones that
			// belong to a square that starts a word.
			this.xwordForm.textBoxAcrossClue.ReadOnly = true;
			this.xwordForm.textBoxDownClue.ReadOnly = true;
			this.xwordForm.textBoxAcrossClue.Enabled = true;
			this.xwordForm.textBoxDownClue.Enabled = true;
			// Marks the slot as open in its header cell (0, 0); SolveClosing clears this flag
			// again.
			mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
			mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;
			this.puzzleNum = puzzleNum + 1;
			this.sPuzzNum = this.puzzleNum.ToString();
			this.textBoxPuzzleNum.Text = this.sPuzzNum;
			this.initialPuzzle = false;
			this.board = new Board(NumCols, NumRows);
			mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
			mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;
			// OnKeyPress ignores every key while showClueNumbers is true, so it is switched off
			// before the grid is built.
			Board.showClueNumbers = false;
			this.buildPuzzle();
			// Added only after the load, as in Crossword: adding it deactivates the Details window,
			// which writes its boxes back to theGrid.
			this.wordList.MdiParent = mainparent;
			this.Activate();
		}
		/// <summary>
		/// Clamps the size to mainForm's limits, sizes the form and panels from boxSize, then
		/// creates one SquareControl per cell with its state copied from theGrid. It ends with
		/// storePuzzleData, which runs updateData, so clue numbers and the score reflect the loaded
		/// grid.
		/// </summary>
		public void buildPuzzle()
		{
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
			// The clue count comes from the slot's header cell; the constructor has already
			// pointed mainForm.currentPuzzleNum at this slot.
			Board.NumOfClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			mainForm.currentNumClues = Board.NumOfClues;
			// Narrow grids get extra width: 10 columns give 10*boxSize+110, 12 columns give
			// 12*boxSize+80, and 15 columns give 15*boxSize+60. The height is always
			// rows*boxSize+150.
			int num = this.numCols * mainForm.boxSize + 60;
			if (this.numCols < 14)
			{
				num += 20;
			}
			if (this.numCols < 11)
			{
				num += 30;
			}
			this.msgText = new MsgText();
			base.Width = num;
			base.Height = this.numRows * mainForm.boxSize + 150;
			this.boardPanel.Width = this.numCols * mainForm.boxSize + 20;
			this.boardPanel.Height = this.numRows * mainForm.boxSize + 20;
			this.squaresPanel.Width = this.numCols * mainForm.boxSize + 4;
			this.squaresPanel.Height = this.numRows * mainForm.boxSize + 4;
			this.squareControls = new SquareControl[this.numCols + 1, this.numRows + 1];
			for (int i = 0; i < this.numCols; i++)
			{
				for (int j = 0; j < this.numRows; j++)
				{
					this.squareControls[i, j] = new SquareControl(i, j);
					// Squares are laid edge to edge in the panel, each placed by its own width and
					// height.
					this.squareControls[i, j].Left = i * this.squareControls[i, j].Width;
					this.squareControls[i, j].Top = j * this.squareControls[i, j].Height;
					this.squaresPanel.Controls.Add(this.squareControls[i, j]);
					// Clicks drive the highlight: a left click on an unhighlighted square always
					// highlights Across from that square, and a left click on a highlighted square
					// flips the direction, so repeated clicks alternate across, down, across. A
					// click on a block only updates the score display and clears the highlight.
					this.squareControls[i, j].MouseDown += delegate(object sender, MouseEventArgs e)
					{
						SquareControl squareControl = (SquareControl)sender;
						int col = squareControl.Col;
						int row = squareControl.Row;
						mainForm.currentCol = col;
						mainForm.currentRow = row;
						squareControl.Focus();	// Mono gives no focus back after a message box
						if (e.Button == MouseButtons.Right)
						{
							if (mainForm.rightMouseWordSearch)
							{
								if (this.gridIsActive)
								{
									// The letters under the highlight are published in
									// mainForm.highlightedWord before the word list is shown and
									// loaded.
									mainForm.highlightedWord = this.getHighlightedWord();
									this.wordList.Visible = true;
									// The word list is loaded through its own thread, which hands
									// the loading back to this window's thread.
									Thread thread = new Thread(new ThreadStart(this.loadWordList));
									thread.Start();
									Cursor.Current = Cursors.Default;
									return;
								}
							}
							else
							{
								// Without right-click word search, a right click first clears any
								// highlight.
								if (this.gridIsActive)
								{
									this.unhighlightAll();
									this.Refresh();
								}
								this.squareControls_RightMouseDown(col, row, squareControl);
							}
						}
						else if (squareControl.IsBlock)
						{
							// The same score and completion check as at the end of updateData, but
							// it uses the counts updateData last stored instead of recounting.
							if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
							{
								this.statusBar1.Text = this.numCorrectSquares.ToString() + " / " + this.numTotalSquares.ToString();
							}
							if (this.numCorrectSquares == this.numTotalSquares && this.numCorrectSquares > 0)
							{
								if (!this.bNotComplete)
								{
									this.bNotComplete = true;
									string label = "\"" + this.msgText.msg0041 + "\"";
									string text = this.msgText.msg0002;
									MessageBox.Show(label, text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									if (mainForm.currentPuzzleName.EndsWith("SavannaXWDsolve", StringComparison.Ordinal))
									{
										File.Delete(mainForm.currentPuzzleName);
									}
								}
								if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
								{
									this.statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
								}
							}
							this.unhighlightAll();
							this.Refresh();
							return;
						}
						else if (!squareControl.IsActive)
						{
							this.unhighlightAll();
							// Across is tried first; highlightActiveSquares switches to Down by
							// itself when the across run from here would be a single square.
							this.entryType = Solve.Across;
							this.highlightActiveSquares(col, row, this.entryType);
						}
						else
						{
							// The clicked square is inside the current highlight, so the run is
							// rebuilt from this square in the other direction.
							if (this.entryType == Solve.Down)
							{
								this.entryType = Solve.Across;
							}
							else
							{
								this.entryType = Solve.Down;
							}
							this.unhighlightAll();
							this.highlightActiveSquares(col, row, this.entryType);
						}
						squareControl.Refresh();
					};
					// The layout flags and each square's entry come from theGrid. Highlight and
					// cursor flags start cleared.
					this.squareControls[i, j].ClueNum = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum;
					this.squareControls[i, j].IsAcross = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross;
					this.squareControls[i, j].IsActive = false;
					this.squareControls[i, j].IsBlock = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock;
					this.squareControls[i, j].IsChar = false;
					this.squareControls[i, j].IsDown = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown;
					this.squareControls[i, j].IsLetter = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter;
					this.squareControls[i, j].solutionLetter = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter;
					this.squareControls[i, j].Refresh();
				}
			}
			this.Text = this.bc.justFileName(this.currentPuzzleName);
			this.storePuzzleData();
		}
		/// <summary>
		/// Variant of highlightActiveSquares that marks the run and sets the status bar, but builds
		/// its text from each square's Letter rather than solutionLetter and does not touch the
		/// Details form or renumber clues. When the requested direction covers only the start
		/// square it hands over to highlightActiveSquares in the other direction, not to itself.
		/// </summary>
		public void highlightWord(int fromCol, int fromRow, int EntryType)
		{
			int num = fromCol;
			int num2 = fromRow;
			string str = "";
			string text = "";
			mainForm.highlightedWord = "";
			// Guard for the direction-flip recursion; see RecursionLevel.
			if (this.RecursionLevel > 6)
			{
				this.RecursionLevel = 0;
				return;
			}
			this.entryType = EntryType;
			this.wordLength = 0;
			mainForm.currentCol = (mainForm.mainFromCol = fromCol);
			mainForm.currentRow = (mainForm.mainFromRow = fromRow);
			// These four tests cover every way the start square can have no open neighbour to its
			// right and none below: the bottom-right corner, blocks on both sides, the last row
			// with a block to the right, and the last column with a block below. Only that square
			// is marked, and no status text is written.
			if (fromCol == this.numCols - 1 && fromRow == this.numRows - 1)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol < this.numCols - 1 && fromRow < this.numRows - 1 && this.squareControls[fromCol + 1, fromRow].IsBlock && this.squareControls[fromCol, fromRow + 1].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol < this.numCols - 1 && fromRow == this.numRows - 1 && this.squareControls[fromCol + 1, fromRow].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol == this.numCols - 1 && fromRow < this.numRows - 1 && this.squareControls[fromCol, fromRow + 1].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else
			{
				if (EntryType == Solve.Across)
				{
					mainForm.currentEntryType = true;
					// The run starts at the clicked square, not at the start of the word. Clicking
					// the third square of a five-letter across word marks squares 3 to 5 and gives
					// a wordLength of 3.
					for (num = fromCol; num < this.numCols; num++)
					{
						if (num2 > this.numRows || num > this.numCols || this.squareControls[num, num2].IsBlock)
						{
							break;
						}
						// This test runs only on the first square, while text is still empty. If
						// the next square is the edge or a block, the across run would be one
						// square long, so the direction flips to Down; for example, a square with
						// a block to its right but open below is highlighted down.
						if (num < this.numCols && text == "")
						{
							if (num + 1 == this.numCols)
							{
								EntryType = Solve.Down;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
							if (this.squareControls[num + 1, num2].IsBlock)
							{
								EntryType = Solve.Down;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}
						if (num == fromCol)
						{
							this.squareControls[num, num2].IsChar = true;
						}
						this.squareControls[num, num2].IsActive = true;
						this.squareControls[num, num2].Refresh();
						text += this.squareControls[num, num2].Letter;
						this.wordLength += 1;
					}
					// The text is stored as the across word only when the start square itself
					// begins an across word, so a mid-word click leaves the stored words alone.
					if (this.squareControls[fromCol, fromRow].IsAcross)
					{
						mainForm.theGrid[fromCol, fromRow, this.currentPuzzleNum].AcrossWord = text;
					}
				}
				else
				{
					mainForm.currentEntryType = false;
					num2 = fromRow;
					while (num2 < this.numRows && (num2 <= this.numRows && num <= this.numCols) && !this.squareControls[num, num2].IsBlock)
					{
						if (num2 < this.numRows && text == "")
						{
							if (num2 + 1 == this.numRows)
							{
								EntryType = Solve.Across;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
							if (this.squareControls[num, num2 + 1].IsBlock)
							{
								EntryType = Solve.Across;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}
						if (num2 == fromRow)
						{
							this.squareControls[num, num2].IsChar = true;
						}
						this.squareControls[num, num2].IsActive = true;
						this.squareControls[num, num2].Refresh();
						if (this.squareControls[num, num2].Letter == ' ')
						{
							text += " ";
						}
						else
						{
							text += this.squareControls[num, num2].Letter;
						}
						this.wordLength += 1;
						num2++;
					}
					if (this.squareControls[fromCol, fromRow].IsDown)
					{
						mainForm.theGrid[fromCol, fromRow, this.currentPuzzleNum].DownWord = text;
					}
				}
				// A ClueNum of 0 means the start square begins no word, as with a mid-word click.
				// The status bar then shows only the length, such as "(3)"; otherwise it shows "12
				// across (5)" or "12 down (5)".
				int clueNum = 0;
				this.statusBar1.Text = "";
				clueNum = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
				str = clueNum.ToString();
				clueNum = this.wordLength;
				if (EntryType == Solve.Across)
				{
					if (str == "0")
					{
						str = "(" + clueNum.ToString() + ")";
					}
					else
					{
						str += " across";
						str = str + " (" + clueNum.ToString() + ")";
					}
					this.statusBar1.Text = str;
				}
				else
				{
					if (str == "0")
					{
						str = "(" + clueNum.ToString() + ")";
					}
					else
					{
						str += " down";
						str = str + " (" + clueNum.ToString() + ")";
					}
					this.statusBar1.Text = str;
				}
			}
			this.gridIsActive = true;
			mainForm.highlightedWord = text;
		}
		/// <summary>
		/// The main highlighter, used by clicks and PageUp/PageDown. It marks the run from
		/// (fromCol, fromRow) in EntryType and builds its text from each square's solutionLetter.
		/// It fills the Details form's word and length boxes, then runs updateData and unlocks the
		/// clue boxes that belong to this start square.
		/// </summary>
		public void highlightActiveSquares(int fromCol, int fromRow, int EntryType)
		{
			int num = fromCol;
			int num2 = fromRow;
			string str = "";
			string text = "";
			mainForm.highlightedWord = "";
			if (this.RecursionLevel > 6)
			{
				this.RecursionLevel = 0;
				return;
			}
			this.entryType = EntryType;
			// Recorded so that duplicateWord can tell the word at this start square from the same
			// word elsewhere.
			mainForm.currentFromCol = fromCol;
			mainForm.currentFromRow = fromRow;
			this.wordLength = 0;
			mainForm.currentCol = (mainForm.mainFromCol = fromCol);
			mainForm.currentRow = (mainForm.mainFromRow = fromRow);
			if (fromCol == this.numCols - 1 && fromRow == this.numRows - 1)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol < this.numCols - 1 && fromRow < this.numRows - 1 && this.squareControls[fromCol + 1, fromRow].IsBlock && this.squareControls[fromCol, fromRow + 1].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol < this.numCols - 1 && fromRow == this.numRows - 1 && this.squareControls[fromCol + 1, fromRow].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else if (fromCol == this.numCols - 1 && fromRow < this.numRows - 1 && this.squareControls[fromCol, fromRow + 1].IsBlock)
			{
				this.squareControls[fromCol, fromRow].IsChar = true;
				this.squareControls[fromCol, fromRow].Refresh();
				this.squareControls[fromCol, fromRow].IsActive = true;
				this.gridIsActive = true;
			}
			else
			{
				if (EntryType == Solve.Across)
				{
					mainForm.currentEntryType = true;
					for (num = fromCol; num < this.numCols; num++)
					{
						if (num2 > this.numRows || num > this.numCols || this.squareControls[num, num2].IsBlock)
						{
							break;
						}
						if (num < this.numCols && text == "")
						{
							if (num + 1 == this.numCols)
							{
								EntryType = Solve.Down;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
							if (this.squareControls[num + 1, num2].IsBlock)
							{
								EntryType = Solve.Down;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}
						if (num == fromCol)
						{
							this.squareControls[num, num2].IsChar = true;
						}
						this.squareControls[num, num2].IsActive = true;
						this.squareControls[num, num2].Refresh();
						// Blank entries show as '*', so entries C, A and an empty square give
						// "CA*", and the letters box shows "(3)".
						if (this.squareControls[num, num2].solutionLetter == ' ')
						{
							text += "*";
						}
						else
						{
							text += this.squareControls[num, num2].solutionLetter;
						}
						this.wordLength += 1;
					}
					if (this.squareControls[fromCol, fromRow].IsAcross)
					{
						this.xwordForm.textBoxAcrossWord.Text = text;
						mainForm.theGrid[fromCol, fromRow, this.currentPuzzleNum].AcrossWord = text;
					}
					// When the run yields no text, the length box keeps its previous value.
					if (text != "")
					{
						str = text.Length.ToString();
						this.xwordForm.textBoxAcrossLetters.Text = "(" + str + ")";
					}
					this.xwordForm.textBoxAcrossWord.Refresh();
				}
				else
				{
					mainForm.currentEntryType = false;
					num2 = fromRow;
					while (num2 < this.numRows && (num2 <= this.numRows && num <= this.numCols) && !this.squareControls[num, num2].IsBlock)
					{
						if (num2 < this.numRows && text == "")
						{
							if (num2 + 1 == this.numRows)
							{
								EntryType = Solve.Across;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
							if (this.squareControls[num, num2 + 1].IsBlock)
							{
								EntryType = Solve.Across;
								this.RecursionLevel++;
								this.highlightActiveSquares(fromCol, fromRow, EntryType);
								return;
							}
						}
						if (num2 == fromRow)
						{
							this.squareControls[num, num2].IsChar = true;
						}
						this.squareControls[num, num2].IsActive = true;
						this.squareControls[num, num2].Refresh();
						if (this.squareControls[num, num2].solutionLetter == ' ')
						{
							text += "*";
						}
						else
						{
							text += this.squareControls[num, num2].solutionLetter;
						}
						this.wordLength += 1;
						num2++;
					}
					if (this.squareControls[fromCol, fromRow].IsDown)
					{
						this.xwordForm.textBoxDownWord.Text = text;
						mainForm.theGrid[fromCol, fromRow, this.currentPuzzleNum].DownWord = text;
					}
					if (text != "")
					{
						str = text.Length.ToString();
						this.xwordForm.textBoxDownLetters.Text = "(" + str + ")";
					}
					this.xwordForm.textBoxDownWord.Refresh();
				}
				int clueNum = 0;
				this.statusBar1.Text = "";
				clueNum = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
				str = clueNum.ToString();
				clueNum = this.wordLength;
				if (EntryType == Solve.Across)
				{
					if (str == "0")
					{
						str = "(" + clueNum.ToString() + ")";
					}
					else
					{
						str += " across";
						str = str + " (" + clueNum.ToString() + ")";
					}
					this.statusBar1.Text = str;
				}
				else
				{
					if (str == "0")
					{
						str = "(" + clueNum.ToString() + ")";
					}
					else
					{
						str += " down";
						str = str + " (" + clueNum.ToString() + ")";
					}
					this.statusBar1.Text = str;
				}
				// updateData renumbers the clues, so the ClueNum read into the spinner below is
				// current. The clue boxes are disabled first and then re-enabled only for the
				// directions this square starts.
				this.updateData();
				this.xwordForm.textBoxAcrossClue.Enabled = false;
				this.xwordForm.textBoxDownClue.Enabled = false;
				this.xwordForm.textBoxAcrossClue.BackColor = Color.Empty;
				this.xwordForm.textBoxDownClue.BackColor = Color.Empty;
				if (mainForm.currentNumClues > 0)
				{
					// Maximum is set before Value because a NumericUpDown throws when Value is set
					// above its Maximum.
					this.xwordForm.spinClueNum.Maximum = (decimal)mainForm.currentNumClues;
					this.xwordForm.spinClueNum.Value = new decimal(this.squareControls[fromCol, fromRow].ClueNum);
					if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsAcross)
					{
						this.xwordForm.textBoxAcrossClue.BackColor = Color.Empty;
						this.xwordForm.textBoxAcrossClue.Enabled = true;
						this.xwordForm.textBoxAcrossClue.ReadOnly = false;
					}
					if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsDown)
					{
						this.xwordForm.textBoxDownClue.BackColor = Color.Empty;
						this.xwordForm.textBoxDownClue.Enabled = true;
						this.xwordForm.textBoxDownClue.ReadOnly = false;
					}
					this.xwordForm.spinClueNum.Refresh();
				}
			}
			this.gridIsActive = true;
			mainForm.highlightedWord = text;
		}
		/// <summary>
		/// Clears the entries of the highlighted squares, but a square keeps its letter when a
		/// neighbour at right angles to entryType holds a letter. For example, when an across word
		/// is erased, a square with a letter directly above or below it is left as it is.
		/// </summary>
		public void eraseWord()
		{
			if (!this.gridIsActive)
			{
				return;
			}
			int k = 0;
			while (k < this.numCols)
			{
				int l = 0;
				// Columns are the outer loop and rows the inner one; a block among the active
				// squares ends the scan of that column.
				while (l < this.numRows && l <= this.numRows && k <= this.numCols)
				{
					if (this.squareControls[k, l].IsActive)
					{
						bool flag = true;
						if (this.squareControls[k, l].IsBlock)
						{
							break;
						}
						if (this.entryType == Solve.Across && l > 0 && this.squareControls[k, l - 1].solutionLetter != ' ')
						{
							flag = false;
						}
						if (this.entryType == Solve.Across && l < this.numRows - 1 && this.squareControls[k, l + 1].solutionLetter != ' ')
						{
							flag = false;
						}
						if (this.entryType == Solve.Down && k > 0 && this.squareControls[k - 1, l].solutionLetter != ' ')
						{
							flag = false;
						}
						if (this.entryType == Solve.Down && k < this.numCols - 1 && this.squareControls[k + 1, l].solutionLetter != ' ')
						{
							flag = false;
						}
						if (flag)
						{
							// Both the control and theGrid are emptied, so updateData and a later
							// save see the square as blank.
							this.squareControls[k, l].solutionLetter = ' ';
							this.squareControls[k, l].Letter = ' ';
							this.squareControls[k, l].IsLetter = false;
							mainForm.theGrid[k, l, mainForm.currentPuzzleNum].IsLetter = false;
							mainForm.theGrid[k, l, mainForm.currentPuzzleNum].solutionLetter = ' ';
							this.squareControls[k, l].Refresh();
						}
					}
					l++;
				}
				k++;
			}
			// Clearing the highlight sets gridIsActive false, so typing is ignored until a new
			// square is clicked.
			this.unhighlightAll();
			this.Refresh();
			this.gridIsActive = false;
		}
		/// <summary>
		/// Only squares that were highlighted are changed and repainted. Their cursor mark (IsChar)
		/// is cleared along with IsActive.
		/// </summary>
		public void unhighlightAll()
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
		/// Disposes the designer container, which owns toolTip1, before disposing the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the panels, buttons, status bar and save dialog with property values read from
		/// the form's resources, and wires the button and form events. KeyPreview is set so that
		/// OnKeyPress and OnKeyUp receive keystrokes before the focused square control does.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ResourceManager resourceManager = new ResourceManager(typeof(Solve));
			this.boardPanel = new Panel();
			this.squaresPanel = new Panel();
			this.toolBar1 = new ToolBar();
			this.buttonSave = new Button();
			this.button3 = new Button();
			this.statusBar1 = new StatusBar();
			this.textBoxPuzzleNum = new TextBox();
			this.toolTip1 = new ToolTip(this.components);
			this.button1 = new Button();
			this.saveFileDialog1 = new SaveFileDialog();
			this.boardPanel.SuspendLayout();
			this.SuspendLayout();
			this.boardPanel.AccessibleDescription = (string)resourceManager.GetObject("boardPanel.AccessibleDescription");
			this.boardPanel.AccessibleName = (string)resourceManager.GetObject("boardPanel.AccessibleName");
			this.boardPanel.Anchor = (AnchorStyles)resourceManager.GetObject("boardPanel.Anchor");
			this.boardPanel.AutoScroll = (bool)resourceManager.GetObject("boardPanel.AutoScroll");
			this.boardPanel.AutoScrollMargin = (Size)resourceManager.GetObject("boardPanel.AutoScrollMargin");
			this.boardPanel.AutoScrollMinSize = (Size)resourceManager.GetObject("boardPanel.AutoScrollMinSize");
			this.boardPanel.BackgroundImage = (Image)resourceManager.GetObject("boardPanel.BackgroundImage");
			this.boardPanel.BorderStyle = BorderStyle.FixedSingle;
			this.boardPanel.Controls.Add(this.squaresPanel);
			this.boardPanel.Dock = (DockStyle)resourceManager.GetObject("boardPanel.Dock");
			this.boardPanel.Enabled = (bool)resourceManager.GetObject("boardPanel.Enabled");
			this.boardPanel.Font = (Font)resourceManager.GetObject("boardPanel.Font");
			this.boardPanel.ImeMode = (ImeMode)resourceManager.GetObject("boardPanel.ImeMode");
			this.boardPanel.Location = (Point)resourceManager.GetObject("boardPanel.Location");
			this.boardPanel.Name = "boardPanel";
			this.boardPanel.RightToLeft = (RightToLeft)resourceManager.GetObject("boardPanel.RightToLeft");
			this.boardPanel.Size = (Size)resourceManager.GetObject("boardPanel.Size");
			this.boardPanel.TabIndex = (int)resourceManager.GetObject("boardPanel.TabIndex");
			this.boardPanel.Text = resourceManager.GetString("boardPanel.Text");
			this.toolTip1.SetToolTip(this.boardPanel, resourceManager.GetString("boardPanel.ToolTip"));
			this.boardPanel.Visible = (bool)resourceManager.GetObject("boardPanel.Visible");
			this.squaresPanel.AccessibleDescription = (string)resourceManager.GetObject("squaresPanel.AccessibleDescription");
			this.squaresPanel.AccessibleName = (string)resourceManager.GetObject("squaresPanel.AccessibleName");
			this.squaresPanel.Anchor = (AnchorStyles)resourceManager.GetObject("squaresPanel.Anchor");
			this.squaresPanel.AutoScroll = (bool)resourceManager.GetObject("squaresPanel.AutoScroll");
			this.squaresPanel.AutoScrollMargin = (Size)resourceManager.GetObject("squaresPanel.AutoScrollMargin");
			this.squaresPanel.AutoScrollMinSize = (Size)resourceManager.GetObject("squaresPanel.AutoScrollMinSize");
			this.squaresPanel.BackgroundImage = (Image)resourceManager.GetObject("squaresPanel.BackgroundImage");
			this.squaresPanel.BorderStyle = BorderStyle.Fixed3D;
			this.squaresPanel.Dock = (DockStyle)resourceManager.GetObject("squaresPanel.Dock");
			this.squaresPanel.Enabled = (bool)resourceManager.GetObject("squaresPanel.Enabled");
			this.squaresPanel.Font = (Font)resourceManager.GetObject("squaresPanel.Font");
			this.squaresPanel.ImeMode = (ImeMode)resourceManager.GetObject("squaresPanel.ImeMode");
			this.squaresPanel.Location = (Point)resourceManager.GetObject("squaresPanel.Location");
			this.squaresPanel.Name = "squaresPanel";
			this.squaresPanel.RightToLeft = (RightToLeft)resourceManager.GetObject("squaresPanel.RightToLeft");
			this.squaresPanel.Size = (Size)resourceManager.GetObject("squaresPanel.Size");
			this.squaresPanel.TabIndex = (int)resourceManager.GetObject("squaresPanel.TabIndex");
			this.squaresPanel.Text = resourceManager.GetString("squaresPanel.Text");
			this.toolTip1.SetToolTip(this.squaresPanel, resourceManager.GetString("squaresPanel.ToolTip"));
			this.squaresPanel.Visible = (bool)resourceManager.GetObject("squaresPanel.Visible");
			this.toolBar1.AccessibleDescription = (string)resourceManager.GetObject("toolBar1.AccessibleDescription");
			this.toolBar1.AccessibleName = (string)resourceManager.GetObject("toolBar1.AccessibleName");
			this.toolBar1.Anchor = (AnchorStyles)resourceManager.GetObject("toolBar1.Anchor");
			this.toolBar1.Appearance = (ToolBarAppearance)resourceManager.GetObject("toolBar1.Appearance");
			this.toolBar1.AutoSize = (bool)resourceManager.GetObject("toolBar1.AutoSize");
			this.toolBar1.BackgroundImage = (Image)resourceManager.GetObject("toolBar1.BackgroundImage");
			this.toolBar1.ButtonSize = (Size)resourceManager.GetObject("toolBar1.ButtonSize");
			this.toolBar1.Dock = (DockStyle)resourceManager.GetObject("toolBar1.Dock");
			this.toolBar1.DropDownArrows = (bool)resourceManager.GetObject("toolBar1.DropDownArrows");
			this.toolBar1.Enabled = (bool)resourceManager.GetObject("toolBar1.Enabled");
			this.toolBar1.Font = (Font)resourceManager.GetObject("toolBar1.Font");
			this.toolBar1.ImeMode = (ImeMode)resourceManager.GetObject("toolBar1.ImeMode");
			this.toolBar1.Location = (Point)resourceManager.GetObject("toolBar1.Location");
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.RightToLeft = (RightToLeft)resourceManager.GetObject("toolBar1.RightToLeft");
			this.toolBar1.ShowToolTips = (bool)resourceManager.GetObject("toolBar1.ShowToolTips");
			this.toolBar1.Size = (Size)resourceManager.GetObject("toolBar1.Size");
			this.toolBar1.TabIndex = (int)resourceManager.GetObject("toolBar1.TabIndex");
			this.toolBar1.TextAlign = (ToolBarTextAlign)resourceManager.GetObject("toolBar1.TextAlign");
			this.toolTip1.SetToolTip(this.toolBar1, resourceManager.GetString("toolBar1.ToolTip"));
			this.toolBar1.Visible = (bool)resourceManager.GetObject("toolBar1.Visible");
			this.toolBar1.Wrappable = (bool)resourceManager.GetObject("toolBar1.Wrappable");
			this.buttonSave.AccessibleDescription = (string)resourceManager.GetObject("buttonSave.AccessibleDescription");
			this.buttonSave.AccessibleName = (string)resourceManager.GetObject("buttonSave.AccessibleName");
			this.buttonSave.Anchor = (AnchorStyles)resourceManager.GetObject("buttonSave.Anchor");
			this.buttonSave.BackgroundImage = (Image)resourceManager.GetObject("buttonSave.BackgroundImage");
			this.buttonSave.Dock = (DockStyle)resourceManager.GetObject("buttonSave.Dock");
			this.buttonSave.Enabled = (bool)resourceManager.GetObject("buttonSave.Enabled");
			this.buttonSave.FlatStyle = (FlatStyle)resourceManager.GetObject("buttonSave.FlatStyle");
			this.buttonSave.Font = (Font)resourceManager.GetObject("buttonSave.Font");
			this.buttonSave.Image = (Image)resourceManager.GetObject("buttonSave.Image");
			this.buttonSave.ImageAlign = (ContentAlignment)resourceManager.GetObject("buttonSave.ImageAlign");
			this.buttonSave.ImageIndex = (int)resourceManager.GetObject("buttonSave.ImageIndex");
			this.buttonSave.ImeMode = (ImeMode)resourceManager.GetObject("buttonSave.ImeMode");
			this.buttonSave.Location = (Point)resourceManager.GetObject("buttonSave.Location");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.RightToLeft = (RightToLeft)resourceManager.GetObject("buttonSave.RightToLeft");
			this.buttonSave.Size = (Size)resourceManager.GetObject("buttonSave.Size");
			this.buttonSave.TabIndex = (int)resourceManager.GetObject("buttonSave.TabIndex");
			this.buttonSave.Text = resourceManager.GetString("buttonSave.Text");
			this.buttonSave.TextAlign = (ContentAlignment)resourceManager.GetObject("buttonSave.TextAlign");
			this.toolTip1.SetToolTip(this.buttonSave, resourceManager.GetString("buttonSave.ToolTip"));
			this.buttonSave.Visible = (bool)resourceManager.GetObject("buttonSave.Visible");
			this.buttonSave.Click += new EventHandler(this.OnClickButtonSave);
			this.button3.AccessibleDescription = (string)resourceManager.GetObject("button3.AccessibleDescription");
			this.button3.AccessibleName = (string)resourceManager.GetObject("button3.AccessibleName");
			this.button3.Anchor = (AnchorStyles)resourceManager.GetObject("button3.Anchor");
			this.button3.BackgroundImage = (Image)resourceManager.GetObject("button3.BackgroundImage");
			this.button3.Dock = (DockStyle)resourceManager.GetObject("button3.Dock");
			this.button3.Enabled = (bool)resourceManager.GetObject("button3.Enabled");
			this.button3.FlatStyle = (FlatStyle)resourceManager.GetObject("button3.FlatStyle");
			this.button3.Font = (Font)resourceManager.GetObject("button3.Font");
			this.button3.Image = (Image)resourceManager.GetObject("button3.Image");
			this.button3.ImageAlign = (ContentAlignment)resourceManager.GetObject("button3.ImageAlign");
			this.button3.ImageIndex = (int)resourceManager.GetObject("button3.ImageIndex");
			this.button3.ImeMode = (ImeMode)resourceManager.GetObject("button3.ImeMode");
			this.button3.Location = (Point)resourceManager.GetObject("button3.Location");
			this.button3.Name = "button3";
			this.button3.RightToLeft = (RightToLeft)resourceManager.GetObject("button3.RightToLeft");
			this.button3.Size = (Size)resourceManager.GetObject("button3.Size");
			this.button3.TabIndex = (int)resourceManager.GetObject("button3.TabIndex");
			this.button3.Text = resourceManager.GetString("button3.Text");
			this.button3.TextAlign = (ContentAlignment)resourceManager.GetObject("button3.TextAlign");
			this.toolTip1.SetToolTip(this.button3, resourceManager.GetString("button3.ToolTip"));
			this.button3.Visible = (bool)resourceManager.GetObject("button3.Visible");
			this.button3.Click += new EventHandler(this.menuItem4_Click);
			this.statusBar1.AccessibleDescription = (string)resourceManager.GetObject("statusBar1.AccessibleDescription");
			this.statusBar1.AccessibleName = (string)resourceManager.GetObject("statusBar1.AccessibleName");
			this.statusBar1.Anchor = (AnchorStyles)resourceManager.GetObject("statusBar1.Anchor");
			this.statusBar1.BackgroundImage = (Image)resourceManager.GetObject("statusBar1.BackgroundImage");
			this.statusBar1.Dock = (DockStyle)resourceManager.GetObject("statusBar1.Dock");
			this.statusBar1.Enabled = (bool)resourceManager.GetObject("statusBar1.Enabled");
			this.statusBar1.Font = (Font)resourceManager.GetObject("statusBar1.Font");
			this.statusBar1.ImeMode = (ImeMode)resourceManager.GetObject("statusBar1.ImeMode");
			this.statusBar1.Location = (Point)resourceManager.GetObject("statusBar1.Location");
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.RightToLeft = (RightToLeft)resourceManager.GetObject("statusBar1.RightToLeft");
			this.statusBar1.Size = (Size)resourceManager.GetObject("statusBar1.Size");
			this.statusBar1.TabIndex = (int)resourceManager.GetObject("statusBar1.TabIndex");
			this.statusBar1.Text = resourceManager.GetString("statusBar1.Text");
			this.toolTip1.SetToolTip(this.statusBar1, resourceManager.GetString("statusBar1.ToolTip"));
			this.statusBar1.Visible = (bool)resourceManager.GetObject("statusBar1.Visible");
			this.textBoxPuzzleNum.AccessibleDescription = (string)resourceManager.GetObject("textBoxPuzzleNum.AccessibleDescription");
			this.textBoxPuzzleNum.AccessibleName = (string)resourceManager.GetObject("textBoxPuzzleNum.AccessibleName");
			this.textBoxPuzzleNum.Anchor = (AnchorStyles)resourceManager.GetObject("textBoxPuzzleNum.Anchor");
			this.textBoxPuzzleNum.AutoSize = (bool)resourceManager.GetObject("textBoxPuzzleNum.AutoSize");
			this.textBoxPuzzleNum.BackgroundImage = (Image)resourceManager.GetObject("textBoxPuzzleNum.BackgroundImage");
			this.textBoxPuzzleNum.Dock = (DockStyle)resourceManager.GetObject("textBoxPuzzleNum.Dock");
			this.textBoxPuzzleNum.Enabled = (bool)resourceManager.GetObject("textBoxPuzzleNum.Enabled");
			this.textBoxPuzzleNum.Font = (Font)resourceManager.GetObject("textBoxPuzzleNum.Font");
			this.textBoxPuzzleNum.ImeMode = (ImeMode)resourceManager.GetObject("textBoxPuzzleNum.ImeMode");
			this.textBoxPuzzleNum.Location = (Point)resourceManager.GetObject("textBoxPuzzleNum.Location");
			this.textBoxPuzzleNum.MaxLength = (int)resourceManager.GetObject("textBoxPuzzleNum.MaxLength");
			this.textBoxPuzzleNum.Multiline = (bool)resourceManager.GetObject("textBoxPuzzleNum.Multiline");
			this.textBoxPuzzleNum.Name = "textBoxPuzzleNum";
			this.textBoxPuzzleNum.PasswordChar = (char)resourceManager.GetObject("textBoxPuzzleNum.PasswordChar");
			this.textBoxPuzzleNum.ReadOnly = true;
			this.textBoxPuzzleNum.RightToLeft = (RightToLeft)resourceManager.GetObject("textBoxPuzzleNum.RightToLeft");
			this.textBoxPuzzleNum.ScrollBars = (ScrollBars)resourceManager.GetObject("textBoxPuzzleNum.ScrollBars");
			this.textBoxPuzzleNum.Size = (Size)resourceManager.GetObject("textBoxPuzzleNum.Size");
			this.textBoxPuzzleNum.TabIndex = (int)resourceManager.GetObject("textBoxPuzzleNum.TabIndex");
			this.textBoxPuzzleNum.Text = resourceManager.GetString("textBoxPuzzleNum.Text");
			this.textBoxPuzzleNum.TextAlign = (HorizontalAlignment)resourceManager.GetObject("textBoxPuzzleNum.TextAlign");
			this.toolTip1.SetToolTip(this.textBoxPuzzleNum, resourceManager.GetString("textBoxPuzzleNum.ToolTip"));
			this.textBoxPuzzleNum.Visible = (bool)resourceManager.GetObject("textBoxPuzzleNum.Visible");
			this.textBoxPuzzleNum.WordWrap = (bool)resourceManager.GetObject("textBoxPuzzleNum.WordWrap");
			this.textBoxPuzzleNum.MouseHover += new EventHandler(this.OnClickCtrlMouse);
			this.button1.AccessibleDescription = (string)resourceManager.GetObject("button1.AccessibleDescription");
			this.button1.AccessibleName = (string)resourceManager.GetObject("button1.AccessibleName");
			this.button1.Anchor = (AnchorStyles)resourceManager.GetObject("button1.Anchor");
			this.button1.BackgroundImage = (Image)resourceManager.GetObject("button1.BackgroundImage");
			this.button1.Dock = (DockStyle)resourceManager.GetObject("button1.Dock");
			this.button1.Enabled = (bool)resourceManager.GetObject("button1.Enabled");
			this.button1.FlatStyle = (FlatStyle)resourceManager.GetObject("button1.FlatStyle");
			this.button1.Font = (Font)resourceManager.GetObject("button1.Font");
			this.button1.Image = (Image)resourceManager.GetObject("button1.Image");
			this.button1.ImageAlign = (ContentAlignment)resourceManager.GetObject("button1.ImageAlign");
			this.button1.ImageIndex = (int)resourceManager.GetObject("button1.ImageIndex");
			this.button1.ImeMode = (ImeMode)resourceManager.GetObject("button1.ImeMode");
			this.button1.Location = (Point)resourceManager.GetObject("button1.Location");
			this.button1.Name = "button1";
			this.button1.RightToLeft = (RightToLeft)resourceManager.GetObject("button1.RightToLeft");
			this.button1.Size = (Size)resourceManager.GetObject("button1.Size");
			this.button1.TabIndex = (int)resourceManager.GetObject("button1.TabIndex");
			this.button1.Text = resourceManager.GetString("button1.Text");
			this.button1.TextAlign = (ContentAlignment)resourceManager.GetObject("button1.TextAlign");
			this.toolTip1.SetToolTip(this.button1, resourceManager.GetString("button1.ToolTip"));
			this.button1.Visible = (bool)resourceManager.GetObject("button1.Visible");
			this.button1.Click += new EventHandler(this.button1_Click);
			this.saveFileDialog1.Filter = resourceManager.GetString("saveFileDialog1.Filter");
			this.saveFileDialog1.Title = resourceManager.GetString("saveFileDialog1.Title");
			this.AccessibleDescription = (string)resourceManager.GetObject("$this.AccessibleDescription");
			this.AccessibleName = (string)resourceManager.GetObject("$this.AccessibleName");
			base.AutoScale = false;
			this.AutoScaleBaseSize = (Size)resourceManager.GetObject("$this.AutoScaleBaseSize");
			this.AutoScroll = (bool)resourceManager.GetObject("$this.AutoScroll");
			this.AutoScrollMargin = (Size)resourceManager.GetObject("$this.AutoScrollMargin");
			this.AutoScrollMinSize = (Size)resourceManager.GetObject("$this.AutoScrollMinSize");
			this.BackgroundImage = (Image)resourceManager.GetObject("$this.BackgroundImage");
			base.ClientSize = (Size)resourceManager.GetObject("$this.ClientSize");
			base.Controls.Add(this.button1);
			base.Controls.Add(this.textBoxPuzzleNum);
			base.Controls.Add(this.statusBar1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.toolBar1);
			base.Controls.Add(this.boardPanel);
			base.Enabled = (bool)resourceManager.GetObject("$this.Enabled");
			this.Font = (Font)resourceManager.GetObject("$this.Font");
			base.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			base.ImeMode = (ImeMode)resourceManager.GetObject("$this.ImeMode");
			base.KeyPreview = true;
			base.Location = (Point)resourceManager.GetObject("$this.Location");
			base.MaximumSize = (Size)resourceManager.GetObject("$this.MaximumSize");
			base.MinimumSize = (Size)resourceManager.GetObject("$this.MinimumSize");
			base.Name = "Solve";
			this.RightToLeft = (RightToLeft)resourceManager.GetObject("$this.RightToLeft");
			base.SizeGripStyle = SizeGripStyle.Show;
			base.StartPosition = (FormStartPosition)resourceManager.GetObject("$this.StartPosition");
			this.Text = resourceManager.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resourceManager.GetString("$this.ToolTip"));
			base.Click += new EventHandler(this.OnClick);
			base.Closing += new CancelEventHandler(this.SolveClosing);
			base.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			base.KeyUp += new KeyEventHandler(this.OnKeyUp);
			base.Activated += new EventHandler(this.OnActivated);
			base.Leave += new EventHandler(this.OnLeave);
			base.Enter += new EventHandler(this.OnEnter);
			base.Deactivate += new EventHandler(this.OnDeactivate);
			this.boardPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Handles typing into the highlighted run, using mainForm.currentCol and currentRow as the
		/// cursor. Keys are upper-cased, so 'a' is stored as 'A'. Nothing happens unless a run is
		/// highlighted and the cursor lies within the grid.
		/// </summary>
		protected void OnKeyPress(object sender, KeyPressEventArgs e)
		{
			string text = e.KeyChar.ToString().ToUpper();
			if (!this.gridIsActive || mainForm.currentCol > this.numCols || mainForm.currentRow > this.numRows)
			{
				return;
			}
			if (Board.showClueNumbers)
			{
				return;
			}
			if (e.KeyChar == (char)27)
			{
				return;
			}
			// Carriage return commits the entries: updateData rescores the grid and the highlight
			// is dropped.
			if (e.KeyChar == '\r')
			{
				this.updateData();
				this.unhighlightAll();
				return;
			}
			// Backspace will not move past the start of the run. At column or row 0, or when the
			// previous square is not highlighted, it returns without erasing anything.
			if (e.KeyChar == '\b')
			{
				if (this.entryType == Solve.Across)
				{
					mainForm.currentEntryType = true;
					if (mainForm.currentCol == 0)
					{
						return;
					}
					if (!this.squareControls[mainForm.currentCol - 1, mainForm.currentRow].IsActive)
					{
						return;
					}
				}
				if (this.entryType == Solve.Down)
				{
					mainForm.currentEntryType = false;
					if (mainForm.currentRow == 0)
					{
						return;
					}
					if (!this.squareControls[mainForm.currentCol, mainForm.currentRow - 1].IsActive)
					{
						return;
					}
				}
				if (this.entryType == Solve.Across)
				{
					// On the last column the cursor stays put when the current square holds a
					// letter, so that letter is erased instead of the one before it. In a 6-column
					// grid with 'S' on column 5, backspace clears column 5; if column 5 is empty,
					// the cursor moves to column 4 and clears it.
					if (mainForm.currentCol == this.numCols - 1)
					{
						if (this.squareControls[mainForm.currentCol, mainForm.currentRow].Letter == ' ')
						{
							this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
							this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
							mainForm.currentCol--;
						}
					}
					else
					{
						this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
						mainForm.currentCol--;
					}
				}
				if (this.entryType == Solve.Down)
				{
					mainForm.currentEntryType = false;
					if (mainForm.currentRow == this.numRows - 1)
					{
						if (this.squareControls[mainForm.currentCol, mainForm.currentRow].Letter == ' ')
						{
							this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
							this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
							mainForm.currentRow--;
						}
					}
					else
					{
						this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
						mainForm.currentRow--;
					}
				}
				// Clamped so the square read below is always inside the grid.
				if (mainForm.currentCol < 0)
				{
					mainForm.currentCol = 0;
				}
				if (mainForm.currentRow < 0)
				{
					mainForm.currentRow = 0;
				}
				// The square the cursor ends on is emptied and keeps the cursor mark.
				this.squareControls[mainForm.currentCol, mainForm.currentRow].Letter = ' ';
				this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
				this.squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
				this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter = false;
				return;
			}
			if (this.squareControls[mainForm.currentCol, mainForm.currentRow].IsActive)
			{
				char keyChar = text[0];
				// Asks before a different letter replaces one already entered here, but only when
				// mainForm.promptOnLetterOverwrite is set. Answering No leaves both the square and
				// the cursor unchanged.
				if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter && mainForm.promptOnLetterOverwrite && keyChar != mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].solutionLetter && mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].solutionLetter != ' ')
				{
					DialogResult dialogResult = MessageBox.Show(this.msgText.msg0051, this.msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					if (dialogResult == DialogResult.No)
					{
						return;
					}
				}
				// A typed space clears the letter flags but is still stored as the entry, and the
				// cursor still advances.
				if (keyChar == ' ')
				{
					this.squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter = false;
				}
				else
				{
					this.squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = true;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter = true;
				}
				// The cursor mark moves to the next square unless that square is a block. On the
				// last column or row the mark stays where it is.
				if (this.entryType == Solve.Across)
				{
					if (mainForm.currentCol < this.numCols - 1)
					{
						if (!this.squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsBlock)
						{
							this.squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsChar = true;
							this.squareControls[mainForm.currentCol + 1, mainForm.currentRow].Refresh();
						}
						this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					}
				}
				else if (mainForm.currentRow < this.numRows - 1)
				{
					if (!this.squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsBlock)
					{
						this.squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsChar = true;
						this.squareControls[mainForm.currentCol, mainForm.currentRow + 1].Refresh();
					}
					this.squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
					this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				}
				// The typed character is the player's entry. updateData compares it with theGrid's
				// Letter to score the square.
				this.squareControls[mainForm.currentCol, mainForm.currentRow].solutionLetter = text[0];
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].solutionLetter = text[0];
			}
			else
			{
				return;
			}
			// The cursor index advances even onto a block, but a block is never highlighted, so
			// the IsActive check above ignores keys typed there. The index is then clamped to the
			// last column and row.
			if (this.entryType == Solve.Across)
			{
				this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentCol++;
			}
			else
			{
				this.squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentRow++;
			}
			if (mainForm.currentCol > this.numCols - 1)
			{
				mainForm.currentCol = this.numCols - 1;
			}
			if (mainForm.currentRow > this.numRows - 1)
			{
				mainForm.currentRow = this.numRows - 1;
			}
		}
		/// <summary>
		/// Drops the highlight without using EntryType.
		/// </summary>
		public void enterWord(int EntryType)
		{
			this.unhighlightAll();
		}
		/// <summary>
		/// Rebuilds the grid's derived state from scratch in both squareControls and theGrid. It
		/// clears the flags and words, marks across and down starts, numbers the starts, collects
		/// the entered words, and then scores the grid. A square starts an across word when it is
		/// open, the square to its right is open, and it is in column 0 or has a block to its left;
		/// down starts test the squares above and below.
		/// </summary>
		private void updateData()
		{
			int num = 0;
			string text = "";
			for (int i = 0; i < this.numRows; i++)
			{
				for (int j = 0; j < this.numCols; j++)
				{
					this.squareControls[j, i].ClueNum = 0;
					this.squareControls[j, i].IsAcross = false;
					this.squareControls[j, i].IsDown = false;
					this.squareControls[j, i].AcrossWord = "";
					this.squareControls[j, i].DownWord = "";
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsDown = false;
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].AcrossWord = "";
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].DownWord = "";
				}
			}
			for (int i = 0; i < this.numRows; i++)
			{
				int j = 0;
				do
				{
					if (j == 0)
					{
						// In column 0 only the square itself and the one to its right need to be
						// open.
						if (!this.squareControls[j, i].IsBlock && !this.squareControls[j + 1, i].IsBlock)
						{
							this.squareControls[j, i].IsAcross = true;
							mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsAcross = true;
						}
					}
					else if (j < this.numCols - 1 && this.squareControls[j - 1, i].IsBlock && !this.squareControls[j, i].IsBlock && !this.squareControls[j + 1, i].IsBlock)
					{
						this.squareControls[j, i].IsAcross = true;
						mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsAcross = true;
					}
					j++;
				}
				while (j < this.numCols);
			}
			for (int j = 0; j < this.numCols; j++)
			{
				int i = 0;
				do
				{
					if (i == 0)
					{
						if (!this.squareControls[j, i].IsBlock && !this.squareControls[j, i + 1].IsBlock)
						{
							this.squareControls[j, i].IsDown = true;
							mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsDown = true;
						}
					}
					else if (i < this.numRows - 1 && this.squareControls[j, i - 1].IsBlock && !this.squareControls[j, i].IsBlock && !this.squareControls[j, i + 1].IsBlock)
					{
						this.squareControls[j, i].IsDown = true;
						mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsDown = true;
					}
					i++;
				}
				while (i < this.numRows);
			}
			// Starts are numbered in row-major order, with one number shared by an across and down
			// start in the same square. In an open 3x3 grid, (0,0) gets 1, (1,0) gets 2, (2,0)
			// gets 3, (0,1) gets 4 and (0,2) gets 5.
			num = 0;
			for (int i = 0; i < this.numRows; i++)
			{
				for (int j = 0; j < this.numCols; j++)
				{
					if (this.squareControls[j, i].IsAcross || this.squareControls[j, i].IsDown)
					{
						num++;
						this.squareControls[j, i].ClueNum = num;
						mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum = num;
					}
					else
					{
						this.squareControls[j, i].ClueNum = 0;
						mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum = 0;
					}
				}
			}
			// A word is collected from an across start that holds a letter and grows while the
			// following squares hold letters. It is stored at the start square when a block, a
			// blank entry or the last column ends it. A run that reaches a square without a letter
			// is not stored.
			int num2 = 0;
			int num3 = 0;
			bool flag = false;
			text = "";
			for (int i = 0; i < this.numRows; i++)
			{
				for (int j = 0; j < this.numCols; j++)
				{
					if (flag)
					{
						if (this.squareControls[j, i].IsBlock || j == this.numCols)
						{
							this.squareControls[num2, num3].AcrossWord = text;
							mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].AcrossWord = text;
							text = "";
							flag = false;
							continue;
						}
						if (this.squareControls[j, i].IsLetter)
						{
							if (this.squareControls[j, i].solutionLetter == ' ')
							{
								this.squareControls[num2, num3].AcrossWord = text;
								mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].AcrossWord = text;
								text = "";
								flag = false;
								continue;
							}
							text += this.squareControls[j, i].solutionLetter;
							if (j == this.numCols - 1)
							{
								this.squareControls[num2, num3].AcrossWord = text;
								mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].AcrossWord = text;
								text = "";
								flag = false;
								continue;
							}
						}
						else
						{
							flag = false;
						}
					}
					if (this.squareControls[j, i].IsAcross && this.squareControls[j, i].IsLetter)
					{
						text += this.squareControls[j, i].solutionLetter;
						num2 = j;
						num3 = i;
						flag = true;
					}
				}
				flag = false;
				text = "";
			}
			flag = false;
			text = "";
			// The same collection down each column, stored as DownWord at the start square.
			for (int num4 = 0; num4 < this.numCols; num4++)
			{
				for (int i = 0; i < this.numRows; i++)
				{
					if (flag)
					{
						if (this.squareControls[num4, i].IsBlock || i == this.numRows)
						{
							this.squareControls[num2, num3].DownWord = text;
							mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].DownWord = text;
							text = "";
							flag = false;
							continue;
						}
						if (this.squareControls[num4, i].IsLetter)
						{
							if (this.squareControls[num4, i].solutionLetter == ' ')
							{
								this.squareControls[num2, num3].DownWord = text;
								mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].DownWord = text;
								text = "";
								flag = false;
								continue;
							}
							text += this.squareControls[num4, i].solutionLetter;
							if (i == this.numRows - 1)
							{
								this.squareControls[num2, num3].DownWord = text;
								mainForm.theGrid[num2, num3, mainForm.currentPuzzleNum].DownWord = text;
								text = "";
								flag = false;
								continue;
							}
						}
						else
						{
							flag = false;
						}
					}
					if (this.squareControls[num4, i].IsDown && this.squareControls[num4, i].IsLetter)
					{
						text += this.squareControls[num4, i].solutionLetter;
						num2 = num4;
						num3 = i;
						flag = true;
					}
				}
				flag = false;
				text = "";
			}
			// A square counts as correct when theGrid's Letter is not a space and equals the
			// entry. With 10 open squares and 7 matches, the status bar reads "7 / 10".
			this.numCorrectSquares = 0;
			this.numTotalSquares = 0;
			for (int k = 0; k < this.numRows; k++)
			{
				for (int l = 0; l < this.numCols; l++)
				{
					if (!mainForm.theGrid[l, k, mainForm.currentPuzzleNum].IsBlock)
					{
						this.numTotalSquares++;
					}
					if (mainForm.theGrid[l, k, mainForm.currentPuzzleNum].Letter != ' ' && mainForm.theGrid[l, k, mainForm.currentPuzzleNum].Letter == this.squareControls[l, k].solutionLetter)
					{
						this.numCorrectSquares++;
					}
				}
			}
			// The running score is shown only when the slot's Password field is empty.
			if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
			{
				this.statusBar1.Text = this.numCorrectSquares.ToString() + " / " + this.numTotalSquares.ToString();
			}
			// The completion message is shown once per window, guarded by bNotComplete. The
			// progress file is deleted only when the current name ends with "SavannaXWDsolve",
			// compared case-sensitively. A non-empty Key is then shown in the status bar.
			if (this.numCorrectSquares == this.numTotalSquares && this.numCorrectSquares > 0)
			{
				if (!this.bNotComplete)
				{
					this.bNotComplete = true;
					string label = "\"" + this.msgText.msg0041 + "\"";
					string text2 = this.msgText.msg0002;
					MessageBox.Show(label, text2, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					if (mainForm.currentPuzzleName.EndsWith("SavannaXWDsolve", StringComparison.Ordinal))
					{
						File.Delete(mainForm.currentPuzzleName);
					}
				}
				if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
				{
					this.statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
				}
			}
		}
		/// <summary>
		/// When the main form has closed, this window closes too. Otherwise it rescores the grid
		/// and republishes its slot, name and size to mainForm.
		/// </summary>
		private void OnLeave(object sender, EventArgs e)
		{
			if (mainForm.mainFormClosed)
			{
				base.Close();
				return;
			}
			if (this.initialPuzzle)
			{
				return;
			}
			this.updateData();
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			mainForm.currentPuzzleName = this.currentPuzzleName;
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			mainForm.currentNumClues = Board.NumOfClues;
			this.Refresh();
		}
		/// <summary>
		/// Publishes this puzzle as current and fills the Details form's title, description,
		/// author, size, clue count and notes from the slot.
		/// </summary>
		private void OnEnter(object sender, EventArgs e)
		{
			this.mainParent.buttonPuzzleType.Text = "Puzzle Type: Crossword";
			mainForm.currentMode = mainForm.ModeXWord;
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			mainForm.currentPuzzleName = this.currentPuzzleName;
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			mainForm.currentNumClues = Board.NumOfClues;
			this.xwordForm.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			this.xwordForm.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			this.xwordForm.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			this.xwordForm.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			this.xwordForm.textBoxRows.Text = mainForm.currentNumRows.ToString();
			this.xwordForm.textBoxCols.Text = mainForm.currentNumCols.ToString();
			this.xwordForm.notes.Text = mainForm.XwdNotes[this.currentPuzzleNum];
			this.xwordForm.Text = "Crossword Details";
			this.xwordForm.Refresh();
		}
		/// <summary>
		/// Uses puzzleUnchanged to compare the grid with the progress file when one exists beside
		/// the puzzle, otherwise with the puzzle file itself. Yes saves to the progress path, No
		/// closes without saving, and Cancel keeps the window open. A completed puzzle closes
		/// without the prompt.
		/// </summary>
		private void SolveClosing(object sender, CancelEventArgs e)
		{
			string text;
			xwdFileIO fileIO = new xwdFileIO();
			mainForm.Sopen = false;
			bitChar fileHelper = new bitChar();
			string pathName = fileHelper.pathNameNoExtension(this.currentPuzzleName);
			pathName += ".SavannaXWDsolve";
			if (!File.Exists(pathName))
			{
				pathName = this.currentPuzzleName;
			}
			if (this.currentPuzzleName != "" && !fileIO.puzzleUnchanged(this.currentPuzzleNum, pathName) && !this.bNotComplete)
			{
				string prompt = this.msgText.msg0058;
				text = fileHelper.justFileName(this.currentPuzzleName);
				string title = text;
				DialogResult dialogResult = MessageBox.Show(prompt, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (dialogResult == DialogResult.Yes)
				{
					this.statusBar1.Text = "Saving Crossword...";
					text = fileHelper.pathNameNoExtension(this.currentPuzzleName);
					text += ".SavannaXWDsolve";
					fileIO.writeXWord(this.currentPuzzleNum, text);
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			this.mainParent.menuItemKey.Enabled = false;
			this.mainParent.menuItemPw.Enabled = false;
			this.xwordForm.spinClueNum.Value = new decimal(0);
			this.xwordForm.spinClueNum.Refresh();
			this.xwordForm.textBoxAcrossClue.Text = "";
			this.xwordForm.textBoxAcrossWord.Text = "";
			this.xwordForm.textBoxDownClue.Text = "";
			this.xwordForm.textBoxDownWord.Text = "";
			// From here on the focus handlers skip their updates; see initialPuzzle.
			this.initialPuzzle = true;
			mainForm.puzzleLeft = this.Left;
			mainForm.puzzleTop = this.Top;
			// Only slots 0 to 8 are searched, and only the first whose PuzzleNum matches
			// mainForm.currentPuzzleNum is marked closed.
			for (int num = 0; num < 9; num++)
			{
				if (mainForm.theGrid[0, 0, num].PuzzleNum == mainForm.currentPuzzleNum)
				{
					mainForm.theGrid[0, 0, num].PuzzleOpen = false;
					break;
				}
			}
			mainForm.currentPuzzleNum = 0;
			mainForm.currentClueNum = 0;
			mainForm.currentNumClues = 0;
			Board.NumOfClues = 0;
			mainForm.currentPuzzleName = "[*** Untitled]";
			mainForm.XwdNotes[this.currentPuzzleNum] = "";
			this.xwordForm.textBoxNumClues.Text = "";
			this.xwordForm.textBoxCols.Text = "";
			this.xwordForm.textBoxRows.Text = "";
			this.xwordForm.textBoxName.Text = "";
			this.xwordForm.textBoxDesc.Text = "";
			this.xwordForm.textBoxAuthor.Text = "";
			this.xwordForm.List.Text = "";
			this.wordList.Close();
			// clearPuzzle works on mainForm.currentPuzzleNum, so the shared index is pointed back
			// at this form's slot for the call and reset to 0 afterwards.
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			this.clearPuzzle();
			mainForm.currentPuzzleNum = 0;
			this.wordList.Close();
		}
		private void squareControls_RightMouseDown(int Col, int Row, SquareControl s)
		{
		}
		/// <summary>
		/// Returns 1 for Yes and 0 for No or Cancel.
		/// </summary>
		private int confirmationDialog(string s)
		{
			string prompt = this.msgText.msg0001;
			DialogResult dialogResult = MessageBox.Show(prompt, s, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (dialogResult != DialogResult.Yes)
			{
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// A click on the form background repeats the block-click behaviour: it shows the stored
		/// score, runs the one-time completion check and clears the highlight.
		/// </summary>
		private void OnClick(object sender, EventArgs e)
		{
			if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
			{
				this.statusBar1.Text = this.numCorrectSquares.ToString() + " / " + this.numTotalSquares.ToString();
			}
			if (this.numCorrectSquares == this.numTotalSquares && this.numCorrectSquares > 0)
			{
				if (!this.bNotComplete)
				{
					this.bNotComplete = true;
					string label = "\"" + this.msgText.msg0041 + "\"";
					string text = this.msgText.msg0002;
					MessageBox.Show(label, text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					if (mainForm.currentPuzzleName.EndsWith("SavannaXWDsolve", StringComparison.Ordinal))
					{
						File.Delete(mainForm.currentPuzzleName);
					}
				}
				if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
				{
					this.statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
				}
			}
			this.unhighlightAll();
			this.Refresh();
		}
		private void OnActivated(object sender, EventArgs e)
		{
			// applyPattern is a one-shot flag: the block layout is copied in from theGrid and the
			// flag is cleared, so the next activation skips the copy.
			if (mainForm.applyPattern)
			{
				for (int j = 0; j < this.numRows; j++)
				{
					for (int i = 0; i < this.numCols; i++)
					{
						this.squareControls[i, j].IsBlock = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock;
						this.squareControls[i, j].Refresh();
					}
				}
				mainForm.applyPattern = false;
				this.Refresh();
			}
			this.xwordForm.Text = "Crossword Details";
			this.xwordForm.Refresh();
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			mainForm.currentPuzzleName = this.currentPuzzleName;
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			// Unlike OnEnter and OnLeave, this reads the clue count from the slot's header cell
			// rather than from Board.NumOfClues.
			mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			this.xwordForm.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			this.xwordForm.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			this.xwordForm.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			this.xwordForm.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			this.xwordForm.textBoxRows.Text = mainForm.currentNumRows.ToString();
			this.xwordForm.textBoxCols.Text = mainForm.currentNumCols.ToString();
			this.xwordForm.spinClueNum.Value = new decimal(0);
			this.xwordForm.Text = "Crossword Details";
		}
		/// <summary>
		/// The checks run in order. A closing window only clears the notes; then
		/// mainForm.initialPuzzle, a one-shot flag, is cleared and this form takes focus back; then
		/// the form closes if the main form has closed.
		/// </summary>
		private void OnDeactivate(object sender, EventArgs e)
		{
			if (this.initialPuzzle)
			{
				this.xwordForm.notes.Text = "";
				return;
			}
			if (mainForm.initialPuzzle)
			{
				mainForm.initialPuzzle = false;
				this.Activate();
				this.Focus();
				return;
			}
			if (mainForm.mainFormClosed)
			{
				base.Close();
				return;
			}
			this.Refresh();
		}
		/// <summary>
		/// Wipes every cell and the header fields of the slot at mainForm.currentPuzzleNum, not
		/// necessarily this form's slot, so callers must set that index first, as SolveClosing
		/// does.
		/// </summary>
		private void clearPuzzle()
		{
			int num = 0;
			while (num < this.numRows)
			{
				for (int i = 0; i < this.numCols; i++)
				{
					this.squareControls[i, num].ClueNum = 0;
					this.squareControls[i, num].IsAcross = false;
					this.squareControls[i, num].IsDown = false;
					this.squareControls[i, num].IsLetter = false;
					this.squareControls[i, num].IsBlock = false;
					this.squareControls[i, num].AcrossWord = "";
					this.squareControls[i, num].DownWord = "";
					this.squareControls[i, num].Letter = ' ';
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].IsDown = false;
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].IsLetter = false;
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].IsBlock = false;
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].AcrossWord = "";
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].DownWord = "";
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].AcrossClue = "";
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].DownClue = "";
					mainForm.theGrid[i, num, mainForm.currentPuzzleNum].Letter = ' ';
				}
				num++;
			}
			mainForm.currentNumClues = 0;
			Board.NumOfClues = 0;
			this.xwordForm.spinClueNum.Value = new decimal(0);
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc = "";
			this.xwordForm.textBoxAuthor.Text = "";
			this.xwordForm.textBoxDesc.Text = "";
			this.xwordForm.textBoxName.Text = "";
			this.xwordForm.List.Text = "";
			this.xwordForm.spinClueNum.Refresh();
		}
		/// <summary>
		/// Runs updateData, publishes this puzzle as current, fills the Details form, and copies
		/// the fresh clue numbers into theGrid.
		/// </summary>
		private void storePuzzleData()
		{
			if (this.initialPuzzle)
			{
				this.xwordForm.notes.Text = "";
				return;
			}
			this.updateData();
			mainForm.currentPuzzleNum = this.currentPuzzleNum;
			mainForm.currentPuzzleName = this.currentPuzzleName;
			mainForm.currentNumCols = this.numCols;
			mainForm.currentNumRows = this.numRows;
			mainForm.currentNumClues = Board.NumOfClues;
			this.xwordForm.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			this.xwordForm.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			this.xwordForm.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			this.xwordForm.List.Text = "";
			// The loop bounds are the mainForm values just set from this form's size.
			for (int i = 0; i < mainForm.currentNumRows; i++)
			{
				for (int j = 0; j < mainForm.currentNumCols; j++)
				{
					mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum = this.squareControls[j, i].ClueNum;
				}
			}
		}
		private void OnClickCtrlMouse(object sender, EventArgs e)
		{
			this.toolTip1.SetToolTip(this.textBoxPuzzleNum, "The puzzle number.");
		}
		/// <summary>
		/// The name is read back from mainForm.currentPuzzleName, so the title shows whatever name
		/// savePuzzle left there.
		/// </summary>
		private void OnClickButtonSave(object sender, EventArgs e)
		{
			bitChar saver = new bitChar();
			saver.savePuzzle();
			this.currentPuzzleName = mainForm.currentPuzzleName;
			this.Text = saver.justFileName(this.currentPuzzleName);
			this.statusBar1.Text = "Saved";
		}
		/// <summary>
		/// No and Cancel both leave the grid untouched; after an erase, focus returns to this form.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			string prompt = this.msgText.msg0003;
			string title = this.msgText.msg0002;
			DialogResult dialogResult = MessageBox.Show(prompt, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (dialogResult == DialogResult.Yes)
			{
				this.eraseWord();
				this.Activate();
			}
		}
		/// <summary>
		/// Key value 119 drops an existing highlight through enterWord. Key value 46 asks for
		/// confirmation and then erases the highlighted word. PageUp and PageDown step
		/// mainForm.currentClueNum and highlight the first square, in row-major order, that carries
		/// that number.
		/// </summary>
		protected void OnKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyValue == 119)
			{
				if (!this.gridIsActive)
				{
					return;
				}
				this.enterWord(this.entryType);
				this.unhighlightAll();
				return;
			}
			else if (e.KeyValue == 46)
			{
				DialogResult dialogResult = MessageBox.Show(this.msgText.msg0003, this.msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}
				this.eraseWord();
				this.Activate();
				return;
			}
			else
			{
				if (e.KeyCode == Keys.PageUp)
				{
					// PageUp stops at clue 1 and prefers the Down word when a square starts both.
					// PageDown stops at currentNumClues and prefers Across, so in an open grid
					// clue 1 is highlighted Down when PageUp reaches it.
					if (mainForm.currentClueNum > 1)
					{
						mainForm.currentClueNum--;
						int i = 0;
						while (i < this.numRows)
						{
							int j = 0;
							while (j < this.numCols)
							{
								if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum == mainForm.currentClueNum)
								{
									if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsDown)
									{
										this.highlightActiveSquares(j, i, Solve.Down);
										return;
									}
									if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsAcross)
									{
										this.highlightActiveSquares(j, i, Solve.Across);
										return;
									}
								}
								j++;
							}
							i++;
						}
						return;
					}
				}
				else if (e.KeyCode == Keys.PageDown && mainForm.currentClueNum < mainForm.currentNumClues)
				{
					mainForm.currentClueNum++;
					int i = 0;
					while (i < this.numRows)
					{
						int j = 0;
						while (j < this.numCols)
						{
							if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].ClueNum == mainForm.currentClueNum)
							{
								if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsAcross)
								{
									this.highlightActiveSquares(j, i, Solve.Across);
									return;
								}
								if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].IsDown)
								{
									this.highlightActiveSquares(j, i, Solve.Down);
									return;
								}
							}
							j++;
						}
						i++;
					}
				}
				return;
			}
		}
		/// <summary>
		/// Needs at least one active dictionary and a highlight. The highlighted letters are
		/// published and the word list is shown before the load starts.
		/// </summary>
		private void menuItem4_Click(object sender, EventArgs e)
		{
			if (mainForm.numActiveDicts < 1)
			{
				MsgText msgText = new MsgText();
				string msg = msgText.msg0037;
				string msg2 = msgText.msg0002;
				MessageBox.Show(msg, msg2, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			if (!this.gridIsActive)
			{
				MsgText msgText2 = new MsgText();
				string msg3 = msgText2.msg0024;
				string msg4 = msgText2.msg0002;
				MessageBox.Show(msg3, msg4, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			mainForm.highlightedWord = this.getHighlightedWord();
			this.wordList.Visible = true;
			Thread thread = new Thread(new ThreadStart(this.loadWordList));
			thread.Start();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Invoke blocks this worker thread until loadListFromArray returns on the form's thread,
		/// because WinForms controls may only be touched from the thread that created them.
		/// </summary>
		private void loadWordList()
		{
			this.Invoke((MethodInvoker)delegate { this.wordList.loadListFromArray(this.mainParent, this); });
		}
		/// <summary>
		/// Searches theGrid in row-major order for the first square whose stored across or down
		/// word equals word. A match at the current start square counts as the word's own entry and
		/// gives no prompt. A match elsewhere asks the player, and the method returns true only
		/// when they answer No.
		/// </summary>
		private bool duplicateWord(string word)
		{
			int num = -1;
			for (int i = 0; i < this.numRows; i++)
			{
				if (num > 0)
				{
					break;
				}
				for (int j = 0; j < this.numCols; j++)
				{
					if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].AcrossWord == word || mainForm.theGrid[j, i, mainForm.currentPuzzleNum].DownWord == word)
					{
						if (j == mainForm.currentFromCol && i == mainForm.currentFromRow)
						{
							num = 1;
							break;
						}
						num = 2;
						break;
					}
				}
			}
			if (num == 2)
			{
				MsgText msgText = new MsgText();
				string prompt = msgText.msg0049;
				string msg = msgText.msg0002;
				if (MessageBox.Show(prompt, msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Writes word into the highlighted squares in row-major order, starting from the
		/// highlight's start row and column. It asks before filling when the number of highlighted
		/// squares differs from the word's length. Squares beyond the end of the word get a space,
		/// and updateData rescores the grid afterwards.
		/// </summary>
		public void enterWordIntoGrid(string word, string clue)
		{
			int num = 0;
			int num2 = 0;
			bool flag = true;
			// With a wordLength of 6, "ICE-AGE" becomes "ICEAGE".
			word = this.trimNonAlpha(word, this.wordLength);
			for (int i = mainForm.mainFromRow; i < this.numRows; i++)
			{
				for (int j = mainForm.mainFromCol; j < this.numCols; j++)
				{
					if (this.squareControls[j, i].IsActive)
					{
						num2++;
					}
				}
			}
			if (num2 != word.Length)
			{
				MsgText msgText = new MsgText();
				string prompt = msgText.msg0054;
				string msg = msgText.msg0002;
				if (MessageBox.Show(prompt, msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
				{
					return;
				}
			}
			for (int i = mainForm.mainFromRow; i < this.numRows; i++)
			{
				for (int j = mainForm.mainFromCol; j < this.numCols; j++)
				{
					if (this.squareControls[j, i].IsActive)
					{
						if (this.squareControls[j, i].IsBlock)
						{
							break;
						}
						if (num > word.Length - 1)
						{
							this.squareControls[j, i].solutionLetter = ' ';
						}
						else
						{
							// At most one prompt per call is shown when the word disagrees with a
							// square's existing Letter; No stops the call, possibly after some
							// squares have already been filled.
							if (this.squareControls[j, i].Letter != ' ' && this.squareControls[j, i].Letter != word[num] && flag)
							{
								flag = false;
								MsgText msgText2 = new MsgText();
								string prompt2 = msgText2.msg0055;
								string msg2 = msgText2.msg0002;
								if (MessageBox.Show(prompt2, msg2, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
								{
									return;
								}
							}
							this.squareControls[j, i].solutionLetter = word[num];
							mainForm.theGrid[j, i, mainForm.currentPuzzleNum].solutionLetter = word[num];
							num++;
						}
						this.squareControls[j, i].Refresh();
					}
				}
			}
			this.updateData();
		}
		/// <summary>
		/// Concatenates the entries of the highlighted squares in row-major order from the start
		/// square, so a single across or down run comes out in reading order. A block ends the scan
		/// of that row.
		/// </summary>
		public string getHighlightedWord()
		{
			string text = "";
			for (int i = mainForm.mainFromRow; i < this.numRows; i++)
			{
				for (int j = mainForm.mainFromCol; j < this.numCols; j++)
				{
					if (this.squareControls[j, i].IsActive)
					{
						if (this.squareControls[j, i].IsBlock)
						{
							break;
						}
						text += this.squareControls[j, i].solutionLetter;
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Drops spaces, apostrophes, '+', '-' and '/' and keeps at most maxChars of the remaining
		/// characters. "ICE-AGE" with 4 gives "ICEA". A maxChars of zero or less never equals the
		/// count, so nothing is cut.
		/// </summary>
		public string trimNonAlpha(string word, int maxChars)
		{
			int num = 0;
			string text = "";
			int length = word.Length;
			if (length == 0)
			{
				return "";
			}
			for (int i = 0; i < length; i++)
			{
				switch (word[i])
				{
				case ' ':
				case '\'':
				case '+':
				case '-':
				case '/':
					continue;
				}
				text += word[i];
				num++;
				if (num == maxChars)
				{
					break;
				}
			}
			return text;
		}
	}
}
