// Stand-in for the Bytescout PDFRenderer SDK's raster renderer: a plain renderer, not the SDK's. A page becomes a white
// image of the page's size with the page's text drawn where it stands and its images drawn in their places where they
// can be decoded. Written from its callers in src/, reading the PDF with PdfPig.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using UglyToad.PdfPig.Content;

namespace Bytescout.PDFRenderer
{
	public class RasterRenderer : PdfSource
	{
		public RasterRenderer(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
			this.Resolution = 72f;
			this.JPEGQuality = 80;
		}

		/// <summary>Dots per inch of the rendered image.</summary>
		public float Resolution { get; set; }

		public int JPEGQuality { get; set; }

		public Image RenderPageToImage(int pageIndex)
		{
			Page page = this.GetPage(pageIndex);
			float scale = this.Resolution / 72f;
			RectangleF area = this.Area.IsEmpty ? new RectangleF(0, 0, (float)page.Width, (float)page.Height) : this.Area;
			Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(area.Width * scale)), Math.Max(1, (int)Math.Ceiling(area.Height * scale)));
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				graphics.ScaleTransform(scale, scale);
				graphics.TranslateTransform(-area.X, -area.Y);
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				foreach (IPdfImage pdfImage in page.GetImages())
				{
					using (Image image = Decode(pdfImage))
					{
						if (image != null)
						{
							graphics.DrawImage(image, ToTopLeft(pdfImage.BoundingBox, page));
						}
					}
				}
				DrawText(graphics, page);
			}
			return bitmap;
		}

		public void RenderPageToFile(int pageIndex, RasterOutputFormat format, string fileName)
		{
			using (Image image = this.RenderPageToImage(pageIndex))
			{
				switch (format)
				{
				case RasterOutputFormat.JPEG:
					ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
					EncoderParameters parameters = new EncoderParameters(1);
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)this.JPEGQuality);
					image.Save(fileName, codec, parameters);
					break;
				case RasterOutputFormat.GIF:
					image.Save(fileName, ImageFormat.Gif);
					break;
				case RasterOutputFormat.BMP:
					image.Save(fileName, ImageFormat.Bmp);
					break;
				default:
					image.Save(fileName, ImageFormat.Png);
					break;
				}
			}
		}

		/// <summary>One TIFF directory a page from first to last (0-based, -1 meaning the last page), each of its page's size,
		/// written with LibTiff.NET (Mono's imaging writes neither several pages nor any TIFF compression); CCITT compressions
		/// make the pages black and white, JPEG takes JPEGQuality.</summary>
		public void RenderPageRangeToMultipageTIFFFile(int startPageIndex, int endPageIndex, TIFFCompression compression, string fileName)
		{
			int last = endPageIndex == -1 ? this.GetPageCount() - 1 : endPageIndex;
			bool blackAndWhite = compression == TIFFCompression.CCITT3 || compression == TIFFCompression.CCITT4;
			using (Tiff tiff = Tiff.Open(fileName, "w") ?? throw new IOException("Could not create the file " + fileName + "."))
			{
				for (int pageIndex = startPageIndex; pageIndex <= last; pageIndex++)
				{
					using (Bitmap page = (Bitmap)this.RenderPageToImage(pageIndex))
					{
						tiff.SetField(TiffTag.IMAGEWIDTH, page.Width);
						tiff.SetField(TiffTag.IMAGELENGTH, page.Height);
						tiff.SetField(TiffTag.COMPRESSION, TiffCompressions[(int)compression]);
						tiff.SetField(TiffTag.PHOTOMETRIC, blackAndWhite ? Photometric.MINISWHITE : Photometric.RGB);
						tiff.SetField(TiffTag.SAMPLESPERPIXEL, blackAndWhite ? 1 : 3);
						tiff.SetField(TiffTag.BITSPERSAMPLE, blackAndWhite ? 1 : 8);
						tiff.SetField(TiffTag.ROWSPERSTRIP, page.Height);
						tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
						tiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
						tiff.SetField(TiffTag.PAGENUMBER, pageIndex - startPageIndex, last - startPageIndex + 1);
						if (compression == TIFFCompression.JPEG)
						{
							tiff.SetField(TiffTag.JPEGQUALITY, this.JPEGQuality);
						}
						BitmapData data = page.LockBits(new Rectangle(0, 0, page.Width, page.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
						try
						{
							byte[] bgr = new byte[page.Width * 3];
							for (int y = 0; y < page.Height; y++)
							{
								System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, bgr, 0, bgr.Length);
								byte[] row = new byte[blackAndWhite ? (page.Width + 7) / 8 : bgr.Length];
								for (int x = 0; x < page.Width; x++)
								{
									if (!blackAndWhite)
									{
										row[3 * x] = bgr[3 * x + 2];
										row[3 * x + 1] = bgr[3 * x + 1];
										row[3 * x + 2] = bgr[3 * x];
									}
									else if (bgr[3 * x] + bgr[3 * x + 1] + bgr[3 * x + 2] < 384)
									{
										row[x / 8] |= (byte)(0x80 >> (x % 8));
									}
								}
								tiff.WriteScanline(row, y);
							}
						}
						finally
						{
							page.UnlockBits(data);
						}
						tiff.WriteDirectory();
					}
				}
			}
		}

		private static readonly Compression[] TiffCompressions = { Compression.NONE, Compression.LZW, Compression.CCITTFAX3, Compression.CCITTFAX4, Compression.JPEG, Compression.PACKBITS };

		/// <summary>Draws each letter of the page at its base line, in points from the page's top left corner.</summary>
		internal static void DrawText(Graphics graphics, Page page)
		{
			Dictionary<float, Font> fonts = new Dictionary<float, Font>();
			try
			{
				foreach (Letter letter in page.Letters)
				{
					float size = Math.Max(1f, (float)letter.PointSize);
					Font font;
					if (!fonts.TryGetValue(size, out font))
					{
						font = new Font(FontFamily.GenericSansSerif, size, FontStyle.Regular, GraphicsUnit.Pixel);
						fonts[size] = font;
					}
					float ascent = size * font.FontFamily.GetCellAscent(FontStyle.Regular) / font.FontFamily.GetEmHeight(FontStyle.Regular);
					RectangleF baseLine = ToTopLeft(new UglyToad.PdfPig.Core.PdfRectangle(letter.StartBaseLine, letter.StartBaseLine), page);
					graphics.DrawString(letter.Value, font, Brushes.Black, baseLine.X, baseLine.Y - ascent, StringFormat.GenericTypographic);
				}
			}
			finally
			{
				foreach (Font font in fonts.Values)
				{
					font.Dispose();
				}
			}
		}
	}
}
