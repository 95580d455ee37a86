using System;
namespace Savanna
{
	/// <summary>
	/// Help window for Word Searches (help0019), kept by the WordSearch window and shown again
	/// from main's Help menu; position in mainForm.wordSearchHelpLeft/Top.
	/// </summary>
	public class WordSearchHelp : WordCodeHelp
	{
		public WordSearchHelp() : base(new MsgText().help0019, "About Word Searches", mainForm.wordSearchHelpLeft, mainForm.wordSearchHelpTop)
		{
		}

		protected override void savePosition()
		{
			mainForm.wordSearchHelpLeft = base.Left;
			mainForm.wordSearchHelpTop = base.Top;
		}
	}
}
