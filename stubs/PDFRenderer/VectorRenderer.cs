// Stand-in for the Bytescout PDFRenderer SDK's vector renderer: a plain renderer, not the SDK's. Written from its callers in src/.
using System;

namespace Bytescout.PDFRenderer
{
	public class VectorRenderer : PdfSource
	{
		public VectorRenderer(string registrationName, string registrationKey)
			: base(registrationName, registrationKey)
		{
		}

		public void RenderPageToFile(int pageIndex, VectorOutputFormat format, string fileName)
		{
			throw new NotSupportedException();
		}
	}
}
