// Stand-in for the Bytescout PDFExtractor SDK's spreadsheet extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDFExtractor
{
	public class XLSExtractor : TextExtractorBase
	{
		public XLSExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public SpreadseetOutputFormat OutputFormat { get; set; }

		public void SavePageToXLSFile(int pageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public void SaveToXLSFile(int startPageIndex, int endPageIndex, string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
