/*
 * Lets the user pick a PDF, either by browsing or by taking the file open in the main form, choose
 * one of three rotation angles, and save a rotated copy through DocumentRotator. The chosen source
 * path and angle are written to ExportDefaults as soon as they change, and the convert handler
 * reads them from there rather than from the controls. The use-opened-file button follows
 * MainForm's DocumentChanged event. A password typed during a conversion is reused for the rest of
 * that run and then cleared.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;

using Bytescout.PDFExtractor;

namespace PriteVel {
    public class PropertiesUtilityRotate : UserControl {
        private readonly MainForm _MainForm;

        public PropertiesUtilityRotate(MainForm mainForm) {
            this._MainForm = mainForm;
            this.InitializeComponent();
            this.TextBoxFileName.Text = ExportDefaults.RotateSourceFile;
            this.btnAdd.Enabled = this._MainForm.IsDocumentLoaded;
            // The combo index and the RotationAngle value are used interchangeably, so a stored
            // value outside the three items (0 to 2) makes this assignment throw
            // ArgumentOutOfRangeException.
            this.comboBoxRotateAngle.SelectedIndex = (int)ExportDefaults.PageRotation;
            // The panel wraps the convert button, so its color shows as a frame: green when a
            // source path is set, red when it is empty.
            this.panelBrowseFileName.BackColor = this.TextBoxFileName.Text.Length > 0 ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;

            // Keeps the use-opened-file button usable only while the main form has a document
            // loaded.
            this._MainForm.DocumentChanged += (o, e) => {
                this.btnAdd.Enabled = this._MainForm.IsDocumentLoaded;
            };
        }

        private void ButtonBrowse_Click(object sender, EventArgs e) {
            using OpenFileDialog ofd = new OpenFileDialog {
                Title = "Select PDF document to rotate...",
                Filter = "Adobe PDF (*.pdf)|*.pdf",
                CheckFileExists = true,
                InitialDirectory = Startup.ViewerConfig.LastOpenFolder
            };
            // On cancel the earlier path stays in place, and the color check below still runs
            // against it.
            if (ofd.ShowDialog() == DialogResult.OK) {
                ExportDefaults.RotateSourceFile = ofd.FileName;
                Startup.ViewerConfig.LastOpenFolder = Path.GetDirectoryName(ofd.FileName);
                this.TextBoxFileName.Text = ofd.FileName;
            }

            this.panelBrowseFileName.BackColor = this.TextBoxFileName.Text.Length > 0 ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
        }

        private string enteredPassword = null;
        /// <summary>
        /// Prompts only while no non-empty password is cached, so a blank answer makes the next
        /// request ask again.
        /// </summary>
        private void OnGetPDFFilePassword(object sender, string fileName, ref string password) {
            if (string.IsNullOrEmpty(this.enteredPassword))
                this.enteredPassword = InputBox.Show("PDF is password protected. Please enter password to open PDF document:", "PDF Password");

            password = this.enteredPassword;
        }

        private void buttonUseOpenedFile_Click(object sender, EventArgs e) {
            ExportDefaults.RotateSourceFile = this._MainForm.PDFFile;
            this.TextBoxFileName.Text = this._MainForm.PDFFile;

            this.panelBrowseFileName.BackColor = this.TextBoxFileName.Text.Length > 0 ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
        }

        private void comboBoxRotateAngle_SelectedIndexChanged(object sender, EventArgs e) {
            // Relies on the combo items being in the same order as the RotationAngle values.
            ExportDefaults.PageRotation = (RotationAngle)this.comboBoxRotateAngle.SelectedIndex;
        }

        /// <summary>
        /// The text box is validated, but the rotation reads ExportDefaults.RotateSourceFile; the
        /// browse and use-opened-file handlers set both to the same path. The suggested output name
        /// for "report.pdf" is "report_Rotated", and the dialog appends ".pdf".
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e) {
            if (0 == this.TextBoxFileName.Text.Length) {
                MessageBox.Show("Input file is required", this.AccessibleDescription);
                return;
            } else if (!File.Exists(this.TextBoxFileName.Text)) {
                MessageBox.Show("Input file does not exists", this.AccessibleDescription);
                return;
            }

            using (DocumentRotator rotator = new DocumentRotator("Demo", "Demo")) {
                rotator.PasswordRequired += new PasswordEventHandler(this.OnGetPDFFilePassword);

                string filename = Path.GetFileNameWithoutExtension(ExportDefaults.RotateSourceFile) + "_Rotated";
                using SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Adobe PDF (*.pdf)|*.pdf";
                sfd.DefaultExt = ".pdf";
                sfd.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
                sfd.Title = "Save document as...";
                sfd.FileName = filename;

                if (sfd.ShowDialog() == DialogResult.OK) {
                    filename = sfd.FileName;
                    Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(filename);

                    this._MainForm.Cursor = Cursors.WaitCursor;

                    try {
                        // Any failure is shown with its full exception text, and the finally block
                        // restores the cursor either way.
                        rotator.Rotate(ExportDefaults.RotateSourceFile, filename, ExportDefaults.PageRotation);

                        if (Startup.ViewerConfig.OpenOutputFile && !string.IsNullOrEmpty(filename))
                            Process.Start(filename);

                        // LastSaveFolder was just set to the output file's directory, so this
                        // opens the folder holding the new file.
                        if (Startup.ViewerConfig.OpenOutputFolder)
                            Process.Start(Startup.ViewerConfig.LastSaveFolder);
                    } catch (Exception ex) {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), this.AccessibleDescription);
                    } finally {
                        this._MainForm.Cursor = Cursors.Default;
                    }
                }

                // Removing a new delegate works because delegates compare equal by target and
                // method; clearing the password makes the next conversion prompt afresh.
                rotator.PasswordRequired -= new PasswordEventHandler(this.OnGetPDFFilePassword);
                this.enteredPassword = null;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Closes the hosting form if there is one; it does nothing while the control is not
            // placed on a form.
            System.Windows.Forms.Form form = this.FindForm();

            if (null != form)
                form.Close();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Button ButtonBrowse;
        private System.Windows.Forms.TextBox TextBoxFileName;
        private System.Windows.Forms.Panel panelBrowseFileName;
        private System.Windows.Forms.Button buttonConvert;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelRotateAngle;
        private System.Windows.Forms.ComboBox comboBoxRotateAngle;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with control names and texts looked up through StringTable.Get. The
        /// angle combo gets three fixed items whose order must match RotationAngle.
        /// </summary>
        private void InitializeComponent() {
            this.labelFileName = new System.Windows.Forms.Label();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.TextBoxFileName = new System.Windows.Forms.TextBox();
            this.panelBrowseFileName = new System.Windows.Forms.Panel();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelRotateAngle = new System.Windows.Forms.Label();
            this.comboBoxRotateAngle = new System.Windows.Forms.ComboBox();
            this.panelBrowseFileName.SuspendLayout();
            this.SuspendLayout();

            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(8, 11);
            this.labelFileName.Name = StringTable.Get(329);
            this.labelFileName.Size = new System.Drawing.Size(78, 13);
            this.labelFileName.TabIndex = 0;
            this.labelFileName.Text = StringTable.Get(4209);

            this.ButtonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonBrowse.Location = new System.Drawing.Point(373, 6);
            this.ButtonBrowse.Name = StringTable.Get(4222);
            this.ButtonBrowse.Size = new System.Drawing.Size(27, 23);
            this.ButtonBrowse.TabIndex = 2;
            this.ButtonBrowse.Text = StringTable.Get(4236);
            this.ButtonBrowse.UseVisualStyleBackColor = true;
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);

            this.TextBoxFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxFileName.Location = new System.Drawing.Point(92, 8);
            this.TextBoxFileName.Name = StringTable.Get(4240);
            this.TextBoxFileName.ReadOnly = true;
            this.TextBoxFileName.Size = new System.Drawing.Size(275, 20);
            this.TextBoxFileName.TabIndex = 1;

            this.panelBrowseFileName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panelBrowseFileName.BackColor = System.Drawing.Color.LimeGreen;
            this.panelBrowseFileName.Controls.Add(this.buttonConvert);
            this.panelBrowseFileName.Location = new System.Drawing.Point(317, 97);
            this.panelBrowseFileName.Name = StringTable.Get(2736);
            this.panelBrowseFileName.Padding = new System.Windows.Forms.Padding(2);
            this.panelBrowseFileName.Size = new System.Drawing.Size(79, 27);
            this.panelBrowseFileName.TabIndex = 6;

            this.buttonConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonConvert.Location = new System.Drawing.Point(2, 2);
            this.buttonConvert.Name = StringTable.Get(2467);
            this.buttonConvert.Size = new System.Drawing.Size(75, 23);
            this.buttonConvert.TabIndex = 0;
            this.buttonConvert.Text = StringTable.Get(2473);
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);

            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.Location = new System.Drawing.Point(406, 6);
            this.btnAdd.Name = StringTable.Get(4252);
            this.btnAdd.Size = new System.Drawing.Size(71, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = StringTable.Get(4266);
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.buttonUseOpenedFile_Click);

            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(402, 99);
            this.btnCancel.Name = StringTable.Get(2742);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = StringTable.Get(608);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.labelRotateAngle.AutoSize = true;
            this.labelRotateAngle.Location = new System.Drawing.Point(8, 44);
            this.labelRotateAngle.Name = StringTable.Get(509);
            this.labelRotateAngle.Size = new System.Drawing.Size(76, 13);
            this.labelRotateAngle.TabIndex = 4;
            this.labelRotateAngle.Text = StringTable.Get(4278);

            this.comboBoxRotateAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotateAngle.FormattingEnabled = true;
            this.comboBoxRotateAngle.Items.AddRange(new object[] {
                StringTable.Get(4293),
                StringTable.Get(4296),
                StringTable.Get(4300)});
            this.comboBoxRotateAngle.Location = new System.Drawing.Point(92, 41);
            this.comboBoxRotateAngle.Name = StringTable.Get(4304);
            this.comboBoxRotateAngle.Size = new System.Drawing.Size(90, 21);
            this.comboBoxRotateAngle.TabIndex = 5;
            this.comboBoxRotateAngle.SelectedIndexChanged += new System.EventHandler(this.comboBoxRotateAngle_SelectedIndexChanged);

            this.AccessibleDescription = StringTable.Get(4321);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRotateAngle);
            this.Controls.Add(this.comboBoxRotateAngle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panelBrowseFileName);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.TextBoxFileName);
            this.MinimumSize = new System.Drawing.Size(485, 109);
            this.Name = StringTable.Get(4336);
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(485, 132);
            this.panelBrowseFileName.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
