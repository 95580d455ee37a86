using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Savanna;
using Xunit;

// The program keeps its state in mainForm's static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program once, as Main does, in a fresh working directory that holds the shipped
/// dictionaries, and hands the running main window to the tests.
/// </summary>
public static class TestProgram
{
    static main program;
    static readonly System.Collections.Generic.List<Form> unanswered = new System.Collections.Generic.List<Form>();

    public static string WorkDir;

    public static main Start()
    {
        if (program == null)
        {
            WorkDir = Path.Combine(Path.GetTempPath(), "savanna-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string lex in Directory.GetFiles(bin, "*.Lex"))
                File.Copy(lex, Path.Combine(WorkDir, Path.GetFileName(lex)));
            Environment.CurrentDirectory = WorkDir;
            Application.EnableVisualStyles();
            program = new main(new string[0]);
            program.Show();
            Pump();
            // A message box that no test answers would block the run for ever: after ten seconds
            // it is closed, and the test waiting on it goes on (and fails, if it did not expect it).
            Timer watchdog = new Timer { Interval = 10000 };
            watchdog.Tick += delegate {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    if (unanswered.Contains(box)) { Console.WriteLine("Unanswered message box closed: " + box.Text); box.Close(); }
                    else unanswered.Add(box);
                }
            };
            watchdog.Start();
        }
        else
        {
            Restart();
        }
        return program;
    }

    /// <summary>
    /// Leaves the running program as it starts, whatever the test before left: the puzzle windows
    /// closed (their questions answered No), a blank untitled crossword open, the start-up modes
    /// and no licence.
    /// </summary>
    static void Restart()
    {
        // A dialog that a test ends from inside its own Shown event can leave Mono's windows
        // disabled after it, which no user can do; they are enabled again first.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            f.Enabled = true;
        CloseAll();
        mainForm.solveMode = false;
        mainForm.saveAs = false;
        mainForm.currentMode = mainForm.ModeXWord;
        mainForm.currentPuzzleNum = 0;
        Form1.validLicenseKey = false;
        program.xWord = new Crossword(program.MdiChildren.OfType<mainForm>().First(), program, true, "", 0, mainForm.numColsPref, mainForm.numRowsPref, mainForm.puzzleLeft, mainForm.puzzleTop);
        program.xWord.MdiParent = program;
        program.xWord.Show();
        Pump();
    }

    /// <summary>
    /// Closes the open puzzle windows, as main does before it opens another one; their questions
    /// are answered No.
    /// </summary>
    public static void CloseAll()
    {
        Answering("No", () => {
            foreach (Form f in new Form[] { program.xWord, program.xwSolve, program.xwCode, program.xwCodeSolve, program.xwSearch, program.xwSearchSolve })
                if (f != null && !f.IsDisposed) f.Close();
        });
    }

    /// <summary>
    /// Runs the action and answers every message box it shows with the given button, returning
    /// the captions and texts of the boxes seen, so that no box is left open.
    /// </summary>
    public static System.Collections.Generic.List<string> Answering(string button, Action action)
    {
        var seen = new System.Collections.Generic.List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                seen.Add(box.Text);
                Button b = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
                if (b != null) b.PerformClick(); else box.Close();
            }
        };
        timer.Start();
        try { action(); Pump(); }
        finally { timer.Stop(); }
        return seen;
    }

    public static void Pump()
    {
        for (int i = 0; i < 5; i++)
            Application.DoEvents();
    }
}
