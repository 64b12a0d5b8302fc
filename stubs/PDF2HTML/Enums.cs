// Stand-in for the enums of the Bytescout PDF2HTML SDK, written from their callers in src/.
namespace Bytescout.PDF2HTML
{
	public enum HTMLExtractionMode
	{
		HTMLWithCSS = 0,
		PlainHTML = 1,
	}

	/// <summary>Formats of the images written beside the HTML, in the order of the HTML panel's combo.</summary>
	public enum OutputImageFormat
	{
		PNG = 0,
		JPEG = 1,
		GIF = 2,
		BMP = 3,
	}
}
