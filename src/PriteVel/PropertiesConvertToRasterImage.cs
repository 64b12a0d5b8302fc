/*
 * Provides the panel where the user picks raster export settings and converts the loaded PDF to
 * image files. Each setting control writes its value straight back to ExportDefaults in its change
 * handler, and the constructor reads those same defaults, so the panel reopens with the last
 * choices. The control subscribes to the main form's DocumentChanged and SelectionChanged events
 * to keep the ready indicator and the selection label current, and unsubscribes in Dispose. The
 * Convert handler asks for a target file or folder, renders with a RasterRenderer using the saved
 * settings and the first selected rectangle, and can then open the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Bytescout.PDFRenderer;
using System.Globalization;

namespace PriteVel
{
	#region Class PropertiesConvertToRasterImage

	/// <summary>
	/// A user control with settings for converting a page to raster image.
	/// </summary>	
	public class PropertiesConvertToRasterImage : UserControl
	{
		/// <summary>
		/// The main form.
		/// </summary>
		private readonly MainForm mainForm;

		/// <summary>
		/// Creates the control and fills it with the saved settings.
		/// </summary>
		/// <param name="mainForm">The reference to the main form.</param>
		public PropertiesConvertToRasterImage(MainForm mainForm)
		{
			this.mainForm = mainForm;

			// The controls must exist before the saved defaults are pushed into them below.
			// Setting these values fires the change handlers, which write the same values back
			// into ExportDefaults.
			InitializeComponent();

			// Both radio buttons have AutoCheck turned off, so each is set explicitly to keep
			// exactly one of them checked.
			radSingleFile.Checked = !ExportDefaults.RasterMultipleFiles;
			radMultipleFiles.Checked = ExportDefaults.RasterMultipleFiles;
			comboResolution.Text = ExportDefaults.RasterResolution.ToString(CultureInfo.InvariantCulture);
			// The combo index is the enum value cast to int, so the list items must stay in the
			// same order as RasterOutputFormat. The same holds for the TIFF compression list and
			// TIFFCompression.
			comboOutputFormat.SelectedIndex = (int)ExportDefaults.RasterOutputFormat;
			numericJPEGQuality.Value = ExportDefaults.RasterJpegQuality;
			comboTIFFCompression.SelectedIndex = (int)ExportDefaults.RasterTiffCompression;

			// Because && binds tighter than ||, quality is editable for JPEG output, or for TIFF
			// output whose compression is JPEG. For example, PNG gives false and TIFF with JPEG
			// compression gives true.
			numericJPEGQuality.Enabled = ExportDefaults.RasterOutputFormat == RasterOutputFormat.JPEG ||
				ExportDefaults.RasterOutputFormat == RasterOutputFormat.TIFF && ExportDefaults.RasterTiffCompression == TIFFCompression.JPEG;

			// The panel sits behind the Convert button with 2-pixel padding, so its color shows as
			// a border around the button: green when a document is loaded, red otherwise.
			panel1.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

			// Only the first selected rectangle is shown. Values are in points with three decimals
			// in invariant culture, so a left edge of 72 prints as 72.000 on any locale.
			RectangleF[] areas = mainForm.SelectionInPoints;
			labelExtractionArea.Text = areas.Length == 0 ? Strings.tsbPreviewArea_NoSelection  : string.Format(Strings.tsbPreviewArea_ToolTip, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture));

			// These are subscribed last so the handlers only run once the controls are filled.
			// Dispose removes both subscriptions.
			mainForm.DocumentChanged += mainForm_DocumentChanged;
			mainForm.SelectionChanged += mainForm_SelectionChanged;
		}

		/// <summary>
		/// Refreshes the extraction area label whenever the main form's selection changes, using
		/// the same formatting as the constructor.
		/// </summary>
		private void mainForm_SelectionChanged(object sender, EventArgs e)
		{
			RectangleF[] areas = mainForm.SelectionInPoints;
			labelExtractionArea.Text = mainForm.SelectionInPoints.Length == 0 ? Strings.tsbPreviewArea_NoSelection : string.Format(Strings.tsbPreviewArea_ToolTip, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// When a document loaded / closed, change the color of the label on the top
		/// to whether a document is loaded.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void mainForm_DocumentChanged(object sender, EventArgs e)
		{
			panel1.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

		/// <summary>
		/// When "single file" selected (exclusive), deselect "multiple files".
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void radSingleFile_Click(object sender, EventArgs e)
		{
			// With AutoCheck off, exclusivity between the two buttons is kept here by hand, and
			// the choice is saved at once.
			radSingleFile.Checked = true;
			radMultipleFiles.Checked = false;
			ExportDefaults.RasterMultipleFiles = false;
		}

		/// <summary>
		/// When "multiple files" selected (exclusive), deselect "single file".
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void radMultipleFiles_Click(object sender, EventArgs e)
		{
			radSingleFile.Checked = false;
			// This chained assignment saves true to ExportDefaults and checks this button with the
			// same value.
			radMultipleFiles.Checked = ExportDefaults.RasterMultipleFiles = true;
		}

		/// <summary>
		/// When output resolution selected, save its value.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void comboResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs when a preset is picked from the list. Typed text is handled by the TextChanged
			// handler below.
			ExportDefaults.RasterResolution = Convert.ToInt32(comboResolution.Text);
		}

		/// <summary>
		/// When output resolution changed (the text is entered in the control), 
		/// save its value.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void comboResolution_TextChanged(object sender, EventArgs e)
		{
			// TryParse leaves the saved resolution unchanged while the text is not a whole number,
			// for example while the box is empty.
			int resolution;
			if (int.TryParse(comboResolution.Text, out resolution))
				ExportDefaults.RasterResolution = resolution;
		}

		/// <summary>
		/// When output format selected, save the format. Also, enable/disable the control 
		/// for entering the JPEG quality.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void comboOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected index is cast straight to the enum, relying on the list order matching
			// RasterOutputFormat.
			ExportDefaults.RasterOutputFormat = (RasterOutputFormat)comboOutputFormat.SelectedIndex;
			// This is the same rule as in the constructor. The TIFF compression handler repeats it
			// because a change to either setting can change the result.
			numericJPEGQuality.Enabled = ExportDefaults.RasterOutputFormat == RasterOutputFormat.JPEG ||
				ExportDefaults.RasterOutputFormat == RasterOutputFormat.TIFF && ExportDefaults.RasterTiffCompression == TIFFCompression.JPEG;
		}

		/// <summary>
		/// When the JPEG quality changed, save its value.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void numericJPEGQuality_ValueChanged(object sender, EventArgs e)
		{
			ExportDefaults.RasterJpegQuality = (int)numericJPEGQuality.Value;
		}

		/// <summary>
		/// When TIFF page compression selected, save its value. Also, enable/disable 
		/// the control for entering JPEG quality. (That control is enabled when
		/// output format is JPEG or TIFF whose compression is TIFFCompression.JPEG.)
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void comboTIFFCompression_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is cast straight to TIFFCompression, so the list order must match that
			// enum.
			ExportDefaults.RasterTiffCompression = (TIFFCompression)comboTIFFCompression.SelectedIndex;
			numericJPEGQuality.Enabled = ExportDefaults.RasterOutputFormat == RasterOutputFormat.JPEG ||
				ExportDefaults.RasterOutputFormat == RasterOutputFormat.TIFF && ExportDefaults.RasterTiffCompression == TIFFCompression.JPEG;
		}

		/// <summary>
		/// Maps the output format to the extension used for suggested and generated file names. An
		/// unmapped value gives an empty extension.
		/// </summary>
		private string RasterExtFromRasterOutputFormat(RasterOutputFormat fmt)
		{
			switch(fmt)
			{
				case RasterOutputFormat.PNG:
					return ".png";
				case RasterOutputFormat.JPEG:
					return ".jpg";
				case RasterOutputFormat.GIF:
					return ".gif";
                case RasterOutputFormat.TIFF:
					return ".tif";
				case RasterOutputFormat.BMP:
					return ".bmp";
                default:
					return "";
			}
		}

		/// <summary>
		/// Builds the SaveFileDialog filter from one entry for the chosen format plus an all-files
		/// entry, so FilterIndex 1 selects the format entry. An unmapped value gives an empty
		/// filter.
		/// </summary>
		private string RasterFilterFromRasterOutputFormat(RasterOutputFormat fmt)
		{
			switch (fmt)
			{
				case RasterOutputFormat.PNG:
					return "PNG images (*.png)|*.png|All files (*.*)|*.*";
				case RasterOutputFormat.JPEG:
					return "JPEG images (*.jpg)|*.jpg|All files (*.*)|*.*";
				case RasterOutputFormat.TIFF:
					return "TIFF images (*.tif)|*.tif|All files (*.*)|*.*";
                case RasterOutputFormat.GIF:
					return "GIF images (*.gif)|*.gif|All files (*.*)|*.*";
                case RasterOutputFormat.BMP:
					return "BMP images (*.bmp)|*.bmp|All files (*.*)|*.*";
				default:
					return "";
			}
		}

		private void btnConvert_Click(object sender, EventArgs e)
		{
			// If Ctrl is held at the moment of the click, an .ini file with the settings used is
			// also written next to each image.
			bool useParams = (Control.ModifierKeys & Keys.Control) > 0;
			if (!mainForm.IsDocumentLoaded)
			{
				// Without a document, the user is offered to open one. After Yes the open handler
				// runs, but no conversion starts; the user must click Convert again.
				switch (MessageBox.Show(Strings.FormConvertPagesToRasterImage_NoDocumentToConvert, AccessibleDescription, MessageBoxButtons.YesNo))
				{
					case DialogResult.Yes:
						mainForm.tsbOpen_Click(this, EventArgs.Empty);
						break;
				}
				return;
			}

			// In single-file mode this holds the chosen path. In multiple-file mode it is set to
			// the first page's path, and that file is the one opened afterwards.
			string filenameToOpen = "";
			string folderPathToSaveTo = "";

            if (radSingleFile.Checked)
			{
				using SaveFileDialog sfd = new SaveFileDialog();
				sfd.Title = Strings.FormConvertPagesToRasterImage_ConvertWindowTitle;
				sfd.Filter = RasterFilterFromRasterOutputFormat(ExportDefaults.RasterOutputFormat);
				sfd.FilterIndex = 1;
				sfd.DefaultExt = RasterExtFromRasterOutputFormat(ExportDefaults.RasterOutputFormat);
				// Suggests a name from the PDF name and the one-based page number. For example,
				// report.pdf at page index 4 gives report_p5.png for PNG.
				sfd.FileName = Path.GetFileNameWithoutExtension(mainForm.PDFFile) + "_p" + (mainForm.CurrentPageIndex + 1) + RasterExtFromRasterOutputFormat(ExportDefaults.RasterOutputFormat);
				sfd.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
				
				if (sfd.ShowDialog() != DialogResult.OK)
					return;

				filenameToOpen = sfd.FileName;

				// The chosen folder is remembered for the next dialog and for opening the output
				// folder at the end.
				Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(filenameToOpen);
			}
			else
			{
				using FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.Description = Strings.FormConvertPagesToRasterImage_FolderBrowserTip;
				fbd.SelectedPath = Startup.ViewerConfig.LastSaveFolder;
				if (fbd.ShowDialog() != DialogResult.OK)
					return;

				folderPathToSaveTo = fbd.SelectedPath;
				Startup.ViewerConfig.LastSaveFolder = folderPathToSaveTo;
			}

			// The renderer loads the PDF from disk again using the main form's password, and it is
			// disposed when the using block ends.
			using (RasterRenderer rasterRenderer = new RasterRenderer(Strings.CompanyName, Strings.ProductName))
			{
				// The wait cursor is reset in finally, so it returns to normal even when loading
				// or rendering throws.
				mainForm.Cursor = Cursors.WaitCursor;
				try
				{
					rasterRenderer.Password = mainForm.Password;
					rasterRenderer.LoadDocumentFromFile(mainForm.PDFFile);

					// Resolution and JPEG quality are applied before any page is rendered.
					rasterRenderer.Resolution = ExportDefaults.RasterResolution;
					rasterRenderer.JPEGQuality = ExportDefaults.RasterJpegQuality;

					// Only the first selected rectangle limits the rendered area. With no
					// selection, the whole page is rendered.
					if (mainForm.SelectionInPoints.Length > 0)
						rasterRenderer.SetExtractionArea(mainForm.SelectionInPoints[0]);

					if (radSingleFile.Checked)
					{
						// TIFF output goes through the multipage TIFF call with a one-page range
						// so that the chosen TIFF compression is applied. The other formats use
						// RenderPageToFile.
						if (ExportDefaults.RasterOutputFormat == RasterOutputFormat.TIFF)
							rasterRenderer.RenderPageRangeToMultipageTIFFFile(mainForm.CurrentPageIndex, mainForm.CurrentPageIndex, ExportDefaults.RasterTiffCompression, filenameToOpen);
						else
							rasterRenderer.RenderPageToFile(mainForm.CurrentPageIndex, ExportDefaults.RasterOutputFormat, filenameToOpen);

						if (useParams)
						{
							// The .ini stores the renderer's resolution and JPEG quality, the TIFF
							// compression, and the password passed through IniFile.Protect. It is
							// saved as the image path with .ini appended.
							IniFile iniFile = new IniFile();
							iniFile.SetKeyValue("Settings", StringTable.Get(4466), Convert.ToString(rasterRenderer.Resolution));
							iniFile.SetKeyValue("Settings", "JpegCompression", Convert.ToString(rasterRenderer.JPEGQuality));
							iniFile.SetKeyValue("Settings", "TiffCompressionFormat", Convert.ToString(ExportDefaults.RasterTiffCompression));
							iniFile.SetKeyValue("Settings", "Password", IniFile.Protect(rasterRenderer.Password));
							iniFile.Save(filenameToOpen + ".ini");
						}
					}
					else
					{
						var pageCount = mainForm.PageCount;
						// Page numbers are zero-padded to the digit count of the page count, so
						// the names sort in page order. With 120 pages the format is 000, and page
						// 7 becomes _p007.
						string pageNumberFormat = new string('0', pageCount.ToString(CultureInfo.InvariantCulture).Length);
						for (int i = 0; i < pageCount; i++)
						{
							string path = Path.GetFileNameWithoutExtension(mainForm.PDFFile) + "_p" + (i + 1).ToString(pageNumberFormat) + this.RasterExtFromRasterOutputFormat(ExportDefaults.RasterOutputFormat);
							path = Path.Combine(folderPathToSaveTo, path);
							// The first page's file is the one opened later when OpenOutputFile is
							// set.
							if (i == 0)
								filenameToOpen = path;

							// The extraction area is set again before every page is rendered.
							if (mainForm.SelectionInPoints.Length > 0)
								rasterRenderer.SetExtractionArea(mainForm.SelectionInPoints[0]);

							if (ExportDefaults.RasterOutputFormat == RasterOutputFormat.TIFF)
								rasterRenderer.RenderPageRangeToMultipageTIFFFile(i, i, ExportDefaults.RasterTiffCompression, path);
							else
								rasterRenderer.RenderPageToFile(i, ExportDefaults.RasterOutputFormat, path);

							if (useParams)
							{
								IniFile iniFile = new IniFile();
								iniFile.SetKeyValue("Settings", StringTable.Get(4466), Convert.ToString(rasterRenderer.Resolution));
								iniFile.SetKeyValue("Settings", "JpegCompression", Convert.ToString(rasterRenderer.JPEGQuality));
								iniFile.SetKeyValue("Settings", "TiffCompressionFormat", Convert.ToString(ExportDefaults.RasterTiffCompression));
								iniFile.SetKeyValue("Settings", "Password", IniFile.Protect(rasterRenderer.Password));
								iniFile.Save(path + ".ini");
							}
						}
					}

					// A file is only opened when a path was produced. The folder opened is
					// LastSaveFolder, which was just set to the chosen file's directory or to the
					// chosen folder.
					if (Startup.ViewerConfig.OpenOutputFile && !string.IsNullOrEmpty(filenameToOpen))
						Process.Start(filenameToOpen);

                    if (Startup.ViewerConfig.OpenOutputFolder)
                        Process.Start(Startup.ViewerConfig.LastSaveFolder);
				}
				catch (Exception ex)
				{
					// Any failure while loading or rendering is shown in a message box captioned
					// with the control's AccessibleDescription. Files already written stay on
					// disk.
					MessageBox.Show(ex.Message, AccessibleDescription);
				}
				finally
				{
					mainForm.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Close this control by closing the enclosing form.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// FindForm returns null when the control is not hosted in a form, in which case
			// nothing happens.
			Form form = FindForm();
			if (form != null) form.Close();
		}

		/// <summary>
		/// When the context menu of the extraction area gets opened, update its contents
		/// to reflect the current selection.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Used to cancel opening when nothing is selected.</param>
		private void ctxMenu_RasterPageExtractionArea_Opening(object sender, CancelEventArgs e)
		{
			// With no selection the menu is cancelled, so the three copy items are only shown when
			// a rectangle exists.
			var areas = mainForm.SelectionInPoints;
			if (areas.Length == 0)
			{
				e.Cancel = true;
				return;
			}
			// The three items share the first rectangle and differ only in their format strings
			// from Strings.
			mnuRasterPageExtractionArea1.Text = string.Format(Strings.RasterPageExtractionArea_Area1, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture));
			mnuRasterPageExtractionArea2.Text = string.Format(Strings.RasterPageExtractionArea_Area2, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture));
			mnuRasterPageExtractionArea3.Text = string.Format(Strings.RasterPageExtractionArea_Area3, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture));
		}

		private void mnuRasterPageExtractionArea1_Click(object sender, EventArgs e)
		{
			var areas = mainForm.SelectionInPoints;
			// Copies the first rectangle in the Area1 copy format and beeps as confirmation. The
			// other two handlers do the same with their own format strings.
			Clipboard.SetText(string.Format(Strings.RasterPageExtractionArea_Area1_Copy, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		private void mnuRasterPageExtractionArea2_Click(object sender, EventArgs e)
		{
			var areas = mainForm.SelectionInPoints;
			Clipboard.SetText(string.Format(Strings.RasterPageExtractionArea_Area2_Copy, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		private void mnuRasterPageExtractionArea3_Click(object sender, EventArgs e)
		{
			var areas = mainForm.SelectionInPoints;
			Clipboard.SetText(string.Format(Strings.RasterPageExtractionArea_Area3_Copy, areas[0].Left.ToString("f3", CultureInfo.InvariantCulture), areas[0].Top.ToString("f3", CultureInfo.InvariantCulture), areas[0].Width.ToString("f3", CultureInfo.InvariantCulture), areas[0].Height.ToString("f3", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		/// <summary>
		/// When clicked, open the context menu of the extraction area.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Not used.</param>
		private void lblExtractionArea_Click(object sender, EventArgs e)
		{
			// Shows the menu at the cursor. Its Opening handler still runs and cancels the menu
			// when nothing is selected.
			labelExtractionArea.ContextMenuStrip.Show(MousePosition);
		}

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The main form holds references to these handlers through its events. Removing
				// them keeps the main form from calling into this control after disposal.
				mainForm.DocumentChanged -= mainForm_DocumentChanged;
				mainForm.SelectionChanged -= mainForm_SelectionChanged;
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns the context menu and tooltip, which are created with it and disposed through it in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelResolution;
		private System.Windows.Forms.ComboBox comboResolution;
		private System.Windows.Forms.Label labelJPEGQualityHint;
		private System.Windows.Forms.Label labelJPEGQuality;
		private System.Windows.Forms.Label labelTIFFCompression;
		private System.Windows.Forms.Label labelOutputFormat;
		private System.Windows.Forms.NumericUpDown numericJPEGQuality;
		private System.Windows.Forms.ComboBox comboTIFFCompression;
		private System.Windows.Forms.ComboBox comboOutputFormat;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.RadioButton radSingleFile;
		private System.Windows.Forms.RadioButton radMultipleFiles;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label labelExtractionArea;
		private System.Windows.Forms.GroupBox groupExtractionArea;
		private System.Windows.Forms.ContextMenuStrip ctxMenu_RasterPageExtractionArea;
		private System.Windows.Forms.ToolStripMenuItem mnuRasterPageExtractionAreaTitle;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuRasterPageExtractionArea1;
		private System.Windows.Forms.ToolStripMenuItem mnuRasterPageExtractionArea2;
		private System.Windows.Forms.ToolStripMenuItem mnuRasterPageExtractionArea3;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Creates and lays out the child controls and wires their event handlers. Control names
		/// and display texts are looked up through StringTable.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelResolution = new System.Windows.Forms.Label();
			this.comboResolution = new System.Windows.Forms.ComboBox();
			this.labelJPEGQualityHint = new System.Windows.Forms.Label();
			this.labelJPEGQuality = new System.Windows.Forms.Label();
			this.labelTIFFCompression = new System.Windows.Forms.Label();
			this.labelOutputFormat = new System.Windows.Forms.Label();
			this.numericJPEGQuality = new System.Windows.Forms.NumericUpDown();
			this.comboTIFFCompression = new System.Windows.Forms.ComboBox();
			this.comboOutputFormat = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnConvert = new System.Windows.Forms.Button();
			this.radSingleFile = new System.Windows.Forms.RadioButton();
			this.radMultipleFiles = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.labelExtractionArea = new System.Windows.Forms.Label();
			this.groupExtractionArea = new System.Windows.Forms.GroupBox();
			this.ctxMenu_RasterPageExtractionArea = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuRasterPageExtractionAreaTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRasterPageExtractionArea1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRasterPageExtractionArea2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRasterPageExtractionArea3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numericJPEGQuality)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupExtractionArea.SuspendLayout();
			this.ctxMenu_RasterPageExtractionArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelResolution
			// 
			this.labelResolution.AutoSize = true;
			this.labelResolution.Location = new System.Drawing.Point(8, 73);
			this.labelResolution.Name = StringTable.Get(377);
			this.labelResolution.Size = new System.Drawing.Size(81, 13);
			this.labelResolution.TabIndex = 23;
			this.labelResolution.Text = StringTable.Get(4505);
			// 
			// comboResolution
			// 
			this.comboResolution.FormattingEnabled = true;
			this.comboResolution.Items.AddRange(new object[] {
				StringTable.Get(4521),
				StringTable.Get(4524),
				StringTable.Get(4527),
				StringTable.Get(4531),
				StringTable.Get(4535),
				StringTable.Get(4539),
				StringTable.Get(4543),
				StringTable.Get(4547)});
			this.comboResolution.Location = new System.Drawing.Point(116, 70);
			this.comboResolution.Name = StringTable.Get(4552);
			this.comboResolution.Size = new System.Drawing.Size(90, 21);
			this.comboResolution.TabIndex = 0;
			this.comboResolution.SelectedIndexChanged += new System.EventHandler(this.comboResolution_SelectedIndexChanged);
			this.comboResolution.TextChanged += new System.EventHandler(this.comboResolution_TextChanged);
			// 
			// labelJPEGQualityHint
			// 
			this.labelJPEGQualityHint.AutoSize = true;
			this.labelJPEGQualityHint.Location = new System.Drawing.Point(169, 126);
			this.labelJPEGQualityHint.Name = StringTable.Get(430);
			this.labelJPEGQualityHint.Size = new System.Drawing.Size(150, 13);
			this.labelJPEGQualityHint.TabIndex = 22;
			this.labelJPEGQualityHint.Text = StringTable.Get(4566);
			// 
			// labelJPEGQuality
			// 
			this.labelJPEGQuality.AutoSize = true;
			this.labelJPEGQuality.Location = new System.Drawing.Point(7, 126);
			this.labelJPEGQuality.Name = StringTable.Get(469);
			this.labelJPEGQuality.Size = new System.Drawing.Size(81, 13);
			this.labelJPEGQuality.TabIndex = 21;
			this.labelJPEGQuality.Text = StringTable.Get(9672);
			// 
			// labelTIFFCompression
			// 
			this.labelTIFFCompression.AutoSize = true;
			this.labelTIFFCompression.Location = new System.Drawing.Point(7, 153);
			this.labelTIFFCompression.Name = StringTable.Get(509);
			this.labelTIFFCompression.Size = new System.Drawing.Size(91, 13);
			this.labelTIFFCompression.TabIndex = 20;
			this.labelTIFFCompression.Text = StringTable.Get(4628);
			// 
			// labelOutputFormat
			// 
			this.labelOutputFormat.AutoSize = true;
			this.labelOutputFormat.Location = new System.Drawing.Point(8, 100);
			this.labelOutputFormat.Name = StringTable.Get(329);
			this.labelOutputFormat.Size = new System.Drawing.Size(102, 13);
			this.labelOutputFormat.TabIndex = 19;
			this.labelOutputFormat.Text = StringTable.Get(9688);
			// 
			// numericJPEGQuality
			// 
			this.numericJPEGQuality.Location = new System.Drawing.Point(116, 124);
			this.numericJPEGQuality.Name = StringTable.Get(4645);
			this.numericJPEGQuality.Size = new System.Drawing.Size(48, 20);
			this.numericJPEGQuality.TabIndex = 2;
			this.numericJPEGQuality.ValueChanged += new System.EventHandler(this.numericJPEGQuality_ValueChanged);
			// 
			// comboTIFFCompression
			// 
			this.comboTIFFCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTIFFCompression.FormattingEnabled = true;
			this.comboTIFFCompression.Items.AddRange(new object[] {
				StringTable.Get(4660),
				StringTable.Get(4665),
				StringTable.Get(4669),
				StringTable.Get(4676),
				StringTable.Get(4683),
				StringTable.Get(4688)});
			this.comboTIFFCompression.Location = new System.Drawing.Point(115, 150);
			this.comboTIFFCompression.Name = StringTable.Get(4692);
			this.comboTIFFCompression.Size = new System.Drawing.Size(90, 21);
			this.comboTIFFCompression.TabIndex = 3;
			this.comboTIFFCompression.SelectedIndexChanged += new System.EventHandler(this.comboTIFFCompression_SelectedIndexChanged);
			// 
			// comboOutputFormat
			// 
			this.comboOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOutputFormat.FormattingEnabled = true;
			this.comboOutputFormat.Items.AddRange(new object[] {
				StringTable.Get(9708),
				StringTable.Get(4683),
				StringTable.Get(9712),
				StringTable.Get(9716),
				StringTable.Get(9721)});
			this.comboOutputFormat.Location = new System.Drawing.Point(116, 97);
			this.comboOutputFormat.Name = StringTable.Get(9725);
			this.comboOutputFormat.Size = new System.Drawing.Size(90, 21);
			this.comboOutputFormat.TabIndex = 1;
			this.comboOutputFormat.SelectedIndexChanged += new System.EventHandler(this.comboOutputFormat_SelectedIndexChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.LimeGreen;
			this.panel1.Controls.Add(this.btnConvert);
			this.panel1.Location = new System.Drawing.Point(224, 253);
			this.panel1.Name = StringTable.Get(2736);
			this.panel1.Padding = new System.Windows.Forms.Padding(2);
			this.panel1.Size = new System.Drawing.Size(79, 27);
			this.panel1.TabIndex = 7;
			// 
			// btnConvert
			// 
			this.btnConvert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnConvert.Location = new System.Drawing.Point(2, 2);
			this.btnConvert.Name = StringTable.Get(2467);
			this.btnConvert.Size = new System.Drawing.Size(75, 23);
			this.btnConvert.TabIndex = 0;
			this.btnConvert.Text = StringTable.Get(2473);
			this.btnConvert.UseVisualStyleBackColor = true;
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// radSingleFile
			// 
			this.radSingleFile.AutoCheck = false;
			this.radSingleFile.AutoSize = true;
			this.radSingleFile.Location = new System.Drawing.Point(8, 8);
			this.radSingleFile.Name = StringTable.Get(2814);
			this.radSingleFile.Size = new System.Drawing.Size(125, 17);
			this.radSingleFile.TabIndex = 24;
			this.radSingleFile.TabStop = true;
			this.radSingleFile.Text = StringTable.Get(7891);
			this.radSingleFile.UseVisualStyleBackColor = true;
			this.radSingleFile.Click += new System.EventHandler(this.radSingleFile_Click);
			// 
			// radMultipleFiles
			// 
			this.radMultipleFiles.AutoCheck = false;
			this.radMultipleFiles.AutoSize = true;
			this.radMultipleFiles.Location = new System.Drawing.Point(8, 31);
			this.radMultipleFiles.Name = StringTable.Get(7862);
			this.radMultipleFiles.Size = new System.Drawing.Size(107, 17);
			this.radMultipleFiles.TabIndex = 25;
			this.radMultipleFiles.TabStop = true;
			this.radMultipleFiles.Text = StringTable.Get(7873);
			this.radMultipleFiles.UseVisualStyleBackColor = true;
			this.radMultipleFiles.Click += new System.EventHandler(this.radMultipleFiles_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(309, 255);
			this.btnClose.Name = StringTable.Get(2742);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 26;
			this.btnClose.Text = StringTable.Get(608);
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// labelExtractionArea
			// 
			this.labelExtractionArea.ContextMenuStrip = this.ctxMenu_RasterPageExtractionArea;
			this.labelExtractionArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelExtractionArea.Font = new System.Drawing.Font(StringTable.Get(290), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelExtractionArea.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelExtractionArea.Location = new System.Drawing.Point(6, 17);
			this.labelExtractionArea.Name = StringTable.Get(2476);
			this.labelExtractionArea.Size = new System.Drawing.Size(361, 30);
			this.labelExtractionArea.TabIndex = 14;
			this.labelExtractionArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.labelExtractionArea, StringTable.Get(4711));
			this.labelExtractionArea.Click += new System.EventHandler(this.lblExtractionArea_Click);
			// 
			// groupExtractionArea
			// 
			this.groupExtractionArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupExtractionArea.Controls.Add(this.labelExtractionArea);
			this.groupExtractionArea.Font = new System.Drawing.Font(StringTable.Get(290), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupExtractionArea.Location = new System.Drawing.Point(11, 187);
			this.groupExtractionArea.Name = StringTable.Get(2676);
			this.groupExtractionArea.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.groupExtractionArea.Size = new System.Drawing.Size(373, 53);
			this.groupExtractionArea.TabIndex = 27;
			this.groupExtractionArea.TabStop = false;
			this.groupExtractionArea.Text = StringTable.Get(2686);
			// 
			// ctxMenu_RasterPageExtractionArea
			// 
			this.ctxMenu_RasterPageExtractionArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuRasterPageExtractionAreaTitle,
				this.toolStripSeparator1,
				this.mnuRasterPageExtractionArea1,
				this.mnuRasterPageExtractionArea2,
				this.mnuRasterPageExtractionArea3});
			this.ctxMenu_RasterPageExtractionArea.Name = StringTable.Get(2539);
			this.ctxMenu_RasterPageExtractionArea.Size = new System.Drawing.Size(175, 120);
			this.ctxMenu_RasterPageExtractionArea.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_RasterPageExtractionArea_Opening);
			// 
			// mnuRasterPageExtractionAreaTitle
			// 
			this.mnuRasterPageExtractionAreaTitle.Enabled = false;
			this.mnuRasterPageExtractionAreaTitle.Name = StringTable.Get(2557);
			this.mnuRasterPageExtractionAreaTitle.Size = new System.Drawing.Size(174, 22);
			this.mnuRasterPageExtractionAreaTitle.Text = StringTable.Get(2590);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = StringTable.Get(2609);
			this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
			// 
			// mnuRasterPageExtractionArea1
			// 
			this.mnuRasterPageExtractionArea1.Name = StringTable.Get(2629);
			this.mnuRasterPageExtractionArea1.Size = new System.Drawing.Size(174, 22);
			this.mnuRasterPageExtractionArea1.Text = StringTable.Get(2639);
			this.mnuRasterPageExtractionArea1.Click += new System.EventHandler(this.mnuRasterPageExtractionArea1_Click);
			// 
			// mnuRasterPageExtractionArea2
			// 
			this.mnuRasterPageExtractionArea2.Name = StringTable.Get(2645);
			this.mnuRasterPageExtractionArea2.Size = new System.Drawing.Size(174, 22);
			this.mnuRasterPageExtractionArea2.Text = StringTable.Get(2656);
			this.mnuRasterPageExtractionArea2.Click += new System.EventHandler(this.mnuRasterPageExtractionArea2_Click);
			// 
			// mnuRasterPageExtractionArea3
			// 
			this.mnuRasterPageExtractionArea3.Name = StringTable.Get(2659);
			this.mnuRasterPageExtractionArea3.Size = new System.Drawing.Size(174, 22);
			this.mnuRasterPageExtractionArea3.Text = StringTable.Get(2669);
			this.mnuRasterPageExtractionArea3.Click += new System.EventHandler(this.mnuRasterPageExtractionArea3_Click);
			// 
			// PropertiesConvertToRasterImage
			// 
			this.AccessibleDescription = StringTable.Get(9746);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupExtractionArea);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.radMultipleFiles);
			this.Controls.Add(this.radSingleFile);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelResolution);
			this.Controls.Add(this.comboResolution);
			this.Controls.Add(this.labelJPEGQualityHint);
			this.Controls.Add(this.labelJPEGQuality);
			this.Controls.Add(this.labelTIFFCompression);
			this.Controls.Add(this.labelOutputFormat);
			this.Controls.Add(this.numericJPEGQuality);
			this.Controls.Add(this.comboTIFFCompression);
			this.Controls.Add(this.comboOutputFormat);
			this.MinimumSize = new System.Drawing.Size(392, 288);
			this.Name = StringTable.Get(9770);
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(392, 288);
			((System.ComponentModel.ISupportInitialize)(this.numericJPEGQuality)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupExtractionArea.ResumeLayout(false);
			this.ctxMenu_RasterPageExtractionArea.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
	#endregion
}
