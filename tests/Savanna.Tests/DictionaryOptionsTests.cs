using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class DictionaryOptionsTests
{
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    // The status bar's text when the last Anagrams call ended.
    static string lastStatus;

    static string[] Anagrams(string letters)
    {
        Anagram anagram = new Anagram();
        anagram.Show();
        StatusBar status = Find<StatusBar>(anagram, "statusBar1");
        Find<TextBox>(anagram, "textBoxUserEntry").Text = letters;
        Find<Button>(anagram, "buttonAnagram").PerformClick();
        // The search runs on its own thread and hands its results to the window's thread: the
        // test lets that thread take them while it waits.
        for (int wait = 0; wait < 200 && !status.Text.Contains("found"); wait++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        string[] found = Find<ListBox>(anagram, "listBoxAnagrams").Items.Cast<string>().ToArray();
        lastStatus = status.Text;
        anagram.Close();
        return found;
    }

    [Fact]
    public void AnagramFindsTheDictionaryAnagramsAndNoneForOtherLetters()
    {
        TestProgram.Start();

        Assert.Equal(new[] { "ATE", "EAT", "ETA" }, Anagrams("tea").Select(w => w.ToUpper()).OrderBy(w => w));
        Assert.Empty(Anagrams("xqz"));
    }

    [Fact]
    public void CheckingASecondDictionaryMakesItsWordsReachALookup()
    {
        main program = TestProgram.Start();
        Assert.Empty(Anagrams("hcnif"));

        DictOptions options = new DictOptions(program, program.xWord);
        options.Show();
        ListView dictionaries = Find<ListView>(options, "listViewDictionaries");
        Assert.Equal(2, dictionaries.Items.Count);
        dictionaries.Items[1].Checked = true;
        Find<Button>(options, "buttonClose").PerformClick();
        for (int wait = 0; wait < 100 && program.statusBar1.Text != "Ready"; wait++)
            Thread.Sleep(50);

        try
        {
            Assert.Equal(2, mainForm.numActiveDicts);
            Assert.Equal(new[] { "FINCH" }, Anagrams("hcnif").Select(w => w.ToUpper()));
        }
        finally
        {
            mainForm.dictionaryPoolChecked[1] = 0;
            mainForm.numActiveDicts = 1;
        }
    }

    [Fact]
    public void AnagramOfAPhraseOfMoreThan32LettersEndsWithNoneFound()
    {
        TestProgram.Start();

        Assert.Empty(Anagrams("the quick brown fox jumps over the lazy dog"));
        Assert.Equal("No anagrams found", lastStatus);
    }

    [Fact]
    public void RemovingACheckedDictionaryTakesItsWordsOutOfTheLookup()
    {
        main program = TestProgram.Start();
        Func<string[]> lookUpFinch = () => {
            mainForm.highlightedWord = "FINCH";
            wordList list = program.MdiChildren.OfType<wordList>().Last(l => !l.IsDisposed);
            list.loadListFromArray(program, program.xWord);
            return Find<ListBox>(list, "listBoxList").Items.Cast<string>().Select(s => s.Split('\t')[0].Trim().ToUpper()).ToArray();
        };
        DictOptions options = new DictOptions(program, program.xWord);
        options.Show();
        Find<ListView>(options, "listViewDictionaries").Items[1].Checked = true;
        Find<Button>(options, "buttonClose").PerformClick();
        for (int wait = 0; wait < 100 && program.statusBar1.Text != "Ready"; wait++)
            Thread.Sleep(50);

        try
        {
            Assert.Equal(new[] { "FINCH" }, lookUpFinch());

            // Removing minor.Lex leaves its pool entry checked but without a name.
            options = new DictOptions(program, program.xWord);
            options.Show();
            ListView dictionaries = Find<ListView>(options, "listViewDictionaries");
            dictionaries.FocusedItem = dictionaries.Items[1];
            Find<Button>(options, "buttonRemove").PerformClick();
            Find<Button>(options, "buttonClose").PerformClick();
            for (int wait = 0; wait < 100 && program.statusBar1.Text != "Ready"; wait++)
                Thread.Sleep(50);

            Assert.Equal(1, mainForm.numActiveDicts);
            Assert.Empty(lookUpFinch());
        }
        finally
        {
            mainForm.dictionaryPool[1] = ".\\minor.Lex";
            mainForm.dictionaryPoolChecked[1] = 0;
            mainForm.numListedDicts = 2;
            mainForm.numActiveDicts = 1;
        }
    }
}
