// Stand-in for the Bytescout PDF SDK: the text options and OCR settings its text-reading extractors share, and the
// layout they rest on (words into lines in reading order, lines into cells by the column gap, lines into paragraphs),
// written from their callers in src/ and reading the words with PdfPig. No OCR engine is had here: the OCR settings
// are kept and change nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Bytescout.PDFExtractor;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;

namespace Bytescout
{
	/// <summary>A word of the page, in points from the page's top left corner.</summary>
	internal sealed class TextWord
	{
		public string Text;

		public RectangleF Bounds;

		/// <summary>The base line's distance from the page's top.</summary>
		public float Baseline;

		public float FontSize;

		public string FontName;

		/// <summary>The width of a space in this word's font size.</summary>
		public float SpaceWidth
		{
			get { return 0.3f * this.FontSize; }
		}
	}

	/// <summary>A line of the page (or a paragraph of lines), its words split into cells.</summary>
	internal sealed class TextRow
	{
		public List<List<TextWord>> Cells = new List<List<TextWord>>();

		public IEnumerable<TextWord> Words
		{
			get { return this.Cells.SelectMany(c => c); }
		}

		public RectangleF Bounds
		{
			get { return Union(this.Words); }
		}

		public float FontSize
		{
			get { return this.Words.Average(w => w.FontSize); }
		}

		public float Baseline
		{
			get { return this.Words.Max(w => w.Baseline); }
		}

		public static RectangleF Union(IEnumerable<TextWord> words)
		{
			RectangleF bounds = RectangleF.Empty;
			foreach (TextWord word in words)
			{
				bounds = bounds.IsEmpty ? word.Bounds : RectangleF.Union(bounds, word.Bounds);
			}
			return bounds;
		}
	}

	public abstract class TextExtractorBase : PdfSource
	{
		protected TextExtractorBase(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
			this.DetectNewColumnBySpacesRatio = 1.2f;
			this.OCRLanguage = "eng";
			this.OCRResolution = 300f;
			this.DetectLinesInsteadOfParagraphs = true;
		}

		/// <summary>A gap wider than this many spaces starts a new column; 0 detects none.</summary>
		public float DetectNewColumnBySpacesRatio { get; set; }

		/// <summary>Keeps the horizontal layout with spaces.</summary>
		public bool PreserveFormattingOnTextExtraction { get; set; }

		/// <summary>Removes the spaces around a text and runs of spaces in it.</summary>
		public bool TrimSpaces { get; set; }

		/// <summary>A row a line; otherwise the lines of a paragraph are joined into one row.</summary>
		public bool DetectLinesInsteadOfParagraphs { get; set; }

		/// <summary>The columns of the rows below a row of several columns are those of that row (its header).</summary>
		public bool AutoAlignColumnsToHeader { get; set; }

		public OCRMode OCRMode { get; set; }

		public string OCRLanguage { get; set; }

		public float OCRResolution { get; set; }

		/// <summary>True for a page that has images and no text.</summary>
		public bool IsOCRRecommendedForPage(int pageIndex)
		{
			Page page = this.GetPage(pageIndex);
			return page.Letters.All(l => string.IsNullOrWhiteSpace(l.Value)) && page.NumberOfImages > 0;
		}

		/// <summary>The page's words inside the extraction area, in points from its top left corner.</summary>
		internal List<TextWord> GetWords(int pageIndex)
		{
			Page page = this.GetPage(pageIndex);
			List<TextWord> words = new List<TextWord>();
			foreach (Word word in page.GetWords())
			{
				TextWord textWord = new TextWord { Text = word.Text, Bounds = ToTopLeft(word.BoundingBox, page), Baseline = ToTopLeft(new PdfRectangle(word.Letters[0].StartBaseLine, word.Letters[0].StartBaseLine), page).Y, FontSize = (float)word.Letters.Average(l => l.PointSize), FontName = word.FontName };
				if (!string.IsNullOrWhiteSpace(textWord.Text) && this.InArea(textWord.Bounds))
				{
					words.Add(textWord);
				}
			}
			return words;
		}

		/// <summary>The page's lines in reading order (top to bottom, left to right), each split into cells.</summary>
		internal List<TextRow> GetLines(int pageIndex)
		{
			List<List<TextWord>> lines = new List<List<TextWord>>();
			foreach (TextWord word in this.GetWords(pageIndex).OrderBy(w => w.Bounds.Top))
			{
				float middle = word.Bounds.Top + word.Bounds.Height / 2;
				List<TextWord> line = lines.LastOrDefault(l => middle >= l.Min(w => w.Bounds.Top) && middle <= l.Max(w => w.Bounds.Bottom));
				if (line == null)
				{
					lines.Add(line = new List<TextWord>());
				}
				line.Add(word);
			}
			List<TextRow> rows = new List<TextRow>();
			foreach (List<TextWord> line in lines)
			{
				TextRow row = new TextRow();
				TextWord previous = null;
				foreach (TextWord word in line.OrderBy(w => w.Bounds.Left))
				{
					float gap = previous == null ? 0 : word.Bounds.Left - previous.Bounds.Right;
					if (previous == null || (this.DetectNewColumnBySpacesRatio > 0 && gap > this.DetectNewColumnBySpacesRatio * Math.Max(word.SpaceWidth, previous.SpaceWidth)))
					{
						row.Cells.Add(new List<TextWord>());
					}
					row.Cells[row.Cells.Count - 1].Add(word);
					previous = word;
				}
				rows.Add(row);
			}
			if (this.AutoAlignColumnsToHeader)
			{
				AlignToHeaders(rows);
			}
			return rows;
		}

