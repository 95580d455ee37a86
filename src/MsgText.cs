using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using Microsoft.Win32;

namespace Savanna {
	/// <summary>
	/// This class simply acts as a repository for messages and help text displayed to the user.
	/// </summary>
	public class MsgText {
		///<summary>Message 0001: Overwrite warning</summary>
		public string msg0001;
		///<summary>Message 0002: Dialog caption - Savanna</summary>
		public string msg0002;
		///<summary>Message 0003: Delete Letters/Words</summary>
		public string msg0003;
		///<summary>Message 0004: Max 9 puzzles</summary>
		public string msg0004;
		///<summary>Message 0005: Complete help file</summary>
		public string msg0005;
		///<summary>Message 0006: Delete all blocks warning</summary>
		public string msg0006;
		///<summary>Message 0007: Corrupted file</summary>
		public string msg0007;
		///<summary>Message 0008: File has changed, save?</summary>
		public string msg0008;
		///<summary>Message 0009: Enter a password</summary>
		public string msg0009;
		///<summary>Message 0010: Enter a Key</summary>
		public string msg0010;
		///<summary>Message 0011: Why are certain words sorted to the top of a list?</summary>
		public string msg0011;
		///<summary>Message 0012: Please confirm an operation</summary>
		public string msg0012;
		///<summary>Messge 0013: Sample Tooltip: Click here for next clue</summary>
		public string msg0013;
		///<summary>Message 0014: Confirm duplicate word added to dictionary</summary>
		public string msg0014;
		///<summary>Message 0015: Confirm begin a sort</summary>
		public string msg0015;
		///<summary>Message 0016: File to import is not a dictionary file</summary>
		public string msg0016;
		///<summary>Message 0017: No dictionary import file name entered</summary>
		public string msg0017;
		///<summary>Message 0018: Word to update not selected from word list</summary>
		public string msg0018;
		///<summary>Message 0019: Error selecting new font size</summary>
		public string msg0019;
		///<summary>Message 0020: Confirm deletion of words</summary>
		public string msg0020;
		///<summary>Message 0021: Duplicate Words not found during a scan</summary>
		public string msg0021;
		///<summary>Message 0022: Open a new blank puzzle?</summary>
		public string msg0022;
		///<summary>Message 0023: Save dictionary?</summary>
		public string msg0023;
		///<summary>Message 0024: No blocks selected message</summary>
		public string msg0024;
		///<summary>Message 0025: Dictionary selection explanation</summary>
		public string msg0025;
		///<summary>Message 0026: Add non-dictionary file</summary>
		public string msg0026;
		///<summary>Message 0027: Cannot remove Default Dictionary</summary>
		public string msg0027;
		///<summary>Message 0028: Enter a description for This Dictionary</summary>
		public string msg0028;
		///<summary>Message 0029: There is no Dictionary INI file</summary>
		public string msg0029;
		///<summary>Message 0030: Single word warning</summary>
		public string msg0030;
		///<summary>Message 0031: Click Dictionary Tab</summary>
		public string msg0031;
		///<summary>Message 0032: Not a text file message</summary>
		public string msg0032;
		///<summary>Message 0033: Large file message</summary>
		public string msg0033;
		///<summary>Message 0034: Preferences run next Crossword</summary>
		public string msg0034;
		///<summary>Message 0035: A Password must be entered</summary>
		public string msg0035;
		///<summary>Message 0036: Password does not match</summary>
		public string msg0036;
		///<summary>Message 0037: No dictionaries to load</summary>
		public string msg0037;
		///<summary>Message 0038: WARNING: This will Remove All Letters from the grid</summary>
		public string msg0038;
		///<summary>Message 0039: Search is not case-sensitive</summary>
		public string msg0039;
		///<summary>Message 0040: Search expression not found</summary>
		public string msg0040;
		///<summary>Message 0041: Congrats! Puzzle completed</summary>
		public string msg0041;
		///<summary>Message 0042: Produced by</summary>
		public string msg0042;
		///<summary>Message 0043: My Stuff</summary>
		public string msg0043;
		///<summary>Message 0044: License Info</summary>
		public string msg0044;
		///<summary>Message 0045: Error entering licensing</summary>
		public string msg0045;
		///<summary>Message 0046: Error entering licensing</summary>
		public string msg0046;
		///<summary>Message 0047: Error entering licensing</summary>
		public string msg0047;
		///<summary>Message 0048: Error entering licensing</summary>
		public string msg0048;
		///<summary>Message 0049: Hot Word</summary>
		public string msg0049;
		///<summary>Message 0050: Not a valid license file</summary>
		public string msg0050;
		///<summary>Message 0051: Overwrite an existing letter</summary>
		public string msg0051;
		///<summary>Message 0052: A name is required to save</summary>
		public string msg0052;
		///<summary>Message 0053: Keys to cycle through clues</summary>
		public string msg0053;
		///<summary>Message 0054: Word is not the correct length</summary>
		public string msg0054;
		///<summary>Message 0055: Word does not match the letters in the grid</summary>
		public string msg0055;
		///<summary>Message 0056: Preferences while solving a Crossword</summary>
		public string msg0056;
		///<summary>Message 0057: How to create a letter-code</summary>
		public string msg0057;
		///<summary>Message 0058: Save solution for later?</summary>
		public string msg0058;
		///<summary>Message 0059: Load a partial solution?</summary>
		public string msg0059;
		///<summary>Message 0060: Clear all code values</summary>
		public string msg0060;
		///<summary>Message 0061: Remove all random letters</summary>
		public string msg0061;
		///<summary>Message 0062: Delete word in Word Code Solve Mode</summary>
		public string msg0062;
		///<summary>Message 0063: Word mismatch in Word Code Solve Mode</summary>
		public string msg0063;
		///<summary>Message 0064: Overwrite letter in Word Code Solve Mode</summary>
		public string msg0064;
		///<summary>Message 0065: How letter-codes work in Solve Mode</summary>
		public string msg0065;
		///<summary>Message 0066: Cannot print in Solve Mode</summary>
		public string msg0066;
		///<summary>Message 0067: Confirm closing the program</summary>
		public string msg0067;
		///<summary>Message 0068: Word too short</summary>
		public string msg0068;
		///<summary>Message 0069: No blocks to erase</summary>
		public string msg0069;
		///<summary>Message 0070: Small box size warning</summary>
		public string msg0070;
		///<summary>Message 0071: Dictionaries could not be loaded</summary>
		public string msg0071;
		///<summary>Message 0072: Delete codes as well as letters?</summary>
		public string msg0072;
		///<summary>Message 0073: No puzzle open</summary>
		public string msg0073;
		///<summary>Message 0074: Re-enter password</summary>
		public string msg0074;
		///<summary>Message 0075: Passwords do not match</summary>
		public string msg0075;
		///<summary>Message 0076: License accepted</summary>
		public string msg0076;
		///<summary>Message 0077: Unable to run Microsoft Word</summary>
		public string msg0077;
		///<summary>Message 0078: Dictionary changes cannot be saved in Trial</summary>
		public string msg0078;
		///<summary>Message 0079: Welcome to the Affiliate Team</summary>
		public string msg0079;
		///<summary>Message 0080: Dictionary list limits</summary>
		public string msg0080;
		///<summary>Message 0081: Erase all words and clues</summary>
		public string msg0081;
		/// <summary>
		/// Fields 0082 to 0090 are not assigned by the constructor, so they stay null.
		/// </summary>
		public string msg0082;
		public string msg0083;
		public string msg0084;
		public string msg0085;
		public string msg0086;
		public string msg0087;
		public string msg0088;
		public string msg0089;
		public string msg0090;
		///<summary>Message 9999: Not enabled in Trial</summary>
		public string msg9999;

