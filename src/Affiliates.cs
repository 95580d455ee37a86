//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Help > Become a Savanna Affiliate: how an affiliate earns, and the distributor
   ///    to ask for an Affiliate Pack.
   /// </summary>
   public class Affiliates : System.Windows.Forms.Form
   {
      private System.Windows.Forms.TextBox textBoxAffiliate;
      private System.Windows.Forms.Label labelDistributor;
      private System.Windows.Forms.Button buttonClose;

      private MsgText           msgText = new MsgText();

      private System.ComponentModel.Container components = null;


      //------------------------------------------------------------------------
      public Affiliates( main parent )
      {
         InitializeComponent();
         textBoxAffiliate.Text = msgText.help0018;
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
         this.textBoxAffiliate = new System.Windows.Forms.TextBox();
         this.labelDistributor = new System.Windows.Forms.Label();
         this.buttonClose = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // textBoxAffiliate
         // 
         this.textBoxAffiliate.Location = new System.Drawing.Point(16, 16);
         this.textBoxAffiliate.Multiline = true;
         this.textBoxAffiliate.Name = "textBoxAffiliate";
         this.textBoxAffiliate.ReadOnly = true;
         this.textBoxAffiliate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.textBoxAffiliate.Size = new System.Drawing.Size(528, 280);
         this.textBoxAffiliate.TabIndex = 1;
         this.textBoxAffiliate.Text = "";
         // 
         // labelDistributor
         // 
         this.labelDistributor.Location = new System.Drawing.Point(16, 304);
         this.labelDistributor.Name = "labelDistributor";
         this.labelDistributor.Size = new System.Drawing.Size(424, 64);
         this.labelDistributor.TabIndex = 2;
         // 
         // buttonClose
         // 
         this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonClose.Location = new System.Drawing.Point(472, 344);
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.TabIndex = 0;
         this.buttonClose.Text = "Close";
         // 
         // Affiliates
         // 
         this.AcceptButton = this.buttonClose;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonClose;
         this.ClientSize = new System.Drawing.Size(560, 382);
         this.Controls.Add(this.buttonClose);
         this.Controls.Add(this.labelDistributor);
         this.Controls.Add(this.textBoxAffiliate);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Affiliates";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Become a Savanna Affiliate";
         this.ResumeLayout(false);

      }
   }
   //____________________________________________________________________________
} // end of Affiliates
//____________________________________________________________________________
