/*
 * Provides a settings panel that converts the loaded PDF into one multipage TIFF file with the
 * Bytescout RasterRenderer. The resolution, JPEG quality and compression controls write straight
 * into the shared ExportDefaults values on every change, and the constructor reads those values
 * back when the panel is built. The constructor subscribes to the main form's DocumentChanged and
 * SelectionChanged events to keep a status colour and a selection label current, and Dispose
 * removes both handlers. Render asks for an output path, then renders the page range from 0 to -1,
 * limited to the first selection rectangle when one exists. Holding Shift during the click also
 * writes the parameters to an .ini file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Bytescout.PDFRenderer;

namespace PriteVel
{
	public class PropertiesConvertToMutipageTIFF : UserControl
	{
		/// <summary>
		/// Holds the combo index, and the TIFFCompression value, at which JPEG quality applies. The
		/// quality box is enabled only when the chosen compression equals this value.
		/// </summary>
		private const int JpegCompressionIndex = 4;

		/// <summary>
		/// Supplies the document state, file path, password and selection, and raises the events
		/// this panel listens to.
		/// </summary>
		private readonly MainForm m_main_form;

		private IContainer components;
		private Label labelResolution;
		private ComboBox comboBoxResolution;
		private Label labelJPEGQualityHint;
		private Label labelJPEGQuality;
		private Label labelCompression;
		private NumericUpDown numericUpDownJPEGQuality;
		private ComboBox comboBoxCompression;
		private Panel panelIsDocumentLoaded;
		private Button buttonRender;
		private Button buttonCancel;
		private Label labelSelection;
		private GroupBox groupBoxSelection;
		private ToolTip toolTip;
		private ContextMenuStrip contextMenuStripSelection;
		private ToolStripMenuItem toolStripMenuItemSelectionHeader;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem asToolStripMenuItemCopyAsX;
		private ToolStripMenuItem asToolStripMenuItemCopyAsString;
		private ToolStripMenuItem asToolStripMenuItemCopyAsCommaSeparated;

		public PropertiesConvertToMutipageTIFF(MainForm mainForm)
		{
			m_main_form = mainForm;
			// Must run before the lines below, which set control values. These assignments fire
			// the change handlers, and the handlers write the same values back into
			// ExportDefaults.
			InitializeComponent();
			comboBoxResolution.Text =
				ExportDefaults.RasterResolution.ToString(CultureInfo.InvariantCulture);
			numericUpDownJPEGQuality.Value = ExportDefaults.RasterJpegQuality;
			comboBoxCompression.SelectedIndex = (int)ExportDefaults.RasterTiffCompression;
			numericUpDownJPEGQuality.Enabled = ((int)ExportDefaults.RasterTiffCompression == JpegCompressionIndex);
			panelIsDocumentLoaded.BackColor = m_main_form.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
			var sel = m_main_form.SelectionInPoints;
			// Uses only the first rectangle, shown as Left Top Width Height with two decimals in
			// invariant culture, for example "10.00 20.50 100.00 50.00". Shows NA when there is no
			// selection.
			labelSelection.Text = sel.Length != 0 ? string.Format("{0} {1} {2} {3}", sel[0].Left.ToString("F2", CultureInfo.InvariantCulture), sel[0].Top.ToString("F2", CultureInfo.InvariantCulture), sel[0].Width.ToString("F2", CultureInfo.InvariantCulture), sel[0].Height.ToString("F2", CultureInfo.InvariantCulture)) : Properties.NA;

			// These subscriptions keep the panel reachable from the main form until Dispose
			// removes them.
			m_main_form.DocumentChanged += DocumentChanged;
			m_main_form.SelectionChanged += OnDocumentSelectionChanged;
		}

		private void DocumentChanged(object sender, EventArgs e)
		{
			// The panel wraps the Render button, so this colour appears as a green or red frame
			// around it.
			panelIsDocumentLoaded.BackColor = m_main_form.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
		}

		private void OnDocumentSelectionChanged(object sender, EventArgs e)
		{
			var sel = m_main_form.SelectionInPoints;
			labelSelection.Text = sel.Length != 0 ? string.Format("{0} {1} {2} {3}", sel[0].Left.ToString("F2", CultureInfo.InvariantCulture), sel[0].Top.ToString("F2", CultureInfo.InvariantCulture), sel[0].Width.ToString("F2", CultureInfo.InvariantCulture), sel[0].Height.ToString("F2", CultureInfo.InvariantCulture)) : Properties.NA;
		}

		private void comboBoxResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			int resolution;
			// Text that does not parse as an integer leaves the stored resolution unchanged. For
			// example, "150dpi" is ignored and "300" is stored. No range check is made here.
			if (int.TryParse(comboBoxResolution.Text, out resolution))
				ExportDefaults.RasterResolution = resolution;
		}

		private void comboBoxResolution_TextChanged(object sender, EventArgs e)
		{
			int resolution;
			// The combo is editable, so typed text arrives through this handler rather than
			// SelectedIndexChanged.
			if (int.TryParse(comboBoxResolution.Text, out resolution))
				ExportDefaults.RasterResolution = resolution;
		}

		private void numericUpDownJPEGQuality_ValueChanged(object sender, EventArgs e)
		{
			ExportDefaults.RasterJpegQuality = (int)numericUpDownJPEGQuality.Value;		
		}

		private void comboBoxCompression_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast relies on the order of the combo items matching the TIFFCompression values.
			ExportDefaults.RasterTiffCompression = (TIFFCompression)comboBoxCompression.SelectedIndex;
			numericUpDownJPEGQuality.Enabled = ((int)ExportDefaults.RasterTiffCompression == JpegCompressionIndex);
		}

		private void buttonRender_Click(object sender, EventArgs e)
		{
			// The Shift state is read at the click, before any dialog opens.
			bool keepShift = ((ModifierKeys & Keys.Shift) != 0);
			if (!m_main_form.IsDocumentLoaded)
			{
				var dr = MessageBox.Show(
					Properties.Message_Need_Open_Document,
					AccessibleDescription,
					MessageBoxButtons.YesNo);

				if (dr == DialogResult.Yes)
				{
					// After offering to open a file, the method returns without rendering, even if
					// a document was opened.
					m_main_form.tsbOpen_Click(this, EventArgs.Empty);
				}

				return;
			}
			using var dlg = new SaveFileDialog();
			dlg.Title = Properties.Save_File_Dialog_Convert_to_Multipage_TIFF;
			dlg.Filter = Properties.All_Files_Wildcard;
			dlg.FilterIndex = 1;
			dlg.DefaultExt = @".tif";
			// The default name is the PDF's base name with a .tif extension.
			dlg.FileName = Path.GetFileNameWithoutExtension(m_main_form.PDFFile) + @".tif";
			dlg.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;

			if (dlg.ShowDialog() != DialogResult.OK) return;

			string outputFileName = dlg.FileName;

			// The folder is saved before rendering, so it is updated even when the render fails.
			// OpenOutputFolder later opens this folder.
			Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(outputFileName);

			RasterRenderer renderer = new RasterRenderer(Properties.Registration_Name, Properties.Registration_Key);
			using (renderer)
			{
				m_main_form.Cursor = Cursors.WaitCursor;

				try
				{
					// The password is set before loading so that a protected document can be
					// opened.
					renderer.Password = m_main_form.Password;
					renderer.LoadDocumentFromFile(m_main_form.PDFFile);

					renderer.Resolution = ExportDefaults.RasterResolution;
					renderer.JPEGQuality = ExportDefaults.RasterJpegQuality;

					// The extraction area uses the same first selection rectangle that the label
					// shows.
					if (	/* in case of there is a selected area */
						m_main_form.SelectionInPoints.Length > 0)
					{
						/* then set this area as area for extraction, that we will get. */
						renderer.SetExtractionArea(m_main_form.SelectionInPoints[0]);
					}

					/* convert renderer PDF file to multipage TIFF */
					renderer.RenderPageRangeToMultipageTIFFFile(0, -1, ExportDefaults.RasterTiffCompression, outputFileName);

					if (keepShift)
					{
						// Create a *.ini file with all rendering parameters
						var ini = new IniFile();
						ini.SetKeyValue("Render PDF to Formats", "Resolution (dpi)", Convert.ToString(renderer.Resolution));
						ini.SetKeyValue("Render PDF to Formats", "JPEG Compression Quality", Convert.ToString(renderer.JPEGQuality));
						ini.SetKeyValue("Render PDF to Formats", "TIFF Compression", Convert.ToString(ExportDefaults.RasterTiffCompression));
						// Specifies user password for the PDF document if the PDF document is protected.
						ini.SetKeyValue("Render PDF to Formats", "Password", IniFile.Protect(renderer.Password));
						// The parameters are written next to the output as "<output>.ini", and the
						// password goes through IniFile.Protect.
						ini.Save(outputFileName + ".ini");
					}

					if (Startup.ViewerConfig.OpenOutputFile &&
						!string.IsNullOrEmpty(outputFileName))
						Process.Start(outputFileName);

					if (Startup.ViewerConfig.OpenOutputFolder)
						Process.Start(Startup.ViewerConfig.LastSaveFolder);
				}
				catch (Exception ex)
				{
					// Any failure while loading, rendering or writing the .ini is shown with the
					// panel's AccessibleDescription as the caption. The finally block then
					// restores the cursor.
					MessageBox.Show(ex.Message, AccessibleDescription);
				}
				finally
				{
					m_main_form.Cursor = Cursors.Default;
				}
			} /* using (renderer) */
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The panel may be hosted without a form, so Close is called only when one is found.
			Form form = FindForm();
			if (form != null)
				form.Close();
		}

		private void contextMenuStripSelection_Opening(object sender, CancelEventArgs e)
		{
			var sel = m_main_form.SelectionInPoints;
			// With no selection the menu is not shown. Otherwise the item captions are rebuilt
			// from the current rectangle each time the menu opens.
			if (sel.Length == 0)
			{
				e.Cancel = true;
				return;
			}
			asToolStripMenuItemCopyAsX.Text = string.Format(Properties.Copy_As_X, sel[0].Left.ToString("F2", CultureInfo.InvariantCulture), sel[0].Top.ToString("F2", CultureInfo.InvariantCulture), sel[0].Width.ToString("F2", CultureInfo.InvariantCulture), sel[0].Height.ToString("F2", CultureInfo.InvariantCulture));
			asToolStripMenuItemCopyAsString.Text = string.Format(Properties.Copy_As_String, sel[0].Left.ToString("F2", CultureInfo.InvariantCulture), sel[0].Top.ToString("F2", CultureInfo.InvariantCulture), sel[0].Width.ToString("F2", CultureInfo.InvariantCulture), sel[0].Height.ToString("F2", CultureInfo.InvariantCulture));
			asToolStripMenuItemCopyAsCommaSeparated.Text = string.Format(Properties.Copy_As_Comma_Separated, sel[0].Left.ToString("F2", CultureInfo.InvariantCulture), sel[0].Top.ToString("F2", CultureInfo.InvariantCulture), sel[0].Width.ToString("F2", CultureInfo.InvariantCulture), sel[0].Height.ToString("F2", CultureInfo.InvariantCulture));
		}

		private void copyAsXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The three copy handlers index sel[0] directly and rely on the Opening handler having
			// cancelled the menu when the selection is empty. The beep confirms the copy.
			var sel = m_main_form.SelectionInPoints;
			Clipboard.SetText(
					string.Format(
						Properties.Copy_As_X,
						sel[0].Left.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Top.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Width.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Height.ToString("F2", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		private void copyAsCommaSeparatedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var sel = m_main_form.SelectionInPoints;
			Clipboard.SetText(
					string.Format(
						Properties.Copy_As_Comma_Separated,
						sel[0].Left.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Top.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Width.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Height.ToString("F2", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		/// <summary>
		/// Wired to the "copy as string" item and uses the Copy_As_String format.
		/// </summary>
		private void copyAsXToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			var sel = m_main_form.SelectionInPoints;
			Clipboard.SetText(
					string.Format(
						Properties.Copy_As_String,
						sel[0].Left.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Top.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Width.ToString("F2", CultureInfo.InvariantCulture),
						sel[0].Height.ToString("F2", CultureInfo.InvariantCulture)));
			SystemSounds.Beep.Play();
		}

		private void labelSelection_Click(object sender, EventArgs e)
		{
			// A left click opens the same menu at the cursor, so the Opening check still applies.
			labelSelection.ContextMenuStrip.Show(Control.MousePosition);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching here keeps the main form from calling into a disposed control.
				m_main_form.DocumentChanged -= DocumentChanged;
				m_main_form.SelectionChanged -= OnDocumentSelectionChanged;
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The compression combo is a DropDownList, so only listed items can be
		/// chosen, while the resolution combo accepts free text. The Render button fills the status
		/// panel with 2 px padding, which leaves the status colour visible as a border.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			labelResolution = new Label();
			comboBoxResolution = new ComboBox();
			labelJPEGQualityHint = new Label();
			labelJPEGQuality = new Label();
			labelCompression = new Label();
			numericUpDownJPEGQuality = new NumericUpDown();
			comboBoxCompression = new ComboBox();
			panelIsDocumentLoaded = new Panel();
			buttonRender = new Button();
			buttonCancel = new Button();
			labelSelection = new Label();
			groupBoxSelection = new GroupBox();
			toolTip = new ToolTip(components);
			contextMenuStripSelection = new ContextMenuStrip(components);
			toolStripMenuItemSelectionHeader = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			asToolStripMenuItemCopyAsX = new ToolStripMenuItem();
			asToolStripMenuItemCopyAsString = new ToolStripMenuItem();
			asToolStripMenuItemCopyAsCommaSeparated = new ToolStripMenuItem();
			((ISupportInitialize)numericUpDownJPEGQuality).BeginInit();
			panelIsDocumentLoaded.SuspendLayout();
			groupBoxSelection.SuspendLayout();
			contextMenuStripSelection.SuspendLayout();
			SuspendLayout();
			// labelResolution
			labelResolution.AutoSize = true;
			labelResolution.Location = new Point(8, 11);
			labelResolution.Name = "labelResolution";
			labelResolution.Size = new Size(81, 13);
			labelResolution.TabIndex = 23;
			labelResolution.Text = Properties.Label_Resolution;
			// comboBoxResolution
			comboBoxResolution.FormattingEnabled = true;
			comboBoxResolution.Items.AddRange(new object[]
			{
				Properties.Resolution_Item_0,
				Properties.Resolution_Item_1,
				Properties.Resolution_Item_2,
				Properties.Resolution_Item_3,
				Properties.Resolution_Item_4,
				Properties.Resolution_Item_5,
				Properties.Resolution_Item_6,
				Properties.Resolution_Item_7
			});
			comboBoxResolution.Location = new Point(156, 8);
			comboBoxResolution.Name = "comboBoxResolution";
			comboBoxResolution.Size = new Size(90, 21);
			comboBoxResolution.TabIndex = 0;
			comboBoxResolution.SelectedIndexChanged += comboBoxResolution_SelectedIndexChanged;
			comboBoxResolution.TextChanged += comboBoxResolution_TextChanged;
			// labelJPEGQualityHint
			labelJPEGQualityHint.AutoSize = true;
			labelJPEGQualityHint.Location = new Point(209, 64);
			labelJPEGQualityHint.Name = "labelJPEGQualityHint";
			labelJPEGQualityHint.Size = new Size(150, 13);
			labelJPEGQualityHint.TabIndex = 22;
			labelJPEGQualityHint.Text = Properties.Label_JPEG_Quality_Hint;
			// labelJPEGQuality
			labelJPEGQuality.AutoSize = true;
			labelJPEGQuality.Location = new Point(7, 64);
			labelJPEGQuality.Name = "labelJPEGQuality";
			labelJPEGQuality.Size = new Size(143, 13);
			labelJPEGQuality.TabIndex = 21;
			labelJPEGQuality.Text = Properties.Label_JPEG_Quality;
			// labelCompression
			labelCompression.AutoSize = true;
			labelCompression.Location = new Point(8, 38);
			labelCompression.Name = "labelCompression";
			labelCompression.Size = new Size(91, 13);
			labelCompression.TabIndex = 20;
			labelCompression.Text = Properties.Label_Compression;
			// numericUpDownJPEGQuality
			numericUpDownJPEGQuality.Location = new Point(156, 62);
			numericUpDownJPEGQuality.Name = "numericUpDownJPEGQuality";
			numericUpDownJPEGQuality.Size = new Size(48, 20);
			numericUpDownJPEGQuality.TabIndex = 2;
			numericUpDownJPEGQuality.ValueChanged += numericUpDownJPEGQuality_ValueChanged;
			// comboBoxCompression
			comboBoxCompression.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxCompression.FormattingEnabled = true;
			comboBoxCompression.Items.AddRange(new object[]
			{
				Properties.Compression_Item_0,
				Properties.Compression_Item_1,
				Properties.Compression_Item_2,
				Properties.Compression_Item_3,
				Properties.Compression_Item_4,
				Properties.Compression_Item_5
			});
			comboBoxCompression.Location = new Point(156, 35);
			comboBoxCompression.Name = "comboBoxCompression";
			comboBoxCompression.Size = new Size(90, 21);
			comboBoxCompression.TabIndex = 3;
			comboBoxCompression.SelectedIndexChanged += comboBoxCompression_SelectedIndexChanged;
			// panelIsDocumentLoaded
			panelIsDocumentLoaded.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			panelIsDocumentLoaded.BackColor = Color.LimeGreen;
			panelIsDocumentLoaded.Controls.Add(buttonRender);
			panelIsDocumentLoaded.Location = new Point(249, 165);
			panelIsDocumentLoaded.Name = "panelIsDocumentLoaded";
			panelIsDocumentLoaded.Padding = new Padding(2);
			panelIsDocumentLoaded.Size = new Size(79, 27);
			panelIsDocumentLoaded.TabIndex = 7;
			// buttonRender
			buttonRender.Dock = DockStyle.Fill;
			buttonRender.Location = new Point(2, 2);
			buttonRender.Name = "buttonRender";
			buttonRender.Size = new Size(75, 23);
			buttonRender.TabIndex = 0;
			buttonRender.Text = Properties.Button_Render;
			buttonRender.UseVisualStyleBackColor = true;
			buttonRender.Click += buttonRender_Click;
			// buttonCancel
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Location = new Point(334, 167);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 26;
			buttonCancel.Text = Properties.Button_Cancel;
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			// labelSelection
			labelSelection.ContextMenuStrip = contextMenuStripSelection;
			labelSelection.Dock = DockStyle.Fill;
			labelSelection.Font = new Font(Properties.Font_Name, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			labelSelection.ForeColor = SystemColors.GrayText;
			labelSelection.Location = new Point(6, 17);
			labelSelection.Name = "labelSelection";
			labelSelection.Size = new Size(394, 30);
			labelSelection.TabIndex = 14;
			labelSelection.TextAlign = ContentAlignment.MiddleLeft;
			toolTip.SetToolTip(labelSelection, Properties.Tooltip_Selection);
			labelSelection.Click += labelSelection_Click;
			// groupBoxSelection
			groupBoxSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupBoxSelection.Controls.Add(labelSelection);
			groupBoxSelection.Font = new Font(Properties.Font_Name, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			groupBoxSelection.Location = new Point(5, 103);
			groupBoxSelection.Name = "groupBoxSelection";
			groupBoxSelection.Padding = new Padding(6, 3, 6, 6);
			groupBoxSelection.Size = new Size(406, 53);
			groupBoxSelection.TabIndex = 27;
			groupBoxSelection.TabStop = false;
			groupBoxSelection.Text = Properties.Group_Selection;
			// contextMenuStripSelection
			contextMenuStripSelection.Items.AddRange(new ToolStripItem[]
			{
				toolStripMenuItemSelectionHeader,
				toolStripSeparator1,
				asToolStripMenuItemCopyAsX,
				asToolStripMenuItemCopyAsString,
				asToolStripMenuItemCopyAsCommaSeparated
			});
			contextMenuStripSelection.Name = "contextMenuStripSelection";
			contextMenuStripSelection.Size = new Size(175, 98);
			contextMenuStripSelection.Opening += contextMenuStripSelection_Opening;
			// toolStripMenuItemSelectionHeader
			toolStripMenuItemSelectionHeader.Enabled = false;
			toolStripMenuItemSelectionHeader.Name = "toolStripMenuItemSelectionHeader";
			toolStripMenuItemSelectionHeader.Size = new Size(174, 22);
			toolStripMenuItemSelectionHeader.Text = Properties.Menu_Selection_Header;
			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(171, 6);
			// asToolStripMenuItemCopyAsX
			asToolStripMenuItemCopyAsX.Name = "asToolStripMenuItemCopyAsX";
			asToolStripMenuItemCopyAsX.Size = new Size(174, 22);
			asToolStripMenuItemCopyAsX.Text = Properties.Menu_Copy_As_X;
			asToolStripMenuItemCopyAsX.Click += copyAsXToolStripMenuItem_Click;
			// asToolStripMenuItemCopyAsString
			asToolStripMenuItemCopyAsString.Name = "asToolStripMenuItemCopyAsString";
			asToolStripMenuItemCopyAsString.Size = new Size(174, 22);
			asToolStripMenuItemCopyAsString.Text = Properties.Menu_Copy_As_String;
			asToolStripMenuItemCopyAsString.Click += copyAsXToolStripMenuItem1_Click;
			// asToolStripMenuItemCopyAsCommaSeparated
			asToolStripMenuItemCopyAsCommaSeparated.Name = "asToolStripMenuItemCopyAsCommaSeparated";
			asToolStripMenuItemCopyAsCommaSeparated.Size = new Size(174, 22);
			asToolStripMenuItemCopyAsCommaSeparated.Text = Properties.Menu_Copy_As_Comma_Separated;
			asToolStripMenuItemCopyAsCommaSeparated.Click += copyAsCommaSeparatedToolStripMenuItem_Click;
			// PropertiesConvertToMutipageTIFF
			AccessibleDescription = Properties.Convert_To_Multipage_TIFF_Description;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBoxSelection);
			Controls.Add(buttonCancel);
			Controls.Add(panelIsDocumentLoaded);
			Controls.Add(labelResolution);
			Controls.Add(comboBoxResolution);
			Controls.Add(labelJPEGQualityHint);
			Controls.Add(labelJPEGQuality);
			Controls.Add(labelCompression);
			Controls.Add(numericUpDownJPEGQuality);
			Controls.Add(comboBoxCompression);
			MinimumSize = new Size(417, 200);
			Name = "PropertiesConvertToMutipageTIFF";
			Padding = new Padding(5);
			Size = new Size(417, 200);
			((ISupportInitialize)numericUpDownJPEGQuality).EndInit();
			panelIsDocumentLoaded.ResumeLayout(false);
			groupBoxSelection.ResumeLayout(false);
			contextMenuStripSelection.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
