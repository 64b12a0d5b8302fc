/*
 * Renders a PrintDocument into in-memory page bitmaps when the form loads, then shows them one at
 * a time with previous and next buttons and a button that sends the document to the printer.
 * OnLoad fills the pages list once, and the navigation handlers only move pageIndex through
 * ShowPage, which clamps it. Document must be set before the form loads. The form owns the bitmaps
 * and disposes them with itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>A preview of the Document, a page at a time, with a Print button.</summary>
	public class PrintPreviewForm : Form
	{
		public PrintDocument Document;

		private readonly List<Image> pages = new List<Image>();
		private int pageIndex;
		private ToolStrip toolStrip;
		private ToolStripButton buttonPrint;
		private ToolStripButton buttonPrevious;
		private ToolStripButton buttonNext;
		private ToolStripLabel labelPage;
		private PictureBox pictureBoxPage;

		public PrintPreviewForm()
		{
			this.InitializeComponent();
		}

		/// <summary>Draws every page through the document's PrintPage handlers on Letter paper at 100 dpi (Mono's own
		/// print preview needs an installed printer; this one does not, and then takes the default margins).</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// At the 100 dpi set on each bitmap, 850 by 1100 pixels is an 8.5 by 11 inch page.
			Rectangle pageBounds = new Rectangle(0, 0, 850, 1100);
			Margins margins;
			try
			{
				margins = this.Document.DefaultPageSettings.Margins;
			}
			catch (InvalidPrinterException)
			{
				margins = new Margins();
			}
			// With the default Margins of 100 on every side, this gives a 650 by 900 area starting
			// at 100,100.
			Rectangle marginBounds = new Rectangle(margins.Left, margins.Top, pageBounds.Width - margins.Left - margins.Right, pageBounds.Height - margins.Top - margins.Bottom);
			// OnPrintPage is protected, so it is reached through reflection to raise PrintPage
			// directly, without any print controller.
			MethodInfo onPrintPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
			PrintPageEventArgs args;
			// Drawing continues while a handler leaves HasMorePages set, so at least one page is
			// always added.
			do
			{
				Bitmap page = new Bitmap(pageBounds.Width, pageBounds.Height);
				page.SetResolution(100f, 100f);
				using (Graphics graphics = Graphics.FromImage(page))
				{
					graphics.Clear(Color.White);
					args = new PrintPageEventArgs(graphics, marginBounds, pageBounds, null);
					onPrintPage.Invoke(this.Document, new object[] { args });
				}
				this.pages.Add(page);
			}
			while (args.HasMorePages);
			this.ShowPage(0);
		}

		private void ShowPage(int index)
		{
			// Clamping keeps Previous on the first page and Next on the last page.
			this.pageIndex = Math.Max(0, Math.Min(index, this.pages.Count - 1));
			this.pictureBoxPage.Image = this.pages[this.pageIndex];
			this.labelPage.Text = "Page " + (this.pageIndex + 1) + " of " + this.pages.Count;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			try
			{
				this.Document.Print();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
			}
		}

		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			this.ShowPage(this.pageIndex - 1);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			this.ShowPage(this.pageIndex + 1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Every rendered page bitmap is released together with the form.
				foreach (Image page in this.pages)
				{
					page.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStrip = new ToolStrip();
			this.buttonPrint = new ToolStripButton();
			this.buttonPrevious = new ToolStripButton();
			this.buttonNext = new ToolStripButton();
			this.labelPage = new ToolStripLabel();
			this.pictureBoxPage = new PictureBox();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip.Items.AddRange(new ToolStripItem[] { this.buttonPrint, this.buttonPrevious, this.buttonNext, this.labelPage });
			this.toolStrip.Name = "toolStrip";
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Text = "Print...";
			this.buttonPrint.Click += new EventHandler(this.buttonPrint_Click);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Text = "Previous Page";
			this.buttonPrevious.Click += new EventHandler(this.buttonPrevious_Click);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Text = "Next Page";
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			this.labelPage.Name = "labelPage";
			this.pictureBoxPage.BackColor = SystemColors.AppWorkspace;
			this.pictureBoxPage.Dock = DockStyle.Fill;
			this.pictureBoxPage.Name = "pictureBoxPage";
			this.pictureBoxPage.SizeMode = PictureBoxSizeMode.Zoom;
			this.Controls.Add(this.pictureBoxPage);
			this.Controls.Add(this.toolStrip);
			this.Name = "PrintPreviewForm";
			this.ShowInTaskbar = false;
			this.Text = "Print Preview";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
