/*
 * Checks the extraction panels and ImageExtractor. Run opens a TestPdf-built file in the main
 * form, lets a test set up the panel, clicks the panel's button and hands back the dialog texts.
 * The tests then read the written files with System.Drawing or LINQ to XML. Outputs land beside
 * the input PDF. Some tests check only the dialog messages, and one reaches a private handler
 * through reflection.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Bytescout.PDFExtractor;
using PriteVel;
using UglyToad.PdfPig.Core;
using Xunit;

public class ExtractionTests
{
	/// <summary>Opens the PDF, sets up the tree node's panel, clicks its button with the dialogs answered, and returns their texts.</summary>
	private static string[] Run<T>(string pdf, string node, string button, System.Action<T> setUp = null, string password = null) where T : UserControl
	{
		// Set inside the closure that Ui.Run executes and read after Ui.Run returns.
		string[] shown = null;
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf, password);
			T panel = Ui.Panel<T>(main, node);
			if (setUp != null)
			{
				setUp(panel);
			}
			using (Dialogs dialogs = new Dialogs())
			{
				Ui.Click(panel, button);
				shown = dialogs.Shown.ToArray();
			}
		});
		return shown;
	}

	private static string ImagesPdf()
	{
		// The first page carries a 40x30 PNG in a 40 by 30 point box, the second a 50x20 JPEG in a
		// 50 by 20 point box.
		return TestPdf.Save(TestPdf.Build((builder, page, index) =>
		{
			if (index == 0)
			{
				page.AddPng(TestPdf.Png(40, 30, Color.Red), new PdfRectangle(100, 500, 140, 530));
			}
			else
			{
				page.AddJpeg(TestPdf.Jpeg(50, 20, Color.Blue), new PdfRectangle(100, 500, 150, 520));
			}
		}, "first page", "second page"));
	}

	[Fact]
	public void ImagesOfEveryPageAreSavedDecodedInTheChosenFormat()
	{
		string pdf = ImagesPdf();
		Run<PropertiesExtractImages>(pdf, "ExtractImages", "btnExtract", panel =>
		{
			// Format index 1 is expected to be JPEG, as the .jpg files checked below show.
			Ui.Field<ComboBox>(panel, "cmbFormat").SelectedIndex = 1;
			Ui.Click(panel, "rbAll");
		});
		// Sorted by name so that the first page's image comes first.
		string[] files = Directory.GetFiles(Path.GetDirectoryName(pdf), "image*.jpg").OrderBy(f => f).ToArray();
		Assert.Equal(2, files.Length);
		using (Image first = Image.FromFile(files[0]))
		using (Image second = Image.FromFile(files[1]))
		{
			// The first image is a PNG inside the PDF but is saved as a JPEG, at its own 40x30
			// pixels.
			Assert.Equal(ImageFormat.Jpeg, first.RawFormat);
			Assert.Equal(new Size(40, 30), first.Size);
			Assert.Equal(new Size(50, 20), second.Size);
		}
	}

	[Fact]
	public void AttachmentsAreSavedWithTheirNamesAndBytes()
	{
		string pdf = TestPdf.Save(TestPdf.WithAttachments("notes.txt", new byte[] { 1, 2, 3 }, "data.bin", new byte[] { 9, 8 }));
		Run<PropertiesExtractAttachments>(pdf, "Attachments", "btnSaveAttachments");
		string folder = Path.GetDirectoryName(pdf);
		Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(folder, "notes.txt")));
		Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(Path.Combine(folder, "data.bin")));
	}

	[Fact]
	public void XfaPacketsAreSavedAsXmlFilesNamedByTypeAndIndex()
	{
		string pdf = TestPdf.Save(TestPdf.WithForm());
		Run<PropertiesExtractXFAForm>(pdf, "ExtractXFAForm", "btnSaveXFA");
		string folder = Path.GetDirectoryName(pdf);
		// Packets are saved under their type and a 0-based index, as Template0.xml and
		// Datasets0.xml.
		Assert.Equal("template", XDocument.Load(Path.Combine(folder, "Template0.xml")).Root.Name.LocalName);
		Assert.Equal("datasets", XDocument.Load(Path.Combine(folder, "Datasets0.xml")).Root.Name.LocalName);
	}

	[Fact]
	public void XfdfHoldsEachFieldsFullNameAndValue()
	{
		string pdf = TestPdf.Save(TestPdf.WithForm());
		Run<PropertiesExtractXFDF>(pdf, "ExtractXFDF", "btnExtract");
		XNamespace xfdf = "http://ns.adobe.com/xfdf/";
		XElement[] fields = XDocument.Load(Path.ChangeExtension(pdf, ".xfdf")).Root.Element(xfdf + "fields").Elements(xfdf + "field").ToArray();
		// Nested fields carry their full dotted name, as address.city, each with its value.
		Assert.Equal(new[] { "name=Ada", "address.city=Oslo" }, fields.Select(f => f.Attribute("name").Value + "=" + f.Element(xfdf + "value").Value));
		// the selection's menu gives the area in points, inches and pixels, 96 an inch
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			PropertiesExtractXFDF panel = Ui.Panel<PropertiesExtractXFDF>(main, "ExtractXFDF");
			main.SelectionInPoints = new[] { new RectangleF(72, 144, 144, 36) };
			// The menu texts are filled in the private Opening handler, so it is called through
			// reflection with a null sender.
			panel.GetType().GetMethod("cmsSelection_Opening", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { null, new System.ComponentModel.CancelEventArgs() });
			// 72 points is 1 inch, or 96 pixels; 144 points is 2 inches, or 192 pixels; 36 points
			// is half an inch, or 48 pixels. Each value is printed with one decimal.
			Assert.Equal("In points: 72.0, 144.0, 144.0, 36.0", Ui.Field<ToolStripMenuItem>(panel, "tsmiSelectionInfo1").Text);
			Assert.Equal("In inches: 1.0, 2.0, 2.0, 0.5", Ui.Field<ToolStripMenuItem>(panel, "tsmiSelectionInfo2").Text);
			Assert.Equal("In pixels: 96.0, 192.0, 192.0, 48.0", Ui.Field<ToolStripMenuItem>(panel, "tsmiSelectionInfo3").Text);
		});
	}

	[Fact]
	public void AnEncryptedFormIsReadWithThePasswordItWasOpenedWith()
	{
		string pdf = TestPdf.Save(TestPdf.WithForm("pass"));
		// The password goes to OpenMain, and the extraction has to read the form with it.
		Run<PropertiesExtractXFDF>(pdf, "ExtractXFDF", "btnExtract", null, "pass");
		Assert.Contains("address.city", File.ReadAllText(Path.ChangeExtension(pdf, ".xfdf")));
		Run<PropertiesExtractXFAForm>(pdf, "ExtractXFAForm", "btnSaveXFA", null, "pass");
		Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(pdf), "Template0.xml")));
	}

	[Fact]
	public void NamesWrittenAsHexStringsAreRead()
	{
		string pdf = TestPdf.Save(TestPdf.WithHexNames());
		string folder = Path.GetDirectoryName(pdf);
		Run<PropertiesExtractXFDF>(pdf, "ExtractXFDF", "btnExtract");
		XNamespace xfdf = "http://ns.adobe.com/xfdf/";
		// The field name, stored as a hex string, reads as plain "name".
		Assert.Equal("name", XDocument.Load(Path.ChangeExtension(pdf, ".xfdf")).Root.Element(xfdf + "fields").Element(xfdf + "field").Attribute("name").Value);
		Run<PropertiesExtractXFAForm>(pdf, "ExtractXFAForm", "btnSaveXFA");
		Assert.True(File.Exists(Path.Combine(folder, "Template0.xml")));
		Run<PropertiesExtractAttachments>(pdf, "Attachments", "btnSaveAttachments");
		// The attachment saved as annot.bin holds the single byte 7.
		Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(folder, "annot.bin")));
	}

	[Fact]
	public void NothingToExtractIsReported()
	{
		string pdf = TestPdf.Save(TestPdf.Text("no images, attachments or forms"));
		// Only the last dialog of that run is checked for the query text.
		Assert.Contains(StringTable.ExtractImagesNothingQuery, Run<PropertiesExtractImages>(pdf, "ExtractImages", "btnExtract", panel => Ui.Click(panel, "rbAll")).Last());
		Assert.Contains(Resources.Msg_NothingToSave, Run<PropertiesExtractAttachments>(pdf, "Attachments", "btnSaveAttachments").Single());
		Assert.Contains(Resources.NO_EMBEDDED_XML, Run<PropertiesExtractXFAForm>(pdf, "ExtractXFAForm", "btnSaveXFA").Single());
		// a file that can no longer be read is reported
		string damaged = TestPdf.Save(TestPdf.Text("one"));
		// setUp runs after the file is opened, so the click reads a file overwritten with non-PDF
		// text, and exactly one dialog reports it.
		Assert.Single(Run<PropertiesExtractAttachments>(damaged, "Attachments", "btnSaveAttachments", panel => File.WriteAllText(damaged, "no PDF")));
		using (ImageExtractor extractor = new ImageExtractor("demo", "demo"))
		{
			// an area away from the image holds none
			extractor.SetExtractionArea(new RectangleF(300, 0, 100, 100));
			extractor.LoadDocumentFromFile(ImagesPdf());
			// False means no image was found on page index 0 within that area.
			Assert.False(extractor.GetFirstPageImage(0));
		}
	}
}
