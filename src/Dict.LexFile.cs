/*
 * Loads and saves the dictionary file behind the form's word lists, one list box for each word
 * length from 2 to 32. readDictionary reads the whole file into memory and checks two encoded
 * identifiers at the start. It then reads the section offsets into fileMarker and cuts each
 * section into words on tab bytes, adding every word to the list for that section. writeDictionary
 * writes the same layout back from the lists, and saveDictionary first checks the license and then
 * runs writeDictionary on a new thread. fileMarker, dictStream, saveFileName, wordCount and
 * whichThread are shared between these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace Savanna
{
	public partial class  Dict : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reports whether the list for the given length has an entry that ListBox.FindString
		/// matches, meaning an item that begins with e, ignoring case; it does not require an exact
		/// match.
		/// </summary>
		bool wordExists(String e, int length)
		{
			// Stays -1 for any length outside 2 to 32, so such words are reported as absent.
			int l = -1;
			switch (length) 
			{
				case 2:
					l = listBox02.FindString(e);
					break;
				case 3:
					l = listBox03.FindString(e);
					break;
				case 4:
					l = listBox04.FindString(e);
					break;
				case 5:
					l = listBox05.FindString(e);
					break;
				case 6:
					l = listBox06.FindString(e);
					break;
				case 7:
					l = listBox07.FindString(e);
					break;
				case 8:
					l = listBox08.FindString(e);
					break;
				case 9:
					l = listBox09.FindString(e);
					break;
				case 10:
					l = listBox10.FindString(e);
					break;
				case 11:
					l = listBox11.FindString(e);
					break;
				case 12:
					l = listBox12.FindString(e);
					break;
				case 13:
					l = listBox13.FindString(e);
					break;
				case 14:
					l = listBox14.FindString(e);
					break;
				case 15:
					l = listBox15.FindString(e);
					break;
				case 16:
					l = listBox16.FindString(e);
					break;
				case 17:
					l = listBox17.FindString(e);
					break;
				case 18:
					l = listBox18.FindString(e);
					break;
				case 19:
					l = listBox19.FindString(e);
					break;
				case 20:
					l = listBox20.FindString(e);
					break;
				case 21:
					l = listBox21.FindString(e);
					break;
				case 22:
					l = listBox22.FindString(e);
					break;
				case 23:
					l = listBox23.FindString(e);
					break;
				case 24:
					l = listBox24.FindString(e);
					break;
				case 25:
					l = listBox25.FindString(e);
					break;
				case 26:
					l = listBox26.FindString(e);
					break;
				case 27:
					l = listBox27.FindString(e);
					break;
				case 28:
					l = listBox28.FindString(e);
					break;
				case 29:
					l = listBox29.FindString(e);
					break;
				case 30:
					l = listBox30.FindString(e);
					break;
				case 31:
					l = listBox31.FindString(e);
					break;
				case 32:
					l = listBox32.FindString(e);
					break;
			}
			if (l == -1) return false; else return true;
		}

		void openDictionary()
		{
			readDictionary();
		}


		/// <summary>
		/// Loads the dictionary (or imports it when importingLex is set) into list boxes 2 to 32. Returns 0
		/// on success and -1 if the file cannot be opened or read, or if either header identifier
		/// does not match.
		/// </summary>
		int readDictionary()
		{
			int i;
			int on;
			Int64 k;
			Int64 m;
			Char n = 'X';
			bool charWasTab = false;
			string passwordString = "1";
			string dictString;
			byte[] fileBytes;

			byte[] tempString = new byte[456];

			beginUpdate();
			// An import reads importFileName, while an open reads fName; either way saveFileName
			// holds the path being read until the end of the method.
			if (importingLex) saveFileName = importFileName; else saveFileName = fName;
			try
			{
				// Only an IOException is handled here: endUpdate is called first, then the message
				// is shown and -1 is returned before anything is loaded.
				dictStream = File.Open(saveFileName,FileMode.Open, FileAccess.Read);
			}
			catch (IOException e)
			{
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				String message = e.Message;
				String caption = msgText.msg0002;
				this.endUpdate();
				MessageBox.Show(message, caption, messageBoxButtons, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				return -1;
			}

			Cursor.Current = Cursors.WaitCursor;
			mainParent.statusBar1.Text = "Loading Dictionary...";

			this.fileLength = dictStream.Length;
			// The buffer is one byte longer than the file and is read one byte short, so the last
			// byte of the file is never copied in.
			fileBytes = new byte[this.fileLength+1];
			dictReader = new BinaryReader(dictStream);
			passwordString = "JmMAB0193827849332922213";

			try
			{
				dictReader.BaseStream.Read(fileBytes, 0, (int)fileLength-1);
			}
			catch (IOException e)
			{
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				String message = e.Message;
				String caption = msgText.msg0002;
				this.endUpdate();
				dictStream.Close();
				MessageBox.Show(message, caption, messageBoxButtons, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				Cursor.Current = Cursors.Default;
				return -1;
			}

			// Bytes 0 to 23 are decoded and compared with the first identifier; a mismatch closes
			// the stream and returns -1 before the lists are touched.
			dictString = bitCharsToString(fileBytes, 0, 24);

			if (passwordString != dictString)
			{
				MessageBoxButtons messageBoxButtons4 = MessageBoxButtons.OK;
				String message4 = msgText.msg0016;
				String caption4 = msgText.msg0002;
				this.endUpdate();
				dictStream.Close();
				MessageBox.Show(message4, caption4, messageBoxButtons4, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				Cursor.Current = Cursors.Default;
				return -1;
			}
			passwordString = "LexMAB50336445";
			// Bytes 24 to 37 hold the second identifier, which ends where the offset table begins.
			dictString = bitCharsToString(fileBytes, 24, 38);

			if (passwordString != dictString)
			{
				MessageBoxButtons messageBoxButtons4 = MessageBoxButtons.OK;
				String message4 = msgText.msg0016;
				String caption4 = msgText.msg0002;
				this.endUpdate();
				dictStream.Close();
				MessageBox.Show(message4, caption4, messageBoxButtons4, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly);
				Cursor.Current = Cursors.Default;
				return -1;
			}
			disableButtons();
			beginUpdate();
			this.statusBarPanelNumWords.Text = "";
			this.wordCount = 0;
			if (!importingLex)
			{
				// Only an open clears the lists; an import adds the file's words to what is
				// already loaded.
				this.clearDictionary();
				this.Text = "Dictionary Management - Opening " + fName;
				this.statusBarPanelBytesRead.Text = "Opening Dictionary...";
			}
			else
			{
				this.statusBarPanelBytesRead.Text = "Importing Dictionary...";
				this.Text = "Dictionary Management - Importing " + importFileName;
			}

			// The offset table is 31 eight-byte values from 38 to 286, one start position for each
			// of fileMarker[2] to fileMarker[32]; a failed read leaves that entry with its
			// previous value.
			this.dictStream.Seek(38, SeekOrigin.Begin);
			for (k = 2; k < 33; k++)
			{
				try
				{
					fileMarker[k] = (Int64)this.dictReader.ReadUInt64();
				}
				catch (IOException)
				{
				}
			}

			this.dictStream.Seek(3382, SeekOrigin.Begin);
			m = this.dictReader.ReadInt64();
			this.progressBarWords.Visible = true;
			this.progressBarWords.Minimum = 0;
			// Math.Max keeps the maximum at least 1, so a stored count of 0 or 1 still gives a
			// valid range.
			this.progressBarWords.Maximum = (int) Math.Max(m-1, 1);
			this.progressBarWords.Value = 1;
			this.progressBarWords.Step = 1;

			// For example, 1234 formats as "000,001,234", and the alternate trims of zeros and
			// commas reduce it to "1,234".
			dictString = m.ToString("000,000,000");
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = "Words in Dictionary: " + dictString;

			this.statusBarPanelFileSize.Text = dictString;
			
			// This second eight-byte value at 3390 is read only to move past it and overwrites the
			// count; word data begins at 3398.
			m = (Int64) this.dictReader.ReadUInt64();

			clearBytes(tempString);
			i = 0;
			charWasTab = false;
			// The word count in the status bar is refreshed after every 200 words added from the
			// first section.
			Int32 localWordCount = 200;

			// The length-2 section runs from 3398 up to the start of the length-3 section.
			for (k = 3398; k < fileMarker[3]; k++)
			{
				n = (char) fileBytes[k];
				// Once the buffer holds 450 bytes, the byte is treated as a tab, so at most index
				// 450 is written and the 456-byte buffer is never overrun.
				if (i>449) n = (char) 9; // Unreasonably long word
				// A first tab is stored in the buffer and sets the flag, and the next tab emits
				// the buffer. For example, the bytes a, b, tab, c, tab give a four-byte entry
				// "ab", tab, "c", and other bytes never clear the flag.
				if ((n == (char)9) && (charWasTab != false)) // Copy word to dictionary
				{
					charWasTab = false;
					dictString = bitCharsToString(tempString,0,i);
					if (!importingLex)
					{
						// When opening, the entry is added with the third argument true and the
						// count shown every 200 words. An import passes false for this section
						// only and shows no interim count.
						if(this.addWordToBox(dictString,2,true,false))
						{
							wordCount++;
							if (wordCount > localWordCount)
							{
								dictString = wordCount.ToString("000,000,000");
								dictString = dictString.TrimStart('0');
								dictString = dictString.TrimStart(',');
								dictString = dictString.TrimStart('0');
								dictString = dictString.TrimStart(',');
								dictString = dictString.TrimStart('0');
								dictString += " words";
								statusBarPanelNumWords.Text = dictString;
								localWordCount = wordCount + 200;
							}
							this.progressBarWords.PerformStep();
						}
					}
					else
					{
						if(this.addWordToBox(dictString,2,false,false))
						{
							wordCount++;
							this.progressBarWords.PerformStep();
						}
					}
					clearBytes(tempString);
					i = 0;
				}
				else if ((n == (char)9) && (charWasTab == false)) 
				{
					charWasTab = true;
					tempString[i] = (byte) n;
					i++;
				}
				else
				{
					tempString[i] = (byte)n;
					i++;
				}
			}
			dictString = wordCount.ToString("000,000,000");
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString += " words";

			statusBarPanelNumWords.Text = dictString;

			// Later sections refresh the count less often: first after 100 more words, then every
			// 2000.
			Int32 allWordCount = wordCount + 100;

			// Lengths 3 to 31 each end at the next section's offset. Length 32 has no following
			// offset, so it is read separately up to the end of the file.
			for (i = 3; i < 32; i++)
			{
				clearBytes(tempString);
				on = 0;
				charWasTab = false;
				for (k = fileMarker[i]; k < fileMarker[i+1]; k++)
				{
					n = (char) fileBytes[k];
					if (on>449) n = (char) 9; // Unreasonably long word
					if ((n == (char)9) && (charWasTab != false)) // Copy word to dictionary
					{
						charWasTab = false;
						dictString = bitCharsToString(tempString,0,on);
						if(this.addWordToBox(dictString,i,true,false))
						{
							wordCount++;
							if (wordCount > allWordCount)
							{
								dictString = wordCount.ToString("000,000,000");
								dictString = dictString.TrimStart('0');
								dictString = dictString.TrimStart(',');
								dictString = dictString.TrimStart('0');
								dictString = dictString.TrimStart(',');
								dictString = dictString.TrimStart('0');
								dictString += " words";
								mainParent.statusBar1.Text += ".";
								statusBarPanelNumWords.Text = dictString;
								allWordCount = wordCount + 2000;
							}
							this.progressBarWords.PerformStep();
						}
						clearBytes(tempString);
						on = 0;
						charWasTab = false;
					}
					else if ((n == (char)9) && (charWasTab == false)) 
					{
						charWasTab = true;
						tempString[on] = (byte) n;
						on++;
					}
					else
					{
						tempString[on] = (byte)n;
						on++;
					}
				}//end for (k = fileMarker[i]; k < fileMarker[i+1]; k++)
				// Checked once more after each section, which then brings the next refresh forward
				// to 100 words.
				if (wordCount > allWordCount)
				{
					dictString = wordCount.ToString("000,000,000");
					dictString = dictString.TrimStart('0');
					dictString = dictString.TrimStart(',');
					dictString = dictString.TrimStart('0');
					dictString = dictString.TrimStart(',');
					dictString = dictString.TrimStart('0');
					dictString += " words";
					statusBarPanelNumWords.Text = dictString;
					allWordCount = wordCount + 100;
				}
			}//end for (i = 3; i < 32; i++)

			clearBytes(tempString);
			on = 0;
			charWasTab = false;
			// The last section runs to fileLength, and its interim count is refreshed every 500
			// words.
			for (k = fileMarker[32]; k < fileLength; k++)
			{
				n = (char) fileBytes[k];
				if (on>449) n = (char) 9; // Unreasonably long word
				if ((n == (char)9) && (charWasTab != false)) // Copy word to dictionary
				{
					charWasTab = false;
					dictString = bitCharsToString(tempString,0,on);
					if(this.addWordToBox(dictString,32,true,false))
					{
						wordCount++;
						if (wordCount > allWordCount)
						{
							dictString = wordCount.ToString("000,000,000");
							dictString = dictString.TrimStart('0');
							dictString = dictString.TrimStart(',');
							dictString = dictString.TrimStart('0');
							dictString = dictString.TrimStart(',');
							dictString = dictString.TrimStart('0');
							dictString += " words";
							statusBarPanelNumWords.Text = dictString;
							allWordCount = wordCount + 500;
						}
						this.progressBarWords.PerformStep();
					}
					clearBytes(tempString);
					on = 0;
				}
				else if ((n == (char)9) && (charWasTab == false)) 
				{
					charWasTab = true;
					tempString[on] = (byte) n;
					on++;
				}
				else
				{
					tempString[on] = (byte)n;
					on++;
				}
			}// end for (k = fileMarker[32]; k < fileLength; k++)
			dictStream.Close();
			// The lists are laid out on the window's own thread once it has one: under Mono, a
			// layout that scrolls a shown list from this thread can hang on the display.
			if (this.InvokeRequired) this.Invoke(new MethodInvoker(endUpdate)); else endUpdate();

			// The final text gets a third round of trims so it is also short for counts in the
			// millions. Counts of 0 and 1 are set directly, because 0 trims down to nothing.
			dictString = wordCount.ToString("000,000,000");
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString = dictString.TrimStart(',');
			dictString = dictString.TrimStart('0');
			dictString += " words";
			if (wordCount == 1) dictString = "1 word";
			if (wordCount == 0) dictString = "0 words";
			progressBarWords.Value = progressBarWords.Maximum;
			statusBarPanelNumWords.Text = dictString;
			statusBarPanelFileSize.Text = "";
			System.Threading.Thread.Sleep(100);
			// An open leaves the dictionary marked unchanged. An import that added at least one
			// word marks it changed, so the merged lists still need saving.
			dictionaryUnchanged = true;
			if (importingLex) 
			{
				if (wordCount>0) dictionaryUnchanged = false;
				statusBarPanelBytesRead.Text = "Import Dictionary complete";
				statusBarPanelFileSize.Text = dictString + " imported";
			}
			else
				statusBarPanelBytesRead.Text = "Open Dictionary complete";

			bitChar au = new bitChar();
			// The title and saveFileName are set back to fName even after an import, so a later
			// save writes to the open dictionary and not to the imported file.
			justLexName = au.justFileName(fName);
			this.Text = "Dictionary Management - " + justLexName.ToUpper() 
				+ ".LEX";

			saveFileName = fName;
			enableButtons();
			endUpdate();
			// 0 marks that no background job is running; saveDictionary sets it to 4 while
			// writing.
			whichThread = 0;
			mainForm.dictionaryFileName = fName;
			progressBarWords.Visible = false;
			mainParent.statusBar1.Text = "Ready";
			Cursor.Current = Cursors.Default;
			showWordCount();
			return 0;
		}

		/// <summary>
		/// Copies bytes p1 up to p2 - 1 into a buffer that ends with a zero byte, decodes them with
		/// bitCoder.getBitString and strips trailing NULs. For example, (fileBytes, 24, 38) decodes
		/// 14 bytes. An empty source array, or p1 equal to p2, gives "".
		/// </summary>
		private string bitCharsToString(byte[] strngArray, int p1, int p2)
		{
			int i;
			int j = 0;
			string temp;
			byte[] downloadstring = new byte[p2+1];
			if (strngArray.Length < 1) return "";
			if (p1 == p2) return "";
			
			for (i = p1; i < p2; i++)
			{
				downloadstring[j] = (byte)0;
				downloadstring[j] = (byte)strngArray[i];
				j++;
			}
			downloadstring[j] = (byte)0;
			temp = bitCoder.getBitString(downloadstring,0,j);
			return temp.TrimEnd('\0');
		}

		/// <summary>
		/// Save Dictionary
		/// </summary>
		void saveDictionary()
		{

			bitChar tempChar = new bitChar();
			tempChar.getBitString(encodedData,0,23);
            Form1 fTempform1 = new Form1(mainParent);
			string fTempFileName = mainForm.SavannaDirectory + "\\Affiliate.License";

            // The affiliate license file is checked first. If it fails, the affiliate flag is
            // cleared and Savanna.License is tried, and if that also fails the key is marked
            // invalid. If the affiliate file is valid, validLicenseKey is left at its earlier
            // value.
            GetLicenseInfo g = new GetLicenseInfo();
            if (!g.validLicenseInfo(fTempform1, fTempFileName))
            {
                mainForm.customerIsAffiliate = false;
                fTempFileName = mainForm.SavannaDirectory + "\\Savanna.License";
                if (!Form1.validLicenseKey) mainForm.licenseeKey = "";
                if (!g.validLicenseInfo(fTempform1, fTempFileName))
                {
                    Form1.validLicenseKey = false;
                    mainForm.licenseeKey = "";
                }
            }
            else
            {
                mainForm.customerIsAffiliate = true;
            }


			// Without a valid key, the save is refused with a warning and nothing is written.
			if (!Form1.validLicenseKey)
			{
				mainForm.licenseeKey = "";
				fTempform1.textBoxLicenseKey.Text = "";
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
				MsgText msgText = new MsgText();
				String message = msgText.msg9999;
				String caption = msgText.msg0002;
				MessageBox.Show(message, caption, messageBoxButtons, 
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}


			// With a known file name, writeDictionary runs on a new thread, and whichThread is set
			// to 4 for the duration of the write.
			if (saveFileName != "" && saveFileName != null) 
			{ 	
				fSaveDict = new Thread(new ThreadStart(writeDictionary));
				Cursor.Current = Cursors.WaitCursor;
				if ((fSaveDict.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped))==0)
				{
					fSaveDict.Abort();
					fSaveDict.Join(1000);
				}
				whichThread = 4; 
				fSaveDict.Start();
			}
			else
			{
				// With no file name yet, the user chooses one; cancelling leaves FileName empty,
				// so nothing is saved and the title is left as it was.
				SaveFileDialog fSaveFileDialog = new SaveFileDialog();
				fSaveFileDialog.Filter = "Dictionary 'LEX' file|*.Lex";
				fSaveFileDialog.Title = "Save Dictionary";
				fSaveFileDialog.FilterIndex = 1;
				fSaveFileDialog.RestoreDirectory = true;
				fSaveFileDialog.ShowDialog();
				saveFileName = fSaveFileDialog.FileName;
				if (saveFileName != "" && saveFileName != null) 
				{ 	
					fSaveDict = new Thread(new ThreadStart(writeDictionary));
					Cursor.Current = Cursors.WaitCursor;
					if ((fSaveDict.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped))==0)
					{
						fSaveDict.Abort();
						fSaveDict.Join(1000);
					}
					whichThread = 4;
					fSaveDict.Start();
					// The title is updated only when the name came from the dialog.
					justLexName = tempChar.justFileName(saveFileName);
					this.Text = "Dictionary Management - "+justLexName.ToUpper();
				}
			}
		}

		/// <summary>
		/// Writes lists 2 to 32 to saveFileName in the layout readDictionary reads: the two encoded
		/// identifiers at 0 and 24, 31 section offsets at 38, the word count at 3382, then from
		/// 3398 each list in length order, every entry encoded and closed by a raw tab. One pad
		/// byte ends the file, because every reader stops one byte short of the end.
		/// </summary>
		void writeDictionary()
		{
			int n;
			byte[] entryBytes;
			// boxes[n - 2] holds the list for words of length n, so index 0 is the length-2 list.
			ListBox[] boxes = wordListBoxes();

			disableButtons();
			statusBarPanelBytesRead.Text = "Saving Dictionary...";
			showWordCount();
			// FileMode.Create truncates an existing file, so the old contents are gone once this
			// call returns.
			dictStream = File.Open(saveFileName, FileMode.Create);
			dictWriter = new BinaryWriter(dictStream);
			try
			{
				// Only the first 24 and 14 bytes of each encoded identifier are written, which
				// matches the ranges readDictionary decodes.
				dictWriter.Write(bitCoder.putBitString("JmMAB0193827849332922213"), 0, 24);
				dictWriter.Write(bitCoder.putBitString("LexMAB50336445"), 0, 14);
				// The offsets are written once the sections are in place; 3382 holds the count.
				dictWriter.Write(new byte[3382 - 38]);
				dictWriter.Write((Int64)wordCount);
				// A zero placeholder at 3390 that readDictionary reads and discards, so the first
				// section starts at 3398.
				dictWriter.Write((UInt64)0);
				for (n = 2; n < 33; n++)
				{
					// Each section's start is recorded as it is reached; for the length-2 list
					// this is 3398.
					fileMarker[n] = dictStream.Position;
					foreach (object item in boxes[n - 2].Items)
					{
						entryBytes = bitCoder.putBitString((string)item);
						// The last byte of each encoded entry is left out, and a raw tab is
						// written after the entry.
						dictWriter.Write(entryBytes, 0, entryBytes.Length - 1);
						dictWriter.Write((byte)9);
					}
				}
				dictWriter.Write((byte)0);
				// Seeking back to 38 overwrites the zero-filled table with the real offsets now
				// that every section's position is known.
				dictStream.Seek(38, SeekOrigin.Begin);
				for (n = 2; n < 33; n++) dictWriter.Write((UInt64)fileMarker[n]);
			}
			finally
			{
				// Closing the BinaryWriter also closes dictStream, even when a write throws.
				dictWriter.Close();
			}
			// These status updates run only after a save with no exception, since an exception
			// leaves the method after the finally block.
			dictionaryUnchanged = true;
			whichThread = 0;
			statusBarPanelBytesRead.Text = "Save Dictionary complete";
			enableButtons();
			Cursor.Current = Cursors.Default;
		}
	}
}
