/*
 * Shows the current puzzle's hidden words in two sorted lists, unsolved and solved, which are
 * filled once in the constructor by scanning every cell of the current puzzle in the shared static
 * state on mainForm. Picking an unsolved word stores it in selectedWord. Double-clicking that
 * word, or pressing Enter, then calls the parent's enterWord. Picking a solved word passes it to
 * the parent's highlightWord. The window position is read from mainForm when the form is built and
 * written back when it closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	public class SearchWordList : Form
	{
		private Label label1;
		public  ListBox listBoxWordListUnsolved;
		public  ListBox listBoxWordListSolved;
		private Label label2;
		private Label label3;
		/// <summary>
		/// The last unsolved word picked; this form sets it before each enterWord call it makes.
		/// </summary>
		public string selectedWord;
		/// <summary>
		/// The last solved word picked, handed to highlightWord.
		/// </summary>
		public string solvedWord;
		/// <summary>
		/// The parent form that receives the enterWord and highlightWord calls.
		/// </summary>
		private WordSearchSolve searchParent;
		private System.ComponentModel.Container components = null;

		public SearchWordList(WordSearchSolve SearchParent)
		{
			InitializeComponent();

			// Restores the position saved by the Closing handler; StartPosition is Manual, so
			// these values are kept.
			Left = mainForm.searchWordListLeft;
			Top = mainForm.searchWordListTop;
			
			searchParent = SearchParent;

			int Col;
			int Row;

			MsgText msg = new MsgText();

			label1.Text = msg.help0015;

			// theGrid is indexed [Col, Row, puzzle], and each cell holds up to eight word slots,
			// one per direction (four forward, four backward). An empty slot means no word starts
			// there in that direction. Each non-empty word goes into the solved or unsolved list
			// according to its direction's flag. Both lists are Sorted, so scan order does not
			// affect the display.
			for (Row=0; Row < mainForm.currentNumRows; Row++)
			{
				for (Col=0; Col < mainForm.currentNumCols; Col++)
				{
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardEast != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].ForwardEastSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardEast);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardEast);

					}	
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthEast != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].ForwardSouthEastSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthEast);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthEast);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouth != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].ForwardSouthSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouth);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouth);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthWest != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].ForwardSouthWestSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthWest);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordForwardSouthWest);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardWest != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].BackwardWestSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardWest);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardWest);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthWest != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].BackwardNorthWestSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthWest);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthWest);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorth != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].BackwardNorthSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorth);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorth);
					}
					if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthEast != "")
					{
						if (mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].BackwardNorthEastSolved == true)
							listBoxWordListSolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthEast);
						else
							listBoxWordListUnsolved.Items.Add(mainForm.theGrid[Col, Row, mainForm.currentPuzzleNum].WordBackwardNorthEast);
					}
				}
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Lays out the two lists side by side under their headings, with the help label below
		/// them; KeyPreview lets the form's KeyPress handler see keys first.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxWordListUnsolved = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxWordListSolved = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listBoxWordListUnsolved
			// 
			this.listBoxWordListUnsolved.Location = new System.Drawing.Point(8, 24);
			this.listBoxWordListUnsolved.Name = "listBoxWordListUnsolved";
			this.listBoxWordListUnsolved.Size = new System.Drawing.Size(176, 186);
			this.listBoxWordListUnsolved.Sorted = true;
			this.listBoxWordListUnsolved.TabIndex = 0;
			this.listBoxWordListUnsolved.DoubleClick += new System.EventHandler(this.listBoxWordListUnsolved_DoubleClick);
			this.listBoxWordListUnsolved.SelectedIndexChanged += new System.EventHandler(this.listBoxWordListUnsolved_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 224);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 88);
			this.label1.TabIndex = 1;
			// 
			// listBoxWordListSolved
			// 
			this.listBoxWordListSolved.Location = new System.Drawing.Point(192, 24);
			this.listBoxWordListSolved.Name = "listBoxWordListSolved";
			this.listBoxWordListSolved.Size = new System.Drawing.Size(176, 186);
			this.listBoxWordListSolved.Sorted = true;
			this.listBoxWordListSolved.TabIndex = 3;
			this.listBoxWordListSolved.SelectedIndexChanged += new System.EventHandler(this.listBoxWordListSolved_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Unsolved";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(192, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(176, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Solved";
			// 
			// SearchWordList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 326);
			this.ControlBox = false;

			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.listBoxWordListSolved);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxWordListUnsolved);
			this.KeyPreview = true;
			this.Name = "SearchWordList";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Search Word List";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmWordSearchList_Closing);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmWordSearchList_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void listBoxWordListUnsolved_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the selection is cleared, so the cast yields null and the
			// handler returns.
			string word = (string) listBoxWordListUnsolved.SelectedItem;
			if (word == null)
				return;
			selectedWord = word;
			// Clearing the solved list's selection fires its handler, which sees null and returns
			// without highlighting.
			listBoxWordListSolved.SelectedItem = null;
		}

		private void listBoxWordListUnsolved_DoubleClick(object sender, System.EventArgs e)
		{
			// Reads the item again rather than trusting selectedWord, because a double-click also
			// lands here without the selection event.
			string word = (string) listBoxWordListUnsolved.SelectedItem;
			if (word == null)
				return;
			selectedWord = word;
			if (selectedWord != "")
				searchParent.enterWord();
		}

		private void frmWordSearchList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Because KeyPreview is on, Enter pressed while either list has focus reaches this
			// handler; (char)Keys.Enter is the carriage return, 13.
			if ((selectedWord != "" )&&( (e.KeyChar == (char) Keys.Enter)))
				searchParent.enterWord();
		}

		private void listBoxWordListSolved_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string word = (string) listBoxWordListSolved.SelectedItem;
			if (word == null)
				return;
			solvedWord = word;
			// Asks the parent to mark this word's position in the puzzle grid.
			searchParent.highlightWord(solvedWord);
		}

		private void frmWordSearchList_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saved here so the next SearchWordList constructor reopens at the same place.
			mainForm.searchWordListLeft = Left;
			mainForm.searchWordListTop = Top;
		}
	}
}
