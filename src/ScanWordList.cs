/*
 * Lets the user search the current puzzle grid for words, either the words typed into the
 * right-hand list or, when that list is empty, every word of at least the chosen length found in
 * the checked dictionaries. A click on Scan disables the inputs and starts one background thread,
 * which reads mainForm.theGrid cell by cell in eight compass directions and touches controls only
 * through onWindowThread. Each hit goes through addWordToBox as an entry of the form "WORD (row,
 * col) DIR ", with 1-based numbers and the cell of the word's first letter. Selecting an entry
 * makes highlightWord parse that text back and ask the parent WordSearch to highlight it. In
 * dictionary mode the candidate letters travel to findLongWord and extractWord through the shared
 * mainForm.highlightedWord, and wordCount is shared between the scan thread and the window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;   

namespace Savanna
{
	/// <summary>
	/// Summary description for ScanWordList.
	/// </summary>
	public class ScanWordList : System.Windows.Forms.Form
	{
		#region GUI component declarations
		
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ListBox listBoxScanList;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonScan;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// The owning WordSearch window; highlight, unhighlight and enterWord requests from this
		/// form all go to it.
		/// </summary>
		private WordSearch ws;
		private System.Windows.Forms.ListBox listBoxSearchList;
		private System.Windows.Forms.TextBox textBoxWord;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonAdd;
		/// <summary>
		/// Thread of the most recent scan; the ESC handler checks its state before offering to
		/// abort it.
		/// </summary>
		private System.Threading.Thread ScanThread;
		#endregion

		/// <summary>
		/// Entries added during the current scan; reset at the start of each scan thread, raised by
		/// addWordToBox and shown when the scan ends or is interrupted.
		/// </summary>
		private int wordCount = 0;		
		/// <summary>
		/// Copied from numericUpDownMin on every Scan click; only the dictionary scan uses it.
		/// </summary>
		private int minWordLength = 3;	
		/// <summary>
		/// The form starts hidden at the position stored in mainForm; the same dictWordCase mapping
		/// (1 lower, 2 upper, anything else unchanged) is applied again each time the form is
		/// entered.
		/// </summary>
		public ScanWordList(WordSearch parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			Visible	= false;
			Left	= mainForm.searchWordListLeft;
			Top		= mainForm.searchWordListTop;
			if (mainForm.dictWordCase == 1)
				textBoxWord.CharacterCasing = CharacterCasing.Lower;
			else if (mainForm.dictWordCase == 2)
				textBoxWord.CharacterCasing = CharacterCasing.Upper;
			else
				textBoxWord.CharacterCasing = CharacterCasing.Normal;

			ws = parent;

			//---------------------------------------
			MsgText text = new MsgText();
			label1.Text = text.help0016;
			// The "Reading from" prefix matters: the Activated and Enter handlers refresh the
			// dictionary count only while the status text still starts with these 12 characters,
			// so any scan message stops those refreshes.
			statusBar1.Text = "Reading from "+ mainForm.numActiveDicts+" dictionaries";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Direction codes 1 to 8, clockwise from East; highlightWord maps the compass letters of a
		/// scan entry to these before calling ws.highlightWord.
		/// </summary>
		private int East 		= 1;
		private int SouthEast 	= 2;
		private int South	 	= 3;
		private int SouthWest	= 4;
		private int West		= 5;
		private int NorthWest	= 6;
		private int North	 	= 7;
		private int NorthEast	= 8;
		#region private void InitializeComponent()
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBoxScanList = new System.Windows.Forms.ListBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonScan = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.listBoxSearchList = new System.Windows.Forms.ListBox();
			this.textBoxWord = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonClear = new System.Windows.Forms.Button();
			this.checkBoxSort = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxScanList
			// 
			this.listBoxScanList.Location = new System.Drawing.Point(8, 32);
			this.listBoxScanList.Name = "listBoxScanList";
			this.listBoxScanList.Size = new System.Drawing.Size(224, 173);
			this.listBoxScanList.TabIndex = 0;
			this.toolTip1.SetToolTip(this.listBoxScanList, "This box is filled after you click the \'Scan\' button. It contains all the words" +
				" Savanna has found in the puzzle that match either the words in the dictionaries" +
				", or the words you typed into the right-hand box.");
			this.listBoxScanList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBox_MouseUp);
			this.listBoxScanList.SelectedIndexChanged += new System.EventHandler(this.ListBox_SelectedIndexChanged);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(8, 344);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonScan
			// 
			this.buttonScan.Location = new System.Drawing.Point(8, 248);
			this.buttonScan.Name = "buttonRescan";
			this.buttonScan.Size = new System.Drawing.Size(56, 23);
			this.buttonScan.TabIndex = 2;
			this.buttonScan.Text = "Scan";
			this.toolTip1.SetToolTip(this.buttonScan, "Click here to scan for words. This will not affect the words you have built in y" +
				"our puzzle so far.");
			this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 376);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(480, 22);
			this.statusBar1.TabIndex = 9;
			// 
			// listBoxSearchList
			// 
			this.listBoxSearchList.Location = new System.Drawing.Point(248, 32);
			this.listBoxSearchList.Name = "listBoxSearchList";
			this.listBoxSearchList.Size = new System.Drawing.Size(224, 173);
			this.listBoxSearchList.TabIndex = 1;
			this.toolTip1.SetToolTip(this.listBoxSearchList, "If you type a word into the small box below and press Enter, it will appear in t" +
				"his list and will be included in the search when you select \'Scan\'.");
			// 
			// textBoxWord
			// 
			this.textBoxWord.Location = new System.Drawing.Point(248, 216);
			this.textBoxWord.Name = "textBoxWord";
			this.textBoxWord.Size = new System.Drawing.Size(192, 20);
			this.textBoxWord.TabIndex = 5;
			this.textBoxWord.Text = "";
			this.toolTip1.SetToolTip(this.textBoxWord, "Type in a word you wish to search for, then press Enter");
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 272);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(456, 72);
			this.label1.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(224, 23);
			this.label2.TabIndex = 10;
			this.label2.Text = "Matches found:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(248, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(216, 23);
			this.label3.TabIndex = 11;
			this.label3.Text = "Words to scan for:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(448, 216);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(24, 23);
			this.buttonAdd.TabIndex = 6;
			this.buttonAdd.Text = "+";
			this.toolTip1.SetToolTip(this.buttonAdd, "Click this button to enter your word into the box above");
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// numericUpDownMin
			// 
			this.numericUpDownMin.Location = new System.Drawing.Point(8, 224);
			this.numericUpDownMin.Maximum = new System.Decimal(new int[] {
																			 32,
																			 0,
																			 0,
																			 0});
			this.numericUpDownMin.Minimum = new System.Decimal(new int[] {
																			 2,
																			 0,
																			 0,
																			 0});
			this.numericUpDownMin.Name = "numericUpDownMin";
			this.numericUpDownMin.Size = new System.Drawing.Size(40, 20);
			this.numericUpDownMin.TabIndex = 3;
			this.toolTip1.SetToolTip(this.numericUpDownMin, "You can instruct Savanna to search only for words of a minimum size. (This does " +
				"not apply to words you type in directly into the right-hand box.)");
			this.numericUpDownMin.Value = new System.Decimal(new int[] {
																		   3,
																		   0,
																		   0,
																		   0});
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(56, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(184, 24);
			this.label4.TabIndex = 4;
			this.label4.Text = "Minimum word size (dictionary only)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(368, 248);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(104, 23);
			this.buttonClear.TabIndex = 12;
			this.buttonClear.Text = "Clear Word Lists";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// checkBoxSort
			// 
			this.checkBoxSort.Location = new System.Drawing.Point(88, 248);
			this.checkBoxSort.Name = "checkBoxSort";
			this.checkBoxSort.Size = new System.Drawing.Size(192, 24);
			this.checkBoxSort.TabIndex = 13;
			this.checkBoxSort.Text = "Sort list alphabetically";
			this.checkBoxSort.CheckStateChanged += new System.EventHandler(this.checkBoxSort_CheckStateChanged);
			// 
			// ScanWordList
			// 
			this.AcceptButton = this.buttonAdd;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 398);
			this.ControlBox = false;
			this.Controls.Add(this.checkBoxSort);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownMin);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxWord);
			this.Controls.Add(this.listBoxSearchList);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.buttonScan);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.listBoxScanList);
			this.KeyPreview = true;
			this.Name = "ScanWordList";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Scan Puzzle for Matching Words";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ScanWordList_Closing);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ScanWordList_KeyUp);
			this.Activated += new System.EventHandler(this.ScanWordList_Activated);
			this.Enter += new System.EventHandler(this.ScanWordList_Enter);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The Maximum of 32 set for this control matches the word size that findLongWord reads to
		/// the end of a dictionary buffer instead of up to the next marker.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownMin;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.CheckBox checkBoxSort;

		//--------------------------------------------------------
		// highlightWord
		// Convert the string to equivalents that can be used to find the starting point,
		// the compass direction to search in, and the length of the word, to highlight
		// it in the grid.
		//--------------------------------------------------------
		private void highlightWord(string selectedWord) {
			// Parses an entry made by addWordToBox back into zero-based positions. For "CAT (3,
			// 12) SE " the "(" is at 4, so the word is "CAT" and the two characters after it are
			// "3,", cut to "3", giving row 2; the three characters after the comma are " 12",
			// trimmed to "12", giving column 11; the two characters after the space following ")"
			// are "SE". A parsed row or column below 1 ends the method without highlighting.
			int i;
			int row = 0, col = 0, dir = 0;
			i = selectedWord.IndexOf("(");
			// i-1 drops the space that addWordToBox puts between the word and "(".
			string word = selectedWord.Substring(0,i-1);
			string buffer = selectedWord.Substring(i+1,2);
			if (buffer[1] == ',') {
				string t2 = "";
				t2 += buffer[0];
				buffer = t2;
			}
			if (buffer != "")
				row = System.Convert.ToInt32(buffer);
			row--;
			if (row < 0)
				return;
			
			i = selectedWord.IndexOf(",");
			string tt = selectedWord.Substring(i+1,3);
			buffer = tt.Trim();
			// A one-digit column such as " 5)" trims to "5)", so the ")" is cut off before
			// conversion.
			if ((buffer.Length > 1) && (buffer[1] == ')')) {
				string t2 = "";
				t2 += buffer[0];
				buffer = t2;
			}
			if (buffer != "")
				col = System.Convert.ToInt32(buffer);
			col--;
			if (col < 0)
				return;

			i = selectedWord.IndexOf(")");
			if (i == -1)
				return;
			i = selectedWord.IndexOf(" ",i);
			if (i == -1)
				return;
			buffer = selectedWord.Substring(i+1,2);
			// One-letter directions are stored as "E " and read here with their trailing space,
			// which is removed so the switch can match.
			if ((buffer.Length > 1) && (buffer[1] == ' ')) {
				string t2 = "";
				t2 += buffer[0];
				buffer = t2;
			}
			switch (buffer) {
				case "E"		: dir = East;	break;
				case "SE"		: dir = SouthEast;	break;
				case "S"		: dir = South;	break;
				case "SW"		: dir = SouthWest;	break;
				case "W"		: dir = West;	break;
				case "NW"		: dir = NorthWest;	break;
				case "N"		: dir = North;	break;
				case "NE"		: dir = NorthEast;	break;
			}
			// The column comes before the row in this call, unlike the order in the entry text.
			ws.highlightWord(word, col, row, dir);
		}

		#region private string extractWord(byte[] buffer, int start, int length)
		/// <summary>
		/// Copies bytes from start up to, but not including, the index given as length into a
		/// zero-terminated array, converts it with bitChar.getBitString using the current
		/// candidate's length, and strips trailing NUL characters. An empty buffer, or a start
		/// equal to that end index, gives "".
		/// </summary>
		private string extractWord(byte[] buffer, int start, int length) {
			int i, j = 0;
			string temp;
			byte[] extract = new byte[length+1];

			bitChar bit = new bitChar();
			if (buffer.Length < 1)
				return "";
			if (start == length)
				return "";
			
			for (i = start; i < length; i++) {
				extract[j] = 0;
				extract[j] = buffer[i];
				j++;
			}
			extract[j] = 0;
			temp = bit.getBitString(extract,0,mainForm.highlightedWord.Length);

			string data = temp;
			char[] charsToTrim = {'\0'};
			temp = data.TrimEnd(charsToTrim);

			return temp;
		}
		#endregion
		 
		#region private void buttonScan_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Chooses the scan body by whether any words were typed in; both bodies clear the results,
		/// reset wordCount, report a summary and re-enable the inputs on the window thread when
		/// they finish.
		/// </summary>
		private void buttonScan_Click(object sender, System.EventArgs e)
		{
			#region Scan for partial words
			minWordLength = (int)numericUpDownMin.Value;
			listBoxSearchList.Refresh();

				#region search list specified
				if (listBoxSearchList.Items.Count > 0) {
					// Typed-word mode: every typed word is tested at every cell in all eight
					// directions.
					ScanThread = new Thread(new ThreadStart(delegate()
						{
							int i, j, helper, row, col, ilocal;
							string temp = "";
							string selectedWord = "";
							
							onWindowThread(delegate(){
								Text = "Scanning for matches ... (ESC interrupts)";
								Text = "Scan Puzzle for Matching Words";

								label2.Text = "Matches found:";
								listBoxScanList.Items.Clear();
								textBoxWord.Text = "";
							});
							wordCount = 0;
							for (i = 0; i < listBoxSearchList.Items.Count; i++) {
								// The word is read by selecting it, so the search list's selection
								// follows the scan; Invoke runs the delegate before returning, so
								// the captured i is the current one.
								onWindowThread(delegate(){
									listBoxSearchList.SelectedIndex = i;
									selectedWord = (string)listBoxSearchList.SelectedItem;
								});
								// trimSpaces removes spaces, apostrophes, '+', '-', '/' and
								// characters outside codes 33 to 122, so "ICE-CREAM" is compared
								// as "ICECREAM".
								selectedWord = selectedWord.ToUpper();
								helper = selectedWord.Length;
								selectedWord = trimSpaces(selectedWord,helper);
								for (row = 0; row < mainForm.currentNumRows; row++) {
									for (col = 0; col < mainForm.currentNumCols; col++) {
										onWindowThread(delegate(){ statusBar1.Text = "Scanning for "+selectedWord; });
										temp = "";
										#region East
										// Grid cells are indexed [column, row, puzzle]. Letters
										// are gathered rightwards until exactly helper of them are
										// held; for col 2 and a 3-letter word the test happens at
										// j = 4 and the stored start column is 4-3+1 = 2.
										for (j = col; j < mainForm.currentNumCols; j++) {
											temp += mainForm.theGrid[j,row,mainForm.currentPuzzleNum].Letter;
											if (j-col >= helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,j-helper+1,row,"E ");
												temp = "";
												break;
											}
										}
										#endregion
										#region SouthEast 
										helper = selectedWord.Length;
										temp = "";
										ilocal = row;
										// Row and column rise together; ilocal has already moved
										// past the last letter's row when the test runs, so
										// ilocal-helper is the starting row, e.g. rows 1 to 3
										// leave ilocal at 4 and 4-3 = 1.
										for (j = col; j < mainForm.currentNumCols; j++) {
											if (ilocal >= mainForm.currentNumRows) {
												temp = "";
												break;
											}
											temp += mainForm.theGrid[j,ilocal,mainForm.currentPuzzleNum].Letter;
											ilocal++;
											if (ilocal > mainForm.maxRows) {
												temp = "";
												helper++;
												break;
											}
											if (j-col >= helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,j-helper+1,ilocal-helper,"SE ");
												temp = "";
												break;
											}
										}
										#endregion
										#region South
										helper = selectedWord.Length;
										temp = "";
										ilocal = col;
										// Column stays fixed while rows go down; j-helper+1
										// recovers the first letter's row.
										for (j = row; j < mainForm.currentNumRows; j++) {
											if (j >= mainForm.currentNumRows) {
												temp = "";
												break;
											}
											temp += mainForm.theGrid[ilocal,j,mainForm.currentPuzzleNum].Letter;
											if (j-row > helper-1) {
												temp = "";
												break;
											}
											if (j-row == helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,ilocal,j-helper+1,"S ");
												temp = "";
												break;
											}
										}
										#endregion
										#region SouthWest
										helper = selectedWord.Length;
										temp = "";
										ilocal = col;
										// Rows go down while the column goes left; ilocal ends at
										// col-helper, so ilocal+helper is the start column, e.g.
										// columns 5, 4, 3 leave ilocal at 2. The match test runs
										// before the ilocal < 0 check, so a word that ends in
										// column 0 is still compared.
										for (j = row; j < mainForm.currentNumRows; j++) {
											temp += mainForm.theGrid[ilocal,j,mainForm.currentPuzzleNum].Letter;
											ilocal--;
											if (j-row > helper-1) {
												temp = "";
												break;
											}
											if (j-row == helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,ilocal+helper,j-helper+1,"SW ");
												temp = "";
												break;
											}
											if (ilocal < 0) {
												temp = "";
												break;
											}
										}
										#endregion
										#region West
										temp = "";
										helper = selectedWord.Length;
										ilocal = row;
										// Reads leftwards; j+helper-1 at the match equals col, so
										// West entries record the rightmost letter, where the word
										// begins.
										for (j = col; j >= 0; j--) {
											temp += mainForm.theGrid[j,ilocal,mainForm.currentPuzzleNum].Letter;
											if (col-j > helper-1) {
												temp = "";
												break;
											}
											if (col-j == helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,j+helper-1,ilocal,"W ");
												temp = "";
												break;
											}
										}
										#endregion
										#region NorthWest
										helper = selectedWord.Length;
										temp = "";
										ilocal = row;
										// Column and row both fall; at the match j+helper-1 is col
										// and ilocal+helper is row, e.g. rows 4, 3, 2 leave ilocal
										// at 1 and 1+3 = 4.
										for (j = col; j >= 0; j--) {
											temp += mainForm.theGrid[j,ilocal,mainForm.currentPuzzleNum].Letter;
											ilocal--;
											if (col-j >= helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,j+helper-1,ilocal+helper,"NW ");
												temp = "";
												break;
											}
											if (ilocal < 0) {
												temp = "";
												break;
											}
										}
										#endregion
										#region North
										temp = "";
										helper = selectedWord.Length;
										ilocal = col;
										// Reads upwards in a fixed column; j+helper-1 is the
										// starting row.
										for (j = row; j >= 0; j--) {
											temp += mainForm.theGrid[ilocal,j,mainForm.currentPuzzleNum].Letter;
											if (row-j >= helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,ilocal,j+helper-1,"N ");
												temp = "";
												break;
											}
											if (ilocal < 0) {
												temp = "";
												break;
											}
										}
										#endregion
										#region NorthEast
										temp = "";
										helper = selectedWord.Length;
										ilocal = row;
										// Columns rise while rows fall; ilocal is decremented only
										// after the test, so ilocal+helper-1 at the match is the
										// starting row.
										for (j = col; j < mainForm.currentNumCols; j++) {
											temp += mainForm.theGrid[j,ilocal,mainForm.currentPuzzleNum].Letter;
											if (j-col >= helper-1) {
												if (selectedWord == temp)
													addWordToBox(temp,j-helper+1,ilocal+helper-1,"NE ");
												temp = "";
												break;
											}
											ilocal--;
											if (ilocal < 0) {
												temp = "";
												break;
											}
										}
										#endregion
									}
								}
							}
							onWindowThread(delegate(){
								Text = "Scan Puzzle for Matching Words";
								statusBar1.Text = wordCount + " word(s) found";
								label2.Text = "Matches found: ("+wordCount+")";
								enableButtons();
							});
						}
						));
				} else {	// no scan list, so search dictionary instead
				#endregion
					
					#region No search list provided
					// Dictionary mode: from every cell, in every direction, runs of letters of
					// each length from minWordLength up to the grid edge are looked up in the
					// dictionaries.
					ScanThread = new Thread(new ThreadStart(delegate()
						{
							int i, j,	row, col, ilocal;
							string temp = "";
							
							onWindowThread(delegate(){
								Text = "Scanning for matches ... (ESC interrupts)";

								label2.Text = "Matches found:";
								listBoxScanList.Items.Clear();
								textBoxWord.Text = "";
							});
							wordCount = 0;
							for (row = 0; row < mainForm.currentNumRows; row++) {
								for (col = 0; col < mainForm.currentNumCols; col++) {
									#region East
									i = row+1;
									ilocal = col+1;
									// i and ilocal hold the 1-based cell only for this message;
									// Invoke returns before they are reused below.
									onWindowThread(delegate(){ statusBar1.Text = "Scanning ("+i+", "+ilocal+") E.."; });
									j = minWordLength;
									temp = mainForm.highlightedWord = "";
									// One pass of the inner loop tests every prefix length: each
									// time the run reaches j letters it is placed in
									// mainForm.highlightedWord, findLongWord checks it, and j
									// grows by one. With 6 columns, col 1 and minimum 3, runs over
									// columns 1-3, 1-4 and 1-5 are tested, after which j exceeds
									// the do-while limit.
									do {
										ilocal = row;
										i = col;
										for (i = col; i < mainForm.currentNumCols; i++) {
											// Cells too near the right edge for even the shortest
											// run are skipped, e.g. with 10 columns and minimum 3
											// only columns 0 to 7 start a run.
											if ((col) <= (mainForm.currentNumCols-minWordLength)) {
												temp += mainForm.theGrid[i,ilocal,mainForm.currentPuzzleNum].Letter;
											
												if (i-col > j-1) {
													j++;
												} else if (i-col == j-1) {
													mainForm.highlightedWord = temp;
													if (temp.Length >= (minWordLength)) {
														findLongWord(col, row, "E ");
													}
													j++;
												}
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumCols - col);
									#endregion
									#region SouthEast 
									onWindowThread(delegate(){ statusBar1.Text += " SE.."; });
									j = minWordLength;
									temp = mainForm.highlightedWord = "";
									// As East, but the row rises with the column and the run ends
									// when it passes the last row.
									do 
									{
										ilocal = row;
										i = col;
										for (i = col; i < mainForm.currentNumCols; i++) {
											if (ilocal >= mainForm.currentNumRows) {
												j++;
												break;
											}
											temp += mainForm.theGrid[i,ilocal,mainForm.currentPuzzleNum].Letter;
											ilocal++;
											if (ilocal > mainForm.maxRows) {
												temp = "";
												j++;
												break;
											}
											if (i-col > j-1) {
												j++;
											} else if (i-col == j-1) {
												mainForm.highlightedWord = temp;
												if (temp.Length >= (minWordLength)) {
													findLongWord(col, row, "SE ");
												}
												j++;
												if (ilocal >= mainForm.currentNumRows)
													break;
											} else if (ilocal > mainForm.currentNumRows)
												break;
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumCols - col);
									#endregion
									#region South
									onWindowThread(delegate(){ statusBar1.Text += " S.."; });
									// Same prefix scheme down a fixed column; findLongWord always
									// receives the starting cell.
									j = minWordLength;
									temp = mainForm.highlightedWord = "";
									do 
									{
										ilocal = col;
										i = row;
										for (i = row; i < mainForm.currentNumRows; i++) {
											if (i >= mainForm.currentNumRows) {
												j++;
												break;
											}
											temp += mainForm.theGrid[ilocal,i,mainForm.currentPuzzleNum].Letter;
											if (i-row > j-1) {
												j++;
											} else if (i-row == j-1) {
												mainForm.highlightedWord = temp;
												if (temp.Length >= (minWordLength)) {
													findLongWord(col, row, "S ");
												}
												j++;
												if (i >= mainForm.currentNumRows) {
													j++;
													break;
												}
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - row);
									j = minWordLength;
									#endregion
									#region SouthWest
									// Down and to the left; the test fires when the run holds
									// exactly j letters.
									onWindowThread(delegate(){ statusBar1.Text += " SW.."; });
									temp = mainForm.highlightedWord = "";
									do 
									{
										ilocal = col;
										i = row;
										for (i = row; i < mainForm.currentNumRows; i++) {
											if (i >= mainForm.currentNumRows) {
												j++;
												break;
											}
											temp += mainForm.theGrid[ilocal,i,mainForm.currentPuzzleNum].Letter;
											ilocal--;
											if (i-row > j-1) {
												j++;
												if (ilocal < 0) {
													break;
												}
											} else if (temp.Length == j) {
												mainForm.highlightedWord = temp;
												if (temp.Length >= (minWordLength)) {
													findLongWord(col, row, "SW ");
												}
												j++;
												if (i >= mainForm.currentNumRows) {
													break;
												}
											} 
											if (ilocal < 0) {
												j++;
												break;
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - row);
									j = minWordLength;
									#endregion
									#region West
									temp = mainForm.highlightedWord = "";
									onWindowThread(delegate(){ statusBar1.Text += " W.."; });
									do 
									{
										ilocal = row;
										i = col;
										// i counts down from col, so the loop leaves through the i
										// < 0 branch; at a test i = col-j+1, which makes i+j-1 the
										// starting column.
										for (i = col; i < mainForm.currentNumCols; i--) {
											if (i < 0) {
												j++;
												break;
											}
											temp += mainForm.theGrid[i,ilocal,mainForm.currentPuzzleNum].Letter;
											if (col-i > j-1) {
												j++;
											} else if (temp.Length == j) {
												mainForm.highlightedWord = temp;
												if (temp.Length >= (minWordLength)) {
													findLongWord(i+j-1,row, "W ");
												}
												j++;
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - col);
									j = minWordLength;
									#endregion
									#region NorthWest
									temp = mainForm.highlightedWord = "";
									onWindowThread(delegate(){ statusBar1.Text += " NW.."; });
									do 
									{
										ilocal = col;
										i = row;
										// Here ilocal is the column and i the row; at a test
										// ilocal = col-j and i = row-j+1, so findLongWord gets
										// (col, row).
										for (i = row; i < mainForm.currentNumRows; i--) {
											if (i < 0) {
												j++;
												break;
											}
											temp += mainForm.theGrid[ilocal,i,mainForm.currentPuzzleNum].Letter;
											ilocal--;
											if (row-i > j-1) {
												j++;
											} else {
												if (temp.Length == j) {
													mainForm.highlightedWord = temp;
													if (temp.Length >= (minWordLength)) {
														findLongWord(ilocal+j,i+j-1, "NW ");
													}
													j++;
												}
												if (ilocal < 0) {
													j++;
													break;
												}
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - col);
									j = minWordLength;
									#endregion
									#region North
									temp = mainForm.highlightedWord = "";
									onWindowThread(delegate(){ statusBar1.Text += " N.."; });
									do 
									{
										ilocal = col;
										i = row;
										// At a test i = row-j+1, so i+j-1 is the starting row.
										for (i = row; i < mainForm.currentNumRows; i--) {
											if (i < 0) {
												j++;
												break;
											}
											temp += mainForm.theGrid[ilocal,i,mainForm.currentPuzzleNum].Letter;
											if (row-i > j-1) {
												j++;
											} else if (temp.Length == j) {
												mainForm.highlightedWord = temp;
												if (temp.Length >= (minWordLength)) {
													findLongWord(ilocal,i+j-1,"N ");
												}
												j++;
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - col);
									j = minWordLength;
									#endregion
									#region NorthEast 
									temp = mainForm.highlightedWord = "";
									onWindowThread(delegate(){ statusBar1.Text += " NE.."; });
									do 
									{
										ilocal = col;
										i = row;
										// ilocal rises with each letter, so at a test ilocal-j is
										// col and i+j-1 is row.
										for (i = row; i < mainForm.currentNumRows; i--) {
											if (i < 0) {
												j++;
												break;
											}
											temp += mainForm.theGrid[ilocal,i,mainForm.currentPuzzleNum].Letter;
											ilocal++;
											if (ilocal > mainForm.maxRows) {
												temp = "";
												j++;
												break;
											}
											if (row-i > j-1) {
												j++;
											} else {
												if (temp.Length == j) {
													mainForm.highlightedWord = temp;
													if (temp.Length >= (minWordLength)) {
														findLongWord(ilocal-j,i+j-1,"NE ");
													}
													j++;
												}
												if (ilocal > mainForm.currentNumCols) {
													j++;
													break;
												}
											}
										}
										temp = mainForm.highlightedWord = "";
									} while (j < mainForm.currentNumRows - col);
									#endregion
								}
							}
							onWindowThread(delegate(){
								Text = "Scan Puzzle for Matching Words";
								label2.Text = "Matches found: ("+wordCount+")";
								statusBar1.Text = wordCount + " word(s) matched";
								enableButtons();
							});
						}
						));
				}	
				#endregion
			// Only one of the two thread bodies above is ever assigned, and it is started here. The
			// buttons are disabled first, on this thread, so a second click cannot start another.
			disableButtons();
			ScanThread.Start();
			#endregion
		}
		#endregion

		#region private void findLongWord(int col, int row, string compass)
		/// <summary>
		/// Looks up one candidate (mainForm.highlightedWord) in each checked dictionary and adds an
		/// entry for every equal word. A candidate containing a space is ignored.
		/// </summary>
		private void findLongWord(int col, int row, string compass) {
			int i, j = 0;
			long k;
			char c;
			bool skip = false;
			string temp,selectedWord;
			byte[] buffer = new byte[456];

			selectedWord = mainForm.highlightedWord;
			if (selectedWord.IndexOf(" ") > -1)
				return;
			int scanWordSize = selectedWord.Length;
			// The shared active-dictionary count is clamped to 9, matching the nine checked
			// dictionaries at most that the loop below reads.
			j = mainForm.numActiveDicts;
			if (mainForm.numActiveDicts > 9)
				mainForm.numActiveDicts = 9;
			int dicts = -1;
			// dicts numbers only the checked entries of the pool, so it indexes fileBuffer and
			// fileMarker by position among checked dictionaries.
			for (i = 0; i < mainForm.numListedDicts; i++) {
				if (mainForm.dictionaryPoolChecked[i] != 0) {
					dicts++;
					if (dicts > 8)
						return;
					// Only the byte range from fileMarker[dicts, size] up to fileMarker[dicts,
					// size+1] is read for a candidate of that size; size 32 reads to the end of
					// the buffer.
					if (scanWordSize == 32)
						j = mainForm.fileBuffer[dicts].Length;
					else
						j = (int)mainForm.fileMarker[dicts,scanWordSize+1];
					clearBuffer(buffer);
					int count = 0;
					skip = false;
					// Bytes collect in buffer. The first tab of a record is stored and sets skip;
					// the next tab ends the record, which is extracted, cut to the candidate's
					// length, upper-cased and compared, after which the buffer is zeroed for the
					// next record.
					for (k = mainForm.fileMarker[dicts,scanWordSize]; k < j; k++)  {
						c = (char) mainForm.fileBuffer[dicts][k];
						// Once more than 449 bytes are held, each byte is handled as a tab, so a
						// record is closed within the 450 bytes that clearBuffer zeroes.
						if (count > 449)
							c = '\x09';
						if ((c == '\x09') && (skip != false)) {
							temp = extractWord(buffer,0,count);
							if (temp != "") {
								temp = temp.Substring(0,selectedWord.Length);
								temp = temp.ToUpper();
								if (selectedWord == temp) {
									addWordToBox(temp,col,row,compass);
								}
							}
							skip = false;
							clearBuffer(buffer);
							count = 0;
						} else {
							if ((c == '\x09') && (skip == false))
								skip = true;
							buffer[count] = (byte) c;
							count++;
						}
					}
				}
			}
		}
		#endregion
		#region Trim empty characters from a string
		/// <summary>
		/// Keeps at most length characters of s, dropping spaces, apostrophes, '+', '-', '/' and
		/// anything outside codes 33 to 122. With length 6, "O'NEIL" becomes "ONEIL".
		/// </summary>
		public string trimSpaces(string s,int length) {
			int i,j;
			string newWord = "";
			j = 0;
			for (i = 0; i < s.Length; i++) {
				if (j > length)
					break;
				switch (s[i]) {
					case ' ':	continue;
					case '\'':	continue;
					case '+':	continue;
					case '-':	continue;
					case '/':	continue;
				}
				// exclude non-printable characters
				if ((System.Convert.ToInt32(s[i]) >= 33) && (System.Convert.ToInt32(s[i]) <= 122)) {
					newWord += s[i];
					j++;
					if (j >= length)
						break;
				}
			}
			return newWord;	
		}
		#endregion
		#region Clear Buffer
		/// <summary>
		/// Zeroes only the first 450 bytes; any buffer passed in must hold at least that many.
		/// </summary>
		private void clearBuffer(byte[] buffer) {
			for (int i = 0; i < 450; i++)
				buffer[i] = 0;
		}
		#endregion
		#region addWord
		/// <summary>
		/// Turns zero-based positions into the 1-based "WORD (row, col) DIR " entry; compass
		/// already ends with a space. Returns true and counts the word only when no existing entry
		/// starts with the same text, so a word found in two dictionaries at the same cell and
		/// direction is listed once.
		/// </summary>
		public bool addWordToBox(string word, int col, int row, string compass) {
			col = col + 1;
			row = row + 1;
			word += " ("+row+", "+col+") "+compass;
			int a = 0;
			// Invoke waits for the lookup, so a holds its result before it is tested.
			onWindowThread(delegate(){ a = listBoxScanList.FindString(word,-1); });
			if (a == -1) {
				onWindowThread(delegate(){ listBoxScanList.Items.Add(word); });
				wordCount++;
				return true;
			}
			return false;
		}
		#endregion
		// The scan thread changes controls through this, on the window's own thread while it has
		// a handle; once the window is closed there is none, and the change runs here.
		private void onWindowThread(MethodInvoker update) {
			if (InvokeRequired && IsHandleCreated) Invoke(update); else update();
		}

		#region private void enableButtons()
		private void enableButtons() {
			numericUpDownMin.Enabled = true;
			buttonClose.Enabled = true;
			buttonScan.Enabled = true;
			buttonClear.Enabled = true;
			buttonAdd.Enabled = true;
		}
		#endregion

		#region private void disableButtons()
		/// <summary>
		/// Called on the window thread before the scan thread starts; enableButtons undoes it when
		/// a scan finishes or is aborted.
		/// </summary>
		private void disableButtons() {
			numericUpDownMin.Enabled = false;
			buttonClose.Enabled = false;
			buttonScan.Enabled = false;
			buttonClear.Enabled = false;
			buttonAdd.Enabled = false;
		}
		#endregion

		#region Event handler: buttonClose_Click
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// Only hides the form, so both lists keep their contents for the next time it is
			// shown.
			Visible = false;
		}
		#endregion

		#region Event handler: ScanWordList_Closing
		private void ScanWordList_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Visible = false;
		}
		#endregion

		#region Event handler: buttonAdd_Click
		/// <summary>
		/// buttonAdd is the form's AcceptButton, so Enter anywhere in the form runs this; empty
		/// text adds nothing.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if (textBoxWord.Text != "") {
				textBoxWord.Text = textBoxWord.Text.Trim();
				listBoxSearchList.Items.Add(textBoxWord.Text);
				label3.Text = "Words to scan for: ("+listBoxSearchList.Items.Count+")";
				listBoxSearchList.SelectedItem = textBoxWord.Text;
				textBoxWord.Text = "";
				textBoxWord.Focus();
			}
		}
		#endregion

		#region Event handler: ScanWordList_KeyUp
		/// <summary>
		/// KeyPreview is on, so keys reach this handler first. Escape (27) offers to stop a running
		/// scan; Delete (46) or Backspace (8) removes the selected typed word while that list has
		/// focus.
		/// </summary>
		private void ScanWordList_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			MsgText _messages = new MsgText();
			const MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
			string msg = _messages.msg0012;
			string title = _messages.msg0002;
			if ((e.KeyValue == 27) && (ScanThread != null) && ((ScanThread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) == 0)) {
				if (MessageBox.Show(msg, title, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes) {
					ScanThread.Abort();
					// Waits at most one second for the aborted thread to end.
					ScanThread.Join(1000);
					// A change the stopped thread left waiting for this thread is made first, so
					// that it cannot overwrite the ones below.
					Application.DoEvents();
					enableButtons();
					Text = "Scan Puzzle for Matching Words";
					if (wordCount > 0) 
						label2.Text = "Matches found: "+"("+wordCount+")";
					statusBar1.Text = "Scan interrupted";
				}
			}
			if (((e.KeyValue == 46) || (e.KeyValue == 8)) && listBoxSearchList.Focused) {
				int index = listBoxSearchList.SelectedIndex;
				if (index != -1) {
					listBoxSearchList.Items.RemoveAt(listBoxSearchList.SelectedIndex);
					if (listBoxSearchList.Items.Count > 0) {
						label3.Text = "Words to scan for: ("+listBoxSearchList.Items.Count+")";
					} else 
						label3.Text = "Words to scan for:";
				}
			}
		}
		#endregion

		#region Event handler: buttonClear_Click
		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			listBoxScanList.Items.Clear();
			listBoxSearchList.Items.Clear();
			label3.Text = "Words to scan for:";
			statusBar1.Text = "";
			label2.Text = "Matches found:";
		}
		#endregion

		#region Event handler: ListBox_MouseUp 
		private void ListBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A right-click on a selected match passes an empty string to the parent's enterWord.
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
				if (listBoxScanList.SelectedItem != null)
					ws.enterWord("");
		}
		#endregion

		#region Event handler: ListBox_SelectedIndexChanged (scan list box)
		private void ListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string selectedWord = (string)listBoxScanList.SelectedItem;
			// An empty item, or no selection, clears all highlighting instead of being parsed.
			if ((selectedWord == null) || (selectedWord == "")) {
				ws.unhighlightAll();
				return;
			}
			highlightWord(selectedWord);
		}
		#endregion

		#region Event handler: ScanWordList_Activated (form)
		/// <summary>
		/// The length check keeps Substring from failing on short text. With one active dictionary
		/// the text ends "dictionary", otherwise "dictionaries".
		/// </summary>
		private void ScanWordList_Activated(object sender, System.EventArgs e)
		{
			if (statusBar1.Text.Length < 12)
				return;
			string readCheck = statusBar1.Text.Substring(0,12);
			string plural = "y";
			if (mainForm.numActiveDicts != 1)
				plural = "ies";
			if (readCheck == "Reading from")
				statusBar1.Text = "Reading from "+mainForm.numActiveDicts+" dictionar"+plural;
		}
		#endregion

		#region Event handler: ScanWordList_Enter (form)
		/// <summary>
		/// Also reapplies the casing and sort settings, which may have changed while the form was
		/// away.
		/// </summary>
		private void ScanWordList_Enter(object sender, System.EventArgs e)
		{
			if (statusBar1.Text.Length < 12)
				return;
			if (mainForm.dictWordCase == 1)
				textBoxWord.CharacterCasing = CharacterCasing.Lower;
			else if (mainForm.dictWordCase == 2)
				textBoxWord.CharacterCasing = CharacterCasing.Upper;
			else
				textBoxWord.CharacterCasing = CharacterCasing.Normal;
			if (checkBoxSort.Checked) {
				listBoxScanList.Sorted = true;
				listBoxSearchList.Sorted = true;
			} else {
				listBoxScanList.Sorted = false;
				listBoxSearchList.Sorted = false;
			}
			string readCheck = statusBar1.Text.Substring(0,12);
			string plural = "y";
			if (mainForm.numActiveDicts != 1)
				plural = "ies";
			if (readCheck == "Reading from")
				statusBar1.Text = "Reading from "+mainForm.numActiveDicts+" dictionar"+plural;
		}
		#endregion

		#region Event handler: checkBoxSort_CheckStateChanged (sort list)
		/// <summary>
		/// Sorting applies to both lists together.
		/// </summary>
		private void checkBoxSort_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (checkBoxSort.Checked) {
				listBoxScanList.Sorted = true;
				listBoxSearchList.Sorted = true;
			} else {
				listBoxScanList.Sorted = false;
				listBoxSearchList.Sorted = false;
			}
		}
		#endregion
	}
}
