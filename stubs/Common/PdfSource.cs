// Stand-in for the Bytescout PDF SDK: what its extractors, renderers and converters share (registration, password,
// loading a document, the extraction area, the pages of the form fields), written from their callers in src/ and reading the PDF with PdfPig.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Parser.Parts;
using UglyToad.PdfPig.Tokens;

namespace Bytescout
{
	public abstract class PdfSource : IDisposable
	{
		private PdfDocument document;

		/// <summary>The registration name and key are taken as given and checked by nothing.</summary>
		protected PdfSource(string registrationName, string registrationKey)
		{
		}

		public string Password { get; set; }

		internal RectangleF Area { get; private set; }

		internal PdfDocument Document
		{
			get
			{
				if (this.document == null)
				{
					throw new InvalidOperationException("No document is loaded.");
				}
				return this.document;
			}
		}

		public void LoadDocumentFromFile(string fileName)
		{
			this.Dispose();
			this.document = Open(fileName, this.Password);
		}

		/// <summary>Limits the work to this area of the page, in points from the page's top left corner.</summary>
		public void SetExtractionArea(RectangleF area)
		{
			this.Area = area;
		}

		public int GetPageCount()
		{
			return this.Document.NumberOfPages;
		}

		/// <summary>The page of a 0-based index.</summary>
		internal Page GetPage(int pageIndex)
		{
			if (pageIndex < 0 || pageIndex >= this.Document.NumberOfPages)
			{
				throw new ArgumentOutOfRangeException("pageIndex", "No page " + (pageIndex + 1) + " in the document.");
			}
			return this.Document.GetPage(pageIndex + 1);
		}

		/// <summary>Whether a rectangle in top-left points lies in the extraction area (its centre does), or no area is set.</summary>
		internal bool InArea(RectangleF bounds)
		{
			return this.Area.IsEmpty || this.Area.Contains(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
		}

		/// <summary>The form's fields that hold values, each with the 0-based index of its page: from the field's /P entry,
		/// else the page whose /Annots holds its widget; -1 for none.</summary>
		internal List<KeyValuePair<AcroFieldBase, int>> GetFormFields()
		{
			List<KeyValuePair<AcroFieldBase, int>> fields = new List<KeyValuePair<AcroFieldBase, int>>();
			List<ArrayToken> annotations = null;
			AcroForm form;
			if (this.Document.TryGetForm(out form))
			{
				foreach (AcroFieldBase field in form.GetFields().Where(f => !(f is AcroNonTerminalField)))
				{
					int pageIndex = field.PageNumber.GetValueOrDefault() - 1;
					if (!field.PageNumber.HasValue)
					{
						annotations = annotations ?? Enumerable.Range(0, this.GetPageCount()).Select(i => this.Resolve<ArrayToken>(Get(this.GetPage(i).Dictionary, "Annots"))).ToList();
						pageIndex = annotations.FindIndex(a => a != null && a.Data.Any(t => field.Dictionary.Equals(this.Resolve<DictionaryToken>(t))));
					}
					fields.Add(new KeyValuePair<AcroFieldBase, int>(field, pageIndex));
				}
			}
			return fields;
		}

		/// <summary>The object a token stands for, following an indirect reference; null when it is of another kind.</summary>
		internal T Resolve<T>(IToken token) where T : class, IToken
		{
			T value;
			return token != null && DirectObjectFinder.TryGet(token, this.Document.Structure.TokenScanner, out value) ? value : null;
		}

		/// <summary>The entry of a dictionary, or null.</summary>
		internal static IToken Get(DictionaryToken dictionary, string key)
		{
			IToken token;
			return dictionary != null && dictionary.TryGet(NameToken.Create(key), out token) ? token : null;
		}

		/// <summary>The decoded bytes of a stream.</summary>
		internal byte[] Decode(StreamToken stream)
		{
			return stream.Decode(this.Document.Structure.FilterProvider, this.Document.Structure.TokenScanner).ToArray();
		}

		/// <summary>The page's image decoded, or null where it can't be.</summary>
		internal static Image Decode(IPdfImage pdfImage)
		{
			try
			{
				byte[] png;
				if (pdfImage.TryGetPng(out png))
				{
					return Image.FromStream(new MemoryStream(png));
				}
				return Image.FromStream(new MemoryStream(pdfImage.RawBytes.ToArray()));
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		internal static PdfDocument Open(string fileName, string password)
		{
			return PdfDocument.Open(File.ReadAllBytes(fileName), new ParsingOptions { Password = password ?? string.Empty });
		}

		/// <summary>A PDF rectangle (points, origin bottom left) in points from the page's top left corner.</summary>
		internal static RectangleF ToTopLeft(PdfRectangle rectangle, Page page)
		{
			PdfRectangle crop = page.CropBox.Bounds;
			return new RectangleF((float)(rectangle.Left - crop.Left), (float)(crop.Top - rectangle.Top), (float)rectangle.Width, (float)rectangle.Height);
		}

		public virtual void Dispose()
		{
			if (this.document != null)
			{
				this.document.Dispose();
				this.document = null;
			}
		}
	}
}
