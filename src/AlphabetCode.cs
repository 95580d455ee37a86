/*
 * Edits the cipher key of a code puzzle in a two-row window with two grids. The code grid has 26
 * squares numbered 1 to 26, each holding the letter it stands for, and the letter grid has A to Z,
 * each holding its code. Both grids mirror the static mainForm.letterCode table, which the
 * constructor numbers and which createWindow blanks or buildWindow reads back. Clicks select a
 * square, and a second click in the other grid swaps two assignments; typed letters fill the
 * selected code square, and the random button deals a fresh permutation. updateTheGrid copies the
 * code grid's letters into letterCode, and updateGrid pushes that mapping onto the WordCode puzzle
 * squares and mainForm.theGrid, either at once when auto update is on or from the update button.
 */
namespace Savanna
{
using System;


using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

/// <summary>
/// The selection state is three flags: clickItem while a code square is picked, clickItem2 while a
/// letter square is picked, and gridIsActive while either is; the mouse, key and checkbox handlers
/// all branch on them.
/// </summary>
public class AlphabetCode : Form
{
    
    public int entryType = Across;
    private byte[] bytes = new byte[] { 0x5B, 0xAC, 0xAC, 0xAC, 0xAA, 0x06, 0x8C, 0x7E, 0x93, 0x8A, 0x85,
   0x89, 0x75, 0x93, 0x7E, 0x93, 0x83, 0xAA, 0x0B, 0x7C, 0x8B, 0x78, 0x5D};

    /// <summary>
    /// wcParent supplies the puzzle squares that updateGrid and doTheClear write to, isNew chooses
    /// between an empty key (createWindow) and restoring the key held in letterCode (buildWindow),
    /// and xPos, yPos place the window.
    /// </summary>
    public AlphabetCode(WordCode wcParent, mainForm parent, main mainparent, bool isNew, int xPos, int yPos)
    {
        // Must run first, because the steps below set label1, checkBoxAutoUpdate and the panels
        // that it creates.
        InitializeComponent();
        mainForm.solveMode = false;
        wcObject = wcParent;
        mfObject = parent;
        mainParent = mainparent;

        // msgText already exists here because field initializers run before the constructor body.
        label1.Text = msgText.msg0057;
        this.Text = "Code Grid";
        this.Left = xPos;
        this.Top = yPos;
        this.numCols = 13;
        this.numRows = 2;
        closeStatus = false;
        // A 13 by 2 board matching the two grids; clue numbers are switched off through a static
        // flag, so the setting holds for every Board.
        this.board = new Board(13, 2);
        Board.showClueNumbers = false;

        // replaceCode and replaceLetter carry a selection from the first click of a swap to the
        // second, so they start empty.
        solvedCode = "";
        solvedLetter = "";
        replaceCode = "";
        replaceLetter = "";

        int j;
        int i = 1;
        // Numbers letterCode row by row: row 0 gets codes 1 to 13 and row 1 gets 14 to 26, so
        // entry [k, j] has code j * 13 + k + 1; for example [3, 1] gets 17. This runs before both
        // window builders, and buildWindow reads these codes.
        for (j = 0; j < numRows; j++)
        {
            for (int k = 0; k < numCols; k++)
            {
                mainForm.letterCode[k, j].Code = i.ToString();
                i++;
            }
        }
        // Setting Checked raises CheckedChanged when the value changes, and that handler writes
        // the same value back to mainForm.autoCodeUpdate.
        if (mainForm.autoCodeUpdate)
        {
            checkBoxAutoUpdate.Checked = true;
        }
        else
        {
            checkBoxAutoUpdate.Checked = false;
        }

        if (isNew)
        {
            createWindow();
        }
        else
        {
            buildWindow();
        }

        // Double buffering with user painting keeps the many single-square refreshes from
        // flickering.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.UserPaint, true);

        this.Activate();
    }
    /// <summary>
    /// Builds an empty key: every letterCode letter is blanked and both grids are created fresh;
    /// the static clue counts on Board and mainForm are reset as well.
    /// </summary>
    public void createWindow()
    {
        Board.NumOfClues = 0;
        mainForm.currentNumClues = 0;
        int i;
        int j = 1;
        // Blanks all 26 letters; the codes stay as the constructor numbered them.
        for (i = 0; i < numRows; i++)
        {
            for (int k = 0; k < numCols; k++)
            {
                mainForm.letterCode[k, i].Letter = " ";
                j++;
            }
        }
        msgText = new MsgText();

        //  Code Panel
        boardPanel.Width = numCols * boxSize + 20;
        // Each square is boxSize, 30 pixels, so 13 columns give an outer panel 13 * 30 + 20 = 410
        // wide and an inner one 394; two rows give 80 and 64 high.
        boardPanel.Height = numRows * boxSize + 20;
        squaresPanel.Width = numCols * boxSize + 4;
        squaresPanel.Height = numRows * boxSize + 4;

        // The array has one spare column and row, [14, 3]; only columns 0 to 12 and rows 0 to 1
        // are filled, and every loop in the class stays inside those.
        this.squareControls = new SquareControlAlphabet[numCols + 1, numRows + 1];
        j = 1;
        for (i = 0; i < numRows; i++)
        {
            for (int k = 0; k < numCols; k++)
            {
                // Squares sit edge to edge, placed by their own width and height; each gets code
                // j, counting 1 to 26 in row-major order, and the same code is written to
                // letterCode.
                this.squareControls[k, i] = new SquareControlAlphabet(k, i);
                this.squareControls[k, i].Left = k * this.squareControls[k, i].Width;
                this.squareControls[k, i].Top = i * this.squareControls[k, i].Height;
                this.squaresPanel.Controls.Add(this.squareControls[k, i]);
                this.squareControls[k, i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.setSquareItem);
                this.squareControls[k, i].Code = j.ToString();
                mainForm.letterCode[k, i].Code = j.ToString();
                j++;
                // The letter copied here is the blank set above, so every code square starts
                // empty.
                squareControls[k, i].Letter = mainForm.letterCode[k, i].Letter;
            }
        }

        // letter panel
        boardPanel2.Width = numCols * boxSize + 20;
        boardPanel2.Height = numRows * boxSize + 20;
        squaresPanel2.Width = numCols * boxSize + 4;
        squaresPanel2.Height = numRows * boxSize + 4;

        this.letterSquares = new SquareControlAlphabet[numCols + 1, numRows + 1];
        // j starts at 65, the character code of 'A', and c steps through the alphabet in row-major
        // order: row 0 gets A to M and row 1 gets N to Z.
        j = 65;
        int k1;
        int l1;
        char c = (char)j;
        for (i = 0; i < numRows; i++)
        {
            for (int k = 0; k < numCols; k++)
            {
                this.letterSquares[k, i] = new SquareControlAlphabet(k, i);
                this.letterSquares[k, i].Left = k * this.letterSquares[k, i].Width;
                this.letterSquares[k, i].Top = i * this.letterSquares[k, i].Height;
                this.squaresPanel2.Controls.Add(this.letterSquares[k, i]);
                this.letterSquares[k, i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.setSquareItem2);
                // Appending the char c to an empty string gives a one-character Letter.
                this.letterSquares[k, i].Letter = "";
                this.letterSquares[k, i].Letter += c;
                // Looks for the code square showing letter c to copy its code; since every code
                // square was just blanked, none matches and no code is copied here.
                for (k1 = 0; k1 < 2; k1++)
                {
                    for (l1 = 0; l1 < 13; l1++)
                    {
                        if (squareControls[l1, k1].Letter[0] == c)
                        {
                            this.letterSquares[k, i].Code = squareControls[l1, k1].Code;
                        }
                    }
                }
                j++;
                c = (char)j;
            }
        }
    }

