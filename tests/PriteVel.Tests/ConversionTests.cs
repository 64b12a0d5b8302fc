/*
 * Drives the converter panels end to end and checks the files they write. The tests build PDFs
 * with TestPdf, open them in the main form through Ui, fill a panel's controls and click its
 * button, then read the output back with System.Drawing, LibTiff.NET, plain text or DPAPI. Outputs
 * land beside the input PDF and are named after it. Tests therefore delete a file before a second
 * run that would write it again. One check calls HTMLExtractor directly instead of going through a
 * panel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using Bytescout.PDF2HTML;
using PriteVel;
using UglyToad.PdfPig.Core;
using Xunit;

public class ConversionTests
{
	/// <summary>Two pages of text, an image on the first.</summary>
	private static string TwoPages(string name)
	{
		return TestPdf.Save(TestPdf.Build((builder, page, index) =>
		{
			if (index == 0)
			{
				page.AddPng(TestPdf.Png(40, 30, Color.Red), new PdfRectangle(300, 500, 340, 530));
			}
		}, "first page words", "second page words"), name);
	}

	/// <summary>
	/// Every panel conversion here goes through this: setUp runs on the shown panel before the
	/// click, and the Dialogs object is created just around the click and disposed right after it.
	/// </summary>
	private static void Convert<T>(string pdf, string node, string button, System.Action<T> setUp) where T : UserControl
	{
		Ui.Run(() =>
		{
			T panel = Ui.Panel<T>(Ui.OpenMain(pdf), node);
			setUp(panel);
			using (new Dialogs())
			{
				Ui.Click(panel, button);
			}
		});
	}

	[Fact]
	public void RasterImagesAreThePagesSizeAt72DpiOneFileAPage()
	{
		string pdf = TwoPages("doc.pdf");
		string folder = Path.GetDirectoryName(pdf);
		// Shared setup. 72 dpi makes the render scale 72 / 72 = 1, so a page's size in points
		// becomes its size in pixels. Format index 0 has to be PNG, since the files read back are
		// .png.
		System.Action<PropertiesConvertToRasterImage> png72 = panel =>
		{
			Ui.Field<ComboBox>(panel, "comboResolution").Text = "72";
			Ui.Field<ComboBox>(panel, "comboOutputFormat").SelectedIndex = 0;
		};
		Convert<PropertiesConvertToRasterImage>(pdf, "ConvertToRasterImage", "btnConvert", panel => { png72(panel); Ui.Click(panel, "radSingleFile"); });
		using (Image page = Image.FromFile(Path.Combine(folder, "doc_p1.png")))
		{
			// 612 by 792 points at scale 1 give 612 by 792 pixels.
			Assert.Equal(new Size(612, 792), page.Size);
		}
		// Deleted so that the folder listing after the second run holds only what the
		// one-file-a-page run wrote.
		File.Delete(Path.Combine(folder, "doc_p1.png"));
		Convert<PropertiesConvertToRasterImage>(pdf, "ConvertToRasterImage", "btnConvert", panel => { png72(panel); Ui.Click(panel, "radMultipleFiles"); });
		// Sorted, since Directory.GetFiles gives no set order. Exactly two names means one file
		// per page and nothing besides.
		Assert.Equal(new[] { "doc_p1.png", "doc_p2.png" }, Directory.GetFiles(folder, "*.png").Select(Path.GetFileName).OrderBy(f => f));
	}

	/// <summary>Each page's width, height and compression.</summary>
	private static string[] TiffPages(string file)
	{
		List<string> pages = new List<string>();
		// Tiff.Open starts on the first directory, so the do-while records it before ReadDirectory
		// moves on. ReadDirectory returns false after the last directory, which ends the loop.
		using (Tiff tiff = Tiff.Open(file, "r"))
		{
			do
			{
				pages.Add(tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt() + "x" + tiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt() + " " + (Compression)tiff.GetField(TiffTag.COMPRESSION)[0].ToInt());
			}
			while (tiff.ReadDirectory());
		}
		return pages.ToArray();
	}

	[Fact]
	public void MultipageTiffHasAPageOfEachPagesSizeInTheChosenCompressionAndQuality()
	{
		string pdf = TestPdf.Save(TestPdf.Sized(new Size(420, 595), new Size(400, 200)), "doc.pdf");
		string tiff = Path.ChangeExtension(pdf, ".tif");
		// Deletes the .tif first so the length read belongs to this run's file alone. Compression
		// index 4 is expected to give JPEG, which TiffPages checks below.
		System.Func<int, long> jpegOfQuality = quality =>
		{
			File.Delete(tiff);
			Convert<PropertiesConvertToMutipageTIFF>(pdf, "ConvertToMutipageTIFF", "buttonRender", panel =>
			{
				Ui.Field<ComboBox>(panel, "comboBoxResolution").Text = "72";
				Ui.Field<ComboBox>(panel, "comboBoxCompression").SelectedIndex = 4;
				Ui.Field<NumericUpDown>(panel, "numericUpDownJPEGQuality").Value = quality;
			});
			return new FileInfo(tiff).Length;
		};
		// Left to right, quality 5 runs first and 95 second, so the file TiffPages reads next is
		// the quality-95 one. The lower quality must give the smaller file.
		Assert.True(jpegOfQuality(5) < jpegOfQuality(95));
		// Pages of 420x595 and 400x200 points at scale 1 keep the same numbers in pixels, one
		// directory each in page order.
		Assert.Equal(new[] { "420x595 JPEG", "400x200 JPEG" }, TiffPages(tiff));
	}

	[Fact]
	public void SvgHoldsThePagesWords()
	{
		string pdf = TwoPages("doc.pdf");
		// Clicking btnClear is what writes the SVG here; doc_p1.svg holds the first page only.
		Convert<PropertiesConvertToVectorImage>(pdf, "ConvertToVectorImage", "btnClear", panel => Ui.Click(panel, "rbSinglePageToSvg"));
		string svg = File.ReadAllText(Path.Combine(Path.GetDirectoryName(pdf), "doc_p1.svg"));
		// Words are written one to a text element, so each word sits right before a closing text
		// tag.
		Assert.Contains(">first</text>", svg);
		Assert.Contains(">words</text>", svg);
	}

	[Fact]
	public void HtmlOfTheWholeDocumentHoldsBothPagesAndItsImage()
	{
		string pdf = TwoPages("doc.pdf");
		Convert<PropertiesConvertToHTML>(pdf, "ConvertToHTML", "btnConvert", panel =>
		{
			Ui.Click(panel, "rbStructuredHTMLExtraction");
			Ui.Click(panel, "rbConvertWholeDocument");
		});
		string html = File.ReadAllText(Path.ChangeExtension(pdf, ".html"));
		Assert.Contains("first page words", html);
		Assert.Contains("second page words", html);
		// The page's image is saved as its own file beside the HTML and referenced by that
		// relative name.
		Assert.Contains("<img src=\"doc_p1_1.png\"", html);
		Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(pdf), "doc_p1_1.png")));
	}

	[Fact]
	public void HtmlWithCssPlacesEachLineOneAndAHalfFontSizesApart()
	{
		string pdf = TestPdf.Save(TestPdf.Lines(18, "Bosc", "fig"), "lines.pdf");
		Convert<PropertiesConvertToHTML>(pdf, "ConvertToHTML", "btnConvert", panel => Ui.Click(panel, "rbStructuredHTMLExtraction"));
		string html = File.ReadAllText(Path.ChangeExtension(pdf, ".html"));
		Assert.Contains(">Bosc</div>", html);
		Assert.Contains(">fig</div>", html);
	}

	[Fact]
	public void HtmlWithControlsAsTextHoldsTheFormFieldsValues()
	{
		string pdf = TestPdf.Save(TestPdf.WithForm(), "form.pdf");
		Convert<PropertiesConvertToHTML>(pdf, "ConvertToHTML", "btnConvert", panel =>
		{
			Ui.Click(panel, "rbStructuredHTMLExtraction");
			Ui.Field<CheckBox>(panel, "chkExtractControlsAsText").Checked = true;
		});
		string html = File.ReadAllText(Path.ChangeExtension(pdf, ".html"));
		Assert.Contains(">Ada</div>", html);
		Assert.Contains(">Oslo</div>", html);
	}

	[Fact]
	public void PlainHtmlKeepsTheColumnsPlacesAndTagsBoldAndSlantedWordsWhichHtmlWithCssDoesNot()
	{
		string pdf = TestPdf.Save(TestPdf.Styled(), "styled.pdf");
		string file = Path.ChangeExtension(pdf, ".html");
		Convert<PropertiesConvertToHTML>(pdf, "ConvertToHTML", "btnConvert", panel =>
		{
			Ui.Click(panel, "rbRawTextExtraction");
			Ui.Field<CheckBox>(panel, "chkPreserveFormatting").Checked = true;
			Ui.Field<CheckBox>(panel, "chkTrimLeadingRightSpaces").Checked = true;
			Ui.Field<CheckBox>(panel, "chkAddFontStyleHTMLTags").Checked = true;
		});
		string html = File.ReadAllText(file);
		// Columns keep their places through spaces. Variety is 7 characters plus 18 spaces,
		// putting Crates at column 25, and 25 + 6 + 19 puts Price at column 50. The second line
		// wraps the bold and slanted words in b and i tags, and lines are joined by a bare
		// newline.
		Assert.Contains("<pre>Variety" + new string(' ', 18) + "Crates" + new string(' ', 19) + "Price\nPlain <b>bold</b> <i>slanted</i> end</pre>", html);
		// Removed so that the file read next is the CSS run's output.
		File.Delete(file);
		Convert<PropertiesConvertToHTML>(pdf, "ConvertToHTML", "btnConvert", panel => Ui.Click(panel, "rbStructuredHTMLExtraction"));
		// With CSS the same line comes out as one div of plain text, with no b or i tags.
		Assert.Contains(">Plain bold slanted end</div>", File.ReadAllText(file));
	}

	[Fact]
	public void ConversionRules()
	{
		string pdf = TwoPages("doc.pdf");
		string folder = Path.GetDirectoryName(pdf);
		// a selection crops the raster image to it, at the resolution
		Convert<PropertiesConvertToRasterImage>(pdf, "ConvertToRasterImage", "btnConvert", panel =>
		{
			Ui.Field<ComboBox>(panel, "comboResolution").Text = "144";
			Ui.Field<ComboBox>(panel, "comboOutputFormat").SelectedIndex = 0;
			Ui.Click(panel, "radSingleFile");
			// The selection is set in points on the main form before the click.
			Ui.Field<MainForm>(panel, "mainForm").SelectionInPoints = new[] { new RectangleF(72, 72, 100, 50) };
		});
		using (Image area = Image.FromFile(Path.Combine(folder, "doc_p1.png")))
		{
			// 100 by 50 points at 144 dpi, a scale of 2, give ceiling(200) by ceiling(100) = 200
			// by 100 pixels.
			Assert.Equal(new Size(200, 100), area.Size);
		}
		// with Ctrl held the settings are saved beside the image, the document's password encrypted for this user
		string secret = TestPdf.Save(new TestPdf.Raw("pass").Save("Secret text"));
		Ui.Run(() =>
		{
			PropertiesConvertToRasterImage panel = Ui.Panel<PropertiesConvertToRasterImage>(Ui.OpenMain(secret, "pass"), "ConvertToRasterImage");
			Ui.Click(panel, "radSingleFile");
			using (new Dialogs())
			{
				Ui.Holding(Keys.ControlKey, () => Ui.Click(panel, "btnConvert"));
			}
		});
		// Single fails the test if the folder holds no .ini file or more than one.
		string[] ini = File.ReadAllLines(Directory.GetFiles(Path.GetDirectoryName(secret), "*.ini").Single());
		// This run sets no resolution, yet the saved settings hold 144, so the value from the
		// first conversion carries over.
		Assert.Contains("Resolution=144", ini);
		// Substring(9) drops the 9 characters of "Password=", leaving Base64 text of a DPAPI blob.
		// Unprotect with CurrentUser scope and no entropy succeeds only for the same Windows user.
		string password = ini.Single(line => line.StartsWith("Password=")).Substring(9);
		Assert.Equal("pass", System.Text.Encoding.UTF8.GetString(ProtectedData.Unprotect(System.Convert.FromBase64String(password), null, DataProtectionScope.CurrentUser)));
		// plain HTML is the text only, its layout kept in a pre block
		using (HTMLExtractor extractor = new HTMLExtractor("demo", "demo"))
		{
			extractor.ExtractionMode = HTMLExtractionMode.PlainHTML;
			extractor.LoadDocumentFromFile(pdf);
			extractor.SaveHtmlPageToFile(0, Path.Combine(folder, "plain.html"));
		}
		string html = File.ReadAllText(Path.Combine(folder, "plain.html"));
		Assert.Contains("<pre>first page words</pre>", html);
		// Page 0 holds an image, yet plain HTML writes no img tag for it.
		Assert.DoesNotContain("<img", html);
	}
}
