/*
 * Drives the main form's find-text, document-info and table-detection panels on generated PDFs,
 * then checks the search and table rules of the underlying extractor and detector directly. Each
 * UI test saves a PDF and opens it in MainForm inside Ui.Run. It then sets panel controls by field
 * name, clicks buttons and reads MainForm.SelectionInPoints or panel labels. Two tests then open a
 * second file inside a Dialogs scope and check that the next search starts over in that document.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bytescout.PDFExtractor;
using PriteVel;
using UglyToad.PdfPig.Writer;
using Xunit;

public class UtilityTests
{
	[Fact]
	public void FindSelectsTheHitAndFindAgainMovesToTheNextOneThenToTheNewDocument()
	{
		string pdf = TestPdf.Save(TestPdf.Text("one apple here", "\n\nanother apple"));
		string other = TestPdf.Save(TestPdf.Text("\t\tapple"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			PropertiesFindText panel = Ui.Panel<PropertiesFindText>(main, "FindText");
			Ui.Field<TextBox>(panel, "textBoxString").Text = "apple";
			Ui.Click(panel, "buttonFind");
			Assert.Equal(0, main.CurrentPageIndex);
			// The expected rectangle is in points and matches if each of X, Y, Width and Height is
			// within one point.
			Assert.Equal(new RectangleF(95.35f, 63.38f, 29.35f, 8.62f), main.SelectionInPoints.Single(), new Near());
			Assert.StartsWith("\"apple\" found on page 1", Ui.Field<Label>(panel, "labelSearchResult").Text);
			Ui.Click(panel, "buttonFind");
			Assert.Equal(1, main.CurrentPageIndex);
			// Precision 0 compares the values after rounding to whole points.
			Assert.Equal(116f, main.SelectionInPoints.Single().Left, 0);
			// The second page's text starts with two line breaks, so the hit sits two 16-point
			// lines below the first page's top line at 63.4.
			Assert.Equal(63.4f + 2 * 16, main.SelectionInPoints.Single().Top, 0);
			using (new Dialogs(Dialogs.Type(other)))
			{
				main.tsbOpen_Click(main, EventArgs.Empty);
			}
			Ui.Click(panel, "buttonFind");
			Assert.Equal(372, main.SelectionInPoints.Single().Left, 0);
			// a resolution picked from the list is taken without its unit
			Ui.Field<ComboBox>(panel, "comboBoxOCRResolution").SelectedIndex = 0;
			Assert.Equal(72, ExportDefaults.FindOcrDpi);
		});
	}

	[Fact]
	public void DocumentInfoShowsThePageCountTitleAndAuthor()
	{
		string pdf = TestPdf.Save(TestPdf.Build((builder, page, index) =>
		{
			builder.DocumentInformation.Title = "Annual Report";
			builder.DocumentInformation.Author = "Ada Lovelace";
		}, "one", "two"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			string[] lines = Ui.Field<TextBox>(Ui.Panel<PropertiesUtilityDocumentInfo>(main, "UtilityDocumentInfo"), "PropertiesText").Lines;
			Assert.Contains("Number of pages: 2", lines);
			Assert.Contains("Page size: 612 x 792", lines);
			Assert.Contains("Title: Annual Report", lines);
			Assert.Contains("Author: Ada Lovelace", lines);
		});
	}

	[Fact]
	public void FindNextTableSelectsTheTableAndAHigherLimitFindsNone()
	{
		string pdf = TestPdf.Save(TestPdf.Text("Prices\nName\tQty\tPrice\nApple\t3\t1.20\nPear\t5\t0.80\nThat is all."));
		string other = TestPdf.Save(TestPdf.Text("Name\tQty\tPrice\nFig\t7\t2.10\nPlum\t9\t0.40"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			PropertiesUtilityDetectTables panel = Ui.Panel<PropertiesUtilityDetectTables>(main, "UtilityDetectTables");
			NumericUpDown minRows = Ui.Field<NumericUpDown>(panel, "numMinRows");
			Ui.Field<NumericUpDown>(panel, "numMinColumns").Value = 3;
			minRows.Value = 3;
			// Validation commits the typed values before the click; without it the search may
			// still use the old limits.
			panel.ValidateChildren(); // as when the focus leaves the boxes
			Ui.Click(panel, "btnFind");
			Assert.Equal(new RectangleF(72, 79.4f, 327.4f, 40.6f), main.SelectionInPoints.Single(), new Near());
			// in another document the search starts again at its first table
			using (new Dialogs(Dialogs.Type(other)))
			{
				main.tsbOpen_Click(main, EventArgs.Empty);
			}
			Ui.Click(panel, "btnFind");
			Assert.Equal(new RectangleF(72, 63.4f, 327.4f, 40.6f), main.SelectionInPoints.Single(), new Near());
			// Changing a limit clears the current selection at once, before any new search.
			minRows.Value = 4;
			Assert.Empty(main.SelectionInPoints);
			panel.ValidateChildren();
			Ui.Click(panel, "btnFind");
			Assert.Equal("not found", Ui.Field<Label>(panel, "lblFoundTableRectText").Text);
		});
	}

	private static string[] Hits(string pdf, string text, bool caseSensitive, WordMatchingMode mode, bool regex = false)
	{
		using (TextExtractor extractor = new TextExtractor("demo", "demo"))
		{
			extractor.WordMatchingMode = mode;
			extractor.RegexSearch = regex;
			extractor.LoadDocumentFromFile(pdf);
			// Find starts on page 0 and each FindNext is asked for lazily, so TakeWhile stops
			// calling it after the first miss. That caps the result at ten hits. ToArray runs the
			// query while the extractor is still undisposed.
			return extractor.Find(0, text, caseSensitive) ? new[] { extractor.FoundText }.Concat(Enumerable.Range(0, 9).Select(i => extractor.FindNext() ? extractor.FoundText : null).TakeWhile(r => r != null)).Select(r => r.Text).ToArray() : new string[0];
		}
	}

	[Fact]
	public void SearchRules()
	{
		string pdf = TestPdf.Save(TestPdf.Text("Apple pie and pineapple\nred apple\ntree in 2024"));
		// Substring ignoring case matches the capitalised word, the end of "pineapple" and "red
		// apple", which gives three hits. Case-sensitive search drops "Apple", and whole-word
		// search drops "pineapple".
		Assert.Equal(new[] { "Apple", "apple", "apple" }, Hits(pdf, "apple", false, WordMatchingMode.Substring));
		Assert.Equal(new[] { "apple", "apple" }, Hits(pdf, "apple", true, WordMatchingMode.Substring));
		Assert.Equal(new[] { "Apple", "apple" }, Hits(pdf, "apple", false, WordMatchingMode.WholeWord));
		// Smart matching treats the run of spaces as matching the line break between "apple" and
		// "tree".
		Assert.Equal(new[] { "apple\ntree".Replace("\n", " ") }, Hits(pdf, "apple   tree", false, WordMatchingMode.SmartMatch));
		Assert.Equal(new[] { "2024" }, Hits(pdf, "[0-9]+", false, WordMatchingMode.Substring, true));
		using (TextExtractor extractor = new TextExtractor("demo", "demo"))
		{
			extractor.LoadDocumentFromFile(pdf);
			Assert.True(extractor.Find(0, "red apple", false));
			// The phrase spans two text elements, so one hit can cover more than one element.
			Assert.Equal(2, extractor.FoundText.Elements.Count);
		}
	}

	[Fact]
	public void TableRules()
	{
		string pdf = TestPdf.Save(TestPdf.Text("a\tb\tc\n1\t2\t3\nnote\n4\t5\t6\n\n\n7\t8\t9\n10\t11\t12"));
		// Collects every table on page 0 for the given minimum rows, allowed invalid rows and
		// required blank lines, with at least three columns.
		Func<int, int, int, RectangleF[]> tables = (rows, invalid, breaks) =>
		{
			using (TableDetector detector = new TableDetector("demo", "demo"))
			{
				detector.DetectionMinNumberOfColumns = 3;
				detector.DetectionMinNumberOfRows = rows;
				detector.DetectionMaxNumberOfInvalidSubsequentRowsAllowed = invalid;
				detector.DetectionMinNumberOfLineBreaksBetweenTables = breaks;
				detector.LoadDocumentFromFile(pdf);
				RectangleF area;
				bool found = detector.FindTable(0, out area);
				var list = new System.Collections.Generic.List<RectangleF>();
				for (; found; found = detector.FindNextTable(out area))
				{
					list.Add(area);
				}
				return list.ToArray();
			}
		};
		// a row of fewer columns ends a table unless allowed; blocks below the minimum rows are no tables
		Assert.Equal(2, tables(2, 0, 0).Length);
		// Four rows are more than either block has when the single-column "note" line ends the
		// first block.
		Assert.Empty(tables(4, 0, 0));
		Assert.Single(tables(4, 1, 0));
		// two empty lines end a table when two are asked for
		Assert.Equal(2, tables(2, 1, 2).Length);
	}
}

internal sealed class Near : System.Collections.Generic.IEqualityComparer<RectangleF>
{
	public bool Equals(RectangleF a, RectangleF b)
	{
		// Tolerance of under one point on each field absorbs font-metric rounding in the asserted
		// coordinates.
		return Math.Abs(a.X - b.X) < 1 && Math.Abs(a.Y - b.Y) < 1 && Math.Abs(a.Width - b.Width) < 1 && Math.Abs(a.Height - b.Height) < 1;
	}

	public int GetHashCode(RectangleF rectangle)
	{
		// A constant hash makes every pair fall through to Equals. A hash built from exact values
		// would split rectangles that Equals treats as near.
		return 0;
	}
}
