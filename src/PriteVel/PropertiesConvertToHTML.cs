/*
 * Shows the options for converting the PDF open in the main form to HTML, and runs the conversion
 * with the Bytescout HTMLExtractor. Every control change writes straight into the static
 * ExportDefaults settings, and the constructor reads them back, so choices carry over to the next
 * instance of this panel. Convert copies all of those settings onto a new extractor, loads the
 * main form's file, limits extraction to the first selected rectangle if there is one, and writes
 * either one page or the whole document. Main-form events keep the document indicator and the
 * extraction-area label current until Dispose unsubscribes them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;
using Bytescout.PDF2HTML;

namespace PriteVel
{
    public class PropertiesConvertToHTML : UserControl
    {
        /// <summary>
        /// Source of everything outside this panel: loaded state, file path, password, current page
        /// index and selection rectangles, plus the two events this control listens to.
        /// </summary>
        private readonly MainForm mainForm;

        /// <summary>
        /// Owns the ToolTip and the ContextMenuStrip, so disposing it in Dispose releases both.
        /// </summary>
        private IContainer components;
        private CheckBox chkOptimizeImages;
        private CheckBox chkExtractControlsAsText;
        private CheckBox chkHighPrecisionTextPositioning;
        /// <summary>
        /// Both mode radios have AutoCheck off and their handlers wired to Click, so the pair is
        /// kept exclusive by hand in those handlers rather than by WinForms grouping.
        /// </summary>
        private RadioButton rbStructuredHTMLExtraction;
        private RadioButton rbRawTextExtraction;
        private NumericUpDown numColumnWidth;
        private Label lblColumnWidth;
        private CheckBox chkPreserveFormatting;
        private CheckBox chkAddFontStyleHTMLTags;
        private CheckBox chkTrimLeadingRightSpaces;
        private CheckBox chkDetectLinesInsteadParagraphs;
        private Label lblOutputImageType;
        private ComboBox cmbOutputImageType;
        /// <summary>
        /// The Convert button fills this panel with 2 pixels of padding, so the panel's back colour
        /// shows as a border: green with a document loaded, red without.
        /// </summary>
        private Panel pnlDocumentLoadedIndicator;
        private Button btnConvert;
        private Button btnClose;
        private RadioButton rbConvertWholeDocument;
        private RadioButton rbConvertCurrentPage;
        private GroupBox grpTextExtractionArea;
        private Label lblTextExtractionArea;
        private ToolTip toolTip;
        /// <summary>
        /// Opened by both right-click and left-click on the area label; its Opening handler fills
        /// in the item texts.
        /// </summary>
        private ContextMenuStrip copyToClipboardTSMItemDropSpecifiedArea;
        private ToolStripMenuItem copyToClipboardTSMItemHeader;
        private ToolStripSeparator copyToClipboardTSMItemSeparator;
        private ToolStripMenuItem copyToClipboardTSMItemRawText;
        private ToolStripMenuItem copyToClipboardTSMItemWithTextFormatting;
        private ToolStripMenuItem copyToClipboardTSMItemWithFullProperties;

        /// <summary>
        /// The order matters: controls must exist before anything is set, and the combo must be
        /// filled before SelectedIndex is assigned, because an index beyond the item count throws.
        /// </summary>
        public PropertiesConvertToHTML(MainForm mainForm)
        {
            this.mainForm = mainForm;

            InitializeComponent();

            foreach (string outputImageTypeName in Enum.GetNames(typeof(OutputImageFormat)))
            {
                this.cmbOutputImageType.Items.Add(outputImageTypeName);
            }

            // load current settings
            this.rbRawTextExtraction.Checked = ExportDefaults.HtmlExtractionMode != HTMLExtractionMode.HTMLWithCSS;
            // Setting Checked does not raise Click, so these assignments do not trigger the mode
            // handlers and do not write to ExportDefaults. Both radios are set because AutoCheck
            // is off and neither one clears the other.
            this.rbStructuredHTMLExtraction.Checked = ExportDefaults.HtmlExtractionMode == HTMLExtractionMode.HTMLWithCSS;
            // Each checkbox assignment raises CheckedChanged, which writes the same value back
            // into ExportDefaults, a harmless round trip.
            this.chkHighPrecisionTextPositioning.Checked = ExportDefaults.HtmlHighPrecision;
            this.chkExtractControlsAsText.Checked = ExportDefaults.HtmlControlsAsText;
            this.chkOptimizeImages.Checked = ExportDefaults.HtmlOptimizeImages;
            // The stored ratio must fall within the control's Minimum and Maximum, which keep
            // their defaults of 0 and 100; for example 1.5f becomes 1.5m.
            this.numColumnWidth.Value = (decimal)ExportDefaults.HtmlSpacesRatio;
            this.chkPreserveFormatting.Checked = ExportDefaults.HtmlPreserveFormatting;
            this.chkAddFontStyleHTMLTags.Checked = ExportDefaults.HtmlFontStyleTags;
            this.chkTrimLeadingRightSpaces.Checked = ExportDefaults.HtmlTrimSpaces;
            this.chkDetectLinesInsteadParagraphs.Checked = ExportDefaults.HtmlDetectLines;
            this.cmbOutputImageType.SelectedIndex = (int)ExportDefaults.HtmlImageFormat;

            // tune state of dependencies
            this.chkHighPrecisionTextPositioning.Enabled = this.rbStructuredHTMLExtraction.Checked;
            // Only one option group is editable at a time: structured mode enables the three
            // structured-HTML options, and plain mode enables the column ratio and the four text
            // options. The same split is applied in the two mode handlers.
            this.chkExtractControlsAsText.Enabled = this.rbStructuredHTMLExtraction.Checked;
            this.chkOptimizeImages.Enabled = this.rbStructuredHTMLExtraction.Checked;

            this.numColumnWidth.Enabled = this.rbRawTextExtraction.Checked;
            this.chkPreserveFormatting.Enabled = this.rbRawTextExtraction.Checked;
            this.chkAddFontStyleHTMLTags.Enabled = this.rbRawTextExtraction.Checked;
            this.chkTrimLeadingRightSpaces.Enabled = this.rbRawTextExtraction.Checked;
            this.chkDetectLinesInsteadParagraphs.Enabled = this.rbRawTextExtraction.Checked;
            // Page scope is set explicitly on both radios for the same AutoCheck reason as the
            // mode pair.
            this.rbConvertCurrentPage.Checked = ExportDefaults.HtmlCurrentPageOnly;
            this.rbConvertWholeDocument.Checked = !ExportDefaults.HtmlCurrentPageOnly;

            // tune visible state
            this.pnlDocumentLoadedIndicator.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            // Only the first selection rectangle is shown, formatted with the invariant culture so
            // decimals always use a dot; for example Left 10, Top 20, Width 100.5, Height 50 gives
            // "X:10,Y:20,Width:100.5,Height:50".
            if (mainForm.SelectionInPoints.Length > 0)
            {
                this.lblTextExtractionArea.Text = string.Format("X:{0},Y:{1},Width:{2},Height:{3}",
                    mainForm.SelectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                this.lblTextExtractionArea.Text = "Text extraction area";
            }

            // init events
            mainForm.DocumentChanged += mainForm_DocumentChanged;
            // These subscriptions are undone in Dispose, so the main form holds no reference to
            // this control after it is disposed.
            mainForm.SelectionChanged += mainForm_SelectionChanged;
        }

        /// <summary>
        /// Recolours the indicator border whenever the main form reports a document change.
        /// </summary>
        void mainForm_DocumentChanged(object sender, EventArgs e)
        {
            this.pnlDocumentLoadedIndicator.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Repeats the constructor's label logic so the label follows every selection change,
        /// falling back to the placeholder text when the selection is empty.
        /// </summary>
        void mainForm_SelectionChanged(object sender, EventArgs e)
        {
            if (mainForm.SelectionInPoints.Length > 0)
            {
                this.lblTextExtractionArea.Text = string.Format("X:{0},Y:{1},Width:{2},Height:{3}",
                    mainForm.SelectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                    mainForm.SelectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                this.lblTextExtractionArea.Text = "Text extraction area";
            }
        }

        /// <summary>
        /// Wired to Click and not to CheckedChanged. It forces both radio states, stores the
        /// HTML-with-CSS mode, and swaps which option group is enabled.
        /// rbRawTextExtraction_CheckedChanged is its exact mirror.
        /// </summary>
        private void rbStructuredHTML_CheckedChanged(object sender, EventArgs e)
        {
            this.rbStructuredHTMLExtraction.Checked = true;
            this.rbRawTextExtraction.Checked = false;

            // Takes effect at the next Convert, which reads the mode from ExportDefaults and not
            // from the radios.
            ExportDefaults.HtmlExtractionMode = HTMLExtractionMode.HTMLWithCSS;

            this.chkHighPrecisionTextPositioning.Enabled = true;
            this.chkExtractControlsAsText.Enabled = true;
            this.chkOptimizeImages.Enabled = true;

            this.numColumnWidth.Enabled = false;
            this.chkPreserveFormatting.Enabled = false;
            this.chkAddFontStyleHTMLTags.Enabled = false;
            this.chkTrimLeadingRightSpaces.Enabled = false;
            this.chkDetectLinesInsteadParagraphs.Enabled = false;
        }

        private void rbRawTextExtraction_CheckedChanged(object sender, EventArgs e)
        {
            this.rbStructuredHTMLExtraction.Checked = false;
            this.rbRawTextExtraction.Checked = true;

            ExportDefaults.HtmlExtractionMode = HTMLExtractionMode.PlainHTML;

            this.chkHighPrecisionTextPositioning.Enabled = false;
            this.chkExtractControlsAsText.Enabled = false;
            this.chkOptimizeImages.Enabled = false;

            this.numColumnWidth.Enabled = true;
            this.chkPreserveFormatting.Enabled = true;
            this.chkAddFontStyleHTMLTags.Enabled = true;
            this.chkTrimLeadingRightSpaces.Enabled = true;
            this.chkDetectLinesInsteadParagraphs.Enabled = true;
        }

        /// <summary>
        /// This handler and those below it copy one control value each into ExportDefaults as the
        /// user changes it. Nothing is buffered, so there is no Apply step and closing the panel
        /// keeps the changes.
        /// </summary>
        private void chkHighPrecisionTextPositioning_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlHighPrecision = this.chkHighPrecisionTextPositioning.Checked;
        }

        private void chkPreserveFormatting_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlPreserveFormatting = this.chkPreserveFormatting.Checked;
        }

        private void chkExtractControlsAsText_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlControlsAsText = this.chkExtractControlsAsText.Checked;
        }

        private void chkOptimizeImages_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlOptimizeImages = this.chkOptimizeImages.Checked;
        }

        private void numColumnWidth_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value with two places converts directly, for example 0.35m becomes
            // 0.35f.
            ExportDefaults.HtmlSpacesRatio = (float)this.numColumnWidth.Value;
        }

        private void chkAddFontStyleHTMLTags_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlFontStyleTags = this.chkAddFontStyleHTMLTags.Checked;
        }

        private void chkTrimLeading_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlTrimSpaces = this.chkTrimLeadingRightSpaces.Checked;
        }

        private void chkDetectLinesInsteadParagraphs_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.HtmlDetectLines = this.chkDetectLinesInsteadParagraphs.Checked;
        }

        private void cmbOutputImageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casts the position back to the enum, which relies on the name order set up in the
            // constructor.
            ExportDefaults.HtmlImageFormat = (OutputImageFormat)this.cmbOutputImageType.SelectedIndex;
        }

        /// <summary>
        /// Wired to Click, with both radios set by hand because AutoCheck is off; it stores
        /// whole-document scope.
        /// </summary>
        private void rbwholeDocument_CheckedChanged(object sender, EventArgs e)
        {
            this.rbConvertWholeDocument.Checked = true;
            this.rbConvertCurrentPage.Checked = false;

            ExportDefaults.HtmlCurrentPageOnly = false;
        }

        private void rbConvertCurrentPage_CheckedChanged(object sender, EventArgs e)
        {
            this.rbConvertWholeDocument.Checked = false;
            this.rbConvertCurrentPage.Checked = true;

            ExportDefaults.HtmlCurrentPageOnly = true;
        }

        /// <summary>
        /// Guards on a loaded document, asks for a target file, applies all stored options to a
        /// fresh extractor and saves, then optionally opens the result. The cursor and any error
        /// are handled around the extractor work.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // When the user answers Yes the main form's open action runs, but the method still
            // returns, so Convert has to be clicked again after the file is open.
            if (mainForm.IsDocumentLoaded == false)
            {
                DialogResult result = MessageBox.Show("Please open file main before perfoming any operations on it.", this.AccessibleDescription, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    mainForm.tsbOpen_Click(this, EventArgs.Empty);
                }
                return;
            }

            using SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = "Save HTML file as...";
            saveFileDialog.Filter = "HTML Files|*.html";
            saveFileDialog.DefaultExt = ".html";
            // Suggests the PDF's own name with the HTML extension, for example "report.pdf"
            // becomes "report.html".
            saveFileDialog.FileName = Path.GetFileNameWithoutExtension(mainForm.PDFFile) + ".html";
            saveFileDialog.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The folder is remembered as soon as the dialog is accepted, before conversion, so it
            // is kept even if the conversion then fails.
            Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(saveFileDialog.FileName);

            mainForm.Cursor = Cursors.WaitCursor;
            
            try
            {
                // The extractor is created and disposed per conversion, so no state carries over
                // between runs.
                using (HTMLExtractor htmlExtractor = new HTMLExtractor("demo", "demo"))
                {
                    // Options from both mode groups are applied whatever the mode, including those
                    // that were disabled in the UI.
                    htmlExtractor.ExtractionMode = ExportDefaults.HtmlExtractionMode;
                    htmlExtractor.HighPrecisionTextPositioning = ExportDefaults.HtmlHighPrecision;
                    htmlExtractor.ControlsAsText = ExportDefaults.HtmlControlsAsText;
                    htmlExtractor.OptimizeImages = ExportDefaults.HtmlOptimizeImages;
                    htmlExtractor.DetectNewColumnBySpacesRatio = ExportDefaults.HtmlSpacesRatio;
                    htmlExtractor.PreserveFormattingOnTextExtraction = ExportDefaults.HtmlPreserveFormatting;
                    htmlExtractor.AddFontStyleHTMLTagsToText = ExportDefaults.HtmlFontStyleTags;
                    htmlExtractor.TrimSpaces = ExportDefaults.HtmlTrimSpaces;
                    htmlExtractor.DetectLinesInsteadOfParagraphs = ExportDefaults.HtmlDetectLines;
                    // The password and all options are set before LoadDocumentFromFile, so they
                    // are in place when the file is opened.
                    htmlExtractor.Password = mainForm.Password;
                    htmlExtractor.OutputImageFormat = ExportDefaults.HtmlImageFormat;

                    htmlExtractor.LoadDocumentFromFile(mainForm.PDFFile);
                    // Only the first selection rectangle limits extraction; with no selection the
                    // full page area is used.
                    if (mainForm.SelectionInPoints.Length > 0)
                    {
                        htmlExtractor.SetExtractionArea(mainForm.SelectionInPoints[0]);
                    }
                    if (ExportDefaults.HtmlCurrentPageOnly)
                    {
                        // Uses the main form's current page index as is, with no conversion here.
                        htmlExtractor.SaveHtmlPageToFile(mainForm.CurrentPageIndex, saveFileDialog.FileName);
                    }
                    else
                    {
                        htmlExtractor.SaveHtmlToFile(saveFileDialog.FileName);
                    }
                }

                // Opening the output file or folder happens inside the try, so a failure there is
                // reported the same way as a conversion error.
                if (Startup.ViewerConfig.OpenOutputFile)
                {
                    Process.Start(saveFileDialog.FileName);
                }
                if (Startup.ViewerConfig.OpenOutputFolder)
                {
                    Process.Start(Startup.ViewerConfig.LastSaveFolder);
                }
            }
            catch (Exception ex)
            {
                // Every exception ends here as a message box titled with this control's
                // AccessibleDescription, which is "Convert to HTML".
                MessageBox.Show(ex.Message, this.AccessibleDescription);
            }
            finally
            {
                // Runs on success and failure alike, so the main form's wait cursor is always
                // restored.
                mainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// FindForm returns null when the control is not hosted in a form, and in that case nothing
        /// happens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// Cancelling on an empty selection keeps the menu from opening, so its items are reachable
        /// only while a rectangle exists. The three texts preview the exact strings the items copy.
        /// </summary>
        private void copyToClipboardTSMItemDropSpecifiedArea_Opening(object sender, CancelEventArgs e)
        {
            RectangleF[] selectionInPoints = mainForm.SelectionInPoints;
            if (selectionInPoints.Length == 0) { e.Cancel = true; return; }
            copyToClipboardTSMItemRawText.Text = string.Format("X:{0},Y:{1},Width:{2},Height:{3}",
                selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture));
            copyToClipboardTSMItemWithTextFormatting.Text = string.Format("X:{0} Y:{1} Width:{2} Height:{3}",
                selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture));
            // In this XML form height comes before width, so the placeholders appear as {3} then
            // {2}; with the earlier example it gives xCoordinate="10" yCoordinate="20" height="50"
            // width="100.5".
            copyToClipboardTSMItemWithFullProperties.Text = string.Format(@"<extractionArea xCoordinate=""{0}"" yCoordinate=""{1}"" height=""{3}"" width=""{2}"">",
                selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Copies the comma-separated form, using the same invariant-culture formatting as the menu
        /// text, and plays a beep as confirmation. The two handlers after this one differ only in
        /// their format string.
        /// </summary>
        private void copyToClipboardTSMItemRawText_Click(object sender, EventArgs e)
        {
            RectangleF[] selectionInPoints = mainForm.SelectionInPoints;
            Clipboard.SetText(string.Format("X:{0},Y:{1},Width:{2},Height:{3}",
                 selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture)));
            System.Media.SystemSounds.Beep.Play();
        }

        private void copyToClipboardTSMItemWithTextFormatting_Click(object sender, EventArgs e)
        {
            RectangleF[] selectionInPoints = mainForm.SelectionInPoints;
            Clipboard.SetText(string.Format("X:{0} Y:{1} Width:{2} Height:{3}",
                 selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture)));
            System.Media.SystemSounds.Beep.Play();
        }

        private void copyToClipboardTSMItemWithFullProperties_Click(object sender, EventArgs e)
        {
            RectangleF[] selectionInPoints = mainForm.SelectionInPoints;
            Clipboard.SetText(string.Format(@"<extractionArea xCoordinate=""{0}"" yCoordinate=""{1}"" height=""{3}"" width=""{2}"">",
                 selectionInPoints[0].Left.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Top.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Width.ToString(CultureInfo.InvariantCulture),
                 selectionInPoints[0].Height.ToString(CultureInfo.InvariantCulture)));
            System.Media.SystemSounds.Beep.Play();
        }

        /// <summary>
        /// MousePosition is in screen coordinates, which is what ContextMenuStrip.Show(Point)
        /// expects, so the menu opens under the cursor on a left-click as well as a right-click.
        /// </summary>
        private void lblTextExtractionArea_Click(object sender, EventArgs e)
        {
            // popup menu
            copyToClipboardTSMItemDropSpecifiedArea.Show(MousePosition);
        }

        /// <summary>
        /// Unsubscribing from the main form first means no handler can later touch controls that
        /// are being disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mainForm.DocumentChanged -= mainForm_DocumentChanged;
                mainForm.SelectionChanged -= mainForm_SelectionChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each control to its handler. The four radio buttons are
        /// wired through Click with AutoCheck off, and the numeric ratio control steps by 0.1,
        /// shows two decimal places and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkOptimizeImages = new System.Windows.Forms.CheckBox();
            this.chkExtractControlsAsText = new System.Windows.Forms.CheckBox();
            this.chkHighPrecisionTextPositioning = new System.Windows.Forms.CheckBox();
            this.rbStructuredHTMLExtraction = new System.Windows.Forms.RadioButton();
            this.rbRawTextExtraction = new System.Windows.Forms.RadioButton();
            this.numColumnWidth = new System.Windows.Forms.NumericUpDown();
            this.lblColumnWidth = new System.Windows.Forms.Label();
            this.chkPreserveFormatting = new System.Windows.Forms.CheckBox();
            this.chkAddFontStyleHTMLTags = new System.Windows.Forms.CheckBox();
            this.chkTrimLeadingRightSpaces = new System.Windows.Forms.CheckBox();
            this.chkDetectLinesInsteadParagraphs = new System.Windows.Forms.CheckBox();
            this.lblOutputImageType = new System.Windows.Forms.Label();
            this.cmbOutputImageType = new System.Windows.Forms.ComboBox();
            this.pnlDocumentLoadedIndicator = new System.Windows.Forms.Panel();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.rbConvertWholeDocument = new System.Windows.Forms.RadioButton();
            this.rbConvertCurrentPage = new System.Windows.Forms.RadioButton();
            this.grpTextExtractionArea = new System.Windows.Forms.GroupBox();
            this.lblTextExtractionArea = new System.Windows.Forms.Label();
            this.copyToClipboardTSMItemDropSpecifiedArea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardTSMItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardTSMItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyToClipboardTSMItemRawText = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardTSMItemWithTextFormatting = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardTSMItemWithFullProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numColumnWidth)).BeginInit();
            this.pnlDocumentLoadedIndicator.SuspendLayout();
            this.grpTextExtractionArea.SuspendLayout();
            this.copyToClipboardTSMItemDropSpecifiedArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOptimizeImages
            // 
            this.chkOptimizeImages.AutoSize = true;
            this.chkOptimizeImages.Location = new System.Drawing.Point(27, 77);
            this.chkOptimizeImages.Name = "chkOptimizeImages";
            this.chkOptimizeImages.Size = new System.Drawing.Size(229, 17);
            this.chkOptimizeImages.TabIndex = 3;
            this.chkOptimizeImages.Text = "Optimize images (reduce output file size)";
            this.chkOptimizeImages.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkOptimizeImages.UseVisualStyleBackColor = true;
            this.chkOptimizeImages.CheckedChanged += new System.EventHandler(this.chkOptimizeImages_CheckedChanged);
            // 
            // chkExtractControlsAsText
            // 
            this.chkExtractControlsAsText.AutoSize = true;
            this.chkExtractControlsAsText.Location = new System.Drawing.Point(27, 54);
            this.chkExtractControlsAsText.Name = "chkExtractControlsAsText";
            this.chkExtractControlsAsText.Size = new System.Drawing.Size(337, 17);
            this.chkExtractControlsAsText.TabIndex = 2;
            this.chkExtractControlsAsText.Text = "Extract form controls (fields, checkboxes) as text";
            this.chkExtractControlsAsText.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkExtractControlsAsText.UseVisualStyleBackColor = true;
            this.chkExtractControlsAsText.CheckedChanged += new System.EventHandler(this.chkExtractControlsAsText_CheckedChanged);
            // 
            // chkHighPrecisionTextPositioning
            // 
            this.chkHighPrecisionTextPositioning.AutoSize = true;
            this.chkHighPrecisionTextPositioning.Location = new System.Drawing.Point(27, 31);
            this.chkHighPrecisionTextPositioning.Name = "chkHighPrecisionTextPositioning";
            this.chkHighPrecisionTextPositioning.Size = new System.Drawing.Size(384, 17);
            this.chkHighPrecisionTextPositioning.TabIndex = 1;
            this.chkHighPrecisionTextPositioning.Text = "High precision text positioning (closer to the original layout)";
            this.chkHighPrecisionTextPositioning.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkHighPrecisionTextPositioning.UseVisualStyleBackColor = true;
            this.chkHighPrecisionTextPositioning.CheckedChanged += new System.EventHandler(this.chkHighPrecisionTextPositioning_CheckedChanged);
            // 
            // rbStructuredHTMLExtraction
            // 
            this.rbStructuredHTMLExtraction.AutoCheck = false;
            this.rbStructuredHTMLExtraction.AutoSize = true;
            this.rbStructuredHTMLExtraction.Checked = true;
            this.rbStructuredHTMLExtraction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbStructuredHTMLExtraction.Location = new System.Drawing.Point(8, 8);
            this.rbStructuredHTMLExtraction.Name = "rbStructuredHTMLExtraction";
            this.rbStructuredHTMLExtraction.Size = new System.Drawing.Size(285, 17);
            this.rbStructuredHTMLExtraction.TabIndex = 0;
            this.rbStructuredHTMLExtraction.Text = "Structured HTML (text, images and styles)";
            this.rbStructuredHTMLExtraction.UseVisualStyleBackColor = true;
            this.rbStructuredHTMLExtraction.Click += new System.EventHandler(this.rbStructuredHTML_CheckedChanged);
            // 
            // rbRawTextExtraction
            // 
            this.rbRawTextExtraction.AutoCheck = false;
            this.rbRawTextExtraction.AutoSize = true;
            this.rbRawTextExtraction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbRawTextExtraction.Location = new System.Drawing.Point(8, 103);
            this.rbRawTextExtraction.Name = "rbRawTextExtraction";
            this.rbRawTextExtraction.Size = new System.Drawing.Size(291, 17);
            this.rbRawTextExtraction.TabIndex = 4;
            this.rbRawTextExtraction.Text = "Plain HTML (text only, layout kept with spaces)";
            this.rbRawTextExtraction.UseVisualStyleBackColor = true;
            this.rbRawTextExtraction.Click += new System.EventHandler(this.rbRawTextExtraction_CheckedChanged);
            // 
            // numColumnWidth
            // 
            this.numColumnWidth.DecimalPlaces = 2;
            this.numColumnWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numColumnWidth.Location = new System.Drawing.Point(27, 126);
            this.numColumnWidth.Name = "numColumnWidth";
            this.numColumnWidth.Size = new System.Drawing.Size(53, 20);
            this.numColumnWidth.TabIndex = 5;
            this.numColumnWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColumnWidth.ValueChanged += new System.EventHandler(this.numColumnWidth_ValueChanged);
            // 
            // lblColumnWidth
            // 
            this.lblColumnWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColumnWidth.AutoSize = true;
            this.lblColumnWidth.Location = new System.Drawing.Point(86, 128);
            this.lblColumnWidth.Name = "lblColumnWidth";
            this.lblColumnWidth.Size = new System.Drawing.Size(346, 39);
            this.lblColumnWidth.TabIndex = 11;
            this.lblColumnWidth.Text = "Ratio of space width that starts a new column.\r\nLower values detect more columns, higher values\r\nkeep text together.";
            // 
            // chkPreserveFormatting
            // 
            this.chkPreserveFormatting.AutoSize = true;
            this.chkPreserveFormatting.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPreserveFormatting.Location = new System.Drawing.Point(27, 173);
            this.chkPreserveFormatting.Name = "chkPreserveFormatting";
            this.chkPreserveFormatting.Size = new System.Drawing.Size(369, 17);
            this.chkPreserveFormatting.TabIndex = 6;
            this.chkPreserveFormatting.Text = "Preserve formatting (keep text layout with spaces and line breaks)";
            this.chkPreserveFormatting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPreserveFormatting.UseVisualStyleBackColor = true;
            this.chkPreserveFormatting.CheckedChanged += new System.EventHandler(this.chkPreserveFormatting_CheckedChanged);
            // 
            // chkAddFontStyleHTMLTags
            // 
            this.chkAddFontStyleHTMLTags.AutoSize = true;
            this.chkAddFontStyleHTMLTags.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkAddFontStyleHTMLTags.Location = new System.Drawing.Point(27, 196);
            this.chkAddFontStyleHTMLTags.Name = "chkAddFontStyleHTMLTags";
            this.chkAddFontStyleHTMLTags.Size = new System.Drawing.Size(347, 17);
            this.chkAddFontStyleHTMLTags.TabIndex = 7;
            this.chkAddFontStyleHTMLTags.Text = "Add font style HTML tags (bold, italic, underline) to text";
            this.chkAddFontStyleHTMLTags.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkAddFontStyleHTMLTags.UseVisualStyleBackColor = true;
            this.chkAddFontStyleHTMLTags.CheckedChanged += new System.EventHandler(this.chkAddFontStyleHTMLTags_CheckedChanged);
            // 
            // chkTrimLeadingRightSpaces
            // 
            this.chkTrimLeadingRightSpaces.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTrimLeadingRightSpaces.AutoSize = true;
            this.chkTrimLeadingRightSpaces.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTrimLeadingRightSpaces.Location = new System.Drawing.Point(27, 219);
            this.chkTrimLeadingRightSpaces.Name = "chkTrimLeadingRightSpaces";
            this.chkTrimLeadingRightSpaces.Size = new System.Drawing.Size(337, 17);
            this.chkTrimLeadingRightSpaces.TabIndex = 8;
            this.chkTrimLeadingRightSpaces.Text = "Trim leading and trailing spaces in extracted text lines";
            this.chkTrimLeadingRightSpaces.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTrimLeadingRightSpaces.UseVisualStyleBackColor = true;
            this.chkTrimLeadingRightSpaces.CheckedChanged += new System.EventHandler(this.chkTrimLeading_CheckedChanged);
            // 
            // chkDetectLinesInsteadParagraphs
            // 
            this.chkDetectLinesInsteadParagraphs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDetectLinesInsteadParagraphs.AutoSize = true;
            this.chkDetectLinesInsteadParagraphs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDetectLinesInsteadParagraphs.Location = new System.Drawing.Point(27, 242);
            this.chkDetectLinesInsteadParagraphs.Name = "chkDetectLinesInsteadParagraphs";
            this.chkDetectLinesInsteadParagraphs.Size = new System.Drawing.Size(260, 30);
            this.chkDetectLinesInsteadParagraphs.TabIndex = 9;
            this.chkDetectLinesInsteadParagraphs.Text = "Detect lines instead of paragraphs\r\n(each text line becomes a separate block)";
            this.chkDetectLinesInsteadParagraphs.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDetectLinesInsteadParagraphs.UseVisualStyleBackColor = true;
            this.chkDetectLinesInsteadParagraphs.CheckedChanged += new System.EventHandler(this.chkDetectLinesInsteadParagraphs_CheckedChanged);
            // 
            // lblOutputImageType
            // 
            this.lblOutputImageType.AutoSize = true;
            this.lblOutputImageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOutputImageType.Location = new System.Drawing.Point(8, 291);
            this.lblOutputImageType.Name = "lblOutputImageType";
            this.lblOutputImageType.Size = new System.Drawing.Size(132, 13);
            this.lblOutputImageType.TabIndex = 17;
            this.lblOutputImageType.Text = "Output image format:";
            // 
            // cmbOutputImageType
            // 
            this.cmbOutputImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputImageType.FormattingEnabled = true;
            this.cmbOutputImageType.Location = new System.Drawing.Point(146, 288);
            this.cmbOutputImageType.Name = "cmbOutputImageType";
            this.cmbOutputImageType.Size = new System.Drawing.Size(75, 21);
            this.cmbOutputImageType.TabIndex = 10;
            this.cmbOutputImageType.SelectedIndexChanged += new System.EventHandler(this.cmbOutputImageType_SelectedIndexChanged);
            // 
            // pnlDocumentLoadedIndicator
            // 
            this.pnlDocumentLoadedIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDocumentLoadedIndicator.BackColor = System.Drawing.Color.LimeGreen;
            this.pnlDocumentLoadedIndicator.Controls.Add(this.btnConvert);
            this.pnlDocumentLoadedIndicator.Location = new System.Drawing.Point(312, 437);
            this.pnlDocumentLoadedIndicator.Name = "pnlDocumentLoadedIndicator";
            this.pnlDocumentLoadedIndicator.Padding = new System.Windows.Forms.Padding(2);
            this.pnlDocumentLoadedIndicator.Size = new System.Drawing.Size(79, 27);
            this.pnlDocumentLoadedIndicator.TabIndex = 20;
            // 
            // btnConvert
            // 
            this.btnConvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConvert.Location = new System.Drawing.Point(2, 2);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 0;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(397, 439);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // rbConvertWholeDocument
            // 
            this.rbConvertWholeDocument.AutoCheck = false;
            this.rbConvertWholeDocument.AutoSize = true;
            this.rbConvertWholeDocument.Location = new System.Drawing.Point(11, 343);
            this.rbConvertWholeDocument.Name = "rbConvertWholeDocument";
            this.rbConvertWholeDocument.Size = new System.Drawing.Size(107, 17);
            this.rbConvertWholeDocument.TabIndex = 23;
            this.rbConvertWholeDocument.TabStop = true;
            this.rbConvertWholeDocument.Text = "Whole document";
            this.rbConvertWholeDocument.UseVisualStyleBackColor = true;
            this.rbConvertWholeDocument.Click += new System.EventHandler(this.rbwholeDocument_CheckedChanged);
            // 
            // rbConvertCurrentPage
            // 
            this.rbConvertCurrentPage.AutoCheck = false;
            this.rbConvertCurrentPage.AutoSize = true;
            this.rbConvertCurrentPage.Location = new System.Drawing.Point(11, 320);
            this.rbConvertCurrentPage.Name = "rbConvertCurrentPage";
            this.rbConvertCurrentPage.Size = new System.Drawing.Size(125, 17);
            this.rbConvertCurrentPage.TabIndex = 22;
            this.rbConvertCurrentPage.TabStop = true;
            this.rbConvertCurrentPage.Text = "Current page only";
            this.rbConvertCurrentPage.UseVisualStyleBackColor = true;
            this.rbConvertCurrentPage.Click += new System.EventHandler(this.rbConvertCurrentPage_CheckedChanged);
            // 
            // grpTextExtractionArea
            // 
            this.grpTextExtractionArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTextExtractionArea.Controls.Add(this.lblTextExtractionArea);
            this.grpTextExtractionArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpTextExtractionArea.Location = new System.Drawing.Point(11, 372);
            this.grpTextExtractionArea.Name = "grpTextExtractionArea";
            this.grpTextExtractionArea.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.grpTextExtractionArea.Size = new System.Drawing.Size(461, 53);
            this.grpTextExtractionArea.TabIndex = 28;
            this.grpTextExtractionArea.TabStop = false;
            this.grpTextExtractionArea.Text = "Extraction area";
            // 
            // lblTextExtractionArea
            // 
            this.lblTextExtractionArea.ContextMenuStrip = this.copyToClipboardTSMItemDropSpecifiedArea;
            this.lblTextExtractionArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTextExtractionArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTextExtractionArea.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblTextExtractionArea.Location = new System.Drawing.Point(6, 17);
            this.lblTextExtractionArea.Name = "lblTextExtractionArea";
            this.lblTextExtractionArea.Size = new System.Drawing.Size(449, 30);
            this.lblTextExtractionArea.TabIndex = 14;
            this.lblTextExtractionArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lblTextExtractionArea, "Click to copy the area coordinates to the clipboard");
            this.lblTextExtractionArea.Click += new System.EventHandler(this.lblTextExtractionArea_Click);
            // 
            // copyToClipboardTSMItemDropSpecifiedArea
            // 
            this.copyToClipboardTSMItemDropSpecifiedArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardTSMItemHeader,
            this.copyToClipboardTSMItemSeparator,
            this.copyToClipboardTSMItemRawText,
            this.copyToClipboardTSMItemWithTextFormatting,
            this.copyToClipboardTSMItemWithFullProperties});
            this.copyToClipboardTSMItemDropSpecifiedArea.Name = "copyToClipboardTSMItemDropSpecifiedArea";
            this.copyToClipboardTSMItemDropSpecifiedArea.Size = new System.Drawing.Size(175, 120);
            this.copyToClipboardTSMItemDropSpecifiedArea.Opening += new System.ComponentModel.CancelEventHandler(this.copyToClipboardTSMItemDropSpecifiedArea_Opening);
            // 
            // copyToClipboardTSMItemHeader
            // 
            this.copyToClipboardTSMItemHeader.Enabled = false;
            this.copyToClipboardTSMItemHeader.Name = "copyToClipboardTSMItemHeader";
            this.copyToClipboardTSMItemHeader.Size = new System.Drawing.Size(174, 22);
            this.copyToClipboardTSMItemHeader.Text = "Copy to clipboard:";
            // 
            // copyToClipboardTSMItemSeparator
            // 
            this.copyToClipboardTSMItemSeparator.Name = "copyToClipboardTSMItemSeparator";
            this.copyToClipboardTSMItemSeparator.Size = new System.Drawing.Size(171, 6);
            // 
            // copyToClipboardTSMItemRawText
            // 
            this.copyToClipboardTSMItemRawText.Name = "copyToClipboardTSMItemRawText";
            this.copyToClipboardTSMItemRawText.Size = new System.Drawing.Size(174, 22);
            this.copyToClipboardTSMItemRawText.Text = "Text";
            this.copyToClipboardTSMItemRawText.Click += new System.EventHandler(this.copyToClipboardTSMItemRawText_Click);
            // 
            // copyToClipboardTSMItemWithTextFormatting
            // 
            this.copyToClipboardTSMItemWithTextFormatting.Name = "copyToClipboardTSMItemWithTextFormatting";
            this.copyToClipboardTSMItemWithTextFormatting.Size = new System.Drawing.Size(174, 22);
            this.copyToClipboardTSMItemWithTextFormatting.Text = "Formatted";
            this.copyToClipboardTSMItemWithTextFormatting.Click += new System.EventHandler(this.copyToClipboardTSMItemWithTextFormatting_Click);
            // 
            // copyToClipboardTSMItemWithFullProperties
            // 
            this.copyToClipboardTSMItemWithFullProperties.Name = "copyToClipboardTSMItemWithFullProperties";
            this.copyToClipboardTSMItemWithFullProperties.Size = new System.Drawing.Size(174, 22);
            this.copyToClipboardTSMItemWithFullProperties.Text = "XML";
            this.copyToClipboardTSMItemWithFullProperties.Click += new System.EventHandler(this.copyToClipboardTSMItemWithFullProperties_Click);
            // 
            // PropertiesConvertToHTML
            // 
            this.AccessibleDescription = "Convert to HTML";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTextExtractionArea);
            this.Controls.Add(this.rbConvertWholeDocument);
            this.Controls.Add(this.rbConvertCurrentPage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlDocumentLoadedIndicator);
            this.Controls.Add(this.lblOutputImageType);
            this.Controls.Add(this.cmbOutputImageType);
            this.Controls.Add(this.chkDetectLinesInsteadParagraphs);
            this.Controls.Add(this.chkTrimLeadingRightSpaces);
            this.Controls.Add(this.chkAddFontStyleHTMLTags);
            this.Controls.Add(this.chkPreserveFormatting);
            this.Controls.Add(this.lblColumnWidth);
            this.Controls.Add(this.numColumnWidth);
            this.Controls.Add(this.chkOptimizeImages);
            this.Controls.Add(this.chkExtractControlsAsText);
            this.Controls.Add(this.chkHighPrecisionTextPositioning);
            this.Controls.Add(this.rbStructuredHTMLExtraction);
            this.Controls.Add(this.rbRawTextExtraction);
            this.MinimumSize = new System.Drawing.Size(480, 472);
            this.Name = "PropertiesConvertToHTML";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(480, 472);
            ((System.ComponentModel.ISupportInitialize)(this.numColumnWidth)).EndInit();
            this.pnlDocumentLoadedIndicator.ResumeLayout(false);
            this.grpTextExtractionArea.ResumeLayout(false);
            this.copyToClipboardTSMItemDropSpecifiedArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
