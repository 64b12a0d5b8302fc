/*
 * Builds PDF bytes for the tests in two ways. Build and the helpers that use it lay text out with
 * PdfPig's document builder, one Letter page per string, splitting rows on newlines and cells on
 * tabs. Raw writes a one-page file by hand, object by object, and can encrypt its strings and
 * streams under a user password. Save writes the bytes into a new temp folder, so any file a test
 * writes beside the PDF is the only other file there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

/// <summary>Makes the PDFs the tests open: pages of text (a tab between table cells), images, and hand-written
/// PDFs for what PdfPig's builder does not write (encryption, attachments, form fields, XFA).</summary>
internal static class TestPdf
{
	/// <summary>
	/// The distance in points between the baselines of the rows Build lays out.
	/// </summary>
	public const double LineHeight = 16;

	/// <summary>A Letter page a string; each line at 12 pt, 16 pt apart from y = 720; cells at x = 72 + 150 × column.</summary>
	public static byte[] Text(params string[] pages)
	{
		return Build(null, pages);
	}

	/// <summary>
	/// Example: "Name\tQty\nApple\t3" puts Name at (72, 720), Qty at (222, 720), Apple at (72, 704)
	/// and 3 at (222, 704). An empty cell, such as an empty page string, writes nothing. The
	/// decorate callback runs after each page's text, with the page's zero-based index, to add more
	/// content.
	/// </summary>
	public static byte[] Build(Action<PdfDocumentBuilder, PdfPageBuilder, int> decorate, params string[] pages)
	{
		PdfDocumentBuilder builder = new PdfDocumentBuilder();
		PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
		for (int p = 0; p < pages.Length; p++)
		{
			// Every page Build makes is 612 × 792 points.
			PdfPageBuilder page = builder.AddPage(612, 792);
			string[] lines = pages[p].Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string[] cells = lines[i].Split('\t');
				for (int c = 0; c < cells.Length; c++)
				{
					if (cells[c].Length > 0)
					{
						page.AddText(cells[c], 12, new PdfPoint(72 + 150 * c, 720 - LineHeight * i), font);
					}
				}
			}
			if (decorate != null)
			{
				decorate(builder, page, p);
			}
		}
		return builder.Build();
	}

	/// <summary>One Letter page of 12 pt lines from y = 720, their base lines the distance apart.</summary>
	public static byte[] Lines(double distance, params string[] lines)
	{
		// Passes one empty page string, so Build makes a single page with no text of its own. The
		// decorator then places line i at y = 720 − distance × i, so with a distance of 18 the
		// second line sits at 702.
		return Build((builder, page, index) =>
		{
			// The font is added inside the decorator because the one Build adds is not handed to
			// it.
			PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
			for (int i = 0; i < lines.Length; i++)
			{
				page.AddText(lines[i], 12, new PdfPoint(72, 720 - distance * i), font);
			}
		}, string.Empty);
	}

	/// <summary>Pages of the sizes in points, a word on each.</summary>
	public static byte[] Sized(params System.Drawing.Size[] sizes)
	{
		PdfDocumentBuilder builder = new PdfDocumentBuilder();
		PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
		foreach (System.Drawing.Size size in sizes)
		{
			// The word sits at (20, 20), near the lower left corner, so it lands on the page even
			// for small sizes.
			builder.AddPage(size.Width, size.Height).AddText("page", 12, new PdfPoint(20, 20), font);
		}
		return builder.Build();
	}

	public static string Save(byte[] pdf, string name = "test.pdf")
	{
		// Every call makes a new folder, so two saves with the same name never collide.
		string file = Path.Combine(Ui.TempFolder(), name);
		File.WriteAllBytes(file, pdf);
		return file;
	}

	/// <summary>A PNG of the size, filled with the colour.</summary>
	public static byte[] Png(int width, int height, System.Drawing.Color color)
	{
		return Picture(width, height, color, System.Drawing.Imaging.ImageFormat.Png);
	}

	public static byte[] Jpeg(int width, int height, System.Drawing.Color color)
	{
		return Picture(width, height, color, System.Drawing.Imaging.ImageFormat.Jpeg);
	}

	private static byte[] Picture(int width, int height, System.Drawing.Color color, System.Drawing.Imaging.ImageFormat format)
	{
		using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
		using (MemoryStream stream = new MemoryStream())
		{
			// The Graphics is disposed before the bitmap is saved, so the fill is complete in the
			// saved image.
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				graphics.Clear(color);
			}
			bitmap.Save(stream, format);
			return stream.ToArray();
		}
	}

	/// <summary>A one-page PDF with two embedded files: one in the EmbeddedFiles name tree, one in a file attachment annotation.</summary>
	public static byte[] WithAttachments(string name1, byte[] data1, string name2, byte[] data2)
	{
		// The first file is reachable from the catalog's EmbeddedFiles name tree, and the second
		// only through the page's FileAttachment annotation, so finding both means reading both
		// places.
		Raw pdf = new Raw();
		int file1 = pdf.AddStream("/Type /EmbeddedFile", data1);
		// Only the first file spec carries /UF besides /F.
		int spec1 = pdf.Add("<< /Type /Filespec /F (" + name1 + ") /UF (" + name1 + ") /EF << /F " + file1 + " 0 R >> >>");
		int file2 = pdf.AddStream("/Type /EmbeddedFile", data2);
		int spec2 = pdf.Add("<< /Type /Filespec /F (" + name2 + ") /EF << /F " + file2 + " 0 R >> >>");
		pdf.CatalogEntries = "/Names << /EmbeddedFiles << /Names [(" + name1 + ") " + spec1 + " 0 R] >> >>";
		pdf.PageEntries = "/Annots [<< /Type /Annot /Subtype /FileAttachment /Rect [72 600 90 618] /FS " + spec2 + " 0 R >>]";
		return pdf.Save("A page with attachments");
	}

	/// <summary>A one-page PDF with two text fields, one of them a child field whose widget names no page (/P), and an XFA form of two packets.</summary>
	public static byte[] WithForm(string userPassword = null)
	{
		Raw pdf = new Raw(userPassword);
		int name = pdf.Add("<< /Type /Annot /Subtype /Widget /FT /Tx /T (name) /V (Ada) /Rect [72 600 200 620] /P " + Raw.Page + " >>");
		// Kids refers to name + 2, the number city is about to get, since address is name + 1. The
		// first Add returns 2, so name is 2, address 3 and city 4.
		int address = pdf.Add("<< /T (address) /Kids [" + (name + 2) + " 0 R] >>");
		// This widget names its parent and no /P, so its page is known only from the page's
		// /Annots.
		int city = pdf.Add("<< /Type /Annot /Subtype /Widget /FT /Tx /Parent " + address + " 0 R /T (city) /V (Oslo) /Rect [72 500 200 520] >>");
		int template = pdf.AddStream(string.Empty, Encoding.ASCII.GetBytes("<template xmlns=\"http://www.xfa.org/schema/xfa-template/3.3/\"><subform name=\"form1\"/></template>"));
		int datasets = pdf.AddStream(string.Empty, Encoding.ASCII.GetBytes("<xfa:datasets xmlns:xfa=\"http://www.xfa.org/schema/xfa-data/1.0/\"><xfa:data><form1/></xfa:data></xfa:datasets>"));
		pdf.PageEntries = "/Annots [" + name + " 0 R " + city + " 0 R]";
		// Fields lists only the top-level fields; city is reached through the Kids of address. The
		// XFA array alternates packet names and stream references.
		pdf.CatalogEntries = "/AcroForm << /Fields [" + name + " 0 R " + address + " 0 R] /XFA [(template) " + template + " 0 R (datasets) " + datasets + " 0 R] >>";
		return pdf.Save("A form");
	}

	/// <summary>A one-page PDF whose field name, XFA packet name and attachment file name are hex strings: name, template, annot.bin.</summary>
	public static byte[] WithHexNames()
	{
		// Wraps the hex digits of the text's ASCII bytes in angle brackets, which is PDF hex
		// string syntax.
		Func<string, string> hex = text => "<" + Raw.Hex(Encoding.ASCII.GetBytes(text)) + ">";
		Raw pdf = new Raw();
		int field = pdf.Add("<< /Type /Annot /Subtype /Widget /FT /Tx /T " + hex("name") + " /V (Ada) /Rect [72 600 200 620] /P " + Raw.Page + " >>");
		int template = pdf.AddStream(string.Empty, Encoding.ASCII.GetBytes("<template xmlns=\"http://www.xfa.org/schema/xfa-template/3.3/\"/>"));
		int file = pdf.AddStream("/Type /EmbeddedFile", new byte[] { 7 });
		// The file spec here is a direct dictionary inside the annotation, not a numbered object.
		pdf.PageEntries = "/Annots [" + field + " 0 R << /Type /Annot /Subtype /FileAttachment /Rect [72 500 90 518] /FS << /Type /Filespec /F " + hex("annot.bin") + " /EF << /F " + file + " 0 R >> >> >>]";
		pdf.CatalogEntries = "/AcroForm << /Fields [" + field + " 0 R] /XFA [" + hex("template") + " " + template + " 0 R] >>";
		return pdf.Save("Hex names");
	}

	/// <summary>A table line, then "Plain bold slanted end" in Helvetica, Helvetica-Bold, Helvetica-Oblique and Helvetica.</summary>
	public static byte[] Styled()
	{
		// The fourth word switches back to Helvetica.
		Standard14Font[] fonts = { Standard14Font.Helvetica, Standard14Font.HelveticaBold, Standard14Font.HelveticaOblique, Standard14Font.Helvetica };
		string[] words = "Plain bold slanted end".Split(' ');
		return Build((builder, page, index) =>
		{
			double x = 72;
			for (int i = 0; i < words.Length; i++)
			{
				// Each word starts where the last glyph of the word before it ends, so the words
				// run on along one line at y = 680 while the font changes.
				x = page.AddText(words[i] + " ", 12, new PdfPoint(x, 680), builder.AddStandard14Font(fonts[i])).Last().EndBaseLine.X;
			}
		}, "Variety\tCrates\tPrice");
	}

	/// <summary>A one-page PDF written by hand: the page (object 1) shows the text; more objects, catalog entries and page entries may be added.</summary>
	internal sealed class Raw
	{
		/// <summary>
		/// The page is always object 1. Save fills slot 0 of the list last, once the numbers of the
		/// pages, font and content objects are known.
		/// </summary>
		public const string Page = "1 0 R";

		/// <summary>
		/// The file ID, written twice in the trailer and mixed into both the key and the /U value.
		/// </summary>
		private static readonly byte[] Id = Encoding.ASCII.GetBytes("0123456789abcdef");

		/// <summary>
		/// Object n is stored at index n − 1; the null keeps the page's place until Save.
		/// </summary>
		private readonly List<byte[]> objects = new List<byte[]> { null };
		/// <summary>
		/// Null when there is no password; Add, AddStream and Save test it to decide whether to
		/// encrypt.
		/// </summary>
		private readonly byte[] key;
		private readonly string encryption;

		public string CatalogEntries = string.Empty;
		public string PageEntries = string.Empty;

		/// <summary>With a user password, the streams and the literal strings of the objects added are encrypted (standard
		/// security handler, AES 128-bit), the strings written as hex strings.</summary>
		public Raw(string userPassword = null)
		{
			if (userPassword != null)
			{
				byte[] owner = Md5(Pad("owner")).Concat(Md5(Pad("owner"))).ToArray(); // any 32 bytes: the user password opens the file
				// The file key is the MD5 of the padded password, the /O value, the four bytes
				// BitConverter gives for the /P value −4, and the ID. It is then hashed 50 more
				// times, as revision 4 of the standard handler requires for a 128-bit key.
				this.key = Md5(Pad(userPassword).Concat(owner).Concat(BitConverter.GetBytes(-4)).Concat(Id).ToArray());
				for (int i = 0; i < 50; i++)
				{
					this.key = Md5(this.key);
				}
				// The revision 4 /U value is the MD5 of the padding and the ID, then 20 RC4 passes
				// whose keys are the file key with each byte XORed with the pass number, 0 to 19.
				// Only the first 16 bytes count, so 16 zero bytes pad it to 32.
				byte[] user = Md5(Pad(string.Empty).Concat(Id).ToArray());
				for (int i = 0; i < 20; i++)
				{
					user = Rc4(this.key.Select(b => (byte)(b ^ i)).ToArray(), user);
				}
				// The crypt filter StdCF, AESV2 with 16-byte keys, serves both streams and
				// strings. /P −4 matches the value hashed into the key.
				this.encryption = "<< /Filter /Standard /V 4 /R 4 /Length 128 /CF << /StdCF << /CFM /AESV2 /Length 16 >> >> /StmF /StdCF /StrF /StdCF /O <" + Hex(owner) + "> /U <" + Hex(user.Concat(new byte[16]).ToArray()) + "> /P -4 >>";
			}
		}

		public int Add(string body)
		{
			// Numbers follow the list length: the first Add after construction gets 2.
			int number = this.objects.Count + 1;
			// With a key, each literal string of word characters becomes a hex string holding its
			// AES encryption under this object's key. The object number must be known first, since
			// the key depends on it.
			body = this.key == null ? body : Regex.Replace(body, @"\((\w*)\)", m => "<" + Hex(Aes(this.ObjectKey(number), Encoding.ASCII.GetBytes(m.Groups[1].Value))) + ">");
			// Code page 28591 maps characters 0 to 255 to single bytes of the same value.
			this.objects.Add(Encoding.GetEncoding(28591).GetBytes(body));
			return number;
		}

		public int AddStream(string dictionary, byte[] data)
		{
			int number = this.objects.Count + 1;
			// /Length counts the stored bytes, which with a key include the 16-byte IV and the
			// padded cipher text.
			byte[] stored = this.key == null ? data : Aes(ObjectKey(number), data);
			this.objects.Add(Encoding.GetEncoding(28591).GetBytes("<< " + dictionary + " /Length " + stored.Length + " >>\nstream\n").Concat(stored).Concat(Encoding.ASCII.GetBytes("\nendstream")).ToArray());
			return number;
		}

		/// <summary>The whole file.</summary>
		public byte[] Save(string text)
		{
			// With a key, the Encrypt dictionary is added before the other final objects. It goes
			// through Add, but its /O and /U are hex strings and it holds no literal string, so
			// Add leaves it unchanged.
			string trailer = this.key == null ? string.Empty : " /Encrypt " + this.Add(this.encryption) + " 0 R /ID [<" + Hex(Id) + "> <" + Hex(Id) + ">]";
			int font = this.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
			// With a key, the content stream is encrypted like any other stream.
			int content = this.AddStream(string.Empty, Encoding.ASCII.GetBytes("BT /F1 12 Tf 72 720 Td (" + text + ") Tj ET"));
			int pages = this.Add("<< /Type /Pages /Kids [" + Page + "] /Count 1 >>");
			// PageEntries goes into the page as given; it does not pass through Add, so no string
			// in it is encrypted.
			this.objects[0] = Encoding.ASCII.GetBytes("<< /Type /Page /Parent " + pages + " 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 " + font + " 0 R >> >> /Contents " + content + " 0 R " + this.PageEntries + " >>");
			// The catalog passes through Add, so with a password the XFA packet names in
			// CatalogEntries are encrypted too.
			int catalog = this.Add("<< /Type /Catalog /Pages " + pages + " 0 R " + this.CatalogEntries + " >>");
			MemoryStream file = new MemoryStream();
			Write(file, "%PDF-1.4\n");
			List<long> offsets = new List<long>();
			for (int i = 0; i < this.objects.Count; i++)
			{
				// Each object's byte offset is recorded before its header is written, for the
				// cross-reference table.
				offsets.Add(file.Position);
				Write(file, (i + 1) + " 0 obj\n");
				file.Write(this.objects[i], 0, this.objects[i].Length);
				Write(file, "\nendobj\n");
			}
			long xref = file.Position;
			// Entry 0 is the head of the free list, and /Size counts it, so with 6 objects the
			// table has 7 entries.
			Write(file, "xref\n0 " + (this.objects.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets)
			{
				// Each entry is a 10-digit offset, generation 00000 and the letter n, 20 bytes in
				// all with the space and newline.
				Write(file, offset.ToString("0000000000") + " 00000 n \n");
			}
			Write(file, "trailer\n<< /Size " + (this.objects.Count + 1) + " /Root " + catalog + " 0 R" + trailer + " >>\nstartxref\n" + xref + "\n%%EOF\n");
			return file.ToArray();
		}

		private byte[] ObjectKey(int number)
		{
			// The per-object key is the MD5 of the file key, the low three bytes of the object
			// number, two zero generation bytes and the salt sAlT the standard adds for AES. The
			// result is 16 bytes, the right size for AES-128.
			return Md5(this.key.Concat(new[] { (byte)number, (byte)(number >> 8), (byte)(number >> 16), (byte)0, (byte)0 }).Concat(Encoding.ASCII.GetBytes("sAlT")).ToArray());
		}

		private static void Write(Stream stream, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		private static byte[] Pad(string password)
		{
			byte[] padding = { 0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08, 0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };
			// The password's ASCII bytes followed by the fixed 32-byte table, cut to 32 bytes. An
			// empty password gives the table itself, and a password longer than 32 bytes is
			// truncated.
			return Encoding.ASCII.GetBytes(password).Concat(padding).Take(32).ToArray();
		}

		private static byte[] Md5(byte[] data)
		{
			using (MD5 md5 = MD5.Create())
			{
				return md5.ComputeHash(data);
			}
		}

		private static byte[] Rc4(byte[] key, byte[] data)
		{
			// The RC4 key schedule, then the keystream XORed with the data; the same call
			// decrypts.
			byte[] s = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
			for (int i = 0, j = 0; i < 256; i++)
			{
				j = (j + s[i] + key[i % key.Length]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
			}
			byte[] output = new byte[data.Length];
			for (int n = 0, i = 0, j = 0; n < data.Length; n++)
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
				output[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
			}
			return output;
		}

		/// <summary>A zero IV, then the data encrypted with AES-128 CBC.</summary>
		private static byte[] Aes(byte[] key, byte[] data)
		{
			using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
			using (ICryptoTransform encryptor = aes.CreateEncryptor(key, new byte[16]))
			{
				// The Aes defaults are CBC with PKCS7 padding, so 5 bytes of data become one
				// 16-byte block after the zero IV, 32 bytes in all.
				return new byte[16].Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
			}
		}

		internal static string Hex(byte[] bytes)
		{
			// Two upper-case hex digits per byte.
			return string.Concat(bytes.Select(b => b.ToString("X2")));
		}
	}
}
