//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Summary description for GetWordLength.
   /// </summary>
   public class GetWordLength : System.Windows.Forms.Form
   {
      private System.Windows.Forms.NumericUpDown numericUpDownLength;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox textBoxWord;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.CheckBox checkBoxInitialCapital;
      /// <summary>
      /// Word and wordLength hold the outcome after closing. "-" means cancelled; "" with a length
      /// means search by length; a typed word comes with wordLength 0.
      /// </summary>
      public string  Word;
      public int     wordLength = 0;

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public GetWordLength( string word, int length )
      {
         InitializeComponent();
			Word = word;

         // The initial-capital option is shown only when mainForm.dictWordCase is 0. It then
         // starts checked if mainForm.initCapOnly is set.
         if ( mainForm.dictWordCase == 0 ) {
            checkBoxInitialCapital.Visible = true;
            if ( mainForm.initCapOnly ) {
               checkBoxInitialCapital.Checked = true;
            }
         } else {
            checkBoxInitialCapital.Visible = false;
         }


			// Maximum is set before Value because NumericUpDown rejects a Value above its Maximum.
			numericUpDownLength.Maximum = length;
         numericUpDownLength.Value = length;

         // StartPosition is Manual, so these saved coordinates decide where the dialog opens.
         this.Left = mainForm.getWordLengthLeft;
         this.Top = mainForm.getWordLengthTop;
      }




      //------------------------------------------------------------------------
      // Clean up any resources being used.
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }



      //------------------------------------------------------------------------
      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      //------------------------------------------------------------------------
      private void InitializeComponent()
      {
         this.numericUpDownLength = new System.Windows.Forms.NumericUpDown();
         this.label1 = new System.Windows.Forms.Label();
         this.textBoxWord = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.checkBoxInitialCapital = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).BeginInit();
         this.SuspendLayout();
         // 
         // numericUpDownLength
         // 
         this.numericUpDownLength.Location = new System.Drawing.Point(168, 16);
         this.numericUpDownLength.Name = "numericUpDownLength";
         this.numericUpDownLength.Size = new System.Drawing.Size(40, 20);
         this.numericUpDownLength.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(16, 16);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(136, 24);
         this.label1.TabIndex = 1;
         this.label1.Text = "Desired word length for word search:";
         // 
         // textBoxWord
         // 
         this.textBoxWord.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textBoxWord.Location = new System.Drawing.Point(168, 64);
         this.textBoxWord.Name = "textBoxWord";
         this.textBoxWord.Size = new System.Drawing.Size(176, 20);
         this.textBoxWord.TabIndex = 2;
         this.textBoxWord.Text = "";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(16, 64);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(144, 23);
         this.label2.TabIndex = 3;
         this.label2.Text = "Or enter word here:";
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(272, 104);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.TabIndex = 4;
         this.buttonOk.Text = "Ok";
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(16, 104);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // checkBoxInitialCapital
         // 
         this.checkBoxInitialCapital.Location = new System.Drawing.Point(232, 16);
         this.checkBoxInitialCapital.Name = "checkBoxInitialCapital";
         this.checkBoxInitialCapital.Size = new System.Drawing.Size(120, 24);
         this.checkBoxInitialCapital.TabIndex = 6;
         this.checkBoxInitialCapital.Text = "Initial capital only";
         this.checkBoxInitialCapital.Visible = false;
         // 
         // GetWordLength
         // 
         this.AcceptButton = this.buttonOk;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(360, 142);
         this.Controls.Add(this.checkBoxInitialCapital);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOk);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.textBoxWord);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.numericUpDownLength);
         this.Name = "GetWordLength";
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "Word Length";
         this.Closing += new System.ComponentModel.CancelEventHandler(this.GetWordLength_Closing);
         ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLength)).EndInit();
         this.ResumeLayout(false);

      }




      //------------------------------------------------------------------------
      private void buttonOk_Click(object sender, System.EventArgs e)
      {
         // When the box is hidden it was never checked, so OK clears the shared flag.
         if ( checkBoxInitialCapital.Checked ) {
            mainForm.initCapOnly = true;
         } else {
            mainForm.initCapOnly = false;
         }

         // A typed word takes precedence over the spinner. A single letter is refused with a
         // warning, and the dialog stays open.
         if ( textBoxWord.Text != "" ) {
            if ( textBoxWord.Text.Length < 2 ) {
               MessageBoxButtons  button = MessageBoxButtons.OK;
               MsgText  msgText = new MsgText();		
               String  message = msgText.msg0068;
               String  caption = msgText.msg0002;
               MessageBox.Show( message, caption, button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
               return;
            }

				Word = textBoxWord.Text;
            wordLength = 0;
         } else {
				Word = "";
            wordLength = (int) numericUpDownLength.Value;
			}
         this.Close();
      }

   	
   	
      //------------------------------------------------------------------------
      private void buttonCancel_Click(object sender, System.EventArgs e)
      {
         // Escape also lands here, since this button is the form's CancelButton.
         Word = "-";
         this.Close();
      }

   	

      //------------------------------------------------------------------------
      private void GetWordLength_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Runs on every close, whether by OK, Cancel or the window frame, so the next dialog
         // opens where this one was. Closing by the frame leaves Word as it was passed in.
         mainForm.getWordLengthLeft = this.Left;
         mainForm.getWordLengthTop  = this.Top;
      }
   }
   //____________________________________________________________________________
} // end of GetWordLength
//____________________________________________________________________________
