// Stand-in for the Bytescout PDFExtractor SDK's document rotator, written from its callers in src/, reading and
// writing the PDFs with PdfPig.
using System;
using UglyToad.PdfPig;

namespace Bytescout.PDFExtractor
{
	public class DocumentRotator : IDisposable
	{
		public DocumentRotator(string registrationName, string registrationKey)
		{
		}

		public event PasswordEventHandler PasswordRequired;

		/// <summary>Every page turned clockwise by the angle.</summary>
		public void Rotate(string inputFile, string outputFile, RotationAngle angle)
		{
			if (angle == RotationAngle.Undefined)
			{
				throw new ArgumentOutOfRangeException("angle", "No rotation angle is chosen.");
			}
			using (PdfDocument document = PdfPages.Open(this, inputFile, this.PasswordRequired))
			{
				PdfPages.Write(outputFile, PdfPages.Range(document, 1, document.NumberOfPages), 90 * ((int)angle + 1));
			}
		}

		public void Dispose()
		{
		}
	}
}