		/// <summary>The page's rows: its lines, or with DetectLinesInsteadOfParagraphs off its paragraphs.</summary>
		internal List<TextRow> GetRows(int pageIndex)
		{
			List<TextRow> lines = this.GetLines(pageIndex);
			return this.DetectLinesInsteadOfParagraphs ? lines : Paragraphs(lines).Select(Join).ToList();
		}

		/// <summary>Consecutive lines of as many cells, their base lines at most one and a half font sizes apart (give or take half a point).</summary>
		internal static List<List<TextRow>> Paragraphs(List<TextRow> lines)
		{
			List<List<TextRow>> paragraphs = new List<List<TextRow>>();
			TextRow previous = null;
			foreach (TextRow line in lines)
			{
				if (previous == null || line.Cells.Count != previous.Cells.Count || line.Baseline - previous.Baseline > 1.5f * previous.FontSize + 0.5f)
				{
					paragraphs.Add(new List<TextRow>());
				}
				paragraphs[paragraphs.Count - 1].Add(line);
				previous = line;
			}
			return paragraphs;
		}

		/// <summary>The lines of a paragraph as one row, cell by cell.</summary>
		internal static TextRow Join(List<TextRow> paragraph)
		{
			TextRow row = new TextRow();
			foreach (TextRow line in paragraph)
			{
				for (int i = 0; i < line.Cells.Count; i++)
				{
					if (row.Cells.Count <= i)
					{
						row.Cells.Add(new List<TextWord>());
					}
					row.Cells[i].AddRange(line.Cells[i]);
				}
			}
			return row;
		}

		/// <summary>Below a row of several cells, the words of the next rows of several cells go to the header's columns.</summary>
		private static void AlignToHeaders(List<TextRow> rows)
		{
			TextRow header = null;
			foreach (TextRow row in rows)
			{
				if (row.Cells.Count < 2)
				{
					header = null;
				}
				else if (header == null)
				{
					header = row;
				}
				else
				{
					List<float> starts = header.Cells.Select(c => c[0].Bounds.Left).ToList();
					List<TextWord> words = row.Words.ToList();
					row.Cells = starts.Select(s => new List<TextWord>()).ToList();
					foreach (TextWord word in words)
					{
						int column = starts.FindLastIndex(s => s <= word.Bounds.Left + word.SpaceWidth);
						row.Cells[Math.Max(0, column)].Add(word);
					}
				}
			}
		}

		/// <summary>The text of a cell: its words with one space between them, or as many as the gap holds.</summary>
		internal string CellText(List<TextWord> cell)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < cell.Count; i++)
			{
				if (i > 0)
				{
					float gap = cell[i].Bounds.Left - cell[i - 1].Bounds.Right;
					int spaces = this.PreserveFormattingOnTextExtraction ? Math.Max(1, (int)Math.Round(gap / cell[i].SpaceWidth)) : 1;
					text.Append(' ', spaces);
				}
				text.Append(this.WordText(cell[i]));
			}
			return this.Trim(text.ToString());
		}

		/// <summary>The cells joined by tabs, or with PreserveFormattingOnTextExtraction each word where it stands from the
		/// page's leftmost word, a column half a font size wide.</summary>
		internal string LineText(TextRow row, float left)
		{
			if (!this.PreserveFormattingOnTextExtraction)
			{
				return string.Join("\t", row.Cells.Select(this.CellText));
			}
			StringBuilder text = new StringBuilder();
			int length = 0;
			foreach (TextWord word in row.Words)
			{
				int column = (int)Math.Round((word.Bounds.Left - left) / (0.5f * word.FontSize));
				int spaces = Math.Max(length > 0 ? 1 : 0, column - length);
				text.Append(' ', spaces).Append(this.WordText(word));
				length += spaces + word.Text.Length;
			}
			return this.Trim(text.ToString());
		}

		/// <summary>A word as it is written into a line or a cell.</summary>
		internal virtual string WordText(TextWord word)
		{
			return word.Text;
		}

		internal virtual string Trim(string text)
		{
			return this.TrimSpaces ? Regex.Replace(text.Trim(), " {2,}", " ") : text;
		}
	}
}
