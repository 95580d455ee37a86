using System.Linq;
using System.Windows.Forms;
using Savanna;
using Xunit;

/// <summary>
/// Each form's InitializeComponent reads its layout, texts and pictures from its embedded .resx
/// (Savanna.&lt;class&gt;.resources); a missing set, a missing value key or an out-of-range value
/// throws while the form is built.
/// </summary>
public class ResourceTests
{
    public static TheoryData<string> Forms => new TheoryData<string> {
        "mainForm", "Crossword", "Solve", "CodeSolve", "WordSearch", "WordCode", "Dict", "DictOptions",
        "Form1", "wordList", "InitialDictionaryLoad", "Eula" };

    // The puzzle windows are built in the last puzzle slot, so the open puzzle's slot is left as it is.
    const int Slot = 8;

    [Theory, MemberData(nameof(Forms))]
    public void FormIsBuiltFromItsResources(string name)
    {
        // Start() builds main itself, with its Details window (mainForm), Form1, Crossword, wordList and Dict.
        main program = TestProgram.Start();
        mainForm details = program.MdiChildren.OfType<mainForm>().First();
        Form[] before = program.MdiChildren;
        bool solveMode = mainForm.solveMode;
        int mode = mainForm.currentMode;
        int slot = mainForm.currentPuzzleNum;
        Form form = null;
        try
        {
            switch (name)
            {
                case "mainForm": form = details; break;
                case "Crossword": form = new Crossword(details, program, true, "", Slot, 12, 12, 490, 25); break;
                // a message the solver shows as it is built is answered
                case "Solve": TestProgram.Answering("OK", () => form = new Solve(details, program, false, "", Slot, 12, 12, 490, 25)); break;
                case "CodeSolve": form = new CodeSolve(details, program, false, "", Slot, 12, 12, 490, 25); break;
                case "WordSearch": form = new WordSearch(details, program, true, "", Slot, 12, 12, 490, 25); break;
                // also builds its AlphabetCode (Code Grid) and WordListCode windows
                case "WordCode": form = new WordCode(details, program, true, "", Slot, 12, 12, 490, 25); break;
                case "Dict": form = new Dict(program); break;
                case "DictOptions": form = new DictOptions(program, program.xWord); break;
                case "Form1": form = new Form1(program); break;
                case "wordList": form = new wordList(program, program.xWord); break;
                case "InitialDictionaryLoad": form = new InitialDictionaryLoad(program); break;
                case "Eula": form = new Eula(); break;
            }
            Assert.True(form.Controls.Count > 0 && form.ClientSize.Width > 0 && form.ClientSize.Height > 0);
            Assert.All(form.Controls.Cast<Control>(), c => Assert.False(c.Size.IsEmpty));
        }
        finally
        {
            if (form != details && form != null) form.Dispose();
            foreach (Form child in program.MdiChildren.Except(before)) child.Dispose();
            mainForm.solveMode = solveMode;
            mainForm.currentMode = mode;
            mainForm.currentPuzzleNum = slot;
            mainForm.theGrid[0, 0, Slot].PuzzleOpen = false;
        }
    }
}
