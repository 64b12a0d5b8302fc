// Stand-in for the enums of the Bytescout PDFExtractor SDK, written from their callers in src/.
namespace Bytescout.PDFExtractor
{
	/// <summary>OCR modes; no OCR engine is had here, so the text layer is read only.</summary>
	public enum OCRMode
	{
		Off = 0,
	}

	/// <summary>How a search text is matched, in the order of the Find panel's combo.</summary>
	public enum WordMatchingMode
	{
		Substring = 0,
		SmartMatch = 1,
		WholeWord = 2,
	}

	/// <summary>Clockwise page rotation, in the order of the Rotate panel's combo.</summary>
	public enum RotationAngle
	{
		Undefined = -1,
		Rotate90 = 0,
		Rotate180 = 1,
		Rotate270 = 2,
	}

	public enum SpreadseetOutputFormat
	{
		XLS = 0,
		XLSX = 1,
	}

	/// <summary>The packets of an XFA form (the XFA specification's packet names, with the array's preamble and postamble).</summary>
	public enum XFAFormContentType
	{
		Preamble,
		Config,
		Template,
		Datasets,
		LocaleSet,
		ConnectionSet,
		SourceSet,
		Stylesheet,
		Signature,
		Xdc,
		Xfdf,
		Xmpmeta,
		Pdf,
		Postamble,
	}
}
