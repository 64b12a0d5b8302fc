// Stand-in for the Bytescout PDFExtractor SDK's CSV extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDFExtractor
{
	public class CSVExtractor : TextExtractorBase
	{
		public CSVExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
			this.CSVSeparatorSymbol = ",";
			this.CSVQuotaionSymbol = "\"";
		}

		public string CSVSeparatorSymbol { get; set; }

		public string CSVQuotaionSymbol { get; set; }

		public void SavePageCSVToFile(int pageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public void SaveCSVToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
