// Stand-in for the Bytescout PDFExtractor SDK's image extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;
using System.Drawing.Imaging;

namespace Bytescout.PDFExtractor
{
	public class ImageExtractor : PdfSource
	{
		public ImageExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public bool ExtractRawImages { get; set; }

		public bool GetFirstPageImage(int pageIndex)
		{
			throw new NotSupportedException();
		}

		public bool GetNextImage()
		{
			throw new NotSupportedException();
		}

		public void SaveCurrentImageToFile(string fileName, ImageFormat format)
		{
			throw new NotSupportedException();
		}
	}
}
