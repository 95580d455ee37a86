/*
 * Shows and edits the list of dictionary files kept in static fields of mainForm. The constructor
 * fills a checkable list view from the 50-slot dictionaryPool, reading each file's word count from
 * a fixed offset, and copies four option flags into check boxes. Add, Remove and the two move
 * buttons change only the list view, and nothing is written back until Ok. Ok rewrites the pool,
 * the check flags and the options from the form in list order, then starts
 * wordList.initialDictionaryLoad on a new thread and closes. The window position is saved to
 * mainForm on Ok, on Cancel and on closing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Savanna {
	/// <summary>
	/// Summary description for DictOptions.
	/// </summary>
	public class DictOptions : System.Windows.Forms.Form {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.OpenFileDialog openLEXFileDialog;
		private System.Windows.Forms.ListView listViewDictionaries;
		private System.Windows.Forms.ColumnHeader columnHeaderDictionary;
		private System.Windows.Forms.CheckBox checkBoxRemoveDupes;
		private System.Windows.Forms.ColumnHeader columnHeaderWords;
		/// <summary>
		/// Item most recently focused by a click or a selection change. The move buttons act on it
		/// and clear it after a move.
		/// </summary>
		private ListViewItem lvItem;

		/// <summary>
		/// Shared by the constructor and buttonAdd_Click. Each use opens a file, reads one Int64
		/// and closes the stream again.
		/// </summary>
		private FileStream dStream;
		private BinaryReader dReader;

		private string lastDictFile = "";

		private main mainParent;

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonMoveUp;
		private System.Windows.Forms.Button buttonMoveDown;
		private System.Windows.Forms.CheckBox checkBoxRightMouseWordSearch;
		private System.Windows.Forms.CheckBox checkBoxSingleClickWordInsert;
		private System.Windows.Forms.CheckBox checkBoxInsertDefinitionsAsClues;
		private Crossword xwParent;
		private System.Windows.Forms.StatusBar statusBar1;

		int numLexItems; // Number of dictionaries in list

		MsgText msgText = new MsgText();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Parent supplies the status bar used for open errors and becomes the MDI parent of the
		/// word list. XwParent is only passed on to wordList in buttonClose_Click.
		/// </summary>
		public DictOptions(main Parent, Crossword XwParent) {
			//
			// Required for Windows Form Designer support
			//

			int l;
			long filesize = 0;

			InitializeComponent();

			mainParent = Parent;
			xwParent = XwParent;

			// Position list window on screen
			this.Left = mainForm.dictOptionsLeft;
			this.Top = mainForm.dictOptionsTop;

			label1.Text = msgText.msg0025;

			listViewDictionaries.View = View.Details;

			// Scans slots 0 to 49 and stops at the first null slot. Slots holding "" are skipped
			// but do not end the scan, which matters because buttonClose_Click fills unused slots
			// with "" rather than null.
			for (l = 0; l < 50; l++) {
				if (mainForm.dictionaryPool[l] == null) {
					break;
				}
				if (mainForm.dictionaryPool[l] != "") {
					// A file that cannot be opened is left out of the list, and the exception text
					// is shown in the parent's status bar. Only File.Open is inside the try.
					try {
						dStream = File.Open(mainForm.dictionaryPool[l], FileMode.Open, FileAccess.Read, FileShare.Read);
					}
					catch (IOException except) {
						mainParent.statusBar1.Text = except.Message;
						continue;
					}
						
					dReader = new BinaryReader(dStream);
					// The Words column shows the little-endian Int64 stored at byte offset 3382.
					// buttonAdd_Click reads the same offset.
					dStream.Seek(3382, SeekOrigin.Begin);
					filesize = dReader.ReadInt64();
					dStream.Close();
				
					ListViewItem lvi = listViewDictionaries.Items.Add(mainForm.dictionaryPool[l]);
					// Count includes only the entries added so far, while l counts every slot. If
					// slots 0 and 1 failed to open, slot 2 gives Count 1, which fails the test, so
					// its item keeps the default unchecked state. Otherwise a flag of 1 means
					// checked.
					if (listViewDictionaries.Items.Count >= l) {
						if(mainForm.dictionaryPoolChecked[l] == 1) {
							lvi.Checked = true;
						}
						else {
							lvi.Checked = false;
						}
					}
					lvi.SubItems.Add(filesize.ToString());
				}
			}
			listViewDictionaries.Refresh();
			
			// The four option check boxes mirror the mainForm flags, and buttonClose_Click writes
			// them back.
			if (mainForm.removeDupesOnImport) {
				checkBoxRemoveDupes.Checked = true;
			}
			else {
				checkBoxRemoveDupes.Checked = false;
			}
			if (mainForm.rightMouseWordSearch) {
				checkBoxRightMouseWordSearch.Checked = true;
			}
			else {
				checkBoxRightMouseWordSearch.Checked = false;
			}
			if (mainForm.singleClickWordSelect) {
				checkBoxSingleClickWordInsert.Checked = true;
			}
			else {
				checkBoxSingleClickWordInsert.Checked = false;
			}
			if (mainForm.insertDefinitionsAsClues) {
				checkBoxInsertDefinitionsAsClues.Checked = true;
			}
			else {
				checkBoxInsertDefinitionsAsClues.Checked = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// disposing is true when called through Dispose(). components is never assigned in
			// this class, so the inner call is skipped and the controls are released by
			// base.Dispose.
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DictOptions));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.openLEXFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.listViewDictionaries = new System.Windows.Forms.ListView();
			this.columnHeaderDictionary = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderWords = new System.Windows.Forms.ColumnHeader();
			this.checkBoxRemoveDupes = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonMoveUp = new System.Windows.Forms.Button();
			this.buttonMoveDown = new System.Windows.Forms.Button();
			this.checkBoxRightMouseWordSearch = new System.Windows.Forms.CheckBox();
			this.checkBoxSingleClickWordInsert = new System.Windows.Forms.CheckBox();
			this.checkBoxInsertDefinitionsAsClues = new System.Windows.Forms.CheckBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(560, 48);
			this.label1.TabIndex = 0;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(512, 80);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(512, 120);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(512, 328);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Ok";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// listViewDictionaries
			// 
			this.listViewDictionaries.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listViewDictionaries.AllowColumnReorder = true;
			this.listViewDictionaries.CheckBoxes = true;
			this.listViewDictionaries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																													 this.columnHeaderDictionary,
																																													 this.columnHeaderWords});
			this.listViewDictionaries.Location = new System.Drawing.Point(16, 80);
			this.listViewDictionaries.Name = "listViewDictionaries";
			this.listViewDictionaries.Size = new System.Drawing.Size(480, 176);
			this.listViewDictionaries.Sorting = System.Windows.Forms.SortOrder.None;
			this.listViewDictionaries.TabIndex = 5;
			this.listViewDictionaries.View = System.Windows.Forms.View.Details;
			this.listViewDictionaries.Click += new System.EventHandler(this.listViewDictionaries_Click);
			this.listViewDictionaries.SelectedIndexChanged += new System.EventHandler(this.listViewDictionaries_SelectedIndexChanged);
			// 
			// columnHeaderDictionary
			// 
			this.columnHeaderDictionary.Text = "Dictionary";
			this.columnHeaderDictionary.Width = 364;
			// 
			// columnHeaderWords
			// 
			this.columnHeaderWords.Text = "Words";
			this.columnHeaderWords.Width = 103;
			// 
			// checkBoxRemoveDupes
			// 
			this.checkBoxRemoveDupes.Location = new System.Drawing.Point(16, 264);
			this.checkBoxRemoveDupes.Name = "checkBoxRemoveDupes";
			this.checkBoxRemoveDupes.Size = new System.Drawing.Size(240, 32);
			this.checkBoxRemoveDupes.TabIndex = 20;
			this.checkBoxRemoveDupes.Text = "Remove duplicates on import (i.e. when importing words to Dictionary)";
			this.checkBoxRemoveDupes.CheckStateChanged += new System.EventHandler(this.checkBoxRemoveDupes_CheckStateChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(16, 328);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonMoveUp
			// 
			this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
			this.buttonMoveUp.Location = new System.Drawing.Point(536, 152);
			this.buttonMoveUp.Name = "buttonMoveUp";
			this.buttonMoveUp.Size = new System.Drawing.Size(24, 32);
			this.buttonMoveUp.TabIndex = 22;
			this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
			// 
			// buttonMoveDown
			// 
			this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
			this.buttonMoveDown.Location = new System.Drawing.Point(536, 192);
			this.buttonMoveDown.Name = "buttonMoveDown";
			this.buttonMoveDown.Size = new System.Drawing.Size(24, 32);
			this.buttonMoveDown.TabIndex = 23;
			this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
			// 
			// checkBoxRightMouseWordSearch
			// 
			this.checkBoxRightMouseWordSearch.Location = new System.Drawing.Point(384, 264);
			this.checkBoxRightMouseWordSearch.Name = "checkBoxRightMouseWordSearch";
			this.checkBoxRightMouseWordSearch.Size = new System.Drawing.Size(200, 32);
			this.checkBoxRightMouseWordSearch.TabIndex = 24;
			this.checkBoxRightMouseWordSearch.Text = "Right mouse-click Word Search";
			// 
			// checkBoxSingleClickWordInsert
			// 
			this.checkBoxSingleClickWordInsert.Location = new System.Drawing.Point(384, 296);
			this.checkBoxSingleClickWordInsert.Name = "checkBoxSingleClickWordInsert";
			this.checkBoxSingleClickWordInsert.Size = new System.Drawing.Size(200, 24);
			this.checkBoxSingleClickWordInsert.TabIndex = 25;
			this.checkBoxSingleClickWordInsert.Text = "Single-click word insert";
			// 
			// checkBoxInsertDefinitionsAsClues
			// 
			this.checkBoxInsertDefinitionsAsClues.Location = new System.Drawing.Point(16, 296);
			this.checkBoxInsertDefinitionsAsClues.Name = "checkBoxInsertDefinitionsAsClues";
			this.checkBoxInsertDefinitionsAsClues.Size = new System.Drawing.Size(240, 24);
			this.checkBoxInsertDefinitionsAsClues.TabIndex = 26;
			this.checkBoxInsertDefinitionsAsClues.Text = "Insert definitions as clues";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 358);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(600, 22);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 27;

			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(600, 380);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.checkBoxInsertDefinitionsAsClues);
			this.Controls.Add(this.checkBoxSingleClickWordInsert);
			this.Controls.Add(this.checkBoxRightMouseWordSearch);
			this.Controls.Add(this.buttonMoveDown);
			this.Controls.Add(this.buttonMoveUp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.checkBoxRemoveDupes);
			this.Controls.Add(this.listViewDictionaries);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DictOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Dictionary Options";
			this.Load += new System.EventHandler(this.FormDictionaryOptions_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDictionaryOptions_Closing);
			this.ResumeLayout(false);

		}
		private void FormDictionaryOptions_Load(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Runs on every close path, Ok and Cancel included, so the next DictOptions opens where
		/// this one was.
		/// </summary>
		private void FormDictionaryOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			mainForm.dictOptionsLeft = this.Left;
			mainForm.dictOptionsTop = this.Top;
		}

		private void listViewDictionaries_Click(object sender, System.EventArgs e) {
			lvItem = listViewDictionaries.FocusedItem;
		}

		private void buttonAdd_Click(object sender, System.EventArgs e) {
			long filesize;
			string tFile = "";
			ListViewItem dItem;

			// The limit of 50 matches the number of pool slots that buttonClose_Click writes and
			// the constructor scans.
			if (listViewDictionaries.Items.Count >= 50) {
				MessageBox.Show (msgText.msg0080, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}

			openLEXFileDialog.Filter = "LEX files (*.Lex)|*.Lex" ;
			openLEXFileDialog.Title = "Add Dictionary";
			openLEXFileDialog.InitialDirectory = mainForm.SavannaDirectory;
			openLEXFileDialog.FilterIndex = 1 ;
			openLEXFileDialog.RestoreDirectory = true ;

			if (openLEXFileDialog.ShowDialog() == DialogResult.Cancel) {
				return;
			}

			tFile = openLEXFileDialog.FileName;  
			// Upper-casing makes the extension test case-insensitive, so "a.lex" and "A.LEX" both
			// pass.
			string tFile2 = tFile.ToUpper();

			if (tFile2.Substring(tFile.Length-4, 4) != ".LEX") {
				MessageBox.Show (msgText.msg0026, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			// Any failure while opening or reading shows its message in this form's status bar and
			// adds nothing. The finally block closes the stream on both paths. Picking a file that
			// is already listed adds a second row for it.
			try {
				dStream = File.Open(tFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				dReader = new BinaryReader(dStream);
				dStream.Seek(3382, SeekOrigin.Begin);
				filesize = dReader.ReadInt64();
			}
			catch (Exception except) {
				this.statusBar1.Text = except.Message;
				return;
			}
			finally {
				if (dStream != null) {
					dStream.Close();
				}
			}
			
			dItem = listViewDictionaries.Items.Add(tFile);
			dItem.SubItems.Add(filesize.ToString());
			return;
		}

		private void buttonRemove_Click(object sender, System.EventArgs e) {
			// With no focused item nothing happens. Removal affects only the list view until Ok.
			if (listViewDictionaries.FocusedItem == null) {
				return;
			}
			listViewDictionaries.Items.Remove(listViewDictionaries.FocusedItem);
			return;
		}

		private void buttonClose_Click(object sender, System.EventArgs e) {
			int l;
			string dictFile;
			int numItems;
			bool haveMissingFile = true;

			Cursor.Current = Cursors.WaitCursor;

			mainForm.dictOptionsLeft = this.Left;
			mainForm.dictOptionsTop = this.Top;

			numItems = listViewDictionaries.Items.Count;

			// Every slot is reset to "" first, so entries beyond the new list length do not
			// survive. dictionaryPoolChecked is rewritten only for the first numItems slots.
			mainForm.numListedDicts = 0;
			for (l = 0; l < 50; l++) {
				mainForm.dictionaryPool[l] = "";
			}

			mainForm.numListedDicts = numItems;
			mainForm.numActiveDicts = 0;
			for (l = 0; l < numItems; l++) {
				dictFile = listViewDictionaries.Items[l].Text;
				if (listViewDictionaries.Items[l].Checked) {
					mainForm.dictionaryPoolChecked[l] = 1;
				}
				else {
					mainForm.dictionaryPoolChecked[l] = 0;
				}
				// The item's Text is the path. A text of the form "ListViewItem: {path}" has the
				// part between the braces cut out as the path.
				int v = dictFile.IndexOf("{", 0, dictFile.Length);
				if (v > -1) {
					// For example, text "x{ab}" has Length 5 and v 1, so Substring(2, 2) gives
					// "ab" and drops the closing brace.
					dictFile = dictFile.Substring(v+1, dictFile.Length - v - 2);
				}
				mainForm.dictionaryPool[l] = dictFile;
				// A path that no longer exists stays in the pool but is forced unchecked.
				// haveMissingFile starts true and becomes false at the first missing path, which
				// triggers the msg0071 box below.
				if (!File.Exists(dictFile)) {
					haveMissingFile = false;
					mainForm.dictionaryPoolChecked[l] = 0;
				}
				else if (mainForm.dictionaryPoolChecked[l] == 1) {
					mainForm.numActiveDicts++;
					// numActiveDicts counts checked files that exist, capped at 9, so twelve such
					// files give 9.
					if (mainForm.numActiveDicts > 9) {
						mainForm.numActiveDicts = 9;
					}
				}
			}
			if (!haveMissingFile) {
				MessageBox.Show (msgText.msg0071, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
			}
			// dictFile is reused here as the plural ending. It gives "dictionary" for exactly one
			// and "dictionaries" otherwise, zero included.
			dictFile = "ies";
			if (mainForm.numActiveDicts == 1) {
				dictFile = "y";
			}
			this.statusBar1.Text = "Reading from " + mainForm.numActiveDicts.ToString() +  " dictionar" + dictFile;
			mainParent.statusBar1.Text = "Loading " + mainForm.numActiveDicts.ToString() +  " dictionar" + dictFile;
			if (checkBoxRemoveDupes.Checked) {
				mainForm.removeDupesOnImport = true;
			}
			else {
				mainForm.removeDupesOnImport = false;
			}
			if (checkBoxRightMouseWordSearch.Checked) {
				mainForm.rightMouseWordSearch = true;
			}
			else {
				mainForm.rightMouseWordSearch = false;
			}
			if (checkBoxSingleClickWordInsert.Checked) {
				mainForm.singleClickWordSelect = true;
			}
			else {
				mainForm.singleClickWordSelect = false;
			}
			if (checkBoxInsertDefinitionsAsClues.Checked) {
				mainForm.insertDefinitionsAsClues = true;
			}
			else {
				mainForm.insertDefinitionsAsClues = false;
			}
			// Every mainForm field above is written before the load thread starts. The wordList
			// form is created hidden, with the main form as its MDI parent.
			wordList wl = new wordList(mainParent, xwParent);
			wl.MdiParent = mainParent;
			wl.Visible = false;

			ThreadStart threadInitialDictionaryLoad = new ThreadStart(wl.initialDictionaryLoad);
			Thread dictionaryLoadThread = new Thread(threadInitialDictionaryLoad);
			dictionaryLoadThread.Start();

			// Blocks the UI thread for 2000 ms after the thread starts, then closes this form. The
			// load continues on its own thread.
			Thread.Sleep(2000);
			this.Close();
		}

		/// <summary>
		/// Nothing in the pool or the options is written here. Only the window position is stored.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			mainForm.dictOptionsLeft = this.Left;
			mainForm.dictOptionsTop = this.Top;
		}

		private void buttonMoveUp_Click(object sender, System.EventArgs e) {
			int index = listViewDictionaries.Items.IndexOf(lvItem);
			// An index below 1 covers both the top item and an lvItem that is not in the list, so
			// those cases leave the order unchanged.
			if ((index < 1) || (lvItem == null)) {
				return;
			}
			// Removing the selected item changes the selection, which sets lvItem again, so the
			// moved item is held here.
			ListViewItem moved = lvItem;
			listViewDictionaries.Items.Remove(moved);
			listViewDictionaries.Items.Insert(index-1, moved);
			// Clearing lvItem means a further move needs a new click or selection change to pick
			// the item again.
			lvItem = null;
			listViewDictionaries.Update();
			listViewDictionaries.Refresh();
			return;
		}

		private void buttonMoveDown_Click(object sender, System.EventArgs e) {
			int index = listViewDictionaries.Items.IndexOf(lvItem);
			// Count-1 is the last row, so the bottom item stays put. A null lvItem is caught by
			// the second test.
			if ((index >= listViewDictionaries.Items.Count-1) || (lvItem == null)) {
				return;
			}
			ListViewItem moved = lvItem;
			listViewDictionaries.Items.Remove(moved);
			listViewDictionaries.Items.Insert(index+1, moved);
			lvItem = null;
			listViewDictionaries.Update();
			listViewDictionaries.Refresh();
			return;
		}

		private void checkBoxRemoveDupes_CheckStateChanged(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Keeps lvItem in step with keyboard selection as well as mouse clicks.
		/// </summary>
		private void listViewDictionaries_SelectedIndexChanged(object sender, System.EventArgs e) {
			lvItem = listViewDictionaries.FocusedItem;
		}
	}
}
