// SKELETON placeholder written by the lead so that src/ compiles while a helper writes the real class.
using System;
using System.Windows.Forms;

namespace Savanna
{
	public class password : Form { }
}
