/*
 * Defines the fields and constructor of a Windows Forms window for a word list. The window has tab
 * pages, one list box per word length from 2 to 32, edit boxes, buttons and status bar panels. The
 * constructor sets up the controls and attaches F1 help text. It then picks the dictionary file
 * from the main form's pool and can start loading it on a background thread. Field groups are
 * shared by the rest of the class: thread handles, stream, reader and writer objects, per-length
 * counters and arrays of saved selections.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using System.IO;
using System.Media;
using System.Threading;
using System.Timers;


namespace Savanna
{
	/// <summary>
	/// Description of Dict.
	/// </summary>
	public partial class Dict : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public, so code outside this class can switch the tab that shows a given word length.
		/// </summary>
		public System.Windows.Forms.TabControl tabControlDict;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.TabPage tabPage13;
		private System.Windows.Forms.TabPage tabPage14;
		private System.Windows.Forms.TabPage tabPage15;
		private System.Windows.Forms.TabPage tabPage16;
		private System.Windows.Forms.TabPage tabPage17;
		private System.Windows.Forms.TabPage tabPage18;
		private System.Windows.Forms.TabPage tabPage19;
		private System.Windows.Forms.TabPage tabPage20;
		private System.Windows.Forms.TabPage tabPage21;
		private System.Windows.Forms.TabPage tabPage22;
		private System.Windows.Forms.TabPage tabPage23;
		private System.Windows.Forms.TabPage tabPage24;
		private System.Windows.Forms.TabPage tabPage25;
		private System.Windows.Forms.TabPage tabPage26;
		private System.Windows.Forms.TabPage tabPage27;
		private System.Windows.Forms.TabPage tabPage28;
		private System.Windows.Forms.TabPage tabPage29;
		private System.Windows.Forms.TabPage tabPage30;
		private System.Windows.Forms.TabPage tabPage31;
		private System.Windows.Forms.TextBox textBoxWords;
		private System.Windows.Forms.Button buttonClearWords;
		/// <summary>
		/// One list per word length, from listBox02 to listBox32, all public so other classes and
		/// worker threads can fill and read them.
		/// </summary>
		public System.Windows.Forms.ListBox listBox02;
		public System.Windows.Forms.ListBox listBox03;
		public System.Windows.Forms.ListBox listBox04;
		public System.Windows.Forms.ListBox listBox05;
		public System.Windows.Forms.ListBox listBox06;
		public System.Windows.Forms.ListBox listBox07;
		public System.Windows.Forms.ListBox listBox08;
		public System.Windows.Forms.ListBox listBox09;
		public System.Windows.Forms.ListBox listBox10;
		public System.Windows.Forms.ListBox listBox11;
		public System.Windows.Forms.ListBox listBox12;
		public System.Windows.Forms.ListBox listBox13;
		public System.Windows.Forms.ListBox listBox14;
		public System.Windows.Forms.ListBox listBox15;
		public System.Windows.Forms.ListBox listBox16;
		public System.Windows.Forms.ListBox listBox17;
		public System.Windows.Forms.ListBox listBox18;
		public System.Windows.Forms.ListBox listBox19;
		public System.Windows.Forms.ListBox listBox20;
		public System.Windows.Forms.ListBox listBox21;
		public System.Windows.Forms.ListBox listBox22;
		public System.Windows.Forms.ListBox listBox23;
		public System.Windows.Forms.ListBox listBox24;
		public System.Windows.Forms.ListBox listBox25;
		public System.Windows.Forms.ListBox listBox26;
		public System.Windows.Forms.ListBox listBox27;
		public System.Windows.Forms.ListBox listBox28;
		public System.Windows.Forms.ListBox listBox29;
		public System.Windows.Forms.ListBox listBox30;
		public System.Windows.Forms.ListBox listBox31;
		public System.Windows.Forms.ListBox listBox32;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// The status bar and its panels are public so loading code can report word count, file
		/// size and bytes read; the constructor sets their widths.
		/// </summary>
		public System.Windows.Forms.StatusBar statusBar1;
		public System.Windows.Forms.StatusBarPanel statusBarPanelNumWords;
		public System.Windows.Forms.StatusBarPanel statusBarPanelFileSize;
		public System.Windows.Forms.StatusBarPanel statusBarPanelBytesRead;
		private System.Windows.Forms.Label fp;
		private System.ComponentModel.IContainer components;
		private System.Threading.Thread dictThread;
		private System.Windows.Forms.Button buttonGetDefs;
		private System.Windows.Forms.Button buttonEditDef;
		private System.Windows.Forms.Button buttonAddDef;
		private System.Windows.Forms.Button buttonReloadDict;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button buttonDupes;
		private System.Windows.Forms.Button buttonDel;
		private System.Windows.Forms.Button buttonLookUp;
		private System.Windows.Forms.TextBox textBoxLookUp;
		private System.Windows.Forms.Button buttonFlash;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button buttonSettings;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Public so a worker can show progress of reading words.
		/// </summary>
		public System.Windows.Forms.ProgressBar progressBarWords;
		public System.Windows.Forms.StatusBarPanel statusBarPanelProgress;
		private System.Windows.Forms.TabPage tab02, tab03, tab04, tab05, tab06, tab07, tab08, tab09, tab10, tab11, tab12, tab13, tab14, tab15, tab16, tab17,
			tab18, tab19, tab20, tab21, tab22, tab23, tab24, tab25, tab26, tab27, tab28, tab29, tab30, tab31, tab32;
		private System.Windows.Forms.TextBox textBoxWord, textBoxClue;
		private System.Windows.Forms.Label labelWords;
		private System.Windows.Forms.Button buttonImport, buttonAdd, buttonRemoveDupes, buttonCancel, buttonOpenDict, buttonSave,
			buttonUpdate, buttonZapWord, buttonNew, buttonSaveAs, buttonSearch;

		/// <summary>
		/// The font name used for the word lists; the constructor does not check that it is
		/// installed.
		/// </summary>
		public string listBoxFont = "Andale Mono";

/// <summary>
/// Starts at 2 because listBox02 is the shortest list.
/// </summary>
private int startLength = 2;
/// <summary>
/// -1 is the ListBox value for no selection.
/// </summary>
private int selectedIndex = -1;
private byte[] encodedData = new byte [] {
	91, 172, 172, 172, 170,   6, 140, 126, 
	147, 138, 133, 137, 117, 147, 126, 147, 
	131, 170,  11, 124, 139, 120,  93 };

/// <summary>
/// Each Thread field stays null until the matching job is started, so null means that job never
/// ran.
/// </summary>
public System.Threading.Thread fImport = null;
public System.Threading.Thread rDupes = null;

// Load Dictionary
public System.Threading.Thread fOpenDict = null;
/// <summary>
/// Set only by the constructor, and only when mainForm.loadDictOnStartup is true.
/// </summary>
public System.Threading.Thread initialOpen = null;

// Save Dictionary
public System.Threading.Thread fSaveDict = null;

/// <summary>
/// One ImportDict instance, created with the form and kept for its lifetime.
/// </summary>
public ImportDict dictionary = new ImportDict();

/// <summary>
/// The dictionary path chosen in the constructor; it stays "" when no pool slot is checked.
/// </summary>
public string fName = "";
public string importFileName = "";

public string justLexName = "";

public string fileContents = "Words";
/// <summary>
/// Starts at 0 and is public, so other code can change it before a read or write.
/// </summary>
public int fileLayout = 0;

private bool busy = false;
/// <summary>
/// 34 slots, indexes 0 to 33, so every length 2 to 32 has its own counter; the constructor sets all
/// of them to zero.
/// </summary>
private int[] lengthCounts = new int [34];

/// <summary>
/// Shared stream, writer and reader, null until a file is opened; they are public so the load and
/// save threads can use the same objects.
/// </summary>
public FileStream dictStream = null;
public BinaryWriter dictWriter = null;
public BinaryReader dictReader = null;

/// <summary>
/// A long rather than an int, so byte counts above 2 GB do not overflow.
/// </summary>
private long bytesProcessed = 0;

/// <summary>
/// Same size as lengthCounts, one long file position per index 0 to 33.
/// </summary>
private long[] fileMarker = new long[34];
/// <summary>
/// Length in bytes of the .Lex file being read.
/// </summary>
private long fileLength;

/// <summary>
/// The .Lex file opened or saved last; "" makes the next save ask for a name.
/// </summary>
private string saveFileName = "";
/// <summary>
/// True while openDictionary merges a .Lex file into the lists instead of replacing them.
/// </summary>
private bool importingLex = false;
/// <summary>
/// The selected item and the word length (2 to 32) of the list it is in; -1 means none.
/// </summary>
private int currentIndex = -1;
private int currentLength = 2;
/// <summary>
/// The selection each list had when it lost focus, indexed by word length (slots 2 to 32).
/// </summary>
private int[] savedIndex = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
	-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

/// <summary>
/// Starts true, because a freshly built form has no edits.
/// </summary>
public bool dictionaryUnchanged = true;

public int whichThread;

private bitChar bitCoder = new bitChar();
/// <summary>
/// The single-quote character, public so other code can change it.
/// </summary>
public char delimiter = '\'';

private MsgText msgText = new MsgText();

public string oldText;
public int wordCount;

/// <summary>
/// The constant keeps the default text, while the public dictDesc copy can be overwritten.
/// </summary>
private const string dictDescStr = "Main Savanna dictionary - words and definitions";
public string dictDesc = dictDescStr;

private string lastWord;
/// <summary>
/// The owning main form, passed to the constructor and kept for later calls back to it.
/// </summary>
private main mainParent;
private long lastPosition;

/// <summary>
/// Order matters here: InitializeComponent must create the controls before the panels, label and
/// help provider touch them. fName must also be chosen before the optional load thread starts,
/// because that thread runs on its own while the constructor finishes.
/// </summary>
public Dict(main Main)
	{
		//
		// The InitializeComponent() call is required for Windows Forms designer support.
		//
		InitializeComponent();
		
		mainParent = Main;
		
		System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
		
		// Get the array of FontFamily objects.
		System.Drawing.FontFamily[] fontFamilies = installedFontCollection.Families;
		
		// Panel widths in pixels, fixed here after the designer layout.
		statusBarPanelBytesRead.Width = 385;
		statusBarPanelFileSize.Width = 185;
		statusBarPanelNumWords.Width = 135;
		
		string statusText = msgText.msg0011;
		labelWords.Text = statusText;
		
		wordCount = 0;
		// Clears all 34 counters, so counting starts from zero before any load.
		for (int ky = 0; ky < 34; ky++) lengthCounts [ky] = 0;
		
		
		//
		HelpProvider hpr = new HelpProvider();
		// HelpProvider shows the given string when the user presses F1 while the control has
		// focus. Every word-length list shares the text help0012; setting listBox02 again with the
		// same string leaves the same help in place.
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		
		hpr.SetShowHelp(listBox02, true);
		hpr.SetHelpString(listBox02, msgText.help0012);
		hpr.SetShowHelp(listBox03, true);
		hpr.SetHelpString(listBox03, msgText.help0012);
		hpr.SetShowHelp(listBox04, true);
		hpr.SetHelpString(listBox04, msgText.help0012);
		hpr.SetShowHelp(listBox05, true);
		hpr.SetHelpString(listBox05, msgText.help0012);
		hpr.SetShowHelp(listBox06, true);
		hpr.SetHelpString(listBox06, msgText.help0012);
		hpr.SetShowHelp(listBox07, true);
		hpr.SetHelpString(listBox07, msgText.help0012);
		hpr.SetShowHelp(listBox08, true);
		hpr.SetHelpString(listBox08, msgText.help0012);
		hpr.SetShowHelp(listBox09, true);
		hpr.SetHelpString(listBox09, msgText.help0012);
		hpr.SetShowHelp(listBox10, true);
		hpr.SetHelpString(listBox10, msgText.help0012);
		hpr.SetShowHelp(listBox11, true);
		hpr.SetHelpString(listBox11, msgText.help0012);
		hpr.SetShowHelp(listBox12, true);
		hpr.SetHelpString(listBox12, msgText.help0012);
		hpr.SetShowHelp(listBox13, true);
		hpr.SetHelpString(listBox13, msgText.help0012);
		hpr.SetShowHelp(listBox14, true);
		hpr.SetHelpString(listBox14, msgText.help0012);
		hpr.SetShowHelp(listBox15, true);
		hpr.SetHelpString(listBox15, msgText.help0012);
		hpr.SetShowHelp(listBox16, true);
		hpr.SetHelpString(listBox16, msgText.help0012);
		hpr.SetShowHelp(listBox17, true);
		hpr.SetHelpString(listBox17, msgText.help0012);
		hpr.SetShowHelp(listBox18, true);
		hpr.SetHelpString(listBox18, msgText.help0012);
		hpr.SetShowHelp(listBox19, true);
		hpr.SetHelpString(listBox19, msgText.help0012);
		hpr.SetShowHelp(listBox20, true);
		hpr.SetHelpString(listBox20, msgText.help0012);
		hpr.SetShowHelp(listBox21, true);
		hpr.SetHelpString(listBox21, msgText.help0012);
		hpr.SetShowHelp(listBox22, true);
		hpr.SetHelpString(listBox22, msgText.help0012);
		hpr.SetShowHelp(listBox23, true);
		hpr.SetHelpString(listBox23, msgText.help0012);
		hpr.SetShowHelp(listBox24, true);
		hpr.SetHelpString(listBox24, msgText.help0012);
		hpr.SetShowHelp(listBox25, true);
		hpr.SetHelpString(listBox25, msgText.help0012);
		hpr.SetShowHelp(listBox26, true);
		hpr.SetHelpString(listBox26, msgText.help0012);
		hpr.SetShowHelp(listBox27, true);
		hpr.SetHelpString(listBox27, msgText.help0012);
		hpr.SetShowHelp(listBox28, true);
		hpr.SetHelpString(listBox28, msgText.help0012);
		hpr.SetShowHelp(listBox29, true);
		hpr.SetHelpString(listBox29, msgText.help0012);
		hpr.SetShowHelp(listBox30, true);
		hpr.SetHelpString(listBox30, msgText.help0012);
		hpr.SetShowHelp(listBox31, true);
		hpr.SetHelpString(listBox31, msgText.help0012);
		hpr.SetShowHelp(listBox32, true);
		hpr.SetHelpString(listBox32, msgText.help0012);
		
		// The word and clue boxes get their own help texts, help0013 and help0014.
		hpr.SetShowHelp(textBoxWord, true);
		hpr.SetHelpString(textBoxWord, msgText.help0013);
		hpr.SetShowHelp(textBoxClue, true);
		hpr.SetHelpString(textBoxClue, msgText.help0014);
		
		// Takes the first of the 50 pool slots whose flag is 1. For example, if slots 3 and 7 are
		// both checked, fName becomes dictionaryPool[3]. With no checked slot, fName keeps "".
		for (int i = 0; i < 50; i++)
		    if (mainForm.dictionaryPoolChecked [i] == 1) {
		        fName = mainForm.dictionaryPool [i];
			    break;			
		    }
		
		if (mainForm.loadDictOnStartup) {
		      // openDictionary runs on initialOpen, so the form can finish building while the file
		      // is read. Any work that touches controls from that thread depends on openDictionary
		      // itself. When the flag is false, initialOpen stays null.
		      initialOpen = new Thread (new ThreadStart (openDictionary));
		      
		      initialOpen.Start();
		  }
	}

	/// <summary>
	/// Follows the designer pattern: components is only disposed on an explicit Dispose, and can be
	/// null when the designer created no components. The base call always runs, so the form's own
	/// handle and controls are released.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	}
}
