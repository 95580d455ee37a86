/*
 * Holds a column-by-row grid of cell states, but its dimensions are static, so all boards share
 * one size and building a new board resizes every existing one.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Savanna
{
	public class Board{
public static int numCols;
public static int numRows;
public static int NumOfClues;
public static int currentRow;
public static int currentCol;
public static readonly int Block = -1;
public static readonly int Empty = 0;
public static readonly int Letter = 1;
public static readonly int Active = 2;

private int[,] matrix;
public static bool showClueNumbers = false;
public Board(int NumCols, int NumRows)
{
	numCols = NumCols;
	numRows = NumRows;
	matrix = new int[NumCols,NumRows];
	for (int numC = 0; numC < NumCols; numC++)
		for (int numR = 0; numR < NumRows; numR++)
			matrix[numC,numR] = Empty;
}

/// <summary>
/// Copies cells using the current static size, so the source board must already have those
/// dimensions.
/// </summary>
public Board(Board board) {
	matrix = new int[numCols,numRows];
	for (int numC = 0; numC < numCols; numC++)
		for (int numR = 0; numR < numRows; numR++)
			matrix[numC,numR] = board.matrix[numC,numR];
}

public void SetForNewPuzzle()
{
	for (int i = 0; i < numCols; i++)
		for (int j = 0; j < numRows; j++)
			matrix[i,j] = Empty;
}

/// <summary>
/// Returns the stored cell value cast to char, not a letter; Empty comes back as '\0'.
/// </summary>
public char GetBoxContents(int col, int row){
	return (char)matrix[col,row];
}
}
}
