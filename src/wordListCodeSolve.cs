/*
 * Shows the dictionary words that fit the pattern in mainForm.highlightedWord, where a space
 * matches any letter, and passes the chosen word to CodeSolve.enterWordIntoGrid.
 * loadMainDictionaryList reads up to nine checked dictionary files into the shared
 * mainForm.fileBuffer and mainForm.fileMarker. loadListFromArray then scans those buffers, while
 * loadListFromFile reads one dictionary file straight from disk. Both scans cut tab-separated word
 * and definition records and send each one through addWordToBox, which filters entries and drops
 * duplicates. Closing the form only hides it while the main form is open, and its position and
 * size are kept in mainForm fields.
 */
namespace Savanna {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

/*======================================================================================*/

	public class wordListCodeSolve : System.Windows.Forms.Form {

		private System.Windows.Forms.ListBox listBoxList;
		private System.Windows.Forms.Button buttonCancelList;
		private System.Windows.Forms.Button buttonSelectList;
		string  searchMask;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Set by the constructor and again by each load method; initialDictionaryLoad uses the
		/// constructor's values, and selectWord sends chosen words to XWordParent.
		/// </summary>
		private main Parent;
		private CodeSolve XWordParent;
		private string selectedWord;
		private int wordLength;
		public int wordCount;
		/// <summary>
		/// Name of the file loadListFromFile last opened; if mainForm.dictionaryFileName differs on
		/// the next call, the old stream is closed first.
		/// </summary>
		string  dictionaryFile;
		/// <summary>
		/// Shared by both load methods: loadListFromFile keeps it open between calls, while
		/// loadMainDictionaryList opens it once per dictionary and closes it after reading.
		/// </summary>
		public System.IO.FileStream dStream = null;
		public System.IO.BinaryReader dReader = null;
		/// <summary>
		/// Set to true once loadListFromFile opens a file and never reset in this class, so the
		/// CanRead test is what detects a stream that was closed.
		/// </summary>
		private bool		fileOpen = false;
		private System.Windows.Forms.CheckBox checkBoxDefs;
		private System.Windows.Forms.CheckBox checkBoxSC;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;

		// Required designer variable.
		private System.ComponentModel.Container components = null;

/*======================================================================================*/

