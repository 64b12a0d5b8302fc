// Stand-in for the Bytescout PDFExtractor SDK's table detector, written from its callers in src/, reading the PDF with PdfPig.
using System;
using System.Drawing;

namespace Bytescout.PDFExtractor
{
	public class TableDetector : TextExtractorBase
	{
		public TableDetector(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public int DetectionMinNumberOfColumns { get; set; }

		public int DetectionMinNumberOfRows { get; set; }

		public int DetectionMaxNumberOfInvalidSubsequentRowsAllowed { get; set; }

		public int DetectionMinNumberOfLineBreaksBetweenTables { get; set; }

		public bool FindTable(int pageIndex, out RectangleF area)
		{
			throw new NotSupportedException();
		}

		public bool FindNextTable(out RectangleF area)
		{
			throw new NotSupportedException();
		}
	}
}
