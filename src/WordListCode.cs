/*
 * Lists dictionary words that fit the pattern in mainForm.highlightedWord, where a space stands
 * for any letter, and hands the chosen word and its clue to the WordCode parent for entry into the
 * grid. loadMainDictionaryList reads up to nine checked dictionary files into mainForm.fileBuffer,
 * and their per-length offset tables into mainForm.fileMarker. loadListFromArray then scans those
 * buffers, while loadListFromFile reads the single file named by mainForm.dictionaryFileName
 * directly. Both scanners split tab-separated word/definition records and pass each one to
 * addWordToBox, which checks the pattern and the letter codes already in the grid and skips
 * duplicates. Closing only hides the form while the main form lives, and saves its geometry to
 * mainForm, which the constructor reads back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Savanna;

namespace Savanna
{
	public class WordListCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxList;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSelect;
		/// <summary>
		/// Full text of the last list item chosen, still holding the tab and the definition after
		/// the word.
		/// </summary>
		private string selectedWord;
		private System.Windows.Forms.StatusBar statusBar1;
		private main Parent;
		private WordCode xwdParent;
		private int wordLength;
		/// <summary>
		/// Grid cell where the slot starts; addWordToBox steps from it across or down, one cell per
		/// letter.
		/// </summary>
		private int fromCol;
		private int fromRow;
		public int wordCount;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string dName;
		public System.IO.FileStream dStream = null;
		public System.IO.BinaryReader dReader =null;
		/// <summary>
		/// True while dStream holds dName open, so loadListFromFile can rewind the handle instead
		/// of reopening it.
		/// </summary>
		private bool fileOpen=false;
		private System.Windows.Forms.CheckBox checkBoxDefs;
		private System.Windows.Forms.CheckBox checkBoxSingleClick;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;

		public WordListCode(main parent, WordCode xwdParent, int FromCol, int FromRow)
		{
			InitializeComponent();
			Visible=false;
			// Geometry comes from the values WordListCode_Closing saved, so the window reopens
			// where it was left.
			Top   = mainForm.wordListTop;
		    Left  = mainForm.wordListLeft;
			Height= mainForm.wordListHeight;
			Width = mainForm.wordListWidth;

			Parent			= parent;
			this.xwdParent	= xwdParent	;
			fromCol			= FromCol	;
			fromRow			= FromRow	;

			// Setting Checked raises CheckStateChanged, which writes the same value back to
			// mainForm.singleClickWordSelect.
			if (mainForm.singleClickWordSelect==true)
			{
				this.checkBoxSingleClick.Checked=true;
			}
			else
			{
				this.checkBoxSingleClick.Checked=false;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WordListCode));
			this.listBoxList = new System.Windows.Forms.ListBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.checkBoxDefs = new System.Windows.Forms.CheckBox();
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
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 170;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 370;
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
			this.checkBoxSingleClick.CheckStateChanged += new System.EventHandler(this.checkBoxSingleClick_CheckChanged);
			// 
			// WordListCode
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
			this.Name = "WordListCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Word List Code View";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WordListCode_Closing);
			this.SizeChanged += new System.EventHandler(this.WordListCode_ChangeSize);
			this.VisibleChanged += new System.EventHandler(this.WordListCode_VisibleChanged);
			this.Activated += new System.EventHandler(this.WordListCode_GetFocus);
			this.Enter += new System.EventHandler(this.WordListCode_GetFocus);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

			
		}
		#endregion

		/// <summary>
		/// Fills the list from the buffers loaded by loadMainDictionaryList, taking only the slice
		/// of each buffer that holds words of the pattern's length. Stops early once
		/// mainForm.wordListLimit words have been added.
		/// </summary>
		public void loadListFromArray(main parent, WordCode xwdParent, int FromCol, int FromRow)
		{
			int marker;
			int buflen=0;
			int k,endMarker;
			long j;
			int wordLength;
			int numwords=0;
			char xtmp;
			bool capture=false;
			string trimmedWord="",displayWord=""; 
			byte[] wtmp=new Byte[456];
			string header;
			string header2;


			fromCol = FromCol;
			fromRow = FromRow;

			mainForm.fillingList=true;
			header = mainForm.highlightedWord;
			wordLength = header.Length;
			Parent				= parent;
			this.xwdParent		= xwdParent;
			listBoxList.Items.Clear();

			statusBarPanel1.Text="Loading words ...";
			buflen=0;
			for(k=0;k<50;k++)
			{
				if (mainForm.dictionaryPoolChecked[k] !=0 && mainForm.dictionaryPool[k] != "")
					{
						buflen=buflen+1;
					}
			}
			// The label is capped at 9 because only buffers 0 to 8 are scanned below; with 12
			// qualifying dictionaries it reads "Reading from 9 dictionaries".
			if (buflen>9) buflen=9;
			if (buflen==1)
				{
					header2=" dictionary";
				}
				else
				{
					header2=" dictionaries";
				}
			statusBarPanel2.Text="Reading from "+buflen.ToString()+header2;
			

			// Starts at -1 so the first qualifying dictionary maps to buffer 0; the index counts
			// only checked entries with a non-empty name.
			buflen=-1;
			for (k = 0; k < 50; k++)
			{
				if (mainForm.dictionaryPoolChecked[k] != 0 && mainForm.dictionaryPool[k] != "")
				{
					buflen++;
					if (buflen>8) {break;}  // buffers in use exceeds maximum in buffer space so quit now
					// For a 5-letter pattern the scan runs from fileMarker[b,5] up to
					// fileMarker[b,6]; 32 has no following table entry, so it runs to the end of
					// the buffer.
					if (wordLength==32)
					{
						endMarker = mainForm.fileBuffer[buflen].Length;
					}
					else
					{
						endMarker = (int) mainForm.fileMarker[buflen,wordLength+1];
					}
					zeroOutArray(wtmp);
					marker=0;
					capture = false;
					// Records are laid out as word, tab, definition, tab. The first tab switches
					// capture on and is kept, so wtmp ends up holding "word\tdefinition"; the
					// second tab closes the record and is not stored.
					for (j = mainForm.fileMarker[buflen,wordLength];j<endMarker;j++)
					{
						xtmp=(char) mainForm.fileBuffer[buflen][j];
						// Forcing a tab past 450 bytes ends an overlong record, so wtmp is never
						// written beyond the 450 bytes that zeroOutArray clears.
						if ( marker > 449) {xtmp = (char) 9;}
						if (xtmp== 9 & capture ==true) 
						{
							
							trimmedWord=getByteSequence(wtmp,0,marker);
							displayWord=trimmedWord.ToUpper();

							// Quick filter on the first letter: when the pattern is longer than
							// one character and its first letter is known, a record starting with
							// another letter is dropped before the fuller check. Upper-casing lets
							// lower-case dictionary words compare.
							if(header.Length>1 && header[0]!=32 && header[0]!=displayWord[0])
							{
								capture = false;
								zeroOutArray(wtmp);
								marker=0;
							}
							else
							{
								if (addWordToBox(trimmedWord,header,wordLength)) {numwords++;}
							
								// The count covers only words actually added, so skipped
								// duplicates do not use up the limit.
								if (numwords >= mainForm.wordListLimit)
								{
									statusBarPanel1.Text=numwords.ToString()+" match(es) found...";
									mainForm.fillingList=false;
									return;
								}
								capture = false;
								zeroOutArray(wtmp);
								marker=0;
							}

						}
						else
						{
							if(xtmp==9 & !capture) {capture = true;}
							wtmp[marker] = (byte) xtmp;
							marker++;
						}
					}
					
				}
				
			}
			mainForm.fillingList=false;
			header=numwords.ToString("000,000,000").TrimStart(new char[]{'0'}).TrimStart(new char[]{','}).TrimStart(new char[]{'0'}).TrimStart(new char[]{','}).TrimStart(new char[]{'0'});
			if (numwords == 0)
			{
				statusBarPanel1.Text="No matching words found";
			}
			else
			{
				statusBarPanel1.Text=numwords.ToString()+" match(es) found";
			}
		}

		/// <summary>
		/// Loads the list straight from one dictionary file instead of the preloaded buffers. It
		/// has neither the first-letter filter nor the wordListLimit cut-off.
		/// </summary>
		public void loadListFromFile(main parent, WordCode xwdParent)
		{
			int marker;
			long j;
			long tmpaddr=0;
			long eofaddr=0;
			long i;
			int numwords=0;
			int wordLength;
			char xtmp;
			bool capture=false;
			string trimmedWord=""; 
			string filesig="1";
			string temp;
			string header;

			byte[] wtmp=new Byte[456];

			mainForm.fillingList=true;
			header = mainForm.highlightedWord;
			wordLength = header.Length;
			Parent				= parent;
			this.xwdParent		= xwdParent;
			listBoxList.Items.Clear();


			// A different file name means the held stream belongs to another dictionary, so it is
			// closed first.
			if(fileOpen && dName!=mainForm.dictionaryFileName)
			{
				dStream.Close();
				fileOpen=false;
			}
			dName=mainForm.dictionaryFileName;
			// The stream stays open between calls for the same file and is only rewound. Opening it
			// again would fail on the handle that is still held.
			if(!fileOpen)
			{
				dStream= System.IO.File.Open(dName,System.IO.FileMode.Open, System.IO.FileAccess.Read);
				fileOpen=true;
			}
			else
			{
				dStream.Seek(0,System.IO.SeekOrigin.Begin);
			}
			dReader = new System.IO.BinaryReader(dStream);
			j=dStream.Length;
			i=j;

			// The whole file is read into memory; the record scan below works on buf, and the
			// stream is used only for the offset table.
			byte[] buf=new Byte[j+1];
			filesig ="JmMAB0193827849332922213";
			try{dReader.BaseStream.Read(buf,0,(int) j - 1);}catch (System.IO.IOException){}

			temp=getByteSequence(buf,0,24);

			// A wrong signature closes the stream and clears fileOpen, so the next call opens the
			// file again.
			if(filesig!=temp)
			{
				MsgText lx=new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				string message=lx.msg0016;
				string ctitle=lx.msg0002;

				dStream.Close();
				fileOpen=false;
				mainForm.fillingList=false;
				MessageBox.Show(message,ctitle,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// Second signature check, over bytes 24 to 37.
			filesig="LexMAB50336445";
			temp=getByteSequence(buf,24,38);

			if(filesig!=temp)
			{
				MsgText lx=new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				string message=lx.msg0016;
				string ctitle=lx.msg0002;

				dStream.Close();
				fileOpen=false;
				mainForm.fillingList=false;
				MessageBox.Show(message,ctitle,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			// The offset table starts at byte 38 and holds one ulong per word length from 2 to 32,
			// read in order. For wordLength 5, tmpaddr takes the value read at j=5 and eofaddr the
			// one at j=6, where the loop stops. For lengths 31 and 32, eofaddr stays at the file
			// length.
			dStream.Seek(38,System.IO.SeekOrigin.Begin);
			eofaddr=(long) i; 
			// first get how many blocks we need
			for(j=2;j<0x21;j=j+1)
			{
				try{i=(long) dReader.ReadUInt64();}catch (System.IO.IOException){}
				if (j==wordLength) {tmpaddr=i;}
				if ((j<0x20)&(j==wordLength+1))
				{
					eofaddr=i;
					break;
				}
			}
			dStream.Seek(tmpaddr,System.IO.SeekOrigin.Begin);
			zeroOutArray(wtmp);
			marker=0;
			capture=false;
			for (j=tmpaddr;j<eofaddr;j++)
			{
				xtmp=(char) buf[j];
				if ( marker > 449) {xtmp = (char) 9;}
				if (xtmp==9 & capture ==true) 
				{
					capture = false;
					trimmedWord=getByteSequence(wtmp,0,marker);
					
					if (addWordToBox(trimmedWord,header,wordLength)) {numwords++;}
					zeroOutArray(wtmp);
					marker=0;
				}
				else
				{
					if(xtmp==9 & !capture) {capture = true;}
					wtmp[marker] = (byte) xtmp;
					marker++;
				}
			}
			header=numwords.ToString("000,000,000").TrimStart(new char[]{'0'}).TrimStart(new char[]{','}).TrimStart(new char[]{'0'}).TrimStart(new char[]{','}).TrimStart(new char[]{'0'});
			if (numwords == 0)
			{
				statusBarPanel1.Text="No matching words found";
			}
			else
			{
				statusBarPanel1.Text=numwords.ToString()+" match(es) found";
			}
			
			mainForm.fillingList=false;
		}
		/// <summary>
		/// Keeps at most length characters from the range 33 to 122 and drops spaces, apostrophes,
		/// plus signs, hyphens, slashes, tabs and everything outside that range. For example,
		/// "o'clock" with length 6 gives "oclock".
		/// </summary>
		public string trimSpaces(string s, int length) // removes characters not meaningful in dictionaries
		{
			int y;
			int z;
			string cleanedWord="";
			z=0;
			for (y = 0; y < s.Length; y++)
			{
				if (z > length) {break;}
				if 
					(
					s[y]== 32 | s[y] == 39 | s[y] == 43 | s[y] == 45 | s[y] == 47 |
					Convert.ToInt32(s[y])<33 | Convert.ToInt32(s[y])>122
					)
				{
					
				}
				else
				{
					if (Convert.ToInt32(s[y])>=33 & Convert.ToInt32(s[y])<=122)
					{
						cleanedWord=cleanedWord+s[y];
						z++;
						if (z>=length){break;}
					}
				}
			}
			return cleanedWord;
		}

		/// <summary>
		/// Returns true only when the word fits the pattern and the grid and was not already
		/// listed.
		/// </summary>
		private bool addWordToBox(string word, string header, int length)
		{
			int xx,yy;
			bool fit=true;
			string trimmedWord,displayWord;
			string displayWord2;

			trimmedWord=displayWord=word;
			// Cutting to the slot length keeps the definition text out of the letter comparison.
			trimmedWord=trimSpaces(trimmedWord,length);
			trimmedWord=trimmedWord.Remove(length,trimmedWord.Length-length);
			trimmedWord=trimmedWord.ToUpper();
			for(yy=0;yy<length;yy++)
			{
				if(!fit) {break;}
				for(xx=0;xx<2;xx++)
				{
					if (!fit) {break;}
					for(int zz=0;zz<13;zz++)
					{
						if (!fit) {break;}
						// letterCode is a 13 by 2 table of Letter/Code pairs. When the pattern
						// letter matches an entry, the grid cell at that position must be empty
						// (Code " ") or already hold that entry's Code.
						if (header[yy]==mainForm.letterCode[zz,xx].Letter[0] & header[yy]!=32)
						{
							// currentEntryType true walks across (column plus yy); false walks
							// down (row plus yy). Both read puzzle currentPuzzleNum.
							if(mainForm.currentEntryType)
							{
								if (mainForm.theGrid[fromCol+yy,fromRow,mainForm.currentPuzzleNum].Code!=" " &
									mainForm.theGrid[fromCol+yy,fromRow,mainForm.currentPuzzleNum].Code!=mainForm.letterCode[zz,xx].Code)
								{
									fit=false;
									break;
								}
							}
							else
							{
								if (mainForm.theGrid[fromCol,fromRow+yy,mainForm.currentPuzzleNum].Code!=" " &
									mainForm.theGrid[fromCol,fromRow+yy,mainForm.currentPuzzleNum].Code!=mainForm.letterCode[zz,xx].Code)
								{
									fit=false;
									break;
								}
							}
						}
					}
				}
				// Spaces in the pattern are wildcards. With pattern "C T", "CAT" and "COT" fit,
				// while "CAB" fails at the third position.
				if(header[yy]!=32 & trimmedWord[yy]!=header[yy])
				{
					fit=false;
					break;
				}
			}
			if(!fit) {return false;}
			// Case is changed only in the stored text, after all matching is done.
			if(mainForm.dictWordCase==1)
			{
				word=word.ToLower();
			}
			else if(mainForm.dictWordCase==2)
			{
				word=word.ToUpper();
			}
			xx=-1;
			
			// FindString matches a list item by prefix and ignores case, so the first dictionary
			// entry whose word text is already listed wins, and later ones are dropped.
			xx=word.IndexOf("\t");
			if(xx!=-1)
			{
				displayWord=word.Remove(xx,word.Length-xx);
			}
			displayWord2=displayWord.Trim();
			xx=listBoxList.FindString(displayWord2,-1);
			if (xx==-1)
			{
				listBoxList.Items.Add(word);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Clears only the first 450 bytes; callers pass 456-byte arrays.
		/// </summary>
		private void zeroOutArray(byte[] array) 
		{
			for(int xx=0;xx<450;xx++)
			{
				array[xx] = 0;
			}
			return;
		}
		/// <summary>
		/// Copies array[s] up to but not including array[e] into a zero-terminated buffer, converts
		/// it with bitChar.getBitString and strips trailing NUL characters. (buf, 0, 24) yields 24
		/// bytes. An empty array or s equal to e gives "".
		/// </summary>
		private string getByteSequence(byte[] array, int s, int e) // get byte sequence from array
		{
			int x;
			int z=0;
			string temp;
			byte[] bitarray=new Byte[e+1];
			bitChar tb = new bitChar();
			if (array.Length < 1) {return "";}
			if (s==e) {return "";}
			for (x=s;x<e;x++)
			{
				bitarray[z] = 0;
				bitarray[z] = array[x];
				z++;
			}
			bitarray[z] = 0;
			temp=tb.getBitString(bitarray, 0, z);
			temp=temp.TrimEnd(new char[]{(char) 0});
			return temp;
		}
		/// <summary>
		/// In single-click mode every change of selection enters the word at once.
		/// </summary>
		private void listBoxList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(mainForm.singleClickWordSelect)
			{
				doSelect();
			}
		}

		private void listBoxList_DoubleClick(object sender, System.EventArgs e)
		{
			doSelect();
		}

		private void doSelect()
		{
			int xx;
			string myWord,myHint;
			myWord="";
			myHint="";
			selectedWord=(string) listBoxList.SelectedItem;
			if (selectedWord == null | selectedWord == "") {return;}
			// The text after the first tab is the definition, which is passed on as the clue.
			xx=selectedWord.IndexOf("\t");
			if (xx<selectedWord.Length)
			{
				myHint=selectedWord.Substring(xx+1,selectedWord.Length-xx-1);
			}
			else
			{
				myHint="";
			}
			// Keeps the text before the tab, then drops trailing spaces, so only the word goes
			// into the grid.
			myWord=selectedWord.Substring(0,xx);
			myWord = myWord.TrimEnd(new char[]{(char)32});
			wordLength=myWord.Length;
			// Stored upper-cased in mainForm.highlightedWord, which the next load call reads as
			// its pattern.
			mainForm.highlightedWord=myWord.ToUpper();
			// An empty trim array makes TrimEnd remove trailing white space.
			myHint=myHint.TrimEnd(new char[]{});
			// The WordCode form that opened the list enters the word and clue into the grid.
			xwdParent.enterWordIntoGrid(mainForm.highlightedWord,myHint);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Visible=false;
		}

		/// <summary>
		/// Enters the current selection, then hides the form.
		/// </summary>
		private void buttonSelect_Click(object sender, System.EventArgs e)
		{
			doSelect();
			Visible=false;
		}

		private void WordListCode_ChangeSize(object sender, System.EventArgs e)
		{
			// Keeps fixed margins for the buttons and the status bar; a form height of 448 gives a
			// 316-pixel list.
			listBoxList.Height=Height-132;
			listBoxList.Width=Width-24;
			checkBoxDefs.Left=112;
			checkBoxSingleClick.Left=112;
		}

		private void checkBoxDefs_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Copies the box state into the shared mainForm.insertDefinitionsAsClues flag.
			if (checkBoxDefs.Checked==true)
			{
				mainForm.insertDefinitionsAsClues=true;
			}
			else
			{
				mainForm.insertDefinitionsAsClues=false;
			}
		}

		private void checkBoxSingleClick_CheckChanged(object sender, System.EventArgs e)
		{
			// Copies the box state into the shared mainForm.singleClickWordSelect flag that
			// listBoxList_SelectedIndexChanged reads.
			if (checkBoxSingleClick.Checked==true)
			{
				mainForm.singleClickWordSelect=true;
			}
			else
			{
				mainForm.singleClickWordSelect=false;
			}
		}

		private void WordListCode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unless the main form has closed, closing is cancelled and the form only hides, so
			// the same instance can be shown again.
			if (!mainForm.mainFormClosed)
			{
				e.Cancel=true;
				Visible=false;
			}

			// Saved in both cases so the constructor can restore the window geometry.
			mainForm.wordListTop		= Top	;
			mainForm.wordListLeft	= Left	;
			mainForm.wordListHeight	= Height;
			mainForm.wordListWidth	= Width	;
		}

		private void WordListCode_VisibleChanged(object sender, System.EventArgs e)
		{
		}

		private void WordListCode_GetFocus(object sender, System.EventArgs e)
		{
		}

		private void extractSummary(string s, int length, int dictionary, int wordCount)
		{
			int xx;
			string myWord;
			myWord="";
			myWord=s.Remove(length,s.Length-length);  // retrieve the trimmed word
			xx=s.IndexOf("\t",length,(s.Length-length));
			s.Substring((xx+1),(s.Length-xx-1)); // retrieve the summary
		}

		public void initialDictionaryLoad()
		{
			
		}

		/// <summary>
		/// Loads every checked dictionary (at most nine) into mainForm.fileBuffer and fills
		/// mainForm.fileMarker with each file's offset table. loadListFromArray depends on both.
		/// </summary>
		public void loadMainDictionaryList(main parent, WordCode xwdParent)
		{
			int xx,buflen;
			string filesig="1";
			string header;
			byte[] ftmp;
			if (mainForm.numActiveDicts < 1)
			{
				MsgText lx=new MsgText();
				MessageBoxButtons buttons = MessageBoxButtons.OK;

				string message=lx.msg0037;
				string ctitle=lx.msg0002;

				MessageBox.Show(message,ctitle,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			// button3 on the parent stays disabled while loading and is enabled again on every
			// exit below this point.
			xwdParent.button3.Enabled=false;
			buflen=-1;
			for (int i = 0; i < 50; i++)
			{
				if (mainForm.dictionaryPoolChecked[i] != 0)
				{
					dName=mainForm.dictionaryPool[i];
					buflen++;
					if (buflen>8) {break;}  // buffers in use exceeds maximum in buffer space so quit now
					try
					{
						dStream= System.IO.File.Open(dName,System.IO.FileMode.Open, System.IO.FileAccess.Read);
					}
					catch(System.IO.IOException ex)
					{
						MessageBox.Show(ex.Message,new MsgText().msg0002,MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						xwdParent.button3.Enabled=true;
						return;
					}
					// Holds the size of the file being loaded now, and sets both buffer sizes.
					mainForm.dictFileSize=dStream.Length;
					ftmp=new Byte[mainForm.dictFileSize+1];
					dReader = new System.IO.BinaryReader(dStream);
					filesig ="JmMAB0193827849332922213";
					
					try{dReader.BaseStream.Read(ftmp,0,(int) mainForm.dictFileSize - 1);}catch (System.IO.IOException){}
					// Each buffer is one byte longer than its file and is copied before the
					// signature checks run.
					mainForm.fileBuffer[buflen]=new Byte[mainForm.dictFileSize+1];
					for (xx=0;xx<mainForm.dictFileSize;xx++)
					{
						mainForm.fileBuffer[buflen][xx]=ftmp[xx];
					}


					header=getByteSequence(ftmp,0,24);
					if(filesig!=header)
					{
						MsgText lx=new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;

						string message=lx.msg0016;
						string ctitle=lx.msg0002;

						dStream.Close();
						xwdParent.button3.Enabled=true;
						MessageBox.Show(message,ctitle,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}
					filesig="LexMAB50336445";
					header=getByteSequence(ftmp,24,38);
					if(filesig!=header)
					{
						MsgText lx=new MsgText();
						MessageBoxButtons buttons = MessageBoxButtons.OK;

						string message=lx.msg0016;
						string ctitle=lx.msg0002;

						dStream.Close();
						xwdParent.button3.Enabled=true;
						MessageBox.Show(message,ctitle,buttons,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly);
						return;
					}

					dStream.Seek(38,System.IO.SeekOrigin.Begin);
					// fileMarker[buflen, n] becomes the start offset of the n-letter words;
					// loadListFromArray uses entries n and n+1 as its scan bounds.
					for(xx=2;xx<0x21;xx=xx+1)
					{
						try{mainForm.fileMarker[buflen,xx]=(long) dReader.ReadUInt64();}catch (System.IO.IOException){}
					}
					// Each file is closed once loaded; from here on its data lives only in
					// fileBuffer.
					dStream.Close();
				}
				
			}
			xwdParent.button3.Enabled=true;
		}
	}
}
