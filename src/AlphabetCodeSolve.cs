namespace Savanna
{
using System;

using System.ComponentModel;

using System.Windows.Forms;

/// <summary>
/// Code Grid of a CodeSolve window, the solving twin of AlphabetCode. The codes 1..26 and the
/// letters A..Z sit in two grids of 13 columns by 2 rows. Matching a code to a letter with the
/// mouse, or typing a letter on a code, stores the solver's guess in
/// mainForm.letterCode[..].solutionLetter (never in .Letter, which holds the answer), and every
/// guess is pushed into the puzzle grid by updateGrid.
/// </summary>
public class AlphabetCodeSolve : Form
{
    /// <summary>
    /// Code squares with the letter guessed for each code. CodeSolve writes the true letters into
    /// them once the puzzle is solved.
    /// </summary>
    public SquareControlCodeSolveGrid[,] squareControls;
    /// <summary>
    /// Letter squares A..Z with the code whose guess is that letter, or a blank code.
    /// </summary>
    private SquareControlCodeSolveGrid[,] letterSquares;
    private Panel squaresPanel;
    private Panel squaresPanel2;
    private Label label1;
    private MsgText msgText = new MsgText();
    CodeSolve csObject;
    int numCols = 13;
    int numRows = 2;
    private int boxSize = 30;

    /// <summary>
    /// clickItem: a code square is selected; clickItem2: a letter square is selected. currentCol
    /// and currentRow give the selected square.
    /// </summary>
    bool clickItem = false;
    bool clickItem2 = false;
    int currentCol;
    int currentRow;

    public AlphabetCodeSolve(CodeSolve parent, int xPos, int yPos)
    {
        csObject = parent;

        // CodeSolve's Closing blanks the codes, so they are numbered 1..26 again row by row, the
        // numbering that the puzzle's codes refer to.
        int n = 1;
        for (int j = 0; j < numRows; j++)
        {
            for (int i = 0; i < numCols; i++)
            {
                mainForm.letterCode[i, j].Code = n.ToString();
                n++;
            }
        }

        squaresPanel = new Panel();
        squaresPanel.BorderStyle = BorderStyle.Fixed3D;
        squaresPanel.SetBounds(10, 10, numCols * boxSize + 4, numRows * boxSize + 4);
        squaresPanel2 = new Panel();
        squaresPanel2.BorderStyle = BorderStyle.Fixed3D;
        squaresPanel2.SetBounds(10, squaresPanel.Bottom + 10, numCols * boxSize + 4, numRows * boxSize + 4);

        squareControls = new SquareControlCodeSolveGrid[numCols + 1, numRows + 1];
        letterSquares = new SquareControlCodeSolveGrid[numCols + 1, numRows + 1];
        char letter = 'A';
        for (int j = 0; j < numRows; j++)
        {
            for (int i = 0; i < numCols; i++)
            {
                squareControls[i, j] = new SquareControlCodeSolveGrid(i, j);
                squareControls[i, j].Left = i * boxSize;
                squareControls[i, j].Top = j * boxSize;
                squareControls[i, j].MouseDown += new MouseEventHandler(this.setSquareItem);
                squaresPanel.Controls.Add(squareControls[i, j]);

                letterSquares[i, j] = new SquareControlCodeSolveGrid(i, j);
                letterSquares[i, j].Left = i * boxSize;
                letterSquares[i, j].Top = j * boxSize;
                letterSquares[i, j].MouseDown += new MouseEventHandler(this.setSquareItem2);
                letterSquares[i, j].Letter = letter.ToString();
                squaresPanel2.Controls.Add(letterSquares[i, j]);
                letter++;
            }
        }

        label1 = new Label();
        label1.SetBounds(10, squaresPanel2.Bottom + 10, numCols * boxSize + 4, 110);
        label1.Text = msgText.msg0065;

        this.Controls.Add(squaresPanel);
        this.Controls.Add(squaresPanel2);
        this.Controls.Add(label1);
        this.ClientSize = new System.Drawing.Size(squaresPanel.Right + 10, label1.Bottom + 10);
        this.Text = "Code Grid";
        this.ControlBox = false;
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.ShowInTaskbar = false;
        this.KeyPreview = true;
        this.StartPosition = FormStartPosition.Manual;
        this.Left = xPos;
        this.Top = yPos;
        this.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
        this.Closing += new CancelEventHandler(this.AlphabetCodeSolve_Closing);

        updateSquareControl();
        // Revealed letters and saved guesses reach the puzzle grid only through updateGrid; the
        // progress count is then taken again with them.
        updateGrid();
        csObject.getWord();
    }

    /// <summary>
    /// Shows the guesses held in mainForm.letterCode: each code square gets its guessed letter,
    /// and each letter square the code guessed for it.
    /// </summary>
    public void updateSquareControl()
    {
        int i;
        int j;
        for (j = 0; j < numRows; j++)
        {
            for (i = 0; i < numCols; i++)
            {
                letterSquares[i, j].Code = " ";
            }
        }
        for (j = 0; j < numRows; j++)
        {
            for (i = 0; i < numCols; i++)
            {
                squareControls[i, j].Code = mainForm.letterCode[i, j].Code;
                squareControls[i, j].Letter = mainForm.letterCode[i, j].solutionLetter;
                squareControls[i, j].Refresh();
                // Letter A is square 0 of row 0, and N is square 0 of row 1.
                char guess = mainForm.letterCode[i, j].solutionLetter[0];
                if (guess >= 'A' && guess <= 'Z')
                {
                    letterSquares[(guess - 'A') % numCols, (guess - 'A') / numCols].Code = mainForm.letterCode[i, j].Code;
                }
            }
        }
        for (j = 0; j < numRows; j++)
        {
            for (i = 0; i < numCols; i++)
            {
                letterSquares[i, j].Refresh();
            }
        }
    }

    /// <summary>
    /// Puts each code's guessed letter into every square of the puzzle with that code, both in
    /// csObject.squareControls and in mainForm.theGrid. A square is repainted only when its
    /// letter changes.
    /// </summary>
    public void updateGrid()
    {
        for (int j = 0; j < mainForm.currentNumRows; j++)
        {
            for (int i = 0; i < mainForm.currentNumCols; i++)
            {
                for (int k = 0; k < numRows; k++)
                {
                    for (int l = 0; l < numCols; l++)
                    {
                        if (csObject.squareControls[i, j].Code == mainForm.letterCode[l, k].Code)
                        {
                            char guess = mainForm.letterCode[l, k].solutionLetter[0];
                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].solutionLetter = guess;
                            mainForm.theGrid[i, j, mainForm.currentPuzzleNum].IsLetter = guess != ' ';
                            csObject.squareControls[i, j].IsLetter = guess != ' ';
                            if (csObject.squareControls[i, j].solutionLetter != guess)
                            {
                                csObject.squareControls[i, j].solutionLetter = guess;
                                csObject.squareControls[i, j].Refresh();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Gives the letter to the code as the solver's guess, as typing it in the puzzle grid does:
    /// SyncCodeLetter takes the letter from any other code and refreshes this window, and getWord
    /// pushes the guesses into the grid and recounts. A space removes the guess.
    /// </summary>
    private void matchCode(string code, char letter)
    {
        unhighlightAll();
        csObject.SyncCodeLetter(code, letter);
        csObject.getWord();
    }

    private void highlightSquare(SquareControlCodeSolveGrid sc)
    {
        unhighlightAll();
        sc.IsActive = true;
        sc.IsChar = true;
        sc.Refresh();
        currentCol = sc.Col;
        currentRow = sc.Row;
    }

    /// <summary>
    /// Clears the selection in both grids.
    /// </summary>
    private void unhighlightAll()
    {
        for (int j = 0; j < numRows; j++)
        {
            for (int i = 0; i < numCols; i++)
            {
                if (squareControls[i, j].IsActive)
                {
                    squareControls[i, j].IsActive = false;
                    squareControls[i, j].IsChar = false;
                    squareControls[i, j].Refresh();
                }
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
    }

    /// <summary>
    /// A left click on a code square matches it to the selected letter square, or else selects
    /// it. A second right click on the selected code square removes its guess.
    /// </summary>
    private void setSquareItem(object sender, MouseEventArgs e)
    {
        SquareControlCodeSolveGrid sc = (SquareControlCodeSolveGrid)sender;

        if (e.Button == MouseButtons.Right && clickItem && sc.IsActive)
        {
            matchCode(sc.Code, ' ');
            return;
        }
        if (e.Button == MouseButtons.Left && clickItem2)
        {
            matchCode(sc.Code, letterSquares[currentCol, currentRow].Letter[0]);
            return;
        }
        highlightSquare(sc);
        clickItem = true;
    }

    /// <summary>
    /// The letter-grid twin of setSquareItem. A second right click on the selected letter square
    /// removes the guess of the code that holds this letter.
    /// </summary>
    private void setSquareItem2(object sender, MouseEventArgs e)
    {
        SquareControlCodeSolveGrid sc = (SquareControlCodeSolveGrid)sender;

        if (e.Button == MouseButtons.Right && clickItem2 && sc.IsActive)
        {
            matchCode(sc.Code, ' ');
            return;
        }
        if (e.Button == MouseButtons.Left && clickItem)
        {
            matchCode(squareControls[currentCol, currentRow].Code, sc.Letter[0]);
            return;
        }
        highlightSquare(sc);
        clickItem2 = true;
    }

    /// <summary>
    /// A letter typed while a code square is selected becomes that code's guess, and the
    /// selection moves to the next code, from the end of row 0 to the start of row 1. Escape and
    /// Enter end the selection; other keys are ignored.
    /// </summary>
    protected void OnKeyPress(object sender, KeyPressEventArgs e)
    {
        if (!clickItem)
        {
            return;
        }
        if (e.KeyChar == 0x1b || e.KeyChar == '\r')
        {
            unhighlightAll();
            return;
        }
        char c = Char.ToUpper(e.KeyChar);
        if (c < 'A' || c > 'Z')
        {
            return;
        }
        int col = currentCol;
        int row = currentRow;
        matchCode(squareControls[col, row].Code, c);

        if (col == numCols - 1 && row == 0)
        {
            col = 0;
            row = 1;
        }
        else if (col < numCols - 1)
        {
            col++;
        }
        highlightSquare(squareControls[col, row]);
        clickItem = true;
    }

    /// <summary>
    /// Stores the window position for the next Code Grid. The guesses are left in
    /// mainForm.letterCode; CodeSolve clears the table when it closes.
    /// </summary>
    private void AlphabetCodeSolve_Closing(object sender, CancelEventArgs e)
    {
        mainForm.codeGridLeft = this.Left;
        mainForm.codeGridTop = this.Top;
    }
}
}
