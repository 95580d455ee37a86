// SKELETON placeholder written by the lead so that src/ compiles while a helper writes the real class.
using System;
using System.Windows.Forms;

namespace Savanna
{
	public class InvisibleListBox : Form
	{
		public ListBox listBox1 = new ListBox();
	}
}
