/*
 * Drives the main window on the shared UI thread through Ui.Run, opening PDFs made by TestPdf and
 * answering modal dialogs through Dialogs, which uses its queued answers in the order the dialogs
 * appear and accepts any dialog once the queue is empty. Private event handlers are reached by
 * reflection and called with the window as sender. The settings tests replace Startup.ViewerConfig
 * with a new Config to read back what the window wrote to Config.FileName.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteVel;
using Xunit;

public class MainWindowJobsTests
{
	/// <summary>
	/// Calls a non-public instance event handler by name, with the owner as sender and empty event
	/// args.
	/// </summary>
	private static void Invoke(object owner, string handler)
	{
		owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
	}

	[Fact]
	public void PasswordIsAskedAndHandedOnAndAWrongOneIsReported()
	{
		string pdf = TestPdf.Save(new TestPdf.Raw("pass").Save("Secret text"));
		Ui.Run(() =>
		{
			Ui.NewConfig();
			MainForm main = new MainForm();
			main.Show();
			// The file dialog gets the path and the password prompt gets the wrong password. The
			// third dialog, the error report, finds the queue empty and is accepted.
			using (Dialogs dialogs = new Dialogs(Dialogs.Type(pdf), Dialogs.Type("wrong")))
			{
				main.tsbOpen_Click(main, EventArgs.Empty);
				Assert.Equal(3, dialogs.Shown.Count);
				Assert.Contains("password", dialogs.Shown[2]);
			}
			Assert.False(main.IsDocumentLoaded);
			// With the right password, only the file dialog and the password prompt appear, so two
			// texts are recorded.
			using (Dialogs dialogs = new Dialogs(Dialogs.Type(pdf), Dialogs.Type("pass")))
			{
				main.tsbOpen_Click(main, EventArgs.Empty);
				Assert.Equal(2, dialogs.Shown.Count);
			}
			Assert.True(main.IsDocumentLoaded);
			Assert.Equal("pass", main.Password);
		});
	}

	[Fact]
	public void PrintOpensThePreviewOfEveryPage()
	{
		string pdf = TestPdf.Save(TestPdf.Text("first", "second"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(pdf);
			string shown = null;
			// The preview is answered as a modal dialog: the answer moves one page on from the
			// first, reads the page label and closes the form, which lets tsbPrint_Click return.
			using (new Dialogs(form =>
			{
				Ui.Field<ToolStripButton>(form, "buttonNext").PerformClick();
				shown = Ui.Field<ToolStripLabel>(form, "labelPage").Text;
				form.Close();
			}))
			{
				Invoke(main, "tsbPrint_Click");
			}
			Assert.Equal("Page 2 of 2", shown);
		});
	}

	[Fact]
	public void PreferencesKeepTheChangesOnOKAndDropThemOnCancel()
	{
		Ui.Run(() =>
		{
			Ui.NewConfig();
			// Both runs tick the same box; only the dialog's answer differs.
			Action<Form> tickOpenOutputFolder = form => Dialogs.Controls(form).OfType<CheckBox>().Single(c => c.Name == "checkBoxOpenOutputFolder").Checked = true;
			using (new Dialogs(form => { tickOpenOutputFolder(form); Dialogs.Cancel(form); }))
			{
				Invoke(new MainForm(), "tsbPreferences_Click");
			}
			Assert.False(Startup.ViewerConfig.OpenOutputFolder);
			using (new Dialogs(form => { tickOpenOutputFolder(form); Dialogs.Accept(form); }))
			{
				Invoke(new MainForm(), "tsbPreferences_Click");
			}
			Assert.True(Startup.ViewerConfig.OpenOutputFolder);
			// A Config built anew reads the saved file, so the OK answer must have reached the
			// disk and not only the configuration in memory.
			Assert.True(new Config().OpenOutputFolder);
		});
	}

	[Fact]
	public void SettingsAreSavedWhenTheWindowClosesAndReadBackAtTheNextStart()
	{
		Ui.Run(() =>
		{
			Ui.NewConfig();
			Startup.ViewerConfig.LastOpenFolder = "/tmp/open";
			Startup.ViewerConfig.LastSaveFolder = "/tmp/save";
			Startup.ViewerConfig.ShowStartupMenu = false;
			MainForm main = new MainForm();
			main.Show();
			main.Bounds = new Rectangle(40, 50, 700, 400);
			Application.DoEvents();
			main.Close();
			// Replacing the configuration with a fresh Config reloads it from the file that
			// closing the window wrote.
			Startup.ViewerConfig = new Config();
			Assert.Equal("/tmp/open", Startup.ViewerConfig.LastOpenFolder);
			Assert.Equal("/tmp/save", Startup.ViewerConfig.LastSaveFolder);
			Assert.Equal(new Rectangle(40, 50, 700, 400), Startup.ViewerConfig.WindowPlacement);
			Assert.False(Startup.ViewerConfig.IsMaximized);
			// A second window started from the reloaded configuration must take the saved bounds.
			main = new MainForm();
			main.Show();
			Application.DoEvents();
			Assert.Equal(new Rectangle(40, 50, 700, 400), main.Bounds);
			Startup.ViewerConfig.IsMaximized = true; // as SizeChanged records it; Xvfb has no window manager to maximize
			main.Close();
			Startup.ViewerConfig = new Config();
			// This window is created but never shown, so its state comes from the configuration
			// alone. Because it is not shown, it is not in Application.OpenForms, so the cleanup
			// in Ui.Run would not dispose it and it is disposed here.
			main = new MainForm();
			Assert.Equal(FormWindowState.Maximized, main.WindowState);
			main.Dispose();
		});
	}

	[Fact]
	public void AttachmentsTooltipShowsForADocumentWithAttachmentsOnly()
	{
		string withAttachments = TestPdf.Save(TestPdf.WithAttachments("a.txt", new byte[] { 1 }, "b.txt", new byte[] { 2 }));
		string without = TestPdf.Save(TestPdf.Text("no attachments"));
		Ui.Run(() =>
		{
			MainForm main = Ui.OpenMain(without);
			AttachmentsTooltip tooltip = Ui.Field<AttachmentsTooltip>(main, "attachmentsTooltip");
			// The condition never holds, so this pumps messages for the whole second and gives any
			// delayed tooltip time to appear before the check that it stayed hidden.
			Wait(() => false, 1000);
			Assert.False(tooltip.Visible);
			using (new Dialogs(Dialogs.Type(withAttachments)))
			{
				main.tsbOpen_Click(main, EventArgs.Empty);
			}
			// Waits at most five seconds, returning as soon as the tooltip shows; the assert after
			// it reports a timeout.
			Wait(() => tooltip.Visible, 5000);
			Assert.True(tooltip.Visible);
			// The link handler is called directly, with the link label as sender and null event
			// args.
			main.GetType().GetMethod("linkProceed_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { tooltip.linkProceed, null });
			Application.DoEvents();
			Assert.False(tooltip.Visible);
			Assert.Equal("Attachments", main.treeMenu.SelectedNode.Name);
			Assert.IsType<PropertiesExtractAttachments>(Application.OpenForms.OfType<FloatingContainer>().Single().Controls[0]);
		});
	}

	[Fact]
	public void HelpTextShowsTheNodesHelpWithItsLinks()
	{
		Ui.Run(() =>
		{
			Ui.NewConfig();
			MainForm main = new MainForm();
			main.Show();
			// Find searches every level of the tree, and the first match is used.
			TreeNode node = main.treeMenu.Nodes.Find("ConvertToVectorImage", true)[0];
			Assert.Equal("Convert pages to SVG", node.ToolTipText);
			main.treeMenu.SelectedNode = node;
			LinkLabel label = Ui.Field<LinkLabel>(main, "labelMenuDescription");
			Assert.Equal("Saves the current page or every page as an SVG image.", label.Text);
			Assert.Equal(1, label.Links.Count);
			Assert.Equal("https://en.wikipedia.org/wiki/SVG", label.Links[0].LinkData);
			// The link's start and length must cover exactly the word SVG in the description text.
			Assert.Equal("SVG", label.Text.Substring(label.Links[0].Start, label.Links[0].Length));
		});
	}

	/// <summary>
	/// Polls the condition every 20 ms while pumping messages. At the deadline it returns quietly
	/// and leaves the caller's assert to fail.
	/// </summary>
	private static void Wait(Func<bool> done, int milliseconds)
	{
		DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
		while (!done() && DateTime.Now < end)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
	}
}
