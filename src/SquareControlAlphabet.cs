/*
 * Paints one square as a fixed-size double-buffered WinForms control, showing a Code string in a
 * small font above a Letter string in a larger one. Unlike the grid cell controls, its size and
 * fonts are hard-coded and depend neither on mainForm preferences nor on solve mode. Background
 * and bevel colours are read from SquareControlCode's static colour settings at paint time, and
 * DarkerBy derives the two bevel shades from that background.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Savanna 
{
	/// <summary>
	/// Summary description for SquareControlAlphabet.
	/// </summary>
	public class SquareControlAlphabet : UserControl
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
		public static Color EntryIndicatorColor = EntryIndicatorColorDefault;
		public static Color CharIndicatorColor = CharIndicatorColorDefault;
		public static Color NormalBackColor = NormalBackColorDefault;

		public static string xwFont = "Courier New";
		public static string xwFontStyle = "Regular";

		private Font normalFont;
		private Font smallFont;

		private int row;		// row number
		private int col;		// column number
		public int Row	{ get { return row; } }	// row number
		public int Col	{ get { return col; } }	// column number


		private System.ComponentModel.Container components = null;

		public int Contents;
		public int ClueNum;
		public bool IsActive = false;
		public bool IsAcross;
		public bool IsDown;
		public string AcrossWord;
		public string DownWord;
		public string AcrossClue;
		public string DownClue;
		public bool IsBlock = false;
		public bool IsLetter = false;
		public bool IsChar = false;
		/// <summary>
		/// The cell is 30 pixels square, while both texts are laid out in a 34 by 34 rectangle
		/// starting at their computed origin.
		/// </summary>
		private int boxSize = 30;
		private float sizeX = 34f;
		private float sizeY = 34f;
		/// <summary>
		/// Letter and Code are strings here, not chars, so callers may store more than one
		/// character; Letter is trimmed at paint time when longer than two.
		/// </summary>
		public	string Letter = " ";
		public	string Code = "";
		public char solutionLetter = ' ';
		public string boxNum = " ";

		private Pen borderpen = new Pen(Color.Black);
		private SolidBrush textBrush = new SolidBrush(Color.Black);

		public TextBox textBox1;

		public SquareControlAlphabet(int col, int row)
		{	
			// This code is required by the Windows.Forms Designer.
			InitializeComponent();

			Width = boxSize; 
			Height = boxSize;

			// These fonts use fixed faces and sizes and ignore mainForm's font preferences.
			try
			{
				normalFont = new Font("Arial", 11, FontStyle.Bold);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				smallFont = new Font("Courier New", 6, FontStyle.Bold);
			}
			
			// If Arial cannot be created at 6 points, the error is shown and Courier New is used
			// instead.
			try
			{
				smallFont = new Font("Arial", 6, FontStyle.Regular);
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				smallFont = new Font("Courier New", 6, FontStyle.Regular);
			}

			Contents = Board.Empty; 
			this.col = col;
			this.row = row;

			// The constructor uses SquareControl's normal background colour, but OnPaint clears
			// with SquareControlCode's colours.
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
			// Later checks win, so the priority runs IsChar, IsActive, IsBlock, then normal, all
			// read from SquareControlCode's statics.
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
                codeText = Code;

                int cellSize = boxSize;
                textSize = e.Graphics.MeasureString(codeText, normalFont, cellSize);
                float textWidth = textSize.Width;
                float textHeight = textSize.Height;
                float x = 0;
                float y = 0;
                // Code is placed using normalFont measurements but drawn in smallFont; a measured
                // width of 12 gives x = (30 - 12) / 2 - 1.8 = 7.2, and x is not allowed below -2.
                x = ((cellSize - textWidth) / 2) - 1.8f;
                y = ((cellSize - textHeight) / 2) - 3.9f;
                if (x < -2)
                    x = -2.0f;
                RectangleF rect = new RectangleF(x, y, sizeX, sizeY);
                //code
                if (codeText != "0")
                {
                    e.Graphics.DrawString(codeText, smallFont, brush, rect);
                }
        
                //letter
                letterText = Letter;

                // A Letter longer than two characters loses its first one, so "ABC" becomes "BC";
                // it is then centred and nudged 1.5 right and 1.9 down, with x kept at 0 or more.
                if (letterText.Length > 2)
                    letterText = letterText.Remove(0, 1);

                textSize = new SizeF();
                cellSize = boxSize;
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

		/// <summary>
		/// Scales each color channel by the given factor, clamped to 0..255.
		/// </summary>
		Color DarkerBy(double p, Color C)
		{
			// Scales, rounds and clamps each channel; for example a yellow background (255,255,0)
			// times 0.4 gives (102,102,0) for the bottom and right edges.
			int r = (int)Math.Max(0, Math.Min(255, Math.Round(C.R * p)) );
			int g = (int)Math.Max(0, Math.Min(255, Math.Round(C.G * p)) );
			int b = (int)Math.Max(0, Math.Min(255, Math.Round(C.B * p)) );
			return Color.FromArgb(r, g, b);
		}

	}
}
