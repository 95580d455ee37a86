//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Edit > Key Management: sets the Key of the open puzzle, the phrase shown to the
   ///    solver once the puzzle is solved. It is written with the puzzle at the next save.
   /// </summary>
   public class XwdKey : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Label labelKey;
      private System.Windows.Forms.TextBox textBoxKey;
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;

      private MsgText           msgText = new MsgText();

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public XwdKey()
      {
         InitializeComponent();
         labelKey.Text = msgText.msg0010;
         textBoxKey.Text = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Key;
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
         this.labelKey = new System.Windows.Forms.Label();
         this.textBoxKey = new System.Windows.Forms.TextBox();
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelKey
         // 
         this.labelKey.Location = new System.Drawing.Point(16, 16);
         this.labelKey.Name = "labelKey";
         this.labelKey.Size = new System.Drawing.Size(368, 64);
         this.labelKey.TabIndex = 0;
         // 
         // textBoxKey
         // 
         this.textBoxKey.Location = new System.Drawing.Point(16, 88);
         this.textBoxKey.MaxLength = 20;
         this.textBoxKey.Name = "textBoxKey";
         this.textBoxKey.Size = new System.Drawing.Size(176, 20);
         this.textBoxKey.TabIndex = 1;
         this.textBoxKey.Text = "";
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(312, 128);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.TabIndex = 2;
         this.buttonOk.Text = "Ok";
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(16, 128);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.TabIndex = 3;
         this.buttonCancel.Text = "Cancel";
         // 
         // XwdKey
         // 
         this.AcceptButton = this.buttonOk;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(400, 166);
         this.Controls.Add(this.buttonCancel);
         this.Controls.Add(this.buttonOk);
         this.Controls.Add(this.textBoxKey);
         this.Controls.Add(this.labelKey);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "XwdKey";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Key Management";
         this.ResumeLayout(false);

      }



      //------------------------------------------------------------------------
      private void buttonOk_Click(object sender, System.EventArgs e)
      {
         mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Key = textBoxKey.Text;
         this.Close();
      }
   }
   //____________________________________________________________________________
} // end of XwdKey
//____________________________________________________________________________
