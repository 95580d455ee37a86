/*
 * Keeps a dictionary of word/definition entries spread over thirty-one list boxes, listBox02 to
 * listBox32, and lets the user remove, replace, view and count them. The shared field
 * currentLength picks which box an edit acts on, and currentIndex holds the row picked in it, with
 * -1 meaning no row. Each entry is one string: the word, nine spaces, a tab, then the definition;
 * replaceWord builds it that way and showWordPair splits it back into the two text boxes. After a
 * removal, showWordCount recounts every box and writes wordCount and the status bar. Smaller
 * helpers count or cut a word's letters while skipping space, hyphen, plus, apostrophe and slash;
 * others freeze or release redraw on all boxes, toggle the editing buttons and empty the lists.
 */
using System;
using System.Windows.Forms;

namespace Savanna
{
	public partial class Dict : System.Windows.Forms.Form
	{

		#region Misc
		/// <summary>
		/// Asks first, then removes every selected item in the list box chosen by currentLength and
		/// reports in the status bar how many went. The argument is only tested against -1.
		/// </summary>
		private void removeSelectedWords(int
			i)	// i is the index of the word that is being removed from its list box.
		{
			// n counts the items actually removed, and j walks the chosen box from its last row
			// down to row 0.
			int
				j,
				n = 0;

			if (i == -1)
			{
				return;				// No word is selected in its list box so no need for the rest of this function.
			}

			MessageBoxButtons
				buttons;
			string
				messageBoxText,
				caption;

			buttons = MessageBoxButtons.YesNo;
			messageBoxText = msgText.msg0020;
			caption = msgText.msg0002;

			DialogResult
				dialogResult;

			// Button1 of a YesNo box is Yes, so pressing Enter confirms the removal. Only an
			// explicit No stops it.
			dialogResult = MessageBox.Show(messageBoxText,
							caption,
							buttons,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button1,
							MessageBoxOptions.DefaultDesktopOnly);

			if (dialogResult == DialogResult.No)
			{
				return;				// Don't do the "delete" if the user hits the "no" button.
			}

			n = 0;

			// Every case runs the same steps on the box whose number equals currentLength. A value
			// outside 2 to 32 matches no case, so nothing is removed and the status text is left
			// as it was, but the lines after the switch still run.
			switch (currentLength)
			{
				case 2:

					// This is read before any row goes. In a multi-select box SelectedIndex gives
					// the first selected row, or -1 when none is selected.
					currentIndex = listBox02.SelectedIndex;
					// BeginUpdate holds off redrawing until EndUpdate below, so the box repaints
					// once instead of once per removed row.
					listBox02.BeginUpdate();

					// The loop runs backwards because RemoveAt shifts every later row up by one.
					// With rows 1 and 3 selected in five rows, row 3 goes first and row 1 is still
					// at index 1; a forward loop would skip rows and check the wrong ones.
					for (j = (listBox02.Items.Count - 1); j > -1; j--)
					{
						if (listBox02.GetSelected(j))
						{
							listBox02.Items.RemoveAt(j);
							n++;
						}
					}

					listBox02.EndUpdate();

					// This gives "1 word removed" for n = 1, and "0 words removed" or "3 words
					// removed" for other counts.
					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					// The removal report reuses the statusBarPanelBytesRead panel.
					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				// Cases 3 through 32 repeat case 2 step for step, each on the list box carrying
				// its own number.
				case 3:

					currentIndex = listBox03.SelectedIndex;
					listBox03.BeginUpdate();

					for (j = (listBox03.Items.Count - 1); j > -1; j--)
					{
						if (listBox03.GetSelected(j))
						{
							listBox03.Items.RemoveAt(j);
							n++;
						}
					}

					listBox03.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 4:

					currentIndex = listBox04.SelectedIndex;
					listBox04.BeginUpdate();

					for (j = (listBox04.Items.Count - 1); j > -1; j--)
					{
						if (listBox04.GetSelected(j))
						{
							listBox04.Items.RemoveAt(j);
							n++;
						}
					}

					listBox04.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 5:

					currentIndex = listBox05.SelectedIndex;
					listBox05.BeginUpdate();

					for (j = (listBox05.Items.Count - 1); j > -1; j--)
					{
						if (listBox05.GetSelected(j))
						{
							listBox05.Items.RemoveAt(j);
							n++;
						}
					}

					listBox05.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 6:

					currentIndex = listBox06.SelectedIndex;
					listBox06.BeginUpdate();

					for (j = (listBox06.Items.Count - 1); j > -1; j--)
					{
						if (listBox06.GetSelected(j))
						{
							listBox06.Items.RemoveAt(j);
							n++;
						}
					}

					listBox06.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 7:

					currentIndex = listBox07.SelectedIndex;
					listBox07.BeginUpdate();

					for (j = (listBox07.Items.Count - 1); j > -1; j--)
					{
						if (listBox07.GetSelected(j))
						{
							listBox07.Items.RemoveAt(j);
							n++;
						}
					}

					listBox07.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 8:

					currentIndex = listBox08.SelectedIndex;
					listBox08.BeginUpdate();

					for (j = (listBox08.Items.Count - 1); j > -1; j--)
					{
						if (listBox08.GetSelected(j))
						{
							listBox08.Items.RemoveAt(j);
							n++;
						}
					}

					listBox08.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 9:

					currentIndex = listBox09.SelectedIndex;
					listBox09.BeginUpdate();

					for (j = (listBox09.Items.Count - 1); j > -1; j--)
					{
						if (listBox09.GetSelected(j))
						{
							listBox09.Items.RemoveAt(j);
							n++;
						}
					}

					listBox09.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 10:

					currentIndex = listBox10.SelectedIndex;
					listBox10.BeginUpdate();

					for (j = (listBox10.Items.Count - 1); j > -1; j--)
					{
						if (listBox10.GetSelected(j))
						{
							listBox10.Items.RemoveAt(j);
							n++;
						}
					}

					listBox10.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 11:

					currentIndex = listBox11.SelectedIndex;
					listBox11.BeginUpdate();

					for (j = (listBox11.Items.Count - 1); j > -1; j--)
					{
						if (listBox11.GetSelected(j))
						{
							listBox11.Items.RemoveAt(j);
							n++;
						}
					}

					listBox11.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 12:

					currentIndex = listBox12.SelectedIndex;
					listBox12.BeginUpdate();

					for (j = (listBox12.Items.Count - 1); j > -1; j--)
					{
						if (listBox12.GetSelected(j))
						{
							listBox12.Items.RemoveAt(j);
							n++;
						}
					}

					listBox12.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 13:

					currentIndex = listBox13.SelectedIndex;
					listBox13.BeginUpdate();

					for (j = (listBox13.Items.Count - 1); j > -1; j--)
					{
						if (listBox13.GetSelected(j))
						{
							listBox13.Items.RemoveAt(j);
							n++;
						}
					}

					listBox13.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 14:

					currentIndex = listBox14.SelectedIndex;
					listBox14.BeginUpdate();

					for (j = (listBox14.Items.Count - 1); j > -1; j--)
					{
						if (listBox14.GetSelected(j))
						{
							listBox14.Items.RemoveAt(j);
							n++;
						}
					}

					listBox14.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 15:

					currentIndex = listBox15.SelectedIndex;
					listBox15.BeginUpdate();

					for (j = (listBox15.Items.Count - 1); j > -1; j--)
					{
						if (listBox15.GetSelected(j))
						{
							listBox15.Items.RemoveAt(j);
							n++;
						}
					}

					listBox15.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 16:

					currentIndex = listBox16.SelectedIndex;
					listBox16.BeginUpdate();

					for (j = (listBox16.Items.Count - 1); j > -1; j--)
					{
						if (listBox16.GetSelected(j))
						{
							listBox16.Items.RemoveAt(j);
							n++;
						}
					}

					listBox16.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 17:

					currentIndex = listBox17.SelectedIndex;
					listBox17.BeginUpdate();

					for (j = (listBox17.Items.Count - 1); j > -1; j--)
					{
						if (listBox17.GetSelected(j))
						{
							listBox17.Items.RemoveAt(j);
							n++;
						}
					}

					listBox17.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 18:

					currentIndex = listBox18.SelectedIndex;
					listBox18.BeginUpdate();

					for (j = (listBox18.Items.Count - 1); j > -1; j--)
					{
						if (listBox18.GetSelected(j))
						{
							listBox18.Items.RemoveAt(j);
							n++;
						}
					}

					listBox18.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 19:

					currentIndex = listBox19.SelectedIndex;
					listBox19.BeginUpdate();

					for (j = (listBox19.Items.Count - 1); j > -1; j--)
					{
						if (listBox19.GetSelected(j))
						{
							listBox19.Items.RemoveAt(j);
							n++;
						}
					}

					listBox19.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 20:

					currentIndex = listBox20.SelectedIndex;
					listBox20.BeginUpdate();

					for (j = (listBox20.Items.Count - 1); j > -1; j--)
					{
						if (listBox20.GetSelected(j))
						{
							listBox20.Items.RemoveAt(j);
							n++;
						}
					}

					listBox20.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 21:

					currentIndex = listBox21.SelectedIndex;
					listBox21.BeginUpdate();

					for (j = (listBox21.Items.Count - 1); j > -1; j--)
					{
						if (listBox21.GetSelected(j))
						{
							listBox21.Items.RemoveAt(j);
							n++;
						}
					}

					listBox21.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 22:

					currentIndex = listBox22.SelectedIndex;
					listBox22.BeginUpdate();

					for (j = (listBox22.Items.Count - 1); j > -1; j--)
					{
						if (listBox22.GetSelected(j))
						{
							listBox22.Items.RemoveAt(j);
							n++;
						}
					}

					listBox22.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 23:

					currentIndex = listBox23.SelectedIndex;
					listBox23.BeginUpdate();

					for (j = (listBox23.Items.Count - 1); j > -1; j--)
					{
						if (listBox23.GetSelected(j))
						{
							listBox23.Items.RemoveAt(j);
							n++;
						}
					}

					listBox23.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 24:

					currentIndex = listBox24.SelectedIndex;
					listBox24.BeginUpdate();

					for (j = (listBox24.Items.Count - 1); j > -1; j--)
					{
						if (listBox24.GetSelected(j))
						{
							listBox24.Items.RemoveAt(j);
							n++;
						}
					}

					listBox24.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 25:

					currentIndex = listBox25.SelectedIndex;
					listBox25.BeginUpdate();

					for (j = (listBox25.Items.Count - 1); j > -1; j--)
					{
						if (listBox25.GetSelected(j))
						{
							listBox25.Items.RemoveAt(j);
							n++;
						}
					}

					listBox25.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 26:

					currentIndex = listBox26.SelectedIndex;
					listBox26.BeginUpdate();

					for (j = (listBox26.Items.Count - 1); j > -1; j--)
					{
						if (listBox26.GetSelected(j))
						{
							listBox26.Items.RemoveAt(j);
							n++;
						}
					}

					listBox26.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 27:

					currentIndex = listBox27.SelectedIndex;
					listBox27.BeginUpdate();

					for (j = (listBox27.Items.Count - 1); j > -1; j--)
					{
						if (listBox27.GetSelected(j))
						{
							listBox27.Items.RemoveAt(j);
							n++;
						}
					}

					listBox27.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 28:

					currentIndex = listBox28.SelectedIndex;
					listBox28.BeginUpdate();

					for (j = (listBox28.Items.Count - 1); j > -1; j--)
					{
						if (listBox28.GetSelected(j))
						{
							listBox28.Items.RemoveAt(j);
							n++;
						}
					}

					listBox28.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 29:

					currentIndex = listBox29.SelectedIndex;
					listBox29.BeginUpdate();

					for (j = (listBox29.Items.Count - 1); j > -1; j--)
					{
						if (listBox29.GetSelected(j))
						{
							listBox29.Items.RemoveAt(j);
							n++;
						}
					}

					listBox29.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 30:

					currentIndex = listBox30.SelectedIndex;
					listBox30.BeginUpdate();

					for (j = (listBox30.Items.Count - 1); j > -1; j--)
					{
						if (listBox30.GetSelected(j))
						{
							listBox30.Items.RemoveAt(j);
							n++;
						}
					}

					listBox30.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 31:

					currentIndex = listBox31.SelectedIndex;
					listBox31.BeginUpdate();

					for (j = (listBox31.Items.Count - 1); j > -1; j--)
					{
						if (listBox31.GetSelected(j))
						{
							listBox31.Items.RemoveAt(j);
							n++;
						}
					}

					listBox31.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;

				case 32:

					currentIndex = listBox32.SelectedIndex;
					listBox32.BeginUpdate();

					for (j = (listBox32.Items.Count - 1); j > -1; j--)
					{
						if (listBox32.GetSelected(j))
						{
							listBox32.Items.RemoveAt(j);
							n++;
						}
					}

					listBox32.EndUpdate();

					messageBoxText = n.ToString() + " word";

					if (n == 1)
					{
						messageBoxText += " removed";
					}
					else
					{
						messageBoxText += "s removed";
					}

					statusBarPanelBytesRead.Text = messageBoxText;

					break;
			}

			// This takes one off whatever n was, but showWordCount just below sets wordCount again
			// from a full recount. The figure that shows afterwards is therefore the recounted
			// one.
			wordCount--;
			// This line is reached only after the user answered Yes, whatever n turned out to be.
			dictionaryUnchanged = false;

			showWordCount();
		}

