/*
 * Paints one fixed 30-pixel grid cell: a small code string and a larger letter over a bevelled
 * background. The constructor builds the two fonts, stores the cell's column and row, and turns on
 * double-buffered user painting; all drawing then happens in OnPaint. OnPaint picks the background
 * from IsBlock, IsActive and IsChar and the static colors of SquareControlCode. It draws a light
 * top-left edge and a dark bottom-right edge through lightenColor, then draws Code and Letter.
 * Setting the public fields does not repaint the control by itself.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Savanna
{
  /// <summary>
  /// Inherit from UserControl and add double-buffering.
  /// </summary>
	public class SquareControlCodeSolveGrid : System.Windows.Forms.UserControl
	{
		#region Member Variables
		/// <summary>
		/// Fixed defaults; the mutable static colors below start from them and are shared by every
		/// instance of this class.
		/// </summary>
		public static readonly Color BlockColorDefault = Color.Black;
    public static readonly Color EntryIndicatorColorDefault = Color.Yellow;
    public static readonly Color CharIndicatorColorDefault = Color.Cyan;
    public static readonly Color NormalBackColorDefault = Color.White;
    public static System.Drawing.Color BlockColor = BlockColorDefault;
    public static System.Drawing.Color EntryIndicatorColor = EntryIndicatorColorDefault;
    public static System.Drawing.Color CharIndicatorColor = CharIndicatorColorDefault;
    public static System.Drawing.Color NormalBackColor = NormalBackColorDefault;
    public static string xwFont = "Courier New";
    public static string xwFontStyle = "Regular";
		public int Contents;
		public int ClueNum;
		public bool IsAcross;
		public bool IsDown;
    public string AcrossWord;
    public string DownWord;
    public string AcrossClue;
    public string DownClue;
    /// <summary>
    /// letterFont (bold 11-point Arial) sizes both strings in OnPaint, while codeFont (6-point
    /// Arial) is the font Code is drawn in.
    /// </summary>
    Font letterFont;
    Font codeFont;
    private int row;
    /// <summary>
    /// Set only by the constructor, so a cell's position stays fixed for its lifetime.
    /// </summary>
    public int Row { get { return row; } }
    private int col;
    public int Col { get { return col; } }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    #endregion

    #region Configuration Members
    public bool IsActive = false;
		public bool IsBlock = false;
    public bool IsLetter = false;
    public bool IsChar = false;
    /// <summary>
    /// Side length in pixels, applied to Width and Height in the constructor and used as the
    /// measuring width when centring text.
    /// </summary>
    private int boxSize = 30;
    /// <summary>
    /// Size of the layout rectangle handed to DrawString; 4 pixels larger each way than the
    /// 30-pixel box.
    /// </summary>
    float sqWidth = 34f; // sets total size of the box where drawstring() is used
    float sqHeight = 34f; // sets total size of the box where drawstring() is used
    public string Letter = " ";
    /// <summary>
    /// Empty by default, so no code is drawn until one is set.
    /// </summary>
    public string Code = "";
    public char solutionLetter = ' ';
    public string boxNum = " ";

		Pen blackPen = new Pen(Color.Black);
    SolidBrush blackBrush = new SolidBrush(Color.Black);

    #endregion

    #region Operational
    public SquareControlCodeSolveGrid(int col, int row)
		{
      // Runs first, so the 18x18 size it sets is replaced by boxSize on the next two lines.
      InitializeComponent();
      Width = boxSize;
      Height = boxSize;
      // fonts 
      try
      {
        letterFont = new Font("Arial", 11, FontStyle.Bold);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        codeFont = new Font("Courier New", 6, FontStyle.Bold);
      }
      try
      {
        codeFont = new Font("Arial", 6, FontStyle.Regular);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        codeFont = new Font("Courier New", 6, FontStyle.Regular);
      }
			// Contents starts as Board.Empty; the BackColor set here is painted over, because
			// OnPaint clears with its own chosen color.
			this.Contents = Board.Empty;
      this.col = col;
      this.row = row;
			this.BackColor = SquareControl.NormalBackColor;

			// Forces a redraw when the control is resized.
			this.ResizeRedraw = true;

			//Use double buffering and turn off the background painting
			//(the back buffer will do this for you).
			this.SetStyle(ControlStyles.UserPaint, true);
			// AllPaintingInWmPaint skips the separate background erase and DoubleBuffer draws
			// off-screen first, so the Clear in OnPaint does not flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
    #endregion

    #region Designer Generated Code - TextBox
    /// <summary>
    /// Initializes the fields associated with the textbox.
    /// </summary>
    public System.Windows.Forms.TextBox textBox1;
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


    #region OnPaint

    protected override void OnPaint(PaintEventArgs e)
    {
      // Later checks win, giving IsChar over IsActive over IsBlock; a cell with both IsBlock and
      // IsActive set is painted in EntryIndicatorColor.
      Color backColor = SquareControlCode.NormalBackColor;
      if (IsBlock)
      {
        backColor = SquareControlCode.BlockColor;
      }

      if (IsActive)
      {
        backColor = SquareControlCode.EntryIndicatorColor;
      }

      if (IsChar)
      {
        backColor = SquareControlCode.CharIndicatorColor;
      }

      e.Graphics.Clear(backColor);


      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      Point upperLeft = new Point(0, 0);
      Point upperRight = new Point(Width - 1, 0);
      Point lowerLeft = new Point(0, Height - 1);
      Point lowerRight = new Point(Width - 1, Height - 1);

      // On white, factor 1.5 clamps to (255,255,255) for the top and left edges and 0.4 gives
      // (102,102,102) for the bottom and right, which gives a raised look.
      blackPen.Color = lightenColor(backColor, 1.5);
      blackPen.Width = 2;
      e.Graphics.DrawLine(blackPen, lowerLeft, upperLeft);
      e.Graphics.DrawLine(blackPen, upperLeft, upperRight);

      blackPen.Color = lightenColor(backColor, 0.4);
      e.Graphics.DrawLine(blackPen, lowerLeft, lowerRight);
      e.Graphics.DrawLine(blackPen, lowerRight, upperRight);

      #region Code Draw
      string s3, code;
      SolidBrush brush = new SolidBrush(Color.Black);
      SizeF stringSize;
      float wid;
      float hei;
      float startW = 0;
      float startH = 0;
      stringSize = new SizeF();
      code = Code;
      // Codes longer than two characters lose only their first character: "123" becomes "23" and
      // "1234" becomes "234".
      if (code.Length > 2)
      {
        code = code.Remove(0, 1);
      }
      int boxSize = this.boxSize;
      stringSize = e.Graphics.MeasureString(code, letterFont, boxSize);
      wid = stringSize.Width;
      hei = stringSize.Height;
      // Centres the measured text and nudges it up and left: with width 10 and height 18, startW =
      // (30-10)/2-1.8 = 8.2 and startH = (30-18)/2-3.9 = 2.1.
      startW = (float)((boxSize - wid) / 2 - 1.8);
      startH = (float)((boxSize - hei) / 2 - 3.9);
      // Text wider than the box would give a large negative offset; it is held at -2 so the start
      // stays near the left edge.
      if (startW < -2) startW = -2;
      RectangleF rf2 = new RectangleF(startW, startH, sqWidth, sqHeight);
      // A code of "0" counts as no code and is left blank.
      if (code != "0")
      {
        e.Graphics.DrawString(code, codeFont, brush, rf2);
      }
      #endregion
      #region Code Letters
      s3 = Letter;
      if (Letter.Length > 2)
      {
        s3 = s3.Remove(0, 1);
      }
      stringSize = new SizeF();
      boxSize = this.boxSize;
      stringSize = e.Graphics.MeasureString(s3, letterFont, boxSize);
      wid = stringSize.Width;
      hei = stringSize.Height;
      // The letter is shifted down and right instead: with width 12 and height 18, startW =
      // (30-12)/2+1.5 = 10.5 and startH = (30-18)/2+1.9 = 7.9.
      startW = (float)((boxSize - wid) / 2 + 1.5);
      startH = (float)((boxSize - hei) / 2 + 1.9);
      if (startW < 0) startW = 0;
      rf2 = new RectangleF(startW, startH, sqWidth, sqHeight);
      e.Graphics.DrawString(s3, letterFont, brush, rf2);
      #endregion
    }


    /// <summary>
    /// Scales each RGB channel by amt, rounds, and clamps it to 0..255; alpha is not carried over,
    /// so the result is opaque, and black stays black at any factor.
    /// </summary>
    Color lightenColor(Color input, double amt)
    {
      return Color.FromArgb(
        (int)Math.Max(0, Math.Min(255, Math.Round(input.R * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.G * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.B * amt))));
    }
    #endregion
  } // eo SquareControlCodeSolveGrid
}// eo namespace Savanna
