// Stand-in for the Bytescout PDFExtractor SDK's text extractor, written from its callers in src/, reading the PDF with
// PdfPig: the text in reading order, a line of the page a line of the output, and the text search.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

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

		private List<SearchResult> hits = new List<SearchResult>();

		private int hit;

		public void SavePageTextToFile(int pageIndex, string fileName)
		{
			this.SaveTextToFile(pageIndex, pageIndex, fileName);
		}

		/// <summary>The text of the pages from first to last (0-based, inclusive), an empty line between pages.</summary>
		public void SaveTextToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			StringBuilder text = new StringBuilder();
			for (int pageIndex = startPageIndex; pageIndex <= endPageIndex; pageIndex++)
			{
				if (pageIndex > startPageIndex)
				{
					text.AppendLine();
				}
				foreach (string line in this.PageText(pageIndex))
				{
					text.AppendLine(line);
				}
			}
			File.WriteAllText(fileName, text.ToString());
		}

		private IEnumerable<string> PageText(int pageIndex)
		{
			List<List<TextRow>> paragraphs = Paragraphs(this.GetLines(pageIndex));
			if (this.RemoveHyphenation)
			{
				paragraphs.ForEach(RemoveHyphens);
			}
			List<TextRow> rows = this.Unwrap || !this.DetectLinesInsteadOfParagraphs ? paragraphs.Select(Join).ToList() : paragraphs.SelectMany(p => p).ToList();
			float left = rows.SelectMany(r => r.Words).Select(w => w.Bounds.Left).DefaultIfEmpty().Min();
			for (int i = 0; i < rows.Count; i++)
			{
				int end = i;
				while (this.ExtractColumnByColumn && rows[i].Cells.Count > 1 && end + 1 < rows.Count && rows[end + 1].Cells.Count == rows[i].Cells.Count)
				{
					end++;
				}
				if (end > i)
				{
					for (int column = 0; column < rows[i].Cells.Count; column++)
					{
						for (int row = i; row <= end; row++)
						{
							yield return this.CellText(rows[row].Cells[column]);
						}
					}
					i = end;
				}
				else
				{
					yield return this.LineText(rows[i], left);
				}
			}
		}

		/// <summary>A word broken by a hyphen at the end of a line is joined with its rest from the next line of the paragraph.</summary>
		private static void RemoveHyphens(List<TextRow> paragraph)
		{
			for (int i = 0; i + 1 < paragraph.Count; i++)
			{
				List<TextWord> cell = paragraph[i].Cells.Last();
				List<TextWord> next = paragraph[i + 1].Cells[0];
				string text = cell.Last().Text;
				if (text.Length > 1 && text.EndsWith("-") && char.IsLetter(text[text.Length - 2]) && char.IsLower(next[0].Text[0]))
				{
					cell.Last().Text = text.Substring(0, text.Length - 1) + next[0].Text;
					next.RemoveAt(0);
					if (next.Count == 0)
					{
						paragraph[i + 1].Cells.RemoveAt(0);
					}
				}
			}
			paragraph.RemoveAll(r => r.Cells.Count == 0);
		}

		/// <summary>Finds the text on the page: with WordMatchingMode any substring, the words with any spaces and line breaks
		/// between them (SmartMatch), or whole words only; with RegexSearch the text is a regular expression.</summary>
		public bool Find(int pageIndex, string text, bool caseSensitive)
		{
			List<TextWord> words = this.GetLines(pageIndex).SelectMany(l => l.Words).ToList();
			StringBuilder pageText = new StringBuilder();
			List<int> wordOf = new List<int>();
			for (int i = 0; i < words.Count; i++)
			{
				if (i > 0)
				{
					pageText.Append(' ');
					wordOf.Add(-1);
				}
				pageText.Append(words[i].Text);
				wordOf.AddRange(Enumerable.Repeat(i, words[i].Text.Length));
			}
			string pattern = this.RegexSearch ? text : Regex.Escape(text);
			if (this.WordMatchingMode == WordMatchingMode.SmartMatch && !this.RegexSearch)
			{
				pattern = string.Join("\\s*", text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(Regex.Escape));
			}
			else if (this.WordMatchingMode == WordMatchingMode.WholeWord)
			{
				pattern = "\\b(?:" + pattern + ")\\b";
			}
			this.hits = Regex.Matches(pageText.ToString(), pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).Cast<Match>().Where(m => m.Length > 0)
				.Select(m => new SearchResult(m.Value, wordOf.Skip(m.Index).Take(m.Length).Where(w => w >= 0).Distinct().Select(w => words[w].Bounds))).ToList();
			this.hit = -1;
			return this.FindNext();
		}

		/// <summary>The next hit on the page of the last Find.</summary>
		public bool FindNext()
		{
			this.hit++;
			this.FoundText = this.hit < this.hits.Count ? this.hits[this.hit] : null;
			return this.FoundText != null;
		}

		private sealed class SearchResultElement : ISearchResultElement
		{
			public RectangleF Bounds { get; set; }
		}

		private sealed class SearchResult : ISearchResult
		{
			public SearchResult(string text, IEnumerable<RectangleF> words)
			{
				this.Text = text;
				this.Elements = words.Select(w => (ISearchResultElement)new SearchResultElement { Bounds = w }).ToList();
				this.Bounds = words.Aggregate(RectangleF.Union);
			}

			public string Text { get; private set; }

			public RectangleF Bounds { get; private set; }

			public float Left
			{
				get { return this.Bounds.Left; }
			}

			public float Top
			{
				get { return this.Bounds.Top; }
			}

			public float Width
			{
				get { return this.Bounds.Width; }
			}

			public float Height
			{
				get { return this.Bounds.Height; }
			}

			public IList<ISearchResultElement> Elements { get; private set; }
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
