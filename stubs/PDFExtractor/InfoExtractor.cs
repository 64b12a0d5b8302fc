// Stand-in for the Bytescout PDFExtractor SDK's document information extractor, written from its callers in src/,
// reading the document information, the page size and the outline with PdfPig.
using System;
using System.Linq;
using UglyToad.PdfPig.Outline;

namespace Bytescout.PDFExtractor
{
	public class InfoExtractor : PdfSource
	{
		public InfoExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		/// <summary>The page's width in points.</summary>
		public float GetPageRect_Width(int pageIndex)
		{
			return (float)this.GetPage(pageIndex).Width;
		}

		public float GetPageRect_Height(int pageIndex)
		{
			return (float)this.GetPage(pageIndex).Height;
		}

		public string Title
		{
			get { return this.Document.Information.Title ?? string.Empty; }
		}

		public string Subject
		{
			get { return this.Document.Information.Subject ?? string.Empty; }
		}

		public string Author
		{
			get { return this.Document.Information.Author ?? string.Empty; }
		}

		public string Creator
		{
			get { return this.Document.Information.Creator ?? string.Empty; }
		}

		public string Producer
		{
			get { return this.Document.Information.Producer ?? string.Empty; }
		}

		public string CreationDate
		{
			get
			{
				DateTimeOffset? date = this.Document.Information.GetCreatedDateTimeOffset();
				return date.HasValue ? date.Value.ToString() : this.Document.Information.CreationDate ?? string.Empty;
			}
		}

		public string Keywords
		{
			get { return this.Document.Information.Keywords ?? string.Empty; }
		}

		/// <summary>The outline's titles, in order.</summary>
		public string Bookmarks
		{
			get
			{
				Bookmarks bookmarks;
				return this.Document.TryGetBookmarks(out bookmarks, false) ? string.Join(", ", bookmarks.GetNodes().Select(n => n.Title)) : string.Empty;
			}
		}

		public bool Encrypted
		{
			get { return this.Document.IsEncrypted; }
		}
	}
}
