/*
 * Files a word into one of thirty-one length lists, listBox02 to listBox32, picked by the length
 * argument. First it applies the case setting read from mainForm, cuts the word to 450 characters
 * and can skip words already present. When a word is added, the dictionary is marked changed. With
 * displayCount set, the status bar, tab, selection and word count are also updated. trimSpaces and
 * countLetters prepare text from a word file: the first strips characters, the second counts what
 * would count toward a word's length.
 */
using System ;
using System.Windows.Forms ;


namespace Savanna
{
	/// <summary>
	/// Summary description for Dict.
	/// </summary>
	public partial class Dict : System.Windows.Forms.Form
	{
		// used in addImportWordList & initDictionaryCallback
		public bool addWordToBox(string s, int length, bool auto, bool displayCount) 
		{
			// Starting at -1 lets the add branch run when the duplicate search is skipped, because
			// -1 is the "not found" value FindString returns.
			int sIndex = -1;							// used for fast textbox text search
			// Auto-mode callers skip the duplicate search below, whatever the import setting says.
			bool checkDupes = mainForm.removeDupesOnImport ;
			bool added = false;					// used for display count status feedback

			if (auto) 
			{
				checkDupes = false;
			}
			// Empty or null words and lengths under 2 are rejected before any list is touched. The
			// comparison with "" comes first, but in C# comparing a null string with == does not
			// throw.
			if ((s == "") || (s == null) || (length < 2)) 
			{
				return false;
			}

			// dictWordCase 1 lowers the word and 2 raises it; any other value leaves it as given.
			if (mainForm.dictWordCase == 1) 
			{
				s = s.ToLower() ;	
			} 
			else if (mainForm.dictWordCase == 2) 
			{
				s = s.ToUpper() ;
			}
			
			// Example: a 500-character string goes through Remove(450, 50), which keeps only its
			// first 450 characters.
			if (s.Length > 450)
			{
				s = s.Remove(450, (s.Length-450));	// temporary length control
			}
			
			// The list is picked by the length argument, not by s.Length, so the caller decides
			// the bucket. Lengths above 32 match no case, so nothing is added and false is
			// returned.
			switch (length)
			{ 

				// Every case from here to 32 follows the same steps against its own list box:
				// optional duplicate search, add, then optional display update.
				case 2:
				{
					if (checkDupes)
					{	
						// FindString returns the first item that begins with s, ignoring case,
						// starting from the top. In a box whose items all have the same length as
						// s, that amounts to a case-insensitive exact match.
						sIndex = listBox02.FindString(s,-1) ;
					}

					// This is reached either when checkDupes is off (sIndex still -1) or when no
					// item starts with s.
					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox02.Items.Add(s); 
						// Here added is set before the display block; in the other cases it is set
						// after it, with the same result.
						added = true;
						
						// This block is for single-word feedback. It is skipped when displayCount
						// is false, for example during bulk loading.
						if (displayCount)
						{
							// Shows the box's count and the bucket, for example "12 words (2)".
							statusBarPanelBytesRead.Text = listBox02.Items.Count +" words ("+length+")" ;
							// The new word's position is found by searching again rather than by
							// assuming it is the last item. If an earlier item also begins with s,
							// that item is the one selected.
							sIndex = listBox02.FindString(s,-1) ;
							// Tab pages map to lengths by offset: length 2 opens tab 0, and length
							// 32 opens tab 30.
							tabControlDict.SelectedIndex = (length - 2);
							// Clearing first keeps only the new word highlighted. TopIndex then
							// scrolls the box so the selected word is at the top.
							listBox02.ClearSelected();
							listBox02.Show() ;
							listBox02.SetSelected(sIndex, true);
							listBox02.TopIndex = listBox02.SelectedIndex ;
						}
					}	
					break;
				}
				
				// Same steps as length 2, on listBox03.
				case 3:
				{
					if (checkDupes)
					{	
						sIndex = listBox03.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox03.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox03.Items.Count +" words ("+length+")" ;
							sIndex = listBox03.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox03.ClearSelected();
							listBox03.Show() ;
							listBox03.SetSelected(sIndex, true);
							listBox03.TopIndex = listBox03.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 4:
				{
					if (checkDupes)
					{	
						sIndex = listBox04.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox04.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox04.Items.Count +" words ("+length+")" ;
							sIndex = listBox04.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox04.ClearSelected();
							listBox04.Show() ;
							listBox04.SetSelected(sIndex, true);
							listBox04.TopIndex = listBox04.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				// Same steps for length 5, on listBox05.
				case 5:
				{
					if (checkDupes)
					{	
						sIndex = listBox05.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox05.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox05.Items.Count +" words ("+length+")" ;
							sIndex = listBox05.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox05.ClearSelected();
							listBox05.Show() ;
							listBox05.SetSelected(sIndex, true);
							listBox05.TopIndex = listBox05.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 6:
				{
					if (checkDupes)
					{	
						sIndex = listBox06.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox06.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox06.Items.Count +" words ("+length+")" ;
							sIndex = listBox06.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox06.ClearSelected();
							listBox06.Show() ;
							listBox06.SetSelected(sIndex, true);
							listBox06.TopIndex = listBox06.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 7:
				{
					if (checkDupes)
					{	
						sIndex = listBox07.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox07.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox07.Items.Count +" words ("+length+")" ;
							sIndex = listBox07.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox07.ClearSelected();
							listBox07.Show() ;
							listBox07.SetSelected(sIndex, true);
							listBox07.TopIndex = listBox07.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 8:
				{
					if (checkDupes)
					{	
						sIndex = listBox08.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox08.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox08.Items.Count +" words ("+length+")" ;
							sIndex = listBox08.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox08.ClearSelected();
							listBox08.Show() ;
							listBox08.SetSelected(sIndex, true);
							listBox08.TopIndex = listBox08.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 9:
				{
					if (checkDupes)
					{	
						sIndex = listBox09.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox09.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox09.Items.Count +" words ("+length+")" ;
							sIndex = listBox09.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox09.ClearSelected();
							listBox09.Show() ;
							listBox09.SetSelected(sIndex, true);
							listBox09.TopIndex = listBox09.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 10:
				{
					if (checkDupes)
					{	
						sIndex = listBox10.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox10.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox10.Items.Count +" words ("+length+")" ;
							sIndex = listBox10.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox10.ClearSelected();
							listBox10.Show() ;
							listBox10.SetSelected(sIndex, true);
							listBox10.TopIndex = listBox10.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 11:
				{
					if (checkDupes)
					{	
						sIndex = listBox11.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox11.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox11.Items.Count +" words ("+length+")" ;
							sIndex = listBox11.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox11.ClearSelected();
							listBox11.Show() ;
							listBox11.SetSelected(sIndex, true);
							listBox11.TopIndex = listBox11.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 12:
				{
					if (checkDupes)
					{	
						sIndex = listBox12.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox12.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox12.Items.Count +" words ("+length+")" ;
							sIndex = listBox12.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox12.ClearSelected();
							listBox12.Show() ;
							listBox12.SetSelected(sIndex, true);
							listBox12.TopIndex = listBox12.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				// Same steps for length 13, on listBox13.
				case 13:
				{
					if (checkDupes)
					{	
						sIndex = listBox13.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox13.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox13.Items.Count +" words ("+length+")" ;
							sIndex = listBox13.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox13.ClearSelected();
							listBox13.Show() ;
							listBox13.SetSelected(sIndex, true);
							listBox13.TopIndex = listBox13.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 14:
				{
					if (checkDupes)
					{	
						sIndex = listBox14.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox14.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox14.Items.Count +" words ("+length+")" ;
							sIndex = listBox14.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox14.ClearSelected();
							listBox14.Show() ;
							listBox14.SetSelected(sIndex, true);
							listBox14.TopIndex = listBox14.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 15:
				{
					if (checkDupes)
					{	
						sIndex = listBox15.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox15.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox15.Items.Count +" words ("+length+")" ;
							sIndex = listBox15.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox15.ClearSelected();
							listBox15.Show() ;
							listBox15.SetSelected(sIndex, true);
							listBox15.TopIndex = listBox15.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 16:
				{
					if (checkDupes)
					{	
						sIndex = listBox16.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox16.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox16.Items.Count +" words ("+length+")" ;
							sIndex = listBox16.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox16.ClearSelected();
							listBox16.Show() ;
							listBox16.SetSelected(sIndex, true);
							listBox16.TopIndex = listBox16.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 17:
				{
					if (checkDupes)
					{	
						sIndex = listBox17.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox17.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox17.Items.Count +" words ("+length+")" ;
							sIndex = listBox17.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox17.ClearSelected();
							listBox17.Show() ;
							listBox17.SetSelected(sIndex, true);
							listBox17.TopIndex = listBox17.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 18:
				{
					if (checkDupes)
					{	
						sIndex = listBox18.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox18.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox18.Items.Count +" words ("+length+")" ;
							sIndex = listBox18.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox18.ClearSelected();
							listBox18.Show() ;
							listBox18.SetSelected(sIndex, true);
							listBox18.TopIndex = listBox18.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 19:
				{
					if (checkDupes)
					{	
						sIndex = listBox19.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox19.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox19.Items.Count +" words ("+length+")" ;
							sIndex = listBox19.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox19.ClearSelected();
							listBox19.Show() ;
							listBox19.SetSelected(sIndex, true);
							listBox19.TopIndex = listBox19.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 20:
				{
					if (checkDupes)
					{	
						sIndex = listBox20.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox20.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox20.Items.Count +" words ("+length+")" ;
							sIndex = listBox20.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox20.ClearSelected();
							listBox20.Show() ;
							listBox20.SetSelected(sIndex, true);
							listBox20.TopIndex = listBox20.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 21:
				{
					if (checkDupes)
					{	
						sIndex = listBox21.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox21.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox21.Items.Count +" words ("+length+")" ;
							sIndex = listBox21.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox21.ClearSelected();
							listBox21.Show() ;
							listBox21.SetSelected(sIndex, true);
							listBox21.TopIndex = listBox21.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				case 22:
				{
					if (checkDupes)
					{	
						sIndex = listBox22.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox22.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox22.Items.Count +" words ("+length+")" ;
							sIndex = listBox22.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox22.ClearSelected();
							listBox22.Show() ;
							listBox22.SetSelected(sIndex, true);
							listBox22.TopIndex = listBox22.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
				
				// Same steps for length 23, on listBox23.
				case 23:
				{
					if (checkDupes)
					{	
						sIndex = listBox23.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox23.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox23.Items.Count +" words ("+length+")" ;
							sIndex = listBox23.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox23.ClearSelected();
							listBox23.Show() ;
							listBox23.SetSelected(sIndex, true);
							listBox23.TopIndex = listBox23.SelectedIndex ;
						}
						added = true;
					}
					break;
				}
				
				case 24:
				{
					if (checkDupes)
					{	
						sIndex = listBox24.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox24.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox24.Items.Count +" words ("+length+")" ;
							sIndex = listBox24.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox24.ClearSelected();
							listBox24.Show() ;
							listBox24.SetSelected(sIndex, true);
							listBox24.TopIndex = listBox24.SelectedIndex ;
						}
						added = true;
					}
					break;
				}
				
				case 25:
				{
					if (checkDupes)
					{	
						sIndex = listBox25.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox25.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox25.Items.Count +" words ("+length+")" ;
							sIndex = listBox25.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox25.ClearSelected();
							listBox25.Show() ;
							listBox25.SetSelected(sIndex, true);
							listBox25.TopIndex = listBox25.SelectedIndex ;
						}
						added = true;
					}
					break;
				}		
				
				case 26:
				{
					if (checkDupes)
					{	
						sIndex = listBox26.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox26.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox26.Items.Count +" words ("+length+")" ;
							sIndex = listBox26.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox26.ClearSelected();
							listBox26.Show() ;
							listBox26.SetSelected(sIndex, true);
							listBox26.TopIndex = listBox26.SelectedIndex ;
						}
						added = true;
					}
					break;
				}		
				
				case 27:
				{
					if (checkDupes)
					{	
						sIndex = listBox27.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox27.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox27.Items.Count +" words ("+length+")" ;
							sIndex = listBox27.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox27.ClearSelected();
							listBox27.Show() ;
							listBox27.SetSelected(sIndex, true);
							listBox27.TopIndex = listBox27.SelectedIndex ;
						}
						added = true;
					}
					break;
				}
				
				case 28:
				{
					if (checkDupes)
					{	
						sIndex = listBox28.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox28.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox28.Items.Count +" words ("+length+")" ;
							sIndex = listBox28.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox28.ClearSelected();
							listBox28.Show() ;
							listBox28.SetSelected(sIndex, true);
							listBox28.TopIndex = listBox28.SelectedIndex ;
						}
						added = true;
					}
					break;
				}
				
				case 29:
				{
					if (checkDupes)
					{	
						sIndex = listBox29.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox29.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox29.Items.Count +" words ("+length+")" ;
							sIndex = listBox29.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox29.ClearSelected();
							listBox29.Show() ;
							listBox29.SetSelected(sIndex, true);
							listBox29.TopIndex = listBox29.SelectedIndex ;
						}
						added = true;
					}
					break;
				}				
				
				case 30:
				{
					if (checkDupes)
					{	
						sIndex = listBox30.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox30.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox30.Items.Count +" words ("+length+")" ;
							sIndex = listBox30.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox30.ClearSelected();
							listBox30.Show() ;
							listBox30.SetSelected(sIndex, true);
							listBox30.TopIndex = listBox30.SelectedIndex ;
						}
						added = true;
					}
					break;
				}		
				
				case 31:
				{
					if (checkDupes)
					{	
						sIndex = listBox31.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox31.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox31.Items.Count +" words ("+length+")" ;
							sIndex = listBox31.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox31.ClearSelected();
							listBox31.Show() ;
							listBox31.SetSelected(sIndex, true);
							listBox31.TopIndex = listBox31.SelectedIndex ;
						}
						added = true;
					}
					break;
				}
				
				// Length 32 is the largest handled bucket; anything longer falls out of the switch
				// unchanged.
				case 32:
				{
					if (checkDupes)
					{	
						sIndex = listBox32.FindString(s,-1) ;
					}

					if (sIndex == -1)
					{ // add it only if there are no dupes and sIndex == -1.
						listBox32.Items.Add(s);
						
						if (displayCount)
						{
							statusBarPanelBytesRead.Text = listBox32.Items.Count +" words ("+length+")" ;
							sIndex = listBox32.FindString(s,-1) ;
							tabControlDict.SelectedIndex = (length - 2);
							listBox32.ClearSelected();
							listBox32.Show() ;
							listBox32.SetSelected(sIndex, true);
							listBox32.TopIndex = listBox32.SelectedIndex ;
						}
						added = true;
					}	
					break;
				}
			} // end of switch
			
			// Duplicates, rejected input and lengths with no matching case leave added false, so
			// the changed flag and word count stay untouched.
			if (added)
			{
				// Clearing this flag records that the dictionary now differs from what was last
				// loaded or saved.
				dictionaryUnchanged = false ;
				if (displayCount)
				{
					// The overall total is refreshed only in display mode, so bulk additions do
					// not redraw it for every word.
					showWordCount();
				}
			}
			// The caller learns whether the word was stored, for example to count successful
			// imports.
			return added ;
		
		} // end of addWordToBox

		
		// next 2 functions are used for adding words from the text file 
		public string trimSpaces(string s)
		{
			string e ;
			int x;
			
			e = "";
			// Builds a new string character by character, dropping space, apostrophe, plus, hyphen
			// and slash. For example "don't stop" becomes "dontstop". An empty input returns an
			// empty string.
			for (x = 0; x < s.Length; x++)  
			{
				switch (s[x])
				{
					case ' ':
					{
						break ;
					}
					case '\'':
					{
						break ;
					}
					case '+':
					{
						break ;
					}
					case '-':
					{
						break ;
					}
					case '/':
					{
						break ;
					}
					default:
					{
						// Only codes 33 to 122 are kept, '!' through 'z'. Digits, letters, ',' and
						// '.' survive, while tabs, '{', '|', '}', '~' and any non-ASCII character
						// such as 'é' are dropped.
						if (System.Convert.ToInt32(s[x]) >= 33 && System.Convert.ToInt32(s[x]) <= 122) 
						{
							e = e + s[x] ;
						}
						break;
					}
				}
			}
			return e;
		}

		/// <summary>
		/// Counts every character except space, apostrophe, plus, hyphen and slash. For example
		/// "a-b c" gives 3. Unlike trimSpaces there is no code range check, so 'é' or '~' are still
		/// counted.
		/// </summary>
		private int countLetters(string s)
		{
			// Count letters with alpha length
			int x;
			// Running total returned as the length; it stays 0 for an empty string.
			int y = 0;

			for (x = 0; x < s.Length; x++)  
			{
				switch (s[x])
				{
					case ' ':
						break ;
					case '\'':
						break ;
					case '+':
						break ;
					// The explicit cases for ',' and '.' do the same as default and add one each.
					case ',':
						y = y + 1 ;
						break ;
					case '-':
						break;
					case '.':
						y = y + 1 ;
						break ;
					case '/':
						break ;
					default:
						y = y + 1 ; 
						break ;
				}
			}
			return y;
		}
	} // end of Dict
} // end of namespace
