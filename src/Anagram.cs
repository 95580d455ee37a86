/*
 * Searches mainForm's loaded dictionaries for anagrams of a typed word or phrase and lists them.
 * The click handler stores the entry in userEntry and starts a worker thread running
 * loadListFromArray. That method normalizes the entry, computes a letter total that ignores order
 * and scans each active dictionary's words of the same length. addWordToBox recomputes the total
 * for each candidate and adds matches, and every control update from the worker goes through
 * onWindowThread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Savanna{
/// <summary>
///     display anagrams of a word or phrase
/// </summary>

	public class Anagram : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBoxUserEntry;
		private System.Windows.Forms.Label labelUserEntry;
		private System.Windows.Forms.ListBox listBoxAnagrams;
		private System.Windows.Forms.Button buttonAnagram;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Set on the UI thread before the worker starts; the worker then replaces it with the
		/// trimmed, upper-case entry that addWordToBox compares against.
		/// </summary>
		private string userEntry;

		public Anagram(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if(disposing &&( components != null))
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.textBoxUserEntry = new System.Windows.Forms.TextBox();
			this.labelUserEntry = new System.Windows.Forms.Label();
			this.listBoxAnagrams = new System.Windows.Forms.ListBox();
			this.buttonAnagram = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxUserEntry
			// 
			this.textBoxUserEntry.Location = new System.Drawing.Point(160, 16);
			this.textBoxUserEntry.Name = "textBoxUserEntry";
			this.textBoxUserEntry.Size = new System.Drawing.Size(232, 20);
			this.textBoxUserEntry.TabIndex = 0;
			this.textBoxUserEntry.Text = "";
			// 
			// labelUserEntry
			// 
			this.labelUserEntry.Location = new System.Drawing.Point(8, 16);
			this.labelUserEntry.Name = "labelUserEntry";
			this.labelUserEntry.Size = new System.Drawing.Size(136, 24);
			this.labelUserEntry.TabIndex = 1;
			this.labelUserEntry.Text = "Word or expression:";
			this.labelUserEntry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listBoxAnagrams
			// 
			this.listBoxAnagrams.Location = new System.Drawing.Point(8, 64);
			this.listBoxAnagrams.MultiColumn = true;
			this.listBoxAnagrams.Name = "listBoxAnagrams";
			this.listBoxAnagrams.Size = new System.Drawing.Size(384, 95);
			this.listBoxAnagrams.TabIndex = 2;
			// 
			// buttonAnagram
			// 
			this.buttonAnagram.Location = new System.Drawing.Point(320, 184);
			this.buttonAnagram.Name = "buttonAnagram";
			this.buttonAnagram.TabIndex = 3;
			this.buttonAnagram.Text = "Anagrams";
			this.buttonAnagram.Click += new System.EventHandler(this.buttonAnagram_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(8, 184);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 216);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(400, 22);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(136, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 16);
			this.label1.TabIndex = 6;
			// 
			// Anagram
			// 
			this.AcceptButton = this.buttonAnagram;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(400, 238);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonAnagram);
			this.Controls.Add(this.listBoxAnagrams);
			this.Controls.Add(this.labelUserEntry);
			this.Controls.Add(this.textBoxUserEntry);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "Anagram";
			this.Text = "Anagram";
			this.Load += new System.EventHandler(this.Anagram_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Anagram_Load(object sender, System.EventArgs e){
			MsgText retreive = new MsgText();
			label1.Text = retreive.msg0039;
		}

		private void buttonAnagram_Click(object sender, System.EventArgs e){
			if(textBoxUserEntry.Text == "")
				return;
			if(mainForm.numActiveDicts < 1){
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				MsgText retreive = new MsgText();
				string message = retreive.msg0037;
				string title = retreive.msg0002;
				MessageBox.Show( message, title, buttons, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.DefaultDesktopOnly);
				return;
			}
			userEntry = textBoxUserEntry.Text;
			showNow();
		}

		private void showNow(){
			ThreadStart start = delegate(){
				loadListFromArray();
			};
			Thread thread = new Thread(start);
			thread.Start();
		}

		public void loadListFromArray(){
			int i;
			int cnt = 0;
			int letterLoop;
			int endMarker = 0;
			long sumSquares, look;
			int found = 0;
			char dictionaryChar;
			bool copy = false;
			string temp, wordIn;
			byte lbyte;
			byte[] buffer = new byte[456];
			// Example: "Don't-stop" becomes "DONTSTOP", so cnt is 8 and only eight-letter
			// dictionary words are scanned.
			wordIn = trimSpaces(userEntry);
			// Each letter code c adds ((c*c*10000 + 2995337)*7 + 3319551) squared, so any
			// rearrangement of the entry gives the same total. For 'A' (65): 4225*10000 + 2995337
			// = 45245337, times 7 plus 3319551 = 320036910, which is then squared.
			sumSquares = 0;
			userEntry = wordIn.ToUpper();
			cnt = userEntry.Length;		// number of letters in userEntry expression
			if(userEntry == "")
				return;
// compute the sum of the squares of the letters in the userEntry word
			for(i=0; i<cnt; i++){
				dictionaryChar = userEntry[i];
				lbyte = (byte)dictionaryChar;
				look = (int)lbyte;
				look *= look;
				look *= 10000;
				look += 2995337;
				look *= 7;
				look += 3319551;
				look *= look;
				sumSquares += look;
			}
			onWindowThread(delegate(){
				listBoxAnagrams.Items.Clear();
				statusBar1.Text = "Loading words ...";
			});
			// The cap is stored back into mainForm; the loop below also stops once letterLoop
			// passes 8, so at most nine dictionaries are read.
			if(mainForm.numActiveDicts > 9)
				mainForm.numActiveDicts = 9;
			letterLoop = -1;
			// letterLoop numbers only the checked pool entries with a file name, so the third such
			// dictionary uses row 2 of fileBuffer and fileMarker.
			for(int dictPos = 0; dictPos < 50 && cnt <= 32; dictPos++){
				if (mainForm.dictionaryPoolChecked[dictPos] == 0 || mainForm.dictionaryPool[dictPos] == "")
					continue;
				letterLoop++;
				if (letterLoop > 8)
					break;
				// fileMarker[d, n] is where words of length n start, so the scan ends where length
				// n+1 starts, or at the buffer's end for length 32. Example: "STOP" reads from
				// fileMarker[d,4] up to fileMarker[d,5].
				if (cnt == 32) {
					endMarker = mainForm.fileBuffer[letterLoop].Length;
				} else {
					endMarker = (int)mainForm.fileMarker[letterLoop, cnt + 1];
				}
				cleanArray(buffer);
				i = 0;
				copy = false;
				// Bytes form pairs of tab-separated fields: the tab that sets copy is stored along
				// with them, and the next tab closes the pair, which is decoded and passed to
				// addWordToBox, where only the text before its first tab is compared.
				for(look=mainForm.fileMarker[letterLoop, cnt]; look < endMarker; look++){
					dictionaryChar = (char)mainForm.fileBuffer[letterLoop][look];
					// Forcing a tab once 450 bytes are held keeps i inside the 456-byte buffer.
					if(i > 449)
						dictionaryChar = '\t';
					if(dictionaryChar == '\t' && copy != false){
						temp = bitCharsToString(buffer, 0, i);
						if(addWordToBox(temp, sumSquares, cnt)) {
							found++;
						}
						copy = false;
						cleanArray(buffer);
						i = 0;
						continue;
					}
					if(dictionaryChar == '\t' && copy == false){
						copy = true;
					}
					buffer[i] = (byte)dictionaryChar;
					i++;
				}
			}
			string tt = found.ToString("000,000,000");
			temp = tt.TrimStart('0');
			temp = temp.TrimStart(',');
			temp = temp.TrimStart('0');
			temp = temp.TrimStart(',');
			temp = temp.TrimStart('0');
			onWindowThread(delegate(){
				if(found == 0)
					statusBar1.Text = "No anagrams found";
				else
					statusBar1.Text = found.ToString() + " match(es) found";
			});
		}

		// Controls are updated on the window's own thread while it has a handle; once the window
		// is closed there is none (Mono's InvokeRequired stays true), and the update runs here.
		private void onWindowThread(MethodInvoker update){
			if(InvokeRequired && IsHandleCreated) Invoke(update); else update();
		}

		private void cleanArray(byte[] buffer){
			for(int i=0; i<450; i++)
				buffer[i] = (byte)0;
		}

		/// <summary>
		/// Copies buffer[ind..end) plus a zero byte, decodes only the copied bytes with
		/// bitChar.getBitString and trims trailing NULs; equal ind and end give "".
		/// </summary>
		private string bitCharsToString(byte[] buffer, int ind, int end){
			int i;
			int k = 0;
			string str;
			byte[] temp = new byte[end+1];	// allow for terminating null
			bitChar bc = new bitChar();
			if(buffer.Length < 1)
				return "";
			if (ind == end)
				return "";
			for (i=ind; i<end; i++){
				temp[k] = (byte)0;
				temp[k] = buffer[i];
				k++;
			}
			temp[k] = (byte)0;
			str = bc.getBitString(temp, 0, k);
			str=str.TrimEnd(new Char[] { '\0' } );
			return str;
		}

		/// <summary>
		/// Accepts the text before the first tab, trimmed, when its upper-case form differs from
		/// the entry, has the entry's length and gives the same letter total; returns true only if
		/// the list gained an item.
		/// </summary>
		private bool addWordToBox(string word, long sumSquares, int length){
			int j;
			long letterSq, sumSq;
			char diChar;
			byte bychar;
			string texIn, texOut;
			texIn = texOut = word;
			texIn = trimSpaces(texIn);
			texIn = texIn.Remove(length, texIn.Length-length);
			texIn = texIn.ToUpper();
			j = -1;
			j = word.IndexOf("\t");
			if(j != -1)
				texOut = word.Remove(j, word.Length-j);
			texOut = texOut.Trim();
			texIn = texOut.ToUpper();
			sumSq = 0;
			if(texIn == userEntry.ToUpper())
				return false;
			if(texIn.Length != length)
				return false;
			for(j=0; j<length; j++){
				diChar = texIn[j];
				bychar = (byte)diChar;
				letterSq = bychar;
				letterSq *= letterSq;
				letterSq *= 10000;
				letterSq += 2995337;
				letterSq *= 7;
				letterSq += 3319551;
				letterSq *= letterSq;
				sumSq += letterSq;
			}
			if(sumSq != sumSquares){
				return false;
			}
			word = texOut;
			if(mainForm.dictWordCase == 1)		// lower case
				word = texOut.ToLower();
			else if(mainForm.dictWordCase == 2)
				word = texOut.ToUpper();
			bool added = false;
			// Invoke runs the update synchronously, so added is set before it is returned.
			// FindString matches a case-insensitive prefix, and because every listed word has the
			// entry's length, the same word from another dictionary is not added twice.
			onWindowThread(delegate(){
				j = listBoxAnagrams.FindString(texOut);
				if(j == -1){
					listBoxAnagrams.Items.Add(texOut);
					added = true;
				}
			});
			return added;
		}

		/// <summary>
		/// Drops spaces, apostrophes, plus signs, hyphens and slashes, and keeps only codes 33 to
		/// 122, so tabs, control characters and anything above 'z' are removed.
		/// </summary>
		public string trimSpaces(string s) {
			int k, i;
			string ss = "";
			i = 0;
			for (k=0; k<s.Length; k++) {
				switch (s[k]){
					case ' ':
						continue;
					case '\'':
						continue;
					case '+':
						continue;
					case '-':
						continue;
					case '/':
						continue;
				}
				if (Convert.ToInt32(s[k])>=33 && Convert.ToInt32(s[k])<=122) {
					ss = ss + s[k];
					i++;
				}
			}
			return ss;
		}
	}
}
