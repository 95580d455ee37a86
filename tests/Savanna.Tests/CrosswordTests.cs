using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class CrosswordTests
{
    static mainForm Details(main m) => m.MdiChildren.OfType<mainForm>().First();

    static void Raise(Control c, string method, EventArgs e)
    {
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }

    static void Click(SquareControl sq, MouseButtons button) => Raise(sq, "OnMouseDown", new MouseEventArgs(button, 1, 0, 0, 0));

    static void Type(Form f, string keys)
    {
        foreach (char k in keys) Raise(f, "OnKeyPress", new KeyPressEventArgs(k));
    }

    // New > Crossword at the given size, as main.newCrossword opens it.
    static Crossword NewCrossword(main m, string name, int cols, int rows)
    {
        TestProgram.CloseAll();
        mainForm.solveMode = false;
        string path = Path.Combine(TestProgram.WorkDir, name + ".SavannaXWord");
        foreach (string f in new[] { path, Path.ChangeExtension(path, ".SavannaXWDsolve") })
            if (File.Exists(f)) File.Delete(f);
        Crossword xw = new Crossword(Details(m), m, true, path, 0, cols, rows, 0, 0);
        xw.MdiParent = m;
        xw.Show();
        m.xWord = xw;
        TestProgram.Pump();
        return xw;
    }

    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

    // Clicks a menu item of the main window and picks the file in the Open (or Save) dialog it shows
    // (cancelling the dialog if the file is not taken, so the test cannot hang).
    internal static void ChooseFile(main m, string menuItem, string path, string button = "Open")
    {
        int tries = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                Button open = All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                if (open == null || name == null) continue;
                if (++tries > 20) { All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Cancel").PerformClick(); continue; }
                name.Text = path;
                open.PerformClick();
            }
        };
        timer.Start();
        ((MenuItem)typeof(main).GetField(menuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m)).PerformClick();
        timer.Stop();
        TestProgram.Pump();
    }

    // Types a word into the entry that starts at (col, row), left click selecting it across.
    static void TypeAcross(Form f, SquareControl start, string word)
    {
        Click(start, MouseButtons.Left);
        Type(f, word);
    }

    static string Row(int row, int cols) => new string(Enumerable.Range(0, cols).Select(c => mainForm.theGrid[c, row, 0].Letter).ToArray());

    [Fact]
    public void ATypedCrosswordSavedAndReopenedComesBackTheSame()
    {
        main m = TestProgram.Start();
        mainForm details = Details(m);
        mainForm.mirrorPref = true;
        Crossword xw = NewCrossword(m, "xwd1", 5, 4);

        Click(xw.squareControls[0, 1], MouseButtons.Right);       // block, mirrored to (4, 2)
        Assert.True(mainForm.theGrid[4, 2, 0].IsBlock);
        ((RadioButton)xw.Controls.Find("radioButtonFree", true)[0]).PerformClick();
        Click(xw.squareControls[1, 3], MouseButtons.Right);       // Free: no mirror at (3, 0)
        Assert.False(mainForm.theGrid[3, 0, 0].IsBlock);
        TypeAcross(xw, xw.squareControls[0, 0], "HELLO\r");
        Assert.Equal(1, xw.squareControls[0, 0].ClueNum);
        Assert.Equal(6, xw.squareControls[1, 1].ClueNum);          // 1-5 along the top row, then 6 across

        details.Activate();                                           // Details window, Clues tab
        TestProgram.Pump();
        details.spinClueNum.Value = 1;
        details.textBoxAcrossClue.Text = "Greeting";
        Raise(details.textBoxAcrossClue, "OnKeyUp", new KeyEventArgs(Keys.G));
        details.textBoxName.Text = "My Title";
        Raise(details.textBoxName, "OnLeave", EventArgs.Empty);
        details.notes.Text = "Some notes";
        Raise(details.notes, "OnLeave", EventArgs.Empty);

        new bitChar().savePuzzle();
        string path = mainForm.currentPuzzleName;
        Assert.Empty(TestProgram.Answering("No", () => xw.Close()));           // saved, so closing asks nothing

        ChooseFile(m, "menuItemBuildCrossword", path);            // Build > Crossword
        Assert.Equal(path, mainForm.currentPuzzleName);
        Assert.Equal("HELLO", Row(0, 5));
        Assert.True(mainForm.theGrid[0, 1, 0].IsBlock);
        Assert.True(mainForm.theGrid[4, 2, 0].IsBlock);
        Assert.True(mainForm.theGrid[1, 3, 0].IsBlock);
        Assert.Equal("Greeting", mainForm.theGrid[0, 0, 0].AcrossClue);
        Assert.Equal("HELLO", mainForm.theGrid[0, 0, 0].AcrossWord);
        Assert.Equal("My Title", mainForm.theGrid[0, 0, 0].PuzzleTitle);
        Assert.Equal("Some notes", mainForm.XwdNotes[0]);
    }

    [Fact]
    public void AClueInAccentedLettersComesBackWholeAfterSaveAndReopen()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "accents", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        string clue = "Café " + new string(Enumerable.Range(0xC0, 0x40).Select(c => (char)c).ToArray());   // À to ÿ
        mainForm.theGrid[0, 0, 0].AcrossClue = clue;
        new bitChar().savePuzzle();
        string path = mainForm.currentPuzzleName;
        Assert.Empty(TestProgram.Answering("No", () => xw.Close()));

        ChooseFile(m, "menuItemBuildCrossword", path);            // Build > Crossword
        Assert.Equal(clue, mainForm.theGrid[0, 0, 0].AcrossClue);
        Assert.Equal("CAT", mainForm.theGrid[0, 0, 0].AcrossWord);
    }

    [Fact]
    public void SaveAsFromTheFileMenuWritesThePuzzleUnderTheChosenName()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "xwd6", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        string chosen = Path.Combine(TestProgram.WorkDir, "chosen.SavannaXWord");

        ChooseFile(m, "menuItemSaveAs", chosen, "Save");           // File > Save as...
        Assert.Equal(chosen, mainForm.currentPuzzleName);
        Assert.True(File.Exists(chosen));
    }

    [Fact]
    public void ALookupOffersOnlyWordsThatFitTheEntryAndPutsTheChosenOneInTheGrid()
    {
        main m = TestProgram.Start();
        mainForm.mirrorPref = true;
        Crossword xw = NewCrossword(m, "xwd2", 5, 5);
        Click(xw.squareControls[4, 0], MouseButtons.Right);       // entry 1 across is 4 squares
        TypeAcross(xw, xw.squareControls[0, 0], "C");

        // The Lookup button hands the highlighted pattern to the word list on a thread; the same
        // call is made here directly.
        mainForm.highlightedWord = xw.getHighlightedWord();
        Assert.Equal("C   ", mainForm.highlightedWord);
        wordList list = m.MdiChildren.OfType<wordList>().Last(l => !l.IsDisposed);
        list.loadListFromArray(m, xw);
        ListBox box = (ListBox)list.Controls.Find("listBoxList", true)[0];

        string[] words = box.Items.Cast<string>().Select(s => s.Split('\t')[0].Trim().ToUpper()).ToArray();
        Assert.NotEmpty(words);
        Assert.All(words, w => Assert.Matches("^C[A-Z]{3}$", w));

        mainForm.singleClickWordSelect = true;
        mainForm.insertDefinitionsAsClues = true;
        TestProgram.Answering("No", () => box.SelectedIndex = 0);
        Assert.Equal(words[0], Row(0, 4));
        Assert.Equal(words[0], mainForm.theGrid[0, 0, 0].AcrossWord);

        // A chosen line with a definition: the list hands both on, and the definition becomes
        // the clue of the entry, not of the square the caret has moved to.
        TypeAcross(xw, xw.squareControls[0, 1], "C");
        xw.enterWordIntoGrid("CRANE", "Lifting machine");
        Assert.Equal("CRANE", Row(1, 5));
        Assert.Equal("Lifting machine", mainForm.theGrid[0, 1, 0].AcrossClue);
        new bitChar().savePuzzle();
    }

    [Fact]
    public void TheLookupButtonFillsTheWordListOnTheWindowsThread()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "xwd7", 5, 5);
        TypeAcross(xw, xw.squareControls[0, 0], "C");
        wordList list = m.MdiChildren.OfType<wordList>().Last(l => !l.IsDisposed);
        ListBox box = (ListBox)list.Controls.Find("listBoxList", true)[0];
        StatusBarPanel status = list.Controls.OfType<StatusBar>().First().Panels[0];
        // Mono's controls are not thread-safe: the list must change on the windows' thread only.
        int ui = System.Threading.Thread.CurrentThread.ManagedThreadId;
        var threads = new List<int>();
        box.Invalidated += delegate { lock (threads) threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };

        xw.Controls.OfType<Button>().Single(b => b.Text == "Lookup").PerformClick();
        for (int wait = 0; wait < 200 && !status.Text.EndsWith("found"); wait++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
        }
        Assert.Contains(box.Items.Cast<string>(), s => s.StartsWith("clock"));
        lock (threads) Assert.DoesNotContain(threads, t => t != ui);
    }

    [Fact]
    public void TheSolverRecognisesACorrectFillAndShowsTheKey()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "xwd3", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        TypeAcross(xw, xw.squareControls[0, 1], "ORE\r");
        TypeAcross(xw, xw.squareControls[0, 2], "BEE\r");
        mainForm.theGrid[0, 0, 0].Key = "OPEN SESAME";             // as Edit > Key Management sets it
        new bitChar().savePuzzle();
        string path = mainForm.currentPuzzleName;
        TestProgram.CloseAll();

        // Solve > Crossword, as main.solveCrossword opens a puzzle with no progress file.
        Assert.Equal(1, new xwdFileIO().openXWord(Details(m), 0, path));
        Solve s = new Solve(Details(m), m, false, path, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, 0, 0);
        s.MdiParent = m;
        s.Show();
        m.xwSolve = s;
        TestProgram.Pump();
        StatusBar status = s.Controls.OfType<StatusBar>().First();
        Assert.Equal(' ', s.squareControls[0, 0].solutionLetter);   // the grid starts empty

        TypeAcross(s, s.squareControls[0, 0], "CAT");
        TypeAcross(s, s.squareControls[0, 1], "ORE");
        TypeAcross(s, s.squareControls[0, 2], "BEN");
        Assert.Empty(TestProgram.Answering("OK", () => Type(s, "\r")));
        Assert.Equal("8 / 9", status.Text);

        Click(s.squareControls[2, 2], MouseButtons.Left);
        TestProgram.Answering("Yes", () => Type(s, "E"));                      // overwrite the wrong letter
        Click(s.squareControls[2, 2], MouseButtons.Left);
        Assert.True(s.ContainsFocus);                   // Mono hands typed keys to the focused window only
        Assert.Single(TestProgram.Answering("OK", () => Type(s, "E\r")));      // the completion message
        Assert.Equal("Puzzle Key: \"OPEN SESAME\"", status.Text);
    }

    [Fact]
    public void TheWebExportHoldsTheGridAndTheClues()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "xwd4", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        TypeAcross(xw, xw.squareControls[0, 1], "ORE\r");
        TypeAcross(xw, xw.squareControls[0, 2], "BEE\r");
        mainForm.theGrid[0, 0, 0].AcrossClue = "Feline";
        mainForm.theGrid[0, 0, 0].DownClue = "Corn core";
        xw.Activate();
        TestProgram.Pump();

        // File > Print to Web Browser saves, writes the page and hands it to the shell, which
        // Mono cannot do for a document: it says so once the page is written.
        MenuItem print = (MenuItem)typeof(main).GetField("menuItemPrint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
        Assert.Contains(TestProgram.Answering("OK", () => print.PerformClick()), c => c.StartsWith("Unable to open "));
        string page = File.ReadAllText(Path.Combine(TestProgram.WorkDir, "xwd4.Savanna.html"));
        Assert.Contains("XWD4", page);
        Assert.Contains("1.  Feline (3)", page);
        Assert.Contains("1.  Corn core (3)", page);
        Assert.Contains(">C</font>", page);
        Assert.Contains(">B</font>", page);
    }

    [Fact]
    public void TheWordExportWritesTheHtmAndHandsItToWord()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "xwd5", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        TypeAcross(xw, xw.squareControls[0, 1], "ORE\r");
        TypeAcross(xw, xw.squareControls[0, 2], "BEE\r");
        mainForm.theGrid[0, 0, 0].AcrossClue = "Feline";
        new bitChar().savePuzzle();
        string htm = Path.Combine(TestProgram.WorkDir, "xwd5.htm");
        string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(TestProgram).Assembly.CodeBase).LocalPath), "../../../../../stubs"));
        string path = Environment.GetEnvironmentVariable("PATH");
        string opened = Path.Combine(Environment.GetEnvironmentVariable("TMPDIR") ?? "/tmp", "savanna-opened.log");
        Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);   // WinWord.Exe stand-in

        // What Print to Microsoft Word runs once the licence check has passed.
        try { Assert.Empty(TestProgram.Answering("OK", () => new XwdToWord(Details(m)).openDocXWord(htm, "XWD5"))); }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
        string page = File.ReadAllText(htm);
        Assert.Contains("XWD5", page);
        Assert.Contains("1.  Feline (3)", page);
        System.Threading.Thread.Sleep(500);
        Assert.Contains(htm, File.ReadAllText(opened));
    }

    [Fact]
    public void NumbersRepaintsTheSquaresAtOnce()
    {
        Crossword xw = NewCrossword(TestProgram.Start(), "numbers", 3, 3);
        bool repainted = false;
        xw.squareControls[2, 2].Invalidated += delegate { repainted = true; };
        xw.Controls.OfType<Button>().Single(b => b.Text == "Numbers").PerformClick();
        Assert.True(repainted);
    }

    [Fact]
    public void CtrlPageDownOnTheDetailsWindowMovesToTheNextClue()
    {
        main m = TestProgram.Start();
        mainForm details = Details(m);
        Crossword xw = NewCrossword(m, "xwd6", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");          // 1 across and down, 2 and 3 down
        details.spinClueNum.Value = 2;
        mainForm.currentEntryType = false;
        Raise(details, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.PageDown));
        Assert.Equal(3, mainForm.currentClueNum);
    }

    [Fact]
    public void PageDownGoingDownOnTheLastClueStaysOnIt()
    {
        Crossword xw = NewCrossword(TestProgram.Start(), "xwd7", 3, 3);
        ((RadioButton)xw.Controls.Find("radioButtonFree", true)[0]).PerformClick();
        foreach (int[] sq in new[] { new[] { 0, 1 }, new[] { 2, 1 }, new[] { 0, 2 }, new[] { 2, 2 } })
            Click(xw.squareControls[sq[0], sq[1]], MouseButtons.Right);   // leaves 1 across and 2 down
        Click(xw.squareControls[1, 0], MouseButtons.Left);
        mainForm.currentEntryType = false;                            // 2 down
        Raise(xw, "OnKeyUp", new KeyEventArgs(Keys.PageDown));
        Assert.Equal(2, mainForm.currentClueNum);
    }

    [Fact]
    public void NotesAreKeptWhenThePuzzleWindowIsActivatedBeforeTheNotesBoxIsLeft()
    {
        main m = TestProgram.Start();
        mainForm details = Details(m);
        Crossword xw = NewCrossword(m, "xwd8", 3, 3);
        details.Activate();
        TestProgram.Pump();
        details.notes.Text = "Some notes";
        xw.Activate();                                                // Details is deactivated first,
        TestProgram.Pump();
        Raise(details.notes, "OnLeave", EventArgs.Empty);             // then the box is left, as under Mono
        details.Activate();
        TestProgram.Pump();
        Assert.Equal("Some notes", details.notes.Text);
    }

    [Fact]
    public void AWebExportWhoseFileCannotBeCreatedSaysSoAndReturns()
    {
        main m = TestProgram.Start();
        NewCrossword(m, "xwd7", 3, 3);
        // A folder already holds the page's name, so the page cannot be created there.
        string html = Path.Combine(TestProgram.WorkDir, "xwd7.Savanna.html");
        Directory.CreateDirectory(html);
        int result = 0;
        Assert.Single(TestProgram.Answering("OK", () => result = new XwdToHtml(Details(m)).openDocXWord(html, "XWD7")));
        Assert.Equal(-1, result);
    }

    // Makes a file one the user may read but not write, as one from a CD or another user (and
    // back). Root may write whatever the attribute says, so there the file is made immutable.
    internal static void SetReadOnly(string path, bool readOnly)
    {
        if (Environment.UserName == "root")
            System.Diagnostics.Process.Start("chattr", (readOnly ? "+i " : "-i ") + path).WaitForExit();
        else
            File.SetAttributes(path, readOnly ? FileAttributes.ReadOnly : FileAttributes.Normal);
    }

    [Fact]
    public void AReadOnlyCrosswordOpensAndClosesWithoutACrash()
    {
        main m = TestProgram.Start();
        Crossword xw = NewCrossword(m, "readonly", 3, 3);
        TypeAcross(xw, xw.squareControls[0, 0], "CAT\r");
        new bitChar().savePuzzle();
        string path = mainForm.currentPuzzleName;
        TestProgram.CloseAll();
        SetReadOnly(path, true);
        try
        {
            ChooseFile(m, "menuItemBuildCrossword", path);            // Build > Crossword
            Assert.Equal("CAT", Row(0, 3));
            TypeAcross(m.xWord, m.xWord.squareControls[0, 1], "ORE\r");
            // Save the changes? Yes: the file cannot be written, and a message says so.
            Assert.Equal(2, TestProgram.Answering("Yes", () => m.xWord.Close()).Count);
        }
        finally { SetReadOnly(path, false); }
    }
}
