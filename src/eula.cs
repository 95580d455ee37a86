/*
 * Displays a license agreement in a read-only rich text box with a single Close button. The
 * constructor runs InitializeComponent first and then replaces the designer's placeholder text
 * with the agreement, which is built from string literals. The form reads no input and keeps no
 * state beyond its two controls, and closing it is the only action it offers. Enter, Esc and the
 * button all close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Savanna {
	/// <summary>
	/// Summary description for Eula.
	/// </summary>
	public class Eula : System.Windows.Forms.Form {
		/// <summary>
		/// Read-only, so the user can scroll and select the agreement but not edit it. Its designer
		/// text "richTextBox1" is overwritten in the constructor.
		/// </summary>
		private System.Windows.Forms.RichTextBox richTextBox1;
		/// <summary>
		/// This button is both AcceptButton and CancelButton and carries DialogResult Cancel, so
		/// Enter, Esc and a click all end the form the same way.
		/// </summary>
		private System.Windows.Forms.Button buttonClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes no arguments. InitializeComponent must run before the text is set, because it is
		/// what creates richTextBox1.
		/// </summary>
		public Eula() {
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The agreement is one string joined from literals. Paragraphs and numbered items end
			// with "\r\n\r\n", each item number is followed by a tab, and the a and b sub-items
			// under item 3 end with a single "\r\n". Quotes inside are either escaped as \" or
			// written as typographic quote characters.
			string eulaItself =
				"Savanna™ End-User License Agreement\r\n\r\n" +
				"PLEASE READ CAREFULLY:  This End-User License Agreement (“EULA”) is a legal agreement " +
				"between you (either an individual person or a single legal entity, who will be referred to in the " +
				"following as “you”) and Zentatro.  In the following, “this product” refers to the software " +
				"displaying this agreement, accompanying software, associated print and electronic documentation, " +
				"as well as software updates, web-based materials, and electronic services that Zentatro may " +
				"provide to you in conjunction with your use of this software, to the extent that these items are not " +
				"accompanied by a separate license agreement.  By installing, copying, accessing, or otherwise using " +
				"this product, you agree to be bound by the terms of this EULA.  If you do not agree to the terms of " +
				"this EULA, do not install, copy, access, or otherwise use this product.\r\n\r\n"+

				"1.	You may install the edition labeled \"Savanna Trial\" on an unlimited number of machines " +
				"within your company or organization. You may duplicate and distribute this product within your " +
				"company or organization, provided that each copy is a true and complete copy, including all copyright " +
				"and trademark notices, and includes a copy of this EULA. Editions labeled \"Savanna Standard\" (i.e. " +
				"licensed versions) may not be copied without license expressly obtained from Zentatro. Licenses " +
				"obtained from Zentatro for specific customers may be passed on to those named customers for " +
				"resale according to licensed Affiliates' own product promotions. Licenses may not, however, be " +
				"distributed to any person or parties other than the person or party named in the license and for whom " +
				"the license was expressly obtained and supplied.\r\n\r\n"+

				"2.	You may distribute the product labeled \"Savanna Trial\" outside of your company or " +
				"organization. You may not modify the trial product in any manner except to the extent of your own " +
				"promotion of the product but without detriment to the author's invested rights in the product. License " +
				"keys for \"Savanna Standard\" are issued exclusively by Zentatro.\r\n\r\n"+

				"3.	License to use:\r\n"+
				"a.	For the edition of Savanna labeled \"Savanna Trial\":  You may use this product for a period of 30 " +
				"days following the first installation for evaluation purposes only. You may not distribute output " +
				"produced by this product or derivative works outside of your company or organization. All output " +
				"produced by this product and derivative works must be destroyed upon expiration of the 30-day " +
				"evaluation period unless the edition of \"Savanna Standard\" has been purchased within this time " +
				"period.\r\n" +
				"b.	For the editions of Savanna labeled \"Savanna Standard\":  You may not use this product unless you " +
				"have paid for and been granted a separate license to do so from Zentatro.\r\n\r\n" +

				"4.	You may not reverse engineer, decompile, or disassemble this product, except and only to the " +
				"extent that such activity is expressly permitted by applicable law notwithstanding this limitation.\r\n\r\n"+

				"5.	This EULA does not grant you any rights in connection with any trademarks of Zentatro.\r\n\r\n"+

				"6.	All title and intellectual property rights in and to this product, including but not limited to all " +
				"code, algorithms, text, images and other media incorporated into this product, are owned by " +
				"Zentatro.\r\n\r\n"+

				"7.	You acknowledge that this product is subject to export jurisdiction of the country in which you " +
				"reside. You agree to comply with all applicable national laws and international treaties that apply to " +
				"this product, including any and all Export Administration Regulations, as well as end-user, end-use, " +
				"and destination restrictions issued by your own and other governments.\r\n\r\n"+

				"8.	This EULA is governed by the laws of the United Kingdom and the United States of America.\r\n\r\n"+

				"9.	To the maximum extent permitted by applicable law, Zentatro provides this product AS IS " +
				"AND WITH ALL FAULTS, and disclaims all warranties and conditions, either express, implied or " +
				"statutory, including, but not limited to, any implied warranties or conditions of merchantability, of " +
				"fitness for a particular purpose, of accuracy or completeness, of results, and of lack of negligence, all " +
				"with regard to this product.  The entire risk as to the quality of or arising out of the use of this product " +
				"remains with you.\r\n\r\n"+

				"10.	This product may contain technological defects and omissions, typographic errors, and " +
				"technical inaccuracies. Zentatro may modify this product at any time.\r\n\r\n"+

				"11.	To the maximum extent permitted by applicable law, in no event shall Zentatro be liable " +
				"for any special, incidental, indirect, or consequential damages whatsoever (including, but not limited " +
				"to, damages for loss of profits or confidential or other information, for business interruption, for " +
				"personal injury, for loss of privacy, for failure to meet any duty including of good faith or of " +
				"reasonable care, for negligence, and for any other pecuniary or other loss whatsoever) arising out of " +
				"or in any way related to the use of or inability to use this product, the provision of or failure to " +
				"provide Support Services, or otherwise in connection with any aspect of this product, even in the " +
				"event of the fault, tort (including negligence), strict liability, breach of contract or breach of " +
				"warranty of Zentatro, and even if Zentatro has been advised of the possibility of such " +
				"damages.\r\n\r\n"+

				"12.	Zentatro’ cumulative liability to you or any other party for any loss of damages resulting " +
				"from any claims, demands, or actions arising out of or relating to this agreement shall not exceed the " +
				"larger of the license fee paid to Zentatro for the use of this product and U.K. 15.00 pounds " +
				"sterling.\r\n\r\n"+

				"13.	You acknowledge that this EULA constitutes the entire agreement between you and Zentatro " +
				"relating to this product, and supersedes all prior or contemporaneous oral or written communications, " +
				"proposals, and representations regarding this product. This EULA is not, however, to limit any rights " +
				"that Zentatro may have under trade secret, copyright, trademark, patent, or other laws that may be " +
				"available to it.\r\n\r\n"+

				"14.	If any provision of this EULA is invalid or unenforceable under applicable law, it is, to that " +
				"extent, deemed omitted and the remaining provisions will continue in full force and effect.\r\n\r\n";
			
			// Assigning Text replaces the whole contents, including the placeholder set in
			// InitializeComponent. Plain Text carries no formatting, so the box shows the
			// agreement in its default font.
			richTextBox1.Text = eulaItself;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// disposing is true when called through Dispose() and false from a finalizer, where
			// managed objects must not be touched. components is never assigned in this class, so
			// the inner branch never runs.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			// base.Dispose runs on both paths, so the form and its child controls release their
			// resources whether or not disposing is true.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Eula));
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(8, 8);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(464, 256);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.Text = "richTextBox1";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(200, 272);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// Eula
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(480, 302);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.richTextBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Eula";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Savanna End-User License Agreement";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// When the form is shown modally, the button's DialogResult already closes it. Calling
		/// Close here also closes it when it is shown modelessly.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e) {
			// Close raises the form's closing events, and a modelessly shown form is also disposed
			// by it.
			this.Close();
		}
	}
}
