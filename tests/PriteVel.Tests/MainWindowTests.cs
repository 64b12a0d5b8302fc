/*
 * Checks the main window after Ui.OpenMain opens a PDF. It tests the page count and the title, and
 * that every leaf tool node under five tool groups opens its panel without raising any dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteVel;
using Xunit;

public class MainWindowTests
{
	[Fact]
	public void OpenShowsTheDocumentAndItsName()
	{
		string pdf = TestPdf.Save(TestPdf.Text("first page", "second page"), "two pages.pdf");
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			Assert.True(main.IsDocumentLoaded);
			Assert.Equal(2, main.PageCount);
			// The title must start with the file name and a separator; the text after the
			// separator is not checked.
			Assert.StartsWith("two pages.pdf - ", main.Text);
		});
	}

	[Fact]
	public void EveryToolNodeOpensItsPanel()
	{
		string pdf = TestPdf.Save(TestPdf.Text("a page"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			// page ranges kept from a longer document
			ExportDefaults.TextPageStart = ExportDefaults.TextPageEnd = ExportDefaults.CsvPageStart = ExportDefaults.CsvPageEnd = ExportDefaults.XmlPageStart = ExportDefaults.XmlPageEnd = 4;
			ExportDefaults.XlsPageStart = ExportDefaults.XlsPageEnd = ExportDefaults.ImagePageStart = ExportDefaults.ImagePageEnd = ExportDefaults.XfdfPageStart = ExportDefaults.XfdfPageEnd = 4;
			using (Dialogs dialogs = new Dialogs())
			{
				// Only leaf nodes of the five groups are selected. Each group is the first node
				// Find returns for its name, searching the whole tree.
				foreach (TreeNode node in main.treeMenu.Nodes.Find("Extraction", true)[0].Nodes.Cast<TreeNode>().Concat(main.treeMenu.Nodes.Find("Text Extraction", true)[0].Nodes.Cast<TreeNode>())
					.Concat(main.treeMenu.Nodes.Find("Utilities", true)[0].Nodes.Cast<TreeNode>()).Concat(main.treeMenu.Nodes.Find("_conversionNode", true)[0].Nodes.Cast<TreeNode>())
					.Concat(main.treeMenu.Nodes.Find("_htmlConversionNode", true)[0].Nodes.Cast<TreeNode>()).Where(n => n.Nodes.Count == 0))
				{
					main.treeMenu.SelectedNode = node;
					Application.DoEvents();
					// Single requires exactly one floating container to be open after each
					// selection.
					FloatingContainer container = Application.OpenForms.OfType<FloatingContainer>().Single();
					Assert.True(container.Visible, node.Name);
				}
				// Page defaults of 4 on a one-page document must be handled without any message
				// box.
				Assert.Empty(dialogs.Shown);
			}
			// are cut to this one's page
			Assert.All(new[] { ExportDefaults.TextPageStart, ExportDefaults.TextPageEnd, ExportDefaults.CsvPageStart, ExportDefaults.CsvPageEnd, ExportDefaults.XmlPageStart, ExportDefaults.XmlPageEnd,
				ExportDefaults.XlsPageStart, ExportDefaults.XlsPageEnd, ExportDefaults.ImagePageStart, ExportDefaults.ImagePageEnd, ExportDefaults.XfdfPageStart, ExportDefaults.XfdfPageEnd }, page => Assert.Equal(0, page));
		});
	}
}
