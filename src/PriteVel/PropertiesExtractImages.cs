/*
 * Lets the user pick an image format, a page range and an optional selection area, then pulls
 * embedded images out of the main form's loaded PDF with ImageExtractor and writes them as
 * numbered files into a chosen folder. Settings live in static ExportDefaults fields. The
 * constructor loads them into the controls, and each change handler writes them back, so choices
 * carry over to the next instance. The control subscribes to the main form's selection and
 * document events to keep the area label and page limits current, and unsubscribes in Dispose. A
 * context menu on the area label copies the selected rectangle to the clipboard as script text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using Bytescout.PDFExtractor;

namespace PriteVel
{
	public class PropertiesExtractImages : UserControl
	{
		/// <summary>
		/// Source of the document path, password, page count and selection; the control never loads
		/// a document itself.
		/// </summary>
		private readonly MainForm _mainForm;

		public PropertiesExtractImages(MainForm mainForm)
		{
			_mainForm = mainForm;

			InitializeComponent();

			for (int i = 0; i < cmbFormat.Items.Count; i++)
			{
				string fmt = (string)cmbFormat.Items[i];
				// ImageFormat.ToString gives names such as "Png" or "Tiff", which are matched
				// case-insensitively inside the longer combo texts. For example, "Png" is found in
				// "Portable Network Graphics (PNG)". If no entry matches, nothing is selected.
				if (fmt.IndexOf(ExportDefaults.ImageFileFormat.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
				{
					cmbFormat.SelectedIndex = i;
					break;
				}
			}
			chkRawImages.Checked = ExportDefaults.ImageExtractRaw;

			RectangleF[] selection = _mainForm.SelectionInPoints;
			// Only the first selection rectangle is shown. The "0.0###" invariant format keeps at
			// least one and at most four decimals with a dot separator, so 72 becomes "72.0" and
			// 12.34567 becomes "12.3457".
			lblArea.Text = (selection.Length > 0) ? string.Format(StringTable.ExtractImagesAreaInPoints, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture)) : StringTable.ExtractImagesEntireDocument;
			rbAll.Checked = ExportDefaults.ImageAllPages;
			rbRange.Checked = !ExportDefaults.ImageAllPages;
			// Maximum is set before Value so that the assignment two lines down stays within
			// range; with no document both spinners are limited to page 1.
			numFrom.Maximum = (_mainForm.IsDocumentLoaded) ? _mainForm.PageCount : 1;
			// Stored page indexes are zero-based while the spinner is one-based, so the stored
			// value is clamped to the last index. With 10 pages and a stored start of 14, min(14,
			// 9) gives 9 and the spinner shows 10.
			ExportDefaults.ImagePageStart = Math.Min(ExportDefaults.ImagePageStart, (int)numFrom.Maximum - 1);
			numFrom.Value = ExportDefaults.ImagePageStart + 1;
			numFrom.Enabled = rbRange.Checked;
			numTo.Maximum = (_mainForm.IsDocumentLoaded) ? _mainForm.PageCount : 1;
			ExportDefaults.ImagePageEnd = Math.Min(ExportDefaults.ImagePageEnd, (int)numTo.Maximum - 1);
			numTo.Value = ExportDefaults.ImagePageEnd + 1;
			numTo.Enabled = rbRange.Checked;
            panelStatus.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;

			_mainForm.SelectionChanged += new EventHandler(_mainForm_SelectionChanged);
			_mainForm.DocumentChanged += new EventHandler(_mainForm_DocumentChanged);
		}

		void _mainForm_SelectionChanged(object sender, EventArgs e)
		{
			RectangleF[] selection = _mainForm.SelectionInPoints;
			lblArea.Text = (selection.Length > 0) ? string.Format(StringTable.ExtractImagesAreaInPoints, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture)) : StringTable.ExtractImagesEntireDocument;
		}

		void _mainForm_DocumentChanged(object sender, EventArgs e)
		{
			// A new or closed document resets both spinners to page 1, which through the
			// ValueChanged handlers resets the stored start and end to index 0.
			if (_mainForm.IsDocumentLoaded)
			{
				numFrom.Maximum = _mainForm.PageCount;
				numTo.Maximum = _mainForm.PageCount;
			}
			else
			{
				numFrom.Maximum = 1;
				numTo.Maximum = 1;
			}
			numFrom.Value = 1;
			numTo.Value = 1;
			panelStatus.BackColor = _mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

		void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo items are compared with StringTable constants; a selection that equals
			// none of them leaves ExportDefaults.ImageFileFormat unchanged.
			switch ((string)cmbFormat.SelectedItem)
			{
				case StringTable.ExtractToTypePng:
					ExportDefaults.ImageFileFormat = ImageFormat.Png;
					break;
				case StringTable.ExtractToTypeJpeg:
					ExportDefaults.ImageFileFormat = ImageFormat.Jpeg;
					break;
				case StringTable.ExtractToTypeTiff:
					ExportDefaults.ImageFileFormat = ImageFormat.Tiff;
					break;
				case StringTable.ExtractToTypeGif:
					ExportDefaults.ImageFileFormat = ImageFormat.Gif;
					break;
				case StringTable.ExtractToTypeBmp:
					ExportDefaults.ImageFileFormat = ImageFormat.Bmp;
					break;
			}
		}

		void chkRawImages_CheckedChanged(object sender, EventArgs e)
		{
			ExportDefaults.ImageExtractRaw = chkRawImages.Checked;
		}

		/// <summary>
		/// Both radio buttons have AutoCheck turned off in the designer, so these click handlers
		/// set both check states themselves and enable or disable the page spinners to match.
		/// </summary>
		void rbAll_Click(object sender, EventArgs e)
		{
			rbRange.Checked = false;
			rbAll.Checked = true;
            numFrom.Enabled = false;
            numTo.Enabled = false;
			ExportDefaults.ImageAllPages = true;
		}

		void rbRange_Click(object sender, EventArgs e)
		{
			rbRange.Checked = true;
			rbAll.Checked = false;
            numFrom.Enabled = true;
            numTo.Enabled = true;
			ExportDefaults.ImageAllPages = false;
		}

		void numFrom_ValueChanged(object sender, EventArgs e)
		{
			// Converts the one-based spinner value to the zero-based page index used by the
			// extraction loop.
			ExportDefaults.ImagePageStart = (int)numFrom.Value - 1;
		}

		void numTo_ValueChanged(object sender, EventArgs e)
		{
			ExportDefaults.ImagePageEnd = (int)numTo.Value - 1;
		}

		void btnExtract_Click(object sender, EventArgs e)
		{
			if (!_mainForm.IsDocumentLoaded)
			{
				// Without a document the user may open one through the main form, but the method
				// returns either way, so Extract has to be pressed again afterwards.
				DialogResult res = MessageBox.Show(StringTable.ExtractImagesNoLoadedFileQuery, AccessibleDescription, MessageBoxButtons.YesNo);
				if (res == DialogResult.Yes)
				{
					_mainForm.tsbOpen_Click(this, EventArgs.Empty);
				}
				return;
			}

			using FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			folderDialog.Description = StringTable.ExtractImagesSelectionOfFolder;
			folderDialog.SelectedPath = Startup.ViewerConfig.LastSaveFolder;
			if (folderDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The chosen folder is stored before extraction and is then read back as the output
			// directory for every file.
			Startup.ViewerConfig.LastSaveFolder = folderDialog.SelectedPath;

			_mainForm.Cursor = Cursors.WaitCursor;
			try
			{
				using (ImageExtractor extractor = new ImageExtractor(StringTable.EvaluationCompanyName, StringTable.EvaluationKey))
				{
					extractor.ExtractRawImages = ExportDefaults.ImageExtractRaw;
					extractor.Password = _mainForm.Password;

					// The area is limited to the first selection rectangle and is set before the
					// document loads; with no selection the whole page is used.
					if (_mainForm.SelectionInPoints.Length > 0)
					{
						extractor.SetExtractionArea(_mainForm.SelectionInPoints[0]);
					}

					extractor.LoadDocumentFromFile(_mainForm.PDFFile);
					int rangeFrom, rangeTo;
					int savedCount = 0;
					// The all-pages case takes indexes 0 to PageCount-1. In range mode, a start
					// greater than the end makes the loop run zero times, which ends in the
					// nothing-extracted message.
					if (ExportDefaults.ImageAllPages)
					{
						rangeFrom = 0;
						rangeTo = _mainForm.PageCount - 1;
					}
					else
					{
						rangeFrom = ExportDefaults.ImagePageStart;
						rangeTo = ExportDefaults.ImagePageEnd;
					}
					for (int i = rangeFrom; i <= rangeTo; i++)
					{
						// Images on each page are walked as a cursor: GetFirstPageImage positions
						// on the first image, and GetNextImage advances until it returns false.
						if (extractor.GetFirstPageImage(i))
						{
							do
							{
								string extension = "";
								// If the format is none of the five listed, the extension stays
								// empty and the file is written without one.
								if (ExportDefaults.ImageFileFormat.Equals(ImageFormat.Png))
								{
									extension = ".png";
								}
								else if (ExportDefaults.ImageFileFormat.Equals(ImageFormat.Jpeg))
								{
									extension = ".jpg";
								}
								else if (ExportDefaults.ImageFileFormat.Equals(ImageFormat.Tiff))
								{
									extension = ".tif";
								}
								else if (ExportDefaults.ImageFileFormat.Equals(ImageFormat.Gif))
								{
									extension = ".gif";
								}
								else if (ExportDefaults.ImageFileFormat.Equals(ImageFormat.Bmp))
								{
									extension = ".bmp";
								}
								// The counter runs across all pages rather than restarting per
								// page, so names never repeat within one run. For example, the
								// thirteenth image saved as PNG becomes "image0012.png".
								string imgFile = Path.Combine(Startup.ViewerConfig.LastSaveFolder, "image" + savedCount.ToString("0000") + extension);
								// Any file left by an earlier run with the same name is removed
								// first, so existing images in the folder are overwritten in
								// sequence.
								File.Delete(imgFile);
								extractor.SaveCurrentImageToFile(imgFile, ExportDefaults.ImageFileFormat);
								savedCount++;
							}
							while (extractor.GetNextImage());
						}
					}
					if (savedCount == 0)
					{
						MessageBox.Show(StringTable.ExtractImagesNothingQuery, AccessibleDescription);
					}
					else if (Startup.ViewerConfig.OpenOutputFolder)
					{
						// The folder is opened through the shell only when at least one image was
						// saved and the configuration asks for it.
						System.Diagnostics.Process.Start(Startup.ViewerConfig.LastSaveFolder);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure from loading, extracting or saving ends the run with the exception
				// text. Files already written stay in place, and the finally block restores the
				// cursor.
				MessageBox.Show(ex.Message, AccessibleDescription);
			}
			finally
			{
				_mainForm.Cursor = Cursors.Default;
			}
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			Form f = this.FindForm();
			if (f != null)
			{
				f.Close();
			}
		}

        void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
			RectangleF[] selection = _mainForm.SelectionInPoints;
	        // Cancelling the opening keeps the copy menu hidden while there is no rectangle, so
	        // the click handlers below are only reached when a selection exists.
	        if (selection.Length == 0)
	        {
		        e.Cancel = true;
		        return;
	        }
	        miVBS.Text = string.Format(StringTable.MenuCopyAsVBS, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture));
	        miJScript.Text = string.Format(StringTable.MenuCopyAsJScript, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture));
			miPowerShell.Text = string.Format(StringTable.MenuCopyAsPowerShell, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture));
		}

		void miVBS_Click(object sender, EventArgs e)
		{
			RectangleF[] selection = _mainForm.SelectionInPoints;
			Clipboard.SetText(string.Format(StringTable.CopyAsVBS, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture)));
			System.Media.SystemSounds.Beep.Play();
		}

		void miJScript_Click(object sender, EventArgs e)
		{
			RectangleF[] selection = _mainForm.SelectionInPoints;
			Clipboard.SetText(string.Format(StringTable.CopyAsJScript, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture)));
			System.Media.SystemSounds.Beep.Play();
		}

		void miPowerShell_Click(object sender, EventArgs e)
		{
			RectangleF[] selection = _mainForm.SelectionInPoints;
			Clipboard.SetText(string.Format(StringTable.CopyAsPowerShell, selection[0].Left.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Top.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Width.ToString("0.0###", CultureInfo.InvariantCulture), selection[0].Height.ToString("0.0###", CultureInfo.InvariantCulture)));
			System.Media.SystemSounds.Beep.Play();
        }

        void lblArea_Click(object sender, EventArgs e)
        {
            // A left click shows the same menu as a right click; its Opening handler still runs
            // and may cancel it.
            lblArea.ContextMenuStrip.Show(Control.MousePosition);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate for the same instance method compares equal to the one added, so
				// these lines detach the handlers added in the constructor. Otherwise the main
				// form would keep calling into a disposed control.
				_mainForm.SelectionChanged -= new EventHandler(_mainForm_SelectionChanged);
				_mainForm.DocumentChanged -= new EventHandler(_mainForm_DocumentChanged);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Visual designer generated code

		/// <summary>
		/// Owns the context menu and tooltip, so disposing it in Dispose also releases those
		/// components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both spinners start with a minimum and maximum of 1 here; the constructor raises the
		/// maximum to the page count afterwards.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.btnExtract = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkRawImages = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.numTo = new System.Windows.Forms.NumericUpDown();
            this.numFrom = new System.Windows.Forms.NumericUpDown();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.grpArea = new System.Windows.Forms.GroupBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCopyTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miVBS = new System.Windows.Forms.ToolStripMenuItem();
            this.miJScript = new System.Windows.Forms.ToolStripMenuItem();
            this.miPowerShell = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).BeginInit();
            this.grpArea.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "Portable Network Graphics (PNG)",
            "JPEG",
            "Tag Image File format (TIFF)",
            "Compuserve (GIF)",
            "BitMap (BMP)"});
            this.cmbFormat.Location = new System.Drawing.Point(116, 8);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(76, 21);
            this.cmbFormat.TabIndex = 1;
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(8, 11);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(102, 13);
            this.lblFormat.TabIndex = 0;
            this.lblFormat.Text = "Extract to image file:";
            // 
            // panelStatus
            // 
            this.panelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStatus.BackColor = System.Drawing.Color.LimeGreen;
            this.panelStatus.Controls.Add(this.btnExtract);
            this.panelStatus.Location = new System.Drawing.Point(185, 199);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Padding = new System.Windows.Forms.Padding(2);
            this.panelStatus.Size = new System.Drawing.Size(79, 27);
            this.panelStatus.TabIndex = 9;
            // 
            // btnExtract
            // 
            this.btnExtract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExtract.Location = new System.Drawing.Point(2, 2);
            this.btnExtract.Name = "btnExtract";
            this.btnExtract.Size = new System.Drawing.Size(75, 23);
            this.btnExtract.TabIndex = 0;
            this.btnExtract.Text = "Extract";
            this.btnExtract.UseVisualStyleBackColor = true;
            this.btnExtract.Click += new System.EventHandler(this.btnExtract_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(270, 201);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkRawImages
            // 
            this.chkRawImages.AutoSize = true;
            this.chkRawImages.Location = new System.Drawing.Point(8, 37);
            this.chkRawImages.Name = "chkRawImages";
            this.chkRawImages.Size = new System.Drawing.Size(232, 17);
            this.chkRawImages.TabIndex = 2;
            this.chkRawImages.Text = "&Extract all raw images, save as is if possible";
            this.chkRawImages.UseVisualStyleBackColor = true;
            this.chkRawImages.CheckedChanged += new System.EventHandler(this.chkRawImages_CheckedChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(202, 161);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(16, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "to";
            // 
            // numTo
            // 
            this.numTo.Location = new System.Drawing.Point(224, 159);
            this.numTo.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTo.Name = "numTo";
            this.numTo.Size = new System.Drawing.Size(44, 20);
            this.numTo.TabIndex = 8;
            this.numTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTo.ValueChanged += new System.EventHandler(this.numTo_ValueChanged);
            // 
            // numFrom
            // 
            this.numFrom.Location = new System.Drawing.Point(152, 159);
            this.numFrom.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFrom.Name = "numFrom";
            this.numFrom.Size = new System.Drawing.Size(44, 20);
            this.numFrom.TabIndex = 6;
            this.numFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFrom.ValueChanged += new System.EventHandler(this.numFrom_ValueChanged);
            // 
            // rbRange
            // 
            this.rbRange.AutoCheck = false;
            this.rbRange.AutoSize = true;
            this.rbRange.Location = new System.Drawing.Point(8, 159);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(138, 17);
            this.rbRange.TabIndex = 5;
            this.rbRange.TabStop = true;
            this.rbRange.Text = "Extract from page no.";
            this.rbRange.UseVisualStyleBackColor = true;
            this.rbRange.Click += new System.EventHandler(this.rbRange_Click);
            // 
            // rbAll
            // 
            this.rbAll.AutoCheck = false;
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(8, 136);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(121, 17);
            this.rbAll.TabIndex = 4;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Extract from all document pages";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.Click += new System.EventHandler(this.rbAll_Click);
            // 
            // grpArea
            // 
            this.grpArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArea.Controls.Add(this.lblArea);
            this.grpArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpArea.Location = new System.Drawing.Point(8, 69);
            this.grpArea.Name = "grpArea";
            this.grpArea.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.grpArea.Size = new System.Drawing.Size(337, 53);
            this.grpArea.TabIndex = 3;
            this.grpArea.TabStop = false;
            this.grpArea.Text = "Extraction area";
            // 
            // lblArea
            // 
            this.lblArea.ContextMenuStrip = this.contextMenuStrip1;
            this.lblArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblArea.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblArea.Location = new System.Drawing.Point(6, 17);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(325, 30);
            this.lblArea.TabIndex = 14;
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lblArea, "Right click to get extraction settings");
            this.lblArea.Click += new System.EventHandler(this.lblArea_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCopyTitle,
            this.toolStripSeparator3,
            this.miVBS,
            this.miJScript,
            this.miPowerShell});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(175, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // miCopyTitle
            // 
            this.miCopyTitle.Enabled = false;
            this.miCopyTitle.Name = "miCopyTitle";
            this.miCopyTitle.Size = new System.Drawing.Size(174, 22);
            this.miCopyTitle.Text = "Copy to clibpoard in ClearToPdf:";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(171, 6);
            // 
            // miVBS
            // 
            this.miVBS.Name = "miVBS";
            this.miVBS.Size = new System.Drawing.Size(174, 22);
            this.miVBS.Text = "Copy to clibpoard in VBS:";
            this.miVBS.Click += new System.EventHandler(this.miVBS_Click);
            // 
            // miJScript
            // 
            this.miJScript.Name = "miJScript";
            this.miJScript.Size = new System.Drawing.Size(174, 22);
            this.miJScript.Text = "Copy to clibpoard in JScript:";
            this.miJScript.Click += new System.EventHandler(this.miJScript_Click);
            // 
            // miPowerShell
            // 
            this.miPowerShell.Name = "miPowerShell";
            this.miPowerShell.Size = new System.Drawing.Size(174, 22);
            this.miPowerShell.Text = "Copy to clipboard in PowerShell";
            this.miPowerShell.Click += new System.EventHandler(this.miPowerShell_Click);
            // 
            // PropertiesExtractImages
            // 
            this.AccessibleDescription = "Extract Images";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.numTo);
            this.Controls.Add(this.numFrom);
            this.Controls.Add(this.rbRange);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.grpArea);
            this.Controls.Add(this.chkRawImages);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cmbFormat);
            this.MinimumSize = new System.Drawing.Size(353, 234);
            this.Name = "PropertiesExtractImages";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(353, 234);
            this.panelStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFrom)).EndInit();
            this.grpArea.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private ComboBox cmbFormat;
        private Label lblFormat;
        private Panel panelStatus;
        private Button btnExtract;
        private Button btnCancel;
        private CheckBox chkRawImages;
        private Label lblTo;
        private NumericUpDown numTo;
        private NumericUpDown numFrom;
        private RadioButton rbRange;
        private RadioButton rbAll;
        private GroupBox grpArea;
        private Label lblArea;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miCopyTitle;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem miVBS;
        private ToolStripMenuItem miJScript;
        private ToolStripMenuItem miPowerShell;
        private ToolTip toolTip;
	}
}
