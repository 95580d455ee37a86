using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Size dialog for a new Crossword, Word Search or Word Code. main sets the caption and the
	/// text of button1 for the puzzle type, shows it modally and then reads createNewXwd,
	/// currentNumCols, currentNumRows and currentPuzzleNum.
	/// </summary>
	public class newCrossword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelCols;
		private System.Windows.Forms.NumericUpDown numericUpDownCols;
		private System.Windows.Forms.Label labelRows;
		private System.Windows.Forms.NumericUpDown numericUpDownRows;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonCancel;

		private System.ComponentModel.Container components = null;

		public newCrossword()
		{
			InitializeComponent();

			numericUpDownCols.Minimum = mainForm.minCols;
			numericUpDownCols.Maximum = mainForm.maxCols;
			numericUpDownCols.Value = mainForm.numColsPref;

			numericUpDownRows.Minimum = mainForm.minRows;
			numericUpDownRows.Maximum = mainForm.maxRows;
			numericUpDownRows.Value = mainForm.numRowsPref;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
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
			this.labelCols = new System.Windows.Forms.Label();
			this.numericUpDownCols = new System.Windows.Forms.NumericUpDown();
			this.labelRows = new System.Windows.Forms.Label();
			this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCols
			// 
			this.labelCols.Location = new System.Drawing.Point(16, 16);
			this.labelCols.Name = "labelCols";
			this.labelCols.Size = new System.Drawing.Size(120, 20);
			this.labelCols.TabIndex = 0;
			this.labelCols.Text = "Number of columns:";
			this.labelCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownCols
			// 
			this.numericUpDownCols.Location = new System.Drawing.Point(144, 16);
			this.numericUpDownCols.Name = "numericUpDownCols";
			this.numericUpDownCols.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownCols.TabIndex = 1;
			// 
			// labelRows
			// 
			this.labelRows.Location = new System.Drawing.Point(16, 48);
			this.labelRows.Name = "labelRows";
			this.labelRows.Size = new System.Drawing.Size(120, 20);
			this.labelRows.TabIndex = 2;
			this.labelRows.Text = "Number of rows:";
			this.labelRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownRows
			// 
			this.numericUpDownRows.Location = new System.Drawing.Point(144, 48);
			this.numericUpDownRows.Name = "numericUpDownRows";
			this.numericUpDownRows.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownRows.TabIndex = 3;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(112, 88);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 24);
			this.button1.TabIndex = 4;
			this.button1.Text = "Create Crossword";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(16, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// newCrossword
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(248, 128);
			this.Controls.Add(this.labelCols);
			this.Controls.Add(this.numericUpDownCols);
			this.Controls.Add(this.labelRows);
			this.Controls.Add(this.numericUpDownRows);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "newCrossword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Crossword Size";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Under Mono a box that has just put a typed value back in range does not take the next
			// retyped value into Value, so the size shown is handed to the boxes here.
			decimal typed;
			if (decimal.TryParse(numericUpDownCols.Text, out typed)) numericUpDownCols.Value = Math.Max(numericUpDownCols.Minimum, Math.Min(numericUpDownCols.Maximum, typed));
			if (decimal.TryParse(numericUpDownRows.Text, out typed)) numericUpDownRows.Value = Math.Max(numericUpDownRows.Minimum, Math.Min(numericUpDownRows.Maximum, typed));
			mainForm.currentNumCols = (int) numericUpDownCols.Value;
			mainForm.currentNumRows = (int) numericUpDownRows.Value;
			mainForm.currentPuzzleNum = mainForm.getNextPuzzleNum();
			mainForm.createNewXwd = true;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			mainForm.createNewXwd = false;
			this.Close();
		}
	}
}
