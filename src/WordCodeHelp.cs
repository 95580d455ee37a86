using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Savanna
{
	/// <summary>
	/// Help window for Word Codes (help0020), kept by the WordCode window and shown again from
	/// main's Help menu. Closing only hides it while the main form is open, so it can be shown
	/// again; its position is kept in mainForm.wordCodeHelpLeft/Top. WordSearchHelp is the same
	/// window with the Word Search text and position.
	/// </summary>
	public class WordCodeHelp : Form
	{
		private TextBox textBoxHelp;

		public WordCodeHelp() : this(new MsgText().help0020, "About Word Codes", mainForm.wordCodeHelpLeft, mainForm.wordCodeHelpTop)
		{
		}

		protected WordCodeHelp(string helpText, string title, int left, int top)
		{
			this.textBoxHelp = new TextBox();
			base.SuspendLayout();
			this.textBoxHelp.Dock = DockStyle.Fill;
			this.textBoxHelp.Multiline = true;
			this.textBoxHelp.ReadOnly = true;
			this.textBoxHelp.ScrollBars = ScrollBars.Vertical;
			this.textBoxHelp.Text = helpText;
			base.ClientSize = new Size(400, 300);
			base.Controls.Add(this.textBoxHelp);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			base.Location = new Point(left, top);
			this.Text = title;
			base.Closing += new CancelEventHandler(this.help_Closing);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Stores the window position for the next time it is created.
		/// </summary>
		protected virtual void savePosition()
		{
			mainForm.wordCodeHelpLeft = base.Left;
			mainForm.wordCodeHelpTop = base.Top;
		}

		private void help_Closing(object sender, CancelEventArgs e)
		{
			this.savePosition();
			if (!mainForm.mainFormClosed)
			{
				e.Cancel = true;
				base.Visible = false;
			}
		}
	}
}
