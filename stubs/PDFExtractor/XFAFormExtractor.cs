// Stand-in for the Bytescout PDFExtractor SDK's XFA form extractor, written from its callers in src/: the packets of
// the AcroForm's /XFA entry (an array of name and stream pairs, or one stream holding the whole XDP), read with PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.CrossReference;
using UglyToad.PdfPig.Tokenization.Scanner;
using UglyToad.PdfPig.Tokens;

namespace Bytescout.PDFExtractor
{
	public class XFAFormExtractor : PdfSource
	{
		private List<KeyValuePair<XFAFormContentType, byte[]>> packets;

		public XFAFormExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public int GetCount()
		{
			return this.Packets.Count;
		}

		public int GetCount(XFAFormContentType type)
		{
			return this.Packets.Count(p => p.Key == type);
		}

		/// <summary>Writes the packet's XML as it stands.</summary>
		public void SaveToFile(XFAFormContentType type, int index, string fileName)
		{
			File.WriteAllBytes(fileName, this.Packets.Where(p => p.Key == type).ElementAt(index).Value);
		}

		private List<KeyValuePair<XFAFormContentType, byte[]>> Packets
		{
			get
			{
				if (this.packets == null)
				{
					this.packets = new List<KeyValuePair<XFAFormContentType, byte[]>>();
					DictionaryToken form = this.Resolve<DictionaryToken>(Get(this.Catalog, "AcroForm"));
					IToken xfa = Get(form, "XFA");
					ArrayToken array = this.Resolve<ArrayToken>(xfa);
					StreamToken stream = this.Resolve<StreamToken>(xfa);
					if (array != null)
					{
						for (int i = 0; i + 1 < array.Length; i += 2)
						{
							IDataToken<string> name = this.Resolve<IDataToken<string>>(array[i]);
							StreamToken packet = this.Resolve<StreamToken>(array[i + 1]);
							if (name != null && packet != null)
							{
								this.Add(name.Data, this.Decode(packet));
							}
						}
					}
					else if (stream != null)
					{
						XmlDocument document = new XmlDocument();
						document.LoadXml(Encoding.UTF8.GetString(this.Decode(stream)));
						foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
						{
							this.Add(element.LocalName, Encoding.UTF8.GetBytes(element.OuterXml));
						}
					}
				}
				return this.packets;
			}
		}

		/// <summary>The catalog as it stands in the file: PdfPig reads it before it sets up decryption, so the strings of an
		/// encrypted file's catalog are read again with the scanner that decrypts them.</summary>
		private DictionaryToken Catalog
		{
			get
			{
				CrossReferenceTable table = this.Document.Structure.CrossReferenceTable;
				XrefLocation location;
				if (table.ObjectOffsets.TryGetValue(table.Trailer.Root, out location) && location.Type == XrefEntryType.File)
				{
					IPdfTokenScanner scanner = this.Document.Structure.TokenScanner;
					scanner.Seek(location.Value1);
					scanner.MoveNext();
					return (DictionaryToken)((ObjectToken)scanner.CurrentToken).Data;
				}
				return this.Document.Structure.Catalog.CatalogDictionary;
			}
		}

		private void Add(string name, byte[] xml)
		{
			XFAFormContentType type;
			if (Enum.TryParse(name, true, out type))
			{
				this.packets.Add(new KeyValuePair<XFAFormContentType, byte[]>(type, xml));
			}
		}
	}
}
