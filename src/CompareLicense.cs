using System.IO;
using System.Windows.Forms;

namespace Savanna
{
	/// <summary>
	/// Summary description for CompareLicense.
	/// </summary>
	public class CompareLicense
	{
		public CompareLicense()
		{
			// constructor
		}

		public bool licenseOk(Form1 parent, string name, string email, string key)
		{
            int i;
			string licensestr = "";
			string stripped = "";
			for(i = 0; i < licensestr.Length; i++)
			{
				if(licensestr[i] != '-')
					stripped = string.Concat(stripped, licensestr[i]);
			}
			if(stripped.Length > 0 && stripped == key)
			{
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string msg = "LICENSE OK";
				string caption = "Savanna License Key";
				MessageBox.Show(msg, caption, buttons,
					MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				tryLicense = true;
			}
			else
			{
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				string msg = "LICENSE NOT OK: " + key;
				string caption = "Savanna License Key";
				MessageBox.Show(msg, caption, buttons,
					MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
				tryLicense = false;
			}
			return(true);
		}

		private void write_out(string str)
		{
			if(str == null)
				return;
			byte [] binary = cvt.putBitString(str);
			try
			{
				bw.BaseStream.Write(binary, 0, str.Length);
			}
			catch(IOException)
			{
			}
		}

		private bitChar cvt = new bitChar();
		private string statusMsg = null;
		private FileStream fs;
		private BinaryWriter bw;
		private bool tryLicense = false;
	}
}
