/*
 * Builds and runs a dictionary editor window that sorts words by length into 31 tab pages,
 * labelled 2 to 32, each holding one sorted multi-select list. Each list entry is a single string:
 * the word, padding spaces, a tab, then its clue. The word and clue boxes edit the entry
 * identified by currentLength and currentIndex; the tab and list handlers keep those in step, and
 * savedIndex remembers a position per length. Open, import, duplicate removal and save run on
 * background threads, and whichThread records which one Escape should abort. Hiding or replacing
 * the dictionary offers a save when dictionaryUnchanged is false and Form1.validLicenseKey is set,
 * and the window position is kept in mainForm between showings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Savanna
{
    public partial class Dict : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates every control, then suspends layout on the tab control, each page and the form,
        /// so the many property changes cause one layout pass at the end. Pages are added in length
        /// order, so tab control index i holds words of length i + 2, the same mapping wordTabs and
        /// wordListBoxes use. Column widths grow with word length. Sorted lists keep entries in
        /// text order, which puts the word first. AcceptButton makes Enter press Add. KeyPreview
        /// lets Dict_OnKeyUp see Escape whatever has focus. StartPosition Manual lets Dict_Load
        /// place the form. ControlBox false removes the caption buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( Dict ) );
            this.tabControlDict = new System.Windows.Forms.TabControl();
            this.tab02 = new System.Windows.Forms.TabPage();
            this.listBox02 = new System.Windows.Forms.ListBox();
            this.tab03 = new System.Windows.Forms.TabPage();
            this.listBox03 = new System.Windows.Forms.ListBox();
            this.tab04 = new System.Windows.Forms.TabPage();
            this.listBox04 = new System.Windows.Forms.ListBox();
            this.tab05 = new System.Windows.Forms.TabPage();
            this.listBox05 = new System.Windows.Forms.ListBox();
            this.tab06 = new System.Windows.Forms.TabPage();
            this.listBox06 = new System.Windows.Forms.ListBox();
            this.tab07 = new System.Windows.Forms.TabPage();
            this.listBox07 = new System.Windows.Forms.ListBox();
            this.tab08 = new System.Windows.Forms.TabPage();
            this.listBox08 = new System.Windows.Forms.ListBox();
            this.tab09 = new System.Windows.Forms.TabPage();
            this.listBox09 = new System.Windows.Forms.ListBox();
            this.tab10 = new System.Windows.Forms.TabPage();
            this.listBox10 = new System.Windows.Forms.ListBox();
            this.tab11 = new System.Windows.Forms.TabPage();
            this.listBox11 = new System.Windows.Forms.ListBox();
            this.tab12 = new System.Windows.Forms.TabPage();
            this.listBox12 = new System.Windows.Forms.ListBox();
            this.tab13 = new System.Windows.Forms.TabPage();
            this.listBox13 = new System.Windows.Forms.ListBox();
            this.tab14 = new System.Windows.Forms.TabPage();
            this.listBox14 = new System.Windows.Forms.ListBox();
            this.tab15 = new System.Windows.Forms.TabPage();
            this.listBox15 = new System.Windows.Forms.ListBox();
            this.tab16 = new System.Windows.Forms.TabPage();
            this.listBox16 = new System.Windows.Forms.ListBox();
            this.tab17 = new System.Windows.Forms.TabPage();
            this.listBox17 = new System.Windows.Forms.ListBox();
            this.tab18 = new System.Windows.Forms.TabPage();
            this.listBox18 = new System.Windows.Forms.ListBox();
            this.tab19 = new System.Windows.Forms.TabPage();
            this.listBox19 = new System.Windows.Forms.ListBox();
            this.tab20 = new System.Windows.Forms.TabPage();
            this.listBox20 = new System.Windows.Forms.ListBox();
            this.tab21 = new System.Windows.Forms.TabPage();
            this.listBox21 = new System.Windows.Forms.ListBox();
            this.tab22 = new System.Windows.Forms.TabPage();
            this.listBox22 = new System.Windows.Forms.ListBox();
            this.tab23 = new System.Windows.Forms.TabPage();
            this.listBox23 = new System.Windows.Forms.ListBox();
            this.tab24 = new System.Windows.Forms.TabPage();
            this.listBox24 = new System.Windows.Forms.ListBox();
            this.tab25 = new System.Windows.Forms.TabPage();
            this.listBox25 = new System.Windows.Forms.ListBox();
            this.tab26 = new System.Windows.Forms.TabPage();
            this.listBox26 = new System.Windows.Forms.ListBox();
            this.tab27 = new System.Windows.Forms.TabPage();
            this.listBox27 = new System.Windows.Forms.ListBox();
            this.tab28 = new System.Windows.Forms.TabPage();
            this.listBox28 = new System.Windows.Forms.ListBox();
            this.tab29 = new System.Windows.Forms.TabPage();
            this.listBox29 = new System.Windows.Forms.ListBox();
            this.tab30 = new System.Windows.Forms.TabPage();
            this.listBox30 = new System.Windows.Forms.ListBox();
            this.tab31 = new System.Windows.Forms.TabPage();
            this.listBox31 = new System.Windows.Forms.ListBox();
            this.tab32 = new System.Windows.Forms.TabPage();
            this.listBox32 = new System.Windows.Forms.ListBox();
            this.textBoxWord = new System.Windows.Forms.TextBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanelNumWords = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelFileSize = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelBytesRead = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelProgress = new System.Windows.Forms.StatusBarPanel();
            this.labelWords = new System.Windows.Forms.Label();
            this.buttonRemoveDupes = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOpenDict = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonZapWord = new System.Windows.Forms.Button();
            this.textBoxClue = new System.Windows.Forms.TextBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.progressBarWords = new System.Windows.Forms.ProgressBar();
            this.tabControlDict.SuspendLayout();
            this.tab02.SuspendLayout();
            this.tab03.SuspendLayout();
            this.tab04.SuspendLayout();
            this.tab05.SuspendLayout();
            this.tab06.SuspendLayout();
            this.tab07.SuspendLayout();
            this.tab08.SuspendLayout();
            this.tab09.SuspendLayout();
            this.tab10.SuspendLayout();
            this.tab11.SuspendLayout();
            this.tab12.SuspendLayout();
            this.tab13.SuspendLayout();
            this.tab14.SuspendLayout();
            this.tab15.SuspendLayout();
            this.tab16.SuspendLayout();
            this.tab17.SuspendLayout();
            this.tab18.SuspendLayout();
            this.tab19.SuspendLayout();
            this.tab20.SuspendLayout();
            this.tab21.SuspendLayout();
            this.tab22.SuspendLayout();
            this.tab23.SuspendLayout();
            this.tab24.SuspendLayout();
            this.tab25.SuspendLayout();
            this.tab26.SuspendLayout();
            this.tab27.SuspendLayout();
            this.tab28.SuspendLayout();
            this.tab29.SuspendLayout();
            this.tab30.SuspendLayout();
            this.tab31.SuspendLayout();
            this.tab32.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelNumWords ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelFileSize ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelBytesRead ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelProgress ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlDict
            // 
            this.tabControlDict.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tabControlDict.Controls.Add( this.tab02 );
            this.tabControlDict.Controls.Add( this.tab03 );
            this.tabControlDict.Controls.Add( this.tab04 );
            this.tabControlDict.Controls.Add( this.tab05 );
            this.tabControlDict.Controls.Add( this.tab06 );
            this.tabControlDict.Controls.Add( this.tab07 );
            this.tabControlDict.Controls.Add( this.tab08 );
            this.tabControlDict.Controls.Add( this.tab09 );
            this.tabControlDict.Controls.Add( this.tab10 );
            this.tabControlDict.Controls.Add( this.tab11 );
            this.tabControlDict.Controls.Add( this.tab12 );
            this.tabControlDict.Controls.Add( this.tab13 );
            this.tabControlDict.Controls.Add( this.tab14 );
            this.tabControlDict.Controls.Add( this.tab15 );
            this.tabControlDict.Controls.Add( this.tab16 );
            this.tabControlDict.Controls.Add( this.tab17 );
            this.tabControlDict.Controls.Add( this.tab18 );
            this.tabControlDict.Controls.Add( this.tab19 );
            this.tabControlDict.Controls.Add( this.tab20 );
            this.tabControlDict.Controls.Add( this.tab21 );
            this.tabControlDict.Controls.Add( this.tab22 );
            this.tabControlDict.Controls.Add( this.tab23 );
            this.tabControlDict.Controls.Add( this.tab24 );
            this.tabControlDict.Controls.Add( this.tab25 );
            this.tabControlDict.Controls.Add( this.tab26 );
            this.tabControlDict.Controls.Add( this.tab27 );
            this.tabControlDict.Controls.Add( this.tab28 );
            this.tabControlDict.Controls.Add( this.tab29 );
            this.tabControlDict.Controls.Add( this.tab30 );
            this.tabControlDict.Controls.Add( this.tab31 );
            this.tabControlDict.Controls.Add( this.tab32 );
            this.tabControlDict.HotTrack = true;
            this.tabControlDict.Location = new System.Drawing.Point( 20, 48 );
            this.tabControlDict.Multiline = true;
            this.tabControlDict.Name = "tabControlDict";
            this.tabControlDict.SelectedIndex = 0;
            this.tabControlDict.Size = new System.Drawing.Size( 684, 280 );
            this.tabControlDict.TabIndex = 9;
            this.tabControlDict.SelectedIndexChanged += new System.EventHandler( this.tabControlDict_SelectedIndexChanged );
            // 
            // tab02
            // 
            this.tab02.Controls.Add( this.listBox02 );
            this.tab02.Location = new System.Drawing.Point( 4, 40 );
            this.tab02.Name = "tab02";
            this.tab02.Size = new System.Drawing.Size( 676, 236 );
            this.tab02.TabIndex = 0;
            this.tab02.Text = "2";
            this.tab02.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab02_MouseUp );
            // 
            // listBox02
            // 
            this.listBox02.ColumnWidth = 28;
            this.listBox02.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox02.HorizontalExtent = 3430;
            this.listBox02.HorizontalScrollbar = true;
            this.listBox02.ItemHeight = 12;
            this.listBox02.Location = new System.Drawing.Point( 8, 6 );
            this.listBox02.Name = "listBox02";
            this.listBox02.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox02.Size = new System.Drawing.Size( 656, 220 );
            this.listBox02.Sorted = true;
            this.listBox02.TabIndex = 2;
            this.listBox02.Leave += new System.EventHandler( this.listBox02_Leave );
            this.listBox02.Enter += new System.EventHandler( this.listBox02_Enter );
            this.listBox02.SelectedIndexChanged += new System.EventHandler( this.listBox02_SelectedIndexChanged );
            // 
            // tab03
            // 
            this.tab03.Controls.Add( this.listBox03 );
            this.tab03.Location = new System.Drawing.Point( 4, 40 );
            this.tab03.Name = "tab03";
            this.tab03.Size = new System.Drawing.Size( 676, 236 );
            this.tab03.TabIndex = 1;
            this.tab03.Text = "3";
            this.tab03.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab03_MouseUp );
            // 
            // listBox03
            // 
            this.listBox03.ColumnWidth = 34;
            this.listBox03.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox03.HorizontalExtent = 3430;
            this.listBox03.HorizontalScrollbar = true;
            this.listBox03.ItemHeight = 12;
            this.listBox03.Location = new System.Drawing.Point( 8, 6 );
            this.listBox03.Name = "listBox03";
            this.listBox03.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox03.Size = new System.Drawing.Size( 656, 220 );
            this.listBox03.Sorted = true;
            this.listBox03.TabIndex = 4;
            this.listBox03.Leave += new System.EventHandler( this.listBox03_Leave );
            this.listBox03.Enter += new System.EventHandler( this.listBox03_Enter );
            this.listBox03.SelectedIndexChanged += new System.EventHandler( this.listBox03_SelectedIndexChanged );
            // 
            // tab04
            // 
            this.tab04.Controls.Add( this.listBox04 );
            this.tab04.Location = new System.Drawing.Point( 4, 40 );
            this.tab04.Name = "tab04";
            this.tab04.Size = new System.Drawing.Size( 676, 236 );
            this.tab04.TabIndex = 2;
            this.tab04.Text = "4";
            this.tab04.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab04_MouseUp );
            // 
            // listBox04
            // 
            this.listBox04.ColumnWidth = 60;
            this.listBox04.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox04.HorizontalExtent = 3430;
            this.listBox04.HorizontalScrollbar = true;
            this.listBox04.ItemHeight = 12;
            this.listBox04.Location = new System.Drawing.Point( 8, 6 );
            this.listBox04.Name = "listBox04";
            this.listBox04.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox04.Size = new System.Drawing.Size( 656, 220 );
            this.listBox04.Sorted = true;
            this.listBox04.TabIndex = 5;
            this.listBox04.Leave += new System.EventHandler( this.listBox04_Leave );
            this.listBox04.Enter += new System.EventHandler( this.listBox04_Enter );
            this.listBox04.SelectedIndexChanged += new System.EventHandler( this.listBox04_SelectedIndexChanged );
            // 
            // tab05
            // 
            this.tab05.Controls.Add( this.listBox05 );
            this.tab05.Location = new System.Drawing.Point( 4, 40 );
            this.tab05.Name = "tab05";
            this.tab05.Size = new System.Drawing.Size( 676, 236 );
            this.tab05.TabIndex = 3;
            this.tab05.Text = "5";
            this.tab05.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab05_MouseUp );
            // 
            // listBox05
            // 
            this.listBox05.ColumnWidth = 75;
            this.listBox05.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox05.HorizontalExtent = 3430;
            this.listBox05.HorizontalScrollbar = true;
            this.listBox05.ItemHeight = 12;
            this.listBox05.Location = new System.Drawing.Point( 8, 6 );
            this.listBox05.Name = "listBox05";
            this.listBox05.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox05.Size = new System.Drawing.Size( 656, 208 );
            this.listBox05.Sorted = true;
            this.listBox05.TabIndex = 6;
            this.listBox05.Leave += new System.EventHandler( this.listBox05_Leave );
            this.listBox05.Enter += new System.EventHandler( this.listBox05_Enter );
            this.listBox05.SelectedIndexChanged += new System.EventHandler( this.listBox05_SelectedIndexChanged );
            // 
            // tab06
            // 
            this.tab06.Controls.Add( this.listBox06 );
            this.tab06.Location = new System.Drawing.Point( 4, 40 );
            this.tab06.Name = "tab06";
            this.tab06.Size = new System.Drawing.Size( 676, 236 );
            this.tab06.TabIndex = 4;
            this.tab06.Text = "6";
            this.tab06.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab06_MouseUp );
            // 
            // listBox06
            // 
            this.listBox06.ColumnWidth = 90;
            this.listBox06.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox06.HorizontalExtent = 3430;
            this.listBox06.HorizontalScrollbar = true;
            this.listBox06.ItemHeight = 12;
            this.listBox06.Location = new System.Drawing.Point( 8, 6 );
            this.listBox06.Name = "listBox06";
            this.listBox06.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox06.Size = new System.Drawing.Size( 656, 220 );
            this.listBox06.Sorted = true;
            this.listBox06.TabIndex = 7;
            this.listBox06.Leave += new System.EventHandler( this.listBox06_Leave );
            this.listBox06.Enter += new System.EventHandler( this.listBox06_Enter );
            this.listBox06.SelectedIndexChanged += new System.EventHandler( this.listBox06_SelectedIndexChanged );
            // 
            // tab07
            // 
            this.tab07.Controls.Add( this.listBox07 );
            this.tab07.Location = new System.Drawing.Point( 4, 40 );
            this.tab07.Name = "tab07";
            this.tab07.Size = new System.Drawing.Size( 676, 236 );
            this.tab07.TabIndex = 5;
            this.tab07.Text = "7";
            this.tab07.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab07_MouseUp );
            // 
            // listBox07
            // 
            this.listBox07.ColumnWidth = 100;
            this.listBox07.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox07.HorizontalExtent = 3430;
            this.listBox07.HorizontalScrollbar = true;
            this.listBox07.ItemHeight = 12;
            this.listBox07.Location = new System.Drawing.Point( 8, 6 );
            this.listBox07.Name = "listBox07";
            this.listBox07.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox07.Size = new System.Drawing.Size( 656, 220 );
            this.listBox07.Sorted = true;
            this.listBox07.TabIndex = 8;
            this.listBox07.Leave += new System.EventHandler( this.listBox07_Leave );
            this.listBox07.Enter += new System.EventHandler( this.listBox07_Enter );
            this.listBox07.SelectedIndexChanged += new System.EventHandler( this.listBox07_SelectedIndexChanged );
            // 
            // tab08
            // 
            this.tab08.Controls.Add( this.listBox08 );
            this.tab08.Location = new System.Drawing.Point( 4, 40 );
            this.tab08.Name = "tab08";
            this.tab08.Size = new System.Drawing.Size( 676, 236 );
            this.tab08.TabIndex = 6;
            this.tab08.Text = "8";
            this.tab08.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab08_MouseUp );
            // 
            // listBox08
            // 
            this.listBox08.ColumnWidth = 115;
            this.listBox08.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox08.HorizontalExtent = 3430;
            this.listBox08.HorizontalScrollbar = true;
            this.listBox08.ItemHeight = 12;
            this.listBox08.Location = new System.Drawing.Point( 8, 6 );
            this.listBox08.Name = "listBox08";
            this.listBox08.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox08.Size = new System.Drawing.Size( 656, 220 );
            this.listBox08.Sorted = true;
            this.listBox08.TabIndex = 9;
            this.listBox08.Leave += new System.EventHandler( this.listBox08_Leave );
            this.listBox08.Enter += new System.EventHandler( this.listBox08_Enter );
            this.listBox08.SelectedIndexChanged += new System.EventHandler( this.listBox08_SelectedIndexChanged );
            // 
            // tab09
            // 
            this.tab09.Controls.Add( this.listBox09 );
            this.tab09.Location = new System.Drawing.Point( 4, 40 );
            this.tab09.Name = "tab09";
            this.tab09.Size = new System.Drawing.Size( 676, 236 );
            this.tab09.TabIndex = 7;
            this.tab09.Text = "9";
            this.tab09.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab09_MouseUp );
            // 
            // listBox09
            // 
            this.listBox09.ColumnWidth = 100;
            this.listBox09.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox09.HorizontalExtent = 3430;
            this.listBox09.HorizontalScrollbar = true;
            this.listBox09.ItemHeight = 12;
            this.listBox09.Location = new System.Drawing.Point( 8, 6 );
            this.listBox09.Name = "listBox09";
            this.listBox09.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox09.Size = new System.Drawing.Size( 656, 220 );
            this.listBox09.Sorted = true;
            this.listBox09.TabIndex = 10;
            this.listBox09.Leave += new System.EventHandler( this.listBox09_Leave );
            this.listBox09.Enter += new System.EventHandler( this.listBox09_Enter );
            this.listBox09.SelectedIndexChanged += new System.EventHandler( this.listBox09_SelectedIndexChanged );
            // 
            // tab10
            // 
            this.tab10.Controls.Add( this.listBox10 );
            this.tab10.Location = new System.Drawing.Point( 4, 40 );
            this.tab10.Name = "tab10";
            this.tab10.Size = new System.Drawing.Size( 676, 236 );
            this.tab10.TabIndex = 8;
            this.tab10.Text = "10";
            this.tab10.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab10_MouseUp );
            // 
            // listBox10
            // 
            this.listBox10.ColumnWidth = 110;
            this.listBox10.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox10.HorizontalExtent = 3430;
            this.listBox10.HorizontalScrollbar = true;
            this.listBox10.ItemHeight = 12;
            this.listBox10.Location = new System.Drawing.Point( 8, 6 );
            this.listBox10.Name = "listBox10";
            this.listBox10.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox10.Size = new System.Drawing.Size( 656, 220 );
            this.listBox10.Sorted = true;
            this.listBox10.TabIndex = 11;
            this.listBox10.Leave += new System.EventHandler( this.listBox10_Leave );
            this.listBox10.Enter += new System.EventHandler( this.listBox10_Enter );
            this.listBox10.SelectedIndexChanged += new System.EventHandler( this.listBox10_SelectedIndexChanged );
            // 
            // tab11
            // 
            this.tab11.Controls.Add( this.listBox11 );
            this.tab11.Location = new System.Drawing.Point( 4, 40 );
            this.tab11.Name = "tab11";
            this.tab11.Size = new System.Drawing.Size( 676, 236 );
            this.tab11.TabIndex = 9;
            this.tab11.Text = "11";
            this.tab11.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab11_MouseUp );
            // 
            // listBox11
            // 
            this.listBox11.ColumnWidth = 120;
            this.listBox11.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox11.HorizontalExtent = 3430;
            this.listBox11.HorizontalScrollbar = true;
            this.listBox11.ItemHeight = 12;
            this.listBox11.Location = new System.Drawing.Point( 8, 6 );
            this.listBox11.Name = "listBox11";
            this.listBox11.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox11.Size = new System.Drawing.Size( 656, 220 );
            this.listBox11.Sorted = true;
            this.listBox11.TabIndex = 12;
            this.listBox11.Leave += new System.EventHandler( this.listBox11_Leave );
            this.listBox11.Enter += new System.EventHandler( this.listBox11_Enter );
            this.listBox11.SelectedIndexChanged += new System.EventHandler( this.listBox11_SelectedIndexChanged );
            // 
            // tab12
            // 
            this.tab12.Controls.Add( this.listBox12 );
            this.tab12.Location = new System.Drawing.Point( 4, 40 );
            this.tab12.Name = "tab12";
            this.tab12.Size = new System.Drawing.Size( 676, 236 );
            this.tab12.TabIndex = 10;
            this.tab12.Text = "12";
            this.tab12.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab12_MouseUp );
            // 
            // listBox12
            // 
            this.listBox12.ColumnWidth = 130;
            this.listBox12.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox12.HorizontalExtent = 3430;
            this.listBox12.HorizontalScrollbar = true;
            this.listBox12.ItemHeight = 12;
            this.listBox12.Location = new System.Drawing.Point( 8, 6 );
            this.listBox12.Name = "listBox12";
            this.listBox12.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox12.Size = new System.Drawing.Size( 656, 220 );
            this.listBox12.Sorted = true;
            this.listBox12.TabIndex = 13;
            this.listBox12.Leave += new System.EventHandler( this.listBox12_Leave );
            this.listBox12.Enter += new System.EventHandler( this.listBox12_Enter );
            this.listBox12.SelectedIndexChanged += new System.EventHandler( this.listBox12_SelectedIndexChanged );
            // 
            // tab13
            // 
            this.tab13.Controls.Add( this.listBox13 );
            this.tab13.Location = new System.Drawing.Point( 4, 40 );
            this.tab13.Name = "tab13";
            this.tab13.Size = new System.Drawing.Size( 676, 236 );
            this.tab13.TabIndex = 11;
            this.tab13.Text = "13";
            this.tab13.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab13_MouseUp );
            // 
            // listBox13
            // 
            this.listBox13.ColumnWidth = 140;
            this.listBox13.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox13.HorizontalExtent = 3430;
            this.listBox13.HorizontalScrollbar = true;
            this.listBox13.ItemHeight = 12;
            this.listBox13.Location = new System.Drawing.Point( 8, 6 );
            this.listBox13.Name = "listBox13";
            this.listBox13.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox13.Size = new System.Drawing.Size( 656, 220 );
            this.listBox13.Sorted = true;
            this.listBox13.TabIndex = 14;
            this.listBox13.Leave += new System.EventHandler( this.listBox13_Leave );
            this.listBox13.Enter += new System.EventHandler( this.listBox13_Enter );
            this.listBox13.SelectedIndexChanged += new System.EventHandler( this.listBox13_SelectedIndexChanged );
            // 
            // tab14
            // 
            this.tab14.Controls.Add( this.listBox14 );
            this.tab14.Location = new System.Drawing.Point( 4, 40 );
            this.tab14.Name = "tab14";
            this.tab14.Size = new System.Drawing.Size( 676, 236 );
            this.tab14.TabIndex = 12;
            this.tab14.Text = "14";
            this.tab14.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab14_MouseUp );
            // 
            // listBox14
            // 
            this.listBox14.ColumnWidth = 150;
            this.listBox14.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox14.HorizontalExtent = 3430;
            this.listBox14.HorizontalScrollbar = true;
            this.listBox14.ItemHeight = 12;
            this.listBox14.Location = new System.Drawing.Point( 8, 6 );
            this.listBox14.Name = "listBox14";
            this.listBox14.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox14.Size = new System.Drawing.Size( 656, 220 );
            this.listBox14.Sorted = true;
            this.listBox14.TabIndex = 15;
            this.listBox14.Leave += new System.EventHandler( this.listBox14_Leave );
            this.listBox14.Enter += new System.EventHandler( this.listBox14_Enter );
            this.listBox14.SelectedIndexChanged += new System.EventHandler( this.listBox14_SelectedIndexChanged );
            // 
            // tab15
            // 
            this.tab15.Controls.Add( this.listBox15 );
            this.tab15.Location = new System.Drawing.Point( 4, 40 );
            this.tab15.Name = "tab15";
            this.tab15.Size = new System.Drawing.Size( 676, 236 );
            this.tab15.TabIndex = 13;
            this.tab15.Text = "15";
            this.tab15.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab15_MouseUp );
            // 
            // listBox15
            // 
            this.listBox15.ColumnWidth = 160;
            this.listBox15.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox15.HorizontalExtent = 3430;
            this.listBox15.HorizontalScrollbar = true;
            this.listBox15.ItemHeight = 12;
            this.listBox15.Location = new System.Drawing.Point( 8, 6 );
            this.listBox15.Name = "listBox15";
            this.listBox15.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox15.Size = new System.Drawing.Size( 656, 220 );
            this.listBox15.Sorted = true;
            this.listBox15.TabIndex = 16;
            this.listBox15.Leave += new System.EventHandler( this.listBox15_Leave );
            this.listBox15.Enter += new System.EventHandler( this.listBox15_Enter );
            this.listBox15.SelectedIndexChanged += new System.EventHandler( this.listBox15_SelectedIndexChanged );
            // 
            // tab16
            // 
            this.tab16.Controls.Add( this.listBox16 );
            this.tab16.Location = new System.Drawing.Point( 4, 40 );
            this.tab16.Name = "tab16";
            this.tab16.Size = new System.Drawing.Size( 676, 236 );
            this.tab16.TabIndex = 14;
            this.tab16.Text = "16";
            this.tab16.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab16_MouseUp );
            // 
            // listBox16
            // 
            this.listBox16.ColumnWidth = 170;
            this.listBox16.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox16.HorizontalExtent = 3430;
            this.listBox16.HorizontalScrollbar = true;
            this.listBox16.ItemHeight = 12;
            this.listBox16.Location = new System.Drawing.Point( 8, 6 );
            this.listBox16.Name = "listBox16";
            this.listBox16.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox16.Size = new System.Drawing.Size( 656, 220 );
            this.listBox16.Sorted = true;
            this.listBox16.TabIndex = 17;
            this.listBox16.Leave += new System.EventHandler( this.listBox16_Leave );
            this.listBox16.Enter += new System.EventHandler( this.listBox16_Enter );
            this.listBox16.SelectedIndexChanged += new System.EventHandler( this.listBox16_SelectedIndexChanged );
            // 
            // tab17
            // 
            this.tab17.Controls.Add( this.listBox17 );
            this.tab17.Location = new System.Drawing.Point( 4, 40 );
            this.tab17.Name = "tab17";
            this.tab17.Size = new System.Drawing.Size( 676, 236 );
            this.tab17.TabIndex = 15;
            this.tab17.Text = "17";
            this.tab17.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab17_MouseUp );
            // 
            // listBox17
            // 
            this.listBox17.ColumnWidth = 180;
            this.listBox17.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox17.HorizontalExtent = 3430;
            this.listBox17.HorizontalScrollbar = true;
            this.listBox17.ItemHeight = 12;
            this.listBox17.Location = new System.Drawing.Point( 8, 6 );
            this.listBox17.Name = "listBox17";
            this.listBox17.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox17.Size = new System.Drawing.Size( 656, 220 );
            this.listBox17.Sorted = true;
            this.listBox17.TabIndex = 18;
            this.listBox17.Leave += new System.EventHandler( this.listBox17_Leave );
            this.listBox17.Enter += new System.EventHandler( this.listBox17_Enter );
            this.listBox17.SelectedIndexChanged += new System.EventHandler( this.listBox17_SelectedIndexChanged );
            // 
            // tab18
            // 
            this.tab18.Controls.Add( this.listBox18 );
            this.tab18.Location = new System.Drawing.Point( 4, 40 );
            this.tab18.Name = "tab18";
            this.tab18.Size = new System.Drawing.Size( 676, 236 );
            this.tab18.TabIndex = 16;
            this.tab18.Text = "18";
            this.tab18.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab18_MouseUp );
            // 
            // listBox18
            // 
            this.listBox18.ColumnWidth = 190;
            this.listBox18.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox18.HorizontalExtent = 3430;
            this.listBox18.HorizontalScrollbar = true;
            this.listBox18.ItemHeight = 12;
            this.listBox18.Location = new System.Drawing.Point( 8, 6 );
            this.listBox18.Name = "listBox18";
            this.listBox18.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox18.Size = new System.Drawing.Size( 656, 220 );
            this.listBox18.Sorted = true;
            this.listBox18.TabIndex = 19;
            this.listBox18.Leave += new System.EventHandler( this.listBox18_Leave );
            this.listBox18.Enter += new System.EventHandler( this.listBox18_Enter );
            this.listBox18.SelectedIndexChanged += new System.EventHandler( this.listBox18_SelectedIndexChanged );
            // 
            // tab19
            // 
            this.tab19.Controls.Add( this.listBox19 );
            this.tab19.Location = new System.Drawing.Point( 4, 40 );
            this.tab19.Name = "tab19";
            this.tab19.Size = new System.Drawing.Size( 676, 236 );
            this.tab19.TabIndex = 17;
            this.tab19.Text = "19";
            this.tab19.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab19_MouseUp );
            // 
            // listBox19
            // 
            this.listBox19.ColumnWidth = 200;
            this.listBox19.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox19.HorizontalExtent = 3430;
            this.listBox19.HorizontalScrollbar = true;
            this.listBox19.ItemHeight = 12;
            this.listBox19.Location = new System.Drawing.Point( 8, 6 );
            this.listBox19.Name = "listBox19";
            this.listBox19.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox19.Size = new System.Drawing.Size( 656, 220 );
            this.listBox19.Sorted = true;
            this.listBox19.TabIndex = 20;
            this.listBox19.Leave += new System.EventHandler( this.listBox19_Leave );
            this.listBox19.Enter += new System.EventHandler( this.listBox19_Enter );
            this.listBox19.SelectedIndexChanged += new System.EventHandler( this.listBox19_SelectedIndexChanged );
            // 
            // tab20
            // 
            this.tab20.Controls.Add( this.listBox20 );
            this.tab20.Location = new System.Drawing.Point( 4, 40 );
            this.tab20.Name = "tab20";
            this.tab20.Size = new System.Drawing.Size( 676, 236 );
            this.tab20.TabIndex = 18;
            this.tab20.Text = "20";
            this.tab20.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab20_MouseUp );
            // 
            // listBox20
            // 
            this.listBox20.ColumnWidth = 210;
            this.listBox20.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox20.HorizontalExtent = 3430;
            this.listBox20.HorizontalScrollbar = true;
            this.listBox20.ItemHeight = 12;
            this.listBox20.Location = new System.Drawing.Point( 8, 6 );
            this.listBox20.Name = "listBox20";
            this.listBox20.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox20.Size = new System.Drawing.Size( 656, 220 );
            this.listBox20.Sorted = true;
            this.listBox20.TabIndex = 21;
            this.listBox20.Leave += new System.EventHandler( this.listBox20_Leave );
            this.listBox20.Enter += new System.EventHandler( this.listBox20_Enter );
            this.listBox20.SelectedIndexChanged += new System.EventHandler( this.listBox20_SelectedIndexChanged );
            // 
            // tab21
            // 
            this.tab21.Controls.Add( this.listBox21 );
            this.tab21.Location = new System.Drawing.Point( 4, 40 );
            this.tab21.Name = "tab21";
            this.tab21.Size = new System.Drawing.Size( 676, 236 );
            this.tab21.TabIndex = 19;
            this.tab21.Text = "21";
            this.tab21.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab21_MouseUp );
            // 
            // listBox21
            // 
            this.listBox21.ColumnWidth = 220;
            this.listBox21.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox21.HorizontalExtent = 3430;
            this.listBox21.HorizontalScrollbar = true;
            this.listBox21.ItemHeight = 12;
            this.listBox21.Location = new System.Drawing.Point( 8, 6 );
            this.listBox21.Name = "listBox21";
            this.listBox21.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox21.Size = new System.Drawing.Size( 656, 220 );
            this.listBox21.Sorted = true;
            this.listBox21.TabIndex = 22;
            this.listBox21.Leave += new System.EventHandler( this.listBox21_Leave );
            this.listBox21.Enter += new System.EventHandler( this.listBox21_Enter );
            this.listBox21.SelectedIndexChanged += new System.EventHandler( this.listBox21_SelectedIndexChanged );
            // 
            // tab22
            // 
            this.tab22.Controls.Add( this.listBox22 );
            this.tab22.Location = new System.Drawing.Point( 4, 40 );
            this.tab22.Name = "tab22";
            this.tab22.Size = new System.Drawing.Size( 676, 236 );
            this.tab22.TabIndex = 20;
            this.tab22.Text = "22";
            this.tab22.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab22_MouseUp );
            // 
            // listBox22
            // 
            this.listBox22.ColumnWidth = 240;
            this.listBox22.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox22.HorizontalExtent = 3430;
            this.listBox22.HorizontalScrollbar = true;
            this.listBox22.ItemHeight = 12;
            this.listBox22.Location = new System.Drawing.Point( 8, 6 );
            this.listBox22.Name = "listBox22";
            this.listBox22.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox22.Size = new System.Drawing.Size( 656, 220 );
            this.listBox22.Sorted = true;
            this.listBox22.TabIndex = 23;
            this.listBox22.Leave += new System.EventHandler( this.listBox22_Leave );
            this.listBox22.Enter += new System.EventHandler( this.listBox22_Enter );
            this.listBox22.SelectedIndexChanged += new System.EventHandler( this.listBox22_SelectedIndexChanged );
            // 
            // tab23
            // 
            this.tab23.Controls.Add( this.listBox23 );
            this.tab23.Location = new System.Drawing.Point( 4, 40 );
            this.tab23.Name = "tab23";
            this.tab23.Size = new System.Drawing.Size( 676, 236 );
            this.tab23.TabIndex = 21;
            this.tab23.Text = "23";
            this.tab23.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab23_MouseUp );
            // 
            // listBox23
            // 
            this.listBox23.ColumnWidth = 250;
            this.listBox23.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox23.HorizontalExtent = 3430;
            this.listBox23.HorizontalScrollbar = true;
            this.listBox23.ItemHeight = 12;
            this.listBox23.Location = new System.Drawing.Point( 8, 6 );
            this.listBox23.Name = "listBox23";
            this.listBox23.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox23.Size = new System.Drawing.Size( 656, 220 );
            this.listBox23.Sorted = true;
            this.listBox23.TabIndex = 24;
            this.listBox23.Leave += new System.EventHandler( this.listBox23_Leave );
            this.listBox23.Enter += new System.EventHandler( this.listBox23_Enter );
            this.listBox23.SelectedIndexChanged += new System.EventHandler( this.listBox23_SelectedIndexChanged );
            // 
            // tab24
            // 
            this.tab24.Controls.Add( this.listBox24 );
            this.tab24.Location = new System.Drawing.Point( 4, 40 );
            this.tab24.Name = "tab24";
            this.tab24.Size = new System.Drawing.Size( 676, 236 );
            this.tab24.TabIndex = 22;
            this.tab24.Text = "24";
            this.tab24.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab24_MouseUp );
            // 
            // listBox24
            // 
            this.listBox24.ColumnWidth = 260;
            this.listBox24.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox24.HorizontalExtent = 3430;
            this.listBox24.HorizontalScrollbar = true;
            this.listBox24.ItemHeight = 12;
            this.listBox24.Location = new System.Drawing.Point( 8, 6 );
            this.listBox24.Name = "listBox24";
            this.listBox24.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox24.Size = new System.Drawing.Size( 656, 220 );
            this.listBox24.Sorted = true;
            this.listBox24.TabIndex = 25;
            this.listBox24.Leave += new System.EventHandler( this.listBox24_Leave );
            this.listBox24.Enter += new System.EventHandler( this.listBox24_Enter );
            this.listBox24.SelectedIndexChanged += new System.EventHandler( this.listBox24_SelectedIndexChanged );
            // 
            // tab25
            // 
            this.tab25.Controls.Add( this.listBox25 );
            this.tab25.Location = new System.Drawing.Point( 4, 40 );
            this.tab25.Name = "tab25";
            this.tab25.Size = new System.Drawing.Size( 676, 236 );
            this.tab25.TabIndex = 23;
            this.tab25.Text = "25";
            this.tab25.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab25_MouseUp );
            // 
            // listBox25
            // 
            this.listBox25.ColumnWidth = 270;
            this.listBox25.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox25.HorizontalExtent = 3430;
            this.listBox25.HorizontalScrollbar = true;
            this.listBox25.ItemHeight = 12;
            this.listBox25.Location = new System.Drawing.Point( 8, 6 );
            this.listBox25.Name = "listBox25";
            this.listBox25.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox25.Size = new System.Drawing.Size( 656, 220 );
            this.listBox25.Sorted = true;
            this.listBox25.TabIndex = 26;
            this.listBox25.Leave += new System.EventHandler( this.listBox25_Leave );
            this.listBox25.Enter += new System.EventHandler( this.listBox25_Enter );
            this.listBox25.SelectedIndexChanged += new System.EventHandler( this.listBox25_SelectedIndexChanged );
            // 
            // tab26
            // 
            this.tab26.Controls.Add( this.listBox26 );
            this.tab26.Location = new System.Drawing.Point( 4, 40 );
            this.tab26.Name = "tab26";
            this.tab26.Size = new System.Drawing.Size( 676, 236 );
            this.tab26.TabIndex = 24;
            this.tab26.Text = "26";
            this.tab26.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab26_MouseUp );
            // 
            // listBox26
            // 
            this.listBox26.ColumnWidth = 280;
            this.listBox26.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox26.HorizontalExtent = 3430;
            this.listBox26.HorizontalScrollbar = true;
            this.listBox26.ItemHeight = 12;
            this.listBox26.Location = new System.Drawing.Point( 8, 6 );
            this.listBox26.Name = "listBox26";
            this.listBox26.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox26.Size = new System.Drawing.Size( 656, 220 );
            this.listBox26.Sorted = true;
            this.listBox26.TabIndex = 27;
            this.listBox26.Leave += new System.EventHandler( this.listBox26_Leave );
            this.listBox26.Enter += new System.EventHandler( this.listBox26_Enter );
            this.listBox26.SelectedIndexChanged += new System.EventHandler( this.listBox26_SelectedIndexChanged );
            // 
            // tab27
            // 
            this.tab27.Controls.Add( this.listBox27 );
            this.tab27.Location = new System.Drawing.Point( 4, 40 );
            this.tab27.Name = "tab27";
            this.tab27.Size = new System.Drawing.Size( 676, 236 );
            this.tab27.TabIndex = 25;
            this.tab27.Text = "27";
            this.tab27.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab27_MouseUp );
            // 
            // listBox27
            // 
            this.listBox27.ColumnWidth = 290;
            this.listBox27.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox27.HorizontalExtent = 3430;
            this.listBox27.HorizontalScrollbar = true;
            this.listBox27.ItemHeight = 12;
            this.listBox27.Location = new System.Drawing.Point( 8, 6 );
            this.listBox27.Name = "listBox27";
            this.listBox27.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox27.Size = new System.Drawing.Size( 656, 220 );
            this.listBox27.Sorted = true;
            this.listBox27.TabIndex = 28;
            this.listBox27.Leave += new System.EventHandler( this.listBox27_Leave );
            this.listBox27.Enter += new System.EventHandler( this.listBox27_Enter );
            this.listBox27.SelectedIndexChanged += new System.EventHandler( this.listBox27_SelectedIndexChanged );
            // 
            // tab28
            // 
            this.tab28.Controls.Add( this.listBox28 );
            this.tab28.Location = new System.Drawing.Point( 4, 40 );
            this.tab28.Name = "tab28";
            this.tab28.Size = new System.Drawing.Size( 676, 236 );
            this.tab28.TabIndex = 26;
            this.tab28.Text = "28";
            this.tab28.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab28_MouseUp );
            // 
            // listBox28
            // 
            this.listBox28.ColumnWidth = 310;
            this.listBox28.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox28.HorizontalExtent = 3430;
            this.listBox28.HorizontalScrollbar = true;
            this.listBox28.ItemHeight = 12;
            this.listBox28.Location = new System.Drawing.Point( 8, 6 );
            this.listBox28.Name = "listBox28";
            this.listBox28.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox28.Size = new System.Drawing.Size( 656, 220 );
            this.listBox28.Sorted = true;
            this.listBox28.TabIndex = 29;
            this.listBox28.Leave += new System.EventHandler( this.listBox28_Leave );
            this.listBox28.Enter += new System.EventHandler( this.listBox28_Enter );
            this.listBox28.SelectedIndexChanged += new System.EventHandler( this.listBox28_SelectedIndexChanged );
            // 
            // tab29
            // 
            this.tab29.Controls.Add( this.listBox29 );
            this.tab29.Location = new System.Drawing.Point( 4, 40 );
            this.tab29.Name = "tab29";
            this.tab29.Size = new System.Drawing.Size( 676, 236 );
            this.tab29.TabIndex = 27;
            this.tab29.Text = "29";
            this.tab29.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab29_MouseUp );
            // 
            // listBox29
            // 
            this.listBox29.ColumnWidth = 320;
            this.listBox29.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox29.HorizontalExtent = 3430;
            this.listBox29.HorizontalScrollbar = true;
            this.listBox29.ItemHeight = 12;
            this.listBox29.Location = new System.Drawing.Point( 8, 6 );
            this.listBox29.Name = "listBox29";
            this.listBox29.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox29.Size = new System.Drawing.Size( 656, 220 );
            this.listBox29.Sorted = true;
            this.listBox29.TabIndex = 30;
            this.listBox29.Leave += new System.EventHandler( this.listBox29_Leave );
            this.listBox29.Enter += new System.EventHandler( this.listBox29_Enter );
            this.listBox29.SelectedIndexChanged += new System.EventHandler( this.listBox29_SelectedIndexChanged );
            // 
            // tab30
            // 
            this.tab30.Controls.Add( this.listBox30 );
            this.tab30.Location = new System.Drawing.Point( 4, 40 );
            this.tab30.Name = "tab30";
            this.tab30.Size = new System.Drawing.Size( 676, 236 );
            this.tab30.TabIndex = 28;
            this.tab30.Text = "30";
            this.tab30.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab30_MouseUp );
            // 
            // listBox30
            // 
            this.listBox30.ColumnWidth = 340;
            this.listBox30.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox30.HorizontalExtent = 3430;
            this.listBox30.HorizontalScrollbar = true;
            this.listBox30.ItemHeight = 12;
            this.listBox30.Location = new System.Drawing.Point( 8, 6 );
            this.listBox30.Name = "listBox30";
            this.listBox30.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox30.Size = new System.Drawing.Size( 656, 220 );
            this.listBox30.Sorted = true;
            this.listBox30.TabIndex = 31;
            this.listBox30.Leave += new System.EventHandler( this.listBox30_Leave );
            this.listBox30.Enter += new System.EventHandler( this.listBox30_Enter );
            this.listBox30.SelectedIndexChanged += new System.EventHandler( this.listBox30_SelectedIndexChanged );
            // 
            // tab31
            // 
            this.tab31.Controls.Add( this.listBox31 );
            this.tab31.Location = new System.Drawing.Point( 4, 40 );
            this.tab31.Name = "tab31";
            this.tab31.Size = new System.Drawing.Size( 676, 236 );
            this.tab31.TabIndex = 29;
            this.tab31.Text = "31";
            this.tab31.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab31_MouseUp );
            // 
            // listBox31
            // 
            this.listBox31.ColumnWidth = 350;
            this.listBox31.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox31.HorizontalExtent = 3430;
            this.listBox31.HorizontalScrollbar = true;
            this.listBox31.ItemHeight = 12;
            this.listBox31.Location = new System.Drawing.Point( 8, 6 );
            this.listBox31.Name = "listBox31";
            this.listBox31.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox31.Size = new System.Drawing.Size( 656, 220 );
            this.listBox31.Sorted = true;
            this.listBox31.TabIndex = 32;
            this.listBox31.Leave += new System.EventHandler( this.listBox31_Leave );
            this.listBox31.Enter += new System.EventHandler( this.listBox31_Enter );
            this.listBox31.SelectedIndexChanged += new System.EventHandler( this.listBox31_SelectedIndexChanged );
            // 
            // tab32
            // 
            this.tab32.Controls.Add( this.listBox32 );
            this.tab32.Location = new System.Drawing.Point( 4, 40 );
            this.tab32.Name = "tab32";
            this.tab32.Size = new System.Drawing.Size( 676, 236 );
            this.tab32.TabIndex = 30;
            this.tab32.Text = "32";
            this.tab32.MouseUp += new System.Windows.Forms.MouseEventHandler( this.tab32_MouseUp );
            // 
            // listBox32
            // 
            this.listBox32.ColumnWidth = 360;
            this.listBox32.Font = new System.Drawing.Font( "Andale Mono", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.listBox32.HorizontalExtent = 3430;
            this.listBox32.HorizontalScrollbar = true;
            this.listBox32.Location = new System.Drawing.Point( 8, 6 );
            this.listBox32.Name = "listBox32";
            this.listBox32.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox32.Size = new System.Drawing.Size( 656, 225 );
            this.listBox32.Sorted = true;
            this.listBox32.TabIndex = 33;
            this.listBox32.Leave += new System.EventHandler( this.listBox32_Leave );
            this.listBox32.Enter += new System.EventHandler( this.listBox32_Enter );
            this.listBox32.SelectedIndexChanged += new System.EventHandler( this.listBox32_SelectedIndexChanged );
            // 
            // textBoxWord
            // 
            this.textBoxWord.Location = new System.Drawing.Point( 16, 336 );
            this.textBoxWord.MaxLength = 50;
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new System.Drawing.Size( 192, 20 );
            this.textBoxWord.TabIndex = 70;
            this.textBoxWord.Text = "";
            this.toolTip1.SetToolTip( this.textBoxWord, "Enter/update word (up to 32 characters)" );
            this.textBoxWord.TextChanged += new System.EventHandler( this.textBoxWord_TextChanged );
            // 
            // buttonImport
            // 
            this.buttonImport.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonImport.Image" ) ) );
            this.buttonImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonImport.Location = new System.Drawing.Point( 624, 8 );
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size( 80, 23 );
            this.buttonImport.TabIndex = 1;
            this.buttonImport.Text = "Import";
            this.toolTip1.SetToolTip( this.buttonImport, "Import text (words and clues) into the current Dictionary" );
            this.buttonImport.Click += new System.EventHandler( this.buttonImport_Click );
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point( 16, 360 );
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size( 40, 23 );
            this.buttonAdd.TabIndex = 76;
            this.buttonAdd.Text = "Add";
            this.toolTip1.SetToolTip( this.buttonAdd, "Add a new word to the Dictionary" );
            this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Dictionary files|*.wdz";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point( 0, 444 );
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange( new System.Windows.Forms.StatusBarPanel[] {
                                                                                            this.statusBarPanelNumWords,
                                                                                            this.statusBarPanelFileSize,
                                                                                            this.statusBarPanelBytesRead,
                                                                                            this.statusBarPanelProgress} );
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size( 720, 24 );
            this.statusBar1.SizingGrip = false;
            this.statusBar1.TabIndex = 11;
            this.statusBar1.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler( this.statusBar1_PanelClick );
            // 
            // statusBarPanelProgress
            // 
            this.statusBarPanelProgress.Width = 200;
            // 
            // labelWords
            // 
            this.labelWords.Location = new System.Drawing.Point( 176, 8 );
            this.labelWords.Name = "labelWords";
            this.labelWords.Size = new System.Drawing.Size( 440, 32 );
            this.labelWords.TabIndex = 12;
            // 
            // buttonRemoveDupes
            // 
            this.buttonRemoveDupes.Location = new System.Drawing.Point( 216, 416 );
            this.buttonRemoveDupes.Name = "buttonRemoveDupes";
            this.buttonRemoveDupes.Size = new System.Drawing.Size( 112, 23 );
            this.buttonRemoveDupes.TabIndex = 96;
            this.buttonRemoveDupes.Text = "Remove Duplicates";
            this.toolTip1.SetToolTip( this.buttonRemoveDupes, "Remove duplicate words (may take considerable time)" );
            this.buttonRemoveDupes.Click += new System.EventHandler( this.buttonRemoveDupes_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point( 16, 416 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 64, 23 );
            this.buttonCancel.TabIndex = 94;
            this.buttonCancel.Text = "Close";
            this.toolTip1.SetToolTip( this.buttonCancel, "Close this window" );
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // buttonOpenDict
            // 
            this.buttonOpenDict.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonOpenDict.Image" ) ) );
            this.buttonOpenDict.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpenDict.Location = new System.Drawing.Point( 16, 8 );
            this.buttonOpenDict.Name = "buttonOpenDict";
            this.buttonOpenDict.TabIndex = 0;
            this.buttonOpenDict.Text = "Open";
            this.toolTip1.SetToolTip( this.buttonOpenDict, "Open a new Dictionary" );
            this.buttonOpenDict.Click += new System.EventHandler( this.buttonOpenDict_Click );
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point( 640, 416 );
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size( 64, 23 );
            this.buttonSave.TabIndex = 110;
            this.buttonSave.Text = "Save";
            this.toolTip1.SetToolTip( this.buttonSave, "Save the current Dictionary" );
            this.buttonSave.Click += new System.EventHandler( this.buttonSave_Click );
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point( 72, 360 );
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size( 56, 23 );
            this.buttonUpdate.TabIndex = 78;
            this.buttonUpdate.Text = "Update";
            this.toolTip1.SetToolTip( this.buttonUpdate, "Update the Dictionary with your changes" );
            this.buttonUpdate.Click += new System.EventHandler( this.buttonUpdate_Click );
            // 
            // buttonZapWord
            // 
            this.buttonZapWord.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonZapWord.Image" ) ) );
            this.buttonZapWord.Location = new System.Drawing.Point( 184, 360 );
            this.buttonZapWord.Name = "buttonZapWord";
            this.buttonZapWord.Size = new System.Drawing.Size( 24, 24 );
            this.buttonZapWord.TabIndex = 80;
            this.toolTip1.SetToolTip( this.buttonZapWord, "Delete selected word(s)" );
            this.buttonZapWord.Click += new System.EventHandler( this.buttonZapWord_Click );
            // 
            // textBoxClue
            // 
            this.textBoxClue.Location = new System.Drawing.Point( 216, 336 );
            this.textBoxClue.MaxLength = 450;
            this.textBoxClue.Multiline = true;
            this.textBoxClue.Name = "textBoxClue";
            this.textBoxClue.Size = new System.Drawing.Size( 488, 72 );
            this.textBoxClue.TabIndex = 72;
            this.textBoxClue.Text = "";
            this.toolTip1.SetToolTip( this.textBoxClue, "Enter/update clue (up to 420 characters)" );
            this.textBoxClue.TextChanged += new System.EventHandler( this.textBoxClue_TextChanged );
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point( 104, 8 );
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size( 56, 23 );
            this.buttonNew.TabIndex = 111;
            this.buttonNew.Text = "New";
            this.toolTip1.SetToolTip( this.buttonNew, "Close the current Dictionary" );
            this.buttonNew.Click += new System.EventHandler( this.buttonNew_Click );
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.progressBar1.Location = new System.Drawing.Point( 304, 452 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 392, 23 );
            this.progressBar1.TabIndex = 3;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Location = new System.Drawing.Point( 560, 416 );
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size( 64, 23 );
            this.buttonSaveAs.TabIndex = 105;
            this.buttonSaveAs.Text = "Save As...";
            this.toolTip1.SetToolTip( this.buttonSaveAs, "Save this Dictionary with a specified name" );
            this.buttonSaveAs.Click += new System.EventHandler( this.buttonSaveAs_Click );
            // 
            // buttonSearch
            // 
            this.buttonSearch.Image = ( (System.Drawing.Image)( resources.GetObject( "buttonSearch.Image" ) ) );
            this.buttonSearch.Location = new System.Drawing.Point( 144, 360 );
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size( 24, 24 );
            this.buttonSearch.TabIndex = 112;
            this.toolTip1.SetToolTip( this.buttonSearch, "Search for a word in the Dictionary" );
            this.buttonSearch.Click += new System.EventHandler( this.buttonSearch_Click );
            // 
            // progressBarWords
            // 
            this.progressBarWords.Location = new System.Drawing.Point( 304, 448 );
            this.progressBarWords.Name = "progressBarWords";
            this.progressBarWords.Size = new System.Drawing.Size( 408, 18 );
            this.progressBarWords.TabIndex = 113;
            this.progressBarWords.Visible = false;
            // 
            // Dict
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 720, 468 );
            this.ControlBox = false;
            this.Controls.Add( this.progressBarWords );
            this.Controls.Add( this.buttonSearch );
            this.Controls.Add( this.buttonSaveAs );
            this.Controls.Add( this.buttonNew );
            this.Controls.Add( this.textBoxClue );
            this.Controls.Add( this.textBoxWord );
            this.Controls.Add( this.buttonZapWord );
            this.Controls.Add( this.buttonUpdate );
            this.Controls.Add( this.buttonSave );
            this.Controls.Add( this.buttonOpenDict );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonRemoveDupes );
            this.Controls.Add( this.labelWords );
            this.Controls.Add( this.statusBar1 );
            this.Controls.Add( this.buttonAdd );
            this.Controls.Add( this.buttonImport );
            this.Controls.Add( this.tabControlDict );
            this.Controls.Add( this.progressBar1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dict";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dictionary Management";
            this.Closing += new System.ComponentModel.CancelEventHandler( this.Dict_Closing );
            this.Load += new System.EventHandler( this.Dict_Load );
            this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.Dict_OnKeyUp );
            this.tabControlDict.ResumeLayout( false );
            this.tab02.ResumeLayout( false );
            this.tab03.ResumeLayout( false );
            this.tab04.ResumeLayout( false );
            this.tab05.ResumeLayout( false );
            this.tab06.ResumeLayout( false );
            this.tab07.ResumeLayout( false );
            this.tab08.ResumeLayout( false );
            this.tab09.ResumeLayout( false );
            this.tab10.ResumeLayout( false );
            this.tab11.ResumeLayout( false );
            this.tab12.ResumeLayout( false );
            this.tab13.ResumeLayout( false );
            this.tab14.ResumeLayout( false );
            this.tab15.ResumeLayout( false );
            this.tab16.ResumeLayout( false );
            this.tab17.ResumeLayout( false );
            this.tab18.ResumeLayout( false );
            this.tab19.ResumeLayout( false );
            this.tab20.ResumeLayout( false );
            this.tab21.ResumeLayout( false );
            this.tab22.ResumeLayout( false );
            this.tab23.ResumeLayout( false );
            this.tab24.ResumeLayout( false );
            this.tab25.ResumeLayout( false );
            this.tab26.ResumeLayout( false );
            this.tab27.ResumeLayout( false );
            this.tab28.ResumeLayout( false );
            this.tab29.ResumeLayout( false );
            this.tab30.ResumeLayout( false );
            this.tab31.ResumeLayout( false );
            this.tab32.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelNumWords ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelFileSize ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelBytesRead ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.statusBarPanelProgress ) ).EndInit();
            this.ResumeLayout( false );

        }

        // Tab pages in order of word length, starting at two letters.
        private TabPage[] wordTabs()
        {
            // A new array is built on each call. Index is word length minus two, so element 0 is
            // two letters and element 30 is thirty-two letters.
            return new TabPage[] {
                this.tab02, this.tab03, this.tab04, this.tab05, this.tab06, this.tab07, this.tab08, this.tab09,
                this.tab10, this.tab11, this.tab12, this.tab13, this.tab14, this.tab15, this.tab16, this.tab17,
                this.tab18, this.tab19, this.tab20, this.tab21, this.tab22, this.tab23, this.tab24, this.tab25,
                this.tab26, this.tab27, this.tab28, this.tab29, this.tab30, this.tab31, this.tab32 };
        }

        // Word lists in order of word length, starting at two letters.
        private ListBox[] wordListBoxes()
        {
            // The order must match wordTabs exactly, because callers such as
            // tabControlDict_SelectedIndexChanged pair a tab and a list by the same index.
            return new ListBox[] {
                this.listBox02, this.listBox03, this.listBox04, this.listBox05, this.listBox06, this.listBox07, this.listBox08, this.listBox09,
                this.listBox10, this.listBox11, this.listBox12, this.listBox13, this.listBox14, this.listBox15, this.listBox16, this.listBox17,
                this.listBox18, this.listBox19, this.listBox20, this.listBox21, this.listBox22, this.listBox23, this.listBox24, this.listBox25,
                this.listBox26, this.listBox27, this.listBox28, this.listBox29, this.listBox30, this.listBox31, this.listBox32 };
        }

        /// <summary>
        /// Makes length the current one and shows how many entries its list holds. It is called on
        /// every tab change and on a mouse click inside a page.
        /// </summary>
        private void showTabCount( int length, ListBox box )
        {
            // refreshSelection and the list Enter handlers rely on currentLength to find the list
            // that the word and clue boxes belong to.
            this.currentLength = length;
            // For example, a list of 120 entries on the five-letter tab shows "120 words (5)" in
            // the third status panel.
            this.statusBarPanelBytesRead.Text = box.Items.Count.ToString() + " words (" + length.ToString() + ")";
        }

        /// <summary>
        /// Called when a list gets focus. It restores the position saved by that list's Leave
        /// handler and shows that entry again.
        /// </summary>
        private void enterWordList( int length )
        {
            // savedIndex is indexed by the word length itself, from 2 to 32, not by length minus
            // two. currentLength is not set here; refreshSelection reads whatever the last tab
            // change or click stored.
            this.currentIndex = this.savedIndex[length];
            this.refreshSelection();
        }

        /// <summary>
        /// Keeps currentIndex and currentLength on the list the user is clicking in, so Update and
        /// Delete act on that list.
        /// </summary>
        private void listSelectionChanged( int length, ListBox box )
        {
            // With several items selected, SelectedIndex still gives a single index, so
            // currentIndex follows only one item of the selection.
            this.currentIndex = box.SelectedIndex;
            this.currentLength = length;
            // -1 means nothing is selected. Both fields are emptied so no stale word stays on
            // screen for Update to use.
            if ( this.currentIndex == -1 )
            {
                this.textBoxWord.Text = "";
                this.textBoxClue.Text = "";
                return;
            }
            // The whole entry string, word, padding, tab and clue, goes to showWordPair to fill
            // the two boxes.
            this.showWordPair( (string)box.SelectedItem );
        }

        /// <summary>
        /// Used by the Escape handler before asking whether to stop a job. It reports whether the
        /// thread has started and not yet ended.
        /// </summary>
        private static bool isRunning( Thread thread )
        {
            // A thread counts as running unless its state has the Stopped or Unstarted bit.
            // Running (no bits) and WaitSleepJoin give true. Unstarted gives false. A thread that
            // has been asked to abort but has not yet ended also gives true.
            return ( thread.ThreadState & ( ThreadState.Stopped | ThreadState.Unstarted ) ) == 0;
        }

        /// <summary>
        /// This is the shared Yes/No/Cancel save question used by the close and replace paths. Yes
        /// is the default button, and each caller decides what No and Cancel do.
        /// </summary>
        private DialogResult askSaveChanges()
        {
            return MessageBox.Show( this.msgText.msg0023, this.msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the user cancels. Callers test for ""
        /// before writing, since the dialog's result itself is not returned.
        /// </summary>
        private string askSaveFileName( string filter )
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = filter;
            dialog.Title = "Save Dictionary";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            // The dialog is a new one each time, so a cancelled dialog leaves FileName at its
            // initial empty value.
            dialog.ShowDialog();
            return dialog.FileName;
        }

        /// <summary>
        /// Resets the title and the three text panels after the dictionary is emptied. The progress
        /// panel is left alone.
        /// </summary>
        private void clearStatus()
        {
            this.Text = "Dictionary Management";
            this.statusBarPanelNumWords.Text = "";
            this.statusBarPanelFileSize.Text = "";
            this.statusBarPanelBytesRead.Text = "";
            // An empty saveFileName makes the save paths in this file ask for a new file name
            // instead of writing to the previous one.
            this.saveFileName = "";
        }

        // Offers to save pending changes before the dictionary is replaced.
        private void saveBeforeReplacing()
        {
            // Nothing is offered when the dictionary is unchanged or Form1.validLicenseKey is
            // false. The caller then goes on to replace the dictionary.
            if ( !this.dictionaryUnchanged && Form1.validLicenseKey )
            {
                if ( this.askSaveChanges() == DialogResult.Yes )
                {
                    new bitChar();
                    // With a known file name the dictionary is written straight away. Otherwise
                    // the user is asked for one.
                    if ( this.saveFileName != "" && this.saveFileName != null )
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.writeDictionary();
                        Cursor.Current = Cursors.Default;
                        this.Close();
                    }
                    else
                    {
                        // If the user cancels this dialog, saveFileName becomes empty and nothing
                        // is written. Answers other than Yes to the first question also write
                        // nothing.
                        this.saveFileName = this.askSaveFileName( "Dictionary 'LEX' file|*.Lex" );
                        if ( this.saveFileName != "" && this.saveFileName != null )
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.writeDictionary();
                        }
                    }
                }
            }
        }

        // Shows the word and clue of item currentIndex in the list for currentLength. When that
        // list is not on the selected tab or has no such item, both fields are cleared and
        // nothing counts as selected, so Update cannot replace an entry of another tab.
        private void refreshSelection()
        {
            // currentLength must be between 2 and 32. For example, 5 selects listBox05 at index 3.
            ListBox box = this.wordListBoxes()[this.currentLength - 2];
            // Checks three things at once: the list belongs to the tab now showing, and
            // currentIndex is between 0 and Count - 1. An index left over from a longer list, or
            // an empty list, takes the clearing branch.
            if ( this.tabControlDict.SelectedTab != this.wordTabs()[this.currentLength - 2] || this.currentIndex < 0 || this.currentIndex >= box.Items.Count )
            {
                // Setting -1 keeps currentIndex consistent with the empty fields, so the buttons
                // that act on currentIndex do not address an entry the user cannot see.
                this.currentIndex = -1;
                this.textBoxWord.Text = "";
                this.textBoxClue.Text = "";
                return;
            }
            this.showWordPair( (string)box.Items[this.currentIndex] );
        }

        /// <summary>
        /// Runs as the body of rDupes. In every list an entry whose word (the text before the tab,
        /// compared without regard to case, as FindString does) came earlier in that list is
        /// removed, so the first entry of each word and its clue stay.
        /// </summary>
        private void removeDuplicates()
        {
            // This counts the entries removed from all lists together. The count decides between
            // the message box and the status text at the end.
            int removed = 0;
            Cursor.Current = Cursors.WaitCursor;
            this.disableButtons();
            this.beginUpdate();
            this.statusBarPanelBytesRead.Text = "Removing duplicates...";
            foreach ( ListBox box in this.wordListBoxes() )
            {
                // A fresh set for each list, so a word is only compared with entries of the same
                // length.
                System.Collections.Generic.HashSet<string> seen = new System.Collections.Generic.HashSet<string>();
                // j only moves forward when an entry is kept. RemoveAt shifts the following
                // entries down, so after a removal the same j already holds the next entry.
                for ( int j = 0; j < box.Items.Count; )
                {
                    string entry = (string)box.Items[j];
                    int tab = entry.IndexOf( '\t' );
                    // The key is the text before the first tab, trimmed and upper-cased; an entry
                    // with no tab uses all of its text. For example, "CAT         \tpet" gives
                    // "CAT" and is kept. A later "Cat\tanimal" also gives "CAT"; Add returns
                    // false, so it is removed.
                    if ( seen.Add( ( tab < 0 ? entry : entry.Substring( 0, tab ) ).Trim().ToUpper() ) )
                    {
                        j++;
                    }
                    else
                    {
                        // The list is sorted, so the entry that survives is the first one in the
                        // list's current order, along with its clue.
                        box.Items.RemoveAt( j );
                        removed++;
                    }
                }
            }
            this.endUpdate();
            // Clearing whichThread before the buttons come back means a later Escape no longer
            // tries to abort this finished thread.
            this.whichThread = 0;
            this.enableButtons();
            this.showWordCount();
            Cursor.Current = Cursors.Default;
            // When nothing was removed, the status text is cleared, msg0021 is shown, and the
            // dictionary keeps its unchanged flag.
            if ( removed == 0 )
            {
                this.statusBarPanelBytesRead.Text = "";
                MessageBox.Show( this.msgText.msg0021, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
                return;
            }
            // Removing entries counts as an edit, so the close and replace paths will offer to
            // save.
            this.dictionaryUnchanged = false;
            // For example, removed = 1 shows "1 word removed" and removed = 3 shows "3 words
            // removed".
            this.statusBarPanelBytesRead.Text = removed.ToString() + ( removed == 1 ? " word removed" : " words removed" );
        }

        /// <summary>
        /// Runs whenever the user picks another length tab, and also when buttonSearch_Click
        /// switches tabs in code.
        /// </summary>
        private void tabControlDict_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;
            // Called before currentLength is updated. It compares the old length with the new tab,
            // so after a real change it finds them different and clears both fields and
            // currentIndex.
            this.refreshSelection();
            TabPage[] tabs = this.wordTabs();
            ListBox[] boxes = this.wordListBoxes();
            for ( int i = 0; i < tabs.Length; i++ )
            {
                if ( this.tabControlDict.SelectedTab == tabs[i] )
                {
                    // Clearing the new list's selection raises its SelectedIndexChanged with -1.
                    // listSelectionChanged then empties the fields, so the page always opens with
                    // nothing selected.
                    boxes[i].SelectedItem = null;
                    // Only now does currentLength move to the new tab, at i + 2. For example,
                    // index 3 is five-letter words.
                    this.showTabCount( i + 2, boxes[i] );
                    break;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A click inside the page makes it the current length and refreshes the count. Each of the
        /// 31 pages repeats this pattern with its own length.
        /// </summary>
        private void tab02_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 2, this.listBox02 );
        }

        /// <summary>
        /// Remembers where the user was in this list, so the matching Enter handler can show the
        /// same entry when focus returns.
        /// </summary>
        private void listBox02_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[2] = this.currentIndex;
        }

        /// <summary>
        /// On focus, restores the entry remembered for two-letter words.
        /// </summary>
        private void listBox02_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 2 );
        }

        /// <summary>
        /// Every list forwards its selection changes with its own length and list box. The 31
        /// handler sets differ only in these two arguments.
        /// </summary>
        private void listBox02_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 2, this.listBox02 );
        }

        private void tab03_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 3, this.listBox03 );
        }

        private void listBox03_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[3] = this.currentIndex;
        }

        private void listBox03_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 3 );
        }

        private void listBox03_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 3, this.listBox03 );
        }

        private void tab04_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 4, this.listBox04 );
        }

        private void listBox04_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[4] = this.currentIndex;
        }

        private void listBox04_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 4 );
        }

        private void listBox04_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 4, this.listBox04 );
        }

        private void tab05_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 5, this.listBox05 );
        }

        private void listBox05_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[5] = this.currentIndex;
        }

        private void listBox05_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 5 );
        }

        private void listBox05_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 5, this.listBox05 );
        }

        private void tab06_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 6, this.listBox06 );
        }

        private void listBox06_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[6] = this.currentIndex;
        }

        private void listBox06_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 6 );
        }

        private void listBox06_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 6, this.listBox06 );
        }

        private void tab07_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 7, this.listBox07 );
        }

        private void listBox07_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[7] = this.currentIndex;
        }

        private void listBox07_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 7 );
        }

        private void listBox07_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 7, this.listBox07 );
        }

        private void tab08_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 8, this.listBox08 );
        }

        private void listBox08_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[8] = this.currentIndex;
        }

        private void listBox08_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 8 );
        }

        private void listBox08_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 8, this.listBox08 );
        }

        private void tab09_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 9, this.listBox09 );
        }

        private void listBox09_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[9] = this.currentIndex;
        }

        private void listBox09_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 9 );
        }

        private void listBox09_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 9, this.listBox09 );
        }

        private void tab10_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 10, this.listBox10 );
        }

        private void listBox10_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[10] = this.currentIndex;
        }

        private void listBox10_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 10 );
        }

        private void listBox10_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 10, this.listBox10 );
        }

        private void tab11_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 11, this.listBox11 );
        }

        private void listBox11_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[11] = this.currentIndex;
        }

        private void listBox11_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 11 );
        }

        private void listBox11_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 11, this.listBox11 );
        }

        private void tab12_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 12, this.listBox12 );
        }

        private void listBox12_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[12] = this.currentIndex;
        }

        private void listBox12_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 12 );
        }

        private void listBox12_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 12, this.listBox12 );
        }

        private void tab13_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 13, this.listBox13 );
        }

        private void listBox13_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[13] = this.currentIndex;
        }

        private void listBox13_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 13 );
        }

        private void listBox13_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 13, this.listBox13 );
        }

        private void tab14_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 14, this.listBox14 );
        }

        private void listBox14_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[14] = this.currentIndex;
        }

        private void listBox14_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 14 );
        }

        private void listBox14_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 14, this.listBox14 );
        }

        private void tab15_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 15, this.listBox15 );
        }

        private void listBox15_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[15] = this.currentIndex;
        }

        private void listBox15_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 15 );
        }

        private void listBox15_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 15, this.listBox15 );
        }

        private void tab16_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 16, this.listBox16 );
        }

        private void listBox16_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[16] = this.currentIndex;
        }

        private void listBox16_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 16 );
        }

        private void listBox16_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 16, this.listBox16 );
        }

        private void tab17_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 17, this.listBox17 );
        }

        private void listBox17_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[17] = this.currentIndex;
        }

        private void listBox17_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 17 );
        }

        private void listBox17_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 17, this.listBox17 );
        }

        private void tab18_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 18, this.listBox18 );
        }

        private void listBox18_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[18] = this.currentIndex;
        }

        private void listBox18_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 18 );
        }

        private void listBox18_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 18, this.listBox18 );
        }

        private void tab19_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 19, this.listBox19 );
        }

        private void listBox19_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[19] = this.currentIndex;
        }

        private void listBox19_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 19 );
        }

        private void listBox19_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 19, this.listBox19 );
        }

        private void tab20_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 20, this.listBox20 );
        }

        private void listBox20_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[20] = this.currentIndex;
        }

        private void listBox20_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 20 );
        }

        private void listBox20_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 20, this.listBox20 );
        }

        private void tab21_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 21, this.listBox21 );
        }

        private void listBox21_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[21] = this.currentIndex;
        }

        private void listBox21_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 21 );
        }

        private void listBox21_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 21, this.listBox21 );
        }

        private void tab22_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 22, this.listBox22 );
        }

        private void listBox22_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[22] = this.currentIndex;
        }

        private void listBox22_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 22 );
        }

        private void listBox22_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 22, this.listBox22 );
        }

        private void tab23_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 23, this.listBox23 );
        }

        private void listBox23_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[23] = this.currentIndex;
        }

        private void listBox23_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 23 );
        }

        private void listBox23_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 23, this.listBox23 );
        }

        private void tab24_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 24, this.listBox24 );
        }

        private void listBox24_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[24] = this.currentIndex;
        }

        private void listBox24_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 24 );
        }

        private void listBox24_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 24, this.listBox24 );
        }

        private void tab25_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 25, this.listBox25 );
        }

        private void listBox25_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[25] = this.currentIndex;
        }

        private void listBox25_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 25 );
        }

        private void listBox25_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 25, this.listBox25 );
        }

        private void tab26_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 26, this.listBox26 );
        }

        private void listBox26_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[26] = this.currentIndex;
        }

        private void listBox26_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 26 );
        }

        private void listBox26_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 26, this.listBox26 );
        }

        private void tab27_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 27, this.listBox27 );
        }

        private void listBox27_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[27] = this.currentIndex;
        }

        private void listBox27_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 27 );
        }

        private void listBox27_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 27, this.listBox27 );
        }

        private void tab28_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 28, this.listBox28 );
        }

        private void listBox28_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[28] = this.currentIndex;
        }

        private void listBox28_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 28 );
        }

        private void listBox28_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 28, this.listBox28 );
        }

        private void tab29_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 29, this.listBox29 );
        }

        private void listBox29_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[29] = this.currentIndex;
        }

        private void listBox29_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 29 );
        }

        private void listBox29_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 29, this.listBox29 );
        }

        private void tab30_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 30, this.listBox30 );
        }

        private void listBox30_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[30] = this.currentIndex;
        }

        private void listBox30_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 30 );
        }

        private void listBox30_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 30, this.listBox30 );
        }

        private void tab31_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 31, this.listBox31 );
        }

        private void listBox31_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[31] = this.currentIndex;
        }

        private void listBox31_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 31 );
        }

        private void listBox31_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 31, this.listBox31 );
        }

        /// <summary>
        /// The last page, thirty-two-letter words, is the longest length any list holds.
        /// </summary>
        private void tab32_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            this.showTabCount( 32, this.listBox32 );
        }

        private void listBox32_Leave( object sender, System.EventArgs e )
        {
            this.savedIndex[32] = this.currentIndex;
        }

        private void listBox32_Enter( object sender, System.EventArgs e )
        {
            this.enterWordList( 32 );
        }

        /// <summary>
        /// Keeps the selection state on the thirty-two-letter list when the user clicks in it.
        /// </summary>
        private void listBox32_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            this.listSelectionChanged( 32, this.listBox32 );
        }

        /// <summary>
        /// Shows the word's length, as computed by effectiveWordLength, in the second status panel
        /// while typing. The clue box writes its character count to the same panel.
        /// </summary>
        private void textBoxWord_TextChanged( object sender, System.EventArgs e )
        {
            int length = this.effectiveWordLength( this.textBoxWord.Text );
            if ( length == 0 )
            {
                this.statusBarPanelFileSize.Text = "";
                return;
            }
            // For example, a length of 7 shows "(7)". A length of 0 clears the panel instead.
            this.statusBarPanelFileSize.Text = "(" + length.ToString() + ")";
        }

        /// <summary>
        /// This is the body of the fImport thread. It hands this form and the current
        /// importFileName, delimiter and fileContents to the dictionary's text importer, then
        /// repaints the window.
        /// </summary>
        private void importText()
        {
            this.dictionary.importTextFile( this, this.importFileName, this.delimiter, this.fileContents );
            this.Refresh();
        }

        private void buttonImport_Click( object sender, System.EventArgs e )
        {
            // Stays empty for names of four characters or fewer, which then take the text-import
            // path.
            string extension = "";
            ImportSettings settings = new ImportSettings( this );
            // The settings dialog is given this form. importFileName is only examined after it
            // returns OK.
            if ( settings.ShowDialog( this ) == DialogResult.OK )
            {
                if ( this.importFileName == "" || this.importFileName == null )
                {
                    return;
                }
                // Takes the last four characters as the extension. For example, "words.lex" gives
                // ".lex", which is upper-cased to ".LEX".
                if ( this.importFileName.Length > 4 )
                {
                    extension = this.importFileName.Substring( this.importFileName.Length - 4, 4 );
                }
                extension = extension.ToUpper();
                // LEX files go through openDictionary, like the Open button, but with importingLex
                // set. Unlike buttonOpenDict_Click, nothing is cleared first.
                if ( extension == ".LEX" )
                {
                    this.importingLex = true;
                    this.fOpenDict = new Thread( new ThreadStart( this.openDictionary ) );
                    this.whichThread = 2;
                    this.fOpenDict.Start();
                    Cursor.Current = Cursors.WaitCursor;
                    return;
                }
                // Any other extension is read as text on a separate thread. whichThread 1 lets
                // Escape find and stop it.
                this.fImport = new Thread( new ThreadStart( this.importText ) );
                if ( this.importFileName != "" && this.importFileName != null )
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.whichThread = 1;
                    this.fImport.Start();
                }
            }
        }

        /// <summary>
        /// Adds the typed word and clue as one entry in the list for its length.
        /// </summary>
        private void buttonAdd_Click( object sender, System.EventArgs e )
        {
            string entry = this.textBoxWord.Text;
            int length = this.effectiveWordLength( entry );
            // Words shorter than two letters have no tab, so msg0030 is shown and nothing is
            // added.
            if ( length < 2 )
            {
                MessageBox.Show( this.msgText.msg0030, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
                return;
            }
            if ( entry == "" || entry == null )
            {
                return;
            }
            string word = entry;
            // The entry is the word, nine spaces, a tab and the clue. For example, "CAT" with clue
            // "pet" becomes "CAT" + nine spaces + "\tpet". removeDuplicates and the Escape paths
            // depend on that tab separating the word from the clue.
            entry += "         ";
            entry += "\t";
            entry += this.textBoxClue.Text;
            // If the word already exists, msg0014 asks what to do. Yes adds it anyway, with the
            // duplicate flag passed to addWordToBox. Cancel discards the typing. No keeps both
            // boxes filled so the user can change the word.
            if ( this.wordExists( word, length ) )
            {
                DialogResult answer = MessageBox.Show( this.msgText.msg0014, this.msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
                if ( answer == DialogResult.Yes )
                {
                    this.addWordToBox( entry, length, true, true );
                    this.textBoxClue.Text = "";
                    this.textBoxWord.Text = "";
                    this.dictionaryUnchanged = false;
                }
                else if ( answer == DialogResult.Cancel )
                {
                    this.textBoxClue.Text = "";
                    this.textBoxWord.Text = "";
                }
            }
            else
            {
                this.textBoxClue.Text = "";
                this.textBoxWord.Text = "";
                this.addWordToBox( entry, length, false, true );
                this.dictionaryUnchanged = false;
            }
            // Focus goes back to the word box, so the next word can be typed straight away and
            // Enter adds it.
            this.textBoxWord.Focus();
        }

        private void statusBar1_PanelClick( object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e )
        {
        }

        /// <summary>
        /// The thread object is created before the question, but it is started only if the user
        /// goes on.
        /// </summary>
        private void buttonRemoveDupes_Click( object sender, System.EventArgs e )
        {
            this.rDupes = new Thread( new ThreadStart( this.removeDuplicates ) );
            // Dictionaries of more than 20000 words first ask msg0015, because the pass can take
            // long. Any answer except Yes abandons the run.
            if ( this.wordCount > 20000 && MessageBox.Show( this.msgText.msg0015, this.msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) != DialogResult.Yes )
            {
                return;
            }
            // whichThread is set before Start, so an Escape pressed at once already reaches the
            // duplicate-removal branch.
            this.whichThread = 3;
            this.rDupes.Start();
        }

        /// <summary>
        /// The Close button. It stores the position for the next Dict_Load and then hides the form.
        /// The dictionary is emptied only when it had changes.
        /// </summary>
        private void buttonCancel_Click( object sender, System.EventArgs e )
        {
            mainForm.dictLeft = this.Left;
            mainForm.dictTop = this.Top;
            Cursor.Current = Cursors.WaitCursor;
            // With no changes, the form is hidden and keeps its lists, so reopening shows the same
            // dictionary.
            if ( this.dictionaryUnchanged )
            {
                this.Visible = false;
                return;
            }
            // Without a valid licence key, changes are not offered for saving. The form is hidden
            // with its lists left as they are, and a status note is shown.
            if ( !Form1.validLicenseKey )
            {
                mainForm.licenseeKey = "";
                this.statusBarPanelBytesRead.Text = "Changes not saved.";
                this.Visible = false;
                return;
            }
            // Yes writes to the known file or asks for a name. No writes nothing. Cancel returns
            // with the form still open and the dictionary untouched.
            DialogResult answer = this.askSaveChanges();
            if ( answer == DialogResult.Yes )
            {
                new bitChar();
                if ( this.saveFileName != "" && this.saveFileName != null )
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.writeDictionary();
                }
                else
                {
                    this.saveFileName = this.askSaveFileName( "Dictionary 'LEX' file|*.lex" );
                    if ( this.saveFileName != "" && this.saveFileName != null )
                    {
                        this.writeDictionary();
                    }
                }
            }
            else if ( answer == DialogResult.Cancel )
            {
                return;
            }
            // Reached after Yes or No. The lists are emptied and marked unchanged whether or not a
            // file was written, and the next showing starts blank.
            this.clearDictionary();
            this.dictionaryUnchanged = true;
            this.clearStatus();
            Cursor.Current = Cursors.Default;
            this.Visible = false;
        }

        /// <summary>
        /// Offers to save the current dictionary, then lets the user pick a LEX file, which
        /// openDictionary loads on a background thread.
        /// </summary>
        private void buttonOpenDict_Click( object sender, System.EventArgs e )
        {
            this.saveBeforeReplacing();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Dictionary 'LEX' files (*.Lex)|*.Lex";
            dialog.Title = "Open Dictionary";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            // A cancelled dialog leaves FileName empty, so the current dictionary is kept as it
            // is.
            dialog.ShowDialog();
            this.fName = dialog.FileName;
            if ( this.fName != "" && this.fName != null )
            {
                // The lists and status are cleared before the thread starts, so the file loads
                // into an empty dictionary. importingLex false tells openDictionary that this is
                // an open, not an import.
                this.clearDictionary();
                this.clearStatus();
                this.fOpenDict = new Thread( new ThreadStart( this.openDictionary ) );
                this.whichThread = 2;
                this.importingLex = false;
                this.fOpenDict.Start();
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        private void buttonSave_Click( object sender, System.EventArgs e )
        {
            this.saveDictionary();
        }

        private void buttonUpdate_Click( object sender, System.EventArgs e )
        {
            this.replaceWord();
        }

        private void buttonZapWord_Click( object sender, System.EventArgs e )
        {
            // currentIndex is -1 whenever the fields were cleared, for example after a tab change.
            // removeSelectedWords receives that value as it stands.
            this.removeSelectedWords( this.currentIndex );
        }

        private void textBoxClue_TextChanged( object sender, System.EventArgs e )
        {
            // Counts clue characters against the box's 450-character MaxLength. For example, a
            // 12-character clue shows "12/450".
            this.statusBarPanelFileSize.Text = this.textBoxClue.Text.Length.ToString() + "/450";
        }

        /// <summary>
        /// Offers a save, then asks msg0022 before emptying a dictionary that still has words. Any
        /// answer other than Yes keeps it.
        /// </summary>
        private void buttonNew_Click( object sender, System.EventArgs e )
        {
            this.saveBeforeReplacing();
            if ( this.wordCount > 0 )
            {
                if ( MessageBox.Show( this.msgText.msg0022, this.msgText.msg0002, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) != DialogResult.Yes )
                {
                    return;
                }
            }
            this.clearDictionary();
            this.clearStatus();
        }

        private void buttonSaveAs_Click( object sender, System.EventArgs e )
        {
            bitChar bits = new bitChar();
            bits.getBitString( this.encodedData, 0, 23 );
            Form1 licenseForm = new Form1( this.mainParent );
            string licensePath = mainForm.SavannaDirectory + "\\Affiliate.License";
            GetLicenseInfo licenseInfo = new GetLicenseInfo();
            // Checks the Affiliate.License file in mainForm.SavannaDirectory first. If it passes,
            // customerIsAffiliate is set and the Savanna.License check is skipped.
            if ( !licenseInfo.validLicenseInfo( licenseForm, licensePath ) )
            {
                mainForm.customerIsAffiliate = false;
                licensePath = mainForm.SavannaDirectory + "\\Savanna.License";
                // When the affiliate check fails and no key is valid, the stored licensee key is
                // blanked before the second check.
                if ( !Form1.validLicenseKey )
                {
                    mainForm.licenseeKey = "";
                }
                if ( !licenseInfo.validLicenseInfo( licenseForm, licensePath ) )
                {
                    Form1.validLicenseKey = false;
                    mainForm.licenseeKey = "";
                    licenseForm.textBoxLicenseKey.Text = "";
                }
            }
            else
            {
                mainForm.customerIsAffiliate = true;
            }
            // This method only ever clears Form1.validLicenseKey. The test reads whatever value it
            // holds after the two checks, and if false shows msg9999 and saves nothing.
            if ( !Form1.validLicenseKey )
            {
                mainForm.licenseeKey = "";
                licenseForm.textBoxLicenseKey.Text = "";
                MsgText messages = new MsgText();
                MessageBox.Show( messages.msg9999, messages.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
                return;
            }
            // Save As always asks for a name, even when one is already known. A cancelled dialog
            // yields "", which skips the save.
            this.saveFileName = this.askSaveFileName( "Dictionary 'LEX' file|*.Lex" );
            if ( this.saveFileName != "" )
            {
                this.saveDictionary();
            }
        }

        /// <summary>
        /// Finds the typed word in the list for its length, brings that tab forward and selects the
        /// entry alone.
        /// </summary>
        private void buttonSearch_Click( object sender, System.EventArgs e )
        {
            int found = -1;
            string word = this.textBoxWord.Text;
            int length = this.effectiveWordLength( word );
            // Lengths under two return silently, without the not-found message.
            if ( length < 2 )
            {
                return;
            }
            // Lengths above 32 have no list, so found stays -1 and the not-found message is shown.
            if ( length <= 32 )
            {
                ListBox box = this.wordListBoxes()[length - 2];
                // FindString matches entries that begin with the typed text, without regard to
                // case. A start of -1 searches from the first item. Because each entry begins with
                // its word, the word itself finds its entry.
                found = box.FindString( word, -1 );
                if ( found != -1 )
                {
                    // The tab is switched before selecting, because the tab change clears the
                    // list's selection. On the tab already shown it does not, so the list is
                    // cleared here and the found word is selected alone.
                    this.tabControlDict.SelectedIndex = length - 2;
                    box.Show();
                    box.ClearSelected();
                    box.SetSelected( found, true );
                    // Scrolls the list so that the found entry is its top row.
                    box.TopIndex = box.SelectedIndex;
                }
            }
            // A failed search on a valid length, or a length above 32, ends here with msg0040.
            if ( found == -1 )
            {
                MessageBox.Show( this.msgText.msg0040, this.msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly );
            }
            this.showWordCount();
        }

        /// <summary>
        /// The form is only really closed once the main form has closed. Otherwise closing is
        /// cancelled and the form is hidden, keeping its lists for the next showing.
        /// </summary>
        private void Dict_Closing( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // mainForm.mainFormClosed decides between closing and hiding. When it is false the
            // form object lives on.
            if ( mainForm.mainFormClosed )
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
            mainForm.dictLeft = this.Left;
            mainForm.dictTop = this.Top;
            // With no changes, the form is just hidden.
            if ( this.dictionaryUnchanged )
            {
                this.Visible = false;
                return;
            }
            // Only a valid licence key leads to the save question. Without one, or after No or
            // Cancel, nothing is written, and dictionaryUnchanged stays false, so the next close
            // asks again.
            if ( Form1.validLicenseKey )
            {
                if ( this.askSaveChanges() == DialogResult.Yes )
                {
                    new bitChar();
                    if ( this.saveFileName != "" && this.saveFileName != null )
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.writeDictionary();
                        Cursor.Current = Cursors.Default;
                        this.Visible = false;
                    }
                    else
                    {
                        this.saveFileName = this.askSaveFileName( "Dictionary 'LEX' file|*.Lex" );
                        if ( this.saveFileName != "" && this.saveFileName != null )
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.writeDictionary();
                        }
                    }
                }
            }
            // Every path that does not return early hides the form. Cancel does not keep it on
            // screen here, unlike the Close button.
            this.Visible = false;
        }

        /// <summary>
        /// Restores the position that the Close button and Dict_Closing stored. Because
        /// StartPosition is Manual, these values are used as they stand.
        /// </summary>
        private void Dict_Load( object sender, System.EventArgs e )
        {
            this.Top = mainForm.dictTop;
            this.Left = mainForm.dictLeft;
        }

        /// <summary>
        /// Escape is the only key handled. The question and caption are prepared before the key is
        /// known, since every branch uses the same Yes/No/Cancel prompt.
        /// </summary>
        private void Dict_OnKeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            string question = this.msgText.msg0012;
            string caption = this.msgText.msg0002;
            // 27 is the Escape key. whichThread says which background job to stop: 1 import, 2
            // open or LEX import, 3 duplicate removal, 4 save on fSaveDict.
            if ( e.KeyValue == 27 )
            {
                // Each branch only asks when its thread is still running. A job that already
                // finished falls through to the final Activate without a prompt.
                if ( this.whichThread == 1 )
                {
                    if ( isRunning( this.fImport ) && MessageBox.Show( question, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) == DialogResult.Yes )
                    {
                        this.fImport.Abort();
                        // Waits at most 1000 ms for the aborted import to end before its stream is
                        // closed and the UI is restored.
                        this.fImport.Join( 1000 );
                        this.whichThread = 0;
                        this.enableButtons();
                        // Closes the stream the import was reading. The window title goes back to
                        // oldText.
                        this.dictionary.docStream.Close();
                        this.showWordCount();
                        this.statusBarPanelBytesRead.Text = "Import interrupted";
                        this.statusBarPanelFileSize.Text = "";
                        this.Text = this.oldText;
                        this.Refresh();
                        this.Activate();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                else if ( this.whichThread == 2 )
                {
                    if ( isRunning( this.fOpenDict ) && MessageBox.Show( question, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) == DialogResult.Yes )
                    {
                        this.fOpenDict.Abort();
                        this.fOpenDict.Join( 1000 );
                        // Whatever the interrupted load left in the lists is marked changed, so
                        // the close and replace paths offer to save it.
                        this.dictionaryUnchanged = false;
                        this.whichThread = 0;
                        string name = this.bitCoder.justFileName( this.importFileName ).ToUpper();
                        this.Text = "Dictionary Management - " + name;
                        this.statusBarPanelBytesRead.Text = "Dictionary open aborted by user";
                        this.enableButtons();
                        this.endUpdate();
                        this.showWordCount();
                        Cursor.Current = Cursors.Default;
                        // The reader used by the interrupted open is closed last, after the UI has
                        // been restored.
                        this.dictReader.Close();
                    }
                }
                else if ( this.whichThread == 3 )
                {
                    if ( isRunning( this.rDupes ) && MessageBox.Show( question, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) == DialogResult.Yes )
                    {
                        // Unlike the other branches, this one does not wait for the thread to end
                        // before restoring the buttons and ending the list update.
                        this.rDupes.Abort();
                        this.whichThread = 0;
                        this.enableButtons();
                        this.showWordCount();
                        this.endUpdate();
                        this.Refresh();
                        this.Activate();
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if ( this.whichThread == 4 )
                {
                    if ( isRunning( this.fSaveDict ) && MessageBox.Show( question, caption, buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly ) == DialogResult.Yes )
                    {
                        this.fSaveDict.Abort();
                        // Waits up to 1000 ms for the save thread to end before reporting that the
                        // save was interrupted.
                        this.fSaveDict.Join( 1000 );
                        this.whichThread = 0;
                        this.enableButtons();
                        this.statusBarPanelBytesRead.Text = "Save interrupted";
                        this.statusBarPanelFileSize.Text = "";
                        this.Refresh();
                        this.Activate();
                        this.showWordCount();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    // With no job recorded, Escape just restores the buttons, ends any pending
                    // list update, refreshes the count and repaints the tabs.
                    this.enableButtons();
                    this.endUpdate();
                    this.showWordCount();
                    this.tabControlDict.Refresh();
                }
            }
            // Brings the form back to the front after any prompt. The import and save branches
            // return earlier, after calling Activate themselves.
            this.Activate();
        }
    }
}
