/*
 * Holds fixed user-facing texts as compile-time constants: prompts, save-dialog settings for text
 * output, and a hint about pages that yield no text.
 */
namespace PriteVel.UI
{
	/// <summary>Texts of the TXT panel.</summary>
	internal static class Lang
	{
		public const string NoSelectionAvailable = "No selection";
		public const string OpenPDFQuestion = "No PDF document is loaded. Do you want to open a PDF document?";
		public const string SaveAsDialogTitle = "Save Text File";
		/// <summary>
		/// Filter pairs alternate description and pattern, separated by "|".
		/// </summary>
		public const string SaveAsDialogFilterForTXT = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
		public const string TXTExtensionWithDot = ".txt";
		public const string NoteEmptyExtractedForTXT = "This page seems to contain no text objects. Applying OCR might produce better results. You can change OCR mode in extraction settings.";
	}
}
