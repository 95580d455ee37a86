/*
 * Loads, saves and compares puzzle files, and saves and loads block-pattern files, moving data
 * between byte files and the static grid, letterCode, XwdNotes and counters on mainForm. A puzzle
 * file holds a fixed header, a three-digit code for a random field delimiter, random filler and a
 * key block, then text fields. writeXWord separates those fields with that delimiter, and
 * openXWord and puzzleUnchanged walk them in the same order with the two stripEm overloads. Each
 * reader loads the whole file into a byte array and sets fLength, which stripEm uses as its bound,
 * before reading any field. Writers create br1 before calling outputString, which writes through
 * it and keeps only the first failure in writeError.
 */
using System;
using System.IO;
using System.Windows.Forms; 

namespace Savanna
{
    /// <summary>
    /// All methods share the stream fields, fLength and fieldDelimiter, and each read or write
    /// overwrites them, so one instance has to finish one method before another starts.
    /// </summary>
    public class xwdFileIO
    {
        /// <summary>
        /// Path of the puzzle file last opened, written or compared, copied from the fName
        /// argument.
        /// </summary>
        String xwdPathFileName; 
        /// <summary>
        /// Path of the last pattern file; writePatternFile replaces the argument with the full path
        /// it builds in SavannaDirectory.
        /// </summary>
        String psnPathFileName; 
        /// <summary>
        /// Form passed to the open methods; openXWord uses it to update textBoxNumClues while it
        /// reads cells.
        /// </summary>
        mainForm parentForm;
        /// <summary>
        /// Byte count of the file last read. Both stripEm overloads stop at this index, and fLength
        /// + 1 sizes the byte buffers so that a terminating zero always fits.
        /// </summary>
        long fLength; 
        /// <summary>
        /// Stream of the file currently being read or written; each method opens it again, and
        /// closing br1 or br2 closes it.
        /// </summary>
        FileStream FS = null;
        /// <summary>
        /// Writer used by outputString; writeXWord and writePatternFile create it over FS, and it
        /// has to exist before the first outputString call.
        /// </summary>
        BinaryWriter br1 = null;
        /// <summary>
        /// Reader over FS for the single whole-file read in openXWord, openPatternFile and
        /// puzzleUnchanged.
        /// </summary>
        BinaryReader br2 = null;
        bitChar bc = new bitChar(); 

        /// <summary>
        /// Field terminator for stripEm(bytes, count). It starts as a tab, and openXWord and
        /// puzzleUnchanged replace it with the code read from the header, which is 142 to 159 in
        /// files from writeXWord. A tab still ends a field whatever this holds.
        /// </summary>
        char fieldDelimiter = '\u0009'; 
        /// <summary>
        /// Message of the first IOException during a write. writeXWord clears it before writing and
        /// checks it after closing, so write failures do not stop the write partway and are
        /// reported once at the end.
        /// </summary>
        string writeError = null;

        public xwdFileIO()
        {
        
        }

