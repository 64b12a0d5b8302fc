// Stand-in for the Bytescout PDF2HTML SDK's HTML converter, written from its callers in src/, reading the PDF with
// PdfPig: with CSS, the page's text as blocks at their positions and font sizes and its images written beside the
// HTML; plain, the text only, its layout kept with spaces.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Content;

namespace Bytescout.PDF2HTML
{
	public class HTMLExtractor : TextExtractorBase
	{
		public HTMLExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public HTMLExtractionMode ExtractionMode { get; set; }

		/// <summary>Positions to a hundredth of a point, otherwise to whole points.</summary>
		public bool HighPrecisionTextPositioning { get; set; }

		/// <summary>The values of the form fields as text blocks.</summary>
		public bool ControlsAsText { get; set; }

		/// <summary>Images no larger than they are shown (at 96 dpi).</summary>
		public bool OptimizeImages { get; set; }

		/// <summary>Bold and italic words in b and i tags.</summary>
		public bool AddFontStyleHTMLTagsToText { get; set; }

		public OutputImageFormat OutputImageFormat { get; set; }

		public void SaveHtmlPageToFile(int pageIndex, string fileName)
		{
			this.Save(pageIndex, pageIndex, fileName);
		}

		public void SaveHtmlToFile(string fileName)
		{
			this.Save(0, this.GetPageCount() - 1, fileName);
		}

		private void Save(int startPageIndex, int endPageIndex, string fileName)
		{
			StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(fileName)) + "</title></head>\n<body>\n");
			List<KeyValuePair<AcroFieldBase, int>> fields = this.ControlsAsText && this.ExtractionMode != HTMLExtractionMode.PlainHTML ? this.GetFormFields() : new List<KeyValuePair<AcroFieldBase, int>>();
			for (int pageIndex = startPageIndex; pageIndex <= endPageIndex; pageIndex++)
			{
				if (this.ExtractionMode == HTMLExtractionMode.PlainHTML)
				{
					List<TextRow> rows = this.GetRows(pageIndex);
					float left = rows.SelectMany(r => r.Words).Select(w => w.Bounds.Left).DefaultIfEmpty().Min();
					html.AppendLine("<pre>" + string.Join("\n", rows.Select(r => this.LineText(r, left))) + "</pre>");
					continue;
				}
				Page page = this.GetPage(pageIndex);
				RectangleF area = this.Area.IsEmpty ? new RectangleF(0, 0, (float)page.Width, (float)page.Height) : this.Area;
				html.AppendLine("<div style=\"position:relative;width:" + this.Number(area.Width) + "pt;height:" + this.Number(area.Height) + "pt\">");
				int imageIndex = 0;
				foreach (IPdfImage pdfImage in page.GetImages())
				{
					RectangleF bounds = ToTopLeft(pdfImage.BoundingBox, page);
					using (Image image = Decode(pdfImage))
					{
						if (image != null && this.InArea(bounds))
						{
							string imageFile = Path.GetFileNameWithoutExtension(fileName) + "_p" + (pageIndex + 1) + "_" + ++imageIndex + this.ImageExtension;
							this.SaveImage(image, bounds, Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), imageFile));
							html.AppendLine("<img src=\"" + WebUtility.HtmlEncode(imageFile) + "\" style=\"" + this.Place(bounds, area) + ";width:" + this.Number(bounds.Width) + "pt;height:" + this.Number(bounds.Height) + "pt\">");
						}
					}
				}
				foreach (List<TextWord> cell in this.GetLines(pageIndex).SelectMany(r => r.Cells))
				{
					RectangleF bounds = TextRow.Union(cell);
					html.AppendLine("<div style=\"" + this.Place(bounds, area) + ";font-size:" + this.Number(cell[0].FontSize) + "pt;white-space:pre\">" + this.CellText(cell) + "</div>");
				}
				foreach (AcroFieldBase field in fields.Where(f => f.Value == pageIndex && f.Key.Bounds.HasValue).Select(f => f.Key))
				{
					RectangleF bounds = ToTopLeft(field.Bounds.Value, page);
					if (this.InArea(bounds))
					{
						html.AppendLine("<div style=\"" + this.Place(bounds, area) + "\">" + WebUtility.HtmlEncode(field.GetFieldValue().Value ?? string.Empty) + "</div>");
					}
				}
				html.AppendLine("</div>");
			}
			File.WriteAllText(fileName, html.Append("</body>\n</html>\n").ToString());
		}

		/// <summary>The word HTML-encoded; in plain HTML with AddFontStyleHTMLTagsToText, in b tags if bold and i tags if slanted.</summary>
		internal override string WordText(TextWord word)
		{
			string text = WebUtility.HtmlEncode(word.Text);
			if (this.ExtractionMode != HTMLExtractionMode.PlainHTML || !this.AddFontStyleHTMLTagsToText)
			{
				return text;
			}
			string font = word.FontName ?? string.Empty;
			text = font.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0 ? "<b>" + text + "</b>" : text;
			return font.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0 || font.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0 ? "<i>" + text + "</i>" : text;
		}

		/// <summary>The spaces at the two ends only: the layout kept with spaces stays.</summary>
		internal override string Trim(string text)
		{
			return this.TrimSpaces ? text.Trim() : text;
		}

		private string Place(RectangleF bounds, RectangleF area)
		{
			return "position:absolute;left:" + this.Number(bounds.Left - area.Left) + "pt;top:" + this.Number(bounds.Top - area.Top) + "pt";
		}

		private string Number(float value)
		{
			return value.ToString(this.HighPrecisionTextPositioning ? "0.##" : "0", CultureInfo.InvariantCulture);
		}

		private string ImageExtension
		{
			get { return new[] { ".png", ".jpg", ".gif", ".bmp" }[(int)this.OutputImageFormat]; }
		}

		private void SaveImage(Image image, RectangleF bounds, string fileName)
		{
			ImageFormat format = new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Bmp }[(int)this.OutputImageFormat];
			Size shown = Size.Ceiling(new SizeF(bounds.Width * 96 / 72, bounds.Height * 96 / 72));
			if (this.OptimizeImages && image.Width > shown.Width && image.Height > shown.Height)
			{
				using (Bitmap smaller = new Bitmap(image, shown))
				{
					smaller.Save(fileName, format);
				}
				return;
			}
			image.Save(fileName, format);
		}
	}
}
