/*
 * Runs the window for solving a code crossword, where each white square carries a number code that
 * stands for one letter. Grid state is kept in step in two places: the square controls drawn here,
 * and the shared mainForm.theGrid array indexed by column, row and puzzle number.
 * mainForm.letterCode pairs the codes with letters. A click or PageUp/PageDown picks a run of
 * squares through highlightActiveSquares, and OnKeyPress types digits or letters into it.
 * SyncCodeLetter keeps each guessed letter tied to one code, and getWord then renumbers the grid,
 * rebuilds words and counts correct squares.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;


namespace Savanna {
	/// <summary>
	/// One instance serves one open puzzle, held in currentPuzzleNum. A hidden word list window and
	/// an alphabet code window are created with it, and both are closed when it closes.
	/// </summary>
	public class CodeSolve : System.Windows.Forms.Form
	{
		/// <summary>
		/// Direction codes held in entryType: Down is 1 and Across is -1. A single comparison
		/// against Across or Down picks the run to highlight and the way the cursor moves.
		/// </summary>
		static public int Down = 1;
		static public int Across = -1;
		static public int Single = 2;

		public System.Windows.Forms.Panel boardPanel;
		public System.Windows.Forms.Panel squaresPanel;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Full path of the puzzle file. The constructor replaces this default, and both the window
		/// title and the progress file name are derived from it.
		/// </summary>
		private string currentPuzzleName = "*.SavannaXwSolve";
		/// <summary>
		/// Index of this puzzle in the third dimension of mainForm.theGrid.
		/// mainForm.currentPuzzleNum is shared by all windows, so the handlers copy this value back
		/// into it before anything indexes the grid through the global.
		/// </summary>
		private int currentPuzzleNum;
		/// <summary>
		/// The details form whose clue, word, count and notes boxes this window fills.
		/// </summary>
		private mainForm parent;
		/// <summary>
		/// The main window: it is the MDI parent of the helper windows, and it owns the key and
		/// password menu items that are disabled on close.
		/// </summary>
		private main mainParent;
		
		public  Board board;
		/// <summary>
		/// This window's own grid of square controls.
		/// </summary>
		public SquareControlCode[,] squareControls;
		/// <summary>
		/// Number of squares in the last highlighted run. highlightActiveSquares resets it to zero
		/// and counts up, and enterWordIntoGrid uses it to cap the length of a word taken from the
		/// list.
		/// </summary>
		public  int  wordLength;
		/// <summary>
		/// Grid size after buildPuzzle clamps it to mainForm's limits. Every loop over
		/// squareControls stops at these values, not at the array's own bounds.
		/// </summary>
		private int  numCols;
		private int  numRows;
		/// <summary>
		/// Counts how often a highlight flips direction because the chosen run is one square long.
		/// It is reset only when a call finds it above 6, and that call then returns without
		/// highlighting anything.
		/// </summary>
		private int  cntr = 0;
		private int  puzzle;
		/// <summary>
		/// Current typing direction. It starts as Across, a click on a highlighted square flips it,
		/// and OnKeyPress reads it to decide which way the cursor moves.
		/// </summary>
		public  int  entryType = Across;
		private ToolBar toolBar1;
		/// <summary>
		/// Counts from the last getWord: cr is the number of white squares, and cs is the number
		/// whose guess matches the answer letter. The status bar and the solved test read them.
		/// </summary>
		int cr, cs;
		/// <summary>
		/// Buffer for digit keys. A code is typed as two digits, and the first one waits here until
		/// the second arrives.
		/// </summary>
		private string theWord = ""; 
		private bool Mirror = true;
		private System.Windows.Forms.Button buttonSave;
		/// <summary>
		/// Message texts, created in buildPuzzle. Handlers that read it depend on the constructor
		/// having run buildPuzzle.
		/// </summary>
		MsgText msgText;
		public System.Windows.Forms.Button button3;
		/// <summary>
		/// Word search results window. It is created hidden in the constructor and shown by a right
		/// click or by button3.
		/// </summary>
		private wordListCodeSolve wordList;
		/// <summary>
		/// True while some run of squares is highlighted. Typing, word search and erasing do
		/// nothing while it is false.
		/// </summary>
		public bool gridIsActive = false;
		public AlphabetCodeSolve alphabetCode;




		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.TextBox textBoxPuzzleNum;
		private bitChar bitUtil = new bitChar();

		private ToolTip toolTip1;
		/// <summary>
		/// Set by the close handler so that Leave, Deactivate and recordWord stop updating shared
		/// state once the puzzle data is being wiped.
		/// </summary>
		private bool solveWindowClosing = false;
		private Button button1;
		private SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Set the first time the grid is found fully solved. From then on the congratulation, the
		/// progress file delete and the code reveal do not repeat, and the close handler skips its
		/// save prompt.
		/// </summary>
		private bool confettiOn = false;



		/*********************************************/
		/*    CONSTRUCTOR                            */
		/*********************************************/	
		public CodeSolve(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos)
		{
			// puzzle is the 1-based number shown in textBoxPuzzleNum, so slot 0 is shown as 1.
			puzzle = puzzleNum + 1;
			InitializeComponent();

			// Switches the shared static mode fields to solving a code puzzle. Because they are
			// static, the last puzzle window opened decides them.
			mainForm.solveMode = true;
			mainForm.currentMode = mainForm.ModeXwCode;

			// Each puzzle slot opens 10 pixels further down and to the right. For example, slot 2
			// opens at leftPos + 20, topPos + 20.
			this.Left = leftPos + (puzzleNum * 10);
			this.Top = topPos + (puzzleNum * 10);


			this.parent = parent;

			mainParent = mainparent;

			// The word list window is built now but stays hidden until a search starts.
			wordList = new wordListCodeSolve(mainparent, this);
			wordList.MdiParent = (Form)mainparent;
			wordList.Visible = false;

			numCols = NumCols;
			numRows = NumRows;
			currentPuzzleName = puzzleName;

			mainForm.currentPuzzleName = puzzleName;
			mainForm.currentPuzzleNum = puzzleNum;
			currentPuzzleNum = puzzleNum;

			// The shared clue boxes start read-only. highlightActiveSquares makes one writable
			// again when the selected square starts a word in that direction.
			parent.textBoxAcrossClue.ReadOnly = true;
			parent.textBoxDownClue.ReadOnly = true;
			parent.textBoxAcrossClue.Enabled = true;
			parent.textBoxDownClue.Enabled = true;

			// Square [0,0] of each puzzle in theGrid also carries the puzzle-wide fields, such as
			// the number, open flag, size, clue count, password and key.
			mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
			mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;

			puzzle = puzzleNum + 1;

			string s = puzzle.ToString();
			textBoxPuzzleNum.Text = s;

			solveWindowClosing = false;

			// Board gets the sizes exactly as passed. buildPuzzle may still clamp numCols and
			// numRows, and the controls follow the clamped values.
			board = new Board(NumCols, NumRows);

			mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
			mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;


			// With clue numbers hidden, OnKeyPress accepts typing. It returns at once whenever
			// Board.showClueNumbers is true.
			Board.showClueNumbers = false;

			// buildPuzzle runs before alphabetCode exists. The getWord it triggers therefore skips
			// the alphabet window update and the code reveal, because both check alphabetCode for
			// null.
			buildPuzzle();

			// The alphabet code window is placed at the shared code grid position and shown as an
			// MDI child of the main window.
			alphabetCode = new AlphabetCodeSolve(this, mainForm.codeGridLeft, mainForm.codeGridTop);
			alphabetCode.MdiParent = (Form)mainParent;
			alphabetCode.Show();

			this.Activate();

		}




		/********************************************************/
		//  buildPuzzle()
		/********************************************************/
		public void buildPuzzle()
		{
			int i, j;

			// Sizes are clamped to mainForm's minimum and maximum before anything is built, so an
			// oversized puzzle is cut down rather than built at full size.
			if (numCols < mainForm.minCols)
				numCols = mainForm.minCols;
			if (numRows < mainForm.minRows)
				numRows = mainForm.minRows;

			if (numCols > mainForm.maxCols)
				numCols = mainForm.maxCols;
			if (numRows > mainForm.maxRows)
				numRows = mainForm.maxRows;

			// The clue count is read from the puzzle header square and published as the current
			// count.
			Board.NumOfClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			mainForm.currentNumClues = Board.NumOfClues;

			// The width leaves room for borders, and narrow grids get extra width. With 10 columns
			// it is 10 * boxSize + 60 + 20 + 30, with 12 columns 12 * boxSize + 80, and from 14
			// columns up only the 60 is added.
			int w = numCols * mainForm.boxSize + 60;

			if(numCols < 14)
				w += 20;

			if (numCols < 11)
				w += 30;


			msgText = new MsgText();
			this.Width = (w);
			this.Height = (numRows * mainForm.boxSize) + 150;



			this.boardPanel.Width = (numCols * mainForm.boxSize) + 20;
			this.boardPanel.Height = (numRows * mainForm.boxSize) + 20;



			this.squaresPanel.Width = ((numCols * mainForm.boxSize) + 4);
			this.squaresPanel.Height = ((numRows * mainForm.boxSize) + 4);


			// The array has one spare column and one spare row. Only indexes below numCols and
			// numRows are filled with controls.
			squareControls = new SquareControlCode[numCols + 1, numRows + 1];


			for (i = 0; i < numCols; i++)
			{
				for (j = 0; j < numRows; j++)
				{
					// Each square is placed using its own size, so the grid lines up only if every
					// square control has the same Width and Height.
					squareControls[i, j] = new SquareControlCode(i, j);
					squareControls[i, j].Left = (i * squareControls[i,j].Width);
					squareControls[i, j].Top = (j * squareControls[i,j].Height);
					this.squaresPanel.Controls.Add(squareControls[i, j]);
                   

                    // Every square shares this handler. It finds its square through sender and
                    // records that square's column and row as the current cursor position.
                    squareControls[i, j].MouseDown += new System.Windows.Forms.MouseEventHandler((sender, e) => {



                        SquareControlCode ctrl;
                        int col, row;


                        ctrl = (SquareControlCode)sender;
                        col = ctrl.Col;
                        row = ctrl.Row;

                        mainForm.currentCol = col;
                        mainForm.currentRow = row;
                        ctrl.Focus();   // Mono gives no focus back after a message box


                        // A right click starts a word search on the highlighted run when
                        // mainForm.rightMouseWordSearch is on. Otherwise it just clears the
                        // highlight.
                        if (e.Button == MouseButtons.Right)
                        {

                            if (mainForm.rightMouseWordSearch)
                            {
                                if (gridIsActive)
                                {
                                    // The search word is read from the highlighted squares before
                                    // the list window is shown.
                                    mainForm.highlightedWord = getHighlightedWord();
                                    wordList.Visible = true;
                                    wordList.Focus();

                                    // The word list is loaded through a separate thread, which
                                    // hands the search back to this window's thread.
                                    System.Threading.Thread newThread;
                                    newThread = new System.Threading.Thread(
                                        new System.Threading.ThreadStart(loadWordList));
                                    newThread.Start();

                                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                if (gridIsActive)
                                {
                                    unhighlightAll();
                                    this.Refresh();

                                }
                            }


                        }
                        else
                        {


                            // A left click on a block square types nothing. It repeats the score
                            // in the status bar, runs the same solved check as getWord, and then
                            // clears any highlight.
                            if (ctrl.IsBlock) {

                                if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
                                {
                                    // The score stays hidden for puzzles that have a password.
                                    statusBar1.Text = cs.ToString() + " / " + cr.ToString();
                                }

                                // cr and cs come from the last getWord, so this test sees the grid
                                // as it stood after the last edit.
                                if (cr == cs && cr > 0)
                                {
                                    if (confettiOn == false)
                                    {
                                        confettiOn = true;

                                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                                        string s = "\"" + msgText.msg0041 + "\"";
                                        string b = msgText.msg0002;
                                        DialogResult result = MessageBox.Show(s, b, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                                        // ERase word save if left open
                                        if (mainForm.currentPuzzleName.Substring(mainForm.currentPuzzleName.Length - 15) == "SavannaXWCsolve")
                                        {
                                            // Deletes the progress file when the open name ends
                                            // with the solve suffix, so no in-progress save
                                            // remains for a solved puzzle.
                                            System.IO.File.Delete(mainForm.currentPuzzleName);
                                        }

                                        // Display original secret code
                                        if (alphabetCode != null)
                                        {
                                            // Copies the answer letter of each of the 26 code
                                            // entries into the alphabet window, revealing the
                                            // whole code.
                                            for (int r = 0; r < 2; r++)
                                            {
                                                for (int c = 0; c < 13; c++)
                                                {
                                                    alphabetCode.squareControls[c,r].Letter = mainForm.letterCode[c,r].Letter;
                                                    alphabetCode.squareControls[c,r].Refresh();
                                                }
                                            }
                                        }
                                    }

                                    // And display the key phrase, if there is one.
                                    if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
                                    {
                                        // The key phrase is shown on every solved check, not only
                                        // on the first one.
                                        statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
                                    }
                                }

                                unhighlightAll();
                                this.Refresh();
                                return;
                            }

                            // A first click on an unhighlighted square highlights across from that
                            // square. A click on an already highlighted square flips between
                            // Across and Down and highlights again from that square. For example,
                            // two clicks on the same square show the across run and then the down
                            // run through it.
                            if (ctrl.IsActive == false) {
                                unhighlightAll();
                                entryType = Across;

                                highlightActiveSquares(col, row, entryType);

                            }

                            else
                            {

                                if (entryType == Down)
                                {
                                    entryType = Across;
                                }
                                else
                                {
                                    entryType = Down;
                                }


                                unhighlightAll();
                                highlightActiveSquares(col, row, entryType);
                     

                            }
                        }


						ctrl.Refresh();

			


					});

					// Word layout and answers are copied from theGrid. IsActive and IsChar start
					// false, so nothing is highlighted and there is no cursor.
					squareControls[i, j].ClueNum = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum;
					squareControls[i, j].IsAcross = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross;
					squareControls[i, j].IsActive = false;
					squareControls[i, j].IsBlock = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock;
					squareControls[i, j].IsChar = false;
					squareControls[i, j].IsDown = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown;
					squareControls[i, j].IsLetter = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter;
					// solutionLetter holds the player's saved guess for the square, and Code is
					// the number shown in it.
					squareControls[i, j].solutionLetter = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter;
					squareControls[i, j].Code = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code;

					squareControls[i, j].Refresh();
				}
			}
			// The title is the bare file name. recordWord then numbers the clues, rebuilds the
			// words and computes the first score.
			this.Text = bitUtil.justFileName(currentPuzzleName);
			recordWord();


		}



		/// <summary>
		/// Highlights a run the way highlightActiveSquares does, but it builds the word from each
		/// square's Letter and keeps wordLength counting from its previous value. It stores only
		/// the across word in theGrid and leaves the details form and the clue boxes untouched.
		/// When the chosen run is one square long, it hands over to highlightActiveSquares.
		/// </summary>
		public void highlightWord(int fromCol, int fromRow, int EntryType)
		{
			int j = fromCol;

			int i = fromRow;

			string word = "";
			string clue = "";

			mainForm.highlightedWord = "";

			// Stops a chain of direction flips (see cntr). The call that finds the counter above 6
			// resets it and highlights nothing.
			if(cntr > 6)
			{
				cntr = 0;
				return;
			}

			entryType = EntryType;

			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;
			// The clicked square's clue number becomes current even when the square starts no
			// word; in that case the number is 0.
			mainForm.currentClueNum = squareControls[fromCol, fromRow].ClueNum;


			// last - width & last - height

			if(fromCol == numCols - 1 && fromRow == numRows - 1)
			{
				// Bottom-right square: no square follows it in either direction, so only it is
				// marked, and the status bar is left unchanged.
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}

			// Singles


			if( 
					(fromCol < numCols - 1)
					&&
					(fromRow < numRows - 1)
					&&
					(squareControls[fromCol + 1, fromRow].IsBlock == true)
					&&
					(squareControls[fromCol, fromRow + 1].IsBlock == true)
			)
			{

				// A square with blocks to its right and below is treated as a one-square word.
				// Only those two neighbours are checked, so a square that ends both an across word
				// and a down word is also highlighted alone.
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;

			}


			// Last in row
			if( 
					(fromCol < numCols - 1)
					&&
					(fromRow == numRows - 1)
					&&
					(squareControls[fromCol + 1, fromRow].IsBlock == true)

			)
			{

				// A square in the bottom row with a block to its right is likewise marked alone.
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}

			// Last in column

			if( (
					(fromCol == numCols - 1)
					&&
					(fromRow < numRows - 1)
					&&
					(squareControls[fromCol, fromRow + 1].IsBlock == true)

				))
			{

				// A square in the right-hand column with a block below it is likewise marked
				// alone.
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}

			

			// The run starts at the clicked square, not at the start of its word. Clicking the
			// third square of a five-letter across word therefore highlights three squares.
			if(EntryType == Across)
			{
				mainForm.currentEntryType = true;


				j = fromCol;
				for(; j < numCols; j++)
				{
					if(i > numRows || j > numCols || squareControls[j, i].IsBlock == true)
						break;
                    
                    if( (j < numCols)
						&&
						(word == "")
                 
					)
					{
						// This check applies on the first square only. If the run would be one
						// square long because the next column is off the grid or is a block, the
						// method switches to Down and starts over through highlightActiveSquares,
						// and cntr counts the switch.
						if(j + 1 == numCols)
						{
							EntryType = Down;
							cntr++;
                           
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}

						if(squareControls[j + 1, i].IsBlock)
						{
							EntryType = Down;
							cntr++;

							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}
					}

					// The starting square also gets IsChar, which marks it as the typing cursor.
					if(j == fromCol)
					    squareControls[j, i].IsChar = true;


                    squareControls[j, i].IsActive = true;
					squareControls[j, i].Refresh();


					word = word + squareControls[j, i].Letter;



					wordLength++;
				}

				mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].AcrossWord = word;

			}
			else
			{


				mainForm.currentEntryType = false;
				i = fromRow;

				// Down works the same way along column j, switching to Across when the run below
				// would be one square long.
				for(; i < numRows; i++)
				{

					if(i > numRows || j > numCols || squareControls[j, i].IsBlock == true)
						break;


                    if( (i < numRows)
						&&
						(word == "")
					)

					{
						if(i + 1 == numRows)
						{
							EntryType = Across;
							cntr++;
                        
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}

						if(squareControls[j, i + 1].IsBlock)
						{
							EntryType = Across;
							cntr++;
                        
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}
					}



                    if(i == fromRow)
                        squareControls[j, i].IsChar  = true;

					squareControls[j, i].IsActive = true;
					squareControls[j, i].Refresh();

					word = word + squareControls[j, i].Letter;

					wordLength++;
				}

			}



			int num = 0;
			statusBar1.Text = "";
			// The status text uses the start square's clue number. Clue 5 across of 4 squares
			// reads "5 across (4)", and a square that starts no word (clue 0) reads just "(4)".
			num = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
            
			string s = num.ToString();

			num = wordLength;



            if (EntryType == Across)
			{
				if(s == "0")
				{
					s = "(" + num.ToString() + ")";
				}
				else
				{
					s = s + " across";
					s = s + " (" + num.ToString() + ")";
				}
				statusBar1.Text = s;
			}
			else
			{
				if(s == "0")
				{
					s = "(" + num.ToString() + ")";
				}
				else
				{
					s = s + " down";
					s = s + " (" + num.ToString() + ")";
				}
				statusBar1.Text = s;
			}


			gridIsActive = true;
			mainForm.highlightedWord = word;

		}


		/********************************************************************/
		//  highlightActiveSquares()
		/********************************************************************/
		public void highlightActiveSquares(int fromCol, int fromRow, int EntryType)
		{

		// Highlights the run from (fromCol, fromRow) in the given direction and marks the first
		// square as the cursor. It then publishes the run to the details form, the status bar and
		// mainForm. Squares outside the new run keep their state, so the mouse handler clears the
		// old highlight before calling it.
		int j = fromCol;

		int i = fromRow;



			string word = "";
			string clue = "";
			mainForm.highlightedWord = "";
		
			// Drops any half-typed code, since the cursor is about to move.
			theWord = "";
			
	

			// Same guard as in highlightWord: the call that finds cntr above 6 resets it and
			// highlights nothing.
			if(cntr > 6)
			{
				cntr = 0;
				return;
			}






			entryType = EntryType;
			// currentFromCol and currentFromRow remember where the run starts;
			// showMatchingWordCiphersMsg compares against them.
			mainForm.currentFromCol = fromCol;
			mainForm.currentFromRow = fromRow;




			// wordLength is recounted from zero for the new run, and enterWordIntoGrid reads it.
			wordLength = 0;
			mainForm.currentCol = mainForm.mainFromCol = fromCol;
			mainForm.currentRow = mainForm.mainFromRow = fromRow;
			mainForm.currentClueNum = squareControls[fromCol, fromRow].ClueNum;


	
			// last - width & last - height

			if(fromCol == numCols - 1 &&
					fromRow == numRows - 1)
			{
				// The same one-square cases as in highlightWord end here, before any word text,
				// getWord call or clue box update.
				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}


			// Singles


			if( 
					(fromCol < numCols - 1)
					&&
					(fromRow < numRows - 1)
					&&
					(squareControls[fromCol + 1, fromRow].IsBlock == true)
					&&
					(squareControls[fromCol, fromRow + 1].IsBlock == true)
			)
			{

				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;

			}


			// Last in row
			if( 
					(fromCol < numCols - 1)
					&&
					(fromRow == numRows - 1)
					&&
					(squareControls[fromCol + 1, fromRow].IsBlock == true)

			)
			{

				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}

			// Last in column

			if( (
					(fromCol == numCols - 1)
					&&
					(fromRow < numRows - 1)
					&&
					(squareControls[fromCol, fromRow + 1].IsBlock == true)

				))
			{

				squareControls[fromCol, fromRow].IsChar = true;
				squareControls[fromCol, fromRow].Refresh();

				squareControls[fromCol, fromRow].IsActive = true;
				gridIsActive = true;

				return;
			}

			

			if(EntryType == Across)
			{
				mainForm.currentEntryType = true;


				j = fromCol;
				for(; j < numCols; j++)
				{
					if(i > numRows || j > numCols || squareControls[j, i].IsBlock == true)
						break;
                    
                    if( (j < numCols)
						&&
						(word == "")
                 
					)
					{
						// A one-square run found on the first square flips the direction to Down
						// and retries. Each retry increases cntr, so if both directions keep
						// flipping, the guard above stops the chain once the count passes 6.
						if(j + 1 == numCols)
						{
							EntryType = Down;
							cntr++;
                            
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}

						if(squareControls[j + 1, i].IsBlock)
						{
							EntryType = Down;
							cntr++;

							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}
					}

					if(j == fromCol)
					    squareControls[j, i].IsChar = true;


                    squareControls[j, i].IsActive = true;
					squareControls[j, i].Refresh();

                    // Words here are built from solutionLetter, the player's guesses, so each
                    // empty square adds a space. A four-square run with only the first and last
                    // guessed as C and T gives "C  T".
                    word += squareControls[j, i].solutionLetter;
                    wordLength++;
				}

				// The across word goes to the details form. Its length box is updated only when
				// the word is not empty; for example, a 4-letter word shows "(4)".
				parent.textBoxAcrossWord.Text = word;
				mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].AcrossWord = word;
				if(word != "")
				{
					parent.textBoxAcrossLetters.Text = "(" + word.Length.ToString() + ")";
				}
				parent.textBoxAcrossWord.Refresh();

			}
			else
			{


				mainForm.currentEntryType = false;
				i = fromRow;

				for(; i < numRows; i++)
				{

					if(i > numRows || j > numCols || squareControls[j, i].IsBlock == true)
						break;


                    if( (i < numRows)
						&&
						(word == "")
					)

					{
						if(i + 1 == numRows)
						{
							EntryType = Across;
							cntr++;
							
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}

						if(squareControls[j, i + 1].IsBlock)
						{
							EntryType = Across;
							cntr++;
							
							highlightActiveSquares(fromCol, fromRow, EntryType);
							return;
						}
					}



                    if(i == fromRow)
                        squareControls[j, i].IsChar  = true;

					squareControls[j, i].IsActive = true;
					squareControls[j, i].Refresh();


					word += squareControls[j, i].solutionLetter;


					wordLength++;
				}

				parent.textBoxDownWord.Text = word;
				mainForm.theGrid[fromCol, fromRow, currentPuzzleNum].DownWord = word;
				if(word != "")
				{
					parent.textBoxDownLetters.Text = "(" + word.Length.ToString() + ")";
				}
				parent.textBoxDownWord.Refresh();

			}


			int num = 0;
			statusBar1.Text = "";
			num = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ClueNum;
			string s = num.ToString();

			num = wordLength;

            if (EntryType == Across)
			{
				if(s == "0")
				{
					s = "(" + num.ToString() + ")";
				}
				else
				{
					s = s + " across";
					s = s + " (" + num.ToString() + ")";
				}

				statusBar1.Text = s;
			}
			else
			{
				if(s == "0")
				{
					s = "(" + num.ToString() + ")";
				}
				else
				{
					s = s + " down";
					s = s + " (" + num.ToString() + ")";
				}

				statusBar1.Text = s;
			}



            // getWord renumbers the grid and rebuilds every word before the clue boxes are set, so
            // the IsAcross and IsDown flags read below are up to date.
            getWord();



            // Both clue boxes are disabled first. Each one is enabled again below only when the
            // start square begins a word in that direction.
            parent.textBoxAcrossClue.Enabled = false;
			parent.textBoxDownClue.Enabled = false;
			parent.textBoxAcrossClue.BackColor = Color.Empty;
			parent.textBoxDownClue.BackColor = Color.Empty;

			// The clue spinner is touched only when the puzzle has clues, and its maximum is set
			// before its value.
			if(mainForm.currentNumClues > 0)
			{
				parent.spinClueNum.Maximum = mainForm.currentNumClues;
				parent.spinClueNum.Value = squareControls[fromCol, fromRow].ClueNum;

				if(mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsAcross)
				{
					parent.textBoxAcrossClue.BackColor = Color.Empty;
					parent.textBoxAcrossClue.Enabled = true;
					parent.textBoxAcrossClue.ReadOnly = false;

				}
				if(mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsDown)
				{
					parent.textBoxDownClue.BackColor = Color.Empty;
					parent.textBoxDownClue.Enabled = true;
					parent.textBoxDownClue.ReadOnly = false;
				}

				parent.spinClueNum.Refresh();
			}


			gridIsActive = true;
			mainForm.highlightedWord = word;

		}


		/********************************************************************/
		//  eraseWord()
		/********************************************************************/
		public void eraseWord()
		{

		int j, i;
		int lastAcrossCol = -1;
		int lastDownRow = -1;


			// With no highlighted run there is nothing to erase.
			if(gridIsActive == false)
				return;

			// Get last square

			i = 0;
			for(; i < numRows; i++)
			{
				if((lastAcrossCol > - 1) && (lastDownRow > -1))
					break;

				j = 0;
				for(; j < numCols; j++)
				{
					if(squareControls[j, i].IsActive == true)
					{
						lastAcrossCol = j;
						lastDownRow = i;
					}
				}
			}



			// Squares of the highlighted run are cleared column by column. A highlighted block
			// stops the scan of the rest of that column.
			j = 0;
			for(; j < numCols; j++)
			{
	
				i = 0;
				for(; i < numRows; i++)
				{

					if(i > numRows || j > numCols)
						break;

					if(squareControls[j, i].IsActive == true)
					{

						bool eraseIt = true;


						if(squareControls[j, i].IsBlock == true)
							break;

						// let white squares above and below the word be.
						// they belong to another word.
						if(entryType == Across && i > 0 && squareControls[j, i - 1].solutionLetter != ' ')
							eraseIt = false;

						if(entryType == Across && i < numRows - 1 && squareControls[j, i + 1].solutionLetter != ' ')
							eraseIt = false;

						// In Down mode the test looks left and right instead. Any neighbour
						// holding a letter other than a space keeps this square's letter. For
						// example, in an across word whose third square has E above it, that third
						// square keeps its guess.
						if(entryType == Down && j > 0 && squareControls[j - 1, i].solutionLetter != ' ')
							eraseIt = false;

						if(entryType == Down && j < numCols - 1 && squareControls[j + 1, i].solutionLetter != ' ')
							eraseIt = false;


						if(eraseIt == true)
						{

							// Only the square controls are cleared here; theGrid's solutionLetter
							// for the square is not changed.
							squareControls[j, i].solutionLetter = ' ';
							squareControls[j, i].IsLetter = false;
							squareControls[j, i].Refresh();
						}

					}
				}
			}


			// The highlight is dropped afterwards, so a second erase needs a new selection.
			unhighlightAll();
			this.Refresh();


			gridIsActive = false;
		}




		/********************************************************************/
		//  unhighlightAll()
		/********************************************************************/
		public void unhighlightAll()
		{
		int j,i;

			j = i = 0;


			j = 0;

			

			for(; j < numCols; j++)
			{
	
				i = 0;

				for(; i < numRows; i++)
				{


					// Only squares that are still active are changed and repainted.
					if(squareControls[j, i].IsActive == true)
					{
						squareControls[j, i].IsActive = false;
						squareControls[j, i].IsChar = false;
						squareControls[j, i].Refresh();
					}

				}
			}

			gridIsActive = false;
		}



		/********************************************************/
		//  Dispose()
		/********************************************************/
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




		/********************************************************/
		//  InitializeComponent()
		/********************************************************/
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Solve));
			this.boardPanel = new System.Windows.Forms.Panel();
			this.squaresPanel = new System.Windows.Forms.Panel();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.buttonSave = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.textBoxPuzzleNum = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button1 = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.boardPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// boardPanel
			// 
			this.boardPanel.AccessibleDescription = resources.GetString("boardPanel.AccessibleDescription");
			this.boardPanel.AccessibleName = resources.GetString("boardPanel.AccessibleName");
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
			this.toolTip1.SetToolTip(this.boardPanel, resources.GetString("boardPanel.ToolTip"));
			this.boardPanel.Visible = ((bool)(resources.GetObject("boardPanel.Visible")));
			// 
			// squaresPanel
			// 
			this.squaresPanel.AccessibleDescription = resources.GetString("squaresPanel.AccessibleDescription");
			this.squaresPanel.AccessibleName = resources.GetString("squaresPanel.AccessibleName");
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
			this.toolTip1.SetToolTip(this.squaresPanel, resources.GetString("squaresPanel.ToolTip"));
			this.squaresPanel.Visible = ((bool)(resources.GetObject("squaresPanel.Visible")));
			// 
			// toolBar1
			// 
			this.toolBar1.AccessibleDescription = resources.GetString("toolBar1.AccessibleDescription");
			this.toolBar1.AccessibleName = resources.GetString("toolBar1.AccessibleName");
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
			this.toolTip1.SetToolTip(this.toolBar1, resources.GetString("toolBar1.ToolTip"));
			this.toolBar1.Visible = ((bool)(resources.GetObject("toolBar1.Visible")));
			this.toolBar1.Wrappable = ((bool)(resources.GetObject("toolBar1.Wrappable")));
			// 
			// buttonSave
			// 
			this.buttonSave.AccessibleDescription = resources.GetString("buttonSave.AccessibleDescription");
			this.buttonSave.AccessibleName = resources.GetString("buttonSave.AccessibleName");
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
			this.toolTip1.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
			this.buttonSave.Visible = ((bool)(resources.GetObject("buttonSave.Visible")));
			this.buttonSave.Click += new System.EventHandler((object sender, System.EventArgs e) => {

                bitChar bitUtil = new bitChar();
				bitUtil.savePuzzle();
				currentPuzzleName = mainForm.currentPuzzleName;
				this.Text = bitUtil.justFileName(currentPuzzleName);
				statusBar1.Text = "Saved";
            });
			// 
			// button3
			// 
			this.button3.AccessibleDescription = resources.GetString("button3.AccessibleDescription");
			this.button3.AccessibleName = resources.GetString("button3.AccessibleName");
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
			this.toolTip1.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
			this.button3.Visible = ((bool)(resources.GetObject("button3.Visible")));
			this.button3.Click += new System.EventHandler((object sender, EventArgs e) => {

				if(mainForm.numActiveDicts < 1)
				{
                    MsgText msgText = new MsgText();
                    string msg = msgText.msg0037;
                    string source = msgText.msg0002;
                    System.Windows.Forms.MessageBox.Show(msg, source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                    return;
				}

				if(gridIsActive == false)
				{
                    MsgText msgText = new MsgText();
                    string msg = msgText.msg0024;
                    string source = msgText.msg0002;
                    System.Windows.Forms.MessageBox.Show(msg, source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                    return;
				}


				// Search for it -- display results in list
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				mainForm.highlightedWord = getHighlightedWord();
				wordList.Visible = true;
				wordList.Focus();

				System.Threading.Thread newThread;
				newThread = new System.Threading.Thread(
					new System.Threading.ThreadStart(loadWordList));
				newThread.Start();

				System.Windows.Forms.Cursor.Current = Cursors.Default;
            });
			// 
			// statusBar1
			// 
			this.statusBar1.AccessibleDescription = resources.GetString("statusBar1.AccessibleDescription");
			this.statusBar1.AccessibleName = resources.GetString("statusBar1.AccessibleName");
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
			this.toolTip1.SetToolTip(this.statusBar1, resources.GetString("statusBar1.ToolTip"));
			this.statusBar1.Visible = ((bool)(resources.GetObject("statusBar1.Visible")));
			// 
			// textBoxPuzzleNum
			// 
			this.textBoxPuzzleNum.AccessibleDescription = resources.GetString("textBoxPuzzleNum.AccessibleDescription");
			this.textBoxPuzzleNum.AccessibleName = resources.GetString("textBoxPuzzleNum.AccessibleName");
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
			this.toolTip1.SetToolTip(this.textBoxPuzzleNum, resources.GetString("textBoxPuzzleNum.ToolTip"));
			this.textBoxPuzzleNum.Visible = ((bool)(resources.GetObject("textBoxPuzzleNum.Visible")));
			this.textBoxPuzzleNum.WordWrap = ((bool)(resources.GetObject("textBoxPuzzleNum.WordWrap")));
            this.textBoxPuzzleNum.MouseHover += new System.EventHandler((object sender, EventArgs e)=> {
                toolTip1.SetToolTip(this.textBoxPuzzleNum, "The puzzle number.");
            });
            // 
            // button1
            // 
            this.button1.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
			this.button1.AccessibleName = resources.GetString("button1.AccessibleName");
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
			this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = resources.GetString("saveFileDialog1.Filter");
			this.saveFileDialog1.Title = resources.GetString("saveFileDialog1.Title");
			// 
			// Solve
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBoxPuzzleNum);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.button3);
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
			this.Name = "Solve";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Click += new System.EventHandler((object sender, System.EventArgs e)=>
            {
                if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
                {
                    statusBar1.Text = cs.ToString() + " / " + cr.ToString();
                }

                if (cr == cs && cr > 0)
                {
                    if (confettiOn == false)
                    {
                        confettiOn = true;

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        string s = "\"" + msgText.msg0041 + "\"";
                        string b = msgText.msg0002;
                        DialogResult result = MessageBox.Show(s, b, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                        // ERase word save if left open
                        if (mainForm.currentPuzzleName.Substring(mainForm.currentPuzzleName.Length - 15) == "SavannaXWCsolve")
                        {
                            System.IO.File.Delete(mainForm.currentPuzzleName);
                        }

                        // Display original secret code
                        if(alphabetCode != null)
                        {
                            for (int j = 0; j < 2; j++)
                            {
                                for (int i = 0; i < 13; i++)
                                {
                                    alphabetCode.squareControls[i,j].Letter = mainForm.letterCode[i,j].Letter;
                                    alphabetCode.squareControls[i,j].Refresh();
                                }
                            }

                        }
                     }
                     // And display the key phrase, if there is one.
                     if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
                     {
                         statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
                     }
                }

                unhighlightAll();
                this.Refresh();
            });
			this.Closing += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => {

                int i, j;
                string nativeName = this.Text;

                MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                DialogResult result;
                xwdFileIO fio = new xwdFileIO();

                mainForm.Sopen = false;

                bitChar bitUtil = new bitChar();

                string savedPuzzle = bitUtil.pathNameNoExtension(currentPuzzleName);
                savedPuzzle += ".SavannaXWCsolve";
                if (File.Exists(savedPuzzle) == false) {

                    savedPuzzle = currentPuzzleName;
                }

                if (currentPuzzleName != "" && confettiOn == false && fio.puzzleUnchanged(currentPuzzleNum, savedPuzzle) == false)
                {
                    string s = msgText.msg0058;

                    nativeName = bitUtil.justFileName(currentPuzzleName);


                    string k = nativeName;
                    result = MessageBox.Show(s, k, buttons,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

                    if (result == DialogResult.Yes)
                    {

                        statusBar1.Text = "Saving Crossword...";

                        savedPuzzle = bitUtil.pathNameNoExtension(currentPuzzleName);
                        savedPuzzle += ".SavannaXWCsolve";

                        fio.writeXWord(currentPuzzleNum, savedPuzzle);
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }


				// Disable puzzle key/pw
				mainParent.menuItemKey.Enabled = false;
				mainParent.menuItemPw.Enabled = false;

				parent.spinClueNum.Value = 0;
				parent.spinClueNum.Refresh();
				parent.textBoxAcrossClue.Text = "";
				parent.textBoxAcrossWord.Text = "";
				parent.textBoxDownClue.Text = "";
				parent.textBoxDownWord.Text = "";



				solveWindowClosing = true;

				mainForm.puzzleLeft = this.Left;
				mainForm.puzzleTop = this.Top;

				
				for(j = 0; j < 9; j++)
				{
					if(mainForm.theGrid[0,0,j].PuzzleNum == mainForm.currentPuzzleNum)
					{
						mainForm.theGrid[0,0,j].PuzzleOpen = false;
						break;

					}
				}

				for(j = 0; j < 2; j++)
				{
					for(i = 0; i < 13; i++)
					{
						mainForm.letterCode[i, j].Code = " ";
						mainForm.letterCode[i, j].Letter = " ";
					}
				}



				mainForm.currentPuzzleNum = 0;
				mainForm.currentClueNum = 0;
				mainForm.currentNumClues = Board.NumOfClues = 0;
				mainForm.currentPuzzleName = "[*** Untitled]";
				mainForm.XwdNotes[currentPuzzleNum] = "";
				parent.textBoxNumClues.Text = "";
				parent.textBoxCols.Text = "";
				parent.textBoxRows.Text = "";
				parent.textBoxName.Text = "";
				parent.textBoxDesc.Text = "";
				parent.textBoxAuthor.Text = "";
				parent.List.Text = "";



				alphabetCode.Close();
				wordList.Close();
				mainForm.currentPuzzleNum = currentPuzzleNum;
				clearGridData();
				mainForm.currentPuzzleNum = 0;
				wordList.Close();
			});
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnKeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(OnKeyUp);
            this.Activated += new System.EventHandler((object sender, System.EventArgs e)=>
            {
                int i;
                if (mainForm.applyPattern)
                {
                    for (int j = 0; j < numRows; j++)
                    {
                        i = 0;
                        for (; i < numCols; i++)
                        {
                            squareControls[i, j].IsBlock = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock;
                            squareControls[i, j].Refresh();
                        }
                    }

                    mainForm.applyPattern = false;
                    this.Refresh();
                }


                i = currentPuzzleNum + 1;

                parent.Text = "Crossword Details";
                parent.Refresh();

                mainForm.currentPuzzleNum = currentPuzzleNum;
                mainForm.currentPuzzleName = currentPuzzleName;
                mainForm.currentNumCols = numCols;
                mainForm.currentNumRows = numRows;
                mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
                parent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
                parent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
                parent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
                parent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
                parent.textBoxRows.Text = mainForm.currentNumRows.ToString();
                parent.textBoxCols.Text = mainForm.currentNumCols.ToString();
                
                parent.spinClueNum.Value = 0;

                i = currentPuzzleNum + 1;

                parent.Text = "Crossword Details";

            });

			this.Leave += new System.EventHandler((object sender, System.EventArgs e) => {

				if(mainForm.mainFormClosed == true)
				{
					this.Close();
					return;
				}

                if (solveWindowClosing == true)
                    return;

                getWord();

                mainForm.currentPuzzleNum = currentPuzzleNum;
				mainForm.currentPuzzleName = currentPuzzleName;
				mainForm.currentNumCols = numCols;
				mainForm.currentNumRows = numRows;
				mainForm.currentNumClues = Board.NumOfClues;
				this.Refresh();

			});




			this.Enter += new System.EventHandler((object sender, System.EventArgs e) =>{

                mainParent.buttonPuzzleType.Text = "Puzzle Type: Word Code";


				mainForm.currentMode = mainForm.ModeXwCode;

                int i, j;

                for (j = 0; j < numRows; j++)
                {
                    for (i = 0; i < numCols; i++)
                    {
                        if (squareControls[i,j].Letter != " ")
                        {
                            int m;

                            for (int l = 0; l < 2; l++) {
                                for (m = 0; m < 13; m++)
                                {
                                    if(squareControls[i,j].Letter == mainForm.letterCode[m,l].Letter)
                                    {

                                        if(squareControls[i,j].Letter == " ")
                                        {
                                            squareControls[i, j].Code = "";
                                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code = "";
                                        }
                                        else
                                        {
                                            squareControls[i,j].Code = mainForm.letterCode[m,l].Code;
                                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code = mainForm.letterCode[m,l].Code;
                                        }

                                        squareControls[i,j].Refresh();

                                    }
                                }
                            }
                        }
                    }
                }


                mainForm.currentPuzzleNum = currentPuzzleNum;
                mainForm.currentPuzzleName = currentPuzzleName;
                mainForm.currentNumCols = numCols;
                mainForm.currentNumRows = numRows;
                mainForm.currentNumClues = Board.NumOfClues;
                parent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
                parent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
                parent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
                parent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
                parent.textBoxRows.Text = mainForm.currentNumRows.ToString();
                parent.textBoxCols.Text = mainForm.currentNumCols.ToString();
                parent.notes.Text = mainForm.XwdNotes[currentPuzzleNum];

                i = currentPuzzleNum + 1;

                parent.Text = "Crossword Details";
                parent.Refresh();

            });

			this.Deactivate += new System.EventHandler((object sender, System.EventArgs e) =>{


				if(solveWindowClosing == true)
				{
					parent.notes.Text = "";
					return;
				}

				if(mainForm.initialPuzzle == true)
				{
					mainForm.initialPuzzle = false;
					return;
				}

				if(mainForm.mainFormClosed == true)
				{
					this.Close();
					return;
				}

				this.Refresh();

				return;

            });

            this.boardPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}






		/******************************************************/
		/*      KEYBOARD PROCESSING                           */
		/******************************************************/
		protected void OnKeyPress( Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			// Handles typed characters for the highlighted run. Enter commits the run, Backspace
			// steps back and clears a square, and two digits set a square's code. Any other
			// character is stored as the guess for the cursor square, and then the cursor moves
			// on.
			int i, j;
			char c = e.KeyChar;
			// s is the key in upper case, and guesses are stored in that form.
			string s = e.KeyChar.ToString().ToUpper();


			// Typing needs a highlighted run and a cursor inside the grid.
			if(!(gridIsActive == true && mainForm.currentCol <= numCols && mainForm.currentRow <= numRows))
				return;

			if(Board.showClueNumbers == true)
				return;

			if(e.KeyChar == (char)27)
				return;

			// Enter rebuilds the words and the score through getWord, then drops the highlight.
			if(e.KeyChar == '\r')
			{
				getWord();
                unhighlightAll();
                return;
			}


			// Backspace never moves the cursor before column or row 0 in the current direction,
			// nor onto a square outside the run.
			if(e.KeyChar == (char)8)
			{
				if(entryType == Across)
				{
					mainForm.currentEntryType = true;

					if(mainForm.currentCol == 0)
					    return;

					if(!squareControls[mainForm.currentCol - 1, mainForm.currentRow].IsActive)
						return;

				}

				if(entryType == Down)
				{
					mainForm.currentEntryType = false;

					if(mainForm.currentRow == 0)
						return;
					if(!squareControls[mainForm.currentCol, mainForm.currentRow - 1].IsActive)
						return;
				}
					

                // At the last grid column the cursor stays put if its square holds a letter, so
                // that letter is cleared first. Typing there leaves the cursor on that square
                // because the column is clamped after each letter. Anywhere else the cursor steps
                // back one square.
                if(entryType == Across)
                {
                    if(mainForm.currentCol == numCols - 1)
                    {
                        if(squareControls[mainForm.currentCol, mainForm.currentRow].solutionLetter == ' ')
                        {

                            squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
                            squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                            mainForm.currentCol--;
                        }

                    }
                    else
                    {


                        squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
                        squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                        mainForm.currentCol--;
                    }
                }

                if(entryType == Down)
                {
                    mainForm.currentEntryType = false;


                    // Down mirrors this rule on the last grid row.
                    if(mainForm.currentRow == numRows - 1)
                    {
                        if(squareControls[mainForm.currentCol, mainForm.currentRow].solutionLetter == ' ')
                        {

                            squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
                            squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                            mainForm.currentRow--;
                        }

                    }
                    else
                    {
                        squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
                        squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();

                        mainForm.currentRow--;
                    }
                }

				// Clamped so the cursor indexes stay at 0 or above.
				if(mainForm.currentCol < 0)
					mainForm.currentCol = 0;
				if(mainForm.currentRow < 0)
					mainForm.currentRow = 0;

				// The square now under the cursor loses its guess on the control and is marked
				// unlettered in theGrid. The cursor mark stays on it.
				squareControls[mainForm.currentCol, mainForm.currentRow].solutionLetter = ' ';
				squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
				squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = false;
				return;
			}



			// Verify character is a digit

			if(c > 47 && c < 58)
			{

				// Digits 0 to 9 are character codes 48 to 57. The first digit is only held in
				// theWord, and the second one completes the code.
				if(theWord == "")
				{
					theWord = theWord + c;
					return;
				}

				// A leading 0 is dropped, so typing 0 then 5 gives the code "5", while 1 then 2
				// gives "12".
				if(theWord[0] == '0')
					theWord = "";


				theWord = theWord + c;

					// Codes are set only on squares with no answer letter in theGrid. On any other
					// square the typed digits are thrown away.
					if(mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Letter == ' ')
					{
						mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Code = theWord;
						squareControls[mainForm.currentCol, mainForm.currentRow].Code = theWord;
						squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();

						int k = System.Convert.ToInt32(theWord);

						// The new code is looked up in letterCode. A match sets the square's
						// answer letter, both in theGrid and on the control, to that entry's
						// letter; a code with no entry leaves the letter unchanged.
						for(j = 0; j < 2; j++)
						{
							for(i = 0; i < 13; i++)
							{
								if(mainForm.letterCode[i, j].Code == theWord)
								{
									mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Letter = mainForm.letterCode[i,j].Letter[0];
									squareControls[mainForm.currentCol, mainForm.currentRow].Letter = "";
									squareControls[mainForm.currentCol, mainForm.currentRow].Letter += mainForm.letterCode[i,j].Letter[0];
								}
							}
						}
					theWord = "";
					}
					else
					{
						theWord = "";
					}
					
				// After a code is entered, the cursor moves one square in the current direction,
				// but only if that square is part of the run.
				if(entryType == Across)
				{
					if ((mainForm.currentCol < numCols - 1) && squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsActive)
					{
					    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
					    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					    mainForm.currentCol++;
					    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
					    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					    return;
					}
				}
				else
				{
					if((mainForm.currentRow < numRows - 1) && squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsActive)
					{
					    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
					    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					    mainForm.currentRow++;

                        squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
					    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();

					    return;
					}
				}


                theWord = "";

				return;
			}



			// Any other key goes only to the cursor square, and only when that square is part of
			// the run.
			if(squareControls[mainForm.currentCol, mainForm.currentRow].IsActive == true)
			{

				string ss = "";
				c = e.KeyChar;
				ss = ss + c;
				ss.ToUpper();
				c = s[0];

				// When the prompt option is on and the square already holds a different non-space
				// guess, the player must confirm the overwrite. No leaves the square unchanged.
				if(
                    mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter &&
                    mainForm.promptOnLetterOverwrite &&
                    c != mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].solutionLetter &&
                    mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].solutionLetter != ' ')
				{

					MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    string msg = msgText.msg0064;
                    string source = msgText.msg0002;
                    DialogResult result = MessageBox.Show(msg, source, buttons, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

					if(result == DialogResult.No)
					{
                        return;
					}
				}



				// Typing a space clears the square's lettered flag.
				if(c == ' ')
				{
					squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = false;
				}
				else
				{
					squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = true;
					mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].IsLetter = true;
				}

				// The cursor mark moves on to the next square unless that square is a block. At
				// the grid edge the mark stays on the current square.
				if(entryType == Across)
				{
					if (mainForm.currentCol < numCols - 1)
					{
						if(squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsBlock == false)
						{
							squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsChar = true;
							squareControls[mainForm.currentCol + 1, mainForm.currentRow].Refresh();
						}
						squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					}
				}
				else
				{
					if (mainForm.currentRow < numRows - 1)
					{
						if(squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsBlock == false)
						{
							squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsChar = true;
							squareControls[mainForm.currentCol, mainForm.currentRow + 1].Refresh();
						}
						squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
						squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
					}
				}

    			// The guess is stored on the control, then SyncCodeLetter ties the letter to this
    			// square's code, and then theGrid receives the same guess.
    			squareControls[mainForm.currentCol, mainForm.currentRow].solutionLetter = s[0];


                SyncCodeLetter(mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].Code,
                                  s[0]);

                mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, currentPuzzleNum].solutionLetter = s[0];
			}
			else
				return;




			// currentCol or currentRow advances even onto a block. The next key then finds that
			// square inactive and is ignored.
			if(entryType == Across)
			{
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentCol++;
			}
			else
			{
				squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
				mainForm.currentRow++;
			}

			// Clamped to the last column and row, so with the cursor at the last column, typing
			// leaves it there.
			if(mainForm.currentCol > numCols - 1)
				mainForm.currentCol = numCols - 1;
			if(mainForm.currentRow > numRows - 1)
				mainForm.currentRow = numRows - 1;


            // recordWord reruns getWord, so the score and the solved check follow every letter.
            recordWord();

        }

		/// <summary>
		/// Keeps each letter assigned to at most one code in mainForm.letterCode. The typed letter
		/// is given to code, and whichever code held that letter before takes code's old letter.
		/// For example, if code 7 holds E and code 12 holds S, typing S on a square with code 7
		/// leaves 7 holding S and 12 holding E.
		/// </summary>
		public void SyncCodeLetter(string code, char letter)
		{
			int i, j;
			string tcode = "";
			string tliteral = "";
			bool codeFound = false;

			// If this code already holds the typed letter, there is nothing to do.


			for(j = 0; j < 2; j++)
			{
				if(codeFound == true)
					break;

				for(i = 0; i < 13; i++)
				{
					// tliteral keeps the letter this code held, which the swap below needs.
					if(mainForm.letterCode[i, j].Code == code)
					{
						tliteral = mainForm.letterCode[i, j].solutionLetter;

						if(tliteral[0] == letter)
							return;
				
						codeFound = true;
						break;
					}
				}
			}

			// Find the code that holds the typed letter now. A space, or a code not in the table,
			// takes no letter from another code.

			codeFound = false;
			for(j = 0; j < 2; j++)
			{
				if(codeFound == true)
					break;

				for(i = 0; i < 13; i++)
				{
					if(letter != ' ' && tliteral != "" && mainForm.letterCode[i, j].solutionLetter[0] == letter)
					{
						tcode = mainForm.letterCode[i, j].Code;
						codeFound = true;
						break;
					}
				}
			}

			// Give that code the old letter back, and give this code
			// the letter the user just typed.

			codeFound = false;
			// This pass never stops early, since codeFound stays false. All 26 entries are
			// checked, so the swap and the new assignment both happen in one sweep.
			for(j = 0; j < 2; j++)
			{
				if(codeFound == true)
					break;

				for(i = 0; i < 13; i++)
				{
					if(mainForm.letterCode[i, j].Code == tcode)
					{
						mainForm.letterCode[i, j].solutionLetter = tliteral;
					}


					if(mainForm.letterCode[i, j].Code == code)
					{
						// Resetting to empty and then appending turns the char into a
						// one-character string.
						mainForm.letterCode[i, j].solutionLetter = "";
						mainForm.letterCode[i, j].solutionLetter += letter;
					}
				}
			}





			// Check the code already set.
			if(alphabetCode != null)
				alphabetCode.updateSquareControl();

		}

        /// <summary>
        /// Only clears the highlight; OnKeyUp calls it for F8.
        /// </summary>
        public void enterWord(int EntryType)
        {
            unhighlightAll();
        }

		/// <summary>
		/// Recomputes the whole grid from the square controls: which squares start across and down
		/// words, their clue numbers, the word stored at each start square, and the scores cr and
		/// cs. Results go both to the controls and to theGrid at mainForm.currentPuzzleNum, so that
		/// global must name this window's puzzle while it runs.
		/// </summary>
		public void getWord()
		{
			int i, j;
			int clueNum = 0;
			string s = "";

			// The guesses are first put into every square with the same code, so the recount
			// below sees them.
			if(alphabetCode != null)
				alphabetCode.updateGrid();

			// Every clue flag, number and word is wiped first, so squares that no longer start a
			// word lose their old data.
			for(j = 0; j < numRows; j++)
			{
				for(i = 0; i < numCols; i++)
				{
					squareControls[i, j].ClueNum = 0;
					squareControls[i, j].IsAcross = false;
					squareControls[i, j].IsDown = false;
                    squareControls[i, j].AcrossWord = "";
                    squareControls[i, j].DownWord = "";


					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].AcrossWord = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].DownWord = "";


				}
			}
			j = 0;

			do
			{
				i = 0;

				do
				{
					// A square starts an across word when it is white, the square to its right is
					// white, and it is either in column 0 or has a block to its left. Two-square
					// runs count; a lone white square does not.
					if(i == 0)
					{
						if(
							(squareControls[i, j].IsBlock == false)
							&&
							(squareControls[i + 1, j].IsBlock == false)
						)
						{
							squareControls[i, j].IsAcross = true;
							mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross = true;
						}
					}
					else
					{
						if(i < numCols - 1 && squareControls[i - 1, j].IsBlock == true &&
							squareControls[i, j].IsBlock == false &&
							squareControls[i + 1, j].IsBlock == false)
						{
							squareControls[i, j].IsAcross = true;
							mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross = true;
						}

					}
					i++;

				}while(i < numCols);

				j++;

			}while(j < numRows);


			// Down starts use the same rule along columns.
			i = 0;

			do
			{
				j = 0;

				do
				{
					if(j == 0)
					{
						if(
							squareControls[i, j].IsBlock == false &&
							squareControls[i, j + 1].IsBlock == false
						)
						{
							squareControls[i, j].IsDown = true;
							mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown = true;
						}
					}
					else
					{
						if (j < numRows - 1 &&
							squareControls[i, j - 1].IsBlock == true && 
							squareControls[i, j].IsBlock == false &&
							squareControls[i, j + 1].IsBlock == false)
						{
							squareControls[i, j].IsDown = true;
							mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown = true;
						}

					}
					j++;

				}while(j < numRows);


				i++;

			}while(i < numCols);



			// Numbers go in reading order to every start square, and a square that starts both an
			// across and a down word gets one number. In a 3-by-3 grid with no blocks, the top row
			// gets 1, 2 and 3, and the left squares of rows two and three get 4 and 5.
			clueNum = 0;


			for(j = 0; j < numRows; j++)
			{
				for(i = 0; i < numCols; i++)
				{
					if(squareControls[i, j].IsAcross || squareControls[i, j].IsDown)
					{
						clueNum++;
						squareControls[i, j].ClueNum = clueNum;
						mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = clueNum;
					}
					else
					{
						squareControls[i, j].ClueNum = 0;
						mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = 0;
					}
				}
			}


			// Store each across word at the square where it starts.

			int savei = 0;
			int savej = 0;

			bool activeAcross = false;
			
			s = "";


			// An across word is collected from its start square while the squares hold guesses. It
			// is stored at the start square when it reaches a block, a square guessed as a space,
			// or the last column. An unguessed square ends collection without storing, which
			// leaves that start square's word empty.
			for(j = 0; j < numRows; j++)
			{
				for(i = 0; i < numCols; i++)
				{
					
					if(activeAcross == true)
					{
						if(squareControls[i, j].IsBlock == true || i == numCols)
						{

							squareControls[savei, savej].AcrossWord = s;
							mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].AcrossWord = s;

							s = "";
							activeAcross = false;
							continue;
						}

						if(squareControls[i, j].IsLetter == true)
						{

							// Has the user putting in a SPACE marked to show where words don't
							// complete?
							if(squareControls[i, j].solutionLetter == ' ')
							{

                                squareControls[savei, savej].AcrossWord = s;
                                mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].AcrossWord = s;
					


								s = "";
								activeAcross = false;
								continue;
							}

							s = s + squareControls[i, j].solutionLetter;

							if(i == numCols - 1)
							{


                                squareControls[savei, savej].AcrossWord = s;
                                mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].AcrossWord = s;

								s = "";
								activeAcross = false;
								continue;
							}
						}
						else
						{
							activeAcross = false;
						}	
					}

     

					if(squareControls[i, j].IsAcross == true && squareControls[i, j].IsLetter == true)
					{
						s = s + squareControls[i, j].solutionLetter;
						savei = i;
						savej = j;
						activeAcross = true;
					}
				}
				// Collection never carries over into the next row.
				activeAcross = false;
				s = "";
			}



			activeAcross = false;
			s = "";



			// Now get down words.

			for(i = 0; i < numCols; i++)
			{
				for(j = 0; j < numRows; j++)
				{
					
					// Down words follow the same rules along each column, with activeAcross reused
					// as the in-word flag.
					if(activeAcross == true)
					{
						if(squareControls[i, j].IsBlock == true || j == numRows)
						{


                            squareControls[savei, savej].DownWord = s;
                            mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].DownWord = s;


							s = "";
							activeAcross = false;
							continue;
						}

						if(squareControls[i, j].IsLetter == true)
						{

							// Has the user putting in a SPACE marked to show where words don't
							// complete?
							if(squareControls[i, j].solutionLetter == ' ')
							{

                                squareControls[savei, savej].DownWord = s;
                                mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].DownWord = s;

                                s = "";
								activeAcross = false;
								continue;
							}


	
							s = s + squareControls[i, j].solutionLetter;
							if(j == numRows - 1)
							{


                                squareControls[savei, savej].DownWord = s;
                                mainForm.theGrid[savei, savej, mainForm.currentPuzzleNum].DownWord = s;



								s = "";
								activeAcross = false;
								continue;
							}
						}
						else
						{
							activeAcross = false;
						}
					}

                    if (i >= numCols) break;
                    if (j >= numRows) break;


     

                    if(squareControls[i, j].IsDown == true && squareControls[i, j].IsLetter == true)
					{
						s = s + squareControls[i, j].solutionLetter;
						savei = i;
						savej = j;
						activeAcross = true;
					}

				}

				activeAcross = false;
				s = "";
			}


			// cr counts the white squares in theGrid, and cs counts squares whose answer letter is
			// set and equals the guess. With 40 white squares and 38 right guesses, the status bar
			// shows "38 / 40".
			cr = 0;
			cs = 0;
			for(j = 0; j < numRows; j++)
			{
				for(i = 0; i < numCols; i++)
				{
					if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock == false)
						cr++;
					if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Letter != ' ' &&
						mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Letter == squareControls[i,j].solutionLetter)
						cs++;
				}
			}

			// The score is hidden when the puzzle has a password.
			if(mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
			{
				statusBar1.Text = cs.ToString() + " / " + cr.ToString();
			}

			// The puzzle is solved when every white square is right and at least one white square
			// exists. The congratulation happens once, but the key is shown on every pass.
			if(cr == cs && cr > 0)
			{
				// CONGRATULATE!
				if(confettiOn == false)
				{
					confettiOn = true;

					MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MsgText msgText = new MsgText();
					string s1 = "\"" + msgText.msg0041 + "\"";
                    string s2 = msgText.msg0002;

                    DialogResult result = MessageBox.Show(s1, s2, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

					// ERase word save if left open
					if(mainForm.currentPuzzleName.Substring(mainForm.currentPuzzleName.Length - 15) == "SavannaXWCsolve")
					{
                        // Removes the in-progress save of a solved puzzle when the open name ends
                        // with the solve suffix.
                        System.IO.File.Delete(mainForm.currentPuzzleName);
					}

					// Display original secret code
					if(alphabetCode != null)
					{
						// Reveals the code by copying every answer letter from letterCode into the
						// alphabet window.
						for(j = 0; j < 2; j++)
						{
							for(i = 0; i < 13; i++)
							{
                                alphabetCode.squareControls[i, j].Letter = mainForm.letterCode[i, j].Letter;
                                alphabetCode.squareControls[i, j].Refresh();
							}
						}
					}
				}
				// And display the key phrase, if there is one.
				if(mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
				{
					statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
				}
			}


		}

        /// <summary>
        /// Close handler body: it offers to save progress, then releases this puzzle's shared
        /// state. The save target is the puzzle path with the .SavannaXWCsolve extension. If that
        /// file does not exist yet, the unchanged test compares against the puzzle file itself.
        /// </summary>
        private void CodeSolve_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int i, j;
            string nativeName = this.Text;

            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            DialogResult result;
            xwdFileIO fio = new xwdFileIO();

            mainForm.Sopen = false;

            bitChar bitUtil = new bitChar();

            string savedPuzzle = bitUtil.pathNameNoExtension(currentPuzzleName);
            savedPuzzle += ".SavannaXWCsolve";
            if (File.Exists(savedPuzzle) == false)
            {
                savedPuzzle = currentPuzzleName;
            }

            // The prompt appears only for a named puzzle that is not yet solved and differs from
            // the compared file. Yes writes the progress file, Cancel keeps the window open, and
            // No closes without saving.
            if (currentPuzzleName != "" && confettiOn == false && fio.puzzleUnchanged(currentPuzzleNum, savedPuzzle) == false)
            {
                string s = msgText.msg0058;

                nativeName = bitUtil.justFileName(currentPuzzleName);


                string k = nativeName;
                result = MessageBox.Show(s, k, buttons,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly);

                if (result == DialogResult.Yes)
                {

                    statusBar1.Text = "Saving Crossword...";

                    // The write always goes to the progress file, even when the comparison used
                    // the puzzle file.
                    savedPuzzle = bitUtil.pathNameNoExtension(currentPuzzleName);
                    savedPuzzle += ".SavannaXWCsolve";

                    fio.writeXWord(currentPuzzleNum, savedPuzzle);
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }


            // Disable puzzle key/pw
            mainParent.menuItemKey.Enabled = false;
            mainParent.menuItemPw.Enabled = false;

            parent.spinClueNum.Value = 0;
            parent.spinClueNum.Refresh();
            parent.textBoxAcrossClue.Text = "";
            parent.textBoxAcrossWord.Text = "";
            parent.textBoxDownClue.Text = "";
            parent.textBoxDownWord.Text = "";



            // From here on, Leave, Deactivate and recordWord stop touching shared state.
            solveWindowClosing = true;

            // The window position is kept in mainForm for later use.
            mainForm.puzzleLeft = this.Left;
            mainForm.puzzleTop = this.Top;


            // Marks closed the first of the nine puzzle slots whose stored number equals
            // mainForm.currentPuzzleNum.
            for (j = 0; j < 9; j++)
            {
                if (mainForm.theGrid[0, 0, j].PuzzleNum == mainForm.currentPuzzleNum)
                {
                    mainForm.theGrid[0, 0, j].PuzzleOpen = false;
                    break;

                }
            }

            // The code table is cleared to spaces, since it held this puzzle's code.
            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 13; i++)
                {
                    mainForm.letterCode[i, j].Code = " ";
                    mainForm.letterCode[i, j].Letter = " ";
                }
            }


            mainForm.currentPuzzleNum = 0;
            mainForm.currentClueNum = 0;
            mainForm.currentNumClues = Board.NumOfClues = 0;
            mainForm.currentPuzzleName = "[*** Untitled]";
            // Notes are cleared for this window's slot, not for the global slot, which was just
            // set to 0.
            mainForm.XwdNotes[currentPuzzleNum] = "";
            parent.textBoxNumClues.Text = "";
            parent.textBoxCols.Text = "";
            parent.textBoxRows.Text = "";
            parent.textBoxName.Text = "";
            parent.textBoxDesc.Text = "";
            parent.textBoxAuthor.Text = "";
            parent.List.Text = "";



            alphabetCode.Close();
            wordList.Close();
            // clearGridData indexes theGrid through mainForm.currentPuzzleNum, so the global is
            // pointed at this puzzle only while it runs and is then reset to 0.
            mainForm.currentPuzzleNum = currentPuzzleNum;
            clearGridData();
            mainForm.currentPuzzleNum = 0;
            wordList.Close();
        }


        /// <summary>
        /// Reads the highlighted run as text. Starting at the start square, it scans each row
        /// rightwards from mainFromCol and adds the guess of every active square. A run goes only
        /// right or down from its start, so this yields an across run in its own row or a down run
        /// one square per row. Empty squares give spaces.
        /// </summary>
        public string getHighlightedWord()
        {
            int j, i;

            string word = "";

            for (i = mainForm.mainFromRow; i < numRows; i++)
            {
                for (j = mainForm.mainFromCol; j < numCols; j++)
                {
                    if (squareControls[j, i].IsActive == true)
                    {

                        if (squareControls[j, i].IsBlock == true)
                            break;

                        word = word + squareControls[j, i].solutionLetter;
                    }
                }
            }
            return word;
        }

		/// <summary>
		/// Refreshes computed data after an edit. Unless the window is closing, it runs getWord,
		/// publishes this puzzle as the current one, and copies its title, author and description
		/// to the details form.
		/// </summary>
		private void recordWord()
		{
            int j, i;

			if (solveWindowClosing == true)
			{
				parent.notes.Text = "";
				return;
			}

			getWord();

			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;
			parent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			parent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			parent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			parent.List.Text = "";

			// Clue numbers are copied into theGrid once more, over the current size.
			for (j = 0; j < mainForm.currentNumRows; j++)
			{
				for (i = 0; i < mainForm.currentNumCols; i++)
				{
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = squareControls[i, j].ClueNum;
				}
			}
		}


		/// <summary>
		/// Wipes every square and the puzzle header in theGrid at mainForm.currentPuzzleNum, along
		/// with the matching controls. Callers must point that global at this window's puzzle
		/// first.
		/// </summary>
		private void clearGridData()
		{
			int i, j;

			for (j = 0; j < numRows; j++)
			{
				for (i = 0; i < numCols; i++)
				{
					squareControls[i, j].ClueNum = 0;
					squareControls[i, j].IsAcross = false;
					squareControls[i, j].IsDown = false;
					squareControls[i, j].IsLetter = false;
					squareControls[i, j].IsBlock = false;
					squareControls[i, j].AcrossWord = "";
					squareControls[i, j].DownWord = "";
					squareControls[i, j].Letter = " ";

					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = 0;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross = false;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown = false;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter = false;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock = false;
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].AcrossWord = "";
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].DownWord = "";
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].AcrossClue = "";
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].DownClue = "";
					mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Letter = ' ';
				}
			}

			// The clue count goes to zero everywhere it is kept, and the spinner is reset to
			// match.
			mainForm.currentNumClues = Board.NumOfClues = 0;
			parent.spinClueNum.Value = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = 0;
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor = "";
			mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc = "";
			parent.textBoxAuthor.Text = "";
			parent.textBoxDesc.Text = "";
			parent.textBoxName.Text = "";
			parent.List.Text = "";
			parent.spinClueNum.Refresh();
		}

		/// <summary>
		/// Leave handler body: when the main window has closed, this window closes too. Otherwise,
		/// unless closing, it rebuilds the words and republishes this puzzle's number, name and
		/// size so the shared fields describe it.
		/// </summary>
		private void CodeSolve_Leave(object sender, System.EventArgs e)
		{
			if(mainForm.mainFormClosed == true)
			{
				this.Close();
				return;
			}

			if(solveWindowClosing == true)
			    return;

            getWord();

            mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
            mainForm.currentNumRows = numRows;
            mainForm.currentNumClues = Board.NumOfClues;
            this.Refresh();

		}

		/// <summary>
		/// Click on the form outside the grid: it gives the same score, solved check and key
		/// display as a click on a block square, then clears the highlight.
		/// </summary>
		private void CodeSolve_Click(object sender, System.EventArgs e)
		{
			int i, j;

			if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password == "")
			{
				statusBar1.Text = cs.ToString() + " / " + cr.ToString();
			}

			if (cr == cs && cr > 0)
			{
				if (confettiOn == false)
				{
					confettiOn = true;

					MessageBoxButtons buttons = MessageBoxButtons.OK;
					string s = "\"" + msgText.msg0041 + "\"";
					string b = msgText.msg0002;
					MessageBox.Show(s, b, buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

					// ERase word save if left open
					if (mainForm.currentPuzzleName.Substring(mainForm.currentPuzzleName.Length - 15) == "SavannaXWCsolve")
					{
						System.IO.File.Delete(mainForm.currentPuzzleName);
					}

					// Display original secret code
					if (alphabetCode != null)
					{
						for (j = 0; j < 2; j++)
						{
							for (i = 0; i < 13; i++)
							{
								alphabetCode.squareControls[i, j].Letter = mainForm.letterCode[i, j].Letter;
								alphabetCode.squareControls[i, j].Refresh();
							}
						}
					}
				}
				// And display the key phrase, if there is one.
				if (mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key != "")
				{
					statusBar1.Text = "Puzzle Key: \"" + mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key + "\"";
				}
			}

			unhighlightAll();
			this.Refresh();
		}

		/// <summary>
		/// Activated handler body: it applies any pending block pattern, then copies this puzzle's
		/// header data into the details form and resets the clue spinner.
		/// </summary>
		private void CodeSolve_Activated(Object sender, System.EventArgs e)
		{
			int i;

			// applyPattern is a one-shot flag. The block layout is reloaded from theGrid into the
			// controls and the flag is cleared.
			if(mainForm.applyPattern)
			{
				for(int j = 0; j < numRows; j++)
				{
					for(i = 0; i < numCols; i++)
					{
                        squareControls[i, j].IsBlock = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsBlock;
                        squareControls[i, j].Refresh();
					}
				}

				mainForm.applyPattern = false;
				this.Refresh();
			}

			i = currentPuzzleNum + 1;

			parent.Text = "Crossword Details";
			parent.Refresh();

			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			// The clue count here comes from the puzzle header, while Enter and Leave take it from
			// Board.NumOfClues.
			mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
			parent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			parent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			parent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			parent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			parent.textBoxRows.Text = mainForm.currentNumRows.ToString();
			parent.textBoxCols.Text = mainForm.currentNumCols.ToString();

			parent.spinClueNum.Value = 0;

			i = currentPuzzleNum + 1;

			parent.Text = "Crossword Details";
		}

		/// <summary>
		/// Enter handler body: it marks the puzzle type as a word code, refreshes the code of each
		/// lettered square from letterCode, and republishes this puzzle's details and notes.
		/// </summary>
		private void CodeSolve_Enter(object sender, System.EventArgs e)
		{
			int i, j;

			mainParent.buttonPuzzleType.Text = "Puzzle Type: Word Code";

			mainForm.currentMode = mainForm.ModeXwCode;

			for (j = 0; j < numRows; j++)
			{
				for (i = 0; i < numCols; i++)
				{
					// For a square whose Letter is set, the code comes from the letterCode entry
					// with the same letter. The search does not stop at a match, so if two entries
					// held the same letter, the last one would supply the code.
					if (squareControls[i, j].Letter != " ")
					{
						int m;

						for (int l = 0; l < 2; l++)
						{
							for (m = 0; m < 13; m++)
							{
								if (squareControls[i, j].Letter == mainForm.letterCode[m, l].Letter)
								{
									if (squareControls[i, j].Letter == " ")
									{
										squareControls[i, j].Code = "";
										mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code = "";
									}
									else
									{
										squareControls[i, j].Code = mainForm.letterCode[m, l].Code;
										mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code = mainForm.letterCode[m, l].Code;
									}

									squareControls[i, j].Refresh();
								}
							}
						}
					}
				}
			}

			mainForm.currentPuzzleNum = currentPuzzleNum;
			mainForm.currentPuzzleName = currentPuzzleName;
			mainForm.currentNumCols = numCols;
			mainForm.currentNumRows = numRows;
			mainForm.currentNumClues = Board.NumOfClues;
			parent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
			parent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
			parent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
			parent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
			parent.textBoxRows.Text = mainForm.currentNumRows.ToString();
			parent.textBoxCols.Text = mainForm.currentNumCols.ToString();
			parent.notes.Text = mainForm.XwdNotes[currentPuzzleNum];

			i = currentPuzzleNum + 1;

			parent.Text = "Crossword Details";
			parent.Refresh();
		}

        /// <summary>
        /// Deactivate handler body: it clears the notes while closing, swallows the first
        /// deactivate while mainForm.initialPuzzle is set, closes when the main window is gone, and
        /// otherwise only repaints.
        /// </summary>
        private void CodeSolve_Deactivate(object sender, System.EventArgs e)
        {
            if (solveWindowClosing == true)
            {
                parent.notes.Text = "";
                return;
            }

            if (mainForm.initialPuzzle == true)
            {
                mainForm.initialPuzzle = false;
                return;
            }

            if (mainForm.mainFormClosed == true)
            {
                this.Close();
                return;
            }


            this.Refresh();
        }

		private void squareSelected(int Col, int Row, SquareControl square)
		{
		}

		/// <summary>
		/// Returns 1 only for Yes; No and Cancel both return 0.
		/// </summary>
		private int askUser(string s)
		{
			MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			string msg = msgText.msg0001;
			DialogResult result = MessageBox.Show(msg, s, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			if (result != DialogResult.Yes)
				return 0;

			return 1;
		}

		private void textBoxPuzzleNum_MouseHover(object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(this.textBoxPuzzleNum, "The puzzle number.");
		}

		/// <summary>
		/// Saves through bitChar, then reads the title back from mainForm.currentPuzzleName so it
		/// follows the name the save left there.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			bitChar bitUtil = new bitChar();
			bitUtil.savePuzzle();
			currentPuzzleName = mainForm.currentPuzzleName;
			this.Text = bitUtil.justFileName(currentPuzzleName);
			statusBar1.Text = "Saved";
		}

		/// <summary>
		/// Starts a dictionary search for the highlighted run. It needs at least one active
		/// dictionary and a highlighted run; if either is missing, a message says which.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if (mainForm.numActiveDicts < 1)
			{
				MsgText msgText = new MsgText();
				string msg = msgText.msg0037;
				string source = msgText.msg0002;
				MessageBox.Show(msg, source, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (gridIsActive == false)
			{
				MsgText msgText = new MsgText();
				string msg = msgText.msg0024;
				string source = msgText.msg0002;
				MessageBox.Show(msg, source, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// Search for it -- display results in list
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			mainForm.highlightedWord = getHighlightedWord();
			wordList.Visible = true;
			wordList.Focus();

			// loadWordList runs on a new thread, which hands the filling of the list back to this
			// window's thread.
			System.Threading.Thread newThread;
			newThread = new System.Threading.Thread(
				new System.Threading.ThreadStart(loadWordList));
			newThread.Start();

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		//**********************************************************
		//  OnKeyUp()  --  Allow user to use page up and page down
		//    to cycle thru clues.
		//**********************************************************/
		protected void OnKeyUp( Object sender, System.Windows.Forms.KeyEventArgs e)
		{
           
            // KeyValue 119 is F8, which ends entry of the run by clearing the highlight.
            if(e.KeyValue == 119)
            {
                if (!gridIsActive)
                    return;
                enterWord(entryType);
                unhighlightAll();
                return;
            }

			int i, j;

			// Delete (46) and Backspace (8) ask whether to erase the whole highlighted word. A
			// Backspace reaches OnKeyPress first, so it clears one square and then raises this
			// prompt.
			if(e.KeyValue == 46 || e.KeyValue == 8)
			{
				MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                string msg = msgText.msg0062;
                string source = msgText.msg0002;
                DialogResult result = MessageBox.Show(msg, source, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				if(result == DialogResult.Yes)
				{
					eraseWord();
				}
				return;
			}

			// PageUp moves to the previous clue number and highlights the first square carrying
			// it, preferring its down word. PageDown moves forward and prefers the across word.
			if(e.KeyCode == Keys.PageUp)
			{
				if(mainForm.currentClueNum > 1)
				{
					mainForm.currentClueNum--;
					for(j = 0; j < numRows; j++)
					{
						for(i = 0; i < numCols; i++)
						{
							if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum == mainForm.currentClueNum)
							{
								if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown == true)
								{
									highlightActiveSquares(i, j, Down);
									return;
								}
                                if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross == true)
                                {
                                    highlightActiveSquares(i, j, Across);
                                    return;
                                }
							}
						}
					}					
				}
			}
			else
			{
				if(e.KeyCode == Keys.PageDown)
				{
					// The upper bound is mainForm.currentNumClues, the header count, not the count
					// that getWord produced.
					if(mainForm.currentClueNum < mainForm.currentNumClues)
					{
						mainForm.currentClueNum++;
						for(j = 0; j < numRows; j++)
						{
							for(i = 0; i < numCols; i++)
							{
								if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum == mainForm.currentClueNum)
								{
                                    if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsAcross == true)
									{
										highlightActiveSquares(i, j, Across);
										return;
									}
									if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsDown == true)
									{
										highlightActiveSquares(i, j, Down);
										return;
									}
								}
							}
						}
					}
				}
			}




		}



		/// <summary>
		/// Returns the code paired with letter in letterCode. It returns a single space for a space
		/// or for a letter not in the table.
		/// </summary>
		private string findCode(string letter)
		{

			int i, j;
			string code = " ";

			if(letter == " ")
				return " ";

			for(j = 0; j < 2; j++)
			{
				for(i = 0; i < 13; i++)
				{
					if(mainForm.letterCode[i, j].Letter == letter)
					{
						code = mainForm.letterCode[i, j].Code;
						return code;
					}
				}
			}

			return code;
		}


		/// <summary>
		/// Same lookup for a char, compared with the first character of each entry's Letter.
		/// </summary>
		private string findCode(char letter)
		{

			int i, j;
			string code = " ";

			if(letter == ' ')
				return " ";

			for(j = 0; j < 2; j++)
			{
				for(i = 0; i < 13; i++)
				{
					if(mainForm.letterCode[i, j].Letter[0] == letter)
					{
						code = mainForm.letterCode[i, j].Code;
						return code;
					}
				}
			}

			return code;
		}

        /// <summary>
        /// Asks before erasing the highlighted word; only Yes erases.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            string msg = msgText.msg0062;
            string source = msgText.msg0002;
            DialogResult result = MessageBox.Show(msg, source, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            if (result == DialogResult.Yes)
            {
                eraseWord();
            }
        }

		private void LoadInWord()
		{

		}

		/// <summary>
		/// Looks for the first square, in reading order, whose stored across or down word equals
		/// word. A match at the run's start square (currentFromCol, currentFromRow) is left alone.
		/// A match anywhere else asks the player, and the method returns true only when they answer
		/// No; for example, it asks when CAT is already stored at another square.
		/// </summary>
		private bool showMatchingWordCiphersMsg(string word)
		{

			int i, j;

			int dupe = -1;

			for(j = 0; j < numRows; j++)
			{
				// Both loops stop once a match sets dupe.
				if(dupe > 0)
					break;

				for(i = 0; i < numCols; i++)
				{
					if(dupe > 0)
						break;

					if(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].AcrossWord == word || mainForm.theGrid[i, j, mainForm.currentPuzzleNum].DownWord == word)
					{
						if(i == mainForm.currentFromCol && j == mainForm.currentFromRow)
							dupe = 1;
						else
							dupe = 2;

						break;
					}

				}
			}

			// Display this message only if search word is already in grid.
			if(dupe == 2)
			{
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;

                MsgText msgText = new MsgText();
                string s1 = msgText.msg0049;
                string s2 = msgText.msg0002;

                DialogResult result = MessageBox.Show(s1, s2, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (result == DialogResult.No)
					return true;
			}

			return false;
		}


        /// <summary>
        /// Writes a chosen word into the highlighted run letter by letter, tying each letter to its
        /// square's code. The word is first cut to wordLength kept characters, then checked against
        /// the number of active squares from the run's start.
        /// </summary>
        public void enterWordIntoGrid(string word, string clue)
		{

			int i, j;
			int wordNdx = 0;
            int theWordLength = 0;
            bool firstTime = true;


			word = trimNonAlpha(word, wordLength);


			// The count scans the same rectangle as getHighlightedWord, so it counts the squares
			// of the run.
			j = mainForm.mainFromRow;
			for(; j < numRows; j++)
			{
				i = mainForm.mainFromCol;
				for(; i < numCols; i++)
				{
					if(squareControls[i, j].IsActive == true)
						theWordLength++;
				}
			}

            // A length mismatch asks first, and No leaves the grid untouched.
            if (theWordLength != word.Length)
            {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                MsgText msgText = new MsgText();
                string msg = msgText.msg0054;
                string source = msgText.msg0002;
                DialogResult result = MessageBox.Show(msg, source, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            j = mainForm.mainFromRow;
			for(; j < numRows; j++)
			{
				i = mainForm.mainFromCol;
				for(; i < numCols; i++)
				{
					if(squareControls[i, j].IsActive == true)
					{
						if(squareControls[i, j].IsBlock == true)
							break;

						// Active squares past the end of a shorter word have their guess cleared
						// to a space.
						if(wordNdx > word.Length - 1)
						{
							squareControls[i,j].solutionLetter = ' ';
						}
						else
						{
							// A square that is empty or already holds the same letter is no
							// conflict. The first conflict asks once; after a Yes, later conflicts
							// are overwritten without asking.
							if(squareControls[i, j].solutionLetter == ' ' || squareControls[i, j].solutionLetter == word[wordNdx])
							{
                                // Good to go; no conflicts
                            }
                            else
                            {
                                // A conflict has been found.  Check with the user
                                // to determine what to do.

                                if (firstTime)
                                {
                                    firstTime = false;

                                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                    MsgText msgText = new MsgText();
                                    string msg = msgText.msg0063;
                                    string source = msgText.msg0002;
                                    DialogResult result = MessageBox.Show(msg, source, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                    if (result == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                            }




							// The letter goes to the control, then into the code table, then into
							// theGrid, in the same order as when typing.
							squareControls[i,j].solutionLetter = word[wordNdx];
                            SyncCodeLetter(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code,
                                word[wordNdx]);

                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter = word[wordNdx];

                            wordNdx++;
						}


						squareControls[i, j].Refresh();
					}
				}
			}

            // getWord rebuilds the words and the score from the new letters.
            getWord();

           }



		/// <summary>
		/// Drops spaces, apostrophes, plus signs, hyphens and slashes, and keeps at most l of the
		/// remaining characters. Comma and period only break out of the switch, so they are kept:
		/// ON-LINE with l = 6 gives ONLINE, and ST. IVES with l = 7 gives ST.IVES. With l = 0 no
		/// limit applies, because the count is raised before it is tested.
		/// </summary>
		public string trimNonAlpha(string word, int l)
		{
			int i, j;
			int cntrz = 0;
			string zWord = "";


			j = word.Length;
			// An empty word returns at once.
			if(j == 0)
				return "";

			for(i = 0; i < j; i++)
			{
				switch(word[i])
				{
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
				}

                zWord = zWord + word[i];
				cntrz++;
                
				if (cntrz == l)
					break;
			}
			return zWord;
		}


		// Runs on a worker thread, which hands the filling of the word list window to this
		// window's thread.
		private void loadWordList()
		{
			// Invoke blocks this worker thread until the list has been filled on the window's own
			// thread, where its controls may be touched.
			Invoke((MethodInvoker)delegate { wordList.loadListFromArray(mainParent, this); });
        }

	}
}
