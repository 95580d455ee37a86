/*
 * Imports a text file into the word lists of a Dict form, placing each entry in one of the list
 * boxes listBox02 to listBox32 by how many letters it has. importTextFile opens the file, reads
 * all of it into a byte array, and walks the bytes one at a time in one of five parsing loops,
 * chosen by parent.fileLayout and by whether fileContents is "Words". Each loop collects
 * characters until a line break, a double hyphen, a delimiter or, in layout 2, a lowercase letter
 * ends an entry. Each finished entry is measured with trimSpaces, padded, and passed to
 * addWordToBox, which rejects it or optionally de-duplicates it and then appends it. During the
 * import the parent's buttons are disabled and list updates are batched between beginUpdate and
 * endUpdate, so every exit after that point must undo both.
 */
using System.Windows.Forms;
using System.IO;
using System;
using System.Threading;

namespace Savanna {
  /// <summary>
  /// Keeps the file, reader, target form, delimiter and length of the current import in fields, so
  /// they describe only the most recent importTextFile call, and findDelimiter reads the fileLength
  /// that call left behind.
  /// </summary>
  public class ImportDict { 
    /// <summary>
    /// Opened read-only in importTextFile; it is closed directly on the empty-file path and
    /// otherwise through docReader.
    /// </summary>
    public FileStream docStream = null;
    /// <summary>
    /// Wraps docStream once the file is known to be non-empty; closing it also closes docStream.
    /// </summary>
    public BinaryReader docReader = null;
    public string docFileName;
    /// <summary>
    /// The form being filled; assigned from aParent at the start of each import and used for every
    /// status panel, title, flag and list box touched here.
    /// </summary>
    Dict parent;
    /// <summary>
    /// Byte count of the open file as an int, set in importTextFile and used as the scan limit in
    /// findDelimiter.
    /// </summary>
    int fileLength;
    bitChar  testChar = new bitChar();
    /// <summary>
    /// Replaced by fDelimiter on every import; the parsers compare each byte against it, and the
    /// word parsers treat it like a line break.
    /// </summary>
    char     delimiter = ',';
    /// <summary>
    /// Supplies the caption (msg0002) and the question texts for every message box this class
    /// shows.
    /// </summary>
    MsgText msgText = new MsgText();

    public ImportDict() 
      { }
    
