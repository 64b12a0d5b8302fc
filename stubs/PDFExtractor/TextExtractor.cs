// Stand-in for the Bytescout PDFExtractor SDK's text extractor, written from its callers in src/, reading the PDF with PdfPig.
using System;
using System.Drawing;

namespace Bytescout.PDFExtractor
{
	public class TextExtractor : TextExtractorBase
	{
		public TextExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
			this.WordMatchingMode = WordMatchingMode.SmartMatch;
		}

		public bool ExtractColumnByColumn { get; set; }

		public bool Unwrap { get; set; }

		public bool RemoveHyphenation { get; set; }

		public bool RegexSearch { get; set; }

		public WordMatchingMode WordMatchingMode { get; set; }

		public ISearchResult FoundText { get; private set; }

		public void SavePageTextToFile(int pageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public void SaveTextToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			throw new NotSupportedException();
		}

		public bool Find(int pageIndex, string text, bool caseSensitive)
		{
			throw new NotSupportedException();
		}

		public bool FindNext()
		{
			throw new NotSupportedException();
		}
	}

	public interface ISearchResult
	{
		string Text { get; }

		RectangleF Bounds { get; }

		float Left { get; }

		float Top { get; }

		float Width { get; }

		float Height { get; }

		System.Collections.Generic.IList<ISearchResultElement> Elements { get; }
	}

	public interface ISearchResultElement
	{
		RectangleF Bounds { get; }
	}
}
