// Stand-in for the Bytescout PDFExtractor SDK's document rotator, written from its callers in src/.
using System;

namespace Bytescout.PDFExtractor
{
	public class DocumentRotator : IDisposable
	{
		public DocumentRotator(string registrationName, string registrationKey)
		{
		}

		public event PasswordEventHandler PasswordRequired;

		public void Rotate(string inputFile, string outputFile, RotationAngle angle)
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}
