// Stand-in for the Bytescout PDFExtractor SDK's document merger, written from its callers in src/, reading and
// writing the PDFs with PdfPig.
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig;

namespace Bytescout.PDFExtractor
{
	public class DocumentMerger : IDisposable
	{
		public DocumentMerger(string registrationName, string registrationKey)
		{
		}

		public event PasswordEventHandler PasswordRequired;

		/// <summary>One PDF holding every page of the files, in the list's order.</summary>
		public void Merge(string[] inputFiles, string outputFile)
		{
			List<PdfDocument> documents = new List<PdfDocument>();
			try
			{
				foreach (string file in inputFiles)
				{
					documents.Add(PdfPages.Open(this, file, this.PasswordRequired));
				}
				PdfPages.Write(outputFile, documents.SelectMany(d => PdfPages.Range(d, 1, d.NumberOfPages)));
			}
			finally
			{
				documents.ForEach(d => d.Dispose());
			}
		}

		public void Dispose()
		{
		}
	}
}
