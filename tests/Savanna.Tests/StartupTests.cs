using System.Windows.Forms;
using Savanna;
using Xunit;

public class StartupTests
{
    [Fact]
    public void StartupOpensTheWindowsLoadsMiniDictAndRunsAsTrial()
    {
        main program = TestProgram.Start();

        Assert.StartsWith("Savanna Crossword Compiler - Trial: ", program.Text);
        Assert.False(Form1.validLicenseKey);
        Assert.Contains(program.MdiChildren, f => f is mainForm && f.Visible);
        Assert.NotNull(program.xWord);
        Assert.True(program.xWord.Visible);
        Assert.NotNull(program.dictionaryWindow);
        Assert.Equal(1, mainForm.numActiveDicts);
        Assert.True(mainForm.fileBuffer[0].Length > 3398);
        Assert.Equal(3398L, mainForm.fileMarker[0, 2]);
    }
}
