using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Never-shown holder of the word search's word list (mainForm.invisibleListBox). WordSearch
	/// fills listBox1, and the HTML and Word exports read it by moving SelectedIndex.
	/// </summary>
	public class InvisibleListBox : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListBox listBox1;

		private System.ComponentModel.Container components = null;

		public InvisibleListBox()
		{
			InitializeComponent();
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
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(8, 8);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(176, 238);
			this.listBox1.TabIndex = 0;
			// 
			// InvisibleListBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(192, 254);
			this.Controls.Add(this.listBox1);
			this.Name = "InvisibleListBox";
			this.ShowInTaskbar = false;
			this.Text = "InvisibleListBox";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
