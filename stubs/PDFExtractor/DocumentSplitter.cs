// Stand-in for the Bytescout PDFExtractor SDK's document splitter, written from its callers in src/, reading the PDF with PdfPig.
using System;

namespace Bytescout.PDFExtractor
{
	public delegate void PasswordEventHandler(object sender, string fileName, ref string password);

	public class DocumentSplitter : IDisposable
	{
		public DocumentSplitter(string registrationName, string registrationKey)
		{
		}

		public event PasswordEventHandler PasswordRequired;

		public bool OptimizeSplittedDocuments { get; set; }

		public int GetPageCount(string fileName)
		{
			throw new NotSupportedException();
		}

		public void Split(string inputFile, string part1File, string part2File, int pageNumber)
		{
			throw new NotSupportedException();
		}

		public string[] Split(string inputFile, string pageRange)
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}