    /// <summary>
    /// Returns -1 when the file cannot be opened or read, is empty, or the user declines a warning,
    /// and 1 once parsing has finished, even if no entry was added. Layout 0 always parses words
    /// only; layouts 1 and 2 parse words only when fileContents equals "Words", and otherwise keep
    /// a headword plus the rest of the line.
    /// </summary>
    public int importTextFile(Dict aParent, string fName, char fDelimiter,
      string fileContents)
      { 
      int i, j;
// periodic count screen updates
      int updateModulus = 975; 
      
      // In the headword parsers, count is set when the first delimiter splits a line and is then
      // carried to the line break, where it picks the target list.
      int wordsImported, count;
      char currentByte;
      string outputString = "", intermediateString = "";
      // firstLine gates collection: while it is true, accepted characters are appended; a byte
      // above 'z' clears it until the next break or delimiter. doubleByte remembers that the
      // previous byte was a hyphen.
      bool firstLine = true, readBytes = false,   
        doubleByte = false; 

      parent = aParent;
      wordsImported = 0;

      parent.statusBarPanelBytesRead.Text = "Opening file, please wait...";

      // Exact, case-sensitive comparison; "words", null or any other text leaves readBytes false
      // and selects the headword parsers in layouts 1 and 2.
      if(fileContents == "Words")
          readBytes = true;

      new bitChar();

      delimiter = fDelimiter;

      docFileName = fName;
      
      // Only IOException is caught here, which covers missing files and directories and sharing
      // violations.
      try 
        { docStream = File.Open(docFileName, FileMode.Open, FileAccess.Read); }

      catch(IOException e) 
        {      
        // The form has not been disabled yet at this point, so clearing the status text is all
        // this path has to undo.
        MessageBox.Show(e.Message, msgText.msg0002, MessageBoxButtons.OK,
          MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.DefaultDesktopOnly);
        parent.statusBarPanelBytesRead.Text = "";
        docStream = null;
        fName = "";
        return -1; 
        } // end catch
      
      // Clear the word count and show progress in the status panels
      parent.statusBarPanelNumWords.Text = "";
      parent.statusBarPanelBytesRead.Text = "Processing...";
      // The saved title is restored on the exit paths below and at the end of the import.
      parent.oldText = parent.Text;
      parent.Text = "Importing Text. Please wait ... (ESC aborts) ...";
      // From here on, an early return must restore the title, call endUpdate and enableButtons,
      // and reset whichThread to 0, as the returns below do, or the form stays locked in import
      // mode.
      parent.disableButtons();      
      parent.beginUpdate();
      Cursor.Current = Cursors.WaitCursor;
      // Length is a long; the int cast sizes fileBytes and every loop bound.
      fileLength = (int)docStream.Length;
      // A zero-byte file returns here before docReader exists, so docStream is closed directly.
      if(fileLength < 1)
        {
        parent.statusBarPanelBytesRead.Text = "";
        parent.Text = parent.oldText;
        docStream.Close();
        parent.endUpdate();
        parent.enableButtons();
        parent.whichThread = 0;
        Cursor.Current = Cursors.Default;
        return -1;
        }

      // Warn user for big files
      if(fileLength > 40000000)
        if(MessageBox.Show(msgText.msg0033, msgText.msg0002, 
          MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
          MessageBoxDefaultButton.Button1, 
          MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No)
          {
          // Reached when the file exceeds 40,000,000 bytes and the user answers No; answering Yes
          // continues with the import.
          parent.statusBarPanelFileSize.Text = "";
          parent.statusBarPanelBytesRead.Text = "File too large";
          parent.statusBarPanelNumWords.Text = "";
          parent.Text = parent.oldText;
          docStream.Close();
          parent.endUpdate();
          parent.enableButtons();
          parent.whichThread = 0;
          fName = "";
          return -1;
          }
// show the file size without leading zeros and separators
      intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
      // Formatting with "000,000,000" and then stripping leading zeros and separators gives a
      // grouped number without padding: 1234 becomes "000,001,234", then ",001,234", "001,234",
      // "1,234". A value of 0 strips to an empty string, which is why later code skips index 0 and
      // replaces a zero word count with "0 words".
      intermediateString = 
        intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
      intermediateString = "File size: " + intermediateString + " characters";
      parent.statusBarPanelFileSize.Text = intermediateString;
      // Allocated at full file size; the header check below fills only its start, and the full
      // read then overwrites it from byte 0.
      byte[] fileBytes = new byte[fileLength];        

      // The reader is used only to reach the stream and close it; all reads go through its
      // BaseStream.
      docReader = new BinaryReader(docStream);
      outputString = "";
      count = 0;

      // Only the first 1 KB is inspected: a 300-byte file gives 300, a 5 MB file gives 1024.
      int headerLength = Math.Min(1024, fileLength);

      try { docReader.BaseStream.Read(fileBytes, 0, headerLength); }
      catch(IOException e) 
        { 
        MessageBox.Show(e.Message, msgText.msg0002, MessageBoxButtons.OK, 
          MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.DefaultDesktopOnly);
        parent.statusBarPanelFileSize.Text = "";
        parent.statusBarPanelBytesRead.Text = e.Message;
        parent.statusBarPanelNumWords.Text = "";
        docReader.Close();
        parent.Text = parent.oldText;
        parent.endUpdate();
        parent.enableButtons();
        parent.whichThread = 0;
        fName = "";
        return -1; 
        } // end catch

      intermediateString = "";
      
      // Each byte becomes the char with the same code, with no text decoding, so every later
      // comparison works on values 0 to 255, and a multi-byte UTF-8 letter arrives as several
      // bytes above 'z'.
      for(i = 0; i < headerLength; i++)
        { 
        currentByte = (char)fileBytes[i]; 
        intermediateString = intermediateString + currentByte;
        }

      // A header with no carriage return, such as a file with LF-only line ends or a single long
      // line, triggers the question; No aborts, Yes continues, and lone '\n' bytes still end
      // entries in every parser.
      if(intermediateString.IndexOf("\r") == -1)
        {
        if(MessageBox.Show(msgText.msg0032, msgText.msg0002, 
          MessageBoxButtons.YesNo, 
          MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No) 
          {
          parent.statusBarPanelFileSize.Text = "";
          parent.statusBarPanelBytesRead.Text = "Import failed: Not a text file";
          parent.statusBarPanelNumWords.Text = "";
          parent.Text = parent.oldText;
          docReader.Close();
          parent.endUpdate();
          parent.enableButtons();
          parent.whichThread = 0;
          fName = "";
          return -1;
          }
        } // end text file containing line breaks check

      // Rewinds because the header read advanced the stream position by headerLength bytes.
      docStream.Seek(0, System.IO.SeekOrigin.Begin);
      
      // Reads the whole file in one call, starting again at index 0 of fileBytes.
      try {docReader.BaseStream.Read(fileBytes, 0, fileLength); }

      catch(IOException e) 
        {        
        MessageBox.Show(e.Message, msgText.msg0002, MessageBoxButtons.OK, 
          MessageBoxIcon.Question,
          MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        parent.statusBarPanelFileSize.Text = "";
        parent.statusBarPanelBytesRead.Text = e.Message;
        parent.statusBarPanelNumWords.Text = "";
        docReader.Close();
        parent.endUpdate();
        parent.enableButtons();
        parent.whichThread = 0;
        fName = "";
        return -1; 
        } // end catch

      // Layout 0 uses the word parser whatever fileContents says. The characters that survive the
      // nested filter below are space, '-', '/', '\\' and the ASCII letters; digits and other
      // punctuation are skipped silently, while the delimiter and line breaks are handled before
      // the filter is reached.
      if(parent.fileLayout == 0)
      // Analyze each character in the input stream
        {      
        for(i = 0; i < fileLength; i ++)
          {
          // A byte above 'z' that is not the delimiter clears firstLine, so in a Latin-1 file
          // "café au lait" yields only "caf" for that line, because nothing more is appended until
          // the next break or delimiter.
          currentByte = (char)fileBytes[i]; 
          // A double hyphen is treated as a word break
          if(currentByte == '-') 
            {
            // The first hyphen is kept by the filter; a second one in a row becomes '\r' and ends
            // the entry, so "well--known" gives the entries "well-" and "known", and a third
            // hyphen starts the pairing over.
            if(doubleByte) 
              {
              doubleByte = false;
              currentByte = '\r'; 
              }
            
            else doubleByte = true; 
            }

          else doubleByte = false;
          
          // The characters panel shows the byte index every 975 bytes; index 0 is skipped because
          // it formats to an empty string.
          if(i%updateModulus == 0)
            {
            j = i;
            intermediateString = j.ToString("000,000,000").TrimStart('0');
            intermediateString = 
              intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
            intermediateString = intermediateString + " characters";

            if(j > 0) parent.statusBarPanelNumWords.Text = intermediateString;
            } // end update counter of characters

          // An entry is capped at 33 characters: once it reaches that length it is cut back to its
          // last space and the current byte is replaced by '\r', so that byte is lost and the
          // entry is emitted now. A 40-letter run without spaces keeps all 33 letters, gets count
          // 33, which no list accepts, drops the 34th byte, and letters 35 to 40 start a new
          // 6-letter entry.
          if(outputString.Length > 32) 
            {
            count = outputString.LastIndexOf(' ');

            if(count > -1) outputString = outputString.Remove(count, 
              outputString.Length - count);
                  
            currentByte = '\r';
            } // end outputString is longer than fits the grid

          
          // Ends the entry on a real line break, on a break forced by the cap above, or on a
          // double hyphen.
          if(currentByte == '\r' || currentByte == '\n')    
          // end of a wordbreak, so import the word 
            { 
            // This layout sleeps 10 ms on every break, so 10,000 lines add about 100 seconds to
            // the import.
            Thread.Sleep(10);
            // Resetting firstLine lets the next entry collect characters again after a byte above
            // 'z' stopped the previous one.
            firstLine = true; doubleByte = false;
            // count is the number of letters as trimSpaces measures them, taken before the trim
            // below, and it alone decides which list receives the entry.
            intermediateString = trimSpaces(outputString);
            count = intermediateString.Length;
        
            intermediateString = "";
            // After the cap above, this acts only on a 33-character entry with no space; it looks
            // for a space at index 30 or 29 and otherwise cuts at the last delimiter.
            if(outputString.Length > 32) // 33 max
              {
              j = outputString.LastIndexOf(' ', 30, 2);
              if(j > -1) 
                outputString = outputString.Remove(j, outputString.Length - j);
              else
                {              
                j = outputString.LastIndexOf(delimiter);
                if (j > -1)
                  outputString = outputString.Remove(j, outputString.Length - j);
                }
              } // end big sequence case
            // Pads to the letter count plus nine, so "apple" (count 5) grows to 14 characters
            // before "\t " is added; an entry with spaces, such as "ice cream" (count 8, length
            // 9), pads to 17.
            outputString = outputString.PadRight(count+9, ' ');
            intermediateString=""; 
            
            outputString = outputString + "\t ";
            // auto and displayCount are false, so duplicates are checked only when
            // mainForm.removeDupesOnImport is set, and no per-add count is shown.
            if(addWordToBox(parent, outputString, count, false, false))
              {
              wordsImported++;

              // The words panel and the file size are refreshed together every 975 added entries,
              // after a 10 ms pause.
              if(wordsImported%updateModulus == 0)
                {
                Thread.Sleep(10);   
                j = wordsImported;
                intermediateString = 
                  j.ToString("000,000,000").TrimStart('0');
                intermediateString = 
                  intermediateString.TrimStart(',').TrimStart('0').
                  TrimStart(',').TrimStart('0');
                intermediateString = intermediateString + " words";

                parent.statusBarPanelBytesRead.Text = intermediateString;              
      
                intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                intermediateString = 
                  intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                intermediateString = "File size: " + intermediateString + " characters";
                parent.statusBarPanelFileSize.Text = intermediateString;
                } // end update words imported panel
              } // end word added to list

            outputString  = "";
            // Skips the '\n' of a CRLF pair so it does not end a second, empty entry; such an
            // entry would have count 0 and be rejected by addWordToBox anyway.
            if(i < fileLength-1)
            // If there's a line feed next, then skip it        
              if(fileBytes[i+1] == 10) i ++;
            } // end break encountered, word done
          
          else if(currentByte > 'z' && currentByte != delimiter) firstLine = false;
          
          else 
            {
            if(i == fileLength) 
              { 
              firstLine = true;
            	break;
              }
// A field delimiter encountered: trim any extra spaces and build a new entry
            if(currentByte == delimiter) // did we just break a word?
              {
              // The delimiter ends a word just as a line break does, but with no pause, no LF
              // skip, and the words panel refreshed every 500 adds instead of 975.
              firstLine = true;

              intermediateString = trimSpaces(outputString);
              doubleByte = false;
              count = intermediateString.Length;
              intermediateString="";                     

              // Same 33-character trim as in the line-break path.
              if(outputString.Length > 32)
                {
                j = outputString.LastIndexOf(' ', 30, 2);
                if(j > -1) 
                  outputString = outputString.Remove(j, outputString.Length - j);

                else
                  {              
                  j = outputString.LastIndexOf(delimiter);
                  if (j > -1) 
                    outputString = 
                      outputString.Remove(j, outputString.Length - j);
                  }
                } // end big sequence case
              // Same padding as the line-break path: letter count plus nine, then "\t ".
              outputString = outputString.PadRight(count + 9, ' ');
              outputString = outputString + "\t ";
              intermediateString="";
              if(addWordToBox(parent, outputString, count, false, false))
                {
                wordsImported++;

                // Refreshes every 500 added entries here, not every 975.
                if(wordsImported%500 == 0)
                  { 
                  Thread.Sleep(10);
                  j = wordsImported;
                  intermediateString = j.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = intermediateString + " words";

                  parent.statusBarPanelBytesRead.Text = intermediateString;              
                  
                  intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = "File size: " + intermediateString + " characters";
                  parent.statusBarPanelFileSize.Text = intermediateString;
                  } // end update statusBarPanelBytesRead
                } // end outputString added to list box
              
              // Clears the buffer for the next field; firstLine was already set true above, so
              // collection resumes at once.
              outputString = "";
              } // end ',' encountered

            else 
            // Reject any characters within the element that are not letters,
            // spaces, hyphens, slashes or backslashes
              if(currentByte >= ' ') 
                if(currentByte <= ' ' || currentByte >= '-') 
                  if(currentByte <= '-' || currentByte >= '/') 
                    if (currentByte <= '/' || currentByte >= 'A') 
                      if (currentByte != '[') 
                        if (currentByte <= '\\' || currentByte >= 'a')  
                          if (currentByte <= 'z')  
                            if(firstLine) 
                              outputString = outputString + currentByte;
            } // currentByte is not a wordbreak or a comma
          } // end each file byte
        } // end fileLayout 0

      else if(parent.fileLayout==1) 
      // Analyze each character in the input stream
        {
        // Same word parser as layout 0, except that breaks do not pause and both add paths refresh
        // the words panel every 975 entries.
        if(readBytes)
          {
          for(i = 0; i < fileLength; i ++)
            {
            currentByte = (char)fileBytes[i]; 
            // A double hyphen is treated as a word break
            if(currentByte == '-') 
              {
              if(doubleByte) 
                {
                doubleByte = false;
                currentByte = '\r'; 
                }
              
              else doubleByte = true; 
              }
  
            else doubleByte = false;
            
            if(i%updateModulus == 0)
              {
              j = i;
              intermediateString = j.ToString("000,000,000").TrimStart('0');
              intermediateString = 
                intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
              intermediateString = intermediateString + " characters";
  
              if(j > 0) parent.statusBarPanelNumWords.Text = intermediateString;
              } // end update counter of characters
  
            // Same 33-character cap as in layout 0; the byte that triggers it is discarded.
            if(outputString.Length > 32) 
              {
              count = outputString.LastIndexOf(' ');
  
              if(count > -1) outputString = outputString.Remove(count, 
                outputString.Length - count);
                    
              currentByte = '\r';
              } // end outputString is longer than fits the grid
  
            
            if(currentByte == '\r' || currentByte == '\n')    
            // end of a wordbreak, so import the word 
              { 
              // No 10 ms pause on each break here, unlike layout 0.
              firstLine = true; doubleByte = false;
              intermediateString = trimSpaces(outputString);
              count = intermediateString.Length;
  
              intermediateString = "";
              if(outputString.Length > 32) // 33 max
                {
                // Searches indices 30 and 29 for a space, then falls back to the last delimiter.
                j = outputString.LastIndexOf(' ', 30, 2);
                if(j > -1) 
                  outputString = outputString.Remove(j, outputString.Length - j);
                else
                  {              
                  j = outputString.LastIndexOf(delimiter);
                  if (j > -1)
                    outputString = outputString.Remove(j, outputString.Length - j);
                  }
                } // end big sequence case
              // Same padding rule: letter count plus nine, then "\t ".
              outputString = outputString.PadRight(count+9, ' ');
              intermediateString=""; 
              
              outputString = outputString + "\t ";
              if(addWordToBox(parent, outputString, count, false, false))
                {
                wordsImported++;
  
                if(wordsImported%updateModulus == 0)
                  {
                  Thread.Sleep(10);   
                  j = wordsImported;
                  intermediateString = 
                    j.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').
                    TrimStart(',').TrimStart('0');
                  intermediateString = intermediateString + " words";
  
                  parent.statusBarPanelBytesRead.Text = intermediateString;              
        
                  intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = "File size: " + intermediateString + " characters";
                  parent.statusBarPanelFileSize.Text = intermediateString;
                  } // end update words imported panel
                } // end word added to list
  
              outputString  = "";
              // Consumes the '\n' of a CRLF pair.
              if(i < fileLength-1)
              // If there's a line feed next, then skip it        
                if(fileBytes[i+1] == 10) i ++;
              } // end break encountered, word done
            
            else if(currentByte > 'z' && currentByte != delimiter) 
              firstLine = false;
            
            else 
              {
              if(i == fileLength) 
                { 
                firstLine = true;
              	break;
                }
  // A field delimiter encountered: trim any extra spaces and build a new entry
              if(currentByte == delimiter) // did we just break a word?
                {
                // The delimiter ends the word exactly as a line break does, without the LF skip.
                firstLine = true;
  
                intermediateString = trimSpaces(outputString);
                doubleByte = false;
                count = intermediateString.Length;
                intermediateString="";  

                if(outputString.Length > 32)
                  {
                  j = outputString.LastIndexOf(' ', 30, 2);
                  if(j > -1) 
                    outputString = outputString.Remove(j, outputString.Length - j);
  
                  else
                    {              
                    j = outputString.LastIndexOf(delimiter);
                    if (j > -1) 
                      outputString = 
                        outputString.Remove(j, outputString.Length - j);
                    }
                  } // end big sequence case
                outputString = outputString.PadRight(count + 9, ' ');
                outputString = outputString + "\t ";
                intermediateString="";
                if(addWordToBox(parent, outputString, count, false, false))
                  {
                  wordsImported++;
  
                  // Refreshes every 975 added entries, matching the line-break path in this
                  // layout.
                  if(wordsImported%updateModulus == 0)
                    { 
                    Thread.Sleep(10);
                    j = wordsImported;
                    intermediateString = j.ToString("000,000,000").TrimStart('0');
                    intermediateString = 
                      intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                    intermediateString = intermediateString + " words";
  
                    parent.statusBarPanelBytesRead.Text = intermediateString;              
                    
                    intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                    intermediateString = 
                      intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                    intermediateString = "File size: " + intermediateString + " characters";
                    parent.statusBarPanelFileSize.Text = intermediateString;
                    } // end update statusBarPanelBytesRead
                  } // end outputString added to list box
                
                outputString = "";
                } // end ',' encountered
  
              else 
              // Reject any characters within the element that are not letters,
              // spaces, hyphens, slashes or backslashes
                if(currentByte >= ' ') 
                  if(currentByte <= ' ' || currentByte >= '-') 
                    if(currentByte <= '-' || currentByte >= '/') 
                      if (currentByte <= '/' || currentByte >= 'A') 
                        if (currentByte != '[') 
                          if (currentByte <= '\\' || currentByte >= 'a')  
                            if (currentByte <= 'z')  
                              if(firstLine) 
                                outputString = outputString + currentByte;
              } // currentByte is not a wordbreak or a comma
            } // end each file byte
          }
        else
          {
          // Parses one entry per line: the text before the first delimiter is the headword, and
          // the rest of the line is kept after a tab. SpaceComma becomes true once that first
          // delimiter is seen and is reset at each line break.
          bool SpaceComma = false;
          for(i=0; i < fileLength; i ++)
            {
            currentByte = (char)fileBytes[i]; 
            // A double hyphen is treated as a word break
            if(currentByte == '-') 
              {
              if(doubleByte) 
                {
                doubleByte = false;
                currentByte = '\r'; 
                }
              
              else doubleByte = true; 
              }
  
            else doubleByte = false;
            
            // Same characters-read refresh as the other parsers.
            if(i%updateModulus == 0)
              {
              j = i;
              intermediateString = j.ToString("000,000,000").TrimStart('0');
              intermediateString = 
                intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
              intermediateString = intermediateString + " characters";
  
              if(j > 0) parent.statusBarPanelNumWords.Text = intermediateString;
              } // end update counter of characters
  
            // The whole line, headword plus text, is emitted at once; this parser has no
            // 33-character cap.
            if(currentByte == '\r' || currentByte == '\n')
              {
              SpaceComma = false;
              firstLine = true; 
              doubleByte = false;
              // Lines longer than 450 characters are cut at a space found in indices 391 to 420,
              // or else at the last delimiter.
              if(outputString.Length > 450)
                {
                j = outputString.LastIndexOf(' ', 420, 30);
                if(j > -1) 
                  outputString = outputString.Remove(j, outputString.Length - j);
                else
                  {              
                  j = outputString.LastIndexOf(delimiter);
                  if (j > -1)
                    outputString = outputString.Remove(j, outputString.Length - j);
                  }
                } // end big sequence case
              // A line with no tab had no delimiter, so its count is taken from the whole line;
              // otherwise count still holds the headword length set when the delimiter was met.
              // For example, "apple,a round fruit" keeps count 5 and goes to listBox05.
              if(outputString.IndexOf('\t') == -1)
                count = trimSpaces(outputString).Length;
  // Compose the outputString, which is the new word list entry
              if(addWordToBox(parent, outputString, count, false, false))
                {
                wordsImported++;
                j = wordsImported%updateModulus;
                if(j == 0)
                  {                  
                  Thread.Sleep(10);
                  j = wordsImported;
                  intermediateString = j.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = intermediateString + " words";
  
                  parent.statusBarPanelBytesRead.Text = intermediateString;              
        
                  intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = "File size: " + intermediateString + " characters";
                  parent.statusBarPanelFileSize.Text = intermediateString;
                  } // end update words imported panel
                } // end word added to list
  
              outputString  = "";
              // Consumes the '\n' of a CRLF pair.
              if(i < fileLength-1)
              // If there's a line feed next, then skip it        
                if(fileBytes[i+1] == 10) i ++;
              } // end break encountered, word done
            
            else if(currentByte > 'z' && currentByte != delimiter) 
              firstLine = false;
            
            else 
              {
              if(i == fileLength) 
                { 
                firstLine = true;
              	break;
                }
  // A field delimiter encountered: trim any extra spaces and build a new entry
              if(currentByte == delimiter && SpaceComma && i < fileLength-1
                && fileBytes[i+1] != 32)
                  {
                  // A later delimiter followed by a non-space is written as ", ", so
                  // "apple,red,round" stores "red, round" after the tab. A delimiter followed by a
                  // space, or at the last byte, falls through and is dropped by the filter, so
                  // "red, round" becomes "red round".
                  outputString = outputString + ", ";
                  } // end interior comma
              
              else
                {  
                // The first delimiter on a line closes the headword: its letter count is measured,
                // the headword is padded to count plus nine, and a tab, without the trailing space
                // the word parsers add, separates it from the rest.
                if(currentByte == delimiter && SpaceComma == false)
                  {
                  firstLine = true;
                  doubleByte = false;
  
                  intermediateString = trimSpaces(outputString);
                  count = intermediateString.Length;
                  
                  SpaceComma = true;
  
                  outputString = outputString.PadRight(count+9, ' ');
                  intermediateString="";                     
                  
                  // The delimiter then reaches the filter below; a comma is not among the accepted
                  // characters, so it is not stored.
                  outputString = outputString + "\t";
                  } // end ',' encountered
  
                // Reject any characters within the element that are not letters,
                // spaces, hyphens, slashes or backslashes
                if(currentByte >= ' ') 
                  if(currentByte <= ' ' || currentByte >= '-') 
                    if(currentByte <= '-' || currentByte >= '/') 
                      if (currentByte <= '/' || currentByte >= 'A') 
                        if (currentByte != '[') 
                          if (currentByte <= '\\' || currentByte >= 'a')  
                            if (currentByte <= 'z')  
                              if(firstLine && currentByte > 31 && currentByte < 123) 
                                outputString = outputString + currentByte;
                
                } // end not an interior comma
              } // currentByte is not a wordbreak or a comma
            } // end each file byte
          } // end each file byte
        } // end fileLayout 1

      else if(parent.fileLayout == 2)
      // Analyze each character in the input stream
        {
        // Same word parser as layout 1, except that every lowercase letter also ends an entry.
        if(readBytes)
          {
          for(i = 0; i < fileLength; i ++)
            {
            currentByte = (char)fileBytes[i]; 
            // A double hyphen is treated as a word break
            if(currentByte == '-') 
              {
              if(doubleByte) 
                {
                doubleByte = false;
                currentByte = '\r'; 
                }
              
              else doubleByte = true; 
              }
  
            else doubleByte = false;
            
            if(i%updateModulus == 0)
              {
              j = i;
              intermediateString = j.ToString("000,000,000").TrimStart('0');
              intermediateString = 
                intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
              intermediateString = intermediateString + " characters";
  
              if(j > 0) parent.statusBarPanelNumWords.Text = intermediateString;
              } // end update counter of characters
  
            // Same 33-character cap as the other word parsers.
            if(outputString.Length > 32) 
              {
              count = outputString.LastIndexOf(' ');
  
              if(count > -1) outputString = outputString.Remove(count, 
                outputString.Length - count);
                    
              currentByte = '\r';
              } // end outputString is longer than fits the grid
  
            
            if(currentByte == '\r' || currentByte == '\n')    
            // end of a wordbreak, so import the word 
              { 
              // Resets the gating flags before measuring, as in the other word parsers.
              firstLine = true; doubleByte = false;
              intermediateString = trimSpaces(outputString);
              count = intermediateString.Length;
  
              intermediateString = "";
              if(outputString.Length > 32) // 33 max
                {
                j = outputString.LastIndexOf(' ', 30, 2);
                if(j > -1) 
                  outputString = outputString.Remove(j, outputString.Length - j);
                else
                  {              
                  j = outputString.LastIndexOf(delimiter);
                  if (j > -1)
                    outputString = outputString.Remove(j, outputString.Length - j);
                  }
                } // end big sequence case

              outputString = outputString.PadRight(count+9, ' ');
              intermediateString=""; 
              
              outputString = outputString + "\t ";
              if(addWordToBox(parent, outputString, count, false, false))
                {
                wordsImported++;
  
                if(wordsImported%updateModulus == 0)
                  {
                  Thread.Sleep(10);   
                  j = wordsImported;
                  intermediateString = 
                    j.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').
                    TrimStart(',').TrimStart('0');
                  intermediateString = intermediateString + " words";
  
                  parent.statusBarPanelBytesRead.Text = intermediateString;              
        
                  intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = "File size: " + intermediateString + " characters";
                  parent.statusBarPanelFileSize.Text = intermediateString;
                  } // end update words imported panel
                } // end word added to list
  
              outputString  = "";
              // Consumes the '\n' of a CRLF pair.
              if(i < fileLength-1)
              // If there's a line feed next, then skip it        
                if(fileBytes[i+1] == 10) i ++;
              } // end break encountered, word done
            
            else if(currentByte > 'z' && currentByte != delimiter) 
              firstLine = false;
            
            else 
              {
              if(i == fileLength) 
                { 
                firstLine = true;
              	break;
                }
  // A field delimiter encountered: trim any extra spaces and build a new entry
              if(currentByte == delimiter || currentByte > 96) // did we just break a word?
                {
                // Reached for the delimiter and for any lowercase letter, since codes above 'z'
                // were diverted earlier; the letter itself is not stored, so only uppercase runs
                // become entries. "APPLEpie" emits "APPLE" at 'p', and 'i' and 'e' then emit empty
                // entries that addWordToBox rejects.
                firstLine = true;
  
                intermediateString = trimSpaces(outputString);
                doubleByte = false;
                count = intermediateString.Length;
                intermediateString="";  

                if(outputString.Length > 32)
                  {
                  j = outputString.LastIndexOf(' ', 30, 2);
                  if(j > -1) 
                    outputString = outputString.Remove(j, outputString.Length - j);
  
                  else
                    {              
                    j = outputString.LastIndexOf(delimiter);
                    if (j > -1) 
                      outputString = 
                        outputString.Remove(j, outputString.Length - j);
                    }
                  } // end big sequence case
 
                outputString = outputString.PadRight(count + 9, ' ');
                outputString = outputString + "\t ";
                intermediateString="";
                if(addWordToBox(parent, outputString, count, false, false))
                  {
                  wordsImported++;
  
                  // Refreshes every 975 added entries.
                  if(wordsImported%updateModulus == 0)
                    { 
                    Thread.Sleep(10);
                    j = wordsImported;
                    intermediateString = j.ToString("000,000,000").TrimStart('0');
                    intermediateString = 
                      intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                    intermediateString = intermediateString + " words";
  
                    parent.statusBarPanelBytesRead.Text = intermediateString;              
                    
                    intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                    intermediateString = 
                      intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                    intermediateString = "File size: " + intermediateString + " characters";
                    parent.statusBarPanelFileSize.Text = intermediateString;
                    } // end update statusBarPanelBytesRead
                  } // end outputString added to list box
                
                outputString = "";
                } // end ',' encountered
  
              else 
              // Reject any characters within the element that are not letters,
              // spaces, hyphens, slashes or backslashes
                if(currentByte >= ' ') 
                  if(currentByte <= ' ' || currentByte >= '-') 
                    if(currentByte <= '-' || currentByte >= '/') 
                      if (currentByte <= '/' || currentByte >= 'A') 
                        if (currentByte != '[') 
                          if (currentByte <= '\\' || currentByte >= 'a')  
                            if (currentByte <= 'z')  
                              if(firstLine) 
                                outputString = outputString + currentByte;
              } // currentByte is not a wordbreak or a comma
            } // end each file byte
          }
        else
          {
          // Same headword-plus-text layout as layout 1, except that the headword also ends at its
          // first lowercase letter.
          bool SpaceComma = false;
          for(i=0; i < fileLength; i ++)
            {
            currentByte = (char)fileBytes[i]; 
            // A double hyphen is treated as a word break
            if(currentByte == '-') 
              {
              if(doubleByte) 
                {
                doubleByte = false;
                currentByte = '\r'; 
                }
              
              else doubleByte = true; 
              }
  
            else doubleByte = false;
            
            if(i%updateModulus == 0)
              {
              j = i;
              intermediateString = j.ToString("000,000,000").TrimStart('0');
              intermediateString = 
                intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
              intermediateString = intermediateString + " characters";
  
              if(j > 0) parent.statusBarPanelNumWords.Text = intermediateString;
              } // end update counter of characters
  
            // Emits the whole line; as in layout 1, there is no 33-character cap.
            if(currentByte == '\r' || currentByte == '\n')
              {
              SpaceComma = false;
              firstLine = true; 
              doubleByte = false;
              // Same 450-character cut as layout 1.
              if(outputString.Length > 450)
                {
                j = outputString.LastIndexOf(' ', 420, 30);
                if(j > -1) 
                  outputString = outputString.Remove(j, outputString.Length - j);
                else
                  {              
                  j = outputString.LastIndexOf(delimiter);
                  if (j > -1)
                    outputString = outputString.Remove(j, outputString.Length - j);
                  }
                } // end big sequence case

              // No tab means the line had neither a delimiter nor a lowercase letter, so the whole
              // line is measured.
              if(outputString.IndexOf('\t') == -1)
                count = trimSpaces(outputString).Length;
// Compose the outputString, which is the new word list entry
              
              if(addWordToBox(parent, outputString, count, false, false))
                {
                wordsImported++;
                j = wordsImported%updateModulus;
                if(j == 0)
                  {                  
                  Thread.Sleep(10);
                  j = wordsImported;
                  intermediateString = j.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = intermediateString + " words";
  
                  parent.statusBarPanelBytesRead.Text = intermediateString;              
        
                  intermediateString = fileLength.ToString("000,000,000").TrimStart('0');
                  intermediateString = 
                    intermediateString.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
                  intermediateString = "File size: " + intermediateString + " characters";
                  parent.statusBarPanelFileSize.Text = intermediateString;
                  } // end update words imported panel
                } // end word added to list
  
              outputString  = "";
              if(i < fileLength-1)
              // If there's a line feed next, then skip it        
                if(fileBytes[i+1] == 10) i ++;
              } // end break encountered, word done
            
            else if(currentByte > 'z' && currentByte != delimiter) 
              firstLine = false;
            
            else 
              {
              if(i == fileLength) 
                { 
                firstLine = true;
              	break;
                }
  // A field delimiter encountered: trim any extra spaces and build a new entry
              if(currentByte == delimiter && SpaceComma)
                {
                // A later delimiter followed by a non-space is written as ", ", and the byte is
                // done; one followed by a space, or at the end of the file, continues below and is
                // dropped by the filter.
                doubleByte = false;
                if(i < fileLength-1 && fileBytes[i+1] != 32)
                  {
                  outputString = outputString + ", ";
                  continue;
                  } // end interior comma
                }
              
              // Only the first delimiter or the first lowercase letter of a line ends the
              // headword, because SpaceComma is true afterwards; later lowercase letters are
              // ordinary text.
              if((currentByte == delimiter || currentByte > 96) && SpaceComma == false)
                {
                doubleByte = false;
                SpaceComma = true;
                firstLine = true;
  
                intermediateString = trimSpaces(outputString);
                count = intermediateString.Length;
                  
                outputString = outputString.PadRight(count+9, ' ');
                intermediateString="";                     
                  
                // Unlike layout 1, the byte that ended the headword still reaches the filter
                // below, so a lowercase letter is kept as the first character of the text: "APPLE
                // a fruit" gives "APPLE" padded to 14, a tab, then "a fruit".
                outputString = outputString + "\t";
                } // end ',' encountered
  
              // Reject any characters within the element that are not letters,
              // spaces, hyphens, slashes or backslashes
              if(currentByte >= ' ') 
                if(currentByte <= ' ' || currentByte >= '-') 
                  if(currentByte <= '-' || currentByte >= '/') 
                    if (currentByte <= '/' || currentByte >= 'A') 
                      if (currentByte != '[') 
                        if (currentByte <= '\\' || currentByte >= 'a')  
                          if (currentByte <= 'z')  
                            if(firstLine && currentByte > 31 && currentByte < 123) 
                              outputString = outputString + currentByte;
              } // currentByte is not a wordbreak or a comma
            } // end each file byte
          } // end each file byte
        } // end fileLayout 2 handling

      // Whatever the layout, show the count of words read in:
      j = wordsImported;
      // Same formatting as the file size; 0 formats to an empty string, hence the two fix-ups for
      // 0 and 1 below.
      string msg = j.ToString("000,000,000").TrimStart('0');
      msg = msg.TrimStart(',').TrimStart('0').TrimStart(',').TrimStart('0');
      msg = msg + " words";
      if (wordsImported == 0)
        msg = "0 words";
      else if (wordsImported == 1)
        msg = "1 word";
      
      parent.statusBarPanelNumWords.Text = msg;              

      // wordCount accumulates across imports; it is never reset here.
      parent.wordCount = parent.wordCount + wordsImported;
      parent.showWordCount();
      firstLine = true;
      parent.statusBarPanelBytesRead.Text ="Import complete";
      parent.statusBarPanelFileSize.Text = 
        msg + " imported";
      // Closes docReader and, with it, docStream.
      docReader.Close();
      parent.endUpdate();
      parent.Text = parent.oldText;
      // Clears the form's file name field.
      parent.fName = "";
      parent.enableButtons();
      parent.whichThread = 0; 
      Cursor.Current = Cursors.Default;

      // addWordToBox already clears dictionaryUnchanged on each successful add; this repeats it
      // once for the whole import.
      if(wordsImported > 0) parent.dictionaryUnchanged = false;
      return 1;
      } // end importTextFile

    /// <summary>
    /// Returns s without spaces, apostrophes, plus signs, hyphens and slashes, keeping only codes
    /// 33 to 122, so its length is the letter count callers use to pick a list: "ice-cream's" gives
    /// "icecreams", length 9.
    /// </summary>
    public string trimSpaces(string s)
      {
      int i;
      string temp = "";

      for(i=0; i < s.Length; i ++)
        {
        // The listed characters are skipped before the range test, so they never count toward an
        // entry's length.
        switch(s[i])
          {
          case ' ': continue;
          case '\'': continue;
          case '+': continue;
          case '-': continue;
          case '/': continue;
          } // end switch

        // The range keeps digits, backslash and the remaining punctuation from '!' to 'z', and
        // drops tabs, control bytes, '{' and everything above it.
        if((Convert.ToInt32(s[i]) >= 33) && 
          (Convert.ToInt32(s[i]) <= 122)) 
            temp = temp + s[i];
        }
       return temp;
       } // func trimSpaces
      
    /// <summary>
    /// Appends s to the list box for its letter count (2 to 32) and returns true, or returns false
    /// when s is rejected or already present. Setting auto to true turns off the duplicate check;
    /// displayCount writes the target list's item count to the status bar after each add.
    /// </summary>
    public bool addWordToBox(Dict p, string s, int length, bool auto, 
      bool displayCount)
      {
      int index;
      int pos = -1;
      // temp is the duplicate-check switch taken from mainForm.removeDupesOnImport; temp2 becomes
      // the return value.
      bool temp = mainForm.removeDupesOnImport, 
        temp2 = false, isNumeric = false;
      string tempString="";      

      if(auto) temp = false;

      // Entries under two letters are refused, including the empty entries produced by
      // back-to-back breaks; no list exists for them.
      if(s == "" || s == null || length < 2) return false;

      char tempChar = s[0];
   
      // Only the first character is tested: "4x4" is refused, but "x44" is not.
      switch(tempChar)
        {
        case '0':
        case '1':
        case '2':
        case '3':
        case '4':
        case '5':
        case '6':
        case '7':
        case '8':
        case '9': isNumeric = true; break;
        } // end switch

      if(isNumeric) return false;  

      // A dictWordCase of 1 stores lower case, 2 stores upper case, and any other value keeps the
      // text as read.
      if(mainForm.dictWordCase == 1) s = s.ToLower();
      else if(mainForm.dictWordCase == 2) s = s.ToUpper();
      
      // tempString is the text before the first tab, trimmed: the headword without its padding or
      // definition, and the string the duplicate search looks for. For example, "apple         \ta
      // fruit" gives "apple".
      index = s.IndexOf("\t");
      tempString = s;
      if(index != -1) tempString = s.Remove(index, s.Length - index);
      tempString = tempString.Trim();

      // When s holds a hyphen anywhere, hyphens at both ends of tempString and s are removed.
      // TrimEnd on s only strips hyphens at its very end, so a padded "well-" followed by spaces
      // and a tab keeps its hyphen in s, while tempString becomes "well".
      index = s.IndexOf("-");
      if(index != -1)
        {
        tempString = tempString.TrimEnd(new char[]{'-'}); 
        tempString = tempString.TrimStart(new char[]{'-'}); 
        Thread.Sleep(5);
        s = s.TrimEnd(new char[]{'-'});  
        s = s.TrimStart(new char[]{'-'});  
        }

      // Caps the stored text at 450 characters, matching the line cap of the headword parsers.
      if(s.Length > 450) s = s.Remove(450, s.Length - 450);
      
      // length, not the string's own length, chooses the list: count 5 goes to listBox05, and any
      // value above 32 matches no case and leaves the result false.
      switch(length)
        {
        case 2: 
        // ListBox.FindString returns the first item that starts with tempString, ignoring case,
        // searching from the top when given -1. So with the check on, "Apple" blocks "apple", and
        // any item beginning with the headword blocks the add.
        if(temp) pos = p.listBox02.FindString(tempString , -1);
        if(pos == -1) 
          {
          // The full padded string, including any text after the tab, is what gets stored.
          p.listBox02.Items.Add(s);
          if(displayCount) 
            p.statusBarPanelBytesRead.Text = p.listBox02.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          // Set only when the item was actually appended.
          temp2 = true;
          }
        break;
        
        case 3: 
        if(temp) pos = p.listBox03.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox03.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox03.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 4: 
        if(temp) pos = p.listBox04.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox04.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox04.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 5: 
        if(temp) pos = p.listBox05.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox05.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox05.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 6: 
        if(temp) pos = p.listBox06.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox06.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox06.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 7: 
        if(temp) pos = p.listBox07.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox07.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox07.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 8: 
        if(temp) pos = p.listBox08.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox08.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox08.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 9: 
        if(temp) pos = p.listBox09.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox09.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox09.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 10: 
        if(temp) pos = p.listBox10.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox10.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox10.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 11: 
        if(temp) pos = p.listBox11.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox11.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox11.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 12: 
        if(temp) pos = p.listBox12.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox12.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox12.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 13: 
        if(temp) pos = p.listBox13.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox13.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox13.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
          
        case 14: 
        if(temp) pos = p.listBox14.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox14.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox14.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 15: 
        if(temp) pos = p.listBox15.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox15.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox15.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 16: 
        if(temp) pos = p.listBox16.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox16.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox16.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 17: 
        if(temp) pos = p.listBox17.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox17.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox17.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 18: 
        if(temp) pos = p.listBox18.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox18.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox18.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 19: 
        if(temp) pos = p.listBox19.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox19.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox19.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 20: 
        if(temp) pos = p.listBox20.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox20.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox20.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 21: 
        if(temp) pos = p.listBox21.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox21.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox21.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 22: 
        if(temp) pos = p.listBox22.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox22.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox22.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 23: 
        if(temp) pos = p.listBox23.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox23.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox23.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;

        case 24: 
        if(temp) pos = p.listBox24.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox24.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox24.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 25: 
        if(temp) pos = p.listBox25.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox25.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox25.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 26: 
        if(temp) pos = p.listBox26.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox26.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox26.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 27: 
        if(temp) pos = p.listBox27.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox27.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox27.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 28: 
        if(temp) pos = p.listBox28.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox28.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox28.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 29: 
        if(temp) pos = p.listBox29.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox29.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox29.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 30: 
        if(temp) pos = p.listBox30.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox30.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox30.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 31: 
        if(temp) pos = p.listBox31.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox31.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox31.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        
        case 32: 
        if(temp) pos = p.listBox32.FindString(tempString , -1);
        if(pos == -1) 
          {
          p.listBox32.Items.Add(s);
          if(displayCount)
            p.statusBarPanelBytesRead.Text = p.listBox32.Items.Count.ToString()
              + " words (" + length.ToString() + ")";
          temp2 = true;
          }
        break;
        } // end switch
      
      // Each successful add marks the dictionary as changed.
      if(temp2) p.dictionaryUnchanged = false;
      // true if the word was added to a list
      return temp2;
      } // end function addWordToBox

    /// <summary>
    /// Returns the index of the first byte at or after count that equals delimiter, scanning up to
    /// fileLength, or -1 if there is none; fileLength and delimiter come from the last
    /// importTextFile call.
    /// </summary>
    int findDelimiter(byte[] bA, int count) 
      {
      for(int i=count;i<fileLength;i++)
        if((char)bA[i]== delimiter) 
          {
          return i;
          }
      return -1;
      }

    /// <summary>
    /// Left-pads with zeros to three characters: "7" gives "007", "42" gives "042", and longer
    /// strings pass through unchanged; an empty string gives "00".
    /// </summary>
    String padNumber(String str) 
      {
      string temp;
      if (str.Length < 2)
        temp = "00" + str;
      else if (str.Length < 3)
        temp = "0" + str;                
      else
        temp = str;
      return temp;
      }

    } // end class ImportDict
  } // end namespace Savanna
