// Stand-in for the Bytescout PDFExtractor SDK's document merger, written from its callers in src/.
using System;

namespace Bytescout.PDFExtractor
{
	public class DocumentMerger : IDisposable
	{
		public DocumentMerger(string registrationName, string registrationKey)
		{
		}

		public event PasswordEventHandler PasswordRequired;

		public void Merge(string[] inputFiles, string outputFile)
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}
