/*
 * Builds a hideable window that lists dictionary entries fitting the word being filled in. The
 * length of mainForm.highlightedWord sets the target length, and each space in it stands for an
 * unknown letter. loadMainDictionaryList reads up to nine checked dictionary files into
 * mainForm.fileBuffer and their per-length offset tables into mainForm.fileMarker.
 * loadListFromArray then scans only the byte range for the target length in each buffer, so the
 * loader must run first and both must walk the dictionary pool in the same order. addWordToBox
 * filters and de-duplicates each entry, and selectWord sends the chosen word and its definition to
 * the Crossword form. Window placement and the check-box options are kept in static mainForm
 * fields, so they survive while the window is hidden rather than closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

/* wordList.cs - provides a list of words that match the length and crossing 
 * letters of the word the user is working on.
 */

namespace Savanna
{
	/// <summary>
	/// Lists dictionary words that fit the length and crossing letters of the selected word.
	/// </summary>

	public class wordList : Form
	{
		/// <summary>
		/// The stream and reader are reused across loader calls. loadListFromFile keeps dStream
		/// open between calls once firstCall is set, while each loadMainDictionaryList overload
		/// replaces dStream and closes it for every file.
		/// </summary>
		public FileStream			dStream = null;
		public BinaryReader			dReader = null;

		// General control variables

		private bool				firstCall = false;

		private ListBox				 listBoxList;
		private System.Windows.Forms.Button	buttonCancel;
		private System.Windows.Forms.Button	buttonSelect;
		private string				dictionaryName;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Parent and ParentXword are set by the constructor and again by each list load.
		/// selectWord sends its result to ParentXword, and the other form fields only choose an
		/// overload in initialDictionaryLoad.
		/// </summary>
		private main				Parent;
		private Crossword				ParentXword;
		private Solve				 ParentXwordSolve;
		private WordCode			 ParentXwordCode;
		private CodeSolve			 ParentXwordCodeSolve;
		private WordSearch			ParentXwordSearch;
		private WordSearchSolve	 ParentXwordSearchSolve;
		private string				selectedWord;
		private int					wordLength;
		public	int					wordCount = 0;
		private string				dictionaryFileName;

