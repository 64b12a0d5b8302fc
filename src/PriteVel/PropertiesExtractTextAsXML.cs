/*
 * Shows a settings panel for exporting a loaded PDF's text as XML through the SDK's XMLExtractor.
 * The constructor loads every control from the shared ExportDefaults store, and each change
 * handler writes its control's value straight back. The store, not the controls, therefore carries
 * settings from one panel instance to the next and into the extraction. The panel follows the main
 * form's SelectionChanged and DocumentChanged events to refresh the selection label and page
 * limits. btnExtract_Click combines the store with the main form's file, password, page and first
 * selection rectangle, saves the XML, and can also write an .ini of the settings; context-menu
 * handlers copy the selection coordinates to the clipboard.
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
	public partial class PropertiesExtractTextAsXML : UserControl
	{
		/// <summary>
		/// Supplies the document state this panel reads: file path, password, page count, current
		/// page index, selection rectangles, and the two change events.
		/// </summary>
		readonly MainForm _mainForm;
        /// <summary>
        /// One tooltip per panel, reused for the OCR hint shown after a single-page extraction.
        /// </summary>
        ToolTip _ocrHintToolTip = new ToolTip();
        /// <summary>
        /// Language codes in the same order as cmbOCRLanguage's items, so a combo index maps to a
        /// code by position in both directions.
        /// </summary>
        List<string> _ocrLanguageCodes = OCRLanguages.GetAvailableLanguages();

		public PropertiesExtractTextAsXML(MainForm mainForm)
		{
            _mainForm = mainForm;

            // The controls exist only after InitializeComponent, so every control assignment below
            // must follow it.
            InitializeComponent();

            this.nudSpaceRatioBetweenColumns.Value = (decimal)ExportDefaults.XmlSpacesRatio;
            cbPreserveFormatting.Checked = ExportDefaults.XmlPreserveFormatting;
            cbTrimSpaces.Checked = ExportDefaults.XmlTrimSpaces;
            cbEachLineAsCell.Checked = ExportDefaults.XmlDetectLines;
            cbAutoAlignColumnsToHeader.Checked = ExportDefaults.XmlAutoAlignColumns;            

            // OCR
            foreach (OCRMode mode in Enum.GetValues(typeof(OCRMode)))
            {
                // Enum.GetValues yields the values sorted by number, and
                // cmbOCRMode_SelectedIndexChanged casts item index i back to OCRMode. The two line
                // up only while OCRMode's values run 0, 1, 2 and so on without gaps.
                cmbOCRMode.Items.Add(mainForm.CleanText(mode.ToString()));
            }
            cmbOCRMode.SelectedIndex = (int)ExportDefaults.XmlOcrMode;

            foreach (string code in _ocrLanguageCodes)
                cmbOCRLanguage.Items.Add(OCRLanguages.GetLabelByCode(code));

            // IndexOf returns -1 when the stored code is not in the available list, which leaves
            // no language selected.
            cmbOCRLanguage.SelectedIndex = _ocrLanguageCodes.IndexOf(ExportDefaults.XmlOcrLanguage);

            // Written as plain digits: a stored 300 becomes "300", which the resolution handlers
            // parse back into ExportDefaults.XmlOcrDpi.
            this.cmbOCRResolution.Text = ExportDefaults.XmlOcrDpi.ToString(CultureInfo.InvariantCulture);

            RectangleF[] selection = _mainForm.SelectionInPoints;
			// Only the first rectangle is shown, in points with invariant-culture decimals, e.g.
			// "Left:72;Top:100.5;Width:200;Height:50"; with no selection the label reads "N/A".
			this.lblSelection.Text = selection.Length > 0 ? String.Format("Left:{0};Top:{1};Width:{2};Height:{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)) : "N/A";

            this.rbCurrentPageButton.Checked = ExportDefaults.XmlCurrentPageOnly;
            this.rbAllPagesButton.Checked = !this.rbCurrentPageButton.Checked;
            // Maximum is set before Value because NumericUpDown rejects a Value above Maximum with
            // ArgumentOutOfRangeException.
            this.nudPageRangeStart.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
            // The stored page is zero-based and clamped to the last page. With 10 pages, a stored
            // 14 becomes Min(14, 9) = 9 and is shown as 10. With no document, Maximum is 1 and the
            // page becomes 0, shown as 1.
            ExportDefaults.XmlPageStart = Math.Min(ExportDefaults.XmlPageStart, (int)this.nudPageRangeStart.Maximum - 1);
            this.nudPageRangeStart.Value = ExportDefaults.XmlPageStart + 1;
            // The range pickers can be used only while the all-pages choice is active.
            this.nudPageRangeStart.Enabled = this.rbAllPagesButton.Checked;
            this.nudPageRangeEnd.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
            // Same clamp as the start page; the end page is not compared with the start page here.
            ExportDefaults.XmlPageEnd = Math.Min(ExportDefaults.XmlPageEnd, (int)this.nudPageRangeEnd.Maximum - 1);
            this.nudPageRangeEnd.Value = ExportDefaults.XmlPageEnd + 1;
            this.nudPageRangeEnd.Enabled = this.rbAllPagesButton.Checked;
                        
            // Green when a document is loaded and red otherwise; _mainForm_DocumentChanged repeats
            // this check.
            this.pnExtractAreaIsEmpty.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

			// From here on, the selection label and page limits follow the main form through these
			// two handlers.
			_mainForm.SelectionChanged += new EventHandler(tsbViewer_SelectionChanged);
			_mainForm.DocumentChanged += new EventHandler(_mainForm_DocumentChanged);
        }

        private void tsbViewer_SelectionChanged(object sender, EventArgs e)
		{
			// Same formatting as the constructor; keep the two in step.
			RectangleF[] selection = _mainForm.SelectionInPoints;
			this.lblSelection.Text = selection.Length > 0 ? String.Format("Left:{0};Top:{1};Width:{2};Height:{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)) : "N/A";
		}

		/// <summary>
		/// A new or closed document sets each picker's Maximum first and then resets both to page
		/// 1, so old page numbers never exceed the new page count.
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
			// When the value actually changes, the ValueChanged handlers below store zero-based
			// page 0 in ExportDefaults.
			nudPageRangeStart.Value = 1;
			nudPageRangeEnd.Value = 1;

			this.pnExtractAreaIsEmpty.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

        private void nudSpaceRatioBetweenColumns_ValueChanged(object sender, EventArgs e)
        {
            ExportDefaults.XmlSpacesRatio = (float)this.nudSpaceRatioBetweenColumns.Value;
        }

        private void cbPreserveFormatting_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.XmlPreserveFormatting = cbPreserveFormatting.Checked;
        }

        private void cbTrimSpaces_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.XmlTrimSpaces = cbTrimSpaces.Checked;
        }

        private void cbEachLineAsCell_CheckedChanged(object sender, EventArgs e)
        {
            ExportDefaults.XmlDetectLines = cbEachLineAsCell.Checked;
        }

        private void cmbOCRMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index i is cast to OCRMode value i; the constructor's note describes the ordering
            // this relies on.
            ExportDefaults.XmlOcrMode = (OCRMode)cmbOCRMode.SelectedIndex;
        }

        private void cmbOCRLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A position in cmbOCRLanguage matches the same position in _ocrLanguageCodes, because
            // the constructor fills both together.
            ExportDefaults.XmlOcrLanguage = _ocrLanguageCodes[cmbOCRLanguage.SelectedIndex];
        }

        private void cmbOCRResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a listed value such as "300" stores 300.
            ExportDefaults.XmlOcrDpi = Convert.ToInt32(cmbOCRResolution.Text);
        }

        private void cmbOCRResolution_TextChanged(object sender, EventArgs e)
        {
            int resolution;
            // TryParse ignores text that is not a whole number, such as "3a" while typing, so the
            // last valid DPI stays stored.
            if (int.TryParse(cmbOCRResolution.Text, out resolution))
                ExportDefaults.XmlOcrDpi = resolution;
        }

        /// <summary>
        /// Both radio buttons are set by hand and kept opposite; the pickers are enabled only for
        /// the all-pages choice.
        /// </summary>
        private void rbAllPagesButton_Click(object sender, EventArgs e)
		{
            this.rbCurrentPageButton.Checked = false;
            this.rbAllPagesButton.Checked = true;
            this.nudPageRangeStart.Enabled = true;
            this.nudPageRangeEnd.Enabled = true;

            ExportDefaults.XmlCurrentPageOnly = false;
        }

		private void rbCurrentPageButton_Click(object sender, EventArgs e)
		{
            this.rbCurrentPageButton.Checked = true;
            this.rbAllPagesButton.Checked = false;
            this.nudPageRangeStart.Enabled = false;
            this.nudPageRangeEnd.Enabled = false;
            
            ExportDefaults.XmlCurrentPageOnly = true;
		}

		private void nudPageRangeStart_ValueChanged(object sender, EventArgs e)
		{
            // The pickers are one-based and the store is zero-based: showing 5 stores 4.
            ExportDefaults.XmlPageStart = (int)this.nudPageRangeStart.Value - 1;
		}

		private void nudPageRangeEnd_ValueChanged(object sender, EventArgs e)
		{
            ExportDefaults.XmlPageEnd = (int)this.nudPageRangeEnd.Value - 1;
		}

		private void btnExtract_Click(object sender, EventArgs e)
		{
			// when Ctrl is pressed the extraction settings are also saved into an .ini file beside the output
			bool ctrlPressed = (Control.ModifierKeys & Keys.Control) != 0;

			// The loop body runs once, because every path ends in break; it works as a block that
			// can be left early.
			while (true)
			{
				if (_mainForm.IsDocumentLoaded == false)
				{
					DialogResult dr = MessageBox.Show("No PDF document is loaded. Do you want to open PDF document?", this.AccessibleDescription, MessageBoxButtons.YesNo);
					if (dr == DialogResult.Yes)
					{
						// After offering to open a file, the handler stops; the user clicks
						// Extract again once the document is loaded.
						_mainForm.tsbOpen_Click(this, EventArgs.Empty);
						break;
					}
					break;
				}

                using SaveFileDialog ofd = new SaveFileDialog
                {
                    Title = "Save XML File",
                    Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*",
                    DefaultExt = "xml",
                    FileName = Path.GetFileNameWithoutExtension(_mainForm.PDFFile) + "-page" + (_mainForm.CurrentPageIndex + 1) + ".xml",
                    InitialDirectory = Startup.ViewerConfig.LastSaveFolder
                };
                // The suggested name joins the PDF's name and the one-based current page:
                // report.pdf on page index 2 gives report-page3.xml. The dialog opens in the last
                // save folder.
                DialogResult result = ofd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The folder is remembered before extracting, so it is kept even if the
                    // extraction fails.
                    Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(ofd.FileName);

                    // The finally block resets the wait cursor both on success and on any
                    // exception.
                    _mainForm.Cursor = Cursors.WaitCursor;

                    try
                    {
                        // do the extraction
                        using (XMLExtractor extractor = new XMLExtractor(PriteVelSDK.Key1, PriteVelSDK.Key2))
                        {
                            // Every option, the password included, is copied from ExportDefaults
                            // and the main form before the document is loaded.
                            extractor.DetectNewColumnBySpacesRatio = ExportDefaults.XmlSpacesRatio;
                            extractor.PreserveFormattingOnTextExtraction = ExportDefaults.XmlPreserveFormatting;
                            extractor.TrimSpaces = ExportDefaults.XmlTrimSpaces;
                            extractor.DetectLinesInsteadOfParagraphs = ExportDefaults.XmlDetectLines;
                            extractor.AutoAlignColumnsToHeader = ExportDefaults.XmlAutoAlignColumns;
                            extractor.Password = _mainForm.Password;
                            extractor.OCRMode = ExportDefaults.XmlOcrMode;
                            extractor.OCRLanguage = ExportDefaults.XmlOcrLanguage;
                            extractor.OCRResolution = ExportDefaults.XmlOcrDpi;

                            if (_mainForm.SelectionInPoints.Length > 0)
                            {
                                // Only the first selection rectangle, in points, limits the
                                // extraction; with no selection no area is set.
                                extractor.SetExtractionArea(_mainForm.SelectionInPoints[0]);
                            }

                            extractor.LoadDocumentFromFile(_mainForm.PDFFile);

                            // A current-page export uses the main form's zero-based page index;
                            // otherwise the stored zero-based start and end pages are passed.
                            if (ExportDefaults.XmlCurrentPageOnly == true)
                            {
                                extractor.SavePageXMLToFile(_mainForm.CurrentPageIndex, ofd.FileName);
                            }
                            else
                            {
                                extractor.SaveXMLToFile(ExportDefaults.XmlPageStart, ExportDefaults.XmlPageEnd, ofd.FileName);
                            }

                            // save currently selected advanced settings into .ini file
                            if (ctrlPressed)
                            {
                                // Values are read back from the extractor rather than from
                                // ExportDefaults and written under one section to the output path
                                // plus .ini, e.g. report-page3.xml.ini. The password goes through
                                // IniFile.Protect, which gives Base64 of the DPAPI-encrypted text,
                                // or an empty string when there is no password.
                                IniFile ini = new IniFile();
                                ini.SetKeyValue("XMLWithOCRSettings", "DetectNewColumnBySpacesRatio", Convert.ToString(extractor.DetectNewColumnBySpacesRatio));
                                ini.SetKeyValue("XMLWithOCRSettings", "PreserveFormattingOnTextExtraction", Convert.ToString(extractor.PreserveFormattingOnTextExtraction));
                                ini.SetKeyValue("XMLWithOCRSettings", "TrimSpaces", Convert.ToString(extractor.TrimSpaces));
                                ini.SetKeyValue("XMLWithOCRSettings", "DetectLinesInsteadOfParagraphs", Convert.ToString(extractor.DetectLinesInsteadOfParagraphs));
                                ini.SetKeyValue("XMLWithOCRSettings", "AutoAlignColumnsToHeader", Convert.ToString(extractor.AutoAlignColumnsToHeader));
                                ini.SetKeyValue("XMLWithOCRSettings", "Password", IniFile.Protect(extractor.Password));
                                ini.SetKeyValue("XMLWithOCRSettings", "OCRMode", Convert.ToString(extractor.OCRMode));
                                ini.SetKeyValue("XMLWithOCRSettings", "OCRLanguage", Convert.ToString(extractor.OCRLanguage));
                                ini.SetKeyValue("XMLWithOCRSettings", "OCRResolution", Convert.ToString(extractor.OCRResolution));
                                ini.Save(ofd.FileName  + ".ini");
                            }

                            // The viewer configuration decides whether the file and the folder are
                            // opened; the folder is the one just remembered.
                            if (Startup.ViewerConfig.OpenOutputFile)
                            {
                                Process.Start(ofd.FileName);
                            }

                            if (Startup.ViewerConfig.OpenOutputFolder)
                            {
                                Process.Start(Startup.ViewerConfig.LastSaveFolder);
                            }

                            // Checked only for a single-page export with OCR off. The extractor is
                            // asked about the exported page, and if it recommends OCR, a tooltip
                            // appears just below cmbOCRMode for 6000 ms.
                            if (ExportDefaults.XmlCurrentPageOnly == true && extractor.OCRMode == OCRMode.Off)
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
                        // Any failure, from loading to writing the .ini, ends in a message box
                        // captioned with the panel's AccessibleDescription; files written before
                        // the failure stay on disk.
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
			// The while with break acts as an if: the hosting form is closed when there is one.
			Form form = this.FindForm();
			while (form != null)
			{
				form.Close();
				break;
			}
		}

        private void cbAutoAlignColumnsToHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other option handlers, this writes straight to ExportDefaults, which
            // btnExtract_Click reads.
            ExportDefaults.XmlAutoAlignColumns = cbAutoAlignColumnsToHeader.Checked;
        }

        private void ctxSelectionMenu_Opening(object sender, CancelEventArgs e)
        {
            // With a selection, the three menu items show the first rectangle's numbers and the
            // menu opens; with none, cancelling stops the menu from appearing.
            RectangleF[] selection = _mainForm.SelectionInPoints;
            while (selection.Length > 0)
            {
                this.heightWidthLeftTopToolStripMenuItem.Text = String.Format("Left;Top;Width;Height ({0};{1};{2};{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                this.heightWidthLeftTop1ToolStripMenuItem.Text = String.Format("Left, Top, Width, Height ({0},{1},{2},{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                this.leftTopWidthHeightToolStripMenuItem.Text = String.Format("Width,Height\\Left,Top ({0},{1}\\{2},{3})", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture));
                return;
            }

            e.Cancel = true;
        }

        private void heightWidthLeftTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first rectangle is copied, because the loop stops after one pass. With no
            // selection nothing is copied, but the beep still plays. Left 10, Top 20, Width 30,
            // Height 40 gives "10;20;30;40".
            RectangleF[] selection = _mainForm.SelectionInPoints;
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0};{1};{2};{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void heightWidthLeftTop1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same steps with comma-and-space separators, e.g. "10, 20, 30, 40".
            RectangleF[] selection = _mainForm.SelectionInPoints;
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0}, {1}, {2}, {3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void leftTopWidthHeightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same steps in the form "10,20\30,40".
            RectangleF[] selection = _mainForm.SelectionInPoints;
            foreach (RectangleF rect in selection)
            {
                Clipboard.SetText(String.Format("{0},{1}\\{2},{3}", selection[0].Left.ToString(CultureInfo.InvariantCulture), selection[0].Top.ToString(CultureInfo.InvariantCulture), selection[0].Width.ToString(CultureInfo.InvariantCulture), selection[0].Height.ToString(CultureInfo.InvariantCulture)));
                break;
            }

            System.Media.SystemSounds.Beep.Play();
        }

        private void lblSelection_Click(object sender, EventArgs e)
        {
            // Opens the coordinate menu at the mouse pointer rather than at the label.
            ctxSelectionMenu.Show(Control.MousePosition);
        }
    }
}
