/*
 * Gathers fixed texts for several panels as constants, plus toolbar image properties. The format
 * texts expect string.Format arguments, and each image property builds a fresh bitmap when read.
 */
using System.Drawing;

namespace PriteVel
{
	/// <summary>Texts of the Attachments, XFA, Merge and SVG panels, and the toolbar's images (blank placeholders).</summary>
	internal static class Resources
	{
		/// <summary>
		/// As const fields, these values are compiled into every assembly that references them, so
		/// changing one needs those callers rebuilt.
		/// </summary>
		public const string Const_ComponentsRegKey = "demo";
		public const string LicenseString = "demo";
		public const string LicenseStringExtended = "demo";
		public const string REGISTERED_NAME = "demo";
		public const string REGISTRATION_KEY = "demo";
		/// <summary>
		/// {0} takes a count: with 3 the text reads "The document contains 3 embedded XFA form
		/// part(s)."
		/// </summary>
		public const string DOCUMENT_CONTAINS_XML = "The document contains {0} embedded XFA form part(s).";
		public const string NO_EMBEDDED_XML = "The document does not contain an embedded XFA form.";
		public const string IF_DOCUMENT_OPENED_INFO_IS_DISPLAYED = "Open a PDF document to see information about its XFA form.";
		public const string OPEN_A_DOCUMENT_QUESTION = "No PDF document is opened. Do you want to open one now?";
		public const string Msg_NoAttachments = "The document has no attachments.";
		public const string Msg_SomeInAttachments = "The document contains {0} attachment(s).";
		public const string Msg_NothingToSave = "There are no attachments to save.";
		public const string Msg_SelectOutSvgFolder = "Select the output folder for the SVG files";
		public const string Svg_SaveDialogTitle = "Save SVG file as...";
		public const string Svg_SaveDialogFilter = "SVG files (*.svg)|*.svg|All files (*.*)|*.*";
		public const string Svg_SaveDialogDefaultExt = ".svg";
		public const string Svg_FilenameSuffix = "_p";
		public const string FileType_METADATA_INI = ".ini";
		public const string FileType_METADATA_INI_SEC_PASSWORD = "Settings";
		public const string FileType_METADATA_INI_KEY_PASSWORD = "Password";
		public const string PDFFilesFilter = "PDF Files (*.pdf)|*.pdf";
		public const string IdentityForPasswordPrompt = "Password";

		/// <summary>
		/// Each read returns a new 16x16 Bitmap that the caller owns and should dispose; two reads
		/// never share one image.
		/// </summary>
		public static Bitmap AboutIcon
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap PreferencesIcon
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap OpenIcon
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap RotateBackground
		{
			get { return new Bitmap(16, 16); }
		}

		public static Bitmap PrintIcon
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