    /// <summary>
    /// Restores the key from letterCode: codes and letters go into the code grid, the letter grid
    /// is derived from them, and the reveals box is rebuilt from the stored solution letters.
    /// </summary>
    public void buildWindow()
    {
        Board.NumOfClues = 0;
        mainForm.currentNumClues = 0;
        msgText = new MsgText();

        // CODE PANEL
        boardPanel.Width = numCols * boxSize + 20;
        boardPanel.Height = numRows * boxSize + 20;
        squaresPanel.Width = numCols * boxSize + 4;
        squaresPanel.Height = numRows * boxSize + 4;

        squareControls = new SquareControlAlphabet[numCols + 1, numRows + 1];

        for (int i = 0; i < numRows; i++)
        {
            for (int j = 0; j < numCols; j++)
            {
                squareControls[j, i] = new SquareControlAlphabet(j, i);
                squareControls[j, i].Left = j * squareControls[j, i].Width;
                squareControls[j, i].Top = i * squareControls[j, i].Height;
                squaresPanel.Controls.Add(squareControls[j, i]);
                squareControls[j, i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.setSquareItem);
                this.squareControls[j, i].Code = mainForm.letterCode[j, i].Code;
                this.squareControls[j, i].Letter = mainForm.letterCode[j, i].Letter;
                // A blank stored letter is replaced by the stored solution letter, so a revealed
                // letter reappears even when letterCode holds only a blank for it.
                if (this.squareControls[j, i].Letter == " ")
                {
                    this.squareControls[j, i].Letter = mainForm.letterCode[j, i].solutionLetter;
                }
                // solutionLetter[0] needs each stored solution string to be non-empty; a blank
                // solution string becomes the char ' ', which updateMyGrid treats as not revealed.
                this.squareControls[j, i].solutionLetter = mainForm.letterCode[j, i].solutionLetter[0];
            }
        }

        //  LETTER PANEL
        boardPanel2.Width = numCols * boxSize + 20;
        boardPanel2.Height = numRows * boxSize + 20;
        squaresPanel2.Width = numCols * boxSize + 4;
        squaresPanel2.Height = numRows * boxSize + 4;

        this.letterSquares = new SquareControlAlphabet[numCols + 1, numRows + 1];
        int i1 = 65;
        int j1;
        int k1;
        char letter = (char)i1;
        // Same A to Z layout as in createWindow.
        for (int i = 0; i < numRows; i++)
        {
            for (int j = 0; j < numCols; j++)
            {
                letterSquares[j, i] = new SquareControlAlphabet(j, i);
                letterSquares[j, i].Left = j * letterSquares[j, i].Width;
                letterSquares[j, i].Top = i * letterSquares[j, i].Height;
                this.squaresPanel2.Controls.Add(letterSquares[j, i]);
                letterSquares[j, i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.setSquareItem2);
                this.letterSquares[j, i].Letter = "";
                this.letterSquares[j, i].Letter += letter;
                // Scans all 26 code squares: a square showing this letter gives its code, and a
                // square with an empty Letter string sets the code to empty, so the last such
                // square in row-major order decides. The empty check also guards Letter[0].
                for (j1 = 0; j1 < 2; j1++)
                {
                    for (k1 = 0; k1 < 13; k1++)
                    {
                        if (squareControls[k1, j1].Letter != "")
                        {
                            if (squareControls[k1, j1].Letter[0] == letter)
                            {
                                this.letterSquares[j, i].Code = squareControls[k1, j1].Code;
                            }
                        }
                        else
                        {
                            this.letterSquares[j, i].Code = "";
                        }
                    }
                }
                i1++;
                letter = (char)i1;
            }
        }

        string revealsLine = "";
        bool isSet = false;
        this.textBoxReveals.Text = "";

        // Lists every code square whose shown letter equals its solution letter, in row-major
        // order; the separator is empty before the first entry and one space after it, so matching
        // squares showing A and E give "A E".
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < 13; i++)
            {
                if (squareControls[i, j].Letter != "" && squareControls[i, j].solutionLetter == squareControls[i, j].Letter[0])
                {
                    if (isSet)
                    {
                        revealsLine = " ";
                    }
                    this.textBoxReveals.Text += revealsLine + squareControls[i, j].solutionLetter;
                    isSet = true;
                }
            }
        }




    }

    /// <summary>
    /// Marks a letter square selected and sets clickItem2, so the next click in the code grid swaps
    /// with it and typed keys are ignored meanwhile.
    /// </summary>
    public void highlightActiveSquareLetter(int fromCol, int fromRow)
    {
        letterSquares[fromCol, fromRow].IsActive = true;
        letterSquares[fromCol, fromRow].IsChar = true;
        letterSquares[fromCol, fromRow].Refresh();
        clickItem2 = true;
        gridIsActive = true;
    }
    /// <summary>
    /// Marks a code square selected; unlike the letter version it leaves clickItem to the caller,
    /// so an arrow-key move highlights a square without setting clickItem.
    /// </summary>
    public void highlightActiveSquare(int fromCol, int fromRow)
    {
        this.squareControls[fromCol, fromRow].IsActive = true;
        this.squareControls[fromCol, fromRow].IsChar = true;
        this.squareControls[fromCol, fromRow].Refresh();
        gridIsActive = true;
    }

    /// <summary>
    /// Clears the highlight in both grids, refreshing only the squares that were active, and drops
    /// all three selection flags.
    /// </summary>
    public void unhighlightAll()
    {
        int i = 0;
        int j = 0;

        for (i = 0; i < numCols; i++)
        {
            for (j = 0; j < numRows; j++)
            {
                if (this.squareControls[i, j].IsActive)
                {
                    this.squareControls[i, j].IsActive = false;
                    this.squareControls[i, j].IsChar = false;
                    this.squareControls[i, j].Refresh();
                }
            }

        }

        for (i = 0; i < numCols; i++)
        {
            for (j = 0; j < numRows; j++)
            {
                if (letterSquares[i, j].IsActive)
                {
                    letterSquares[i, j].IsActive = false;
                    letterSquares[i, j].IsChar = false;
                    letterSquares[i, j].Refresh();
                }
            }

        }
        clickItem = false;
        clickItem2 = false;
        gridIsActive = false;

    }
    /// <summary>
    /// Clears only the code grid and clickItem; gridIsActive is left for the caller to set.
    /// </summary>
    public void unhighlightAllCodeGrid()
    {
        int i = 0;
        int j = 0;

        for (i = 0; i < numCols; i++)
        {
            for (j = 0; j < numRows; j++)
            {
                if (this.squareControls[i, j].IsActive)
                {
                    this.squareControls[i, j].IsActive = false;
                    this.squareControls[i, j].IsChar = false;
                    this.squareControls[i, j].Refresh();
                }
            }

        }
        clickItem = false;
    }
    /// <summary>
    /// Letter-grid counterpart: clears clickItem2 and leaves gridIsActive for the caller.
    /// </summary>
    public void unhighlightAllLetterGrid()
    {
        int i = 0;
        int j = 0;

        for (i = 0; i < numCols; i++)
        {
            for (j = 0; j < numRows; j++)
            {
                if (letterSquares[i, j].IsActive)
                {
                    letterSquares[i, j].IsActive = false;
                    letterSquares[i, j].IsChar = false;
                    letterSquares[i, j].Refresh();
                }
            }

        }
        clickItem2 = false;

    }

    /// <summary>
    /// The components container owns the tool tip, so disposing it releases that too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private IContainer components = null;

    #region Windows Form Designer generated code
    /// <summary>
    /// Designer layout: controls take their size, position and text from the form's resources, and
    /// the handlers for the buttons, checkboxes, key presses, clicks, closing and activation are
    /// wired here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlphabetCode));
        this.boardPanel = new System.Windows.Forms.Panel();
        this.squaresPanel = new System.Windows.Forms.Panel();
        this.mainToolBar = new System.Windows.Forms.ToolBar();
        this.statusBar1 = new System.Windows.Forms.StatusBar();
        this.MainToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.label1 = new System.Windows.Forms.Label();
        this.boardPanel2 = new System.Windows.Forms.Panel();
        this.squaresPanel2 = new System.Windows.Forms.Panel();
        this.button1 = new System.Windows.Forms.Button();
        this.buttonRandom = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.checkBoxReveal = new System.Windows.Forms.CheckBox();
        this.textBoxReveals = new System.Windows.Forms.TextBox();
        this.buttonUpdate = new System.Windows.Forms.Button();
        this.checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.boardPanel.SuspendLayout();
        this.boardPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // boardPanel
        // 
        resources.ApplyResources(this.boardPanel, "boardPanel");
        this.boardPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardPanel.BackgroundImage")));
        this.boardPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.boardPanel.Controls.Add(this.squaresPanel);
        this.boardPanel.Name = "boardPanel";
        this.MainToolTip.SetToolTip(this.boardPanel, resources.GetString("boardPanel.ToolTip"));
        // 
        // squaresPanel
        // 
        resources.ApplyResources(this.squaresPanel, "squaresPanel");
        this.squaresPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("squaresPanel.BackgroundImage")));
        this.squaresPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.squaresPanel.Name = "squaresPanel";
        this.MainToolTip.SetToolTip(this.squaresPanel, resources.GetString("squaresPanel.ToolTip"));
        // 
        // mainToolBar
        // 
        resources.ApplyResources(this.mainToolBar, "toolBar1");
        this.mainToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBar1.BackgroundImage")));
        this.mainToolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar1.ButtonSize")));
        this.mainToolBar.DropDownArrows = ((bool)(resources.GetObject("toolBar1.DropDownArrows")));
        this.mainToolBar.Name = "toolBar1";
        this.MainToolTip.SetToolTip(this.mainToolBar, resources.GetString("toolBar1.ToolTip"));
        // 
        // statusBar1
        // 
        resources.ApplyResources(this.statusBar1, "statusBar1");
        this.statusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar1.BackgroundImage")));
        this.statusBar1.Name = "statusBar1";
        this.statusBar1.SizingGrip = false;
        this.MainToolTip.SetToolTip(this.statusBar1, resources.GetString("statusBar1.ToolTip"));
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        this.MainToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
        // 
        // boardPanel2
        // 
        resources.ApplyResources(this.boardPanel2, "boardPanel2");
        this.boardPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("boardPanel2.BackgroundImage")));
        this.boardPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.boardPanel2.Controls.Add(this.squaresPanel2);
        this.boardPanel2.Name = "boardPanel2";
        this.MainToolTip.SetToolTip(this.boardPanel2, resources.GetString("boardPanel2.ToolTip"));
        // 
        // squaresPanel2
        // 
        resources.ApplyResources(this.squaresPanel2, "squaresPanel2");
        this.squaresPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("squaresPanel2.BackgroundImage")));
        this.squaresPanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.squaresPanel2.Name = "squaresPanel2";
        this.MainToolTip.SetToolTip(this.squaresPanel2, resources.GetString("squaresPanel2.ToolTip"));
        // 
        // button1
        // 
        resources.ApplyResources(this.button1, "button1");
        this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
        this.button1.Name = "button1";
        this.MainToolTip.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // buttonRandom
        // 
        resources.ApplyResources(this.buttonRandom, "buttonRandom");
        this.buttonRandom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRandom.BackgroundImage")));
        this.buttonRandom.Name = "buttonRandom";
        this.MainToolTip.SetToolTip(this.buttonRandom, resources.GetString("buttonRandom.ToolTip"));
        this.buttonRandom.Click += new System.EventHandler(this.buttonRandom_Click);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        this.MainToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        this.MainToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
        // 
        // checkBoxReveal
        // 
        resources.ApplyResources(this.checkBoxReveal, "checkBoxReveal");
        this.checkBoxReveal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxReveal.BackgroundImage")));
        this.checkBoxReveal.Name = "checkBoxReveal";
        this.MainToolTip.SetToolTip(this.checkBoxReveal, resources.GetString("checkBoxReveal.ToolTip"));
        this.checkBoxReveal.CheckStateChanged += new System.EventHandler(this.checkBoxReveal_CheckStateChanged);
        this.checkBoxReveal.CheckedChanged += new System.EventHandler(this.checkBoxReveal_CheckedChanged);
        // 
        // textBoxReveals
        // 
        resources.ApplyResources(this.textBoxReveals, "textBoxReveals");
        this.textBoxReveals.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxReveals.BackgroundImage")));
        this.textBoxReveals.Name = "textBoxReveals";
        this.textBoxReveals.ReadOnly = true;
        this.MainToolTip.SetToolTip(this.textBoxReveals, resources.GetString("textBoxReveals.ToolTip"));
        // 
        // buttonUpdate
        // 
        resources.ApplyResources(this.buttonUpdate, "buttonUpdate");
        this.buttonUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdate.BackgroundImage")));
        this.buttonUpdate.Name = "buttonUpdate";
        this.MainToolTip.SetToolTip(this.buttonUpdate, resources.GetString("buttonUpdate.ToolTip"));
        this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
        // 
        // checkBoxAutoUpdate
        // 
        resources.ApplyResources(this.checkBoxAutoUpdate, "checkBoxAutoUpdate");
        this.checkBoxAutoUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxAutoUpdate.BackgroundImage")));
        this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
        this.MainToolTip.SetToolTip(this.checkBoxAutoUpdate, resources.GetString("checkBoxAutoUpdate.ToolTip"));
        this.checkBoxAutoUpdate.CheckedChanged += new System.EventHandler(this.checkBoxAutoUpdate_CheckedChanged);
        // 
        // saveFileDialog1
        // 
        resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
        // 
        // AlphabetCode
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScale = false;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ControlBox = false;
        this.Controls.Add(this.checkBoxAutoUpdate);
        this.Controls.Add(this.buttonUpdate);
        this.Controls.Add(this.textBoxReveals);
        this.Controls.Add(this.checkBoxReveal);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.buttonRandom);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.boardPanel2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.statusBar1);
        this.Controls.Add(this.mainToolBar);
        this.Controls.Add(this.boardPanel);
        this.Controls.Add(this.label3);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.Name = "AlphabetCode";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.MainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
        this.Click += new System.EventHandler(this.AlphabetCode_Click);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.AlphabetCode_Closing);
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AlphabetCode_KeyUp);
        this.Activated += new System.EventHandler(this.AlphabetCode_Activated);
        this.Leave += new System.EventHandler(this.AlphabetCode_Leave);
        this.Enter += new System.EventHandler(this.AlphabetCode_Enter);
        this.Deactivate += new System.EventHandler(this.AlphabetCode_Deactivate);
        this.boardPanel.ResumeLayout(false);
        this.boardPanel2.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Direction values; entryType starts as Across.
    /// </summary>
    public static int Down = 1;
    public static int Across = -1;

    public static int Single = 2;
    /// <summary>
    /// Pixel size of one square, used in sizing the four panels.
    /// </summary>
    private int boxSize = 30;
    private MsgText msgText = new MsgText();

    mainForm mfObject;
    main mainParent;
    public Board board;

    /// <summary>
    /// True while a square in either grid is selected; both key handlers return at once while it is
    /// false.
    /// </summary>
    public bool gridIsActive = false;
    int letItem2LetNumberFrom;
    int letItem2LetNumberTo;

    /// <summary>
    /// Which grid holds the selection: clickItem for the code grid, clickItem2 for the letter grid;
    /// a click in the other grid while one is set performs a swap.
    /// </summary>
    bool clickItem = false;
    bool clickItem2 = false;
    /// <summary>
    /// Column and row of the last clicked square; typed letters and arrow keys work on this
    /// position in the code grid.
    /// </summary>
    int currentCol;
    int currentRow;
    /// <summary>
    /// Code and letter of the first square of a swap, kept until the second click in the other
    /// grid.
    /// </summary>
    string replaceCode = "";
    string replaceLetter = "";
    string solvedCode = "";
    string solvedLetter = "";
    private bitChar charBits = new bitChar();

    public int wordLength;

    public System.Windows.Forms.Panel boardPanel;
    public System.Windows.Forms.Panel boardPanel2;
    private System.Windows.Forms.ToolBar mainToolBar;
    public System.Windows.Forms.StatusBar statusBar1;
    private System.Windows.Forms.ToolTip MainToolTip;
    public System.Windows.Forms.Panel squaresPanel;
    public System.Windows.Forms.Panel squaresPanel2;
    int numCols;
    int numRows;

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button buttonRandom;
    /// <summary>
    /// Code grid: [col, row] holds code row * 13 + col + 1 and the letter that code stands for.
    /// </summary>
    public SquareControlAlphabet[,] squareControls;
    /// <summary>
    /// Letter grid: [col, row] holds letter 'A' + row * 13 + col and the code assigned to it.
    /// </summary>
    private SquareControlAlphabet[,] letterSquares;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox checkBoxReveal;
    private System.Windows.Forms.TextBox textBoxReveals;
    private System.Windows.Forms.Button buttonUpdate;
    private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
    /// <summary>
    /// The puzzle window whose squareControls updateGrid and doTheClear change.
    /// </summary>
    WordCode wcObject;

    /// <summary>
    /// Set false in the constructor; while true, deactivation only clears the main form's notes.
    /// </summary>
    bool closeStatus = false;

    private SaveFileDialog saveFileDialog1;

    /// <summary>
    /// Blanks every letterCode letter and code, so a later window starts from the constructor's
    /// renumbering, and keeps this window's position in mainForm before the controls are cleared.
    /// </summary>
    private void AlphabetCode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {

        int i;
        for (int j = 0; j < 2; j++)
        {
            for (i = 0; i < 13; i++)
            {
                mainForm.letterCode[i, j].Letter = " ";
                mainForm.letterCode[i, j].Code = " ";
            }
        }
        mainForm.codeGridLeft = this.Left;
        mainForm.codeGridTop = this.Top;

        setToNull();
    }

    /// <summary>
    /// Blanks the shown letters of the code grid and the codes of the letter grid;
    /// AlphabetCode_Closing has already blanked letterCode before calling this.
    /// </summary>
    void setToNull()
    {
        for (int j = 0; j < numRows; j++)
        {
            for (int i = 0; i < numCols; i++)
            {
                this.squareControls[i, j].Letter = " ";
                this.letterSquares[i, j].Code = " ";
            }
        }
    }

    /// <summary>
    /// Copies the shared letters into the code grid. The letter squares keep their fixed letters
    /// A..Z.
    /// </summary>
    public void updateSquareControl()
    {
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < 13; i++)
            {
                this.squareControls[i, j].Letter = mainForm.letterCode[i, j].Letter;
                // Example: i = 3 and j = 1 give 'A' + 16, which is 'Q'.
                this.letterSquares[i, j].Letter = ((char)('A' + j * 13 + i)).ToString();
            }
        }
    }
    /// <summary>
    /// Mouse-down on a code square. A first click selects it and remembers its code and letter, a
    /// click after a letter square was selected swaps the two assignments in both grids, a right
    /// click on the selected square clears its letter, and a closing step copies the code grid into
    /// letterCode.
    /// </summary>
    private void setSquareItem(object sender, MouseEventArgs e)
    {

        string currentLetter;
        string currentCode;
        int i;
        int j;
        string helpString;

        SquareControlAlphabet sc = (SquareControlAlphabet)sender;

        currentCol = sc.Col;
        currentRow = sc.Row;

        // Another code square was selected: drop that selection so this click starts a new one.
        if (clickItem && sc.IsActive == false)
        {
            unhighlightAllCodeGrid();
            updateMyGrid();
            gridIsActive = false;
        }


        // Nothing selected yet, so select this square and stop; the swap needs a second click in
        // the letter grid.
        if (sc.IsActive == false && gridIsActive == false)
        {
            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            this.clickItem = true;
            this.gridIsActive = true;

            this.replaceCode = sc.Code;
            // A blank letter is remembered too, so no earlier letter is left in replaceLetter.
            this.replaceLetter = sc.Letter;

            // Sets the reveal checkbox to match this square's solution letter.
            this.updateMyGrid();
            return;
        }
        this.updateMyGrid();

        // Swap with the selected letter square. Example: letter E holds code 5 and this square,
        // code 9, shows T. The code square with code 5 then shows T, this square shows E, letter E
        // gets code 9 and letter T gets code 5.
        if (this.clickItem2)
        {
            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 13; i++)
                {
                    if (this.squareControls[i, j].Code == this.replaceCode)
                    {
                        this.squareControls[i, j].Letter = sc.Letter;
                        this.squareControls[i, j].Refresh();
                        // break leaves only the inner loop; the outer loop still scans row 1.
                        break;
                    }
                }
            }
            helpString = sc.Letter;
            sc.Letter = this.replaceLetter;

            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 13; i++)
                {
                    if (this.letterSquares[i, j].Letter == this.replaceLetter)
                    {
                        this.letterSquares[i, j].Code = sc.Code;
                        this.letterSquares[i, j].Refresh();
                    }
                    if (letterSquares[i, j].Letter == helpString)
                    {
                        letterSquares[i, j].Code = this.replaceCode;
                        letterSquares[i, j].Refresh();
                    }
                }
            }
            // Both grids end deselected and the remembered pair is emptied, so the next click
            // starts a new selection.
            this.unhighlightAllCodeGrid();
            this.unhighlightAll();

            this.replaceCode = "";
            this.replaceLetter = "";
            helpString = "";
        }
        if (e.Button == MouseButtons.Right)
        {

            // this is the right button - unhighlight, clear square and set active for next entry

            if (sc.IsActive)
            {
                // Right click on the selected square: blank its letter and clear the code of the
                // letter square that showed it. If no letter square shows that letter, as for a
                // blank square, the loops end without returning and the common steps at the end
                // run.
                currentLetter = sc.Letter;
                currentCode = sc.Code;
                sc.Letter = " ";
                sc.Refresh();
                this.unhighlightAll();
                for (j = 0; j < 2; j++)
                {
                    for (i = 0; i < 13; i++)
                    {
                        if (letterSquares[i, j].Letter == currentLetter)
                        {
                            letterSquares[i, j].Code = " ";
                            letterSquares[i, j].Refresh();
                            if (mainForm.autoCodeUpdate)
                            {
                                updateTheGrid();
                                updateGrid();
                            }
                            return;
                        }
                    }
                }
            }
            else
            {
                // A right click on any other square only selects it; replaceCode and replaceLetter
                // are not set on this path.
                this.unhighlightAll();
                sc.IsActive = true;
                sc.IsChar = true;
                sc.Refresh();
                this.clickItem = true;
                this.gridIsActive = true;

                if (mainForm.autoCodeUpdate)
                {
                    updateTheGrid();
                    updateGrid();
                }
                return;
            }
        }

        // Common end: the code grid's letters go to letterCode, and on to the puzzle when auto
        // update is on, then the selection flags are dropped.
        this.updateTheGrid();
        if (mainForm.autoCodeUpdate)
        {
            updateGrid();
        }

        this.clickItem = false;
        this.gridIsActive = false;
        sc.Refresh();

    }
    /// <summary>
    /// Mouse-down on a letter square, the mirror of setSquareItem: it selects, swaps with a
    /// selected code square, or on a right click removes the letter's code.
    /// </summary>
    private void setSquareItem2(object sender, MouseEventArgs e)
    {

        string code = "";
        string letter;
        int i;
        int j;
        string helpString;

        SquareControlAlphabet sc = (SquareControlAlphabet)sender;

        currentCol = sc.Col;
        currentRow = sc.Row;

        // Another letter square was selected: drop it so this click starts afresh; unlike the code
        // grid, the reveal checkbox is not touched.
        if (clickItem2 && sc.IsActive == false)
        {
            unhighlightAllLetterGrid();
            gridIsActive = false;
        }

        if (sc.IsActive == false && gridIsActive == false)
        {
            this.unhighlightAll();
            this.highlightActiveSquareLetter(currentCol, currentRow);
            this.clickItem2 = true;
            this.gridIsActive = true;

            this.replaceLetter = sc.Letter;
            // A letter whose code is a blank leaves replaceCode as it was.
            if (sc.Code != " ")
            {
                this.replaceCode = sc.Code;
            }

            return;
        }

        // Swap with the selected code square. Example: code square 9 shows T and this letter E has
        // code 5. Letter T gets code 5, E gets code 9, code square 9 then shows E and code square
        // 5 shows T.
        if (this.clickItem)
        {
            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 13; i++)
                {
                    if (letterSquares[i, j].Letter == this.replaceLetter)
                    {
                        letterSquares[i, j].Code = sc.Code;
                        letterSquares[i, j].Refresh();
                        break;
                    }
                }
            }
            helpString = sc.Code;
            sc.Code = this.replaceCode;

            for (j = 0; j < 2; j++)
            {
                for (i = 0; i < 13; i++)
                {
                    if (this.squareControls[i, j].Code == this.replaceCode)
                    {
                        this.squareControls[i, j].Letter = sc.Letter;
                        this.squareControls[i, j].Refresh();
                    }
                    if (squareControls[i, j].Code == helpString)
                    {
                        squareControls[i, j].Letter = this.replaceLetter;
                        squareControls[i, j].Refresh();
                    }
                }
            }
            this.unhighlightAllCodeGrid();
            this.unhighlightAll();

            this.replaceCode = "";
            this.replaceLetter = "";
            helpString = "";
        }
        if (e.Button == MouseButtons.Right)
        {

            // this is the right button - unhighlight, clear square and set active for next entry

            if (sc.IsActive)
            {
                // Right click on the selected letter square: its code is blanked, and the code
                // square with that code loses its letter, in letterCode as well.
                code = sc.Code;
                letter = sc.Letter;
                sc.Code = " ";
                sc.Refresh();
                this.unhighlightAll();
                for (j = 0; j < 2; j++)
                {
                    for (i = 0; i < 13; i++)
                    {
                        if (this.squareControls[i, j].Code == code)
                        {
                            this.squareControls[i, j].Letter = " ";
                            mainForm.letterCode[i, j].Letter = " ";
                            this.squareControls[i, j].Refresh();
                            if (mainForm.autoCodeUpdate)
                            {
                                updateTheGrid();
                                updateGrid();
                            }
                            return;
                        }
                    }
                }
            }
            else
            {
                // A right click on any other letter square only selects it.
                this.unhighlightAll();
                sc.IsActive = true;
                sc.IsChar = true;
                sc.Refresh();
                this.clickItem2 = true;
                this.gridIsActive = true;

                if (mainForm.autoCodeUpdate)
                {
                    updateTheGrid();
                    updateGrid();
                }
                return;
            }
        }

        // Same common end as in setSquareItem.
        this.updateTheGrid();
        if (mainForm.autoCodeUpdate)
        {
            updateGrid();
        }

        this.clickItem2 = false;
        this.gridIsActive = false;
        sc.Refresh();

    }

    /// <summary>
    /// Typing a letter fills the selected code square and moves the selection one square on.
    /// </summary>
    protected void OnKeyPress(object sender, KeyPressEventArgs e)
    {
        int col;
        int row;
        string letter = e.KeyChar.ToString().ToUpper();
        string code;
        bool hasReplaced;
        char c;

        if (this.gridIsActive == false)
        {
            return;
        }
        // While a letter square is selected, keys are ignored; only a code square takes typed
        // letters.
        if (clickItem2)
        {
            return;
        }

        // 27 is Escape; both Escape and Enter end the selection.
        if (e.KeyChar == 0x1b)
        {
            this.unhighlightAll();
            return;
        }
        if (e.KeyChar == '\r')
        {
            this.unhighlightAll();
            return;
        }
        // ToUpper lets lowercase keys count; anything outside A to Z, such as a digit or a space,
        // is ignored.
        if (letter.Length > 0)
        {
            c = letter[0];
        }
        else
        {
            return;
        }
        if (c < 'A' || c > 'Z')
        {
            return;
        }
        // The typed letter replaces whatever the square showed.
        this.squareControls[currentCol, currentRow].Letter = letter;
        code = this.squareControls[currentCol, currentRow].Code;
        this.squareControls[currentCol, currentRow].Refresh();

        // The letter square for this letter takes the code; only the first match in row-major
        // order is changed, and hasReplaced stops the outer loop once it is found.
        hasReplaced = false;
        for (row = 0; row < 2; row++)
        {
            if (hasReplaced)
            {
                break;
            }
            for (col = 0; col < 13; col++)
            {
                if (this.letterSquares[col, row].Letter == letter)
                {
                    letterSquares[col, row].Code = code;
                    letterSquares[col, row].Refresh();
                    hasReplaced = true;
                    break;
                }
            }
        }
        // At the last square, (12, 1), the selection stays; at the end of row 0 it wraps to (0,
        // 1). Both exits return before the sync below, so letterCode takes this letter only at a
        // later sync.
        if (currentCol == 12 && currentRow == 1)
        {
            return;
        }

        if (currentCol == 12 && currentRow == 0)
        {
            currentCol = 0;
            currentRow = 1;
            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            return;
        }

        // Otherwise move one square right and sync letterCode, and the puzzle too when auto update
        // is on.
        currentCol++;
        this.unhighlightAll();
        this.highlightActiveSquare(currentCol, currentRow);
        this.updateMyGrid();
        this.updateTheGrid();
        if (mainForm.autoCodeUpdate)
        {
            updateGrid();
        }
    }

    /// <summary>
    /// A click on the form background deselects both grids.
    /// </summary>
    private void AlphabetCode_Click(object sender, System.EventArgs e)
    {
        this.unhighlightAll();
        this.Refresh();
    }

    /// <summary>
    /// mainForm.initialPuzzle is a one-shot flag: the first deactivation after it is set clears it
    /// and takes the focus back. When the main form has closed, this window closes too.
    /// </summary>
    private void AlphabetCode_Deactivate(object sender, System.EventArgs e)
    {
        if (closeStatus)
        {
            mfObject.notes.Text = "";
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
            this.Close();
            return;
        }


        this.Refresh();
    }

    /// <summary>
    /// Deals a random permutation of the codes 1 to 26 to the letters A to Z, then rebuilds the
    /// code grid from it and clears every solution letter and the reveals list.
    /// </summary>
    private void buttonRandom_Click(object sender, System.EventArgs e)
    {
        int m;
        int j;
        int k;
        // a first sizes the pool of 200 draws and is then reused as a loop counter.
        int a = 200;
        int[] bb = new int[a];
        int[] cc = new int[26];
        int[] cca = new int[26];
        bool nope = false;
        bool nope2 = false;

        this.unhighlightAll();

        for (k = 0; k < 26; k++)
        {
            cc[k] = 0;
            cca[k] = 0;
        }

        Random rnd = new Random();

        for (a = 0; a < 200; a++)
        {
            // Random.Next(1, 27) returns 1 to 26, since the upper bound is exclusive.
            bb[a] = rnd.Next(1, 27);
        }

        a = 0;
        // Collects the distinct draws in the order they first appear. Zero marks a free slot,
        // which works because no draw is zero, and each new value takes the first free slot, so
        // the filled slots form a prefix of cc.
        for (k = 0; k < 200; k++)
        {
            nope2 = true;
            for (m = 0; m < 26; m++)
            {
                if (cc[m] == bb[k])
                {
                    nope2 = false;
                }
            }

            if (nope2)
            {
                for (m = 0; m < 26; m++)
                {
                    if (cc[m] == 0)
                    {
                        cc[m] = bb[k];
                        break;
                    }
                }
            }
        }


        // Codes never drawn in the 200 tries are listed in ascending order in cca.
        k = 0;
        for (j = 1; j < 27; j++)
        {
            nope = true;
            for (m = 0; m < 26; m++)
            {
                if (cc[m] == j)
                {
                    nope = false;
                }
            }
            if (nope)
            {
                cca[k] = j;
                k++;
            }
        }

        // The free slots at the end of cc take those codes, so cc holds each of 1 to 26 once.
        // Example: with 24 distinct draws and 7 and 19 missing, cc[24] = 7 and cc[25] = 19.
        k = 0;
        for (m = 0; m < 26; m++)
        {
            if (cc[m] == 0)
            {
                cc[m] = cca[k];
                k++;
            }
        }


        // Letter number j in row-major order gets code cc[j]: A takes cc[0] and N takes cc[13].
        j = 0;
        k = 0;
        for (k = 0; k < 2; k++)
        {
            for (m = 0; m < 13; m++)
            {
                this.letterSquares[m, k].Code = cc[j].ToString();
                this.letterSquares[m, k].Refresh();
                j++;
            }
        }
        // Each code square then shows the letter whose new code equals its own, and letterCode
        // takes the same letter.
        for (k = 0; k < 2; k++)
        {
            for (m = 0; m < 13; m++)
            {
                for (int n = 0; n < 2; n++)
                {
                    for (j = 0; j < 13; j++)
                    {
                        if (this.squareControls[m, k].Code == this.letterSquares[j, n].Code)
                        {
                            this.squareControls[m, k].Letter = this.letterSquares[j, n].Letter;
                            mainForm.letterCode[m, k].Letter = this.squareControls[m, k].Letter;
                            this.squareControls[m, k].Refresh();
                        }
                    }
                }
            }
        }
        // All solution letters and the reveals list are cleared along with the old key.
        for (int n = 0; n < 2; n++)
        {
            for (j = 0; j < 13; j++)
            {
                mainForm.letterCode[j, n].solutionLetter = " ";
                this.squareControls[j, n].solutionLetter = ' ';
            }
        }
        this.textBoxReveals.Text = "";

        this.updateTheGrid();

        if (mainForm.autoCodeUpdate)
        {
            updateGrid();
        }
    }

    /// <summary>
    /// Copies the 26 letters shown in the code grid into letterCode at the same [col, row]; the
    /// codes there are left as they are.
    /// </summary>
    private void updateTheGrid()
    {
        int k;
        int j;
        for (j = 0; j < 2; j++)
        {
            for (k = 0; k < 13; k++)
            {
                mainForm.letterCode[k, j].Letter = this.squareControls[k, j].Letter;
            }
        }
    }

    /// <summary>
    /// Runs each update on the calling thread, so updates never overlap and the controls are
    /// touched only from the thread that owns them.
    /// </summary>
    public void updateGrid()
    {
        updateGridThread();
    }

    /// <summary>
    /// Applies letterCode to every cell of the current puzzle, currentNumRows by currentNumCols,
    /// checking each cell against all 26 entries, so the body runs rows * cols * 26 times. A cell
    /// whose letter matches an entry takes the entry's code, and a cell whose code matches an entry
    /// and whose letter is blank takes the entry's letter. Both mainForm.theGrid for the current
    /// puzzle number and the WordCode squares are changed.
    /// </summary>
    public void updateGridThread()
    {
        int i;
        int j;
        int k;
        string chk;
        string ch1;
        string chkCode;
        string ch1Code;

        for (i = 0; i < mainForm.currentNumRows; i++)
        {
            for (j = 0; j < mainForm.currentNumCols; j++)
            {
                for (k = 0; k < 2; k++)
                {
                    for (int l = 0; l < 13; l++)
                    {
                        // The cell is re-read from wcObject.squareControls on each of the 26
                        // passes. A change made by an earlier pass is therefore visible to the
                        // later ones.
                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = wcObject.squareControls[j, i].Code;
                        // Letter[0] needs the puzzle square's Letter to be non-empty.
                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = wcObject.squareControls[j, i].Letter[0];
                        chk = mainForm.letterCode[l, k].Letter;
                        ch1 = "";
                        ch1 += mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter;
                        chkCode = mainForm.letterCode[l, k].Code;
                        ch1Code = "";
                        ch1Code += mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code;

                        // Empty letters and codes are turned into a single blank, so the
                        // comparisons below treat empty and blank alike.
                        if (mainForm.letterCode[l, k].Letter == null || chk == null)
                        {
                            mainForm.letterCode[l, k].Letter = " ";
                        }
                        else
                        {
                            if (mainForm.letterCode[l, k].Letter == "")
                            {
                                mainForm.letterCode[l, k].Letter = " ";
                            }
                            if (ch1 == "")
                            {
                                mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = ' ';
                                wcObject.squareControls[j, i].Letter = " ";
                                ch1 = " ";
                            }
                            if (mainForm.letterCode[l, k].Code == "")
                            {
                                mainForm.letterCode[l, k].Code = " ";
                            }
                            if (mainForm.letterCode[l, k].Code != null && ch1 != null)
                            {
                                if (mainForm.letterCode[l, k].Code == "")
                                {
                                    mainForm.letterCode[l, k].Code = " ";
                                }
                                if (ch1Code == "")
                                {
                                    mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = " ";
                                    wcObject.squareControls[j, i].Code = " ";
                                    ch1Code = " ";
                                }
                                if (chkCode == "")
                                {
                                    mainForm.letterCode[l, k].Code = " ";
                                    chkCode = " ";
                                }
                                // Letter match. A blank cell matches every entry whose letter is
                                // blank, and its code is cleared only when the square's code is
                                // already blank; otherwise the cell and square take the entry's
                                // code. Example: entry E with code 5 and a cell showing E with
                                // code 9 leave the cell with code 5.
                                if (chk == ch1)
                                {
                                    if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter == ' ')
                                    {
                                        if (wcObject.squareControls[j, i].Code == " ")
                                        {
                                            mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = " ";
                                        }
                                    }
                                    else
                                    {
                                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code = mainForm.letterCode[l, k].Code;
                                        wcObject.squareControls[j, i].Code = mainForm.letterCode[l, k].Code;
                                    }

                                    wcObject.squareControls[j, i].Refresh();
                                }
                                // Code match fills a blank letter. Example: entry 5 standing for E
                                // and a cell with code 5 and a blank letter; the cell then shows
                                // E. A cell whose code and letter are both blank stays blank.
                                if (chkCode == ch1Code)
                                {
                                    if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Code == " ")
                                    {
                                        if (wcObject.squareControls[j, i].Letter == " ")
                                        {
                                            mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = ' ';
                                        }
                                    }
                                    else if (mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter == ' ')
                                    {
                                        mainForm.theGrid[j, i, mainForm.currentPuzzleNum].Letter = mainForm.letterCode[l, k].Letter[0];
                                        wcObject.squareControls[j, i].Letter = mainForm.letterCode[l, k].Letter;
                                    }

                                    wcObject.squareControls[j, i].Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    private void AlphabetCode_Activated(object sender, System.EventArgs e)
    {
    }

    private void AlphabetCode_Enter(object sender, System.EventArgs e)
    {
    }

    private void AlphabetCode_Leave(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Arrow keys move the selection through the 26 code squares, by Windows key codes 37 left, 38
    /// up, 39 right and 40 down. Left and right run in reading order and wrap between the end of
    /// row 0 and the start of row 1; up and down switch rows in the same column and stop at the
    /// edges.
    /// </summary>
    private void AlphabetCode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (!gridIsActive)
        {
            return;
        }
        if (e.KeyValue == 37)
        {

            // left arrow key

            if (currentCol == 0 && currentRow == 0)
            {
                return;
            }

            if (currentCol == 0 && currentRow == 1)
            {
                currentCol = 12;
                currentRow = 0;
                this.unhighlightAll();
                this.highlightActiveSquare(currentCol, currentRow);
                // updateMyGrid after each move keeps the reveal checkbox in step with the newly
                // highlighted square.
                this.updateMyGrid();
                return;
            }

            currentCol--;

            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            this.updateMyGrid();

            return;
        }
        if (e.KeyValue == 39)
        {

            // right arrow key

            if (currentCol == 12 && currentRow == 1)
            {
                return;
            }

            if (currentCol == 12 && currentRow == 0)
            {
                currentCol = 0;
                currentRow = 1;
                this.unhighlightAll();
                this.highlightActiveSquare(currentCol, currentRow);
                this.updateMyGrid();
                return;
            }

            currentCol++;

            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            this.updateMyGrid();

            return;
        }

        if (e.KeyValue == 38)
        {
            // up arrow key

            if (currentRow == 0)
            {
                return;
            }

            currentRow--;

            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            this.updateMyGrid();

            return;
        }

        if (e.KeyValue == 40)
        {
            // down arrow 

            if (currentRow == 1)
            {
                return;
            }

            currentRow++;
            this.unhighlightAll();
            this.highlightActiveSquare(currentCol, currentRow);
            this.updateMyGrid();

            return;
        }
    }

    /// <summary>
    /// Syncs the reveal checkbox and letterCode's solution letter with the code square at
    /// currentCol, currentRow; a solution letter of ' ' means not revealed.
    /// </summary>
    private void updateMyGrid()
    {
        if (squareControls[currentCol, currentRow].solutionLetter != ' ')
        {
            mainForm.letterCode[currentCol, currentRow].solutionLetter = "";
            // The char is appended to an empty string to store it as a one-letter string.
            mainForm.letterCode[currentCol, currentRow].solutionLetter += squareControls[currentCol, currentRow].solutionLetter;
            // Setting Checked raises CheckStateChanged, which acts only while a code square is
            // selected (clickItem), so clickItem is held false while it is set.
            bool wasSelected = clickItem;
            clickItem = false;
            checkBoxReveal.Checked = true;
            clickItem = wasSelected;
        }
        else
        {
            mainForm.letterCode[currentCol, currentRow].solutionLetter = " ";
            // Unchecking raises CheckStateChanged; when a code square is selected, that handler
            // blanks the same solution letter again.
            checkBoxReveal.Checked = false;
        }

    }

    /// <summary>
    /// Asks for confirmation; only Yes clears the key.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e)
    {
        DialogResult result = DialogResult.No;

        string theMsg = msgText.msg0060;
        string theTitle = msgText.msg0002;
        result = MessageBox.Show(theMsg, theTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        if (result == DialogResult.Yes)
        {
            doTheClear();
        }
    }

    /// <summary>
    /// Blanks every letter in the code grid and letterCode and every code in the letter grid,
    /// deselects the letter squares, then blanks the code of every square in the current puzzle.
    /// Code square numbers and solution letters are kept.
    /// </summary>
    private void doTheClear()
    {
        for (int j = 0; j < numRows; j++)
        {
            for (int i = 0; i < numCols; i++)
            {
                this.squareControls[i, j].Letter = " ";
                this.squareControls[i, j].Refresh();
                this.letterSquares[i, j].Code = " ";
                mainForm.letterCode[i, j].Letter = " ";
                this.letterSquares[i, j].IsActive = false;
                this.letterSquares[i, j].IsChar = false;
                this.letterSquares[i, j].Refresh();
            }
        }


        for (int j = 0; j < mainForm.currentNumRows; j++)
        {
            for (int i = 0; i < mainForm.currentNumCols; i++)
            {
                wcObject.squareControls[i, j].Code = " ";
                wcObject.squareControls[i, j].Refresh();
            }
        }
    }

    /// <summary>
    /// Acts only while a code square is selected. Checking marks the square's shown letter as its
    /// solution and rebuilds the reveals list; unchecking blanks the solution letter.
    /// </summary>
    private void checkBoxReveal_CheckStateChanged(object sender, System.EventArgs e)
    {
        int j;
        int k;
        string text = "";
        bool isChecked = false;
        if (clickItem)
        {
            if (checkBoxReveal.Checked == true)
            {
                // Letter[0] needs the selected square to show a non-empty letter.
                squareControls[currentCol, currentRow].solutionLetter = squareControls[currentCol, currentRow].Letter[0];
                mainForm.letterCode[currentCol, currentRow].solutionLetter = squareControls[currentCol, currentRow].Letter;
                textBoxReveals.Text = "";
                for (k = 0; k < 2; k++)
                {
                    for (j = 0; j < 13; j++)
                    {
                        // Unlike buildWindow, blank letters are skipped here, so the list holds
                        // only letters, separated by single spaces.
                        if (squareControls[j, k].Letter != "" && squareControls[j, k].Letter != " " && squareControls[j, k].solutionLetter == squareControls[j, k].Letter[0])
                        {
                            if (isChecked)
                            {
                                text = " ";
                            }
                            textBoxReveals.Text += text + squareControls[j, k].solutionLetter;

                            isChecked = true;
                        }
                    }
                }
                return;
            }
            squareControls[currentCol, currentRow].solutionLetter = ' ';
            mainForm.letterCode[currentCol, currentRow].solutionLetter = " ";
        }
    }

    private void checkBoxReveal_CheckedChanged(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Pushes letterCode onto the puzzle on demand, for when auto update is off.
    /// </summary>
    private void buttonUpdate_Click(object sender, System.EventArgs e)
    {
        updateGrid();
    }

    /// <summary>
    /// Mirrors the checkbox into the static flag that every handler reads before calling
    /// updateGrid.
    /// </summary>
    private void checkBoxAutoUpdate_CheckedChanged(object sender, System.EventArgs e)
    {
        if (checkBoxAutoUpdate.Checked)
        {
            mainForm.autoCodeUpdate = true;
        }
        else
        {
            mainForm.autoCodeUpdate = false;
        }
    }
}
}
