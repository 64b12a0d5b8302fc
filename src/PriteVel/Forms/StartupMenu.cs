/*
 * Shows a welcome dialog whose Open button returns OK and whose Close button returns Cancel, also
 * reached with Enter and Esc.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>The dialog shown at start; its OK means "open a document".</summary>
	public class StartupMenu : Form
	{
		private Label labelMessage;
		private Button buttonOpen;
		private Button buttonClose;

		public StartupMenu()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.buttonOpen = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelMessage.Location = new Point(12, 12);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new Size(300, 34);
			this.labelMessage.Text = "Open a PDF document, then choose a tool in the tree on the left.";
			this.buttonOpen.DialogResult = DialogResult.OK;
			this.buttonOpen.Location = new Point(106, 54);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new Size(125, 23);
			this.buttonOpen.TabIndex = 0;
			this.buttonOpen.Text = "Open PDF Document...";
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Location = new Point(237, 54);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.AcceptButton = this.buttonOpen;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(324, 89);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartupMenu";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Welcome";
			this.ResumeLayout(false);
		}
	}
}
