/*
 * Shows a window that lists dictionary entries matching the pattern in mainForm.highlightedWord,
 * and loads the dictionary files the list is built from. The loaders check each file's two fixed
 * header strings, read the 31 start offsets for word lengths 2 to 32, and keep up to nine files in
 * the shared mainForm.fileBuffer and mainForm.fileMarker arrays. loadListFromArray then scans only
 * the byte range holding words of the pattern's length. loadListFromFile does the same scan on a
 * single file instead. Each candidate goes through addWordToBox, which tests it against the
 * pattern and skips duplicates. A buffer load must run before loadListFromArray, and choosing a
 * list item writes the word back into mainForm.highlightedWord.
 */
namespace Savanna
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Provides the window that displays all the dictionary words
	/// that are prefixed by the current highlighted word in the grid.
	/// </summary>
	public class InitialDictionaryLoad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxList;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSelect;
		/// <summary>
		/// Holds the list item last taken by select(), including any text after its tab.
		/// </summary>
		private string selectedWord;
		private string dictFile;
		/// <summary>
		/// Shared by every loader, and each load replaces them; loadListFromFile alone keeps the
		/// stream open between calls.
		/// </summary>
		public System.IO.FileStream dStream = null;
		public System.IO.BinaryReader dReader = null;
		/// <summary>
		/// True while dStream holds the file opened by loadListFromFile, so its next call rewinds
		/// instead of reopening.
		/// </summary>
		private bool streamStatus = false;
		private string word;
		private System.Windows.Forms.CheckBox checkBoxDefs;
		private System.Windows.Forms.StatusBar statusBar1;
		private int wordLength;
		public int wordCount;
		/// <summary>
		/// Set by the constructor and refreshed by the list loaders; initialDictionaryLoad hands it
		/// on.
		/// </summary>
		private main Parent;
		private System.Windows.Forms.CheckBox checkBoxSingleClick;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// constructor
		/// </summary>
		public InitialDictionaryLoad(main parent)
		{
			// Must run first, because the controls set below, such as checkBoxSingleClick, are
			// created there.
			InitializeComponent();

			this.Visible = false;
			this.Top = mainForm.wordListTop;
			this.Left = mainForm.wordListLeft;
			this.Height = mainForm.wordListHeight;
			this.Width = mainForm.wordListWidth;
			Parent = parent;
			// Setting Checked raises CheckStateChanged, whose handler writes the same value back
			// to mainForm.singleClickWordSelect.
			if(mainForm.singleClickWordSelect==true)
				checkBoxSingleClick.Checked = true;
			else
				checkBoxSingleClick.Checked = false;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wordList));
			this.listBoxList = new System.Windows.Forms.ListBox();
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
			this.SizeChanged += new System.EventHandler(this.wordList_SizeChanged);
			this.VisibleChanged += new System.EventHandler(this.wordList_VisibleChanged);
			this.Activated += new System.EventHandler(this.wordList_Activated);
			this.Enter += new System.EventHandler(this.wordList_Enter);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// For initial call to populate the main dictionary word list
		public void loadListFromArray(main parent)
		{
			// wordCount first holds the number of active dictionaries for the status text. Later
			// it is reused as the end offset of the scan in the current buffer.
			int wordCount = 0;
			int characterCount = 0;
			bool tabFlag = false;
			char myByte;
			long fMarker = 0;
			string highlightWord;
			int len;
			// 456 bytes leave room for 450 characters plus the tab forced in when an entry is cut
			// short.
			byte[] word = new byte[456];
			string countAsString = "";
			string WordPart;
			int addedCount = 0;
			int dictionary = 0;

			mainForm.fillingList = true;

			highlightWord = mainForm.highlightedWord;
			// The pattern length picks the marker row: words of length len start at
			// fileMarker[slot, len] and end where length len + 1 starts.
			len = highlightWord.Length;
			Parent = parent;
			listBoxList.Items.Clear();
			statusBarPanel1.Text = "Loading words ...";
			wordCount = mainForm.numActiveDicts;
			if(wordCount == 1)
				countAsString = " dictionary";
			else
				countAsString = " dictionaries";
			statusBarPanel2.Text = "Reading from " + wordCount.ToString() + countAsString;
			dictionary = -1;
			for(int i =0; i< 50; i++)
			{
				if(mainForm.dictionaryPoolChecked[i]!=0 && mainForm.dictionaryPool[i]!="")
				{
					// dictionary counts only checked pool entries with a file name, so buffer slot n
					// holds the n-th of them; this must match the slot order used when the buffers
					// were loaded.
					dictionary += 1;   // load the buffer from this dictionary
					if(dictionary > 8)
						break;  // can only use 9 in-memory buffers

					// set ending marker
					if(len==32)
						wordCount = mainForm.fileBuffer[dictionary].Length;
					else
						wordCount = (int) mainForm.fileMarker[dictionary, len + 1];

					wordListInitByteArray(word);
					characterCount = 0;
					tabFlag = false;
					// Example: for len 5 the scan runs from fileMarker[slot,5] up to
					// fileMarker[slot,6]. For len 32 there is no next marker, so the whole rest of
					// the buffer is scanned. An emptied slot has all markers 0, so the loop body
					// never runs.
					for(fMarker = mainForm.fileMarker[dictionary, len]; fMarker < wordCount; fMarker++)
					{
						// An entry is the bytes up to a first tab, which is kept, then more bytes
						// up to a second tab, which ends it. For example "CAT\tfeline\t" yields
						// "CAT\tfeline".
						myByte = (char) mainForm.fileBuffer[dictionary][fMarker];
						// At 450 characters a tab is forced. If no tab was seen yet, it is stored
						// at index 450 and the next byte is forced too, ending the entry at 451
						// bytes.
						if(characterCount > 449)   // to prevent a malformed word from crashing the pgm
										   // due to a too-small array
							myByte = (char) 0x09;  // so just chop the word at 450 chars
						if(myByte == (char) 0x09 && tabFlag != false)
						{
							WordPart = wordListGetBitString(word,0,characterCount);
							if(addWordToBox(WordPart, highlightWord,len)==true)
								addedCount++;
							// Once the limit is reached, scanning stops across all remaining
							// dictionaries, not just this one.
							if(addedCount >=  mainForm.wordListLimit)
							{
								statusBarPanel1.Text = addedCount.ToString() + " match(es) found...";
								return;
							}
							tabFlag = false;
							wordListInitByteArray(word);
							characterCount = 0;   // start over
						}
						else
						{
							if(myByte == (char) 0x09 && tabFlag == false)
								tabFlag = true;
							word[characterCount] = (byte) myByte;
							characterCount++;
						}
					}  // end for(fMarker...
				}
			}  // end for(int i = ...

			mainForm.fillingList = false;
			string added = addedCount.ToString("000,000,000").TrimStart(new Char[] {'0'});
			added = added.TrimStart(new Char[] {','});
			added = added.TrimStart(new Char[] {'0'});
			added = added.TrimStart(new Char[] {','});
			added = added.TrimStart(new Char[] {'0'});
			// addedCount counts only items actually added, so entries rejected as duplicates by
			// addWordToBox are not included.
			if(addedCount == 0)
				statusBarPanel1.Text = "No matching words found";
			else
				statusBarPanel1.Text = addedCount.ToString() + " match(es) found";
		}

		// to populate the word list from the dictionary file
		public void loadListFromFile(main parent)
		{
			int characterCount;
			long i;
			long fMarker = 0L;
			long nextMarker = 0L;
			long fileSize;
			int addCount = 0;
			long bytesRead;
			char currentChar;
			bool tabFlag = false;
			string nextString;
			string dictionaryString = "1";
			byte[] word = new byte[456];
			string highlightWord;
			int len;

			mainForm.fillingList = true;

			highlightWord = mainForm.highlightedWord;
			len = highlightWord.Length;
			Parent = parent;
			listBoxList.Items.Clear();
			// Reads the single file named in mainForm.dictionaryFileName, not the in-memory
			// buffers.
			dictFile = mainForm.dictionaryFileName;

			// open the file for use
			if(streamStatus==false)
			{
				// Opens the file only on the first call; later calls seek the still-open stream
				// back to 0.
				dStream = System.IO.File.Open(dictFile,System.IO.FileMode.Open, System.IO.FileAccess.Read);
				streamStatus = true;
			}
			else
				dStream.Seek(0L, System.IO.SeekOrigin.Begin);
			dReader = new BinaryReader(dStream);

			// read the entire dictionary file into the file buffer
			fileSize = dStream.Length;
			bytesRead = fileSize;
			// The whole file goes into a local buffer, and the word scan below reads from it, not
			// from the stream.
			byte[] searchBuffer = new byte[fileSize + 1];
			dictionaryString = "JmMAB0193827849332922213";
			try
			{
				// An IOException here is ignored, and any unread bytes stay zero.
				dReader.BaseStream.Read(searchBuffer, 0, (int) fileSize-1);
			}
			catch(IOException)
			{
			}
			// wordListGetBitString takes an end index: bytes 0 to 23 must match the first fixed
			// string and bytes 24 to 37 the second.
			nextString = wordListGetBitString(searchBuffer,0,24);
			if(dictionaryString != nextString)
			{
				MsgText localMsg = new MsgText();
				MessageBoxButtons localButton = MessageBoxButtons.OK;
				string localMsg1 = localMsg.msg0016;
				string localMsg2 = localMsg.msg0002;
				// Closing the stream and clearing streamStatus makes the next call reopen the file
				// rather than seek a closed stream.
				dStream.Close();
				streamStatus = false;
				MessageBox.Show(localMsg1, localMsg2, localButton,
					MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			dictionaryString = "LexMAB50336445";
			nextString = wordListGetBitString(searchBuffer,24,38);
			if(dictionaryString != nextString)
			{
				MsgText localMsg = new MsgText();
				MessageBoxButtons localButton = MessageBoxButtons.OK;
				string localMsg1 = localMsg.msg0016;
				string localMsg2 = localMsg.msg0002;
				dStream.Close();
				streamStatus = false;
				MessageBox.Show(localMsg1, localMsg2, localButton,
					MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			// The length markers start at byte 38, one UInt64 each for lengths 2 to 32. The seek
			// is needed because the bulk read left the stream at its end.
			dStream.Seek(38L, System.IO.SeekOrigin.Begin);
			nextMarker = fileSize;
			// Example: for len 5, i = 5 sets fMarker and i = 6 sets nextMarker and stops the loop.
			// For len 32 no break happens, and nextMarker stays the file size.
			for(i=2L; i < 33; i++)
			{
				try
				{
					// If the read fails, bytesRead keeps its previous value, which is the file
					// size on the first pass.
					bytesRead = (long) dReader.ReadUInt64();
				}
				catch(IOException)
				{ }
				if(i==len)
					fMarker = bytesRead;  // starting marker for words of this length
				if(i < 32 && i == (len + 1))
				{
					nextMarker = bytesRead;
					break;
				}
			}
			dStream.Seek(fMarker,System.IO.SeekOrigin.Begin);
			wordListInitByteArray(word);
			characterCount = 0;
			tabFlag = false;
			// Same tab-delimited scan as loadListFromArray, except that no wordListLimit cap
			// applies here.
			for(i=fMarker; i < nextMarker; i++)
			{
				currentChar = (char) searchBuffer[i];
				if(characterCount > 449)   // to prevent a malformed word from overrunning the array
					currentChar = (char) 0x09;  // so just chop the word at 450 chars
				if(currentChar == (char) 0x09 && tabFlag != false)
				{
					tabFlag = false;
					nextString = wordListGetBitString(word,0,characterCount);
					if(addWordToBox(nextString, highlightWord,len)==true)
						addCount++;
					wordListInitByteArray(word);
					characterCount = 0;   // start over
				}
				else
				{
					if(currentChar == (char) 0x09 && tabFlag == false)
						tabFlag = true;
					word[characterCount] = (byte) currentChar;
					characterCount++;
				}
			}
			string added = addCount.ToString("000,000,000").TrimStart(new Char[] {'0'});
			added = added.TrimStart(new Char[] {','});
			added = added.TrimStart(new Char[] {'0'});
			added = added.TrimStart(new Char[] {','});
			added = added.TrimStart(new Char[] {'0'});
			if(addCount == 0)
				statusBarPanel1.Text = "No matching words found";
			else
				statusBarPanel1.Text = addCount.ToString() + " match(es) found";

			mainForm.fillingList = false;
		}

		// trimSpaces removes spaces, hyphens, apostrophes, and slashes from strings
		// to produce a string of the specified length
		public string trimSpaces(string s, int length)
		{
			// Example: trimSpaces("o'clock", 3) returns "ocl". Characters outside codes 33 to 122,
			// including tab and anything non-ASCII, are dropped as well as the listed ones.
			int i, x;
			string result = "";
			x = 0;
			for(i=0; i< s.Length; i++)
			{
				if(x > length)
					break;
				if (s[i]==' ') continue;
				if (s[i]=='\'') continue;
				if (s[i]=='+') continue;
				if (s[i]=='-') continue;
				if (s[i]=='/') continue;
				if(Convert.ToInt32(s[i]) >= 33 && Convert.ToInt32(s[i]) <= 122)
				{
					result = result + s[i];
					x++;
					if(x >= length)
						break;
				}
			}
			return result;
		}

		// decide whether word qualifies for addition and adds if appropriate.
		// only the specified number of prefix letters need to be checked for match,
		// including this length
		private bool addWordToBox(string word, string highlightWord, int length)
		{
			// Example: pattern "C A" (length 3) and entry "coax\t...". trimSpaces gives "coa",
			// upper-cased to "COA". C matches, the space is skipped, and A matches, so the entry
			// passes.
			int i;
			bool passed = true;
			string s;
			string str;
			s = str = word;
			s = trimSpaces(s,length);
			// Cuts the letters down to exactly length characters so the loop below compares one
			// position per pattern character.
			s = s.Remove(length,s.Length-length);
			s = s.ToUpper();
			// A space in highlightWord matches any letter; every other position must match exactly
			// after upper-casing.
			for(i=0; i < length; i++)
			{
				// do not process if not a match
				if(highlightWord[i] != ' ')
				{
					if (s[i] != highlightWord[i])
					{
						passed = false;  // process only if letters/char match
						break;
					}
				}
			}
			if(passed==false)
				return false;  // no partial words
			// dictWordCase changes only the text shown in the list; the match above has already
			// used upper case.
			if(mainForm.dictWordCase == 1)
				word = word.ToLower();	// 1 = in lower case
			else
				if(mainForm.dictWordCase == 2)
					word = word.ToUpper();	// 2 = in upper case
																// 3 = as-is
			// word found
			int where = -1;
			where = word.IndexOf((char) 0x09);
			// str is the word part before the tab, trimmed, and it is used only for the duplicate
			// test.
			if(where != -1)
				str = word.Remove(where,word.Length - where);
			str = str.Trim();
			where = listBoxList.FindString(str,-1);
			if(where == -1)
			{
				listBoxList.Items.Add(word);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the first 450 bytes are cleared; words are read back by characterCount, so later
		/// bytes are never read.
		/// </summary>
		private void wordListInitByteArray(byte[] word)
		{
			for(int i = 0; i < 450; i++)
			   word[i] = 0;
		}

		// Leaves a buffer slot empty so list scans of that slot find no words.
		internal static void clearDictionarySlot(int slot)
		{
			// A zero-length buffer with all markers 0 makes any later scan of this slot end at
			// once, for every word length.
			mainForm.fileBuffer[slot] = new byte[0];
			for(int j = 0; j < mainForm.fileMarker.GetLength(1); j++)
				mainForm.fileMarker[slot, j] = 0;
		}

		// decodes the packed bit string into full bytes
		private string wordListGetBitString(byte[] array, int start, int length)
		{
			// Copies array[start] up to array[length - 1] (length is an end index, so 24 and 38
			// give 14 bytes). It passes that count to bChar.getBitString and trims trailing NUL
			// characters from the result.
			int i;
			int s = 0;
			string val;
			byte[] myByte = new byte[length + 1];
			bitChar bChar = new bitChar();
			if(array.Length < 1) return "";
			if(start == length) return "";
			for(i = start; i < length; i++)
			{
				myByte[s] = 0;
				myByte[s] = (byte) array[i];
				s += 1;
			}
			// A terminating zero follows the copied bytes; any NULs that reach the result are
			// removed by the TrimEnd below.
			myByte[s] = 0;
			val = bChar.getBitString(myByte,0,s);
			string val1 = val;
			char[] val1char = {(char) 0};
			val = val1.TrimEnd(val1char);
			return val;
		}

		// if an item is selected in the list, this routine processes it
		private void select()
		{
			// Takes the selected list item and stores its word part, the text before the tab, in
			// mainForm.highlightedWord. It returns early when nothing is selected.
			string s;
			int where;
			selectedWord = (string) listBoxList.SelectedItem;
			if(selectedWord=="" || selectedWord==null)
				return;
			where = selectedWord.IndexOf((char) 0x09);
			if(where < selectedWord.Length)
			{
				string selectedWord1 = selectedWord.Substring(where + 1, selectedWord.Length - where - 1);
			}
			s = selectedWord.Substring(0,where);
			string temp = s;
			char[] trimWhite = {' '};
			s = temp.TrimEnd(trimWhite);
			int wordLength = s.Length;
			// Trailing spaces were trimmed and the word is upper-cased, the same case addWordToBox
			// compares in.
			mainForm.highlightedWord = s.ToUpper();
		}

		public void initialDictionaryLoad()
		{
			// Uses the Parent stored by the constructor.
			loadMainDictionaryList(Parent);
		}

		// called only on initialization to load all the default dictionaries
		public void loadMainDictionaryList(main parent)
		{
			// Loads every checked pool entry that has a file name into buffer slots 0 to 8,
			// reading its header checks and length markers.
			int i, dictionary;
			string nextString;
			string dictionaryString = "1";

			// With no active dictionaries it only shows a message and returns; existing buffers
			// are left as they were.
			if(mainForm.numActiveDicts < 1)
			{
				MessageBoxButtons localButton = MessageBoxButtons.OK;
				MsgText localMsg = new MsgText();
				string localMsg1 = localMsg.msg0037;
				string localMsg2 = localMsg.msg0002;
				MessageBox.Show(localMsg1, localMsg2, localButton,
					   MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,
					   MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			// Starts at -1 so the first checked dictionary lands in slot 0.
			dictionary = -1;  // keeps count of buffer slots used
			for( i=0; i < 50; i++)
			{
				System.Threading.Thread.Sleep(10);
				if(mainForm.dictionaryPoolChecked[i] != 0)
				{
					dictFile = mainForm.dictionaryPool[i];
					if(dictFile=="" || dictFile==null)
						continue;
					// The slot is claimed before the open, so slot n always belongs to the n-th
					// checked, named entry, even when it fails. This is the same count
					// loadListFromArray makes, and failed slots are emptied by
					// clearDictionarySlot.
					dictionary++;
					if(dictionary > 8)
						break;		// only 9 simultaneous dictionaries allowed

					try
					{
						dStream = System.IO.File.Open(dictFile,System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						clearDictionarySlot(dictionary);
						continue;
					}
					mainForm.dictFileSize = dStream.Length;
					// The old buffer is dropped before a new one the size of the file plus one
					// byte is allocated.
					if(mainForm.fileBuffer[dictionary]!=null)
						mainForm.fileBuffer[dictionary] = null;   // release memory
					mainForm.fileBuffer[dictionary] = new byte[mainForm.dictFileSize + 1];
					dReader = new BinaryReader(dStream);
					dictionaryString = "JmMAB0193827849332922213";
					try
					{
						dReader.BaseStream.Read(mainForm.fileBuffer[dictionary], 0, (int) mainForm.dictFileSize-1);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						clearDictionarySlot(dictionary);
						continue;
					}
					// Same header check as loadListFromFile: bytes 0 to 23, then bytes 24 to 37,
					// against the two fixed strings.
					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 0, 24);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						clearDictionarySlot(dictionary);
						continue;
					}
					dictionaryString = "LexMAB50336445";
					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 24, 38);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						clearDictionarySlot(dictionary);
						continue;
					}

					// for quick loads, we end up loading each dictionary twice.
					// this initial load is to populate the fileMarker array
					// and to specify wordcount
					dStream.Seek(38L, System.IO.SeekOrigin.Begin);

					// Stores the start offsets for word lengths 2 to 32 in this slot's row of
					// fileMarker; a failed read empties the slot and stops the loop.
					for(int j=2; j < 33; j++)
					{
						try
						{
							mainForm.fileMarker[dictionary,j] = (long) dReader.ReadUInt64();
						}
						catch (IOException localException)
						{
							MessageBoxButtons localButton = MessageBoxButtons.OK;
							MsgText localMsg = new MsgText();
							string localMsg1 = localException.Message;
							string localMsg2 = localMsg.msg0002;
							MessageBox.Show(localMsg1, localMsg2, localButton,
								MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
								MessageBoxOptions.DefaultDesktopOnly);
							clearDictionarySlot(dictionary);
							break;
						}
					}
					// The stream is closed once the buffer and markers are filled; later list
					// scans use only memory.
					dStream.Close();
				}
			}
		}

		// for reloading a new dictionary in to the predefined file buffer slot
		public void reloadDictionary(string dictName)
		{
			// Rereads every checked, named dictionary into the buffer slots. Unlike the
			// one-argument loader, slots are packed: a file that fails to open claims no slot, and
			// later failures give the slot back for the next file.
			int i, dictionary;
			string nextString;
			string dictionaryString = "1";
			dictionary = -1;
			for(i = 0; i < 50; i++)
			{
				System.Threading.Thread.Sleep(10);
				if(mainForm.dictionaryPoolChecked[i] != 0)
				{
					dictFile = mainForm.dictionaryPool[i];
					if(dictFile=="" || dictFile==null)
						continue;

					try
					{
						dStream = System.IO.File.Open(dictFile,System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						continue;
					}

					// Claimed only after a successful open, so the slot number counts opened
					// files, not checked entries.
					dictionary++;
					if(dictionary > 8)
						break;		// only 9 simultaneous dictionaries allowed
					mainForm.dictFileSize = dStream.Length;
					if(mainForm.fileBuffer[dictionary]!=null)
						mainForm.fileBuffer[dictionary] = null;   // release memory
					mainForm.fileBuffer[dictionary] = new byte[mainForm.dictFileSize + 1];
					dReader = new BinaryReader(dStream);
					dictionaryString = "JmMAB0193827849332922213";
					try
					{
						dReader.BaseStream.Read(mainForm.fileBuffer[dictionary], 0, (int) mainForm.dictFileSize-1);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						// Decrementing lets the next file overwrite this slot; its new buffer
						// replaces the partly read one.
						dictionary--;
						continue;
					}
					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 0, 24);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						dictionary--;
						continue;
					}
					dictionaryString = "LexMAB50336445";
					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 24, 38);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						dictionary--;
						continue;
					}

					// for quick loads, we end up loading each dictionary twice.
					// this initial load is to populate the fileMarker array
					// and to specify wordcount
					dStream.Seek(38L, System.IO.SeekOrigin.Begin);

					for(int j=2; j < 33; j++)
					{
						try
						{
							mainForm.fileMarker[dictionary,j] = (long) dReader.ReadUInt64();
						}
						catch (IOException localException)
						{
							MessageBoxButtons localButton = MessageBoxButtons.OK;
							MsgText localMsg = new MsgText();
							string localMsg1 = localException.Message;
							string localMsg2 = localMsg.msg0002;
							MessageBox.Show(localMsg1, localMsg2, localButton,
								MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
								MessageBoxOptions.DefaultDesktopOnly);
							dictionary--;
							continue;
						}
					}
					dStream.Close();
				}
			}
		}

		
		// called only on initialization to load all the default dictionaries
		public void loadMainDictionaryList(main parent, Solve xwdParent)
		{
			// Same packed-slot loading as reloadDictionary. It also disables xwdParent.button3
			// first, and nothing in this method turns it back on.
			int i, dictionary;
			string nextString;
			string dictionaryString = "1";

			if(mainForm.numActiveDicts < 1)
			{
				MessageBoxButtons localButton = MessageBoxButtons.OK;
				MsgText localMsg = new MsgText();
				string localMsg1 = localMsg.msg0037;
				string localMsg2 = localMsg.msg0002;
				MessageBox.Show(localMsg1, localMsg2, localButton,
					   MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,
					   MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			xwdParent.button3.Enabled = false;  // disallow summary listing
			dictionary = -1;  // keeps count of dictionaries successfully loaded into memory
			for( i=0; i < 50; i++)
			{
				System.Threading.Thread.Sleep(10);
				if(mainForm.dictionaryPoolChecked[i] != 0)
				{
					dictFile = mainForm.dictionaryPool[i];
					if(dictFile=="" || dictFile==null)
						continue;

					try
					{
						dStream = System.IO.File.Open(dictFile,System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						continue;
					}
					dictionary++;
					if(dictionary > 8)
						break;		// only 9 simultaneous dictionaries allowed
					mainForm.dictFileSize = dStream.Length;
					if(mainForm.fileBuffer[dictionary]!=null)
						mainForm.fileBuffer[dictionary] = null;   // release memory
					mainForm.fileBuffer[dictionary] = new byte[mainForm.dictFileSize + 1];
					dReader = new BinaryReader(dStream);
					dictionaryString = "JmMAB0193827849332922213";
					try
					{
						dReader.BaseStream.Read(mainForm.fileBuffer[dictionary], 0, (int) mainForm.dictFileSize-1);
					}
					catch (IOException localException)
					{
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						MsgText localMsg = new MsgText();
						string localMsg1 = localException.Message;
						string localMsg2 = localMsg.msg0002;
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);
						dictionary--;
						continue;
					}

					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 0, 24);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						dictionary--;
						continue;
					}
					dictionaryString = "LexMAB50336445";
					nextString = wordListGetBitString(mainForm.fileBuffer[dictionary], 24, 38);
					if(dictionaryString != nextString)
					{
						MsgText localMsg = new MsgText();
						MessageBoxButtons localButton = MessageBoxButtons.OK;
						string localMsg1 = localMsg.msg0016;
						string localMsg2 = localMsg.msg0002;
						dStream.Close();
						MessageBox.Show(localMsg1, localMsg2, localButton,
							MessageBoxIcon.Question,MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.DefaultDesktopOnly);
						dictionary--;
						continue;
					}

					// for quick loads, we end up loading each dictionary twice.
					// this initial load is to populate the fileMarker array
					// and to specify wordcount
					dStream.Seek(38L, System.IO.SeekOrigin.Begin);

					for(int j=2; j < 33; j++)
					{
						try
						{
							mainForm.fileMarker[dictionary,j] = (long) dReader.ReadUInt64();
						}
						catch (IOException localException)
						{
							MessageBoxButtons localButton = MessageBoxButtons.OK;
							MsgText localMsg = new MsgText();
							string localMsg1 = localException.Message;
							string localMsg2 = localMsg.msg0002;
							MessageBox.Show(localMsg1, localMsg2, localButton,
								MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,
								MessageBoxOptions.DefaultDesktopOnly);
							dictionary--;
							continue;
						}
					}
					dStream.Close();
				}
			}
		}

		/// <summary>
		/// Wired up in InitializeComponent but takes no action, like the Enter, Closing and
		/// VisibleChanged handlers below.
		/// </summary>
		private void wordList_Activated(object sender, System.EventArgs e)
		{
		
		}

		
		private void wordList_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void wordList_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}

		private void wordList_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps a fixed margin for the buttons and status bar: for example, a form 500 high
			// gets a list 368 high.
			listBoxList.Height = this.Height - 132;
			listBoxList.Width = this.Width - 24;
			checkBoxDefs.Left = 112;
			checkBoxSingleClick.Left = 112;
		}

		private void wordList_VisibleChanged(object sender, System.EventArgs e)
		{
		
		}

		#region ...Event handlers...
		/// <summary>
		/// With single-click on, changing the selection takes the word at once without hiding the
		/// window.
		/// </summary>
		private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// moot if single-click is not specified, since no item is selected
			if(mainForm.singleClickWordSelect==true)
				select();
		}

		private void buttonSelect_Click(object sender, System.EventArgs e)
		{
			// Takes the word, then hides the window rather than closing it, so the form can be
			// shown again.
			select();
			this.Visible = false;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Only hides; nothing is written to mainForm.
			this.Visible = false;
		}

		private void listBoxList_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click always takes the word, whatever the single-click setting, and leaves
			// the window open.
			select();
		}

		private void checkBoxDefs_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The choice lives only in mainForm.insertDefinitionsAsClues; this form does not read
			// it back.
			if(checkBoxDefs.Checked == true)
				mainForm.insertDefinitionsAsClues = true;
			else
				mainForm.insertDefinitionsAsClues = false;
		}

		private void checkBoxSingleClick_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Also raised when the constructor sets Checked, and in that case it writes back the
			// same value.
			if(checkBoxSingleClick.Checked == true)
				mainForm.singleClickWordSelect = true;
			else
				mainForm.singleClickWordSelect = false;
		}

		#endregion  ...end event handlers...
	}
}
