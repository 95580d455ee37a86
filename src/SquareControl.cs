/*
 * Paints one crossword grid cell as a double-buffered WinForms control. What it shows depends on
 * its own public state fields and on static flags read from mainForm and Board. The constructor
 * sizes the cell and builds its two fonts from the mainForm preferences, falling back to other
 * faces if creation throws. OnPaint picks a background colour and draws a bevelled border. It then
 * draws either the solution letter (solve mode) or the entered letter, plus a clue number whose
 * source and position depend on mainForm.showClueNums and Board.showClueNumbers. DarkerBy derives
 * both bevel shades from the background.
 */
namespace Savanna 
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Summary description for SquareControl.
	/// This represents a square in the grid.
	/// </summary>
	public class SquareControl : UserControl
	{
		/// <summary>
		/// Default settings for the square control.   They are defined
		/// as public static constants here so that their values are
		/// available in preference dialogs.
		/// </summary>
		public static readonly Color BlockColorDefault = Color.Black;
		public static readonly Color EntryIndicatorColorDefault = Color.Yellow;
		public static readonly Color CharIndicatorColorDefault = Color.Cyan;
		public static readonly Color NormalBackColorDefault = Color.White;

		/// <summary>
		/// Current settings for the square control
		/// </summary>
		public static Color BlockColor = BlockColorDefault; 
		/// <summary>
		/// These current colours are static, so a change affects every instance at once; OnPaint
		/// here reads the SquareControlCode copies, not these.
		/// </summary>
		public static Color EntryIndicatorColor = EntryIndicatorColorDefault;
		public static Color CharIndicatorColor = CharIndicatorColorDefault;
		public static Color NormalBackColor = NormalBackColorDefault;

		public static string xwFont = "Courier New";
		public static string xwFontStyle = "Regular";

		/// <summary>
		/// normalFont draws the letter and is also used to measure the clue number, which
		/// smallFont, fixed at 6 points, actually draws.
		/// </summary>
		private Font normalFont;
		private Font smallFont;

		private int row;		// row number
		private int col;		// column number
		public  int Row	{ get { return row; } } // row number
		public  int Col	{ get { return col; } }	// column number


		private System.ComponentModel.Container components = null;

		public  int  Contents;
		public  int  ClueNum;
		public  bool IsActive = false;
		public  bool IsAcross;
		public  bool IsDown;
		public  string AcrossWord;
		public  string DownWord;
		public  string AcrossClue;
		public  string DownClue;
		public  bool IsBlock = false;
		public  bool IsLetter = false;
		public  bool IsChar = false;
		/// <summary>
		/// Captured once from mainForm.boxSize when the control is created, so a later boxSize
		/// change does not alter the text rectangles of existing cells.
		/// </summary>
		private float sizeX = mainForm.boxSize;
		private float sizeY = mainForm.boxSize;
		public  char Letter = ' ';
		public  char solutionLetter = ' ';
		public  string boxNum = " ";

		private Pen borderpen = new Pen(Color.Black);
		private SolidBrush textBrush = new SolidBrush(Color.Black);

		public TextBox textBox1;

		public SquareControl(int col, int row)
		{	
			// This code is required by the Windows.Forms Designer.
			InitializeComponent();

			// The cell is square and sized from the shared mainForm.boxSize at construction time.
			Width = mainForm.boxSize; 
			Height = mainForm.boxSize;

			// Only the exact string "Bold" selects bold fonts; any other style preference gives
			// regular ones.
			if(mainForm.fontStylePref == "Bold")
			{
				try
				{
					normalFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Bold);
				}
				catch(Exception exc)
				{
					// If the preferred face cannot be created the error is shown and
					// mainForm.fontPref itself is overwritten with Arial, so the small font and
					// every cell built afterwards start from Arial too.
					MessageBox.Show(exc.Message);
					mainForm.fontPref = "Arial";
					normalFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Bold);
				}
			
				try
				{
					smallFont = new Font(mainForm.fontPref, 6, FontStyle.Bold);
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message);
					// A failure on the 6-point font switches the shared preference to Courier New
					// instead; the retry has no handler, so a second failure leaves the
					// constructor by exception.
					mainForm.fontPref = "Courier New";
		 			smallFont = new Font(mainForm.fontPref, 6, FontStyle.Bold);
				}
			}
			else
			{
				try
				{
					normalFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Regular);
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message);
					mainForm.fontPref = "Arial";
					normalFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Regular);
				}
			
				try
				{
					smallFont = new Font(mainForm.fontPref, 6, FontStyle.Regular);
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message);
					mainForm.fontPref = "Courier New";
					smallFont = new Font(mainForm.fontPref, 6, FontStyle.Regular);
				}
			}

			// Every cell starts with Board.Empty contents at the given column and row; row and col
			// cannot change afterwards.
			Contents = Board.Empty; 
			this.col = col;
			this.row = row;

			this.BackColor = NormalBackColor;
			ResizeRedraw = true;

			// Double buffering, user paint and painting only in WM_PAINT let OnPaint redraw the
			// whole cell without flicker; ResizeRedraw makes any size change repaint it.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
		 
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.HideSelection = false;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.MaxLength = 1;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(18, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			// 
			// SquareControl
			// 
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "SquareControl";
			this.Size = new System.Drawing.Size(18, 18);
			this.Tag = "";
		}
		#endregion
		/// <summary>
		/// Render this cell according to the color and state of the cell.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			// Later checks override earlier ones, so the priority is IsChar, then IsActive, then
			// IsBlock, then the normal colour; all four come from SquareControlCode's statics.
			Color back = SquareControlCode.NormalBackColor;
			if( IsBlock ) back = SquareControlCode.BlockColor;
			if( IsActive ) back = SquareControlCode.EntryIndicatorColor;
			if( IsChar ) back = SquareControlCode.CharIndicatorColor;

			e.Graphics.Clear( back );
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Point TL = new Point( 0, 0 );
			Point TR = new Point( this.Width-1, 0 );
			Point BL = new Point( 0, this.Height-1 );
			Point BR = new Point( this.Width-1, this.Height-1 );

			// Top and left edges get the background scaled by 1.5 and bottom and right by 0.4,
			// giving a raised bevel; on white the light edges clamp to 255 and the dark ones
			// become (102,102,102), while on a black block both stay black.
			borderpen.Color = DarkerBy( 1.5, back );
			borderpen.Width = 2;
			e.Graphics.DrawLine( borderpen, BL, TL );
			e.Graphics.DrawLine( borderpen, TL, TR );
		
			borderpen.Color = DarkerBy( 0.4, back );
			e.Graphics.DrawLine( borderpen, BL, BR );
			e.Graphics.DrawLine( borderpen, BR, TR );

			// Solve mode shows the stored solutionLetter rather than the typed Letter, with this
			// cell's ClueNum above it, and does not check IsBlock.
			if( mainForm.solveMode)
			{
				string letterText, numberText;
				SolidBrush brush = new SolidBrush(Color.Black);
				SizeF textSize; 
				textSize = new SizeF();
				numberText = ClueNum.ToString();

				int cellSize = mainForm.boxSize;
				textSize = e.Graphics.MeasureString(numberText, normalFont, cellSize);
				float textWidth = textSize.Width;
				float textHeight = textSize.Height;
				float x = 0;
				float y = 0;
				// The number is centred from the normalFont measurement, then pulled up and left;
				// with boxSize 30 and a measured size of 10 by 16, x = 10 - 1.8 = 8.2 and y = 7 -
				// 3.9 = 3.1, and x never goes below -2.
				x = ((cellSize - textWidth) / 2) - 1.8f;
				y = ((cellSize - textHeight) / 2) - 3.9f;
				if (x < -2)
					x = -2.0f;
				RectangleF rect = new RectangleF(x, y, sizeX, sizeY);
	
				// A ClueNum of zero is not drawn.
				if( numberText != "0")
				{
					e.Graphics.DrawString(numberText, smallFont, brush, rect);
				}


				letterText = solutionLetter.ToString();
				if (letterText.Length > 2)
					letterText = letterText.Remove(0, 1);

				textSize = new SizeF();
				cellSize = mainForm.boxSize;
				textSize = e.Graphics.MeasureString(letterText, normalFont, cellSize);
				textWidth = textSize.Width;
				textHeight = textSize.Height;
				// The letter is nudged right and down from centre instead; a measured width of 14
				// in a 30-pixel cell gives x = 8 + 1.5 = 9.5, and x is clamped at 0.
				x = ((cellSize - textWidth) / 2) + 1.5f;
				y = ((cellSize - textHeight) / 2) + 1.9f;
				if (x < 0)
					x = 0;
				rect = new RectangleF(x, y, sizeX, sizeY);
				e.Graphics.DrawString(letterText, normalFont, brush, rect);
			}
			else
			{
				// Outside solve mode, a set Board.showClueNumbers makes the cell show only the
				// clue number held for this position in mainForm.theGrid for the current puzzle,
				// whatever showClueNums is.
				if(mainForm.showClueNums)
				{
					if(Board.showClueNumbers)
					{
						string numberText;
						SolidBrush brush = new SolidBrush(Color.Black);

						float x = 0;
						float y = 0;
						float width = mainForm.boxSize;
						float height = mainForm.boxSize;
						RectangleF rect = new RectangleF(x, y, width, height);
						// Numbers longer than two digits lose their first character, so 123 is
						// shown as 23.
						numberText = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();
						if (numberText.Length > 2)
							numberText = numberText.Remove(0, 1);

						if(numberText != "0")
						{
							e.Graphics.DrawString(numberText, smallFont, brush, rect);
						}
					}
					else
					{
						// Block cells draw nothing beyond the background and bevel in this mode.
						if(!this.IsBlock)
						{
							borderpen.Color = DarkerBy( 1.5, back );
							borderpen.Width = 2;
							e.Graphics.DrawLine( borderpen, BL, TL );
							e.Graphics.DrawLine( borderpen, TL, TR );
		
							borderpen.Color = DarkerBy( 0.4, back );
							e.Graphics.DrawLine( borderpen, BL, BR );
							e.Graphics.DrawLine( borderpen, BR, TR );

							string letterText, numberText;
							SolidBrush brush = new SolidBrush(Color.Black);
							SizeF textSize; 
							textSize = new SizeF();
							numberText = ClueNum.ToString();

							int cellSize = mainForm.boxSize;
							textSize = e.Graphics.MeasureString(numberText, normalFont, cellSize);
							float textWidth = textSize.Width;
							float textHeight = textSize.Height;
							float x = 0;
							float y = 0;
							// Here the clue number sits at the top-left corner, while the letter
							// below is centred with the same offsets as in solve mode.
							RectangleF rect = new RectangleF(x, y, sizeX, sizeY);

							if( numberText != "0")
							{
								e.Graphics.DrawString(numberText, smallFont, brush, rect);
							}

							letterText = "";
							letterText += Letter;
							if (letterText.Length > 2)
								letterText = letterText.Remove(0, 1);

							textSize = new SizeF();
							cellSize = mainForm.boxSize;
							textSize = e.Graphics.MeasureString(letterText, normalFont, cellSize);
							textWidth = textSize.Width;
							textHeight = textSize.Height;
							x = ((cellSize - textWidth) / 2) + 1.5f;
							y = ((cellSize - textHeight) / 2) + 1.9f;
							if (x < 0)
								x = 0;
							rect = new RectangleF(x, y, sizeX, sizeY);
							e.Graphics.DrawString(letterText, normalFont, brush, rect);
						}
					}
				}
				else	// not show clue nums
				{
					if(Board.showClueNumbers)
					{
						string numberText;
						SolidBrush brush = new SolidBrush(Color.Black);
						float x = 0;
						float y = 0;
						float width = mainForm.boxSize;
						float height = mainForm.boxSize;
						RectangleF rect = new RectangleF(x, y, width, height);
						numberText = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();
						if (numberText.Length > 2)
							numberText = numberText.Remove(0, 1);

						if(numberText != "0")
						{
							e.Graphics.DrawString(numberText, smallFont, brush, rect);
						}
					}
					else
					{
						// With showClueNums off only the typed Letter is drawn, shifted 0.8 left
						// and 0.9 up from centre and kept at an x of 0 or more.
						if(!this.IsBlock)
						{
							string letterText;
							SolidBrush brush = new SolidBrush(Color.Black);
							SizeF textSize; 
							textSize = new SizeF();
							letterText = Letter.ToString();
							int cellSize = mainForm.boxSize;
							textSize = e.Graphics.MeasureString(letterText, normalFont, cellSize);
							float textWidth = textSize.Width;
							float textHeight = textSize.Height;
							float x = 0;
							float y = 0;
							x = ((cellSize - textWidth) / 2) - 0.8f;
							y = ((cellSize - textHeight) / 2) - 0.9f;
							if (x < 0)
								x = 0;
							RectangleF rect = new RectangleF(x, y, sizeX, sizeY);
				
							e.Graphics.DrawString(letterText, normalFont, brush, rect);
						}
					}
				}
			}
		}

		/// <summary>
		/// Scales each color channel by the given factor, clamped to 0..255.
		/// </summary>
		Color DarkerBy(double p, Color C)
		{
			// Each channel is multiplied, rounded and clamped, so a factor above 1 lightens: 200 *
			// 1.5 = 300 becomes 255, and 200 * 0.4 = 80; alpha is dropped, giving an opaque
			// colour.
			int r = (int)Math.Max(0, Math.Min(255, Math.Round(C.R * p)) );
			int g = (int)Math.Max(0, Math.Min(255, Math.Round(C.G * p)) );
			int b = (int)Math.Max(0, Math.Min(255, Math.Round(C.B * p)) );
			return Color.FromArgb(r, g, b);
		}
	}
}
