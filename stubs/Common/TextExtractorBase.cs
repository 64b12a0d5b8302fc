// Stand-in for the Bytescout PDF SDK: the text options and OCR settings its text-reading extractors share, written
// from their callers in src/. No OCR engine is had here: the OCR settings are kept and change nothing.
using System.Linq;
using Bytescout.PDFExtractor;
using UglyToad.PdfPig.Content;

namespace Bytescout
{
	public abstract class TextExtractorBase : PdfSource
	{
		protected TextExtractorBase(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
			this.DetectNewColumnBySpacesRatio = 1.2f;
			this.OCRLanguage = "eng";
			this.OCRResolution = 300f;
		}

		/// <summary>A gap wider than this many spaces starts a new column; 0 detects none.</summary>
		public float DetectNewColumnBySpacesRatio { get; set; }

		public bool PreserveFormattingOnTextExtraction { get; set; }

		public bool TrimSpaces { get; set; }

		public bool DetectLinesInsteadOfParagraphs { get; set; }

		public bool AutoAlignColumnsToHeader { get; set; }

		public OCRMode OCRMode { get; set; }

		public string OCRLanguage { get; set; }

		public float OCRResolution { get; set; }

		/// <summary>True for a page that has images and no text.</summary>
		public bool IsOCRRecommendedForPage(int pageIndex)
		{
			Page page = this.GetPage(pageIndex);
			return page.Letters.All(l => string.IsNullOrWhiteSpace(l.Value)) && page.NumberOfImages > 0;
		}
	}
}
