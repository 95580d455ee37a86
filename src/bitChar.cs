/*
 * Maps characters to and from a single-byte coding and handles puzzle file names and saving.
 * get5char reverses put5char for every listed character, and any other character passes through as
 * its own code, so values such as tab survive the round trip. putBitString and getBitString apply
 * these mappings to whole strings, and Anagram decodes dictionary bytes through getBitString.
 * justFileName and pathNameNoExtension split paths. savePuzzle picks a filter and name from
 * mainForm's current mode and solve flag, asks for a file when needed and hands the write to
 * xwsFileIO or xwdFileIO, and savePattern does the same for block patterns.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Savanna {
public class bitChar{

	/// <summary>
	/// Holds the path chosen in the last confirmed savePattern dialog and stays "" until one is
	/// confirmed.
	/// </summary>
	public	string patternFile = "";

		public bitChar(){
		}
		/// <summary>
		/// Covers A-Z, a-z, 0-9 and eleven punctuation marks including space; any other character,
		/// such as '\0' or tab, is returned as its own code cut to one byte.
		/// </summary>
		public byte put5char(char Given){
			byte output;
			output = (byte)Given;
			switch( Given ){
			// a set of A-Z
			case 'A': output = 13;  break;
			case 'B': output = 19;  break;
			case 'C': output = 11;  break;
			case 'D': output = 21;  break;
			case 'E': output = 17;  break;
			case 'F': output = 32;  break;
			case 'G': output = 28;  break;
			case 'H': output = 8;   break;
			case 'I': output = 23;  break;
			case 'J': output = 26;  break;
			case 'K': output = 2;   break;
			case 'L': output = 24;  break;
			case 'M': output = 15;  break;
			case 'N': output = 30;  break;
			case 'O': output = 14;  break;
			case 'P': output = 29;  break;
			case 'Q': output = 31;  break;
			case 'R': output = 16;  break;
			case 'S': output = 27;  break;
			case 'T': output = 7;   break;
			case 'U': output = 6;   break;
			case 'V': output = 25;  break;
			case 'W': output = 20;  break;
			case 'X': output = 18;  break;
			case 'Y': output = 10;  break;
			case 'Z': output = 12;  break;

			// a set of a-z
			case 'a': output = 123;  break;
			case 'b': output = 129;  break;
			case 'c': output = 121;  break;
			case 'd': output = 131;  break;
			case 'e': output = 147;  break;
			case 'f': output = 119;  break;
			case 'g': output = 138;  break;
			case 'h': output = 118;   break;
			case 'i': output = 133;  break;
			case 'j': output = 136;  break;
			case 'k': output = 132;   break;
			case 'l': output = 134;  break;
			case 'm': output = 125;  break;
			case 'n': output = 140;  break;
			case 'o': output = 124;  break;
			case 'p': output = 139;  break;
			case 'q': output = 141;  break;
			case 'r': output = 126;  break;
			case 's': output = 137;  break;
			case 't': output = 117;   break;
			case 'u': output = 116;   break;
			case 'v': output = 135;  break;
			case 'w': output = 130;  break;
			case 'x': output = 128;   break;
			case 'y': output = 120;  break;
			case 'z': output = 122;  break;
			// a set of 0-9
			case '0': output = 160;  break;
			case '1': output = 165;  break;
			case '2': output = 164;  break;
			case '3': output = 169;  break;
			case '4': output = 161;  break;
			case '5': output = 166;  break;
			case '6': output = 162;  break;
			case '7': output = 167;  break;
			case '8': output = 168;  break;
			case '9': output = 163;  break;

			// a set of punctuation
			case '?': output = 174; break;
			case '.': output = 171;  break;
			case '!': output = 180;  break;
			case '\"':output = 178;  break;
			case '\'':output = 176;  break;
			case ',': output = 175;  break;
			case ' ': output = 170;   break;
			case '*': output = 172;   break;
			case '-': output = 177;   break;
			case '+': output = 179;   break;
			case '=': output = 173;   break;
		}
		return output;
	}
	/// <summary>
	/// Returns one byte per character plus a final byte left at 0, so "AB" gives three bytes. A
	/// null string gives a one-byte array holding put5char('\0'), which is 0.
	/// </summary>
	public byte[] putBitString(string str){
		int i;
		byte[] arrB = new byte[(str == null ? 0 : str.Length) +1];
		if (str == null){
			arrB[0] = 0;
			arrB[0] = put5char('\0');
			return arrB;
		}
		for(i=0; i<str.Length; i++){
			arrB[i] = 0;
			arrB[i] = put5char(str[i]);
		}
		return arrB;
	}

	/// <summary>
	/// Undoes put5char for every character it lists; any other byte, including the no-op values
	/// below and 9 (tab), comes back as the character with that code.
	/// </summary>
	public char get5char(byte Given){
		char output;
		output = (char)Given;
		switch( Given ){	// limited to A thru Z, a thru z, 0-9, and punctuation
			case 13: output   = 'A';	break;
			case 19: output   = 'B';	break;
			case 11: output   = 'C';	break;
			case 21: output   = 'D';	break;
			case 17: output   = 'E';	break;
			case 32: output   = 'F';	break;
			case 28: output   = 'G';	break;
			case 8: output    = 'H';	break;
			case 23: output   = 'I';	break;
			case 26: output   = 'J';	break;
			case 2: output    = 'K';	break;
			case 24: output   = 'L';	break;
			case 15: output   = 'M';	break;
			case 30: output   = 'N';	break;
			case 14: output   = 'O';	break;
			case 29: output   = 'P';	break;
			case 31: output   = 'Q';	break;
			case 16: output   = 'R';	break;
			case 27: output   = 'S';	break;
			case 7: output    = 'T';	break;
			case 6: output    = 'U';	break;
			case 25: output   = 'V';	break;
			case 20: output   = 'W';	break;
			case 18: output   = 'X';	break;
			case 10: output   = 'Y';	break;
			case 12: output   = 'Z';	break;

			case 123: output   = 'a';	break;
			case 129: output   = 'b';	break;
			case 121: output   = 'c';	break;
			case 131: output   = 'd';	break;
			case 147: output   = 'e';	break;
			case 119: output   = 'f';	break;
			case 138: output   = 'g';	break;
			case 118: output    = 'h';	break;
			case 133: output   = 'i';	break;
			case 136: output   = 'j';	break;
			case 132: output    = 'k';	break;
			case 134: output   = 'l';	break;
			case 125: output   = 'm';	break;
			case 140: output   = 'n';	break;
			case 124: output   = 'o';	break;
			case 139: output   = 'p';	break;
			case 141: output   = 'q';	break;
			case 126: output   = 'r';	break;
			case 137: output   = 's';	break;
			case 117: output    = 't';	break;
			case 116: output    = 'u';	break;
			case 135: output   = 'v';	break;
			case 130: output   = 'w';	break;
			case 128: output    = 'x';	break;
			case 120: output   = 'y';	break;
			case 122: output   = 'z';	break;

			case 160: output = '0';	break;
			case 165: output = '1';	break;
			case 164: output = '2';	break;
			case 169: output = '3';	break;
			case 161: output = '4';	break;
			case 166: output = '5';	break;
			case 162: output = '6';	break;
			case 167: output = '7';	break;
			case 168: output = '8';	break;
			case 163: output = '9';	break;

			case 174:	   output = '?';	break;
			case 171:      output = '.';	break;
			case 180:      output = '!';	break;
			case 178:      output = '\"';	break;
			case 176:      output = '\'';	break;
			case 175:      output = ',';	break;
			case 170:      output = ' ';	break;
			case 172:      output = '*';	break;
			case 177:      output = '-';	break;
			case 179:      output = '+';	break;
			case 173:      output = '=';	break;

			// These values are left as (char)Given, the same result as an unlisted byte.
			case 3:     break;
			case 4:     break;
			case 5:     break;
			case 9:     break;
			case 22:    break;
			case 127:   break;
			case 142:   break;
			case 143:   break;
			case 144:   break;
			case 145:   break;
			case 146:   break;
			case 148:   break;
			case 149:   break;
			case 150:   break;
			case 151:   break;
			case 152:   break;
			case 153:   break;
			case 154:   break;
			case 155:   break;
			case 156:   break;
			case 157:   break;
			case 158:   break;
			case 159:   break;
		}
		return output;
	}
	/// <summary>
	/// Decodes str[fromCount..toCount) with get5char, and a toCount past the array's end gives ""
	/// rather than a partial string. Anagram passes the count of copied bytes, so the zero byte it
	/// appends is never decoded.
	/// </summary>
	public string getBitString(byte[] str, int fromCount, int toCount){
		int i;
		char output;
		string tempString = "";
		if (toCount > str.Length)
			return "";
		for(i=fromCount; i<toCount; i++){
			if (i == toCount)
				break;
			output = get5char(str[i]);
			if (i == toCount)
				break;
			tempString = tempString + output;
		}
		return tempString;
	}
	/// <summary>
	/// Returns pth unchanged when it is empty or when all five suffix checks below count a
	/// mismatch. Otherwise it strips the directory, split at the last backslash or slash, and the
	/// text from the last dot onward.
	/// </summary>
	public string justFileName(string pth){	// removes path and extension
		int i = 0;
		string jW;
		int j, k;
		string tempString;

		jW = pth.ToUpper();
		if (jW == "")
			return pth;
		// The checks compare the upper-cased path, and each one counts only when the path is
		// longer than its suffix. Example: C:\puz\grid.lex has 15 characters, so it counts
		// mismatches for XWORD, XWCODE and PATTERN, skips the 16-character check and matches .LEX,
		// giving i = 3 and the result grid. A short name such as a.txt meets only the .LEX check,
		// gives i = 1 and is reduced to a.
		if(jW.Length > 13 && jW.Substring(pth.Length - 13) != ".SAVANNAXWORD") i++;
		if(jW.Length > 16 && jW.Substring(pth.Length - 16) != ".SAVANNAXWSEARCH") i++;
		if(jW.Length > 14 && jW.Substring(pth.Length - 14) != ".SAVANNAXWCODE") i++;
		if(jW.Length > 4 && jW.Substring(pth.Length - 4) != ".LEX") i++;
		if(jW.Length > 8 && jW.Substring(pth.Length - 8) != ".PATTERN") i++;
		if(i == 5)
			return pth;
		// k > j makes sure the dot lies in the file name and not in a directory; without such a
		// dot the whole last segment is returned.
		j = pth.LastIndexOf("\\");
		k = pth.LastIndexOf("/");
		j = Math.Max(j, k);
		k = pth.LastIndexOf(".");
		if(k > j)
			tempString = pth.Substring(j+1, k-j-1);
		else
			tempString = pth.Substring(j+1);
		return tempString;
	}
	/// <summary>
	/// Cuts at the last dot anywhere in the path; no dot, or a dot only at index 0, gives "".
	/// Example: C:\puz\grid.SavannaXWord gives C:\puz\grid.
	/// </summary>
	public string pathNameNoExtension(string pth){
		string tempString = "";
		int j;
		if(pth == "")
			return "";
		j = pth.LastIndexOf(".");
		if (j > 0 && j < pth.Length) {
			tempString = pth.Substring(0, j);
		}
		return tempString;
	}
/// <summary>
/// Saves the current puzzle in the format of mainForm.currentMode: crosswords and code puzzles
/// through xwdFileIO.writeXWord, word searches through xwsFileIO.writeXwSearch. In any other mode
/// nothing is written.
/// </summary>
public void savePuzzle(){

	Cursor.Current = Cursors.WaitCursor;
	string altName = "";
	string saveType = "";
	// In solve mode altName is the puzzle path with its extension swapped for a solve extension,
	// so C:\puz\grid.SavannaXWord becomes C:\puz\grid.SavannaXWDsolve. Otherwise altName is the
	// wildcard the filter shows, and a currentPuzzleName equal to it is treated below as not yet
	// named.
	if(mainForm.currentMode == mainForm.ModeXWord){	// in xword (crossword) mode
		saveType = "Savanna XWord files (*.SavannaXWord)|*.SavannaXWord";
		if(mainForm.solveMode){		// when solving a puzzle, add extension
			altName = pathNameNoExtension(mainForm.currentPuzzleName);
			altName += ".SavannaXWDsolve";		// Savanna Xword DSolve
		}
		else{
			altName = "*.SavannaXWord";
		}
	}
	if(mainForm.currentMode == mainForm.ModeXwSearch){ // in search mode
		saveType = "Savanna Word Search files (*.SavannaXwSearch)|*.SavannaXwSearch";
		if(mainForm.solveMode){		// when solving a puzzle, add extension
			altName = pathNameNoExtension(mainForm.currentPuzzleName);
			altName += ".SavannaXWSsolve";
		}
		else{
			altName = "*.SavannaXwSearch";
		}
	}
	if(mainForm.currentMode == mainForm.ModeXwCode){ // in code mode
		saveType = "Savanna Word Code files (*.SavannaXwCode)|*.SavannaXwCode";
		if(mainForm.solveMode){		// when solving a puzzle, add extension
			altName = pathNameNoExtension(mainForm.currentPuzzleName);
			altName += ".SavannaXWCsolve";
		}
		else{
			altName = "*.SavannaXwCode";
		}
	}


	if(mainForm.currentMode == mainForm.ModeXwSearch){ // search mode
		xwsFileIO writer = new xwsFileIO();
		if(!mainForm.solveMode){
			// A dialog appears when the puzzle has no real name (empty or the wildcard) or Save As
			// was requested. saveAs is cleared before the dialog, so cancelling also drops the
			// request; in every other case the existing name is reused.
			if(mainForm.currentPuzzleName == altName || mainForm.currentPuzzleName == ""
			|| mainForm.saveAs){
				mainForm.saveAs = false;
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Title = "Save Word Search";
				saveFileDialog1.Filter = saveType;
				saveFileDialog1.FilterIndex = 1 ;
				saveFileDialog1.RestoreDirectory = true ;
				if(saveFileDialog1.ShowDialog() == DialogResult.OK){
					// Adds the extension unless the chosen name ends with it exactly, a
					// case-sensitive test. The length guard keeps Substring within short names,
					// and a name ending in '.' gets the extension without a second dot, so grid.
					// becomes grid.SavannaXwSearch.
					if (saveFileDialog1.FileName.Length > 16) {
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 16) != ".SavannaXwSearch"){
							if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
								mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXwSearch";
							}
							else{
								mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXwSearch";
							}
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName;
						}
					}
					else{
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
							mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXwSearch";
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXwSearch";
						}
					}
					// Written only after OK; cancelling leaves the puzzle unsaved and
					// currentPuzzleName unchanged.
					writer.writeXwSearch(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
				}
			}
			else{ // save without asking file name
				writer.writeXwSearch(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
			}
		} else if(mainForm.solveMode){		// when solving a puzzle, add extension
			writer.writeXwSearch(mainForm.currentPuzzleNum, altName);
		}
		else{
			writer.writeXwSearch(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
		}
	}
	else if(mainForm.currentMode == mainForm.ModeXwCode){ // code mode
		// Code puzzles use the crossword writer and its writeXWord, and only the filter and
		// extension differ; this dialog sets no title.
		xwdFileIO writer = new xwdFileIO();
		if(!mainForm.solveMode){
			if(mainForm.currentPuzzleName == altName || mainForm.currentPuzzleName == ""
			|| mainForm.saveAs){
				mainForm.saveAs = false;
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = saveType;
				saveFileDialog1.FilterIndex = 1 ;
				saveFileDialog1.RestoreDirectory = true ;
				if(saveFileDialog1.ShowDialog() == DialogResult.OK){
					if (saveFileDialog1.FileName.Length > 14) {
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 14) != ".SavannaXwCode"){
							if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
								mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXwCode";
							}
							else{
								mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXwCode";
							}
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName;
						}
					}
					else{
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
							mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXwCode";
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXwCode";
						}
					}
					writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
				}
			}
			else{ // save without asking file name
				writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
			}
		} else if(mainForm.solveMode){		// when solving a puzzle, use derived name
			writer.writeXWord(mainForm.currentPuzzleNum, altName);
		}
		else{		// save when playing (not editing) a puzzle
			writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
		}
	}
	else if(mainForm.currentMode == mainForm.ModeXWord){ // crossword mode
		xwdFileIO writer = new xwdFileIO();
		if(!mainForm.solveMode){
			if(mainForm.currentPuzzleName == altName || mainForm.currentPuzzleName == ""
			|| mainForm.saveAs){
				mainForm.saveAs = false;
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = saveType;
				saveFileDialog1.FilterIndex = 1 ;
				saveFileDialog1.RestoreDirectory = true ;
				if(saveFileDialog1.ShowDialog() == DialogResult.OK){
					if (saveFileDialog1.FileName.Length > 13) {
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 13) != ".SavannaXWord"){
							if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
								mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXWord";
							}
							else{
								mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXWord";
							}
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName;
						}
					}
					else{
						if(saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.Length - 1, 1) == "."){
							mainForm.currentPuzzleName = saveFileDialog1.FileName + "SavannaXWord";
						}
						else{
							mainForm.currentPuzzleName = saveFileDialog1.FileName + ".SavannaXWord";
						}
					}

					writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
				}
			}
			else{ // save without asking file name
				writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
			}
		} else if(mainForm.solveMode){		// when solving a puzzle, use derived name
			writer.writeXWord(mainForm.currentPuzzleNum, altName);
		}
		else{		// save when playing (not editing) a puzzle
			writer.writeXWord(mainForm.currentPuzzleNum, mainForm.currentPuzzleName);
		}
	}
	// Reached after every branch, including a cancelled dialog.
	Cursor.Current = Cursors.Default;
}

	/// <summary>
	/// Asks for a .pattern file, starting in mainForm.SavannaDirectory. On OK it records the path
	/// in patternFile and passes it to xwdFileIO.writePatternFile; cancelling writes nothing.
	/// </summary>
	public	void savePattern(){
		Cursor.Current = Cursors.WaitCursor;
		xwdFileIO writer = new xwdFileIO();
		ProcessStartInfo startPat = new ProcessStartInfo();
		SaveFileDialog saveFileDialog1 = new SaveFileDialog();
		saveFileDialog1.Filter = "Block Pattern files (*.pattern)|*.pattern";
		saveFileDialog1.FilterIndex = 1 ;
		saveFileDialog1.InitialDirectory = mainForm.SavannaDirectory;
		saveFileDialog1.RestoreDirectory = true ;
		if(saveFileDialog1.ShowDialog() == DialogResult.OK){
			patternFile = saveFileDialog1.FileName;
			writer.writePatternFile(patternFile);
		}
		Cursor.Current = Cursors.Default;
	}
}
}