		///<summary>Help 0001: Block style Mirror: hints on how to use it</summary>
		public string help0001;
		///<summary>Help 0002: Block style Free: hints on how to use it</summary>
		public string help0002;
		///<summary>Help 0003: Dictionary preferences: hints on how to use it</summary>
		public string help0003;
		///<summary>Help 0004: Crossword preferences: hints on how to use it</summary>
		public string help0004;
		///<summary>Help 0005: Crossword preferences: hints on how to use it</summary>
		public string help0005;
		///<summary>Help 0006: Crossword preferences: hints on how to use it</summary>
		public string help0006;
		///<summary>Help 0007: Crossword preferences: hints on how to use it</summary>
		public string help0007;
		///<summary>Help 0008: Crossword preferences: hints on how to use it</summary>
		public string help0008;
		///<summary>Help 0009: Crossword preferences: hints on how to use it</summary>
		public string help0009;
		///<summary>Help 0010: Crossword/Dictionary preferences: hints on how to use it</summary>
		public string help0010;
		///<summary>Help 0011: Crossword preferences: hints on how to use it</summary>
		public string help0011;
		///<summary>Help 0012: Dictionary word-list: hints on how to use it</summary>
		public string help0012;
		///<summary>Help 0013: Dictionary new-word entry: hints on how to use it</summary>
		public string help0013;
		///<summary>Help 0014: Dictionary new-word entry: hints on how to use it</summary>
		public string help0014;
		///<summary>Help 0015: Word Search solve mode word list: hints on how to use it</summary>
		public string help0015;
		///<summary>Help 0016: Word Search solve mode word list: hints on how to use it</summary>
		public string help0016;
		///<summary>Help 0017: Dictionary preferences: hints on how to use it</summary>
		public string help0017;
		///<summary>Help 0018: About Savanna: hints on how to use it</summary>
		public string help0018;
		///<summary>Help 0019: About Word Searches: hints on how to use it</summary>
		public string help0019;
		///<summary>Help 0020: About Word Codes: hints on how to use it</summary>
		public string help0020;
		///<summary>Help 0021: Crossword preferences: hints on how to use it</summary>
		public string help0021;
		/// <summary>
		/// Help fields 0022 to 0025 are not assigned by the constructor, so they stay null.
		/// </summary>
		public string help0022;
		public string help0023;
		public string help0024;
		public string help0025;