		/// <summary>
		/// Adds up the items in all thirty-one boxes and stores the total in wordCount. It writes
		/// the total as text with thousands separators and the right plural to
		/// statusBarPanelNumWords.
		/// </summary>
		public void showWordCount()
		{
			// The boxes run from listBox02 to listBox32, the same set that clearDictionary,
			// beginUpdate and endUpdate touch.
			int
				n = listBox02.Items.Count;

			n += listBox03.Items.Count;
			n += listBox04.Items.Count;
			n += listBox05.Items.Count;
			n += listBox06.Items.Count;
			n += listBox07.Items.Count;
			n += listBox08.Items.Count;
			n += listBox09.Items.Count;
			n += listBox10.Items.Count;
			n += listBox11.Items.Count;
			n += listBox12.Items.Count;
			n += listBox13.Items.Count;
			n += listBox14.Items.Count;
			n += listBox15.Items.Count;
			n += listBox16.Items.Count;
			n += listBox17.Items.Count;
			n += listBox18.Items.Count;
			n += listBox19.Items.Count;
			n += listBox20.Items.Count;
			n += listBox21.Items.Count;
			n += listBox22.Items.Count;
			n += listBox23.Items.Count;
			n += listBox24.Items.Count;
			n += listBox25.Items.Count;
			n += listBox26.Items.Count;
			n += listBox27.Items.Count;
			n += listBox28.Items.Count;
			n += listBox29.Items.Count;
			n += listBox30.Items.Count;
			n += listBox31.Items.Count;
			n += listBox32.Items.Count;

			// The format always gives nine digits in three groups, padding with leading zeros, so
			// 1234 becomes "000,001,234".
			string
				s = n.ToString("000,000,000");

			// The seven trims take off leading zeros and separators one group at a time. For 5:
			// "000,000,005" becomes ",000,005", then "000,005", ",005", "005" and finally "5". For
			// 1000 the result is "1,000", because TrimStart never touches the zeros after the
			// first digit.
			s = s.TrimStart('0');
			s = s.TrimStart(',');
			s = s.TrimStart('0');
			s = s.TrimStart(',');
			s = s.TrimStart('0');
			s = s.TrimStart(',');
			s = s.TrimStart('0');

			// For zero the trims leave an empty string, so that case has to be written out in
			// full. The case for one keeps the singular "word".
			if (n == 0)
			{
				s = "0 words";
			}
			else
			if (n == 1)
			{
				s = "1 word";
			}
			else
			{
				s += " words";
			}

			// This overwrites any earlier value, including the decrement made in
			// removeSelectedWords.
			wordCount = n;
			statusBarPanelNumWords.Text = s;
		}

