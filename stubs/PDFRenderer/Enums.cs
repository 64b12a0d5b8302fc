// Stand-in for the enums of the Bytescout PDFRenderer SDK, written from their callers in src/.
namespace Bytescout.PDFRenderer
{
	/// <summary>Raster formats, in the order of the Raster panel's combo.</summary>
	public enum RasterOutputFormat
	{
		PNG = 0,
		JPEG = 1,
		Jpeg = JPEG,
		GIF = 2,
		TIFF = 3,
		BMP = 4,
	}

	/// <summary>TIFF compressions, in the order of the TIFF combos.</summary>
	public enum TIFFCompression
	{
		Uncompressed = 0,
		LZW = 1,
		CCITT3 = 2,
		CCITT4 = 3,
		JPEG = 4,
		RLE = 5,
	}

	public enum VectorOutputFormat
	{
		SVG = 0,
	}
}
