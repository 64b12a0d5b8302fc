// Stand-in for the Bytescout PDFExtractor SDK's document splitter, written from its callers in src/, reading and
// writing the PDFs with PdfPig.
using System;
using System.IO;
using UglyToad.PdfPig;

namespace Bytescout.PDFExtractor
{
	public delegate void PasswordEventHandler(object sender, string fileName, ref string password);

	public class DocumentSplitter : IDisposable
	{
		public DocumentSplitter(string registrationName, string registrationKey)
		{
			this.OptimizeSplittedDocuments = true;
		}

		public event PasswordEventHandler PasswordRequired;

		/// <summary>Leaves out what the kept pages don't use (the document information).</summary>
		public bool OptimizeSplittedDocuments { get; set; }

		public int GetPageCount(string fileName)
		{
			using (PdfDocument document = PdfPages.Open(this, fileName, this.PasswordRequired))
			{
				return document.NumberOfPages;
			}
		}

		/// <summary>Pages 1 to pageNumber - 1 into part1, pageNumber to the end into part2 (1-based).</summary>
		public void Split(string inputFile, string part1File, string part2File, int pageNumber)
		{
			using (PdfDocument document = PdfPages.Open(this, inputFile, this.PasswordRequired))
			{
				if (pageNumber < 2 || pageNumber > document.NumberOfPages)
				{
					throw new ArgumentOutOfRangeException("pageNumber", "No page " + pageNumber + " to split the document at.");
				}
				PdfPages.Write(part1File, PdfPages.Range(document, 1, pageNumber - 1), 0, this.OptimizeSplittedDocuments);
				PdfPages.Write(part2File, PdfPages.Range(document, pageNumber, document.NumberOfPages), 0, this.OptimizeSplittedDocuments);
			}
		}

		/// <summary>Writes the 1-based pages "first-last" into a new file in the temp folder, and returns its path.</summary>
		public string[] Split(string inputFile, string pageRange)
		{
			using (PdfDocument document = PdfPages.Open(this, inputFile, this.PasswordRequired))
			{
				string[] ends = pageRange.Split('-');
				int first = int.Parse(ends[0]);
				int last = int.Parse(ends[1]);
				if (first < 1 || last < first || last > document.NumberOfPages)
				{
					throw new ArgumentOutOfRangeException("pageRange", "No pages " + pageRange + " in the document.");
				}
				string file = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(inputFile) + "_" + first + "-" + last + "_" + Guid.NewGuid().ToString("N") + ".pdf");
				PdfPages.Write(file, PdfPages.Range(document, first, last), 0, this.OptimizeSplittedDocuments);
				return new[] { file };
			}
		}

		public void Dispose()
		{
		}
	}
}