		// Default to English (only language installed initially)
		public MsgText() {
			#region Messages
			// Message 0013 is not set below and stays null; every other msg field up to 0081 and
			// msg9999 gets English text.
			msg0001 = "Are you sure you wish to overwrite this letter with a block?";
			msg0002 = "Savanna";
			msg0003 = "Delete word or letter?  Are you sure?";
			// The limit of 9 is only wording here; changing it does not change any behaviour.
			msg0004 = "Unable to work on more than 9 puzzles at one time.";
			// Uses \r\n pairs for blank lines and indentation so the text wraps the same in
			// Windows Forms message boxes and text boxes.
			msg0005 = "Welcome to Savanna, the professional tool for anyone interested in words, puzzles and/or making money.\r\n\r\nSavanna enables crossword developers, crossword solvers, puzzle addicts, and word enthusiasts to develop and solve three types of popular word puzzles:\r\n\r\n     Conventional Crosswords\r\n     Word Searches, and\r\n     Word Codes\r\n\r\nSimple steps to Crossword creation: \r\n\r\nStep 1: Choose a pattern layout for your blocks. Click the down-arrow above the Crossword grid where it says: 'Select Block Pattern'. Choose any pattern from this list by clicking on it with the left mouse key.\r\nStep 2: Click with the mouse on the first square of the first word.\r\nStep 3: Start typing your word using the keyboard.\r\nStep 4: Click on the 'Clues' tab in the 'Crossword Details' window and enter your clues for each word.\r\nStep 5: Save and print your work.\r\n\r\nDone!\r\n\r\nFor Crosswords and Word Codes, you can use the right mouse key to specify BLOCKS. Then use the left mouse key to enter letters.\r\n\r\nPress the left mouse key once for an Across word and again for a Down word.\r\n\r\nOnce the blocks are highlighted, simply start typing your word. Alternatively you can highlight your blocks and press the Dictionary icon to display a list of words that fit.\r\n\r\nWhy not obtain a license for Savanna and enjoy the full benefits of this powerful program? The licensed version boast multiple dictionaries, including 'Monster.Lex' with over 460,000 words! There are many other dictionaries to choose from, plus you will unlock all the program's secrets and enable its full power to work for you.\r\n\r\n";
			msg0006 = "Are you sure you wish to delete ALL blocks from the puzzle? (Note that letters you have entered will remain intact.)";
			msg0007 = "This is not a valid Savanna Crossword file; it may have been corrupted.";
			msg0008 = "This Crossword Puzzle has changed. Do you wish to save it?";
			// Uses a bare \n rather than \r\n; the 20-character limit is only stated in the text.
			msg0009 = "Enter a password to secure your crossword puzzle. Max size = 20 characters. Remember: ***DO NOT LOSE*** this password, otherwise your crossword will be unusable!\n\nThis password will be used to gain authority to update your crossword. This means you can freely distribute it without anyone being able to modify its contents.";
			msg0010 = "Enter a key which uniquely identifies your crossword. Maximum 20 characters. This can be any word, number, or character combination. This will be displayed to the user of your crossword as soon as they successfully solve the puzzle.";
			msg0011 = "Words are sorted according to length. (Non-alpha characters -- including spaces -- are not allowed in crosswords but are shown here for legibility only.)";
			msg0012 = "Abort operation? Are you sure?";
			msg0014 = "Word already exists in Dictionary. Insert anyway?";
			msg0015 = "Sorting this many words may take quite some time. Continue anyway?";
			msg0016 = "Unable to read from this file. It does not appear to be a Savanna .LEX file.";
			msg0017 = "You must enter a file to import.";
			msg0018 = "You must first select the word you wish to update";
			// The range 5 to 18 is only quoted in the text and does not check anything.
			msg0019 = "Font size must be between (and including) 5 and 18 (point size).";
			msg0020 = "Are you sure you wish to delete the selected word(s)?";
			msg0021 = "No duplicate words found.";
			msg0022 = "Start afresh? Are you sure?";
			msg0023 = "This Dictionary has changed. Do you wish to save it?";
			msg0024 = "You must first highlight some blocks by selecting with the left mouse button, before you can perform a word search.";
			// The figures 50 and nine also appear in msg0080; edit both together to keep them
			// consistent.
			msg0025 = "Dictionary List: Select the dictionaries you wish to include in word searches. You may have a list of up to 50 dictionaries available to Savanna. Dictionaries not checked will not be automatically loaded. Savanna can use up to nine dictionaries at one time.";
			msg0026 = "You can only add Dictionaries (*.LEX) to this list.";
			msg0027 = "Dictionary MAIN.LEX cannot be removed.";
			msg0028 = "Enter a description of this dictionary:";
			msg0029 = "Unable to read from Initialization file Savanna.ini.";
			msg0030 = "Single-character words are not valid for crosswords.";
			msg0031 = "(Click on this panel to close window)";
			msg0032 = "This file does not appear to be a text file. Do you wish to continue anyway?";
			msg0033 = "This file is extremely large. The system will be slow to respond, and may not succeed in importing all of the text. Are you sure you wish to continue?";
			msg0034 = "(Note: Some values only take effect the next time a Crossword is opened; you may be prompted to save your Crossword.)";
			msg0035 = "A password must be entered to edit this Crossword.";
			msg0036 = "Password does not match!";
			msg0037 = "There are no dictionaries available for word search operations. Open Dictionary Options in the Dictionary menu and load in at least one dictionary.";
			msg0038 = "This may DESTROY any letters you have entered into the grid! Are you sure you wish to do this?";
			msg0039 = "Search is not case-sensitive.";
			msg0040 = "Search expression not found.";
			msg0041 = "Congratulations! Puzzle solved.";
			msg0042 = "Designed and produced by Jordan P. Ellsworth";
			msg0043 = "Zentatro";
			msg0044 = "When you have received your license key file from your supplier, select the 'Read License' button and double-click on the license file ... However, you must first enter your name and email *exactly* as you gave it to your supplier (although it is not case sensitive). Alternatively, if you are accurate, you can type in your license key manually. You only need to press 'Save Key' if you type in the license key manually.";
			msg0045 = "You must select a valid (*.License) License File. You must also ensure that your name and e-mail address are reproduced here *exactly* as you communicated them to your supplier.";
			msg0046 = "You must enter (1) your name, (2) your email, and, if you do not have a license file, (3) the supplied license key, exactly.";
			msg0047 = "The license key entered is not valid. Make sure you have keyed your name and email in exactly the same way as those given to your supplier (upper or lower case does not matter, .but exact spelling, including hyphens and other punctuation, does).";
			msg0048 = "The name and/or email given do not match the information in the license file.";
			msg0049 = "This word has already been used in this puzzle. Enter anyway?";
			msg0050 = "This is not a valid Savanna License file.";
			msg0051 = "This will overwrite a letter already existing in the grid, are you sure?";
			msg0052 = "A name must be provided in order to save a Savanna file.";
			msg0053 = "Use 'Ctrl+Page Up' and 'Ctrl+Page Down' keys to cycle through clues.";
			msg0054 = "The word you are trying to insert is not the correct length. Add anyway?";
			msg0055 = "The word you are trying to insert does not match the letters in the grid. Add anyway?";
			msg0056 = "Note: You are currently running a Crossword solve; if you make changes in the Preferences panel either to the font or to the box size, Savanna will close the Crossword and you will lose your work. Are you sure you wish to load the Preferences panel?";
			msg0057 = "You can create a letter-code by matching a Code to a Letter with the mouse. Or you can type letters in the Code Grid. Or you can let Savanna randomize a selection for you. To remove a selection, click on the box twice with the Right Mouse Key.";
			msg0058 = "Do you wish to save this solution for later?";
			msg0059 = "A partial solution for this Crossword exists, do you wish to load that? (If you select 'No', the puzzle will be opened afresh.)";
			msg0060 = "Clear all the code values from the puzzle? Are you sure?";
			msg0061 = "This will remove all the random letters from the grid. Are you sure?";
			msg0062 = "Delete word? Note that in Word Code Solve Mode, the letters in the puzzle are controlled by the codes you have chosen in the Code Grid. Deleting a word from the grid may have no effect. Do you wish to continue?";
			msg0063 = "The word you are trying to insert does not match the letters in the grid. Note that in Word Code Solve Mode, if you alter a letter in the puzzle grid, its Code will be changed in the Code Grid and all affected letters will be updated. Are you sure you wish to continue?";
			msg0064 = "This will overwrite a letter already existing in the grid. Note that in Word Code Solve Mode, if you alter a letter in the puzzle grid, its Code will be changed in the Code Grid and all affected letters will be updated. Are you sure you wish to continue?";
			msg0065 = "You can create a letter-code by matching a Code to a Letter with the mouse. Or you can type letters in the Code Grid. To remove a selection, click on the box twice with the Right Mouse Key. Note that the codes displayed in the main puzzle are never changed. If you change any letters in the main puzzle grid, these changes are reflected in the Code Grid. The Code Grid in turn controls the letters which are displayed in the main puzzle grid.";
			msg0066 = "You cannot print a Crossword / Word Search / Word Code whilst in Solve Mode. Open the same puzzle in Edit Mode to print it.";
			msg0067 = "Close down Savanna? Are you sure?";
			msg0068 = "Word must be at least two-characters in length.";
			msg0069 = "There are no blocks in this grid to erase.";
			msg0070 = "Note: A box size below 21 may prevent some types of puzzles from displaying their code and clue numbers properly. The usability of the display depends on the many parameters of the system on which you are running Savanna; e.g. fonts, monitor, display adapter, screen resolution, etc.";
			msg0071 = "One or more of the selected dictionaries could not be loaded.";
			msg0072 = "Do you wish to delete the CODE from these squares as well as the LETTER? If you select 'Yes', both the codes and the letters will be deleted. If you select 'No', the letters will be deleted but the codes will remain. Select 'Cancel' to abort the delete altogether.";
			msg0073 = "There is no puzzle currently open.";
			msg0074 = "Please RE-ENTER your password, to confirm you entered it correctly.";
			msg0075 = "The passwords do not match. You must enter the password correctly. Ensure that you have used upper and lower case letters in *exactly* the same way. Try again.";
			msg0076 = "Congratulations! Your Savanna License has been accepted! ";
			// Text ends with a space because a file path is meant to follow it.
			msg0077 = "Savanna is unable to run Microsoft Word. If you do not have Word installed on your system, you will need a program that can edit HTML files; use it to edit the following file: ";
			msg0078 = "Please note that in Savanna Trial you may import text and make other alterations to dictionaries for evaluation purposes, but you may not save any changes. Why not purchase a license key and enjoy the full benefits of this powerful, profit-making program? Simply select the 'Help' menu and the 'About' option and contact your distributor to obtain a license.";
			msg0079 = "Welcome to the Savanna Affiliate Team. Ensure your details occur at the bottom of the SAVANNA.INI file, send out the *free* version of Savanna, and enjoy the program!";
			// States the same limits of 50 and nine as msg0025.
			msg0080 = "You can maintain a list of up to 50 dictionaries. Only nine may be loaded at any one time. The first nine dictionaries which are checked with a check-mark are loaded.";
			msg0081 = "This will erase ALL WORDS AND CLUES from your puzzle. Are you sure you want to do this?";
			msg9999 = "Sorry, but this functionality is not enabled in the free version of Savanna. Why not purchase a license key and enjoy the full benefits of this powerful, profit-making program? You can enjoy: large dictionaries (Savanna comes with multiple dictionaries, one contains about 400,000 words), full editing functionality, and much more. Simply select the 'Help' menu and the 'About' option and contact your distributor to obtain a license.";
			#endregion

			#region Help Text
			// Help texts are plain strings with no markup; long ones use \r\n for paragraphs.
			help0001 = "Select 'Mirror' to automatically place diagonal blocks that mirror the block you are placing.";
			help0002 = "Select 'Free' to place blocks anywhere in the grid.";
			help0003 = "If checked, duplicate words will not be added during a word import in the Dictionary Management window. When checked, import is slowed down, but the Dictionary does not contain any duplicate words. If unchecked, you will need to select the 'Remove Duplicates' button in the Dictionary Management window to manually remove any duplicate words, which can take quite a long time. Checking this box is the preferred option; unchecking may be used when you are of the opinion that the number of duplicate words in the text file you are importing is small or zero. When unchecked, text file import is very fast.";
			help0004 = "This will become the default number of columns when creating new Crosswords.";
			help0005 = "This will become the default number of rows when creating new Crosswords.";
			help0006 = "This is the font used for the Crossword grid and when printing to either the Web Browser or Microsoft Word.";
			help0007 = "This specifies the style of font to use: Regular, Bold, Italic, etc.";
			help0008 = "This is the size (in points) of the font to use.";
			help0009 = "Specify here the size of the individual boxes (that comprise the Crossword grid) that you want to use.";
			help0010 = "When viewing the dictionary, you may wish to control whether words are UPPER case, lower case, or whether the case of the imported word is not changed at all. This value does not affect words in the Crossword grid, as these are always upper case.";
			help0011 = "You may choose to force Savanna to prompt you each time you attempt to enter a letter into the Crossword grid that would overwrite an existing (different) letter. This option may prove to be a nuisance at times, and you may choose to turn it off by unchecking this box.";
			help0012 = "This window displays the words in the current Dictionary, grouped according to the number of letters. Each tab is numbered according to the number of letters in each word. You can select a word by clicking on it with the mouse key, and you can hold down the Shift of Ctrl keys to select multiple words. You can then delete all the selected words from the Dictionary.";
			help0013 = "This is the 'word' field. You can enter a word here and press the 'Add' button (or simply press the Enter key) to add a word to the Dictionary. When you select a word from the list above, the word is displayed here, and can be changed by clicking the Update button.";
			help0014 = "This is the 'clue' field. Ensure that a word is displayed in the field to the left, and you can enter or update the clue in this field. To make changes to the existing clue (word definition), click on the Update button.";
			help0015 = "Select the word you are searching for in the Unsolved box by clicking on it with the left mouse key, then highlight that word in the Word Search puzzle (or vice versa). You need to click the mouse on the Word Search puzzle square (to select across, diagonal, down, etc., words) until the word is displayed. Then press Enter. (Hold the shift key down and click with the mouse to select backwards words.)";
			help0016 = "You can either enter a list of words in the right-hand box and set Savanna scanning for those words in the puzzle (to do this, enter a word in the small text box above and press Enter). Or you can leave the box blank and let Savanna scan using the currently selected dictionaries. Words in the left-hand box can be inserted into your word list by selecting each one with the left mouse and then clicking the right mouse key.";
			help0017 = "Check this option to instruct the program to load the first dictionary in the Dictionary Options list each time it starts. Thus, Savanna will display the dictionary ready for use in the main Dictionary screen. If you wish to speed up the time it takes Savanna to startup, uncheck this box; when you open up the Dictionary Management window, you will then need to load in a dictionary before working on it.";
			help0018 = "Savanna enables you to make money in four ways: \r\n\r\n     1. Use the program to create puzzles which popular magazines and puzzle publishers require by the thousands.\r\n     2. Use the program to crack competitions created by puzzle publishers who offer substantial amounts of money for anyone smart enough to solve the puzzles appearing in their magazines. Savanna can crack these in minutes!\r\n     3. Set up your own Distribution Centre and watch your team of Savanna Affiliates sell the program to end users and provide you with an ongoing income.\r\n     4. Sell the program yourself directly to end-users.\r\n\r\nMany people love to crack word puzzles, and certainly everyone likes to make money. Savanna provides a fun way to combine both pursuits by being self-generating and self-replicating, finding its way into the homes of puzzle / word / and competition enthusiasts the world over. Even if you are not a puzzle enthusiast, you are certainly aware that many people are: you only have to examine the shelves of magazine shops and supermarkets. All you have to do is give away a *free* copy of Savanna and watch the results!\r\n\r\nIn every town and city in the world there are potentially many thousands of people who have (a) an interest in computers and (b) an interest in puzzles and/or competitions. Of these 'thousands' who would express an interest in Savanna and download the Trial (free) version, there must be many hundreds who would actually buy the product. This represents a potential market of many millions of people. \r\n\r\nEach end-user requiring a copy of Savanna will pay for a license key. This key is available for a nominal fee. The remainder is 100% profit for you. When you sell a copy of Savanna, it contains *your* name and *your* web site address for potential customers to contact, providing you with complete control over the distribution process. \r\n\r\nWhy not request an Affiliate Pack today from your Distributor and start generating an income with Savanna?\r\n\r\n";
			// Describes the click cycles: plain clicks go E, SE, S, SW; Shift-clicks go W, NW, N,
			// NE.
			help0019 = "A Word Search puzzle consists of a grid of letters containing hidden words. The words are read horizontally, vertically, or diagonally, and forwards or backwards, but always in a straight line. Thus, there are eight compass directions in which words are entered: East, South East, South, South West, West, North West, North, and North East. To create a Word Search puzzle, you enter your desired words into their respective positions in the grid, then you fill out the remainder of the grid with random letters (just press the 'Fill' button). To solve the puzzle, the location of all the words you entered must be ascertained.\r\n\r\nTo create Word Search puzzles: Use the left mouse key to select the word compass direction in the following manner: \r\n\r\nTo enter a 'forwards' word (an East word) click once on the first square, to enter a SE word click a second time on the same square, to enter a downwards (South) word click a third time, to enter a SW word, click a fourth time. \r\n\r\nTo enter a 'backwards' word, hold down the Shift key and click the left mouse key at the same time. Multiple clicks cycle through the following compass directions for backwards words: West, North West, North, and North East.\r\n\r\nOnce the squares are highlighted, click the right mouse key to invoke a word search using the currently selected dictionaries, or simply start typing. If you click on the right mouse key, a small window is displayed in which you can select a word length equal to or less than the number of the currently highlighted boxes. This window also contains a small text box where you can simply type in the word you wish to enter into the highlighted squares. Entered words appear in the main Details window (Word List tab). Clicking on any of the words in this list will highlight those words in the main puzzle window.\r\n\r\nYou can remove all the random letters in the grid -- leaving only the letters that correspond to the words you have entered -- by first ensuring no part of the grid is selected (highlighted), to do this click with the mouse anywhere just outside of the grid of squares, then select the 'X' button at the top of the puzzle grid. You will be prompted to delete all the random letters. If you select 'Yes', Savanna removes the random letters but keeps all the words in their repective places.\r\n\r\n\r\n\r\n";
			// Describes codes 1 to 26 and two-digit entry, e.g. typing 0 then 7 enters 7.
			help0020 = "A Word Code puzzle consists of a crossword, usually without clues, where each letter of the alphabet is represented by a number from 1-26. Each square in the puzzle contains a code number. Once the code is cracked, and the value of each letter-code is known, the puzzle can be filled out with the proper letters and the puzzle is solved.\r\n\r\nTo create Word Code puzzles: Use the pattern files in the same way as Crosswords to set up the blocks in the pattern you would like. Now you simply click with the mouse key on an across or down word and type in your word. A first mouse click selects an across word, a second mouse click selects a down word, unless it is obvious to Savanna that you are selecting a down word.\r\n\r\nYou can fill out your entire puzzle first, and then set up your codes. Or you can set up your codes at any time during the creation of the puzzle grid. To create the codes you can simply click the 'Randomize' button to let Savanna choose the codes for you. The program will then select the numbers 1-26 and assign these numbers randomly to each of the letters of the alphabet.\r\n\r\nYou can also specify your own choices by clicking on the number in the Code Grid and then clicking on the letter in the Letter Grid that you want to assign that code to. Experiment with clicking the mouse button on these letters and codes. To remove a selection, click twice on a letter or code with the right mouse key.\r\n\r\nNotice that each time you change your selections in the Code and Letter Grids, the codes in your puzzle automatically change accordingly.\r\n\r\nIf you wish to provide clues for your intended audience (i.e. the individuals who will be attempting to crack your puzzle), you can select certain letters to be 'Revealed' letters. These are the letters that will be automatically filled in when users select to solve your puzzle. To specify which letters you want to reveal, click on the individual boxes in the Code Grid and then click on the 'Reveal Letter' check box. If this check box has a check mark in it, then the currently selected letter will be revealed to the user on first opening the puzzle.\r\n\r\n*An Alternative Method*\r\n\r\nYou can also enter numbers into your puzzle grid if you wish, and then select the letter-code combination in the Code and Letter Grids. To do this, just select boxes in your main puzzle grid by clicking on them with the mouse key and now just type numbers two-at-a-time. Each time you enter a number pair, that number is entered into your puzzle. For example, type a '0' (zero) and then type a '7' (seven). The number '7' is entered into the currently highlighted box. When you assign a letter to that number, that letter is entered into the box. This method is useful for experimentation purposes or for setting up a puzzle someone else has created using a different system.";
			help0021 = "This option depends upon whether you prefer to handle the mouse for most operations, or whether you are 'keyboard oriented'. Depending on your choice, Savanna will behave slightly differently in certain circumstances. For example, if you leave this option unchecked, when you are creating a crossword and you select a row of squares then click on the dictionary icon to see a list of matching words from the dictionary, then Savanna will switch the focus back to the Crossword window when it has finished loading the word list. This enables you to carry on quickly typing in your word if you choose. If this option were checked, then the focus would remain on the Word List window after the list had been built. You would then use the mouse button to select the word you wish to insert into your puzzle.";
			#endregion
		}
	}
}
