/*
 * Gathers the constant captions, dialog filters, number formats and setting keys used by the XFDF,
 * Split and Raster panels; each value is fixed text.
 */
namespace PriteVel
{
	/// <summary>Texts of the XFDF, Split and Raster panels.</summary>
	internal static class Strings
	{
		public const string ButtonClose = "Close";
		public const string ButtonExtract = "Extract";
		public const string CaptionOpenFile = "Open PDF file";
		public const string CaptionPasswordDialog = "PDF Password";
		public const string CompanyName = "demo";
		public const string ProductName = "demo";
		public const string DemoProductName = "demo";
		public const string DemoRegistrationCode = "demo";
		public const string NET_VERSION_STRING = "demo";
		public const string EncodedRegistrationKey = "demo";
		public const string ExtensionConfig = ".ini";
		public const string ExtensionXFDF = ".xfdf";
		/// <summary>
		/// File dialog filters are description|pattern pairs; this one has two entries with XFDF
		/// first, so XFDF is the default choice.
		/// </summary>
		public const string FilterXFDF = "XFDF Files (*.xfdf)|*.xfdf|All Files (*.*)|*.*";
		public const string FontFamilyDefault = "Microsoft Sans Serif";
		public const string FormConvertPagesToRasterImage_ConvertWindowTitle = "Save page image as...";
		public const string FormConvertPagesToRasterImage_FolderBrowserTip = "Select a folder to save the page images to";
		public const string FormConvertPagesToRasterImage_NoDocumentToConvert = "No PDF document is opened. Do you want to open one now?";
		/// <summary>
		/// Custom numeric format with one required and three optional decimals: 12 gives "12.0" and
		/// 12.34567 gives "12.3457".
		/// </summary>
		public const string FormatRectangle_S4 = "0.0###";
		/// <summary>
		/// Each _S4 format takes four values, left or X, top or Y, width and height, in that order;
		/// the Empty_S text stands for no selection and takes none.
		/// </summary>
		public const string FormatPropertiesSelectionInUnits_S4 = "Left: {0}, Top: {1}, Width: {2}, Height: {3}";
		public const string FormatPropertiesSelectionInUnitsEmpty_S = "No area selected (whole page)";
		public const string FormatMenuSelectionInUnits_S4 = "In points: {0}, {1}, {2}, {3}";
		public const string FormatPropertiesSelectionInInches_S4 = "In inches: {0}, {1}, {2}, {3}";
		public const string FormatPropertiesSelectionInPixels_S4 = "In pixels: {0}, {1}, {2}, {3}";
		/// <summary>
		/// The clipboard forms carry only the numbers, such as "1.5, 2.0, 3.25, 4.0", without the
		/// unit labels of the on-screen forms above.
		/// </summary>
		public const string FormatClipboardPropertiesSelectionInUnits_S4 = "{0}, {1}, {2}, {3}";
		public const string FormatClipboardPropertiesSelectionInInches_S4 = "{0}, {1}, {2}, {3}";
		public const string FormatClipboardPropertiesSelectionInPixels_S4 = "{0}, {1}, {2}, {3}";
		public const string GroupSelection = "Extraction area";
		public const string InputPassword = "PDF is password protected. Please enter password to open PDF document:";
		/// <summary>
		/// SectionTextOptions names the section, and each Key constant's value is its own name
		/// without the Key prefix.
		/// </summary>
		public const string SectionTextOptions = "XFDF";
		public const string KeyDetectNewColumnBySpacesRatio = "DetectNewColumnBySpacesRatio";
		public const string KeyPreserveFormattingOnTextExtraction = "PreserveFormattingOnTextExtraction";
		public const string KeyTrimSpaces = "TrimSpaces";
		public const string KeyDetectLinesInsteadOfParagraphs = "DetectLinesInsteadOfParagraphs";
		public const string KeyAutoAlignColumnsToHeader = "AutoAlignColumnsToHeader";
		public const string KeyPassword = "Password";
		public const string KeyOCRMode = "OCRMode";
		public const string KeyOCRLanguage = "OCRLanguage";
		public const string KeyOCRResolution = "OCRResolution";
		public const string LabelTo = "to";
		public const string MenuSelectionTitle = "Copy to clipboard:";
		public const string MenuSelectionUnits = "In points";
		public const string MenuSelectionInches = "In inches";
		public const string MenuSelectionPixels = "In pixels";
		public const string MessageBoxOpenPDFDocumentToProceed = "Please open a PDF document to proceed. Open one now?";
		/// <summary>
		/// A single-entry filter, so only .pdf files are listed.
		/// </summary>
		public const string PDFFilesFilter = "PDF Files (*.pdf)|*.pdf";
		public const string RadioCurrentPage = "Current page";
		public const string RadioPageRange = "Pages from";
		/// <summary>
		/// For 10, 20, 300, 400 the three area formats give "X:10, Y:20, Width:300, Height:400",
		/// "10 20 300 400" and an extractionArea XML element with those values as attributes.
		/// </summary>
		public const string RasterPageExtractionArea_Area1 = "X:{0}, Y:{1}, Width:{2}, Height:{3}";
		public const string RasterPageExtractionArea_Area2 = "{0} {1} {2} {3}";
		public const string RasterPageExtractionArea_Area3 = "<extractionArea x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\"/>";
		/// <summary>
		/// The _Copy forms repeat Area1 to Area3 text for text; editing one set leaves the other
		/// unchanged.
		/// </summary>
		public const string RasterPageExtractionArea_Area1_Copy = "X:{0}, Y:{1}, Width:{2}, Height:{3}";
		public const string RasterPageExtractionArea_Area2_Copy = "{0} {1} {2} {3}";
		public const string RasterPageExtractionArea_Area3_Copy = "<extractionArea x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\"/>";
		public const string TitleExtractXFDF = "Extract XFDF";
		public const string TitleSaveXFDF = "Save XFDF As";
		public const string ToolTipSelection = "Right click to copy the selection coordinates";
		/// <summary>
		/// Same text as FormatPropertiesSelectionInUnitsEmpty_S, and the tooltip format below
		/// matches Area1.
		/// </summary>
		public const string tsbPreviewArea_NoSelection = "No area selected (whole page)";
		public const string tsbPreviewArea_ToolTip = "X:{0}, Y:{1}, Width:{2}, Height:{3}";
	}
}
