using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class CodeSolveTests
{
    // C A T      codes 1 2 3
    // A # A          2 # 2
    // T A C          3 2 1     with T revealed to the solver.
    static string SavedPuzzle(string name)
    {
        main program = TestProgram.Start();
        TestProgram.CloseAll();
        string[] rows = { "CAT", "A#A", "TAC" };
        mainForm.currentPuzzleNum = 0;
        mainForm.currentNumCols = mainForm.currentNumRows = 3;
        mainForm.theGrid[0, 0, 0].numCols = mainForm.theGrid[0, 0, 0].numRows = 3;
        mainForm.theGrid[0, 0, 0].Key = "Well solved";
        mainForm.theGrid[0, 0, 0].Password = "";
        for (int r = 0; r < 3; r++)
            for (int c = 0; c < 3; c++)
            {
                bool block = rows[r][c] == '#';
                mainForm.theGrid[c, r, 0].IsBlock = block;
                mainForm.theGrid[c, r, 0].IsLetter = !block;
                mainForm.theGrid[c, r, 0].Letter = block ? ' ' : rows[r][c];
                mainForm.theGrid[c, r, 0].Code = block ? " " : ("CAT".IndexOf(rows[r][c]) + 1).ToString();
                mainForm.theGrid[c, r, 0].solutionLetter = ' ';
            }
        for (int k = 0; k < 26; k++)
        {
            mainForm.letterCode[k % 13, k / 13].Code = (k + 1).ToString();
            mainForm.letterCode[k % 13, k / 13].Letter = k < 3 ? "CAT".Substring(k, 1) : " ";
            mainForm.letterCode[k % 13, k / 13].solutionLetter = k == 2 ? "T" : " ";
        }
        mainForm.solveMode = false;
        string file = Path.Combine(TestProgram.WorkDir, name + ".SavannaXwCode");
        Assert.Equal(1, new xwdFileIO().writeXWord(0, file));
        return file;
    }

    // The steps of main.solveWordCode once the file is chosen.
    static CodeSolve Solve(string file)
    {
        main program = TestProgram.Start();
        mainForm details = program.MdiChildren.OfType<mainForm>().First();
        mainForm.currentMode = mainForm.ModeXwCode;
        mainForm.solveMode = true;
        Assert.Equal(1, new xwdFileIO().openXWord(details, 0, file));
        CodeSolve solve = new CodeSolve(details, program, false, file, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
        solve.MdiParent = program;
        solve.Show();
        program.xwCodeSolve = solve;
        TestProgram.Pump();
        return solve;
    }

    // Raises KeyPress on the window as the keyboard does.
    static void Type(Form window, string keys)
    {
        var onKeyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        foreach (char key in keys)
            onKeyPress.Invoke(window, new object[] { new KeyPressEventArgs(key) });
    }

    // The square of the solve window that main holds.
    static char At(int col, int row) { return Application.OpenForms.OfType<main>().Single().xwCodeSolve.squareControls[col, row].solutionLetter; }

    [Fact]
    public void TypedLetterFillsEverySquareWithItsCodeAndTheCodeGrid()
    {
        CodeSolve solve = Solve(SavedPuzzle("Spread"));
        Assert.Equal("TT", "" + At(2, 0) + At(0, 2));           // the revealed letter

        solve.highlightActiveSquares(1, 0, CodeSolve.Across);
        Type(solve, "a");
        Assert.Equal("AAAA", "" + At(1, 0) + At(0, 1) + At(2, 1) + At(1, 2));
        Assert.Equal('A', mainForm.theGrid[1, 2, 0].solutionLetter);
        Assert.Equal("A", solve.alphabetCode.squareControls[1, 0].Letter);
    }

    [Fact]
    public void LetterTypedInTheCodeGridIsTakenFromTheCodeThatHeldIt()
    {
        CodeSolve solve = Solve(SavedPuzzle("Grid"));
        AlphabetCodeSolve grid = solve.alphabetCode;
        var onMouseDown = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        onMouseDown.Invoke(grid.squareControls[0, 0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        Type(grid, "T");                                          // code 1 gets T, code 3 loses it
        Assert.Equal("TT", "" + At(0, 0) + At(2, 2));
        Assert.Equal("  ", "" + At(2, 0) + At(0, 2));
        Assert.Equal(" ", grid.squareControls[2, 0].Letter);
    }

    [Fact]
    public void OnlyACompleteCorrectFillIsRecognisedAndShowsTheKey()
    {
        CodeSolve solve = Solve(SavedPuzzle("Done"));
        StatusBar status = solve.Controls.OfType<StatusBar>().Single();
        solve.highlightActiveSquares(0, 0, CodeSolve.Across);
        Assert.Empty(TestProgram.Answering("No", () => Type(solve, "CE")));
        Assert.Equal("4 / 8", status.Text);

        solve.highlightActiveSquares(1, 0, CodeSolve.Across);
        Assert.Equal(2, TestProgram.Answering("Yes", () => Type(solve, "A")).Count);   // overwrite E?  then the congratulation
        Assert.Equal("Puzzle Key: \"Well solved\"", status.Text);
    }

    [Fact]
    public void SavedProgressIsResumed()
    {
        string file = SavedPuzzle("Resume");
        CodeSolve solve = Solve(file);
        solve.highlightActiveSquares(0, 0, CodeSolve.Across);
        Type(solve, "C");
        new bitChar().savePuzzle();
        TestProgram.Answering("No", () => solve.Close());

        solve = Solve(Path.ChangeExtension(file, ".SavannaXWCsolve"));
        Assert.Equal("CC", "" + At(0, 0) + At(2, 2));
        Assert.Equal("C", solve.alphabetCode.squareControls[0, 0].Letter);
    }

    [Fact]
    public void LetterTypedInTheFirstOfTwoSolveWindowsFillsTheFirst()
    {
        string file = SavedPuzzle("Twice");
        CodeSolve first = Solve(file);
        main program = (main)first.MdiParent;
        mainForm details = program.MdiChildren.OfType<mainForm>().First();
        Assert.Equal(1, new xwdFileIO().openXWord(details, 1, file));
        CodeSolve second = new CodeSolve(details, program, false, file, 1, 3, 3, 300, 0);
        second.MdiParent = program;
        second.Show();
        first.Activate();
        TestProgram.Pump();
        first.highlightActiveSquares(1, 0, CodeSolve.Across);
        Type(first, "a");
        char mine = first.squaresPanel.Controls.OfType<SquareControlCode>().Single(s => s.Col == 1 && s.Row == 2).solutionLetter;
        TestProgram.Answering("No", () => second.Close());
        Assert.Equal('A', mine);
    }
}
