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
    static WordSearch BuildFillAndSave(main m, mainForm xlib, string path)
    {
        if (File.Exists(path)) File.Delete(path);
        mainForm.currentMode = mainForm.ModeXwSearch;
        WordSearch ws = new WordSearch(xlib, m, true, path, 0, 10, 10, 0, 0);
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

    static string Row(int row) => new string(Enumerable.Range(0, 10).Select(c => mainForm.theGrid[c, row, 0].Letter).ToArray());

    [Fact]
    public void ASavedWordSearchReopensWithItsWordsDirectionsAndFilledLetters()
    {
        main m = TestProgram.Start();
        mainForm xlib = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "search.SavannaXwSearch");
        WordSearch ws = BuildFillAndSave(m, xlib, path);
        Assert.StartsWith("CAT", Row(0));
        Assert.EndsWith("GOD", Row(5));
        Assert.DoesNotContain(' ', Row(7));
        string[] filled = Enumerable.Range(0, 10).Select(Row).ToArray();
        ws.Close();

        xlib.Activate();                                                  // the Details window, as Close leaves it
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
        mainForm xlib = m.MdiChildren.OfType<mainForm>().First();
        string path = Path.Combine(TestProgram.WorkDir, "export.SavannaXwSearch");
        WordSearch ws = BuildFillAndSave(m, xlib, path);
        string html = path.Substring(0, path.Length - 5) + ".html";

        // Mono cannot hand the written page to a browser, and says so (see README).
        Assert.Equal(new[] { "Unable to open " + html }, TestProgram.Answering("OK", () => new XwdToHtml(xlib).openDocXwSearch(html, "EXPORT")));
        ws.Close();

        string text = File.ReadAllText(html, Encoding.GetEncoding("iso-8859-1"));
        Assert.Contains("CAT<br>", text);
        Assert.Contains("DOG<br>", text);
        Assert.Contains("EXPORT", text);
    }

    [Fact]
    public void NumbersRepaintsTheSquaresAtOnce()
    {
        main m = TestProgram.Start();
        WordSearch ws = BuildFillAndSave(m, m.MdiChildren.OfType<mainForm>().First(), Path.Combine(TestProgram.WorkDir, "numbers.SavannaXwSearch"));
        bool repainted = false;
        WordSearch.squareControls[9, 9].Invalidated += delegate { repainted = true; };
        ws.Controls.OfType<Button>().Single(b => b.Text == "Numbers").PerformClick();
        Assert.True(repainted);
    }
}
