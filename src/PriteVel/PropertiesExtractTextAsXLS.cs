/*
 * Lets the user pick the settings for exporting the loaded PDF's text to an XLS or XLSX
 * spreadsheet, and runs that export. The constructor copies the shared ExportDefaults values into
 * the controls, and each change handler writes its control back into ExportDefaults, so those
 * values outlive the control. The Save button reads those values into an XLSExtractor, applies the
 * first selection rectangle as the extraction area, converts the chosen pages and can write the
 * settings to an .ini file. The control subscribes to the main form's selection and document
 * events to keep the selection label and page limits current, and Dispose unsubscribes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Bytescout.PDFExtractor;

namespace PriteVel
{
	public partial class PropertiesExtractTextAsXLS : UserControl
	{
		/// <summary>
		/// The main form supplies the document state: file, password, page count, current page and
		/// selection in points.
		/// </summary>
		private readonly MainForm _mainForm;
		/// <summary>
		/// A separate tooltip used only for the OCR hint after an export; Dispose releases it.
		/// </summary>
		private readonly ToolTip _ocrTooltip = new ToolTip();
		/// <summary>
		/// Holds OCR language codes in the same order as the cmbLanguage items, so a combo index
		/// maps straight to a code.
		/// </summary>
		private readonly List<string> _ocrLanguages = OCRLanguages.GetAvailableLanguages();
		public PropertiesExtractTextAsXLS(MainForm mainForm)
		{
			_mainForm = mainForm;

			// The change handlers are attached here, so every value set below also fires its
			// handler and writes the same value back to ExportDefaults.
			InitializeComponent();

			nudSpaceRatioBetweenColumns.Value = (decimal)ExportDefaults.XlsSpacesRatio;
			cbPreserveFormatting.Checked = ExportDefaults.XlsPreserveFormatting;
			cbEachLineAsCell.Checked = ExportDefaults.XlsDetectLines;
			cbAutoAlignColumnsToHeader.Checked = ExportDefaults.XlsAutoAlignColumns;

			//
			// OCR
			//
			foreach (var ocrMode in Enum.GetValues(typeof(OCRMode)))
				cmbOCRMode.Items.Add(mainForm.CleanText(ocrMode.ToString()));
			// Items are added in Enum.GetValues order, so the index matches the OCRMode value when
			// the enum values run 0, 1, 2 and so on.
			cmbOCRMode.SelectedIndex = (int)ExportDefaults.XlsOcrMode;

			//
			// OCR language
			//
			foreach (var ocrLanguage in _ocrLanguages)
				cmbLanguage.Items.Add(OCRLanguages.GetLabelByCode(ocrLanguage));
			// IndexOf returns -1 for a stored code that is not in the list, which leaves no
			// language selected.
			cmbLanguage.SelectedIndex = _ocrLanguages.IndexOf(ExportDefaults.XlsOcrLanguage);

			// Setting Text fires TextChanged, which parses the text and stores the DPI again.
			cmbResolution.Text = ExportDefaults.XlsOcrDpi.ToString(CultureInfo.InvariantCulture);

			var selection = _mainForm.SelectionInPoints;
			// Only the first selection rectangle is shown, at two decimals with invariant culture,
			// so 12.5 becomes "12.50".
			_lblSelectionInfo.Text = selection.Length > 0 ? string.Format("[{0}, {1}, {2}, {3}]",
				selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture)) : "No selection";
			// Both radio buttons have AutoCheck off, so the second one must be set to the opposite
			// value explicitly.
			rbXLSAllPages.Checked = ExportDefaults.XlsAllPages;
			rbXLSPage.Checked = !rbXLSAllPages.Checked;

			// Maximum must be set before Value, or a stored page past the end would be rejected.
			// Stored pages are zero-based and the boxes are one-based: with 5 pages and XlsPageEnd
			// 9, min(9, 4) gives 4 and the box shows 5.
			nudLastPageToSaveInXLS.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
			ExportDefaults.XlsPageEnd = Math.Min(ExportDefaults.XlsPageEnd, (int)nudLastPageToSaveInXLS.Maximum - 1);
			nudLastPageToSaveInXLS.Value = ExportDefaults.XlsPageEnd + 1;
			nudLastPageToSaveInXLS.Enabled = rbXLSPage.Checked;
			nudFirstPageToSaveInXLS.Maximum = _mainForm.IsDocumentLoaded ? _mainForm.PageCount : 1;
			ExportDefaults.XlsPageStart = Math.Min(ExportDefaults.XlsPageStart, (int)nudFirstPageToSaveInXLS.Maximum - 1);
			nudFirstPageToSaveInXLS.Value = ExportDefaults.XlsPageStart + 1;
			nudFirstPageToSaveInXLS.Enabled = rbXLSPage.Checked;

			// Green marks a loaded document that is ready to convert; red means nothing is loaded
			// yet.
			panel2.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

			// Dispose detaches these two handlers, so the main form does not keep this control
			// alive.
			_mainForm.SelectionChanged += MainForm_SelectionChanged;
			_mainForm.DocumentChanged += MainForm_DocumentChanged;
		}

		private void MainForm_SelectionChanged(object sender, EventArgs e)
		{
			var selection = _mainForm.SelectionInPoints;
			_lblSelectionInfo.Text = _mainForm.SelectionInPoints.Length > 0 ? string.Format("[{0}, {1}, {2}, {3}]",
				selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture)) : "No selection";
		}

		/// <summary>
		/// A new or closed document resets both page boxes to 1, which through their handlers sets
		/// the stored start and end to page index 0.
		/// </summary>
		private void MainForm_DocumentChanged(object sender, EventArgs e)
		{
			if (_mainForm.IsDocumentLoaded)
			{
				nudLastPageToSaveInXLS.Maximum = _mainForm.PageCount;
				nudFirstPageToSaveInXLS.Maximum = _mainForm.PageCount;
			}
			else
			{
				nudLastPageToSaveInXLS.Maximum = 1;
				nudFirstPageToSaveInXLS.Maximum = 1;
			}

			nudLastPageToSaveInXLS.Value = 1;
			nudFirstPageToSaveInXLS.Value = 1;

			panel2.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

		private void nudSpaceRatioBetweenColumns_ValueChanged(object sender, EventArgs e)
		{
			ExportDefaults.XlsSpacesRatio = (float)nudSpaceRatioBetweenColumns.Value;
		}

		private void cbPreserveFormatting_CheckedChanged(object sender, EventArgs e)
		{
			ExportDefaults.XlsPreserveFormatting = cbPreserveFormatting.Checked;
		}

		private void cbEachLineAsCell_CheckedChanged(object sender, EventArgs e)
		{
			ExportDefaults.XlsDetectLines = cbEachLineAsCell.Checked;
		}

		private void cbAutoAlignColumnsToHeader_CheckedChanged(object sender, EventArgs e)
		{
			ExportDefaults.XlsAutoAlignColumns = cbAutoAlignColumnsToHeader.Checked;
		}

		private void cmbOCRMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Relies on the combo index matching the OCRMode value, as set up in the constructor.
			ExportDefaults.XlsOcrMode = (OCRMode)cmbOCRMode.SelectedIndex;
		}

		private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indexes _ocrLanguages with the combo index, which holds because both lists were
			// filled in the same order.
			ExportDefaults.XlsOcrLanguage = _ocrLanguages[cmbLanguage.SelectedIndex];
		}

		/// <summary>
		/// Both this handler and the TextChanged one parse the text, so a picked item and typed
		/// text are each stored. Text that is not an integer leaves the previous DPI unchanged.
		/// </summary>
		private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			int resolution;
			if (int.TryParse(cmbResolution.Text, out resolution))
				ExportDefaults.XlsOcrDpi = resolution;
		}

		private void cmbResolution_TextChanged(object sender, EventArgs e)
		{
			int resolution;
			if (int.TryParse(cmbResolution.Text, out resolution))
				ExportDefaults.XlsOcrDpi = resolution;
		}

		/// <summary>
		/// Handles clicks on both radio buttons and keeps them exclusive by hand. The page-range
		/// boxes are enabled only while the page-range option is on.
		/// </summary>
		private void ChooseOneButton(object sender, EventArgs e)
		{
			if (sender == rbXLSAllPages)
			{
				rbXLSAllPages.Checked = true;
				rbXLSPage.Checked = false;
				nudFirstPageToSaveInXLS.Enabled = false;
				nudLastPageToSaveInXLS.Enabled = false;
			}
			else
			{
				rbXLSAllPages.Checked = false;
				rbXLSPage.Checked = true;
				nudFirstPageToSaveInXLS.Enabled = true;
				nudLastPageToSaveInXLS.Enabled = true;
			}

			ExportDefaults.XlsAllPages = rbXLSAllPages.Checked;
		}

		private void nudFirstPageToSaveInXLS_ValueChanged(object sender, EventArgs e)
		{
			// Converts the one-based page number in the box to the zero-based index the extractor
			// uses.
			ExportDefaults.XlsPageStart = (int)nudFirstPageToSaveInXLS.Value - 1;
		}

		private void nudLastPageToSaveInXLS_ValueChanged(object sender, EventArgs e)
		{
			ExportDefaults.XlsPageEnd = (int)nudLastPageToSaveInXLS.Value - 1;
		}

		private void btnProceed_Click(object sender, EventArgs e)
		{
			// Holding Shift while clicking also saves the settings to an .ini file beside the
			// output. The key state is read before any dialog is shown.
			var performBatchProcessing = (ModifierKeys & Keys.Shift) != 0;

			if (!_mainForm.IsDocumentLoaded)
			{
				// Without a document no export is attempted. Answering Yes opens the main form's
				// open-file action instead.
				var result = MessageBox.Show(@"Please open PDF file to be converted", this.AccessibleDescription, MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes)
				{
					_mainForm.tsbOpen_Click(this, EventArgs.Empty);
				}
				return;
			}

			string resultFileName;
			using var sfd = new SaveFileDialog
			{
				Title = @"Save XLS file",
				Filter = @"Excel files (*.xls, *.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*",
				DefaultExt = ".xls",
				FileName = Path.GetFileNameWithoutExtension(_mainForm.PDFFile) + ".xls",
				InitialDirectory = Startup.ViewerConfig.LastSaveFolder
			};
			if (sfd.ShowDialog() != DialogResult.OK)
				return;
			// The folder is saved before conversion, so it is kept even if the export fails, and
			// the open-folder option below uses it.
			Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(sfd.FileName);
			resultFileName = sfd.FileName;

			_mainForm.Cursor = Cursors.WaitCursor;
			try
			{
				using (var converter = new XLSExtractor("demo", "demo"))
				{
					converter.DetectNewColumnBySpacesRatio = ExportDefaults.XlsSpacesRatio;
					converter.PreserveFormattingOnTextExtraction = ExportDefaults.XlsPreserveFormatting;
					converter.DetectLinesInsteadOfParagraphs = ExportDefaults.XlsDetectLines;
					converter.AutoAlignColumnsToHeader = ExportDefaults.XlsAutoAlignColumns;
					// The output format follows the extension, ignoring case: "Report.XLSX" gives
					// XLSX, while ".xls" or any other name gives XLS.
					converter.OutputFormat = resultFileName.EndsWith(".xlsx", true, CultureInfo.InvariantCulture) ? SpreadseetOutputFormat.XLSX : SpreadseetOutputFormat.XLS;
					converter.Password = _mainForm.Password;
					converter.OCRMode = ExportDefaults.XlsOcrMode;
					converter.OCRLanguage = ExportDefaults.XlsOcrLanguage;
					converter.OCRResolution = ExportDefaults.XlsOcrDpi;
					// Only the first selection rectangle limits the extraction area; with no
					// selection the whole page is used.
					if (_mainForm.SelectionInPoints.Length > 0)
						converter.SetExtractionArea(_mainForm.SelectionInPoints[0]);
					converter.LoadDocumentFromFile(_mainForm.PDFFile);
					// All pages means indexes 0 to PageCount - 1; otherwise the stored zero-based
					// start and end are passed as they are.
					if (ExportDefaults.XlsAllPages)
						converter.SaveToXLSFile(0, _mainForm.PageCount - 1, resultFileName);
					else
						converter.SaveToXLSFile(ExportDefaults.XlsPageStart,
							ExportDefaults.XlsPageEnd, resultFileName);
					if (performBatchProcessing)
					{
						var ini = new IniFile();
						ini.SetKeyValue("XLS", "SpaceRatioBetweenColumns", Convert.ToString(converter.DetectNewColumnBySpacesRatio));
						ini.SetKeyValue("XLS", "PreserveFormatting", Convert.ToString(converter.PreserveFormattingOnTextExtraction));
						ini.SetKeyValue("XLS", "EachLineAsCell", Convert.ToString(converter.DetectLinesInsteadOfParagraphs));
						ini.SetKeyValue("XLS", "AutoAlignColumnsToHeader", Convert.ToString(converter.AutoAlignColumnsToHeader));
						ini.SetKeyValue("XLS", "OutputFormat", Convert.ToString(converter.OutputFormat));
						// The password is passed through IniFile.Protect before it is written,
						// unlike the other settings, which are written as plain strings.
						ini.SetKeyValue("XLS", "Password", IniFile.Protect(converter.Password));
						ini.SetKeyValue("XLS", "OCRMode", Convert.ToString(converter.OCRMode));
						ini.SetKeyValue("XLS", "OCRLanguage", Convert.ToString(converter.OCRLanguage));
						ini.SetKeyValue("XLS", "OCRResolution", Convert.ToString(converter.OCRResolution));
						ini.Save(resultFileName + ".ini");
					}

					if (Startup.ViewerConfig.OpenOutputFile)
						Process.Start(resultFileName);
					if (Startup.ViewerConfig.OpenOutputFolder)
						Process.Start(Startup.ViewerConfig.LastSaveFolder);
					// The OCR hint is checked only for the page currently viewed, and only after
					// an all-pages export with OCR off. It shows under the OCR mode combo for 6000
					// ms.
					if (ExportDefaults.XlsAllPages && converter.OCRMode == OCRMode.Off &&
						converter.IsOCRRecommendedForPage(_mainForm.CurrentPageIndex))
						_ocrTooltip.Show("This page seems to contain no text objects. Applying OCR might produce better results. You can change OCR mode in extraction settings.", cmbOCRMode, new Point(0, cmbOCRMode.Height), 6000);
				}
			}
			catch (Exception ex)
			{
				// Any failure during conversion or output opening is shown as a message; the
				// finally block then restores the cursor.
				MessageBox.Show(ex.Message, this.AccessibleDescription);
			}
			finally
			{
				_mainForm.Cursor = Cursors.Default;
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			var parentForm = this.FindForm();
			// FindForm returns null when the control has no parent form, and then nothing is
			// closed.
			parentForm?.Close();
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			var selection = _mainForm.SelectionInPoints;
			// Cancelling the menu when there is no selection keeps the items below from indexing
			// an empty array.
			if (_mainForm.SelectionInPoints.Length <= 0)
			{
				e.Cancel = true;
				return;
			}
			selectionInScreenCoordinatesToolStripMenuItem.Text = string.Format("Screen coordinates: ({0}, {1}, {2}, {3})",
				selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture));
			selectionInPointsToolStripMenuItem.Text = string.Format("Selection in points: ({0}, {1}, {2}, {3})",
				selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture));
			screenShotToClipboardToolStripMenuItem.Text = string.Format("Screen shot to clipboard: ({0}, {1}, {2}, {3}) to Clipboard",
				selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
				selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture));
		}

		private void copySelectionInPointsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selection = _mainForm.SelectionInPoints;
			if (selection.Length > 0)
			{
				// Copies the first selection rectangle as bracketed text, in the same format as
				// the label.
				Clipboard.SetText(string.Format("[{0}, {1}, {2}, {3}]",
					selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture)));
			}
			// The beep plays even when there is no selection and nothing was copied.
			System.Media.SystemSounds.Beep.Play();
		}

		private void selectionInPointsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selection = _mainForm.SelectionInPoints;
			if (selection.Length > 0)
			{
				Clipboard.SetText(string.Format("[{0}, {1}, {2}, {3}]",
					selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture)));
			}
			System.Media.SystemSounds.Beep.Play();
		}

		private void copyscreenShotToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selection = _mainForm.SelectionInPoints;
			if (selection.Length > 0)
			{
				// Like the other two items, this copies the bracketed rectangle text to the
				// clipboard, not an image.
				Clipboard.SetText(string.Format("[{0}, {1}, {2}, {3}]",
					selection[0].Left.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Top.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Width.ToString("0.00", CultureInfo.InvariantCulture),
					selection[0].Height.ToString("0.00", CultureInfo.InvariantCulture)));
			}
			System.Media.SystemSounds.Beep.Play();
		}

		private void button1_MouseClick(object sender, EventArgs e)
		{
			// A plain click on the selection label opens the same menu at the cursor, and the
			// Opening handler still cancels it when nothing is selected.
			contextMenuStrip1.Show(Control.MousePosition);
		}
	}
}
