/*
 * Provides program texts two ways: named constants for the image-extraction panel and the
 * area-copy menu, and a private table of texts keyed by integer id that is read only through Get.
 * Several entries are .NET format strings whose placeholders the caller fills.
 */
using System.Collections.Generic;

/// <summary>The program's string table: texts by id, and named texts.</summary>
internal static class StringTable
{
	public const string ExtractToTypePng = "Portable Network Graphics (PNG)";
	public const string ExtractToTypeJpeg = "JPEG";
	public const string ExtractToTypeTiff = "Tag Image File format (TIFF)";
	public const string ExtractToTypeGif = "Compuserve (GIF)";
	public const string ExtractToTypeBmp = "BitMap (BMP)";
	/// <summary>
	/// Filled with the area in points: 10, 20, 30, 40 gives "Left: 10; Top: 20; Width: 30; Height:
	/// 40 (points)".
	/// </summary>
	public const string ExtractImagesAreaInPoints = "Left: {0}; Top: {1}; Width: {2}; Height: {3} (points)";
	public const string ExtractImagesEntireDocument = "Entire page (no area selected)";
	public const string ExtractImagesNoLoadedFileQuery = "No PDF document is loaded. Do you want to open a PDF document?";
	public const string ExtractImagesSelectionOfFolder = "Select a folder to save the extracted images to";
	public const string ExtractImagesNothingQuery = "No images were found on the selected page(s) or area.";
	public const string EvaluationCompanyName = "demo";
	public const string EvaluationKey = "demo";
	/// <summary>
	/// The Menu texts label a menu item with its language. The matching texts without the prefix
	/// are what goes to the clipboard: 10, 20, 30, 40 with CopyAsJScript gives
	/// "extractor.SetExtractionArea(10, 20, 30, 40);".
	/// </summary>
	public const string MenuCopyAsVBS = "VBS: extractor.SetExtractionArea {0}, {1}, {2}, {3}";
	public const string MenuCopyAsJScript = "JScript: extractor.SetExtractionArea({0}, {1}, {2}, {3});";
	public const string MenuCopyAsPowerShell = "PowerShell: $extractor.SetExtractionArea({0}, {1}, {2}, {3})";
	public const string CopyAsVBS = "extractor.SetExtractionArea {0}, {1}, {2}, {3}";
	public const string CopyAsJScript = "extractor.SetExtractionArea({0}, {1}, {2}, {3});";
	public const string CopyAsPowerShell = "$extractor.SetExtractionArea({0}, {1}, {2}, {3})";

