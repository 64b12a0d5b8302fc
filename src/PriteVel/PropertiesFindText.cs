/*
 * A WinForms panel for searching the main form's PDF for text, which saves every search and OCR
 * option into ExportDefaults as soon as it changes. Find opens a TextExtractor on the main form's
 * file the first time it is needed. It then starts a new search on the current page, or calls
 * FindNext when the string equals the previous successful one, and moves forward through later
 * pages until it gets a hit. A hit moves the main form to that page, stores the found text and its
 * bounds, and fills the results label. Option, document and page changes clear lastSearchString,
 * so the next click starts over; a document change also discards the extractor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Bytescout.PDFExtractor;
using System.Globalization;

namespace PriteVel
{
    public class PropertiesFindText : UserControl
    {
        /// <summary>
        /// Supplies the document, password, page index and page count; its two events are
        /// unsubscribed in Dispose.
        /// </summary>
        private readonly MainForm mainForm;
        /// <summary>
        /// Created lazily in Find for the currently loaded file; disposed and set to null whenever
        /// the document changes.
        /// </summary>
        private TextExtractor textExtractor;
        private IContainer components;
        private Panel panelDocumentState;
        private Button buttonFind;
        private Label labelCaption;
        private TextBox textBoxString;
        private GroupBox groupBoxSearchOptions;
        /// <summary>
        /// Holds the text of the last successful search. A matching string makes Find call
        /// FindNext; empty forces a fresh search, and Find never runs with an empty string.
        /// </summary>
        private string lastSearchString = string.Empty;
        private ToolTip toolTip = new ToolTip();
        private CheckBox checkBoxMatchCase;
        private CheckBox checkBoxRegexSearch;
        /// <summary>
        /// Language codes parallel to the items of comboBoxOCRLanguage, so a combo index maps
        /// straight to a code here.
        /// </summary>
        private readonly System.Collections.Generic.List<string> ocrLanguages = OCRLanguages.GetAvailableLanguages();
        private Button buttonClose;
        private Label labelWordMatching;
        private ComboBox comboBoxMatching;
        private GroupBox groupBoxOCR;
        private Label labelResolution;
        private ComboBox comboBoxOCRResolution;
        private Label labelLanguage;
        private ComboBox comboBoxOCRLanguage;
        private GroupBox groupBoxSearchResults;
        private Label labelSearchResult;
        private Label labelOCRMode;
        private ComboBox comboBoxOCRMode;

        public PropertiesFindText(MainForm mainForm)
        {
            this.mainForm = mainForm;
            this.InitializeComponent();
            this.textBoxString.Text = ExportDefaults.FindSearchText;
            this.checkBoxMatchCase.Checked = ExportDefaults.FindMatchCase;
            this.checkBoxRegexSearch.Checked = ExportDefaults.FindRegex;
            // Casting the enum to an index assumes the three designer items follow
            // WordMatchingMode's value order.
            this.comboBoxMatching.SelectedIndex = (int)ExportDefaults.FindWordMatching;
            foreach (OCRMode m in System.Enum.GetValues(typeof(OCRMode)))
            {
                this.comboBoxOCRMode.Items.Add(mainForm.CleanText(m.ToString()));
            }
            // The item index is used as the OCRMode value, which relies on the values GetValues
            // yields running 0, 1, 2 in that order.
            this.comboBoxOCRMode.SelectedIndex = (int)ExportDefaults.FindOcrMode;
            foreach (string language in this.ocrLanguages)
            {
                this.comboBoxOCRLanguage.Items.Add(OCRLanguages.GetLabelByCode(language));
            }
            // IndexOf gives -1 when the saved code is not in the list, which leaves no language
            // selected.
            this.comboBoxOCRLanguage.SelectedIndex = this.ocrLanguages.IndexOf(ExportDefaults.FindOcrLanguage);
            // Sets a bare number such as "300"; the resolution handlers strip "dpi", so both this
            // and a list item like "300dpi" parse to 300.
            this.comboBoxOCRResolution.Text = ExportDefaults.FindOcrDpi.ToString(CultureInfo.InvariantCulture);
            this.panelDocumentState.BackColor = this.mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            this.mainForm.DocumentChanged += new System.EventHandler(this.mainForm_DocumentChanged);
            this.mainForm.CurrentPageIndexChanged += new System.EventHandler(this.mainForm_CurrentPageIndexChanged);
        }

        /// <summary>
        /// Saved only when focus leaves the box; Find itself reads the box's text directly.
        /// </summary>
        private void textBoxString_Validated(object sender, System.EventArgs e)
        {
            ExportDefaults.FindSearchText = this.textBoxString.Text;
        }

        private void checkBoxMatchCase_CheckedChanged(object sender, System.EventArgs e)
        {
            ExportDefaults.FindMatchCase = this.checkBoxMatchCase.Checked;
            // Forces the next Find to start a new search under the new option instead of
            // continuing with FindNext.
            this.lastSearchString = string.Empty;
        }

        private void checkBoxRegexSearch_CheckedChanged(object sender, System.EventArgs e)
        {
            ExportDefaults.FindRegex = this.checkBoxRegexSearch.Checked;
            this.lastSearchString = string.Empty;
        }

        private void comboBoxMatching_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ExportDefaults.FindWordMatching = (WordMatchingMode)this.comboBoxMatching.SelectedIndex;
            this.lastSearchString = string.Empty;
        }

        private void comboBoxOCRMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // OCR settings do not reset the search, because Find copies them to the extractor on
            // every call.
            ExportDefaults.FindOcrMode = (OCRMode)this.comboBoxOCRMode.SelectedIndex;
        }

        private void comboBoxOCRLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ExportDefaults.FindOcrLanguage = this.ocrLanguages[this.comboBoxOCRLanguage.SelectedIndex];
        }

        private void comboBoxOCRResolution_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int resolution;
            // Text that does not parse, such as "high", leaves the previously saved DPI in place.
            if (int.TryParse(this.comboBoxOCRResolution.Text.Replace("dpi", string.Empty), out resolution))
            {
                ExportDefaults.FindOcrDpi = resolution;
            }
        }

        /// <summary>
        /// The combo is editable, so typed values arrive here rather than through
        /// SelectedIndexChanged.
        /// </summary>
        private void comboBoxOCRResolution_TextChanged(object sender, System.EventArgs e)
        {
            int resolution;
            if (int.TryParse(this.comboBoxOCRResolution.Text.Replace("dpi", string.Empty), out resolution))
            {
                ExportDefaults.FindOcrDpi = resolution;
            }
        }

        /// <summary>
        /// The extractor was loaded from the old file, so it is dropped and rebuilt on the next
        /// Find.
        /// </summary>
        private void mainForm_DocumentChanged(object sender, System.EventArgs e)
        {
            this.panelDocumentState.BackColor = this.mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            this.lastSearchString = string.Empty;
            if (this.textExtractor != null)
            {
                this.textExtractor.Dispose();
            }
            this.textExtractor = null;
        }

        /// <summary>
        /// A page change by the user restarts the search from the newly shown page.
        /// </summary>
        private void mainForm_CurrentPageIndexChanged(object sender, System.EventArgs e)
        {
            this.lastSearchString = string.Empty;
        }

        private void buttonFind_Click(object sender, System.EventArgs e)
        {
            var isDocumentLoaded = this.mainForm.IsDocumentLoaded;
            if (!isDocumentLoaded)
            {
                // Offers to open a file, then returns in either case; the user must click Find
                // again.
                if (MessageBox.Show(StringTable.Get(1904), AccessibleDescription, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mainForm.tsbOpen_Click(this, System.EventArgs.Empty);
                }
                return;
            }
            this.mainForm.ClearSelection();
            this.Find(this.textBoxString.Text, ExportDefaults.FindMatchCase, ExportDefaults.FindWordMatching, ExportDefaults.FindRegex);
        }

        public void Find(string searchString, bool caseSensitive, WordMatchingMode wordMatchingMode, bool useRegex)
        {
            if (string.IsNullOrEmpty(searchString))
            {
                return;
            }
            if (textExtractor == null)
            {
                // Password is assigned before loading so protected files can be opened.
                textExtractor = new TextExtractor(StringTable.Get(2010), StringTable.Get(2032));
                textExtractor.Password = this.mainForm.Password;
                textExtractor.LoadDocumentFromFile(this.mainForm.PDFFile);
            }
            // Example: after finding "abc", searching "abc" again continues with FindNext, while
            // "abd" starts over on the current page.
            var isNewSearch = searchString != lastSearchString;
            int pageIndex = this.mainForm.CurrentPageIndex;
            this.mainForm.Cursor = Cursors.WaitCursor;
            bool found;
            try
            {
                textExtractor.OCRMode = ExportDefaults.FindOcrMode;
                textExtractor.OCRLanguage = ExportDefaults.FindOcrLanguage;
                textExtractor.OCRResolution = ExportDefaults.FindOcrDpi;
                textExtractor.RegexSearch = useRegex;
                if (isNewSearch)
                {
                    // Word matching is applied only to new searches; changing it clears
                    // lastSearchString, so it still takes effect.
                    textExtractor.WordMatchingMode = wordMatchingMode;
                    found = this.textExtractor.Find(pageIndex, searchString, caseSensitive);
                }
                else
                {
                    found = this.textExtractor.FindNext();
                }
                // The OCR hint considers only the starting page, and only when OCR is off.
                if (!found && ExportDefaults.FindOcrMode == OCRMode.Off && textExtractor.IsOCRRecommendedForPage(pageIndex))
                {
                    toolTip.Show("This document does not contains embedded text for the selected page. " +
                            "Try changing OCR Mode for better results.", comboBoxOCRMode, new Point(0, comboBoxOCRMode.Height), 6000);
                }
                // Pre-increment searches only later pages. From index 2 with 5 pages it tries 3
                // and 4, then stops without wrapping.
                while (!found && ++pageIndex < this.mainForm.PageCount)
                {
                    found = this.textExtractor.Find(pageIndex, searchString, caseSensitive);
                }
            }
            finally
            {
                // Restores the cursor even if the extractor throws.
                this.mainForm.Cursor = Cursors.Default;
            }

            if (found)
            {
                // Detaching the handler keeps this navigation from clearing lastSearchString, so
                // the next click continues with FindNext.
                this.mainForm.CurrentPageIndexChanged -= new System.EventHandler(this.mainForm_CurrentPageIndexChanged);
                this.mainForm.CurrentPageIndex = pageIndex;
                this.mainForm.LastSearchResults = this.textExtractor.FoundText;
                this.mainForm.CurrentPageIndexChanged += new System.EventHandler(this.mainForm_CurrentPageIndexChanged);
                this.mainForm.SelectionInPoints = new[] { this.textExtractor.FoundText.Bounds };
                // The page is shown 1-based, and coordinates use an invariant-culture number
                // format taken from the string table.
                this.labelSearchResult.Text = string.Format(StringTable.Get(6959), this.textExtractor.FoundText.Text, pageIndex + 1, this.textExtractor.FoundText.Left.ToString(StringTable.Get(1831), CultureInfo.InvariantCulture), this.textExtractor.FoundText.Top.ToString(StringTable.Get(1831), CultureInfo.InvariantCulture), this.textExtractor.FoundText.Width.ToString(StringTable.Get(1831), CultureInfo.InvariantCulture), this.textExtractor.FoundText.Height.ToString(StringTable.Get(1831), CultureInfo.InvariantCulture));
            }
            else
            {
                this.mainForm.LastSearchResults = null;
                this.mainForm.ClearSelection();
                this.labelSearchResult.Text = StringTable.Get(7013);
                // The middle part of the message is added only when a continued search ran out of
                // matches.
                System.Windows.Forms.MessageBox.Show(StringTable.Get(7024) + (isNewSearch ? "" : StringTable.Get(7061)) + StringTable.Get(7066), StringTable.Get(7203));
            }
            lastSearchString = searchString;
            if (!found)
            {
                // A failed search resets the state, so the next click starts fresh from the
                // current page.
                lastSearchString = "";
            }
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            // FindForm returns null when the control is not hosted on a form, in which case
            // nothing is closed.
            var form = this.FindForm();
            if (form != null)
            {
                form.Close();
            }
        }

        private void textBoxString_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter follows the same path as the Find button, including the document-loaded check.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.buttonFind_Click(this, System.EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing both handlers stops the main form from calling into this disposed
                // control.
                this.mainForm.DocumentChanged -= new System.EventHandler(this.mainForm_DocumentChanged);
                this.mainForm.CurrentPageIndexChanged -= new System.EventHandler(this.mainForm_CurrentPageIndexChanged);
                this.toolTip.Dispose();
                if (this.textExtractor != null)
                {
                    this.textExtractor.Dispose();
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Find button fills panelDocumentState, whose 2-pixel padding shows
        /// the green or red document-state colour as a border.
        /// </summary>
        private void InitializeComponent()
        {
            panelDocumentState = new Panel();
            buttonFind = new Button();
            labelCaption = new Label();
            textBoxString = new TextBox();
            groupBoxSearchOptions = new GroupBox();
            labelWordMatching = new Label();
            comboBoxMatching = new ComboBox();
            checkBoxRegexSearch = new CheckBox();
            checkBoxMatchCase = new CheckBox();
            buttonClose = new Button();
            groupBoxOCR = new GroupBox();
            labelOCRMode = new Label();
            comboBoxOCRMode = new ComboBox();
            labelResolution = new Label();
            comboBoxOCRResolution = new ComboBox();
            labelLanguage = new Label();
            comboBoxOCRLanguage = new ComboBox();
            groupBoxSearchResults = new GroupBox();
            labelSearchResult = new Label();
            this.panelDocumentState.SuspendLayout();
            this.groupBoxSearchOptions.SuspendLayout();
            this.groupBoxOCR.SuspendLayout();
            this.groupBoxSearchResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDocumentState
            // 
            this.panelDocumentState.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.panelDocumentState.BackColor = System.Drawing.Color.LimeGreen;
            this.panelDocumentState.Controls.Add(this.buttonFind);
            this.panelDocumentState.Location = new System.Drawing.Point(154, 332);
            this.panelDocumentState.Name = "panelDocumentState";
            this.panelDocumentState.Padding = new Padding(2);
            this.panelDocumentState.Size = new System.Drawing.Size(98, 27);
            this.panelDocumentState.TabIndex = 2;
            // 
            // buttonFind
            // 
            this.buttonFind.Dock = DockStyle.Fill;
            this.buttonFind.Location = new System.Drawing.Point(2, 2);
            this.buttonFind.Name = "textBoxDocumentState";
            this.buttonFind.Size = new System.Drawing.Size(94, 23);
            this.buttonFind.TabIndex = 0;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // labelCaption
            // 
            this.labelCaption.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.labelCaption.Location = new System.Drawing.Point(8, 5);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(263, 13);
            this.labelCaption.TabIndex = 5;
            this.labelCaption.Text = "What you would like to find";
            // 
            // textBoxString
            // 
            this.textBoxString.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.textBoxString.Location = new System.Drawing.Point(8, 21);
            this.textBoxString.Name = "textBoxString";
            this.textBoxString.Size = new System.Drawing.Size(325, 20);
            this.textBoxString.TabIndex = 0;
            this.textBoxString.Validated += new System.EventHandler(this.textBoxString_Validated);
            this.textBoxString.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxString_KeyDown);
            // 
            // groupBoxSearchOptions
            // 
            this.groupBoxSearchOptions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.groupBoxSearchOptions.Controls.Add(this.labelWordMatching);
            this.groupBoxSearchOptions.Controls.Add(this.comboBoxMatching);
            this.groupBoxSearchOptions.Controls.Add(this.checkBoxRegexSearch);
            this.groupBoxSearchOptions.Controls.Add(this.checkBoxMatchCase);
            this.groupBoxSearchOptions.Location = new System.Drawing.Point(8, 47);
            this.groupBoxSearchOptions.Name = "groupBoxSearchOptions";
            this.groupBoxSearchOptions.Size = new System.Drawing.Size(325, 95);
            this.groupBoxSearchOptions.TabIndex = 1;
            this.groupBoxSearchOptions.TabStop = false;
            this.groupBoxSearchOptions.Text = "Search options";
            // 
            // labelWordMatching
            // 
            this.labelWordMatching.AutoSize = true;
            this.labelWordMatching.Location = new System.Drawing.Point(7, 45);
            this.labelWordMatching.Name = "label1";
            this.labelWordMatching.Size = new System.Drawing.Size(79, 13);
            this.labelWordMatching.TabIndex = 1;
            this.labelWordMatching.Text = "Word Matching:";
            // 
            // comboBoxMatching
            // 
            this.comboBoxMatching.FormattingEnabled = true;
            this.comboBoxMatching.Items.AddRange(new object[] {
            "Default (all search)",
            "Current",
            "Whole only"});
            this.comboBoxMatching.Location = new System.Drawing.Point(92, 42);
            this.comboBoxMatching.Name = "comboBoxMatching";
            this.comboBoxMatching.Size = new System.Drawing.Size(152, 21);
            this.comboBoxMatching.TabIndex = 2;
            this.comboBoxMatching.SelectedIndexChanged += new System.EventHandler(this.comboBoxMatching_SelectedIndexChanged);
            // 
            // checkBoxRegexSearch
            // 
            this.checkBoxRegexSearch.AutoSize = true;
            this.checkBoxRegexSearch.Location = new System.Drawing.Point(10, 69);
            this.checkBoxRegexSearch.Name = "checkBoxRegexSearch";
            this.checkBoxRegexSearch.Size = new System.Drawing.Size(138, 17);
            this.checkBoxRegexSearch.TabIndex = 3;
            this.checkBoxRegexSearch.Text = "Use regular expressions";
            this.checkBoxRegexSearch.UseVisualStyleBackColor = true;
            this.checkBoxRegexSearch.CheckedChanged += new System.EventHandler(this.checkBoxRegexSearch_CheckedChanged);
            // 
            // checkBoxMatchCase
            // 
            this.checkBoxMatchCase.AutoSize = true;
            this.checkBoxMatchCase.Location = new System.Drawing.Point(10, 19);
            this.checkBoxMatchCase.Name = "checkBoxMatchCase";
            this.checkBoxMatchCase.Size = new System.Drawing.Size(82, 17);
            this.checkBoxMatchCase.TabIndex = 0;
            this.checkBoxMatchCase.Text = "Match Case";
            this.checkBoxMatchCase.UseVisualStyleBackColor = true;
            this.checkBoxMatchCase.CheckedChanged += new System.EventHandler(this.checkBoxMatchCase_CheckedChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(258, 334);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxOCR
            // 
            this.groupBoxOCR.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.groupBoxOCR.Controls.Add(this.labelOCRMode);
            this.groupBoxOCR.Controls.Add(this.comboBoxOCRMode);
            this.groupBoxOCR.Controls.Add(this.labelResolution);
            this.groupBoxOCR.Controls.Add(this.comboBoxOCRResolution);
            this.groupBoxOCR.Controls.Add(this.labelLanguage);
            this.groupBoxOCR.Controls.Add(this.comboBoxOCRLanguage);
            this.groupBoxOCR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxOCR.Location = new System.Drawing.Point(8, 148);
            this.groupBoxOCR.Name = "groupBoxOCR";
            this.groupBoxOCR.Size = new System.Drawing.Size(325, 104);
            this.groupBoxOCR.TabIndex = 2;
            this.groupBoxOCR.TabStop = false;
            this.groupBoxOCR.Text = "OCR (Optical Character Recognition)";
            // 
            // labelOCRMode
            // 
            this.labelOCRMode.AutoSize = true;
            this.labelOCRMode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.labelOCRMode.Location = new System.Drawing.Point(6, 23);
            this.labelOCRMode.Name = "label2";
            this.labelOCRMode.Size = new System.Drawing.Size(52, 13);
            this.labelOCRMode.TabIndex = 7;
            this.labelOCRMode.Text = "OCR Mode";
            // 
            // comboBoxOCRMode
            // 
            this.comboBoxOCRMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOCRMode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.comboBoxOCRMode.FormattingEnabled = true;
            this.comboBoxOCRMode.Location = new System.Drawing.Point(69, 20);
            this.comboBoxOCRMode.Name = "comboBoxOCRMode";
            this.comboBoxOCRMode.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOCRMode.TabIndex = 0;
            this.comboBoxOCRMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxOCRMode_SelectedIndexChanged);
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.labelResolution.Location = new System.Drawing.Point(6, 77);
            this.labelResolution.Name = "label3";
            this.labelResolution.Size = new System.Drawing.Size(57, 13);
            this.labelResolution.TabIndex = 3;
            this.labelResolution.Text = "Resolution";
            // 
            // comboBoxOCRResolution
            // 
            this.comboBoxOCRResolution.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.comboBoxOCRResolution.FormattingEnabled = true;
            this.comboBoxOCRResolution.Items.AddRange(new object[] {
            "72dpi",
            "96dpi",
            "150dpi",
            "200dpi",
            "300dpi",
            "400dpi",
            "600dpi",
            "1200dpi"});
            this.comboBoxOCRResolution.Location = new System.Drawing.Point(69, 74);
            this.comboBoxOCRResolution.Name = "comboBoxOCRResolution";
            this.comboBoxOCRResolution.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOCRResolution.TabIndex = 2;
            this.comboBoxOCRResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxOCRResolution_SelectedIndexChanged);
            this.comboBoxOCRResolution.TextChanged += new System.EventHandler(this.comboBoxOCRResolution_TextChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.labelLanguage.Location = new System.Drawing.Point(6, 50);
            this.labelLanguage.Name = "label1";
            this.labelLanguage.Size = new System.Drawing.Size(55, 13);
            this.labelLanguage.TabIndex = 1;
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxOCRLanguage
            // 
            this.comboBoxOCRLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOCRLanguage.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.comboBoxOCRLanguage.FormattingEnabled = true;
            this.comboBoxOCRLanguage.Location = new System.Drawing.Point(69, 47);
            this.comboBoxOCRLanguage.Name = "comboBoxOCRLanguage";
            this.comboBoxOCRLanguage.Size = new System.Drawing.Size(90, 21);
            this.comboBoxOCRLanguage.TabIndex = 1;
            this.comboBoxOCRLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxOCRLanguage_SelectedIndexChanged);
            // 
            // groupBoxSearchResults
            // 
            this.groupBoxSearchResults.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.groupBoxSearchResults.Controls.Add(this.labelSearchResult);
            this.groupBoxSearchResults.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxSearchResults.Location = new System.Drawing.Point(8, 258);
            this.groupBoxSearchResults.Name = "groupBoxSearchResults";
            this.groupBoxSearchResults.Padding = new Padding(6, 3, 6, 6);
            this.groupBoxSearchResults.Size = new System.Drawing.Size(325, 63);
            this.groupBoxSearchResults.TabIndex = 10;
            this.groupBoxSearchResults.TabStop = false;
            this.groupBoxSearchResults.Text = "Search results";
            // 
            // labelSearchResult
            // 
            this.labelSearchResult.Dock = DockStyle.Fill;
            this.labelSearchResult.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSearchResult.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelSearchResult.Location = new System.Drawing.Point(6, 17);
            this.labelSearchResult.Name = "labelSearchResult";
            this.labelSearchResult.Size = new System.Drawing.Size(313, 40);
            this.labelSearchResult.TabIndex = 14;
            this.labelSearchResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PropertiesFindText
            // 
            this.AccessibleDescription = "Find text in pdf file";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSearchResults);
            this.Controls.Add(this.groupBoxOCR);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxSearchOptions);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.textBoxString);
            this.Controls.Add(this.panelDocumentState);
            this.MinimumSize = new System.Drawing.Size(341, 367);
            this.Name = "PropertiesFindText";
            this.Padding = new Padding(5);
            this.Size = new System.Drawing.Size(341, 367);
            this.panelDocumentState.ResumeLayout(false);
            this.groupBoxSearchOptions.ResumeLayout(false);
            this.groupBoxSearchOptions.PerformLayout();
            this.groupBoxOCR.ResumeLayout(false);
            this.groupBoxOCR.PerformLayout();
            this.groupBoxSearchResults.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
