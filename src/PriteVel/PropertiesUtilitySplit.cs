/*
 * Lets the user pick a PDF, either through a file dialog or by taking the document open in the
 * main form, and split it with the Bytescout DocumentSplitter, either into two files at one page
 * or into one file holding a page interval. Every setting the user makes is written straight into
 * ExportDefaults, so the constructor can restore the last choices when the control is rebuilt.
 * Each track bar is paired with a numeric box, and each handler copies the value across, stores it
 * and recomputes the colour of the panel behind the Select button, which is green when the current
 * inputs would pass the checks run on Select. The from/to interval is also drawn as a translucent
 * green band painted between its two track bars. Clicking Select validates the inputs, asks for
 * output paths and runs the split, with a password prompted once per operation and cached in a
 * field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Bytescout.PDFExtractor;

namespace PriteVel
{
    public class PropertiesUtilitySplit : UserControl
    {
        /// <summary>
        /// Host form that supplies the open document, its page count and current page, the
        /// DocumentChanged event and the cursor shown while splitting; its event is unsubscribed
        /// from in Dispose.
        /// </summary>
        private readonly MainForm _mainForm;
        /// <summary>
        /// Password entered for the file being processed; OnPasswordRequired fills it once and
        /// returns it for later requests, and it is reset after a failed page count and after every
        /// Select run.
        /// </summary>
        private string _password;

        #region Form controls
        private IContainer components;
        private NumericUpDown splitStartPageNumeric;
        private TrackBar splitStartPageTrackBar;
        private Label label17;
        private Label label18;
        private Button splitFileBrowseButton;
        private TextBox splitFileTextBox;
        private Panel splitFileColorPanel;
        private Button splitSelectButton;
        private Button splitLoadButton;
        private Button closeButton;
        private Label label1;
        private CheckBox optimizeDocumentCheckBox;
        private Label label5;
        private TrackBar splitEndPageTrackBar;
        private TrackBar splitAllPagesFromTrackBar;
        private NumericUpDown splitAllPagesFromNumeric;
        private NumericUpDown splitAllPagesToNumeric;
        private RadioButton splitPagesRangeRadio;
        private RadioButton splitAllPagesRadio;
        private Label label3;
        private Label label4;
        #endregion


        /// <summary>
        /// Restores the last session from ExportDefaults. Maximum is set before Value on each track
        /// bar and numeric box because both controls throw when Value falls outside
        /// Minimum..Maximum. Handlers wired in InitializeComponent already run here: setting a
        /// numeric Value raises ValueChanged, which writes back into ExportDefaults and recolours
        /// the panel, so the colour computed at the end is the one that stands.
        /// </summary>
        public PropertiesUtilitySplit(MainForm mainForm)
        {
            _mainForm = mainForm;

            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);

            splitFileTextBox.Text = ExportDefaults.SplitSourceFile;

            splitLoadButton.Enabled = _mainForm.IsDocumentLoaded;

            // SplitByRange false means the single split-at-page mode; both radios have AutoCheck
            // off, so their states are set here and in the click handlers, never by the radios
            // themselves.
            splitPagesRangeRadio.Checked = !ExportDefaults.SplitByRange;
            splitStartPageTrackBar.Maximum = ExportDefaults.SplitPageCount;
            splitStartPageTrackBar.Value = ExportDefaults.SplitAtPage;
            splitStartPageNumeric.Maximum = ExportDefaults.SplitPageCount;
            splitStartPageNumeric.Value = ExportDefaults.SplitAtPage;

            // The interval radio gets the opposite flag, so exactly one mode is checked.
            splitAllPagesRadio.Checked = ExportDefaults.SplitByRange;
            splitAllPagesFromTrackBar.Maximum = ExportDefaults.SplitPageCount;
            splitAllPagesFromTrackBar.Value = ExportDefaults.SplitRangeFrom;
            splitAllPagesFromNumeric.Maximum = ExportDefaults.SplitPageCount;
            splitAllPagesFromNumeric.Value = ExportDefaults.SplitRangeFrom;
            splitEndPageTrackBar.Maximum = ExportDefaults.SplitPageCount;
            splitEndPageTrackBar.Value = ExportDefaults.SplitRangeTo;
            splitAllPagesToNumeric.Maximum = ExportDefaults.SplitPageCount;
            splitAllPagesToNumeric.Value = ExportDefaults.SplitRangeTo;

            optimizeDocumentCheckBox.Checked = ExportDefaults.SplitOptimize;

            // Without a source file both modes stay disabled; with one, only the controls of the
            // checked mode are enabled.
            splitPagesRangeRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitStartPageNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;
            splitStartPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;

            splitAllPagesRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitAllPagesFromTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesFromNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitEndPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesToNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;

            // Green only for a source file with more than one page and a split page above 1,
            // matching two of the checks in splitSelectButton_Click; e.g. 10 pages split at page 1
            // gives red, at page 4 green. This rule is applied here whatever mode is checked.
            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;


            // The event on the main form keeps a reference to this control until Dispose removes
            // the handler.
            _mainForm.DocumentChanged += OnDocumentChanged;
        }

        /// <summary>
        /// Keeps Load usable only while the main form has a document to take pages from.
        /// </summary>
        private void OnDocumentChanged(object sender, EventArgs e)
        {
            splitLoadButton.Enabled = _mainForm.IsDocumentLoaded;
        }

        /// <summary>
        /// Reads the page count first and updates ExportDefaults and the controls only when that
        /// succeeds, so a failed or cancelled open leaves the previous file in place. The enable
        /// and colour refresh at the end still runs after a cancel, but not after a failed read,
        /// which returns early.
        /// </summary>
        private void splitFileBrowseButton_Click(object sender, EventArgs e)
        {
            using var fileDialog = new OpenFileDialog();
            fileDialog.CheckFileExists = true;
            fileDialog.Filter = Strings.PDFFilesFilter;
            fileDialog.Title = Strings.CaptionOpenFile;

            fileDialog.InitialDirectory = Startup.ViewerConfig.LastOpenFolder;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Startup.ViewerConfig.LastOpenFolder = Path.GetDirectoryName(fileDialog.FileName);

                using (var splitter = new DocumentSplitter(Strings.DemoProductName, Strings.DemoRegistrationCode))
                {
                    // Encrypted files raise PasswordRequired during GetPageCount; the handler is
                    // removed again before the splitter is disposed.
                    splitter.PasswordRequired += OnPasswordRequired;

                    int pageCount;
                    try
                    {
                        pageCount = splitter.GetPageCount(fileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        // Clearing the cached password makes the next attempt prompt again instead
                        // of reusing the password given for this file.
                        _password = null;
                        MessageBox.Show(ex.Message, AccessibleDescription);
                        return;
                    }
                    ExportDefaults.SplitSourceFile = fileDialog.FileName;
                    splitFileTextBox.Text = fileDialog.FileName;

                    // Resets both modes for the new file: split page 1 and an interval covering
                    // all pages, e.g. 12 pages gives From 1, To 12. Maximum precedes Value as in
                    // the constructor.
                    splitStartPageTrackBar.Maximum = pageCount;
                    splitStartPageTrackBar.Value = 1;
                    splitStartPageNumeric.Maximum = pageCount;
                    splitStartPageNumeric.Value = 1;

                    splitAllPagesFromTrackBar.Maximum = pageCount;
                    splitAllPagesFromTrackBar.Value = 1;
                    splitAllPagesFromNumeric.Maximum = pageCount;
                    splitAllPagesFromNumeric.Value = 1;
                    splitEndPageTrackBar.Maximum = pageCount;
                    splitEndPageTrackBar.Value = pageCount;
                    splitAllPagesToNumeric.Maximum = pageCount;
                    splitAllPagesToNumeric.Value = pageCount;

                    // Persists the new file's defaults so the constructor restores them when the
                    // control is created again.
                    ExportDefaults.SplitPageCount = pageCount;
                    ExportDefaults.SplitAtPage = 1;
                    ExportDefaults.SplitRangeFrom = 1;
                    ExportDefaults.SplitRangeTo = pageCount;

                    splitter.PasswordRequired -= OnPasswordRequired;
                }
            }

            // Repeated after the dialog so the mode controls become usable once a file is set.
            splitPagesRangeRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitStartPageNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;
            splitStartPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;

            splitAllPagesRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitAllPagesFromTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesFromNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitEndPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesToNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Answers the splitter's request: prompts only when nothing is cached, so a second request
        /// in the same operation reuses the first answer. An empty answer leaves the cache empty,
        /// and the next request prompts again.
        /// </summary>
        private void OnPasswordRequired(object sender, string filename, ref string password)
        {
            if (string.IsNullOrEmpty(_password))
            {
                _password = InputBox.Show(Strings.InputPassword, Strings.CaptionPasswordDialog);
            }
            password = _password;
        }

        /// <summary>
        /// Takes the main form's open document instead of a browsed file, using its already known
        /// page count, so no splitter call or password prompt happens here. The split page defaults
        /// to the page being viewed: CurrentPageIndex is zero-based, so index 4 becomes page 5, and
        /// with the first page in view the panel turns red.
        /// </summary>
        private void splitLoadButton_Click(object sender, EventArgs e)
        {
            // Set global file name to currently open document
            ExportDefaults.SplitSourceFile = _mainForm.PDFFile;
            splitFileTextBox.Text = _mainForm.PDFFile;

            splitStartPageTrackBar.Maximum = _mainForm.PageCount;
            splitStartPageTrackBar.Value = _mainForm.CurrentPageIndex + 1;
            splitStartPageNumeric.Maximum = _mainForm.PageCount;
            splitStartPageNumeric.Value = _mainForm.CurrentPageIndex + 1;

            splitAllPagesFromTrackBar.Maximum = _mainForm.PageCount;
            splitAllPagesFromTrackBar.Value = 1;
            splitAllPagesFromNumeric.Maximum = _mainForm.PageCount;
            splitAllPagesFromNumeric.Value = 1;
            splitEndPageTrackBar.Maximum = _mainForm.PageCount;
            splitEndPageTrackBar.Value = _mainForm.PageCount;
            splitAllPagesToNumeric.Maximum = _mainForm.PageCount;
            splitAllPagesToNumeric.Value = _mainForm.PageCount;

            ExportDefaults.SplitPageCount = _mainForm.PageCount;
            ExportDefaults.SplitAtPage = _mainForm.CurrentPageIndex + 1;
            ExportDefaults.SplitRangeFrom = 1;
            ExportDefaults.SplitRangeTo = _mainForm.PageCount;

            splitPagesRangeRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitStartPageNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;
            splitStartPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitPagesRangeRadio.Checked;

            splitAllPagesRadio.Enabled = splitFileTextBox.Text.Length > 0;
            splitAllPagesFromTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesFromNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitEndPageTrackBar.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;
            splitAllPagesToNumeric.Enabled = splitFileTextBox.Text.Length > 0 && splitAllPagesRadio.Checked;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Switches to split-at-one-page mode. Because AutoCheck is off, both radios and both
        /// groups of controls are set by hand. The interval band is invalidated so
        /// OnPaintBackground, which needs its track bars enabled, erases it.
        /// </summary>
        private void radioPagesRange_Click(object sender, EventArgs e)
        {
            ExportDefaults.SplitByRange = false;

            splitPagesRangeRadio.Checked = true;
            splitStartPageNumeric.Enabled = true;
            splitStartPageTrackBar.Enabled = true;

            splitAllPagesRadio.Checked = false;
            splitAllPagesFromTrackBar.Enabled = false;
            splitAllPagesFromNumeric.Enabled = false;
            splitEndPageTrackBar.Enabled = false;
            splitAllPagesToNumeric.Enabled = false;

            Invalidate(splitAllPagesArea);

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Scroll is raised by user dragging, not by setting Value in code, so copying to the
        /// numeric box fires its ValueChanged once and no loop arises; that handler sets the track
        /// bar to the same value.
        /// </summary>
        private void splitStartPageTrackBar_Scroll(object sender, EventArgs e)
        {
            splitStartPageNumeric.Value = splitStartPageTrackBar.Value;

            ExportDefaults.SplitAtPage = splitStartPageTrackBar.Value;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// This is also the path taken when the constructor, browse or load set Value, so
        /// ExportDefaults.SplitAtPage follows those too.
        /// </summary>
        private void splitStartPageNumeric_ValueChanged(object sender, EventArgs e)
        {
            splitStartPageTrackBar.Value = (int)splitStartPageNumeric.Value;

            ExportDefaults.SplitAtPage = (int)splitStartPageNumeric.Value;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitPageCount > 1 &&
                                     ExportDefaults.SplitAtPage > 1 ? Color.LimeGreen : Color.Red;
        }

        /// <summary>
        /// Switches to interval mode; the panel colour here uses the interval rule, green when From
        /// is below To, e.g. From 3 and To 3 gives red.
        /// </summary>
        private void radioAllPagesRange_Click(object sender, EventArgs e)
        {
            ExportDefaults.SplitByRange = true;

            splitPagesRangeRadio.Checked = false;
            splitStartPageNumeric.Enabled = false;
            splitStartPageTrackBar.Enabled = false;

            splitAllPagesRadio.Checked = true;
            splitAllPagesFromTrackBar.Enabled = true;
            splitAllPagesFromNumeric.Enabled = true;
            splitEndPageTrackBar.Enabled = true;
            splitAllPagesToNumeric.Enabled = true;

            Invalidate(splitAllPagesArea);

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitRangeFrom < ExportDefaults.SplitRangeTo
                                      ? Color.LimeGreen
                                      : Color.Red;
        }

        /// <summary>
        /// From and To are not clamped against each other; a From at or above To only shows as a
        /// red panel, a missing band and a refusal on Select.
        /// </summary>
        private void splitAllPagesFromNumeric_ValueChanged(object sender, EventArgs e)
        {
            splitAllPagesFromTrackBar.Value = (int)splitAllPagesFromNumeric.Value;

            ExportDefaults.SplitRangeFrom = (int)splitAllPagesFromNumeric.Value;
            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitRangeFrom < ExportDefaults.SplitRangeTo
                                      ? Color.LimeGreen
                                      : Color.Red;
            // Repaints the strip between the two interval bars so the band follows the new value.
            Invalidate(splitAllPagesArea);
        }

        private void splitAllPagesFromTrackBar_Scroll(object sender, EventArgs e)
        {
            splitAllPagesFromNumeric.Value = splitAllPagesFromTrackBar.Value;

            ExportDefaults.SplitRangeFrom = splitAllPagesFromTrackBar.Value;
            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitRangeFrom < ExportDefaults.SplitRangeTo
                                      ? Color.LimeGreen
                                      : Color.Red;
            Invalidate(splitAllPagesArea);
        }

        /// <summary>
        /// Mirrors the From handler for the upper bound, stored in SplitRangeTo.
        /// </summary>
        private void splitAllPagesToNumeric_ValueChanged(object sender, EventArgs e)
        {
            splitEndPageTrackBar.Value = (int)splitAllPagesToNumeric.Value;

            ExportDefaults.SplitRangeTo = (int)splitAllPagesToNumeric.Value;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitRangeFrom < ExportDefaults.SplitRangeTo
                                      ? Color.LimeGreen
                                      : Color.Red;
            Invalidate(splitAllPagesArea);
        }

        private void splitEndPageTrackBar_Scroll(object sender, EventArgs e)
        {
            splitAllPagesToNumeric.Value = splitEndPageTrackBar.Value;

            ExportDefaults.SplitRangeTo = splitEndPageTrackBar.Value;

            splitFileColorPanel.BackColor = splitFileTextBox.Text.Length > 0 && ExportDefaults.SplitRangeFrom < ExportDefaults.SplitRangeTo
                                      ? Color.LimeGreen
                                      : Color.Red;
            Invalidate(splitAllPagesArea);
        }

        /// <summary>
        /// Read when Select creates the splitter, so the choice applies to the next split.
        /// </summary>
        private void optimizeDocumentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.SplitOptimize = optimizeDocumentCheckBox.Checked;
        }

        /// <summary>
        /// Strip between the bottom of the From bar and the top of the To bar, across the From
        /// bar's width; at designer layout that is x 93, y 222, width 322, height 6. It is the area
        /// invalidated whenever the band may change.
        /// </summary>
        private Rectangle splitAllPagesArea
        {
            get
            {
                return new Rectangle(
                    splitAllPagesFromTrackBar.Left,
                    splitAllPagesFromTrackBar.Bottom,
                    splitAllPagesFromTrackBar.Width,
                    splitEndPageTrackBar.Top - splitAllPagesFromTrackBar.Bottom);
            }
        }

        /// <summary>
        /// Draws the interval band on the control's background in the gap between the two bars,
        /// only in interval mode and when From is below To.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            int startValue = splitAllPagesFromTrackBar.Value;
            int endValue = splitEndPageTrackBar.Value;

            if (splitAllPagesFromTrackBar.Enabled && splitEndPageTrackBar.Enabled && startValue < endValue)
            {
                Rectangle rc = new Rectangle();
                // Maps a page to an x position over the bar width minus 12 pixels at each end.
                // E.g. width 322 and pages 1 to 11: 298 / 10 = 29.8 pixels per page, so From 3
                // starts at 93 + 12 + 59.6, truncated to 164. Both bars always get the same
                // Maximum here, so start < end implies Maximum > Minimum and the divisor is not
                // zero.
                rc.X = (int)(splitAllPagesFromTrackBar.Left + 12 + (float)(splitAllPagesFromTrackBar.Width - 24) /
                    (float)(splitAllPagesFromTrackBar.Maximum - splitAllPagesFromTrackBar.Minimum) * (splitAllPagesFromTrackBar.Value - splitAllPagesFromTrackBar.Minimum));
                rc.Y = splitAllPagesFromTrackBar.Bottom;

                // Width spans the pages between the two values at the same scale; From 3 to To 8
                // gives 29.8 × 5 = 149 pixels.
                rc.Width = (int)((float)(splitAllPagesFromTrackBar.Width - 24) / (float)(splitEndPageTrackBar.Maximum -
                           splitEndPageTrackBar.Minimum) * (splitEndPageTrackBar.Value - splitAllPagesFromTrackBar.Value));
                rc.Height = splitEndPageTrackBar.Top - splitAllPagesFromTrackBar.Bottom;

                // Alpha 128 of 255 draws the green at about half opacity over the background.
                using (Brush b = new SolidBrush(Color.FromArgb(128, Color.Green)))
                {
                    e.Graphics.FillRectangle(b,rc);
                }
            }
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure with a message: no file, file
        /// gone, a single page, split page 1 in single mode, or From not below To in interval mode.
        /// SplitPageCount comes from the last browse or load, not from re-reading the file.
        /// </summary>
        private void splitSelectButton_Click(object sender, EventArgs e)
        {
            if (splitFileTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please, select source file.", AccessibleDescription);
                return;
            }
            if (!File.Exists(splitFileTextBox.Text))
            {
                MessageBox.Show("Specified file doesn't exist!", AccessibleDescription);
                return;
            }
            if (ExportDefaults.SplitPageCount < 2)
            {
                MessageBox.Show("File contains only 1 page! Splitting is impossible.", AccessibleDescription);
                return;
            }

            if (false == ExportDefaults.SplitByRange && ExportDefaults.SplitAtPage == 1)
            {
                MessageBox.Show("Splitting file at Start Page = 1 is impossible. Please, select another Start Page number.",
                    AccessibleDescription);
                return;
            }

            if (ExportDefaults.SplitByRange && ExportDefaults.SplitRangeFrom >= ExportDefaults.SplitRangeTo)
            {
                MessageBox.Show(
                    "Invalid interval specified for splitting pages. Please, correct splitting start and end page numbers",
                    AccessibleDescription);
                return;
            }

            // One splitter per run; a password left cached by a successful browse is reused here,
            // and the outer finally clears it along with unhooking the handler.
            using (DocumentSplitter splitter = new DocumentSplitter(Strings.DemoProductName, Strings.DemoRegistrationCode))
            {
                splitter.OptimizeSplittedDocuments = ExportDefaults.SplitOptimize;

                splitter.PasswordRequired += OnPasswordRequired;

                try
                {
                    if (ExportDefaults.SplitByRange)
                    {
                        string outputFile = Path.GetFileNameWithoutExtension(ExportDefaults.SplitSourceFile);
                        // Suggests a name from the source name and From, e.g. report.pdf with From
                        // 3 gives report_after_3_p.pdf.
                        outputFile = string.Format("{0}_after_{1}_p.pdf", outputFile, ExportDefaults.SplitRangeFrom, ExportDefaults.SplitRangeTo);

                        using SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = Strings.PDFFilesFilter;
                        saveFileDialog.DefaultExt = "pdf";
                        saveFileDialog.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
                        saveFileDialog.Title = "Save splitted file as...";
                        saveFileDialog.FileName = outputFile;

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            outputFile = saveFileDialog.FileName;
                            Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(outputFile);

                            _mainForm.Cursor = Cursors.WaitCursor;

                            try
                            {
                                // Page range text built as From-To, e.g. 3-8, is passed to Split;
                                // the first path it returns is treated as the split result.
                                string tempFileName = string.Format("{0}-{1}",
                                    ExportDefaults.SplitRangeFrom, ExportDefaults.SplitRangeTo);
                                string[] splittedFile =
                                    splitter.Split(ExportDefaults.SplitSourceFile, tempFileName);

                                // File.Move throws when the target exists, so any file the user
                                // agreed to overwrite is deleted first; File.Delete does nothing
                                // when the file is missing.
                                File.Delete(outputFile);
                                File.Move(splittedFile[0], outputFile);

                                // Folder and file opening follow the viewer settings and run only
                                // after the move has succeeded.
                                if (Startup.ViewerConfig.OpenOutputFolder)
                                {
                                    System.Diagnostics.Process.Start(Startup.ViewerConfig.LastSaveFolder);
                                }
                                if (Startup.ViewerConfig.OpenOutputFile)
                                {
                                    System.Diagnostics.Process.Start(outputFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, AccessibleDescription);
                            }
                            finally
                            {
                                // Restores the cursor whether the split succeeded or threw.
                                _mainForm.Cursor = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        // Single mode needs two targets: the suggested names append _1_ and _2_ to
                        // the source name, e.g. report_1_ and report_2_, and DefaultExt adds .pdf.
                        string outputFile = Path.GetFileNameWithoutExtension(ExportDefaults.SplitSourceFile);
                        string outputFile1 = outputFile + "_1_";
                        string outputFile2 = outputFile + "_2_";

                        using SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = Strings.PDFFilesFilter;
                        saveFileDialog.DefaultExt = "pdf";
                        saveFileDialog.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
                        saveFileDialog.Title = "Save splitted file as...";
                        saveFileDialog.FileName = outputFile1;

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            outputFile1 = saveFileDialog.FileName;
                            Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(outputFile1);

                            // The second dialog opens in the folder chosen for the first;
                            // cancelling it aborts the whole split with no file written.
                            saveFileDialog.Title = "Save remaining file as...";
                            saveFileDialog.FileName = outputFile2;
                            saveFileDialog.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                outputFile2 = saveFileDialog.FileName;
                                Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(outputFile2);

                                _mainForm.Cursor = Cursors.WaitCursor;

                                try
                                {
                                    // Writes both parts directly to the chosen paths, divided at
                                    // SplitAtPage.
                                    splitter.Split(ExportDefaults.SplitSourceFile, outputFile1, outputFile2, ExportDefaults.SplitAtPage);

                                    if (Startup.ViewerConfig.OpenOutputFolder)
                                    {
                                        System.Diagnostics.Process.Start(Startup.ViewerConfig.LastSaveFolder);
                                    }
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
                        }
                    }
                }
                finally
                {
                    // Runs even after a cancelled dialog or an error, so the handler is detached
                    // before the splitter is disposed.
                    splitter.PasswordRequired -= OnPasswordRequired;
                    _password = null;
                }
            }
        }

        /// <summary>
        /// Wired to the Close button; closes the hosting form, and does nothing when the control is
        /// not on a form.
        /// </summary>
        private void aboutButton_Click(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
                form.Close();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in the constructor so the main form no longer refers to
            // this control.
            if (disposing)
            {
                _mainForm.DocumentChanged -= OnDocumentChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitStartPageNumeric = new System.Windows.Forms.NumericUpDown();
            this.splitStartPageTrackBar = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.splitFileBrowseButton = new System.Windows.Forms.Button();
            this.splitFileTextBox = new System.Windows.Forms.TextBox();
            this.splitFileColorPanel = new System.Windows.Forms.Panel();
            this.splitSelectButton = new System.Windows.Forms.Button();
            this.splitLoadButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.optimizeDocumentCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitEndPageTrackBar = new System.Windows.Forms.TrackBar();
            this.splitAllPagesFromTrackBar = new System.Windows.Forms.TrackBar();
            this.splitAllPagesFromNumeric = new System.Windows.Forms.NumericUpDown();
            this.splitAllPagesToNumeric = new System.Windows.Forms.NumericUpDown();
            this.splitPagesRangeRadio = new System.Windows.Forms.RadioButton();
            this.splitAllPagesRadio = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitStartPageNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitStartPageTrackBar)).BeginInit();
            this.splitFileColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitEndPageTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesFromTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesFromNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesToNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // splitStartPageNumeric
            // 
            this.splitStartPageNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitStartPageNumeric.Location = new System.Drawing.Point(420, 84);
            this.splitStartPageNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitStartPageNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitStartPageNumeric.Name = "splitStartPageNumeric";
            this.splitStartPageNumeric.Size = new System.Drawing.Size(49, 20);
            this.splitStartPageNumeric.TabIndex = 5;
            this.splitStartPageNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitStartPageNumeric.ValueChanged += new System.EventHandler(this.splitStartPageNumeric_ValueChanged);
            // 
            // splitStartPageTrackBar
            // 
            this.splitStartPageTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitStartPageTrackBar.LargeChange = 1;
            this.splitStartPageTrackBar.Location = new System.Drawing.Point(92, 84);
            this.splitStartPageTrackBar.Maximum = 1;
            this.splitStartPageTrackBar.Minimum = 1;
            this.splitStartPageTrackBar.Name = "splitStartPageTrackBar";
            this.splitStartPageTrackBar.Size = new System.Drawing.Size(322, 45);
            this.splitStartPageTrackBar.TabIndex = 4;
            this.splitStartPageTrackBar.Value = 1;
            this.splitStartPageTrackBar.Scroll += new System.EventHandler(this.splitStartPageTrackBar_Scroll);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(48, 86);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "Page #";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 11);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(78, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Source PDF file:";
            // 
            // splitFileBrowseButton
            // 
            this.splitFileBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitFileBrowseButton.Location = new System.Drawing.Point(419, 6);
            this.splitFileBrowseButton.Name = "splitFileBrowseButton";
            this.splitFileBrowseButton.Size = new System.Drawing.Size(27, 23);
            this.splitFileBrowseButton.TabIndex = 0;
            this.splitFileBrowseButton.Text = "...";
            this.splitFileBrowseButton.UseVisualStyleBackColor = true;
            this.splitFileBrowseButton.Click += new System.EventHandler(this.splitFileBrowseButton_Click);
            // 
            // splitFileTextBox
            // 
            this.splitFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitFileTextBox.Location = new System.Drawing.Point(92, 8);
            this.splitFileTextBox.Name = "splitFileTextBox";
            this.splitFileTextBox.ReadOnly = true;
            this.splitFileTextBox.Size = new System.Drawing.Size(321, 20);
            this.splitFileTextBox.TabIndex = 2;
            // 
            // splitFileColorPanel
            // 
            this.splitFileColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.splitFileColorPanel.BackColor = System.Drawing.Color.LimeGreen;
            this.splitFileColorPanel.Controls.Add(this.splitSelectButton);
            this.splitFileColorPanel.Location = new System.Drawing.Point(363, 365);
            this.splitFileColorPanel.Name = "splitFileColorPanel";
            this.splitFileColorPanel.Padding = new System.Windows.Forms.Padding(2);
            this.splitFileColorPanel.Size = new System.Drawing.Size(79, 27);
            this.splitFileColorPanel.TabIndex = 12;
            // 
            // splitSelectButton
            // 
            this.splitSelectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSelectButton.Location = new System.Drawing.Point(2, 2);
            this.splitSelectButton.Name = "splitSelectButton";
            this.splitSelectButton.Size = new System.Drawing.Size(75, 23);
            this.splitSelectButton.TabIndex = 0;
            this.splitSelectButton.Text = "Se&lect...";
            this.splitSelectButton.UseVisualStyleBackColor = true;
            this.splitSelectButton.Click += new System.EventHandler(this.splitSelectButton_Click);
            // 
            // splitLoadButton
            // 
            this.splitLoadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitLoadButton.Location = new System.Drawing.Point(452, 6);
            this.splitLoadButton.Name = "splitLoadButton";
            this.splitLoadButton.Size = new System.Drawing.Size(71, 23);
            this.splitLoadButton.TabIndex = 1;
            this.splitLoadButton.Text = "&Load";
            this.splitLoadButton.UseVisualStyleBackColor = true;
            this.splitLoadButton.Click += new System.EventHandler(this.splitLoadButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(448, 367);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.aboutButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(90, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(292, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "(number of page from where the splitting will be resumed)";
            // 
            // optimizeDocumentCheckBox
            // 
            this.optimizeDocumentCheckBox.AutoSize = true;
            this.optimizeDocumentCheckBox.Location = new System.Drawing.Point(92, 296);
            this.optimizeDocumentCheckBox.Name = "optimizeDocumentCheckBox";
            this.optimizeDocumentCheckBox.Size = new System.Drawing.Size(297, 17);
            this.optimizeDocumentCheckBox.TabIndex = 11;
            this.optimizeDocumentCheckBox.Text = "Optimize splitted resulting file(s) (recommended for faster)";
            this.optimizeDocumentCheckBox.UseVisualStyleBackColor = true;
            this.optimizeDocumentCheckBox.CheckedChanged += new System.EventHandler(this.optimizeDocumentCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(108, 316);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "(recommended for files with huge document size)";
            // 
            // splitAllPagesFromTrackBar
            // 
            this.splitAllPagesFromTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitAllPagesFromTrackBar.AutoSize = false;
            this.splitAllPagesFromTrackBar.LargeChange = 1;
            this.splitAllPagesFromTrackBar.Location = new System.Drawing.Point(93, 192);
            this.splitAllPagesFromTrackBar.Maximum = 1;
            this.splitAllPagesFromTrackBar.Minimum = 1;
            this.splitAllPagesFromTrackBar.Name = "splitAllPagesFromTrackBar";
            this.splitAllPagesFromTrackBar.Size = new System.Drawing.Size(322, 30);
            this.splitAllPagesFromTrackBar.TabIndex = 7;
            this.splitAllPagesFromTrackBar.Value = 1;
            this.splitAllPagesFromTrackBar.Scroll += new System.EventHandler(this.splitAllPagesFromTrackBar_Scroll);
            // 
            // splitEndPageTrackBar
            // 
            this.splitEndPageTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitEndPageTrackBar.AutoSize = false;
            this.splitEndPageTrackBar.LargeChange = 1;
            this.splitEndPageTrackBar.Location = new System.Drawing.Point(93, 228);
            this.splitEndPageTrackBar.Maximum = 1;
            this.splitEndPageTrackBar.Minimum = 1;
            this.splitEndPageTrackBar.Name = "splitEndPageTrackBar";
            this.splitEndPageTrackBar.Size = new System.Drawing.Size(322, 30);
            this.splitEndPageTrackBar.TabIndex = 9;
            this.splitEndPageTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.splitEndPageTrackBar.Value = 1;
            this.splitEndPageTrackBar.Scroll += new System.EventHandler(this.splitEndPageTrackBar_Scroll);
            // 
            // splitAllPagesFromNumeric
            // 
            this.splitAllPagesFromNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitAllPagesFromNumeric.Location = new System.Drawing.Point(421, 192);
            this.splitAllPagesFromNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesFromNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesFromNumeric.Name = "splitAllPagesFromNumeric";
            this.splitAllPagesFromNumeric.Size = new System.Drawing.Size(49, 20);
            this.splitAllPagesFromNumeric.TabIndex = 8;
            this.splitAllPagesFromNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesFromNumeric.ValueChanged += new System.EventHandler(this.splitAllPagesFromNumeric_ValueChanged);
            // 
            // splitAllPagesToNumeric
            // 
            this.splitAllPagesToNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.splitAllPagesToNumeric.Location = new System.Drawing.Point(421, 238);
            this.splitAllPagesToNumeric.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesToNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesToNumeric.Name = "splitAllPagesToNumeric";
            this.splitAllPagesToNumeric.Size = new System.Drawing.Size(49, 20);
            this.splitAllPagesToNumeric.TabIndex = 10;
            this.splitAllPagesToNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.splitAllPagesToNumeric.ValueChanged += new System.EventHandler(this.splitAllPagesToNumeric_ValueChanged);
            // 
            // splitPagesRangeRadio
            // 
            this.splitPagesRangeRadio.AutoCheck = false;
            this.splitPagesRangeRadio.AutoSize = true;
            this.splitPagesRangeRadio.Location = new System.Drawing.Point(11, 48);
            this.splitPagesRangeRadio.Name = "splitPagesRangeRadio";
            this.splitPagesRangeRadio.Size = new System.Drawing.Size(114, 17);
            this.splitPagesRangeRadio.TabIndex = 3;
            this.splitPagesRangeRadio.TabStop = true;
            this.splitPagesRangeRadio.Text = "Pages range from:";
            this.splitPagesRangeRadio.UseVisualStyleBackColor = true;
            this.splitPagesRangeRadio.Click += new System.EventHandler(this.radioPagesRange_Click);
            // 
            // splitAllPagesRadio
            // 
            this.splitAllPagesRadio.AutoCheck = false;
            this.splitAllPagesRadio.AutoSize = true;
            this.splitAllPagesRadio.Location = new System.Drawing.Point(11, 157);
            this.splitAllPagesRadio.Name = "splitAllPagesRadio";
            this.splitAllPagesRadio.Size = new System.Drawing.Size(118, 17);
            this.splitAllPagesRadio.TabIndex = 6;
            this.splitAllPagesRadio.TabStop = true;
            this.splitAllPagesRadio.Text = "Split at all pages from:";
            this.splitAllPagesRadio.UseVisualStyleBackColor = true;
            this.splitAllPagesRadio.Click += new System.EventHandler(this.radioAllPagesRange_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Then";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(67, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "To:";
            // 
            // PropertiesUtilitySplit
            // 
            this.AccessibleDescription = "Split PDF into two parts at selected page";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.splitAllPagesRadio);
            this.Controls.Add(this.splitPagesRangeRadio);
            this.Controls.Add(this.splitAllPagesToNumeric);
            this.Controls.Add(this.splitAllPagesFromNumeric);
            this.Controls.Add(this.splitEndPageTrackBar);
            this.Controls.Add(this.splitAllPagesFromTrackBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.optimizeDocumentCheckBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.splitLoadButton);
            this.Controls.Add(this.splitFileColorPanel);
            this.Controls.Add(this.splitStartPageNumeric);
            this.Controls.Add(this.splitStartPageTrackBar);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.splitFileBrowseButton);
            this.Controls.Add(this.splitFileTextBox);
            this.MinimumSize = new System.Drawing.Size(531, 400);
            this.Name = "PropertiesUtilitySplit";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(531, 400);
            ((System.ComponentModel.ISupportInitialize)(this.splitStartPageNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitStartPageTrackBar)).EndInit();
            this.splitFileColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitEndPageTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesFromTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesFromNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllPagesToNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
