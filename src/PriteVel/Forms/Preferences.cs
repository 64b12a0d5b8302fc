/*
 * Edits five Config flags: the constructor copies them into check boxes, and only the OK click
 * copies them back and calls Save; Cancel just closes, leaving the Config untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>The Config flags as check boxes; OK keeps and saves the changes, Cancel drops them.</summary>
	public class Preferences : Form
	{
		private CheckBox checkBoxOpenOutputFile;
		private CheckBox checkBoxOpenOutputFolder;
		private CheckBox checkBoxShowOpenFileOnStartup;
		private CheckBox checkBoxShowStartupMenu;
		private CheckBox checkBoxMaximizeOnStart;
		private Button buttonOK;
		private Button buttonCancel;

		public Preferences()
		{
			this.InitializeComponent();
			// Read once here, so the check boxes show the values as they stand when the dialog
			// opens.
			Config config = Startup.ViewerConfig;
			this.checkBoxOpenOutputFile.Checked = config.OpenOutputFile;
			this.checkBoxOpenOutputFolder.Checked = config.OpenOutputFolder;
			this.checkBoxShowOpenFileOnStartup.Checked = config.ShowOpenFileOnStartup;
			this.checkBoxShowStartupMenu.Checked = config.ShowStartupMenu;
			this.checkBoxMaximizeOnStart.Checked = config.MaximizeOnStart;
		}

		/// <summary>
		/// Runs before the dialog closes; Save writes every Config property, so the folders and
		/// window placement are written with their current values too.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			Config config = Startup.ViewerConfig;
			config.OpenOutputFile = this.checkBoxOpenOutputFile.Checked;
			config.OpenOutputFolder = this.checkBoxOpenOutputFolder.Checked;
			config.ShowOpenFileOnStartup = this.checkBoxShowOpenFileOnStartup.Checked;
			config.ShowStartupMenu = this.checkBoxShowStartupMenu.Checked;
			config.MaximizeOnStart = this.checkBoxMaximizeOnStart.Checked;
			config.Save();
		}

		private void InitializeComponent()
		{
			this.checkBoxOpenOutputFile = new CheckBox();
			this.checkBoxOpenOutputFolder = new CheckBox();
			this.checkBoxShowOpenFileOnStartup = new CheckBox();
			this.checkBoxShowStartupMenu = new CheckBox();
			this.checkBoxMaximizeOnStart = new CheckBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.checkBoxOpenOutputFile.AutoSize = true;
			this.checkBoxOpenOutputFile.Location = new Point(12, 12);
			this.checkBoxOpenOutputFile.Name = "checkBoxOpenOutputFile";
			this.checkBoxOpenOutputFile.TabIndex = 0;
			this.checkBoxOpenOutputFile.Text = "Open the output file after saving";
			this.checkBoxOpenOutputFolder.AutoSize = true;
			this.checkBoxOpenOutputFolder.Location = new Point(12, 35);
			this.checkBoxOpenOutputFolder.Name = "checkBoxOpenOutputFolder";
			this.checkBoxOpenOutputFolder.TabIndex = 1;
			this.checkBoxOpenOutputFolder.Text = "Open the output folder after saving";
			this.checkBoxShowOpenFileOnStartup.AutoSize = true;
			this.checkBoxShowOpenFileOnStartup.Location = new Point(12, 58);
			this.checkBoxShowOpenFileOnStartup.Name = "checkBoxShowOpenFileOnStartup";
			this.checkBoxShowOpenFileOnStartup.TabIndex = 2;
			this.checkBoxShowOpenFileOnStartup.Text = "Show the open file dialog at start";
			this.checkBoxShowStartupMenu.AutoSize = true;
			this.checkBoxShowStartupMenu.Location = new Point(12, 81);
			this.checkBoxShowStartupMenu.Name = "checkBoxShowStartupMenu";
			this.checkBoxShowStartupMenu.TabIndex = 3;
			this.checkBoxShowStartupMenu.Text = "Show the startup menu";
			this.checkBoxMaximizeOnStart.AutoSize = true;
			this.checkBoxMaximizeOnStart.Location = new Point(12, 104);
			this.checkBoxMaximizeOnStart.Name = "checkBoxMaximizeOnStart";
			this.checkBoxMaximizeOnStart.TabIndex = 4;
			this.checkBoxMaximizeOnStart.Text = "Maximize the window at start";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(116, 136);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(197, 136);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(284, 171);
			this.Controls.Add(this.checkBoxOpenOutputFile);
			this.Controls.Add(this.checkBoxOpenOutputFolder);
			this.Controls.Add(this.checkBoxShowOpenFileOnStartup);
			this.Controls.Add(this.checkBoxShowStartupMenu);
			this.Controls.Add(this.checkBoxMaximizeOnStart);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preferences";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
