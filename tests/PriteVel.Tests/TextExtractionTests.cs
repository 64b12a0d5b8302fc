/*
 * Checks text export end to end. Each UI test opens a TestPdf file in the main window, sets up a
 * tool panel, clicks save and reads the file written beside the PDF. TextRules and Extract call
 * the extractor library directly to pin down the layout rules the exports rely on.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Bytescout.PDFExtractor;
using NPOI.SS.UserModel;
using PriteVel;
using Xunit;

public class TextExtractionTests
{
	/// <summary>
	/// Three rows of two cells; under Build's layout the quantities sit at x = 222, 150 points
	/// right of the names.
	/// </summary>
	private const string Table = "Name\tQty\nApple\t3\nPear\t5";

	/// <summary>Opens the PDF, sets up the tree node's panel, clicks its save button and returns the file written beside the PDF.</summary>
	private static string Save<T>(string pdf, string node, string button, string extension, System.Action<T> setUp) where T : UserControl
	{
		string output = null;
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			T panel = Ui.Panel<T>(main, node);
			setUp(panel);
			using (Dialogs dialogs = new Dialogs())
			{
				Ui.Click(panel, button);
				// No answers are queued, so the single dialog a save raises is accepted; any other
				// count fails the test.
				Assert.Single(dialogs.Shown);
			}
			// The PDF's folder is new, and OpenMain makes it the last save folder, so the output
			// is the only file there with the extension.
			output = Directory.GetFiles(Path.GetDirectoryName(pdf), "*" + extension).Single();
		});
		return output;
	}

	[Fact]
	public void TxtHoldsTheTextOfTwoPagesInOrder()
	{
		string pdf = TestPdf.Save(TestPdf.Text("first page\nsecond line", "last page"));
		string file = Save<PropertiesExtractTextAsTXT>(pdf, "ExtractTextAsTXT", "btnSave", ".txt", panel =>
		{
			// Selects a page range and sets its end to page 2, the document's last page.
			Ui.Click(panel, "rbRange");
			Ui.Field<NumericUpDown>(panel, "nudPageEnd").Value = 2;
		});
		// The empty line separates the text of the two pages.
		Assert.Equal(new[] { "first page", "second line", "", "last page" }, File.ReadAllLines(file));
	}

	[Fact]
	public void CsvSeparatesTheColumnsWithTheChosenSymbol()
	{
		string pdf = TestPdf.Save(TestPdf.Text(Table + "\nFig;dried\t7"));
		string file = Save<PropertiesExtractTextAsCSV>(pdf, "ExtractTextAsCSV", "btnExtract", ".csv", panel =>
		{
			Ui.Field<ComboBox>(panel, "cmbSeparatorSymbol").SelectedIndex = 1;
			// The handler is called directly because setting SelectedIndex in code moves no focus,
			// so Validated is never raised.
			panel.GetType().GetMethod("cmbSeparatorSymbol_Validated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { null, null });
		});
		// Index 1 gives the semicolon, and a cell that contains the separator is quoted.
		Assert.Equal(new[] { "Name;Qty", "Apple;3", "Pear;5", "\"Fig;dried\";7" }, File.ReadAllLines(file));
	}

	[Fact]
	public void XmlHoldsThePagesRowsAndCells()
	{
		string pdf = TestPdf.Save(TestPdf.Text(Table));
		string file = Save<PropertiesExtractTextAsXML>(pdf, "ExtractTextAsXML", "btnExtract", ".xml", panel => Ui.Click(panel, "rbCurrentPageButton"));
		XElement page = XDocument.Load(file).Root.Element("page");
		// Page indexes are zero-based.
		Assert.Equal("0", page.Attribute("index").Value);
		Assert.Equal(new[] { "Name", "Qty", "Apple", "3", "Pear", "5" }, page.Elements("row").Elements("cell").Select(c => c.Value));
		// The cell's x is the position in points that Build gave the first column.
		Assert.Equal("72", page.Element("row").Element("cell").Attribute("x").Value);
	}

	[Fact]
	public void XlsHoldsTheCellsOfEveryPage()
	{
		string pdf = TestPdf.Save(TestPdf.Text(Table, "second page"));
		string file = Save<PropertiesExtractTextAsXLS>(pdf, "ExtractTextAsXLS", "btnProceed", ".xls", panel => Ui.Click(panel, "rbXLSAllPages"));
		using (FileStream stream = File.OpenRead(file))
		{
			IWorkbook workbook = WorkbookFactory.Create(stream);
			Assert.Equal(2, workbook.NumberOfSheets);
			// Row and cell indexes are zero-based: row 2 is Pear and cell 1 holds its quantity,
			// stored as text.
			Assert.Equal("Qty", workbook.GetSheetAt(0).GetRow(0).GetCell(1).StringCellValue);
			Assert.Equal("5", workbook.GetSheetAt(0).GetRow(2).GetCell(1).StringCellValue);
			Assert.Equal("second page", workbook.GetSheetAt(1).GetRow(0).GetCell(0).StringCellValue);
		}
	}

	[Fact]
	public void TxtJoinsAWordBrokenAcrossLinesOneAndAHalfFontSizesApart()
	{
		// 18 points between baselines is one and a half times the 12 pt font size.
		string pdf = TestPdf.Save(TestPdf.Lines(18, "The cooperative shipped the fruit by refrig-", "erated truck on Tuesday."));
		string file = Save<PropertiesExtractTextAsTXT>(pdf, "ExtractTextAsTXT", "btnSave", ".txt", panel => { });
		// Lines are trimmed before comparing, so indentation in the output does not count.
		Assert.Equal(new[] { "The cooperative shipped the fruit by refrigerated", "truck on Tuesday." }, File.ReadAllLines(file).Select(l => l.Trim()));
	}

	private static string[] Extract(string pdf, System.Action<TextExtractor> setUp)
	{
		// out.txt is written into the PDF's own test folder, and each call overwrites it.
		string file = Path.Combine(Path.GetDirectoryName(pdf), "out.txt");
		using (TextExtractor extractor = new TextExtractor("demo", "demo"))
		{
			// Options are set before the document loads.
			setUp(extractor);
			extractor.LoadDocumentFromFile(pdf);
			extractor.SavePageTextToFile(0, file);
		}
		return File.ReadAllLines(file);
	}

	[Fact]
	public void TextRules()
	{
		// Rows 0 to 2 are the table, row 3 is empty, and rows 4 and 5 are the hyphenated
		// paragraph.
		string pdf = TestPdf.Save(TestPdf.Text(Table + "\n\nwith a hyphen-\nated word"));
		// the area keeps only the text inside it: the Qty column, from y 60 to 110 (points from the top)
		Assert.Equal(new[] { "Qty", "3", "5" }, Extract(pdf, e => e.SetExtractionArea(new RectangleF(200, 60, 100, 50))));
		// the 150 pt column gap splits the columns at the default ratio, not at 40 spaces, nor at 0
		Assert.Equal("Name\tQty", Extract(pdf, e => { })[0]);
		Assert.Equal("Name Qty", Extract(pdf, e => e.DetectNewColumnBySpacesRatio = 40)[0]);
		Assert.Equal("Name Qty", Extract(pdf, e => e.DetectNewColumnBySpacesRatio = 0)[0]);
		// Column by column, the first column's cells come before the second column's.
		Assert.Equal(new[] { "Name", "Apple", "Pear", "Qty", "3", "5" }, Extract(pdf, e => e.ExtractColumnByColumn = true).Take(6));
		// a word broken at the end of a line is joined again; unwrapped, the lines of a paragraph are one line
		Assert.Equal(new[] { "with a hyphen-", "ated word" }, Extract(pdf, e => { }).Skip(3));
		Assert.Equal(new[] { "with a hyphenated", "word" }, Extract(pdf, e => e.RemoveHyphenation = true).Skip(3));
		// With both options, the output has two lines and the paragraph is the second.
		Assert.Equal(new[] { "with a hyphenated word" }, Extract(pdf, e => { e.RemoveHyphenation = true; e.Unwrap = true; }).Skip(1));
	}
}
