/*
 * Shows a fixed-size About dialog with the product name and the assembly version; its single OK
 * button closes it on both Enter and Esc.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>The program's name and version.</summary>
	public class AboutForm : Form
	{
		private Label labelProduct;
		private Button buttonOK;

		public AboutForm()
		{
			this.InitializeComponent();
			this.labelProduct.Text = Application.ProductName + "\r\nVersion " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		private void InitializeComponent()
		{
			this.labelProduct = new Label();
			this.buttonOK = new Button();
			this.SuspendLayout();
			this.labelProduct.Location = new Point(12, 12);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new Size(260, 40);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(197, 58);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new Size(284, 93);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
