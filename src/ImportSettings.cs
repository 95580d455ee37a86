/*
 * Shows a dialog for choosing a file to import into a Dict and setting its delimiter, contents and
 * layout. The constructor copies the Dict's current import settings into the controls, and Ok
 * writes them back only when a file name is present. The delimiter text box and the ASCII code
 * combo box are kept in step, with empty text treated as tab. Each change of file name shows the
 * file's size and disables the delimiter, contents and layout controls for .lex files.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Savanna
{
	public class ImportSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelDelimiter;
		private System.Windows.Forms.TextBox textBoxDelimiter;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFileName;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.ComboBox comboBoxASCII;
		private System.Windows.Forms.Label labelChar;
		private string fileName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxFileContents;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelFileSize;
		private System.Windows.Forms.ComboBox comboBoxFileLayout;
		private System.Windows.Forms.Label label6;

		private Dict Parent;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private char delimiter = (char)39;
		/// <summary>
		/// Holds "0" to "255", so an item's index equals its character code; for example, tab (9)
		/// selects "9".
		/// </summary>
		private string[] delimString = new string[256];

		private MsgText msgText = new MsgText();

		public ImportSettings(Dict parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Parent = parent;
			fileName = parent.importFileName;

			for (int i = 0; i < 256; i++)
			{
				delimString[i] = i.ToString();
			}

			this.comboBoxASCII.Items.AddRange(this.delimString);

			this.labelFileSize.Text = "Use the Browse button to select either a flat text file (.Txt), or " +
				"a Savanna Dictionary (.Lex) to import";

			// Setting this fires the file name's TextChanged handler, which opens the file to show
			// its size and can raise a message box during construction.
			this.textBoxFileName.Text = Parent.importFileName;

			char ch = Parent.delimiter;
			// Codes 0 to 255 select their item; a higher delimiter code selects none.
			this.comboBoxASCII.SelectedIndex = ch < 256 ? ch : -1;
			// Firing TextChanged here reselects the same combo index from the first character.
			this.textBoxDelimiter.Text = ch.ToString();
			textBoxDelimiter.Update();

			this.comboBoxFileContents.Text = Parent.fileContents;
			// Indexes the three layout items, so the stored value must be -1 to 2.
			this.comboBoxFileLayout.SelectedIndex = Parent.fileLayout;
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
			this.labelDelimiter = new System.Windows.Forms.Label();
			this.textBoxDelimiter = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.comboBoxASCII = new System.Windows.Forms.ComboBox();
			this.labelChar = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxFileContents = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.labelFileSize = new System.Windows.Forms.Label();
			this.comboBoxFileLayout = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelDelimiter
			// 
			this.labelDelimiter.Location = new System.Drawing.Point(24, 96);
			this.labelDelimiter.Name = "label1";
			this.labelDelimiter.Size = new System.Drawing.Size(112, 23);
			this.labelDelimiter.TabIndex = 0;
			this.labelDelimiter.Text = "Character delimiter:";
			this.labelDelimiter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDelimiter
			// 
			this.textBoxDelimiter.Location = new System.Drawing.Point(136, 96);
			this.textBoxDelimiter.MaxLength = 1;
			this.textBoxDelimiter.Name = "textBoxDelimiter";
			this.textBoxDelimiter.Size = new System.Drawing.Size(24, 20);
			this.textBoxDelimiter.TabIndex = 4;
			this.textBoxDelimiter.Text = "";
			this.textBoxDelimiter.Leave+=delegate {
				char ch = '\t';
				string s1 = textBoxDelimiter.Text;
				if (s1 != "" && s1 != null)
				{
					ch = s1[0];
				}
				comboBoxASCII.SelectedIndex = ch < 256 ? ch : -1;
			};
			this.textBoxDelimiter.TextChanged+=delegate {
				char ch = '\t';
				string s1 = textBoxDelimiter.Text;
				if (s1 != "" && s1 != null)
				{
					ch = s1[0];
				}
				comboBoxASCII.SelectedIndex = ch < 256 ? ch : -1;
			};
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(384, 272);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click+=delegate (object sender, System.EventArgs e) {
				char ch;

				if (this.textBoxFileName.Text == "")
				{
					MessageBox.Show(msgText.msg0017, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Hand,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return;
				}

				Parent.importFileName = fileName = this.textBoxFileName.Text;
				Parent.fileContents = this.comboBoxFileContents.Text;
				Parent.fileLayout = this.comboBoxFileLayout.SelectedIndex;
				
				if (this.textBoxDelimiter.Text != "" && this.textBoxDelimiter.Text != null)
				{
					ch = this.textBoxDelimiter.Text[0];
					Parent.delimiter = ch;
				}
				if (textBoxDelimiter.Text == "" || 
					textBoxDelimiter.Text == null)
				{
					ch = '\t';
					textBoxDelimiter.Text = ch.ToString();
					Parent.delimiter = ch;
				}

				this.DialogResult = DialogResult.OK;
			};
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(24, 272);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click+=delegate (object sender, System.EventArgs e) {
				this.Close();
			};
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 24);
			this.label2.Name = "label2";
			this.label2.TabIndex = 4;
			this.label2.Text = "File to import:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Location = new System.Drawing.Point(136, 24);
			this.textBoxFileName.MaxLength = 255;
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.Size = new System.Drawing.Size(240, 20);
			this.textBoxFileName.TabIndex = 1;
			this.textBoxFileName.Text = "";
			this.textBoxFileName.TextChanged+=delegate (object sender, System.EventArgs e) {
				string s;
				string plural = " character";
				FileStream aFile = null;

				// Clear the output area
				this.labelFileSize.Text = "";
				
				if (this.textBoxFileName.Text == "" || 
					this.textBoxFileName.Text == null)
				{
					return;
				}

				// Open the input file, get its size
				try
				{
					aFile = File.Open(this.textBoxFileName.Text, FileMode.Open, FileAccess.Read);
				}
				catch (Exception ioe)
				{
					MessageBox.Show(ioe.Message, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
					return;
				}

				long size = aFile.Length;
				aFile.Close();

				s = size.ToString("000,000,000,000");

				s = s.TrimStart('0');
				s = s.TrimStart(',');
				s = s.TrimStart('0');
				s = s.TrimStart(',');
				s = s.TrimStart('0');
				s = s.TrimStart(',');
				s = s.TrimStart('0');

				if (size != 1)
				{
					plural += "s";
				}
				this.labelFileSize.Text = s + plural;

				s = this.textBoxFileName.Text.Substring(this.textBoxFileName.Text.Length - 4, 4);
				s = s.ToUpper();
				if (s == ".LEX")
				{
					this.comboBoxASCII.Enabled = false;
					this.textBoxDelimiter.Enabled = false;
					this.comboBoxFileContents.Enabled = false;
					this.comboBoxFileLayout.Enabled = false;
				}
				else
				{
					this.comboBoxASCII.Enabled = true;
					this.textBoxDelimiter.Enabled = true;
					this.comboBoxFileContents.Enabled = true;
					this.comboBoxFileLayout.Enabled = true;
				}
			};
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(384, 24);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "Browse";
			this.buttonBrowse.Click+=delegate (object sender, System.EventArgs e) {
				// Displays an OpenFileDialog so the user can select a file.
				OpenFileDialog openFileDialog1 = new OpenFileDialog();
				openFileDialog1.Filter = "Dictionary files (*.lex)|*.lex|Text files (*.txt)|*.txt";
				openFileDialog1.Title = "Import File to Dictionary";
				openFileDialog1.FilterIndex = 2;
				openFileDialog1.RestoreDirectory = true;

				openFileDialog1.ShowDialog();
				fileName = openFileDialog1.FileName;
				this.textBoxFileName.Text = fileName;
			};
			// 
			// comboBoxASCII
			// 
			this.comboBoxASCII.DropDownWidth = 28;
			this.comboBoxASCII.Location = new System.Drawing.Point(176, 96);
			this.comboBoxASCII.MaxDropDownItems = 15;
			this.comboBoxASCII.MaxLength = 3;
			this.comboBoxASCII.Name = "comboBoxASCII";
			this.comboBoxASCII.Size = new System.Drawing.Size(64, 21);
			this.comboBoxASCII.TabIndex = 5;
			this.comboBoxASCII.Leave+=delegate (object sender, System.EventArgs e) {
				UInt16 u;
				byte newByte;
				char newChar;
				string s;

				s = this.comboBoxASCII.Text;
				if (!UInt16.TryParse(s, out u))
				{
					return;
				}
				newByte = (byte)u;
				newChar = (char)newByte;

				Parent.delimiter = newChar;

				s = newChar.ToString();
				this.textBoxDelimiter.Text = s;
			};
			this.comboBoxASCII.Enter+=delegate (object sender, System.EventArgs e) {
				string s;

				s = this.comboBoxASCII.Text;
			};
			// 
			// labelChar
			// 
			this.labelChar.Location = new System.Drawing.Point(248, 96);
			this.labelChar.Name = "label3";
			this.labelChar.Size = new System.Drawing.Size(120, 23);
			this.labelChar.TabIndex = 8;
			this.labelChar.Text = "(Char ASCII value)";
			this.labelChar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 192);
			this.label4.Name = "label4";
			this.label4.TabIndex = 9;
			this.label4.Text = "File contents:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFileContents
			// 
			this.comboBoxFileContents.Items.AddRange(new object[] {
                                                                              "Words",
                                                                              "Words and definitions"});
			this.comboBoxFileContents.Location = new System.Drawing.Point(136, 192);
			this.comboBoxFileContents.Name = "comboBoxFileContents";
			this.comboBoxFileContents.Size = new System.Drawing.Size(144, 21);
			this.comboBoxFileContents.TabIndex = 10;
			this.comboBoxFileContents.Text = "Words";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(288, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(176, 64);
			this.label5.TabIndex = 11;
			this.label5.Text = "(i.e. just words, or a file with a word at the start of each line, " +
				"followed by its meaning.)";
			// 
			// labelFileSize
			// 
			this.labelFileSize.Location = new System.Drawing.Point(136, 48);
			this.labelFileSize.Name = "labelFileSize";
			this.labelFileSize.Size = new System.Drawing.Size(320, 32);
			this.labelFileSize.TabIndex = 12;
			// 
			// comboBoxFileLayout
			// 
			this.comboBoxFileLayout.Items.AddRange(new object[] {
                                                                            "Word [no definitions]",
                                                                            "Word, definition 1, definition 2, ..",
                                                                            "WORD. Definition..."});
			this.comboBoxFileLayout.Location = new System.Drawing.Point(136, 144);
			this.comboBoxFileLayout.Name = "comboBoxFileLayout";
			this.comboBoxFileLayout.Size = new System.Drawing.Size(280, 21);
			this.comboBoxFileLayout.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 144);
			this.label6.Name = "label6";
			this.label6.TabIndex = 14;
			this.label6.Text = "File layout:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ImportSettings
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 310);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.comboBoxFileLayout);
			this.Controls.Add(this.labelFileSize);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxFileContents);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelChar);
			this.Controls.Add(this.comboBoxASCII);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxFileName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.textBoxDelimiter);
			this.Controls.Add(this.labelDelimiter);
			this.Name = "ImportSettings";
			this.Text = "Import Settings";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
