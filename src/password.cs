//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Edit > Password Management: sets the Password of the open puzzle, typed twice.
   ///    It is written with the puzzle at the next save, and asked for (passwordOk)
   ///    whenever the puzzle is opened for editing.
   /// </summary>
   public class password : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Label labelPassword;
      private System.Windows.Forms.TextBox textBoxPassword;
      private System.Windows.Forms.Label labelConfirm;
      private System.Windows.Forms.TextBox textBoxConfirm;
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;

      private MsgText           msgText = new MsgText();

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public password()
      {
         InitializeComponent();
         labelPassword.Text = msgText.msg0009;
         labelConfirm.Text = msgText.msg0074;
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
         this.labelConfirm = new System.Windows.Forms.Label();
         this.textBoxConfirm = new System.Windows.Forms.TextBox();
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelPassword
         // 
         this.labelPassword.Location = new System.Drawing.Point(16, 16);
         this.labelPassword.Name = "labelPassword";
         this.labelPassword.Size = new System.Drawing.Size(368, 96);
         this.labelPassword.TabIndex = 0;
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Location = new System.Drawing.Point(16, 120);
         this.textBoxPassword.MaxLength = 20;
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.PasswordChar = '*';
         this.textBoxPassword.Size = new System.Drawing.Size(176, 20);
         this.textBoxPassword.TabIndex = 1;
         this.textBoxPassword.Text = "";
         // 
         // labelConfirm
         // 
         this.labelConfirm.Location = new System.Drawing.Point(16, 152);
         this.labelConfirm.Name = "labelConfirm";
         this.labelConfirm.Size = new System.Drawing.Size(368, 32);
         this.labelConfirm.TabIndex = 2;
         // 
         // textBoxConfirm
         // 
         this.textBoxConfirm.Location = new System.Drawing.Point(16, 184);
         this.textBoxConfirm.MaxLength = 20;
         this.textBoxConfirm.Name = "textBoxConfirm";
         this.textBoxConfirm.PasswordChar = '*';
         this.textBoxConfirm.Size = new System.Drawing.Size(176, 20);
         this.textBoxConfirm.TabIndex = 3;
         this.textBoxConfirm.Text = "";
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(312, 224);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.TabIndex = 4;
         this.buttonOk.Text = "Ok";
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(16, 224);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.TabIndex = 5;
         this.buttonCancel.Text = "Cancel";
         // 
         // password
         // 
         this.AcceptButton = this.buttonOk;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(400, 262);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOk);
         this.Controls.Add(this.textBoxConfirm);
         this.Controls.Add(this.labelConfirm);
         this.Controls.Add(this.textBoxPassword);
         this.Controls.Add(this.labelPassword);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "password";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Password Management";
         this.ResumeLayout(false);

      }



      //------------------------------------------------------------------------
      private void buttonOk_Click(object sender, System.EventArgs e)
      {
         if ( textBoxPassword.Text != textBoxConfirm.Text ) {
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0075;
            String  caption = msgText.msg0002;
            MessageBox.Show( message, caption, button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            textBoxConfirm.Text = "";
            textBoxConfirm.Focus();
            return;
         }

         mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password = textBoxPassword.Text;
         this.Close();
      }
   }
   //____________________________________________________________________________
} // end of password
//____________________________________________________________________________
