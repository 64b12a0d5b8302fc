/*
 * Shows a panel that exports the loaded PDF to an XFDF file, covering either the current page or a
 * page range, optionally limited to the main window's first selection rectangle. The constructor
 * builds the controls, then loads the saved choices from the static ExportDefaults, and subscribes
 * to the main window's selection and document events. Those handlers keep the selection label, the
 * page limits and the status colour in step. Radio and spinner handlers write each choice back to
 * ExportDefaults, which btnExtract_Click reads when it runs the extractor. Dispose removes the
 * event subscriptions that the constructor added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace PriteVel
{
    /// <summary>
    /// Hosted inside a form that btnClose_Click closes; every read of document state goes through
    /// mainWindow.
    /// </summary>
    public class PropertiesExtractXFDF : UserControl
    {
        /// <summary>
        /// Supplies the document path, password, page count, current page and selection, and raises
        /// the events this control listens to for its whole lifetime.
        /// </summary>
        readonly MainForm mainWindow;
        private IContainer components;
        private Button btnExtract;
        private Label lblSelection;
        private GroupBox gbSelection;
        private Panel pnlExtract;
        private Button btnClose;
        private Label lblTo;
        private NumericUpDown nudToPage;
        private NumericUpDown nudFromPage;
        private RadioButton rbPageRange;
        private RadioButton rbCurrentPage;
        private ToolTip toolTip;
        private ContextMenuStrip cmsSelection;
        private ToolStripMenuItem tsmiSelectionTitle;
        private ToolStripSeparator tsmiSeparator;
        private ToolStripMenuItem tsmiSelectionInfo1;
        private ToolStripMenuItem tsmiSelectionInfo2;
        private ToolStripMenuItem tsmiSelectionInfo3;
        ToolTip ToolTip1 = new ToolTip();
        List<string> AvailableLanguages = OCRLanguages.GetAvailableLanguages();
        public PropertiesExtractXFDF(MainForm mainForm)
        {
            mainWindow = mainForm;
            // Must run first, because every line below assumes the controls already exist.
            InitializeComponent();
            RectangleF[] selection = mainWindow.SelectionInPoints;
            // Only the first selection rectangle is shown, matching the single area later passed
            // to the extractor; formatting uses the invariant culture so the decimal separator
            // does not depend on locale.
            lblSelection.Text = selection.Length > 0
                ? string.Format(
                  Strings.FormatPropertiesSelectionInUnits_S4,
                  selection[0].Left.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Top.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Width.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Height.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture)
                ) : Strings.FormatPropertiesSelectionInUnitsEmpty_S;
            rbCurrentPage.Checked = ExportDefaults.XfdfCurrentPageOnly;
            rbPageRange.Checked = !ExportDefaults.XfdfCurrentPageOnly;
            // Maximum is set before Value because NumericUpDown throws if Value lies outside
            // Minimum..Maximum; with no document loaded the range collapses to 1..1.
            nudFromPage.Maximum = mainWindow.IsDocumentLoaded ? mainWindow.PageCount : 1;
            // ExportDefaults holds zero-based page indices while the spinner shows one-based
            // numbers, so the stored index is clamped to PageCount - 1. For example, a saved start
            // of 9 on a 5-page file becomes min(9, 4) = 4 and displays as 5.
            ExportDefaults.XfdfPageStart = Math.Min(ExportDefaults.XfdfPageStart, (int)nudFromPage.Maximum - 1);
            nudFromPage.Value = ExportDefaults.XfdfPageStart + 1;
            nudFromPage.Enabled = rbPageRange.Checked;
            nudToPage.Maximum = mainWindow.IsDocumentLoaded ? mainWindow.PageCount : 1;
            ExportDefaults.XfdfPageEnd = Math.Min(ExportDefaults.XfdfPageEnd, (int)nudToPage.Maximum - 1);
            nudToPage.Value = ExportDefaults.XfdfPageEnd + 1;
            nudToPage.Enabled = rbPageRange.Checked;

            // The panel has 2-pixel padding around the docked Extract button, so this colour shows
            // as a frame: green when a document is loaded, red when none is.
            pnlExtract.BackColor = mainWindow.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

            // Both subscriptions are removed in Dispose; without that, the main window would keep
            // calling handlers on a disposed control.
            mainWindow.SelectionChanged += OnSelectionChanged;

            mainWindow.DocumentChanged += OnDocumentChanged;
        }

        void OnSelectionChanged(object sender, EventArgs e)
        {
            RectangleF[] selection = mainWindow.SelectionInPoints;
            lblSelection.Text = selection.Length > 0
                ? string.Format(
                  Strings.FormatPropertiesSelectionInUnits_S4,
                  selection[0].Left.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Top.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Width.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Height.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture)
                ) : Strings.FormatPropertiesSelectionInUnitsEmpty_S;
        }

        /// <summary>
        /// Runs when the main window's document changes. It resets the range to page 1 of the new
        /// document, even if the earlier numbers would still fit.
        /// </summary>
        void OnDocumentChanged(object sender, EventArgs e)
        {
            if (mainWindow.IsDocumentLoaded)
            {
                nudFromPage.Maximum = mainWindow.PageCount;
                nudToPage.Maximum = mainWindow.PageCount;
            }
            else
            {
                nudFromPage.Maximum = 1;
                nudToPage.Maximum = 1;
            }
            // A Value change fires the ValueChanged handlers, so ExportDefaults start and end
            // become index 0 as well.
            nudFromPage.Value = 1;
            nudToPage.Value = 1;

            pnlExtract.BackColor = mainWindow.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Both radio buttons have AutoCheck turned off in InitializeComponent, so these click
        /// handlers set both Checked states by hand and keep the spinners and ExportDefaults
        /// consistent with them.
        /// </summary>
        void rbCurrentPage_Click(object sender, EventArgs e)
        {
            rbCurrentPage.Checked = true;
            rbPageRange.Checked = false;
            nudFromPage.Enabled = false;
            nudToPage.Enabled = false;
            ExportDefaults.XfdfCurrentPageOnly = true;
        }

        void rbPageRange_Click(object sender, EventArgs e)
        {
            rbCurrentPage.Checked = false;
            rbPageRange.Checked = true;
            nudFromPage.Enabled = true;
            nudToPage.Enabled = true;
            ExportDefaults.XfdfCurrentPageOnly = false;
        }

        /// <summary>
        /// Converts the one-based spinner value back to the zero-based index that SaveXFDFToFile
        /// receives; page 3 is stored as 2.
        /// </summary>
        void nudFromPage_ValueChanged(object sender, EventArgs e)
        {
            ExportDefaults.XfdfPageStart = (int)nudFromPage.Value - 1;
        }

        void nudToPage_ValueChanged(object sender, EventArgs e)
        {
            ExportDefaults.XfdfPageEnd = (int)nudToPage.Value - 1;
        }

        void btnExtract_Click(object sender, EventArgs e)
        {
            // Read before any dialog opens, so the Ctrl state belongs to the click itself and not
            // to a later moment after the save dialog closes.
            bool ctrlPressed = ModifierKeys.HasFlag(Keys.Control);
            // With no document, the user is offered the open dialog, but the method returns either
            // way; extraction needs a second click.
            if (!mainWindow.IsDocumentLoaded)
            {
                DialogResult result = MessageBox.Show(Strings.MessageBoxOpenPDFDocumentToProceed, AccessibleDescription, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    mainWindow.tsbOpen_Click(this, EventArgs.Empty);
                }
                return;
            }

            using SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Strings.TitleSaveXFDF;
            sfd.Filter = Strings.FilterXFDF;
            sfd.DefaultExt = Strings.ExtensionXFDF;
            sfd.FileName = Path.GetFileNameWithoutExtension(mainWindow.PDFFile) + Strings.ExtensionXFDF;
            sfd.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
            if (sfd.ShowDialog() != DialogResult.OK) { return; }
            // The remembered folder changes only after the user confirms the dialog, and it is
            // reused below for the "open output folder" option.
            Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(sfd.FileName);

            // The wait cursor is set on the main window, not this control, and the finally block
            // restores it whether the save succeeds or throws.
            mainWindow.Cursor = Cursors.WaitCursor;
            try
            {
                using (Bytescout.PDFExtractor.XFDFExtractor extractor = new Bytescout.PDFExtractor.XFDFExtractor(Strings.NET_VERSION_STRING, Strings.EncodedRegistrationKey))
                {
                    // Only the first selection rectangle limits the extraction area; with no
                    // selection the whole page is used.
                    if (mainWindow.SelectionInPoints.Length > 0) { extractor.SetExtractionArea(mainWindow.SelectionInPoints[0]); }
                    extractor.Password = mainWindow.Password;
                    extractor.LoadDocumentFromFile(mainWindow.PDFFile);
                    // Both branches pass inclusive zero-based first and last page indices.
                    // Current-page mode passes the same index twice.
                    if (ExportDefaults.XfdfCurrentPageOnly)
                        extractor.SaveXFDFToFile(mainWindow.CurrentPageIndex, mainWindow.CurrentPageIndex, sfd.FileName);
                    else
                        extractor.SaveXFDFToFile(ExportDefaults.XfdfPageStart, ExportDefaults.XfdfPageEnd, sfd.FileName);

                    // Holding Ctrl while clicking also writes the extractor's text and OCR
                    // settings to an INI file. The file name is the output name with
                    // ExtensionConfig appended, so "report.xfdf" gets its own settings file next
                    // to it.
                    if (ctrlPressed)
                    {
                        IniFile ini = new IniFile();
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyDetectNewColumnBySpacesRatio, Convert.ToString(extractor.DetectNewColumnBySpacesRatio));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyPreserveFormattingOnTextExtraction, Convert.ToString(extractor.PreserveFormattingOnTextExtraction));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyTrimSpaces, Convert.ToString(extractor.TrimSpaces));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyDetectLinesInsteadOfParagraphs, Convert.ToString(extractor.DetectLinesInsteadOfParagraphs));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyAutoAlignColumnsToHeader, Convert.ToString(extractor.AutoAlignColumnsToHeader));
                        // The password is passed through IniFile.Protect before it is written,
                        // rather than stored as given.
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyPassword, IniFile.Protect(extractor.Password));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyOCRMode, Convert.ToString(extractor.OCRMode));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyOCRLanguage, Convert.ToString(extractor.OCRLanguage));
                        ini.SetKeyValue(Strings.SectionTextOptions, Strings.KeyOCRResolution, Convert.ToString(extractor.OCRResolution));
                        ini.Save(sfd.FileName + Strings.ExtensionConfig);
                    }

                    // Both options can be on at once, opening the saved file and then its folder
                    // through the shell.
                    if (Startup.ViewerConfig.OpenOutputFile) { Process.Start(sfd.FileName); }
                    if (Startup.ViewerConfig.OpenOutputFolder) { Process.Start(Startup.ViewerConfig.LastSaveFolder); }
                }
            }
            catch (Exception ex)
            {
                // Any failure in loading, extracting or writing is reported in a message box
                // captioned with this control's AccessibleDescription, which InitializeComponent
                // sets to the XFDF title.
                MessageBox.Show(ex.Message, AccessibleDescription);
            }
            finally
            {
                mainWindow.Cursor = Cursors.Default;
            }
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Form form = FindForm();
            if (form != null) { form.Close(); }
        }

        /// <summary>
        /// Cancelling the menu when nothing is selected keeps the three copy items, which index
        /// selection[0] without a check, from being reached with an empty selection.
        /// </summary>
        void cmsSelection_Opening(object sender, CancelEventArgs e)
        {
            RectangleF[] selection = mainWindow.SelectionInPoints;
            if (selection.Length != 0)
            {
                tsmiSelectionInfo1.Text = string.Format(
                  Strings.FormatMenuSelectionInUnits_S4,
                  selection[0].Left.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Top.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Width.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  selection[0].Height.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture));
                // PDF coordinates are points at 72 per inch, so dividing by 72 gives inches; a
                // Left of 144 pt shows as 2.
                tsmiSelectionInfo2.Text = string.Format(
                  Strings.FormatPropertiesSelectionInInches_S4,
                  (selection[0].Left / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Top / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Width / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Height / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture));
                // Pixels assume 96 DPI: points * 96 / 72, so 144 pt becomes 192 px.
                tsmiSelectionInfo3.Text = string.Format(
                  Strings.FormatPropertiesSelectionInPixels_S4,
                  (selection[0].Left * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Top * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Width * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
                  (selection[0].Height * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the same point values as the menu text, using the clipboard format string, then
        /// beeps to confirm the copy.
        /// </summary>
        void tsmiSelectionInfo1_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = mainWindow.SelectionInPoints;
            Clipboard.SetText(string.Format(
              Strings.FormatClipboardPropertiesSelectionInUnits_S4,
              selection[0].Left.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              selection[0].Top.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              selection[0].Width.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              selection[0].Height.ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture)));
            SystemSounds.Beep.Play();
        }

        void tsmiSelectionInfo2_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = mainWindow.SelectionInPoints;
            Clipboard.SetText(string.Format(
              Strings.FormatClipboardPropertiesSelectionInInches_S4,
              (selection[0].Left / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Top / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Width / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Height / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture)));
            SystemSounds.Beep.Play();
        }

        void tsmiSelectionInfo3_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = mainWindow.SelectionInPoints;
            Clipboard.SetText(string.Format(
              Strings.FormatClipboardPropertiesSelectionInPixels_S4,
              (selection[0].Left * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Top * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Width * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture),
              (selection[0].Height * 96f / 72f).ToString(Strings.FormatRectangle_S4, System.Globalization.CultureInfo.InvariantCulture)));
            SystemSounds.Beep.Play();
        }

        /// <summary>
        /// A left click opens the same context menu at the pointer, so its Opening handler still
        /// cancels it when the selection is empty.
        /// </summary>
        void lblSelection_Click(object sender, EventArgs e)
        {
            lblSelection.ContextMenuStrip.Show(Control.MousePosition);
        }

        /// <summary>
        /// The ToolTip1 field is not in the components container, so it is disposed here by hand.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mainWindow.SelectionChanged -= OnSelectionChanged;
                mainWindow.DocumentChanged -= OnDocumentChanged;
                ToolTip1.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. Each ValueChanged handler is attached only after that spinner's
        /// initial Value is set, so building the controls does not write to ExportDefaults.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            btnExtract = new Button();
            lblSelection = new Label();
            cmsSelection = new ContextMenuStrip(components);
            tsmiSelectionTitle = new ToolStripMenuItem();
            tsmiSeparator = new ToolStripSeparator();
            tsmiSelectionInfo1 = new ToolStripMenuItem();
            tsmiSelectionInfo2 = new ToolStripMenuItem();
            tsmiSelectionInfo3 = new ToolStripMenuItem();
            gbSelection = new GroupBox();
            pnlExtract = new Panel();
            btnClose = new Button();
            lblTo = new Label();
            nudToPage = new NumericUpDown();
            nudFromPage = new NumericUpDown();
            rbPageRange = new RadioButton();
            rbCurrentPage = new RadioButton();
            toolTip = new ToolTip(components);
            cmsSelection.SuspendLayout();
            gbSelection.SuspendLayout();
            pnlExtract.SuspendLayout();
            ((ISupportInitialize)nudToPage).BeginInit();
            ((ISupportInitialize)nudFromPage).BeginInit();
            SuspendLayout();

            btnExtract.Dock = DockStyle.Fill;
            btnExtract.Location = new Point(2, 2);
            btnExtract.Name = "btnExtract";
            btnExtract.Size = new Size(75, 23);
            btnExtract.TabIndex = 0;
            btnExtract.Text = Strings.ButtonExtract;
            btnExtract.UseVisualStyleBackColor = true;
            btnExtract.Click += btnExtract_Click;

            lblSelection.ContextMenuStrip = cmsSelection;
            lblSelection.Dock = DockStyle.Fill;
            lblSelection.Font = new Font(Strings.FontFamilyDefault, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblSelection.ForeColor = SystemColors.GrayText;
            lblSelection.Location = new Point(6, 17);
            lblSelection.Name = "lblSelection";
            lblSelection.Size = new Size(431, 40);
            lblSelection.TabIndex = 14;
            lblSelection.TextAlign = ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(lblSelection, Strings.ToolTipSelection);
            lblSelection.Click += lblSelection_Click;

            cmsSelection.Items.AddRange(new ToolStripItem[]
            {
                tsmiSelectionTitle,
                tsmiSeparator,
                tsmiSelectionInfo1,
                tsmiSelectionInfo2,
                tsmiSelectionInfo3
            });
            cmsSelection.Name = "cmsSelection";
            cmsSelection.Size = new Size(175, 98);
            cmsSelection.Opening += cmsSelection_Opening;

            tsmiSelectionTitle.Enabled = false;
            tsmiSelectionTitle.Name = "tsmiSelectionTitle";
            tsmiSelectionTitle.Size = new Size(174, 22);
            tsmiSelectionTitle.Text = Strings.MenuSelectionTitle;

            tsmiSeparator.Name = "tsmiSeparator";
            tsmiSeparator.Size = new Size(171, 6);

            tsmiSelectionInfo1.Name = "tsmiSelectionInfo1";
            tsmiSelectionInfo1.Size = new Size(174, 22);
            tsmiSelectionInfo1.Text = Strings.MenuSelectionUnits;
            tsmiSelectionInfo1.Click += tsmiSelectionInfo1_Click;

            tsmiSelectionInfo2.Name = "tsmiSelectionInfo2";
            tsmiSelectionInfo2.Size = new Size(174, 22);
            tsmiSelectionInfo2.Text = Strings.MenuSelectionInches;
            tsmiSelectionInfo2.Click += tsmiSelectionInfo2_Click;

            tsmiSelectionInfo3.Name = "tsmiSelectionInfo3";
            tsmiSelectionInfo3.Size = new Size(174, 22);
            tsmiSelectionInfo3.Text = Strings.MenuSelectionPixels;
            tsmiSelectionInfo3.Click += tsmiSelectionInfo3_Click;

            gbSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbSelection.Controls.Add(lblSelection);
            gbSelection.Font = new Font(Strings.FontFamilyDefault, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            gbSelection.Location = new Point(8, 8);
            gbSelection.Name = "gbSelection";
            gbSelection.Padding = new Padding(6, 3, 6, 6);
            gbSelection.Size = new Size(443, 63);
            gbSelection.TabIndex = 6;
            gbSelection.TabStop = false;
            gbSelection.Text = Strings.GroupSelection;

            pnlExtract.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pnlExtract.BackColor = Color.LimeGreen;
            pnlExtract.Controls.Add(btnExtract);
            pnlExtract.Location = new Point(291, 146);
            pnlExtract.Name = "pnlExtract";
            pnlExtract.Padding = new Padding(2);
            pnlExtract.Size = new Size(79, 27);
            pnlExtract.TabIndex = 11;

            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Location = new Point(376, 148);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 12;
            btnClose.Text = Strings.ButtonClose;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;

            lblTo.AutoSize = true;
            lblTo.Location = new Point(202, 105);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(16, 13);
            lblTo.TabIndex = 10;
            lblTo.Text = Strings.LabelTo;

            nudToPage.Location = new Point(224, 103);
            nudToPage.Maximum = 1;
            nudToPage.Minimum = 1;
            nudToPage.Name = "nudToPage";
            nudToPage.Size = new Size(44, 20);
            nudToPage.TabIndex = 10;
            nudToPage.Value = 1;
            nudToPage.ValueChanged += nudToPage_ValueChanged;

            nudFromPage.Location = new Point(152, 103);
            nudFromPage.Maximum = 1;
            nudFromPage.Minimum = 1;
            nudFromPage.Name = "nudFromPage";
            nudFromPage.Size = new Size(44, 20);
            nudFromPage.TabIndex = 9;
            nudFromPage.Value = 1;
            nudFromPage.ValueChanged += nudFromPage_ValueChanged;

            rbPageRange.AutoCheck = false;
            rbPageRange.AutoSize = true;
            rbPageRange.Location = new Point(8, 103);
            rbPageRange.Name = "rbPageRange";
            rbPageRange.Size = new Size(138, 17);
            rbPageRange.TabIndex = 8;
            rbPageRange.TabStop = true;
            rbPageRange.Text = Strings.RadioPageRange;
            rbPageRange.UseVisualStyleBackColor = true;
            rbPageRange.Click += rbPageRange_Click;

            rbCurrentPage.AutoCheck = false;
            rbCurrentPage.AutoSize = true;
            rbCurrentPage.Location = new Point(8, 80);
            rbCurrentPage.Name = "rbCurrentPage";
            rbCurrentPage.Size = new Size(121, 17);
            rbCurrentPage.TabIndex = 7;
            rbCurrentPage.TabStop = true;
            rbCurrentPage.Text = Strings.RadioCurrentPage;
            rbCurrentPage.UseVisualStyleBackColor = true;
            rbCurrentPage.Click += rbCurrentPage_Click;

            AccessibleDescription = Strings.TitleExtractXFDF;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbSelection);
            Controls.Add(nudFromPage);
            Controls.Add(lblTo);
            Controls.Add(nudToPage);
            Controls.Add(rbPageRange);
            Controls.Add(rbCurrentPage);
            Controls.Add(btnClose);
            Controls.Add(pnlExtract);
            MinimumSize = new Size(459, 179);
            Name = "PropertiesExtractXFDF";
            Padding = new Padding(5);
            Size = new Size(459, 179);
            cmsSelection.ResumeLayout(false);
            gbSelection.ResumeLayout(false);
            pnlExtract.ResumeLayout(false);
            ((ISupportInitialize)nudToPage).EndInit();
            ((ISupportInitialize)nudFromPage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
