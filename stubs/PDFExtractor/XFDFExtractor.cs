// Stand-in for the Bytescout PDFExtractor SDK's XFDF extractor, written from its callers in src/: the AcroForm fields
// of the pages (inside the extraction area when one is set), their full names and values, read with PdfPig.
using System.Collections.Generic;
using System.Xml;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Tokens;

namespace Bytescout.PDFExtractor
{
	public class XFDFExtractor : TextExtractorBase
	{
		private const string Namespace = "http://ns.adobe.com/xfdf/";

		public XFDFExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		/// <summary>The fields of the pages from first to last (0-based, inclusive) as an XFDF document.</summary>
		public void SaveXFDFToFile(int startPageIndex, int endPageIndex, string fileName)
		{
			using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
			{
				writer.WriteStartElement("xfdf", Namespace);
				writer.WriteStartElement("fields", Namespace);
				foreach (KeyValuePair<AcroFieldBase, int> field in this.GetFormFields())
				{
					if (field.Value >= startPageIndex && field.Value <= endPageIndex
						&& (!field.Key.Bounds.HasValue || this.InArea(ToTopLeft(field.Key.Bounds.Value, this.GetPage(field.Value)))))
					{
						writer.WriteStartElement("field", Namespace);
						writer.WriteAttributeString("name", this.FullName(field.Key.Dictionary));
						writer.WriteElementString("value", Namespace, field.Key.GetFieldValue().Value ?? string.Empty);
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}

		/// <summary>The partial names from the root field down, joined by periods.</summary>
		private string FullName(DictionaryToken field)
		{
			List<string> names = new List<string>();
			for (int depth = 0; field != null && depth < 32; depth++, field = this.Resolve<DictionaryToken>(Get(field, "Parent")))
			{
				IDataToken<string> name = this.Resolve<IDataToken<string>>(Get(field, "T"));
				if (name != null)
				{
					names.Insert(0, name.Data);
				}
			}
			return string.Join(".", names);
		}
	}
}
