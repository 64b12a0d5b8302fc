// Stand-in for the Bytescout PDF SDK: what its splitter, merger and rotator share (opening an input that may need a
// password, writing pages of PDFs into a new PDF), written from their callers in src/, with PdfPig's reader and writer.
using System;
using System.Collections.Generic;
using System.IO;
using Bytescout.PDFExtractor;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Exceptions;
using UglyToad.PdfPig.Tokens;
using UglyToad.PdfPig.Writer;

namespace Bytescout
{
	internal static class PdfPages
	{
		/// <summary>Opens the input, asking the handler for the password when it needs one.</summary>
		public static PdfDocument Open(object sender, string fileName, PasswordEventHandler passwordRequired)
		{
			try
			{
				return PdfSource.Open(fileName, null);
			}
			catch (PdfDocumentEncryptedException)
			{
				string password = null;
				if (passwordRequired != null)
				{
					passwordRequired(sender, fileName, ref password);
				}
				return PdfSource.Open(fileName, password);
			}
		}

		/// <summary>Writes the pages (a document and a 1-based page number each), turned clockwise by the degrees, into a new PDF;
		/// the document information of the first page's document is kept unless it is left out.</summary>
		public static void Write(string fileName, IEnumerable<KeyValuePair<PdfDocument, int>> pages, int degrees = 0, bool leaveOutUnused = true)
		{
			using (MemoryStream output = new MemoryStream())
			using (PdfDocumentBuilder builder = new PdfDocumentBuilder(output, false, PdfWriterType.Default, 1.7, new StreamLengthWriter()))
			{
				foreach (KeyValuePair<PdfDocument, int> page in pages)
				{
					if (!leaveOutUnused && builder.Pages.Count == 0)
					{
						DocumentInformation information = page.Key.Information;
						builder.DocumentInformation.Title = information.Title;
						builder.DocumentInformation.Author = information.Author;
						builder.DocumentInformation.Subject = information.Subject;
						builder.DocumentInformation.Keywords = information.Keywords;
						builder.DocumentInformation.Creator = information.Creator;
					}
					PdfPageBuilder added = builder.AddPage(page.Key, page.Value);
					if (degrees != 0)
					{
						added.SetRotation(new PageRotationDegrees((page.Key.GetPage(page.Value).Rotation.Value + degrees) % 360));
					}
				}
				builder.Build();
				File.WriteAllBytes(fileName, output.ToArray());
			}
		}

		/// <summary>Writes each stream with the length of the bytes it holds: one read from an encrypted input holds them decrypted.</summary>
		private sealed class StreamLengthWriter : TokenWriter
		{
			protected override void WriteStream(StreamToken streamToken, Stream outputStream)
			{
				base.WriteStream(new StreamToken(streamToken.StreamDictionary.With(NameToken.Length, new NumericToken(streamToken.Data.Length)), streamToken.Data), outputStream);
			}
		}

		public static IEnumerable<KeyValuePair<PdfDocument, int>> Range(PdfDocument document, int first, int last)
		{
			for (int page = first; page <= last; page++)
			{
				yield return new KeyValuePair<PdfDocument, int>(document, page);
			}
		}
	}
}