		private void replaceWord()	// Replaces the selected word with the word and definition in the text boxes.
		{
			int
				i = currentIndex;		// i is the index of the word that is being replaced in its list box.

			string
				k = textBoxWord.Text,		// k is the word being put back.
				s = textBoxClue.Text,		// s is the full definition.
				u;							// u is the word without spaces.

			if ((k == "") || (k == null))
			{
				return;						// If nothing in the word box then return because no word has been added.
			}

			// clearWordFields sets currentIndex to -1, so a word has to be picked again
			// before each replace.
			if (i == -1)
			{
				MessageBoxButtons
					buttons;
				string
					messageBoxText,
					caption;

				buttons = MessageBoxButtons.OK;
				messageBoxText = msgText.msg0018;
				caption = msgText.msg0002;

				MessageBox.Show(	messageBoxText,
									caption,
									buttons,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button1,
									MessageBoxOptions.DefaultDesktopOnly);

				return;			// Don't allow the user to replace a word if a word wasn't selected first.
			}

			// The old entry is removed from the box for currentLength at row i. i has to be a
			// valid row in that box, because ListBox.ObjectCollection.RemoveAt throws
			// ArgumentOutOfRangeException otherwise.
			switch (currentLength)
			{
				case 2:
					listBox02.Items.RemoveAt(i);
					break;

				case 3:
					listBox03.Items.RemoveAt(i);
					break;

				case 4:
					listBox04.Items.RemoveAt(i);
					break;

				case 5:
					listBox05.Items.RemoveAt(i);
					break;

				case 6:
					listBox06.Items.RemoveAt(i);
					break;

				case 7:
					listBox07.Items.RemoveAt(i);
					break;

				case 8:
					listBox08.Items.RemoveAt(i);
					break;

				case 9:
					listBox09.Items.RemoveAt(i);
					break;

				case 10:
					listBox10.Items.RemoveAt(i);
					break;

				case 11:
					listBox11.Items.RemoveAt(i);
					break;

				case 12:
					listBox12.Items.RemoveAt(i);
					break;

				case 13:
					listBox13.Items.RemoveAt(i);
					break;

				case 14:
					listBox14.Items.RemoveAt(i);
					break;

				case 15:
					listBox15.Items.RemoveAt(i);
					break;

				case 16:
					listBox16.Items.RemoveAt(i);
					break;

				case 17:
					listBox17.Items.RemoveAt(i);
					break;

				case 18:
					listBox18.Items.RemoveAt(i);
					break;

				case 19:
					listBox19.Items.RemoveAt(i);
					break;

				case 20:
					listBox20.Items.RemoveAt(i);
					break;

				case 21:
					listBox21.Items.RemoveAt(i);
					break;

				case 22:
					listBox22.Items.RemoveAt(i);
					break;

				case 23:
					listBox23.Items.RemoveAt(i);
					break;

				case 24:
					listBox24.Items.RemoveAt(i);
					break;

				case 25:
					listBox25.Items.RemoveAt(i);
					break;

				case 26:
					listBox26.Items.RemoveAt(i);
					break;

				case 27:
					listBox27.Items.RemoveAt(i);
					break;

				case 28:
					listBox28.Items.RemoveAt(i);
					break;

				case 29:
					listBox29.Items.RemoveAt(i);
					break;

				case 30:
					listBox30.Items.RemoveAt(i);
					break;

				case 31:
					listBox31.Items.RemoveAt(i);
					break;

				case 32:
					listBox32.Items.RemoveAt(i);
					break;
			}

			// i is reused here to hold the letter count of the edited word, and addWordToBox
			// receives it. When the edit changes the length, that count can differ from the
			// currentLength the old entry was removed under.
			u = trimSpaces(k);
			i = u.Length;		// i is the number of letters in the word that is to be sorted.
			k += "         ";	// Add nine spaces after the word.
			k += "\t";			// Add a tab, so that we can use it to separate the word from its definition below.
			// The definition is added as it stands. showWordPair later cuts the entry at the first
			// tab and trims the padding off the word.
			k += s;

			dictionaryUnchanged = false;

			// The rebuilt entry goes in only after the old one is gone, so a replace never leaves
			// both versions in the lists.
			addWordToBox(k, i, false, true);

			// The text boxes are emptied and focus goes back to the word box. currentIndex is not
			// reset here, unlike in clearWordFields.
			textBoxWord.Text = "";
			textBoxClue.Text = "";
			textBoxWord.Focus();
		}

