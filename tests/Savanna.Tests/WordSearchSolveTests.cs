using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class WordSearchSolveTests
{
    // Builds a 10x10 word search in WordSearch with CAT East from (0,0) and DOG West from (9,5),
    // and saves it through bitChar.savePuzzle as the Save button does.
    static string BuildAndSave(main m, mainForm details, string name)
    {
        string path = Path.Combine(TestProgram.WorkDir, name + ".SavannaXwSearch");
        foreach (string f in new[] { path, Path.ChangeExtension(path, ".SavannaXWSsolve") })
            if (File.Exists(f)) File.Delete(f);
        // As main does before opening a puzzle: close the open puzzle windows.
        foreach (Form w in new Form[] { m.xWord, m.xwSolve, m.xwCode, m.xwCodeSolve, m.xwSearch, m.xwSearchSolve })
            if (w != null) w.Close();
        TestProgram.Pump();
        WordSearch ws = new WordSearch(details, m, true, path, 0, 10, 10, 0, 0);
        ws.MdiParent = m;
        ws.Show();
        m.xwSearch = ws;
        ws.highlightActiveSquares(0, 0, WordSearch.Forward, 3);
        ws.enterWordIntoGrid("CAT", "");
        ws.highlightActiveSquares(9, 5, WordSearch.Backward, 3);
        ws.enterWordIntoGrid("DOG", "");
        new bitChar().savePuzzle();
        ws.Close();
        TestProgram.Pump();
        return path;
    }

    // Opens a file as main.solveWordSearch does.
    static WordSearchSolve OpenSolve(main m, mainForm details, string file)
    {
        mainForm.currentMode = mainForm.ModeXwSearch;
        mainForm.solveMode = true;
        Assert.Equal(1, new xwsFileIO().openXwSearch(details, 0, file));
        WordSearchSolve f = new WordSearchSolve(details, m, false, file, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
        f.MdiParent = m;
        f.Show();
        m.xwSearchSolve = f;
        TestProgram.Pump();
        return f;
    }

    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

    static void Click(WordSearchSolve f, int col, int row)
    {
        SquareControlSearch sq = All(f).OfType<SquareControlSearch>().First(s => s.Col == col && s.Row == row);
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(sq, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
    }

    static SearchWordList List(main m) => m.MdiChildren.OfType<SearchWordList>().Last(l => !l.IsDisposed);

    static string[] Items(ListBox l) => l.Items.Cast<string>().ToArray();

    [Fact]
    public void SolveAcceptsTheRightMarkAndRefusesAWrongOne()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = BuildAndSave(m, details, "wss1");
        WordSearchSolve f = OpenSolve(m, details, path);
        SearchWordList list = List(m);
        list.listBoxWordListUnsolved.SelectedItem = "CAT";

        Click(f, 0, 0);
        Click(f, 0, 0);           // second click on the same square: SouthEast
        f.enterWord();
        Assert.Contains("CAT", Items(list.listBoxWordListUnsolved));
        Assert.False(mainForm.theGrid[0, 0, 0].ForwardEastSolved);

        Click(f, 1, 1);
        Click(f, 0, 0);           // a new square starts East
        f.enterWord();
        Assert.True(mainForm.theGrid[0, 0, 0].ForwardEastSolved);
        Assert.Equal(new[] { "CAT" }, Items(list.listBoxWordListSolved));
        Assert.Equal(new[] { "DOG" }, Items(list.listBoxWordListUnsolved));

        new bitChar().savePuzzle();
        f.Close();
        TestProgram.Pump();
    }

    [Fact]
    public void SavedProgressReopensWithTheSolvedWords()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        string path = BuildAndSave(m, details, "wss2");
        WordSearchSolve f = OpenSolve(m, details, path);
        List(m).listBoxWordListUnsolved.SelectedItem = "CAT";
        Click(f, 0, 0);
        f.enterWord();
        new bitChar().savePuzzle();
        f.Close();
        TestProgram.Pump();

        string progress = Path.ChangeExtension(path, ".SavannaXWSsolve");
        Assert.True(File.Exists(progress));
        f = OpenSolve(m, details, progress);
        SearchWordList list = List(m);
        Assert.Equal(new[] { "CAT" }, Items(list.listBoxWordListSolved));
        Assert.Equal(new[] { "DOG" }, Items(list.listBoxWordListUnsolved));
        f.Close();
        TestProgram.Pump();
    }

    [Fact]
    public void ADictionaryEntryWhoseWordMeetsItsTabIsSelectedWhole()
    {
        main m = TestProgram.Start();
        mainForm details = m.MdiChildren.OfType<mainForm>().First();
        WordSearchSolve f = OpenSolve(m, details, BuildAndSave(m, details, "wss3"));
        WordListSearchSolve words = m.MdiChildren.OfType<WordListSearchSolve>().Last(l => !l.IsDisposed);
        ListBox list = (ListBox)words.Controls.Find("listBoxList", true).Single();
        list.Items.Add("cat\tfeline");      // as an imported "word<TAB>definition" line is stored
        list.SelectedIndex = list.Items.Count - 1;
        ((Button)words.Controls.Find("buttonSelect", true).Single()).PerformClick();
        Assert.Equal("CAT", mainForm.highlightedWord);
        f.Close();
        TestProgram.Pump();
    }
}
