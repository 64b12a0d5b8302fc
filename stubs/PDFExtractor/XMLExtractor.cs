// Stand-in for the Bytescout PDFExtractor SDK's XML extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDFExtractor
{
	public class XMLExtractor : TextExtractorBase
	{
		public XMLExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public void SavePageXMLToFile(int pageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public void SaveXMLToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
