using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Savanna;
using Xunit;

public class LicenceAndPasswordTests
{
    // Shows the dialog modally and runs the action in it; the message boxes it opens are closed
    // and their captions returned.
    static string Run(Form dialog, Action inDialog)
    {
        string captions = "";
        var timer = new Timer { Interval = 200 };
        timer.Tick += delegate {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f.GetType().Name == "MessageBoxForm") { captions += f.Text; f.Close(); }
        };
        dialog.Shown += delegate { inDialog(); if (dialog.Visible) dialog.Close(); };
        timer.Start();
        dialog.ShowDialog();
        timer.Stop();
        return captions;
    }

    static string Answer(Form dialog, string text, bool ok = true)
    {
        return Run(dialog, () => {
            if (text != null) dialog.Controls.OfType<TextBox>().Last().Text = text;
            ((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
        });
    }

    static void SaveAndReopen(string name)
    {
        mainForm details = Application.OpenForms.OfType<mainForm>().First();
        mainForm.currentMode = mainForm.ModeXWord;
        mainForm.solveMode = false;
        mainForm.currentPuzzleName = Path.Combine(TestProgram.WorkDir, name);
        new bitChar().savePuzzle();
        mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key = "";
        mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "";
        Assert.Equal(1, new xwdFileIO().openXWord(details, mainForm.currentPuzzleNum, mainForm.currentPuzzleName));
    }

    [Fact]
    public void SavedPasswordIsGrantedOnlyForTheRightAnswer()
    {
        TestProgram.Start();
        mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "Secret";   // as the password dialog sets it
        SaveAndReopen("Locked.SavannaXWord");
        Assert.Equal("Secret", mainForm.tempXwdPassword);

        Answer(new passwordOk(), "Secret");
        Assert.Equal("Secret", mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password);

        Assert.Equal(new MsgText().msg0002, Answer(new passwordOk(), "secret"));
        Assert.Equal("", mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password);

        mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password = "Secret";
        Answer(new passwordOk(), null, ok: false);
        Assert.Equal("", mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Password);
    }

    [Fact]
    public void KeySetInKeyManagementIsSavedWithThePuzzle()
    {
        TestProgram.Start();
        Answer(new XwdKey(), "Well done");
        SaveAndReopen("Keyed.SavannaXWord");
        Assert.Equal("Well done", mainForm.theGrid[0, 0, mainForm.currentPuzzleNum].Key);
    }

    [Fact]
    public void SavedLicenceFileIsReadBackWithTheSameNameAndEmail()
    {
        Form1 licence = new Form1(TestProgram.Start());
        licence.textBoxName.Text = "Ann Example";
        licence.textBoxEmail.Text = "ann.example@mail.example";
        string key = "0A1B-2C3D-4E5F-6071-8293-A4B5-C6D7-E8F9-0A1B-2C3D-4E5F-6071";
        try
        {
            new SaveLicense().writeLicense(licence, licence.textBoxName.Text, "Savanna", key);

            licence.textBoxLicenseKey.Text = "";
            Assert.True(new GetLicenseInfo().validLicenseInfo(licence, "Savanna.License"));
            Assert.Equal(key, licence.textBoxLicenseKey.Text);
            Assert.Equal("Ann Example", mainForm.licenseeName);
            Assert.Equal("ann.example@mail.example", mainForm.licenseeEmail);

            licence.textBoxEmail.Text = "other@mail.example";
            Assert.False(new GetLicenseInfo().validLicenseInfo(licence, "Savanna.License"));
        }
        finally
        {
            File.SetAttributes("Savanna.License", FileAttributes.Normal);
            File.Delete("Savanna.License");
            mainForm.licenseeName = mainForm.licenseeEmail = mainForm.licenseeKey = "";
        }
    }

    [Fact]
    public void KeyThatForm1RejectsIsNotSavedAndLeavesTheTrial()
    {
        main program = TestProgram.Start();
        Form1 licence = new Form1(program);
        licence.textBoxName.Text = "Ann Example";
        licence.textBoxEmail.Text = "ann.example@mail.example";
        licence.textBoxLicenseKey.Text = "0000-0000-0000-0000-0000-0000-0000-0000-0000-0000-0000-0000";
        string captions = Run(licence, () => licence.Controls.OfType<Button>().First(b => b.Text == "Save Key").PerformClick());

        Assert.Equal("Savanna License", captions);
        Assert.False(Form1.validLicenseKey);
        Assert.False(File.Exists("Savanna.License"));
        Assert.StartsWith("Savanna Crossword Compiler - Trial: ", program.Text);
    }

    [Fact]
    public void ClosingTheLicenceDialogEnablesTheProgramAgain()
    {
        main program = TestProgram.Start();
        MenuItem licence = (MenuItem)typeof(main).GetField("menuItemLicense", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(program);
        for (int i = 0; i < 2; i++)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate {
                Form1 dialog = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                dialog.Controls.OfType<Button>().First(b => b.Text == "Close").PerformClick();
            };
            timer.Start();
            licence.PerformClick();
            TestProgram.Pump();
        }
        Assert.True(program.Enabled);
        Assert.True(program.xWord.Enabled);
    }
}
