/*
 * Runs the table-search panel. The numeric fields and the checkbox load from ExportDefaults and
 * save back to it. The Find button copies those settings into a TableDetector, created once per
 * document, and searches from the current page toward the end of the document. A hit becomes the
 * main form's selection and page. The findFirstTable flag decides whether the next click restarts
 * on the page or continues after the last hit. Main-form document and page changes reset that
 * flag, and a document change also disposes the detector.
 */
using Bytescout.PDFExtractor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace PriteVel
{
    public partial class PropertiesUtilityDetectTables : UserControl
    {
        readonly MainForm mainForm;
        /// <summary>
        /// Created on the first Find after a document loads and reused by later clicks, so
        /// FindNextTable can continue from the previous hit; disposed and set to null when the
        /// document changes.
        /// </summary>
        TableDetector detector;
        /// <summary>
        /// True makes the next Find call FindTable from the start of the current page; false makes
        /// it call FindNextTable to continue after the previous hit.
        /// </summary>
        private bool findFirstTable = true;

        public PropertiesUtilityDetectTables(MainForm mainForm)
        {
            this.mainForm = mainForm;

            InitializeComponent();

            // If a stored value differs from the designer value of 1, the ValueChanged handler
            // runs here and clears the main form's selection before it is read below.
            numMinColumns.Value = ExportDefaults.TablesMinColumns;
            numMinRows.Value = ExportDefaults.TablesMinRows;
            numNumberOfInvalidSubsequentRowsAllowed.Value = ExportDefaults.TablesMaxInvalidRows;
            numMinLinesNumberBreakBetweenTables.Value = ExportDefaults.TablesMinLineBreaks;
            numDetectionMinNRatio.Value = (decimal)ExportDefaults.TablesSpacesRatio;
            cbDetectLinesInsteadOfParagraphs.Checked = ExportDefaults.TablesDetectLines;

            // Shows the first existing selection in points with two decimals and invariant
            // culture, e.g. a 72 by 100.5 origin gives "(72.00,100.50,...)".
            RectangleF[] r = mainForm.SelectionInPoints;
            lblFoundTableRectText.Text = r.Length > 0 ? String.Format("({0},{1},{2},{3})",
                r[0].Left.ToString("f2", CultureInfo.InvariantCulture), r[0].Top.ToString("f2", CultureInfo.InvariantCulture), r[0].Width.ToString("f2", CultureInfo.InvariantCulture), r[0].Height.ToString("f2", CultureInfo.InvariantCulture)) : "not found";

            panelDocumentStatus.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            // Both subscriptions are removed again in Dispose.
            mainForm.DocumentChanged += MainForm_DocumentChanged;
            mainForm.CurrentPageIndexChanged += MainForm_CurrentPageIndexChanged;
        }

        void MainForm_DocumentChanged(object sender, EventArgs e)
        {
            panelDocumentStatus.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
            findFirstTable = true;

            // The detector still holds the previous file, so disposing it here makes the next Find
            // load mainForm.PDFFile afresh.
            if (detector != null)
            {
                detector.Dispose();
                detector = null;
            }
        }

        private void MainForm_CurrentPageIndexChanged(object sender, EventArgs e)
        {
            // A page change made by the user restarts the search at the top of the new page.
            findFirstTable = true;
        }

        private void numMinColumns_Validating(object sender, CancelEventArgs e)
        {
            // Saved on Validating rather than ValueChanged, so the value reaches ExportDefaults
            // once the field loses focus, before btnFind_Click reads it.
            ExportDefaults.TablesMinColumns = (int)numMinColumns.Value;
        }

        private void numMinColumns_ValueChanged(object sender, EventArgs e)
        {
            // Any setting change restarts the search and drops the previously highlighted table.
            findFirstTable = true;
            mainForm.ClearSelection();
        }

        private void numMinRows_Validating(object sender, CancelEventArgs e)
        {
            ExportDefaults.TablesMinRows = (int)numMinRows.Value;
        }

        private void numMinRows_ValueChanged(object sender, EventArgs e)
        {
            findFirstTable = true;
            mainForm.ClearSelection();
        }

        private void numRatio_Validating(object sender, CancelEventArgs e)
        {
            decimal ratio;
            // Parses the typed text with the current culture; on failure the validation is
            // cancelled, focus stays in the field and the stored ratio is left unchanged.
            if (decimal.TryParse(numDetectionMinNRatio.Text, out ratio))
            {
                ExportDefaults.TablesSpacesRatio = (float)ratio;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void numRatio_ValueChanged(object sender, EventArgs e)
        {
            findFirstTable = true;
            mainForm.ClearSelection();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // With no document, the user is offered the open command; afterwards the method
            // returns, so the search runs on the next click.
            if (!mainForm.IsDocumentLoaded)
            {
                DialogResult dr = MessageBox.Show("There is not any opened document.\r\nDo you want to open document now ?", AccessibleDescription, MessageBoxButtons.YesNo);
                if (dr != DialogResult.Yes)
                {
                    return;
                }
                mainForm.tsbOpen_Click(this, EventArgs.Empty);
                return;
            }

            if (detector == null)
            {
                detector = new TableDetector("demo", "demo");
                // The password is set before loading so that the load can use it.
                detector.Password = mainForm.Password;
                detector.LoadDocumentFromFile(mainForm.PDFFile);
            }
            // The settings are copied on every click, so changes made since the last search also
            // apply to a reused detector.
            detector.DetectionMinNumberOfColumns = ExportDefaults.TablesMinColumns;
            detector.DetectionMinNumberOfRows = ExportDefaults.TablesMinRows;
            detector.DetectionMaxNumberOfInvalidSubsequentRowsAllowed = ExportDefaults.TablesMaxInvalidRows;
            detector.DetectionMinNumberOfLineBreaksBetweenTables = ExportDefaults.TablesMinLineBreaks;
            detector.DetectLinesInsteadOfParagraphs = ExportDefaults.TablesDetectLines;
            detector.DetectNewColumnBySpacesRatio = ExportDefaults.TablesSpacesRatio;
            RectangleF rect;

            // Tracks the page being searched, so after the loop it holds the page of the hit.
            int pageIndex = mainForm.CurrentPageIndex;
            int countPageAll = detector.GetPageCount();
            bool bFound;
            if (findFirstTable)
            {
                bFound = detector.FindTable(mainForm.CurrentPageIndex, out rect);
            }
            else
            {
                bFound = detector.FindNextTable(out rect);
            }

            //search the following pages until a table is found or the document is ended
            while (!bFound && (++pageIndex < countPageAll))
            {
                // Example: with 5 pages and current page 2, a miss on page 2 tries pages 3 and 4;
                // when ++pageIndex reaches 5 the loop ends with bFound false.
                bFound = detector.FindTable(pageIndex, out rect);
            }

            if (bFound)
            {
                // Detaching the handler keeps this control's own page move from being handled as a
                // user page change.
                mainForm.CurrentPageIndexChanged -= MainForm_CurrentPageIndexChanged;
                mainForm.CurrentPageIndex = pageIndex;
                mainForm.CurrentPageIndexChanged += MainForm_CurrentPageIndexChanged;
                mainForm.SelectionInPoints = new RectangleF[] { rect };
                // The next click continues after this table with FindNextTable.
                findFirstTable = false;

                lblFoundTableRectText.Text = String.Format("({0},{1},{2},{3})",
                    rect.Left.ToString("N2", CultureInfo.InvariantCulture), rect.Top.ToString("N2", CultureInfo.InvariantCulture), rect.Width.ToString("N2", CultureInfo.InvariantCulture), rect.Height.ToString("N2", CultureInfo.InvariantCulture));
            }
            else
            {
                // No table was found on the remaining pages, so the next click starts again on the
                // current page.
                mainForm.ClearSelection();
                lblFoundTableRectText.Text = "not found";
                findFirstTable = true;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FindForm gives null when the control is not on a form, and then nothing is closed.
            var frm = FindForm();
            frm?.Close();
        }

        private void buttonConfigure_Click(object sender, EventArgs e)
        {
            // Opens the menu directly under the button's lower-left corner.
            contextMenuStrip1.Show(buttonConfigure, 0, buttonConfigure.Height);
            return;
        }

        private void toolStripTextExtraction_Click(object sender, EventArgs e)
        {
            // Searches the whole main tree recursively by node key and selects the first match;
            // with no match the selection is left unchanged.
            var nodes = mainForm.treeMenu.Nodes.Find("ExtractTextAsTXT", true);
            if (nodes.Length > 0)
            {
                mainForm.treeMenu.SelectedNode = nodes[0];
            }
        }

        private void toolStripExtractTables_Click(object sender, EventArgs e)
        {
            // Same lookup for the node keyed "ExtractTextAsCSV".
            var nodes = mainForm.treeMenu.Nodes.Find("ExtractTextAsCSV", true);
            if (nodes.Length > 0)
            {
                mainForm.treeMenu.SelectedNode = nodes[0];
            }
        }

        private void toolStripFieldExtraction_Click(object sender, EventArgs e)
        {
            // Same lookup for the node keyed "ExtractXFDF".
            var nodes = mainForm.treeMenu.Nodes.Find("ExtractXFDF", true);
            if (nodes.Length > 0)
            {
                mainForm.treeMenu.SelectedNode = nodes[0];
            }
        }

        private void toolStripBarcodeReader_Click(object sender, EventArgs e)
        {
            // Same lookup for the node keyed "~EXTRACT_BARCODES".
            var nodes = mainForm.treeMenu.Nodes.Find("~EXTRACT_BARCODES", true);
            if (nodes.Length > 0)
            {
                mainForm.treeMenu.SelectedNode = nodes[0];
            }
        }

        private void numNumberOfInvalidSubsequentRowsAllowed_Validating(object sender, CancelEventArgs e)
        {
            // Like the other numeric fields, this is saved when the field loses focus.
            ExportDefaults.TablesMaxInvalidRows = (int)numNumberOfInvalidSubsequentRowsAllowed.Value;
        }

        private void numMinLinesNumberBreakBetweenTables_Validating(object sender, CancelEventArgs e)
        {
            ExportDefaults.TablesMinLineBreaks = (int)numMinLinesNumberBreakBetweenTables.Value;
        }

        private void cbDetectLinesInsteadOfParagraphs_CheckedChanged(object sender, EventArgs e)
        {
            // Saved at once on each toggle, unlike the numeric fields, which save on Validating.
            ExportDefaults.TablesDetectLines = cbDetectLinesInsteadOfParagraphs.Checked;
        }
    }
}