        /// <summary>
        /// Reads puzzle file fName into slot currentPuzzleNum of mainForm.theGrid, letterCode and
        /// XwdNotes. It returns 1 on success, and 0 after a message box on any failure. Fields are
        /// stored as soon as they are read, so a failure partway leaves the earlier fields of the
        /// slot already updated.
        /// </summary>
        public int openXWord( mainForm parent, int currentPuzzleNum, string fName) 
        {
            int     i; 
            int     currentCount = 0;
            int     theInt; 
            int     x,y;
            int     numCols, numRows, lenOfVar; 
            byte    puzzleMakerVersion; 
            char    ch; 
            string  lineString = "1"; 
            int     restOfDoc; 
            string   headerString; 
            MsgText  msgText = new MsgText(); 

            xwdPathFileName = fName;
            parentForm = parent; 
            // Blanks all 26 letterCode entries before any check, so even an open that fails on the
            // name or the header leaves letterCode empty.
            for(x=0; x < 2;x++) 
            {
                for(y=0;y < 13; y++) 
                {
                    mainForm.letterCode[y,x].Letter = " "; 
                }
            }
            // An empty name or the untitled placeholder means there is no file to read, so the
            // method shows a warning and returns 0.
            if (xwdPathFileName == "" || xwdPathFileName == "[*** Untitled]")
            {
                
                System.Windows.Forms.MessageBox.Show(msgText.msg0052, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            try
            {
                // Only IOException is caught, so exceptions of other types from File.Open, such as
                // UnauthorizedAccessException, reach the caller.
                FS = System.IO.File.Open(xwdPathFileName, FileMode.Open, FileAccess.Read); 
            }
            catch(System.IO.IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // stripEm reads fLength as its bound, so it has to come from this file before any
            // field is read.
            fLength = FS.Length; 
            // One spare byte beyond the file length; the whole file is read into this array in a
            // single call below.
            byte[] bytes = new byte[fLength + 1]; 
            br2 = new BinaryReader(FS); 
            string version = "JmMAB0193827849332922213";
            mainForm.tempXwdPassword = ""; 
            try
            {
                br2.BaseStream.Read(bytes, 0, (int) fLength);
            }
            catch(System.IO.IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // Closing the reader also closes FS; every later step works only on the bytes array.
            br2.Close(); 
            // The first 24 bytes must equal the fixed header that writeXWord writes, otherwise the
            // file is rejected with msg0007.
            headerString = stripEm(bytes, 0, 24); 
            if (version != headerString)
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            lineString = ""; 
            i = 42; 
            // Byte 25 holds the single byte that writeXWord computes as 25 plus the length L of
            // the version text; for a 5-character version it is 30.
            lineString = stripEm (bytes, 25, 26); 
            puzzleMakerVersion = (byte) lineString[0];
            // lenOfVar, 25 + L, is the base for the two offsets below that locate the delimiter
            // code and the filler length byte.
            lenOfVar = (int) puzzleMakerVersion;
            i = 26; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // writeXWord puts the version text at byte 26, a tab after it, and the three-digit
            // delimiter code at 27 + L to 29 + L. With lenOfVar = 25 + L, this range covers those
            // bytes; for L = 5 it reads bytes 32, 33 and 34.
            lineString = stripEm(bytes, lenOfVar + 2, lenOfVar + 5);
            ch = lineString[0];
            // Each of the three characters has to be a digit, so the Convert.ToInt32 call below
            // only ever sees three decimal digits.
            if (ch < '0' || ch > '9')
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            ch = lineString[1];
            if (ch < '0' || ch > '9')
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            ch = lineString[2];
            if (ch < '0' || ch > '9')
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // Three digits such as "150" become the character with code 150, which then ends every
            // later field in stripEm.
            theInt = System.Convert.ToInt32(lineString, 10); 
            ch = (char)theInt; 
            fieldDelimiter = ch; 
            // Reads the single byte at 30 + L, right after the code, which writeXWord sets to 29 +
            // L.
            lineString = stripEm (bytes, lenOfVar + 5, lenOfVar + 6);
            ch = lineString[0]; 
            restOfDoc = ch; 
            i = (int) restOfDoc; 
            // Adding 3142 to that byte's value gives 3171 + L, the first byte after the 3140
            // filler bytes that writeXWord writes from 31 + L. With L = 5 the filler runs from 36
            // to 3175, and currentCount becomes 3176.
            currentCount = i + 3142; 
            // A file shorter than that position cannot hold the filler, so it is rejected before
            // any field is read.
            if (fLength < currentCount)
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            lineString = stripEm (bytes, i, currentCount); 
            // Bypass forever document 
            i = currentCount; 
            // The next 59 bytes are the key block from writeXWord; currentCount ends on the
            // delimiter after it, at 3235 when L = 5.
            currentCount = i + 59;  
            lineString = stripEm(bytes, i, currentCount); 
            // From here each field starts one byte past the previous delimiter and ends at the
            // next one that stripEm(bytes, i) finds. The first of these fields is the Key.
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount); 
            mainForm.theGrid[0, 0, currentPuzzleNum].Key = lineString;
            
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount); 
            // The file's password field goes to mainForm.tempXwdPassword, not to the grid's
            // Password property.
            mainForm.tempXwdPassword = lineString; 
             
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // Author, description and title are stored exactly as read, with no checks; an empty
            // field stores "".
            mainForm.theGrid[0, 0, currentPuzzleNum].PuzzleAuthor = lineString;

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            mainForm.theGrid[0, 0, currentPuzzleNum].PuzzleDesc = lineString;
            
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            mainForm.theGrid[0, 0, currentPuzzleNum].PuzzleTitle = lineString;

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // Only the first three characters are checked for digits. A longer field, or one with
            // non-digits later on, is left for Convert.ToInt16 to reject in the try below.
            if (lineString.Length > 0) 
            {
                ch = lineString[0]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 1) 
            {
                ch = lineString[1]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 2) 
            {
                ch = lineString[2]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            try 
            {
                // Convert.ToInt16 throws for an empty field or a value above 32767, and the catch
                // turns both into msg0007 and a return of 0; "007" parses as 7.
                numCols = System.Convert.ToInt16(lineString); 
            } 
            catch (System.Exception e) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // A width below mainForm.minCols is raised to that minimum rather than rejected. A
            // width above the first dimension of theGrid is rejected, because the cell loop
            // indexes theGrid with it.
            if (numCols < mainForm.minCols) 
            {
                numCols = mainForm.minCols;
            }
            if (numCols > mainForm.theGrid.GetLength(0)) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            mainForm.theGrid[0, 0, currentPuzzleNum].numCols = numCols; 

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            if (lineString.Length > 0) 
            {
                ch = lineString[0]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 1) 
            {
                ch = lineString[1]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 2) 
            {
                ch = lineString[2]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            try 
            {
                numRows = System.Convert.ToInt16(lineString); 
            } 
            catch (System.Exception e) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // Same rule for the height, with mainForm.minRows as the minimum and the second
            // dimension of theGrid as the maximum.
            if (numRows < mainForm.minRows) 
            {
                numRows = mainForm.minRows;
            }
            if (numRows > mainForm.theGrid.GetLength(1)) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            mainForm.theGrid[0, 0, currentPuzzleNum].numRows = numRows; 
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            if (lineString.Length > 0) 
            {
                ch = lineString[0]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 1) 
            {
                ch = lineString[1]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString.Length > 2) 
            {
                ch = lineString[2]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            try 
            {
                // The clue count gets the same digit checks and parse but no range check.
                mainForm.theGrid[0, 0, currentPuzzleNum].numOfClues = System.Convert.ToInt16(lineString); 
            } 
            catch (System.Exception e) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            /////////////////////////////////////////////////////
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // The mirror field must be non-empty and begin with a digit. Only exactly "1" sets
            // Mirror, so "0" or "2" leave it false.
            if (lineString.Length == 0) 
            {
                System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            if (lineString.Length > 0) 
            {
                ch = lineString[0]; 
                if (ch < '0' || ch > '9')
                {
                    System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                        msgText.msg0002, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Question, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                        System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                    return 0; 
                }
            }
            if (lineString == "1") 
            {
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = true;
            }
            else 
            {
                mainForm.theGrid[0, 0, currentPuzzleNum].Mirror = false;
            }
            /////////////////////////////////////////////////////
            for (y=0;y<numRows;y++)
            {
                // Cells are read row by row, with x across the columns of each row, which is the
                // order writeXWord writes them. Each cell has 12 delimited fields, so a width or
                // height different from the one written shifts every later field.
                for (x = 0; x < numCols; x++) 
                {
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    if (lineString.Length > 1) 
                    {
                        ch = lineString[1]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    if (lineString.Length > 2) 
                    {
                        ch = lineString[2]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    try 
                    {
                        // The clue number is written padded by fill, so "042" is read here and
                        // becomes 42.
                        theInt = System.Convert.ToInt16(lineString); 
                    } 
                    catch (System.Exception e) 
                    {
                        System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                            msgText.msg0002, 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Question, 
                            System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                            System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                        return 0; 
                    }
                    mainForm.theGrid[x, y, currentPuzzleNum].ClueNum = theInt; 
                    // textBoxNumClues gets the raw text of each non-zero clue number as it is
                    // read, so after the loop it shows the last one in row order, in padded form
                    // such as "042".
                    if (theInt > 0)
                    {
                        parentForm.textBoxNumClues.Text = lineString;
                        parentForm.textBoxNumClues.Refresh();
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // Word and clue fields are stored without checks. An empty field, where the
                    // delimiter comes right at i, comes back as "" because stripEm returns that
                    // when start equals end.
                    mainForm.theGrid[x, y, currentPuzzleNum].AcrossWord = lineString;
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    mainForm.theGrid[x, y, currentPuzzleNum].AcrossClue = lineString;
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    mainForm.theGrid[x, y, currentPuzzleNum].DownWord = lineString;
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    mainForm.theGrid[x, y, currentPuzzleNum].DownClue = lineString;
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    // The flag fields follow the mirror rule: a non-empty field must start with a
                    // digit, and only "1" means true, so an empty field gives false.
                    if (lineString == "1") 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsAcross = true;
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsAcross = false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    if (lineString == "1") 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsDown = true;
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsDown = false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    if (lineString == "1") 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsBlock = true;
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsBlock = false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            System.Windows.Forms.MessageBox.Show(msgText.msg0007, 
                                msgText.msg0002, 
                                System.Windows.Forms.MessageBoxButtons.OK, 
                                System.Windows.Forms.MessageBoxIcon.Question, 
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                            return 0; 
                        }
                    }
                    if (lineString == "1") 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsLetter = true;
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsLetter = false;
                    }

                    i = currentCount + 1;
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // Provide backwards compatibility with older files 
                    if (lineString != "")
                    { 
                         // Only the first character of the field becomes the cell's Letter; the
                         // rest is dropped.
                         mainForm.theGrid[x, y, currentPuzzleNum].Letter = lineString[0];
                    }
                    else 
                    { 
                        mainForm.theGrid[x, y, currentPuzzleNum].Letter = ' ';
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString != "") 
                    { 
                        // writeXWord writes a space here unless solveMode was set, so files saved
                        // outside solve mode give ' '.
                        mainForm.theGrid[x, y, currentPuzzleNum].solutionLetter = lineString[0];
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].solutionLetter = ' ';
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString != "") 
                    {
                        // Unlike Letter and solutionLetter, Code keeps the whole field text; an
                        // empty field becomes a single space.
                        mainForm.theGrid[x, y, currentPuzzleNum].Code = (lineString);
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].Code = " ";
                    }
                }
            }
            // Next come 2 rows of 13 letterCode pairs, read with x inside y as writeXWord writes
            // them. A field that is not exactly one character becomes a space.
            for (y=0;y < 2; y++) 
            {
                for (x=0;x < 13; x++) 
                {
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length != 1)
                        lineString = " ";
                    mainForm.letterCode[x, y].Letter = lineString; 
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString.Length != 1)
                        lineString = " ";
                    mainForm.letterCode[x, y].solutionLetter = lineString; 
                }
            }
            // The notes run from two bytes past the start of the last solutionLetter field to the
            // end of the file. With a one-character field at i and its delimiter at i + 1, the
            // notes start at i + 2, for example at 5002 after a field at 5000 and a delimiter at
            // 5001.
            lineString = stripEm(bytes, i + 2, (int) fLength); 
            mainForm.XwdNotes[currentPuzzleNum] = lineString; 
            // Only after every field has been read are the current puzzle number and grid size on
            // mainForm switched to the loaded puzzle, so a failed open leaves them unchanged.
            mainForm.currentPuzzleNum = currentPuzzleNum; 
            mainForm.currentNumCols = numCols; 
            mainForm.currentNumRows = numRows; 
            return 1; 
        }

        /// <summary>
        /// Reads a pattern file in the layout writePatternFile produces and sets IsBlock in slot
        /// currentPuzzleNum. When the current grid on mainForm is larger than the pattern, it then
        /// repeats the pattern to fill the grid. It returns 1 on success and 0 after a message; an
        /// unparsable width or height throws to the caller.
        /// </summary>
        public int openPatternFile(mainForm parent, int currentPuzzleNum, string fName) 
        {
            int     i; 
            int     currentCount = 0;
            int     w,h,x,y;
            string  lineString = "1"; 

            psnPathFileName = fName;
            parentForm = parent; 
            try
            {
                FS = System.IO.File.Open(psnPathFileName, FileMode.Open, FileAccess.Read); 
            }
            catch(System.IO.IOException e)
            {
                MsgText msgText = new MsgText();
            
                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            // fLength is set from this file because stripEm stops at it.
            fLength = FS.Length; 
            byte[] bytes = new byte[fLength + 1]; 
            br2 = new BinaryReader(FS); 
            string version = "JmMAB0123827819332722212";
            try
            {
                // An IOException during the read is caught and ignored, and processing goes on
                // with the bytes already in the array.
                br2.BaseStream.Read(bytes, 0, (int) fLength);
            }
            catch(System.IO.IOException)
            {
            }
            br2.Close(); 
            // Pattern files start with their own 24-byte header, which differs from the one
            // openXWord expects, so each reader rejects the other's files with its own message.
            string foundVersion = stripEm(bytes, 0, 24); 
            if (version != foundVersion)
            {
                MsgText msgText = new MsgText(); 
                System.Windows.Forms.MessageBox.Show(msgText.msg0004, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }
            lineString = ""; 
            // writePatternFile puts the header at bytes 0 to 23, a tab at 24, 314 filler bytes at
            // 25 to 338 and a tab at 339. The width therefore starts at 340, one past
            // currentCount.
            currentCount = 339;
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm (bytes, i, currentCount);
            // This call is not inside a try, so an empty or non-numeric field throws. Pattern
            // fields end on tabs, which stripEm accepts whatever fieldDelimiter an earlier puzzle
            // read left behind.
            w = System.Convert.ToInt16(lineString);
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm (bytes, i, currentCount);
            h = System.Convert.ToInt16(lineString);
            // Zero, negative or oversized dimensions are rejected before the loop below uses them
            // as theGrid indexes.
            if (w < 1 || h < 1 || w > mainForm.theGrid.GetLength(0) || h > mainForm.theGrid.GetLength(1))
            {
                MsgText msgText = new MsgText(); 
                System.Windows.Forms.MessageBox.Show(msgText.msg0004, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return 0; 
            }

            // Cells come in row order, one "1" or "0" each; anything but "1" clears IsBlock.
            for (y=0;y<h;y++)
            {
                for (x = 0; x < w; x++) 
                {
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString == "1") 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsBlock = true;
                    }
                    else 
                    {
                        mainForm.theGrid[x, y, currentPuzzleNum].IsBlock = false;
                    }
                }
            }
            // Runs only when the current puzzle is wider or taller than the pattern. The three
            // passes below copy cells that are already set, within mainForm.currentNumCols by
            // currentNumRows.
            if (mainForm.currentNumCols > w || mainForm.currentNumRows > h) 
            {
                int tx = 0;
                int ty = 0;
                tx = w-1;
                // The first pass copies each row to the right, starting at column w - 1 and
                // reading from column 0. Because it overwrites cells it reads later, the row
                // repeats with period w - 1. For w = 5 and 12 columns, column 4 gets column 0,
                // column 8 gets column 4 (by then column 0's value), and column 11 gets column 7.
                // The inner loop stops after at most 32 steps.
                for (y = 0; y < mainForm.currentNumRows; y++) 
                {
                    tx = w-1;
                    for (x = 0; x < 32; x++) 
                    {
                        mainForm.theGrid[tx, y, currentPuzzleNum].IsBlock = mainForm.theGrid[x, y, currentPuzzleNum].IsBlock;
                        tx++;
                        if (tx >= mainForm.currentNumCols) 
                            break;
                    }
                }
                tx = ty = 0;
                ty = h-1;
                // The second pass does the same down each column, starting at row h - 1, so rows
                // repeat with period h - 1 up to currentNumRows.
                for (x = 0; x < mainForm.currentNumCols; x++) 
                {
                    ty = h-1;
                    for (y = 0; y < 32; y++) 
                    {
                        mainForm.theGrid[x, ty, currentPuzzleNum].IsBlock = mainForm.theGrid[x, y, currentPuzzleNum].IsBlock;
                        ty++;
                        if (ty >= mainForm.currentNumRows) 
                            break;
                    }
                }
                // The third pass copies the cells of each row onto a diagonal that starts at (w -
                // 1, h - 1), moving one column and one row per step. It stops the row when it
                // reaches the last column, and when it reaches the last row it also resets the
                // start point.
                tx = w-1;
                ty = h-1;
                for (y = 0; y < mainForm.currentNumRows; y++) 
                {
                    tx = w-1;
                    for (x = 0; x < mainForm.currentNumCols; x++) 
                    {
                        mainForm.theGrid[tx, ty, currentPuzzleNum].IsBlock = mainForm.theGrid[x, y, currentPuzzleNum].IsBlock;
                        tx++;
                        ty++;
                        if (tx >= mainForm.currentNumCols) 
                            break;
                        if (ty >= mainForm.currentNumRows) 
                        {
                            tx = w-1;
                            ty = h-1;
                            break;
                        }
                    }
                }
            }
            return 1; 
        }

        /// <summary>
        /// Returns the index of the first byte at or after count that equals fieldDelimiter or a
        /// tab, or -1 if there is none before fLength. Callers take the field as the bytes from
        /// count up to that index and go on one byte past it, so a field's text can contain neither
        /// byte. For the bytes "AB", tab, "C" and a count of 0 it returns 2.
        /// </summary>
        int stripEm(byte[] bytes, int count)
        {
            for (int i = count; i < fLength; i++)
            {
                if (bytes[i] == fieldDelimiter) 
                {
                    return i;
                }

                if (bytes[i] == 0x09) 
                {
                    return i;
                }
                if (bytes[i] == 9) 
                {
                    return i;
                }
            }
            return - 1;
        }

        /// <summary>
        /// Copies the bytes from start up to but not including end, stopping early at fLength, into
        /// a zero-terminated buffer. It converts the z copied bytes with bc.getBitString and trims
        /// trailing '\0' characters. Equal start and end give "" with no conversion, and so does an
        /// empty array; an end below start copies nothing before the conversion. Start 24 and end
        /// 27 copy bytes 24, 25 and 26.
        /// </summary>
        String stripEm(byte[] bytes, int start, int end)
        {
            int   i, z = 0;
            string s; 
            // Sized from fLength, so even a copy that runs to the end of the file leaves room for
            // the terminating zero at b[z].
            byte[] b = new byte[fLength + 1]; 
            if (bytes.Length < 1)
            {
                return "";
            }
            if (start == end) 
            {
                return "";
            }
            for (i=start;i < end;i++)
            {
                b[z] = 0; 
                // Reaching fLength ends the copy, so an end past the file only shortens the
                // result.
                if (i >= fLength)
                {
                    break; 
                }
                b[z] = bytes[i];
                z++;
            }
            b[z] = 0; 
            s = bc.getBitString(b, 0, z); 
            // Zero characters at the end, such as the 59 '\0' characters of an empty key block,
            // are removed, so such a block reads as "".
            s = s.TrimEnd('\0');

            return s; 
        }

        /// <summary>
        /// Writes the grid slot, letterCode and notes to fName in the layout that openXWord reads.
        /// It returns 1 on success, and 0 for an untitled name, a failed open or any write error.
        /// Errors after the first header byte are collected in writeError and reported once after
        /// the file is closed.
        /// </summary>
        public int writeXWord(int currentPuzzleNum, string fName) 
        {
            int  i,j,n;
            int  chsum = 0;
            int  bytesWrittenSoFar = 0;
            int  theInt; 
            byte[] writeBytes = new byte[1]; 
            char  fillCh;
            char  ch; 
            string str;  
            string nine = "JmMAB0193827849332922213";
            string restOfDoc = new string('\0', 3141); 
 
            xwdPathFileName = fName;
            // An empty or untitled name returns 0 with no message, unlike openXWord.
            if (xwdPathFileName == "[*** Untitled]" || xwdPathFileName == "")
                return 0; 
            try
            {
                // FileMode.Create replaces any existing file, so once this succeeds the old
                // contents are gone even if a later write fails.
                FS = System.IO.File.Open(xwdPathFileName, FileMode.Create); 
            }
            catch(System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                MsgText msgText = new MsgText();
            
                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                if (br1 != null)
                    br1.Close(); 
                return 0; 
            }
            br1 = new BinaryWriter(FS); 
            // Cleared so that only errors from this save are reported.
            writeError = null;

            // The 24-byte header and then a tab, at bytes 0 to 24.
            str = nine; 
            outputString(str);
            bytesWrittenSoFar += str.Length; 
            str = "\u0009";
            outputString(str);
            // bytesWrittenSoFar becomes 25 plus the version length L, the value openXWord reads
            // from byte 25 as lenOfVar; a 5-character version gives 30. The (byte) cast below
            // keeps only the low 8 bits.
            bytesWrittenSoFar += str.Length + mainForm.SavannaVersion.Length;
            writeBytes.Initialize(); 
            writeBytes[0] = (byte) bytesWrittenSoFar; 
            try
            {
                // This single byte lands at offset 25, between the tab and the version text that
                // starts at 26.
                br1.BaseStream.Write(writeBytes, 0, 1); 
            }
            catch(System.IO.IOException e)
            {
                MsgText msgText = new MsgText();
            
                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                br1.Close(); 
                return 0; 
            }
            // This should be 16 or less characters long. 
            if (mainForm.SavannaVersion.Length > 16)
            {
                // Only the first 16 characters are written.
                str = mainForm.SavannaVersion.Substring(0, 16);
            }
            else 
            {
                str = mainForm.SavannaVersion;
            }
            outputString(str);
            str = "\u0009";
            outputString(str);

        // r chooses the delimiter and is seeded from the current tick count cast to int.
        Random r = new Random((int) System.DateTime.Now.Ticks); 
        // Next(1, 3) returns 1 or 2, which chooses between delimiter codes 142 to 146 and 148 to
        // 159; no typed character is written as one of them, so none can be a digit, a letter or
        // a tab.
        n = r.Next(1, 3); 
        // r3 fills the 3140 filler bytes in pill; openXWord steps past them by position alone.
        Random r3 = new Random();
        theInt = 3140;
        byte[] pill = new byte[theInt];
        r3.NextBytes(pill);

        if (n == 1)
        {
            ch = (char) r.Next(142, 147);
        }
        else
        {
            ch = (char) r.Next(148, 160);
        }

        str = "";
        theInt = ch;
        // The code is always three digits because every possible code lies between 142 and 159,
        // which matches the three bytes openXWord reads at 27 + L; 150 is written as "150".
        str = theInt.ToString("000");
        outputString(str);
        bytesWrittenSoFar += 2;
        // chsum is 25 + L + 2 + 2 = 29 + L and is written at byte 30 + L, so openXWord finds the
        // end of the filler as chsum + 3142 = 3171 + L. With L = 5, the value 34 goes to byte 35
        // and the filler fills 36 to 3175.
        chsum = bytesWrittenSoFar + 2; 
        writeBytes.Initialize(); 
        writeBytes[0] = (byte) chsum; 
        try
        {
            br1.BaseStream.Write(writeBytes, 0, 1); 
        }
        catch(System.IO.IOException e)
        {
            MsgText msgText = new MsgText();
            System.Windows.Forms.MessageBox.Show(e.Message, 
                msgText.msg0002, 
                System.Windows.Forms.MessageBoxButtons.OK, 
                System.Windows.Forms.MessageBoxIcon.Question, 
                System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
            br1.Close(); 
            return 0; 
        }
            restOfDoc = "";
			
            // Each random byte becomes a char from 0 to 255, so restOfDoc has exactly 3140
            // characters and outputString writes 3140 bytes.
            for (i = 0; i < 3140; i++)
            {
                fillCh = (char) pill[i];
                restOfDoc += fillCh;
            }
            outputString(restOfDoc);
            
            // openXWord and puzzleUnchanged step over exactly 59 bytes here, so a licensee key
            // needs 59 characters for later fields to line up. Without a key, 59 '\0' characters
            // are written.
            string lk = new string('\0', 59); 
			if (mainForm.licenseeKey != "")
				lk = mainForm.licenseeKey;
            outputString(lk);
            
            // This delimiter ends the key block; from here on, every field is followed by ch.
            str = "";
            str += ch;
            outputString(str);
            
            str = "";
            // Key, password, author, description and title go out in the order that openXWord
            // stores them into Key, tempXwdPassword, PuzzleAuthor, PuzzleDesc and PuzzleTitle. A
            // null value writes nothing and so leaves an empty field.
            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Key;
            outputString(str);
            bytesWrittenSoFar += str.Length; 
            
            str = "";
            str = str + ch;
            outputString(str);
            bytesWrittenSoFar += str.Length; 
            
            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].Password;
            outputString(str);
            bytesWrittenSoFar += str.Length; 
            
            str = "";
            str = str + ch;
            outputString(str);
            bytesWrittenSoFar += str.Length; 
            
            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleAuthor;
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleDesc;
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].PuzzleTitle;
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            // Sizes and the clue count are plain decimal text, which openXWord checks digit by
            // digit and parses with Convert.ToInt16.
            str = mainForm.theGrid[0,0,currentPuzzleNum].numCols.ToString();
            outputString(str);

            str = "";
            str = str + ch;
            outputString(str);

            str = mainForm.theGrid[0,0,currentPuzzleNum].numRows.ToString();
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            str = mainForm.theGrid[0,0,currentPuzzleNum].numOfClues.ToString();
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            // Booleans are written as "1" or "0", and the readers compare them only with "1".
            if (mainForm.theGrid[0,0, currentPuzzleNum].Mirror == true) 
            { 
                str = "1"; 
            }
            else 
            {
                str = "0"; 
            }
            outputString(str);
            
            str = "";
            str = str + ch;
            outputString(str);

            // Cells go out row by row, 12 fields each, in openXWord's order. openXWord reads as
            // many cells as the numRows and numCols written above, so currentNumRows and
            // currentNumCols need to equal those values.
            for (j=0;j<mainForm.currentNumRows;j++)
            {
                for (i = 0; i < mainForm.currentNumCols; i++) 
                {
                    str = mainForm.theGrid[i,j,mainForm.currentPuzzleNum].ClueNum.ToString();
                    // fill pads the clue number to at least three digits, writing 7 as "007".
                    str = fill(str);
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = mainForm.theGrid[i,j,mainForm.currentPuzzleNum].AcrossWord;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = mainForm.theGrid[i,j,mainForm.currentPuzzleNum].AcrossClue;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str =  mainForm.theGrid[i,j,mainForm.currentPuzzleNum].DownWord;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str =  mainForm.theGrid[i,j,mainForm.currentPuzzleNum].DownClue;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    if (mainForm.theGrid[i,j, mainForm.currentPuzzleNum].IsAcross == true)
                    {
                        str = "1";
                    }
                    else 
                    {
                        str = "0";
                    }
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    if (mainForm.theGrid[i,j, mainForm.currentPuzzleNum].IsDown == true)
                    {
                        str = "1";
                    }
                    else 
                    {
                        str = "0";
                    }
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    if (mainForm.theGrid[i,j, mainForm.currentPuzzleNum].IsBlock == true)
                    {
                        str = "1";
                    }
                    else 
                    {
                        str = "0";
                    }
                    outputString(str);
                    
                    str = "";
                    str = str + ch;
                    outputString(str);

                    if (mainForm.theGrid[i,j, mainForm.currentPuzzleNum].IsLetter == true)
                    {
                        str = "1";
                    }
                    else 
                    {
                        str = "0";
                    }
                    outputString(str);
                    
                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = "";
                    // Letter is a char, so this field is exactly one character, as openXWord
                    // expects when it takes lineString[0].
                    str = str + mainForm.theGrid[i,j,mainForm.currentPuzzleNum].Letter;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = "";
                    str = str + mainForm.theGrid[i,j,mainForm.currentPuzzleNum].solutionLetter;
                    // Outside solveMode the solution letter is replaced by a space, so saved files
                    // carry solution letters only when solve mode is on.
                    if (!mainForm.solveMode)
                        str = " ";
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = "";
                    // Code is written as its whole string, which openXWord reads back in full.
                    str = str + mainForm.theGrid[i,j,mainForm.currentPuzzleNum].Code;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);
                }
            }
            // The 26 letterCode pairs, in the same y-then-x order that openXWord reads them.
            for (j=0;j<2;j++)
            {
                for (i = 0; i < 13; i++) 
                {
                    str = ""; 
                    str = str + mainForm.letterCode[i,j].Letter;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);

                    str = "";
                    str = str + mainForm.letterCode[i,j].solutionLetter;
                    outputString(str);

                    str = "";
                    str = str + ch;
                    outputString(str);
                }
            }
            // The notes end the file with no delimiter after them; openXWord takes everything from
            // their start up to fLength.
            outputString(mainForm.XwdNotes[currentPuzzleNum]); 
            try
            {
                // Closing the writer also closes FS; an IOException here is kept only if no
                // earlier write failed.
                br1.Close(); 
            }
            catch(System.IO.IOException e)
            {
                if (writeError == null)
                    writeError = e.Message;
            }
            // Any write error from this save, including one during close, makes the result 0 after
            // a single message.
            if (writeError != null)
            {
                MsgText msgText = new MsgText();

                System.Windows.Forms.MessageBox.Show(writeError, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
                return 0; 
            }
            return 1; 
        }

        /// <summary>
        /// Saves the block layout of the current puzzle as tab-separated fields in a .pattern file,
        /// in the layout openPatternFile reads. It returns -1 for an empty name and 1 otherwise.
        /// Exceptions from opening the file are not caught here, and write IOExceptions are only
        /// recorded in writeError by outputString.
        /// </summary>
        public int writePatternFile( string fName) 
        {
            int  i,j;
            string str;  
            string restOfDoc = new string('\0', 314); 
 
            psnPathFileName = fName;
            if (fName == "")
                return - 1; 

            // Add extension. 
            fName = bc.justFileName(fName) + ".pattern";
            // The folder is always mainForm.SavannaDirectory; fName contributes only the part
            // returned by bc.justFileName, with ".pattern" appended.
            psnPathFileName = mainForm.SavannaDirectory + "\\" + fName; 

            FS = System.IO.File.Open(psnPathFileName, FileMode.Create); 
            br1 = new BinaryWriter(FS); 

            str = "JmMAB0123827819332722212";
            outputString(str);
            str = "\u0009";
            outputString(str);
            // 314 '\0' characters at bytes 25 to 338, which openPatternFile skips by fixed
            // position.
            outputString(restOfDoc); 
            str = "\u0009";
            outputString(str);
            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].numCols.ToString();
            outputString(str);
            str = "\u0009";
            outputString(str);
            str = mainForm.theGrid[0,0,mainForm.currentPuzzleNum].numRows.ToString();
            outputString(str);
            str = "\u0009";
            outputString(str);
            // One "1" or "0" per cell in row order, each followed by a tab, matching the order of
            // openPatternFile's read loop.
            for (j=0;j< mainForm.currentNumRows;j++)
            {
                for (i = 0; i < mainForm.currentNumCols; i++) 
                {
                    if (mainForm.theGrid[i,j,mainForm.currentPuzzleNum].IsBlock) 
                    { 
                        str = "1"; 
                    }
                    else 
                    {
                        str = "0"; 
                    }
                    outputString(str);

                    str = "";
                    str = str + "\u0009";
                    outputString(str);
                }
            }

            br1.Close(); 
            return 1; 
        }
        
        /// <summary>
        /// Writes str.Length bytes of bc.putBitString(str); a null string writes nothing, and the
        /// message of the first write IOException is kept in writeError.
        /// </summary>
        void outputString(string str)
        {
            if (str == null) 
            {
                return; 
            }
            byte[] bytes = bc.putBitString(str);
            try
            {
                br1.BaseStream.Write(bytes, 0, str.Length); 
            }
            catch(System.IO.IOException e)
            {
                if (writeError == null)
                    writeError = e.Message;
            }
        }

        /// <summary>
        /// Left-pads a string with zeros to three characters: "7" becomes "007" and "42" becomes
        /// "042". Strings of three or more characters come back unchanged, and an empty string
        /// gives "00".
        /// </summary>
        String fill (string str)
        {
            string s; 
            if (str.Length < 2)
            {
                s = "00" + str;
            }
            else if (str.Length < 3)
            {
                s = "0" + str;
            }
            else 
            {
                s = str; 
            }
            return s; 
        }

        /// <summary>
        /// Reads fName again and returns true only if every header field, cell and letterCode entry
        /// equals the in-memory puzzle in slot currentPuzzleNum. Any mismatch, bad field or read
        /// error returns false, and in solveMode a file that cannot be opened counts as unchanged.
        /// XwdNotes is not compared, so a change to the notes alone still gives true.
        /// </summary>
        public bool puzzleUnchanged(int currentPuzzleNum, string fName) 
        {
            int     i; 
            int     currentCount = 0;
            int     theInt;
            int     x,y,numCols,numRows,numOfClues;
            byte    puzzleMakerVersion; 
            char    ch; 
            string  lineString = "1"; 
            string   headerString; 
            xwdPathFileName = fName;
            MsgText  msgText = new MsgText(); 
            try
            {
                FS = System.IO.File.Open(xwdPathFileName, FileMode.Open, FileAccess.Read); 
            }
            catch(System.IO.IOException e)
            {
                // In solve mode a file that cannot be opened returns true with no message;
                // otherwise the error is shown and false is returned.
                if (mainForm.solveMode)
                {
                    return true; 
                }

                System.Windows.Forms.MessageBox.Show(e.Message, 
                    msgText.msg0002, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Question, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                    System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly); 
                return false; 
            }
            fLength = FS.Length; 
            byte[] bytes = new byte[fLength + 1]; 
            br2 = new BinaryReader(FS); 
            lineString = "JmMAB0193827849332922213";
            try
            {
                br2.BaseStream.Read(bytes, 0, (int) fLength);
            }
            catch(System.IO.IOException)
            {
                FS.Close(); 
                return false;
            }
            br2.Close(); 
            // A wrong header returns false with no message, unlike openXWord.
            headerString = stripEm(bytes, 0, 24); 
            if (lineString != headerString)
            {
                return false; 
            }
            lineString = ""; 
            // Unlike openXWord, this method finds the delimiter code and the key block at fixed
            // offsets that fit a 16-character version: 27 + 16 = 43 for the code and 3171 + 16 =
            // 3187 for the key block.
            i = 43; 
            lineString = stripEm (bytes, 25, 26); 
            puzzleMakerVersion = (byte) lineString[0];
                
            currentCount = i + 3; 
            lineString = stripEm(bytes, i, currentCount); 
            // The three characters are not checked for digits first, so a non-digit makes
            // Convert.ToInt32 throw to the caller.
            theInt = System.Convert.ToInt32(lineString, 10); 
            ch = (char)theInt; 
            fieldDelimiter = ch; 

            i = 26; 
            currentCount = stripEm(bytes, i); 

                
            // Bypass forever document 
            i = 3187; 
            // Steps over the 59-byte key block; currentCount lands on the delimiter before the
            // Key, at 3246.
            currentCount = i + 59;  
            lineString = stripEm(bytes, i, currentCount); 
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount); 
                
            if (mainForm.theGrid[0,0,currentPuzzleNum].Key != lineString)
            {
                return false;
            }
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);