	/// <summary>
	/// The collection initializer calls Add for each entry, so a duplicate id would throw while the
	/// static field initializes and leave the whole class unusable. Ids written as hex literals are
	/// ordinary int keys like the rest.
	/// </summary>
	private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
	{
		{ 290, "Tahoma" },
		{ 329, "label1" },
		{ 377, "label2" },
		{ 430, "label3" },
		{ 469, "label4" },
		{ 509, "label5" },
		{ 608, "Close" },
		{ 1831, "0.0###" },
		{ 1904, "No PDF document is loaded. Do you want to open a PDF document?" },
		{ 2010, "demo" },
		{ 2032, "demo" },
		{ 2467, "btnGo" },
		{ 2473, "Go" },
		{ 2476, "labelSelection" },
		{ 2539, "contextMenuStrip1" },
		{ 2557, "copyToClipboardToolStripMenuItem" },
		{ 2590, "Copy to clipboard:" },
		{ 2609, "toolStripSeparator1" },
		{ 2629, "copyAreaC" },
		{ 2639, "C/C++" },
		{ 2645, "copyPascal" },
		{ 2656, "Pa" },
		{ 2659, "copyPy" },
		{ 2669, "Python" },
		{ 2676, "groupBox1" },
		{ 2686, "Extraction area" },
		{ 2736, "pnlGo" },
		{ 2742, "btnClose" },
		{ 2751, "to" },
		{ 2754, "nudToPage" },
		{ 2765, "nudFromPage" },
		{ 2778, "rbPageRange" },
		{ 2790, "Page range from" },
		{ 2814, "rbCurrentPage" },
		{ 2828, "Current page only" },
		{ 0xca8, "eng" },
		{ 4209, "Source file:" },
		{ 4222, "btnBrowseFile" },
		{ 4236, "..." },
		{ 4240, "txtFileName" },
		{ 4252, "btnUseCurrent" },
		{ 4266, "Use opened" },
		{ 4278, "Rotation angle" },
		{ 4293, "90" },
		{ 4296, "180" },
		{ 4300, "270" },
		{ 4304, "comboRotateAngle" },
		{ 4321, "Pages Rotation" },
		{ 4336, "PropertiesUtilityRotate" },
		{ 4466, "Resolution" },
		{ 4505, "Resolution:" },
		{ 4521, "72" },
		{ 4524, "96" },
		{ 4527, "150" },
		{ 4531, "200" },
		{ 4535, "300" },
		{ 4539, "400" },
		{ 4543, "600" },
		{ 4547, "1200" },
		{ 4552, "cmbResolution" },
		{ 4566, "(1..100, higher is better quality)" },
		{ 4628, "TIFF compression" },
		{ 4645, "numericUpDown1" },
		{ 4660, "None" },
		{ 4665, "LZW" },
		{ 4669, "CCITT3" },
		{ 4676, "CCITT4" },
		{ 4683, "JPEG" },
		{ 4688, "RLE" },
		{ 4692, "cmbTIFFCompression" },
		{ 4711, "Click to copy the area coordinates to the clipboard" },
		{ 5122, "cbPreserveFormatting" },
		{ 5143, "Preserve formatting (keep the horizontal layout with spaces)" },
		{ 5470, "cbAutoAlignColumnsToHeader" },
		{ 5497, "Auto-align columns to header (recommended for tables and tabular data)" },
		{ 5568, "gbOCR" },
		{ 5578, "OCR Settings" },
		{ 5614, "Microsoft Sans Serif" },
		{ 5635, "labelOCRMode" },
		{ 5650, "cbOCRMode" },
		{ 5660, "Resolution" },
		{ 5671, "cbOCRResolution" },
		{ 5688, "Language" },
		{ 5697, "cbOCRLanguage" },
		{ 5919, "cbTrimSpaces" },
		{ 5989, "OCR Mode" },
		{ 0x1803, "\"" },
		{ 6439, "rbColumnByColumn" },
		{ 6456, "Extract text column by column" },
		{ 6486, "rbLineByLine" },
		{ 6499, "Extract text line by line" },
		{ 6525, "cbDetectLinesInsteadOfParagraphs" },
		{ 6558, "Detect lines instead of paragraphs (each text line stays a line)" },
		{ 6647, "Trim spaces (remove extra spaces around and between words)" },
		{ 6719, "nudSpaceRatioBetweenWords" },
		{ 6745, "Space ratio between words: a gap wider than this many spaces\r\nstarts a new column (0 detects no columns)" },
		{ 6851, "cbUnwrap" },
		{ 6860, "Unwrap lines" },
		{ 6873, "cbRemoveHyphenation" },
		{ 6893, "Remove hyphenation" },
		{ 6912, "Extract Text As TXT" },
		{ 6932, "PropertiesExtractTextAsTXT" },
		{ 6959, "\"{0}\" found on page {1} at ({2}, {3}, {4}, {5})" },
		{ 7013, "Not found." },
		{ 7024, "The search reached the end: found no " },
		{ 7061, "more " },
		{ 7066, "occurrences of the search text." },
		{ 7203, "Find Text" },
		{ 7862, "rbAllPages" },
		{ 7873, "Whole document" },
		{ 7891, "Current page only" },
		{ 9672, "JPEG quality:" },
		{ 9688, "Output format:" },
		{ 9708, "PNG" },
		{ 9712, "GIF" },
		{ 9716, "TIFF" },
		{ 9721, "BMP" },
		{ 9725, "comboOutputFormat" },
		{ 9746, "Convert to Raster Image" },
		{ 9770, "PropertiesConvertToRasterImage" },
	};

	/// <summary>
	/// A missing id yields an empty string rather than null or an exception: Get(608) returns
	/// "Close", while an id absent from the table returns "". Entry 1831, "0.0###", is a numeric
	/// format that keeps one to four decimals: 3 formats as "3.0" and 2.5 as "2.5".
	/// </summary>
	public static string Get(int id)
	{
		string text;
		return Texts.TryGetValue(id, out text) ? text : string.Empty;
	}
}