		/// <summary>
		/// Has the EventHandler signature and an empty body, so any event wired to it has no
		/// effect.
		/// </summary>
		private void ignoreEvent(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Returns the start of word up to and including its maxLetters-th counted character.
		/// Hyphen, space, plus, apostrophe and slash are copied but not counted.
		/// </summary>
		public string trimWord(
			string word,
			int maxLetters)
		{
			int
				j,
				k;
			int
				z = 0;
			string
				word1 = "";

			// An empty word gives an empty result, and a null word throws NullReferenceException
			// on this line.
			k = word.Length;
			if (k == 0)
			{
				return "";
			}

			for (j = 0; j < k; j++)
			{
				switch (word[j])		// These characters are kept but not counted.
				{
					case '-':
						word1 += "-";
						break;
					case ' ':
						word1 += " ";
						break;
					case '+':
						word1 += "+";
						break;
					case '\'':
						word1 += "'";
						break;
					case '/':
						word1 += "/";
						break;
					default:
						word1 += word[j];
						z++;

						// The method returns as soon as the count is reached, so skipped
						// characters after the cut are dropped: trimWord("ab-cd", 3) gives "ab-c".
						// z starts at 0 and rises from 1, so a maxLetters of 0 or less is never
						// matched and the whole word comes back.
						if (z == maxLetters)
						{
							return word1;
						}
						break;
				}
			}

			return word1;
		}

		/// <summary>
		/// Counts the characters in word other than space, plus, apostrophe, hyphen and slash, the
		/// same five that trimWord copies without counting. "o'clock-tower" gives 11.
		/// </summary>
		public int effectiveWordLength(
			string word)
		{
			int
				n,
				k;
			string
				word1 = "";

			// An empty word gives 0, and a null word throws NullReferenceException here.
			k = word.Length;
			if (k == 0)
			{
				return 0;
			}

			for (n = 0; n < k; n++)
			{
				switch (word[n])		// Don't count these characters.
				{
					case ' ':
						continue;
					case '+':
						continue;
					case '\'':
						continue;
					case '-':
						continue;
					case '/':
						continue;
					default:
						// The kept characters are gathered into word1 only so its Length can be
						// returned. The string itself is not used.
						word1 += word[n];
						break;
				}
			}

			return word1.Length;
		}

		/// <summary>
		/// Empties both edit boxes and the statusBarPanelFileSize panel, and sets currentIndex to
		/// -1, which marks that no row is picked.
		/// </summary>
		private void clearWordFields()
		{
			textBoxWord.Text = "";
			textBoxClue.Text = "";
			currentIndex = -1;

			statusBarPanelFileSize.Text = "";
		}

		/// <summary>
		/// Each call should be matched by a call to endUpdate, or the boxes stay frozen and stop
		/// repainting.
		/// </summary>
		public void beginUpdate()	// Stops all list boxes being updated.
		{
			listBox02.BeginUpdate();
			listBox03.BeginUpdate();
			listBox04.BeginUpdate();
			listBox05.BeginUpdate();
			listBox06.BeginUpdate();
			listBox07.BeginUpdate();
			listBox08.BeginUpdate();
			listBox09.BeginUpdate();
			listBox10.BeginUpdate();
			listBox11.BeginUpdate();
			listBox12.BeginUpdate();
			listBox13.BeginUpdate();
			listBox14.BeginUpdate();
			listBox15.BeginUpdate();
			listBox16.BeginUpdate();
			listBox17.BeginUpdate();
			listBox18.BeginUpdate();
			listBox19.BeginUpdate();
			listBox20.BeginUpdate();
			listBox21.BeginUpdate();
			listBox22.BeginUpdate();
			listBox23.BeginUpdate();
			listBox24.BeginUpdate();
			listBox25.BeginUpdate();
			listBox26.BeginUpdate();
			listBox27.BeginUpdate();
			listBox28.BeginUpdate();
			listBox29.BeginUpdate();
			listBox30.BeginUpdate();
			listBox31.BeginUpdate();
			listBox32.BeginUpdate();
		}

		public void endUpdate()	// Starts all list boxes being updated.
		{
			listBox02.EndUpdate();
			listBox03.EndUpdate();
			listBox04.EndUpdate();
			listBox05.EndUpdate();
			listBox06.EndUpdate();
			listBox07.EndUpdate();
			listBox08.EndUpdate();
			listBox09.EndUpdate();
			listBox10.EndUpdate();
			listBox11.EndUpdate();
			listBox12.EndUpdate();
			listBox13.EndUpdate();
			listBox14.EndUpdate();
			listBox15.EndUpdate();
			listBox16.EndUpdate();
			listBox17.EndUpdate();
			listBox18.EndUpdate();
			listBox19.EndUpdate();
			listBox20.EndUpdate();
			listBox21.EndUpdate();
			listBox22.EndUpdate();
			listBox23.EndUpdate();
			listBox24.EndUpdate();
			listBox25.EndUpdate();
			listBox26.EndUpdate();
			listBox27.EndUpdate();
			listBox28.EndUpdate();
			listBox29.EndUpdate();
			listBox30.EndUpdate();
			listBox31.EndUpdate();
			listBox32.EndUpdate();
		}

		/// <summary>
		/// Writes zero into the first 450 elements of b. Elements past 450 are left as they are,
		/// and a shorter array throws IndexOutOfRangeException.
		/// </summary>
		private void clearBytes(byte[] b)
		{
			for (int i = 0; i < 450; i++)
			{
				b[i] = 0;
			}
		}
		#endregion

		#region Button Enabling
		/// <summary>
		/// Turns off the same ten buttons that enableButtons turns on. One call after the other
		/// therefore leaves all ten enabled, whatever their state was before.
		/// </summary>
		public void disableButtons()
		{
			buttonAdd.Enabled = false;
			buttonRemoveDupes.Enabled = false;
			buttonNew.Enabled = false;
			buttonImport.Enabled = false;
			buttonSaveAs.Enabled = false;
			buttonSave.Enabled = false;
			buttonZapWord.Enabled = false;
			buttonCancel.Enabled = false;
			buttonOpenDict.Enabled = false;
			buttonUpdate.Enabled = false;
		}

		public void enableButtons()
		{
			buttonAdd.Enabled = true;
			buttonRemoveDupes.Enabled = true;
			buttonNew.Enabled = true;
			buttonImport.Enabled = true;
			buttonSaveAs.Enabled = true;
			buttonSave.Enabled = true;
			buttonZapWord.Enabled = true;
			buttonCancel.Enabled = true;
			buttonOpenDict.Enabled = true;
			buttonUpdate.Enabled = true;
		}
		#endregion

		/// <summary>
		/// Splits an entry at its tab and shows the word part, trimmed, in textBoxWord and the rest
		/// in textBoxClue.
		/// </summary>
		private void showWordPair(
			string wordPair)	// 'wordPair' is a word and its definition.
		{
			int
				k;
			bool
				definition = false;
			string
				sx = "",
				s = "";

			if (wordPair == "" || wordPair == null)				// Do nothing if the user is clicking somewhere with no word on the list box.
			{
				return;
			}

			// Text before the first tab builds the word, and text after it builds the definition.
			// Any later tabs are dropped, not copied. With no tab at all, the whole string becomes
			// the word and the clue box is emptied.
			for (k = 0; k < wordPair.Length; k++)
			{
				// (char)9 is the tab that replaceWord puts between the word's padding and its
				// definition.
				if (wordPair[k] == (char)9)
				{
					definition = true;
				}
				else
				if (definition)
				{
					s += wordPair[k];
				}
				else
				{
					sx += wordPair[k];
				}
			}

			// Trim takes whitespace off both ends, so the nine padding spaces go. The definition
			// is shown untrimmed.
			sx = sx.Trim();		// remove the extra spaces after the word before displaying it.
			textBoxWord.Text = sx;
			textBoxClue.Text = s;
		}

		/// <summary>
		/// Only the edit fields and the lists are emptied. wordCount, currentIndex and the
		/// status bar keep their values until they are set elsewhere.
		/// </summary>
		private void clearDictionary()
		{
			textBoxWord.Text = "";
			textBoxClue.Text = "";

			// All thirty-one boxes are emptied. Both edit fields were blanked first, so no entry
			// stays shown after its list is gone.
			listBox02.Items.Clear();
			listBox03.Items.Clear();
			listBox04.Items.Clear();
			listBox05.Items.Clear();
			listBox06.Items.Clear();
			listBox07.Items.Clear();
			listBox08.Items.Clear();
			listBox09.Items.Clear();
			listBox10.Items.Clear();
			listBox11.Items.Clear();
			listBox12.Items.Clear();
			listBox13.Items.Clear();
			listBox14.Items.Clear();
			listBox15.Items.Clear();
			listBox16.Items.Clear();
			listBox17.Items.Clear();
			listBox18.Items.Clear();
			listBox19.Items.Clear();
			listBox20.Items.Clear();
			listBox21.Items.Clear();
			listBox22.Items.Clear();
			listBox23.Items.Clear();
			listBox24.Items.Clear();
			listBox25.Items.Clear();
			listBox26.Items.Clear();
			listBox27.Items.Clear();
			listBox28.Items.Clear();
			listBox29.Items.Clear();
			listBox30.Items.Clear();
			listBox31.Items.Clear();
			listBox32.Items.Clear();
		}

	}
}
