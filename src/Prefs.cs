using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Preferences dialog (Edit > Preferences) and the reader/writer of Savanna.ini. The ini file
	/// holds the mainForm statics that are kept between runs, one "name=value" per line. main
	/// reads it with a never-shown instance before anything else, and writes it on Exit and on
	/// closing.
	/// </summary>
	public class Prefs : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxBlocks;
		private System.Windows.Forms.RadioButton radioButtonMirror;
		private System.Windows.Forms.RadioButton radioButtonFree;
		private System.Windows.Forms.Label labelCols;
		private System.Windows.Forms.NumericUpDown numericUpDownCols;
		private System.Windows.Forms.Label labelRows;
		private System.Windows.Forms.NumericUpDown numericUpDownRows;
		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.ComboBox comboBoxFont;
		private System.Windows.Forms.Label labelStyle;
		private System.Windows.Forms.ComboBox comboBoxStyle;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.TextBox textBoxFontSize;
		private System.Windows.Forms.Label labelBoxSize;
		private System.Windows.Forms.NumericUpDown numericUpDownBoxSize;
		private System.Windows.Forms.Label labelWordCase;
		private System.Windows.Forms.ComboBox comboBoxWordCase;
		private System.Windows.Forms.CheckBox checkBoxRemoveDupes;
		private System.Windows.Forms.CheckBox checkBoxPrompt;
		private System.Windows.Forms.CheckBox checkBoxLoadDict;
		private System.Windows.Forms.CheckBox checkBoxMouseDominant;
		private System.Windows.Forms.Label labelNote;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private System.ComponentModel.Container components = null;

		private MsgText msgText = new MsgText();

		private static string iniFileName = "Savanna.ini";

		/// <summary>
		/// The single-valued mainForm statics written to Savanna.ini. The 50 dictionary pool
		/// slots are written after them, and the affiliate details come last (msg0079 tells
		/// affiliates to find them at the bottom of the file).
		/// </summary>
		private static string[] iniFields = {
			"mainMDILeft", "mainMDITop", "mainMDIWidth", "mainMDIHeight", "windowMax",
			"numColsPref", "numRowsPref", "showHowTo",
			"fontPref", "fontStylePref", "fontSizePref", "boxSize",
			"mirrorPref", "promptOnLetterOverwrite", "mouseDominant", "dictWordCase", "loadDictOnStartup",
			"wordListLimit", "removeDupesOnImport", "rightMouseWordSearch", "singleClickWordSelect",
			"insertDefinitionsAsClues", "initCapOnly", "autoCodeUpdate", "showClueNums", "useCluesInWordCodes",
			"showWordSearchHelp", "showWordCodeHelp", "wordSearchHelpLeft", "wordSearchHelpTop",
			"wordCodeHelpLeft", "wordCodeHelpTop",
			"mainLeft", "mainTop", "puzzleLeft", "puzzleTop",
			"wordListTop", "wordListLeft", "wordListHeight", "wordListWidth",
			"dictTop", "dictLeft", "codeGridLeft", "codeGridTop", "searchWordListTop", "searchWordListLeft",
			"getWordLengthTop", "getWordLengthLeft", "dictOptionsLeft", "dictOptionsTop", "prefsLeft", "prefsTop",
			"tabPage", "SavannaExtension",
			"licenseeName", "licenseeEmail", "licenseeKey"
		};

		private static string[] affiliateFields = { "webSite", "affiliateEmail", "affiliateData" };

		public Prefs()
		{
			InitializeComponent();

			foreach (FontFamily family in FontFamily.Families)
			{
				comboBoxFont.Items.Add(family.Name);
			}

			radioButtonMirror.Checked = mainForm.mirrorPref;
			radioButtonFree.Checked = !mainForm.mirrorPref;

			numericUpDownCols.Minimum = mainForm.minCols;
			numericUpDownCols.Maximum = mainForm.maxCols;
			numericUpDownCols.Value = mainForm.numColsPref;
			numericUpDownRows.Minimum = mainForm.minRows;
			numericUpDownRows.Maximum = mainForm.maxRows;
			numericUpDownRows.Value = mainForm.numRowsPref;

			comboBoxFont.Text = mainForm.fontPref;
			comboBoxStyle.Text = mainForm.fontStylePref;
			textBoxFontSize.Text = mainForm.fontSizePref.ToString();
			numericUpDownBoxSize.Value = mainForm.boxSize;

			comboBoxWordCase.SelectedIndex = mainForm.dictWordCase;
			checkBoxRemoveDupes.Checked = mainForm.removeDupesOnImport;
			checkBoxPrompt.Checked = mainForm.promptOnLetterOverwrite;
			checkBoxLoadDict.Checked = mainForm.loadDictOnStartup;
			checkBoxMouseDominant.Checked = mainForm.mouseDominant;

			this.Left = mainForm.prefsLeft;
			this.Top = mainForm.prefsTop;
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

		/// <summary>
		/// Restores the saved statics from Savanna.ini in the working directory. Without the file
		/// (first run) the built-in defaults stay. Unknown names are ignored.
		/// </summary>
		public void readIniFile()
		{
			if (!File.Exists(iniFileName)) return;

			try
			{
				using (StreamReader r = new StreamReader(iniFileName))
				{
					string line;
					while ((line = r.ReadLine()) != null)
					{
						int eq = line.IndexOf('=');
						if (eq < 1) continue;

						string name = line.Substring(0, eq);
						string value = line.Substring(eq + 1);

						if (name.StartsWith("dictionaryPoolChecked"))
						{
							mainForm.dictionaryPoolChecked[int.Parse(name.Substring(21))] = int.Parse(value);
						}
						else if (name.StartsWith("dictionaryPool"))
						{
							mainForm.dictionaryPool[int.Parse(name.Substring(14))] = value;
						}
						else if (Array.IndexOf(iniFields, name) != -1 || Array.IndexOf(affiliateFields, name) != -1)
						{
							System.Reflection.FieldInfo field = typeof(mainForm).GetField(name);
							field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
						}
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(msgText.msg0029, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Writes the statics listed in iniFields, the 50 dictionary pool slots and the affiliate
		/// details to Savanna.ini, replacing the previous file.
		/// </summary>
		public void writeIniFile()
		{
			using (StreamWriter w = new StreamWriter(iniFileName, false))
			{
				foreach (string name in iniFields)
				{
					w.WriteLine(name + "=" + Convert.ToString(typeof(mainForm).GetField(name).GetValue(null), CultureInfo.InvariantCulture));
				}
				for (int ix = 0; ix < 50; ix++)
				{
					w.WriteLine("dictionaryPool" + ix + "=" + mainForm.dictionaryPool[ix]);
					w.WriteLine("dictionaryPoolChecked" + ix + "=" + mainForm.dictionaryPoolChecked[ix]);
				}
				foreach (string name in affiliateFields)
				{
					w.WriteLine(name + "=" + Convert.ToString(typeof(mainForm).GetField(name).GetValue(null), CultureInfo.InvariantCulture));
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxBlocks = new System.Windows.Forms.GroupBox();
			this.radioButtonMirror = new System.Windows.Forms.RadioButton();
			this.radioButtonFree = new System.Windows.Forms.RadioButton();
			this.labelCols = new System.Windows.Forms.Label();
			this.numericUpDownCols = new System.Windows.Forms.NumericUpDown();
			this.labelRows = new System.Windows.Forms.Label();
			this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
			this.labelFont = new System.Windows.Forms.Label();
			this.comboBoxFont = new System.Windows.Forms.ComboBox();
			this.labelStyle = new System.Windows.Forms.Label();
			this.comboBoxStyle = new System.Windows.Forms.ComboBox();
			this.labelSize = new System.Windows.Forms.Label();
			this.textBoxFontSize = new System.Windows.Forms.TextBox();
			this.labelBoxSize = new System.Windows.Forms.Label();
			this.numericUpDownBoxSize = new System.Windows.Forms.NumericUpDown();
			this.labelWordCase = new System.Windows.Forms.Label();
			this.comboBoxWordCase = new System.Windows.Forms.ComboBox();
			this.checkBoxRemoveDupes = new System.Windows.Forms.CheckBox();
			this.checkBoxPrompt = new System.Windows.Forms.CheckBox();
			this.checkBoxLoadDict = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseDominant = new System.Windows.Forms.CheckBox();
			this.labelNote = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBoxSize)).BeginInit();
			this.groupBoxBlocks.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxBlocks
			// 
			this.groupBoxBlocks.Controls.Add(this.radioButtonMirror);
			this.groupBoxBlocks.Controls.Add(this.radioButtonFree);
			this.groupBoxBlocks.Location = new System.Drawing.Point(16, 8);
			this.groupBoxBlocks.Name = "groupBoxBlocks";
			this.groupBoxBlocks.Size = new System.Drawing.Size(184, 48);
			this.groupBoxBlocks.TabIndex = 0;
			this.groupBoxBlocks.TabStop = false;
			this.groupBoxBlocks.Text = "Blocks";
			// 
			// radioButtonMirror
			// 
			this.radioButtonMirror.Location = new System.Drawing.Point(16, 16);
			this.radioButtonMirror.Name = "radioButtonMirror";
			this.radioButtonMirror.Size = new System.Drawing.Size(72, 24);
			this.radioButtonMirror.TabIndex = 0;
			this.radioButtonMirror.Text = "Mirror";
			this.helpProvider1.SetShowHelp(this.radioButtonMirror, true);
			this.helpProvider1.SetHelpString(this.radioButtonMirror, msgText.help0001);
			// 
			// radioButtonFree
			// 
			this.radioButtonFree.Location = new System.Drawing.Point(96, 16);
			this.radioButtonFree.Name = "radioButtonFree";
			this.radioButtonFree.Size = new System.Drawing.Size(72, 24);
			this.radioButtonFree.TabIndex = 1;
			this.radioButtonFree.Text = "Free";
			this.helpProvider1.SetShowHelp(this.radioButtonFree, true);
			this.helpProvider1.SetHelpString(this.radioButtonFree, msgText.help0002);
			// 
			// labelCols
			// 
			this.labelCols.Location = new System.Drawing.Point(16, 72);
			this.labelCols.Name = "labelCols";
			this.labelCols.Size = new System.Drawing.Size(120, 20);
			this.labelCols.TabIndex = 1;
			this.labelCols.Text = "Default columns:";
			this.labelCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownCols
			// 
			this.numericUpDownCols.Location = new System.Drawing.Point(144, 72);
			this.numericUpDownCols.Name = "numericUpDownCols";
			this.numericUpDownCols.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownCols.TabIndex = 2;
			this.helpProvider1.SetShowHelp(this.numericUpDownCols, true);
			this.helpProvider1.SetHelpString(this.numericUpDownCols, msgText.help0004);
			// 
			// labelRows
			// 
			this.labelRows.Location = new System.Drawing.Point(16, 100);
			this.labelRows.Name = "labelRows";
			this.labelRows.Size = new System.Drawing.Size(120, 20);
			this.labelRows.TabIndex = 3;
			this.labelRows.Text = "Default rows:";
			this.labelRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownRows
			// 
			this.numericUpDownRows.Location = new System.Drawing.Point(144, 100);
			this.numericUpDownRows.Name = "numericUpDownRows";
			this.numericUpDownRows.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownRows.TabIndex = 4;
			this.helpProvider1.SetShowHelp(this.numericUpDownRows, true);
			this.helpProvider1.SetHelpString(this.numericUpDownRows, msgText.help0005);
			// 
			// labelFont
			// 
			this.labelFont.Location = new System.Drawing.Point(232, 16);
			this.labelFont.Name = "labelFont";
			this.labelFont.Size = new System.Drawing.Size(72, 20);
			this.labelFont.TabIndex = 5;
			this.labelFont.Text = "Font:";
			this.labelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxFont
			// 
			this.comboBoxFont.Location = new System.Drawing.Point(312, 16);
			this.comboBoxFont.Name = "comboBoxFont";
			this.comboBoxFont.Size = new System.Drawing.Size(160, 21);
			this.comboBoxFont.Sorted = true;
			this.comboBoxFont.TabIndex = 6;
			this.helpProvider1.SetShowHelp(this.comboBoxFont, true);
			this.helpProvider1.SetHelpString(this.comboBoxFont, msgText.help0006);
			// 
			// labelStyle
			// 
			this.labelStyle.Location = new System.Drawing.Point(232, 44);
			this.labelStyle.Name = "labelStyle";
			this.labelStyle.Size = new System.Drawing.Size(72, 20);
			this.labelStyle.TabIndex = 7;
			this.labelStyle.Text = "Font style:";
			this.labelStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxStyle
			// 
			this.comboBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStyle.Items.AddRange(new object[] {
																"Regular",
																"Bold"});
			this.comboBoxStyle.Location = new System.Drawing.Point(312, 44);
			this.comboBoxStyle.Name = "comboBoxStyle";
			this.comboBoxStyle.Size = new System.Drawing.Size(96, 21);
			this.comboBoxStyle.TabIndex = 8;
			this.helpProvider1.SetShowHelp(this.comboBoxStyle, true);
			this.helpProvider1.SetHelpString(this.comboBoxStyle, msgText.help0007);
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(232, 72);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(72, 20);
			this.labelSize.TabIndex = 9;
			this.labelSize.Text = "Font size:";
			this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxFontSize
			// 
			this.textBoxFontSize.Location = new System.Drawing.Point(312, 72);
			this.textBoxFontSize.MaxLength = 2;
			this.textBoxFontSize.Name = "textBoxFontSize";
			this.textBoxFontSize.Size = new System.Drawing.Size(40, 20);
			this.textBoxFontSize.TabIndex = 10;
			this.helpProvider1.SetShowHelp(this.textBoxFontSize, true);
			this.helpProvider1.SetHelpString(this.textBoxFontSize, msgText.help0008);
			// 
			// labelBoxSize
			// 
			this.labelBoxSize.Location = new System.Drawing.Point(232, 100);
			this.labelBoxSize.Name = "labelBoxSize";
			this.labelBoxSize.Size = new System.Drawing.Size(72, 20);
			this.labelBoxSize.TabIndex = 11;
			this.labelBoxSize.Text = "Box size:";
			this.labelBoxSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownBoxSize
			// 
			this.numericUpDownBoxSize.Location = new System.Drawing.Point(312, 100);
			this.numericUpDownBoxSize.Maximum = new decimal(new int[] {
																			  60,
																			  0,
																			  0,
																			  0});
			this.numericUpDownBoxSize.Minimum = new decimal(new int[] {
																			  10,
																			  0,
																			  0,
																			  0});
			this.numericUpDownBoxSize.Name = "numericUpDownBoxSize";
			this.numericUpDownBoxSize.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownBoxSize.TabIndex = 12;
			this.numericUpDownBoxSize.Value = new decimal(new int[] {
																			23,
																			0,
																			0,
																			0});
			this.helpProvider1.SetShowHelp(this.numericUpDownBoxSize, true);
			this.helpProvider1.SetHelpString(this.numericUpDownBoxSize, msgText.help0009);
			// 
			// labelWordCase
			// 
			this.labelWordCase.Location = new System.Drawing.Point(16, 136);
			this.labelWordCase.Name = "labelWordCase";
			this.labelWordCase.Size = new System.Drawing.Size(144, 20);
			this.labelWordCase.TabIndex = 13;
			this.labelWordCase.Text = "Dictionary word case:";
			this.labelWordCase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxWordCase
			// 
			this.comboBoxWordCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWordCase.Items.AddRange(new object[] {
																   "As imported",
																   "lower case",
																   "UPPER CASE"});
			this.comboBoxWordCase.Location = new System.Drawing.Point(168, 136);
			this.comboBoxWordCase.Name = "comboBoxWordCase";
			this.comboBoxWordCase.Size = new System.Drawing.Size(120, 21);
			this.comboBoxWordCase.TabIndex = 14;
			this.helpProvider1.SetShowHelp(this.comboBoxWordCase, true);
			this.helpProvider1.SetHelpString(this.comboBoxWordCase, msgText.help0010);
			// 
			// checkBoxRemoveDupes
			// 
			this.checkBoxRemoveDupes.Location = new System.Drawing.Point(16, 168);
			this.checkBoxRemoveDupes.Name = "checkBoxRemoveDupes";
			this.checkBoxRemoveDupes.Size = new System.Drawing.Size(272, 24);
			this.checkBoxRemoveDupes.TabIndex = 15;
			this.checkBoxRemoveDupes.Text = "Remove duplicates on import";
			this.helpProvider1.SetShowHelp(this.checkBoxRemoveDupes, true);
			this.helpProvider1.SetHelpString(this.checkBoxRemoveDupes, msgText.help0003);
			// 
			// checkBoxPrompt
			// 
			this.checkBoxPrompt.Location = new System.Drawing.Point(16, 192);
			this.checkBoxPrompt.Name = "checkBoxPrompt";
			this.checkBoxPrompt.Size = new System.Drawing.Size(272, 24);
			this.checkBoxPrompt.TabIndex = 16;
			this.checkBoxPrompt.Text = "Prompt before overwriting a letter";
			this.helpProvider1.SetShowHelp(this.checkBoxPrompt, true);
			this.helpProvider1.SetHelpString(this.checkBoxPrompt, msgText.help0011);
			// 
			// checkBoxLoadDict
			// 
			this.checkBoxLoadDict.Location = new System.Drawing.Point(16, 216);
			this.checkBoxLoadDict.Name = "checkBoxLoadDict";
			this.checkBoxLoadDict.Size = new System.Drawing.Size(272, 24);
			this.checkBoxLoadDict.TabIndex = 17;
			this.checkBoxLoadDict.Text = "Load dictionary on start-up";
			this.helpProvider1.SetShowHelp(this.checkBoxLoadDict, true);
			this.helpProvider1.SetHelpString(this.checkBoxLoadDict, msgText.help0017);
			// 
			// checkBoxMouseDominant
			// 
			this.checkBoxMouseDominant.Location = new System.Drawing.Point(16, 240);
			this.checkBoxMouseDominant.Name = "checkBoxMouseDominant";
			this.checkBoxMouseDominant.Size = new System.Drawing.Size(272, 24);
			this.checkBoxMouseDominant.TabIndex = 18;
			this.checkBoxMouseDominant.Text = "Mouse dominant";
			this.helpProvider1.SetShowHelp(this.checkBoxMouseDominant, true);
			this.helpProvider1.SetHelpString(this.checkBoxMouseDominant, msgText.help0021);
			// 
			// labelNote
			// 
			this.labelNote.Location = new System.Drawing.Point(16, 272);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(456, 32);
			this.labelNote.TabIndex = 19;
			this.labelNote.Text = msgText.msg0034;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(397, 312);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 20;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(16, 312);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// Prefs
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(488, 348);
			this.Controls.Add(this.groupBoxBlocks);
			this.Controls.Add(this.labelCols);
			this.Controls.Add(this.numericUpDownCols);
			this.Controls.Add(this.labelRows);
			this.Controls.Add(this.numericUpDownRows);
			this.Controls.Add(this.labelFont);
			this.Controls.Add(this.comboBoxFont);
			this.Controls.Add(this.labelStyle);
			this.Controls.Add(this.comboBoxStyle);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.textBoxFontSize);
			this.Controls.Add(this.labelBoxSize);
			this.Controls.Add(this.numericUpDownBoxSize);
			this.Controls.Add(this.labelWordCase);
			this.Controls.Add(this.comboBoxWordCase);
			this.Controls.Add(this.checkBoxRemoveDupes);
			this.Controls.Add(this.checkBoxPrompt);
			this.Controls.Add(this.checkBoxLoadDict);
			this.Controls.Add(this.checkBoxMouseDominant);
			this.Controls.Add(this.labelNote);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Prefs";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Preferences";
			this.Load += new System.EventHandler(this.Prefs_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Prefs_Closing);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBoxSize)).EndInit();
			this.groupBoxBlocks.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A font or box size change closes the open puzzle, so during a solve the user is asked
		/// first (msg0056); No leaves without showing the panel.
		/// </summary>
		private void Prefs_Load(object sender, System.EventArgs e)
		{
			if (mainForm.solveMode)
			{
				if (MessageBox.Show(msgText.msg0056, msgText.msg0002, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					this.Close();
				}
			}
		}

		/// <summary>
		/// Stores the choices in the mainForm statics. A changed font, style, font size or box
		/// size sets restartChange, and main then closes and rebuilds the open puzzle windows.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			int fontSize;

			if (!int.TryParse(textBoxFontSize.Text, out fontSize) || fontSize < 5 || fontSize > 18)
			{
				MessageBox.Show(msgText.msg0019, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			int boxSize = (int) numericUpDownBoxSize.Value;

			if (boxSize < 21 && boxSize != mainForm.boxSize)
			{
				MessageBox.Show(msgText.msg0070, msgText.msg0002, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			if (comboBoxFont.Text != mainForm.fontPref
				|| comboBoxStyle.Text != mainForm.fontStylePref
				|| fontSize != mainForm.fontSizePref
				|| boxSize != mainForm.boxSize)
			{
				mainForm.restartChange = true;
			}

			mainForm.mirrorPref = radioButtonMirror.Checked;
			mainForm.numColsPref = (int) numericUpDownCols.Value;
			mainForm.numRowsPref = (int) numericUpDownRows.Value;
			mainForm.fontPref = comboBoxFont.Text;
			mainForm.fontStylePref = comboBoxStyle.Text;
			mainForm.fontSizePref = fontSize;
			mainForm.boxSize = boxSize;
			mainForm.dictWordCase = comboBoxWordCase.SelectedIndex;
			mainForm.removeDupesOnImport = checkBoxRemoveDupes.Checked;
			mainForm.promptOnLetterOverwrite = checkBoxPrompt.Checked;
			mainForm.loadDictOnStartup = checkBoxLoadDict.Checked;
			mainForm.mouseDominant = checkBoxMouseDominant.Checked;

			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Prefs_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mainForm.prefsLeft = this.Left;
			mainForm.prefsTop = this.Top;
		}
	}
}
