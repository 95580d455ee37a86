using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class WordSearchTests
{
    // A 10x10 word search built in WordSearch with CAT East from (0,0) and DOG West from (9,5),
    // filled with random letters by the Fill button, and saved as the Save button does.
    static WordSearch BuildFillAndSave(main m, mainForm details, string path)
    {
        if (File.Exists(path)) File.Delete(path);
        mainForm.currentMode = mainForm.ModeXwSearch;
        WordSearch ws = new WordSearch(details, m, true, path, 0, 10, 10, 0, 0);
        ws.MdiParent = m;
        ws.Show();
        m.xwSearch = ws;
        ws.highlightActiveSquares(0, 0, WordSearch.Forward, 3);
        ws.enterWordIntoGrid("CAT", "");
        ws.highlightActiveSquares(9, 5, WordSearch.Backward, 3);
        ws.enterWordIntoGrid("DOG", "");
        ((Button)ws.Controls.Find("buttonFill", true).Single()).PerformClick();
        mainForm.theGrid[0, 0, 0].PuzzleTitle = "Safari Search";  // as the Details window's Title tab leaves them
        mainForm.theGrid[0, 0, 0].PuzzleAuthor = "Tester";
        new bitChar().savePuzzle();
        return ws;
    }

    // Waits up to ten seconds for the scan's status to end with the given word, handling meanwhile
    // the window messages through which the scan's thread changes the scan window.
    static void WaitForScan(StatusBar status, string end)
    {
        for (int wait = 0; wait < 1000 && !status.Text.EndsWith(end); wait++)
        {
            TestProgram.Pump();
            System.Threading.Thread.Sleep(10);
        }
    }

    // A new cols x rows word search whose grid holds Q but for the given words, with its Scan window
    // opened by the Scan List button.
    static ScanWordList OpenScan(main m, int cols, int rows, params (string word, int col, int row, int dc, int dr)[] words)
    {
        mainForm.currentMode = mainForm.ModeXwSearch;
        WordSearch ws = new WordSearch(m.MdiChildren.OfType<mainForm>().First(), m, true, "", 0, cols, rows, 0, 0);
        ws.MdiParent = m;
        ws.Show();
        m.xwSearch = ws;
        for (int c = 0; c < cols; c++)
            for (int r = 0; r < rows; r++)
                mainForm.theGrid[c, r, 0].Letter = 'Q';
        foreach (var w in words)
            for (int k = 0; k < w.word.Length; k++)
                mainForm.theGrid[w.col + k * w.dc, w.row + k * w.dr, 0].Letter = w.word[k];
        ((Button)ws.Controls.Find("buttonScan", true).Single()).PerformClick();
        return m.MdiChildren.OfType<ScanWordList>().Single(f => f.Visible);
    }

    static string Row(int row) => new string(Enumerable.Range(0, 10).Select(c => mainForm.theGrid[c, row, 0].Letter).ToArray());

    [Fact]
    public void ASavedWordSearchReopensWithItsWordsDirectionsAndFilledLetters()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "search.SavannaXwSearch");
        WordSearch ws = BuildFillAndSave(m, details, path);
        Assert.StartsWith("CAT", Row(0));
        Assert.EndsWith("GOD", Row(5));
        Assert.DoesNotContain(' ', Row(7));
        string[] filled = Enumerable.Range(0, 10).Select(Row).ToArray();
        ws.Close();

        details.Activate();                                                  // the Details window, as Close leaves it
        TestProgram.Pump();
        CrosswordTests.ChooseFile(m, "menuItemBuildWordSearch", path);    // Build > Word Search

        Assert.Equal(filled, Enumerable.Range(0, 10).Select(Row).ToArray());
        Assert.Equal("CAT", mainForm.theGrid[0, 0, 0].WordForwardEast);
        Assert.Equal("DOG", mainForm.theGrid[9, 5, 0].WordBackwardWest);
        Assert.Equal("Safari Search", mainForm.theGrid[0, 0, 0].PuzzleTitle);
        Assert.Equal("Tester", mainForm.theGrid[0, 0, 0].PuzzleAuthor);
    }

    [Fact]
    public void TheHtmlExportOfAWordSearchListsItsWordsAndGrid()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "export.SavannaXwSearch");
        WordSearch ws = BuildFillAndSave(m, details, path);
        string html = path.Substring(0, path.Length - 5) + ".html";

        // Mono cannot hand the written page to a browser, and says so (see README).
        Assert.Equal(new[] { "Unable to open " + html }, TestProgram.Answering("OK", () => new XwdToHtml(details).openDocXwSearch(html, "EXPORT")));
        ws.Close();

        string text = File.ReadAllText(html, Encoding.GetEncoding("iso-8859-1"));
        Assert.Contains("CAT<br>", text);
        Assert.Contains("DOG<br>", text);
        Assert.Contains("EXPORT", text);
    }

    [Fact]
    public void TheWordExportOfAWordSearchWithAnEmptyWordListIsWrittenToTheEnd()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "wordexport.SavannaXwSearch");
        WordSearch ws = BuildFillAndSave(m, details, path);
        string htm = Path.ChangeExtension(path, ".htm");
        details.List.Text = "";
        // Without Word on this machine the export says so once the page is written.
        TestProgram.Answering("OK", () => new XwdToWord(details).openDocXwSearch(htm, "EXPORT"));
        ws.Close();
        Assert.EndsWith("</html>\r\n", File.ReadAllText(htm));
    }

    [Fact]
    public void NumbersRepaintsTheSquaresAtOnce()
    {
        main m = TestProgram.Start();
        WordSearch ws = BuildFillAndSave(m, m.MdiChildren.OfType<mainForm>().First(), Path.Combine(TestProgram.WorkDir, "numbers.SavannaXwSearch"));
        bool repainted = false;
        ws.squareControls[9, 9].Invalidated += delegate { repainted = true; };
        ws.Controls.OfType<Button>().Single(b => b.Text == "Numbers").PerformClick();
        Assert.True(repainted);
    }

    static SquareControlSearch Square(WordSearch ws, int col, int row) =>
        ws.squaresPanel.Controls.OfType<SquareControlSearch>().Single(s => s.Col == col && s.Row == row);

    [Fact]
    public void AWordEnteredInTheFirstOfTwoWordSearchesShowsInTheFirst()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        mainForm.currentMode = mainForm.ModeXwSearch;
        WordSearch first = new WordSearch(details, m, true, "", 0, 10, 10, 0, 0);
        first.MdiParent = m;
        first.Show();
        WordSearch second = new WordSearch(details, m, true, "", 1, 12, 8, 300, 0);
        second.MdiParent = m;
        second.Show();
        m.xwSearch = second;
        first.Activate();
        TestProgram.Pump();
        first.highlightActiveSquares(0, 0, WordSearch.Forward, 3);
        first.enterWordIntoGrid("CAT", "");
        string seen = Square(first, 0, 0).Letter + Square(second, 0, 0).Letter;
        TestProgram.Answering("No", () => first.Close());
        Assert.Equal("C ", seen);
    }

    [Fact]
    public void TheDictionaryScanFindsWordsGoingSouthAndNorthEastOnANonSquareGrid()
    {
        // 5 columns by 9 rows of Q, with CAT going South from (3,1) and North-East from (0,8).
        ScanWordList scan = OpenScan(TestProgram.Start(), 5, 9, ("CAT", 3, 1, 0, 1), ("CAT", 0, 8, 1, -1));
        StatusBar status = (StatusBar)scan.Controls.Find("statusBar1", true).Single();
        ((Button)scan.Controls.Find("buttonRescan", true).Single()).PerformClick();
        // With no typed words the whole grid is scanned against the dictionary on the scan's own
        // thread, which fills the list as it goes through the window's thread.
        WaitForScan(status, "matched");
        string[] found = scan.listBoxScanList.Items.Cast<string>().ToArray();
        scan.Visible = false;

        Assert.EndsWith("matched", status.Text);
        Assert.Contains("CAT (2, 4) S ", found);     // rows and columns from 1
        Assert.Contains("CAT (9, 1) NE ", found);
    }

    [Fact]
    public void TheTypedWordScanChangesItsWindowOnlyFromTheWindowsThreadAndCannotBeStartedTwice()
    {
        ScanWordList scan = OpenScan(TestProgram.Start(), 5, 5, ("CAT", 2, 2, 1, 0));    // CAT East from (2,2)
        scan.Controls.Find("textBoxWord", true).Single().Text = "cat";
        ((Button)scan.Controls.Find("buttonAdd", true).Single()).PerformClick();
        StatusBar status = (StatusBar)scan.Controls.Find("statusBar1", true).Single();
        Button rescan = (Button)scan.Controls.Find("buttonRescan", true).Single();
        System.Threading.Thread windowThread = System.Threading.Thread.CurrentThread;
        bool changedElsewhere = false;
        status.TextChanged += delegate { changedElsewhere |= System.Threading.Thread.CurrentThread != windowThread; };
        bool disabledAtOnce, checking = Control.CheckForIllegalCrossThreadCalls;
        Control.CheckForIllegalCrossThreadCalls = true;    // a control touched off its thread throws
        try
        {
            rescan.PerformClick();
            disabledAtOnce = !rescan.Enabled;
            WaitForScan(status, "found");
        }
        finally { Control.CheckForIllegalCrossThreadCalls = checking; }
        scan.Visible = false;

        Assert.True(disabledAtOnce);
        Assert.False(changedElsewhere);
        Assert.Equal("1 word(s) found", status.Text);
        Assert.Equal(new[] { "CAT (3, 3) E " }, scan.listBoxScanList.Items.Cast<string>());
        Assert.True(rescan.Enabled);
    }

    [Fact]
    public void AReadOnlyWordSearchOpensAndClosesWithoutACrash()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "readonly.SavannaXwSearch");
        BuildFillAndSave(m, details, path).Close();
        CrosswordTests.SetReadOnly(path, true);
        try
        {
            details.Activate();
            TestProgram.Pump();
            CrosswordTests.ChooseFile(m, "menuItemBuildWordSearch", path);    // Build > Word Search
            Assert.StartsWith("CAT", Row(0));
            Assert.Empty(TestProgram.Answering("No", () => m.xwSearch.Close()));   // unchanged: nothing to ask
        }
        finally { CrosswordTests.SetReadOnly(path, false); }
    }
}
