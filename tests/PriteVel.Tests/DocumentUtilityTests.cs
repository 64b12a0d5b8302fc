/*
 * Checks the split, merge and rotate panels and DocumentMerger. The tests build PDFs of known page
 * texts with TestPdf and drive the panels through Ui, with Dialogs objects scoped around the
 * clicks that raise dialogs. They then compare the written files' texts page by page, read with
 * PdfPig. The panels share state held in ExportDefaults and in the main form's current page, so
 * tests clear or set it before clicking. The last test calls DocumentMerger directly to see its
 * PasswordRequired handler supply a password.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteVel;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;
using UglyToad.PdfPig.Tokens;
using Xunit;

public class DocumentUtilityTests
{
	/// <summary>
	/// Gives each page's text in page order, so a whole output file can be compared in one
	/// Assert.Equal.
	/// </summary>
	private static string[] Texts(string pdf)
	{
		using (PdfDocument document = PdfDocument.Open(pdf))
		{
			return document.GetPages().Select(p => p.Text).ToArray();
		}
	}

	private static string FivePages()
	{
		return TestPdf.Save(TestPdf.Text("page1", "page2", "page3", "page4", "page5"), "five.pdf");
	}

	[Fact]
	public void SplitAtAPageGivesTheTwoPartsAndARangeGivesThosePages()
	{
		string pdf = FivePages();
		string folder = Path.GetDirectoryName(pdf);
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			PropertiesUtilitySplit panel = Ui.Panel<PropertiesUtilitySplit>(main, "UtilitySplit");
			// Sets the page the split is made at. With index 2, the first part gets page1 and
			// page2 and the second gets page3 to page5, as checked at the end.
			main.CurrentPageIndex = 2;
			Ui.Click(panel, "splitLoadButton");
			// Here splitPagesRangeRadio selects the two-part split, while splitAllPagesRadio below
			// selects a from-to range.
			Ui.Click(panel, "splitPagesRangeRadio");
			using (new Dialogs())
			{
				Ui.Click(panel, "splitSelectButton");
			}
			Ui.Click(panel, "splitAllPagesRadio");
			Ui.Field<NumericUpDown>(panel, "splitAllPagesFromNumeric").Value = 2;
			// Pages 2 to 4 go to five_after_2_p.pdf, checked right after.
			Ui.Field<NumericUpDown>(panel, "splitAllPagesToNumeric").Value = 4;
			using (new Dialogs())
			{
				Ui.Click(panel, "splitSelectButton");
			}
			Assert.Equal(new[] { "page2", "page3", "page4" }, Texts(Path.Combine(folder, "five_after_2_p.pdf")));
			// opened again, the panel shows the range's end; the range saved over the earlier file replaces it
			Ui.Panel<PropertiesUtilityMerge>(main, "UtilityMerge");
			panel = Ui.Panel<PropertiesUtilitySplit>(main, "UtilitySplit");
			Assert.Equal(4, Ui.Field<TrackBar>(panel, "splitEndPageTrackBar").Value);
			Assert.Equal(4, Ui.Field<NumericUpDown>(panel, "splitAllPagesToNumeric").Value);
			// Both ranges start at page 2 and are saved under the same file name, so saving 2 to 5
			// meets the file written for 2 to 4.
			Ui.Field<NumericUpDown>(panel, "splitAllPagesToNumeric").Value = 5;
			Dialogs prompt = null;
			// The save dialog's handler opens a nested Dialogs scope before accepting. The replace
			// prompt that follows is therefore answered by the nested scope and recorded in
			// prompt, not in dialogs.
			using (Dialogs dialogs = new Dialogs(form =>
			{
				using (prompt = new Dialogs(f => { }, Dialogs.Accept)) // the save dialog asks whether to replace the file
				{
					Dialogs.Accept(form);
				}
			}))
			{
				Ui.Click(panel, "splitSelectButton");
				// Only the save dialog reaches the outer scope.
				Assert.Single(dialogs.Shown);
			}
			Assert.Contains("already exists", prompt.Shown.Last());
		});
		// Single needs exactly one file for each part, matched by the five_1_ and five_2_
		// prefixes.
		Assert.Equal(new[] { "page1", "page2" }, Texts(Directory.GetFiles(folder, "five_1_*").Single()));
		Assert.Equal(new[] { "page3", "page4", "page5" }, Texts(Directory.GetFiles(folder, "five_2_*").Single()));
		// The later range replaced the earlier file, which now holds page2 to page5.
		Assert.Equal(new[] { "page2", "page3", "page4", "page5" }, Texts(Path.Combine(folder, "five_after_2_p.pdf")));
	}

	[Fact]
	public void MergeJoinsTheFilesInTheListsOrder()
	{
		string two = TestPdf.Save(TestPdf.Text("a1", "a2"));
		string three = TestPdf.Save(TestPdf.Text("b1", "b2", "b3"));
		string output = null;
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(two);
			// The merge list lives in ExportDefaults and outlasts any one panel, so it is emptied
			// before the two adds.
			ExportDefaults.MergeFiles.Clear();
			PropertiesUtilityMerge panel = Ui.Panel<PropertiesUtilityMerge>(main, "UtilityMerge");
			// Each Add click takes the next typed file name, so the list ends with the two-page
			// file, then the three-page one.
			using (new Dialogs(Dialogs.Type(two), Dialogs.Type(three)))
			{
				Ui.Click(panel, "AddButton");
				Ui.Click(panel, "AddButton");
			}
			// Index 1 is the three-page file; moving it up puts it first.
			Ui.Field<ListView>(panel, "MergeFilesList").SelectedIndices.Add(1);
			panel.GetType().GetMethod("OnIdle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty }); // the idle pass enables Move Up
			Ui.Click(panel, "MoveUpButton");
			using (new Dialogs())
			{
				Ui.Click(panel, "MergeButton");
			}
			// The merged file goes to the last save folder under the name Merge_out.pdf.
			output = Path.Combine(Startup.ViewerConfig.LastSaveFolder, "Merge_out.pdf");
		});
		// The b pages come first, then the a pages.
		Assert.Equal(new[] { "b1", "b2", "b3", "a1", "a2" }, Texts(output));
	}

	[Fact]
	public void RotateTurnsEveryPage()
	{
		string pdf = TestPdf.Save(TestPdf.Text("one", "two"), "turn.pdf");
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			PropertiesUtilityRotate panel = Ui.Panel<PropertiesUtilityRotate>(main, "UtilityRotate");
			Ui.Click(panel, "btnAdd");
			// Angle index 0 is expected to give 90 degrees, checked on both pages below.
			Ui.Field<ComboBox>(panel, "comboBoxRotateAngle").SelectedIndex = 0;
			using (new Dialogs())
			{
				Ui.Click(panel, "buttonConvert");
			}
		});
		using (PdfDocument rotated = PdfDocument.Open(Path.Combine(Path.GetDirectoryName(pdf), "turn_Rotated.pdf")))
		{
			Assert.Equal(new[] { 90, 90 }, rotated.GetPages().Select(p => p.Rotation.Value));
		}
	}

	[Fact]
	public void RotatingAnEncryptedInputWritesEachStreamWithTheLengthOfItsData()
	{
		string pdf = TestPdf.Save(new TestPdf.Raw("pass").Save("Secret text"), "secret.pdf");
		Ui.Run(() =>
		{
			PropertiesUtilityRotate panel = Ui.Panel<PropertiesUtilityRotate>(Ui.OpenMain(pdf, "pass"), "UtilityRotate");
			Ui.Click(panel, "btnAdd");
			Ui.Field<ComboBox>(panel, "comboBoxRotateAngle").SelectedIndex = 0;
			// The click's dialogs are answered by accepting one and typing the document's password
			// into another.
			using (new Dialogs(Dialogs.Accept, Dialogs.Type("pass")))
			{
				Ui.Click(panel, "buttonConvert");
			}
		});
		// PdfDocument.Open gets no password here, so the rotated output has to open without one.
		using (PdfDocument rotated = PdfDocument.Open(Path.Combine(Path.GetDirectoryName(pdf), "secret_Rotated.pdf")))
		{
			// Loads every object listed in the cross-reference table and keeps the stream objects.
			StreamToken[] streams = rotated.Structure.CrossReferenceTable.ObjectOffsets.Keys.Select(r => rotated.Structure.GetObject(r).Data).OfType<StreamToken>().ToArray();
			Assert.NotEmpty(streams);
			// Length has to be a direct number, since the cast fails on any other token. It must
			// also equal the stream's byte count.
			Assert.All(streams, stream => Assert.Equal(stream.Data.Length, ((NumericToken)stream.StreamDictionary.Data["Length"]).Int));
			Assert.Equal("Secret text", rotated.GetPage(1).Text);
		}
	}

	[Fact]
	public void ThePanelsRefuseWhatCannotBeDone()
	{
		string onePage = TestPdf.Save(TestPdf.Text("alone"));
		string pdf = FivePages();
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(onePage);
			PropertiesUtilitySplit split = Ui.Panel<PropertiesUtilitySplit>(main, "UtilitySplit");
			// Clicks the button and returns the text of the one dialog it raised. Single fails if
			// there was none or more than one.
			Func<Control, string, string> message = (panel, button) =>
			{
				using (Dialogs dialogs = new Dialogs())
				{
					Ui.Click(panel, button);
					return dialogs.Shown.Single();
				}
			};
			Ui.Click(split, "splitLoadButton");
			// A one-page document is refused for the two-part split.
			Assert.Contains("only 1 page", message(split, "splitSelectButton"));
			using (new Dialogs(Dialogs.Type(pdf)))
			{
				// Opens the five-page document through the toolbar handler; the split panel is
				// fetched again afterwards to work on it.
				main.tsbOpen_Click(main, EventArgs.Empty);
			}
			split = Ui.Panel<PropertiesUtilitySplit>(main, "UtilitySplit");
			Ui.Click(split, "splitLoadButton");
			// a file that is no PDF is reported, and the loaded one stays the source
			string damaged = Path.Combine(Path.GetDirectoryName(pdf), "damaged.pdf");
			File.WriteAllText(damaged, "no PDF");
			using (Dialogs dialogs = new Dialogs(Dialogs.Type(damaged)))
			{
				Ui.Click(split, "splitFileBrowseButton");
				// Two dialogs are shown: the file choice and the report on the damaged file.
				Assert.Equal(2, dialogs.Shown.Count);
			}
			// The text box still names the five-page file.
			Assert.Equal(pdf, Ui.Field<TextBox>(split, "splitFileTextBox").Text);
			Ui.Click(split, "splitPagesRangeRadio");
			// Right after opening, the split page is page 1, which the panel refuses.
			Assert.Contains("Start Page = 1 is impossible", message(split, "splitSelectButton"));
			Ui.Click(split, "splitAllPagesRadio");
			Ui.Field<NumericUpDown>(split, "splitAllPagesFromNumeric").Value = 3;
			Ui.Field<NumericUpDown>(split, "splitAllPagesToNumeric").Value = 3;
			// From and to both at 3 is refused as an interval.
			Assert.Contains("Invalid interval", message(split, "splitSelectButton"));
			ExportDefaults.MergeFiles.Clear();
			// With the list emptied, merge needs at least two files.
			Assert.Contains("at least two PDF files", message(Ui.Panel<PropertiesUtilityMerge>(main, "UtilityMerge"), "MergeButton"));
			// Emptying the shared rotate source makes the rotate panel report a missing input.
			ExportDefaults.RotateSourceFile = "";
			Assert.Contains("Input file is required", message(Ui.Panel<PropertiesUtilityRotate>(main, "UtilityRotate"), "buttonConvert"));
		});
	}

	[Fact]
	public void AnEncryptedInputIsOpenedWithThePasswordTheHandlerGives()
	{
		string secret = TestPdf.Save(new TestPdf.Raw("pass").Save("Secret text"));
		string output = Path.Combine(Path.GetDirectoryName(secret), "merged.pdf");
		using (Bytescout.PDFExtractor.DocumentMerger merger = new Bytescout.PDFExtractor.DocumentMerger("demo", "demo"))
		{
			// Without a PasswordRequired handler, the encrypted input makes Merge throw PdfPig's
			// encryption exception.
			Assert.Throws<PdfDocumentEncryptedException>(() => merger.Merge(new[] { secret, secret }, output));
			// The handler returns the password through a ref parameter, so the lambda must name
			// its parameter types. It answers "pass" for every file.
			merger.PasswordRequired += (object sender, string file, ref string password) => password = "pass";
			merger.Merge(new[] { secret, secret }, output);
		}
		// Both copies are opened with the password, giving one page each.
		Assert.Equal(new[] { "Secret text", "Secret text" }, Texts(output));
	}
}
