/*
 * Draws one grid cell, sized from mainForm.boxSize, showing either a clue number or a letter over
 * a bevelled background. The constructor builds letterFont and numFont from mainForm's font
 * preferences, writing a fallback family back into mainForm.fontPref when creation fails. It then
 * stores the column and row and enables double-buffered user painting. OnPaint chooses the
 * background from IsBlock, IsActive and IsChar and SquareControlCode's static colors, draws the
 * edge through lightenColor, and uses Board.showClueNumbers to decide which text to draw. The clue
 * number comes from mainForm.theGrid at this cell's column and row for the current puzzle, not
 * from the control's own ClueNum field.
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
	public class SquareControlSearch : System.Windows.Forms.UserControl
	{
    #region Member Variables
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
    /// letterFont draws Letter at mainForm.fontSizePref; numFont uses the same family at 6 points
    /// for clue numbers.
    /// </summary>
    Font letterFont;
    Font numFont;
    public int ForwardEast;
    public int ForwardSouthEast;
    public int ForwardSouth;
    public int ForwardSouthWest;
    public int BackwardWest;
    public int BackwardNorthWest;
    public int BackwardNorth;
    public int BackwardNorthEast;

    private int row;
    /// <summary>
    /// Set only by the constructor; OnPaint uses col and row to index mainForm.theGrid.
    /// </summary>
    public int Row { get { return row; } }
    private int col;
    public int Col { get { return col; } }

		/// Required designer variable.
		private System.ComponentModel.Container components = null;

    #endregion
    #region Configuration Members
    public bool IsActive = false;
    public bool IsBlock = false;
    public bool IsLetter = false;
    public bool IsChar = false;
    /// <summary>
    /// Read once when the instance is created, so a later change to mainForm.boxSize does not alter
    /// the layout rectangle of existing cells.
    /// </summary>
    float sqWidth = mainForm.boxSize; // sets total size of the box where drawstring() is used
    float sqHeight = mainForm.boxSize; // sets total size of the box where drawstring() is used
    public string Letter = " ";
    public string Code = @" ";
    public char solutionLetter = ' ';
    public string boxNum = " ";
    Pen blackPen = new Pen(Color.Black);
    SolidBrush blackBrush = new SolidBrush(Color.Black);

    #endregion



    public SquareControlSearch(int col, int row)
		{
      InitializeComponent();
      // Replaces the 18x18 size set by InitializeComponent.
      Width = mainForm.boxSize;
      Height = mainForm.boxSize;
      // fonts 

      if (mainForm.fontStylePref == "Bold")
      {
        // Reached only when fontStylePref is exactly "Bold"; any other value, including null,
        // takes the regular branch.
        try
        {
          letterFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Bold);
        }
        catch (Exception ex)
        {
          // On failure the shared mainForm.fontPref is overwritten with "Arial", so numFont below
          // and every cell built later use Arial without retrying the failed family.
          MessageBox.Show(ex.Message);
          mainForm.fontPref = "Arial";
          letterFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Bold);
        }

        try
        {
          numFont = new Font(mainForm.fontPref, 6, FontStyle.Bold);
        }
        catch (Exception ex)
        {
          // This failure switches the shared preference to "Courier New", which then also sets the
          // letterFont family of cells built afterwards.
          MessageBox.Show(ex.Message);
          mainForm.fontPref = "Courier New";
          numFont = new Font(mainForm.fontPref, 6, FontStyle.Bold);
        }
      }
      else
      {
        try
        {
          // Same fallback sequence as the bold branch, in regular style.
          letterFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Regular);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
          mainForm.fontPref = "Arial";
          letterFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Regular);
        }
        try
        {
          numFont = new Font(mainForm.fontPref, 6, FontStyle.Regular);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
          mainForm.fontPref = "Courier New";
          numFont = new Font(mainForm.fontPref, 6, FontStyle.Regular);
        }
      }

      // meat of constructor
			this.Contents = Board.Empty;
      this.col = col;
      this.row = row;
			// Contents starts as Board.Empty; the BackColor here is replaced by the Clear in
			// OnPaint.
			this.BackColor = SquareControl.NormalBackColor;

			// Forces a redraw when the control is resized.
			this.ResizeRedraw = true;

			//Use double buffering and turn off the background painting
			//(the back buffer will do this for you).
			this.SetStyle(ControlStyles.UserPaint, true);
			// Skipping the background erase and drawing off-screen keeps repaints free of flicker.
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
      // Later checks win, giving IsChar over IsActive over IsBlock; a block that is also active is
      // painted in EntryIndicatorColor.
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

      // Yellow (255,255,0) gives a clamped yellow top-left edge at 1.5 and (102,102,0) for the
      // bottom-right edge at 0.4.
      blackPen.Color = lightenColor(backColor, 1.5);
      blackPen.Width = 2;
      e.Graphics.DrawLine(blackPen, lowerLeft, upperLeft);
      e.Graphics.DrawLine(blackPen, upperLeft, upperRight);

      blackPen.Color = lightenColor(backColor, 0.4);
      e.Graphics.DrawLine(blackPen, lowerLeft, lowerRight);
      e.Graphics.DrawLine(blackPen, lowerRight, upperRight);

      // With clue numbers on, only the number is drawn and Letter is skipped; with them off,
      // blocks get no text and other cells get their letter.
      if (Board.showClueNumbers == true)
      {
        string s2;
        SolidBrush brush = new SolidBrush(Color.Black);
        // The number is anchored at the top-left corner of the full box rather than centred.
        RectangleF rf = new RectangleF(0, 0, mainForm.boxSize, mainForm.boxSize);
        s2 = mainForm.theGrid[col, row, mainForm.currentPuzzleNum].ClueNum.ToString();

        // Numbers of three or more digits lose their first digit, so 123 shows as "23"; a clue
        // number of 0 is not drawn.
        if (s2.Length > 2)
        {
          s2 = s2.Remove(0, 1);
        }
        if (s2 != "0")
        {
          e.Graphics.DrawString(s2, numFont, brush, rf);
        }
      }
      else
      {
      if (!IsBlock)
      {
        //draw border for squares
        blackPen.Color = lightenColor(backColor, 1.5);
        blackPen.Width = 2;
        e.Graphics.DrawLine(blackPen, lowerLeft, upperLeft);
        e.Graphics.DrawLine(blackPen, upperLeft, upperRight);

        blackPen.Color = lightenColor(backColor, 0.4);
        e.Graphics.DrawLine(blackPen, lowerLeft, lowerRight);
        e.Graphics.DrawLine(blackPen, lowerRight, upperRight);

        #region Letters
        string s3;
        SolidBrush brush = new SolidBrush(Color.Black);
        SizeF stringSize;
        stringSize = new SizeF();
        int boxSize = mainForm.boxSize;
        float wid = stringSize.Width;
        float hei = stringSize.Height;
        float startW = 0;
        float startH = 0;
        startW = (float)((boxSize - wid) / 2 - 1.1);
        startH = (float)((boxSize - hei) / 2 - 2.9);
        if (startW < -1.2) startW = -1.2f;
        RectangleF rf2 = new RectangleF(startW, startH, sqWidth, sqHeight);

        s3 = "";
        // Appending to "" turns a null Letter into an empty string, so the Length check below
        // cannot fail on null.
        s3 += Letter;


        // Letters longer than two characters lose their first character: "ABC" shows as "BC".
        if (s3.Length > 2)
        {
          s3 = s3.Remove(0, 1);
        }
        stringSize = new SizeF();
        boxSize = mainForm.boxSize;
        stringSize = e.Graphics.MeasureString(s3, letterFont, boxSize);
        wid = stringSize.Width;
        hei = stringSize.Height;
        // With boxSize 30, width 12 and height 18, startW = (30-12)/2-0.8 = 8.2 and startH =
        // (30-18)/2-0.9 = 5.1; startW never goes below 0.
        startW = (float)((boxSize - wid) / 2 - 0.8);
        startH = (float)((boxSize - hei) / 2 - 0.9);
        if (startW < 0) startW = 0;
        rf2 = new RectangleF(startW, startH, sqWidth, sqHeight);
        e.Graphics.DrawString(s3, letterFont, brush, rf2);
        #endregion
      }
    }
    }
    /// <summary>
    /// Scales and clamps each RGB channel into an opaque color; (200,100,50) at 1.5 gives
    /// (255,150,75).
    /// </summary>
    Color lightenColor(Color input, double amt)
    {
      return Color.FromArgb(
        (int)Math.Max(0, Math.Min(255, Math.Round(input.R * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.G * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.B * amt))));
    }
    #endregion
  } // eo SquareControlSearch
}// eo namespace Savanna
