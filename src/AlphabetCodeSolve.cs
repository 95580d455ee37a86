// SKELETON placeholder written by the lead so that src/ compiles while a helper writes the real class.
using System;
using System.Windows.Forms;

namespace Savanna
{
	public class AlphabetCodeSolve : Form
	{
		public SquareControlCodeSolveGrid[,] squareControls = new SquareControlCodeSolveGrid[14,3];
		public AlphabetCodeSolve(CodeSolve parent, int xPos, int yPos) { }
		public void updateSquareControl() { }
		public void updateGrid() { }
	}
}
