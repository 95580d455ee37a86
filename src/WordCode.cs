// SKELETON placeholder written by the lead so that src/ compiles while a helper writes the real class.
using System;
using System.Windows.Forms;

namespace Savanna
{
	public class WordCode : Form
	{
		public static SquareControlCode[,] squareControls;
		public Button button3 = new Button();
		public StatusBar statusBar1 = new StatusBar();
		public WordCodeHelp wordCodeHelp = new WordCodeHelp();
		public WordCode(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos) { }
		public void highlightWord(int col, int row, int entryType) { }
		public void unhighlightAll() { }
		public void enterWordIntoGrid(string word, string clue) { }
	}
}
