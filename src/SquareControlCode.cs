/*
 * Paints one cell of a coded grid as a double-buffered WinForms control showing a Code string and
 * a letter. Its sizing and fonts are built from mainForm preferences in the same way as
 * SquareControl. SquareControl and SquareControlAlphabet also paint with this class's static
 * colours, so changing them recolours those cells too. OnPaint chooses between three views: the
 * Code and solution letter in solve mode, the grid's clue number when Board.showClueNumbers is
 * set, and otherwise the Code and typed Letter on non-block cells.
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
	/// Summary description for SquareControlCode.
	/// </summary>
	public class SquareControlCode : UserControl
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
		/// Shared at paint time by every instance of all three square controls; assigning the
		/// matching Default values restores yellow for the active cell and cyan for IsChar cells.
		/// </summary>
		public static Color EntryIndicatorColor = EntryIndicatorColorDefault;
		public static Color CharIndicatorColor = CharIndicatorColorDefault;
		public static Color NormalBackColor = NormalBackColorDefault;

		public static string xwFont = "Courier New";
		public static string xwFontStyle = "Regular";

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
		/// Copied from mainForm.boxSize when the control is built; later changes to boxSize do not
		/// reach these text rectangles.
		/// </summary>
		private float sizeX = mainForm.boxSize;
		private float sizeY = mainForm.boxSize;
		public	string Letter = " ";
		public	string Code = " ";
		public  char solutionLetter = ' ';
		public  string boxNum = " ";

		private Pen borderpen = new Pen(Color.Black);
		private SolidBrush textBrush = new SolidBrush(Color.Black);

		public TextBox textBox1;

		public SquareControlCode(int col, int row)
		{	
			// This code is required by the Windows.Forms Designer.
			InitializeComponent();

			Width = mainForm.boxSize; 
			Height = mainForm.boxSize;

			// Only the exact string "Bold" selects bold fonts; any other preference gives regular
			// ones.
			if(mainForm.fontStylePref == "Bold")
			{
				try
				{
					normalFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Bold);
				}
				catch(Exception exc)
				{
					// On failure the shared mainForm.fontPref is overwritten with Arial, which
					// then also feeds the small-font attempt and every later cell.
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
					// A 6-point failure switches the preference to Courier New; the retry itself
					// is unguarded, so a second failure leaves the constructor by exception.
					MessageBox.Show(exc.Message);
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

			Contents = Board.Empty; 
			this.col = col;
			this.row = row;

			// The initial background comes from SquareControl's setting, while OnPaint uses this
			// class's colours.
			this.BackColor = SquareControl.NormalBackColor;
			ResizeRedraw = true;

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
			// Later checks win: IsChar over IsActive over IsBlock over the normal colour.
			Color back = NormalBackColor;
			if( IsBlock ) back = BlockColor;
			if( IsActive ) back = EntryIndicatorColor;
			if( IsChar ) back = CharIndicatorColor;

			e.Graphics.Clear( back );
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Point TL = new Point( 0, 0 );
			Point TR = new Point( this.Width-1, 0 );
			Point BL = new Point( 0, this.Height-1 );
			Point BR = new Point( this.Width-1, this.Height-1 );

			// Light top-left and dark bottom-right edges give a bevel: on white the light edges
			// clamp to 255 and the dark ones become (102,102,102).
			borderpen.Color = DarkerBy( 1.5, back );
			borderpen.Width = 2;
			e.Graphics.DrawLine( borderpen, BL, TL );
			e.Graphics.DrawLine( borderpen, TL, TR );
		
			borderpen.Color = DarkerBy( 0.4, back );
			e.Graphics.DrawLine( borderpen, BL, BR );
			e.Graphics.DrawLine( borderpen, BR, TR );

			// Solve mode draws Code and the stored solutionLetter whether or not the cell is a
			// block.
			if( mainForm.solveMode)
			{
				string letterText, codeText;
				SolidBrush brush = new SolidBrush(Color.Black);
				SizeF textSize; 
				textSize = new SizeF();
				codeText = Code;

				int cellSize = mainForm.boxSize;
				textSize = e.Graphics.MeasureString(codeText, normalFont, cellSize);
				float textWidth = textSize.Width;
				float textHeight = textSize.Height;
				float x = 0;
				float y = 0;
				// With boxSize 30 and Code measured at 10 wide and 16 high, x = 10 - 1.8 = 8.2 and
				// y = 7 - 3.9 = 3.1; x is kept at -2 or more.
				x = ((cellSize - textWidth) / 2) - 1.8f;
				y = ((cellSize - textHeight) / 2) - 3.9f;
				if (x < -2)
					x = -2.0f;
				RectangleF rect = new RectangleF(x, y, sizeX, sizeY);
	
				if( codeText != "0")
				{
					e.Graphics.DrawString(codeText, smallFont, brush, rect);
				}


				letterText = solutionLetter.ToString();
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
			else
			{
				// Outside solve mode, a set Board.showClueNumbers replaces the Code view with the
				// clue number stored for this column and row in mainForm.theGrid for the current
				// puzzle; numbers over two digits drop their first character, so 123 shows as 23.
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
					// Block cells show only background and bevel in this mode.
					if(!this.IsBlock)
					{
						borderpen.Color = DarkerBy( 1.5, back );
						borderpen.Width = 2;
						e.Graphics.DrawLine( borderpen, BL, TL );
						e.Graphics.DrawLine( borderpen, TL, TR );
		
						borderpen.Color = DarkerBy( 0.4, back );
						e.Graphics.DrawLine( borderpen, BL, BR );
						e.Graphics.DrawLine( borderpen, BR, TR );

						string letterText, codeText;
						SolidBrush brush = new SolidBrush(Color.Black);
						SizeF textSize; 
						textSize = new SizeF();
						codeText = Code.ToString();

						int cellSize = mainForm.boxSize;
						textSize = e.Graphics.MeasureString(codeText, normalFont, cellSize);
						float textWidth = textSize.Width;
						float textHeight = textSize.Height;
						float x = 0;
						float y = 0;
						// Code sits lower and further right than in solve mode: the same 10 by 16
						// measurement gives x = 8.9 and y = 4.1, with x kept at -1.2 or more.
						x = ((cellSize - textWidth) / 2) - 1.1f;
						y = ((cellSize - textHeight) / 2) - 2.9f;
						if (x < -1.2)
							x = -1.2f;
						RectangleF rect = new RectangleF(x, y, sizeX, sizeY);
				
						if( codeText != "0")
						{
							e.Graphics.DrawString(codeText, smallFont, brush, rect);
						}

						// Letter is copied into a new string; if longer than two characters its
						// first is removed, then it is centred and nudged 1.5 right and 1.9 down.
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
		}

		/// <summary>
		/// Scales each color channel by the given factor, clamped to 0..255.
		/// </summary>
		Color DarkerBy(double p, Color C)
		{
			// Each channel is scaled, rounded and clamped to 0..255; alpha is not carried over, so
			// the result is opaque.
			int r = (int)Math.Max(0, Math.Min(255, Math.Round(C.R * p)) );
			int g = (int)Math.Max(0, Math.Min(255, Math.Round(C.G * p)) );
			int b = (int)Math.Max(0, Math.Min(255, Math.Round(C.B * p)) );
			return Color.FromArgb(r, g, b);
		}
	}
}