		public wordListCodeSolve(main parent, CodeSolve xwdParent) {
			InitializeComponent();
			// The form starts hidden, at the position and size that wordList_Closing saved in the
			// shared mainForm fields.
			this.Visible = false;
			this.Top = mainForm.wordListTop;
			this.Left = mainForm.wordListLeft;
			this.Height = mainForm.wordListHeight;
			this.Width = mainForm.wordListWidth;

			Parent = parent;

			XWordParent = xwdParent;
			
			// Mirrors the shared single-click setting; the box's change handler writes the same
			// value back.
			if (mainForm.singleClickWordSelect) {
				checkBoxSC.Checked = true;
			} else {
				checkBoxSC.Checked = false;
			}

		}
/*======================================================================================*/
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
/*======================================================================================*/
		private void InitializeComponent() {
			this.listBoxList = new System.Windows.Forms.ListBox();
			this.buttonCancelList = new System.Windows.Forms.Button();
			this.buttonSelectList = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.checkBoxDefs = new System.Windows.Forms.CheckBox();
			this.checkBoxSC = new System.Windows.Forms.CheckBox();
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
			// buttonCancelList
			// 
			this.buttonCancelList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancelList.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancelList.Location = new System.Drawing.Point(8, 352);
			this.buttonCancelList.Name = "buttonCancel";
			this.buttonCancelList.TabIndex = 1;
			this.buttonCancelList.Text = "Hide";
			this.buttonCancelList.Click += new System.EventHandler(this.hideButton_Click);
			// 
			// buttonSelectList
			// 
			this.buttonSelectList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectList.Location = new System.Drawing.Point(560, 352);
			this.buttonSelectList.Name = "buttonSelect";
			this.buttonSelectList.TabIndex = 2;
			this.buttonSelectList.Text = "Select";
			this.buttonSelectList.Click += new System.EventHandler(this.buttonSelectList_Click);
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
			this.checkBoxDefs.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.checkBoxDefs.Checked = true;
			this.checkBoxDefs.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDefs.Location = new System.Drawing.Point(112, 368);
			this.checkBoxDefs.Name = "checkBoxDefs";
			this.checkBoxDefs.Size = new System.Drawing.Size(160, 24);
			this.checkBoxDefs.TabIndex = 4;
			this.checkBoxDefs.Text = "Insert definitions as clues";
			this.checkBoxDefs.CheckStateChanged += new System.EventHandler(this.checkBoxDefs_CheckStateChanged);
			// 
			// checkBoxSC
			// 
			this.checkBoxSC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.checkBoxSC.Location = new System.Drawing.Point(112, 344);
			this.checkBoxSC.Name = "checkBoxSingleClick";
			this.checkBoxSC.Size = new System.Drawing.Size(128, 24);
			this.checkBoxSC.TabIndex = 5;
			this.checkBoxSC.Text = "Single-click select";
			this.checkBoxSC.CheckStateChanged += new System.EventHandler(this.checkBoxSC_CheckedStateChanged);
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 170;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 370;
			// 
			// wordListCodeSolve
			// 
			this.AcceptButton = this.buttonSelectList;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 414);
			this.Controls.Add(this.checkBoxSC);
			this.Controls.Add(this.checkBoxDefs);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.buttonSelectList);
			this.Controls.Add(this.buttonCancelList);
			this.Controls.Add(this.listBoxList);
			this.KeyPreview = true;
			this.Name = "wordListSolve";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Word List";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.wordList_Closing);
			this.SizeChanged += new System.EventHandler(this.wordList_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);
		}
