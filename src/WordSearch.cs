namespace Savanna
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>
    /// Editor window for one word-search puzzle. Cell data lives in mainForm.theGrid, indexed [col,
    /// row, puzzle], and the on-screen squares live in this window's squareControls array. Most
    /// methods read and write both. Every grid access goes through mainForm.currentPuzzleNum, so
    /// that global must name this window's puzzle before any of them runs. The Enter, Leave and
    /// Activated handlers set it again each time the window gains or loses focus.
    /// </summary>
    public class WordSearch : Form
    {
        /// <summary>
        /// Values for entryType. A plain left click sets Forward and a shift-click sets Backward;
        /// highlightActiveSquares starts a Forward highlight at East and a Backward one at West,
        /// and cycles within that group of four.
        /// </summary>
        public static int Backward = 1;
        public static int Forward = -1;
        public static int Down = 1;
        public static int Across = -1;
        private IContainer components;
        private int currentPuzzleNum;
        private mainForm myParent;
        private main mainParent;
        public Board board;
        /// <summary>
        /// highlightActiveSquares resets this to 0 and returns without highlighting or touching any
        /// global whenever it holds more than 6.
        /// </summary>
        private int entryClueNumber = 0;
        public int entryType = Forward;
        public static int Nothing = 0;
        /// <summary>
        /// Cleared by the form's KeyDown handler, which sees every key because KeyPreview is on,
        /// and by button3's KeyPress. When button3_Click finds it cleared, it only sets it back to
        /// true and returns, so the first click after a key press does no lookup.
        /// </summary>
        private bool exitOK = true;
        /// <summary>
        /// Set by getHighlightedWord when its dialog returns a word other than "" or "-". The
        /// right-click and lookup handlers then reset it and write that word straight into the grid
        /// through enterWordIntoGrid instead of opening the word list window.
        /// </summary>
        private bool wordChosen = false;
        /// <summary>
        /// Compass codes 1 to 8 run clockwise from East, and several methods depend on that order:
        /// highlightActiveSquares treats codes above 4 as backward and below 5 as forward, the
        /// lookup handlers step wordType down by one, and fillMyParent maps the same numbers to the
        /// abbreviations "E " to "NE " that buildWordList passes to addWordToBox.
        /// </summary>
        public static int East = 1;
        public static int SouthEast = 2;
        public static int South = 3;
        public static int SouthWest = 4;
        public static int West = 5;
        public static int NorthWest = 6;
        public static int North = 7;
        public static int NorthEast = 8;
        /// <summary>
        /// Start cell of the current highlight. highlightActiveSquares compares a new click with it
        /// to choose between a fresh East or West run and cycling the direction, and enterWord
        /// stores the entry at this cell.
        /// </summary>
        private int x;
        private int y;
        /// <summary>
        /// Pending entry text. OnKeyPress appends each typed letter, highlightWord and
        /// enterWordIntoGrid replace it, and eraseWord loads the removed word into it so
        /// fillMyParent can find that word's list line.
        /// </summary>
        private string word;
        public int wordLength;
        /// <summary>
        /// Direction of the current highlight as one of the compass codes, or Nothing before any
        /// highlight. enterWord and eraseWord use it to choose which of the start cell's eight
        /// slots to write or clear.
        /// </summary>
        public int wordType = Nothing;
        private int numCols;
        private int numRows;
        private int puzzleNumber;
        private string puzzleNumberText;
        private Form1 licenseForm;
        private MsgText msgText;
        public Panel boardPanel;
        public Panel squaresPanel;
        private ToolBar toolBar1;
        private Button button2;
        public Button button3;
        private Button button4;
        public StatusBar statusBar1;
        private TextBox textBoxPuzzleNum;
        private ToolTip toolTip1;
        private Button buttonSave;
        private SaveFileDialog saveFileDialog1;
        private Button button1;
        private WordListSearch myWordListSearch;
        public Panel boardPanelCols;
        public Panel squaresPanelCols;
        public Panel boardPanelRows;
        public Panel squaresPanelRows;
        private Button buttonFill;
        private Button buttonScan;
        private ScanWordList listReader;
        /// <summary>
        /// Replaced by the constructor's puzzleName argument before any method reads it.
        /// </summary>
        private string currentPuzzleName = "*.SavannaXwCode";
        /// <summary>
        /// Passed to bitChar.getBitString in button1_Click with the arguments 0 and 0x17, and the
        /// array holds 23 (0x17) bytes. The string that call returns is used only in the main
        /// window's title when the license check fails.
        /// </summary>
        private byte[] licenseBytes = new byte[] { 91, 172, 172, 172, 170, 6, 140, 126, 147, 138, 133, 137, 117, 147, 126, 147, 131, 170, 11, 124, 139, 120, 93 };
        /// <summary>
        /// True while a run of squares is lit. unhighlightAll clears it, and typing, F8, Delete and
        /// the lookup button act on the highlight only while it is true.
        /// </summary>
        public bool gridIsActive = false;
        private bitChar myBitChar = new bitChar();
        /// <summary>
        /// Set true by the closing handler so that the Deactivate event raised during teardown
        /// clears the Details notes box instead of refreshing this window.
        /// </summary>
        private bool editing = false;
        public WordSearchHelp wordSearchHelp = new WordSearchHelp();
        /// <summary>
        /// Each window's own squares, sized 33 by 33 (0x21). The constructor fills indices 0 to 31,
        /// createPuzzle reuses those controls, and buildPuzzle replaces the ones inside the grid.
        /// </summary>
        public SquareControlSearch[,] squareControls = new SquareControlSearch[0x21, 0x21];
        /// <summary>
        /// Static, so every open window shares these two header strips. createPuzzle and
        /// buildPuzzle replace them with arrays one longer than the grid, and the last slot stays
        /// empty.
        /// </summary>
        public static SquareControlSearchNums[] squareControlSearchNumsCol = new SquareControlSearchNums[0x21];
        public static SquareControlSearchNums[] squareControlSearchNumsRow = new SquareControlSearchNums[0x21];
        public static string[] recentFile = new string[9];
        private bool mirrorOn = true;
        /// <summary>
        /// puzzleNum is the zero-based slot in theGrid's third index and in mainForm.XwdNotes, and
        /// the text box shows it one-based. IsNew selects createPuzzle for a blank grid or
        /// buildPuzzle for a grid already loaded into theGrid. NumCols and NumRows set the size
        /// before clamping.
        /// </summary>
        public WordSearch(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos)
        {
            puzzleNumber = puzzleNum + 1;
            // Enabled while a word-search window is open; the closing handler disables it again.
            mainparent.menuItem44.Enabled = true;
            InitializeComponent();
            // mainForm.currentMode is shared, so the Enter handler sets it back to word-search
            // mode each time this window gains focus.
            mainForm.solveMode = false;
            mainForm.currentMode = mainForm.ModeXwSearch;
            base.Left = leftPos;
            base.Top = topPos;

            this.myParent = parent;
            this.mainParent = mainparent;
            // The closing handler restores this tab title to "Word/Clue List".
            parent.tabPageList.Text = "Word List";
            this.myParent.getWindowObject(this);
            this.myParent.listBoxScanList.Visible = true;
            this.myParent.tabControl1.SelectedIndex = 3;
            // Created hidden. The right-click and lookup handlers make it visible and have it load
            // candidates for the lit pattern.
            this.myWordListSearch = new WordListSearch(mainparent, this);
            this.myWordListSearch.Visible = false;
            // buildPuzzle and the two save handlers replace this caption with the file name.
            this.Text = "[***Untitled] - Word Search";
            this.numCols = NumCols;
            this.numRows = NumRows;
            this.currentPuzzleName = puzzleName;
            mainForm.currentPuzzleName = puzzleName;
            // Set before the loop below and before createPuzzle or buildPuzzle, because all of
            // them index theGrid through mainForm.currentPuzzleNum rather than through the field.
            mainForm.currentPuzzleNum = puzzleNum;
            currentPuzzleNum = puzzleNum;
            // Enabled for editing here. The status step at the end of highlightActiveSquares
            // disables both boxes and re-enables one only when the clicked cell carries the
            // matching IsAcross or IsDown flag.
            this.myParent.textBoxAcrossClue.Enabled = true;
            this.myParent.textBoxDownClue.Enabled = true;
            this.myParent.textBoxAcrossClue.ReadOnly = false;
            this.myParent.textBoxDownClue.ReadOnly = false;
            // Hidden until buttonScan_Click shows it; the closing handler closes it.
            this.listReader = new ScanWordList(this);
            this.listReader.Visible = false;
            // Cell [0, 0] of each puzzle slot holds the puzzle-wide fields, such as the open flag,
            // size, clue count, title and password, next to its own cell data.
            mainForm.theGrid[0, 0, puzzleNum].PuzzleNum = puzzleNum;
            mainForm.theGrid[0, 0, puzzleNum].PuzzleOpen = true;
            this.puzzleNumber = puzzleNum + 1;
            this.puzzleNumberText = this.puzzleNumber.ToString();
            this.textBoxPuzzleNum.Text = this.puzzleNumberText;
            this.editing = false;
            // The Board and the header size fields get the arguments as passed. Only this window's
            // numCols and numRows are clamped later, by createPuzzle or buildPuzzle.
            this.board = new Board(NumCols, NumRows);
            mainForm.theGrid[0, 0, puzzleNum].numCols = NumCols;
            mainForm.theGrid[0, 0, puzzleNum].numRows = NumRows;
            // Covers the full 32 by 32 (0x20) area whatever the grid size. Every square control
            // therefore exists before createPuzzle reuses the ones inside the grid, and every
            // solved flag in this puzzle's slot starts false.
            for (int i = 0; i < 0x20; i++)
            {
                for (int j = 0; j < 0x20; j++)
                {
                    squareControls[i, j] = new SquareControlSearch(i, j);
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEastSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEastSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWestSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWestSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWestSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthSolved = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEastSolved = false;
                }
            }
            // Static and shared by all windows. Each new window starts with clue numbers hidden,
            // and OnKeyPress ignores typing while they are shown.
            Board.showClueNumbers = false;
            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer set together, the form paints
            // in its own paint handler into an off-screen buffer, which cuts flicker when many
            // squares refresh in turn.
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            if (IsNew)
            {
                createPuzzle();
            }
            else
            {
                buildPuzzle();
            }
            // Added only now: adding an MDI child deactivates the Details window, which writes its
            // boxes back to theGrid, and they hold this puzzle's title fields only after the load.
            if (mainForm.showWordSearchHelp)
            {
                wordSearchHelp.MdiParent = mainparent;
                wordSearchHelp.Show();
            }
            this.myWordListSearch.MdiParent = mainparent;
            this.listReader.MdiParent = mainParent;
            // Activating raises the Activated event, and its handler CopyWordSearchButton1_Click
            // publishes this window's puzzle number, name and size to mainForm's globals.
            base.Activate();
        }

        /// <summary>
        /// Prepares a blank grid. It clamps the size, empties every cell's eight word and length
        /// slots, resets the 26 letterCode entries, sizes the window and panels, builds the row and
        /// column number strips and places the square controls made by the constructor.
        /// loadCommonFunction runs last to clear the remaining per-cell and puzzle-wide fields.
        /// </summary>
        public void createPuzzle()
        {
            int i;
            int j;
            // A size below mainForm.minCols or minRows is raised to the minimum, and a size above
            // maxCols or maxRows is lowered to the maximum. Every loop and size calculation below
            // uses the clamped values.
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
            for (j = 0; j < this.numRows; j++)
            {
                for (i = 0; i < this.numCols; i++)
                {
                    // Writes go through the global, which the constructor has already set to this
                    // puzzle.
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter = false;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Letter = ' ';
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast = "";
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth = 0;
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast = 0;
                }
            }
            // letterCode is 13 by 2, so this blanks 26 letter and solution-letter pairs.
            // button_WordSearchEnter looks up square letters in the same table.
            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 0xd; i++)
                {
                    mainForm.letterCode[i, j].Letter = " ";
                    mainForm.letterCode[i, j].solutionLetter = " ";
                }
            }
            // Board.NumOfClues is static, so this zeroes the count shared with other open windows
            // as well.
            Board.NumOfClues = 0;
            mainForm.currentNumClues = 0;
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
            // Width is the column count times mainForm.boxSize plus 95 (0x5f), with 50 more below
            // 12 columns and another 60 below 11. A 10-column grid gets 10 × boxSize + 205, an
            // 11-column grid 11 × boxSize + 145, and 12 or more columns get only the 95. Height is
            // the row count times boxSize plus 195 (0xc3).
            int num4 = (this.numCols * mainForm.boxSize) + 0x5f;
            if (this.numCols < 12)
            {
                num4 += 50;
            }
            if (this.numCols < 11)
            {
                num4 += 60;
            }
            // The closing, erase and overwrite prompts read their text from this object. Only
            // createPuzzle and buildPuzzle create it, so one of them must run before those
            // handlers.
            this.msgText = new MsgText();
            base.Width = num4;
            base.Height = (this.numRows * mainForm.boxSize) + 0xc3;
            // Each outer board panel is 20 pixels larger than its grid and each inner squares
            // panel 4 larger. The column strip is one box tall and the row strip one box wide.
            this.boardPanelCols.Width = (this.numCols * mainForm.boxSize) + 20;
            this.boardPanelCols.Height = mainForm.boxSize + 20;
            this.squaresPanelCols.Width = (this.numCols * mainForm.boxSize) + 4;
            this.squaresPanelCols.Height = mainForm.boxSize + 4;
            this.boardPanelRows.Width = mainForm.boxSize + 20;
            this.boardPanelRows.Height = (this.numRows * mainForm.boxSize) + 20;
            this.squaresPanelRows.Width = mainForm.boxSize + 4;
            this.squaresPanelRows.Height = (this.numRows * mainForm.boxSize) + 4;
            this.boardPanel.Width = (this.numCols * mainForm.boxSize) + 20;
            this.boardPanel.Height = (this.numRows * mainForm.boxSize) + 20;
            this.squaresPanel.Width = (this.numCols * mainForm.boxSize) + 4;
            this.squaresPanel.Height = (this.numRows * mainForm.boxSize) + 4;
            // Header cells sit at their index times their own width and are labeled one-based, so
            // column index 0 shows "1" and index 9 shows "10".
            squareControlSearchNumsCol = new SquareControlSearchNums[this.numCols + 1];
            int num5 = 1;
            for (i = 0; i < this.numCols; i++)
            {
                squareControlSearchNumsCol[i] = new SquareControlSearchNums(i);
                squareControlSearchNumsCol[i].Left = i * squareControlSearchNumsCol[i].Width;
                this.squaresPanelCols.Controls.Add(squareControlSearchNumsCol[i]);
                squareControlSearchNumsCol[i].Number = num5.ToString();
                num5++;
            }
            squareControlSearchNumsRow = new SquareControlSearchNums[this.numRows + 1];
            num5 = 1;
            for (i = 0; i < this.numRows; i++)
            {
                squareControlSearchNumsRow[i] = new SquareControlSearchNums(i);
                squareControlSearchNumsRow[i].Top = i * squareControlSearchNumsRow[i].Height;
                this.squaresPanelRows.Controls.Add(squareControlSearchNumsRow[i]);
                squareControlSearchNumsRow[i].Number = num5.ToString();
                num5++;
            }
            // Each square sits at its index times its own size inside squaresPanel. MouseDown is
            // attached here, and the handler finds the cell from the sender's Col and Row.
            for (i = 0; i < this.numCols; i++)
            {
                for (j = 0; j < this.numRows; j++)
                {
                    squareControls[i, j].Left = i * squareControls[i, j].Width;
                    squareControls[i, j].Top = j * squareControls[i, j].Height;
                    this.squaresPanel.Controls.Add(squareControls[i, j]);
                    squareControls[i, j].MouseDown += new MouseEventHandler(this.WordSearch_MouseDown);
                    squareControls[i, j].Code = " ";
                    squareControls[i, j].Letter = " ";
                }
            }
            // Also resets each square's Letter to a single space, the blank value that buttonFill
            // and enterWordIntoGrid test for.
            this.loadCommonFunction();
        }

        /// <summary>
        /// Gives every blank cell a random capital letter in both theGrid and its square; cells
        /// that already hold a letter keep it.
        /// </summary>
        private void buttonFill_Click(object sender, EventArgs e)
        {
            statusBar1.Text = "";
            int num = 0;
            // random.Next(0x41, 91) returns 65 to 90, the codes of 'A' to 'Z', because the upper
            // bound is exclusive. All 1000 (0x3e8) values are drawn before the fill starts.
            int[] numArray = new int[0x3e8];
            char ch = 'A';
            int num5 = 0;
            // Runs first so that every stored entry is written into theGrid and the squares before
            // blanks are detected. This keeps the filler off placed words.
            updateGrid();
            System.Random random = new System.Random();
            do
            {
                numArray[num5] = random.Next(0x41, 91);
                num5++;
            }
            while (num5 < 0x3e8);
            num5 = 0;
            // Cells are visited row by row, and each blank cell takes the next precomputed value.
            // A cell counts as blank when either its square shows a space or theGrid holds a
            // space.
            for (num = 0; num < this.numRows; num++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if ((squareControls[i, num].Letter == " ") || (mainForm.theGrid[i, num, mainForm.currentPuzzleNum].Letter == ' '))
                    {
                        ch = (char)numArray[num5];
                        mainForm.theGrid[i, num, mainForm.currentPuzzleNum].Letter = ch;
                        // Cleared and then appended to, so the square's Letter holds exactly the
                        // one new character.
                        squareControls[i, num].Letter = "";
                        SquareControlSearch search = squareControls[i, num];
                        search.Letter = search.Letter + ch;
                        squareControls[i, num].Refresh();
                        num5++;
                    }
                }
            }
        }

        /// <summary>
        /// Saves through bitChar.savePuzzle and enables the key and password menu items. It then
        /// takes the window title from mainForm.currentPuzzleName as that global stands after the
        /// save, and shows "Saved" in the status bar.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            bitChar c = new bitChar();
            c.savePuzzle();
            this.mainParent.menuItemKey.Enabled = true;
            this.mainParent.menuItemPw.Enabled = true;
            this.currentPuzzleName = mainForm.currentPuzzleName;
            this.Text = c.justFileName(this.currentPuzzleName);
            this.statusBar1.Text = "Saved";
        }

        /// <summary>
        /// Same as buttonSave_Click, but mainForm.saveAs is set first and no "Saved" text is shown.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            mainForm.saveAs = true;
            bitChar c = new bitChar();
            c.savePuzzle();
            this.mainParent.menuItemKey.Enabled = true;
            this.mainParent.menuItemPw.Enabled = true;
            this.currentPuzzleName = mainForm.currentPuzzleName;
            this.Text = c.justFileName(this.currentPuzzleName);
        }

        /// <summary>
        /// Rebuilds the window from a puzzle already in theGrid. It clamps the size, takes the clue
        /// count from the header cell and sizes the window like createPuzzle. It then creates fresh
        /// square controls for the grid area and copies each cell's clue number, letter flag, code,
        /// letter and eight entry lengths into them. Finally it rebuilds the word list and fills
        /// the Details boxes.
        /// </summary>
        public void buildPuzzle()
        {
            int i;
            int j;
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
            // Read from header cell [0, 0]. buildWordList below recomputes the count from the
            // start cells and writes it back.
            Board.NumOfClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
            mainForm.currentNumClues = Board.NumOfClues;
            int num3 = (this.numCols * mainForm.boxSize) + 0x5f;
            if (this.numCols < 12)
            {
                num3 += 50;
            }
            if (this.numCols < 11)
            {
                num3 += 60;
            }
            this.msgText = new MsgText();
            base.Width = num3;
            base.Height = (this.numRows * mainForm.boxSize) + 0xc3;
            this.boardPanel.Width = (this.numCols * mainForm.boxSize) + 20;
            this.boardPanel.Height = (this.numRows * mainForm.boxSize) + 20;
            this.squaresPanel.Width = (this.numCols * mainForm.boxSize) + 4;
            this.squaresPanel.Height = (this.numRows * mainForm.boxSize) + 4;
            this.boardPanelCols.Width = (this.numCols * mainForm.boxSize) + 20;
            this.boardPanelCols.Height = mainForm.boxSize + 20;
            this.squaresPanelCols.Width = (this.numCols * mainForm.boxSize) + 4;
            this.squaresPanelCols.Height = mainForm.boxSize + 4;
            this.boardPanelRows.Width = mainForm.boxSize + 20;
            this.boardPanelRows.Height = (this.numRows * mainForm.boxSize) + 20;
            this.squaresPanelRows.Width = mainForm.boxSize + 4;
            this.squaresPanelRows.Height = (this.numRows * mainForm.boxSize) + 4;
            this.boardPanel.Width = (this.numCols * mainForm.boxSize) + 20;
            this.boardPanel.Height = (this.numRows * mainForm.boxSize) + 20;
            this.squaresPanel.Width = (this.numCols * mainForm.boxSize) + 4;
            this.squaresPanel.Height = (this.numRows * mainForm.boxSize) + 4;
            squareControlSearchNumsCol = new SquareControlSearchNums[this.numCols + 1];
            int num4 = 1;
            for (i = 0; i < this.numCols; i++)
            {
                squareControlSearchNumsCol[i] = new SquareControlSearchNums(i);
                squareControlSearchNumsCol[i].Left = i * squareControlSearchNumsCol[i].Width;
                this.squaresPanelCols.Controls.Add(squareControlSearchNumsCol[i]);
                squareControlSearchNumsCol[i].Number = num4.ToString();
                num4++;
            }
            squareControlSearchNumsRow = new SquareControlSearchNums[this.numRows + 1];
            num4 = 1;
            for (i = 0; i < this.numRows; i++)
            {
                squareControlSearchNumsRow[i] = new SquareControlSearchNums(i);
                squareControlSearchNumsRow[i].Top = i * squareControlSearchNumsRow[i].Height;
                this.squaresPanelRows.Controls.Add(squareControlSearchNumsRow[i]);
                squareControlSearchNumsRow[i].Number = num4.ToString();
                num4++;
            }
            for (i = 0; i < this.numCols; i++)
            {
                for (j = 0; j < this.numRows; j++)
                {
                    // Replaces the constructor's control at this index, so each square inside the
                    // grid is a new object with only this one MouseDown subscription.
                    squareControls[i, j] = new SquareControlSearch(i, j);
                    squareControls[i, j].Left = i * squareControls[i, j].Width;
                    squareControls[i, j].Top = j * squareControls[i, j].Height;
                    this.squaresPanel.Controls.Add(squareControls[i, j]);
                    squareControls[i, j].MouseDown += new MouseEventHandler(this.WordSearch_MouseDown);
                    squareControls[i, j].ClueNum = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum;
                    squareControls[i, j].IsActive = false;
                    squareControls[i, j].IsChar = false;
                    squareControls[i, j].IsLetter = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter;
                    squareControls[i, j].Code = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code;
                    // Letter is a string and theGrid holds a char, so the char is appended to an
                    // empty string to copy it.
                    squareControls[i, j].Letter = "";
                    squareControls[i, j].Letter = squareControls[i, j].Letter + mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Letter;
                    // solutionLetter is cleared for every cell of the grid area on load.
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter = ' ';
                    squareControls[i, j].ForwardEast = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast;
                    squareControls[i, j].ForwardSouthEast = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast;
                    squareControls[i, j].ForwardSouth = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth;
                    squareControls[i, j].ForwardSouthWest = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest;
                    squareControls[i, j].BackwardWest = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest;
                    squareControls[i, j].BackwardNorthWest = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest;
                    squareControls[i, j].BackwardNorth = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth;
                    squareControls[i, j].BackwardNorthEast = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast;
                }
            }
            // justFileName turns the stored path into the window caption.
            this.Text = this.myBitChar.justFileName(this.currentPuzzleName);
            this.buildWordList();
            this.myParent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
            this.myParent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
            this.myParent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
            // The rows and columns shown come from mainForm.currentNumRows and currentNumCols,
            // which the Enter and Leave handlers and the Activated handler copy from this window.
            this.myParent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
            this.myParent.textBoxRows.Text = mainForm.currentNumRows.ToString();
            this.myParent.textBoxCols.Text = mainForm.currentNumCols.ToString();
            this.myParent.notes.Text = mainForm.XwdNotes[currentPuzzleNum];
        }

        /// <summary>
        /// Rebuilds the parent's listBoxScanList from theGrid. Every cell with a ClueNum above 0 is
        /// a start cell, and each of its eight direction slots with a stored length adds one line
        /// through addWordToBox, in the order E, SE, S, SW, W, NW, N, NE. The start-cell count
        /// becomes the puzzle's clue count, and updateMyParent then rebuilds the text list and
        /// clears the highlight.
        /// </summary>
        public void buildWordList()
        {
            int val = 0;
            int num2 = 0;
            // Cleared first, so addWordToBox's duplicate check only sees lines added during this
            // pass.
            this.myParent.listBoxScanList.Items.Clear();
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum > 0)
                    {
                        // Counts start cells, not words: a cell holding both an East and a South
                        // word adds 1 here but two lines to the list.
                        val++;
                        // A slot is listed only when its length is above 0, and updateGrid zeroes
                        // the length of any slot whose word is empty.
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast;
                            if (this.addWordToBox(this.word, i, j, "E "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast;
                            if (this.addWordToBox(this.word, i, j, "SE "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth;
                            if (this.addWordToBox(this.word, i, j, "S "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest;
                            if (this.addWordToBox(this.word, i, j, "SW "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest;
                            if (this.addWordToBox(this.word, i, j, "W "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest;
                            if (this.addWordToBox(this.word, i, j, "NW "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth;
                            if (this.addWordToBox(this.word, i, j, "N "))
                            {
                                num2++;
                            }
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast > 0)
                        {
                            this.word = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast;
                            if (this.addWordToBox(this.word, i, j, "NE "))
                            {
                                num2++;
                            }
                        }
                    }
                }
            }
            mainForm.currentNumClues = val;
            mainForm.theGrid[0, 0, this.currentPuzzleNum].numOfClues = val;
            // The status text reads "1 entry" for one start cell and, for example, "3 entries" for
            // three.
            string format = "ies";
            if (val == 1)
            {
                format = "y";
            }
            this.myParent.statusBar1.Text = val.ToString() + " entr" + format;
            this.updateMyParent();
            this.gridIsActive = false;
            this.unhighlightAll();
            base.Refresh();
        }

        /// <summary>
        /// Lights at most searchWord.Length squares from (fromCol, fromRow) in the given compass
        /// direction, clearing any earlier highlight, and records the start cell, direction and
        /// word. Runs stop at the grid edge: East with a 4-letter word from column 8 of a 10-column
        /// grid lights only columns 8 and 9. An empty word sets wordType without touching the
        /// squares.
        /// </summary>
        public void highlightWord(string searchWord, int fromCol, int fromRow, int compassPoint)
        {
            int col;
            int row;
            int count;
            int length = 0;
            // Set before the early return, so a compassPoint of 0 records the start cell and still
            // counts as an active highlight for the key and commit handlers.
            this.gridIsActive = true;
            length = searchWord.Length;
            this.x = fromCol;
            this.y = fromRow;
            if (compassPoint == 0)
            {
                return;
            }
            // The nested loops only find the start cell. A start cell outside the grid matches
            // nothing, so nothing is lit.
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if ((i == fromCol) && (j == fromRow))
                    {
                        if (compassPoint == East)
                        {
                            this.wordType = East;
                            if (length > 0)
                            {
                                count = 0;
                                row = j;
                                this.unhighlightAll();
                                // Each branch clears the earlier highlight only when the word is
                                // non-empty. It then walks from the start cell until it has lit as
                                // many squares as the word has characters.
                                for (col = i; col < this.numCols; col++)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == SouthEast)
                        {
                            this.wordType = SouthEast;
                            if (length > 0)
                            {
                                count = 0;
                                col = i;
                                this.unhighlightAll();
                                for (row = j; row < this.numRows; row++)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                    col++;
                                }
                            }
                        }
                        if (compassPoint == South)
                        {
                            this.wordType = South;
                            if (length > 0)
                            {
                                count = 0;
                                col = i;
                                this.unhighlightAll();
                                for (row = j; row < this.numRows; row++)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == SouthWest)
                        {
                            this.wordType = SouthWest;
                            if (length > 0)
                            {
                                count = 0;
                                col = i;
                                this.unhighlightAll();
                                // SouthWest moves down a row and left a column per square and
                                // stops once the column would pass 0, so from column 1 at most two
                                // squares light.
                                for (row = j; row < this.numRows; row++)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                    col--;
                                    if (col < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == West)
                        {
                            this.wordType = West;
                            if (length > 0)
                            {
                                row = j;
                                this.unhighlightAll();
                                count = 0;
                                // West and North walk toward index 0 and stop at the grid's first
                                // column or row.
                                for (col = i; col >= 0; col--)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == NorthWest)
                        {
                            this.wordType = NorthWest;
                            if (length > 0)
                            {
                                count = 0;
                                col = i;
                                this.unhighlightAll();
                                for (row = j; row >= 0; row--)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                    col--;
                                    if (col < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == North)
                        {
                            this.wordType = North;
                            if (length > 0)
                            {
                                col = i;
                                this.unhighlightAll();
                                count = 0;
                                for (row = j; row >= 0; row--)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (compassPoint == NorthEast)
                        {
                            this.wordType = NorthEast;
                            if (length > 0)
                            {
                                col = i;
                                this.unhighlightAll();
                                count = 0;
                                // NorthEast moves up and right and stops at the last column or the
                                // top row, whichever comes first.
                                for (row = j; row >= 0; row--)
                                {
                                    squareControls[col, row].IsActive = true;
                                    squareControls[col, row].Refresh();
                                    count++;
                                    if (count == length)
                                    {
                                        break;
                                    }
                                    col++;
                                    if (col >= this.numCols)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Stored after the loops, so a later enterWord commits this word.
            this.word = searchWord;
            this.gridIsActive = true;
        }

        /// <summary>
        /// Redraws every stored entry into both the squares and theGrid. For each cell and each of
        /// its eight slots, an empty stored word zeroes the slot's length. Otherwise the word, with
        /// spaces, apostrophes, plus signs, hyphens and slashes removed, is written along its
        /// direction from the start cell. Writing stops at the stored length, at the grid edge or
        /// when the letters run out, and in the last case the stored length is cut to the number of
        /// letters written. Later entries overwrite earlier ones where they cross.
        /// </summary>
        public void updateGrid()
        {
            int col;
            int row;
            int count;
            int length = 0;
            string entry = "";
            string letters = "";
            this.gridIsActive = true;
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    // The same block follows for each of the eight directions and differs only in
                    // the step. East adds a column, SouthEast a row and a column, South a row,
                    // SouthWest a row while subtracting a column, and the backward four mirror
                    // them.
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast == "")
                    {
                        // A slot with an empty word loses its length here, so buildWordList and
                        // updateMyParent stop listing it.
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        count = 0;
                        row = j;
                        // Pauses 100 ms on the window's thread before each stored entry. A puzzle
                        // with 12 entries takes at least 1.2 s to redraw, and the window does not
                        // respond meanwhile.
                        Thread.Sleep(100);
                        // Only the run being written is lit at any one time; the unhighlightAll
                        // after the loops clears the last one.
                        this.unhighlightAll();
                        for (col = i; col < this.numCols; col++)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            // Reached when the stored length exceeds the trimmed letters. With
                            // length 5 and word "AB-CD", the letters are "ABCD": after four
                            // squares count is 4, the fifth square is lit and blanked, and the
                            // slot's length becomes 4.
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        count = 0;
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        for (row = j; row < this.numRows; row++)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                            col++;
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        count = 0;
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        for (row = j; row < this.numRows; row++)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        count = 0;
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        for (row = j; row < this.numRows; row++)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                            // SouthWest and NorthWest also stop when the column passes 0, and
                            // NorthEast when it reaches numCols, besides the row bound in the
                            // loop.
                            col--;
                            if (col < 0)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        row = j;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        count = 0;
                        for (col = i; col >= 0; col--)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        count = 0;
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        for (row = j; row >= 0; row--)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                            col--;
                            if (col < 0)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        count = 0;
                        for (row = j; row >= 0; row--)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                        }
                    }
                    length = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast;
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast == "")
                    {
                        mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast = length = 0;
                    }
                    if (length > 0)
                    {
                        entry = mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast;
                        letters = this.trimNonAlpha(entry, entry.Length);
                        col = i;
                        Thread.Sleep(100);
                        this.unhighlightAll();
                        count = 0;
                        for (row = j; row >= 0; row--)
                        {
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Letter = "";
                            if (count >= letters.Length)
                            {
                                mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast = count;
                                break;
                            }
                            squareControls[col, row].Letter = squareControls[col, row].Letter + letters[count];
                            mainForm.theGrid[col, row, mainForm.currentPuzzleNum].Letter = letters[count];
                            squareControls[col, row].Refresh();
                            count++;
                            if (count == length)
                            {
                                break;
                            }
                            col++;
                            if (col >= this.numCols)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            this.unhighlightAll();
        }

        /// <summary>
        /// Lights a run from the clicked cell and tracks the direction for later typing and
        /// commits. A click on a new start cell, or one made with nothing lit, draws East for
        /// Forward or West for Backward. A repeat click on the same start cell draws the direction
        /// after the current wordType, cycling East, SouthEast, South, SouthWest for Forward and
        /// West, NorthWest, North, NorthEast for Backward. Each run stops at the length stored in
        /// that slot, at the length argument when it is above 0, or otherwise at the grid edge.
        /// </summary>
        public void highlightActiveSquares(int fromCol, int fromRow, int EntryType, int length)
        {
            int col = fromCol;
            int row = fromRow;
            int count;
            int savedLength = 0;
            this.word = "";
            // Any value above 6 makes the call reset it to 0 and return before any global is
            // updated.
            if (this.entryClueNumber > 6)
            {
                this.entryClueNumber = 0;
                return;
            }
            this.entryType = EntryType;
            // currentCol and currentRow move as letters are typed. currentFromCol and
            // currentFromRow keep the start cell for the lookup handlers and checkDuplicate.
            mainForm.currentCol = mainForm.mainFromCol = fromCol;
            mainForm.currentRow = mainForm.mainFromRow = fromRow;
            // Taken from the square control, whose ClueNum buildPuzzle copies from theGrid and
            // loadCommonFunction zeroes.
            mainForm.currentClueNum = squareControls[fromCol, fromRow].ClueNum;
            mainForm.currentFromCol = fromCol;
            mainForm.currentFromRow = fromRow;
            if (this.entryType == Forward)
            {
                // A new start cell, or nothing lit, begins with East. A repeat click on the lit
                // start cell falls through to the cycling branch below.
                if (!this.gridIsActive || (this.gridIsActive && ((fromCol != this.x) || (fromRow != this.y))))
                {
                    // currentEntryType true marks a forward entry for getHighlightedWord,
                    // enterWordIntoGrid and eraseWord.
                    mainForm.currentEntryType = true;
                    this.wordType = East;
                    this.unhighlightAll();
                    // In the last column only the clicked square lights and wordType becomes
                    // SouthEast. The next click on this cell then takes the SouthEast branch and
                    // draws South, skipping the diagonal that has no room.
                    if (fromCol == this.numCols - 1)
                    {
                        squareControls[fromCol, fromRow].IsActive = true;
                        squareControls[fromCol, fromRow].IsChar = true;
                        squareControls[fromCol, fromRow].Refresh();
                        this.wordType++;
                        if (this.wordType == SouthWest)
                        {
                            this.wordType = East;
                        }
                        this.gridIsActive = true;
                        this.x = fromCol;
                        this.y = fromRow;
                        return;
                    }
                    row = fromRow;
                    // The run length comes from the cell's stored East length when there is one.
                    // With none and a length argument of 0 it runs to the edge, so from column 3
                    // of a 10-column grid it lights columns 3 to 9.
                    savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ForwardEast;
                    count = 0;
                    for (col = fromCol; col < this.numCols; col++)
                    {
                        if (col == fromCol)
                        {
                            // IsChar marks the typing cursor, which starts on the clicked square.
                            squareControls[col, row].IsChar = true;
                        }
                        if (row == this.numRows)
                        {
                            break;
                        }
                        squareControls[col, row].IsActive = true;
                        squareControls[col, row].Refresh();
                        count++;
                        // Either limit ends the run, so with a stored length of 5 and a length
                        // argument of 3 only 3 squares light.
                        if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                        {
                            break;
                        }
                    }
                    this.gridIsActive = true;
                    this.x = fromCol;
                    this.y = fromRow;
                    return;
                }
                // Each branch below is named by the current direction, draws the next one, and
                // records that next direction in wordType.
                if (this.gridIsActive && (fromCol == this.x) && (fromRow == this.y))
                {
                    if (this.wordType == East)
                    {
                        // East in the last column only switches to SouthEast without drawing,
                        // leaving the lit square as it is. On the bottom row the direction stays
                        // East, so repeated clicks there change nothing.
                        if (fromCol == this.numCols - 1)
                        {
                            this.wordType = SouthEast;
                            this.x = fromCol;
                            this.y = fromRow;
                            return;
                        }
                        if (fromRow == this.numRows - 1)
                        {
                            this.x = fromCol;
                            this.y = fromRow;
                            return;
                        }
                        this.unhighlightAll();
                        // SouthEast draws one column to the right per row and stops after the last
                        // row or column.
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ForwardSouthEast;
                        col = fromCol;
                        this.wordType = SouthEast;
                        count = 0;
                        for (row = fromRow; row < this.numRows; row++)
                        {
                            if (col == fromCol)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            if (col == this.numCols)
                            {
                                break;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                            col++;
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    if (this.wordType == SouthEast)
                    {
                        // On the bottom row there is no room below, so only the direction advances
                        // to South, without drawing.
                        if (fromRow == this.numRows - 1)
                        {
                            this.wordType = South;
                            this.x = fromCol;
                            this.y = fromRow;
                            this.gridIsActive = true;
                            return;
                        }
                        col = fromCol;
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ForwardSouth;
                        this.unhighlightAll();
                        this.wordType = South;
                        count = 0;
                        for (row = fromRow; row < this.numRows; row++)
                        {
                            if (row == fromRow)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            if (col == this.numCols)
                            {
                                break;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    if (this.wordType == South)
                    {
                        if (fromRow == this.numRows - 1)
                        {
                            this.wordType = SouthWest;
                            this.x = fromCol;
                            this.y = fromRow;
                            this.gridIsActive = true;
                            return;
                        }
                        col = fromCol;
                        // SouthWest moves one column left per row and stops once the column passes
                        // 0.
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ForwardSouthWest;
                        this.unhighlightAll();
                        this.wordType = SouthWest;
                        count = 0;
                        for (row = fromRow; row < this.numRows; row++)
                        {
                            if (row == fromRow)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            if (col == this.numCols)
                            {
                                break;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                            col--;
                            if (col < 0)
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    // Codes above 4 are backward directions left by an earlier shift-click on this
                    // cell. A plain click there restarts the forward cycle at East.
                    if ((this.wordType == SouthWest) || (this.wordType > 4))
                    {
                        this.unhighlightAll();
                        row = fromRow;
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].ForwardEast;
                        this.wordType = East;
                        count = 0;
                        for (col = fromCol; col < this.numCols; col++)
                        {
                            if (col == fromCol)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            if (row == this.numRows)
                            {
                                break;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                }
            }
            else
            {
                // The backward side mirrors the forward one: it starts at West and steps through
                // NorthWest, North and NorthEast.
                if (!this.gridIsActive || (this.gridIsActive && ((fromCol != this.x) || (fromRow != this.y))))
                {
                    mainForm.currentEntryType = false;
                    this.wordType = West;
                    this.unhighlightAll();
                    // In the first column only the clicked square lights and wordType becomes
                    // NorthWest, so the next click on this cell draws North.
                    if (fromCol == 0)
                    {
                        squareControls[fromCol, fromRow].IsActive = true;
                        squareControls[fromCol, fromRow].IsChar = true;
                        squareControls[fromCol, fromRow].Refresh();
                        this.gridIsActive = true;
                        this.wordType++;
                        if (this.wordType == NorthEast)
                        {
                            this.wordType = West;
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        return;
                    }
                    row = fromRow;
                    savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].BackwardWest;
                    count = 0;
                    // West runs from the clicked column down to column 0 unless a stored or given
                    // length ends it first.
                    for (col = fromCol; col >= 0; col--)
                    {
                        if (col == fromCol)
                        {
                            squareControls[col, row].IsChar = true;
                        }
                        squareControls[col, row].IsActive = true;
                        squareControls[col, row].Refresh();
                        count++;
                        if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                        {
                            break;
                        }
                    }
                    this.gridIsActive = true;
                    this.x = fromCol;
                    this.y = fromRow;
                    return;
                }
                if (this.gridIsActive && (fromCol == this.x) && (fromRow == this.y))
                {
                    if (this.wordType == West)
                    {
                        // In the first column or the top row, the direction moves to NorthWest
                        // without drawing.
                        if (fromCol == 0)
                        {
                            this.wordType = NorthWest;
                            this.x = fromCol;
                            this.y = fromRow;
                            return;
                        }
                        if (fromRow == 0)
                        {
                            this.wordType = NorthWest;
                            this.x = fromCol;
                            this.y = fromRow;
                            return;
                        }
                        this.unhighlightAll();
                        col = fromCol;
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].BackwardNorthWest;
                        this.wordType = NorthWest;
                        count = 0;
                        for (row = fromRow; row >= 0; row--)
                        {
                            if (row == fromRow)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                            col--;
                            if (col < 0)
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    if (this.wordType == NorthWest)
                    {
                        // On the top row the direction moves to North without drawing. Otherwise
                        // North is drawn, limited by the cell's stored North length.
                        if (fromRow == 0)
                        {
                            this.wordType = North;
                            this.x = fromCol;
                            this.y = fromRow;
                            this.gridIsActive = true;
                            return;
                        }
                        col = fromCol;
                        this.unhighlightAll();
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].BackwardNorth;
                        this.wordType = North;
                        count = 0;
                        for (row = fromRow; row >= 0; row--)
                        {
                            if (row == fromRow)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    if (this.wordType == North)
                    {
                        // On the top row the direction moves to NorthEast without drawing.
                        // Otherwise NorthEast is drawn, stopping at the last column or the top
                        // row.
                        if (fromRow == 0)
                        {
                            this.wordType = NorthEast;
                            this.x = fromCol;
                            this.y = fromRow;
                            this.gridIsActive = true;
                            return;
                        }
                        col = fromCol;
                        this.unhighlightAll();
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].BackwardNorthEast;
                        this.wordType = NorthEast;
                        count = 0;
                        for (row = fromRow; row >= 0; row--)
                        {
                            if (row == fromRow)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                            col++;
                            if (col >= this.numCols)
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                    // Codes below 5 are forward directions left by a plain click on this cell. A
                    // shift-click there restarts the backward cycle at West, except in the first
                    // column, where only the direction changes.
                    if ((this.wordType == NorthEast) || (this.wordType < 5))
                    {
                        if (fromCol == 0)
                        {
                            this.wordType = West;
                            this.x = fromCol;
                            this.y = fromRow;
                            return;
                        }
                        this.unhighlightAll();
                        row = fromRow;
                        savedLength = mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].BackwardWest;
                        this.wordType = West;
                        count = 0;
                        for (col = fromCol; col >= 0; col--)
                        {
                            if (col == fromCol)
                            {
                                squareControls[col, row].IsChar = true;
                            }
                            squareControls[col, row].IsActive = true;
                            squareControls[col, row].Refresh();
                            count++;
                            if (((savedLength > 0) && (count == savedLength)) || ((length > 0) && (count == length)))
                            {
                                break;
                            }
                        }
                        this.x = fromCol;
                        this.y = fromRow;
                        this.gridIsActive = true;
                        return;
                    }
                }
            }
            // Every branch above returns, so this part runs only for a Forward call on the lit
            // start cell while wordType is 0 or below.
            this.x = fromCol;
            this.y = fromRow;
            // Counts how many of the cell's eight slots hold a stored length. For example, the
            // status reads "2 words" when the cell starts an East and a North entry.
            int wordCount = 0;
            this.statusBar1.Text = "";
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].ForwardEast > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].ForwardSouthEast > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].ForwardSouth > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].ForwardSouthWest > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].BackwardWest > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].BackwardNorthWest > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].BackwardNorth > 0)
            {
                wordCount++;
            }
            if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, mainForm.currentPuzzleNum].BackwardNorthEast > 0)
            {
                wordCount++;
            }
            this.statusBar1.Text = wordCount.ToString() + " word";
            if (wordCount != 1)
            {
                this.statusBar1.Text += "s";
            }
            // Both clue boxes are disabled first, and each is re-enabled below only when the cell
            // is flagged for it.
            this.myParent.textBoxAcrossClue.Enabled = false;
            this.myParent.textBoxDownClue.Enabled = false;
            this.myParent.textBoxAcrossClue.BackColor = Color.Empty;
            this.myParent.textBoxDownClue.BackColor = Color.Empty;
            // With clues present, the spinner jumps to the square's ClueNum, which must not exceed
            // the Maximum set just before. Each clue box is enabled only when the cell's IsAcross
            // or IsDown flag is set.
            if (mainForm.currentNumClues > 0)
            {
                this.myParent.spinClueNum.Maximum = mainForm.currentNumClues;
                this.myParent.spinClueNum.Value = squareControls[fromCol, fromRow].ClueNum;
                if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsAcross)
                {
                    this.myParent.textBoxAcrossClue.BackColor = Color.Empty;
                    this.myParent.textBoxAcrossClue.Enabled = true;
                    this.myParent.textBoxAcrossClue.ReadOnly = false;
                }
                if (mainForm.theGrid[fromCol, fromRow, mainForm.currentPuzzleNum].IsDown)
                {
                    this.myParent.textBoxDownClue.BackColor = Color.Empty;
                    this.myParent.textBoxDownClue.Enabled = true;
                    this.myParent.textBoxDownClue.ReadOnly = false;
                }
                this.myParent.spinClueNum.Refresh();
            }
            this.gridIsActive = true;
            // highlightedWord receives word, which this method set to "" at its start.
            mainForm.highlightedWord = this.word;
        }

        /// <summary>
        /// Toggles the static Board.showClueNumbers, shared by every open window, and repaints each
        /// square of this grid. OnKeyPress ignores typing while the numbers are shown.
        /// </summary>
        private void ButtonClueNums_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            if (Board.showClueNumbers)
            {
                Board.showClueNumbers = false;
            }
            else
            {
                Board.showClueNumbers = true;
            }
            for (int i = 0; i < this.numCols; i++)
                for (int j = 0; j < this.numRows; j++)
                    squareControls[i, j].Refresh();
        }

        /// <summary>
        /// Leave handler. Once the main form has been closed it closes this window; otherwise it
        /// copies this window's puzzle number, name, size and the shared clue count into mainForm's
        /// globals before repainting.
        /// </summary>
        private void button_WordSearchLeave(object sender, EventArgs e)
        {
            if (mainForm.mainFormClosed)
            {
                base.Close();
            }
            else
            {
                mainForm.currentPuzzleNum = this.currentPuzzleNum;
                mainForm.currentPuzzleName = this.currentPuzzleName;
                mainForm.currentNumCols = this.numCols;
                mainForm.currentNumRows = this.numRows;
                // Board.NumOfClues is static, so this passes on whatever count the last window to
                // set it left there.
                mainForm.currentNumClues = Board.NumOfClues;
                this.refreshList();
                base.Refresh();
            }
        }

        private void refreshList()
        {
            this.myParent.List.Refresh();
        }

        /// <summary>
        /// Enter handler. For each square showing a letter, it looks the letter up in the 26-entry
        /// letterCode table and copies the matching Code into the square and theGrid. It then
        /// publishes this window's puzzle to mainForm's globals and fills the Details window from
        /// the header cell.
        /// </summary>
        private void button_WordSearchEnter(object sender, EventArgs e)
        {
            this.mainParent.buttonPuzzleType.Text = "Puzzle Type: Word Search";
            mainForm.currentMode = mainForm.ModeXwSearch;
            for (int i = 0; i < this.numRows; i++)
            {
                for (int j = 0; j < this.numCols; j++)
                {
                    // Squares still holding the blank space are skipped, so only placed or filler
                    // letters get codes.
                    if (!(squareControls[j, i].Letter == " "))
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            for (int m = 0; m < 13; m++)
                            {
                                if (squareControls[j, i].Letter == mainForm.letterCode[m, k].Letter)
                                {
                                    if (squareControls[j, i].Letter == " ")
                                    {
                                        squareControls[j, i].Code = "";
                                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = "";
                                    }
                                    else
                                    {
                                        squareControls[j, i].Code = mainForm.letterCode[m, k].Code;
                                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = mainForm.letterCode[m, k].Code;
                                    }
                                    squareControls[j, i].Refresh();
                                }
                            }
                        }
                    }
                }
            }
            // From here on, theGrid reads use this window's slot.
            mainForm.currentPuzzleNum = this.currentPuzzleNum;
            mainForm.currentPuzzleName = this.currentPuzzleName;
            mainForm.currentNumCols = this.numCols;
            mainForm.currentNumRows = this.numRows;
            mainForm.currentNumClues = Board.NumOfClues;
            // The Details boxes are filled from header cell [0, 0] of the slot selected just
            // above.
            this.myParent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
            this.myParent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
            this.myParent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
            this.myParent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
            this.myParent.textBoxRows.Text = mainForm.currentNumRows.ToString();
            this.myParent.textBoxCols.Text = mainForm.currentNumCols.ToString();
            this.myParent.notes.Text = mainForm.XwdNotes[this.currentPuzzleNum];
            this.refreshList();
            this.myParent.Text = "Word Search Details";
            SquareControlSearch search = new SquareControlSearch(this.numCols, this.numRows);
            search.Focus();
            this.myParent.Refresh();
        }

        /// <summary>
        /// Deactivate handler. During closing it clears the notes box. On the first deactivation
        /// after startup it takes focus back once and clears mainForm.initialPuzzle. After the main
        /// form has closed it closes this window, and otherwise it just repaints.
        /// </summary>
        private void button_WordSearchDeactivate(object sender, EventArgs e)
        {
            if (this.editing)
            {
                this.myParent.notes.Text = "";
            }
            else
            {
                if (mainForm.initialPuzzle)
                {
                    mainForm.initialPuzzle = false;
                    base.Activate();
                    base.Focus();
                }
                else
                {
                    if (mainForm.mainFormClosed)
                    {
                        base.Close();
                    }
                    else
                    {
                        base.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a file onto the nine-slot recent list. Entries 0 to 7 move to 1 to 8 and the old
        /// slot 8 is lost, so [a..i] becomes [new, a..h]. A name already in the list is not
        /// removed, so it can appear twice.
        /// </summary>
        private void addToRecentFiles(string puzzleName)
        {
            mainForm.recentFile[8] = "";
            mainForm.recentFilePath[8] = "";
            for (int i = 7; i >= 0; i--)
            {
                mainForm.recentFile[i + 1] = mainForm.recentFile[i];
                mainForm.recentFilePath[i + 1] = mainForm.recentFilePath[i];
            }
            mainForm.recentFilePath[0] = puzzleName;
            mainForm.recentFile[0] = this.myBitChar.justFileName(puzzleName);
        }

        /// <summary>
        /// Closing handler. It offers to save, then wipes this puzzle's slot in theGrid and the
        /// Details window, closes the helper windows and resets mainForm's current-puzzle globals.
        /// A named puzzle is written only when xwsFileIO reports changes and the answer is Yes,
        /// while an untitled one with any letter in it gets a save-as dialog. Cancel at either
        /// prompt sets e.Cancel and leaves the puzzle as it was.
        /// </summary>
        private void clearGridAndLists(object sender, CancelEventArgs e)
        {
            int num;
            int num2;
            string title = this.Text;
            bool hasLetters = false;
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            DialogResult result;
            xwsFileIO fileIO = new xwsFileIO();
            mainForm.Copen = false;
            // A named puzzle is added to the recent list before any prompt, even when nothing
            // changed or the close is then cancelled.
            if ((this.currentPuzzleName != "") && (this.currentPuzzleName != "[*** Untitled]"))
            {
                this.addToRecentFiles(this.currentPuzzleName);
                if (!fileIO.puzzleUnchanged(this.currentPuzzleNum, this.currentPuzzleName))
                {
                    title = this.myBitChar.justFileName(this.currentPuzzleName);
                    result = MessageBox.Show(this.msgText.msg0008, title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.Yes)
                    {
                        this.statusBar1.Text = "Saving Word Search...";
                        fileIO.writeXwSearch(this.currentPuzzleNum, this.currentPuzzleName);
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
                // Only untitled puzzles are scanned; for a named one hasLetters stays false, so
                // the second prompt below is never shown for it. The scan stops after the row in
                // which the first letter is found.
                for (num2 = 0; num2 < this.numRows; num2++)
                {
                    if (hasLetters)
                    {
                        break;
                    }
                    for (num = 0; num < this.numCols; num++)
                    {
                        // Either a set IsLetter flag or a non-space letter counts, so a grid
                        // holding only filler from buttonFill still triggers the prompt.
                        if (mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].IsLetter)
                        {
                            hasLetters = true;
                        }
                        if (mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].Letter != ' ')
                        {
                            hasLetters = true;
                        }
                    }
                }
            }
            if (hasLetters)
            {
                result = MessageBox.Show(this.msgText.msg0008, this.msgText.msg0002, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (result == DialogResult.Yes)
                {
                    this.statusBar1.Text = "Saving Word Search...";
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "Savanna Word Search files (*.SavannaXwSearch)|*.SavannaXwSearch";
                    dialog.FilterIndex = 1;
                    dialog.RestoreDirectory = true;
                    dialog.Title = "Save " + title + " ...";
                    // Cancelling the file dialog skips the write but does not stop the close.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.currentPuzzleName = dialog.FileName;
                        mainForm.currentPuzzleName = this.currentPuzzleName;
                        fileIO.writeXwSearch(this.currentPuzzleNum, this.currentPuzzleName);
                        mainForm.currentPuzzleTempName = this.currentPuzzleName;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    mainForm.Copen = true;
                    return;
                }
            }
            this.mainParent.menuItemKey.Enabled = false;
            this.mainParent.menuItemPw.Enabled = false;
            this.myParent.spinClueNum.Value = 0;
            this.myParent.spinClueNum.Refresh();
            this.myParent.textBoxAcrossClue.Text = "";
            this.myParent.textBoxAcrossWord.Text = "";
            this.myParent.textBoxDownClue.Text = "";
            this.myParent.textBoxDownWord.Text = "";
            // Set before the panels are cleared, so Deactivate events raised while the window
            // closes only clear the notes box.
            this.editing = true;
            mainForm.puzzleLeft = base.Left;
            mainForm.puzzleTop = base.Top;
            // Searches the nine puzzle slots' header cells for the one whose PuzzleNum matches,
            // and marks only that first match closed.
            for (num = 0; num < 9; num++)
            {
                if (mainForm.theGrid[0, 0, num].PuzzleNum == mainForm.currentPuzzleNum)
                {
                    mainForm.theGrid[0, 0, num].PuzzleOpen = false;
                    break;
                }
            }
            // Unlike loadCommonFunction, this loop also clears all eight word and length slots and
            // their solved flags for the grid area.
            for (num2 = 0; num2 < this.numRows; num2++)
            {
                for (num = 0; num < this.numCols; num++)
                {
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ClueNum = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].IsLetter = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].Letter = ' ';
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordForwardEast = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordForwardSouthEast = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordForwardSouth = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordForwardSouthWest = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordBackwardWest = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordBackwardNorthWest = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordBackwardNorth = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].WordBackwardNorthEast = "";
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardEast = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouthEast = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouth = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouthWest = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardWest = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorthWest = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorth = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorthEast = 0;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardEastSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouthEastSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouthSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ForwardSouthWestSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardWestSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorthWestSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorthSolved = false;
                    mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].BackwardNorthEastSolved = false;
                }
            }
            this.myParent.listBoxScanList.Items.Clear();
            this.myParent.listBoxScanList.Visible = false;
            // The global is zeroed here, so the notes reset below indexes XwdNotes through the
            // field instead. Later the global is briefly set back to this puzzle so that
            // loadCommonFunction clears this slot's header, and then it is zeroed again.
            mainForm.currentPuzzleNum = 0;
            mainForm.currentClueNum = 0;
            mainForm.currentCol = 0;
            mainForm.currentRow = 0;
            mainForm.currentFromCol = 0;
            mainForm.currentFromRow = 0;
            mainForm.currentNumClues = Board.NumOfClues = 0;
            // Copen was cleared at the top. It is set again only when mainForm.currentPuzzleName
            // is still untitled or empty at this point.
            if ((mainForm.currentPuzzleName == "[*** Untitled]") || (mainForm.currentPuzzleName == ""))
            {
                mainForm.Copen = true;
            }
            mainForm.currentPuzzleName = "[*** Untitled]";
            mainForm.XwdNotes[currentPuzzleNum] = "";
            this.myParent.textBoxNumClues.Text = "";
            this.myParent.statusBar1.Text = "";
            this.myParent.textBoxCols.Text = "";
            this.myParent.textBoxRows.Text = "";
            this.myParent.textBoxName.Text = "";
            this.myParent.textBoxDesc.Text = "";
            this.myParent.textBoxAuthor.Text = "";
            this.myParent.tabPageList.Text = "Word/Clue List";
            this.myParent.List.Text = "";

            if (this.listReader != null)
            {
                this.listReader.Close();
            }
            if (this.wordSearchHelp != null)
            {
                this.wordSearchHelp.Close();
            }
            this.myWordListSearch.Close();
            this.mainParent.menuItem44.Enabled = false;
            mainForm.currentPuzzleNum = this.currentPuzzleNum;
            this.loadCommonFunction();
            mainForm.currentPuzzleNum = 0;
        }

        /// <summary>
        /// Returns 1 for Yes and 0 for both No and Cancel, so a caller cannot tell those two
        /// answers apart.
        /// </summary>
        private int askToSave(string title)
        {
            DialogResult result = MessageBox.Show(this.msgText.msg0001, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            if (result != DialogResult.Yes)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Click handler for the form's background: it clears the highlight and shows the typing
        /// prompt in the status bar.
        /// </summary>
        private void CopyFromBuffer(object sender, EventArgs e)
        {
            this.statusBar1.Text = "Enter a word by typing into the grid and pressing F8";
            this.unhighlightAll();
            base.Refresh();
        }

        /// <summary>
        /// Activated handler. It publishes this window's puzzle to mainForm's globals, taking the
        /// clue count from header cell [0, 0] rather than the shared Board.NumOfClues, refills the
        /// Details boxes and resets the clue spinner to 0.
        /// </summary>
        private void CopyWordSearchButton1_Click(object sender, EventArgs e)
        {
            this.myParent.Text = "Word Search Details";
            this.myParent.Refresh();
            mainForm.currentPuzzleNum = this.currentPuzzleNum;
            mainForm.currentPuzzleName = this.currentPuzzleName;
            mainForm.currentNumCols = this.numCols;
            mainForm.currentNumRows = this.numRows;
            mainForm.currentNumClues = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues;
            this.myParent.textBoxName.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle;
            this.myParent.textBoxDesc.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc;
            this.myParent.textBoxAuthor.Text = mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor;
            this.myParent.textBoxNumClues.Text = mainForm.currentNumClues.ToString();
            this.myParent.textBoxRows.Text = mainForm.currentNumRows.ToString();
            this.myParent.textBoxCols.Text = mainForm.currentNumCols.ToString();
            this.myParent.spinClueNum.Value = 0;
            this.myParent.Text = "Word Search Details";
        }

        /// <summary>
        /// Clears both the square controls and theGrid for the grid area: the across and down
        /// fields, block flags, clue text, solution letters, codes and letters. It then zeroes the
        /// clue counts and blanks the puzzle's password, key, title, author and description. The
        /// eight direction word and length slots are left alone; createPuzzle and the closing
        /// handler clear those themselves.
        /// </summary>
        private void loadCommonFunction()
        {
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    squareControls[i, j].ClueNum = 0;
                    squareControls[i, j].IsAcross = false;
                    squareControls[i, j].IsDown = false;
                    squareControls[i, j].IsLetter = false;
                    squareControls[i, j].IsBlock = false;
                    squareControls[i, j].AcrossWord = "";
                    squareControls[i, j].DownWord = "";
                    squareControls[i, j].Letter = " ";
                    // Writes go to the slot named by mainForm.currentPuzzleNum, which is why the
                    // closing handler sets that global to this puzzle just before calling here.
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
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter = ' ';
                    mainForm.theGrid[i, j, mainForm.currentPuzzleNum].Code = " ";
                }
            }
            mainForm.currentNumClues = Board.NumOfClues = 0;
            this.myParent.spinClueNum.Value = 0;
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].numOfClues = 0;
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key = "";
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleTitle = "";
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleAuthor = "";
            mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].PuzzleDesc = "";
            this.myParent.textBoxAuthor.Text = "";
            this.myParent.textBoxDesc.Text = "";
            this.myParent.textBoxName.Text = "";
            this.myParent.List.Text = "";
            this.myParent.spinClueNum.Refresh();
        }

        private void disableNotes()
        {
            if (this.editing)
            {
                this.myParent.notes.Text = "";
            }
        }

        /// <summary>
        /// Disposing the components container also disposes toolTip1, which was created with that
        /// container, before the base Form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads nearly every control property from the form's embedded resources by name, so
        /// layout values live there and not in code. The wiring at the end connects Closing to
        /// clearGridAndLists, and Activated, Enter, Leave and Deactivate to the handlers that
        /// switch the current puzzle. The key events go to typing and commands, with KeyPreview on
        /// so the form sees each key before the focused square does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new ResourceManager(typeof(WordSearch));
            this.boardPanel = new Panel();
            this.squaresPanel = new Panel();
            this.toolBar1 = new ToolBar();
            this.buttonSave = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.statusBar1 = new StatusBar();
            this.textBoxPuzzleNum = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.button1 = new Button();
            this.boardPanelCols = new Panel();
            this.squaresPanelCols = new Panel();
            this.boardPanelRows = new Panel();
            this.squaresPanelRows = new Panel();
            this.buttonFill = new Button();
            this.buttonScan = new Button();
            this.saveFileDialog1 = new SaveFileDialog();
            this.boardPanel.SuspendLayout();
            this.boardPanelCols.SuspendLayout();
            this.boardPanelRows.SuspendLayout();
            base.SuspendLayout();
            // 
            // boardPanel
            // 
            this.boardPanel.AccessibleDescription = resources.GetString("boardPanel.AccessibleDescription");
            this.boardPanel.AccessibleName = resources.GetString("boardPanel.AccessibleName");
            this.boardPanel.Anchor = (AnchorStyles)resources.GetObject("boardPanel.Anchor");
            this.boardPanel.AutoScroll = (bool)resources.GetObject("boardPanel.AutoScroll");
            this.boardPanel.AutoScrollMargin = (Size)resources.GetObject("boardPanel.AutoScrollMargin");
            this.boardPanel.AutoScrollMinSize = (Size)resources.GetObject("boardPanel.AutoScrollMinSize");
            this.boardPanel.BackgroundImage = (Image)resources.GetObject("boardPanel.BackgroundImage");
            this.boardPanel.BorderStyle = BorderStyle.FixedSingle;
            this.boardPanel.Controls.Add(this.squaresPanel);
            this.boardPanel.Dock = (DockStyle)resources.GetObject("boardPanel.Dock");
            this.boardPanel.Enabled = (bool)resources.GetObject("boardPanel.Enabled");
            this.boardPanel.Font = (Font)resources.GetObject("boardPanel.Font");
            this.boardPanel.ImeMode = (ImeMode)resources.GetObject("boardPanel.ImeMode");
            this.boardPanel.Location = (Point)resources.GetObject("boardPanel.Location");
            this.boardPanel.Name = "boardPanel";
            this.boardPanel.RightToLeft = (RightToLeft)resources.GetObject("boardPanel.RightToLeft");
            this.boardPanel.Size = (Size)resources.GetObject("boardPanel.Size");
            this.boardPanel.TabIndex = (int)resources.GetObject("boardPanel.TabIndex");
            this.boardPanel.Text = resources.GetString("boardPanel.Text");
            this.toolTip1.SetToolTip(this.boardPanel, resources.GetString("boardPanel.ToolTip"));
            this.boardPanel.Visible = (bool)resources.GetObject("boardPanel.Visible");
            // 
            // squaresPanel
            // 
            this.squaresPanel.AccessibleDescription = resources.GetString("squaresPanel.AccessibleDescription");
            this.squaresPanel.AccessibleName = resources.GetString("squaresPanel.AccessibleName");
            this.squaresPanel.Anchor = (AnchorStyles)resources.GetObject("squaresPanel.Anchor");
            this.squaresPanel.AutoScroll = (bool)resources.GetObject("squaresPanel.AutoScroll");
            this.squaresPanel.AutoScrollMargin = (Size)resources.GetObject("squaresPanel.AutoScrollMargin");
            this.squaresPanel.AutoScrollMinSize = (Size)resources.GetObject("squaresPanel.AutoScrollMinSize");
            this.squaresPanel.BackgroundImage = (Image)resources.GetObject("squaresPanel.BackgroundImage");
            this.squaresPanel.BorderStyle = BorderStyle.Fixed3D;
            this.squaresPanel.Dock = (DockStyle)resources.GetObject("squaresPanel.Dock");
            this.squaresPanel.Enabled = (bool)resources.GetObject("squaresPanel.Enabled");
            this.squaresPanel.Font = (Font)resources.GetObject("squaresPanel.Font");
            this.squaresPanel.ImeMode = (ImeMode)resources.GetObject("squaresPanel.ImeMode");
            this.squaresPanel.Location = (Point)resources.GetObject("squaresPanel.Location");
            this.squaresPanel.Name = "squaresPanel";
            this.squaresPanel.RightToLeft = (RightToLeft)resources.GetObject("squaresPanel.RightToLeft");
            this.squaresPanel.Size = (Size)resources.GetObject("squaresPanel.Size");
            this.squaresPanel.TabIndex = (int)resources.GetObject("squaresPanel.TabIndex");
            this.squaresPanel.Text = resources.GetString("squaresPanel.Text");
            this.toolTip1.SetToolTip(this.squaresPanel, resources.GetString("squaresPanel.ToolTip"));
            this.squaresPanel.Visible = (bool)resources.GetObject("squaresPanel.Visible");
            // 
            // toolBar1
            // 
            this.toolBar1.AccessibleDescription = resources.GetString("toolBar1.AccessibleDescription");
            this.toolBar1.AccessibleName = resources.GetString("toolBar1.AccessibleName");
            this.toolBar1.Anchor = (AnchorStyles)resources.GetObject("toolBar1.Anchor");
            this.toolBar1.Appearance = (ToolBarAppearance)resources.GetObject("toolBar1.Appearance");
            this.toolBar1.AutoSize = (bool)resources.GetObject("toolBar1.AutoSize");
            this.toolBar1.BackgroundImage = (Image)resources.GetObject("toolBar1.BackgroundImage");
            this.toolBar1.ButtonSize = (Size)resources.GetObject("toolBar1.ButtonSize");
            this.toolBar1.Dock = (DockStyle)resources.GetObject("toolBar1.Dock");
            this.toolBar1.DropDownArrows = (bool)resources.GetObject("toolBar1.DropDownArrows");
            this.toolBar1.Enabled = (bool)resources.GetObject("toolBar1.Enabled");
            this.toolBar1.Font = (Font)resources.GetObject("toolBar1.Font");
            this.toolBar1.ImeMode = (ImeMode)resources.GetObject("toolBar1.ImeMode");
            this.toolBar1.Location = (Point)resources.GetObject("toolBar1.Location");
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.RightToLeft = (RightToLeft)resources.GetObject("toolBar1.RightToLeft");
            this.toolBar1.ShowToolTips = (bool)resources.GetObject("toolBar1.ShowToolTips");
            this.toolBar1.Size = (Size)resources.GetObject("toolBar1.Size");
            this.toolBar1.TabIndex = (int)resources.GetObject("toolBar1.TabIndex");
            this.toolBar1.TextAlign = (ToolBarTextAlign)resources.GetObject("toolBar1.TextAlign");
            this.toolTip1.SetToolTip(this.toolBar1, resources.GetString("toolBar1.ToolTip"));
            this.toolBar1.Visible = (bool)resources.GetObject("toolBar1.Visible");
            this.toolBar1.Wrappable = (bool)resources.GetObject("toolBar1.Wrappable");
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleDescription = resources.GetString("buttonSave.AccessibleDescription");
            this.buttonSave.AccessibleName = resources.GetString("buttonSave.AccessibleName");
            this.buttonSave.Anchor = (AnchorStyles)resources.GetObject("buttonSave.Anchor");
            this.buttonSave.BackgroundImage = (Image)resources.GetObject("buttonSave.BackgroundImage");
            this.buttonSave.Dock = (DockStyle)resources.GetObject("buttonSave.Dock");
            this.buttonSave.Enabled = (bool)resources.GetObject("buttonSave.Enabled");
            this.buttonSave.FlatStyle = (FlatStyle)resources.GetObject("buttonSave.FlatStyle");
            this.buttonSave.Font = (Font)resources.GetObject("buttonSave.Font");
            this.buttonSave.Image = (Image)resources.GetObject("buttonSave.Image");
            this.buttonSave.ImageAlign = (ContentAlignment)resources.GetObject("buttonSave.ImageAlign");
            this.buttonSave.ImageIndex = (int)resources.GetObject("buttonSave.ImageIndex");
            this.buttonSave.ImeMode = (ImeMode)resources.GetObject("buttonSave.ImeMode");
            this.buttonSave.Location = (Point)resources.GetObject("buttonSave.Location");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.RightToLeft = (RightToLeft)resources.GetObject("buttonSave.RightToLeft");
            this.buttonSave.Size = (Size)resources.GetObject("buttonSave.Size");
            this.buttonSave.TabIndex = (int)resources.GetObject("buttonSave.TabIndex");
            this.buttonSave.TabStop = false;
            this.buttonSave.Text = resources.GetString("buttonSave.Text");
            this.buttonSave.TextAlign = (ContentAlignment)resources.GetObject("buttonSave.TextAlign");
            this.toolTip1.SetToolTip(this.buttonSave, resources.GetString("buttonSave.ToolTip"));
            this.buttonSave.Visible = (bool)resources.GetObject("buttonSave.Visible");
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = resources.GetString("button2.AccessibleDescription");
            this.button2.AccessibleName = resources.GetString("button2.AccessibleName");
            this.button2.Anchor = (AnchorStyles)resources.GetObject("button2.Anchor");
            this.button2.BackgroundImage = (Image)resources.GetObject("button2.BackgroundImage");
            this.button2.Dock = (DockStyle)resources.GetObject("button2.Dock");
            this.button2.Enabled = (bool)resources.GetObject("button2.Enabled");
            this.button2.FlatStyle = (FlatStyle)resources.GetObject("button2.FlatStyle");
            this.button2.Font = (Font)resources.GetObject("button2.Font");
            this.button2.Image = (Image)resources.GetObject("button2.Image");
            this.button2.ImageAlign = (ContentAlignment)resources.GetObject("button2.ImageAlign");
            this.button2.ImageIndex = (int)resources.GetObject("button2.ImageIndex");
            this.button2.ImeMode = (ImeMode)resources.GetObject("button2.ImeMode");
            this.button2.Location = (Point)resources.GetObject("button2.Location");
            this.button2.Name = "button2";
            this.button2.RightToLeft = (RightToLeft)resources.GetObject("button2.RightToLeft");
            this.button2.Size = (Size)resources.GetObject("button2.Size");
            this.button2.TabIndex = (int)resources.GetObject("button2.TabIndex");
            this.button2.TabStop = false;
            this.button2.Text = resources.GetString("button2.Text");
            this.button2.TextAlign = (ContentAlignment)resources.GetObject("button2.TextAlign");
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.Visible = (bool)resources.GetObject("button2.Visible");
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.AccessibleDescription = resources.GetString("button3.AccessibleDescription");
            this.button3.AccessibleName = resources.GetString("button3.AccessibleName");
            this.button3.Anchor = (AnchorStyles)resources.GetObject("button3.Anchor");
            this.button3.BackgroundImage = (Image)resources.GetObject("button3.BackgroundImage");
            this.button3.CausesValidation = false;
            this.button3.Dock = (DockStyle)resources.GetObject("button3.Dock");
            this.button3.Enabled = (bool)resources.GetObject("button3.Enabled");
            this.button3.FlatStyle = (FlatStyle)resources.GetObject("button3.FlatStyle");
            this.button3.Font = (Font)resources.GetObject("button3.Font");
            this.button3.Image = (Image)resources.GetObject("button3.Image");
            this.button3.ImageAlign = (ContentAlignment)resources.GetObject("button3.ImageAlign");
            this.button3.ImageIndex = (int)resources.GetObject("button3.ImageIndex");
            this.button3.ImeMode = (ImeMode)resources.GetObject("button3.ImeMode");
            this.button3.Location = (Point)resources.GetObject("button3.Location");
            this.button3.Name = "button3";
            this.button3.RightToLeft = (RightToLeft)resources.GetObject("button3.RightToLeft");
            this.button3.Size = (Size)resources.GetObject("button3.Size");
            this.button3.TabIndex = (int)resources.GetObject("button3.TabIndex");
            this.button3.TabStop = false;
            this.button3.Text = resources.GetString("button3.Text");
            this.button3.TextAlign = (ContentAlignment)resources.GetObject("button3.TextAlign");
            this.toolTip1.SetToolTip(this.button3, resources.GetString("button3.ToolTip"));
            this.button3.Visible = (bool)resources.GetObject("button3.Visible");
            this.button3.KeyPress += new KeyPressEventHandler(this.button3_KeyPress);
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button3.Enter += new EventHandler(this.button3_Enter);
            // 
            // button4
            // 
            this.button4.AccessibleDescription = resources.GetString("button4.AccessibleDescription");
            this.button4.AccessibleName = resources.GetString("button4.AccessibleName");
            this.button4.Anchor = (AnchorStyles)resources.GetObject("button4.Anchor");
            this.button4.BackgroundImage = (Image)resources.GetObject("button4.BackgroundImage");
            this.button4.Dock = (DockStyle)resources.GetObject("button4.Dock");
            this.button4.Enabled = (bool)resources.GetObject("button4.Enabled");
            this.button4.FlatStyle = (FlatStyle)resources.GetObject("button4.FlatStyle");
            this.button4.Font = (Font)resources.GetObject("button4.Font");
            this.button4.Image = (Image)resources.GetObject("button4.Image");
            this.button4.ImageAlign = (ContentAlignment)resources.GetObject("button4.ImageAlign");
            this.button4.ImageIndex = (int)resources.GetObject("button4.ImageIndex");
            this.button4.ImeMode = (ImeMode)resources.GetObject("button4.ImeMode");
            this.button4.Location = (Point)resources.GetObject("button4.Location");
            this.button4.Name = "button4";
            this.button4.RightToLeft = (RightToLeft)resources.GetObject("button4.RightToLeft");
            this.button4.Size = (Size)resources.GetObject("button4.Size");
            this.button4.TabIndex = (int)resources.GetObject("button4.TabIndex");
            this.button4.Text = resources.GetString("button4.Text");
            this.button4.TextAlign = (ContentAlignment)resources.GetObject("button4.TextAlign");
            this.toolTip1.SetToolTip(this.button4, resources.GetString("button4.ToolTip"));
            this.button4.Visible = (bool)resources.GetObject("button4.Visible");
            this.button4.Click += new EventHandler(this.ButtonClueNums_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.AccessibleDescription = resources.GetString("statusBar1.AccessibleDescription");
            this.statusBar1.AccessibleName = resources.GetString("statusBar1.AccessibleName");
            this.statusBar1.Anchor = (AnchorStyles)resources.GetObject("statusBar1.Anchor");
            this.statusBar1.BackgroundImage = (Image)resources.GetObject("statusBar1.BackgroundImage");
            this.statusBar1.Dock = (DockStyle)resources.GetObject("statusBar1.Dock");
            this.statusBar1.Enabled = (bool)resources.GetObject("statusBar1.Enabled");
            this.statusBar1.Font = (Font)resources.GetObject("statusBar1.Font");
            this.statusBar1.ImeMode = (ImeMode)resources.GetObject("statusBar1.ImeMode");
            this.statusBar1.Location = (Point)resources.GetObject("statusBar1.Location");
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.RightToLeft = (RightToLeft)resources.GetObject("statusBar1.RightToLeft");
            this.statusBar1.Size = (Size)resources.GetObject("statusBar1.Size");
            this.statusBar1.TabIndex = (int)resources.GetObject("statusBar1.TabIndex");
            this.statusBar1.Text = resources.GetString("statusBar1.Text");
            this.toolTip1.SetToolTip(this.statusBar1, resources.GetString("statusBar1.ToolTip"));
            this.statusBar1.Visible = (bool)resources.GetObject("statusBar1.Visible");
            // 
            // textBoxPuzzleNum
            // 
            this.textBoxPuzzleNum.AccessibleDescription = resources.GetString("textBoxPuzzleNum.AccessibleDescription");
            this.textBoxPuzzleNum.AccessibleName = resources.GetString("textBoxPuzzleNum.AccessibleName");
            this.textBoxPuzzleNum.Anchor = (AnchorStyles)resources.GetObject("textBoxPuzzleNum.Anchor");
            this.textBoxPuzzleNum.AutoSize = (bool)resources.GetObject("textBoxPuzzleNum.AutoSize");
            this.textBoxPuzzleNum.BackgroundImage = (Image)resources.GetObject("textBoxPuzzleNum.BackgroundImage");
            this.textBoxPuzzleNum.Dock = (DockStyle)resources.GetObject("textBoxPuzzleNum.Dock");
            this.textBoxPuzzleNum.Enabled = (bool)resources.GetObject("textBoxPuzzleNum.Enabled");
            this.textBoxPuzzleNum.Font = (Font)resources.GetObject("textBoxPuzzleNum.Font");
            this.textBoxPuzzleNum.ImeMode = (ImeMode)resources.GetObject("textBoxPuzzleNum.ImeMode");
            this.textBoxPuzzleNum.Location = (Point)resources.GetObject("textBoxPuzzleNum.Location");
            this.textBoxPuzzleNum.MaxLength = (int)resources.GetObject("textBoxPuzzleNum.MaxLength");
            this.textBoxPuzzleNum.Multiline = (bool)resources.GetObject("textBoxPuzzleNum.Multiline");
            this.textBoxPuzzleNum.Name = "textBoxPuzzleNum";
            this.textBoxPuzzleNum.PasswordChar = (char)resources.GetObject("textBoxPuzzleNum.PasswordChar");
            this.textBoxPuzzleNum.ReadOnly = true;
            this.textBoxPuzzleNum.RightToLeft = (RightToLeft)resources.GetObject("textBoxPuzzleNum.RightToLeft");
            this.textBoxPuzzleNum.ScrollBars = (ScrollBars)resources.GetObject("textBoxPuzzleNum.ScrollBars");
            this.textBoxPuzzleNum.Size = (Size)resources.GetObject("textBoxPuzzleNum.Size");
            this.textBoxPuzzleNum.TabIndex = (int)resources.GetObject("textBoxPuzzleNum.TabIndex");
            this.textBoxPuzzleNum.Text = resources.GetString("textBoxPuzzleNum.Text");
            this.textBoxPuzzleNum.TextAlign = (HorizontalAlignment)resources.GetObject("textBoxPuzzleNum.TextAlign");
            this.toolTip1.SetToolTip(this.textBoxPuzzleNum, resources.GetString("textBoxPuzzleNum.ToolTip"));
            this.textBoxPuzzleNum.Visible = (bool)resources.GetObject("textBoxPuzzleNum.Visible");
            this.textBoxPuzzleNum.WordWrap = (bool)resources.GetObject("textBoxPuzzleNum.WordWrap");
            this.textBoxPuzzleNum.MouseHover += new EventHandler(this.displayTips);
            // 
            // button1
            // 
            this.button1.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
            this.button1.AccessibleName = resources.GetString("button1.AccessibleName");
            this.button1.Anchor = (AnchorStyles)resources.GetObject("button1.Anchor");
            this.button1.BackgroundImage = (Image)resources.GetObject("button1.BackgroundImage");
            this.button1.Dock = (DockStyle)resources.GetObject("button1.Dock");
            this.button1.Enabled = (bool)resources.GetObject("button1.Enabled");
            this.button1.FlatStyle = (FlatStyle)resources.GetObject("button1.FlatStyle");
            this.button1.Font = (Font)resources.GetObject("button1.Font");
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.ImageAlign = (ContentAlignment)resources.GetObject("button1.ImageAlign");
            this.button1.ImageIndex = (int)resources.GetObject("button1.ImageIndex");
            this.button1.ImeMode = (ImeMode)resources.GetObject("button1.ImeMode");
            this.button1.Location = (Point)resources.GetObject("button1.Location");
            this.button1.Name = "button1";
            this.button1.RightToLeft = (RightToLeft)resources.GetObject("button1.RightToLeft");
            this.button1.Size = (Size)resources.GetObject("button1.Size");
            this.button1.TabIndex = (int)resources.GetObject("button1.TabIndex");
            this.button1.TabStop = false;
            this.button1.Text = resources.GetString("button1.Text");
            this.button1.TextAlign = (ContentAlignment)resources.GetObject("button1.TextAlign");
            this.toolTip1.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.Visible = (bool)resources.GetObject("button1.Visible");
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // boardPanelCols
            // 
            this.boardPanelCols.AccessibleDescription = resources.GetString("boardPanelCols.AccessibleDescription");
            this.boardPanelCols.AccessibleName = resources.GetString("boardPanelCols.AccessibleName");
            this.boardPanelCols.Anchor = (AnchorStyles)resources.GetObject("boardPanelCols.Anchor");
            this.boardPanelCols.AutoScroll = (bool)resources.GetObject("boardPanelCols.AutoScroll");
            this.boardPanelCols.AutoScrollMargin = (Size)resources.GetObject("boardPanelCols.AutoScrollMargin");
            this.boardPanelCols.AutoScrollMinSize = (Size)resources.GetObject("boardPanelCols.AutoScrollMinSize");
            this.boardPanelCols.BackgroundImage = (Image)resources.GetObject("boardPanelCols.BackgroundImage");
            this.boardPanelCols.Controls.Add(this.squaresPanelCols);
            this.boardPanelCols.Dock = (DockStyle)resources.GetObject("boardPanelCols.Dock");
            this.boardPanelCols.Enabled = (bool)resources.GetObject("boardPanelCols.Enabled");
            this.boardPanelCols.Font = (Font)resources.GetObject("boardPanelCols.Font");
            this.boardPanelCols.ImeMode = (ImeMode)resources.GetObject("boardPanelCols.ImeMode");
            this.boardPanelCols.Location = (Point)resources.GetObject("boardPanelCols.Location");
            this.boardPanelCols.Name = "boardPanelCols";
            this.boardPanelCols.RightToLeft = (RightToLeft)resources.GetObject("boardPanelCols.RightToLeft");
            this.boardPanelCols.Size = (Size)resources.GetObject("boardPanelCols.Size");
            this.boardPanelCols.TabIndex = (int)resources.GetObject("boardPanelCols.TabIndex");
            this.boardPanelCols.Text = resources.GetString("boardPanelCols.Text");
            this.toolTip1.SetToolTip(this.boardPanelCols, resources.GetString("boardPanelCols.ToolTip"));
            this.boardPanelCols.Visible = (bool)resources.GetObject("boardPanelCols.Visible");
            // 
            // squaresPanelCols
            // 
            this.squaresPanelCols.AccessibleDescription = resources.GetString("squaresPanelCols.AccessibleDescription");
            this.squaresPanelCols.AccessibleName = resources.GetString("squaresPanelCols.AccessibleName");
            this.squaresPanelCols.Anchor = (AnchorStyles)resources.GetObject("squaresPanelCols.Anchor");
            this.squaresPanelCols.AutoScroll = (bool)resources.GetObject("squaresPanelCols.AutoScroll");
            this.squaresPanelCols.AutoScrollMargin = (Size)resources.GetObject("squaresPanelCols.AutoScrollMargin");
            this.squaresPanelCols.AutoScrollMinSize = (Size)resources.GetObject("squaresPanelCols.AutoScrollMinSize");
            this.squaresPanelCols.BackgroundImage = (Image)resources.GetObject("squaresPanelCols.BackgroundImage");
            this.squaresPanelCols.BorderStyle = BorderStyle.Fixed3D;
            this.squaresPanelCols.Dock = (DockStyle)resources.GetObject("squaresPanelCols.Dock");
            this.squaresPanelCols.Enabled = (bool)resources.GetObject("squaresPanelCols.Enabled");
            this.squaresPanelCols.Font = (Font)resources.GetObject("squaresPanelCols.Font");
            this.squaresPanelCols.ImeMode = (ImeMode)resources.GetObject("squaresPanelCols.ImeMode");
            this.squaresPanelCols.Location = (Point)resources.GetObject("squaresPanelCols.Location");
            this.squaresPanelCols.Name = "squaresPanelCols";
            this.squaresPanelCols.RightToLeft = (RightToLeft)resources.GetObject("squaresPanelCols.RightToLeft");
            this.squaresPanelCols.Size = (Size)resources.GetObject("squaresPanelCols.Size");
            this.squaresPanelCols.TabIndex = (int)resources.GetObject("squaresPanelCols.TabIndex");
            this.squaresPanelCols.Text = resources.GetString("squaresPanelCols.Text");
            this.toolTip1.SetToolTip(this.squaresPanelCols, resources.GetString("squaresPanelCols.ToolTip"));
            this.squaresPanelCols.Visible = (bool)resources.GetObject("squaresPanelCols.Visible");
            // 
            // boardPanelRows
            // 
            this.boardPanelRows.AccessibleDescription = resources.GetString("boardPanelRows.AccessibleDescription");
            this.boardPanelRows.AccessibleName = resources.GetString("boardPanelRows.AccessibleName");
            this.boardPanelRows.Anchor = (AnchorStyles)resources.GetObject("boardPanelRows.Anchor");
            this.boardPanelRows.AutoScroll = (bool)resources.GetObject("boardPanelRows.AutoScroll");
            this.boardPanelRows.AutoScrollMargin = (Size)resources.GetObject("boardPanelRows.AutoScrollMargin");
            this.boardPanelRows.AutoScrollMinSize = (Size)resources.GetObject("boardPanelRows.AutoScrollMinSize");
            this.boardPanelRows.BackgroundImage = (Image)resources.GetObject("boardPanelRows.BackgroundImage");
            this.boardPanelRows.Controls.Add(this.squaresPanelRows);
            this.boardPanelRows.Dock = (DockStyle)resources.GetObject("boardPanelRows.Dock");
            this.boardPanelRows.Enabled = (bool)resources.GetObject("boardPanelRows.Enabled");
            this.boardPanelRows.Font = (Font)resources.GetObject("boardPanelRows.Font");
            this.boardPanelRows.ImeMode = (ImeMode)resources.GetObject("boardPanelRows.ImeMode");
            this.boardPanelRows.Location = (Point)resources.GetObject("boardPanelRows.Location");
            this.boardPanelRows.Name = "boardPanelRows";
            this.boardPanelRows.RightToLeft = (RightToLeft)resources.GetObject("boardPanelRows.RightToLeft");
            this.boardPanelRows.Size = (Size)resources.GetObject("boardPanelRows.Size");
            this.boardPanelRows.TabIndex = (int)resources.GetObject("boardPanelRows.TabIndex");
            this.boardPanelRows.Text = resources.GetString("boardPanelRows.Text");
            this.toolTip1.SetToolTip(this.boardPanelRows, resources.GetString("boardPanelRows.ToolTip"));
            this.boardPanelRows.Visible = (bool)resources.GetObject("boardPanelRows.Visible");
            // 
            // squaresPanelRows
            // 
            this.squaresPanelRows.AccessibleDescription = resources.GetString("squaresPanelRows.AccessibleDescription");
            this.squaresPanelRows.AccessibleName = resources.GetString("squaresPanelRows.AccessibleName");
            this.squaresPanelRows.Anchor = (AnchorStyles)resources.GetObject("squaresPanelRows.Anchor");
            this.squaresPanelRows.AutoScroll = (bool)resources.GetObject("squaresPanelRows.AutoScroll");
            this.squaresPanelRows.AutoScrollMargin = (Size)resources.GetObject("squaresPanelRows.AutoScrollMargin");
            this.squaresPanelRows.AutoScrollMinSize = (Size)resources.GetObject("squaresPanelRows.AutoScrollMinSize");
            this.squaresPanelRows.BackgroundImage = (Image)resources.GetObject("squaresPanelRows.BackgroundImage");
            this.squaresPanelRows.BorderStyle = BorderStyle.Fixed3D;
            this.squaresPanelRows.Dock = (DockStyle)resources.GetObject("squaresPanelRows.Dock");
            this.squaresPanelRows.Enabled = (bool)resources.GetObject("squaresPanelRows.Enabled");
            this.squaresPanelRows.Font = (Font)resources.GetObject("squaresPanelRows.Font");
            this.squaresPanelRows.ImeMode = (ImeMode)resources.GetObject("squaresPanelRows.ImeMode");
            this.squaresPanelRows.Location = (Point)resources.GetObject("squaresPanelRows.Location");
            this.squaresPanelRows.Name = "squaresPanelRows";
            this.squaresPanelRows.RightToLeft = (RightToLeft)resources.GetObject("squaresPanelRows.RightToLeft");
            this.squaresPanelRows.Size = (Size)resources.GetObject("squaresPanelRows.Size");
            this.squaresPanelRows.TabIndex = (int)resources.GetObject("squaresPanelRows.TabIndex");
            this.squaresPanelRows.Text = resources.GetString("squaresPanelRows.Text");
            this.toolTip1.SetToolTip(this.squaresPanelRows, resources.GetString("squaresPanelRows.ToolTip"));
            this.squaresPanelRows.Visible = (bool)resources.GetObject("squaresPanelRows.Visible");
            // 
            // buttonFill
            // 
            this.buttonFill.AccessibleDescription = resources.GetString("buttonFill.AccessibleDescription");
            this.buttonFill.AccessibleName = resources.GetString("buttonFill.AccessibleName");
            this.buttonFill.Anchor = (AnchorStyles)resources.GetObject("buttonFill.Anchor");
            this.buttonFill.BackgroundImage = (Image)resources.GetObject("buttonFill.BackgroundImage");
            this.buttonFill.Dock = (DockStyle)resources.GetObject("buttonFill.Dock");
            this.buttonFill.Enabled = (bool)resources.GetObject("buttonFill.Enabled");
            this.buttonFill.FlatStyle = (FlatStyle)resources.GetObject("buttonFill.FlatStyle");
            this.buttonFill.Font = (Font)resources.GetObject("buttonFill.Font");
            this.buttonFill.Image = (Image)resources.GetObject("buttonFill.Image");
            this.buttonFill.ImageAlign = (ContentAlignment)resources.GetObject("buttonFill.ImageAlign");
            this.buttonFill.ImageIndex = (int)resources.GetObject("buttonFill.ImageIndex");
            this.buttonFill.ImeMode = (ImeMode)resources.GetObject("buttonFill.ImeMode");
            this.buttonFill.Location = (Point)resources.GetObject("buttonFill.Location");
            this.buttonFill.Name = "buttonFill";
            this.buttonFill.RightToLeft = (RightToLeft)resources.GetObject("buttonFill.RightToLeft");
            this.buttonFill.Size = (Size)resources.GetObject("buttonFill.Size");
            this.buttonFill.TabIndex = (int)resources.GetObject("buttonFill.TabIndex");
            this.buttonFill.TabStop = false;
            this.buttonFill.Text = resources.GetString("buttonFill.Text");
            this.buttonFill.TextAlign = (ContentAlignment)resources.GetObject("buttonFill.TextAlign");
            this.toolTip1.SetToolTip(this.buttonFill, resources.GetString("buttonFill.ToolTip"));
            this.buttonFill.Visible = (bool)resources.GetObject("buttonFill.Visible");
            this.buttonFill.Click += new EventHandler(this.buttonFill_Click);
            // 
            // buttonScan
            // 
            this.buttonScan.AccessibleDescription = resources.GetString("buttonScan.AccessibleDescription");
            this.buttonScan.AccessibleName = resources.GetString("buttonScan.AccessibleName");
            this.buttonScan.Anchor = (AnchorStyles)resources.GetObject("buttonScan.Anchor");
            this.buttonScan.BackgroundImage = (Image)resources.GetObject("buttonScan.BackgroundImage");
            this.buttonScan.Dock = (DockStyle)resources.GetObject("buttonScan.Dock");
            this.buttonScan.Enabled = (bool)resources.GetObject("buttonScan.Enabled");
            this.buttonScan.FlatStyle = (FlatStyle)resources.GetObject("buttonScan.FlatStyle");
            this.buttonScan.Font = (Font)resources.GetObject("buttonScan.Font");
            this.buttonScan.Image = (Image)resources.GetObject("buttonScan.Image");
            this.buttonScan.ImageAlign = (ContentAlignment)resources.GetObject("buttonScan.ImageAlign");
            this.buttonScan.ImageIndex = (int)resources.GetObject("buttonScan.ImageIndex");
            this.buttonScan.ImeMode = (ImeMode)resources.GetObject("buttonScan.ImeMode");
            this.buttonScan.Location = (Point)resources.GetObject("buttonScan.Location");
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.RightToLeft = (RightToLeft)resources.GetObject("buttonScan.RightToLeft");
            this.buttonScan.Size = (Size)resources.GetObject("buttonScan.Size");
            this.buttonScan.TabIndex = (int)resources.GetObject("buttonScan.TabIndex");
            this.buttonScan.TabStop = false;
            this.buttonScan.Text = resources.GetString("buttonScan.Text");
            this.buttonScan.TextAlign = (ContentAlignment)resources.GetObject("buttonScan.TextAlign");
            this.toolTip1.SetToolTip(this.buttonScan, resources.GetString("buttonScan.ToolTip"));
            this.buttonScan.Visible = (bool)resources.GetObject("buttonScan.Visible");
            this.buttonScan.Click += new EventHandler(this.buttonScan_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = resources.GetString("saveFileDialog1.Filter");
            this.saveFileDialog1.Title = resources.GetString("saveFileDialog1.Title");
            // 
            // WordSearch
            // 
            base.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            base.AccessibleName = resources.GetString("$this.AccessibleName");
            base.AutoScale = false;
            this.AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            base.AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
            base.AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            base.ClientSize = (Size)resources.GetObject("$this.ClientSize");
            base.Controls.Add(this.buttonScan);
            base.Controls.Add(this.buttonFill);
            base.Controls.Add(this.boardPanelRows);
            base.Controls.Add(this.boardPanelCols);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.textBoxPuzzleNum);
            base.Controls.Add(this.statusBar1);
            base.Controls.Add(this.button4);
            base.Controls.Add(this.button3);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.toolBar1);
            base.Controls.Add(this.boardPanel);
            base.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (Font)resources.GetObject("$this.Font");
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
            base.KeyPreview = true;
            base.Location = (Point)resources.GetObject("$this.Location");
            base.MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
            base.MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
            base.Name = "WordSearch";
            this.RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
            base.SizeGripStyle = SizeGripStyle.Show;
            base.StartPosition = (FormStartPosition)resources.GetObject("$this.StartPosition");
            this.Text = resources.GetString("$this.Text");
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            base.KeyDown += new KeyEventHandler(this.WordSearch_KeyDown);
            base.Click += new EventHandler(this.CopyFromBuffer);
            base.Closing += new CancelEventHandler(this.clearGridAndLists);
            base.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            base.KeyUp += new KeyEventHandler(this.OnKeyUp);
            base.Activated += new EventHandler(this.CopyWordSearchButton1_Click);
            base.Leave += new EventHandler(this.button_WordSearchLeave);
            base.Enter += new EventHandler(this.button_WordSearchEnter);
            base.Deactivate += new EventHandler(this.button_WordSearchDeactivate);
            this.boardPanel.ResumeLayout(false);
            this.boardPanelCols.ResumeLayout(false);
            this.boardPanelRows.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// MouseDown handler shared by every square. It records the clicked cell as the typing
        /// position and shows it one-based, so row index 2 and column index 4 read "Row: 3  Col:
        /// 5". A left click starts or cycles a Forward highlight and a shift-left click a Backward
        /// one, with length 0, so the run follows stored lengths or the grid edge. A right click on
        /// a lit grid runs the same lookup as button3_Click, without its dictionary check.
        /// </summary>
        private void WordSearch_MouseDown(object sender, MouseEventArgs e)
        {
            SquareControlSearch square = (SquareControlSearch)sender;
            int col = square.Col;
            int row = square.Row;
            mainForm.currentCol = col;
            mainForm.currentRow = row;
            square.Focus();
            int displayRow = row + 1;
            int displayCol = col + 1;
            this.statusBar1.Text = "Row: " + displayRow.ToString() + "  Col: " + displayCol.ToString();
            if (e.Button == MouseButtons.Right)
            {
                if (this.gridIsActive)
                {
                    this.myWordListSearch.statusBarPanel1.Text = "Ready";
                    // getHighlightedWord shows a modal dialog. A returned "-" ends the lookup and
                    // leaves the highlight as it is.
                    mainForm.highlightedWord = this.getHighlightedWord();
                    if (mainForm.highlightedWord == "-")
                    {
                        mainForm.highlightedWord = "";
                        return;
                    }
                    // Steps wordType back by one within its group, wrapping East to SouthWest and
                    // West to NorthEast. This is needed because highlightActiveSquares, called on
                    // the same start cell, draws the direction after the current one: South (3)
                    // becomes SouthEast (2), whose branch draws South again, now with the new
                    // length.
                    if (this.wordType == West)
                    {
                        this.wordType = NorthEast;
                    }
                    else if (this.wordType == East)
                    {
                        this.wordType = SouthWest;
                    }
                    else
                    {
                        this.wordType--;
                    }
                    // The trimmed length sizes the run for a chosen word, so "ICE-CREAM" lights 8
                    // squares; the untrimmed length is used when no word was chosen.
                    string letters = this.trimNonAlpha(mainForm.highlightedWord, mainForm.highlightedWord.Length);
                    this.statusBar1.Text = "Row: " + displayRow.ToString() + "  Col: " + displayCol.ToString() + "  (" + mainForm.highlightedWord.Length.ToString() + ")";
                    if (this.wordChosen)
                    {
                        this.wordChosen = false;
                        this.highlightActiveSquares(mainForm.currentFromCol, mainForm.currentFromRow, this.entryType, letters.Length);
                        this.enterWordIntoGrid(mainForm.highlightedWord, "");
                        return;
                    }
                    this.highlightActiveSquares(mainForm.currentFromCol, mainForm.currentFromRow, this.entryType, mainForm.highlightedWord.Length);
                    // A pattern shorter than two characters opens no candidate list, and the run
                    // stays lit for typing.
                    if (mainForm.highlightedWord.Length < 2)
                    {
                        return;
                    }
                    this.myWordListSearch.Visible = true;
                    this.myWordListSearch.Focus();
                    // The list is loaded through a new thread that is not joined; the cursor is
                    // reset as soon as the thread starts.
                    Thread thread = new Thread(new ThreadStart(this.loadWordList));
                    thread.Start();
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            else if ((e.Button == MouseButtons.Left) && ((Control.ModifierKeys & Keys.Shift) == Keys.Shift))
            {
                // currentEntryType false marks a backward entry, which getHighlightedWord and
                // enterWordIntoGrid reverse.
                this.entryType = Backward;
                mainForm.currentEntryType = false;
                this.highlightActiveSquares(col, row, this.entryType, 0);
            }
            else if (e.Button == MouseButtons.Left)
            {
                this.entryType = Forward;
                mainForm.currentEntryType = true;
                this.highlightActiveSquares(col, row, this.entryType, 0);
            }
            square.Refresh();
        }

        /// <summary>
        /// KeyPress handler that types into the lit run. The key, upper-cased, goes into the cursor
        /// square and theGrid and is appended to word, and the cursor moves one step along wordType
        /// when the next square is inside the grid and lit. Escape clears the highlight, Enter
        /// commits through enterWord, and Backspace is left to OnKeyUp. Keys are ignored when
        /// nothing is lit, when clue numbers are shown, or when the cursor square is not lit.
        /// </summary>
        protected void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            string letter = e.KeyChar.ToString().ToUpper();
            if (!this.gridIsActive || (mainForm.currentCol > this.numCols) || (mainForm.currentRow > this.numRows))
            {
                return;
            }
            if (Board.showClueNumbers)
            {
                return;
            }
            if (e.KeyChar == '\u001b')
            {
                this.unhighlightAll();
                return;
            }
            if (e.KeyChar == '\r')
            {
                this.enterWord("");
                this.unhighlightAll();
                return;
            }
            if (e.KeyChar == '\b')
            {
                return;
            }
            if (squareControls[mainForm.currentCol, mainForm.currentRow].IsActive)
            {
                char ch = letter[0];
                // Asks before replacing a different letter only when promptOnLetterOverwrite is on
                // and the cell already holds a non-space letter. Answering No leaves the square
                // and word unchanged.
                if (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter && mainForm.promptOnLetterOverwrite && (ch != mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].Letter) && (mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].Letter != ' '))
                {
                    DialogResult result = MessageBox.Show(this.msgText.msg0051, this.msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                if (ch == ' ')
                {
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = false;
                    mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter = false;
                }
                else
                {
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = true;
                    mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].IsLetter = true;
                }
                squareControls[mainForm.currentCol, mainForm.currentRow].Letter = letter;
                squareControls[mainForm.currentCol, mainForm.currentRow].IsLetter = true;
                // Every accepted key lengthens word, so typing C, A, T along a lit East run gives
                // "CAT". At the last lit square the cursor stays put, so a further key replaces
                // that square's letter while word grows to four characters.
                this.word += letter;
                squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = false;
                squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                mainForm.theGrid[mainForm.currentCol, mainForm.currentRow, this.currentPuzzleNum].Letter = letter[0];
            }
            else
            {
                return;
            }
            // Only the square moved to gets IsChar; the square just typed had it cleared above.
            if (this.wordType == East)
            {
                if ((mainForm.currentCol < this.numCols - 1) && squareControls[mainForm.currentCol + 1, mainForm.currentRow].IsActive)
                {
                    mainForm.currentCol++;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == SouthEast)
            {
                if ((mainForm.currentCol < this.numCols - 1) && (mainForm.currentRow < this.numRows - 1) && squareControls[mainForm.currentCol + 1, mainForm.currentRow + 1].IsActive)
                {
                    mainForm.currentCol++;
                    mainForm.currentRow++;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == South)
            {
                if ((mainForm.currentRow < this.numRows - 1) && squareControls[mainForm.currentCol, mainForm.currentRow + 1].IsActive)
                {
                    mainForm.currentRow++;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == SouthWest)
            {
                if ((mainForm.currentCol > 0) && (mainForm.currentRow < this.numRows - 1) && squareControls[mainForm.currentCol - 1, mainForm.currentRow + 1].IsActive)
                {
                    mainForm.currentCol--;
                    mainForm.currentRow++;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == West)
            {
                if ((mainForm.currentCol > 0) && squareControls[mainForm.currentCol - 1, mainForm.currentRow].IsActive)
                {
                    mainForm.currentCol--;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == NorthWest)
            {
                if ((mainForm.currentCol > 0) && (mainForm.currentRow > 0) && squareControls[mainForm.currentCol - 1, mainForm.currentRow - 1].IsActive)
                {
                    mainForm.currentCol--;
                    mainForm.currentRow--;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if (this.wordType == North)
            {
                if ((mainForm.currentRow > 0) && squareControls[mainForm.currentCol, mainForm.currentRow - 1].IsActive)
                {
                    mainForm.currentRow--;
                    squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                    squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
                }
            }
            else if ((this.wordType == NorthEast) && (mainForm.currentCol < this.numCols - 1) && (mainForm.currentRow > 0) && squareControls[mainForm.currentCol + 1, mainForm.currentRow - 1].IsActive)
            {
                mainForm.currentCol++;
                mainForm.currentRow--;
                squareControls[mainForm.currentCol, mainForm.currentRow].IsChar = true;
                squareControls[mainForm.currentCol, mainForm.currentRow].Refresh();
            }
            // Keeps the typing position inside the grid after each key.
            if (mainForm.currentCol > this.numCols - 1)
            {
                mainForm.currentCol = this.numCols - 1;
            }
            if (mainForm.currentRow > this.numRows - 1)
            {
                mainForm.currentRow = this.numRows - 1;
            }
        }

        private void displayTips(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.textBoxPuzzleNum, "The puzzle number.");
        }

        /// <summary>
        /// Erase button. It first re-checks the license file. Then, with nothing lit, it asks to
        /// clear every letter, and with a run lit it asks to erase that entry through eraseWord.
        /// Only a Yes answer acts.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            string text = this.msgText.msg0061;
            string caption = this.msgText.msg0002;
            this.licenseForm = new Form1(this.mainParent);
            bitChar myBitChar = new bitChar();
            string s = myBitChar.getBitString(licenseBytes, 0, 0x17);
            string puzzleName = Directory.GetCurrentDirectory() + @"\Savanna.License";
            GetLicenseInfo info = new GetLicenseInfo();
            // When validLicenseInfo rejects the license file in the process's current directory,
            // the licensee key is cleared and the main window's title switches to trial text
            // ending with the string built above.
            if (!info.validLicenseInfo(this.licenseForm, puzzleName))
            {
                mainForm.licenseeKey = "";
                this.mainParent.Text = "Savanna Crossword Compiler - Trial: " + s;
            }
            if (!this.gridIsActive)
            {
                if (MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                {
                    // Blanks every letter in theGrid and the squares and then calls updateGrid,
                    // which writes the stored entries back. Afterward only letters that belong to
                    // no entry, such as buttonFill's filler, are gone.
                    for (int i = 0; i < this.numRows; i++)
                    {
                        for (int j = 0; j < this.numCols; j++)
                        {
                            mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = ' ';
                            squareControls[j, i].Letter = " ";
                            squareControls[j, i].Refresh();
                        }
                    }
                    this.updateGrid();
                }
            }
            else
            {
                text = this.msgText.msg0003;
                caption = this.msgText.msg0002;
                DialogResult result = MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (result == DialogResult.Yes)
                {
                    // eraseWord removes the lit entry. Activate then raises Activated, which
                    // republishes this window's puzzle globals.
                    this.eraseWord();
                    base.Activate();
                }
            }
        }

        /// <summary>
        /// KeyUp handler. F8 commits the lit run like Enter. Delete or Backspace behaves like
        /// button1_Click without its license check: with nothing lit it clears all letters outside
        /// the stored entries, and otherwise it erases the lit entry.
        /// </summary>
        protected void OnKeyUp(object sender, KeyEventArgs e)
        {
            string text = this.msgText.msg0061;
            string caption = this.msgText.msg0002;
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            if (e.KeyCode == Keys.F8)
            {
                if (!this.gridIsActive)
                {
                    return;
                }
                this.enterWord("");
                this.unhighlightAll();
                return;
            }
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                if (!this.gridIsActive)
                {
                    if (MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                    {
                        for (int i = 0; i < this.numRows; i++)
                        {
                            for (int j = 0; j < this.numCols; j++)
                            {
                                squareControls[j, i].Letter = " ";
                                mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = ' ';
                                squareControls[j, i].Refresh();
                            }
                        }
                        this.updateGrid();
                    }
                    return;
                }
                text = this.msgText.msg0003;
                caption = this.msgText.msg0002;
                DialogResult result = MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                if (result == DialogResult.Yes)
                {
                    this.eraseWord();
                    base.Activate();
                }
            }
        }

        /// <summary>
        /// Lookup button. It needs at least one active dictionary and a lit run, then asks
        /// getHighlightedWord for the pattern. A word picked in that dialog is written straight
        /// into the grid. Otherwise, for two characters or more, the word list window opens and a
        /// worker thread has it load candidates.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            // A cleared exitOK means a key reached the form since the last click, and this click
            // only resets it.
            if (!this.exitOK)
            {
                this.exitOK = true;
                return;
            }
            if (mainForm.numActiveDicts < 1)
            {
                MsgText noDictMessages = new MsgText();
                MessageBox.Show(noDictMessages.msg0037, noDictMessages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            if (!this.gridIsActive)
            {
                MsgText noGridMessages = new MsgText();
                MessageBox.Show(noGridMessages.msg0024, noGridMessages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.myWordListSearch.statusBarPanel1.Text = "Ready";
            mainForm.highlightedWord = this.getHighlightedWord();
            if (mainForm.highlightedWord == "-")
            {
                mainForm.highlightedWord = "";
                return;
            }
            if (this.wordType == West)
            {
                this.wordType = NorthEast;
            }
            else if (this.wordType == East)
            {
                this.wordType = SouthWest;
            }
            else
            {
                this.wordType--;
            }
            int displayRow = mainForm.currentRow + 1;
            int displayCol = mainForm.currentCol + 1;
            string letters = this.trimNonAlpha(mainForm.highlightedWord, mainForm.highlightedWord.Length);
            this.statusBar1.Text = "Row: " + displayRow.ToString() + "  Col: " + displayCol.ToString() + "  (" + mainForm.highlightedWord.Length.ToString() + ")";
            if (this.wordChosen)
            {
                this.wordChosen = false;
                this.highlightActiveSquares(mainForm.currentFromCol, mainForm.currentFromRow, this.entryType, letters.Length);
                this.enterWordIntoGrid(mainForm.highlightedWord, "");
                return;
            }
            this.highlightActiveSquares(mainForm.currentFromCol, mainForm.currentFromRow, this.entryType, mainForm.highlightedWord.Length);
            if (mainForm.highlightedWord.Length < 2)
            {
                return;
            }
            this.myWordListSearch.Visible = true;
            this.myWordListSearch.Focus();
            Thread thread = new Thread(new ThreadStart(this.loadWordList));
            thread.Start();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The thread started by the right-click handler and the lookup handler hands the loading
        /// to this window's thread.
        /// </summary>
        private void loadWordList()
        {
            // Invoke blocks the worker until loadListFromArray finishes on the window's thread, so
            // the loading itself runs on the UI thread and the worker only waits for it.
            this.Invoke((MethodInvoker)delegate { this.myWordListSearch.loadListFromArray(this.mainParent, this); });
        }

        /// <summary>
        /// Looks for an AcrossWord or DownWord equal to word. It returns true only when the first
        /// match is at a cell other than the current start cell and the user answers No to the
        /// duplicate prompt. The first match decides, so a match at the start cell itself ends the
        /// search with false.
        /// </summary>
        private bool checkDuplicate(string word)
        {
            int found = -1;
            for (int j = 0; j < this.numRows; j++)
            {
                if (found > 0)
                {
                    break;
                }
                for (int i = 0; i < this.numCols; i++)
                {
                    if (found > 0)
                    {
                        break;
                    }
                    if ((mainForm.theGrid[i, j, mainForm.currentPuzzleNum].AcrossWord == word) || (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].DownWord == word))
                    {
                        if ((i == mainForm.currentFromCol) && (j == mainForm.currentFromRow))
                        {
                            found = 1;
                            break;
                        }
                        found = 2;
                        break;
                    }
                }
            }
            if (found == 2)
            {
                MsgText messages = new MsgText();
                if (MessageBox.Show(messages.msg0049, messages.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the lit squares in row-by-row order, counting a square with "" as a space, and
        /// reverses the result for a backward entry. For W, NW, N and NE runs, row-by-row order
        /// reads the run from its end, so a West run of C, A, T from column 5 reads "TAC" and the
        /// reversal gives "CAT". The GetWordLength dialog may then return a chosen word or a length
        /// that truncates the pattern.
        /// </summary>
        public string getHighlightedWord()
        {
            string highlighted = "";
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if (squareControls[i, j].IsActive)
                    {
                        if (squareControls[i, j].Letter == "")
                        {
                            highlighted += " ";
                        }
                        else
                        {
                            highlighted += squareControls[i, j].Letter;
                        }
                    }
                }
            }
            if (!mainForm.currentEntryType)
            {
                string reversed = "";
                int k = highlighted.Length - 1;
                for (int i = 0; i < highlighted.Length; i++)
                {
                    reversed = reversed + highlighted[k];
                    k--;
                }
                highlighted = reversed;
            }
            GetWordLength dialog = new GetWordLength(highlighted, highlighted.Length);
            dialog.ShowDialog();
            string chosen = dialog.Word;
            int length = dialog.wordLength;
            // wordChosen is set only for a real word. "-" is returned unchanged, and the callers
            // treat it as a cancel.
            if ((chosen != "") && (chosen != "-"))
            {
                this.wordChosen = true;
            }
            // A dialog length above 0 keeps only that many leading characters, so "CAT " with
            // length 3 gives "CAT".
            if (length > 0)
            {
                highlighted = highlighted.Substring(0, length);
            }
            if (chosen != "")
            {
                return chosen;
            }
            return highlighted;
        }

        /// <summary>
        /// Drops spaces, apostrophes, plus signs, hyphens and slashes, keeps every other character,
        /// and stops once length characters are kept: "ICE-CREAM" with length 9 gives "ICECREAM".
        /// With length 0 the counter, which is raised before the check, never equals it, so the
        /// whole string is kept.
        /// </summary>
        public string trimNonAlpha(string word, int length)
        {
            int count = 0;
            string result = "";
            int size = word.Length;
            if (size == 0)
            {
                return "";
            }
            for (int i = 0; i < size; i++)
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
                result = result + word[i];
                count++;
                if (count == length)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Commits the lit run as an entry at start cell (x, y) in direction wordType. After a
        /// duplicate-word prompt, it renumbers the start cells row by row with the new one included
        /// and stores the length and word in the cell's slot for that direction. It then saves the
        /// start-cell count as the clue count and rebuilds the lists. Nothing happens when nothing
        /// is lit or word is empty.
        /// </summary>
        public void enterWord(string displayWord)
        {
            int num = 0;
            int num2 = 0;
            int length = 0;
            if (this.gridIsActive && (this.word != ""))
            {
                string word;
                if (displayWord == "")
                {
                    word = this.word;
                }
                else
                {
                    word = displayWord;
                }
                // wordExists compares exact text, so a word equal to any stored word prompts. No
                // returns at once and leaves the run lit.
                if (this.wordExists(word))
                {
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    MsgText messages = new MsgText();
                    string text = messages.msg0049;
                    string str3 = messages.msg0002;
                    DialogResult result = MessageBox.Show(text, str3, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                // The stored length is displayWord's, while the stored text is this.word.
                // enterWordIntoGrid passes the trimmed letters and sets word to the untrimmed
                // text, so "ICE-CREAM" is stored with length 8, and updateGrid later writes it as
                // 8 letters.
                if (displayWord != "")
                {
                    length = displayWord.Length;
                }
                else
                {
                    length = this.word.Length;
                    displayWord = this.word;
                }
                // Numbers every existing start cell and the new one in row-by-row order. Starts at
                // column 0 row 0 and column 4 row 1, plus a new one at column 2 row 0, become 1, 3
                // and 2, and num ends as the count of start cells.
                for (int j = 0; j < this.numRows; j++)
                {
                    for (int i = 0; i < this.numCols; i++)
                    {
                        if ((j == this.y) && (i == this.x))
                        {
                            num++;
                            num2 = num;
                        }
                        else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum > 0)
                        {
                            num++;
                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum = num;
                        }
                    }
                }
                // Set after the loop, because the loop skips (x, y) when writing numbers; num2 is
                // the position that cell holds in row-by-row order.
                mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].ClueNum = num2;
                // Only the slot for wordType changes. Other directions at this start cell keep
                // their entries, so one cell can start up to eight words.
                if (this.wordType == East)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].ForwardEast = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordForwardEast = this.word;
                }
                if (this.wordType == SouthEast)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].ForwardSouthEast = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordForwardSouthEast = this.word;
                }
                if (this.wordType == South)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].ForwardSouth = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordForwardSouth = this.word;
                }
                if (this.wordType == SouthWest)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].ForwardSouthWest = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordForwardSouthWest = this.word;
                }
                if (this.wordType == West)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].BackwardWest = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordBackwardWest = this.word;
                }
                if (this.wordType == NorthWest)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].BackwardNorthWest = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordBackwardNorthWest = this.word;
                }
                if (this.wordType == North)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].BackwardNorth = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordBackwardNorth = this.word;
                }
                if (this.wordType == NorthEast)
                {
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].BackwardNorthEast = length;
                    mainForm.theGrid[this.x, this.y, mainForm.currentPuzzleNum].WordBackwardNorthEast = this.word;
                }
                mainForm.currentNumClues = num;
                mainForm.theGrid[0, 0, this.currentPuzzleNum].numOfClues = num;
                this.buildWordList();
                this.updateMyParent();
                this.gridIsActive = false;
                this.unhighlightAll();
                base.Refresh();
            }
        }

        /// <summary>
        /// Adds a line "WORD (row, col) DIR " to the parent's scan list with one-based coordinates,
        /// so "CAT" starting East at column index 2, row index 4 becomes "CAT (5, 3) E ".
        /// ListBox.FindString matches items that begin with the text, ignoring case, so the line is
        /// skipped when such an item exists. Returns true only when the line was added.
        /// </summary>
        private bool addWordToBox(string word, int col, int row, string compass)
        {
            int count = 0;
            col++;
            row++;
            string entry = word + " (" + row.ToString() + ", " + col.ToString() + ") " + compass;
            int index = this.myParent.listBoxScanList.FindString(entry, -1);
            if (index == -1)
            {
                this.myParent.listBoxScanList.Items.Add(entry);
                count = this.myParent.listBoxScanList.Items.Count;
                string suffix = "ies";
                if (count == 1)
                {
                    suffix = "y";
                }
                this.myParent.statusBar1.Text = count.ToString() + " entr" + suffix;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds word to the shared invisible list unless an item already begins with it, ignoring
        /// case, so "CAT" is skipped once "CATS" has been added.
        /// </summary>
        public void addWordToBox(string word)
        {
            int index = mainForm.invisibleListBox.listBox1.FindString(word, -1);
            if (index == -1)
            {
                mainForm.invisibleListBox.listBox1.Items.Add(word);
            }
        }

        /// <summary>
        /// Rebuilds the parent's List text and the invisible word list from theGrid. Each start
        /// cell adds a line with its one-based "(row, col)", followed by its words, each tagged
        /// with its direction, as in "CAT (E)". The highlight is cleared afterward.
        /// </summary>
        private void updateMyParent()
        {
            int displayRow = 0;
            int displayCol = 0;
            this.myParent.List.Text = "";
            string list = "";
            // The invisible list is emptied and refilled from scratch on each call.
            mainForm.invisibleListBox.listBox1.Items.Clear();
            for (int j = 0; j < this.numRows; j++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ClueNum > 0)
                    {
                        displayCol = i + 1;
                        displayRow = j + 1;
                        // A start cell at row index 0, column index 2 starts a line "(1, 3)"
                        // followed by spaces and a tab. Each word is followed by a line break and
                        // an indented tab, so the next word lines up under the first.
                        list = list + "\r\n(" + displayRow.ToString() + ", " + displayCol.ToString() + ")   \t";
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardEast > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast;
                            list += " (E)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthEast > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast;
                            list += " (SE)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouth > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth;
                            list += " (S)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].ForwardSouthWest > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest;
                            list += " (SW)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardWest > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest;
                            list += " (W)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthWest > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest;
                            list += " (NW)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorth > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth;
                            list += " (N)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth);
                        }
                        if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].BackwardNorthEast > 0)
                        {
                            list += mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast;
                            list += " (NE)\r\n    \t";
                            this.addWordToBox(mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast);
                        }
                    }
                }
            }
            this.myParent.List.Text = list;
            this.gridIsActive = false;
            this.unhighlightAll();
            base.Refresh();
        }

        /// <summary>
        /// Places a word picked from a dialog into the lit squares and commits it. The word is
        /// trimmed, reversed for a backward entry and written in row-by-row order into the lit
        /// squares of both the controls and theGrid. The first clash with a different existing
        /// letter prompts once. enterWord then stores the word with the trimmed length.
        /// </summary>
        public void enterWordIntoGrid(string newWord, string clue)
        {
            int num2;
            int num = 0;
            bool flag = true;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MsgText messages = new MsgText();
            string word = this.trimNonAlpha(newWord, newWord.Length);
            // wordExists sees the word as passed, before trimming.
            if (this.wordExists(newWord))
            {
                string text = messages.msg0049;
                string str3 = messages.msg0002;
                if (MessageBox.Show(text, str3, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
                {
                    return;
                }
            }
            // Lit squares are filled row by row, which for a backward run is its end-first order.
            // "CAT" going West from column 5 is written as T, A, C in columns 3, 4 and 5, and
            // reads C, A, T from the start cell.
            if (!mainForm.currentEntryType)
            {
                int num3;
                string str2 = "";
                for (num3 = word.Length - 1; num3 > -1; num3--)
                {
                    str2 = str2 + word[num3];
                }
                word = str2;
            }
            for (num2 = 0; num2 < this.numRows; num2++)
            {
                for (int i = 0; i < this.numCols; i++)
                {
                    if (squareControls[i, num2].IsActive)
                    {
                        // Filling stops once every letter is placed; any further lit squares keep
                        // their letters.
                        if (num > (word.Length - 1))
                        {
                            break;
                        }
                        // Only the first clash prompts. Answering No stops the method there, with
                        // the earlier squares already rewritten.
                        if ((squareControls[i, num2].Letter != " ") && (squareControls[i, num2].Letter[0] != word[num]))
                        {
                            if (flag)
                            {
                                flag = false;
                                string str3 = messages.msg0055;
                                string str4 = messages.msg0002;
                                if (MessageBox.Show(str3, str4, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }
                        squareControls[i, num2].Letter = "";
                        SquareControlSearch search = squareControls[i, num2];
                        search.Letter = search.Letter + word[num];
                        mainForm.theGrid[i, num2, mainForm.currentPuzzleNum].Letter = word[num];
                        squareControls[i, num2].IsLetter = true;
                        mainForm.theGrid[i, num2, mainForm.currentPuzzleNum].IsLetter = true;
                        num++;
                        squareControls[i, num2].Refresh();
                    }
                }
            }
            // The untrimmed word becomes the stored text, while the trimmed and possibly reversed
            // letters passed to enterWord set the stored length.
            this.word = newWord;
            this.enterWord(word);
            base.Activate();
            base.Focus();
        }

        /// <summary>
        /// Matches newWord exactly, and case-sensitively, against all eight stored words of every
        /// cell in the grid area. An empty string returns false at once, so empty slots never
        /// count.
        /// </summary>
        private bool wordExists(string newWord)
        {
            bool found = false;
            if (newWord == "")
            {
                return false;
            }
            for (int j = 0; j < this.numRows; j++)
            {
                if (found)
                {
                    break;
                }
                for (int i = 0; i < this.numCols; i++)
                {
                    if (found)
                    {
                        break;
                    }
                    if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardEast == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthEast == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouth == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordForwardSouthWest == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardWest == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthWest == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorth == newWord)
                    {
                        found = true;
                    }
                    else if (mainForm.theGrid[i, j, mainForm.currentPuzzleNum].WordBackwardNorthEast == newWord)
                    {
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Shows the ScanWordList window that the constructor created hidden.
        /// </summary>
        private void buttonScan_Click(object sender, EventArgs e)
        {
            this.statusBar1.Text = "";
            this.listReader.Visible = true;
        }

        private void button3_Enter(object sender, EventArgs e)
        {
        }

        private void button3_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.exitOK = false;
        }

        /// <summary>
        /// KeyPreview sends every key here before the focused control, so any key press clears
        /// exitOK.
        /// </summary>
        private void WordSearch_KeyDown(object sender, KeyEventArgs e)
        {
            this.exitOK = false;
        }

        /// <summary>
        /// Removes the lit entry. It finds the entry's start cell, clears that cell's slot for
        /// wordType and blanks every lit square, then renumbers the start cells and removes the
        /// line from the scan list. It then rebuilds the text list and redraws the remaining
        /// entries, which restores the letters of entries that crossed the erased one. Nothing
        /// happens when nothing is lit.
        /// </summary>
        public void eraseWord()
        {
            int num;
            int num2;
            // These locals hide the x and y fields, which keep their values throughout.
            int y = -1;
            int x = -1;
            if (this.gridIsActive)
            {
                // The direction group comes from mainForm.currentEntryType, so it matches the last
                // highlight made.
                if (mainForm.currentEntryType)
                {
                    this.entryType = Forward;
                }
                else
                {
                    this.entryType = Backward;
                }
                int num3 = 0;
                int num4 = 0;
                // The start cell of a backward run is its last square in row-by-row order, so the
                // scan runs from the bottom-right: a North run from row 6 up to row 4 in column 4
                // is found at row 6. For a forward run, the first lit square from the top-left is
                // the start.
                if (this.entryType == Backward)
                {
                    for (num3 = this.numRows - 1; num3 >= 0; num3--)
                    {
                        if ((y > -1) && (x > -1))
                        {
                            break;
                        }
                        for (num4 = this.numCols - 1; num4 >= 0; num4--)
                        {
                            if ((y > -1) && (x > -1))
                            {
                                break;
                            }
                            if (squareControls[num4, num3].IsActive)
                            {
                                x = num4;
                                y = num3;
                            }
                        }
                    }
                }
                else
                {
                    for (num3 = 0; num3 < this.numRows; num3++)
                    {
                        if ((y > -1) && (x > -1))
                        {
                            break;
                        }
                        for (num4 = 0; num4 < this.numCols; num4++)
                        {
                            if ((y > -1) && (x > -1))
                            {
                                break;
                            }
                            if (squareControls[num4, num3].IsActive)
                            {
                                x = num4;
                                y = num3;
                            }
                        }
                    }
                }
                mainForm.currentFromCol = x;
                mainForm.currentFromRow = y;
                for (num = 0; num < this.numCols; num++)
                {
                    for (num2 = 0; num2 < this.numRows; num2++)
                    {
                        if ((num2 > this.numRows) || (num > this.numCols))
                        {
                            break;
                        }
                        if ((num == x) && (num2 == y))
                        {
                            // ClueNum is zeroed on the start cell, so buildWordList and
                            // updateMyParent no longer list that cell.
                            mainForm.theGrid[x, y, mainForm.currentPuzzleNum].ClueNum = 0;
                            if (this.wordType == East)
                            {
                                // The removed text is kept in word so fillMyParent can rebuild the
                                // matching scan-list line.
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardEast;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardEast = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].ForwardEast = 0;
                            }
                            else if (this.wordType == SouthEast)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouthEast;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouthEast = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].ForwardSouthEast = 0;
                            }
                            else if (this.wordType == South)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouth;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouth = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].ForwardSouth = 0;
                            }
                            else if (this.wordType == SouthWest)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouthWest;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordForwardSouthWest = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].ForwardSouthWest = 0;
                            }
                            else if (this.wordType == West)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardWest;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardWest = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].BackwardWest = 0;
                            }
                            else if (this.wordType == NorthWest)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorthWest;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorthWest = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].BackwardNorthWest = 0;
                            }
                            else if (this.wordType == North)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorth;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorth = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].BackwardNorth = 0;
                            }
                            else if (this.wordType == NorthEast)
                            {
                                this.word = mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorthEast;
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].WordBackwardNorthEast = "";
                                mainForm.theGrid[x, y, mainForm.currentPuzzleNum].BackwardNorthEast = 0;
                            }
                        }
                        // Every lit square is blanked, including the cursor square and any square
                        // shared with another entry.
                        if (squareControls[num, num2].IsActive)
                        {
                            squareControls[num, num2].Letter = " ";
                            squareControls[num, num2].Code = " ";
                            squareControls[num, num2].IsLetter = false;
                            squareControls[num, num2].Refresh();
                            mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].IsLetter = false;
                            mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].Letter = ' ';
                        }
                    }
                }
                // A local, separate from the entryClueNumber field. Start cells are renumbered 1,
                // 2, 3 row by row, closing the gap left by the erased one.
                int entryClueNumber = 1;
                for (num2 = 0; num2 < this.numRows; num2++)
                {
                    for (num = 0; num < this.numCols; num++)
                    {
                        if (mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ClueNum > 0)
                        {
                            mainForm.theGrid[num, num2, mainForm.currentPuzzleNum].ClueNum = entryClueNumber;
                            entryClueNumber++;
                        }
                    }
                }
                this.fillMyParent(this.word, x, y, this.wordType);
                this.updateMyParent();
                // Redrawing after the blanking rewrites every remaining entry, restoring the
                // shared squares of crossing words.
                this.updateGrid();
                this.unhighlightAll();
                this.gridIsActive = false;
            }
        }

        /// <summary>
        /// Removes one line from the parent's scan list by rebuilding the exact text addWordToBox
        /// produced, with one-based coordinates and the direction abbreviation. Items.Remove needs
        /// an exact match, so the two formats must stay identical. A code outside 1 to 8 gives an
        /// empty suffix, which matches no line. The entry count in the status bar is updated
        /// afterward.
        /// </summary>
        private void fillMyParent(string w, int col, int row, int compassPoint)
        {
            string str2 = "";
            int num = compassPoint;
            switch (num)
            {
                case 1:
                    str2 = "E ";
                    break;

                case 2:
                    str2 = "SE ";
                    break;

                case 3:
                    str2 = "S ";
                    break;

                case 4:
                    str2 = "SW ";
                    break;

                case 5:
                    str2 = "W ";
                    break;

                case 6:
                    str2 = "NW ";
                    break;

                case 7:
                    str2 = "N ";
                    break;

                case 8:
                    str2 = "NE ";
                    break;
            }
            row++;
            col++;
            string word = w + " (" + row.ToString() + ", " + col.ToString() + ") " + str2;
            this.myParent.listBoxScanList.Items.Remove(word);
            int count = this.myParent.listBoxScanList.Items.Count;
            string str3 = "ies";
            if (count == 1)
            {
                str3 = "y";
            }
            this.myParent.statusBar1.Text = count.ToString() + " entr" + str3;
        }

        /// <summary>
        /// Clears IsActive and IsChar on lit squares only and repaints them, then marks the grid as
        /// having no highlight. IsChar on unlit squares is left as it is.
        /// </summary>
        public void unhighlightAll()
        {
            for (int i = 0; i < this.numCols; i++)
            {
                for (int j = 0; j < this.numRows; j++)
                {
                    if (squareControls[i, j].IsActive)
                    {
                        squareControls[i, j].IsActive = false;
                        squareControls[i, j].IsChar = false;
                        squareControls[i, j].Refresh();
                    }
                }
            }
            this.gridIsActive = false;
        }
    }
}
