//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Asks for the password of a protected puzzle before it is opened for editing.
   ///    The file reader leaves the puzzle's password in mainForm.tempXwdPassword. The
   ///    caller opens the editor only when the grid Password is not empty afterwards, so
   ///    it is set to the password on a match, and stays "" on a mismatch or cancel.
   /// </summary>
   public class passwordOk : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Label labelPassword;
      private System.Windows.Forms.TextBox textBoxPassword;
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;

      private MsgText           msgText = new MsgText();

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public passwordOk()
      {
         InitializeComponent();
         labelPassword.Text = msgText.msg0035;

         // The slot may still hold the password of an earlier puzzle.
         mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password = "";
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
      private void InitializeComponent()
      {
         this.labelPassword = new System.Windows.Forms.Label();
         this.textBoxPassword = new System.Windows.Forms.TextBox();
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelPassword
         // 
         this.labelPassword.Location = new System.Drawing.Point(16, 16);
         this.labelPassword.Name = "labelPassword";
         this.labelPassword.Size = new System.Drawing.Size(328, 32);
         this.labelPassword.TabIndex = 0;
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Location = new System.Drawing.Point(16, 56);
         this.textBoxPassword.MaxLength = 20;
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.PasswordChar = '*';
         this.textBoxPassword.Size = new System.Drawing.Size(176, 20);
         this.textBoxPassword.TabIndex = 1;
         this.textBoxPassword.Text = "";
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(272, 96);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.TabIndex = 2;
         this.buttonOk.Text = "Ok";
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(16, 96);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Cancel";
         // 
         // passwordOk
         // 
         this.AcceptButton = this.buttonOk;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(360, 134);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOk);
         this.Controls.Add(this.textBoxPassword);
         this.Controls.Add(this.labelPassword);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "passwordOk";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Password";
         this.ResumeLayout(false);

      }



      //------------------------------------------------------------------------
      private void buttonOk_Click(object sender, System.EventArgs e)
      {
         if ( textBoxPassword.Text == mainForm.tempXwdPassword ) {
            mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password = mainForm.tempXwdPassword;
         } else {
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0036;
            String  caption = msgText.msg0002;
            MessageBox.Show( message, caption, button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
         }
         this.Close();
      }
   }
   //____________________________________________________________________________
} // end of passwordOk
//____________________________________________________________________________
