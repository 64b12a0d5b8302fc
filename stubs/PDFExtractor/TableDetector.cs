// Stand-in for the Bytescout PDFExtractor SDK's table detector, written from its callers in src/, reading the PDF with
// PdfPig: blocks of consecutive text lines whose words stand in enough columns for enough rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Bytescout.PDFExtractor
{
	public class TableDetector : TextExtractorBase
	{
		private List<RectangleF> tables = new List<RectangleF>();

		private int table;

		public TableDetector(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public int DetectionMinNumberOfColumns { get; set; }

		public int DetectionMinNumberOfRows { get; set; }

		/// <summary>Rows of fewer columns that a table may hold in a row.</summary>
		public int DetectionMaxNumberOfInvalidSubsequentRowsAllowed { get; set; }

		/// <summary>Empty lines that end a table; 0 ends none.</summary>
		public int DetectionMinNumberOfLineBreaksBetweenTables { get; set; }

		/// <summary>The first table of the page; area bounds it in points from the page's top left corner.</summary>
		public bool FindTable(int pageIndex, out RectangleF area)
		{
			this.tables = this.FindTables(this.GetRows(pageIndex));
			this.table = -1;
			return this.FindNextTable(out area);
		}

		/// <summary>The next table of the page of the last FindTable.</summary>
		public bool FindNextTable(out RectangleF area)
		{
			this.table++;
			area = this.table < this.tables.Count ? this.tables[this.table] : RectangleF.Empty;
			return this.table < this.tables.Count;
		}

		private List<RectangleF> FindTables(List<TextRow> rows)
		{
			List<RectangleF> found = new List<RectangleF>();
			int i = 0;
			while (i < rows.Count)
			{
				if (rows[i].Cells.Count < this.DetectionMinNumberOfColumns)
				{
					i++;
					continue;
				}
				int end = i;
				int valid = 1;
				for (int j = i + 1, invalid = 0; j < rows.Count && !this.BreakBetween(rows[j - 1], rows[j]); j++)
				{
					if (rows[j].Cells.Count >= this.DetectionMinNumberOfColumns)
					{
						end = j;
						valid++;
						invalid = 0;
					}
					else if (++invalid > this.DetectionMaxNumberOfInvalidSubsequentRowsAllowed)
					{
						break;
					}
				}
				if (valid >= this.DetectionMinNumberOfRows)
				{
					found.Add(TextRow.Union(rows.Skip(i).Take(end - i + 1).SelectMany(r => r.Words)));
				}
				i = end + 1;
			}
			return found;
		}

		/// <summary>Whether at least DetectionMinNumberOfLineBreaksBetweenTables empty lines (a line 1.2 font sizes high) stand between the rows.</summary>
		private bool BreakBetween(TextRow above, TextRow below)
		{
			int emptyLines = (int)Math.Round((below.Bounds.Top - above.Bounds.Top) / (1.2f * above.FontSize)) - 1;
			return this.DetectionMinNumberOfLineBreaksBetweenTables > 0 && emptyLines >= this.DetectionMinNumberOfLineBreaksBetweenTables;
		}
	}
}
