/*
 * Shows SVG export settings for the PDF open in the main form and runs the export when Convert is
 * pressed. Two radio buttons choose between the current page and all pages. Each choice is written
 * straight to ExportDefaults.SvgAllPages, so the next instance of this control starts with it. A
 * coloured panel behind the Convert button turns green or red as the main form reports a loaded
 * document through its DocumentChanged event. On Convert, the user picks a target file or folder.
 * A vector renderer then loads the main form's PDF with its password and renders the chosen pages
 * to SVG.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Bytescout.PDFRenderer;

namespace PriteVel
{
    public class PropertiesConvertToVectorImage : UserControl
    {
        /// <summary>
        /// The main form supplies the file path, password, page index and page count, and raises
        /// the DocumentChanged event that this control listens to until it is disposed.
        /// </summary>
        private readonly MainForm _mainForm;
        private System.ComponentModel.IContainer components;
        private Panel panDocumentCloseIndicator;
        private Button btnClear;
        private RadioButton rbAllPagesToSvg;
        private RadioButton rbSinglePageToSvg;
        private Button btnClose;

        public PropertiesConvertToVectorImage(MainForm mainForm)
        {
            _mainForm = mainForm;

            InitializeComponent();

            rbSinglePageToSvg.Checked = !ExportDefaults.SvgAllPages;
            rbAllPagesToSvg.Checked = ExportDefaults.SvgAllPages;
            panDocumentCloseIndicator.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            // Dispose removes this subscription again; otherwise the main form would keep calling
            // into this control after it is gone.
            _mainForm.DocumentChanged += _mainForm_DocumentChanged;
        }

        private void _mainForm_DocumentChanged(object sender, EventArgs e)
        {
            panDocumentCloseIndicator.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Both radio buttons have AutoCheck turned off in InitializeComponent, so each click
        /// handler sets both Checked states itself and stores the choice in ExportDefaults.
        /// </summary>
        private void rbSinglePageToSvg_Click(object sender, EventArgs e)
        {
            rbSinglePageToSvg.Checked = true;
            rbAllPagesToSvg.Checked = false;
            ExportDefaults.SvgAllPages = false;
        }

        private void rbAllPagesToSvg_Click(object sender, EventArgs e)
        {
            rbSinglePageToSvg.Checked = false;
            rbAllPagesToSvg.Checked = true;
            ExportDefaults.SvgAllPages = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Shift is read at click time: holding it while pressing Convert also writes a
            // metadata INI file beside each SVG, holding the document password passed through
            // IniFile.Protect.
            bool bHasMetaData = (ModifierKeys & Keys.Shift) > 0;

            // Without a loaded document nothing is exported. The user may open one, but this click
            // still ends here and the export needs another click.
            if (!_mainForm.IsDocumentLoaded)
            {
                DialogResult res = MessageBox.Show(Resources.OPEN_A_DOCUMENT_QUESTION, AccessibleDescription, MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                    _mainForm.tsbOpen_Click(this, EventArgs.Empty);
                return;
            }

            string folderName = "";
            string outputFileName = "";
            if (rbSinglePageToSvg.Checked)
            {
                // The suggested name joins the PDF's base name, the suffix resource and the
                // one-based page number, so CurrentPageIndex 4 puts 5 in the name.
                using var saveDialog = new SaveFileDialog
                {
                    Title = Resources.Svg_SaveDialogTitle,
                    Filter = Resources.Svg_SaveDialogFilter,
                    DefaultExt = Resources.Svg_SaveDialogDefaultExt,
                    FileName = Path.GetFileNameWithoutExtension(_mainForm.PDFFile)
                               + Resources.Svg_FilenameSuffix
                               + (_mainForm.CurrentPageIndex + 1)
                               + Resources.Svg_SaveDialogDefaultExt,
                    InitialDirectory = Startup.ViewerConfig.LastSaveFolder
                };

                if (saveDialog.ShowDialog() != DialogResult.OK)
                    return;

                outputFileName = saveDialog.FileName;
                // The remembered folder seeds the next dialog and is the folder that
                // OpenOutputFolder opens after the export.
                Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(outputFileName);
            }
            else
            {
                using var browserDialog = new FolderBrowserDialog();
                browserDialog.Description = Resources.Msg_SelectOutSvgFolder;
                browserDialog.SelectedPath = Startup.ViewerConfig.LastSaveFolder;
                if (browserDialog.ShowDialog() != DialogResult.OK)
                    return;

                folderName = browserDialog.SelectedPath;
                Startup.ViewerConfig.LastSaveFolder = folderName;
            }

            // A new renderer is created for each click, and the using block disposes of it after
            // the export, whether the export succeeds or fails.
            using (var vectorRenderer = new VectorRenderer(Resources.Const_ComponentsRegKey, Resources.LicenseStringExtended))
            {
                try
                {
                    // The wait cursor is set on the main form; the finally block restores it even
                    // after the inner catch has shown an error.
                    _mainForm.Cursor = Cursors.WaitCursor;

                    try
                    {
                        vectorRenderer.Password = _mainForm.Password;
                        vectorRenderer.LoadDocumentFromFile(_mainForm.PDFFile);

                        if (rbSinglePageToSvg.Checked)
                        {
                            vectorRenderer.RenderPageToFile(_mainForm.CurrentPageIndex, VectorOutputFormat.SVG, outputFileName);
                            if (bHasMetaData)
                            {
                                var ini = new IniFile();
                                ini.SetKeyValue(Resources.FileType_METADATA_INI_SEC_PASSWORD, Resources.FileType_METADATA_INI_KEY_PASSWORD, IniFile.Protect(vectorRenderer.Password));
                                ini.Save(outputFileName + Resources.FileType_METADATA_INI);
                            }
                        }
                        else
                        {
                            // The zero-pad width equals the number of digits in the page count.
                            // For example, 120 pages gives "000", so page 7 is named with 007 and
                            // the files sort in page order.
                            string decFormat = new string('0', _mainForm.PageCount.ToString(CultureInfo.InvariantCulture).Length);
                            for (int i = 0; i < _mainForm.PageCount; i++)
                            {
                                string outfilename = Path.GetFileNameWithoutExtension(_mainForm.PDFFile) + Resources.Svg_FilenameSuffix + (i + 1).ToString(decFormat) + Resources.Svg_SaveDialogDefaultExt;
                                outfilename = Path.Combine(folderName, outfilename);
                                // The first page's path becomes the file that OpenOutputFile
                                // opens; with zero pages it stays empty and the open is skipped.
                                if (i == 0)
                                    outputFileName = outfilename;
                                vectorRenderer.RenderPageToFile(i, VectorOutputFormat.SVG, outfilename);
                                if (bHasMetaData)
                                {
                                    var ini = new IniFile();
                                    ini.SetKeyValue(Resources.FileType_METADATA_INI_SEC_PASSWORD, Resources.FileType_METADATA_INI_KEY_PASSWORD, IniFile.Protect(vectorRenderer.Password));
                                    ini.Save(outfilename + Resources.FileType_METADATA_INI);
                                }
                            }
                        }

                        if (Startup.ViewerConfig.OpenOutputFile && !string.IsNullOrEmpty(outputFileName))
                            System.Diagnostics.Process.Start(outputFileName);
                        if (Startup.ViewerConfig.OpenOutputFolder)
                            System.Diagnostics.Process.Start(Startup.ViewerConfig.LastSaveFolder);
                    }
                    catch (Exception ex)
                    {
                        // Failures while loading or rendering are shown under this control's
                        // AccessibleDescription; pages written before the failure remain on disk.
                        MessageBox.Show(ex.Message, AccessibleDescription);
                    }
                }
                finally
                {
                    _mainForm.Cursor = Cursors.Default;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the hosting form, if the control has been placed on one.
            var form = FindForm();
            if (form != null)
                form.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the handler added in the constructor, so the main form no longer holds a
                // reference to this control.
                _mainForm.DocumentChanged -= _mainForm_DocumentChanged;
            }
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panDocumentCloseIndicator = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.rbAllPagesToSvg = new System.Windows.Forms.RadioButton();
            this.rbSinglePageToSvg = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.panDocumentCloseIndicator.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDocumentCloseIndicator
            // 
            this.panDocumentCloseIndicator.BackColor = System.Drawing.Color.LimeGreen;
            this.panDocumentCloseIndicator.Controls.Add(this.btnClear);
            this.panDocumentCloseIndicator.Location = new System.Drawing.Point(168, 90);
            this.panDocumentCloseIndicator.Name = "panDocumentCloseIndicator";
            this.panDocumentCloseIndicator.Padding = new System.Windows.Forms.Padding(2);
            this.panDocumentCloseIndicator.Size = new System.Drawing.Size(79, 27);
            this.panDocumentCloseIndicator.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClear.Location = new System.Drawing.Point(2, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "Convert";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // rbAllPagesToSvg
            // 
            this.rbAllPagesToSvg.AutoCheck = false;
            this.rbAllPagesToSvg.AutoSize = true;
            this.rbAllPagesToSvg.Location = new System.Drawing.Point(8, 31);
            this.rbAllPagesToSvg.Name = "rbAllPagesToSvg";
            this.rbAllPagesToSvg.Size = new System.Drawing.Size(107, 17);
            this.rbAllPagesToSvg.TabIndex = 1;
            this.rbAllPagesToSvg.TabStop = true;
            this.rbAllPagesToSvg.Text = "Convert all pages to:";
            this.rbAllPagesToSvg.UseVisualStyleBackColor = true;
            this.rbAllPagesToSvg.Click += new System.EventHandler(this.rbAllPagesToSvg_Click);
            // 
            // rbSinglePageToSvg
            // 
            this.rbSinglePageToSvg.AutoCheck = false;
            this.rbSinglePageToSvg.AutoSize = true;
            this.rbSinglePageToSvg.Location = new System.Drawing.Point(8, 8);
            this.rbSinglePageToSvg.Name = "rbSinglePageToSvg";
            this.rbSinglePageToSvg.Size = new System.Drawing.Size(125, 17);
            this.rbSinglePageToSvg.TabIndex = 0;
            this.rbSinglePageToSvg.TabStop = true;
            this.rbSinglePageToSvg.Text = "Current page to:";
            this.rbSinglePageToSvg.UseVisualStyleBackColor = true;
            this.rbSinglePageToSvg.Click += new System.EventHandler(this.rbSinglePageToSvg_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(253, 92);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 27;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PropertiesConvertToVectorImage
            // 
            this.AccessibleDescription = "Convert PDF To SVG";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rbAllPagesToSvg);
            this.Controls.Add(this.rbSinglePageToSvg);
            this.Controls.Add(this.panDocumentCloseIndicator);
            this.MinimumSize = new System.Drawing.Size(336, 125);
            this.Name = "PropertiesConvertToVectorImage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(336, 125);
            this.panDocumentCloseIndicator.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
