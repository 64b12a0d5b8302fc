/*
 * Builds a settings panel for exporting PDF text as CSV. The constructor loads every control from
 * ExportDefaults, and each control's change handler writes its value straight back, so
 * ExportDefaults is the shared state the export reads. Handlers on the main form's selection and
 * document events keep the selection label and the page-range limits current until Dispose removes
 * them. Saving builds a CSVExtractor from ExportDefaults plus the main form's file, password,
 * selection and current page, then writes either one page or a page range. It can also write the
 * used settings to an .ini file, open the output, and show an OCR hint. The selection label and
 * its context menu copy the first selected rectangle's coordinates to the clipboard in three text
 * layouts.
 */
using Bytescout.PDFExtractor;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PriteVel
{
	public partial class PropertiesExtractTextAsCSV : UserControl
	{
		/// <summary>
		/// Supplies the loaded file, password, page count, current page and selection, and raises
		/// the two events this panel subscribes to.
		/// </summary>
		readonly MainForm _mainForm;
        /// <summary>
        /// Used only for the OCR hint after a save. It is separate from the designer's m_tooltip
        /// and is disposed in Dispose.
        /// </summary>
        ToolTip _ocrHintToolTip = new ToolTip();
        /// <summary>
        /// The order of this list defines the order of the language combo items, so a combo index
        /// is also an index into this list.
        /// </summary>
        List<string> _ocrLanguageCodes = OCRLanguages.GetAvailableLanguages();

		public PropertiesExtractTextAsCSV(MainForm mainForm)
		{
            _mainForm = mainForm;

            InitializeComponent();

            // ExportDefaults holds the bare symbol, so the combo shows e.g. "," rather than the
            // quoted item "','". Symbol passes such bare text through unchanged when it is
            // validated.
            this.cmbSeparatorSymbol.Text = ExportDefaults.CsvSeparator;
            this.cmbQuotationSymbol.Text = ExportDefaults.CsvQuotationSymbol;
            this.nudSpaceRatioBetweenColumns.Value = (decimal)ExportDefaults.CsvSpacesRatio;
            cbPreserveFormatting.Checked = ExportDefaults.CsvPreserveFormatting;
            cbTrimSpaces.Checked = ExportDefaults.CsvTrimSpaces;
            cbEachLineAsCell.Checked = ExportDefaults.CsvDetectLines;
            cbAutoAlignColumnsToHeader.Checked = ExportDefaults.CsvAutoAlignColumns;            

            // OCR
            foreach (OCRMode mode in Enum.GetValues(typeof(OCRMode)))
            {
                // Items are added in Enum.GetValues order. The combo's SelectedIndex, not the
                // displayed text, is what maps back to an OCRMode.
                cmbOCRMode.Items.Add(mainForm.CleanText(mode.ToString()));
            }
            // Casting the mode to an index works only while each OCRMode value equals its position
            // in the list built above.
            cmbOCRMode.SelectedIndex = (int)ExportDefaults.CsvOcrMode;

            foreach (string code in _ocrLanguageCodes)
                cmbOCRLanguage.Items.Add(OCRLanguages.GetLabelByCode(code));

            // IndexOf returns -1 when the stored code is not among the available languages, which
            // leaves the combo with no selection.
            cmbOCRLanguage.SelectedIndex = _ocrLanguageCodes.IndexOf(ExportDefaults.CsvOcrLanguage);

            // Setting Text raises TextChanged, whose handler parses the text and stores the same
            // DPI back.
            this.cmbOCRResolution.Text = ExportDefaults.CsvOcrDpi.ToString(CultureInfo.InvariantCulture);

            RectangleF[] selection = _mainForm.SelectionInPoints;
			// Shows only the first rectangle, formatted with the invariant culture so the decimal
			// point is '.' in every locale. It shows "N/A" when nothing is selected.
			this.lblSelection.Text = selection.Length > 0 ? String.Format("Left:{0};Top:{1};Width:{2};Height:{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)) : "N/A";

            // Both radio buttons have AutoCheck off, so their Checked states are always set in
            // code, here and in the click handlers.
            this.rbCurrentPageButton.Checked = ExportDefaults.CsvCurrentPageOnly;
            this.rbAllPagesButton.Checked = !this.rbCurrentPageButton.Checked;
            // Maximum is set before Value because NumericUpDown throws when Value is set above
            // Maximum.
            this.nudPageRangeStart.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
            // Stored page numbers are zero-based and the controls are one-based. For a 10-page
            // document with a stored start of 12, Math.Min(12, 9) gives 9 and the control shows
            // 10.
            ExportDefaults.CsvPageStart = Math.Min(ExportDefaults.CsvPageStart, (int)this.nudPageRangeStart.Maximum - 1);
            this.nudPageRangeStart.Value = ExportDefaults.CsvPageStart + 1;
            // The range can only be edited in all-pages mode.
            this.nudPageRangeStart.Enabled = this.rbAllPagesButton.Checked;
            this.nudPageRangeEnd.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
            ExportDefaults.CsvPageEnd = Math.Min(ExportDefaults.CsvPageEnd, (int)this.nudPageRangeEnd.Maximum - 1);
            this.nudPageRangeEnd.Value = ExportDefaults.CsvPageEnd + 1;
            this.nudPageRangeEnd.Enabled = this.rbAllPagesButton.Checked;
                        
            // The panel is 2 pixels larger than the Save button on each side, so its colour shows
            // as a frame: green with a document loaded, red without.
            this.pnExtractAreaIsEmpty.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

			// Dispose unsubscribes both handlers, so the main form does not keep calling into a
			// disposed panel.
			_mainForm.SelectionChanged += new EventHandler(tsbViewer_SelectionChanged);
			_mainForm.DocumentChanged += new EventHandler(_mainForm_DocumentChanged);
        }

        private void tsbViewer_SelectionChanged(object sender, EventArgs e)
		{
			RectangleF[] selection = _mainForm.SelectionInPoints;
			this.lblSelection.Text = selection.Length > 0 ? String.Format("Left:{0};Top:{1};Width:{2};Height:{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)) : "N/A";
		}

		/// <summary>
		/// The page limits follow the new document, and both range controls drop back to page 1.
		/// Their ValueChanged handlers then store 0 for both the start and the end.
		/// </summary>
		private void _mainForm_DocumentChanged(object sender, EventArgs e)
		{
			if (_mainForm.IsDocumentLoaded)
			{
				nudPageRangeStart.Maximum = _mainForm.PageCount;
				nudPageRangeEnd.Maximum = _mainForm.PageCount;
			}
			else
			{
				nudPageRangeStart.Maximum = 1;
				nudPageRangeEnd.Maximum = 1;
			}
			nudPageRangeStart.Value = 1;
			nudPageRangeEnd.Value = 1;

			this.pnExtractAreaIsEmpty.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

        /// <summary>
        /// Validated fires only after focus leaves the combo, so a typed or picked symbol is stored
        /// at that point, not on each keystroke.
        /// </summary>
        private void cmbSeparatorSymbol_Validated(object sender, EventArgs e)
        {
            ExportDefaults.CsvSeparator = Symbol(this.cmbSeparatorSymbol.Text);
        }

        private void cmbQuotationSymbol_Validated(object sender, EventArgs e)
        {
            ExportDefaults.CsvQuotationSymbol = Symbol(this.cmbQuotationSymbol.Text);
        }

        // the items show the symbol in quotes ("','", "'\t'"); the file takes the symbol itself
        private static string Symbol(string item)
        {
            // "','" becomes ","; the four-character item quote, backslash, t, quote becomes
            // backslash-t and then, through Replace, a real tab. Text of two characters or fewer,
            // or text without the surrounding quotes, is kept as typed.
            return (item.Length > 2 && item.StartsWith("'") && item.EndsWith("'") ? item.Substring(1, item.Length - 2) : item).Replace("\\t", "\t");
        }

        private void nudSpaceRatioBetweenColumns_ValueChanged(object sender, EventArgs e)
        {
            // The control allows two decimal places and steps by 0.1. The decimal is narrowed to
            // float for storage.
            ExportDefaults.CsvSpacesRatio = (float)this.nudSpaceRatioBetweenColumns.Value;
        }

        private void cbPreserveFormatting_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.CsvPreserveFormatting = cbPreserveFormatting.Checked;
        }

        private void cbTrimSpaces_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.CsvTrimSpaces = cbTrimSpaces.Checked;
        }

        private void cbEachLineAsCell_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.CsvDetectLines = cbEachLineAsCell.Checked;
        }

        private void cmbOCRMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This relies on the same position-equals-value order used when the combo was filled.
            ExportDefaults.CsvOcrMode = (OCRMode)cmbOCRMode.SelectedIndex;
        }

        private void cmbOCRLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Valid because the language items were added in the same order as _ocrLanguageCodes.
            ExportDefaults.CsvOcrLanguage = _ocrLanguageCodes[cmbOCRLanguage.SelectedIndex];
        }

        private void cmbOCRResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles picks from the list, whose items are all whole numbers.
            ExportDefaults.CsvOcrDpi = Convert.ToInt32(cmbOCRResolution.Text);
        }

        private void cmbOCRResolution_TextChanged(object sender, EventArgs e)
        {
            int resolution;
            // Typed text that is not a whole number is ignored, and the last valid DPI stays
            // stored.
            if (int.TryParse(cmbOCRResolution.Text, out resolution))
                ExportDefaults.CsvOcrDpi = resolution;
        }

        private void rbAllPagesButton_Click(object sender, EventArgs e)
		{
            // With AutoCheck off, a click does not toggle anything, so both buttons and the range
            // controls are set here.
            this.rbCurrentPageButton.Checked = false;
            this.rbAllPagesButton.Checked = true;
            this.nudPageRangeStart.Enabled = true;
            this.nudPageRangeEnd.Enabled = true;

            ExportDefaults.CsvCurrentPageOnly = false;
        }

		private void rbCurrentPageButton_Click(object sender, EventArgs e)
		{
            this.rbCurrentPageButton.Checked = true;
            this.rbAllPagesButton.Checked = false;
            this.nudPageRangeStart.Enabled = false;
            this.nudPageRangeEnd.Enabled = false;
            
            ExportDefaults.CsvCurrentPageOnly = true;
		}

		private void nudPageRangeStart_ValueChanged(object sender, EventArgs e)
		{
            // Converts the one-based display to the stored zero-based index; showing 3 stores 2.
            ExportDefaults.CsvPageStart = (int)this.nudPageRangeStart.Value - 1;
		}

		private void nudPageRangeEnd_ValueChanged(object sender, EventArgs e)
		{
            ExportDefaults.CsvPageEnd = (int)this.nudPageRangeEnd.Value - 1;
		}

		private void btnExtract_Click(object sender, EventArgs e)
		{
			// when Ctrl is pressed the extraction settings are also saved into an .ini file beside the output
			bool ctrlPressed = (Control.ModifierKeys & Keys.Control) != 0;

			// The loop runs once: every path reaches a break, and the break statements serve as
			// early exits.
			while (true)
			{
				if (_mainForm.IsDocumentLoaded == false)
				{
					DialogResult dr = MessageBox.Show("No PDF document is loaded. Do you want to open PDF document?", this.AccessibleDescription, MessageBoxButtons.YesNo);
					if (dr == DialogResult.Yes)
					{
						// After the open request the handler stops, so extraction needs another
						// click once a document is loaded.
						_mainForm.tsbOpen_Click(this, EventArgs.Empty);
						break;
					}
					break;
				}

                using SaveFileDialog ofd = new SaveFileDialog
                {
                    Title = "Save CSV Table File",
                    Filter = "CSV Files (*.csv)|*.csv|All files (*.*)|*.*",
                    DefaultExt = "csv",
                    FileName = Path.GetFileNameWithoutExtension(_mainForm.PDFFile) + "-page" + (_mainForm.CurrentPageIndex + 1) + ".csv",
                    InitialDirectory = Startup.ViewerConfig.LastSaveFolder
                };
                // The suggested name is the PDF's base name plus the one-based current page; for
                // report.pdf on page index 4 it is "report-page5.csv".
                DialogResult result = ofd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(ofd.FileName);

                    // The finally block restores the cursor whether or not extraction throws.
                    _mainForm.Cursor = Cursors.WaitCursor;

                    try
                    {
                        // do the extraction
                        using (CSVExtractor extractor = new CSVExtractor(PriteVelSDK.Key1, PriteVelSDK.Key2))
                        {
                            // Settings come from ExportDefaults rather than the controls, so the
                            // extractor gets the values that the handlers have stored.
                            extractor.CSVSeparatorSymbol = ExportDefaults.CsvSeparator;
                            extractor.CSVQuotaionSymbol = ExportDefaults.CsvQuotationSymbol;
                            extractor.DetectNewColumnBySpacesRatio = ExportDefaults.CsvSpacesRatio;
                            extractor.PreserveFormattingOnTextExtraction = ExportDefaults.CsvPreserveFormatting;
                            extractor.TrimSpaces = ExportDefaults.CsvTrimSpaces;
                            extractor.DetectLinesInsteadOfParagraphs = ExportDefaults.CsvDetectLines;
                            extractor.AutoAlignColumnsToHeader = ExportDefaults.CsvAutoAlignColumns;
                            extractor.Password = _mainForm.Password;
                            extractor.OCRMode = ExportDefaults.CsvOcrMode;
                            extractor.OCRLanguage = ExportDefaults.CsvOcrLanguage;
                            extractor.OCRResolution = ExportDefaults.CsvOcrDpi;

                            // Only the first selected rectangle limits the extraction area. With
                            // no selection, no area is set.
                            if (_mainForm.SelectionInPoints.Length > 0)
                            {
                                extractor.SetExtractionArea(_mainForm.SelectionInPoints[0]);
                            }

                            extractor.LoadDocumentFromFile(_mainForm.PDFFile);

                            if (ExportDefaults.CsvCurrentPageOnly == true)
                            {
                                // Current-page mode uses the viewer's page index and ignores the
                                // stored range.
                                extractor.SavePageCSVToFile(_mainForm.CurrentPageIndex, ofd.FileName);
                            }
                            else
                            {
                                extractor.SaveCSVToFile(ExportDefaults.CsvPageStart, ExportDefaults.CsvPageEnd, ofd.FileName);
                            }

                            // save currently selected advanced settings into .ini file
                            if (ctrlPressed)
                            {
                                // Values are read back from the extractor, so the file records
                                // exactly what was used. It is written beside the output as the
                                // full output name plus ".ini".
                                IniFile ini = new IniFile();
                                ini.SetKeyValue("CSVWithOCRSettings", "Separator", Convert.ToString(extractor.CSVSeparatorSymbol));
                                ini.SetKeyValue("CSVWithOCRSettings", "Quotaion", Convert.ToString(extractor.CSVQuotaionSymbol));
                                ini.SetKeyValue("CSVWithOCRSettings", "DetectNewColumnBySpacesRatio", Convert.ToString(extractor.DetectNewColumnBySpacesRatio));
                                ini.SetKeyValue("CSVWithOCRSettings", "PreserveFormattingOnTextExtraction", Convert.ToString(extractor.PreserveFormattingOnTextExtraction));
                                ini.SetKeyValue("CSVWithOCRSettings", "TrimSpaces", Convert.ToString(extractor.TrimSpaces));
                                ini.SetKeyValue("CSVWithOCRSettings", "DetectLinesInsteadOfParagraphs", Convert.ToString(extractor.DetectLinesInsteadOfParagraphs));
                                ini.SetKeyValue("CSVWithOCRSettings", "AutoAlignColumnsToHeader", Convert.ToString(extractor.AutoAlignColumnsToHeader));
                                // Unlike the other keys, the password goes through IniFile.Protect
                                // instead of Convert.ToString.
                                ini.SetKeyValue("CSVWithOCRSettings", "Password", IniFile.Protect(extractor.Password));
                                ini.SetKeyValue("CSVWithOCRSettings", "OCRMode", Convert.ToString(extractor.OCRMode));
                                ini.SetKeyValue("CSVWithOCRSettings", "OCRLanguage", Convert.ToString(extractor.OCRLanguage));
                                ini.SetKeyValue("CSVWithOCRSettings", "OCRResolution", Convert.ToString(extractor.OCRResolution));
                                ini.Save(ofd.FileName  + ".ini");
                            }

                            if (Startup.ViewerConfig.OpenOutputFile)
                            {
                                Process.Start(ofd.FileName);
                            }

                            if (Startup.ViewerConfig.OpenOutputFolder)
                            {
                                Process.Start(Startup.ViewerConfig.LastSaveFolder);
                            }

                            // The hint is checked only after a single-page save with OCR off. It
                            // appears under the OCR mode combo for 6000 ms.
                            if (ExportDefaults.CsvCurrentPageOnly == true && extractor.OCRMode == OCRMode.Off)
                            {
                                if (extractor.IsOCRRecommendedForPage(_mainForm.CurrentPageIndex))
                                {
                                    _ocrHintToolTip.Show("This page requires OCR for extracting", cmbOCRMode, new Point(0, cmbOCRMode.Height), 6000);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure is reported in a box titled with the panel's
                        // AccessibleDescription. The using block has already disposed the
                        // extractor by then.
                        MessageBox.Show(ex.Message, this.AccessibleDescription);
                    }
                    finally
                    {
                        _mainForm.Cursor = Cursors.Default;
                    }
                }

				break;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Form form = this.FindForm();
			// The loop runs at most once, so it acts as an if. When the panel is not on a form,
			// nothing is closed.
			while (form != null)
			{
				form.Close();
				break;
			}
		}

        private void cbAutoAlignColumnsToHeader_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.CsvAutoAlignColumns = cbAutoAlignColumnsToHeader.Checked;
        }

        private void ctxSelectionMenu_Opening(object sender, CancelEventArgs e)
        {
            RectangleF[] selection = _mainForm.SelectionInPoints;
            // The loop body returns on its first pass, so it acts as an if. The item texts are
            // refreshed with the current first rectangle each time the menu opens.
            while (selection.Length > 0)
            {
                this.heightWidthLeftTopToolStripMenuItem.Text = String.Format("Left;Top;Width;Height ({0};{1};{2};{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                this.heightWidthLeftTop1ToolStripMenuItem.Text = String.Format("Left, Top, Width, Height ({0},{1},{2},{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                this.leftTopWidthHeightToolStripMenuItem.Text = String.Format("Width,Height\\Left,Top ({0},{1}\\{2},{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                return;
            }

            // With no selection the menu is cancelled and does not appear.
            e.Cancel = true;
        }

        private void heightWidthLeftTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = _mainForm.SelectionInPoints;
            // The loop runs at most once, so only the first rectangle is copied as
            // "Left;Top;Width;Height". With an empty selection nothing is copied, but the beep
            // still plays.
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0};{1};{2};{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void heightWidthLeftTop1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = _mainForm.SelectionInPoints;
            // Same as above, but the four values are joined by a comma and a space.
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0}, {1}, {2}, {3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void leftTopWidthHeightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RectangleF[] selection = _mainForm.SelectionInPoints;
            // Same single-copy pattern, with Left,Top and Width,Height joined by a backslash.
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0},{1}\\{2},{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void lblSelection_Click(object sender, EventArgs e)
        {
            // A left click opens the same menu at the pointer; a right click reaches it through
            // the label's ContextMenuStrip.
            ctxSelectionMenu.Show(Control.MousePosition);
        }
    }
}
