using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class DictTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
    static void Set(object o, string field, object value) { o.GetType().GetField(field, Any).SetValue(o, value); }
    static void Call(object o, string method) { o.GetType().GetMethod(method, Any, null, Type.EmptyTypes, null).Invoke(o, null); }
    static void Click(Dict d, string button) { ((Button)Get(d, button)).PerformClick(); }
    static string[] List(object o, string box) { return ((ListBox)Get(o, box)).Items.Cast<string>().ToArray(); }
    static string[] List(Dict d, int length) { return List(d, "listBox" + length.ToString("00")); }

    // A Dictionary Management window as main creates and shows it.
    static Dict NewDict()
    {
        Dict d = new Dict(TestProgram.Start());
        d.MdiParent = TestProgram.Start();
        d.Visible = true;
        TestProgram.Pump();
        return d;
    }

    // Runs act, answering each message box with the button `answer`; returns the messages shown.
    static List<string> Answering(string answer, Action act)
    {
        var texts = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    texts.Add((string)Get(f, "msgbox_text"));
                    ((Button[])Get(f, "buttons")).First(b => b != null && b.Text.Replace("&", "") == answer).PerformClick();
                }
        };
        timer.Start();
        act();
        timer.Stop();
        return texts;
    }

    static void Enter(Dict d, string word, string clue)
    {
        ((TextBox)Get(d, "textBoxWord")).Text = word;
        ((TextBox)Get(d, "textBoxClue")).Text = clue;
    }

    static string Write(Dict d, string name)
    {
        string path = Path.Combine(TestProgram.WorkDir, name);
        Set(d, "saveFileName", path);
        Call(d, "writeDictionary");             // the body of the save thread fSaveDict
        return path;
    }

    static Dict Open(string path)
    {
        Dict d = NewDict();
        d.fName = path;
        Call(d, "openDictionary");              // the body of the open thread fOpenDict
        return d;
    }

    [Fact]
    public void WrittenDictionaryReadsBackThroughReadDictionaryAndInitialDictionaryLoad()
    {
        Dict d = NewDict();
        Enter(d, "cat", "a small pet");
        Click(d, "buttonAdd");
        Enter(d, "ox", "");
        Click(d, "buttonAdd");
        Enter(d, "ice-cream", "a frozen dessert");
        Click(d, "buttonAdd");
        string path = Write(d, "RoundTrip.Lex");

        Dict r = Open(path);
        for (int n = 2; n <= 32; n++)
            Assert.Equal(List(d, n), List(r, n));
        Assert.Equal(new[] { "cat         \ta small pet" }, List(r, 3));
        Assert.Equal(3, r.wordCount);
        Assert.True(r.dictionaryUnchanged);

        // The start-up loader and the word lookup, reading the same file.
        string[] pool = (string[])mainForm.dictionaryPool.Clone();
        int[] poolChecked = (int[])mainForm.dictionaryPoolChecked.Clone();
        int active = mainForm.numActiveDicts;
        try
        {
            for (int i = 0; i < 50; i++) mainForm.dictionaryPoolChecked[i] = 0;
            mainForm.dictionaryPool[0] = path;
            mainForm.dictionaryPoolChecked[0] = 1;
            mainForm.numActiveDicts = 1;
            InitialDictionaryLoad idl = new InitialDictionaryLoad(TestProgram.Start());
            idl.loadMainDictionaryList(TestProgram.Start());
            foreach (string pattern in new[] { "  ", "C T", "        " })
            {
                mainForm.highlightedWord = pattern;
                idl.loadListFromArray(TestProgram.Start());
                Assert.Equal(List(d, pattern.Length), List(idl, "listBoxList"));
            }
        }
        finally
        {
            pool.CopyTo(mainForm.dictionaryPool, 0);
            poolChecked.CopyTo(mainForm.dictionaryPoolChecked, 0);
            mainForm.numActiveDicts = active;
            new InitialDictionaryLoad(TestProgram.Start()).loadMainDictionaryList(TestProgram.Start());
        }
    }

    [Fact]
    public void ShippedDictionariesAreTheWritersOwnOutput()
    {
        foreach (string name in new[] { "miniDict.Lex", "minor.Lex" })
        {
            string shipped = Path.Combine(TestProgram.WorkDir, name);
            Dict d = Open(shipped);
            Assert.Equal(File.ReadAllBytes(shipped), File.ReadAllBytes(Write(d, "Again" + name)));
            if (name == "miniDict.Lex")
            {
                Assert.All(Enumerable.Range(2, 14), n => Assert.NotEmpty(List(d, n)));
                Assert.Contains("elephant         \tthe largest land animal with a trunk", List(d, 8));
            }
        }
    }

    [Fact]
    public void ImportReadsEachOfTheThreeTextLayouts()
    {
        Dict d = NewDict();
        string file = Path.Combine(TestProgram.WorkDir, "import.txt");
        var cases = new[] {
            new { Layout = 0, Contents = "Words", Text = "zebra\r\nice-cream\r\n",
                  Expect = new[] { "zebra         \t ", "ice-cream        \t " } },
            new { Layout = 1, Contents = "Words and definitions", Text = "yak'a long-haired ox\r\n",
                  Expect = new[] { "yak         \ta long-haired ox" } },
            new { Layout = 2, Contents = "Words and definitions", Text = "TIGER a large striped cat\r\n",
                  Expect = new[] { "TIGER         \ta large striped cat" } } };
        foreach (var c in cases)
        {
            File.WriteAllText(file, c.Text);
            d.importFileName = file;
            d.fileLayout = c.Layout;
            d.fileContents = c.Contents;
            Call(d, "importText");              // the body of the import thread fImport
            foreach (string entry in c.Expect)
                Assert.Contains(entry, List(d, d.trimSpaces(entry.Split('\t')[0]).Length));
        }
        Assert.Equal(4, d.wordCount);
        Assert.False(d.dictionaryUnchanged);
    }

    [Fact]
    public void RemoveDuplicatesKeepsTheFirstEntryOfEachWord()
    {
        Dict d = NewDict();
        d.addWordToBox("cat         \ta small pet", 3, true, false);
        d.addWordToBox("cat         \ta feline", 3, true, false);
        d.addWordToBox("CAT         \t ", 3, true, false);
        d.addWordToBox("dog         \t ", 3, true, false);
        d.dictionaryUnchanged = true;
        string first = List(d, 3).First(s => s.StartsWith("cat", StringComparison.OrdinalIgnoreCase));

        Click(d, "buttonRemoveDupes");
        d.rDupes.Join();
        Assert.Equal(new[] { first, "dog         \t " }, List(d, 3));
        Assert.Equal("2 words removed", d.statusBarPanelBytesRead.Text);
        Assert.False(d.dictionaryUnchanged);

        Assert.Equal(new[] { new MsgText().msg0021 }, Answering("OK", () => Call(d, "removeDuplicates")));
    }

    [Fact]
    public void AddRefusesShortWordsAndAsksBeforeAddingAWordAgain()
    {
        Dict d = NewDict();
        MsgText msg = new MsgText();
        Enter(d, "a", "");
        Assert.Equal(new[] { msg.msg0030 }, Answering("OK", () => Click(d, "buttonAdd")));
        Assert.Equal(0, d.wordCount);

        Enter(d, "owl", "a bird of the night");
        Assert.Empty(Answering("OK", () => Click(d, "buttonAdd")));
        Assert.Equal(new[] { "owl         \ta bird of the night" }, List(d, 3));

        Enter(d, "OWL", "a hooting bird");
        Assert.Equal(new[] { msg.msg0014 }, Answering("No", () => Click(d, "buttonAdd")));
        Assert.Single(List(d, 3));
        Assert.Equal("OWL", ((TextBox)Get(d, "textBoxWord")).Text);      // No: kept for editing
        Answering("Cancel", () => Click(d, "buttonAdd"));
        Assert.Equal("", ((TextBox)Get(d, "textBoxWord")).Text);         // Cancel: cleared, not added
        Assert.Single(List(d, 3));
        Enter(d, "OWL", "a hooting bird");
        Answering("Yes", () => Click(d, "buttonAdd"));
        Assert.Equal(2, List(d, 3).Length);
    }

    [Fact]
    public void SaveAsWithoutALicenceShowsTheFreeVersionMessageAndWritesNothing()
    {
        TestProgram.Start();
        Dict d = NewDict();
        d.addWordToBox("cat         \t ", 3, true, false);
        Assert.False(Form1.validLicenseKey);
        Assert.Equal(new[] { new MsgText().msg9999 }, Answering("OK", () => Click(d, "buttonSaveAs")));
        Set(d, "saveFileName", Path.Combine(TestProgram.WorkDir, "Unlicensed.Lex"));
        Assert.Equal(new[] { new MsgText().msg9999 }, Answering("OK", () => Click(d, "buttonSave")));
        Assert.Null(d.fSaveDict);
        Assert.False(File.Exists(Path.Combine(TestProgram.WorkDir, "Unlicensed.Lex")));
    }

    [Fact]
    public void SearchSelectsTheFoundWordAloneAndShowsIt()
    {
        Dict d = NewDict();
        d.addWordToBox("kitten         \ta young cat", 6, true, false);
        d.addWordToBox("lammed         \t ", 6, true, false);
        ((TabControl)Get(d, "tabControlDict")).SelectedIndex = 4;
        ListBox six = (ListBox)Get(d, "listBox06");
        six.SetSelected(0, true);                               // kitten, as a click selects it
        Enter(d, "lammed", "");
        Click(d, "buttonSearch");
        Assert.Equal(new[] { 1 }, six.SelectedIndices.Cast<int>().ToArray());
        Assert.Equal("lammed", ((TextBox)Get(d, "textBoxWord")).Text);
    }

    [Fact]
    public void ImportOkWithAnEmptyNameKeepsTheSettingsOpenAndImportsNothing()
    {
        Dict d = NewDict();
        d.importFileName = Path.Combine(TestProgram.WorkDir, "import.txt");       // the previous import
        File.WriteAllText(d.importFileName, "zebra\r\n");
        List<string> refusal = null;
        bool openAfterRefusal = false;
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate {
            ImportSettings settings = Application.OpenForms.OfType<ImportSettings>().FirstOrDefault(f => f.Visible);
            if (settings == null) return;
            if (refusal == null)
            {
                ((TextBox)Get(settings, "textBoxFileName")).Text = "";
                refusal = Answering("OK", () => ((Button)Get(settings, "buttonOk")).PerformClick());
                return;                                         // the dialog's own loop runs before the next look
            }
            timer.Stop();
            openAfterRefusal = true;
            ((Button)Get(settings, "buttonCancel")).PerformClick();
        };
        timer.Start();
        Click(d, "buttonImport");
        timer.Stop();
        Assert.Equal(new[] { new MsgText().msg0017 }, refusal);
        Assert.True(openAfterRefusal);
        Assert.Null(d.fImport);
        Assert.Equal(0, d.wordCount);
    }

    [Fact]
    public void ADictionaryOfOneWordOpens()
    {
        Dict d = NewDict();
        Enter(d, "gnu", "an antelope");
        Click(d, "buttonAdd");
        Dict r = Open(Write(d, "OneWord.Lex"));
        Assert.Equal(new[] { "gnu         \tan antelope" }, List(r, 3));
        Assert.Equal(1, r.wordCount);
    }

    [Fact]
    public void ImportFilesALineWithoutDefinitionUnderItsOwnLength()
    {
        Dict d = NewDict();
        string file = Path.Combine(TestProgram.WorkDir, "nodefinition.txt");
        File.WriteAllText(file, "yak'a long-haired ox\r\nzebra\r\n");
        d.importFileName = file;
        d.fileLayout = 1;
        d.fileContents = "Words and definitions";
        Call(d, "importText");
        Assert.Equal(new[] { "yak         \ta long-haired ox" }, List(d, 3));
        Assert.Equal(new[] { "zebra" }, List(d, 5));
    }

    [Fact]
    public void ACheckedDictionaryThatFailsToLoadLeavesTheLookupToTheOthers()
    {
        string bad = Path.Combine(TestProgram.WorkDir, "NotADictionary.Lex");
        File.WriteAllText(bad, new string('x', 100));
        string[] pool = (string[])mainForm.dictionaryPool.Clone();
        int[] poolChecked = (int[])mainForm.dictionaryPoolChecked.Clone();
        int active = mainForm.numActiveDicts;
        InitialDictionaryLoad idl = new InitialDictionaryLoad(TestProgram.Start());
        try
        {
            for (int i = 0; i < 50; i++) mainForm.dictionaryPoolChecked[i] = 0;
            mainForm.dictionaryPoolChecked[0] = mainForm.dictionaryPoolChecked[1] = 1;
            mainForm.numActiveDicts = 2;
            mainForm.dictionaryPool[0] = Path.Combine(TestProgram.WorkDir, "miniDict.Lex");
            mainForm.dictionaryPool[1] = Path.Combine(TestProgram.WorkDir, "minor.Lex");
            idl.loadMainDictionaryList(TestProgram.Start());
            mainForm.dictionaryPool[0] = bad;               // fails its header check
            mainForm.dictionaryPool[1] = Path.Combine(TestProgram.WorkDir, "miniDict.Lex");
            Assert.Equal(new[] { new MsgText().msg0016 },
                Answering("OK", () => idl.loadMainDictionaryList(TestProgram.Start())));
            mainForm.highlightedWord = "F NCH";             // FINCH is in minor.Lex only
            idl.loadListFromArray(TestProgram.Start());
            Assert.Empty(List(idl, "listBoxList"));
            mainForm.highlightedWord = "C T";
            idl.loadListFromArray(TestProgram.Start());
            Assert.Equal(List(Open(Path.Combine(TestProgram.WorkDir, "miniDict.Lex")), 3)
                .Where(w => w.ToUpper()[0] == 'C' && w.ToUpper()[2] == 'T'), List(idl, "listBoxList"));
        }
        finally
        {
            pool.CopyTo(mainForm.dictionaryPool, 0);
            poolChecked.CopyTo(mainForm.dictionaryPoolChecked, 0);
            mainForm.numActiveDicts = active;
            idl.loadMainDictionaryList(TestProgram.Start());
        }
    }

    [Fact]
    public void AReadOnlyDictionaryOpensAndLoadsAtStartUp()
    {
        Dict d = NewDict();
        Enter(d, "gnu", "an antelope");
        Click(d, "buttonAdd");
        string path = Write(d, "ReadOnly.Lex");
        CrosswordTests.SetReadOnly(path, true);
        string[] pool = (string[])mainForm.dictionaryPool.Clone();
        InitialDictionaryLoad idl = new InitialDictionaryLoad(TestProgram.Start());
        try
        {
            Assert.Equal(new[] { "gnu         \tan antelope" }, List(Open(path), 3));
            mainForm.dictionaryPool[0] = path;
            idl.loadMainDictionaryList(TestProgram.Start());
            mainForm.highlightedWord = "G U";
            idl.loadListFromArray(TestProgram.Start());
            Assert.Equal(new[] { "gnu         \tan antelope" }, List(idl, "listBoxList"));
        }
        finally
        {
            CrosswordTests.SetReadOnly(path, false);
            pool.CopyTo(mainForm.dictionaryPool, 0);
            idl.loadMainDictionaryList(TestProgram.Start());
        }
    }
}
