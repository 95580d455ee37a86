//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Help > About: the version, the producer and the distributor to contact for a
   ///    license; the License Agreement button shows the Eula.
   /// </summary>
   public class About : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Label labelTitle;
      private System.Windows.Forms.Label labelVersion;
      private System.Windows.Forms.Label labelProducer;
      private System.Windows.Forms.Label labelDistributor;
      private System.Windows.Forms.Button buttonEula;
      private System.Windows.Forms.Button buttonClose;

      private MsgText           msgText = new MsgText();

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public About()
      {
         InitializeComponent();
         labelVersion.Text = "Version " + main.VersionNum + "   (" + mainForm.SavannaVersion + ")";
         labelProducer.Text = msgText.msg0042 + "\r\n" + msgText.msg0043;
         labelDistributor.Text = "Your distributor:\r\n" + mainForm.affiliateEmail + "\r\n" + mainForm.affiliateData + "\r\n" + mainForm.webSite;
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
         this.labelTitle = new System.Windows.Forms.Label();
         this.labelVersion = new System.Windows.Forms.Label();
         this.labelProducer = new System.Windows.Forms.Label();
         this.labelDistributor = new System.Windows.Forms.Label();
         this.buttonEula = new System.Windows.Forms.Button();
         this.buttonClose = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // labelTitle
         // 
         this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.labelTitle.Location = new System.Drawing.Point(16, 16);
         this.labelTitle.Name = "labelTitle";
         this.labelTitle.Size = new System.Drawing.Size(368, 24);
         this.labelTitle.TabIndex = 0;
         this.labelTitle.Text = "Savanna Crossword Compiler";
         // 
         // labelVersion
         // 
         this.labelVersion.Location = new System.Drawing.Point(16, 48);
         this.labelVersion.Name = "labelVersion";
         this.labelVersion.Size = new System.Drawing.Size(368, 16);
         this.labelVersion.TabIndex = 1;
         // 
         // labelProducer
         // 
         this.labelProducer.Location = new System.Drawing.Point(16, 72);
         this.labelProducer.Name = "labelProducer";
         this.labelProducer.Size = new System.Drawing.Size(368, 32);
         this.labelProducer.TabIndex = 2;
         // 
         // labelDistributor
         // 
         this.labelDistributor.Location = new System.Drawing.Point(16, 112);
         this.labelDistributor.Name = "labelDistributor";
         this.labelDistributor.Size = new System.Drawing.Size(368, 64);
         this.labelDistributor.TabIndex = 3;
         // 
         // buttonEula
         // 
         this.buttonEula.Location = new System.Drawing.Point(16, 184);
         this.buttonEula.Name = "buttonEula";
         this.buttonEula.Size = new System.Drawing.Size(120, 23);
         this.buttonEula.TabIndex = 4;
         this.buttonEula.Text = "License Agreement";
         this.buttonEula.Click += new System.EventHandler(this.buttonEula_Click);
         // 
         // buttonClose
         // 
         this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonClose.Location = new System.Drawing.Point(312, 184);
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.TabIndex = 5;
         this.buttonClose.Text = "Close";
         // 
         // About
         // 
         this.AcceptButton = this.buttonClose;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonClose;
         this.ClientSize = new System.Drawing.Size(400, 222);
         this.Controls.Add(this.buttonClose);
         this.Controls.Add(this.buttonEula);
         this.Controls.Add(this.labelDistributor);
         this.Controls.Add(this.labelProducer);
         this.Controls.Add(this.labelVersion);
         this.Controls.Add(this.labelTitle);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "About";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "About Savanna";
         this.ResumeLayout(false);

      }



      //------------------------------------------------------------------------
      private void buttonEula_Click(object sender, System.EventArgs e)
      {
         Eula eula = new Eula();
         eula.ShowDialog();
      }
   }
   //____________________________________________________________________________
} // end of About
//____________________________________________________________________________
