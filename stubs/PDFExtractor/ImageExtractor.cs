// Stand-in for the Bytescout PDFExtractor SDK's image extractor, written from its callers in src/: the images drawn
// on a page (inside the extraction area when one is set), read with PdfPig and written with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Content;

namespace Bytescout.PDFExtractor
{
	public class ImageExtractor : PdfSource
	{
		private List<IPdfImage> images = new List<IPdfImage>();

		private int current;

		public ImageExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		/// <summary>An image whose stored bytes already are a file of the asked format (a JPEG) is written as stored.</summary>
		public bool ExtractRawImages { get; set; }

		public bool GetFirstPageImage(int pageIndex)
		{
			Page page = this.GetPage(pageIndex);
			this.images = page.GetImages().Where(i => this.InArea(ToTopLeft(i.BoundingBox, page))).ToList();
			this.current = 0;
			return this.images.Count > 0;
		}

		public bool GetNextImage()
		{
			return ++this.current < this.images.Count;
		}

		public void SaveCurrentImageToFile(string fileName, ImageFormat format)
		{
			IPdfImage image = this.images[this.current];
			byte[] raw = image.RawBytes.ToArray();
			if (this.ExtractRawImages && format.Equals(ImageFormat.Jpeg) && raw.Length > 2 && raw[0] == 0xFF && raw[1] == 0xD8)
			{
				File.WriteAllBytes(fileName, raw);
				return;
			}
			using (Image decoded = Decode(image))
			{
				if (decoded == null)
				{
					throw new NotSupportedException("The image can't be decoded.");
				}
				decoded.Save(fileName, format);
			}
		}
	}
}
