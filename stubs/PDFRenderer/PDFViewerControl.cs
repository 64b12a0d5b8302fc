// Stand-in for the Bytescout PDF viewer control: a plain viewer, not the SDK's. It shows the current page as the
// renderer stand-in draws it (the page's text and images), with page turning, a rubber-band selection and outlines
// of the page's objects. Written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Exceptions;

namespace Bytescout.PDFRenderer
{
	public enum MouseMode
	{
		Selection,
	}

	public delegate void ValidateContextMenuEventHandler(object sender, ContextMenuStrip contextMenu);

	public class PDFViewerControl : ScrollableControl
	{
		private const int PageMargin = 10;

		private RasterRenderer renderer;

		private Image pageImage;

		private int currentPageIndex;

		private RectangleF[] selection = new RectangleF[0];

		private Point? dragStart;

		private Rectangle dragRectangle;

		private bool showTextObjects;

		private bool showImageObjects;

		private bool showVectorObjects;

		public PDFViewerControl()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
			this.AutoScroll = true;
			this.TabStop = true;
		}

		public event EventHandler PasswordRequired;

		public event EventHandler DocumentChanged;

		public event EventHandler CurrentPageIndexChanged;

		public event EventHandler SelectionChanged;

		public event PaintEventHandler CustomPaint;

		public event ValidateContextMenuEventHandler ValidateContextMenu;

		public string RegistrationName { get; set; }

		public string RegistrationKey { get; set; }

		public MouseMode MouseMode { get; set; }

		/// <summary>The password tried when the document needs one; set it in PasswordRequired.</summary>
		public string DocumentPassword { get; set; }

		public bool IsDocumentLoaded
		{
			get { return this.renderer != null; }
		}

		public int PageCount
		{
			get { return this.renderer == null ? 0 : this.renderer.GetPageCount(); }
		}

