/*
 * Runs the main MDI parent window of an editor for crosswords, word searches and word-code
 * puzzles. The constructor seeds static state on mainForm, starts dictionary loading on a worker
 * thread, and opens the puzzle named in args[0] or a blank one. Unless it returns early after
 * opening a file, it then waits for loading, creates the Dict window and checks the license files.
 * Menu items and toolbar buttons lead into helpers for new, build, solve and print. These set
 * mainForm.currentMode, close the tracked puzzle windows and open one new MDI child in the
 * matching field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Savanna
{
   /// <summary>
   /// The form is the MDI container for details, blurb, the hidden Dict window and the puzzle
   /// windows held in the six fields further down. An action that opens a puzzle first calls Close
   /// on each non-null puzzle field and then stores the one window it opens.
   /// </summary>
   public class main : System.Windows.Forms.Form
   {
      /// <summary>
      /// Designer container. toolTip1 is created with it, so Dispose releases the tooltip through
      /// it.
      /// </summary>
      private System.ComponentModel.IContainer components;

      public System.Windows.Forms.MainMenu mainMenu1;
      
      private System.Windows.Forms.MenuItem menuItemFile;
      private System.Windows.Forms.MenuItem menuItemNew;
      private System.Windows.Forms.MenuItem menuItemBuild;
      private System.Windows.Forms.MenuItem menuItemSolve;
      private System.Windows.Forms.MenuItem menuItemClose;
      private System.Windows.Forms.MenuItem menuItemSave;
      private System.Windows.Forms.MenuItem menuItemSaveAs;
      private System.Windows.Forms.MenuItem menuItemPrint;
      private System.Windows.Forms.MenuItem menuItemWordPrint;
      private System.Windows.Forms.MenuItem menuItemExit;
      private System.Windows.Forms.MenuItem menuItemEdit;
      private System.Windows.Forms.MenuItem menuItemPrefs;
      private System.Windows.Forms.MenuItem menuItemDict;
      private System.Windows.Forms.MenuItem menuItemDictMgt;
      private System.Windows.Forms.MenuItem menuItemDictOpt;
      public System.Windows.Forms.SaveFileDialog saveFileDialog1;
      
      /// <summary>
      /// Replaced by a fresh dialog each time a build or solve helper runs, so the filter and title
      /// it shows always belong to the puzzle type being opened.
      /// </summary>
      private System.Windows.Forms.OpenFileDialog openFileDialog1;
      
      /// <summary>
      /// License dialog, created once in the constructor and reused. The license checks clear its
      /// name, email and key boxes when no license file validates, and menuItemLicense_Click shows
      /// it modally.
      /// </summary>
      Form1 licForm;
      
      /// <summary>
      /// Byte table passed whole, at offset 0 with length 23, to bitChar.getBitString by every
      /// license check. The returned text is used only as the suffix of the trial window title.
      /// </summary>
      byte[] deadBits = new byte[] {91, 172, 172, 172, 170, 6, 140, 126, 147, 138, 133, 137, 117, 
                                       147, 126, 147, 131, 170, 11, 124, 139, 120, 93};
      
      /// <summary>
      /// Public so other forms can post messages. The progress thread and waitForDicts both append
      /// to its text while dictionaries load.
      /// </summary>
      public System.Windows.Forms.StatusBar statusBar1;
      private System.Windows.Forms.MenuItem menuItemNewCrossword;
      private System.Windows.Forms.MenuItem menuItemNewWordSearch;
      private System.Windows.Forms.MenuItem menuItemNewWordCode;
      private System.Windows.Forms.MenuItem menuItemBuildCrossword;
      private System.Windows.Forms.MenuItem menuItemBuildWordSearch;
      private System.Windows.Forms.MenuItem menuItemBuildWordCode;
      private System.Windows.Forms.MenuItem menuItemSolveCrossword;
      private System.Windows.Forms.MenuItem menuItemSolveWordSearch;
      private System.Windows.Forms.MenuItem menuItemSolveWordCode;
      private System.Windows.Forms.MenuItem menuItemSep1;
      private System.Windows.Forms.MenuItem menuItemSep2;
      private System.Windows.Forms.MenuItem menuItemSep3;
      private System.Windows.Forms.MenuItem menuItemSep4;
      private System.Windows.Forms.MenuItem menuItemSep5;
      private System.Windows.Forms.MenuItem menuItemSep6;
      private System.Windows.Forms.MenuItem menuItemSep7;
      private System.Windows.Forms.MenuItem menuItemSep8;
      /// <summary>
      /// Password and Key Management start disabled in InitializeComponent. Opening a puzzle for
      /// editing enables both, and opening one in a solver disables both.
      /// </summary>
      public System.Windows.Forms.MenuItem menuItemPw;
      public System.Windows.Forms.MenuItem menuItemKey;
      private System.Windows.Forms.MenuItem menuItemAnagram;
      private System.Windows.Forms.MenuItem menuItemWindow;
      private System.Windows.Forms.MenuItem menuItemMainWindow;
      private System.Windows.Forms.MenuItem menuItemHelp;
      private System.Windows.Forms.MenuItem menuItemAbout;
      private System.Windows.Forms.MenuItem menuItemHelpBlurb;
      /// <summary>
      /// These two Help items are disabled in the constructor. Their handlers also return unless
      /// currentMode and the matching window field fit.
      /// </summary>
      public System.Windows.Forms.MenuItem menuItem44;
      public System.Windows.Forms.MenuItem menuItem45;
      private System.Windows.Forms.MenuItem menuItemSavannaWeb;
      private System.Windows.Forms.MenuItem menuItemLicense;
      private System.Windows.Forms.MenuItem menuItemAffiliate;
      /// <summary>
      /// mainForm instance shown as an MDI child. It is the first argument to every puzzle window,
      /// file reader and print converter created here, and the Main Window menu item activates it.
      /// </summary>
      private mainForm details;
      private System.Windows.Forms.ToolBar toolBar1;
      private System.Windows.Forms.Button buttonNew;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.Button button2;
      private System.Windows.Forms.Button button3;
      private System.Windows.Forms.Button button4;
      private System.Windows.Forms.ToolTip toolTip1;
      private System.Windows.Forms.Button button5;
      private System.Windows.Forms.Button button6;
      private System.Windows.Forms.Button buttonPrintWeb;
      private System.Windows.Forms.Button buttonPrintToWord;
      /// <summary>
      /// Its text names the puzzle type. buttonPuzzleType_Click cycles the mode, and main_Enter
      /// resyncs the text after currentMode was changed elsewhere.
      /// </summary>
      public System.Windows.Forms.Button buttonPuzzleType;
      /// <summary>
      /// Shows Edit Mode or Solve Mode. The build and solve helpers set it before their file dialog
      /// opens, so a cancelled dialog still changes it.
      /// </summary>
      private System.Windows.Forms.Label labelMode;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.GroupBox groupBox1;
      /// <summary>
      /// Path taken from args[0] when it holds one of the three puzzle extensions. An empty value
      /// makes the constructor open a blank puzzle instead of reading a file.
      /// </summary>
      private string restartXwdName = "";

      /// <summary>
      /// Current puzzle windows, an editor and a solver for each type. A helper stores the window
      /// it opens here. Close, the Prefs restart and the open paths call Close on each non-null
      /// field before a new window is created.
      /// </summary>
      public Crossword xWord;
      public Solve xwSolve;
      public WordCode xwCode;
      public CodeSolve xwCodeSolve;
      public WordSearch xwSearch;
      public WordSearchSolve xwSearchSolve;
      /// <summary>
      /// Created hidden by waitForDicts after loading ends. The Dictionary Management handlers only
      /// set Visible, so they depend on the constructor having reached waitForDicts.
      /// </summary>
      public Dict dictionaryWindow;

      /// <summary>
      /// dictionaryLoadThread runs the initial dictionary load. progressThread watches it and
      /// updates the status bar until it ends.
      /// </summary>
      private System.Threading.Thread dictionaryLoadThread;
      private System.Threading.Thread progressThread;

      /// <summary>
      /// Single start-up help window. The constructor makes it an MDI child and shows it when
      /// mainForm.showHowTo is set, and the Help menu makes it visible again.
      /// </summary>
      HowTo blurb = new HowTo();
      
      /// <summary>
      /// Prefs instance used for the ini file: readIniFile runs near the start of the constructor,
      /// and main_Closing calls writeIniFile.
      /// </summary>
      Prefs pre = new Prefs();
      
      /// <summary>
      /// Set the first time Dictionary Management opens without a valid key, so the trial notice
      /// appears once per run. The menu item and the toolbar button share this flag.
      /// </summary>
      bool isActivated = false;

      public static string VersionNum = "2.0.3";
      
      /// <summary>
      /// Startup order matters. InitializeComponent must run before menu items and the status bar
      /// are touched. The pool and mode defaults precede readIniFile. details must exist before any
      /// puzzle window takes it. The current mode's puzzle window must be assigned before
      /// startDictionaryProgress, whose thread enables that window's Build button when loading
      /// ends. args may be null or empty; only args[0] is examined.
      /// </summary>
      public main (string[] args) 
      {
         InitializeComponent();
         MsgText mt = new MsgText();
         
         // Creates the nine fileBuffer entries. Entry ix is a byte array of length ix, so the
         // sizes run from 0 through 8.
         for (int ix=0; ix<9; ix++)
         {  mainForm.fileBuffer[ix] = new byte[ix];
         }
         
         // Clears all 50 pool slots. An empty path marks an unused slot, and a Checked value of 0
         // marks a listed dictionary that is not selected.
         for (int ix=0; ix<50; ix++)
         {  mainForm.dictionaryPool[ix] = "";
            mainForm.dictionaryPoolChecked[ix] = 0;
         }
         
         menuItem44.Enabled = false;
         menuItem45.Enabled = false;
         
         // Two default dictionaries, relative to the working directory, are set before the ini
         // file is read. Slot 0 is selected; slot 1 is listed but not selected.
         mainForm.dictionaryPool[0] = ".\\miniDict.Lex";
         mainForm.dictionaryPoolChecked[0] = 1;

         mainForm.dictionaryPool[1] = ".\\minor.Lex";
         mainForm.dictionaryPoolChecked[1] = 0;

         // Crossword is the starting mode; a matching extension in args[0] overrides it further
         // down.
         mainForm.currentMode = mainForm.ModeXWord;
         // The geometry and preference fields used later in this constructor, such as windowMax,
         // mainMDILeft and numColsPref, are read after this call.
         pre.readIniFile();
         
         System.Windows.Forms.Form mainForm3 = new System.Windows.Forms.Form();
         
         mainForm3 = this;
         
         if (mainForm.windowMax == true)
         {
            mainForm3.WindowState = FormWindowState.Maximized;
         }
         
         // Captured at startup. The license file paths are built from it, and the relative
         // dictionary paths checked below resolve against the same directory.
         mainForm.SavannaDirectory = System.Environment.CurrentDirectory;

         // details is created after the ini read and before any puzzle window, since every puzzle
         // window constructor below takes it.
         details = new mainForm(this);
         
         System.Threading.Thread.Sleep(10);
         
         mainForm.numActiveDicts = 0;
         mainForm.numListedDicts = 0;

         // numListedDicts counts non-empty slots; numActiveDicts counts those that are also
         // selected and whose file exists. With the defaults, slot 0 selected and present and slot
         // 1 unselected give listed 2 and active 1. If slot 0's file is missing, active is 0.
         for (int ix=0; ix<50; ix++)
         {  
            if (mainForm.dictionaryPool[ix] != "")
            {
               mainForm.numListedDicts++;
            
               if (mainForm.dictionaryPoolChecked[ix] != 0 && System.IO.File.Exists(mainForm.dictionaryPool[ix]))
               {
                  mainForm.numActiveDicts++;
               }
            }
         }
         // Caps the active count at nine: twelve selected, existing files still give 9.
         if (mainForm.numActiveDicts > 9) mainForm.numActiveDicts = 9;

         // Loader form is an MDI child kept hidden. Only its load method is used, and it runs on
         // dictionaryLoadThread.
         InitialDictionaryLoad idl = new InitialDictionaryLoad(this);
         idl.MdiParent = this;
         idl.Visible = false;

         // Dictionary loading runs on a separate thread so the puzzle window can appear while it
         // works. The Build button on the puzzle form is enabled again when dictionaryProgress
         // sees dictionaryLoadThread finish.
         dictionaryLoadThread = new System.Threading.Thread(new System.Threading.ThreadStart(idl.initialDictionaryLoad));

         dictionaryLoadThread.Start();
         
         // res is used only in the trial title that the license check below may set.
         bitChar bc = new bitChar();
         String res = bc.getBitString(deadBits,0,23);
         
         // Must exist before validLicenseInfo, which receives it, and before the failure path
         // clears its text boxes.
         licForm = new Form1(this);
         
         // StartPosition is Manual in InitializeComponent, so these stored values place the window
         // rather than the Windows default position.
         this.Left = mainForm.mainMDILeft;
         this.Top = mainForm.mainMDITop;
         
         this.Width = mainForm.mainMDIWidth;
         this.Height = mainForm.mainMDIHeight;
         
         // Reset here. Only a valid Affiliate.License sets it true again in the check below.
         mainForm.customerIsAffiliate = false;

         // MdiParent is set before Show so details opens inside this container.
         details.MdiParent = this;
         details.Show();

         // Records the preferred grid size. menuItemPrefs_Click builds its blank replacement
         // puzzle from these two fields.
         mainForm.currentUserPrefCol = mainForm.numColsPref;
         mainForm.currentUserPrefRow = mainForm.numRowsPref;

         restartXwdName = "";
         
         // Only args[0] counts, and it must be longer than 13 characters. Extensions are found
         // with a case-sensitive IndexOf anywhere in the path, tested in the order crossword, word
         // search, word code. The first hit sets both the mode and restartXwdName. A path that
         // matches none leaves the mode as it was.
         if (args != null)
         {
            if (args.Length > 0 && args[0].Length > 13)
            {  
               if (args[0].IndexOf(".SavannaXWord") != -1)
               {  mainForm.currentMode = mainForm.ModeXWord;
                  restartXwdName = args[0];
               }
               else 
               if (args[0].IndexOf(".SavannaXwSearch") != -1)
               {  mainForm.currentMode = mainForm.ModeXwSearch;
                  restartXwdName = args[0];
               }
               else 
               if (args[0].IndexOf(".SavannaXwCode") != -1)
               {  mainForm.currentMode = mainForm.ModeXwCode;
                  restartXwdName = args[0];
               }
            }
         }
  
         // fIx is the file index passed to the readers, 0 here as in the other open paths.
         int fIx = 0;
         string xwdFileName = "";
         System.Threading.Thread.Sleep(10);

         // All three branches follow one pattern. With a restart path, the file is read first, and
         // a 0 result ends the constructor. An empty tempXwdPassword then opens the editor and
         // returns. Otherwise passwordOk runs, and the editor opens only if the grid's Password is
         // non-empty afterwards. Without a restart path, a blank puzzle of numColsPref by
         // numRowsPref opens with its Build button enabled.
         if (mainForm.currentMode == mainForm.ModeXWord)  // Crosswords
         {
            buttonPuzzleType.Text = "Puzzle Type: Crossword";
            if (restartXwdName != "")
            {
               // openXWord loads into mainForm's static state. The window below is built from
               // currentPuzzleNum, currentNumCols and currentNumRows as that call leaves them.
               xwdFileIO sxw = new xwdFileIO();
               xwdFileName = restartXwdName;
               statusBar1.Text = "Opening Crossword \"" + bc.justFileName(xwdFileName) + "\"";

               if (sxw.openXWord (details, fIx, xwdFileName) == 0)
               {
                  statusBar1.Text = "";
                  return;
               }
               
               if (mainForm.tempXwdPassword != "")
               {
                  passwordOk pwOk = new passwordOk();

                  pwOk.ShowDialog();
               }
               else
               {
                  Crossword f = new Crossword(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xWord = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  
                  statusBar1.Text = "";
                  
                  menuItemKey.Enabled = true;
                  menuItemPw.Enabled = true;
                  return;
               }
               
               // theGrid[0,0,puzzle].Password is read after the passwordOk dialog closes. An empty
               // value means no crossword window is created on this path.
               if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
               {
                  Crossword f = new Crossword(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xWord = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  statusBar1.Text = "";
               }

               // Reached after the password path, whether or not a window opened.
               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;
            }
            else
            {
               // true and an empty name mark a new, unsaved puzzle with puzzle number 0, sized
               // from the ini preferences.
               xWord = new Crossword (details, this, true, "", 0, mainForm.numColsPref, mainForm.numRowsPref, mainForm.puzzleLeft, mainForm.puzzleTop);
               
               xWord.button3.Enabled = true;
               
               xWord.MdiParent = this;
               xWord.statusBar1.Text = "Simply click on the grid with the mouse and start typing!";
               xWord.Show();
            }
         }
         else if (mainForm.currentMode == mainForm.ModeXwSearch)    // Word Search
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Search";
            if (restartXwdName != "")
            {
               // Word searches use their own reader, xwsFileIO.openXwSearch, which also returns 0
               // on failure.
               xwsFileIO sxw = new xwsFileIO();

               xwdFileName = restartXwdName;

               statusBar1.Text = "Opening Word Search \"" + bc.justFileName(xwdFileName) + "\"";

               if (sxw.openXwSearch (details, fIx, xwdFileName) == 0)
               {
                  statusBar1.Text = "";
                  return;
               }

               if (mainForm.tempXwdPassword != "")
               {
                  passwordOk pwOk = new passwordOk();

                  pwOk.ShowDialog();
               }
               else
               {
                  WordSearch f = new WordSearch(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xwSearch = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  
                  statusBar1.Text = "";

                  menuItemKey.Enabled = true;
                  menuItemPw.Enabled = true;
                  
                  return;
               }
               
               if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
               {
                  WordSearch f = new WordSearch(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xwSearch = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  statusBar1.Text = "";
               }
               
               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;
            }
            else
            {
               xwSearch = new WordSearch (details, this, true, "", 0, mainForm.numColsPref, mainForm.numRowsPref, mainForm.puzzleLeft, mainForm.puzzleTop);

               xwSearch.button3.Enabled = true;

               xwSearch.MdiParent = this;
               // The word-search hint differs from the other types: plain clicks mark forward
               // words, and Shift+click marks backward words.
               xwSearch.statusBar1.Text = "Mouse-clicks=Forward words; Shift+Mouse-clicks=Backward words";
               xwSearch.Show();
            }
         }
         else if (mainForm.currentMode == mainForm.ModeXwCode)    // Word Code
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Code";
            // Word-code files are read with the crossword reader openXWord, not the word-search
            // one. The reader is created before the restart test in this branch.
            xwdFileIO sxw = new xwdFileIO();
            if (restartXwdName != "")
            {
               xwdFileName = restartXwdName;
               statusBar1.Text = "Opening Word Code \"" + bc.justFileName(xwdFileName) + "\"";

               if (sxw.openXWord (details, fIx, xwdFileName) == 0)
               {
                  statusBar1.Text = "";
                  return;
               }
               
               if (mainForm.tempXwdPassword != "")
               {
                  passwordOk pwOk = new passwordOk();
                  
                  pwOk.ShowDialog();
               }
               else
               {
                  WordCode f = new WordCode(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xwCode = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  
                  statusBar1.Text = "";

                  menuItemKey.Enabled = true;
                  menuItemPw.Enabled = true;
                  
                  return;
               }
               
               if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
               {
                  WordCode f = new WordCode(details, this, false, xwdFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                  f.MdiParent = this;
                  f.Show();
                  xwCode = f;
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                  statusBar1.Text = "";
               }

               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;
            }
            else
            {
               buttonPuzzleType.Text = "Puzzle Type: Word Code";
               xwCode = new WordCode (details, this, true, "", 0, mainForm.numColsPref, mainForm.numRowsPref, mainForm.puzzleLeft, mainForm.puzzleTop);

               xwCode.button3.Enabled = true;

               xwCode.MdiParent = this;
               xwCode.statusBar1.Text = "Simply click on the grid with the mouse and start typing!";
               xwCode.Show();
            }
         }
   
         System.Threading.Thread.Sleep(10);
         
         // blurb becomes an MDI child here but is shown only at the end of the constructor, and
         // only if showHowTo is set.
         blurb.MdiParent = this;
         
         // Starts the status-bar progress thread, which keeps appending dots while
         // dictionaryLoadThread is alive.
         startDictionaryProgress();
         
         // Blocks the UI thread until dictionaryLoadThread finishes. The Dict window must not be
         // created while the dictionaries are still loading.
         waitForDicts();
         
         // License check, repeated in several handlers so the state tracks the files on disk at
         // each action. A valid Affiliate.License marks an affiliate and shows the affiliate box.
         // Otherwise the non-affiliate license file in SavannaDirectory is tried. Failure forces
         // Form1.validLicenseKey false, clears licenseeKey and the dialog boxes, and adds res to
         // the title; success shows the licensee name. The affiliate path leaves validLicenseKey
         // unchanged.
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
   
               licForm.textBoxEmail.Text = "";
               licForm.textBoxName.Text = "";
               licForm.textBoxLicenseKey.Text = "";
            }
            else
            {
              statusBar1.Text = "Registered to: " + mainForm.licenseeName;
            }
         }
         else
         {
            mainForm.customerIsAffiliate = true;
            licForm.textBoxAffiliate.Visible = true;
         }
   
         System.Threading.Thread.Sleep(10);
   
         if (mainForm.showHowTo == true)
         {
            blurb.Show();
         }   
      }

      private string PathName (string fileName)
      {
         if (fileName == "") return "";
         
         int pth;
         
         pth = fileName.IndexOf("\\");
         
         if (pth == -1) return "";
         
         string retStr = fileName.Substring(0, fileName.Length-pth);

         return retStr;
      }

      /// <summary>
      /// Starts a fresh progress thread on each call; only the constructor calls it, once.
      /// </summary>
      private void startDictionaryProgress()
      {
         progressThread = new System.Threading.Thread(new System.Threading.ThreadStart(dictionaryProgress));
         progressThread.Start();
      }

      /// <summary>
      /// Runs on progressThread. It loops for as long as dictionaryLoadThread is alive, then enables
      /// the Build button on whichever puzzle window matches the current mode. That window must
      /// already exist when the loop ends.
      /// </summary>
      private void dictionaryProgress()
      {
         // Overwrites whatever the status bar holds, including dots waitForDicts may already have
         // added, before this loop starts its own.
         statusBar1.Text = "Assembling dictionaries";
         do
         {
            statusBar1.Text += ".";
            // One dot a tenth of a second: a tight loop here and in waitForDicts painted the
            // status bar from two threads at once without pause.
            System.Threading.Thread.Sleep(100);
         } while (dictionaryLoadThread.IsAlive);

         // currentMode is read when loading ends. If the mode was changed with buttonPuzzleType
         // during loading, that new mode's window field is used.
         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            xWord.button3.Enabled = true;
         }
         else if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            xwSearch.button3.Enabled = true;
         }
         else if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            xwCode.button3.Enabled = true;
         }

         // Ready replaces the dotted text, and Refresh repaints at once rather than at the next
         // paint message.
         System.Threading.Thread.Sleep(10);
         statusBar1.Text = "Ready";
         statusBar1.Refresh();
      }

      /// <summary>
      /// Same wait as dictionaryProgress, but on the calling thread. Returns only after
      /// dictionaryLoadThread has finished, then creates the hidden Dict window that the Dictionary
      /// Management actions show.
      /// </summary>
      private void waitForDicts()
      {
         do
         {
            // Both loops append to the same text, so about two dots appear every 100 ms while
            // loading runs. A load lasting one second adds around 20.
            statusBar1.Text += ".";
            System.Threading.Thread.Sleep(100);
         } while (dictionaryLoadThread.IsAlive);

         dictionaryWindow = new Dict(this);
         dictionaryWindow.MdiParent = this;
         dictionaryWindow.Visible = false;
      }

      /// <summary>
      /// Standard designer disposal: the container holding toolTip1 goes first, then the base form
      /// releases its controls.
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

      /// <summary>
      /// Designer-built layout. Menu Index values fix item order within each parent, and the Window
      /// menu's MdiList appends the open MDI children to it. The New, Build and Solve parent items
      /// also have Click handlers, which act on crosswords. Password and Key Management start
      /// disabled. Toolbar buttons take their images from the form's resources. IsMdiContainer
      /// makes this form the host for every puzzle window, and Closing and Enter go to main_Closing
      /// and main_Enter.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(main));
         this.mainMenu1 = new System.Windows.Forms.MainMenu();
         this.menuItemFile = new System.Windows.Forms.MenuItem();
         this.menuItemNew = new System.Windows.Forms.MenuItem();
         this.menuItemNewCrossword = new System.Windows.Forms.MenuItem();
         this.menuItemNewWordSearch = new System.Windows.Forms.MenuItem();
         this.menuItemNewWordCode = new System.Windows.Forms.MenuItem();
         this.menuItemBuild = new System.Windows.Forms.MenuItem();
         this.menuItemBuildCrossword = new System.Windows.Forms.MenuItem();
         this.menuItemBuildWordSearch = new System.Windows.Forms.MenuItem();
         this.menuItemBuildWordCode = new System.Windows.Forms.MenuItem();
         this.menuItemSep1 = new System.Windows.Forms.MenuItem();
         this.menuItemSolve = new System.Windows.Forms.MenuItem();
         this.menuItemSolveCrossword = new System.Windows.Forms.MenuItem();
         this.menuItemSolveWordSearch = new System.Windows.Forms.MenuItem();
         this.menuItemSolveWordCode = new System.Windows.Forms.MenuItem();
         this.menuItemClose = new System.Windows.Forms.MenuItem();
         this.menuItemSep2 = new System.Windows.Forms.MenuItem();
         this.menuItemSave = new System.Windows.Forms.MenuItem();
         this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
         this.menuItemSep3 = new System.Windows.Forms.MenuItem();
         this.menuItemPrint = new System.Windows.Forms.MenuItem();
         this.menuItemWordPrint = new System.Windows.Forms.MenuItem();
         this.menuItemSep4 = new System.Windows.Forms.MenuItem();
         this.menuItemExit = new System.Windows.Forms.MenuItem();
         this.menuItemEdit = new System.Windows.Forms.MenuItem();
         this.menuItemPrefs = new System.Windows.Forms.MenuItem();
         this.menuItemSep5 = new System.Windows.Forms.MenuItem();
         this.menuItemPw = new System.Windows.Forms.MenuItem();
         this.menuItemKey = new System.Windows.Forms.MenuItem();
         this.menuItemDict = new System.Windows.Forms.MenuItem();
         this.menuItemDictMgt = new System.Windows.Forms.MenuItem();
         this.menuItemDictOpt = new System.Windows.Forms.MenuItem();
         this.menuItemSep6 = new System.Windows.Forms.MenuItem();
         this.menuItemAnagram = new System.Windows.Forms.MenuItem();
         this.menuItemWindow = new System.Windows.Forms.MenuItem();
         this.menuItemMainWindow = new System.Windows.Forms.MenuItem();
         this.menuItemHelp = new System.Windows.Forms.MenuItem();
         this.menuItemAbout = new System.Windows.Forms.MenuItem();
         this.menuItemHelpBlurb = new System.Windows.Forms.MenuItem();
         this.menuItem44 = new System.Windows.Forms.MenuItem();
         this.menuItem45 = new System.Windows.Forms.MenuItem();
         this.menuItemSep7 = new System.Windows.Forms.MenuItem();
         this.menuItemSavannaWeb = new System.Windows.Forms.MenuItem();
         this.menuItemSep8 = new System.Windows.Forms.MenuItem();
         this.menuItemLicense = new System.Windows.Forms.MenuItem();
         this.menuItemAffiliate = new System.Windows.Forms.MenuItem();
         this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
         this.statusBar1 = new System.Windows.Forms.StatusBar();
         this.toolBar1 = new System.Windows.Forms.ToolBar();
         this.buttonNew = new System.Windows.Forms.Button();
         this.button1 = new System.Windows.Forms.Button();
         this.button2 = new System.Windows.Forms.Button();
         this.button3 = new System.Windows.Forms.Button();
         this.button4 = new System.Windows.Forms.Button();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.button5 = new System.Windows.Forms.Button();
         this.buttonPrintWeb = new System.Windows.Forms.Button();
         this.buttonPrintToWord = new System.Windows.Forms.Button();
         this.button6 = new System.Windows.Forms.Button();
         this.buttonPuzzleType = new System.Windows.Forms.Button();
         this.labelMode = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.label9 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.SuspendLayout();
         // 
         // mainMenu1
         // 
         this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.menuItemFile,
                                                                                  this.menuItemEdit,
                                                                                  this.menuItemDict,
                                                                                  this.menuItemWindow,
                                                                                  this.menuItemHelp});
         // 
         // menuItemFile
         // 
         this.menuItemFile.Index = 0;
         this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuItemNew,
                                                                                     this.menuItemBuild,
                                                                                     this.menuItemSep1,
                                                                                     this.menuItemSolve,
                                                                                     this.menuItemClose,
                                                                                     this.menuItemSep2,
                                                                                     this.menuItemSave,
                                                                                     this.menuItemSaveAs,
                                                                                     this.menuItemSep3,
                                                                                     this.menuItemPrint,
                                                                                     this.menuItemWordPrint,
                                                                                     this.menuItemSep4,
                                                                                     this.menuItemExit});
         this.menuItemFile.Text = "&File";
         // 
         // menuItemNew
         // 
         this.menuItemNew.Index = 0;
         this.menuItemNew.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.menuItemNewCrossword,
                                                                                    this.menuItemNewWordSearch,
                                                                                    this.menuItemNewWordCode});
         this.menuItemNew.Text = "&New";
         this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
         // 
         // menuItemNewCrossword
         // 
         this.menuItemNewCrossword.Index = 0;
         this.menuItemNewCrossword.Text = "Crossword";
         this.menuItemNewCrossword.Click += new System.EventHandler(this.menuItemNewCrossword_Click);
         // 
         // menuItemNewWordSearch
         // 
         this.menuItemNewWordSearch.Index = 1;
         this.menuItemNewWordSearch.Text = "Word Search";
         this.menuItemNewWordSearch.Click += new System.EventHandler(this.menuItemNewWordSearch_Click);
         // 
         // menuItemNewWordCode
         // 
         this.menuItemNewWordCode.Index = 2;
         this.menuItemNewWordCode.Text = "Word Code";
         this.menuItemNewWordCode.Click += new System.EventHandler(this.menuItemNewWordCode_Click);
         // 
         // menuItemBuild
         // 
         this.menuItemBuild.Index = 1;
         this.menuItemBuild.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemBuildCrossword,
                                                                                      this.menuItemBuildWordSearch,
                                                                                      this.menuItemBuildWordCode});
         this.menuItemBuild.Text = "&Build";
         this.menuItemBuild.Click += new System.EventHandler(this.menuItemBuild_Click);
         // 
         // menuItemBuildCrossword
         // 
         this.menuItemBuildCrossword.Index = 0;
         this.menuItemBuildCrossword.Text = "Crossword";
         this.menuItemBuildCrossword.Click += new System.EventHandler(this.menuItemBuildCrossword_Click);
         // 
         // menuItemBuildWordSearch
         // 
         this.menuItemBuildWordSearch.Index = 1;
         this.menuItemBuildWordSearch.Text = "Word Search";
         this.menuItemBuildWordSearch.Click += new System.EventHandler(this.menuItemBuildWordSearch_Click);
         // 
         // menuItemBuildWordCode
         // 
         this.menuItemBuildWordCode.Index = 2;
         this.menuItemBuildWordCode.Text = "Word Code";
         this.menuItemBuildWordCode.Click += new System.EventHandler(this.menuItemBuildWordCode_Click);
         // 
         // menuItemSep1
         // 
         this.menuItemSep1.Index = 2;
         this.menuItemSep1.Text = "-";
         // 
         // menuItemSolve
         // 
         this.menuItemSolve.Index = 3;
         this.menuItemSolve.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemSolveCrossword,
                                                                                      this.menuItemSolveWordSearch,
                                                                                      this.menuItemSolveWordCode});
         this.menuItemSolve.Text = "&Solve";
         this.menuItemSolve.Click += new System.EventHandler(this.menuItemSolve_Click);
         // 
         // menuItemSolveCrossword
         // 
         this.menuItemSolveCrossword.Index = 0;
         this.menuItemSolveCrossword.Text = "Crossword";
         this.menuItemSolveCrossword.Click += new System.EventHandler(this.menuItemSolveCrossword_Click);
         // 
         // menuItemSolveWordSearch
         // 
         this.menuItemSolveWordSearch.Index = 1;
         this.menuItemSolveWordSearch.Text = "Word Search";
         this.menuItemSolveWordSearch.Click += new System.EventHandler(this.menuItemSolveWordSearch_Click);
         // 
         // menuItemSolveWordCode
         // 
         this.menuItemSolveWordCode.Index = 2;
         this.menuItemSolveWordCode.Text = "Word Code";
         this.menuItemSolveWordCode.Click += new System.EventHandler(this.menuItemSolveWordCode_Click);
         // 
         // menuItemClose
         // 
         this.menuItemClose.Index = 4;
         this.menuItemClose.Text = "&Close";
         this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
         // 
         // menuItemSep2
         // 
         this.menuItemSep2.Index = 5;
         this.menuItemSep2.Text = "-";
         // 
         // menuItemSave
         // 
         this.menuItemSave.Index = 6;
         this.menuItemSave.Text = "&Save...";
         this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
         // 
         // menuItemSaveAs
         // 
         this.menuItemSaveAs.Index = 7;
         this.menuItemSaveAs.Text = "S&ave as...";
         this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
         // 
         // menuItemSep3
         // 
         this.menuItemSep3.Index = 8;
         this.menuItemSep3.Text = "-";
         // 
         // menuItemPrint
         // 
         this.menuItemPrint.Index = 9;
         this.menuItemPrint.Text = "Print to &Web Browser";
         this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
         // 
         // menuItemWordPrint
         // 
         this.menuItemWordPrint.Index = 10;
         this.menuItemWordPrint.Text = "Print to &Microsoft Word";
         this.menuItemWordPrint.Click += new System.EventHandler(this.menuItemWordPrint_Click);
         // 
         // menuItemSep4
         // 
         this.menuItemSep4.Index = 11;
         this.menuItemSep4.Text = "-";
         // 
         // menuItemExit
         // 
         this.menuItemExit.Index = 12;
         this.menuItemExit.Text = "E&xit";
         this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
         // 
         // menuItemEdit
         // 
         this.menuItemEdit.Index = 1;
         this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuItemPrefs,
                                                                                     this.menuItemSep5,
                                                                                     this.menuItemPw,
                                                                                     this.menuItemKey});
         this.menuItemEdit.Text = "&Edit";
         // 
         // menuItemPrefs
         // 
         this.menuItemPrefs.Index = 0;
         this.menuItemPrefs.Text = "Pre&ferences...";
         this.menuItemPrefs.Click += new System.EventHandler(this.menuItemPrefs_Click);
         // 
         // menuItemSep5
         // 
         this.menuItemSep5.Index = 1;
         this.menuItemSep5.Text = "-";
         // 
         // menuItemPw
         // 
         this.menuItemPw.Enabled = false;
         this.menuItemPw.Index = 2;
         this.menuItemPw.Text = "&Password Management...";
         this.menuItemPw.Click += new System.EventHandler(this.menuItemPw_Click);
         // 
         // menuItemKey
         // 
         this.menuItemKey.Enabled = false;
         this.menuItemKey.Index = 3;
         this.menuItemKey.Text = "&Key Management...";
         this.menuItemKey.Click += new System.EventHandler(this.menuItemKey_Click);
         // 
         // menuItemDict
         // 
         this.menuItemDict.Index = 2;
         this.menuItemDict.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuItemDictMgt,
                                                                                     this.menuItemDictOpt,
                                                                                     this.menuItemSep6,
                                                                                     this.menuItemAnagram});
         this.menuItemDict.Text = "&Dictionary";
         // 
         // menuItemDictMgt
         // 
         this.menuItemDictMgt.Index = 0;
         this.menuItemDictMgt.Text = "Dictionary &Management";
         this.menuItemDictMgt.Click += new System.EventHandler(this.menuItemDictMgt_Click);
         // 
         // menuItemDictOpt
         // 
         this.menuItemDictOpt.Index = 1;
         this.menuItemDictOpt.Text = "Dictionary &Options";
         this.menuItemDictOpt.Click += new System.EventHandler(this.menuItemDictOpt_Click);
         // 
         // menuItemSep6
         // 
         this.menuItemSep6.Index = 2;
         this.menuItemSep6.Text = "-";
         // 
         // menuItemAnagram
         // 
         this.menuItemAnagram.Index = 3;
         this.menuItemAnagram.Text = "&Anagram";
         this.menuItemAnagram.Click += new System.EventHandler(this.menuItemAnagram_Click);
         // 
         // menuItemWindow
         // 
         this.menuItemWindow.Index = 3;
         this.menuItemWindow.MdiList = true;
         this.menuItemWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.menuItemMainWindow});
         this.menuItemWindow.Text = "&Window";
         // 
         // menuItemMainWindow
         // 
         this.menuItemMainWindow.Index = 0;
         this.menuItemMainWindow.Text = "Main Window";
         this.menuItemMainWindow.Click += new System.EventHandler(this.menuItemMainWindow_Click);
         // 
         // menuItemHelp
         // 
         this.menuItemHelp.Index = 4;
         this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.menuItemAbout,
                                                                                     this.menuItemHelpBlurb,
                                                                                     this.menuItem44,
                                                                                     this.menuItem45,
                                                                                     this.menuItemSep7,
                                                                                     this.menuItemSavannaWeb,
                                                                                     this.menuItemSep8,
                                                                                     this.menuItemLicense,
                                                                                     this.menuItemAffiliate});
         this.menuItemHelp.Text = "&Help";
         // 
         // menuItemAbout
         // 
         this.menuItemAbout.Index = 0;
         this.menuItemAbout.Text = "&About";
         this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
         // 
         // menuItemHelpBlurb
         // 
         this.menuItemHelpBlurb.Index = 1;
         this.menuItemHelpBlurb.Text = "&Start-up screen";
         this.menuItemHelpBlurb.Click += new System.EventHandler(this.menuItemHelpBlurb_Click);
         // 
         // menuItem44
         // 
         this.menuItem44.Index = 2;
         this.menuItem44.Text = "Show Word &Search Help";
         this.menuItem44.Click += new System.EventHandler(this.menuItemSearchHelp_Click);
         // 
         // menuItem45
         // 
         this.menuItem45.Index = 3;
         this.menuItem45.Text = "Show Word &Code Help";
         this.menuItem45.Click += new System.EventHandler(this.menuItemCodeHelp_Click);
         // 
         // menuItemSep7
         // 
         this.menuItemSep7.Index = 4;
         this.menuItemSep7.Text = "-";
         // 
         // menuItemSavannaWeb
         // 
         this.menuItemSavannaWeb.Index = 5;
         this.menuItemSavannaWeb.Text = "&Visit Savanna Web Site";
         this.menuItemSavannaWeb.Click += new System.EventHandler(this.menuItemSavannaWeb_Click);
         // 
         // menuItemSep8
         // 
         this.menuItemSep8.Index = 6;
         this.menuItemSep8.Text = "-";
         // 
         // menuItemLicense
         // 
         this.menuItemLicense.Index = 7;
         this.menuItemLicense.Text = "Savanna &License...";
         this.menuItemLicense.Click += new System.EventHandler(this.menuItemLicense_Click);
         // 
         // menuItemAffiliate
         // 
         this.menuItemAffiliate.Index = 8;
         this.menuItemAffiliate.Text = "Become a Savanna Affiliate";
         this.menuItemAffiliate.Click += new System.EventHandler(this.menuItemAffiliate_Click);
         // 
         // saveFileDialog1
         // 
         this.saveFileDialog1.DefaultExt = "*.xwd";
         this.saveFileDialog1.Filter = "Savanna XWord files|*.SavannaXWord|All files|*.*";
         this.saveFileDialog1.Title = "Save Crossword";
         // 
         // statusBar1
         // 
         this.statusBar1.Location = new System.Drawing.Point(0, 305);
         this.statusBar1.Name = "statusBar1";
         this.statusBar1.Size = new System.Drawing.Size(704, 22);
         this.statusBar1.TabIndex = 1;
         // 
         // toolBar1
         // 
         this.toolBar1.ButtonSize = new System.Drawing.Size(39, 56);
         this.toolBar1.DropDownArrows = true;
         this.toolBar1.Location = new System.Drawing.Point(0, 0);
         this.toolBar1.Name = "toolBar1";
         this.toolBar1.ShowToolTips = true;
         this.toolBar1.Size = new System.Drawing.Size(704, 62);
         this.toolBar1.TabIndex = 3;
         // 
         // buttonNew
         // 
         this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
         this.buttonNew.Location = new System.Drawing.Point(8, 8);
         this.buttonNew.Name = "buttonNew";
         this.buttonNew.Size = new System.Drawing.Size(24, 24);
         this.buttonNew.TabIndex = 4;
         this.buttonNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.toolTip1.SetToolTip(this.buttonNew, "Start new blank Crossword");
         this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
         this.buttonNew.MouseHover += new System.EventHandler(this.buttonNew_MouseHover);
         // 
         // button1
         // 
         this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
         this.button1.Location = new System.Drawing.Point(40, 8);
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size(31, 24);
         this.button1.TabIndex = 5;
         this.toolTip1.SetToolTip(this.button1, "Edit Crossword");
         this.button1.Click += new System.EventHandler(this.button1_Click);
         this.button1.MouseHover += new System.EventHandler(this.button1_MouseHover);
         // 
         // button2
         // 
         this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
         this.button2.Location = new System.Drawing.Point(80, 8);
         this.button2.Name = "button2";
         this.button2.Size = new System.Drawing.Size(24, 24);
         this.button2.TabIndex = 6;
         this.toolTip1.SetToolTip(this.button2, "Solve Crossword");
         this.button2.Click += new System.EventHandler(this.buttonSolve_Click);
         this.button2.MouseHover += new System.EventHandler(this.button2_MouseHover);
         // 
         // button3
         // 
         this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
         this.button3.Location = new System.Drawing.Point(144, 8);
         this.button3.Name = "button3";
         this.button3.Size = new System.Drawing.Size(24, 24);
         this.button3.TabIndex = 7;
         this.toolTip1.SetToolTip(this.button3, "Save Crossword");
         this.button3.Click += new System.EventHandler(this.buttonSave_Click);
         this.button3.MouseHover += new System.EventHandler(this.button3_MouseHover);
         // 
         // button4
         // 
         this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
         this.button4.Location = new System.Drawing.Point(192, 8);
         this.button4.Name = "button4";
         this.button4.Size = new System.Drawing.Size(24, 24);
         this.button4.TabIndex = 8;
         this.toolTip1.SetToolTip(this.button4, "Save Crossword As...");
         this.button4.Click += new System.EventHandler(this.buttonSaveAs_Click);
         this.button4.MouseHover += new System.EventHandler(this.button4_MouseHover);
         // 
         // button5
         // 
         this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
         this.button5.Location = new System.Drawing.Point(256, 8);
         this.button5.Name = "button5";
         this.button5.Size = new System.Drawing.Size(31, 24);
         this.button5.TabIndex = 9;
         this.toolTip1.SetToolTip(this.button5, "Open Dictionary Management");
         this.button5.Click += new System.EventHandler(this.buttonDictMgt_Click);
         this.button5.MouseHover += new System.EventHandler(this.button5_MouseHover);
         // 
         // buttonPrintWeb
         // 
         this.buttonPrintWeb.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintWeb.Image")));
         this.buttonPrintWeb.Location = new System.Drawing.Point(392, 8);
         this.buttonPrintWeb.Name = "buttonPrintWeb";
         this.buttonPrintWeb.Size = new System.Drawing.Size(24, 24);
         this.buttonPrintWeb.TabIndex = 11;
         this.toolTip1.SetToolTip(this.buttonPrintWeb, "Print Crossword to Web Browser");
         this.buttonPrintWeb.Click += new System.EventHandler(this.buttonPrintWeb_Click);
         // 
         // buttonPrintToWord
         // 
         this.buttonPrintToWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintToWord.Image")));
         this.buttonPrintToWord.Location = new System.Drawing.Point(440, 8);
         this.buttonPrintToWord.Name = "buttonPrintToWord";
         this.buttonPrintToWord.Size = new System.Drawing.Size(24, 24);
         this.buttonPrintToWord.TabIndex = 12;
         this.toolTip1.SetToolTip(this.buttonPrintToWord, "Print Crossword to Microsoft Word");
         this.buttonPrintToWord.Click += new System.EventHandler(this.buttonPrintToWord_Click);
         // 
         // button6
         // 
         this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
         this.button6.Location = new System.Drawing.Point(328, 8);
         this.button6.Name = "button6";
         this.button6.Size = new System.Drawing.Size(24, 24);
         this.button6.TabIndex = 10;
         this.toolTip1.SetToolTip(this.button6, "Open Dictionary Options");
         this.button6.Click += new System.EventHandler(this.buttonDictOpt_Click);
         // 
         // buttonPuzzleType
         // 
         this.buttonPuzzleType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonPuzzleType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonPuzzleType.Location = new System.Drawing.Point(536, 32);
         this.buttonPuzzleType.Name = "buttonPuzzleType";
         this.buttonPuzzleType.Size = new System.Drawing.Size(152, 23);
         this.buttonPuzzleType.TabIndex = 27;
         this.buttonPuzzleType.Text = "Puzzle Type: Crosswords";
         this.toolTip1.SetToolTip(this.buttonPuzzleType, "Click here to change the current puzzle type");
         this.buttonPuzzleType.Click += new System.EventHandler(this.buttonPuzzleType_Click);
         // 
         // labelMode
         // 
         this.labelMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelMode.Location = new System.Drawing.Point(520, 8);
         this.labelMode.Name = "labelMode";
         this.labelMode.Size = new System.Drawing.Size(168, 23);
         this.labelMode.TabIndex = 19;
         this.labelMode.Text = "Edit Mode";
         this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.toolTip1.SetToolTip(this.labelMode, "Click on the 'Puzzle Type..' button to switch between (1) Crosswords, (2) Word Searches, and (3) Word Code puzzles");
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(40, 32);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(32, 23);
         this.label1.TabIndex = 21;
         this.label1.Text = "Build";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(0, 32);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(40, 23);
         this.label2.TabIndex = 22;
         this.label2.Text = "New";
         this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label3
         // 
         this.label3.Location = new System.Drawing.Point(72, 32);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(40, 23);
         this.label3.TabIndex = 23;
         this.label3.Text = "Solve";
         this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label4
         // 
         this.label4.Location = new System.Drawing.Point(136, 32);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(40, 23);
         this.label4.TabIndex = 29;
         this.label4.Text = "Save";
         this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label5
         // 
         this.label5.Location = new System.Drawing.Point(176, 32);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(56, 24);
         this.label5.TabIndex = 30;
         this.label5.Text = "Save as";
         this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label6
         // 
         this.label6.Location = new System.Drawing.Point(232, 32);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(80, 27);
         this.label6.TabIndex = 31;
         this.label6.Text = "Dictionary Management";
         this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // label7
         // 
         this.label7.Location = new System.Drawing.Point(304, 32);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(72, 27);
         this.label7.TabIndex = 32;
         this.label7.Text = "Dictionary Options";
         this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // label8
         // 
         this.label8.Location = new System.Drawing.Point(384, 32);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(40, 24);
         this.label8.TabIndex = 33;
         this.label8.Text = "Print to HTML";
         this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // label9
         // 
         this.label9.Location = new System.Drawing.Point(432, 32);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(40, 24);
         this.label9.TabIndex = 34;
         this.label9.Text = "Print to Word";
         this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // groupBox1
         // 
         this.groupBox1.Location = new System.Drawing.Point(512, 8);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(184, 48);
         this.groupBox1.TabIndex = 36;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "groupBox1";
         // 
         // main
         // 
         // Not scaled to the font: the MDI children keep the positions and sizes that their own
         // code and the ini file give them.
         this.AutoScale = false;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(704, 327);
         this.Controls.Add(this.label9);
         this.Controls.Add(this.label8);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.label6);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.buttonPuzzleType);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.button6);
         this.Controls.Add(this.labelMode);
         this.Controls.Add(this.buttonPrintToWord);
         this.Controls.Add(this.buttonPrintWeb);
         this.Controls.Add(this.button5);
         this.Controls.Add(this.button4);
         this.Controls.Add(this.button3);
         this.Controls.Add(this.button2);
         this.Controls.Add(this.button1);
         this.Controls.Add(this.buttonNew);
         this.Controls.Add(this.toolBar1);
         this.Controls.Add(this.statusBar1);
         this.Controls.Add(this.groupBox1);
         this.HelpButton = true;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.IsMdiContainer = true;
         this.Menu = this.mainMenu1;
         this.Name = "main";
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "Savanna Crossword Compiler";
         this.Closing += new System.ComponentModel.CancelEventHandler(this.main_Closing);
         this.Enter += new System.EventHandler(this.main_Enter);
         this.ResumeLayout(false);
      }

      /// <summary>
      /// The whole constructor, including the blocking wait for dictionaries, runs before
      /// Application.Run starts the message loop. Windows Forms needs the STA thread model for its
      /// dialogs.
      /// </summary>
      [STAThread]
      static void Main(string[] args) 
      {
         // Must come before any control is created, so it runs before new main.
         Application.EnableVisualStyles();
         main mainWindow = new main(args);
         Application.Run(mainWindow);
      }

      /// <summary>
      /// Returns the upper-cased file name without its last extension, taking the later of the last
      /// backslash or slash as the end of the directory. Example: in C:\dir\cat.v2.txt the
      /// separator is at 6 and the last dot at 13, so Substring(7, 6) gives cat.v2 and the result
      /// is CAT.V2. A dot only in a directory, as in C:\my.dir\cat, is ignored and yields CAT.
      /// </summary>
      private string ShortName(String pth)
      {
         int indexOfBack = pth.LastIndexOf("\\");
         int indexOfForward = pth.LastIndexOf("/");
         indexOfBack = System.Math.Max(indexOfBack, indexOfForward);

         int indexOfDot = pth.LastIndexOf(".");

         String fileTitle;

         if (indexOfDot > indexOfBack)
            fileTitle = pth.Substring(indexOfBack + 1, indexOfDot - indexOfBack - 1);
         else
            fileTitle = pth.Substring(indexOfBack + 1);

         return fileTitle.ToUpper();
      }

      public void menuItemPrev_Click(object sender, System.EventArgs e)
      {
         
      }

      /// <summary>
      /// The parent New item starts a crossword whatever currentMode is. The toolbar New button
      /// instead follows the mode.
      /// </summary>
      private void menuItemNew_Click(object sender, System.EventArgs e)
      {
         this.newCrossword();
      }

      private void menuItemNewCrossword_Click(object sender, System.EventArgs e)
      {
         this.newCrossword();
      }

      private void menuItemNewWordSearch_Click(object sender, System.EventArgs e)
      {
         newWordSearch();
      }

      private void menuItemNewWordCode_Click(object sender, System.EventArgs e)
      {
         newWordCode();
      }

      /// <summary>
      /// Likewise, the parent Build item always edits a crossword.
      /// </summary>
      private void menuItemBuild_Click(object sender, System.EventArgs e)
      {
         buildCrossword();
      }

      private void menuItemBuildCrossword_Click(object sender, System.EventArgs e)
      {
         buildCrossword();
      }

      private void menuItemBuildWordSearch_Click(object sender, System.EventArgs e)
      {
         buildWordSearch();
      }

      private void menuItemBuildWordCode_Click(object sender, System.EventArgs e)
      {
         buildWordCode();
      }

      /// <summary>
      /// The parent Solve item always solves a crossword.
      /// </summary>
      private void menuItemSolve_Click(object sender, System.EventArgs e)
      {
         solveCrossword();
      }

      private void menuItemSolveCrossword_Click(object sender, System.EventArgs e)
      {
         solveCrossword();
      }

      private void menuItemSolveWordSearch_Click(object sender, System.EventArgs e)
      {
         solveWordSearch();
      }

      private void menuItemSolveWordCode_Click(object sender, System.EventArgs e)
      {
         solveWordCode();
      }

      /// <summary>
      /// Closes every tracked puzzle window. The mode, puzzle names and other shared state stay as
      /// they are.
      /// </summary>
      private void menuItemClose_Click(object sender, System.EventArgs e)
      {
         if (xWord != null)       xWord.Close();
         if (xwSolve != null)     xwSolve.Close();
         if (xwCode != null)      xwCode.Close();
         if (xwCodeSolve != null) xwCodeSolve.Close();
         if (xwSearch != null)    xwSearch.Close();
         if (xwSearchSolve != null)    xwSearchSolve.Close();
      }

      /// <summary>
      /// Saves through bitChar, then titles the active child with the file name and a fixed suffix
      /// literal; buttonSave_Click appends mainForm.SavannaExtension instead. The save-as flag is
      /// not set here.
      /// </summary>
      private void menuItemSave_Click(object sender, System.EventArgs e)
      {
         bitChar b = new bitChar();
         b.savePuzzle();

         Form f = this.ActiveMdiChild;
         f.Text = b.justFileName(mainForm.currentPuzzleName) + "Savanna";
      }

      /// <summary>
      /// Shares buttonSaveAs_Click, so the menu and toolbar Save As behave the same.
      /// </summary>
      private void menuItemSaveAs_Click(object sender, System.EventArgs e)
      {
         buttonSaveAs_Click(sender, e);
      }

      private void menuItemPrint_Click(object sender, System.EventArgs e)
      {
         printToWeb();
      }

      private void menuItemWordPrint_Click(object sender, System.EventArgs e)
      {
         printToWord();
      }

      /// <summary>
      /// Stores the window position and size, writes the ini file, then closes. Close raises
      /// main_Closing, which records windowMax and writes the ini file a second time through pre.
      /// </summary>
      private void menuItemExit_Click(object sender, System.EventArgs e)
      {
         mainForm.mainMDITop = this.Top;
         mainForm.mainMDILeft = this.Left;
         mainForm.mainMDIWidth = this.Width;
         mainForm.mainMDIHeight = this.Height;
         
         Prefs exitPrefs = new Prefs();
         exitPrefs.writeIniFile();
         this.Close();
      }

      /// <summary>
      /// restartChange and Copen are cleared before the modal Prefs dialog and read after it, so
      /// only changes made while the dialog is open count. When restartChange is set, every puzzle
      /// window is closed. Then either a blank puzzle of the current mode is created (Copen), or
      /// the puzzle known by name is reopened in the solver or editor that solveMode and
      /// currentMode select.
      /// </summary>
      private void menuItemPrefs_Click(object sender, System.EventArgs e)
      {
         mainForm.restartChange = false;
         statusBar1.Text = "";
         mainForm.Copen = false;
         // Taken before the dialog, so the name in effect when the dialog opened survives any
         // change the dialog makes.
         string puzzleName = mainForm.currentPuzzleName;
         xwdFileIO sxf = new xwdFileIO();
         Prefs prefsForm = new Prefs();
         prefsForm.ShowDialog();
         // Disposed here, not by the finalizer: under Mono a message box shown from the dialog stays
         // owned by it, and unlinking the two on the finalizer thread lays out controls whose fonts
         // may already be finalized (GDI+ InvalidParameter at Exit).
         prefsForm.Dispose();

         if (mainForm.restartChange == true)
         {
            mainForm.restartChange = false;
            statusBar1.Text = "Font/box size change: Crossword must be closed.";

            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            // With Copen set, a blank puzzle of the current type opens at currentUserPrefCol by
            // currentUserPrefRow, the size recorded at startup. The handler then returns,
            // including when no mode matched.
            if (mainForm.Copen == true)
            {
               mainForm.Copen = false;

               if (mainForm.currentMode == mainForm.ModeXWord)
               {
                  buttonPuzzleType.Text = "Puzzle Type: Crossword";
                  xWord = new Crossword (details, this, true, "", 0, mainForm.currentUserPrefCol, mainForm.currentUserPrefRow, mainForm.puzzleLeft, mainForm.puzzleTop);
                  xWord.button3.Enabled = true;
                  xWord.MdiParent = this;
                  xWord.statusBar1.Text = "Simply click on the grid with the mouse and start typing!";
                  xWord.Show();
                  return;
               }

               if (mainForm.currentMode == mainForm.ModeXwSearch)
               {
                  buttonPuzzleType.Text = "Puzzle Type: Word Search";
                  xwSearch = new WordSearch (details, this, true, "", 0, mainForm.currentUserPrefCol, mainForm.currentUserPrefRow, mainForm.puzzleLeft, mainForm.puzzleTop);
                  xwSearch.button3.Enabled = true;
                  xwSearch.MdiParent = this;
                  xwSearch.statusBar1.Text = "Mouse-clicks=Forward words; Shift+Mouse-clicks=Backward words";
                  xwSearch.Show();
                  return;
               }

               if (mainForm.currentMode == mainForm.ModeXwCode)
               {
                  buttonPuzzleType.Text = "Puzzle Type: Word Code";
                  xwCode = new WordCode (details, this, true, "", 0, mainForm.currentUserPrefCol, mainForm.currentUserPrefRow, mainForm.puzzleLeft, mainForm.puzzleTop);
                  xwCode.button3.Enabled = true;
                  xwCode.MdiParent = this;
                  xwCode.statusBar1.Text = "Simply click on the grid with the mouse and start typing!";
                  xwCode.Show();
               }
               return;
            }

            // Chooses the name to reopen. With no temporary name, an empty captured name and an
            // empty or untitled current name, it marks the temporary name untitled and returns
            // without reopening. A real temporary name wins over the captured one. Example: temp
            // empty, captured empty and current C:\p\a.x falls through and reopens C:\p\a.x.
            if (mainForm.currentPuzzleTempName == "" || mainForm.currentPuzzleTempName == "[*** Untitled]")
            {
               if (puzzleName == "" && (mainForm.currentPuzzleName == "" || mainForm.currentPuzzleName == "[*** Untitled]"))
               {
                  statusBar1.Text = "";
                  mainForm.currentPuzzleTempName = "[*** Untitled]";
                  return;
               }
            }
            else
            {
               puzzleName = mainForm.currentPuzzleTempName;
            }

            mainForm.currentPuzzleTempName = "";

            // Skipped only when both names are the untitled marker. An empty or untitled captured
            // name falls back to currentPuzzleName.
            if (puzzleName != "[*** Untitled]" || mainForm.currentPuzzleName != "[*** Untitled]")
            {
               if (puzzleName == "" || puzzleName == "[*** Untitled]") puzzleName = mainForm.currentPuzzleName;

               // solveMode selects the solver windows, which disable Key and Password Management.
               // The solver branch has no password step.
               if (mainForm.solveMode == true)
               {
                  if (mainForm.currentMode == mainForm.ModeXWord)
                  {
                     new bitChar();
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                     if (sxf.openXWord (details, 0, puzzleName) == 0) return;

                     Solve f = new Solve(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwSolve = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = false;
                     menuItemPw.Enabled = false;
                  }
                  else if (mainForm.currentMode == mainForm.ModeXwSearch)
                  {
                     xwsFileIO sxs = new xwsFileIO();
                     new bitChar();
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                     if (sxs.openXwSearch (details, 0, puzzleName) == 0) return;

                     WordSearchSolve f = new WordSearchSolve(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwSearchSolve = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = false;
                     menuItemPw.Enabled = false;
                  }
                  else if (mainForm.currentMode == mainForm.ModeXwCode)
                  {
                     new bitChar();
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                     if (sxf.openXWord (details, 0, puzzleName) == 0) return;

                     CodeSolve f = new CodeSolve(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwCodeSolve = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = false;
                     menuItemPw.Enabled = false;
                  }
               }
               else if (mainForm.currentMode == mainForm.ModeXWord)
               {
                  new bitChar();
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                  if (sxf.openXWord (details, 0, puzzleName) == 0)
                  {
                     statusBar1.Text = "";
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.tempXwdPassword != "")
                  {
                     passwordOk pwOk = new passwordOk();
                     pwOk.ShowDialog();
                  }
                  else
                  {
                     Crossword f = new Crossword(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xWord = f;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = true;
                     menuItemPw.Enabled = true;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
                  {
                     Crossword f = new Crossword(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xWord = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                  }
               }
               else if (mainForm.currentMode == mainForm.ModeXwSearch)
               {
                  xwsFileIO sxs = new xwsFileIO();
                  new bitChar();
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                  if (sxs.openXwSearch (details, 0, puzzleName) == 0)
                  {
                     statusBar1.Text = "";
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.tempXwdPassword != "")
                  {
                     passwordOk pwOk = new passwordOk();
                     pwOk.ShowDialog();
                  }
                  else
                  {
                     WordSearch f = new WordSearch(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwSearch = f;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = true;
                     menuItemPw.Enabled = true;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
                  {
                     WordSearch f = new WordSearch(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwSearch = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                  }
               }
               else if (mainForm.currentMode == mainForm.ModeXwCode)
               {
                  new bitChar();
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                  if (sxf.openXWord (details, 0, puzzleName) == 0)
                  {
                     statusBar1.Text = "";
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.tempXwdPassword != "")
                  {
                     passwordOk pwOk = new passwordOk();
                     pwOk.ShowDialog();
                  }
                  else
                  {
                     WordCode f = new WordCode(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwCode = f;
                     statusBar1.Text = "";
                     menuItemKey.Enabled = true;
                     menuItemPw.Enabled = true;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     return;
                  }

                  if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
                  {
                     WordCode f = new WordCode(details, this, false, puzzleName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
                     f.MdiParent = this;
                     f.Show();
                     xwCode = f;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                     statusBar1.Text = "";
                  }
               }
            }
         }

         // Reached when no restart was needed, or after a reopen path that did not return.
         mainForm.restartChange = false;
         statusBar1.Text = "";
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// Refreshes the license state, then gates Password Management on Form1.validLicenseKey:
      /// false shows warning msg9999 and returns. An Affiliate.License match sets
      /// customerIsAffiliate but leaves validLicenseKey unchanged, so on its own it does not pass
      /// this gate.
      /// </summary>
      private void menuItemPw_Click(object sender, System.EventArgs e)
      {
         bitChar amt = new bitChar();
         string res = amt.getBitString(deadBits,0,23);
         
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               mainForm.licenseeKey = "";
               licForm.textBoxLicenseKey.Text = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
            }
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }

         if (Form1.validLicenseKey == false)
         {
            mainForm.licenseeKey = "";
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            MsgText m = new MsgText();
            string msg = m.msg9999;
            string titleBar = m.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         password pw = new password();
         pw.ShowDialog();
      }

      /// <summary>
      /// Key Management opens unconditionally; the menu item's Enabled state is its only guard.
      /// </summary>
      private void menuItemKey_Click(object sender, System.EventArgs e)
      {
         XwdKey xk = new XwdKey();
         xk.ShowDialog();
      }

      /// <summary>
      /// Without a valid key, the trial notice msg0078 shows once per run, guarded by isActivated,
      /// on the default desktop through DefaultDesktopOnly. The window itself opens either way.
      /// </summary>
      private void menuItemDictMgt_Click(object sender, System.EventArgs e)
      {
         if (Form1.validLicenseKey == false && isActivated == false)
         {
            isActivated = true;

            MsgText m = new MsgText();
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            string msg = m.msg0078;
            string titleBar = m.msg0002;

            MessageBox.Show(msg,  titleBar, messageButtons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
         }
         dictionaryWindow.Visible = true;
      }

      /// <summary>
      /// DictOptions receives xWord in every mode, including word-search and word-code mode, where
      /// that field may be null or refer to an earlier window.
      /// </summary>
      private void menuItemDictOpt_Click(object sender, System.EventArgs e)
      {
         DictOptions df = new DictOptions(this, xWord);
         df.ShowDialog();
      }

      /// <summary>
      /// The Anagram dialog runs modally and takes none of this form's state.
      /// </summary>
      private void menuItemAnagram_Click(object sender, System.EventArgs e)
      {
         Anagram an = new Anagram();
         an.ShowDialog();
      }

      /// <summary>
      /// Brings the details child to the front. The puzzle actions do not close it.
      /// </summary>
      private void menuItemMainWindow_Click(object sender, System.EventArgs e)
      {
         details.Activate();
      }

      private void menuItemAbout_Click(object sender, System.EventArgs e)
      {
         About ab = new About();
         ab.ShowDialog();
      }

      /// <summary>
      /// Shows the single HowTo instance again instead of creating a new one.
      /// </summary>
      private void menuItemHelpBlurb_Click(object sender, System.EventArgs e)
      {
         blurb.Visible = true;
      }

      /// <summary>
      /// Acts only in word-search mode with a window present. It sets showWordSearchHelp, then
      /// shows and activates that window's wordSearchHelp form.
      /// </summary>
      private void menuItemSearchHelp_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode != mainForm.ModeXwSearch) return;

         if (xwSearch != null)
         {
            mainForm.showWordSearchHelp = true;
            xwSearch.wordSearchHelp.Show();
            xwSearch.wordSearchHelp.Activate();
         }
      }

      /// <summary>
      /// Same rule for word-code mode, using xwCode.wordCodeHelp and showWordCodeHelp.
      /// </summary>
      private void menuItemCodeHelp_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode != mainForm.ModeXwCode) return;

         if (xwCode != null)
         {
            mainForm.showWordCodeHelp = true;
            xwCode.wordCodeHelp.Show();
            xwCode.wordCodeHelp.Activate();
         }
      }

      private void menuItemSavannaWeb_Click(object sender, System.EventArgs e)
      {
         String savannaUri = mainForm.webSite;

         if (  savannaUri != null
             && savannaUri.StartsWith("www")
            )
            XwdToHtml.openInBrowser(savannaUri);
      }

      /// <summary>
      /// Runs the shared license check, blanks the key box if the name or email is empty, then
      /// shows licForm modally. If the dialog leaves Form1.validLicenseKey true, the plain title
      /// replaces the trial one. A false result leaves the title as the check set it.
      /// </summary>
      private void menuItemLicense_Click(object sender, System.EventArgs e)
      {
         bitChar amt = new bitChar();
         string res = amt.getBitString(deadBits,0,23);

         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
   
               licForm.textBoxEmail.Text = "";
               licForm.textBoxName.Text = "";
               licForm.textBoxLicenseKey.Text = "";
            }
            else
            {
              statusBar1.Text = "Registered to: " + mainForm.licenseeName;
            }
         }
         else
         {
            mainForm.customerIsAffiliate = true;
            licForm.textBoxAffiliate.Visible = true;
         }

         if (licForm.textBoxName.Text == "" || licForm.textBoxEmail.Text == "")
         {
            licForm.textBoxLicenseKey.Text = "";
         }

         licForm.ShowDialog();

         if (Form1.validLicenseKey == true)
         {
            this.Text = "Savanna Crossword Compiler";
         }
      }

      /// <summary>
      /// The Affiliates dialog gets this form as its argument and runs modally.
      /// </summary>
      private void menuItemAffiliate_Click(object sender, System.EventArgs e)
      {
         Affiliates af = new Affiliates(this);
         af.ShowDialog();
      }

      /// <summary>
      /// Records whether the window is maximized in windowMax, along with its current Top, Left,
      /// Width and Height, then writes the ini file. The constructor applies mainForm's values
      /// after readIniFile at the next start.
      /// </summary>
      private void main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
         FormWindowState currord;
         System.Windows.Forms.Form mainForm3 = new System.Windows.Forms.Form();
         
         mainForm3 = this;
         currord = mainForm3.WindowState;

         mainForm.windowMax = false;
         
         if (currord == FormWindowState.Maximized) mainForm.windowMax = true;
         
         mainForm.mainMDITop = this.Top;
         mainForm.mainMDILeft = this.Left;
         mainForm.mainMDIWidth = this.Width;
         mainForm.mainMDIHeight = this.Height;
         
         pre.writeIniFile();
      }

      /// <summary>
      /// Enter fires when focus moves into the form. currentMode is static and set by many helpers,
      /// so the button text is resynced here. A mode that matches none of the three leaves the text
      /// unchanged.
      /// </summary>
      private void main_Enter(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            buttonPuzzleType.Text = "Puzzle Type: Crossword";
            return;
         }
         if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Search";
            return;
         }
         if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Code";
         }
      }

      /// <summary>
      /// Edits an existing crossword. The mode and label change before the dialog, so cancelling
      /// still switches to crossword editing and enables Key and Password Management at the end. On
      /// OK, every puzzle window is closed before the file is read, so a read that returns 0 leaves
      /// none open.
      /// </summary>
      private void buildCrossword()
      {
         int fileIx = 0;
         string newFileName = "";
         xwdFileIO sxf = new xwdFileIO();
         mainForm.currentMode = mainForm.ModeXWord;
         
         labelMode.Text = "Edit Mode";

         statusBar1.Text = "";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna XWord files (*.SavannaXWord)|*.SavannaXWord";
         openFileDialog1.Title = "Edit Existing Crossword";
         openFileDialog1.DefaultExt = ".SavannaXWord";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;
            
         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar b = new bitChar();
            newFileName = openFileDialog1.FileName;
            statusBar1.Text = "Opening Crossword \"" + b.justFileName(newFileName) + "\"";
            if (sxf.openXWord (details, fileIx, newFileName) == 0)
            {
               statusBar1.Text = "";
               return;
            }

            // A non-empty tempXwdPassword after the read sends the user through passwordOk. The
            // editor then opens only if the grid's Password is non-empty.
            if (mainForm.tempXwdPassword != "")
            {
               passwordOk pwOk = new passwordOk();
               pwOk.ShowDialog();
            }
            else
            {
               Crossword f = new Crossword(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xWord = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
               
               statusBar1.Text = "";
               
               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;

               return;
            }
            
            if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
            {
               Crossword f = new Crossword(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xWord = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
               statusBar1.Text = "";
            }

         }
         
         // Reached when the dialog is cancelled and after the password path.
         menuItemKey.Enabled = true;
         menuItemPw.Enabled = true;
      }

      /// <summary>
      /// Solves a crossword. If a solve-progress file with the same path stem exists, msg0059 asks
      /// whether to resume. Yes loads that file and passes its path to Solve; No deletes it and
      /// loads the puzzle file. Example: C:\p\cat.x has the stem C:\p\cat, and the progress file is
      /// that stem plus the crossword progress extension.
      /// </summary>
      private void solveCrossword()
      {
         int fileIx = 0;
         string newFileName = "";
         xwdFileIO sxf = new xwdFileIO();

         mainForm.currentMode = mainForm.ModeXWord;
         
         buttonPuzzleType.Text = "Puzzle Type: Crossword";
             
         statusBar1.Text = "";
         labelMode.Text = "Solve Mode";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna XWord files (*.SavannaXWord)|*.SavannaXWord";
         openFileDialog1.Title = "Solve Crossword";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;

         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar nowt = new bitChar();
            newFileName = openFileDialog1.FileName;
            // pathNameNoExtension gives the stem, and each puzzle type appends its own progress
            // extension.
            String solvedFile = nowt.pathNameNoExtension(newFileName);
            solvedFile += ".SavannaXWDsolve";

            // The status line shows justFileName's result followed by mainForm.SavannaExtension,
            // whatever the chosen file's extension is.
            statusBar1.Text = "Opening Crossword \"" + nowt.justFileName(newFileName) + mainForm.SavannaExtension + "\"";
            
            if (File.Exists(solvedFile))
            {
               MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;
               MsgText m = new MsgText();
               string msg = m.msg0059;
               string titleBar = m.msg0002;

               if (MessageBox.Show(msg,  titleBar, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
               {
                  newFileName = solvedFile;
               }
               else
               {
                  // The deletion is permanent: declining to resume discards the earlier progress
                  // file.
                  File.Delete(solvedFile);
                  solvedFile = newFileName;
               }
            }
            else
            {
               solvedFile = newFileName;
            }
            
            if (sxf.openXWord (details, fileIx, solvedFile) == 0) return;
            
            // The solver gets newFileName, which is the progress file only when the user chose to
            // resume.
            Solve f = new Solve(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xwSolve = f;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            
            statusBar1.Text = "";
            
            // Solvers disable Key and Password Management; the editors enable them.
            menuItemKey.Enabled = false;
            menuItemPw.Enabled = false;

         }
      }

      /// <summary>
      /// Word-search counterpart of solveCrossword, with its own reader and progress extension.
      /// </summary>
      private void solveWordSearch()
      {
         int fileIx = 0;
         string newFileName = "";
         xwsFileIO sxf = new xwsFileIO();

         mainForm.currentMode = mainForm.ModeXwSearch;
         // Set true here. printToWeb and printToWord refuse to run while it stays true.
         mainForm.solveMode = true;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Search";
             
         statusBar1.Text = "";
         labelMode.Text = "Solve Mode";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna Word Search files (*.SavannaXwSearch)|*.SavannaXwSearch";
         openFileDialog1.Title = "Solve Word Search";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;

         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar nowt = new bitChar();
            newFileName = openFileDialog1.FileName;
            String solvedFile = nowt.pathNameNoExtension(newFileName);
            solvedFile += ".SavannaXWSsolve";

            statusBar1.Text = "Opening Word Search \"" + nowt.justFileName(newFileName) + mainForm.SavannaExtension + "\"";
            
            if (File.Exists(solvedFile))
            {
               MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;
               MsgText m = new MsgText();
               string msg = m.msg0059;
               string titleBar = m.msg0002;

               if (MessageBox.Show(msg,  titleBar, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
               {
                  newFileName = solvedFile;
               }
               else
               {
                  File.Delete(solvedFile);
                  solvedFile = newFileName;
               }
            }
            else
            {
               solvedFile = newFileName;
            }
            
            if (sxf.openXwSearch (details, fileIx, solvedFile) == 0) return;
            
            WordSearchSolve f = new WordSearchSolve(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xwSearchSolve = f;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            
            statusBar1.Text = "";
            
            menuItemKey.Enabled = false;
            menuItemPw.Enabled = false;
         }
      }

      /// <summary>
      /// Word-code counterpart of solveCrossword. Like the editor, it reads through the crossword
      /// reader openXWord and sets solveMode.
      /// </summary>
      private void solveWordCode()
      {
         int fileIx = 0;
         string newFileName = "";
         xwdFileIO sxf = new xwdFileIO();

         mainForm.currentMode = mainForm.ModeXwCode;
         mainForm.solveMode = true;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Code";
             
         statusBar1.Text = "";
         labelMode.Text = "Solve Mode";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna Word Code files (*.SavannaXwCode)|*.SavannaXwCode";
         openFileDialog1.Title = "Solve Word Code";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;

         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar nowt = new bitChar();
            newFileName = openFileDialog1.FileName;
            String solvedFile = nowt.pathNameNoExtension(newFileName);
            solvedFile += ".SavannaXWCsolve";

            statusBar1.Text = "Opening Word Code \"" + nowt.justFileName(newFileName) + mainForm.SavannaExtension + "\"";
            
            if (File.Exists(solvedFile))
            {
               MessageBoxButtons messageButtons = MessageBoxButtons.YesNo;
               MsgText m = new MsgText();
               string msg = m.msg0059;
               string titleBar = m.msg0002;

               if (MessageBox.Show(msg,  titleBar, messageButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
               {
                  newFileName = solvedFile;
               }
               else
               {
                  File.Delete(solvedFile);
                  solvedFile = newFileName;
               }
            }
            else
            {
               solvedFile = newFileName;
            }

            if (sxf.openXWord (details, fileIx, solvedFile) == 0) return;
            
            CodeSolve f = new CodeSolve(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xwCodeSolve = f;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            
            statusBar1.Text = "";
            
            menuItemKey.Enabled = false;
            menuItemPw.Enabled = false;

         }
      }

      /// <summary>
      /// Prints to a browser page. It refreshes the license state without gating on it. It refuses
      /// in solve mode (msg0066) or when theGrid[0,0,0].PuzzleOpen is false (msg0073). It then
      /// saves the puzzle and stops if no puzzle name results. The page title is the upper-cased
      /// file stem, or details.textBoxName when that box holds text. The converter method is chosen
      /// by currentMode.
      /// </summary>
      private void printToWeb()
      {
         String savannaUri = "";
         bitChar amt =new bitChar();
         string msg0002 = amt.getBitString(deadBits,0,23);
         
         statusBar1.Text = "";
         
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               mainForm.licenseeKey = "";
               licForm.textBoxLicenseKey.Text = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + msg0002;
            }
            
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }

         if (mainForm.solveMode == true)
         {
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            MsgText ue = new MsgText();
            string msg = ue.msg0066;
            string titleBar = ue.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         // PuzzleOpen is read from puzzle index 0, not from currentPuzzleNum.
         if (mainForm.theGrid[0,0,0].PuzzleOpen == false)
         {
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            MsgText ue = new MsgText();
            string msg = ue.msg0073;
            string titleBar = ue.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         bitChar b = new bitChar();
         // Saving first means currentPuzzleName is read after savePuzzle. An empty name after the
         // save ends the print.
         b.savePuzzle();

         Form f = this.ActiveMdiChild;
         savannaUri = mainForm.currentPuzzleName;
         
            if (savannaUri == "")
            {
               return;
            }
            

         f.Text = b.justFileName(mainForm.currentPuzzleName) + mainForm.SavannaExtension;

         // Example: C:\p\cat.x gives the title CAT unless the details name box holds text.
         savannaUri = ShortName(mainForm.currentPuzzleName);
         
         string htmlTitle = savannaUri.ToUpper();
         if (details.textBoxName.Text != "") htmlTitle = details.textBoxName.Text;
         
         savannaUri = mainForm.currentPuzzleName;
         // The output path drops the last five characters of the puzzle path and adds .html, so
         // C:\p\catABCDE becomes C:\p\cat.html.
         savannaUri = savannaUri.Substring(0, savannaUri.Length-5);
         savannaUri += ".html";
         
         XwdToHtml hxx = new XwdToHtml(details);

         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            hxx.openDocXWord(savannaUri, htmlTitle);
         }
         else
         if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            hxx.openDocXwSearch(savannaUri, htmlTitle);
         }
         else
         if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            hxx.openDocXwCode(savannaUri, htmlTitle);
         }
      }

      /// <summary>
      /// Same as printToWeb, with two differences. The refreshed license state is a gate: an
      /// invalid key shows msg9999 and returns before the other checks. The output goes through
      /// XwdToWord to a path ending in .htm.
      /// </summary>
      private void printToWord()
      {
         String savannaUri = "";
         MsgText mt = new MsgText();
         bitChar b = new bitChar();
         String res = b.getBitString(deadBits,0,23);

         statusBar1.Text = "";

         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               licForm.textBoxLicenseKey.Text = "";
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
            }
            
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }

         
         if (Form1.validLicenseKey == false)
         {
            mainForm.licenseeKey = "";
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            string msg = mt.msg9999;
            string titleBar = mt.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         if (mainForm.solveMode == true)
         {
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            string msg = mt.msg0066;
            string titleBar = mt.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         if (mainForm.theGrid[0,0,0].PuzzleOpen == false)
         {
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            string msg = mt.msg0073;
            string titleBar = mt.msg0002;
            MessageBox.Show(msg, titleBar, messageButtons, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return;
         }

         bitChar b1 = new bitChar();
         b1.savePuzzle();

         Form f = this.ActiveMdiChild;
         savannaUri = mainForm.currentPuzzleName;
         
            if (savannaUri == "")
            {
               return;
            }
            

         f.Text = b1.justFileName(mainForm.currentPuzzleName) + mainForm.SavannaExtension;

         savannaUri = ShortName(mainForm.currentPuzzleName);
         
         string htmlTitle = savannaUri.ToUpper();
         
         
         savannaUri = mainForm.currentPuzzleName;
         // Same five-character trim as printToWeb, followed by .htm instead of .html.
         savannaUri = savannaUri.Substring(0, savannaUri.Length-5);
         savannaUri += ".htm";
         if (details.textBoxName.Text != "") htmlTitle = details.textBoxName.Text;
         
         XwdToWord h = new XwdToWord(details);
         

         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            h.openDocXWord(savannaUri, htmlTitle);
         }
         else
         if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            h.openDocXwSearch(savannaUri, htmlTitle);
         }
         else
         if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            h.openDocXwCode(savannaUri, htmlTitle);
         }
      }

      /// <summary>
      /// New word search. It sets the mode before the dialog and refreshes the license state
      /// without gating on it. It then reuses the newCrossword size dialog with word-search
      /// captions.
      /// </summary>
      private void newWordSearch()
      {
         bitChar mt = new bitChar();
         String res = mt.getBitString(deadBits,0,23);
         
         statusBar1.Text = "";
         mainForm.currentMode = mainForm.ModeXwSearch;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Search";
         
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               licForm.textBoxLicenseKey.Text = "";
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
            }
            
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }

         
         // The same newCrossword dialog class serves all three puzzle types; only its title and
         // button text differ.
         newCrossword nc = new newCrossword();
         
         nc.Text = "Select Word Search Size";
         nc.button1.Text = "Create Word Search";
         
         nc.ShowDialog();
         
         // createNewXwd is the dialog's result flag. A cancelled dialog leaves the current windows
         // open, but the mode has already switched.
         if (mainForm.createNewXwd == true)
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            // currentPuzzleNum, currentNumCols and currentNumRows are read as they stand after the
            // dialog. true and an empty name mark an unsaved puzzle.
            WordSearch f = new WordSearch (details, this, true, "", mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xwSearch = f;

            // Cleared only after a create, so a later dialog starts from false unless it sets the
            // flag.
            mainForm.createNewXwd = false;
         }
      }

      /// <summary>
      /// Word-code counterpart of newWordSearch, with word-code captions and a WordCode window.
      /// </summary>
      private void newWordCode()
      {
         bitChar mt = new bitChar();
         String res = mt.getBitString(deadBits,0,23);
         
         statusBar1.Text = "";
         mainForm.currentMode = mainForm.ModeXwCode;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Code";
         
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               licForm.textBoxLicenseKey.Text = "";
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
            }
            
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }
         
         newCrossword nc = new newCrossword();
         
         nc.Text = "Select Word Code Puzzle Size";
         nc.button1.Text = "Create Word Code";
         
         nc.ShowDialog();
         
         if (mainForm.createNewXwd == true)
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();
            
            WordCode f = new WordCode (details, this, true, "", mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xwCode = f;

            mainForm.createNewXwd = false;
         }

      }

      /// <summary>
      /// The method shares its name with the newCrossword dialog class: new newCrossword() builds
      /// the dialog, while this.newCrossword() calls this method. The flow matches newWordSearch,
      /// with the dialog's own captions.
      /// </summary>
      private void newCrossword()
      {
         bitChar mt = new bitChar();
         String res = mt.getBitString(deadBits,0,23);
         
         statusBar1.Text = "";
         mainForm.currentMode = mainForm.ModeXWord;
         
         buttonPuzzleType.Text = "Puzzle Type: Crossword";
         
         string licensePath = mainForm.SavannaDirectory +"\\Affiliate.License";
            
         GetLicenseInfo key = new GetLicenseInfo();
            
         if (key.validLicenseInfo(this.licForm, licensePath) == false)
         {
            mainForm.customerIsAffiliate = false;
            licensePath = mainForm.SavannaDirectory +"\\Savanna.License";
            
            if (Form1.validLicenseKey == false)
            {
               mainForm.licenseeKey = "";
            }
            
            if (key.validLicenseInfo(this.licForm, licensePath) == false)
            {
               Form1.validLicenseKey = false;
               licForm.textBoxLicenseKey.Text = "";
               mainForm.licenseeKey = "";
               this.Text = "Savanna Crossword Compiler - Trial: " + res;
            }
            
         }
         else
         {
            mainForm.customerIsAffiliate = true;
         }
         
         newCrossword nc = new newCrossword();
         
         nc.ShowDialog();
         
         if (mainForm.createNewXwd == true)
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)      xwSolve.Close();
            if (xwCode != null)       xwCode.Close();
            if (xwCodeSolve != null)  xwCodeSolve.Close();
            if (xwSearch != null)     xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();
            
            Crossword f = new Crossword (details, this, true, "", mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
            f.MdiParent = this;
            f.Show();
            xWord = f;

            mainForm.createNewXwd = false;
         }
      }    

      /// <summary>
      /// The toolbar New follows currentMode. A value that matches none of the three does nothing.
      /// </summary>
      private void buttonNew_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            this.newCrossword();
         }
         else if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            newWordSearch();
         }
         else if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            newWordCode();
         }
      }

      /// <summary>
      /// The hover handlers reset the tooltips to crossword wording, whatever the current mode.
      /// </summary>
      private void buttonNew_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(buttonNew, "Create new Crossword");
      }

      /// <summary>
      /// button1 is the toolbar Build (edit existing) action, dispatched on currentMode like New.
      /// </summary>
      private void button1_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            buildCrossword();
         }
         else if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            buildWordSearch();
         }
         else if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            buildWordCode();
         }
      }

      private void button1_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(button1, "Edit existing Crossword");
      }

      /// <summary>
      /// Solve dispatch. Each solve helper also writes currentMode, setting it to the type it
      /// opens, which here is unchanged.
      /// </summary>
      private void buttonSolve_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode == mainForm.ModeXWord) 
            solveCrossword();
         else if (mainForm.currentMode == mainForm.ModeXwSearch)
            solveWordSearch();
         else if (mainForm.currentMode == mainForm.ModeXwCode)
            solveWordCode();
      }

      private void button2_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(button2, "Solve a Crossword");
      }

      /// <summary>
      /// Saves, then titles the active child with the saved file name plus
      /// mainForm.SavannaExtension.
      /// </summary>
      private void buttonSave_Click(object sender, System.EventArgs e)
      {
         bitChar b = new bitChar();
         b.savePuzzle();

         Form f = this.ActiveMdiChild;
         f.Text = b.justFileName(mainForm.currentPuzzleName) + mainForm.SavannaExtension;
      }

      private void button3_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(button3, "Save this Crossword");
      }

      /// <summary>
      /// Raises mainForm.saveAs before savePuzzle; this handler does not clear it. Key and Password
      /// Management are enabled afterwards whether or not a puzzle was saved.
      /// </summary>
      private void buttonSaveAs_Click(object sender, System.EventArgs e)
      {
         mainForm.saveAs = true;
         bitChar b = new bitChar();
         b.savePuzzle();
         menuItemKey.Enabled = true;
         menuItemPw.Enabled = true;

         Form f = this.ActiveMdiChild;
         f.Text = b.justFileName(mainForm.currentPuzzleName) + mainForm.SavannaExtension;
      }

      private void button4_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(button4, "Save this Crossword As...");
      }

      /// <summary>
      /// Same as menuItemDictMgt_Click, sharing isActivated so the notice shows once across both.
      /// </summary>
      private void buttonDictMgt_Click(object sender, System.EventArgs e)
      {
         if (Form1.validLicenseKey == false && isActivated == false)
         {
            isActivated = true;

            MsgText m = new MsgText();
            MessageBoxButtons messageButtons = MessageBoxButtons.OK;
            string msg = m.msg0078;
            string titleBar = m.msg0002;

            MessageBox.Show(msg,  titleBar, messageButtons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
         }
         dictionaryWindow.Visible = true;
      }

      private void button5_MouseHover(object sender, System.EventArgs e)
      {
         toolTip1.SetToolTip(button5, "Dictionary Management");
      }

      /// <summary>
      /// Same as the menu item: xWord is passed in every mode.
      /// </summary>
      private void buttonDictOpt_Click(object sender, System.EventArgs e)
      {
         DictOptions df = new DictOptions(this, xWord);
         df.ShowDialog();
      }

      private void buttonPrintWeb_Click(object sender, System.EventArgs e)
      {
         printToWeb();
      }

      private void buttonPrintToWord_Click(object sender, System.EventArgs e)
      {
         printToWord();
      }

      /// <summary>
      /// Cycles crossword, word search, word code and back to crossword, one step per click. Only
      /// the mode and the button text change; open windows stay, and the next New, Build or Solve
      /// uses the new type. Example: in word-search mode, one click gives word code.
      /// </summary>
      private void buttonPuzzleType_Click(object sender, System.EventArgs e)
      {
         if (mainForm.currentMode == mainForm.ModeXWord)
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Search";
            mainForm.currentMode = mainForm.ModeXwSearch;
            return;
         }
         if (mainForm.currentMode == mainForm.ModeXwSearch)
         {
            buttonPuzzleType.Text = "Puzzle Type: Word Code";
            mainForm.currentMode = mainForm.ModeXwCode;
            return;
         }
         if (mainForm.currentMode == mainForm.ModeXwCode)
         {
            buttonPuzzleType.Text = "Puzzle Type: Crossword";
            mainForm.currentMode = mainForm.ModeXWord;
         }
      }

      /// <summary>
      /// Word-search counterpart of buildCrossword, reading through xwsFileIO.openXwSearch. The
      /// same cancel, close-before-read and password rules apply.
      /// </summary>
      private void buildWordSearch()
      {
         int fileIx = 0;
         string newFileName = "";
         xwsFileIO sxf = new xwsFileIO();
         mainForm.currentMode = mainForm.ModeXwSearch;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Search";
         
         statusBar1.Text = "";
         
         labelMode.Text = "Edit Mode";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna Word Search files (*.SavannaXwSearch)|*.SavannaXwSearch";
         openFileDialog1.Title = "Edit Existing Word Search";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;

         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar b = new bitChar();
            newFileName = openFileDialog1.FileName;
            statusBar1.Text = "Opening Word Search \"" + b.justFileName(newFileName) + "\"";
            if (sxf.openXwSearch (details, fileIx, newFileName) == 0)
            {
               statusBar1.Text = "";
               return;
            }

            if (mainForm.tempXwdPassword != "")
            {
               passwordOk pwOk = new passwordOk();
               pwOk.ShowDialog();
            }
            else
            {
               WordSearch f = new WordSearch(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xwSearch = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            
               statusBar1.Text = "";

               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;

               return;
            }

            if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
            {
               WordSearch f = new WordSearch(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xwSearch = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
               statusBar1.Text = "";
            }

         }
         menuItemKey.Enabled = true;
         menuItemPw.Enabled = true;
      }

      /// <summary>
      /// Word-code counterpart of buildCrossword. Word-code files go through the crossword reader
      /// openXWord, with the same cancel and password rules.
      /// </summary>
      private void buildWordCode()
      {
         int fileIx = 0;
         string newFileName = "";
         xwdFileIO sxf = new xwdFileIO();
         mainForm.currentMode = mainForm.ModeXwCode;
         
         buttonPuzzleType.Text = "Puzzle Type: Word Code";
         
         statusBar1.Text = "";
         
         labelMode.Text = "Edit Mode";

         openFileDialog1 = new OpenFileDialog();

         openFileDialog1.Filter = "Savanna Word Code files (*.SavannaXwCode)|*.SavannaXwCode";
         openFileDialog1.Title = "Edit Existing Word Code";
         openFileDialog1.FilterIndex = 1 ;
         openFileDialog1.RestoreDirectory = true ;
            
         if( openFileDialog1.ShowDialog() == DialogResult.OK )
         {
            if (xWord != null)       xWord.Close();
            if (xwSolve != null)     xwSolve.Close();
            if (xwCode != null)      xwCode.Close();
            if (xwCodeSolve != null) xwCodeSolve.Close();
            if (xwSearch != null)    xwSearch.Close();
            if (xwSearchSolve != null)    xwSearchSolve.Close();

            bitChar b = new bitChar();
            newFileName = openFileDialog1.FileName;
            statusBar1.Text = "Opening Word Code \"" + b.justFileName(newFileName) + "\"";
            if (sxf.openXWord (details, fileIx, newFileName) == 0)
            {
               statusBar1.Text = "";
               return;
            }

            if (mainForm.tempXwdPassword != "")
            {
               passwordOk pwOk = new passwordOk();
               pwOk.ShowDialog();
            }
            else
            {
               WordCode f = new WordCode(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xwCode = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
               
               statusBar1.Text = "";

               menuItemKey.Enabled = true;
               menuItemPw.Enabled = true;

               return;
            }

            if (mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password != "")
            {
               WordCode f = new WordCode(details, this, false, newFileName, mainForm.currentPuzzleNum, mainForm.currentNumCols, mainForm.currentNumRows, mainForm.puzzleLeft, mainForm.puzzleTop);
               f.MdiParent = this;
               f.Show();
               xwCode = f;
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
               statusBar1.Text = "";
            }

         }
         menuItemKey.Enabled = true;
         menuItemPw.Enabled = true;
      }
   }
}
