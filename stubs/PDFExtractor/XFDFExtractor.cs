// Stand-in for the Bytescout PDFExtractor SDK's XFDF extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDFExtractor
{
	public class XFDFExtractor : TextExtractorBase
	{
		public XFDFExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public void SaveXFDFToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
