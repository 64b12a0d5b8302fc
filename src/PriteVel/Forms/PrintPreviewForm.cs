using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>A preview of the document auq, a page at a time, with a Print button.</summary>
	public class PrintPreviewForm : Form
	{
		public PrintDocument auq;

		private ToolStrip toolStrip;
		private ToolStripButton buttonPrint;
		private ToolStripButton buttonPrevious;
		private ToolStripButton buttonNext;
		private PrintPreviewControl previewControl;

		public PrintPreviewForm()
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.previewControl.Document = this.auq;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			try
			{
				this.auq.Print();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
			}
		}

		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			this.previewControl.StartPage = Math.Max(0, this.previewControl.StartPage - 1);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			this.previewControl.StartPage++;
		}

		private void InitializeComponent()
		{
			this.toolStrip = new ToolStrip();
			this.buttonPrint = new ToolStripButton();
			this.buttonPrevious = new ToolStripButton();
			this.buttonNext = new ToolStripButton();
			this.previewControl = new PrintPreviewControl();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip.Items.AddRange(new ToolStripItem[] { this.buttonPrint, this.buttonPrevious, this.buttonNext });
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
			this.previewControl.AutoZoom = true;
			this.previewControl.Dock = DockStyle.Fill;
			this.previewControl.Name = "previewControl";
			this.Controls.Add(this.previewControl);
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
