// SKELETON placeholder written by the lead so that src/ compiles while a helper writes the real class.
using System;
using System.Windows.Forms;

namespace Savanna
{
	public class WordSearchSolve : Form
	{
		public Button button3 = new Button();
		public WordSearchSolve(mainForm parent, main mainparent, bool IsNew, string puzzleName, int puzzleNum, int NumCols, int NumRows, int leftPos, int topPos) { }
		public void enterWord() { }
		public void highlightWord(string word) { }
	}
}
