using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Start-up screen (msg0005), an MDI child of main shown at start when mainForm.showHowTo is
	/// set and again from Help > Start-up screen. Closing only hides it, so main can show the
	/// same instance again.
	/// </summary>
	public class HowTo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxBlurb;
		private System.Windows.Forms.CheckBox checkBoxShowAtStartup;
		private System.Windows.Forms.StatusBar statusBar1;

		private System.ComponentModel.Container components = null;

		private MsgText msgText = new MsgText();

		public HowTo()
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
			this.textBoxBlurb = new System.Windows.Forms.TextBox();
			this.checkBoxShowAtStartup = new System.Windows.Forms.CheckBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// textBoxBlurb
			// 
			this.textBoxBlurb.Location = new System.Drawing.Point(8, 8);
			this.textBoxBlurb.Multiline = true;
			this.textBoxBlurb.Name = "textBoxBlurb";
			this.textBoxBlurb.ReadOnly = true;
			this.textBoxBlurb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxBlurb.Size = new System.Drawing.Size(464, 232);
			this.textBoxBlurb.TabIndex = 0;
			this.textBoxBlurb.TabStop = false;
			this.textBoxBlurb.Text = msgText.msg0005;
			// 
			// checkBoxShowAtStartup
			// 
			this.checkBoxShowAtStartup.Location = new System.Drawing.Point(8, 248);
			this.checkBoxShowAtStartup.Name = "checkBoxShowAtStartup";
			this.checkBoxShowAtStartup.Size = new System.Drawing.Size(296, 24);
			this.checkBoxShowAtStartup.TabIndex = 1;
			this.checkBoxShowAtStartup.Text = "Show this screen when Savanna starts";
			this.checkBoxShowAtStartup.CheckedChanged += new System.EventHandler(this.checkBoxShowAtStartup_CheckedChanged);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 278);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(480, 22);
			this.statusBar1.TabIndex = 2;
			this.statusBar1.Text = msgText.msg0031;
			this.statusBar1.Click += new System.EventHandler(this.statusBar1_Click);
			// 
			// HowTo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 300);
			this.Controls.Add(this.textBoxBlurb);
			this.Controls.Add(this.checkBoxShowAtStartup);
			this.Controls.Add(this.statusBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HowTo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Location = new System.Drawing.Point(120, 8);
			this.Text = "Welcome to Savanna";
			this.Load += new System.EventHandler(this.HowTo_Load);
			this.VisibleChanged += new System.EventHandler(this.HowTo_VisibleChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HowTo_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The instance is built before main reads Savanna.ini, so the check box takes
		/// showHowTo when the window is first shown.
		/// </summary>
		private void HowTo_Load(object sender, System.EventArgs e)
		{
			checkBoxShowAtStartup.Checked = mainForm.showHowTo;
		}

		/// <summary>
		/// Help > Start-up screen only sets Visible, and under Mono the shown window stays behind
		/// the others, so once it is shown it is moved back and then to the front.
		/// </summary>
		private void HowTo_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				this.BeginInvoke(new MethodInvoker(delegate { this.SendToBack(); this.BringToFront(); }));
			}
		}

		private void checkBoxShowAtStartup_CheckedChanged(object sender, System.EventArgs e)
		{
			mainForm.showHowTo = checkBoxShowAtStartup.Checked;
		}

		private void statusBar1_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Hidden rather than closed, except when the program itself is closing.
		/// </summary>
		private void HowTo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!mainForm.mainFormClosed)
			{
				e.Cancel = true;
				this.Hide();
			}
		}
	}
}
