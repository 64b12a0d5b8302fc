/*
 * Asks for one masked text in a modal dialog: Show builds the form, waits for OK or Cancel, and
 * returns the text only on OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>A small modal form that asks for one text (here always a password).</summary>
	public class InputBox : Form
	{
		private Label labelPrompt;
		private TextBox textBoxValue;
		private Button buttonOK;
		private Button buttonCancel;

		public InputBox(string prompt, string caption)
		{
			this.InitializeComponent();
			this.labelPrompt.Text = prompt;
			this.Text = caption;
		}

		/// <summary>The text entered, or null on Cancel.</summary>
		public static string Show(string prompt, string caption)
		{
			using (InputBox inputBox = new InputBox(prompt, caption))
			{
				// The text is read inside the using block, before the form is disposed.
				return inputBox.ShowDialog() == DialogResult.OK ? inputBox.textBoxValue.Text : null;
			}
		}

		private void InitializeComponent()
		{
			this.labelPrompt = new Label();
			this.textBoxValue = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelPrompt.Location = new Point(12, 9);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new Size(360, 32);
			this.textBoxValue.Location = new Point(12, 44);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.PasswordChar = '*';
			this.textBoxValue.Size = new Size(360, 20);
			this.textBoxValue.TabIndex = 0;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(216, 74);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(297, 74);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(384, 109);
			this.Controls.Add(this.labelPrompt);
			this.Controls.Add(this.textBoxValue);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
