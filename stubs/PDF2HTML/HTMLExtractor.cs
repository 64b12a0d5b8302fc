// Stand-in for the Bytescout PDF2HTML SDK's HTML converter, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDF2HTML
{
	public class HTMLExtractor : TextExtractorBase
	{
		public HTMLExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public HTMLExtractionMode ExtractionMode { get; set; }

		public bool HighPrecisionTextPositioning { get; set; }

		public bool ControlsAsText { get; set; }

		public bool OptimizeImages { get; set; }

		public bool AddFontStyleHTMLTagsToText { get; set; }

		public OutputImageFormat OutputImageFormat { get; set; }

		public void SaveHtmlPageToFile(int pageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public void SaveHtmlToFile(string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