		/// <summary>Loads the file, asking for a password through PasswordRequired when it needs one.</summary>
		public string InputFile
		{
			get
			{
				return this.inputFile;
			}
			set
			{
				this.CloseDocument();
				try
				{
					RasterRenderer loaded = new RasterRenderer(this.RegistrationName, this.RegistrationKey);
					loaded.Password = this.DocumentPassword;
					try
					{
						loaded.LoadDocumentFromFile(value);
					}
					catch (PdfDocumentEncryptedException)
					{
						if (this.PasswordRequired != null)
						{
							this.PasswordRequired(this, EventArgs.Empty);
						}
						loaded.Password = this.DocumentPassword;
						loaded.LoadDocumentFromFile(value);
					}
					this.renderer = loaded;
					this.inputFile = value;
					this.ShowPage(0);
				}
				finally
				{
					if (this.DocumentChanged != null)
					{
						this.DocumentChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private string inputFile;

		public int CurrentPageIndex
		{
			get
			{
				return this.currentPageIndex;
			}
			set
			{
				if (this.renderer != null && value >= 0 && value < this.PageCount && value != this.currentPageIndex)
				{
					this.ShowPage(value);
					if (this.CurrentPageIndexChanged != null)
					{
						this.CurrentPageIndexChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>The selected rectangles in pixels of this control; empty when nothing is selected.</summary>
		public Rectangle[] Selection
		{
			get
			{
				return this.selection.Select(this.TranslateRectangleFromPoinsToPixels).ToArray();
			}
			set
			{
				Point origin = this.PageOrigin;
				this.SelectionInPoints = (value ?? new Rectangle[0]).Select(r => new RectangleF(r.X - origin.X, r.Y - origin.Y, r.Width, r.Height)).ToArray();
			}
		}

		/// <summary>The selected rectangles in points from the page's top left corner; empty when nothing is selected.</summary>
		public RectangleF[] SelectionInPoints
		{
			get
			{
				return (RectangleF[])this.selection.Clone();
			}
			set
			{
				this.selection = value ?? new RectangleF[0];
				this.Invalidate();
				if (this.SelectionChanged != null)
				{
					this.SelectionChanged(this, EventArgs.Empty);
				}
			}
		}

		public bool ShowTextObjects
		{
			get { return this.showTextObjects; }
			set { this.showTextObjects = value; this.Invalidate(); }
		}

		public bool ShowImageObjects
		{
			get { return this.showImageObjects; }
			set { this.showImageObjects = value; this.Invalidate(); }
		}

		public bool ShowVectorObjects
		{
			get { return this.showVectorObjects; }
			set { this.showVectorObjects = value; this.Invalidate(); }
		}

		/// <summary>Where the page's top left corner is drawn; the page is shown at 72 dpi, a pixel a point.</summary>
		private Point PageOrigin
		{
			get { return new Point(PageMargin + this.AutoScrollPosition.X, PageMargin + this.AutoScrollPosition.Y); }
		}

		public Rectangle TranslateRectangleFromPoinsToPixels(RectangleF rectangle)
		{
			Point origin = this.PageOrigin;
			return Rectangle.Round(new RectangleF(rectangle.X + origin.X, rectangle.Y + origin.Y, rectangle.Width, rectangle.Height));
		}

		public void ClearSelection()
		{
			this.Selection = new Rectangle[0];
		}

		private void CloseDocument()
		{
			if (this.renderer != null)
			{
				this.renderer.Dispose();
				this.renderer = null;
			}
			if (this.pageImage != null)
			{
				this.pageImage.Dispose();
				this.pageImage = null;
			}
			this.inputFile = null;
			this.currentPageIndex = 0;
			this.selection = new RectangleF[0];
			this.AutoScrollMinSize = Size.Empty;
			this.Invalidate();
		}

		private void ShowPage(int pageIndex)
		{
			this.currentPageIndex = pageIndex;
			if (this.pageImage != null)
			{
				this.pageImage.Dispose();
			}
			this.pageImage = this.renderer.RenderPageToImage(pageIndex);
			this.AutoScrollMinSize = new Size(this.pageImage.Width + 2 * PageMargin, this.pageImage.Height + 2 * PageMargin);
			this.ClearSelection();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.pageImage != null)
			{
				Point origin = this.PageOrigin;
				e.Graphics.DrawImage(this.pageImage, origin.X, origin.Y, this.pageImage.Width, this.pageImage.Height);
				Page page = this.renderer.GetPage(this.currentPageIndex);
				if (this.showTextObjects)
				{
					this.DrawOutlines(e.Graphics, Pens.Red, page.GetWords().Select(w => w.BoundingBox), page);
				}
				if (this.showImageObjects)
				{
					this.DrawOutlines(e.Graphics, Pens.Green, page.GetImages().Select(i => i.BoundingBox), page);
				}
				if (this.showVectorObjects)
				{
					this.DrawOutlines(e.Graphics, Pens.Blue, page.Paths.Select(p => p.GetBoundingRectangle()).Where(r => r.HasValue).Select(r => r.Value), page);
				}
			}
			using (Brush brush = new SolidBrush(Color.FromArgb(64, Color.DodgerBlue)))
			{
				foreach (Rectangle rectangle in this.Selection.Concat(this.dragStart.HasValue ? new[] { this.dragRectangle } : new Rectangle[0]))
				{
					e.Graphics.FillRectangle(brush, rectangle);
					e.Graphics.DrawRectangle(Pens.DodgerBlue, rectangle);
				}
			}
			if (this.CustomPaint != null)
			{
				this.CustomPaint(this, e);
			}
		}

		private void DrawOutlines(Graphics graphics, Pen pen, IEnumerable<UglyToad.PdfPig.Core.PdfRectangle> bounds, Page page)
		{
			foreach (UglyToad.PdfPig.Core.PdfRectangle rectangle in bounds)
			{
				graphics.DrawRectangle(pen, this.TranslateRectangleFromPoinsToPixels(PdfSource.ToTopLeft(rectangle, page)));
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.Focus();
			if (e.Button == MouseButtons.Left && this.MouseMode == MouseMode.Selection && this.IsDocumentLoaded)
			{
				this.dragStart = e.Location;
				this.dragRectangle = new Rectangle(e.Location, Size.Empty);
			}
			else if (e.Button == MouseButtons.Right)
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				if (this.ValidateContextMenu != null)
				{
					this.ValidateContextMenu(this, menu);
				}
				if (menu.Items.Count > 0)
				{
					menu.Show(this, e.Location);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.dragStart.HasValue)
			{
				Point start = this.dragStart.Value;
				this.dragRectangle = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.dragStart.HasValue)
			{
				this.dragStart = null;
				this.Selection = this.dragRectangle.Width > 2 && this.dragRectangle.Height > 2 ? new[] { this.dragRectangle } : new Rectangle[0];
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			this.CurrentPageIndex += e.Delta < 0 ? 1 : -1;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.PageUp || keyData == Keys.PageDown || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.PageDown)
			{
				this.CurrentPageIndex++;
			}
			else if (e.KeyCode == Keys.PageUp)
			{
				this.CurrentPageIndex--;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.CloseDocument();
			}
			base.Dispose(disposing);
		}
	}
}
