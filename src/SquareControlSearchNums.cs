/*
 * Paints a Number string, sized from mainForm.boxSize, over a plain bevelled background in
 * SquareControl.NormalBackColor. The constructor builds a measuring font from mainForm's
 * preferences and a 7-point Arial drawing font, stores its single box argument as both column and
 * row, and enables double-buffered user painting. OnPaint draws the edge through lightenColor,
 * then centres and draws Number. Number must be set before the first paint.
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
  public class SquareControlSearchNums : System.Windows.Forms.UserControl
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
    
    public int Contents;
    /// <summary>
    /// Has no initializer, so it must be assigned before the first paint or the Length check in
    /// OnPaint throws.
    /// </summary>
    public string Number;
    /// <summary>
    /// letterFont only measures the number for centring; numFont draws it.
    /// </summary>
    Font letterFont;
    Font numFont;

    private int row;
    public int Row { get { return row; } }
    private int col;
    public int Col { get { return col; } }

    /// Required designer variable.
    private System.ComponentModel.Container components = null;

    #endregion
    #region Configuration Members
    /// <summary>
    /// Read once at construction, so later changes to mainForm.boxSize do not reach existing
    /// instances.
    /// </summary>
    float sqWidth = mainForm.boxSize; // sets total size of the box where drawstring() is used
    float sqHeight = mainForm.boxSize; // sets total size of the box where drawstring() is used
    Pen blackPen = new Pen(Color.Black);
    SolidBrush blackBrush = new SolidBrush(Color.Black);

    #endregion


    public SquareControlSearchNums(int box)
    {
      InitializeComponent();
      Width = mainForm.boxSize;
      Height = mainForm.boxSize;
      // fonts 
      // no bold possible

      letterFont = new Font(mainForm.fontPref, mainForm.fontSizePref, FontStyle.Regular);
      // Neither font creation is wrapped in a try, so any exception from them leaves the
      // constructor.
      numFont = new Font("Arial", 7, FontStyle.Regular);

      // meat of constructor
      this.Contents = Board.Empty;
      // The one box argument becomes both col and row, so Row and Col always report the same
      // value.
      this.col = box;
      this.row = box;
      this.BackColor = SquareControl.NormalBackColor;

      // Forces a redraw when the control is resized.
      this.ResizeRedraw = true;

      //Use double buffering and turn off the background painting
      //(the back buffer will do this for you).
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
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
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "SquareControl";
      this.Size = new System.Drawing.Size(18, 18);
      this.Tag = "";
    }
    #endregion
    #region OnPaint

    protected override void OnPaint(PaintEventArgs e)
    {
      Color backColor = SquareControl.NormalBackColor;
      // Resets BackColor to the shared normal color on every paint.
      this.BackColor = SquareControl.NormalBackColor;

      e.Graphics.Clear(backColor);

      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      Point upperLeft = new Point(0, 0);
      Point upperRight = new Point(Width - 1, 0);
      Point lowerLeft = new Point(0, Height - 1);
      Point lowerRight = new Point(Width - 1, Height - 1);

      //draw border for squares
      blackPen.Color = lightenColor(backColor, 1.5);
      blackPen.Width = 2;
      e.Graphics.DrawLine(blackPen, lowerLeft, upperLeft);
      e.Graphics.DrawLine(blackPen, upperLeft, upperRight);

      blackPen.Color = lightenColor(backColor, 0.4);
      e.Graphics.DrawLine(blackPen, lowerLeft, lowerRight);
      e.Graphics.DrawLine(blackPen, lowerRight, upperRight);

      #region Numbers
      string s3 = Number;

      // Numbers of three or more characters lose their first one, so "123" shows as "23".
      if (s3.Length > 2)
      {
        s3 = s3.Remove(0, 1);
      }

      SolidBrush numBrush = new SolidBrush(Color.Black);
      int boxSize = mainForm.boxSize;
      SizeF stringSize;
      stringSize = new SizeF();
      // Centring uses a fixed 26-pixel width whatever mainForm.boxSize is: with width 10 and
      // height 16, startW = (26-10)/2-0.8 = 7.2 and startH = (26-16)/2-0.9 = 4.1.
      boxSize = 26;
      stringSize = e.Graphics.MeasureString(s3, letterFont, boxSize);
      float wid = stringSize.Width;
      float hei = stringSize.Height;
      float startW = 0;
      float startH = 0;
      // The layout rectangle uses the current mainForm.boxSize, unlike the sqWidth and sqHeight
      // fields captured at construction.
      float sqWidth2 = mainForm.boxSize;
      float sqHeight2 = mainForm.boxSize;
      startW = (float)((boxSize - wid) / 2 - 0.8);
      startH = (float)((boxSize - hei) / 2 - 0.9);
      if (startW < 0) startW = 0;
      RectangleF rf2 = new RectangleF(startW, startH, sqWidth2, sqHeight2);

      // "0" is treated as no number and left blank.
      if (s3 != "0")
      {
        e.Graphics.DrawString(s3, numFont, numBrush, rf2);
      }
      #endregion
    }

    /// <summary>
    /// On the white background 1.5 clamps to white and 0.4 gives (102,102,102), so only the bottom
    /// and right edges show.
    /// </summary>
    Color lightenColor(Color input, double amt)
    {
      return Color.FromArgb(
        (int)Math.Max(0, Math.Min(255, Math.Round(input.R * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.G * amt))),
        (int)Math.Max(0, Math.Min(255, Math.Round(input.B * amt))));
    }
    #endregion
  } // eo SquareControlSearchNums
}// eo namespace Savanna
