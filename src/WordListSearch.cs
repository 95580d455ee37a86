#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace Savanna
{
	/// <summary>
	/// Contains the list of words matching the highlighted pattern
	/// </summary>
	public class WordListSearch : System.Windows.Forms.Form
	{
		# region Global Declarations
		private System.Windows.Forms.ListBox listBoxList;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSelect;
		private string selectedWord;
		private bool dStreamReady = false;
		private string dictFile;
		public System.Windows.Forms.StatusBar statusBar1;
		private main Parent;
		private WordSearch wsParent;
		public int wordCount;
		public FileStream dStream = null;
		public BinaryReader dReader = null;
		private System.Windows.Forms.CheckBox checkBoxSingleClick;
		public System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container wlsComponents = null;
		# endregion

		# region Contructor - Destructor
		/// <summary>
		/// Constructor - restores the saved position and size
		/// </summary>
		public WordListSearch(main parent, WordSearch xwdParent)
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.Visible = false;
				// Restores the position and size saved by the Closing handler.
				this.Top = mainForm.wordListTop;
				this.Left = mainForm.wordListLeft;
				this.Height = mainForm.wordListHeight;
				this.Width = mainForm.wordListWidth;
				// Parent here is the main-form field declared in this class. It hides the
				// Control.Parent property.
				this.Parent = parent;
				this.wsParent = xwdParent;	// create reference to Word Search form

				if (mainForm.singleClickWordSelect) this.checkBoxSingleClick.Checked = true;
				else this.checkBoxSingleClick.Checked = false;
			}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
				if (disposing && wlsComponents != null)
					{
						wlsComponents.Dispose();
					}
				base.Dispose(disposing);
			}
		#endregion

		# region User Generated Code
		/// <summary>
		/// Creates and initializes the Word List window
		/// </summary>
		private void InitializeComponent()
			{
				this.listBoxList = new System.Windows.Forms.ListBox();
				this.buttonCancel = new System.Windows.Forms.Button();
				this.buttonSelect = new System.Windows.Forms.Button();
				this.statusBar1 = new System.Windows.Forms.StatusBar();
				this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
				this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
				this.checkBoxSingleClick = new System.Windows.Forms.CheckBox();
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
				this.listBoxList.DoubleClick += delegate
					{
						this.loadWordDetails();
					};
				this.listBoxList.SelectedIndexChanged += delegate
					{
						if (mainForm.singleClickWordSelect)
							{
								this.loadWordDetails();
							}
					};
				// 
				// buttonCancel
				// 
				this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles)AnchorStyles.Bottom | AnchorStyles.Left;
				this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.buttonCancel.Location = new System.Drawing.Point(8, 352);
				this.buttonCancel.Name = "buttonCancel";
				this.buttonCancel.TabIndex = 1;
				this.buttonCancel.Text = "Hide";
				this.buttonCancel.Click += delegate
					{
						this.Visible = false;
					};
				// 
				// buttonSelect
				// 
				this.buttonSelect.Anchor = (System.Windows.Forms.AnchorStyles)AnchorStyles.Bottom | AnchorStyles.Right;
				this.buttonSelect.Location = new System.Drawing.Point(560, 352);
				this.buttonSelect.Name = "buttonSelect";
				this.buttonSelect.TabIndex = 2;
				this.buttonSelect.Text = "Select";
				this.buttonSelect.Click += delegate
					{
						this.loadWordDetails();
						this.Visible = false;
					};
				// 
				// statusBar1
				// 
				this.statusBar1.Location = new System.Drawing.Point(0, 392);
				this.statusBar1.Name = "statusBar1";
				this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] 
				{
					this.statusBarPanel1,
					this.statusBarPanel2});
				this.statusBar1.ShowPanels = true;
				this.statusBar1.Size = new System.Drawing.Size(640, 22);
				this.statusBar1.TabIndex = 3;
				// 
				// statusBarPanel1
				// 
				this.statusBarPanel1.Width = 170;
				// 
				// statusBarPanel2
				// 
				this.statusBarPanel2.Width = 370;
				// 
				// checkBoxSingleClick
				// 
				this.checkBoxSingleClick.Anchor = (System.Windows.Forms.AnchorStyles)AnchorStyles.Bottom;
				this.checkBoxSingleClick.Location = new System.Drawing.Point(112, 344);
				this.checkBoxSingleClick.Name = "checkBoxSingleClick";
				this.checkBoxSingleClick.Size = new System.Drawing.Size(128, 24);
				this.checkBoxSingleClick.TabIndex = 5;
				this.checkBoxSingleClick.Text = "Single-click select";
				this.checkBoxSingleClick.CheckStateChanged += delegate
					{
						if (this.checkBoxSingleClick.Checked)
							{
								mainForm.singleClickWordSelect = true;
							}
						else
							{
								mainForm.singleClickWordSelect = false;
							}
					};
				// 
				// WordListSearch
				// 
				this.AcceptButton = this.buttonSelect;
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(640, 414);
				this.Controls.Add(this.checkBoxSingleClick);
				this.Controls.Add(this.statusBar1);
				this.Controls.Add(this.buttonSelect);
				this.Controls.Add(this.buttonCancel);
				this.Controls.Add(this.listBoxList);
				this.KeyPreview = true;
				this.Name = "WordListSearch";
				this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				this.Text = "Word List";
				
				this.Closing += delegate(object sender, System.ComponentModel.CancelEventArgs e)
					{
						if (!mainForm.mainFormClosed)
							{
								e.Cancel = true;
								this.Visible = false;
							}
						mainForm.wordListTop = this.Top;
						mainForm.wordListLeft = this.Left;
						mainForm.wordListHeight = this.Height;
						mainForm.wordListWidth = this.Width;
					};
				this.SizeChanged += delegate
					{
						this.listBoxList.Height = this.Height - 132;
						this.listBoxList.Width = this.Width - 24;
						this.checkBoxSingleClick.Left = 112;
					};
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
				this.ResumeLayout(false);
			}
		#endregion

		# region --- User Generated Code ---
		/// <summary>
		/// Loads the matching words of the loaded dictionaries into the List Box
		/// </summary>
		public void loadListFromArray(main parent, WordSearch xwdParent)
		{
			int j, di;
			int wordCount = 0, howMany;
			int wordSize;
			char c;
			bool resetCheck = false;
			string s = "";
			string bitString, dispString;
			byte[] byteChar = new byte[456];
			mainForm.fillingList = true;
			s = mainForm.highlightedWord;
			int cmds = s.Length;

			this.Parent = parent;
			wsParent = xwdParent;
			listBoxList.Items.Clear();
			statusBarPanel1.Text = "Loading words ...";
			//
			// See how many dictionaries (max = 9) are to be loaded.

			howMany = mainForm.numActiveDicts;
			// The status text uses the count as it stands before it is capped at 9.
			if (howMany == 1) dispString = " dictionary";
			else dispString = " dictionaries";
			this.statusBarPanel2.Text = "Reading from " + howMany.ToString() + dispString;

			if (mainForm.numActiveDicts > 9) mainForm.numActiveDicts = 9;
			di = -1;
			// di counts only checked dictionaries, so it must follow the same order used when
			// fileBuffer and fileMarker were filled in loadMainDictionaryList.
			for (int dictIndex = 0; dictIndex < mainForm.numListedDicts; dictIndex++)
				{
					if (mainForm.dictionaryPoolChecked[dictIndex] != 0)
						{
							//
							// If 9 dictionaries have been processed, end the function.
							// This should not happen.

							di++;
							if (di > 8)
								{
									// for safety
									break;
								}

							// Set wordSize to the end of the section holding words
							// of the pattern's length in the active dictionary.

							if (cmds ==  32) wordSize = mainForm.fileBuffer[di].Length;
							else wordSize = (int)mainForm.fileMarker[di, cmds+1];
							clear_byteChar(byteChar);
							j = 0;
							resetCheck = false;
							// Each dictionary's words are grouped by length. Words of the
							// pattern's length run from fileMarker[di, cmds] up to the next
							// marker, so a 5-letter pattern scans [marker 5, marker 6).
							for (long i1 = mainForm.fileMarker[di, cmds]; i1 < wordSize; i1++)
								{
									c = (char)mainForm.fileBuffer[di][i1];
									// byteChar holds 456 bytes and clear_byteChar zeroes 450.
									// Forcing a tab once j passes 449 ends the entry before either
									// limit is passed.
									if (j > 449)
										{
											// failsafe to prevent overrunning the buffer
											// when word list data file is missing or invalid
											c = '\t';
										}
									// Each entry is a left part, a tab, then the word and its
									// clue. The first tab only arms resetCheck, so byteChar
									// collects "left\tright", and the second tab closes the entry.
									if (c == '\t' && resetCheck != false)
										{
											// If we reach a tab in the word table again, add the word
											// that is currently in byteChar[ ] to the box.
											// Reset the counter to record the next word.

											// Save the word from byteChar and skip it if only words
											// with an initial capital are wanted and the first letter
											// is not a capital.

											bitString = bitCharsToString(byteChar, 0, j);
											// bitString[0] needs at least one byte before the tab.
											// The closing tab is never stored, so j counts only
											// the bytes collected before it.
											c = bitString[0];
											if (mainForm.initCapOnly)
												{
													// Only plain ASCII A to Z count as an initial
													// capital. Accented capitals are skipped when
													// initCapOnly is set.
													if (c < 'A' || c > 'Z')
														{
															resetCheck = false;
															clear_byteChar(byteChar);
															j = 0;
															continue;
														}
												}
											if (addWordToBox(bitString, s, cmds))
												{
													wordCount++;
												}
											// The limit counts words actually added across all
											// dictionaries, not entries scanned. Reaching it stops
											// the whole search at once, including the dictionaries
											// not yet read.
											if (wordCount >= mainForm.wordListLimit)
												{
													statusBarPanel1.Text = wordCount.ToString() + " match(es) found...";
													return;
												}
											resetCheck = false;
											clear_byteChar(byteChar);
											j = 0;
										}

									else
										{
											//
											// If a tab is spotted, prepare to get the word or the 'left'
											// section from the tab.
											//
											// The 'left' section is the word with strange characters in
											// front of it to keep it in the correct sorted order. If
											// this weren't necessary, we could get rid of the 'left' section
											// and just use the 'right' section (the actual word) that
											// follows the tab.

											if (c == '\t' && resetCheck == false)
												{
													resetCheck = true;
												}
											byteChar[j] = (byte)c;
											j++;
										}
								}
						}
				}
			//
			// Search is complete. Let the rest of the program know
			// and put the search count on the status bar.

			mainForm.fillingList = false;
			if (wordCount == 0)
				{
					this.statusBarPanel1.Text = "No matching words found";
					return;
				}
			statusBarPanel1.Text = wordCount.ToString() + " match(es) found";
		}

		/// <summary>
		/// Loads the matching words of the dictionary file into the List Box
		/// </summary>
		public void loadListFromFile(main parent, WordSearch xwdParent)
		{
			int j;
			int	wordCount = 0;
			long fileLength = 0, fileStart = 0;
			long resind;
			long cmds;
			long oh;
			bool resetCheck = false;
			string s = "";
			string pattern;
			string todisplay;
			byte[] byteChar = new byte[456];
			mainForm.fillingList = true;
			pattern = mainForm.highlightedWord;
			int cmds2 = pattern.Length;

			this.Parent = parent;
			wsParent = xwdParent;
			listBoxList.Items.Clear();
			dictFile = mainForm.dictionaryFileName;
			// The stream stays open between calls and is rewound instead of reopened. dStreamReady
			// is cleared whenever a failed header check closes it.
			if (dStreamReady == false)
				{
					dStream = File.Open(dictFile, FileMode.Open, FileAccess.Read);
					dStreamReady = true;
				}
			else dStream.Seek(0, SeekOrigin.Begin);
			dReader = new BinaryReader(dStream);
			// 
			// Load dictionary into memory for faster processing
			//
			cmds = (long)dStream.Length;
			oh = cmds;
			// The array holds one byte more than the file, and at most length - 1 bytes are read
			// into it.
			byte[] b = new byte[cmds + 1];
			s = "JmMAB0193827849332922213";
			try { dReader.BaseStream.Read (b, 0, (int)cmds - 1); }
			catch (IOException a1) { }
			// Bytes 0 to 23 and 24 to 37 must match fixed header strings before any marker is
			// trusted.
			todisplay = bitCharsToString(b, 0, 24);
			if (s != todisplay)
				{
					MsgText msg9 = new MsgText();
					MessageBoxButtons b1 = MessageBoxButtons.OK;
					string s1 = msg9.msg0016;
					string s2 = msg9.msg0002;
					dStream.Close();
					dStreamReady = false;
					MessageBox.Show(s1, s2, b1, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return;
				}

			s = "LexMAB50336445";
			todisplay = bitCharsToString(b, 24, 38);
			if (s != todisplay)
				{
					MsgText msg9 = new MsgText();
					MessageBoxButtons b1 = MessageBoxButtons.OK;
					string s1 = msg9.msg0016;
					string s2 = msg9.msg0002;
					dStream.Close();
					dStreamReady = false;
					MessageBox.Show(s1, s2, b1, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return;
				}

			// Markers start at offset 38 as 8-byte values, one for each length from 2 to 32.
			dStream.Seek(38, SeekOrigin.Begin);
			fileLength = cmds;
			for (long i1 =2; i1 < 33; i1++)
				{
					try { oh = (long)dReader.ReadUInt64 (); }
					catch (IOException ex) { }
					// fileStart takes the marker for the pattern length and fileLength the marker
					// after it. The loop stops there. For length 32 the file length is kept.
					if (i1 == cmds2) fileStart = oh;
					if (i1 < 32 && i1 == cmds2 + 1)
						{
							fileLength = oh;
							break;
						}
				}
			dStream.Seek(fileStart, SeekOrigin.Begin);
			clear_byteChar(byteChar);
			j = 0;
			resetCheck = false;
			for (long i1 = fileStart; i1 < fileLength; i1++)
				{
					resind = b[i1];
					if (resind == '\t' && resetCheck != false)
						{
							resetCheck = false;
							todisplay = bitCharsToString(byteChar, 0, j);
							if (addWordToBox(todisplay, pattern, cmds2)) wordCount++;
							clear_byteChar(byteChar);
							j = 0;
						}
					else
						{
							if (resind == '\t' && resetCheck == false)
								{
									resetCheck = true;
								}
							byteChar[j] = (byte)resind;
							j++;
						}
				}

			if (wordCount == 0) statusBarPanel1.Text = "No matching words found";
			else statusBarPanel1.Text = wordCount.ToString() + " match(es) found";
			mainForm.fillingList = false;
		}

		/// <summary>
		/// Skips space, apostrophe, plus, hyphen and slash, and keeps other characters from '!' to
		/// 'z'. It stops after length kept characters, so "ICE-CREAM" with length 8 gives
		/// "ICECREAM".
		/// </summary>
		public string trimSpaces(string s, int length)
			{
				int i, j;
				string workString = "";

				j = 0;
				for (i = 0; i < s.Length; i++)
					{
						if (j >length)
							{
								break;
							}
						switch (s[i])
							{
								case ' ':
								case '\'':
								case '+':
								case '-':
								case '/':
									continue;
							}
						if (Convert.ToInt32(s[i]) >= '!' && Convert.ToInt32(s[i]) <= 'z')
							{
								workString = workString + s[i];
								j++;
								if (j >= length)
									{
										break;
									}
							}
					}
				return workString;
			}
		/// <summary>
		/// Adds word to List Box
		/// </summary>
		private bool addWordToBox(string word, string pattern, int length)
		{
			int i;
			bool test = true;
			string workWord, listWord;

			workWord = listWord = word;
			workWord = trimSpaces(workWord, length);
			// Assumes trimSpaces returned at least length characters. A shorter result makes
			// Remove throw.
			workWord = workWord.Remove(length, workWord.Length - length);
			workWord = workWord.ToUpper();
			switch (mainForm.dictWordCase)
			{
			case 0:
				break;
			case 1:
				word = word.ToLower();
				break;
			case 2:
				word = word.ToUpper();
				break;
			}
			for (i = 0; i < length; i++)
			{
				// A space in the pattern is a wildcard. "C T" matches "CAT" but not "COG".
				if (pattern[i] != ' ' && workWord[i] != pattern[i])
				{
					test = false;
					break;
				}
			}
			if (test == true)
			{
				i = -1;
				i = word.IndexOf("\t");
				if (i != -1) listWord = word.Remove(i, word.Length - i);
				listWord = listWord.Trim();
				// FindString matches the start of an item without regard to case. A word is
				// skipped when an item already listed begins with its trimmed left part, so
				// duplicates across dictionaries appear once.
				i = listBoxList.FindString (listWord);
				if (i == -1)
					{
					// The full entry is stored, clue included, in the case chosen by dictWordCase.
					// Case 0 leaves it unchanged.
					listBoxList.Items.Add(word);
					return true;
					}
				else return false;
			}
			return false;
		}

		private void clear_byteChar(byte[] b)
		{
			for (int i =0; i < 450; i++)
			{
				b[i] = 0;
			}
		}

		/// <summary>
		/// Copies source[start, finish) and trims trailing NULs. Bytes left zero by clear_byteChar
		/// therefore never reach the text, and start == finish gives "".
		/// </summary>
		private string bitCharsToString (byte[] source, int start, int finish)
			{
				int i;
				int j = 0;
				string result;
				// target needs finish + 1 bytes, one more than the largest count copied, to hold
				// the closing zero.
				byte[] target = new byte[finish+1];
				bitChar b = new bitChar();

				if (source.Length < 1)
					{
						return "";
					}
				if (start == finish) 
					{
						return "";
					}
				for (i = start; i< finish; i++)
					{
						target[j] = (byte)0;
						target[j] = source[i];
						j++;
					}
				target[j] = (byte)0;
				result = b.getBitString(target, 0, j);
				result = result.TrimEnd ('\0');
				return result;
			}

		/// <summary>
		/// Retrieve entry in wordlist in response to Select button, click or double-click
		/// </summary>
		private void loadWordDetails()
			{
				int index;
				string add;
				string definition = "";
				selectedWord = (string)listBoxList.SelectedItem;
				if (selectedWord == "" || selectedWord == null) return;
				// The text after the tab is the clue. The grid word is the text before the tab,
				// without trailing spaces.
				index = selectedWord.IndexOf("\t");
				if (index < selectedWord.Length)
					{
						definition = selectedWord.Substring(index + 1, selectedWord.Length - index - 1);
					}
				else definition = "";
				add  = selectedWord.Substring(0, index);
				add = add.TrimEnd (' ');
				// highlightedWord is overwritten with the chosen word before it is entered into
				// the grid.
				mainForm.highlightedWord = add.ToUpper ();
				wsParent.enterWordIntoGrid (mainForm.highlightedWord, definition);
			}

		public void initialDictionaryLoad()
		{
			this.loadMainDictionaryList (this.Parent, wsParent);
		}

		/// <summary>
		/// Loads all active dictionaries into mainForm.fileBuffer
		/// </summary>
		public void loadMainDictionaryList(main parent, WordSearch xwdParent)
		{
			int fileNo;
			string sS = "1";
			string anotherString;
			byte[] b2;

			if (mainForm.numActiveDicts < 1)
				{
					MessageBoxButtons boxB = MessageBoxButtons.OK;
					MsgText msg1 = new MsgText ();
					string text1 = msg1.msg0037;
					string text2 = msg1.msg0002;
					MessageBox.Show(text1, text2, boxB, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return;
				}
			// button3 stays disabled while dictionaries load and is enabled again when loading
			// ends.
			xwdParent.button3.Enabled = false;
			if (dStreamReady)
				{
					dStream.Close();
					dStreamReady = false;
				}

			// See if there are more than 9 dictionaries
			// This should never happen, but it's a good idea to make sure

			if (mainForm.numActiveDicts > 9) mainForm.numActiveDicts = 9;

			// Set array index to none. Cycle through all listed dictionaries.
			// If they are active, increment array index counter and cycle
			// through all active dictionaries.
			// Open dictionary for reading, put it in mainForm.fileBuffer, then close.

			fileNo = -1;
			for (int dictIndex = 0; dictIndex < mainForm.numListedDicts; dictIndex++)
				{
					if (mainForm.dictionaryPoolChecked[dictIndex] != 0)
						{
							dictFile = mainForm.dictionaryPool[dictIndex];
							try { dStream = File.Open(dictFile, FileMode.Open, FileAccess.Read); }
							catch (IOException aaf)
								{
									xwdParent.button3.Enabled = true;
									MessageBox.Show(aaf.Message, new MsgText().msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									return;
								}
							// fileNo moves forward only after a file opens, so it stays in step
							// with di in loadListFromArray.
							++fileNo;
							if (fileNo > 8)
								{
									// For safety in case of defective dictionary
									break;
								}
							mainForm.dictFileSize = dStream.Length;
							b2 = new byte[mainForm.dictFileSize + 1];
							dReader = new BinaryReader(dStream);
							sS = "JmMAB0193827849332922213";
							try { dReader.BaseStream.Read (b2, 0, (int)mainForm.dictFileSize - 1); }
							catch (IOException a2) { }
							// The buffer is filled before the header is checked, so a file that
							// fails the check is still copied into fileBuffer.
							mainForm.fileBuffer[fileNo] = new byte[mainForm.dictFileSize + 1];
							for (int i1 = 0; i1 < mainForm.dictFileSize; i1++)
								{
									mainForm.fileBuffer[fileNo][i1] = b2[i1];
								}
							anotherString = bitCharsToString (b2, 0, 24);
							if (sS != anotherString)
								{
									MsgText msg9 = new MsgText();
									MessageBoxButtons b = MessageBoxButtons.OK;
									string s = msg9.msg0016;
									string s2 = msg9.msg0002;
									dStream.Close();
									xwdParent.button3.Enabled = true;
									MessageBox.Show(s, s2, b, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									return;
								}

							sS = "LexMAB50336445";
							anotherString = bitCharsToString (b2, 24, 38);
							if (sS != anotherString)
								{
									MsgText msg9 = new MsgText();
									MessageBoxButtons b = MessageBoxButtons.OK;
									string s = msg9.msg0016;
									string s2 = msg9.msg0002;
									dStream.Close();
									xwdParent.button3.Enabled = true;
									MessageBox.Show(s, s2, b, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
									return;
								}

							dStream.Seek(38, SeekOrigin.Begin);
							for (int i1 =2; i1 < 33; i1++)
								{
									// The rows fileMarker[fileNo, 2..32] are the section starts
									// used by loadListFromArray.
									try { mainForm.fileMarker[fileNo,i1]= (long)dReader.ReadUInt64 (); }
									catch (IOException ex) { }
								}
							dStream.Close();
						}
				}
			xwdParent.button3.Enabled = true;
		}
		#endregion
	}
}
