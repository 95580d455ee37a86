/*
 * Shows and edits the details of the current puzzle in a tabbed window, and holds static settings
 * and puzzle state that the rest of the program reads and writes. Puzzle data lives in theGrid,
 * indexed [column, row, puzzle]. Cell [0,0] of each puzzle also carries the title, description,
 * author, key and password. Activating or entering the window runs showDetails, which fills the
 * tabs from the grid. Deactivating or leaving it runs saveDetails, which writes the clue, title
 * and notes boxes back. Changing the clue number runs showClue, which finds the numbered cell and
 * highlights its word in the editor or solver view of the main window. In word-search mode, the
 * scan list parses each entry into a position and direction and hands them to the WordSearch
 * window, which must first be supplied through getWindowObject.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;

namespace Savanna

{
/// <summary>
/// Most fields are public static, so any window can read or change them without holding a reference
/// to this form.
/// </summary>
public class mainForm : System.Windows.Forms.Form
{
	#region global variables

	public static string SavannaVersion = "2.1 - Build 1054";
	/// <summary>
	/// Third index into theGrid and index into XwdNotes, both of which have 9 puzzle slots, so
	/// valid values are 0 to 8.
	/// </summary>
	public static int currentPuzzleNum = 0;
	
	public static string currentPuzzleName = "[*** Untitled]";
	
	public static string currentPuzzleTempName = "";
		
	/// <summary>
	/// Together with currentNumRows, this bounds every grid scan in this form, so it must stay
	/// within theGrid's first two dimensions of 33.
	/// </summary>
	public static int currentNumCols = 12;
	
	public static int currentNumRows = 12;
	
	public static bool createNewXwd = false;
	
	public static bool saveAs = false;
	
	public static int currentFromCol = 0;
	
	public static int currentFromRow = 0;
	
	public static int currentUserPrefCol = 12;

	public static int currentUserPrefRow = 12;

	public static bool mainFormClosed = false;

	public static bool initialPuzzle = true;

	public static int mainMDILeft = 15;

	public static int mainMDITop = 25;

	public static int mainMDIWidth = 840;

	public static int mainMDIHeight = 580;
	
	public static int mainLeft = 15;

	public static int mainTop = 25;

	public static int puzzleLeft = 490;

	public static int puzzleTop = 25;

	public static int prefsLeft = 350;

	public static int prefsTop = 45;

	public static int wordListTop = 25;

	public static int wordListLeft = 20;
	public static int wordListHeight = 448;
	public static int wordListWidth = 648;

	public static bool showHowTo = true;
	
	public static bool showWordSearchHelp = true;
	
	public static bool showWordCodeHelp = true;

	public static int wordSearchHelpLeft = 51;

	public static int wordSearchHelpTop = 246;

	public static int wordCodeHelpLeft = 51;

	public static int wordCodeHelpTop = 246;

	public static bool fillingList = false;

	public static int dictTop = 25;

	public static int dictLeft = 40;

	public static int codeGridLeft = 153;
	public static int codeGridTop = 96;
	/// <summary>
	/// Static initializers run in textual order, so these copy the values of codeGridTop and
	/// codeGridLeft declared just above; reordering the declarations would copy zeros.
	/// </summary>
	public static int searchWordListTop = codeGridTop;
	public static int searchWordListLeft = codeGridLeft;

	public static int getWordLengthTop = 96;

	public static int getWordLengthLeft = 153;

	public static int dictOptionsLeft = 112;

	public static int dictOptionsTop = 55;

	/// <summary>
	/// The three mode values that currentMode is compared against throughout; word-search mode
	/// makes showClue and showDetails return early.
	/// </summary>
	public static int ModeXWord = 1;

	public static int ModeXwSearch = 2;

	public static int ModeXwCode = 3;

	public static int currentMode = ModeXWord;
	/// <summary>
	/// Becomes the clue spinner's Maximum in showDetails and the upper limit for Ctrl+PageDown
	/// navigation.
	/// </summary>
	public static int currentNumClues=0;

	public static string tempXwdPassword;

	public static bool loadDictOnStartup;

	public static bool customerIsAffiliate;

	public static string highlightedWord = "";

	public static string dictionaryFileName = "main.Lex";
	public static long dictFileSize;
	public static string dictDesc;

	public static bool wordListHasBeenLoaded = false;

	public static long[,] fileMarker = new long[9,33];

	public static byte[][] fileBuffer = new byte[9][];
	
	/// <summary>
	/// Cell of the clue last shown by showClue; the clue Enter, KeyUp and navigation handlers all
	/// act on this cell.
	/// </summary>
	public static int currentCol;
	
	public static int currentRow;
	
	public static int mainFromCol;
	
	public static int mainFromRow;

	/// <summary>
	/// True means the across entry is current and false means the down entry; the clue TextChanged
	/// handlers, Ctrl+Page navigation and highlightWord all set it.
	/// </summary>
	public static bool currentEntryType;

	public static int currentClueNum;

	public static bool windowMax = true;
	
	public static bool autoCodeUpdate = true;
	
	public static bool showClueNums = false;
	
	public static int numListedDicts;
	
	public static int numActiveDicts;

	#region declaration of charges

	public static bool Copen = false;
	public static bool Sopen = false;

	public static byte[] me = {0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};
	
	#endregion

	public static bool restartChange = false;
	
	public static string licenseeName = "";
	
	public static string licenseeEmail = "";
	
	public static string licenseeKey = "";

	public static bool insertDefinitionsAsClues = true;

	public static string[] dictionaryPool=new string[99];
	
	public static int[] dictionaryPoolChecked=new int[99];

	public static string[] recentFile = new string[9];
	
	public static string[] recentFilePath = new string[9];
	
	public static bool applyPattern;
	
	public static bool promptOnLetterOverwrite = true;

	public static string SavannaDirectory;

	public static string SavannaExtension = "";
	
	/// <summary>
	/// Selected tab as a 1-based digit string; tabControl1_SelectedIndexChanged writes it and
	/// mainForm_Load turns it back into an index.
	/// </summary>
	public static string tabPage = "1";

	public static int minCols = 3;
	
	/// <summary>
	/// Upper limit of 32 keeps row and column indices below theGrid's bound of 33.
	/// </summary>
	public static int maxCols = 32;
	
	public static int minRows = 3;
	
	public static int maxRows = 32;
	
	public static bool mirrorPref = true;
	
	public static int numColsPref = 12;
	
	public static int numRowsPref = 12;
	
	public static string fontPref = "Tahoma";
	
	public static string fontStylePref = "Regular";
	
	public static int fontSizePref = 11;
	
	public static int boxSize = 23;
	
	public static string XfontPref = "Tahoma";

	public static string XfontStylePref = "Regular";

	public static int XfontSizePref = 13;
	
	public static int XboxSize = 23;

	public static int wordListLimit = 500;

	public static bool singleClickWordSelect = true;

	public static bool rightMouseWordSearch;

	public static bool initCapOnly;
	
	public static bool solveMode;

	public static int dictWordCase;

	public static bool removeDupesOnImport = true;

	public static string webSite = "www.puzzlesite.example";

	public static string affiliateEmail = "admin@puzzlesite.example";

	public static string affiliateData = "";

	public static bool useCluesInWordCodes;
	
	/// <summary>
	/// One notes text per puzzle slot; saveDetails and notes_Leave store into it, and showDetails
	/// reads from it.
	/// </summary>
	public static string[] XwdNotes = new string[9];

	public static bool mouseDominant;

	/// <summary>
	/// 26 entries that the constructor numbers 1 to 26 as codes, with blank letters.
	/// </summary>
	public static LetterCode[,] letterCode = new LetterCode[13,2];

	public static TheGrid[ , , ] theGrid = new TheGrid[33,33,9];

	public static InvisibleListBox invisibleListBox=new InvisibleListBox();

	#endregion
	/// <summary>
	/// Stays null until getWindowObject is called, and the scan-list handlers use it without a
	/// check.
	/// </summary>
	private WordSearch wordSearchWindow;
	
	public TabControl tabControl1;
	private Label label3;
	private GroupBox groupBox3;
	private Label labelXwdNum;
	public TextBox textBoxAuthor;
	private Label label2;
	public TextBox textBoxDesc;
	private Label label1;
	public TextBox textBoxName;
	private GroupBox groupBox1;
	public NumericUpDown spinClueNum;
	private Label label8;
	private Label label7;
	private TextBox textBoxPuzzleNum;
	private GroupBox groupBox2;
	public TextBox textBoxCols;
	private Label label6;
	public TextBox textBoxNumClues;
	private Label label5;
	public TextBox textBoxRows;
	private Label label4;
	public RichTextBox List;
	public TabPage tabPageSize;
	public TabPage tabPageTitle;
	public TabPage tabPageClues;
	public TabPage tabPageList;
	public TextBox textBoxAcrossClue;
	public TextBox textBoxAcrossWord;
	public TextBox textBoxDownWord;
	private Label label9;
	public TextBox textBoxDownClue;
	private Label label10;
	public StatusBar statusBar1;
	public TabPage tabPageNotes;
	public RichTextBox notes;
	public TextBox textBoxAcrossLetters;
	public TextBox textBoxDownLetters;
	private PictureBox pictureBox2;
	public static MsgText msgText;
	public ListBox listBoxScanList;

		#region layoutTemp
	/// <summary>
	/// Gives access to the crossword and word-code editor and solver views that showClue and the
	/// clue Enter handlers highlight in.
	/// </summary>
	private main mainWindow;
	#endregion
	
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Required constructor
	/// </summary>
	public mainForm(main Main)
	{
		//
		// Required for Win Form Designer support
		//

		InitializeComponent();

		int j,i,k;
		
		MsgText msgText=new MsgText();

		// Kept so that later handlers can reach the puzzle views through the main window.
		mainWindow=Main;
	
		// Restores the position that mainForm_Closing saved, so the window reopens where it was
		// closed.
		Left = mainLeft;
		Top = mainTop;

		textBoxNumClues.Text=currentNumClues.ToString();

		// A new details window starts the current puzzle with an empty key and password.
		theGrid[0,0,currentPuzzleNum].Key="";
		theGrid[0,0,currentPuzzleNum].Password="";
		
		if (currentMode == ModeXwSearch)
		{	
			statusBar1.Text = "";
		}
		else
		{
			statusBar1.Text=msgText.msg0053;
		}

		tabControl1.BringToFront();
		
		tabPageSize.Text="Size";
		tabPageClues.Text="Clues";
		tabPageTitle.Text="Title";
		tabPageList.Text="Word/Clue List";
		tabPageNotes.Text="Notes";


		// The outer loop runs over i, so letterCode[0..12,0] gets codes 1 to 13 and
		// letterCode[0..12,1] gets codes 14 to 26.
		k=1;

		for (i=0; i<2; i++)
			for (j=0; j<13; j++)
			{
				letterCode[j,i].Code=new String(' ',2);
				letterCode[j,i].Code=k.ToString();
				letterCode[j,i].Letter=new String(' ',1);
				letterCode[j,i].Letter=" ";
				letterCode[j,i].solutionLetter=new String(' ',1);
				letterCode[j,i].solutionLetter=" ";
				k++;
			}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mainForm));
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPageSize = new System.Windows.Forms.TabPage();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.textBoxCols = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.textBoxNumClues = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.textBoxRows = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.tabPageTitle = new System.Windows.Forms.TabPage();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.labelXwdNum = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.textBoxAuthor = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.textBoxDesc = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.textBoxName = new System.Windows.Forms.TextBox();
		this.tabPageClues = new System.Windows.Forms.TabPage();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.textBoxDownLetters = new System.Windows.Forms.TextBox();
		this.textBoxAcrossLetters = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.textBoxDownClue = new System.Windows.Forms.TextBox();
		this.label9 = new System.Windows.Forms.Label();
		this.textBoxDownWord = new System.Windows.Forms.TextBox();
		this.spinClueNum = new System.Windows.Forms.NumericUpDown();
		this.textBoxAcrossClue = new System.Windows.Forms.TextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.textBoxAcrossWord = new System.Windows.Forms.TextBox();
		this.tabPageList = new System.Windows.Forms.TabPage();
		this.listBoxScanList = new System.Windows.Forms.ListBox();
		this.List = new System.Windows.Forms.RichTextBox();
		this.tabPageNotes = new System.Windows.Forms.TabPage();
		this.notes = new System.Windows.Forms.RichTextBox();
		this.textBoxPuzzleNum = new System.Windows.Forms.TextBox();
		this.statusBar1 = new System.Windows.Forms.StatusBar();
		this.tabControl1.SuspendLayout();
		this.tabPageSize.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.tabPageTitle.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.tabPageClues.SuspendLayout();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.spinClueNum)).BeginInit();
		this.tabPageList.SuspendLayout();
		this.tabPageNotes.SuspendLayout();
		this.SuspendLayout();
		// 
		// tabControl1
		// 
		this.tabControl1.AccessibleDescription = ((string)(resources.GetObject("tabControl1.AccessibleDescription")));
		this.tabControl1.AccessibleName = ((string)(resources.GetObject("tabControl1.AccessibleName")));
		this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
		this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
		this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
		this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
		this.tabControl1.Controls.Add(this.tabPageSize);
		this.tabControl1.Controls.Add(this.tabPageTitle);
		this.tabControl1.Controls.Add(this.tabPageClues);
		this.tabControl1.Controls.Add(this.tabPageList);
		this.tabControl1.Controls.Add(this.tabPageNotes);
		this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
		this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
		this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
		this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
		this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
		this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
		this.tabControl1.Multiline = true;
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
		this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
		this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
		this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
		this.tabControl1.Text = resources.GetString("tabControl1.Text");
		this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
		this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
		// 
		// tabPageSize
		// 
		this.tabPageSize.AccessibleDescription = ((string)(resources.GetObject("tabPageSize.AccessibleDescription")));
		this.tabPageSize.AccessibleName = ((string)(resources.GetObject("tabPageSize.AccessibleName")));
		this.tabPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageSize.Anchor")));
		this.tabPageSize.AutoScroll = ((bool)(resources.GetObject("tabPageSize.AutoScroll")));
		this.tabPageSize.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageSize.AutoScrollMargin")));
		this.tabPageSize.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageSize.AutoScrollMinSize")));
		this.tabPageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageSize.BackgroundImage")));
		this.tabPageSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tabPageSize.Controls.Add(this.groupBox2);
		this.tabPageSize.Controls.Add(this.pictureBox2);
		this.tabPageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageSize.Dock")));
		this.tabPageSize.Enabled = ((bool)(resources.GetObject("tabPageSize.Enabled")));
		this.tabPageSize.Font = ((System.Drawing.Font)(resources.GetObject("tabPageSize.Font")));
		this.tabPageSize.ImageIndex = ((int)(resources.GetObject("tabPageSize.ImageIndex")));
		this.tabPageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageSize.ImeMode")));
		this.tabPageSize.Location = ((System.Drawing.Point)(resources.GetObject("tabPageSize.Location")));
		this.tabPageSize.Name = "tabPageSize";
		this.tabPageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageSize.RightToLeft")));
		this.tabPageSize.Size = ((System.Drawing.Size)(resources.GetObject("tabPageSize.Size")));
		this.tabPageSize.TabIndex = ((int)(resources.GetObject("tabPageSize.TabIndex")));
		this.tabPageSize.Text = resources.GetString("tabPageSize.Text");
		this.tabPageSize.ToolTipText = resources.GetString("tabPageSize.ToolTipText");
		this.tabPageSize.Visible = ((bool)(resources.GetObject("tabPageSize.Visible")));
		// 
		// groupBox2
		// 
		this.groupBox2.AccessibleDescription = ((string)(resources.GetObject("groupBox2.AccessibleDescription")));
		this.groupBox2.AccessibleName = ((string)(resources.GetObject("groupBox2.AccessibleName")));
		this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
		this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
		this.groupBox2.Controls.Add(this.textBoxCols);
		this.groupBox2.Controls.Add(this.label6);
		this.groupBox2.Controls.Add(this.textBoxNumClues);
		this.groupBox2.Controls.Add(this.label5);
		this.groupBox2.Controls.Add(this.textBoxRows);
		this.groupBox2.Controls.Add(this.label4);
		this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
		this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
		this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;        
		this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
		this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
		this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
		this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
		this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = resources.GetString("groupBox2.Text");
		this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
		// 
		// textBoxCols
		// 
		this.textBoxCols.AccessibleDescription = ((string)(resources.GetObject("textBoxCols.AccessibleDescription")));
		this.textBoxCols.AccessibleName = ((string)(resources.GetObject("textBoxCols.AccessibleName")));
		this.textBoxCols.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxCols.Anchor")));
		this.textBoxCols.AutoSize = ((bool)(resources.GetObject("textBoxCols.AutoSize")));
		this.textBoxCols.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxCols.BackgroundImage")));
		this.textBoxCols.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxCols.Dock")));
		this.textBoxCols.Enabled = ((bool)(resources.GetObject("textBoxCols.Enabled")));
		this.textBoxCols.Font = ((System.Drawing.Font)(resources.GetObject("textBoxCols.Font")));
		this.textBoxCols.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxCols.ImeMode")));
		this.textBoxCols.Location = ((System.Drawing.Point)(resources.GetObject("textBoxCols.Location")));
		this.textBoxCols.MaxLength = ((int)(resources.GetObject("textBoxCols.MaxLength")));
		this.textBoxCols.Multiline = ((bool)(resources.GetObject("textBoxCols.Multiline")));
		this.textBoxCols.Name = "textBoxCols";
		this.textBoxCols.PasswordChar = ((char)(resources.GetObject("textBoxCols.PasswordChar")));
		this.textBoxCols.ReadOnly = true;
		this.textBoxCols.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxCols.RightToLeft")));
		this.textBoxCols.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxCols.ScrollBars")));
		this.textBoxCols.Size = ((System.Drawing.Size)(resources.GetObject("textBoxCols.Size")));
		this.textBoxCols.TabIndex = ((int)(resources.GetObject("textBoxCols.TabIndex")));
		this.textBoxCols.TabStop = false;
		this.textBoxCols.Text = resources.GetString("textBoxCols.Text");
		this.textBoxCols.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxCols.TextAlign")));
		this.textBoxCols.Visible = ((bool)(resources.GetObject("textBoxCols.Visible")));
		this.textBoxCols.WordWrap = ((bool)(resources.GetObject("textBoxCols.WordWrap")));
		// 
		// label6
		// 
		this.label6.AccessibleDescription = ((string)(resources.GetObject("label6.AccessibleDescription")));
		this.label6.AccessibleName = ((string)(resources.GetObject("label6.AccessibleName")));
		this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
		this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
		this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
		this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
		this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
		this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
		this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
		this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
		this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
		this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
		this.label6.Name = "label6";
		this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
		this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
		this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
		this.label6.Text = resources.GetString("label6.Text");
		this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
		this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
		// 
		// textBoxNumClues
		// 
		this.textBoxNumClues.AccessibleDescription = ((string)(resources.GetObject("textBoxNumClues.AccessibleDescription")));
		this.textBoxNumClues.AccessibleName = ((string)(resources.GetObject("textBoxNumClues.AccessibleName")));
		this.textBoxNumClues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxNumClues.Anchor")));
		this.textBoxNumClues.AutoSize = ((bool)(resources.GetObject("textBoxNumClues.AutoSize")));
		this.textBoxNumClues.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxNumClues.BackgroundImage")));
		this.textBoxNumClues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxNumClues.Dock")));
		this.textBoxNumClues.Enabled = ((bool)(resources.GetObject("textBoxNumClues.Enabled")));
		this.textBoxNumClues.Font = ((System.Drawing.Font)(resources.GetObject("textBoxNumClues.Font")));
		this.textBoxNumClues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxNumClues.ImeMode")));
		this.textBoxNumClues.Location = ((System.Drawing.Point)(resources.GetObject("textBoxNumClues.Location")));
		this.textBoxNumClues.MaxLength = ((int)(resources.GetObject("textBoxNumClues.MaxLength")));
		this.textBoxNumClues.Multiline = ((bool)(resources.GetObject("textBoxNumClues.Multiline")));
		this.textBoxNumClues.Name = "textBoxNumClues";
		this.textBoxNumClues.PasswordChar = ((char)(resources.GetObject("textBoxNumClues.PasswordChar")));
		this.textBoxNumClues.ReadOnly = true;
		this.textBoxNumClues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxNumClues.RightToLeft")));
		this.textBoxNumClues.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxNumClues.ScrollBars")));
		this.textBoxNumClues.Size = ((System.Drawing.Size)(resources.GetObject("textBoxNumClues.Size")));
		this.textBoxNumClues.TabIndex = ((int)(resources.GetObject("textBoxNumClues.TabIndex")));
		this.textBoxNumClues.TabStop = false;
		this.textBoxNumClues.Text = resources.GetString("textBoxNumClues.Text");
		this.textBoxNumClues.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxNumClues.TextAlign")));
		this.textBoxNumClues.Visible = ((bool)(resources.GetObject("textBoxNumClues.Visible")));
		this.textBoxNumClues.WordWrap = ((bool)(resources.GetObject("textBoxNumClues.WordWrap")));
		// 
		// label5
		// 
		this.label5.AccessibleDescription = ((string)(resources.GetObject("label5.AccessibleDescription")));
		this.label5.AccessibleName = ((string)(resources.GetObject("label5.AccessibleName")));
		this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
		this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
		this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
		this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
		this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
		this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
		this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
		this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
		this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
		this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
		this.label5.Name = "label5";
		this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
		this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
		this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
		this.label5.Text = resources.GetString("label5.Text");
		this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
		this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
		// 
		// textBoxRows
		// 
		this.textBoxRows.AccessibleDescription = ((string)(resources.GetObject("textBoxRows.AccessibleDescription")));
		this.textBoxRows.AccessibleName = ((string)(resources.GetObject("textBoxRows.AccessibleName")));
		this.textBoxRows.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxRows.Anchor")));
		this.textBoxRows.AutoSize = ((bool)(resources.GetObject("textBoxRows.AutoSize")));
		this.textBoxRows.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxRows.BackgroundImage")));
		this.textBoxRows.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxRows.Dock")));
		this.textBoxRows.Enabled = ((bool)(resources.GetObject("textBoxRows.Enabled")));
		this.textBoxRows.Font = ((System.Drawing.Font)(resources.GetObject("textBoxRows.Font")));
		this.textBoxRows.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxRows.ImeMode")));
		this.textBoxRows.Location = ((System.Drawing.Point)(resources.GetObject("textBoxRows.Location")));
		this.textBoxRows.MaxLength = ((int)(resources.GetObject("textBoxRows.MaxLength")));
		this.textBoxRows.Multiline = ((bool)(resources.GetObject("textBoxRows.Multiline")));
		this.textBoxRows.Name = "textBoxRows";
		this.textBoxRows.PasswordChar = ((char)(resources.GetObject("textBoxRows.PasswordChar")));
		this.textBoxRows.ReadOnly = true;
		this.textBoxRows.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxRows.RightToLeft")));
		this.textBoxRows.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxRows.ScrollBars")));
		this.textBoxRows.Size = ((System.Drawing.Size)(resources.GetObject("textBoxRows.Size")));
		this.textBoxRows.TabIndex = ((int)(resources.GetObject("textBoxRows.TabIndex")));
		this.textBoxRows.TabStop = false;
		this.textBoxRows.Text = resources.GetString("textBoxRows.Text");
		this.textBoxRows.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxRows.TextAlign")));
		this.textBoxRows.Visible = ((bool)(resources.GetObject("textBoxRows.Visible")));
		this.textBoxRows.WordWrap = ((bool)(resources.GetObject("textBoxRows.WordWrap")));
		// 
		// label4
		// 
		this.label4.AccessibleDescription = ((string)(resources.GetObject("label4.AccessibleDescription")));
		this.label4.AccessibleName = ((string)(resources.GetObject("label4.AccessibleName")));
		this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
		this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
		this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
		this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
		this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
		this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
		this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
		this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
		this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
		this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
		this.label4.Name = "label4";
		this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
		this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
		this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
		this.label4.Text = resources.GetString("label4.Text");
		this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
		this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
		// 
		// pictureBox2
		// 
		this.pictureBox2.AccessibleDescription = ((string)(resources.GetObject("pictureBox2.AccessibleDescription")));
		this.pictureBox2.AccessibleName = ((string)(resources.GetObject("pictureBox2.AccessibleName")));
		this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox2.Anchor")));
		this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
		this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
		this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;        
		this.pictureBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox2.Dock")));
		this.pictureBox2.Enabled = ((bool)(resources.GetObject("pictureBox2.Enabled")));
		this.pictureBox2.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox2.Font")));
		this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
		this.pictureBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox2.ImeMode")));
		this.pictureBox2.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox2.Location")));
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox2.RightToLeft")));
		this.pictureBox2.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox2.Size")));
		this.pictureBox2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox2.SizeMode")));
		this.pictureBox2.TabIndex = ((int)(resources.GetObject("pictureBox2.TabIndex")));
		this.pictureBox2.TabStop = false;
		this.pictureBox2.Text = resources.GetString("pictureBox2.Text");
		this.pictureBox2.Visible = ((bool)(resources.GetObject("pictureBox2.Visible")));
		// 
		// tabPageTitle
		// 
		this.tabPageTitle.AccessibleDescription = ((string)(resources.GetObject("tabPageTitle.AccessibleDescription")));
		this.tabPageTitle.AccessibleName = ((string)(resources.GetObject("tabPageTitle.AccessibleName")));
		this.tabPageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageTitle.Anchor")));
		this.tabPageTitle.AutoScroll = ((bool)(resources.GetObject("tabPageTitle.AutoScroll")));
		this.tabPageTitle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageTitle.AutoScrollMargin")));
		this.tabPageTitle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageTitle.AutoScrollMinSize")));
		this.tabPageTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageTitle.BackgroundImage")));
		this.tabPageTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tabPageTitle.Controls.Add(this.groupBox3);
		this.tabPageTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageTitle.Dock")));
		this.tabPageTitle.Enabled = ((bool)(resources.GetObject("tabPageTitle.Enabled")));
		this.tabPageTitle.Font = ((System.Drawing.Font)(resources.GetObject("tabPageTitle.Font")));
		this.tabPageTitle.ImageIndex = ((int)(resources.GetObject("tabPageTitle.ImageIndex")));
		this.tabPageTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageTitle.ImeMode")));
		this.tabPageTitle.Location = ((System.Drawing.Point)(resources.GetObject("tabPageTitle.Location")));
		this.tabPageTitle.Name = "tabPageTitle";
		this.tabPageTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageTitle.RightToLeft")));
		this.tabPageTitle.Size = ((System.Drawing.Size)(resources.GetObject("tabPageTitle.Size")));
		this.tabPageTitle.TabIndex = ((int)(resources.GetObject("tabPageTitle.TabIndex")));
		this.tabPageTitle.Text = resources.GetString("tabPageTitle.Text");
		this.tabPageTitle.ToolTipText = resources.GetString("tabPageTitle.ToolTipText");
		this.tabPageTitle.Visible = ((bool)(resources.GetObject("tabPageTitle.Visible")));
		// 
		// groupBox3
		// 
		this.groupBox3.AccessibleDescription = ((string)(resources.GetObject("groupBox3.AccessibleDescription")));
		this.groupBox3.AccessibleName = ((string)(resources.GetObject("groupBox3.AccessibleName")));
		this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
		this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
		this.groupBox3.Controls.Add(this.labelXwdNum);
		this.groupBox3.Controls.Add(this.label3);
		this.groupBox3.Controls.Add(this.textBoxAuthor);
		this.groupBox3.Controls.Add(this.label2);
		this.groupBox3.Controls.Add(this.textBoxDesc);
		this.groupBox3.Controls.Add(this.label1);
		this.groupBox3.Controls.Add(this.textBoxName);
		this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
		this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
		this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;        
		this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
		this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
		this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
		this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
		this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = resources.GetString("groupBox3.Text");
		this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
		// 
		// labelXwdNum
		// 
		this.labelXwdNum.AccessibleDescription = ((string)(resources.GetObject("labelXwdNum.AccessibleDescription")));
		this.labelXwdNum.AccessibleName = ((string)(resources.GetObject("labelXwdNum.AccessibleName")));
		this.labelXwdNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelXwdNum.Anchor")));
		this.labelXwdNum.AutoSize = ((bool)(resources.GetObject("labelXwdNum.AutoSize")));
		this.labelXwdNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelXwdNum.Dock")));
		this.labelXwdNum.Enabled = ((bool)(resources.GetObject("labelXwdNum.Enabled")));
		this.labelXwdNum.Font = ((System.Drawing.Font)(resources.GetObject("labelXwdNum.Font")));
		this.labelXwdNum.Image = ((System.Drawing.Image)(resources.GetObject("labelXwdNum.Image")));
		this.labelXwdNum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelXwdNum.ImageAlign")));
		this.labelXwdNum.ImageIndex = ((int)(resources.GetObject("labelXwdNum.ImageIndex")));
		this.labelXwdNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelXwdNum.ImeMode")));
		this.labelXwdNum.Location = ((System.Drawing.Point)(resources.GetObject("labelXwdNum.Location")));
		this.labelXwdNum.Name = "labelXwdNum";
		this.labelXwdNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelXwdNum.RightToLeft")));
		this.labelXwdNum.Size = ((System.Drawing.Size)(resources.GetObject("labelXwdNum.Size")));
		this.labelXwdNum.TabIndex = ((int)(resources.GetObject("labelXwdNum.TabIndex")));
		this.labelXwdNum.Text = resources.GetString("labelXwdNum.Text");
		this.labelXwdNum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelXwdNum.TextAlign")));
		this.labelXwdNum.Visible = ((bool)(resources.GetObject("labelXwdNum.Visible")));
		// 
		// label3
		// 
		this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
		this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
		this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
		this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
		this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
		this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
		this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
		this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
		this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
		this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
		this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
		this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
		this.label3.Name = "label3";
		this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
		this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
		this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
		this.label3.Text = resources.GetString("label3.Text");
		this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
		this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
		// 
		// textBoxAuthor
		// 
		this.textBoxAuthor.AccessibleDescription = ((string)(resources.GetObject("textBoxAuthor.AccessibleDescription")));
		this.textBoxAuthor.AccessibleName = ((string)(resources.GetObject("textBoxAuthor.AccessibleName")));
		this.textBoxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxAuthor.Anchor")));
		this.textBoxAuthor.AutoSize = ((bool)(resources.GetObject("textBoxAuthor.AutoSize")));
		this.textBoxAuthor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxAuthor.BackgroundImage")));
		this.textBoxAuthor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxAuthor.Dock")));
		this.textBoxAuthor.Enabled = ((bool)(resources.GetObject("textBoxAuthor.Enabled")));
		this.textBoxAuthor.Font = ((System.Drawing.Font)(resources.GetObject("textBoxAuthor.Font")));
		this.textBoxAuthor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxAuthor.ImeMode")));
		this.textBoxAuthor.Location = ((System.Drawing.Point)(resources.GetObject("textBoxAuthor.Location")));
		this.textBoxAuthor.MaxLength = ((int)(resources.GetObject("textBoxAuthor.MaxLength")));
		this.textBoxAuthor.Multiline = ((bool)(resources.GetObject("textBoxAuthor.Multiline")));
		this.textBoxAuthor.Name = "textBoxAuthor";
		this.textBoxAuthor.PasswordChar = ((char)(resources.GetObject("textBoxAuthor.PasswordChar")));
		this.textBoxAuthor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxAuthor.RightToLeft")));
		this.textBoxAuthor.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxAuthor.ScrollBars")));
		this.textBoxAuthor.Size = ((System.Drawing.Size)(resources.GetObject("textBoxAuthor.Size")));
		this.textBoxAuthor.TabIndex = ((int)(resources.GetObject("textBoxAuthor.TabIndex")));
		this.textBoxAuthor.Text = resources.GetString("textBoxAuthor.Text");
		this.textBoxAuthor.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxAuthor.TextAlign")));
		this.textBoxAuthor.Visible = ((bool)(resources.GetObject("textBoxAuthor.Visible")));
		this.textBoxAuthor.WordWrap = ((bool)(resources.GetObject("textBoxAuthor.WordWrap")));
		this.textBoxAuthor.Leave += new System.EventHandler(this.textBoxAuthor_Leave);
		// 
		// label2
		// 
		this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
		this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
		this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
		this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
		this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
		this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
		this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
		this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
		this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
		this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
		this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
		this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
		this.label2.Name = "label2";
		this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
		this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
		this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
		this.label2.Text = resources.GetString("label2.Text");
		this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
		this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
		// 
		// textBoxDesc
		// 
		this.textBoxDesc.AccessibleDescription = ((string)(resources.GetObject("textBoxDesc.AccessibleDescription")));
		this.textBoxDesc.AccessibleName = ((string)(resources.GetObject("textBoxDesc.AccessibleName")));
		this.textBoxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDesc.Anchor")));
		this.textBoxDesc.AutoSize = ((bool)(resources.GetObject("textBoxDesc.AutoSize")));
		this.textBoxDesc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDesc.BackgroundImage")));
		this.textBoxDesc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDesc.Dock")));
		this.textBoxDesc.Enabled = ((bool)(resources.GetObject("textBoxDesc.Enabled")));
		this.textBoxDesc.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDesc.Font")));
		this.textBoxDesc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDesc.ImeMode")));
		this.textBoxDesc.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDesc.Location")));
		this.textBoxDesc.MaxLength = ((int)(resources.GetObject("textBoxDesc.MaxLength")));
		this.textBoxDesc.Multiline = ((bool)(resources.GetObject("textBoxDesc.Multiline")));
		this.textBoxDesc.Name = "textBoxDesc";
		this.textBoxDesc.PasswordChar = ((char)(resources.GetObject("textBoxDesc.PasswordChar")));
		this.textBoxDesc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDesc.RightToLeft")));
		this.textBoxDesc.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxDesc.ScrollBars")));
		this.textBoxDesc.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDesc.Size")));
		this.textBoxDesc.TabIndex = ((int)(resources.GetObject("textBoxDesc.TabIndex")));
		this.textBoxDesc.Text = resources.GetString("textBoxDesc.Text");
		this.textBoxDesc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxDesc.TextAlign")));
		this.textBoxDesc.Visible = ((bool)(resources.GetObject("textBoxDesc.Visible")));
		this.textBoxDesc.WordWrap = ((bool)(resources.GetObject("textBoxDesc.WordWrap")));
		this.textBoxDesc.Leave += new System.EventHandler(this.textBoxDesc_Leave);
		// 
		// label1
		// 
		this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
		this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
		this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
		this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
		this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
		this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
		this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
		this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
		this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
		this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
		this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
		this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
		this.label1.Name = "label1";
		this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
		this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
		this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
		this.label1.Text = resources.GetString("label1.Text");
		this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
		this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
		// 
		// textBoxName
		// 
		this.textBoxName.AccessibleDescription = ((string)(resources.GetObject("textBoxName.AccessibleDescription")));
		this.textBoxName.AccessibleName = ((string)(resources.GetObject("textBoxName.AccessibleName")));
		this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxName.Anchor")));
		this.textBoxName.AutoSize = ((bool)(resources.GetObject("textBoxName.AutoSize")));
		this.textBoxName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxName.BackgroundImage")));
		this.textBoxName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxName.Dock")));
		this.textBoxName.Enabled = ((bool)(resources.GetObject("textBoxName.Enabled")));
		this.textBoxName.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Font")));
		this.textBoxName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxName.ImeMode")));
		this.textBoxName.Location = ((System.Drawing.Point)(resources.GetObject("textBoxName.Location")));
		this.textBoxName.MaxLength = ((int)(resources.GetObject("textBoxName.MaxLength")));
		this.textBoxName.Multiline = ((bool)(resources.GetObject("textBoxName.Multiline")));
		this.textBoxName.Name = "textBoxName";
		this.textBoxName.PasswordChar = ((char)(resources.GetObject("textBoxName.PasswordChar")));
		this.textBoxName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxName.RightToLeft")));
		this.textBoxName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxName.ScrollBars")));
		this.textBoxName.Size = ((System.Drawing.Size)(resources.GetObject("textBoxName.Size")));
		this.textBoxName.TabIndex = ((int)(resources.GetObject("textBoxName.TabIndex")));
		this.textBoxName.Text = resources.GetString("textBoxName.Text");
		this.textBoxName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxName.TextAlign")));
		this.textBoxName.Visible = ((bool)(resources.GetObject("textBoxName.Visible")));
		this.textBoxName.WordWrap = ((bool)(resources.GetObject("textBoxName.WordWrap")));
		this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
		// 
		// tabPageClues
		// 
		this.tabPageClues.AccessibleDescription = ((string)(resources.GetObject("tabPageClues.AccessibleDescription")));
		this.tabPageClues.AccessibleName = ((string)(resources.GetObject("tabPageClues.AccessibleName")));
		this.tabPageClues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageClues.Anchor")));
		this.tabPageClues.AutoScroll = ((bool)(resources.GetObject("tabPageClues.AutoScroll")));
		this.tabPageClues.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageClues.AutoScrollMargin")));
		this.tabPageClues.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageClues.AutoScrollMinSize")));
		this.tabPageClues.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageClues.BackgroundImage")));
		this.tabPageClues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tabPageClues.Controls.Add(this.groupBox1);
		this.tabPageClues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageClues.Dock")));
		this.tabPageClues.Enabled = ((bool)(resources.GetObject("tabPageClues.Enabled")));
		this.tabPageClues.Font = ((System.Drawing.Font)(resources.GetObject("tabPageClues.Font")));
		this.tabPageClues.ImageIndex = ((int)(resources.GetObject("tabPageClues.ImageIndex")));
		this.tabPageClues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageClues.ImeMode")));
		this.tabPageClues.Location = ((System.Drawing.Point)(resources.GetObject("tabPageClues.Location")));
		this.tabPageClues.Name = "tabPageClues";
		this.tabPageClues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageClues.RightToLeft")));
		this.tabPageClues.Size = ((System.Drawing.Size)(resources.GetObject("tabPageClues.Size")));
		this.tabPageClues.TabIndex = ((int)(resources.GetObject("tabPageClues.TabIndex")));
		this.tabPageClues.Text = resources.GetString("tabPageClues.Text");
		this.tabPageClues.ToolTipText = resources.GetString("tabPageClues.ToolTipText");
		this.tabPageClues.Visible = ((bool)(resources.GetObject("tabPageClues.Visible")));
		// 
		// groupBox1
		// 
		this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
		this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
		this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
		this.groupBox1.Controls.Add(this.textBoxDownLetters);
		this.groupBox1.Controls.Add(this.textBoxAcrossLetters);
		this.groupBox1.Controls.Add(this.label10);
		this.groupBox1.Controls.Add(this.textBoxDownClue);
		this.groupBox1.Controls.Add(this.label9);
		this.groupBox1.Controls.Add(this.textBoxDownWord);
		this.groupBox1.Controls.Add(this.spinClueNum);
		this.groupBox1.Controls.Add(this.textBoxAcrossClue);
		this.groupBox1.Controls.Add(this.label8);
		this.groupBox1.Controls.Add(this.label7);
		this.groupBox1.Controls.Add(this.textBoxAcrossWord);
		this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
		this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
		this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;        
		this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
		this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
		this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
		this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
		this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = resources.GetString("groupBox1.Text");
		this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
		// 
		// textBoxDownLetters
		// 
		this.textBoxDownLetters.AccessibleDescription = ((string)(resources.GetObject("textBoxDownLetters.AccessibleDescription")));
		this.textBoxDownLetters.AccessibleName = ((string)(resources.GetObject("textBoxDownLetters.AccessibleName")));
		this.textBoxDownLetters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDownLetters.Anchor")));
		this.textBoxDownLetters.AutoSize = ((bool)(resources.GetObject("textBoxDownLetters.AutoSize")));
		this.textBoxDownLetters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDownLetters.BackgroundImage")));
		this.textBoxDownLetters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDownLetters.Dock")));
		this.textBoxDownLetters.Enabled = ((bool)(resources.GetObject("textBoxDownLetters.Enabled")));
		this.textBoxDownLetters.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDownLetters.Font")));
		this.textBoxDownLetters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDownLetters.ImeMode")));
		this.textBoxDownLetters.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDownLetters.Location")));
		this.textBoxDownLetters.MaxLength = ((int)(resources.GetObject("textBoxDownLetters.MaxLength")));
		this.textBoxDownLetters.Multiline = ((bool)(resources.GetObject("textBoxDownLetters.Multiline")));
		this.textBoxDownLetters.Name = "textBoxDownLetters";
		this.textBoxDownLetters.PasswordChar = ((char)(resources.GetObject("textBoxDownLetters.PasswordChar")));
		this.textBoxDownLetters.ReadOnly = true;
		this.textBoxDownLetters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDownLetters.RightToLeft")));
		this.textBoxDownLetters.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxDownLetters.ScrollBars")));
		this.textBoxDownLetters.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDownLetters.Size")));
		this.textBoxDownLetters.TabIndex = ((int)(resources.GetObject("textBoxDownLetters.TabIndex")));
		this.textBoxDownLetters.Text = resources.GetString("textBoxDownLetters.Text");
		this.textBoxDownLetters.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxDownLetters.TextAlign")));
		this.textBoxDownLetters.Visible = ((bool)(resources.GetObject("textBoxDownLetters.Visible")));
		this.textBoxDownLetters.WordWrap = ((bool)(resources.GetObject("textBoxDownLetters.WordWrap")));
		// 
		// textBoxAcrossLetters
		// 
		this.textBoxAcrossLetters.AccessibleDescription = ((string)(resources.GetObject("textBoxAcrossLetters.AccessibleDescription")));
		this.textBoxAcrossLetters.AccessibleName = ((string)(resources.GetObject("textBoxAcrossLetters.AccessibleName")));
		this.textBoxAcrossLetters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxAcrossLetters.Anchor")));
		this.textBoxAcrossLetters.AutoSize = ((bool)(resources.GetObject("textBoxAcrossLetters.AutoSize")));
		this.textBoxAcrossLetters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxAcrossLetters.BackgroundImage")));
		this.textBoxAcrossLetters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxAcrossLetters.Dock")));
		this.textBoxAcrossLetters.Enabled = ((bool)(resources.GetObject("textBoxAcrossLetters.Enabled")));
		this.textBoxAcrossLetters.Font = ((System.Drawing.Font)(resources.GetObject("textBoxAcrossLetters.Font")));
		this.textBoxAcrossLetters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxAcrossLetters.ImeMode")));
		this.textBoxAcrossLetters.Location = ((System.Drawing.Point)(resources.GetObject("textBoxAcrossLetters.Location")));
		this.textBoxAcrossLetters.MaxLength = ((int)(resources.GetObject("textBoxAcrossLetters.MaxLength")));
		this.textBoxAcrossLetters.Multiline = ((bool)(resources.GetObject("textBoxAcrossLetters.Multiline")));
		this.textBoxAcrossLetters.Name = "textBoxAcrossLetters";
		this.textBoxAcrossLetters.PasswordChar = ((char)(resources.GetObject("textBoxAcrossLetters.PasswordChar")));
		this.textBoxAcrossLetters.ReadOnly = true;
		this.textBoxAcrossLetters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxAcrossLetters.RightToLeft")));
		this.textBoxAcrossLetters.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxAcrossLetters.ScrollBars")));
		this.textBoxAcrossLetters.Size = ((System.Drawing.Size)(resources.GetObject("textBoxAcrossLetters.Size")));
		this.textBoxAcrossLetters.TabIndex = ((int)(resources.GetObject("textBoxAcrossLetters.TabIndex")));
		this.textBoxAcrossLetters.Text = resources.GetString("textBoxAcrossLetters.Text");
		this.textBoxAcrossLetters.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxAcrossLetters.TextAlign")));
		this.textBoxAcrossLetters.Visible = ((bool)(resources.GetObject("textBoxAcrossLetters.Visible")));
		this.textBoxAcrossLetters.WordWrap = ((bool)(resources.GetObject("textBoxAcrossLetters.WordWrap")));
		// 
		// label10
		// 
		this.label10.AccessibleDescription = ((string)(resources.GetObject("label10.AccessibleDescription")));
		this.label10.AccessibleName = ((string)(resources.GetObject("label10.AccessibleName")));
		this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label10.Anchor")));
		this.label10.AutoSize = ((bool)(resources.GetObject("label10.AutoSize")));
		this.label10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label10.Dock")));
		this.label10.Enabled = ((bool)(resources.GetObject("label10.Enabled")));
		this.label10.Font = ((System.Drawing.Font)(resources.GetObject("label10.Font")));
		this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
		this.label10.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.ImageAlign")));
		this.label10.ImageIndex = ((int)(resources.GetObject("label10.ImageIndex")));
		this.label10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label10.ImeMode")));
		this.label10.Location = ((System.Drawing.Point)(resources.GetObject("label10.Location")));
		this.label10.Name = "label10";
		this.label10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label10.RightToLeft")));
		this.label10.Size = ((System.Drawing.Size)(resources.GetObject("label10.Size")));
		this.label10.TabIndex = ((int)(resources.GetObject("label10.TabIndex")));
		this.label10.Text = resources.GetString("label10.Text");
		this.label10.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.TextAlign")));
		this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
		// 
		// textBoxDownClue
		// 
		this.textBoxDownClue.AccessibleDescription = ((string)(resources.GetObject("textBoxDownClue.AccessibleDescription")));
		this.textBoxDownClue.AccessibleName = ((string)(resources.GetObject("textBoxDownClue.AccessibleName")));
		this.textBoxDownClue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDownClue.Anchor")));
		this.textBoxDownClue.AutoSize = ((bool)(resources.GetObject("textBoxDownClue.AutoSize")));
		this.textBoxDownClue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDownClue.BackgroundImage")));
		this.textBoxDownClue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDownClue.Dock")));
		this.textBoxDownClue.Enabled = ((bool)(resources.GetObject("textBoxDownClue.Enabled")));
		this.textBoxDownClue.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDownClue.Font")));
		this.textBoxDownClue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDownClue.ImeMode")));
		this.textBoxDownClue.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDownClue.Location")));
		this.textBoxDownClue.MaxLength = ((int)(resources.GetObject("textBoxDownClue.MaxLength")));
		this.textBoxDownClue.Multiline = ((bool)(resources.GetObject("textBoxDownClue.Multiline")));
		this.textBoxDownClue.Name = "textBoxDownClue";
		this.textBoxDownClue.PasswordChar = ((char)(resources.GetObject("textBoxDownClue.PasswordChar")));
		this.textBoxDownClue.ReadOnly = true;
		this.textBoxDownClue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDownClue.RightToLeft")));
		this.textBoxDownClue.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxDownClue.ScrollBars")));
		this.textBoxDownClue.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDownClue.Size")));
		this.textBoxDownClue.TabIndex = ((int)(resources.GetObject("textBoxDownClue.TabIndex")));
		this.textBoxDownClue.Text = resources.GetString("textBoxDownClue.Text");
		this.textBoxDownClue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxDownClue.TextAlign")));
		this.textBoxDownClue.Visible = ((bool)(resources.GetObject("textBoxDownClue.Visible")));
		this.textBoxDownClue.WordWrap = ((bool)(resources.GetObject("textBoxDownClue.WordWrap")));
		this.textBoxDownClue.TextChanged += new System.EventHandler(this.textBoxDownClue_TextChanged);
		this.textBoxDownClue.Leave += new System.EventHandler(this.textBoxDownClue_Leave);
		this.textBoxDownClue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxDownClue_KeyUp);
		this.textBoxDownClue.Enter += new System.EventHandler(this.textBoxDownClue_Enter);
		// 
		// label9
		// 
		this.label9.AccessibleDescription = ((string)(resources.GetObject("label9.AccessibleDescription")));
		this.label9.AccessibleName = ((string)(resources.GetObject("label9.AccessibleName")));
		this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
		this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
		this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
		this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
		this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
		this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
		this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
		this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
		this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
		this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
		this.label9.Name = "label9";
		this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
		this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
		this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
		this.label9.Text = resources.GetString("label9.Text");
		this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
		this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
		// 
		// textBoxDownWord
		// 
		this.textBoxDownWord.AccessibleDescription = ((string)(resources.GetObject("textBoxDownWord.AccessibleDescription")));
		this.textBoxDownWord.AccessibleName = ((string)(resources.GetObject("textBoxDownWord.AccessibleName")));
		this.textBoxDownWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxDownWord.Anchor")));
		this.textBoxDownWord.AutoSize = ((bool)(resources.GetObject("textBoxDownWord.AutoSize")));
		this.textBoxDownWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxDownWord.BackgroundImage")));
		this.textBoxDownWord.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.textBoxDownWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxDownWord.Dock")));
		this.textBoxDownWord.Enabled = ((bool)(resources.GetObject("textBoxDownWord.Enabled")));
		this.textBoxDownWord.Font = ((System.Drawing.Font)(resources.GetObject("textBoxDownWord.Font")));
		this.textBoxDownWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxDownWord.ImeMode")));
		this.textBoxDownWord.Location = ((System.Drawing.Point)(resources.GetObject("textBoxDownWord.Location")));
		this.textBoxDownWord.MaxLength = ((int)(resources.GetObject("textBoxDownWord.MaxLength")));
		this.textBoxDownWord.Multiline = ((bool)(resources.GetObject("textBoxDownWord.Multiline")));
		this.textBoxDownWord.Name = "textBoxDownWord";
		this.textBoxDownWord.PasswordChar = ((char)(resources.GetObject("textBoxDownWord.PasswordChar")));
		this.textBoxDownWord.ReadOnly = true;
		this.textBoxDownWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxDownWord.RightToLeft")));
		this.textBoxDownWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxDownWord.ScrollBars")));
		this.textBoxDownWord.Size = ((System.Drawing.Size)(resources.GetObject("textBoxDownWord.Size")));
		this.textBoxDownWord.TabIndex = ((int)(resources.GetObject("textBoxDownWord.TabIndex")));
		this.textBoxDownWord.Text = resources.GetString("textBoxDownWord.Text");
		this.textBoxDownWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxDownWord.TextAlign")));
		this.textBoxDownWord.Visible = ((bool)(resources.GetObject("textBoxDownWord.Visible")));
		this.textBoxDownWord.WordWrap = ((bool)(resources.GetObject("textBoxDownWord.WordWrap")));
		// 
		// spinClueNum
		// 
		this.spinClueNum.AccessibleDescription = ((string)(resources.GetObject("spinClueNum.AccessibleDescription")));
		this.spinClueNum.AccessibleName = ((string)(resources.GetObject("spinClueNum.AccessibleName")));
		this.spinClueNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinClueNum.Anchor")));
		this.spinClueNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinClueNum.Dock")));
		this.spinClueNum.Enabled = ((bool)(resources.GetObject("spinClueNum.Enabled")));
		this.spinClueNum.Font = ((System.Drawing.Font)(resources.GetObject("spinClueNum.Font")));
		this.spinClueNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinClueNum.ImeMode")));
		this.spinClueNum.Location = ((System.Drawing.Point)(resources.GetObject("spinClueNum.Location")));
		this.spinClueNum.Maximum = new decimal(new int[] {
															 300,
															 0,
															 0,
															 0});
		this.spinClueNum.Name = "spinClueNum";
		this.spinClueNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinClueNum.RightToLeft")));
		this.spinClueNum.Size = ((System.Drawing.Size)(resources.GetObject("spinClueNum.Size")));
		this.spinClueNum.TabIndex = ((int)(resources.GetObject("spinClueNum.TabIndex")));
		this.spinClueNum.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinClueNum.TextAlign")));
		this.spinClueNum.ThousandsSeparator = ((bool)(resources.GetObject("spinClueNum.ThousandsSeparator")));
		this.spinClueNum.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinClueNum.UpDownAlign")));
		this.spinClueNum.Value = new decimal(new int[] {
														   1,
														   0,
														   0,
														   0});
		this.spinClueNum.Visible = ((bool)(resources.GetObject("spinClueNum.Visible")));
		this.spinClueNum.ValueChanged += new System.EventHandler(this.spinClueNum_ValueChanged);
		// 
		// textBoxAcrossClue
		// 
		this.textBoxAcrossClue.AccessibleDescription = ((string)(resources.GetObject("textBoxAcrossClue.AccessibleDescription")));
		this.textBoxAcrossClue.AccessibleName = ((string)(resources.GetObject("textBoxAcrossClue.AccessibleName")));
		this.textBoxAcrossClue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxAcrossClue.Anchor")));
		this.textBoxAcrossClue.AutoSize = ((bool)(resources.GetObject("textBoxAcrossClue.AutoSize")));
		this.textBoxAcrossClue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxAcrossClue.BackgroundImage")));
		this.textBoxAcrossClue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxAcrossClue.Dock")));
		this.textBoxAcrossClue.Enabled = ((bool)(resources.GetObject("textBoxAcrossClue.Enabled")));
		this.textBoxAcrossClue.Font = ((System.Drawing.Font)(resources.GetObject("textBoxAcrossClue.Font")));
		this.textBoxAcrossClue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxAcrossClue.ImeMode")));
		this.textBoxAcrossClue.Location = ((System.Drawing.Point)(resources.GetObject("textBoxAcrossClue.Location")));
		this.textBoxAcrossClue.MaxLength = ((int)(resources.GetObject("textBoxAcrossClue.MaxLength")));
		this.textBoxAcrossClue.Multiline = ((bool)(resources.GetObject("textBoxAcrossClue.Multiline")));
		this.textBoxAcrossClue.Name = "textBoxAcrossClue";
		this.textBoxAcrossClue.PasswordChar = ((char)(resources.GetObject("textBoxAcrossClue.PasswordChar")));
		this.textBoxAcrossClue.ReadOnly = true;
		this.textBoxAcrossClue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxAcrossClue.RightToLeft")));
		this.textBoxAcrossClue.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxAcrossClue.ScrollBars")));
		this.textBoxAcrossClue.Size = ((System.Drawing.Size)(resources.GetObject("textBoxAcrossClue.Size")));
		this.textBoxAcrossClue.TabIndex = ((int)(resources.GetObject("textBoxAcrossClue.TabIndex")));
		this.textBoxAcrossClue.Text = resources.GetString("textBoxAcrossClue.Text");
		this.textBoxAcrossClue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxAcrossClue.TextAlign")));
		this.textBoxAcrossClue.Visible = ((bool)(resources.GetObject("textBoxAcrossClue.Visible")));
		this.textBoxAcrossClue.WordWrap = ((bool)(resources.GetObject("textBoxAcrossClue.WordWrap")));
		this.textBoxAcrossClue.TextChanged += new System.EventHandler(this.textBoxAcrossClue_TextChanged);
		this.textBoxAcrossClue.Leave += new System.EventHandler(this.textBoxAcrossClue_Leave);
		this.textBoxAcrossClue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxAcrossClue_KeyUp);
		this.textBoxAcrossClue.Enter += new System.EventHandler(this.textBoxAcrossClue_Enter);
		// 
		// label8
		// 
		this.label8.AccessibleDescription = ((string)(resources.GetObject("label8.AccessibleDescription")));
		this.label8.AccessibleName = ((string)(resources.GetObject("label8.AccessibleName")));
		this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
		this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
		this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
		this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
		this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
		this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
		this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
		this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
		this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
		this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
		this.label8.Name = "label8";
		this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
		this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
		this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
		this.label8.Text = resources.GetString("label8.Text");
		this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
		this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
		// 
		// label7
		// 
		this.label7.AccessibleDescription = ((string)(resources.GetObject("label7.AccessibleDescription")));
		this.label7.AccessibleName = ((string)(resources.GetObject("label7.AccessibleName")));
		this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
		this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
		this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
		this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
		this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
		this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
		this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
		this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
		this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
		this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
		this.label7.Name = "label7";
		this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
		this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
		this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
		this.label7.Text = resources.GetString("label7.Text");
		this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
		this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
		// 
		// textBoxAcrossWord
		// 
		this.textBoxAcrossWord.AccessibleDescription = ((string)(resources.GetObject("textBoxAcrossWord.AccessibleDescription")));
		this.textBoxAcrossWord.AccessibleName = ((string)(resources.GetObject("textBoxAcrossWord.AccessibleName")));
		this.textBoxAcrossWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxAcrossWord.Anchor")));
		this.textBoxAcrossWord.AutoSize = ((bool)(resources.GetObject("textBoxAcrossWord.AutoSize")));
		this.textBoxAcrossWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxAcrossWord.BackgroundImage")));
		this.textBoxAcrossWord.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.textBoxAcrossWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxAcrossWord.Dock")));
		this.textBoxAcrossWord.Enabled = ((bool)(resources.GetObject("textBoxAcrossWord.Enabled")));
		this.textBoxAcrossWord.Font = ((System.Drawing.Font)(resources.GetObject("textBoxAcrossWord.Font")));
		this.textBoxAcrossWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxAcrossWord.ImeMode")));
		this.textBoxAcrossWord.Location = ((System.Drawing.Point)(resources.GetObject("textBoxAcrossWord.Location")));
		this.textBoxAcrossWord.MaxLength = ((int)(resources.GetObject("textBoxAcrossWord.MaxLength")));
		this.textBoxAcrossWord.Multiline = ((bool)(resources.GetObject("textBoxAcrossWord.Multiline")));
		this.textBoxAcrossWord.Name = "textBoxAcrossWord";
		this.textBoxAcrossWord.PasswordChar = ((char)(resources.GetObject("textBoxAcrossWord.PasswordChar")));
		this.textBoxAcrossWord.ReadOnly = true;
		this.textBoxAcrossWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxAcrossWord.RightToLeft")));
		this.textBoxAcrossWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxAcrossWord.ScrollBars")));
		this.textBoxAcrossWord.Size = ((System.Drawing.Size)(resources.GetObject("textBoxAcrossWord.Size")));
		this.textBoxAcrossWord.TabIndex = ((int)(resources.GetObject("textBoxAcrossWord.TabIndex")));
		this.textBoxAcrossWord.Text = resources.GetString("textBoxAcrossWord.Text");
		this.textBoxAcrossWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxAcrossWord.TextAlign")));
		this.textBoxAcrossWord.Visible = ((bool)(resources.GetObject("textBoxAcrossWord.Visible")));
		this.textBoxAcrossWord.WordWrap = ((bool)(resources.GetObject("textBoxAcrossWord.WordWrap")));
		// 
		// tabPageList
		// 
		this.tabPageList.AccessibleDescription = ((string)(resources.GetObject("tabPageList.AccessibleDescription")));
		this.tabPageList.AccessibleName = ((string)(resources.GetObject("tabPageList.AccessibleName")));
		this.tabPageList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageList.Anchor")));
		this.tabPageList.AutoScroll = ((bool)(resources.GetObject("tabPageList.AutoScroll")));
		this.tabPageList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageList.AutoScrollMargin")));
		this.tabPageList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageList.AutoScrollMinSize")));
		this.tabPageList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageList.BackgroundImage")));
		this.tabPageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tabPageList.Controls.Add(this.listBoxScanList);
		this.tabPageList.Controls.Add(this.List);
		this.tabPageList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageList.Dock")));
		this.tabPageList.Enabled = ((bool)(resources.GetObject("tabPageList.Enabled")));
		this.tabPageList.Font = ((System.Drawing.Font)(resources.GetObject("tabPageList.Font")));
		this.tabPageList.ImageIndex = ((int)(resources.GetObject("tabPageList.ImageIndex")));
		this.tabPageList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageList.ImeMode")));
		this.tabPageList.Location = ((System.Drawing.Point)(resources.GetObject("tabPageList.Location")));
		this.tabPageList.Name = "tabPageList";
		this.tabPageList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageList.RightToLeft")));
		this.tabPageList.Size = ((System.Drawing.Size)(resources.GetObject("tabPageList.Size")));
		this.tabPageList.TabIndex = ((int)(resources.GetObject("tabPageList.TabIndex")));
		this.tabPageList.Text = resources.GetString("tabPageList.Text");
		this.tabPageList.ToolTipText = resources.GetString("tabPageList.ToolTipText");
		this.tabPageList.Visible = ((bool)(resources.GetObject("tabPageList.Visible")));
		// 
		// listBoxScanList
		// 
		this.listBoxScanList.AccessibleDescription = ((string)(resources.GetObject("listBoxScanList.AccessibleDescription")));
		this.listBoxScanList.AccessibleName = ((string)(resources.GetObject("listBoxScanList.AccessibleName")));
		this.listBoxScanList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBoxScanList.Anchor")));
		this.listBoxScanList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBoxScanList.BackgroundImage")));
		this.listBoxScanList.ColumnWidth = ((int)(resources.GetObject("listBoxScanList.ColumnWidth")));
		this.listBoxScanList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBoxScanList.Dock")));
		this.listBoxScanList.Enabled = ((bool)(resources.GetObject("listBoxScanList.Enabled")));
		this.listBoxScanList.Font = ((System.Drawing.Font)(resources.GetObject("listBoxScanList.Font")));
		this.listBoxScanList.HorizontalExtent = ((int)(resources.GetObject("listBoxScanList.HorizontalExtent")));
		this.listBoxScanList.HorizontalScrollbar = ((bool)(resources.GetObject("listBoxScanList.HorizontalScrollbar")));
		this.listBoxScanList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBoxScanList.ImeMode")));
		this.listBoxScanList.IntegralHeight = ((bool)(resources.GetObject("listBoxScanList.IntegralHeight")));
		this.listBoxScanList.ItemHeight = ((int)(resources.GetObject("listBoxScanList.ItemHeight")));
		this.listBoxScanList.Location = ((System.Drawing.Point)(resources.GetObject("listBoxScanList.Location")));
		this.listBoxScanList.Name = "listBoxScanList";
		this.listBoxScanList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBoxScanList.RightToLeft")));
		this.listBoxScanList.ScrollAlwaysVisible = ((bool)(resources.GetObject("listBoxScanList.ScrollAlwaysVisible")));
		this.listBoxScanList.Size = ((System.Drawing.Size)(resources.GetObject("listBoxScanList.Size")));
		this.listBoxScanList.TabIndex = ((int)(resources.GetObject("listBoxScanList.TabIndex")));
		this.listBoxScanList.Visible = ((bool)(resources.GetObject("listBoxScanList.Visible")));
		this.listBoxScanList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listBoxScanList_KeyUp);
		this.listBoxScanList.SelectedIndexChanged += new System.EventHandler(this.listBoxScanList_SelectedIndexChanged);
		// 
		// List
		// 
		this.List.AccessibleDescription = ((string)(resources.GetObject("List.AccessibleDescription")));
		this.List.AccessibleName = ((string)(resources.GetObject("List.AccessibleName")));
		this.List.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("List.Anchor")));
		this.List.AutoSize = ((bool)(resources.GetObject("List.AutoSize")));
		this.List.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("List.BackgroundImage")));
		this.List.BulletIndent = ((int)(resources.GetObject("List.BulletIndent")));
		this.List.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("List.Dock")));
		this.List.Enabled = ((bool)(resources.GetObject("List.Enabled")));
		this.List.Font = ((System.Drawing.Font)(resources.GetObject("List.Font")));
		this.List.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("List.ImeMode")));
		this.List.Location = ((System.Drawing.Point)(resources.GetObject("List.Location")));
		this.List.MaxLength = ((int)(resources.GetObject("List.MaxLength")));
		this.List.Multiline = ((bool)(resources.GetObject("List.Multiline")));
		this.List.Name = "List";
		this.List.ReadOnly = true;
		this.List.RightMargin = ((int)(resources.GetObject("List.RightMargin")));
		this.List.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("List.RightToLeft")));
		this.List.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("List.ScrollBars")));
		this.List.Size = ((System.Drawing.Size)(resources.GetObject("List.Size")));
		this.List.TabIndex = ((int)(resources.GetObject("List.TabIndex")));
		this.List.Text = resources.GetString("List.Text");
		this.List.Visible = ((bool)(resources.GetObject("List.Visible")));
		this.List.WordWrap = ((bool)(resources.GetObject("List.WordWrap")));
		this.List.ZoomFactor = ((float)(resources.GetObject("List.ZoomFactor")));
		// 
		// tabPageNotes
		// 
		this.tabPageNotes.AccessibleDescription = ((string)(resources.GetObject("tabPageNotes.AccessibleDescription")));
		this.tabPageNotes.AccessibleName = ((string)(resources.GetObject("tabPageNotes.AccessibleName")));
		this.tabPageNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageNotes.Anchor")));
		this.tabPageNotes.AutoScroll = ((bool)(resources.GetObject("tabPageNotes.AutoScroll")));
		this.tabPageNotes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageNotes.AutoScrollMargin")));
		this.tabPageNotes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageNotes.AutoScrollMinSize")));
		this.tabPageNotes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageNotes.BackgroundImage")));
		this.tabPageNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.tabPageNotes.Controls.Add(this.notes);
		this.tabPageNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageNotes.Dock")));
		this.tabPageNotes.Enabled = ((bool)(resources.GetObject("tabPageNotes.Enabled")));
		this.tabPageNotes.Font = ((System.Drawing.Font)(resources.GetObject("tabPageNotes.Font")));
		this.tabPageNotes.ImageIndex = ((int)(resources.GetObject("tabPageNotes.ImageIndex")));
		this.tabPageNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageNotes.ImeMode")));
		this.tabPageNotes.Location = ((System.Drawing.Point)(resources.GetObject("tabPageNotes.Location")));
		this.tabPageNotes.Name = "tabPageNotes";
		this.tabPageNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageNotes.RightToLeft")));
		this.tabPageNotes.Size = ((System.Drawing.Size)(resources.GetObject("tabPageNotes.Size")));
		this.tabPageNotes.TabIndex = ((int)(resources.GetObject("tabPageNotes.TabIndex")));
		this.tabPageNotes.Text = resources.GetString("tabPageNotes.Text");
		this.tabPageNotes.ToolTipText = resources.GetString("tabPageNotes.ToolTipText");
		this.tabPageNotes.Visible = ((bool)(resources.GetObject("tabPageNotes.Visible")));
		// 
		// notes
		// 
		this.notes.AccessibleDescription = ((string)(resources.GetObject("notes.AccessibleDescription")));
		this.notes.AccessibleName = ((string)(resources.GetObject("notes.AccessibleName")));
		this.notes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("notes.Anchor")));
		this.notes.AutoSize = ((bool)(resources.GetObject("notes.AutoSize")));
		this.notes.AutoWordSelection = true;
		this.notes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("notes.BackgroundImage")));
		this.notes.BulletIndent = ((int)(resources.GetObject("notes.BulletIndent")));
		this.notes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("notes.Dock")));
		this.notes.Enabled = ((bool)(resources.GetObject("notes.Enabled")));
		this.notes.Font = ((System.Drawing.Font)(resources.GetObject("notes.Font")));
		this.notes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("notes.ImeMode")));
		this.notes.Location = ((System.Drawing.Point)(resources.GetObject("notes.Location")));
		this.notes.MaxLength = ((int)(resources.GetObject("notes.MaxLength")));
		this.notes.Multiline = ((bool)(resources.GetObject("notes.Multiline")));
		this.notes.Name = "notes";
		this.notes.RightMargin = ((int)(resources.GetObject("notes.RightMargin")));
		this.notes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("notes.RightToLeft")));
		this.notes.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("notes.ScrollBars")));
		this.notes.Size = ((System.Drawing.Size)(resources.GetObject("notes.Size")));
		this.notes.TabIndex = ((int)(resources.GetObject("notes.TabIndex")));
		this.notes.Text = resources.GetString("notes.Text");
		this.notes.Visible = ((bool)(resources.GetObject("notes.Visible")));
		this.notes.WordWrap = ((bool)(resources.GetObject("notes.WordWrap")));
		this.notes.ZoomFactor = ((float)(resources.GetObject("notes.ZoomFactor")));
		this.notes.Leave += new System.EventHandler(this.notes_Leave);
		// 
		// textBoxPuzzleNum
		// 
		this.textBoxPuzzleNum.AccessibleDescription = ((string)(resources.GetObject("textBoxPuzzleNum.AccessibleDescription")));
		this.textBoxPuzzleNum.AccessibleName = ((string)(resources.GetObject("textBoxPuzzleNum.AccessibleName")));
		this.textBoxPuzzleNum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPuzzleNum.Anchor")));
		this.textBoxPuzzleNum.AutoSize = ((bool)(resources.GetObject("textBoxPuzzleNum.AutoSize")));
		this.textBoxPuzzleNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPuzzleNum.BackgroundImage")));
		this.textBoxPuzzleNum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPuzzleNum.Dock")));
		this.textBoxPuzzleNum.Enabled = ((bool)(resources.GetObject("textBoxPuzzleNum.Enabled")));
		this.textBoxPuzzleNum.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPuzzleNum.Font")));
		this.textBoxPuzzleNum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPuzzleNum.ImeMode")));
		this.textBoxPuzzleNum.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPuzzleNum.Location")));
		this.textBoxPuzzleNum.MaxLength = ((int)(resources.GetObject("textBoxPuzzleNum.MaxLength")));
		this.textBoxPuzzleNum.Multiline = ((bool)(resources.GetObject("textBoxPuzzleNum.Multiline")));
		this.textBoxPuzzleNum.Name = "textBoxPuzzleNum";
		this.textBoxPuzzleNum.PasswordChar = ((char)(resources.GetObject("textBoxPuzzleNum.PasswordChar")));
		this.textBoxPuzzleNum.ReadOnly = true;
		this.textBoxPuzzleNum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPuzzleNum.RightToLeft")));
		this.textBoxPuzzleNum.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPuzzleNum.ScrollBars")));
		this.textBoxPuzzleNum.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPuzzleNum.Size")));
		this.textBoxPuzzleNum.TabIndex = ((int)(resources.GetObject("textBoxPuzzleNum.TabIndex")));
		this.textBoxPuzzleNum.TabStop = false;
		this.textBoxPuzzleNum.Text = resources.GetString("textBoxPuzzleNum.Text");
		this.textBoxPuzzleNum.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPuzzleNum.TextAlign")));
		this.textBoxPuzzleNum.Visible = ((bool)(resources.GetObject("textBoxPuzzleNum.Visible")));
		this.textBoxPuzzleNum.WordWrap = ((bool)(resources.GetObject("textBoxPuzzleNum.WordWrap")));
		// 
		// statusBar1
		// 
		this.statusBar1.AccessibleDescription = ((string)(resources.GetObject("statusBar1.AccessibleDescription")));
		this.statusBar1.AccessibleName = ((string)(resources.GetObject("statusBar1.AccessibleName")));
		this.statusBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar1.Anchor")));
		this.statusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar1.BackgroundImage")));
		this.statusBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar1.Dock")));
		this.statusBar1.Enabled = ((bool)(resources.GetObject("statusBar1.Enabled")));
		this.statusBar1.Font = ((System.Drawing.Font)(resources.GetObject("statusBar1.Font")));
		this.statusBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar1.ImeMode")));
		this.statusBar1.Location = ((System.Drawing.Point)(resources.GetObject("statusBar1.Location")));
		this.statusBar1.Name = "statusBar1";
		this.statusBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar1.RightToLeft")));
		this.statusBar1.Size = ((System.Drawing.Size)(resources.GetObject("statusBar1.Size")));
		this.statusBar1.SizingGrip = false;
		this.statusBar1.TabIndex = ((int)(resources.GetObject("statusBar1.TabIndex")));
		this.statusBar1.Text = resources.GetString("statusBar1.Text");
		this.statusBar1.Visible = ((bool)(resources.GetObject("statusBar1.Visible")));
		// 
		// mainForm
		// 
		this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
		this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
		this.AutoScale = false;
		this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
		this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
		this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
		this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
		this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
		this.CausesValidation = false;
		this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
		this.ControlBox = false;
		this.Controls.Add(this.statusBar1);
		this.Controls.Add(this.tabControl1);
		this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
		this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
		this.KeyPreview = true;
		this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
		this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
		this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
		this.Name = "mainForm";
		this.Opacity = 0.1;
		this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
		this.ShowInTaskbar = false;
		this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
		this.Text = resources.GetString("$this.Text");
		this.TransparencyKey = System.Drawing.SystemColors.ControlDarkDark;
		this.Closing += new System.ComponentModel.CancelEventHandler(this.mainForm_Closing);
		this.Load += new System.EventHandler(this.mainForm_Load);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
		this.Activated += new System.EventHandler(this.mainForm_Activated);
		this.Leave += new System.EventHandler(this.mainForm_Leave);
		this.Enter += new System.EventHandler(this.mainForm_Enter);
		this.Deactivate += new System.EventHandler(this.mainForm_Deactivate);
		this.tabControl1.ResumeLayout(false);
		this.tabPageSize.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.tabPageTitle.ResumeLayout(false);
		this.groupBox3.ResumeLayout(false);
		this.tabPageClues.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.spinClueNum)).EndInit();
		this.tabPageList.ResumeLayout(false);
		this.tabPageNotes.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// This also fires on changes made in code, such as Ctrl+Page navigation or a lowered Maximum
	/// clamping the value, so the shown clue and its highlight follow every change.
	/// </summary>
	private void spinClueNum_ValueChanged(object sender, System.EventArgs e)
	{
		showClue();
	}

	/// <summary>
	/// Replaces each space with '*' so that blank positions stay visible and keep the word's
	/// length; for example, "C T" becomes "C*T". Null and empty strings come back unchanged.
	/// </summary>
	private string maskSpaces(string s)
	{
		int i;
		string ss="";

		if (s=="" || s==null) return s;

		for (i=0; i<s.Length; i++)
		{
			if (s[i]==' ') ss=ss+'*'; else ss=ss+s[i];
		}

		return ss;
	}

	/// <summary>
	/// Shows clue number n from the spinner. The across and down boxes are first disabled, and a
	/// value of 0 clears the word boxes and stops. Otherwise the grid is scanned row by row for the
	/// first cell whose ClueNum is n. That cell's word is highlighted in one of four views, picked
	/// by solveMode and by crossword versus word code. The words, their lengths, the clues and the
	/// current cell are then filled in. If no cell matches, both boxes stay disabled and currentCol
	/// and currentRow keep their old values.
	/// </summary>
	private void showClue()
	{
		int n,j,k;
		string temp;

		n=(int)spinClueNum.Value;

		textBoxAcrossLetters.Text="";
		textBoxDownLetters.Text="";
		
		// Word-search puzzles have no numbered clues, so only the letter counts are cleared.
		if (currentMode==ModeXwSearch) 
		{
			return;
		}
		else
		{
			temp=theGrid[currentCol,currentRow,currentPuzzleNum].AcrossWord;
			textBoxAcrossClue.Enabled=false;
			theGrid[currentCol,currentRow,currentPuzzleNum].AcrossWord=temp;

			temp=theGrid[currentCol,currentRow,currentPuzzleNum].DownWord;
			textBoxDownClue.Enabled=false;
			theGrid[currentCol,currentRow,currentPuzzleNum].DownWord=temp;

			// Clears any highlight colour left on the clue boxes from an earlier clue.
			textBoxAcrossClue.BackColor=Color.Empty;
			textBoxDownClue.BackColor=Color.Empty;

			if (n==0)
			{
				textBoxAcrossWord.Text="";
				textBoxAcrossLetters.Text="";
				textBoxDownWord.Text="";
				textBoxDownLetters.Text="";
				
				return;
			}
		}

		// clues
		for (k=0; k<currentNumRows; k++)
			for (j=0; j<currentNumCols; j++)
			{
				// Rows form the outer loop, so the first cell found in reading order wins if a
				// number appears more than once.
				if (n==theGrid[j,k,currentPuzzleNum].ClueNum)
				{
					if (theGrid[j,k,currentPuzzleNum].IsAcross)
					{
						if (solveMode)
						{
							if (currentMode==ModeXWord)
							{
								mainWindow.xwSolve.unhighlightAll();
								mainWindow.xwSolve.highlightWord(j,k,Solve.Across);
								// In solve mode the clue boxes are enabled but read-only, so a
								// solver can read clues without editing them.
								textBoxAcrossClue.Enabled=true;
								textBoxAcrossClue.ReadOnly=true;

								// The down box is enabled only when the same cell also starts a
								// down word; otherwise it is emptied.
								if (theGrid[j,k,currentPuzzleNum].IsDown)
								{
									textBoxDownClue.Enabled=true;
									textBoxDownClue.Text=theGrid[j,k,currentPuzzleNum].DownClue;
									textBoxDownWord.Text=maskSpaces(theGrid[j,k,currentPuzzleNum].DownWord);
									textBoxDownClue.ReadOnly=true;
								}
								else
								{
									textBoxDownClue.Text="";
									textBoxDownClue.Enabled=false;
								}
							}
							else
							{
								mainWindow.xwCodeSolve.unhighlightAll();
								mainWindow.xwCodeSolve.highlightWord(j,k,CodeSolve.Across);
								textBoxAcrossClue.Enabled=true;
								textBoxAcrossClue.ReadOnly=true;

								if (theGrid[j,k,currentPuzzleNum].IsDown)
								{
									textBoxDownClue.Enabled=true;
									textBoxDownClue.Text=theGrid[j,k,currentPuzzleNum].DownClue;
									textBoxDownWord.Text=maskSpaces(theGrid[j,k,currentPuzzleNum].DownWord);
									textBoxDownClue.ReadOnly=true;
								}
								else
								{
									textBoxDownClue.Text="";
									textBoxDownClue.Enabled=false;
								}
							}

						}
						else
						{
							if (currentMode==ModeXWord)
							{
								mainWindow.xWord.unhighlightAll();
								mainWindow.xWord.highlightWord(j,k,Crossword.Across);
								textBoxAcrossClue.Enabled=true;
								textBoxAcrossClue.ReadOnly=false;

								if (theGrid[j,k,currentPuzzleNum].IsDown)
								{
									textBoxDownClue.Enabled=true;
									textBoxDownClue.Text=theGrid[j,k,currentPuzzleNum].DownClue;
									textBoxDownWord.Text=theGrid[j,k,currentPuzzleNum].DownWord;
									textBoxDownClue.ReadOnly=false;
								}
								else
								{
									textBoxDownClue.Text="";
									textBoxDownClue.Enabled=false;
								}
							}
							else
							{
								mainWindow.xwCode.unhighlightAll();
								mainWindow.xwCode.highlightWord(j,k,WordCode.Across);
								textBoxAcrossClue.Enabled=true;
								textBoxAcrossClue.ReadOnly=false;

								if (theGrid[j,k,currentPuzzleNum].IsDown)
								{
									textBoxDownClue.Enabled=true;
									textBoxDownClue.Text=theGrid[j,k,currentPuzzleNum].DownClue;
									textBoxDownWord.Text=theGrid[j,k,currentPuzzleNum].DownWord;
									textBoxDownClue.ReadOnly=false;
								}
								else
								{
									textBoxDownClue.Text="";
									textBoxDownClue.Enabled=false;
								}
							}
						}
					}
					else if (theGrid[j,k,currentPuzzleNum].IsDown)
					{
						if (solveMode) 
						{
							if (currentMode==ModeXWord)
							{
								mainWindow.xwSolve.unhighlightAll();
								mainWindow.xwSolve.highlightWord(j,k,Solve.Down);
								textBoxDownClue.Enabled=true;
								textBoxDownClue.ReadOnly=true;
							}
							else
							{
								mainWindow.xwCodeSolve.unhighlightAll();
								mainWindow.xwCodeSolve.highlightWord(j,k,CodeSolve.Down);
								textBoxDownClue.Enabled=true;
								textBoxDownClue.ReadOnly=true;
							}
						}
						else
						{
							if (currentMode==ModeXWord)
							{
								mainWindow.xWord.unhighlightAll();
								mainWindow.xWord.highlightWord(j,k,Crossword.Down);
								textBoxDownClue.Enabled=true;
								textBoxDownClue.ReadOnly=false;
							}
							else
							{
								mainWindow.xwCode.unhighlightAll();
								mainWindow.xwCode.highlightWord(j,k,WordCode.Down);
								textBoxDownClue.Enabled=true;
								textBoxDownClue.ReadOnly=false;
							}
						}
					}

					if (solveMode) 
					{
						textBoxAcrossWord.Text=maskSpaces(theGrid[j,k,currentPuzzleNum].AcrossWord);
					}
					else
					{
						textBoxAcrossWord.Text=theGrid[j,k,currentPuzzleNum].AcrossWord;
					}
					
					// The length is taken from the shown text, and masking keeps the length the
					// same, so "C*T" still shows "(3)".
					temp=textBoxAcrossWord.Text;

					if (temp!="")
						textBoxAcrossLetters.Text="("+temp.Length+")";					

					if (solveMode) 
					{
						textBoxDownWord.Text=maskSpaces(theGrid[j,k,currentPuzzleNum].DownWord);
					}
					else
					{
						textBoxDownWord.Text=theGrid[j,k,currentPuzzleNum].DownWord;
					}
					
					temp=textBoxDownWord.Text;

					if (temp!="")
						textBoxDownLetters.Text="("+temp.Length+")";
					
					// Assigning these texts raises the clue TextChanged handlers whenever the text
					// differs, so currentEntryType ends up set by whichever box changed last.
					textBoxAcrossClue.Text=theGrid[j,k,currentPuzzleNum].AcrossClue;
					textBoxDownClue.Text=theGrid[j,k,currentPuzzleNum].DownClue;

					textBoxAcrossClue.Refresh();
					textBoxDownClue.Refresh();

					// Recording the cell here is what lets the Enter, KeyUp and navigation
					// handlers act on the clue just shown.
					currentCol=j;
					currentRow=k;
					currentClueNum=n;
					return;
				}	
			}
	}
	
	/// <summary>
	/// Writes the editable boxes back into theGrid. Both clue texts go into every cell that carries
	/// the spinner's number, including an empty down clue when the down box was blanked. Nothing is
	/// written for clue 0. The title fields always go into cell [0,0] of the current puzzle.
	/// </summary>
	private void saveDetails()
	{
		int n;

		n=(int)spinClueNum.Value;

		if (n>0)
			for (int k=0; k<currentNumRows; k++)
				for (int j=0; j<currentNumCols; j++)
				{
					// showClue reads only the first matching cell, but this writes to all of them,
					// so duplicates stay consistent.
					if (n==theGrid[j,k,currentPuzzleNum].ClueNum)
					{
						theGrid[j,k,currentPuzzleNum].AcrossClue=textBoxAcrossClue.Text;
						theGrid[j,k,currentPuzzleNum].DownClue=textBoxDownClue.Text;
					}

				}

		// titles
		theGrid[0,0,currentPuzzleNum].PuzzleTitle=textBoxName.Text;
		theGrid[0,0,currentPuzzleNum].PuzzleDesc=textBoxDesc.Text;
		theGrid[0,0,currentPuzzleNum].PuzzleAuthor=textBoxAuthor.Text;

		textBoxAcrossLetters.Text="";
		textBoxDownLetters.Text="";
		// showDetails refills this box from XwdNotes, so the notes are kept there first.
		XwdNotes[currentPuzzleNum]=notes.Text;
		notes.Text="";

		this.Refresh();
	}
	
	/// <summary>
	/// Paired with mainForm_Deactivate, so the window reloads from the shared grid each time it
	/// regains focus and picks up edits made elsewhere.
	/// </summary>
	private void mainForm_Activated(object sender, System.EventArgs e)
	{
		showDetails();
	}

	private void textBoxAcrossClue_Leave(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Each title box is stored as soon as focus leaves it, without waiting for saveDetails.
	/// </summary>
	private void textBoxName_Leave(object sender, System.EventArgs e)
	{
		theGrid[0,0,currentPuzzleNum].PuzzleTitle=textBoxName.Text;
	}

	private void textBoxDesc_Leave(object sender, System.EventArgs e)
	{
		theGrid[0,0,currentPuzzleNum].PuzzleDesc=textBoxDesc.Text;
	}

	private void textBoxAuthor_Leave(object sender, System.EventArgs e)
	{
		theGrid[0,0,currentPuzzleNum].PuzzleAuthor=textBoxAuthor.Text;
	}

	private void mainForm_Leave(object sender, System.EventArgs e)
	{
		saveDetails();
	}

	private void textBoxDownClue_Leave(object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Refills every tab from theGrid for the current puzzle. Setting the spinner's Maximum below
	/// its current value clamps the value, which runs showClue again through ValueChanged. With
	/// zero clues, it stops after the titles and notes, leaving the list empty and the size boxes
	/// unchanged.
	/// </summary>
	private void showDetails()
	{
		String s=""; 
		String s1="";
		String s2="";
		String s3="";
		string eX;
		int k,j;

		// In word-search mode nothing is refreshed, and the spinner, list and title boxes keep
		// whatever they held.
		if (currentMode==ModeXwSearch) 
		{
			// don't display settings
			return;
		}
		
		spinClueNum.Maximum=currentNumClues;
		textBoxNumClues.Text=currentNumClues.ToString();
		
		textBoxAcrossClue.BackColor=Color.Empty;
		textBoxDownClue.BackColor=Color.Empty;

		showClue();

		List.Text="";
		List.Refresh();

		notes.Text=XwdNotes[currentPuzzleNum];
		notes.Refresh();

		// titles
		textBoxName.Text=theGrid[0,0,currentPuzzleNum].PuzzleTitle;
		textBoxDesc.Text=theGrid[0,0,currentPuzzleNum].PuzzleDesc;
		textBoxAuthor.Text=theGrid[0,0,currentPuzzleNum].PuzzleAuthor;

		if (currentNumClues==0) return;

		// Each numbered cell adds an across line and a down line, even when it starts only one
		// word. For clue 1 with across word CAT, clue "Pet" and no down word, the text is
		// "1\tAcross\tCAT\tPet\r\n\tDown\t\t \r\n\r\n".
		for (k=0; k<currentNumRows; k++)
		{
			for (j=0; j<currentNumCols; j++)
			{
				if (theGrid[j,k,currentPuzzleNum].ClueNum>0)
				{
					s=theGrid[j,k,currentPuzzleNum].ClueNum.ToString();
					
					s=s+"\tAcross"+"\t"+ theGrid[j,k,currentPuzzleNum].AcrossWord;
					s1="\t"+ theGrid[j,k,currentPuzzleNum].AcrossClue;
					s2="\r\n\tDown"+"\t"+ theGrid[j,k,currentPuzzleNum].DownWord;
					s3="\t"+ theGrid[j,k,currentPuzzleNum].DownClue+" \r\n\r\n";
					
					// List.Text is rebuilt by concatenation for each cell, so the cost grows with
					// the number of clues.
					List.Text=List.Text + s+ s1+ s2+s3;
				}

			}
		}

		k=currentPuzzleNum+1;
		
		// The window caption follows the current mode.
		if (currentMode==ModeXWord) this.Text="Crossword Details";

		if (currentMode==ModeXwCode) this.Text="Word Code Details";

		if (currentMode==ModeXwSearch) this.Text="Word Search Details";

		List.Refresh();

		// size	    
	    	    
		if (currentNumClues>0)
		{
			// The puzzle number is shown 1-based, so slot 0 appears as 1.
			k=currentPuzzleNum+1;
			eX=k.ToString();
			textBoxPuzzleNum.Text=eX;
			
			k=currentNumClues;
			eX=k.ToString();
			textBoxNumClues.Text=eX;

			k=currentNumCols;
			eX=k.ToString();
			textBoxCols.Text=eX;

			k=currentNumRows;
			eX=k.ToString();
			textBoxRows.Text=eX;
		}
	}

	private void mainForm_Enter(object sender, System.EventArgs e)
	{
		showDetails();
	}
	
	private void mainForm_Deactivate(object sender, System.EventArgs e)
	{
		saveDetails();
	}

	public static int getNextPuzzleNum()
	{
		return 0;
	}

	/// <summary>
	/// Records that the window closed and keeps its position for the next instance's constructor.
	/// </summary>
	private void mainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		mainFormClosed=true;
		
		mainLeft=Left;
		mainTop=Top;
	}

	/// <summary>
	/// Notes text is copied into XwdNotes here and when the details are saved. A Leave that comes
	/// after the window was deactivated finds the box already kept and cleared by saveDetails.
	/// </summary>
	private void notes_Leave(object sender, System.EventArgs e)
	{
		if (MdiParent.ActiveMdiChild == this)
			XwdNotes[currentPuzzleNum]=notes.Text;
	}

	/// <summary>
	/// Maps the selected tab's ToString text, which has the form "TabPage: {caption}", to a digit
	/// string; for example, the Notes tab gives "5". Both list captions count as tab 4, and any
	/// caption not listed falls back to "1".
	/// </summary>
	private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		#region currentPage
		string currentPageValue = tabControl1.SelectedTab.ToString();
		if (currentPageValue == "TabPage: {Size}")
		{
			tabPage = "1";
		}
		else if (currentPageValue == "TabPage: {Title}")
		{
			tabPage = "2";
		}
		else if (currentPageValue == "TabPage: {Clues}")
		{
			tabPage = "3";
		}
		else if (currentPageValue == "TabPage: {Word/Clue List}" ||
			     currentPageValue == "TabPage: {Word List}")
		{
			tabPage = "4";
		}
		else if (currentPageValue == "TabPage: {Notes}")
		{
			tabPage = "5";
		}
		else
		{
			tabPage = "1";
		}
		#endregion
	}

	/// <summary>
	/// Reopens the tab last recorded in tabPage; for example, "3" selects index 2. In word-search
	/// mode, index 3, the list tab, is selected regardless of the stored value.
	/// </summary>
	private void mainForm_Load(object sender, System.EventArgs e)
	{
		// Convert.ToInt32 throws if tabPage ever holds something other than digits; the handler
		// above writes only "1" to "5".
		int tab = System.Convert.ToInt32(tabPage);

		if (currentMode == ModeXwSearch)
		{
			tabControl1.SelectedIndex = 3;
		}
		else
		{
			tabControl1.SelectedIndex = tab - 1;
		}
	}

	/// <summary>
	/// Re-highlights the across word of the current cell in the view matching solveMode and mode,
	/// but only when that cell starts an across word.
	/// </summary>
	private void textBoxAcrossClue_Enter(object sender, System.EventArgs e)
	{
		if (solveMode) 
		{
			if (currentMode==ModeXWord)
			{
				if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross) 
				{
					mainWindow.xwSolve.unhighlightAll();
					mainWindow.xwSolve.highlightWord(currentCol,currentRow,Solve.Across);
				}
			}
			else
			{
				if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross) 
				{	 	  
					mainWindow.xwCodeSolve.unhighlightAll();
					mainWindow.xwCodeSolve.highlightWord(currentCol,currentRow,CodeSolve.Across);
				}
			}
		}
		else
		{
			if (currentMode==ModeXWord)
			{
				if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross) 
				{	 	  
					mainWindow.xWord.unhighlightAll();
					mainWindow.xWord.highlightWord(currentCol,currentRow,Crossword.Across);
				}
			}
			else
			{
				if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross) 
				{
					mainWindow.xwCode.unhighlightAll();
					mainWindow.xwCode.highlightWord(currentCol,currentRow,WordCode.Across);
				}
			}
		}
	}
	
	/// <summary>
	/// Re-highlights the down word of the current cell in the matching view, but only when that
	/// cell starts a down word.
	/// </summary>
	private void textBoxDownClue_Enter(object sender, System.EventArgs e)
	{
		if (solveMode) 
		{
			if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown)
			{
				if (currentMode==ModeXWord)
				{
					mainWindow.xwSolve.unhighlightAll();
					mainWindow.xwSolve.highlightWord(currentCol,currentRow,Solve.Down);
				}
				else
				{
					mainWindow.xwCodeSolve.unhighlightAll();
					mainWindow.xwCodeSolve.highlightWord(currentCol,currentRow,CodeSolve.Down);
				}
			}
		}
		else
		{
			if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown) 
			{
				if (currentMode==ModeXWord)
				{
					mainWindow.xWord.unhighlightAll();
					mainWindow.xWord.highlightWord(currentCol,currentRow,Crossword.Down);
				}
				else
				{
					mainWindow.xwCode.unhighlightAll();
					mainWindow.xwCode.highlightWord(currentCol,currentRow,WordCode.Down);
				}
			}
		}
	}

	/// <summary>
	/// The form sets KeyPreview, so these keys reach it while a child control has focus.
	/// </summary>
	private void mainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// With Ctrl, Page Up and Page Down step through the clues,
		// visiting the across and down entries of one number before changing the number.
		if (e.KeyCode==Keys.PageUp && e.Modifiers==Keys.Control)
		{
			// prev clue
			if (currentClueNum>=1)
			{
				if (currentEntryType)
				{
					// across
					if (currentClueNum>1)
					{
						// Each assignment below raises ValueChanged, so showClue runs at once and
						// moves currentCol and currentRow to the new clue's cell. The IsDown and
						// IsAcross checks that follow therefore test the new cell.
						spinClueNum.Value=(decimal)currentClueNum;
						if (spinClueNum.Value>0)
							spinClueNum.Value--;
						spinClueNum.Refresh();
					}
					// After moving back one number, the down entry becomes current if the new cell
					// has one; otherwise the across entry stays current.
					if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown)
					{
						currentEntryType=false;
					}
					
				}
				else
				{
					// down
					if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross)
					{
						currentEntryType=true;
					}
					else if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown && currentClueNum>1)
					{
						spinClueNum.Value=(decimal)currentClueNum;
						spinClueNum.Value--;
						spinClueNum.Refresh();
					}

				}
			}
			
		}
		else if (e.KeyCode==Keys.PageDown && e.Modifiers==Keys.Control)
		{
			// next clue
			if (currentClueNum<currentNumClues)
			{
				// From an across entry, Ctrl+PageDown first moves to the down entry of the same
				// number if there is one. For example, 4 across goes to 4 down, and the next press
				// goes to 5.
				if (currentEntryType)
				{
					// across
					if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown)
					{
						currentEntryType=false;
					}
					else
					{
						if (currentClueNum<currentNumClues)
						{
							spinClueNum.Value=(decimal)currentClueNum;
							if (spinClueNum.Value<spinClueNum.Maximum)
								spinClueNum.Value++;
							spinClueNum.Refresh();
						}
					}
				}
				else
				{
					// down
					if (currentClueNum<currentNumClues)
					{
						spinClueNum.Value=(decimal)currentClueNum;
						if (spinClueNum.Value<spinClueNum.Maximum)
							spinClueNum.Value++;
						spinClueNum.Refresh();
					}
					
					// After advancing, the across entry is preferred when the new cell starts one,
					// and the matching box is enabled.
					if (theGrid[currentCol,currentRow,currentPuzzleNum].IsAcross)
					{	
						currentEntryType=true;
						textBoxAcrossClue.Enabled=true;
					}
					else
						if (theGrid[currentCol,currentRow,currentPuzzleNum].IsDown)
					{	
						currentEntryType=false;
						textBoxDownClue.Enabled=true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Typing into or programmatically filling a clue box marks its direction as the current entry.
	/// </summary>
	private void textBoxAcrossClue_TextChanged(object sender, System.EventArgs e)
	{
		currentEntryType=true;
	}

	private void textBoxDownClue_TextChanged(object sender, System.EventArgs e)
	{
		currentEntryType=false;
	}
	
	/// <summary>
	/// KeyValue 45 is the Insert key; it replaces the whole box with the clipboard text. After any
	/// key release, the box text is stored as the across clue of the current cell.
	/// </summary>
	private void textBoxAcrossClue_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyValue==45)
		{
			IDataObject iData = Clipboard.GetDataObject();
			textBoxAcrossClue.Text=(string) iData.GetData(DataFormats.Text);
		}
		theGrid[currentCol,currentRow,currentPuzzleNum].AcrossClue=textBoxAcrossClue.Text;
	}
	
	/// <summary>
	/// This mirrors the across handler and stores the text as the down clue of the current cell.
	/// </summary>
	private void textBoxDownClue_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyValue==45)
		{
			IDataObject iData = Clipboard.GetDataObject();
			textBoxDownClue.Text=(string) iData.GetData(DataFormats.Text);
		}
		theGrid[currentCol,currentRow,currentPuzzleNum].DownClue=textBoxDownClue.Text;
	}

	/// <summary>
	/// An empty selection clears all highlighting. Otherwise the word is the text before " (",
	/// passed through the word-search window's trimNonAlpha before highlighting.
	/// </summary>
	private void listBoxScanList_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		int j;
		string selectedWord=(string)this.listBoxScanList.SelectedItem;	

		if (selectedWord=="" || selectedWord==null)
		{
			wordSearchWindow.unhighlightAll();
			return;
		}

		j=selectedWord.IndexOf("(");
		string searchWord=selectedWord.Substring(0,j-1);
		searchWord=wordSearchWindow.trimNonAlpha(searchWord,searchWord.Length);

		highlightWord(selectedWord,searchWord);
	}	

	/// <summary>
	/// Must be called before the scan list is used, since its handlers dereference
	/// wordSearchWindow.
	/// </summary>
	public void getWindowObject(WordSearch mWindow)
	{
		wordSearchWindow=mWindow;
	}

	/// <summary>
	/// Parses an entry of the form "WORD (r, c) DIR" with 1-based numbers of one or two digits. For
	/// "CAT (3, 12) SE", the two characters after "(" are "3,", cut to "3", so y is 2. The three
	/// characters after the comma are " 12", trimmed to "12", so x is 11. The two characters after
	/// the space following ")" are "SE", so z is 2. A zero or missing number gives a negative
	/// coordinate and returns without highlighting.
	/// </summary>
	private void highlightWord(string selectedWord, string searchWord)
	{
		int j;
		int x=0,y=0;
		int z=0;
		string s,t;
		
		int across=1;
		int across_se=2;
		int down=3;
		int down_sw=4;
		int across_w=5;  
		int down_nw=6;
		int down_n=7;
		int across_ne=8;

		// which direction
		// extract the x,y,direction coordinates out of the returned result
		
		if (selectedWord==null) return;

		j=selectedWord.IndexOf("(");
		s=selectedWord.Substring(0,j-1);
		t=selectedWord.Substring(j+1,2);

		// A comma in the second place means the first number has one digit.
		if (t[1]==',')
		{
			s="";
			s=s+t[0];
			t=s;
		}

		if (t!="") y=Convert.ToInt32(t);

		y=y-1;
		if (y<0) return;

		j=selectedWord.IndexOf(",");
		t=selectedWord.Substring(j+1,3);
		s=t.Trim();
		
		// For a one-digit second number the trimmed text is like "5)", so only the digit is kept.
		if (s.Length>1 && s[1]==')')
		{
			t="";
			t=t+s[0];
			s=t;
		}
		
		if (s!="") x=Convert.ToInt32(s);

		x=x-1;
		if (x<0) return;

		j=selectedWord.IndexOf(")");
		if (j==-1) return;
		
		j=selectedWord.IndexOf(" ",j);
		if (j==-1) return;
		
		s=selectedWord.Substring(j+1,2);

		// A one-letter direction is followed by a space in the two-character slice, which is cut
		// off here.
		if (s.Length>1 && s[1]==' ')
		{
			t="";
			t=t+s[0];
			s=t;
		}

		switch (s)
		{
			case "E":
				z=across;
				break;
			case "SE":
				z=across_se;
				break;
			case "S":
				z=down;
				break;
			case "SW":
				z=down_sw;
				break;
			case "W":
				z=across_w;
				break;
			case "NW":
				z=down_nw;
				break;
			case "N":
				z=down_n;
				break;
			case "NE":
				z=across_ne;
				break;
		}

		// The four directions E, SE, S and SW count as across and W, NW, N and NE as down. An
		// unrecognised direction leaves z at 0 and the entry type across.
		currentEntryType=true;
		if (z>down_sw) currentEntryType=false;
		
		wordSearchWindow.highlightWord(searchWord,x,y,z);
	}

	/// <summary>
	/// KeyValue 46 is Delete and 8 is Backspace. After a Yes answer, the word is erased in the
	/// word-search window first, while the item is still selected, and then removed from the list.
	/// No and Cancel change nothing.
	/// </summary>
	private void listBoxScanList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// delete word
		if (e.KeyValue==46 || e.KeyValue==8)
		{
			MsgText mt=new MsgText();		
			string message=mt.msg0003;
			string title=mt.msg0002;
			DialogResult result=MessageBox.Show(message,title,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);

			if (result==DialogResult.Yes) 
			{
				wordSearchWindow.eraseWord();
				string selectedWord=(string)this.listBoxScanList.SelectedItem;	
				
				listBoxScanList.Items.Remove(selectedWord);
			}
		}
	}
}
}
