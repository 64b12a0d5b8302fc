// Stand-in for the Bytescout PDFExtractor SDK's attachment extractor, written from its callers in src/: the
// document's embedded files, from the EmbeddedFiles name tree and from file attachment annotations, read with PdfPig.
using System.Collections.Generic;
using System.IO;
using UglyToad.PdfPig.Annotations;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Tokens;

namespace Bytescout.PDFExtractor
{
	public class AttachmentExtractor : PdfSource
	{
		private List<KeyValuePair<string, byte[]>> files;

		public AttachmentExtractor(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		/// <summary>Kept as set; the stand-in reads every embedded file.</summary>
		public bool CheckPermissions { get; set; }

		public int Count
		{
			get { return this.Files.Count; }
		}

		public string GetFileName(int index)
		{
			return this.Files[index].Key;
		}

		public void Save(int index, string fileName)
		{
			File.WriteAllBytes(fileName, this.Files[index].Value);
		}

		private List<KeyValuePair<string, byte[]>> Files
		{
			get
			{
				if (this.files == null)
				{
					this.files = new List<KeyValuePair<string, byte[]>>();
					IReadOnlyList<EmbeddedFile> embedded;
					if (this.Document.Advanced.TryGetEmbeddedFiles(out embedded))
					{
						foreach (EmbeddedFile file in embedded)
						{
							this.files.Add(new KeyValuePair<string, byte[]>(file.Name, file.Bytes.ToArray()));
						}
					}
					foreach (Page page in this.Document.GetPages())
					{
						foreach (Annotation annotation in page.GetAnnotations())
						{
							DictionaryToken specification = annotation.Type == AnnotationType.FileAttachment ? this.Resolve<DictionaryToken>(Get(annotation.AnnotationDictionary, "FS")) : null;
							DictionaryToken streams = specification == null ? null : this.Resolve<DictionaryToken>(Get(specification, "EF"));
							StreamToken stream = streams == null ? null : this.Resolve<StreamToken>(Get(streams, "UF") ?? Get(streams, "F"));
							if (stream != null)
							{
								IDataToken<string> name = this.Resolve<IDataToken<string>>(Get(specification, "UF") ?? Get(specification, "F"));
								this.files.Add(new KeyValuePair<string, byte[]>(name != null ? name.Data : "attachment" + this.files.Count, this.Decode(stream)));
							}
						}
					}
				}
				return this.files;
			}
		}
	}
}
