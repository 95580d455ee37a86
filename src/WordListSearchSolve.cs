namespace Savanna 
{
using System.Runtime.CompilerServices;
using System;
using Savanna;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
	/// <summary>
	/// Summary description for wordListSolve.
	/// </summary>
public class WordListSearchSolve : System.Windows.Forms.Form
{
	public System.IO.FileStream dStream = null;
	public System.IO.BinaryReader dReader = null;

	private System.Windows.Forms.ListBox listBoxList;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.Button buttonSelect;
	private string selectedDefinition;
	private System.Windows.Forms.StatusBar statusBar1;
	private main Parent;
	private WordSearchSolve wordSearchParent;
	private string selectedWord;
	private int wordLength;
	public int wordCount;
	private string dictionaryFileName;
	private bool dictionaryOpened = false;
	private System.Windows.Forms.CheckBox checkBoxDefs;
	private System.Windows.Forms.CheckBox checkBoxSingleClick;
	private System.Windows.Forms.StatusBarPanel statusBarPanel1;
	private System.Windows.Forms.StatusBarPanel statusBarPanel2;

	private System.ComponentModel.Container components = null;
	
	public WordListSearchSolve(main parent, WordSearchSolve xwdParent)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// Set Location etc here
		this.Visible = false;
		this.Top = mainForm.wordListTop;
		this.Left = mainForm.wordListLeft;
		this.Height = mainForm.wordListHeight;
		this.Width = mainForm.wordListWidth;
		Parent = parent;
		wordSearchParent = xwdParent;
		if (mainForm.singleClickWordSelect)
		{
			this.checkBoxSingleClick.Checked = true;
		}
		else
		{
			this.checkBoxSingleClick.Checked = false;
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if ( components != null )
				components.Dispose();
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
		listBoxList = new System.Windows.Forms.ListBox();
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
		this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(8, 352);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.TabIndex = 1;
		this.buttonCancel.Text = "Hide";
		this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		// 
		// buttonSelect
		// 
		this.buttonSelect.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
		this.checkBoxDefs.CheckStateChanged += new System.EventHandler(this.chbx_defs_StateChanged);
		// 
		// checkBoxSingleClick
		// 
		this.checkBoxSingleClick.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.checkBoxSingleClick.Location = new System.Drawing.Point(112, 344);
		this.checkBoxSingleClick.Name = "checkBoxSingleClick";
		this.checkBoxSingleClick.Size = new System.Drawing.Size(128, 24);
		this.checkBoxSingleClick.TabIndex = 5;
		this.checkBoxSingleClick.Text = "Single-click select";
		this.checkBoxSingleClick.CheckStateChanged += new System.EventHandler(this.chbx_singleclick_StateChanged);
		// 
		// statusBarPanel1
		// 
		this.statusBarPanel1.Width = 170;
		// 
		// statusBarPanel2
		// 
		this.statusBarPanel2.Width = 370;
		// 
		// word_list_solve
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
	#endregion
	public void loadListFromArray(main parent, WordSearchSolve xwdParent)
	{
		int j;
		int u = 0;
		int matchCount = 0;
		long pos;
		char ch;
		bool tabFound = false;// used for identifying tabs
		string temp, temp2, temp3;
		byte[] lineBuffer = new byte[456];

		// With no active dictionary there is nothing to search, so the user is told and the list
		// is left as it was.
		if (mainForm.numActiveDicts < 1)
		{
			MessageBoxButtons buttons = new MessageBoxButtons();
			MsgText msgText = new MsgText();
			string caption;
			string message;
			message = msgText.msg0037;
			caption = msgText.msg0002;
			MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			return;
		}
		// fillingList is set while the list box is being filled.
		mainForm.fillingList = true;
		string highlight = mainForm.highlightedWord;
		int hlength = highlight.Length;
		Parent = parent;
		wordSearchParent = xwdParent;
		listBoxList.Items.Clear();
		statusBarPanel1.Text = "Loading words ...";

		u = mainForm.numActiveDicts;
		if(u == 1)
		{
			temp = " dictionary";
		}
		else
		{
			temp = " dictionaries";
		}
		statusBarPanel2.Text = "Reading from " + u.ToString() + temp;
		// Nine is the most dictionaries that can be read, matching the activeIndex > 8 cut-off
		// below.
		if(mainForm.numActiveDicts > 9)
		{
			mainForm.numActiveDicts = 9;
		}

		int dictIndex=0, activeIndex=-1;
		for(dictIndex=0; dictIndex<mainForm.numListedDicts; dictIndex++)
		{
			// Only checked dictionaries count. activeIndex numbers them 0 to 8 in pool order, so
			// the tenth checked one and later are never read.
			if(mainForm.dictionaryPoolChecked[dictIndex] != 0)
			{
				// map the display and pool to 1-9
				activeIndex++;
				if(activeIndex > 8)
				{
					break;
				}
				// A word length of 32 has no marker for length 33 after it, so its words run to
				// the end of the dictionary buffer.
				if(hlength == 32) 
				{
					u = mainForm.fileBuffer[activeIndex].Length;
				}
				else
				{
					// fileMarker[d, n] is where words of length n start, so the start of length
					// n+1 is where they end. For example, with hlength 5 the scan covers
					// fileMarker[d,5] up to fileMarker[d,6].
					u = (int)mainForm.fileMarker[activeIndex,hlength+1];
				}
				clearBuffer(lineBuffer); // clear the 450 byte buffer

				// search forward through the fileBuffer
				// fill word buffer and send it to the textbox
				// as long as "u" marker for the next hlength;
				j=0;
				tabFound = false;
				for(pos= mainForm.fileMarker[activeIndex,hlength]; pos<u; pos++)
				{	
					ch = (char)mainForm.fileBuffer[activeIndex][(uint)pos];
					// A line longer than 450 bytes is treated as if a tab ended it, so lineBuffer
					// (cleared only up to 450) is never overrun.
					if(j > 449)
					{
						ch = '\t';
					}
					// An entry is the word, a tab, then the definition, and the next tab ends it.
					// The first tab stays in the buffer so that addWordToBox and selectWord can
					// split the word from the definition.
					if (ch == '\t' && tabFound != false) 
					// add the word to the buffer (first <TAB> found) on this pass
					{
						temp = convertByteToString(lineBuffer,0,j); //string of entire line
						if(addWordToBox(temp,highlight,hlength))
						{
							matchCount++;
						}
						// Stops at wordListLimit matches, even in the middle of a dictionary. The
						// status text then ends in "..." to show the list was cut short.
						if(matchCount >= mainForm.wordListLimit)
						{
							statusBarPanel1.Text = matchCount.ToString() + " match(es) found...";
							return;
						}
						tabFound = false;
						clearBuffer(lineBuffer);
						j = 0;
					} // this is the end of add word to buffer
					else
					{
						if (ch == '\t' && tabFound == false) 
						{
							tabFound = true;
						}
						lineBuffer[j] = (byte)ch;
						j++;
					}
				} // end of processing dictionary[dictIndex]
			}
		}

		mainForm.fillingList = false;
		temp = matchCount.ToString("000,000,000");
		temp2 = temp.TrimStart('0');
		temp3 = temp2.TrimStart(',');
		temp2 = temp3.TrimStart('0');
		temp3 = temp2.TrimStart(',');
		temp2 = temp3.TrimStart('0');
		if(matchCount == 0)
		{
			statusBarPanel1.Text = "No matching words found";
		}
		else
		{
			statusBarPanel1.Text = matchCount.ToString() + " match(es) found";
		}

	}//end of loadListFromArray
	public void loadListFromFile(main parent, WordSearchSolve xwdParent)
	{
		int j;
		long dbOffset = 0;
		long dbOffsetEnd = 0;
		long pos = 0;
		int matchCount = 0;
		long dbLength;
		char ch;
		bool tabFound = false;// used for identifying tabs
		string temp;
		string dIndex = "1";
		string dIndex2;

		byte[] lineBuffer = new byte[456];

		mainForm.fillingList = true;
		string highlight = mainForm.highlightedWord;
		int hlength = highlight.Length;
		Parent = parent;
		wordSearchParent = xwdParent;
		listBoxList.Items.Clear();

		dictionaryFileName = mainForm.dictionaryFileName;

		// open the dictionary file for read
		if(dictionaryOpened == false || dStream.Name != Path.GetFullPath(dictionaryFileName)) // prevent multiple opens
		{
			if(dictionaryOpened)
			{
				dStream.Close();
			}
			// The stream stays open between calls, so later calls for the same file only rewind
			// it instead of opening the file again.
			dStream = new FileStream(dictionaryFileName,FileMode.Open, FileAccess.Read);
			dictionaryOpened = true;
		}
		else  // we have already opened it so just rewind
		{
			dStream.Seek(0, SeekOrigin.Begin);
		}
		dReader = new BinaryReader(dStream);

		// List the highlighted word
		// refresh the database and offsets
		dbLength = dStream.Length;
		// db is one byte larger than the file, and the read below takes dbLength-1 bytes.
		byte [] db = new byte[dbLength + 1];

		// load the first 32 bytes as a check of the filetype identifier
		dIndex="JmMAB0193827849332922213";
		try 
		{
			dReader.BaseStream.Read(db,0,(int)dbLength-1);
		} 
		catch (System.IO.IOException) 
		{};
		dIndex2=convertByteToString(db,0,24);
		// The file must begin with two fixed identifier strings, in bytes 0-24 and 24-38.
		// Otherwise the user is shown a message and the file is closed.
		if(dIndex!=dIndex2)
		{
			MsgText msgText = new MsgText();
			MessageBoxButtons buttons = new MessageBoxButtons();
			string message;
			string caption;
			message = msgText.msg0016; 
			caption = msgText.msg0002;
			dStream.Close();
			dictionaryOpened = false;
			MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			return;
		}
		dIndex="LexMAB50336445";
		dIndex2=convertByteToString(db,24,38);
		if(dIndex!=dIndex2)
		{
			MsgText msgText = new MsgText();
			MessageBoxButtons buttons = new MessageBoxButtons();
			string message;
			string caption;
			message = msgText.msg0016; 
			caption = msgText.msg0002;
			dStream.Close();
			dictionaryOpened = false;
			MessageBox.Show(message, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			return;
		}
		// The offset table starts right after the 38-byte header, as eight-byte unsigned values.
		dStream.Seek(38,SeekOrigin.Begin);
		// We need to load these words into the display box
		// Find the start and end offsets for words of this length.
		// The offset table follows the dictionary information
		dbOffsetEnd = dbLength; // no end of entry = end of file
		pos=2; // we don't need total entries right now
		long entryOffset = dbLength;
		// Table entries are numbered from 2 to 32 by word length. The entry equal to hlength gives
		// the start, and the entry for hlength+1 gives the end. With hlength 32 the end stays at
		// the file length.
		for(; pos < 33; pos++)  // remember offset index is 1 based!!!
		{
			try 
			{
				entryOffset = (long)dReader.ReadUInt64();
			} 
			catch (System.IO.IOException) 
			{};
			if(pos == hlength)
			{
				dbOffset = entryOffset;
			}
			if((pos < 32) && (pos == hlength+1))
			{
				dbOffsetEnd = entryOffset;
				break;
			}
		}
		dStream.Seek(dbOffset,SeekOrigin.Begin);
		clearBuffer(lineBuffer);
		j=0;
		tabFound = false;
		// Words are read from the in-memory copy db, not from the stream, so the Seek above only
		// affects the reader.
		for(pos=dbOffset; pos<dbOffsetEnd; pos++)
		{
			ch = (char)db[pos];
			if(j > 449)
			{
				ch = '\t';
			}
			if(ch == '\t' && tabFound != false) 
			// add the word to the buffer (first <TAB> found) on this pass
			{
				tabFound=false;
				temp = convertByteToString(lineBuffer,0,j); //string of entire line
				if(addWordToBox(temp,highlight,hlength))
				{
					matchCount++;
				}
				clearBuffer(lineBuffer);
				j = 0;	
			} // this is the end of add word to buffer
			else
			{
				if (ch == '\t' && tabFound == false) 
				{
					tabFound = true;
				}
				lineBuffer[j] = (byte)ch;
				j++;
			}
		} // end of for()

		// update the status bar
		temp = matchCount.ToString("000,000,000");
		dIndex = temp.TrimStart('0');
		dIndex2 = dIndex.TrimStart(',');
		dIndex=dIndex2.TrimStart('0');
		dIndex2 = dIndex.TrimStart(',');
		dIndex=dIndex2.TrimStart('0');
		if(matchCount == 0)
		{
			statusBar1.Text = "No matching words found";
		}
		else
		{
			statusBar1.Text = matchCount.ToString() + " match(es) found";
		}
	   mainForm.fillingList = false;
	}//end of loadListFromFile
	/// <summary>
	/// Drops spaces, apostrophes, '+', '-' and '/', keeps only characters 33 to 122, and stops once
	/// length characters are kept. This reduces "ice-cream" to "icecream" before it is matched
	/// against the grid pattern.
	/// </summary>
	public string trimSpaces(string s, int length)
	{
		int i;
		string temp = "";

		int j = 0;
		for(i=0;i<s.Length;i++)
		{
			// don't exceed the limit
			if (j > length) 
			{
				break;
			}
			switch(s[i])
			{
				case ' ':
				case '\'':
				case '+':
				case '-':
				case '/':
					continue;
			}
			if (Convert.ToInt32(s[i]) >= 33 && Convert.ToInt32(s[i]) <= 122)
			{
				temp = temp + s[i];
				j++;
				
				//if we have enough, just return
				if (j >= length) 
				{
					break;
				}
			}

		}
		return temp;
	} // end of trimSpaces()
	private bool addWordToBox(string word, string mask, int length)
	{
		int i;
		bool bmatch=true;
		string sub;
		string word2;
		string localWord2;
			
		// word test
		word2 = word;
		sub = word2;
		sub = trimSpaces(sub,length);
		// Only the first length letters of the cleaned entry are compared with the mask. The
		// definition after the tab is never reached once enough letters are taken.
		sub = sub.Remove(length,(sub.Length-length)); // length
		sub = sub.ToUpper();

		for(i=0; i<length; i++)
		{
			// A space in the mask matches any letter. Any other character must equal the
			// upper-cased letter.
			if(((mask[i])!= ' ') && (sub[i]!=mask[i]))
			{
				bmatch = false;
				break;
			}
		}
		if(bmatch == false)
		{
			return false;
		}
			// dictWordCase 1 shows the entry in lower case and 2 in upper case. Any other value
			// leaves the entry as stored.
			if(mainForm.dictWordCase == 1)
			{
				word=word.ToLower();
			}
			else if(mainForm.dictWordCase == 2)
			{
				word=word.ToUpper();
			}

			i = -1;
			// find any <TAB>
			i = word.IndexOf("\t");
			if(i != -1)
			{
				word2 = word.Remove(i,(word.Length - i));
			}

			localWord2 = word2.Trim(); // be sure there are no leading or trailing spaces
			// FindString matches a case-insensitive prefix, so an entry whose word was already
			// listed from an earlier dictionary is not added again and does not count toward the
			// matches.
			i = listBoxList.FindString(localWord2,-1);
			if(i == -1)
			{
				listBoxList.Items.Add(word);
				return true;
			}
			else
			{
				return false;
			}
	} // end of addWordToBox()
	private void stripPartOfWordToEnd(string s, int length, int dictionary, int wordCount)
	{
		int i;
		string temp = "";
		temp = s.Remove(length,s.Length - length);   // we need to modify s
		i = s.IndexOf("\t",length,s.Length - length);
		temp = s.Substring(i + 1, s.Length - i - 1);

	} // end of stripPartOfWordToEnd
	private void clearBuffer(byte[] buffer)
	{
		for(int i=0;i<450;i++)
		{
			buffer[i] = 0;
		}
	}
	/// <summary>
	/// end is exclusive and start == end gives an empty string. The result is passed through
	/// bitChar and has trailing NULs removed.
	/// </summary>
	private string convertByteToString(byte[] s, int start, int end)
	{
		int i, j;
		j = 0;
		string result;

		byte[] temp = new byte[end+1];
		bitChar dLex = new bitChar();

		if(s.Length < 1)
		{
			return "";
		}

		if (start == end) 
		{
			return ""; // nothing to convert
		}
		for (i=start;i<end;i++) 
		{
			temp[j] = 0;
			temp[j] = s[i];
			j++;
		}
		temp[j] = 0; // terminate the string
		result = dLex.getBitString(temp,0,j);
		return result.TrimEnd('\0'); // this should not happen except for bad dict files
	} //end of convertByteToString(byte[], int, int)
	/// <summary>
	/// While the main form is open, closing only hides this window so it can be reused. Its
	/// position and size are saved either way for the next time it is shown.
	/// </summary>
	private void wordListSolve_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(mainForm.mainFormClosed == false)
		{
			e.Cancel = true;
			this.Visible = false;
		}
		mainForm.wordListTop = this.Top;
		mainForm.wordListLeft = this.Left;
		mainForm.wordListHeight = this.Height;
		mainForm.wordListWidth = this.Width;
	}
	private void buttonCancel_Click(object sender, System.EventArgs e)
	{
		this.Visible = false;
	}
	private void wordListSolve_SizeChanged(object sender, System.EventArgs e)
	{
		// The list grows and shrinks with the window. The 132 and 24 pixels leave room for the
		// buttons, check boxes and status bar.
		this.listBoxList.Height = this.Height - 132;
		this.listBoxList.Width = this.Width - 24;

		this.checkBoxDefs.Left = 112;
		this.checkBoxSingleClick.Left = 112;
	}



		private void chbx_defs_StateChanged(object sender, System.EventArgs e)
		{
			if(checkBoxDefs.Checked)
			{
				mainForm.insertDefinitionsAsClues = true;
			}
			else
			{
				mainForm.insertDefinitionsAsClues = false;
			}
		}

	private void chbx_singleclick_StateChanged(object sender, System.EventArgs e)
	{
		if(checkBoxSingleClick.Checked)
		{
			mainForm.singleClickWordSelect = true;
		}
		else
		{
			mainForm.singleClickWordSelect = false;
		}

	}
	private void selectWord()
	{
		int f;
		string dIndex = "";
		// An empty or null selection, as when the list is cleared, leaves the highlighted word
		// unchanged.
		selectedWord = (string)listBoxList.SelectedItem;
		if(selectedWord == "" || selectedWord == null)
		{
			return;
		}
		f = selectedWord.IndexOf("\t");
		if(f < selectedWord.Length)
		{
			// The definition is the text after the first tab.
			selectedDefinition = selectedWord.Substring(f+1, selectedWord.Length - f - 1);
		}
		// The word is the text before the tab, and trailing spaces are then trimmed. The
		// highlighted word is always stored in upper case to match the mask comparison.
		dIndex = selectedWord.Substring(0,f); // there may be a trailing space
		dIndex = dIndex.TrimEnd(' ');
		f = dIndex.Length;
		mainForm.highlightedWord = dIndex.ToUpper();
	}
	private void listBoxList_DoubleClick(object sender, System.EventArgs e)
	{
		selectWord();
	}
	/// <summary>
	/// With single-click select on, each change of selection replaces the highlighted word.
	/// </summary>
	private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if(mainForm.singleClickWordSelect)
		{
			selectWord();
		}
	}
	private void buttonSelect_Click(object sender, System.EventArgs e)
	{
		// The Select button always takes the current word and then hides the window.
		selectWord();
		this.Visible = false;
	}
	
}

}
