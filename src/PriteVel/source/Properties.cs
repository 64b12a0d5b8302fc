/*
 * Groups the constant texts and formats that the multipage TIFF panel shows; nothing here is
 * computed.
 */
namespace PriteVel
{
	/// <summary>Texts of the multipage TIFF panel.</summary>
	internal static class Properties
	{
		public const string NA = "N/A";
		public const string Message_Need_Open_Document = "Please open a PDF document first. Open one now?";
		public const string Save_File_Dialog_Convert_to_Multipage_TIFF = "Save multipage TIFF as...";
		public const string All_Files_Wildcard = "All files (*.*)|*.*";
		public const string Registration_Name = "demo";
		public const string Registration_Key = "demo";
		/// <summary>
		/// Composite formats with four slots for X, Y, width and height; with 10, 20, 300, 400 they
		/// give "X:10 Y:20 W:300 H:400", a quoted "10 20 300 400" and "10,20,300,400".
		/// </summary>
		public const string Copy_As_X = "X:{0} Y:{1} W:{2} H:{3}";
		public const string Copy_As_String = "\"{0} {1} {2} {3}\"";
		public const string Copy_As_Comma_Separated = "{0},{1},{2},{3}";
		public const string Label_Resolution = "Resolution (DPI):";
		/// <summary>
		/// Resolutions in dots per inch; RasterRenderer scales by Resolution / 72, so 150 turns a
		/// 612 by 792 point page into 1275 by 1650 pixels.
		/// </summary>
		public const string Resolution_Item_0 = "72";
		public const string Resolution_Item_1 = "96";
		public const string Resolution_Item_2 = "150";
		public const string Resolution_Item_3 = "200";
		public const string Resolution_Item_4 = "300";
		public const string Resolution_Item_5 = "400";
		public const string Resolution_Item_6 = "600";
		public const string Resolution_Item_7 = "1200";
		/// <summary>
		/// RasterRenderer passes JPEGQuality to the encoder only for JPEG output and
		/// JPEG-compressed TIFF; its default is 80.
		/// </summary>
		public const string Label_JPEG_Quality_Hint = "(1-100, for JPEG compression only)";
		public const string Label_JPEG_Quality = "JPEG quality:";
		public const string Label_Compression = "TIFF compression:";
		/// <summary>
		/// Listed in the same order as RasterRenderer's TiffCompressions table, where RLE stands
		/// against PACKBITS.
		/// </summary>
		public const string Compression_Item_0 = "None";
		public const string Compression_Item_1 = "LZW";
		public const string Compression_Item_2 = "CCITT3";
		public const string Compression_Item_3 = "CCITT4";
		public const string Compression_Item_4 = "JPEG";
		public const string Compression_Item_5 = "RLE";
		public const string Button_Render = "Convert";
		public const string Button_Cancel = "Close";
		public const string Font_Name = "Microsoft Sans Serif";
		public const string Tooltip_Selection = "Click to copy the area coordinates to the clipboard";
		public const string Group_Selection = "Extraction area";
		public const string Menu_Selection_Header = "Copy to clipboard:";
		public const string Menu_Copy_As_X = "Copy as X/Y";
		public const string Menu_Copy_As_String = "Copy as string";
		public const string Menu_Copy_As_Comma_Separated = "Copy as comma separated";
		public const string Convert_To_Multipage_TIFF_Description = "Convert to Multipage TIFF";
	}
}
