// Stand-in for the Bytescout PDFExtractor SDK's XML extractor, written from its callers in src/, reading the PDF with
// PdfPig: a plain document of pages, rows and cells, the page index and each cell's position as attributes.
using System.Drawing;
using System.Globalization;
using System.Xml;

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
			this.SaveXMLToFile(pageIndex, pageIndex, fileName);
		}

		/// <summary>The pages from first to last (0-based, inclusive); cell positions in points from the page's top left corner.</summary>
		public void SaveXMLToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
			{
				writer.WriteStartElement("document");
				for (int pageIndex = startPageIndex; pageIndex <= endPageIndex; pageIndex++)
				{
					writer.WriteStartElement("page");
					writer.WriteAttributeString("index", pageIndex.ToString(CultureInfo.InvariantCulture));
					foreach (TextRow row in this.GetRows(pageIndex))
					{
						writer.WriteStartElement("row");
						foreach (System.Collections.Generic.List<TextWord> cell in row.Cells)
						{
							RectangleF bounds = TextRow.Union(cell);
							writer.WriteStartElement("cell");
							writer.WriteAttributeString("x", bounds.X.ToString("0.##", CultureInfo.InvariantCulture));
							writer.WriteAttributeString("y", bounds.Y.ToString("0.##", CultureInfo.InvariantCulture));
							writer.WriteAttributeString("width", bounds.Width.ToString("0.##", CultureInfo.InvariantCulture));
							writer.WriteAttributeString("height", bounds.Height.ToString("0.##", CultureInfo.InvariantCulture));
							writer.WriteString(this.CellText(cell));
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}
	}
}