            // The password field is compared with the grid's Password property, while openXWord
            // stores it in tempXwdPassword.
            if (mainForm.theGrid[0,0,currentPuzzleNum].Password != lineString)
            {
                return false; 
            }        
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            if (mainForm.theGrid[0,0,currentPuzzleNum].PuzzleAuthor != lineString)
            {
                return false; 
            }

            i = currentCount + 1; 

            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            if (mainForm.theGrid[0,0,currentPuzzleNum].PuzzleDesc != lineString)
            {
                return false; 
            }

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            if (mainForm.theGrid[0,0,currentPuzzleNum].PuzzleTitle != lineString)
            {
                return false; 
            }

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // Sizes and the clue count are parsed without a try, so a non-numeric value throws.
            // The cell loop below uses the file's numCols and numRows, which have just been
            // checked equal to the grid's.
            numCols = System.Convert.ToInt16(lineString); 
            if (mainForm.theGrid[0,0,currentPuzzleNum].numCols != numCols)
            {
                return false; 
            }

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            numRows = System.Convert.ToInt16(lineString); 
            if (mainForm.theGrid[0,0,currentPuzzleNum].numRows != numRows)
            {
                return false; 
            }

            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            numOfClues = System.Convert.ToInt16(lineString); 
            if (mainForm.theGrid[0,0,currentPuzzleNum].numOfClues != numOfClues)
            {
                return false; 
            }

