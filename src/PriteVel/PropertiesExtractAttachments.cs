/*
 * Reports how many file attachments the main form's PDF holds and saves them all into a folder the
 * user picks. The count label is refreshed at construction and again on every DocumentChanged
 * event from the main form. Each refresh loads the document into a new attachment extractor with
 * the form's password. Extraction loads the document again, asks for a target folder only when
 * attachments exist, and writes each one under the name stored in the PDF. GetPathInsideFolder
 * resolves each such name and rejects any that would land outside the chosen folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bytescout.PDFExtractor;

namespace PriteVel
{
    public class PropertiesExtractAttachments : UserControl
    {
        private readonly MainForm _mainForm;
        private System.ComponentModel.IContainer components;
        private Panel panDocumentCloseIndicator;
        private Button btnSaveAttachments;
        private Button btnClose;
        private Label lblHasAttachments;

        public PropertiesExtractAttachments(MainForm mainForm)
        {
            _mainForm = mainForm;
            this.InitializeComponent();

            this.panDocumentCloseIndicator.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            // The attachment count is computed right away, so the label is filled in before the
            // user clicks anything.
            this.InitAttachmentsList();
            _mainForm.DocumentChanged += _mainForm_DocumentChanged;
        }

        private void _mainForm_DocumentChanged(object sender, EventArgs e)
        {
            panDocumentCloseIndicator.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            InitAttachmentsList();
        }

        /// <summary>
        /// With no document loaded, the label shows the no-attachments message without loading
        /// anything. If loading fails, the error is shown in a message box and the label keeps its
        /// earlier text.
        /// </summary>
        private void InitAttachmentsList()
        {
            if (!_mainForm.IsDocumentLoaded)
            {
                this.lblHasAttachments.Text = Resources.Msg_NoAttachments;
                return;
            }

            // The wait cursor here is set on this control only, while extraction sets it on the
            // main form.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (var extractor = new Bytescout.PDFExtractor.AttachmentExtractor(Resources.Const_ComponentsRegKey, Resources.LicenseString))
                {
                    extractor.Password = _mainForm.Password;
                    extractor.LoadDocumentFromFile(_mainForm.PDFFile);
                    if (extractor.Count == 0)
                        this.lblHasAttachments.Text = Resources.Msg_NoAttachments;
                    else
                        this.lblHasAttachments.Text = string.Format(Resources.Msg_SomeInAttachments, extractor.Count);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AccessibleDescription);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            // The user may open a document from here, but extraction still stops on this click and
            // needs another click.
            if (!_mainForm.IsDocumentLoaded)
            {
                if(MessageBox.Show(Resources.OPEN_A_DOCUMENT_QUESTION, AccessibleDescription, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    _mainForm.tsbOpen_Click(this, EventArgs.Empty);
                return;
            }

            using (var extractor = new Bytescout.PDFExtractor.AttachmentExtractor(Resources.Const_ComponentsRegKey, Resources.LicenseString))
            {
                extractor.Password = _mainForm.Password;
                try
                {
                    extractor.LoadDocumentFromFile(_mainForm.PDFFile);
                }
                catch (Exception ex)
                {
                    // A load failure is reported, and the method returns before any folder dialog
                    // is shown.
                    MessageBox.Show(ex.Message, AccessibleDescription);
                    return;
                }
                if (extractor.Count > 0)
                {
                    using var dialog = new FolderBrowserDialog();
                    dialog.SelectedPath = Startup.ViewerConfig.LastSaveFolder;
                    if(dialog.ShowDialog() != DialogResult.OK)
                        return;
                    Startup.ViewerConfig.LastSaveFolder = dialog.SelectedPath;

                    _mainForm.Cursor = Cursors.WaitCursor;
                    try
                    {
                        // Attachments are saved in index order. An exception stops the loop, and
                        // files saved before it remain in the folder.
                        for (int i = 0; i < extractor.Count; i++)
                            extractor.Save(i, GetPathInsideFolder(dialog.SelectedPath, extractor.GetFileName(i)));
                        if (Startup.ViewerConfig.OpenOutputFolder)
                            System.Diagnostics.Process.Start(dialog.SelectedPath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, AccessibleDescription);
                    }
                    finally
                    {
                        _mainForm.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show(Resources.Msg_NothingToSave, AccessibleDescription);
                }
            }
        }

        /// <summary>
        /// Resolves fileName under folder to an absolute path and throws IOException when the
        /// result does not lie inside folder.
        /// </summary>
        private static string GetPathInsideFolder(string folder, string fileName)
        {
            string baseDir = Path.GetFullPath(folder);
            // The trailing separator keeps the prefix test from matching a sibling folder; without
            // it, "C:\out" would accept "C:\output\a.txt".
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            // For example, the name "..\a.txt" under "C:\out" resolves to "C:\a.txt", which fails
            // this test and throws. A rooted name fails too, since Path.Combine returns it
            // unchanged. The comparison ignores case.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new IOException(string.Format("Invalid attachment file name: {0}", fileName));
            return fullPath;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            var form = FindForm();
            if (form != null)
                form.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the DocumentChanged handler so the main form stops refreshing a disposed
            // label.
            if (disposing)
                _mainForm.DocumentChanged -= _mainForm_DocumentChanged;
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panDocumentCloseIndicator = new System.Windows.Forms.Panel();
            this.btnSaveAttachments = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHasAttachments = new System.Windows.Forms.Label();
            this.panDocumentCloseIndicator.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDocumentCloseIndicator
            // 
            this.panDocumentCloseIndicator.BackColor = System.Drawing.Color.LimeGreen;
            this.panDocumentCloseIndicator.Controls.Add(this.btnSaveAttachments);
            this.panDocumentCloseIndicator.Location = new System.Drawing.Point(134, 70);
            this.panDocumentCloseIndicator.Name = "panDocumentCloseIndicator";
            this.panDocumentCloseIndicator.Padding = new System.Windows.Forms.Padding(2);
            this.panDocumentCloseIndicator.Size = new System.Drawing.Size(79, 27);
            this.panDocumentCloseIndicator.TabIndex = 3;
            // 
            // btnSaveAttachments
            // 
            this.btnSaveAttachments.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveAttachments.Location = new System.Drawing.Point(2, 2);
            this.btnSaveAttachments.Name = "btnSaveAttachments";
            this.btnSaveAttachments.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAttachments.TabIndex = 0;
            this.btnSaveAttachments.Text = "Extract";
            this.btnSaveAttachments.UseVisualStyleBackColor = true;
            this.btnSaveAttachments.Click += new System.EventHandler(this.btnExtract_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(219, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHasAttachments
            // 
            this.lblHasAttachments.AutoSize = true;
            this.lblHasAttachments.Location = new System.Drawing.Point(8, 8);
            this.lblHasAttachments.Name = "lblHasAttachments";
            this.lblHasAttachments.Size = new System.Drawing.Size(174, 13);
            this.lblHasAttachments.TabIndex = 29;
            this.lblHasAttachments.Text = "Attachments detection not started";
            // 
            // PropertiesExtractAttachments
            // 
            this.AccessibleDescription = "Extract Attachments";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHasAttachments);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panDocumentCloseIndicator);
            this.MinimumSize = new System.Drawing.Size(302, 105);
            this.Name = "PropertiesExtractAttachments";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(302, 105);
            this.panDocumentCloseIndicator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
