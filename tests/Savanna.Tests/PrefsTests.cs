using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class PrefsTests
{
    // Clicks a menu item of the main window and runs the action in the modal dialog of type T it opens.
    static void ClickAndAnswer<T>(main m, string menuItem, Action<T> inDialog) where T : Form
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate {
            T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
            if (dialog == null) return;
            timer.Stop();
            inDialog(dialog);
        };
        timer.Start();
        ((MenuItem)typeof(main).GetField(menuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m)).PerformClick();
        timer.Stop();
        TestProgram.Pump();
    }

    static void Set(Form dialog, string name, decimal value)
    {
        ((NumericUpDown)dialog.Controls.Find(name, true)[0]).Value = value;
    }

    static SquareControl[] Squares(Control c)
    {
        return c.Controls.OfType<SquareControl>().Concat(c.Controls.Cast<Control>().SelectMany(Squares)).ToArray();
    }

    [Fact]
    public void PreferencesRebuildTheGridAndComeBackFromTheIniFileAtTheNextStart()
    {
        main m = TestProgram.Start();
        ClickAndAnswer<newCrossword>(m, "menuItemNewCrossword", nc => nc.button1.PerformClick());
        Crossword before = m.xWord;

        ClickAndAnswer<Prefs>(m, "menuItemPrefs", p => {
            Set(p, "numericUpDownCols", 15);
            Set(p, "numericUpDownBoxSize", 30);
            ((Button)p.AcceptButton).PerformClick();
        });
        Assert.NotSame(before, m.xWord);
        Assert.Equal(30, Squares(m.xWord)[0].Width);

        new Prefs().writeIniFile();            // Exit
        mainForm.numColsPref = 12;             // the built-in defaults of the next start
        mainForm.boxSize = 23;
        new Prefs().readIniFile();             // the next start
        Assert.Equal(15, mainForm.numColsPref);
        Assert.Equal(30, mainForm.boxSize);

        mainForm.numColsPref = 12;
        mainForm.boxSize = 23;
        File.Delete(Path.Combine(TestProgram.WorkDir, "Savanna.ini"));
    }

    [Fact]
    public void WithoutIniFileTheDefaultsStay()
    {
        TestProgram.Start();
        File.Delete(Path.Combine(TestProgram.WorkDir, "Savanna.ini"));

        Assert.Equal(0, TestProgram.Answering("OK", () => new Prefs().readIniFile()).Count);

        Assert.Equal(12, mainForm.numColsPref);
        Assert.True(mainForm.showHowTo);
        Assert.Equal(".\\miniDict.Lex", mainForm.dictionaryPool[0]);
    }

    [Fact]
    public void UnreadableIniFileIsReportedAndKeepsTheValue()
    {
        TestProgram.Start();
        string ini = Path.Combine(TestProgram.WorkDir, "Savanna.ini");
        File.WriteAllText(ini, "numColsPref=twelve\n");

        Assert.Equal(1, TestProgram.Answering("OK", () => new Prefs().readIniFile()).Count);   // msg0029
        Assert.Equal(12, mainForm.numColsPref);
        File.Delete(ini);
    }

    [Fact]
    public void NewAsksTheSizeAndOpensABlankGridOfThatSize()
    {
        main m = TestProgram.Start();

        ClickAndAnswer<newCrossword>(m, "menuItemNewCrossword", nc => {
            Set(nc, "numericUpDownCols", 7);
            Set(nc, "numericUpDownRows", 9);
            nc.button1.PerformClick();
        });
        Crossword created = m.xWord;
        Assert.Equal(7 * 9, Squares(created).Length);

        ClickAndAnswer<newCrossword>(m, "menuItemNewCrossword", nc => ((Button)nc.CancelButton).PerformClick());
        Assert.Same(created, m.xWord);
    }
}
