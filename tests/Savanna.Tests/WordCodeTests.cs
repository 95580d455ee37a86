using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Savanna;
using Xunit;

/// <summary>
/// The Word Code edit window (WordCode) with its Code Grid, as main opens it for New and Build.
/// </summary>
public class WordCodeTests
{
    // Opens a Word Code edit window the way main's newWordCode / buildWordCode do, after closing
    // the open puzzle windows.
    static WordCode open(main m, bool isNew, string name, int cols, int rows)
    {
        // Any message box of a window left open by another test is answered No, or closed.
        Timer answerNo = new Timer { Interval = 100 };
        answerNo.Tick += delegate {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                Button no = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "No");
                if (no != null) no.PerformClick(); else box.Close();
            }
        };
        answerNo.Start();
        foreach (Form f in new Form[] { m.xWord, m.xwSolve, m.xwCode, m.xwCodeSolve, m.xwSearch, m.xwSearchSolve })
            if (f != null && !f.IsDisposed) f.Close();
        TestProgram.Pump();
        answerNo.Stop();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        WordCode wc = new WordCode(details, m, isNew, name, mainForm.currentPuzzleNum, cols, rows, 0, 0);
        wc.MdiParent = m;
        wc.Show();
        m.xwCode = wc;
        TestProgram.Pump();
        return wc;
    }

    // Code n stands for the letter 'Z' - (n - 1), as the Code Grid leaves it in mainForm.letterCode.
    static void assignCodes()
    {
        for (int j = 0; j < 2; j++)
            for (int i = 0; i < 13; i++)
                mainForm.letterCode[i, j].Letter = ((char)('Z' - (i + 13 * j))).ToString();
    }

    static void type(WordCode wc, string keys)
    {
        MethodInfo onKeyPress = typeof(WordCode).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(KeyPressEventArgs) }, null);
        foreach (char c in keys)
            onKeyPress.Invoke(wc, new object[] { wc, new KeyPressEventArgs(c) });
    }

    static void save(WordCode wc)
    {
        wc.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        TestProgram.Pump();
    }

    [Fact]
    public void TypedAndCodedPuzzle_SavedAndBuiltAgain_KeepsLettersAndCodes()
    {
        main m = TestProgram.Start();
        string path = Path.Combine(TestProgram.WorkDir, "typed.SavannaXwCode");
        WordCode wc = open(m, true, path, 3, 3);
        assignCodes();

        wc.highlightActiveSquares(0, 0, WordCode.Across);
        type(wc, "cat\r");
        wc.highlightActiveSquares(0, 0, WordCode.Down);
        type(wc, "cow\r");
        mainForm.theGrid[0, 0, 0].PuzzleTitle = "Code Title";    // as the Details window's Title tab leaves them
        mainForm.theGrid[0, 0, 0].PuzzleAuthor = "Tester";
        save(wc);
        wc.Close();
        TestProgram.Pump();

        // Build > Word Code reads the file with the crossword reader, then opens it for editing.
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        details.Activate();                                           // the Details window, as Close leaves it
        TestProgram.Pump();
        Assert.Equal(1, new xwdFileIO().openXWord(details, 0, path));
        WordCode built = open(m, false, path, mainForm.currentNumCols, mainForm.currentNumRows);

        string[] letters = { "C", "A", "T", "O", "W" };
        string[] codes = { "24", "26", "7", "12", "4" };
        int[,] cells = { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 0, 1 }, { 0, 2 } };
        for (int k = 0; k < 5; k++)
        {
            Assert.Equal(letters[k], built.squareControls[cells[k, 0], cells[k, 1]].Letter);
            Assert.Equal(codes[k], built.squareControls[cells[k, 0], cells[k, 1]].Code);
        }
        Assert.Equal("CAT", mainForm.theGrid[0, 0, 0].AcrossWord);
        Assert.Equal("COW", mainForm.theGrid[0, 0, 0].DownWord);
        Assert.Equal("Z", mainForm.letterCode[0, 0].Letter);
        Assert.Equal("Code Title", mainForm.theGrid[0, 0, 0].PuzzleTitle);
        Assert.Equal("Tester", mainForm.theGrid[0, 0, 0].PuzzleAuthor);
        built.Close();
        TestProgram.Pump();
    }

    [Fact]
    public void LookedUpWord_EnteredIntoGrid_TakesTheHighlightedSquaresWithTheirCodes()
    {
        main m = TestProgram.Start();
        string path = Path.Combine(TestProgram.WorkDir, "lookup.SavannaXwCode");
        WordCode wc = open(m, true, path, 5, 5);
        assignCodes();

        int slot = mainForm.currentPuzzleNum;
        wc.highlightActiveSquares(0, 2, WordCode.Across);
        // WordListCode.doSelect hands the chosen dictionary entry over like this.
        wc.enterWordIntoGrid("HOUSE", "a building");

        for (int col = 0; col < 5; col++)
        {
            string letter = "HOUSE".Substring(col, 1);
            Assert.Equal(letter, wc.squareControls[col, 2].Letter);
            Assert.Equal(letter[0], mainForm.theGrid[col, 2, slot].Letter);
            Assert.Equal(('Z' - letter[0] + 1).ToString(), mainForm.theGrid[col, 2, slot].Code);
        }
        Assert.Equal("HOUSE", mainForm.theGrid[0, 2, slot].AcrossWord);
        save(wc);
        wc.Close();
        TestProgram.Pump();
    }

    [Fact]
    public void NumbersRepaintsTheSquaresAtOnce()
    {
        WordCode wc = open(TestProgram.Start(), true, Path.Combine(TestProgram.WorkDir, "numbers.SavannaXwCode"), 3, 3);
        bool repainted = false;
        wc.squareControls[2, 2].Invalidated += delegate { repainted = true; };
        wc.Controls.OfType<Button>().Single(b => b.Text == "Numbers").PerformClick();
        Assert.True(repainted);
    }

    [Fact]
    public void TypedInTheFirstOfTwoWordCodes_TheLettersShowInTheFirst()
    {
        main m = TestProgram.Start();
        WordCode first = open(m, true, Path.Combine(TestProgram.WorkDir, "first.SavannaXwCode"), 3, 3);
        WordCode second = new WordCode(m.MdiChildren.OfType<mainForm>().First(), m, true, "", 1, 5, 5, 300, 0);
        second.MdiParent = m;
        second.Show();
        first.Activate();
        TestProgram.Pump();
        assignCodes();
        first.highlightActiveSquares(0, 0, WordCode.Across);
        type(first, "cat\r");
        string seen = first.squaresPanel.Controls.OfType<SquareControlCode>().Single(s => s.Col == 0 && s.Row == 0).Letter;
        TestProgram.Answering("No", () => second.Close());
        Assert.Equal("C", seen);
    }

    [Fact]
    public void CodeGrid_BlankCodeGivenALetter_AfterALetterWasPickedAndDropped_LeavesOtherCodesAlone()
    {
        WordCode wc = open(TestProgram.Start(), true, Path.Combine(TestProgram.WorkDir, "codegrid.SavannaXwCode"), 3, 3);
        AlphabetCode grid = (AlphabetCode)typeof(WordCode).GetField("alphabetCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wc);
        SquareControlAlphabet[,] letters = (SquareControlAlphabet[,])typeof(AlphabetCode).GetField("letterSquares", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
        MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        System.Action<string, SquareControlAlphabet> click = (handler, square) =>
            typeof(AlphabetCode).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { square, left });

        // Codes 2 and 3 are given X and R by typing.
        click("setSquareItem", grid.squareControls[1, 0]);
        MethodInfo onKeyPress = typeof(AlphabetCode).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(KeyPressEventArgs) }, null);
        foreach (char c in "XR")
            onKeyPress.Invoke(grid, new object[] { grid, new KeyPressEventArgs(c) });
        // A click on the window ends the typing; letter X is picked and dropped the same way.
        // Then the blank code 5 takes R, so code 3 goes blank and X stays on code 2 only.
        System.Action clickWindow = () =>
            typeof(AlphabetCode).GetMethod("AlphabetCode_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { grid, System.EventArgs.Empty });
        clickWindow();
        click("setSquareItem2", letters[10, 1]);
        clickWindow();
        click("setSquareItem", grid.squareControls[4, 0]);
        click("setSquareItem2", letters[4, 1]);
        TestProgram.Pump();

        Assert.Equal("X", mainForm.letterCode[1, 0].Letter);
        Assert.Equal(" ", mainForm.letterCode[2, 0].Letter);
        Assert.Equal("R", mainForm.letterCode[4, 0].Letter);
        TestProgram.CloseAll();
    }
}
