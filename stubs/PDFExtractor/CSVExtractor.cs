// Stand-in for the Bytescout PDFExtractor SDK's CSV extractor, written from its callers in src/, reading the PDF with
// PdfPig: a line a row, its columns as cells.
using System.IO;
using System.Linq;
using System.Text;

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
			this.SaveCSVToFile(pageIndex, pageIndex, fileName);
		}

		/// <summary>The rows of the pages from first to last (0-based, inclusive), cells joined by the separator.</summary>
		public void SaveCSVToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			StringBuilder text = new StringBuilder();
			for (int pageIndex = startPageIndex; pageIndex <= endPageIndex; pageIndex++)
			{
				foreach (TextRow row in this.GetRows(pageIndex))
				{
					text.AppendLine(string.Join(this.CSVSeparatorSymbol, row.Cells.Select(c => this.Quote(this.CellText(c)))));
				}
			}
			File.WriteAllText(fileName, text.ToString());
		}

		/// <summary>The cell in quotes, its quotes doubled, where it holds the separator, the quote or a line break.</summary>
		private string Quote(string cell)
		{
			bool quoted = cell.Contains(this.CSVSeparatorSymbol) || cell.Contains(this.CSVQuotaionSymbol) || cell.Contains("\n");
			return quoted ? this.CSVQuotaionSymbol + cell.Replace(this.CSVQuotaionSymbol, this.CSVQuotaionSymbol + this.CSVQuotaionSymbol) + this.CSVQuotaionSymbol : cell;
		}
	}
}