/*======================================================================================*/
		public void loadListFromArray(main parent, CodeSolve xwdParent) {

			int number;
			int currentWord = 0;
			int fileLength;
			int searchMaskLength;
			string suffix;
			string wordMask;
			long wordPosition;
			int wordCount = 0;

			char character;
			bool tabSeen = false;

			// The pattern's length selects the length section of each dictionary, and any space in
			// it matches any letter.
			wordMask = mainForm.highlightedWord;
			searchMaskLength = wordMask.Length;

			// Records are cut at 450 bytes by the scan below, so the highest index written is 450,
			// inside the 456 allocated.
			byte [] word = new byte [456];

			mainForm.fillingList = true;

			Parent = parent;
			XWordParent = xwdParent;

			listBoxList.Items.Clear();

			statusBarPanel1.Text = "Loading words ...";

			// The status shows the active count before it is capped to nine below.
			currentWord = mainForm.numActiveDicts;
			if (currentWord == 1) {
				suffix = " dictionary";
			} else {
				suffix = " dictionaries";
			}
			statusBarPanel2.Text = "Reading from " + currentWord.ToString() + suffix;

			if (mainForm.numActiveDicts > 9) {
				mainForm.numActiveDicts = 9;
			}

			// currentWord counts checked dictionaries the same way loadMainDictionaryList numbered
			// its slots in fileBuffer and fileMarker; slots past 8 are not scanned.
			currentWord = -1;
			for(int dictNumber = 0; dictNumber < mainForm.numListedDicts; dictNumber++) {

				if (mainForm.dictionaryPoolChecked [dictNumber] != 0) {

					currentWord++;
					if (currentWord > 8) {break;}

					// fileMarker[d, n] holds where words of length n start, and entry n+1 holds
					// where they end. A 32-letter pattern has no next entry, so it runs to the
					// buffer's end. For a 5-letter pattern the scan covers fileMarker[d,5] up to
					// fileMarker[d,6].
					if (searchMaskLength == 32) {
						fileLength = mainForm.fileBuffer [currentWord].Length;
					} else {
						fileLength = (int)mainForm.fileMarker [currentWord, searchMaskLength + 1];
					}


					clearWord(word);
					number = 0;
					tabSeen = false;

					for(wordPosition = mainForm.fileMarker [currentWord, searchMaskLength]; wordPosition < fileLength; wordPosition++) {
						character  = (char)mainForm.fileBuffer [currentWord] [wordPosition];
						// Forces a record break once 450 bytes are buffered, so an overlong or
						// unterminated record cannot run past the buffer.
						if (number > 449) { character = '\t'; }

						// A record is word, tab, definition, tab. The first tab stays in the
						// buffer and only the second ends the record, so addWordToBox receives the
						// definition after a tab.
						if (character == '\t' && tabSeen != false) {

							suffix = getWord(word, 0, number);
							if (addWordToBox(suffix, wordMask, searchMaskLength)) {
								wordCount++;
							}

							// All scanning stops once the configured limit is reached; the
							// trailing dots in the status show that the list was cut short.
							if(wordCount >= mainForm.wordListLimit) {
								statusBarPanel1.Text = wordCount.ToString() + " match(es) found...";
								return;
							}

							tabSeen = false;

							clearWord (word);
							number = 0;
						} else {
							if (character == '\t'  && !tabSeen) {
								tabSeen = true;
							}
							word [number] = (byte)character;
							number++;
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
		}
		
/*======================================================================================*/
		public void loadListFromFile(main parent, CodeSolve xwdParent) {

			int number, length;
			long fileLength, count;
			long wordPosition = 0;
			long startOfWords = 0;
			long endOfWords = 0;
			int wordCount = 0;

			char character;
			bool tabSeen = false;

			string ID = "1";
			string IDF, wordMask;

			byte [] word = new byte [456];

			mainForm.fillingList = true;

			wordMask = mainForm.highlightedWord;
			length = wordMask.Length;

			Parent = parent;
			XWordParent = xwdParent;

			listBoxList.Items.Clear();

			// Switching to a different dictionary file closes the old stream before the new name
			// is stored.
			if (fileOpen && dictionaryFile != mainForm.dictionaryFileName) {
				dStream.Close();
			}
			dictionaryFile = mainForm.dictionaryFileName;

			// A stream closed after a failed header check reports CanRead false, so it is reopened
			// rather than rewound.
			if (fileOpen == false || !dStream.CanRead) {
				dStream = System.IO.File.Open (dictionaryFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				fileOpen = true;
			} else {
				dStream.Seek(0, System.IO.SeekOrigin.Begin);
			}

			dReader = new System.IO.BinaryReader (dStream);
			fileLength = dStream.Length;
			// The whole file is read into memory, and the scan below works on this copy, not on
			// the stream.
			byte [] dFile = new byte [fileLength+1];

			ID = "JmMAB0193827849332922213";

			try {
				dReader.BaseStream.Read (dFile, 0, ((int)fileLength) - 1);
			}
			catch (System.IO.IOException) {};

			// The file must carry two fixed header strings, in bytes 0–23 and 24–37. Either
			// mismatch closes the stream, shows msg0016 and leaves the list empty.
			IDF = getWord (dFile, 0, 24);

			if (ID != IDF) {
				MsgText MSG = new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string message = MSG.msg0016;
				string caption = MSG.msg0002;
				dStream.Close();
				MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// now check the ID string for the dictionary pointers
			ID = "LexMAB50336445";
			IDF = getWord (dFile, 24, 38);

			if (ID != IDF) {
				MsgText MSG = new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string message = MSG.msg0016;
				string caption = MSG.msg0002;
				dStream.Close();
				MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			  }

			// next, get the pointers to the first and last letter series and their corresponding array for the word to look for

			dStream.Seek (38, System.IO.SeekOrigin.Begin);

			// The offset table starts at byte 38, one eight-byte entry per length from 2 to 32;
			// fileLength is reused to hold each one. For a 5-letter pattern, entry 5 becomes the
			// start, entry 6 the end, and the loop stops. For a 32-letter pattern the end stays at
			// the file length.
			endOfWords = fileLength;
			count = 2;
			for (; count < 33; count++) {
				try {
					fileLength = (long)dReader.ReadUInt64();
				}
				catch (System.IO.IOException) {};
				if (count == length) {
					startOfWords = fileLength;
				}
				if (count < 32 && count == (length + 1)) {
					endOfWords = fileLength;
					break;
				}
			}

			// The scan below reads dFile directly, not the stream position.
			dStream.Seek (startOfWords, System.IO.SeekOrigin.Begin);

			clearWord (word);

			number = 0;
			tabSeen = false;

			// Same record parsing as loadListFromArray, but without the word limit.
			for (wordPosition = startOfWords; wordPosition < endOfWords; wordPosition++) {

				character  = (char)dFile [wordPosition];
				if (number > 449) { character = '\t'; }

				if (character == '\t' && tabSeen != false) {
					tabSeen = false;
					IDF = getWord (word, 0, number);
					if (addWordToBox (IDF, wordMask, length)) {
						wordCount ++;
					}
					clearWord (word);
					number = 0;
				} else {
					if (character == '\t'  && !tabSeen) {
						tabSeen = true;
					}
					word [number] = (byte)character;
					number++;
				}
			}

			if (wordCount == 0) {
				statusBarPanel1.Text = "No matching words found";
			} else {
				statusBarPanel1.Text = wordCount.ToString() + " match(es) found";
			}

			mainForm.fillingList = false;

		}
/*======================================================================================*/
		public string trimSpaces(string s, int length) {

			// Builds a key of at most length characters. Space, apostrophe, plus, hyphen and slash
			// are skipped, and only codes 33–122 are kept, so tabs are dropped. "CAN'T-STOP\tto
			// halt" with length 8 gives "CANTSTOP".
			int	k;
			int l;
			string w;

			w = "";
			l = 0;
			for (k = 0; k < s.Length; k++)		{
				if (l > length) {break;}
					// continue inside the switch moves to the next character, skipping the code
					// check; break only leaves the switch.
					switch (s[k]) {
					case ' ': //32
						continue;
					case '\'': //39
						continue;
					case '+': //43
						continue;
					case '-': //45
						continue;
					case '/': //47
						continue;

					default:
						break;
					}

					if (Convert.ToInt32 (s[k]) >= 33 && Convert.ToInt32 (s[k]) <= 122) {
						w = w + s[k];
						l++;
						if (l >= length) {break;}
					}
			}
			return w;
		}
/*======================================================================================*/
		private bool addWordToBox(string word, string checker, int length) {

			// Returns true only when the word fits the pattern and is newly added. The key is cut
			// to length, uppercased and compared position by position with checker, where a space
			// accepts any letter; the pattern "C T" accepts CAT and CUT.
			int i;
			bool gotWord = true;
			string workWord, match;

			workWord = match = word;
			workWord = trimSpaces (workWord, length);
			workWord = workWord.Remove (length, workWord.Length-length);
			workWord = workWord.ToUpper();

			for (i = 0; i < length; i++) {
				if (checker [i] != ' ' && workWord[i] != checker [i]) {
					gotWord = false;
					break;
				}
			}

			if (!gotWord) {return false;}

			// A value of 1 lowercases and 2 uppercases the whole stored entry, definition
			// included; any other value keeps the dictionary's case.
			if (mainForm.dictWordCase == 1) {
				word = word.ToLower ();
			} else if (mainForm.dictWordCase == 2) {
				word = word.ToUpper();
			}

			// The trimmed headword before the tab goes to FindString, which matches items
			// beginning with that text regardless of case, so a word already listed from an
			// earlier dictionary is not added twice.
			i = -1;
			i = word.IndexOf ("\t");
			if (i != -1) {
				match = word.Remove (i, word.Length-i);
			}
			match = match.Trim();

			i = listBoxList.FindString (match);

			if (i == -1) {
				listBoxList.Items.Add (word);
				return true;
			}
			return false;

		}
/*======================================================================================*/
		private void clearWord(byte [] word) {

			// Zeroes the first 450 bytes, the span the record scans fill before forcing a break.
			int	k;
			for (k = 0; k < 450; k++)	 {
				word[k] = 0;
			}
		}
/*======================================================================================*/
		private string getWord(byte [] w, int wordStart, int wordEnd) {



			// Copies bytes from wordStart up to but not including wordEnd into a zero-terminated
			// array, converts them with bitChar.getBitString and trims trailing NULs. An empty
			// source or an empty range gives "".
			string MyString;

			int 	k;
			int	x = 0;

			byte [] newWord = new byte [wordEnd+1];
			bitChar MyBC = new bitChar();

			if (w.Length < 1) {return "";}

			if (wordStart == wordEnd) {return "";}

			for (k = wordStart; k < wordEnd; k++)		{

				newWord [x] = 0;
				newWord [x] = w [k];

				x++;
			}
			newWord [x] = 0;

			MyString = MyBC.getBitString(newWord, 0, x);
			MyString = MyString.TrimEnd(new Char [] {'\0'});

			return MyString;
		}

/*======================================================================================*/
		private void selectWord() {

			// The text after the first tab becomes the description. The text before it is trimmed
			// of trailing spaces and uppercased, then stored as the shared highlighted word and
			// entered in the grid.
			int k;
			string description = "";
			selectedWord = (string)listBoxList.SelectedItem;
			if (selectedWord == "" || selectedWord == null) {return;}
			k = selectedWord.IndexOf ("\t");
			if (k < selectedWord.Length) {
				description = selectedWord.Substring (k+1, selectedWord.Length-k-1);
			} else {
				description = "";
			}
			// Cuts at the tab, and drops the tab.
			selectedWord = selectedWord.Substring (0, k);
			selectedWord = selectedWord.TrimEnd (' ');
			mainForm.highlightedWord = selectedWord.ToUpper();
			XWordParent.enterWordIntoGrid(mainForm.highlightedWord, description);
		}

		/*======================================================================================*/
		private void listBoxList_DoubleClick(object sender, System.EventArgs e) {
			// A double-click enters the word but leaves the list showing for further choices.
			selectWord();
		}
/*======================================================================================*/
		private void buttonSelectList_Click(object sender, System.EventArgs e) {
			// Select, which is also the form's AcceptButton, enters the word and hides the form.
			selectWord();
			this.Visible = false;
		}

		/*======================================================================================*/
		private void hideButton_Click(object sender, System.EventArgs e) {
			// Only hides the form, so the list and any open stream stay for the next showing.
			this.Visible = false;
			return;
		}
		/*======================================================================================*/
		private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e) {
			// In single-click mode each change of selection enters the word at once.
			if (mainForm.singleClickWordSelect) {
				selectWord();
			}
		}

/*======================================================================================*/
		public void initialDictionaryLoad() {
			loadMainDictionaryList(Parent, XWordParent);
		}
/*======================================================================================*/
		public void loadMainDictionaryList (main parent, CodeSolve xwdParent) {

			// Must run before loadListFromArray, which scans the buffers and offsets this method
			// stores.
			int	count, list;
			string ID = "1";
			string IDF;
			byte [] dFile;

			// With no active dictionary it shows msg0037 and loads nothing.
			if (mainForm.numActiveDicts < 1) {

				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText MSG = new MsgText();
				string message = MSG.msg0037;
				string caption = MSG.msg0002;
				MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
		   }
			// button3 stays disabled during loading and is enabled again on each return below.
			xwdParent.button3.Enabled = false;
			if (mainForm.numActiveDicts > 9) {
				mainForm.numActiveDicts = 9;
			}

			list = -1;
			for(int dictNumber = 0; dictNumber < mainForm.numListedDicts; dictNumber++) {

				if (mainForm.dictionaryPoolChecked [dictNumber] != 0) {

					// The slot advances for every checked dictionary, even one that fails to open,
					// so slot numbers follow the checked order that loadListFromArray walks.
					list++;

					if (list > 8) {break;}

					dictionaryFile =  mainForm.dictionaryPool [dictNumber];
					try {
						// An IOException, which includes a missing file, clears this slot through
						// InitialDictionaryLoad and moves on to the next dictionary.
						dStream = System.IO.File.Open (dictionaryFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					} catch (System.IO.IOException) {
						InitialDictionaryLoad.clearDictionarySlot (list);
						continue;
					}

					mainForm.dictFileSize = dStream.Length;
					dFile = new byte [mainForm.dictFileSize+1];

					dReader = new System.IO.BinaryReader (dStream);

					ID = "JmMAB0193827849332922213";
			
					try {
						dReader.BaseStream.Read (dFile, 0, ((int)mainForm.dictFileSize) - 1);
					}
					catch (System.IO.IOException) {};

					mainForm.fileBuffer [list] = new byte [mainForm.dictFileSize+1];
					for (count = 0; count < mainForm.dictFileSize; count++) {
						mainForm.fileBuffer [list] [count] = dFile [count];
					}

					// A header mismatch closes the file, shows msg0016 and ends the whole load, so
					// later dictionaries are not read.
					IDF = getWord (dFile, 0, 24);

					if (ID != IDF) {
						MsgText MSG = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = MSG.msg0016;
						string caption = MSG.msg0002;
						dStream.Close();
						MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						// button3 is enabled again before returning.
						xwdParent.button3.Enabled = true;
						return;
					}

					// now check the ID string for the dictionary pointers
					ID = "LexMAB50336445";
					IDF = getWord (dFile, 24, 38);

					if (ID != IDF) {
						MsgText MSG = new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						string message = MSG.msg0016;
						string caption = MSG.msg0002;
						dStream.Close();
						MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
						xwdParent.button3.Enabled = true;
						return;
					}

					dStream.Seek (38, System.IO.SeekOrigin.Begin);

					// Stores the 31 offsets at byte 38 into fileMarker[list, 2..32], one per word
					// length.
					for (count = 2; count < 33; count++) {
						try {
							mainForm.fileMarker [list,count] = (long)dReader.ReadUInt64();
						}
						catch (System.IO.IOException) {};
					}

					dStream.Close();
				}
			}

			xwdParent.button3.Enabled = true;
		}

/*======================================================================================*/
		private void wordList_SizeChanged(object sender, System.EventArgs e) {

			// The list fills the form minus fixed margins for the buttons and status bar.
			listBoxList.Height = this.Height - 132;
			listBoxList.Width = this.Width - 24;
			// The check boxes are anchored only to the bottom and would drift sideways on resize,
			// so this pins their left edge.
			checkBoxDefs.Left = 112;
			checkBoxSC.Left = 112;
		}
/*======================================================================================*/
		private void checkBoxDefs_CheckStateChanged(object sender, System.EventArgs e) {
			// The designer checks this box before the handler is attached, so the shared flag
			// changes here only when the user toggles it.
			if (checkBoxDefs.Checked) {
				mainForm.insertDefinitionsAsClues = true;
			} else {
				mainForm.insertDefinitionsAsClues = false;
			}
		}
/*======================================================================================*/
		private void checkBoxSC_CheckedStateChanged(object sender, System.EventArgs e) {
			if (checkBoxSC.Checked) {
				mainForm.singleClickWordSelect = true;
			} else {
				mainForm.singleClickWordSelect = false;
			}
		}
/*======================================================================================*/
		private void wordList_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

			// While the main form is open, the close is cancelled and the form is only hidden,
			// keeping this instance and its list for reuse.
			if (mainForm.mainFormClosed == false) {
				e.Cancel = true;
				this.Visible = false;
			}

			// The geometry is saved in every case, for the constructor to restore.
			mainForm.wordListTop = this.Top;
			mainForm.wordListLeft = this.Left;
			mainForm.wordListHeight = this.Height;
			mainForm.wordListWidth =  this.Width;

		}
/*======================================================================================*/
	}
}