            /////////////////////////////////////////////////////
            i = currentCount + 1; 
            currentCount = stripEm(bytes, i); 
            lineString = stripEm(bytes, i, currentCount);
            // The mirror field follows the same "1" rule as openXWord: "1" must match true, and
            // anything else must match false.
            if (lineString == "1") 
            {
                if (!mainForm.theGrid[0,0,currentPuzzleNum].Mirror)
                {
                    return false; 
                }
            }
            else 
            {
                if (mainForm.theGrid[0,0,currentPuzzleNum].Mirror)
                {
                    return false; 
                }
            }

            /////////////////////////////////////////////////////
            for (y=0;y<numRows;y++)
            {
                for (x = 0; x < numCols; x++) 
                {
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // An empty clue field counts as "0", and more than three characters returns
                    // false, so Convert.ToInt16 below only ever sees up to three digits.
                    if (lineString.Length == 0)
                    {
                        lineString = "0";
                    }
                    //Safety check - some older Strings (from a bug) could cause crashes
                    if (lineString.Length > 0) 
                    {
                        ch = lineString[0]; 
                        if (ch < '0' || ch > '9')
                        {
                            return false;
                        }
                    }
                    if (lineString.Length > 1) 
                    {
                        ch = lineString[1]; 
                        if (ch < '0' || ch > '9')
                        {
                            return false;
                        }
                    }
                    if (lineString.Length > 2) 
                    {
                        ch = lineString[2]; 
                        if (ch < '0' || ch > '9')
                        {
                            return false;
                        }
                    }
                    if (lineString.Length > 3)
                    {
                        return false;
                    }
                    theInt = System.Convert.ToInt16(lineString); 
                    if (mainForm.theGrid[x,y,currentPuzzleNum].ClueNum != theInt)
                    {
                        return false;
                    }
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (mainForm.theGrid[x,y,currentPuzzleNum].AcrossWord != lineString)
                    {
                        return false;
                    }
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (mainForm.theGrid[x,y,currentPuzzleNum].AcrossClue != lineString)
                    {
                        return false;
                    }
                    
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (mainForm.theGrid[x,y,currentPuzzleNum].DownWord != lineString)
                    {
                        return false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (mainForm.theGrid[x,y,currentPuzzleNum].DownClue != lineString)
                    {
                        return false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // Each flag field must match its property: "1" requires true, and any other
                    // text requires false.
                    if (lineString == "1") 
                    {
                        if (!mainForm.theGrid[x,y,currentPuzzleNum].IsAcross)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (mainForm.theGrid[x,y,currentPuzzleNum].IsAcross)
                        {
                            return false;
                        }
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString == "1") 
                    {
                        if (!mainForm.theGrid[x,y,currentPuzzleNum].IsDown)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (mainForm.theGrid[x,y,currentPuzzleNum].IsDown)
                        {
                            return false;
                        }
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString == "1") 
                    {
                        if (!mainForm.theGrid[x,y,currentPuzzleNum].IsBlock)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (mainForm.theGrid[x,y,currentPuzzleNum].IsBlock)
                        {
                            return false;
                        }
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString == "1") 
                    {
                        if (!mainForm.theGrid[x,y,currentPuzzleNum].IsLetter)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (mainForm.theGrid[x,y,currentPuzzleNum].IsLetter)
                        {
                            return false;
                        }
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // Provide backwards compatibility with older files 
                    if (lineString.Length > 0)
                    { 
                        // Only the first character is compared, and an empty field skips the
                        // check.
                        if (lineString[0] != mainForm.theGrid[x,y,currentPuzzleNum].Letter)
                        {
                            return false;
                        }
                    }
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // An empty solution letter field skips the comparison.
                    if (lineString.Length > 0 && lineString[0] != mainForm.theGrid[x,y,currentPuzzleNum].solutionLetter)
                    {
                        return false;
                    }

                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // The first character of the Code field, or '\0' when the field is empty, is
                    // narrowed to a byte and compared with the first character of Code. An empty
                    // Code skips the check, and characters after the first are never compared.
                    ch = '\u0000'; 
                    if (lineString.Length > 0)
                    {
                        ch = lineString[0]; 
                    }
                    byte b = (byte) ch; 

                    if (mainForm.theGrid[x,y,currentPuzzleNum].Code != "")
                        if (b != mainForm.theGrid[x,y,currentPuzzleNum].Code[0])
                        {
                            return false;
                        }
                }
            }

            for (y=0;y < 2; y++) 
            {
                for (x=0;x < 13; x++) 
                {
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    // letterCode entries are compared as whole strings, so a stored " " has to
                    // come back as a single space.
                    if (lineString != mainForm.letterCode[x,y].Letter)
                    {
                        return false; 
                    }
                    i = currentCount + 1; 
                    currentCount = stripEm(bytes, i); 
                    lineString = stripEm(bytes, i, currentCount);
                    if (lineString != mainForm.letterCode[x,y].solutionLetter)
                    {
                        return false; 
                    }
                }
            }
            // Reached only when every field compared equal.
            return true; 
        }
    }
}