		private System.Windows.Forms.CheckBox checkBoxDefs;
		private System.Windows.Forms.CheckBox checkBoxSingleClick;
		private StatusBarPanel statusBarPanel1;
		private StatusBarPanel statusBarPanel2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Restores the last saved placement from mainForm before the form is shown.
		/// wordList_Closing writes these values back, so position and size carry over between uses.
		/// </summary>
		public wordList(main	parent, Crossword xwdParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// maintain window position

			this.Visible = false;
			this.Top = mainForm.wordListTop;
			this.Left = mainForm.wordListLeft;
			this.Height = mainForm.wordListHeight;
			this.Width = mainForm.wordListWidth;

			Parent = parent;
			ParentXword = xwdParent;

			// Setting Checked after InitializeComponent has wired the handler raises
			// checkBoxSingleClick_CheckStateChanged only when the value changes, and that handler
			// writes the same value back to mainForm.singleClickWordSelect.
			if (mainForm.singleClickWordSelect) {
				checkBoxSingleClick.Checked = true;
			} else {
				checkBoxSingleClick.Checked = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void  InitializeComponent()
		{
			System.Resources.ResourceManager	resources = new System.Resources.ResourceManager(typeof(wordList));
			this.listBoxList = new ListBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.checkBoxDefs = new System.Windows.Forms.CheckBox();
			this.checkBoxSingleClick = new System.Windows.Forms.CheckBox();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxList
			// 
			this.listBoxList.Font = new System.Drawing.Font("Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listBoxList.HorizontalScrollbar = true;
			this.listBoxList.ItemHeight = 12;
			this.listBoxList.Location = new System.Drawing.Point(8, 8);
			this.listBoxList.Name = "listBoxList";
			this.listBoxList.Size = new System.Drawing.Size(624, 316);
			this.listBoxList.Sorted = true;
			this.listBoxList.TabIndex = 0;
			this.listBoxList.DoubleClick += new System.EventHandler(this.listBoxList_DoubleClick);
			this.listBoxList.SelectedIndexChanged += new System.EventHandler(this.listBoxList_SelectedIndexChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(8, 352);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Hide";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonSelect
			// 
			this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelect.Location = new System.Drawing.Point(560, 352);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.TabIndex = 2;
			this.buttonSelect.Text = "Select";
			this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 392);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1,
																						  this.statusBarPanel2});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(640, 22);
			this.statusBar1.TabIndex = 3;
			// 
			// checkBoxDefs
			// 
			this.checkBoxDefs.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.checkBoxDefs.Checked = true;
			this.checkBoxDefs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDefs.Location = new System.Drawing.Point(112, 368);
			this.checkBoxDefs.Name = "checkBoxDefs";
			this.checkBoxDefs.Size = new System.Drawing.Size(160, 24);
			this.checkBoxDefs.TabIndex = 4;
			this.checkBoxDefs.Text = "Insert definitions as clues";
			this.checkBoxDefs.CheckStateChanged += new System.EventHandler(this.checkBoxDefs_CheckStateChanged);
			// 
			// checkBoxSingleClick
			// 
			this.checkBoxSingleClick.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.checkBoxSingleClick.Location = new System.Drawing.Point(112, 344);
			this.checkBoxSingleClick.Name = "checkBoxSingleClick";
			this.checkBoxSingleClick.Size = new System.Drawing.Size(128, 24);
			this.checkBoxSingleClick.TabIndex = 5;
			this.checkBoxSingleClick.Text = "Single-click select";
			this.checkBoxSingleClick.CheckStateChanged += new System.EventHandler(this.checkBoxSingleClick_CheckStateChanged);
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 170;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 370;
			// 
			// wordList
			// 
			this.AcceptButton = this.buttonSelect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 414);
			this.Controls.Add(this.checkBoxSingleClick);
			this.Controls.Add(this.checkBoxDefs);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.buttonSelect);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.listBoxList);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "wordList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Word List";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.wordList_Closing);
			this.SizeChanged += new System.EventHandler(this.WordList_SizeChanged);
			this.VisibleChanged += new System.EventHandler(this.WordList_VisibleChanged);
			this.Activated += new System.EventHandler(this.WordList_Activated);
			this.Enter += new System.EventHandler(this.WordList_Enter);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the list from the dictionaries already held in memory. mainForm.fileMarker[dict,p]
		/// gives where entries of length p start in buffer dict, and the next marker, or the buffer
		/// end for length 32, gives where they stop. Scanning stops early once
		/// mainForm.wordListLimit matches are found, and mainForm.fillingList stays true for the
		/// whole scan.
		/// </summary>
		public void loadListFromArray(main parent, Crossword xwdParent)
		{
			int		dict;
			int		p;
			int		pointer1;
			long	p1;
			int		n;
			char	c;
			bool	comma;
			int		wordCount = 0;
			string	selectedWord;
			string	s_selected;
			string	dictWord;
			// Work buffer for one entry: 456 bytes, of which clearWordPool zeroes the first 450,
			// the same per-entry cap the scan enforces.
			byte[]	wordi = new byte [57 * 8];

			mainForm.fillingList = true;
			s_selected = mainForm.highlightedWord;
			// The pattern's length is the target word length and picks the marker range to scan,
			// so a pattern longer than 32 has no range.
			p = s_selected.Length;
			Parent = parent;
			ParentXword = xwdParent;

			// The list is cleared first, so the duplicate check in addWordToBox only sees entries
			// from this scan.
			listBoxList.Items.Clear();

			statusBarPanel1.Text = "Loading words ...";
			if (mainForm.numActiveDicts == 1) dictWord = " dictionary";
			else dictWord = " dictionaries";
			statusBarPanel2.Text = "Reading from " + mainForm.numActiveDicts.ToString() + dictWord;

			dict=-1;
			// dict counts only the checked pool entries with a file name, in pool order. It must
			// reach the same fileBuffer and fileMarker slot that the loader gave each dictionary.
			for (int j=0; j<50; j++) {
				if (mainForm.dictionaryPoolChecked[j] != 0 && mainForm.dictionaryPool[j] != "") {
					dict++;
					// The loader fills only slots 0 to 8, so the scan stops at the tenth
					// qualifying pool entry.
					if (dict > 8) break;

					// Example: for a 5-letter pattern the range runs from fileMarker[dict,5] up to
					// fileMarker[dict,6]. Length 32 has no following marker, so the buffer length
					// ends it.
					if (p == 32) pointer1 = mainForm.fileBuffer[dict].Length;
					else pointer1 = (int) mainForm.fileMarker[dict,p+1];

					clearWordPool(wordi);

					n = 0;
					comma = false;
					// Each entry is a word, a tab, a definition and a closing tab. The first tab
					// is kept in wordi and sets comma, and the second ends the entry without being
					// stored, so extractWord returns the word and definition joined by one tab.
					for (p1=mainForm.fileMarker[dict,p]; p1 < pointer1; p1++) {
						c = (char)mainForm.fileBuffer[dict][p1];
						// Once 450 bytes are held, every further byte is treated as a tab, so an
						// over-long entry is forced closed within two more bytes instead of
						// running past the end of wordi.
						if (n > 449) c = '\t';
						if (c == '\t' && comma == true) {
							selectedWord = extractWord(wordi,0,n);
							if (addWordToBox(selectedWord,s_selected,p)) wordCount++;
							// On reaching the limit, the status text ends in an ellipsis to show
							// the list was cut short. The method returns before the status and
							// flag updates at the end, so it does them here.
							if (wordCount >= mainForm.wordListLimit) {
								statusBarPanel1.Text = wordCount.ToString() + " match(es) found...";
								mainForm.fillingList = false;
								parent.Focus();
								return;
							}
							comma = false;
							clearWordPool(wordi);
							n=0;
						} else {
							if (c == '\t' && comma == false) comma = true;
							wordi[n] = (byte) c;
							n++;
						}
					}
				}
			}

			mainForm.fillingList = false;

			if (wordCount == 0) {
				statusBarPanel1.Text = "No matching words found";
			} else {
				statusBarPanel1.Text = wordCount.ToString() + " match(es) found";
			}
			parent.Focus();
		}

		/// <summary>
		/// Uses the same matching as loadListFromArray, but reads the single file named by
		/// mainForm.dictionaryFileName from disk on every call. It finds the length range from the
		/// file's own index instead of mainForm.fileMarker. The file must begin with two fixed
		/// marker strings at bytes 0-23 and 24-37, followed at byte 38 by 8-byte offsets for
		/// lengths 2 to 32. No wordListLimit cap applies here.
		/// </summary>
		public void loadListFromFile(main parent, Crossword xwdParent)
		{
			int		p;
			int		n;
			long	newPointer = 0;
			long	oldPointer = 0;
			long	pp1, p1;
			int		wordCount = 0;
			long	fileSize;
			char	c;
			bool	comma = false;
			string	selectedWord;
			string	s_selected;
			string	s_null = "1";
			string id;
			byte[]	wordi = new byte [57*8];

			mainForm.fillingList = true;
			s_selected = mainForm.highlightedWord;
			p = s_selected.Length;
			Parent = parent;
			ParentXword = xwdParent;

			listBoxList.Items.Clear();

			dictionaryFileName = mainForm.dictionaryFileName;

			// read index to find the words of the selected length

			if (!firstCall) {
				// The file is opened only on the first call and kept open; later calls just rewind
				// it.
				dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				firstCall = true;
			} else dStream.Seek(0,SeekOrigin.Begin);

			dReader = new BinaryReader(dStream);
			fileSize = dStream.Length;
			pp1 = fileSize;
			byte[]	oBuffer = new byte[fileSize+1];

			s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
			try {
				dReader.BaseStream.Read(oBuffer,0,((int) fileSize)-1);
			} 
			catch (IOException oError) {
			}

			// extractWord takes a start and an end offset, so this reads bytes 0 to 23 and the
			// next check reads bytes 24 to 37.
			id = extractWord(oBuffer,0,24);
			// A failed check closes the stream and clears firstCall, so the next call opens the
			// file again instead of seeking a closed stream.
			if (s_null != id) {
				MsgText msg = new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string message = msg.msg0016;
				string mssgBx = msg.msg0002;
				dStream.Close();
				firstCall = false;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			s_null = "LexMAB50336445";		// special signature for the dictionary format
			id = extractWord(oBuffer,24,38);
			if (s_null != id) {
				MsgText msg = new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string message = msg.msg0016;
				string mssgBx = msg.msg0002;
				dStream.Close();
				firstCall = false;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// The full read above left the stream at its end, so it is moved back to the start of
			// the offset table before the markers are read.
			dStream.Seek(38,SeekOrigin.Begin);

			newPointer = fileSize;
		
			// Markers are read in order, one 8-byte little-endian value per length from 2 upward.
			// Example: for p = 5, oldPointer is the value for length 5 and newPointer the value
			// for length 6, and reading stops there. For p = 31 or 32 no later marker qualifies.
			for (p1=2; p1<33; p1++) {
				try {
					pp1 = (long) dReader.ReadUInt64();
				} 
				catch (IOException oError) {
				}

				if (p1 == p) oldPointer = pp1;

				if (p1 < 32 && p1 == p+1) {
					newPointer = pp1;
					break;
				}
			}

			// oldPointer is the start of the words of the selected length
			// newPointer is the end of those words; for the longest length it is the file size

			dStream.Seek(oldPointer,SeekOrigin.Begin);
			clearWordPool(wordi);
			n = 0;
			comma = false;
			// Same tab-pair entry parsing and per-entry length cap as loadListFromArray, but with
			// no match limit.
			for (p1=oldPointer; p1 < newPointer; p1++) {
				// Bytes come from oBuffer, the copy read earlier, not from the stream, so the seek
				// just before this loop has no effect on what it reads.
				c = (char)oBuffer[p1];
				if (n > 449) c = '\t';
				if (c == '\t' && comma == true) {
					comma = false;
					// just read a full line into wordi
					selectedWord = extractWord(wordi,0,n);
					if (addWordToBox(selectedWord,s_selected,p)) wordCount++;
					clearWordPool(wordi);
					n = 0;
				} else {
					if (c == '\t' && comma == false) comma = true;
					wordi[n] = (byte) c;
					n++;
				}
			}

			if (wordCount == 0) {
				statusBarPanel1.Text = "No matching words found";
			} else {
				statusBarPanel1.Text = wordCount.ToString() + " match(es) found";
			}
			mainForm.fillingList = false;
		}
    
		/// <summary>
		/// Builds a key of at most length characters. Spaces, apostrophes, plus signs, dashes,
		/// slashes and any code outside 33 to 122 are dropped, which includes tabs, so characters
		/// keep being taken from the definition until length are collected. Example: "ice-cap" with
		/// length 6 gives "icecap".
		/// </summary>
		public string trimSpaces(string s, int length) {
			// Take spaces, apostrophes, dashes and such out of the word.

			int i, k;
			string localString = "";

			k=0;
			for (i=0; i<s.Length; i++) {
				if (k>length) break;
				if (s[i] == ' ') continue;
				if (s[i] == '\'') continue;
				if (s[i] == '+') continue;
				if (s[i] == '-') continue;
				if (s[i] == '/') continue;
				if (System.Convert.ToInt32(s[i]) >= 33 && System.Convert.ToInt32(s[i]) <= 122) {
					localString = localString + s[i];
					k++;
					if (k >= length) break;
				}
			}
			return localString;
		}

		/// <summary>
		/// Returns true only when the entry fits the pattern and is not already listed. The key is
		/// the entry's first length kept characters, upper-cased, and each pattern letter must
		/// equal the key's letter at that position, while a space in the pattern matches anything.
		/// Example: pattern "C T" accepts "cat" and "cot" but not "cap".
		/// </summary>
		private bool addWordToBox(string word, string s_selected, int length) {
			int			j;
			int			result;
			bool		wordMatches;
			string		searchKey;
			string		entryWord;

			wordMatches = true;
			searchKey = entryWord = word;
			searchKey = trimSpaces (searchKey, length);
			searchKey = searchKey.Remove(length,searchKey.Length - length);  // cut the word to length
			searchKey = searchKey.ToUpper();

			for (j=0; j<length; j++) {
				if ((s_selected[j] != ' ') && (searchKey[j] != s_selected[j])) {
					wordMatches = false;
					break;
				}
			}

			if (wordMatches == false) return false;

			// dictWordCase 1 shows entries in lower case, 2 in upper case, and any other value
			// leaves them as stored.
			if (mainForm.dictWordCase == 1) word = word.ToLower();
			else if (mainForm.dictWordCase == 2) word = word.ToUpper();

			// clip definition at tab
			result = -1;
			result = word.IndexOf("\t");
			if (result != -1) entryWord = word.Remove(result,word.Length - result);
			entryWord = entryWord.Trim();
			// FindString matches the start of an item and ignores case, so an entry is dropped
			// when an item already in the list begins with its headword. This keeps only the first
			// copy when several dictionaries hold the same word.
			result = listBoxList.FindString(entryWord,-1);
			if (result == -1) {
				listBoxList.Items.Add(word);
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Zeroes only the first 450 bytes, the per-entry cap used by both list loaders.
		/// </summary>
		private void clearWordPool(byte[] s) {
			for (int n=0;n<450;n++) s[n]=0;
		}

		/// <summary>
		/// Here length is the start offset and k the exclusive end offset. Bytes from length to k-1
		/// are copied and turned into a string by bitChar.getBitString. An empty source array or an
		/// empty range gives an empty string. Example: extractWord(buf, 24, 38) yields the 14 bytes
		/// at offsets 24 to 37.
		/// </summary>
		private string extractWord(byte[] s, int length, int k) {
			int			i;
			int			m = 0;
			string		s1;
			// Sized one past k so the zero written after the copied bytes always fits.
			byte[]		startWord = new byte[k+1];
			bitChar		b = new bitChar();

			if (s.Length < 1) return "";
			if (length == k) return "";

			for (i=length; i<k; i++) {
				startWord[m] = 0;
				startWord[m] = s[i];
				m++;
			}

			startWord[m] = 0;
			s1 = b.getBitString(startWord,0,m);

			// clip trailing nulls
			s1 = s1.TrimEnd('\x0000');

			return s1;
		}

		/// <summary>
		/// buttonSelect is also the form's AcceptButton, so pressing Enter selects the word and
		/// hides the window too.
		/// </summary>
		private void buttonSelect_Click(object sender, System.EventArgs e)
		{
			selectWord();
			this.Visible = false;
		}

		/// <summary>
		/// List items hold a word, a tab and a definition. The word is upper-cased into
		/// mainForm.highlightedWord and passed, with the definition minus trailing white space, to
		/// ParentXword.enterWordIntoGrid. Nothing changes when no item is selected.
		/// </summary>
		private void selectWord()
		{
			int n;
			string word;
			string definition;

			selectedWord = (string) listBoxList.SelectedItem;
			if (selectedWord == "" || selectedWord == null) return;

			n = selectedWord.IndexOf ("\t");
			if (n < selectedWord.Length) {
				definition = selectedWord.Substring(n+1, selectedWord.Length - n - 1);
			} else {
				definition = "";
			}
			// This keeps the text before the tab, then drops trailing spaces.
			word = selectedWord.Substring(0,n);
			word = word.TrimEnd(' ');

			mainForm.highlightedWord = word.ToUpper();

			definition = definition.TrimEnd();
			ParentXword.enterWordIntoGrid(mainForm.highlightedWord,definition);
		}

		/// <summary>
		/// The static type of each form field decides which loadMainDictionaryList overload runs. A
		/// mode other than the three tested loads nothing but still sets the status text to Ready.
		/// </summary>
		public void initialDictionaryLoad() {
			// The dictionaries must be loaded every time a crossword or word code is loaded
			// because the 'active' status of the dictionaries is also loaded

			Cursor.Current = Cursors.WaitCursor;

			if (mainForm.currentMode == mainForm.ModeXWord) {
				if (mainForm.solveMode) {
					loadMainDictionaryList(Parent, ParentXword);
				} else {
					loadMainDictionaryList(Parent, ParentXwordSolve);
				}
			}

			if (mainForm.currentMode == mainForm.ModeXwSearch) {
				if (mainForm.solveMode) {
					loadMainDictionaryList(Parent, ParentXwordSearchSolve);
				} else {
					loadMainDictionaryList(Parent, ParentXwordSearch);
				}
			}

			if (mainForm.currentMode == mainForm.ModeXwCode) {
				if (mainForm.solveMode) {
					loadMainDictionaryList(Parent, ParentXwordCodeSolve);
				} else {
					loadMainDictionaryList(Parent, ParentXwordCode);
				}
			}

			Parent.statusBar1.Text = "Ready";
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Reads each checked dictionary that has a file name, up to nine, into mainForm.fileBuffer
		/// slots 0 to 8 in pool order, and reads its offset table into mainForm.fileMarker for
		/// loadListFromArray to scan later. button3 on the given form is disabled during the load
		/// and re-enabled when the loop finishes. An open or read error, or a file failing either
		/// marker check, shows a message and stops loading the rest.
		/// </summary>
		public void loadMainDictionaryList (main parent, Crossword xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;
			
			// With no active dictionary nothing is read; only a message is shown.
			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					// k counts only files that opened, so each file's slot is its rank among
					// checked, named pool entries. loadListFromArray relies on reaching the same
					// slot.
					k++;
					// A tenth qualifying file is opened, then closed unread, and the loop ends.
					if (k > 8) {
						dStream.Close();
						break;
					}
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();
					// dictFileSize is a shared mainForm value and is overwritten for each file
					// read.
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					// Each slot gets a fresh array one byte longer than the file, and the bytes
					// are copied in before the marker checks run.
					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					// The full read left the stream at its end, so it is moved back to the offset
					// table at byte 38.
					dStream.Seek(38,SeekOrigin.Begin);
					// fileMarker[k,n] holds the start offset of length-n entries, for n from 2 to
					// 32. A failed read of a marker leaves that cell's earlier value in place.
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
			if (xwdParent != null) xwdParent.button3.Enabled = true;
		}

		/// <summary>
		/// Performs the same load as the Crossword overload, for a Solve form's button3.
		/// </summary>
		public void loadMainDictionaryList (main parent, Solve xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;

			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					k++;
					// A tenth qualifying file ends the whole method here rather than just the
					// loop.
					if (k > 8) {
						dStream.Close();
						return;
					}
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,SeekOrigin.Begin);
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
		}

		/// <summary>
		/// Performs the same load as the Crossword overload; only the type of the form whose
		/// button3 is toggled differs.
		/// </summary>
		public void loadMainDictionaryList(main parent, WordCode xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;

			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					k++;
					if (k > 8) {
						dStream.Close();
						break;
					}
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,SeekOrigin.Begin);
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
			if (xwdParent != null) xwdParent.button3.Enabled = true;
		}

		/// <summary>
		/// Performs the same load as the Crossword overload, for a CodeSolve form's button3.
		/// </summary>
		public void loadMainDictionaryList (main parent, CodeSolve xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;

			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					k++;
					if (k > 8) {
						dStream.Close();
						break;
					}
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,SeekOrigin.Begin);
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
			if (xwdParent != null) xwdParent.button3.Enabled = true;
		}

		/// <summary>
		/// Performs the same load as the Crossword overload, for a WordSearch form's button3.
		/// </summary>
		public void loadMainDictionaryList (main parent, WordSearch xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;

			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					k++;
					if (k > 8) {
						dStream.Close();
						break;
					}
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,SeekOrigin.Begin);
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
			if (xwdParent != null) xwdParent.button3.Enabled = true;
		}

		/// <summary>
		/// Performs the same load, but here k is advanced and tested before the file is opened, so
		/// a tenth qualifying entry ends the loop without being opened.
		/// </summary>
		public void loadMainDictionaryList (main parent, WordSearchSolve xwdParent) {
			int i, k, n;
			string id;
			string s_null = "1";
			byte[] oBuffer;

			if (mainForm.numActiveDicts < 1) {
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText msg = new MsgText();
				string message = msg.msg0037;
				string mssgBx = msg.msg0002;
				MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			if (xwdParent != null) xwdParent.button3.Enabled = false;

			k=-1;
			for (i=0; i<50; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dictionaryFileName = mainForm.dictionaryPool[i];
					if (dictionaryFileName == "") continue;
					k++;
					if (k > 8) break;
					Parent.statusBar1.Text = "Loading dictionary " + (k+1).ToString();

					try {
						dStream = File.Open(dictionaryFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					mainForm.dictFileSize = dStream.Length;
					oBuffer = new byte[mainForm.dictFileSize+1];
					dReader = new BinaryReader(dStream);
					s_null = "JmMAB0193827849332922213";		// special signature for the dictionary format
					try {
						dReader.BaseStream.Read(oBuffer,0,((int) mainForm.dictFileSize)-1);
					} 
					catch (IOException oError) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MsgText msg = new MsgText();
						string message = oError.Message;
						string mssgBx = msg.msg0002;
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					mainForm.fileBuffer[k] = new byte[mainForm.dictFileSize + 1];

					for (n=0; n<mainForm.dictFileSize; n++) {
						mainForm.fileBuffer[k][n] = oBuffer[n];
					}

					id = extractWord(oBuffer,0,24);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					s_null = "LexMAB50336445";		// special signature for the dictionary format
					id = extractWord(oBuffer,24,38);
					if (s_null != id) {
						MsgText msg = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = msg.msg0016;
						string mssgBx = msg.msg0002;
						dStream.Close();
						MessageBox.Show(message,mssgBx,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,SeekOrigin.Begin);
					for (n=2; n<33; n++) {
						try {
							mainForm.fileMarker[k,n] = (long) dReader.ReadUInt64();
						} 
						catch (IOException oError) {
						}
					}
					dStream.Close();
				}
			}
			if (xwdParent != null) xwdParent.button3.Enabled = true;
		}

		// buttonCancel hides parent dialog window, rather than closing it
		// public so main can hide this window when the user chooses 'New' or 'Open'

		public void buttonCancel_Click(object sender, System.EventArgs e) {
			// Only hides the form, so its list stays filled and it can be shown again.
			this.Visible = false;
		}

		// Hide window, but not actually close
		private void wordList_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

			// save window placement
			mainForm.wordListTop = this.Top;
			mainForm.wordListLeft = this.Left;
			mainForm.wordListHeight = this.Height;
			mainForm.wordListWidth = this.Width;

			// only really close when the main form is closing, not when
			// the user clicks the title bar X or the menu item Close

			if (!mainForm.mainFormClosed) {
				// Cancelling the close and hiding instead keeps this form object alive for reuse.
				// Once mainForm.mainFormClosed is set, the close goes through, and the placement
				// above is still saved first.
				e.Cancel = true;
				this.Visible = false;
			} 

		}

		// Resize window
		private void WordList_SizeChanged(object sender, System.EventArgs e) {
			// The 132 and 24 pixel margins leave room for the buttons, check boxes and status bar
			// below the list and a border at the side. Example: a form 640 wide and 450 high gives
			// a list 616 by 318.
			listBoxList.Height = this.Height - 132;
			listBoxList.Width = this.Width - 24;
			// The check boxes are anchored to the bottom only, so their left edge is pinned back
			// to 112 after each resize.
			checkBoxDefs.Left = 112;
			checkBoxSingleClick.Left = 112;
		}

		private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e) {
			// In single-click mode every selection change, including moves with the arrow keys,
			// enters the word into the grid.
			if (mainForm.singleClickWordSelect) selectWord();
		}

		/// <summary>
		/// A double-click enters the word but, unlike the Select button, leaves the window open.
		/// </summary>
		private void listBoxList_DoubleClick(object sender, System.EventArgs e) {
			selectWord();
		}

		private void checkBoxDefs_CheckStateChanged(object sender, System.EventArgs e) {
			// The box is checked in InitializeComponent before this handler is wired, so
			// mainForm.insertDefinitionsAsClues is only written here once the user toggles it.
			if (checkBoxDefs.Checked) {
				mainForm.insertDefinitionsAsClues = true;
			} else {
				mainForm.insertDefinitionsAsClues = false;
			}
		}

		private void checkBoxSingleClick_CheckStateChanged(object sender, System.EventArgs e) {
			// The constructor sets this box from the same mainForm value, so the option persists
			// between uses of the window.
			if (checkBoxSingleClick.Checked) {
				mainForm.singleClickWordSelect = true;
			} else {
				mainForm.singleClickWordSelect = false;
			}		
		}

		private void WordList_VisibleChanged(object sender, System.EventArgs e) {
		}

		private void WordList_Activated(object sender, System.EventArgs e) {
		}

		private void WordList_Enter(object sender, System.EventArgs e) {
		}
	}
}
