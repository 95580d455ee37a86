/*
 * Shows a sorted list of dictionary entries that fit the highlighted crossword pattern and sends
 * the chosen word and its definition back to the owning Solve form. loadMainDictionaryList reads
 * each checked dictionary file into mainForm.fileBuffer and its per-length offset table into
 * mainForm.fileMarker, and loadListFromArray must run after it, since it scans those shared
 * buffers. loadListFromFile instead rereads one file on its own. Both scanners split entries at
 * tabs and pass each to addWordToBox, which filters by pattern and skips repeats. Form position,
 * size and the two check-box options live in mainForm's fields.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.IO;

namespace Savanna
{
	//-----------------------------------------------------------------
	public class wordListSolve : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxList;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSelect;
		private string selectedText;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Named Parent, this field hides the inherited Control.Parent, so assignments to
		/// this.Parent in this class store the main reference and do not reparent the form.
		/// </summary>
		private main Parent;
		/// <summary>
		/// Receives the chosen word through enterWordIntoGrid; its button3 is disabled while
		/// dictionaries load.
		/// </summary>
		private Solve parentWordSolve;
		private string selectedWord;
		/// <summary>
		/// Pattern length taken from mainForm.highlightedWord; it picks which length section of a
		/// dictionary is scanned, and 32 means scanning to the end of the buffer in
		/// loadListFromArray.
		/// </summary>
		private int wordLength;
		public int wordCount = 0;
		/// <summary>
		/// Shared by both load methods: loadListFromFile may keep it open between calls, while
		/// loadMainDictionaryList opens and closes it for each file.
		/// </summary>
		public FileStream dStream = null;
		public BinaryReader dReader = null;
		private string dFileName;


		/// <summary>
		/// True while loadListFromFile holds dStream open on dFileName; it is cleared wherever that
		/// method closes the stream, so the next call opens it again.
		/// </summary>
		private bool streamOpened = false;

		private CheckBox checkBoxDefs;
		private CheckBox checkBoxSingleClick;
		private StatusBarPanel statusBarPanel1;
		private StatusBarPanel statusBarPanel2;
		private System.ComponentModel.Container components = null;

		//-----------------------------------------------------------------
		public wordListSolve(main parent, Solve xwdParent)
		{
			InitializeComponent();
			this.Visible = false;

			// Geometry comes from the values wordListSolve_Closing saved, so the list reappears
			// where it was last left.
			this.Top	= mainForm.wordListTop;
			this.Left	= mainForm.wordListLeft;
			this.Height = mainForm.wordListHeight;
			this.Width	= mainForm.wordListWidth;

			this.Parent = parent;
			this.parentWordSolve = xwdParent;

			if (mainForm.singleClickWordSelect)
			{	this.checkBoxSingleClick.Checked = true;	}
			else
			{	this.checkBoxSingleClick.Checked = false;	}

		}

		//-----------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//---------------------------------------------------------
		private void InitializeComponent()
		{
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
			this.listBoxList.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
			this.listBoxList.SelectedIndexChanged += new System.EventHandler(this.listBoxList_SelectedIndexChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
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
			// wordListSolve
			// 
			this.AcceptButton = this.buttonSelect;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 414);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.checkBoxSingleClick,
																		  this.checkBoxDefs,
																		  this.statusBar1,
																		  this.buttonSelect,
																		  this.buttonCancel,
																		  this.listBoxList});
			this.KeyPreview = true;
			this.Name = "wordListSolve";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Word List";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.wordListSolve_Closing);
			this.SizeChanged += new System.EventHandler(this.wordListSolve_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}

		//-----------------------------------------------------------------
		public void loadListFromArray(main parent, Solve xwdParent)
		{
			// d is the write position in word for the entry being built; the data comes from the
			// buffers loadMainDictionaryList filled.
			int d;
			int count = 0;

				int dictionaryCounter;
				long j;
				int wordCounter = 0;

				byte[] word;
				char ch;
				bool firstTabEncountered = false;
				string dictionaryName;
				string highlightedWord;

				highlightedWord = mainForm.highlightedWord;

				// 456 bytes leave room past the 450-byte cap, since an over-long entry can store
				// one forced tab at index 450 before the next forced tab ends it.
				word = new byte[456];

				mainForm.fillingList = true;
				wordLength = mainForm.highlightedWord.Length;

				this.Parent = parent;
				this.parentWordSolve = xwdParent;

				this.listBoxList.Items.Clear();
				statusBarPanel1.Text = "Loading words ...";

				// The status text uses the count before the cap below is applied.
				count = mainForm.numActiveDicts;

				if (count == 1)	{ dictionaryName = " dictionary"; }
				else			{ dictionaryName = " dictionaries"; }

				statusBarPanel2.Text = "Reading from " + count.ToString() + dictionaryName;

				// Clamps the shared count to the nine slots fileBuffer and fileMarker are indexed
				// by.
				if (mainForm.numActiveDicts > 9)
				{ mainForm.numActiveDicts = 9; }

				// Since this function uses arrays read by the main form, we need to
				// know how many dictionaries have been loaded:
				dictionaryCounter = -1;

				// Slots are numbered by counting checked entries in pool order, the same numbering
				// loadMainDictionaryList uses when filling them, so slot n here is the n-th
				// checked dictionary there.
				for (int h=0; h < mainForm.numListedDicts; h++)
				{
					if (mainForm.dictionaryPoolChecked[h] != 0)
					{
						dictionaryCounter++;

						// We only support up to 9 dictionaries:
						if (dictionaryCounter > 8)
						{
							break;
						}

						// A 32-letter section has no following marker, so its end is the buffer
						// length; otherwise it ends where the next length starts. Example: a
						// 5-letter pattern scans from fileMarker[slot, 5] up to fileMarker[slot,
						// 6].
						if (wordLength == 32)
						{	// We load the entire dictionary.
							count = mainForm.fileBuffer[dictionaryCounter].Length;
						}
						else
						{   // Retrieve a certain word length:
							count = (int)mainForm.fileMarker[dictionaryCounter, wordLength+1];
						}

						zerofill(word);
						d = 0;
						firstTabEncountered = false;

						for ( j = (mainForm.fileMarker[dictionaryCounter, wordLength]); j < count; j++ )
						{
							ch = (char)mainForm.fileBuffer[dictionaryCounter][j];

							///////////////////////////////////////
							// Dealing with large dictionaries:
							// If word is too long, end it here:
							if (d > 449)
							{
								// Once 450 bytes are collected the current byte is replaced by a
								// tab, which ends the entry if the first tab was already seen, or
								// else serves as the first tab so the next byte ends it.
								ch = '\t';
							}
							///////////////////////////////////////

							if (ch == '\t' && firstTabEncountered != false)
							{
								// The second tab closes an entry laid out as word, tab,
								// definition; that tab is not stored. dictionaryName is reused
								// here to hold the entry text.
								dictionaryName = toString(word, 0, d);

								if ( addWordToBox(dictionaryName, highlightedWord, wordLength) )
								{ wordCounter++; }

								// Stops at the configured limit; the trailing dots in the status
								// show the list was cut short.
								if (wordCounter >= mainForm.wordListLimit)
								{
									statusBarPanel1.Text = wordCounter.ToString() + " match(es) found...";
									return;
								}
								d = 0;
								firstTabEncountered = false;

								zerofill(word);
							}
							else
							{
								// The first tab is kept in the buffer so the entry still separates
								// word from definition.
								if (ch == '\t' && !firstTabEncountered)
								{
									firstTabEncountered = true;
								}

								word[d] = (byte)ch;
								d++;
							}

						} // End for loop
					} // End if (mainForm.dictionaryPoolChecked[h] != 0)
				} // End for loop

				mainForm.fillingList = false;

				if (wordCounter == 0)
				{
					statusBarPanel1.Text = "No matching words found";
				}
				else
				{
					statusBarPanel1.Text = wordCounter.ToString() + " match(es) found";
				}

		} // End function loadListFromArray

		//-----------------------------------------------------------------
		public void loadListFromFile(main parent, Solve xwdParent)
		{
			// Reads mainForm.dictionaryFileName directly instead of the shared buffers, checks its
			// header, finds the section for the pattern length from the offset table and scans it
			// like loadListFromArray, with no result limit.
			long i;
			long k;
			long counter = 0;

			long j = 0;
			long length = 0;

			int wordCounter = 0;
			string dictionaryName;

			char ch;

			bool firstTabEncountered = false;

			byte[] word;

			string tempString = "1";
			string highlightedWord;

			highlightedWord = mainForm.highlightedWord;

			word = new byte[456];

			mainForm.fillingList = true;

			wordLength = highlightedWord.Length;

			this.Parent = parent;
			this.parentWordSolve = xwdParent;

			this.listBoxList.Items.Clear();

			// A stream left open on a different file is closed so the new name is opened below.
			if (streamOpened && dFileName != mainForm.dictionaryFileName)
			{	dStream.Close();
				streamOpened = false;	}
			dFileName = mainForm.dictionaryFileName;

			// The stream is kept open between calls and rewound, and reopened only for another file.
			if (streamOpened != true)
			{
				dStream		= System.IO.File.Open(dFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				streamOpened = true;
			}
			else
			{	// This should work better than resetting the stream all the time.
				// Whenever the stream was reset, if the dictionary were open, then
				// an exception would be thrown.  At least now, if the dictionary is
				// open, the stream doesn't need to reseek.
				this.dStream.Seek(0, System.IO.SeekOrigin.Begin);
			}

			dReader		= new System.IO.BinaryReader(dStream);

			long dictionaryFileLength = dStream.Length;

			j = dictionaryFileLength;

			// One spare byte beyond the file length; the file is read into k3 and entries are
			// later taken from it by index.
			byte[] k3 = new byte[dictionaryFileLength+1];

			tempString = "JmMAB0193827849332922213";

			try
			{
				dReader.BaseStream.Read(k3, 0, (int)dictionaryFileLength-1 );
			}
			catch(System.IO.IOException dstreamexception)
			{
				dstreamexception.GetHashCode();
			}

			// The first 24 bytes must equal the first fixed header string; on mismatch the stream
			// is closed, streamOpened cleared and a message shown before returning.
			tempString = toString(k3, 0, 24);

			if (tempString != "JmMAB0193827849332922213")
			{	// This file is not part of the Savanna dictionary format.
				// Exit the function and close the filestream.
				MsgText loclmsg = new MsgText();
				MessageBoxButtons msgButtons;
				string msg1;
				string msg2;

				msgButtons		= MessageBoxButtons.OK;

				msg1			= loclmsg.msg0016;
				msg2			= loclmsg.msg0002;

				dStream.Close();
				streamOpened = false;
				MessageBox.Show( msg1, msg2, msgButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return;
			}


			tempString = "LexMAB50336445";

			// Bytes 24 to 37 must equal the second fixed header string.
			tempString = toString(k3, 24, 38);

			if (tempString != "LexMAB50336445")
			{	// This file is not part of the Savanna dictionary format.
				// Exit the function and close the filestream.
				MsgText loclmsg = new MsgText();
				MessageBoxButtons msgButtons;
				string msg1;
				string msg2;

				msgButtons		= MessageBoxButtons.OK;

				msg1			= loclmsg.msg0016;
				msg2			= loclmsg.msg0002;

				dStream.Close();
				streamOpened = false;
				MessageBox.Show( msg1, msg2, msgButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return;
			}

			// After the 38-byte header comes one 8-byte offset per word length from 2 to 32, in
			// that order.
			dStream.Seek(38, System.IO.SeekOrigin.Begin);

			length = dictionaryFileLength;
			// Reads only up to entry wordLength+1: counter takes the offset for wordLength and
			// length the next one, then the loop stops. Example: for 4 letters it reads entries 2
			// to 5, counter from entry 4 and length from entry 5. If no later entry is taken,
			// length stays at the file length.
			for (i = 2; i < 33; i++)
			{
				try
				{	j = (long) dReader.ReadUInt64();	}
				catch(System.IO.IOException err)
				{	err.GetHashCode();
				}
				if ( i == wordLength )
				{	counter = j;	}

				if (i < 32 && i == (wordLength+1) )
				{	length = j;
					break;
				}
			} // End for loop

			// Reposition the pointer where the specified # of letters start:
			// The reason we do this is because we don't want to submit the entire dictionary for searching.
			// This would take away a lot of time.  The dictionaries are thus broken up into wordlengths of 2 - 32 letters.
			dStream.Seek(counter, System.IO.SeekOrigin.Begin);

			zerofill(word);
			k = 0;
			firstTabEncountered = false;

			// Parsing walks k3 by index from counter to length, with the same tab and 450-byte
			// rules as loadListFromArray.
			for (i = counter; i < length; i++)
			{
				ch = (char)k3[i];

				// If word is too long, end it here:
				if (k > 449)
				{	ch = '\t';	}

				if (ch == '\t' && firstTabEncountered != false)
				{	firstTabEncountered = false;

					dictionaryName = toString(word, 0, (int)k);

					if ( addWordToBox(dictionaryName, highlightedWord, wordLength) )
					{ wordCounter++; }

					// Next time through, erase any old information:
					zerofill(word);
					k = 0;
				}
				else
				{
					if (ch == '\t' && !firstTabEncountered)
					{	firstTabEncountered = true;	}

					word[k] = (byte)ch;
					k++;
				}
			} // End for loop

			if (wordCounter == 0)
			{
				this.statusBar1.Text = "No matching words found";
			}
			else
			{
				this.statusBar1.Text = wordCounter.ToString() + " match(es) found";
			}

			mainForm.fillingList = false;

		} // End method loadListFromFile

		//-----------------------------------------------------------------
		public string trimSpaces(string s, int length)
		{	string t	= "";
			// Builds at most length characters from s, skipping spaces, apostrophes, plus signs,
			// hyphens and slashes and keeping only codes 33 to 122, so tabs and codes above 122
			// are dropped. Example: "ice-cream" with length 8 gives "icecream", with length 3
			// gives "ice".
			int i;
			int currentPos;
			currentPos = 0;

			for (i = 0; i < s.Length; i++)
			{	if (currentPos > length)
				{	break;	}

				switch (s[i])
				{	case ' ':	{		continue;		}
					case '\'':	{		continue;		}
					case '+':	{		continue;		}
					case '-':	{		continue;		}
					case '/':	{		continue;		}
				}

				// Detect empty spaces:  33 - 122 (ASCII character codes)
				if ( System.Convert.ToInt32(s[i]) >= 33 && System.Convert.ToInt32(s[i]) <= 122 )
				{	t += s[i];
					currentPos++;
					if (currentPos >= length)
					{	break;	}
				}
			} // End for loop
			return t;
		} // End method trimSpaces

		//-----------------------------------------------------------------
		private bool addWordToBox(string word, string e, int length)
		{
			// Returns true only when the entry matches pattern e and was added. The first length
			// kept characters, uppercased, form the key; a space in e matches any character.
			// Example: pattern "C T" and entry "cat\tsmall animal" give key "CAT", which matches.
			int i;
			bool validWord = true;
			string firstWord;
			string searchWord;

			firstWord = word;
			searchWord = word;
			// Tabs are dropped by trimSpaces, so if the word has fewer kept characters than
			// length, characters of the definition fill the rest of the key.
			firstWord = trimSpaces(firstWord, length);
			firstWord = firstWord.Remove( length, (firstWord.Length - length));
			firstWord = firstWord.ToUpper();

			for ( i = 0; i < length; i++ )
			{	if (e[i] != ' ')
				{	if( firstWord[i] != e[i] )
					{	validWord = false;
						break;	}
				}
			} // End for loop

			if (validWord == false)	{ return false; }

			// Case is applied to the whole entry, definition included, and only after matching,
			// which used the uppercased key.
			if (mainForm.dictWordCase == 1)	// Lowercase
			{
				word = word.ToLower();
			}
			else if (mainForm.dictWordCase == 2)	// Uppercase
			{
				word = word.ToUpper();
			}

			int firstTab = -1;
			// searchWord is the part before the first tab, trimmed; with no tab it is the whole
			// entry.
			firstTab = word.IndexOf("\t");
			if ( firstTab != -1 )
			{	searchWord = word.Remove( firstTab, (word.Length - firstTab) );			}
			searchWord = searchWord.Trim();

			int wordLocation = -1;
			// FindString is a case-insensitive prefix search, so if any listed item already begins
			// with this word the entry is skipped and the earlier definition is the one kept.
			wordLocation = listBoxList.FindString(searchWord, -1);

			if (wordLocation == -1)
			{	listBoxList.Items.Add(word);
				return true;	}
			else
			{	return false;	}
		} // End method addWordToBox

		//-----------------------------------------------------------------
		private void zerofill(byte[] buffer)
		{
			// Clears only the first 450 bytes, the cap both scanners enforce.
			for (int i = 0; i < 450; i++)
			{	buffer[i] = 0;	}
		} // End method zerofill

		//-----------------------------------------------------------------
		private string toString(byte[] buffer, int start, int end)
		{
			// Copies buffer from start up to end into a fresh array and hands it with its count to
			// converter, then trims trailing NUL characters. An empty buffer or start equal to end
			// gives an empty string. Example: start 24, end 38 copies 14 bytes.
			int i;
			int position = 0;
			string result;
			byte[] bytes = new byte[end + 1];
			bitChar converter = new bitChar();

			if (buffer.Length < 1)
			{	return "";	}

			if (start == end)
			{	return "";	}

			for (i = start; i < end; i++)
			{	bytes[position] = buffer[i];
				position++;
			}
			bytes[position] = 0;

			result = converter.getBitString(bytes, 0, position);
			result = result.TrimEnd('\0');
			return result;
		} // End method toString

		//-----------------------------------------------------------------
		private void selectWord()
		{
			// Splits the selected entry at its first tab: text after it becomes the definition,
			// text before it, with trailing spaces cut and uppercased, becomes
			// mainForm.highlightedWord and goes to the grid. Example: "cat\tsmall animal" yields
			// "CAT" and "small animal".
			int x;
			string selected2;

			string definition = "";

			selectedWord = (string)listBoxList.SelectedItem;
			// SelectedIndexChanged also fires when the list is cleared, leaving SelectedItem null,
			// so this guard ends the call then.
			if (selectedWord == "" || selectedWord == null)
			{	return;	}

			x = selectedWord.IndexOf("\t");
			if ( x < selectedWord.Length)
			{	definition = selectedWord.Substring( (x + 1), (selectedWord.Length - x - 1) );	}
			else
			{	definition = "";	}

			selected2 = selectedWord.Substring(0, x);
			selected2 = selected2.TrimEnd(' ');

			mainForm.highlightedWord = selected2.ToUpper();
			parentWordSolve.enterWordIntoGrid(mainForm.highlightedWord, definition);

		} // End method selectWord

		//-----------------------------------------------------------------
		private void buttonSelect_Click(object sender, System.EventArgs e)
		{
			// Enter also runs this handler, as the form's AcceptButton; the form is hidden, not
			// closed.
			this.selectWord();
			this.Visible = false;
		}

		//-----------------------------------------------------------------
		public void initialDictionaryLoad()
		{
			// Uses the main and Solve references the constructor stored.
			loadMainDictionaryList(Parent, parentWordSolve);

		} // End method initialDictionaryLoad

		//-----------------------------------------------------------------
		public void loadMainDictionaryList(main parent, Solve xwdParent)
		{
			// For each checked dictionary, in pool order and at most nine, reads the whole file
			// into mainForm.fileBuffer[slot] and its 31 length offsets into
			// mainForm.fileMarker[slot, 2..32].
			int i, j;

			string tempString = "1";
			byte[] k3;

			// With no active dictionary nothing is loaded and a message is shown instead.
			if (mainForm.numActiveDicts < 1)
			{
				System.Windows.Forms.MessageBoxButtons msgButtons;
				msgButtons		= MessageBoxButtons.OK;

				MsgText loclmsg = new MsgText();
				string msg1;
				string msg2;

				msg1 = loclmsg.msg0037;
				msg2 = loclmsg.msg0002;

				MessageBox.Show( msg1, msg2, msgButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
				return;
			}

			// button3 stays disabled while the buffers are being filled and is turned back on when
			// the load ends, also when it stops at a file that is not a dictionary.
			xwdParent.button3.Enabled = false;

			if (mainForm.numActiveDicts > 9)
			{ mainForm.numActiveDicts = 9; }

			j = -1;
			for (i=0; i < mainForm.numListedDicts; i++)
			{
				if ( mainForm.dictionaryPoolChecked[i] != 0 )
				{
					j++;

					if ( j > 8)	// Only up to 9 (from value 0 to 8) are allowed, as per program limits
					{ break;	}

					dFileName = mainForm.dictionaryPool[i];

					try
					{
						// A file that cannot be opened is reported, its slot is cleared and the
						// loop moves on; the slot number is still used, so later dictionaries keep
						// their positions.
						dStream		= System.IO.File.Open(dFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch(System.IO.IOException ioexception)
					{
						MessageBox.Show( ioexception.Message, new MsgText().msg0002, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
						InitialDictionaryLoad.clearDictionarySlot(j);
						continue;
					}

					// Length:
					mainForm.dictFileSize = dStream.Length;

					// Read:
					k3 = new byte[dStream.Length+1];
					dReader	  = new System.IO.BinaryReader(dStream);

					tempString = "JmMAB0193827849332922213";

					try
					{
						dReader.BaseStream.Read(k3, 0, (int)mainForm.dictFileSize-1 );
					}
					catch(System.IO.IOException dstreamexception)
					{
						dstreamexception.GetHashCode();
					}

					// The bytes are copied into the shared slot before the header check, so a file
					// that fails the check still leaves its bytes in that slot.
					mainForm.fileBuffer[j] = new byte[mainForm.dictFileSize+1];

					for(int x=0; x < mainForm.dictFileSize; x++)
					{	mainForm.fileBuffer[j][x] = k3[x];	}

					tempString = toString(k3, 0, 24);

					// A header mismatch stops the whole load: later dictionaries are not read, and
					// button3 is turned back on before returning.
					if (tempString != "JmMAB0193827849332922213")
					{	// This file is not part of the Savanna dictionary format.
						// Exit the function and close the filestream.
						MsgText loclmsg = new MsgText();
						MessageBoxButtons msgButtons;
						string msg1;
						string msg2;

						msgButtons = MessageBoxButtons.OK;

						msg1 = loclmsg.msg0016;
						msg2 = loclmsg.msg0002;

						dStream.Close();
						MessageBox.Show( msg1, msg2, msgButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
						xwdParent.button3.Enabled = true;

						return;
					}

					tempString = "LexMAB50336445";

					tempString = toString(k3, 24, 38);

					if (tempString != "LexMAB50336445")
					{	// This file is not part of the Savanna dictionary format.
						// Exit the function and close the filestream.
						MsgText loclmsg = new MsgText();
						MessageBoxButtons msgButtons;
						string msg1;
						string msg2;

						msgButtons		= MessageBoxButtons.OK;

						msg1			= loclmsg.msg0016;
						msg2			= loclmsg.msg0002;

						dStream.Close();
						MessageBox.Show( msg1, msg2, msgButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
						xwdParent.button3.Enabled = true;

						return;
					}

					// Initialize markers
					dStream.Seek(38, System.IO.SeekOrigin.Begin);
					// BinaryReader reads each offset as a little-endian 8-byte value, for lengths
					// 2 to 32 in order.
					for (int marker = 2; marker < 33; marker++)
					{
						try
						{	mainForm.fileMarker[j,marker] = (long) dReader.ReadUInt64();	}
						catch(System.IO.IOException err)
						{	err.GetHashCode();
						}
					}

					// Each file is closed once its bytes and offsets are stored; the scan later
					// reads only the shared buffers.
					dStream.Close();
				} // End if dictionaryPoolChecked[i] != 0
			} // End for loop

			xwdParent.button3.Enabled = true;

		} // End method loadMainDictionaryList

		//-----------------------------------------------------------------
		private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With single-click selection on, each selection change sends a word to the grid, so
			// moving through the list with the arrow keys enters each word in turn.
			if (mainForm.singleClickWordSelect)
			{ this.selectWord();	}

		} // End method listBoxList_SelectedIndexChanged

		//-----------------------------------------------------------------
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Hides rather than closes, so the same instance, its list and any open stream stay
			// available.
			this.Visible = false;
		}

		private void checkBoxDefs_CheckStateChanged(object sender, System.EventArgs e)
		{	if (this.checkBoxDefs.Checked)
			{ mainForm.insertDefinitionsAsClues = true;		}
			else
			{ mainForm.insertDefinitionsAsClues = false;	}
		}

		/// <summary>
		/// The list keeps fixed margins: a form 500 tall and 600 wide gives a list 368 by 576. The
		/// check boxes, anchored only to the bottom, are put back at x 112 after each resize.
		/// </summary>
		private void wordListSolve_SizeChanged(object sender, System.EventArgs e)
		{	this.listBoxList.Height = (this.Height - 132);
			this.listBoxList.Width	= (this.Width - 24);

			this.checkBoxDefs.Left = 112;
			this.checkBoxSingleClick.Left = 112;
		}

		/// <summary>
		/// The constructor reads this shared flag to set the box when a new list form is made.
		/// </summary>
		private void checkBoxSingleClick_CheckStateChanged(object sender, System.EventArgs e)
		{	if (this.checkBoxSingleClick.Checked)
			{ mainForm.singleClickWordSelect = true;	}
			else
			{ mainForm.singleClickWordSelect = false;	}
		}

		//-----------------------------------------------------------------
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click enters the word but leaves the form open.
			this.selectWord();
		}

		private void wordListSolve_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Until the main form has closed, closing is cancelled and the form hidden so the
			// instance persists; position and size are saved in both cases for the constructor to
			// restore.
			if (mainForm.mainFormClosed == false)
			{	e.Cancel = true;
				this.Visible = false;
			}

			mainForm.wordListTop	= this.Top;
			mainForm.wordListLeft	= this.Left;
			mainForm.wordListHeight	= this.Height;
			mainForm.wordListWidth	= this.Width;

		}

	}
}
