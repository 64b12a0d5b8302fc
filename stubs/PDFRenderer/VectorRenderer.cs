// Stand-in for the Bytescout PDFRenderer SDK's vector renderer: a plain renderer, not the SDK's. An SVG of the page's
// size holding the page's words as text elements at their positions, read with PdfPig. Written from its callers in src/.
using System.Globalization;
using System.Xml;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;

namespace Bytescout.PDFRenderer
{
	public class VectorRenderer : PdfSource
	{
		public VectorRenderer(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public void RenderPageToFile(int pageIndex, VectorOutputFormat format, string fileName)
		{
			Page page = this.GetPage(pageIndex);
			using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
			{
				writer.WriteStartElement("svg", "http://www.w3.org/2000/svg");
				writer.WriteAttributeString("width", Number(page.Width) + "pt");
				writer.WriteAttributeString("height", Number(page.Height) + "pt");
				writer.WriteAttributeString("viewBox", "0 0 " + Number(page.Width) + " " + Number(page.Height));
				foreach (Word word in page.GetWords())
				{
					PdfPoint baseLine = word.Letters[0].StartBaseLine;
					writer.WriteStartElement("text");
					writer.WriteAttributeString("x", Number(baseLine.X - page.CropBox.Bounds.Left));
					writer.WriteAttributeString("y", Number(page.CropBox.Bounds.Top - baseLine.Y));
					writer.WriteAttributeString("font-size", Number(word.Letters[0].PointSize));
					writer.WriteAttributeString("font-family", "sans-serif");
					writer.WriteString(word.Text);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		private static string Number(double value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}
	}
}
