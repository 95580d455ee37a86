/*
 * A small dialog that asks for a dictionary description. Its label takes its text from MsgText,
 * and its multi-line box accepts up to 256 characters. Ok copies the box text into
 * mainForm.dictDesc and closes the dialog; Cancel, or the Escape key, closes it without copying.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
   	/// <summary>
	/// Summary description for Dictionary Description
	/// </summary>
	public class DictDesc : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelDesc;
		public System.Windows.Forms.TextBox textBoxDictDesc;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private Dict parent ;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DictDesc(Dict p)
		{
			InitializeComponent();
			parent = p;
			MsgText t = new MsgText() ;
			labelDesc.Text = t.msg0028 ;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.labelDesc = new System.Windows.Forms.Label();
			this.textBoxDictDesc = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.labelDesc.Location = new System.Drawing.Point(8, 8);
			this.labelDesc.Name = "label1";
			this.labelDesc.Size = new System.Drawing.Size(264, 23);
			this.labelDesc.TabIndex = 0;
			// 
			// textBoxDictDesc
			// 
			this.textBoxDictDesc.Location = new System.Drawing.Point(8, 40);
			this.textBoxDictDesc.MaxLength = 256;
			this.textBoxDictDesc.Multiline = true;
			this.textBoxDictDesc.Name = "textBoxDictDesc";
			this.textBoxDictDesc.Size = new System.Drawing.Size(280, 104);
			this.textBoxDictDesc.TabIndex = 1;
			this.textBoxDictDesc.Text = "";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(8, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(216, 152);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// DictDesc
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(296, 190);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.textBoxDictDesc);
			this.Controls.Add(this.labelDesc);
			this.Name = "DictDesc";
			this.Text = "dictDesc";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The text is stored exactly as typed, even if it is empty, and replaces any earlier
			// description.
			mainForm.dictDesc = textBoxDictDesc.Text;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
