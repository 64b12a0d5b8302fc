// Stand-in for the Bytescout PDFExtractor SDK's spreadsheet extractor, written from its callers in src/, reading the PDF
// with PdfPig and writing the workbook with NPOI: a sheet a page, a line a row, its columns as cells.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Bytescout.PDFExtractor
{
	public class XLSExtractor : TextExtractorBase
	{
		public XLSExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public SpreadseetOutputFormat OutputFormat { get; set; }

		/// <summary>The pages from first to last (0-based, inclusive), as .xls or .xlsx as OutputFormat says.</summary>
		public void SaveToXLSFile(int startPageIndex, int endPageIndex, string fileName)
		{
			IWorkbook workbook = this.OutputFormat == SpreadseetOutputFormat.XLSX ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
			for (int pageIndex = startPageIndex; pageIndex <= endPageIndex; pageIndex++)
			{
				ISheet sheet = workbook.CreateSheet("Page " + (pageIndex + 1));
				int rowIndex = 0;
				foreach (TextRow row in this.GetRows(pageIndex))
				{
					IRow sheetRow = sheet.CreateRow(rowIndex++);
					for (int column = 0; column < row.Cells.Count; column++)
					{
						sheetRow.CreateCell(column).SetCellValue(this.CellText(row.Cells[column]));
					}
				}
			}
			using (FileStream file = File.Create(fileName))
			{
				workbook.Write(file);
			}
		}
	}
}
