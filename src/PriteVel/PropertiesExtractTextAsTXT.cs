/*
 * Settings panel that exports the loaded PDF's text to a plain-text file. The constructor fills
 * the controls from the static ExportDefaults values and subscribes to the main form's selection
 * and document events. Each control's handler writes its change straight back into ExportDefaults,
 * so btnSave_Click reads those shared settings rather than the controls. Saving configures a
 * Bytescout TextExtractor from them, plus the main form's password and first selection rectangle.
 * It writes either the current page or a zero-based page range, and can also write an INI file of
 * the settings. A context menu on the selection label copies that rectangle to the clipboard, and
 * Dispose detaches the event subscriptions.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Media;
using PriteVel.UI;

namespace PriteVel
{
	public class PropertiesExtractTextAsTXT : UserControl
	{
		/// <summary>
		/// Reads selection, page count and document state from mainForm, then subscribes to two of
		/// its events, so this control stays attached to mainForm until Dispose runs.
		/// </summary>
		public PropertiesExtractTextAsTXT(MainForm mainForm)
		{
			this.mainForm = mainForm;
			this.InitializeComponent();

			// InitializeComponent has already wired the change handlers, so any assignment below
			// that changes a control also fires its handler, which writes the same value back into
			// ExportDefaults.
			this.rbColumnByColumn.Checked = ExportDefaults.TextColumnByColumn; // Column by column
			this.rbLineByLine.Checked = !ExportDefaults.TextColumnByColumn; // Line by line
			this.nudSpaceRatioBetweenWords.Value = (decimal)ExportDefaults.TextSpacesRatio;
			this.cbPreserveFormatting.Checked = ExportDefaults.TextPreserveFormatting;
			this.cbTrimSpaces.Checked = ExportDefaults.TextTrimSpaces;
			this.cbDetectLinesInsteadOfParagraphs.Checked = ExportDefaults.TextDetectLines;
			this.cbAutoAlignColumnsToHeader.Checked = ExportDefaults.TextAutoAlignColumns;
			this.cbUnwrap.Checked = ExportDefaults.TextUnwrap;
			this.cbRemoveHyphenation.Checked = ExportDefaults.TextRemoveHyphenation;

			foreach( Bytescout.PDFExtractor.OCRMode ocrMode in Enum.GetValues( typeof( Bytescout.PDFExtractor.OCRMode ) ) )
				this.cbOCRMode.Items.Add( mainForm.CleanText( ocrMode.ToString() ) );
			// The list position doubles as the enum value, here and in
			// cbOCRMode_SelectedIndexChanged, so the items must stay in the enum's numeric order
			// starting at zero.
			this.cbOCRMode.SelectedIndex = ( int )ExportDefaults.TextOcrMode;

			foreach ( string ocrLang in this.invarOCRLanguages )
				this.cbOCRLanguage.Items.Add( OCRLanguages.GetLabelByCode( ocrLang ) );
			// Combo positions match invarOCRLanguages positions one to one; a saved code missing
			// from the list gives IndexOf -1, which leaves no item selected.
			this.cbOCRLanguage.SelectedIndex = this.invarOCRLanguages.IndexOf( ExportDefaults.TextOcrLanguage );

			this.cbOCRResolution.Text = ExportDefaults.TextOcrDpi.ToString( CultureInfo.InvariantCulture );
			// Only the first selection rectangle is shown, rounded to whole points by the 0
			// format, e.g. left 72.4, top 100.6, size 200 by 50 reads "72 101 200 50".
			this.labelSelection.Text = mainForm.SelectionInPoints.Length > 0 ? string.Format( "{0:0} {1:0} {2:0} {3:0}", mainForm.SelectionInPoints[ 0 ].Left, mainForm.SelectionInPoints[ 0 ].Top, mainForm.SelectionInPoints[ 0 ].Width, mainForm.SelectionInPoints[ 0 ].Height ) : Lang.NoSelectionAvailable;
			this.rbCurrentPageOnly.Checked = ExportDefaults.TextCurrentPageOnly;
			this.rbRange.Checked = !ExportDefaults.TextCurrentPageOnly;
			// Maximum is set before Value so the one-based page number fits; without a document
			// both spinners are pinned to page 1.
			this.nudPageStart.Maximum = mainForm.IsDocumentLoaded ? mainForm.PageCount : 1;
			// ExportDefaults keeps zero-based pages while the spinner shows one-based ones: a
			// saved start of 9 with a 5-page document clamps to min(9, 4) = 4 and displays as 5.
			ExportDefaults.TextPageStart = Math.Min( ExportDefaults.TextPageStart, (int)this.nudPageStart.Maximum - 1 );
			this.nudPageStart.Value = ExportDefaults.TextPageStart + 1;
			this.nudPageStart.Enabled = this.rbRange.Checked;

			this.nudPageEnd.Maximum = mainForm.IsDocumentLoaded ? mainForm.PageCount : 1;
			ExportDefaults.TextPageEnd = Math.Min( ExportDefaults.TextPageEnd, (int)this.nudPageEnd.Maximum - 1 );
			this.nudPageEnd.Value = ExportDefaults.TextPageEnd + 1;
			this.nudPageEnd.Enabled = this.rbRange.Checked;

			this.panelExtractTextAsTXT.BackColor = mainForm.IsDocumentLoaded ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;

			// These subscriptions let mainForm reach this control, which is why Dispose removes
			// them.
			mainForm.SelectionChanged += new System.EventHandler( this.om_SelectionChanged );
			mainForm.DocumentChanged += new System.EventHandler( this.om_DocumentChanged );
		}

		#region  Private event handlers

		private void om_SelectionChanged( object sender, System.EventArgs e )
		{
			RectangleF[] area = this.mainForm.SelectionInPoints;
			this.labelSelection.Text = area.Length > 0 ? string.Format( "{0:0} {1:0} {2:0} {3:0}", area[ 0 ].Left, area[ 0 ].Top, area[ 0 ].Width, area[ 0 ].Height ) : Lang.NoSelectionAvailable;
		}

		/// <summary>
		/// Lowering Maximum clamps a larger Value first; then both spinners go to 1, and when a
		/// value actually changes its handler resets the matching ExportDefaults page to 0.
		/// </summary>
		private void om_DocumentChanged( object sender, System.EventArgs e )
		{
			if( this.mainForm.IsDocumentLoaded )
			{
				this.nudPageStart.Maximum = this.mainForm.PageCount;
				this.nudPageEnd.Maximum = this.mainForm.PageCount;
			}
			else
			{
				this.nudPageStart.Maximum = 1;
				this.nudPageEnd.Maximum = 1;
			}
			this.nudPageStart.Value = 1;
			this.nudPageEnd.Value = 1;

			this.panelExtractTextAsTXT.BackColor = this.mainForm.IsDocumentLoaded ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Red;
		}

		/// <summary>
		/// Both radio buttons have AutoCheck off, so these Click handlers toggle the pair by hand
		/// and record the mode.
		/// </summary>
		private void rbLineByLine_Click( object sender, EventArgs e )
		{
			this.rbLineByLine.Checked = true; // Line by line
			this.rbColumnByColumn.Checked = false;
			ExportDefaults.TextColumnByColumn = false; // Line by line
		}

		private void rbColumnByColumn_Click( object sender, EventArgs e )
		{
			this.rbLineByLine.Checked = false;
			this.rbColumnByColumn.Checked = true; // Column by column
			ExportDefaults.TextColumnByColumn = true; // Column by column
		}

		/// <summary>
		/// The spinner's decimal value is narrowed to float and later passed unchanged to
		/// DetectNewColumnBySpacesRatio.
		/// </summary>
		private void nudSpaceRatioBetweenWords_ValueChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextSpacesRatio = ( float )this.nudSpaceRatioBetweenWords.Value;
		}

		private void cbPreserveFormatting_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextPreserveFormatting = this.cbPreserveFormatting.Checked;
		}

		private void cbTrimSpaces_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextTrimSpaces = this.cbTrimSpaces.Checked;
		}

		private void cbDetectLinesInsteadOfParagraphs_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextDetectLines = this.cbDetectLinesInsteadOfParagraphs.Checked;
		}

		private void cbUnwrap_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextUnwrap = this.cbUnwrap.Checked;
		}

		private void cbRemoveHyphenation_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextRemoveHyphenation = this.cbRemoveHyphenation.Checked;
		}

		private void cbOCRMode_SelectedIndexChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextOcrMode = ( Bytescout.PDFExtractor.OCRMode )this.cbOCRMode.SelectedIndex;
		}

		private void cbOCRLanguage_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Maps the visible label back to its language code through the position shared with
			// invarOCRLanguages.
			ExportDefaults.TextOcrLanguage = this.invarOCRLanguages[ this.cbOCRLanguage.SelectedIndex ];
		}

		/// <summary>
		/// This handler and the TextChanged one both parse the combo text; text that is not a whole
		/// number, such as "300dpi", leaves the last good dpi in ExportDefaults.
		/// </summary>
		private void nudOCRResolution_SelectedIndexChanged( object sender, EventArgs e )
		{
			int resolution;
			if ( int.TryParse( this.cbOCRResolution.Text, out resolution ) )
				ExportDefaults.TextOcrDpi = resolution;
		}

		/// <summary>
		/// Covers typed edits: while typing "300", the partial values 3 and 30 are stored before
		/// 300 replaces them.
		/// </summary>
		private void nudOCRResolution_TextChanged( object sender, EventArgs e )
		{
			int resolution;
			if ( int.TryParse( this.cbOCRResolution.Text, out resolution ) )
				ExportDefaults.TextOcrDpi = resolution;
		}

		/// <summary>
		/// Disables the page spinners because this mode exports only the main form's current page.
		/// </summary>
		private void rbCurrentPage_Click( object sender, EventArgs e )
		{
			this.rbCurrentPageOnly.Checked = true;
			this.rbRange.Checked = false;
			this.nudPageStart.Enabled = false;
			this.nudPageEnd.Enabled = false;
			ExportDefaults.TextCurrentPageOnly = true;
		}

		private void rbRange_Click( object sender, EventArgs e )
		{
			this.rbCurrentPageOnly.Checked = false;
			this.rbRange.Checked = true;
			this.nudPageStart.Enabled = true;
			this.nudPageEnd.Enabled = true;
			ExportDefaults.TextCurrentPageOnly = false;
		}

		/// <summary>
		/// Wired to nudPageStart's ValueChanged, so despite its name it stores the start page,
		/// converting one-based to zero-based, e.g. 3 becomes 2.
		/// </summary>
		private void nudPageEnd_ValueChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextPageStart = ( int )this.nudPageStart.Value - 1;
		}

		/// <summary>
		/// Wired to nudPageEnd, so it stores the end page the same zero-based way.
		/// </summary>
		private void nudPageStart_ValueChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextPageEnd = ( int )this.nudPageEnd.Value - 1;
		}

		/// <summary>
		/// Everything runs on the UI thread, in order: pick an output file, configure the
		/// extractor, write the text, then optionally write the INI, open the file or folder, and
		/// show the OCR hint.
		/// </summary>
		private void btnSave_Click( object sender, EventArgs e )
		{
			// Shift key - also save the extraction settings next to the output file
			bool saveProperties = ( Control.ModifierKeys & Keys.Shift ) != 0;

			// Offer to open a PDF first
			if ( !this.mainForm.IsDocumentLoaded )
			{
				DialogResult dialogResult = MessageBox.Show( Lang.OpenPDFQuestion, this.AccessibleDescription, MessageBoxButtons.YesNo );
				if ( dialogResult != DialogResult.Yes )
					return;

				// Hands off to the main form's open command and stops; Save must be pressed again
				// once a document is loaded.
				this.mainForm.tsbOpen_Click( this, EventArgs.Empty );
				return;
			}

			using SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Title = Lang.SaveAsDialogTitle;
			saveDlg.Filter = Lang.SaveAsDialogFilterForTXT;
			saveDlg.DefaultExt = Lang.TXTExtensionWithDot;
			// Suggests the PDF's base name with the text extension, e.g. report.pdf gives report
			// followed by Lang.TXTExtensionWithDot.
			saveDlg.FileName = Path.GetFileNameWithoutExtension( this.mainForm.PDFFile ) + Lang.TXTExtensionWithDot;
			saveDlg.InitialDirectory = Startup.ViewerConfig.LastSaveFolder;
			if ( saveDlg.ShowDialog() != DialogResult.OK )
				return;

			// The folder is remembered before extraction starts, so it is kept even if extraction
			// throws.
			Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName( saveDlg.FileName );

			// Set on the main form and reset in finally whatever the outcome.
			this.mainForm.Cursor = Cursors.WaitCursor;
			try
			{
				// The extractor stays open through the INI write and the OCR check, which still
				// read from it, and is disposed at the end of this block.
				using ( Bytescout.PDFExtractor.TextExtractor ex = new Bytescout.PDFExtractor.TextExtractor( "demo", "demo" ) )
				{
					ex.ExtractColumnByColumn = ExportDefaults.TextColumnByColumn;
					ex.DetectNewColumnBySpacesRatio = ExportDefaults.TextSpacesRatio;
					ex.PreserveFormattingOnTextExtraction = ExportDefaults.TextPreserveFormatting;
					ex.TrimSpaces = ExportDefaults.TextTrimSpaces;
					ex.DetectLinesInsteadOfParagraphs = ExportDefaults.TextDetectLines;
					ex.AutoAlignColumnsToHeader = ExportDefaults.TextAutoAlignColumns;
					ex.Unwrap = ExportDefaults.TextUnwrap;
					ex.RemoveHyphenation = ExportDefaults.TextRemoveHyphenation;
					ex.Password = this.mainForm.Password;
					ex.OCRMode = ( Bytescout.PDFExtractor.OCRMode )ExportDefaults.TextOcrMode;
					ex.OCRLanguage = ExportDefaults.TextOcrLanguage;
					ex.OCRResolution = ( float )ExportDefaults.TextOcrDpi;

					// Only the first selection rectangle limits the extraction area.
					if ( this.mainForm.SelectionInPoints.Length > 0 )
						ex.SetExtractionArea( this.mainForm.SelectionInPoints[ 0 ] );

					// Loaded after every option is set; the page numbers passed next are the
					// zero-based values kept in ExportDefaults.
					ex.LoadDocumentFromFile( this.mainForm.PDFFile );
					// Current-page mode uses the main form's CurrentPageIndex and ignores the
					// stored range.
					if ( ExportDefaults.TextCurrentPageOnly )
						ex.SavePageTextToFile( this.mainForm.CurrentPageIndex, saveDlg.FileName );
					else
						ex.SaveTextToFile( ExportDefaults.TextPageStart, ExportDefaults.TextPageEnd, saveDlg.FileName );

					// Save Properties Settings?
					if ( saveProperties )
					{
						// Values are read back from the extractor rather than ExportDefaults, so
						// the INI records what it was actually given; all keys share one section.
						IniFile properties = new IniFile();
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "ColumnByColumn", Convert.ToString( ex.ExtractColumnByColumn ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "SpaceRatioBetweenWords", Convert.ToString( ex.DetectNewColumnBySpacesRatio ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "PreserveFormatting", Convert.ToString( ex.PreserveFormattingOnTextExtraction ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "TrimSpaces", Convert.ToString( ex.TrimSpaces ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "DetectLinesInsteadOfParagraphs", Convert.ToString( ex.DetectLinesInsteadOfParagraphs ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "AutoAlignColumnsToHeader", Convert.ToString( ex.AutoAlignColumnsToHeader ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "Unwrap", Convert.ToString( ex.Unwrap ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "RemoveHyphenation", Convert.ToString( ex.RemoveHyphenation ) );
						// Unlike the other values, the password goes through IniFile.Protect
						// rather than Convert.ToString.
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "Password", IniFile.Protect( ex.Password ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "OCRMode", Convert.ToString( ex.OCRMode ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "OCRLanguage", Convert.ToString( ex.OCRLanguage ) );
						properties.SetKeyValue( "PropertiesExtractTextAsTXT", "OCRResolution", Convert.ToString( ex.OCRResolution ) );
						// Appends to the full output name, e.g. report.txt gives
						// report.txt_properties.ini in the same folder.
						properties.Save( saveDlg.FileName + "_properties.ini" );
					}

					// The two open options are independent, so both the file and its folder can be
					// opened.
					if ( Startup.ViewerConfig.OpenOutputFile )
						Process.Start( saveDlg.FileName );

					if ( Startup.ViewerConfig.OpenOutputFolder )
						Process.Start( Startup.ViewerConfig.LastSaveFolder );

					// Show note for empty page OCR hint
					if ( ExportDefaults.TextCurrentPageOnly && ex.OCRMode == Bytescout.PDFExtractor.OCRMode.Off && ex.IsOCRRecommendedForPage( this.mainForm.CurrentPageIndex ) )
						this.toolTipPropertiesExtractTextAsTXT.Show( Lang.NoteEmptyExtractedForTXT, cbOCRMode, new Point( 0, cbOCRMode.Height ), 6000 );
				}
			}
			catch ( Exception ex )
			{
				// Any failure, from the extractor or file writes, is shown in a box titled with
				// this control's AccessibleDescription.
				MessageBox.Show( ex.Message, this.AccessibleDescription );
			}
			finally
			{
				this.mainForm.Cursor = Cursors.Default;
			}
		}

		private void btnPropertiesExtractTextAsTXTClose_Click( object sender, EventArgs e )
		{
			// FindForm is null while the control has no parent form, and then nothing happens.
			Form parentForm = this.FindForm();
			if ( parentForm != null )
				parentForm.Close();
		}

		private void cbAutoAlignColumnsToHeader_CheckedChanged( object sender, EventArgs e )
		{
			ExportDefaults.TextAutoAlignColumns = this.cbAutoAlignColumnsToHeader.Checked;
		}

		/// <summary>
		/// Cancelling with no selection keeps the menu closed; otherwise the item texts are
		/// refreshed to preview what each copies.
		/// </summary>
		private void cmsText_Opening( object sender, CancelEventArgs e )
		{
			RectangleF[] area = this.mainForm.SelectionInPoints;
			if ( area.Length == 0 )
			{
				e.Cancel = true;
				return;
			}

			// Numbers are rounded to invariant-culture strings first, so the {n:0} specifiers act
			// on strings; doubled braces print literally, e.g. 72.6, 100, 200, 50 shows "Area: { {
			// 73 , 100 } , { 200 , 50 } }".
			this.copyAreaC_ToolStripMenuItem.Text = string.Format( "Area: {{ {{ {0:0} , {1:0} }} , {{ {2:0} , {3:0} }} }}", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) );
			this.copyAreaPascal_ToolStripMenuItem.Text = string.Format( "Area: ( ( {0:0}, {1:0} ), ( {2:0}, {3:0} ) )", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) );
			this.copyAreaPython_ToolStripMenuItem.Text = string.Format( "Area: ( ( {0:0}, {1:0} ), ( {2:0}, {3:0} ) )", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) );
		}

		/// <summary>
		/// Copies the preview's text without the "Area:" prefix and beeps; it reads area[0]
		/// directly.
		/// </summary>
		private void copyAreaC_ToolStripMenuItem_Click( object sender, EventArgs e )
		{
			RectangleF[] area = this.mainForm.SelectionInPoints;
			Clipboard.SetText( string.Format( "{{ {{ {0:0} , {1:0} }} , {{ {2:0} , {3:0} }} }}", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) ) );
			SystemSounds.Beep.Play();
		}

		/// <summary>
		/// Same as the C copy but with parentheses; the Python item copies identical text.
		/// </summary>
		private void copyAreaPascal_ToolStripMenuItem_Click( object sender, EventArgs e )
		{
			RectangleF[] area = this.mainForm.SelectionInPoints;
			Clipboard.SetText( string.Format( "( ( {0:0}, {1:0} ), ( {2:0}, {3:0} ) )", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) ) );
			SystemSounds.Beep.Play();
		}

		private void copyAreaPython_ToolStripMenuItem_Click( object sender, EventArgs e )
		{
			RectangleF[] area = this.mainForm.SelectionInPoints;
			Clipboard.SetText( string.Format( "( ( {0:0}, {1:0} ), ( {2:0}, {3:0} ) )", area[ 0 ].Left.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Top.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Width.ToString( "0", CultureInfo.InvariantCulture ), area[ 0 ].Height.ToString( "0", CultureInfo.InvariantCulture ) ) );
			SystemSounds.Beep.Play();
		}

		private void labelSelection_Click( object sender, EventArgs e )
		{
			// Opens the label's menu at the cursor on a left click too; the Opening handler still
			// runs and cancels it when nothing is selected.
			this.labelSelection.ContextMenuStrip.Show( MousePosition );
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Removing a new delegate for the same method and target matches the one added in
				// the constructor, so mainForm stops calling into this disposed control.
				this.mainForm.SelectionChanged -= new System.EventHandler( this.om_SelectionChanged );
				this.mainForm.DocumentChanged -= new System.EventHandler( this.om_DocumentChanged );
				// This tooltip was created outside the components container, so it is disposed
				// here by hand.
				this.toolTipPropertiesExtractTextAsTXT.Dispose();
			}
			if ( disposing && ( this.components != null ) )
				this.components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds every child control and wires all handlers; it runs before the constructor
		/// applies ExportDefaults, so those assignments reach the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnSave = new System.Windows.Forms.Button();
			this.labelSelection = new System.Windows.Forms.Label();
			this.cmsText = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.copyAreaTitle_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.copyAreaC_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAreaPascal_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAreaPython_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gbSelection = new System.Windows.Forms.GroupBox();
			this.panelExtractTextAsTXT = new System.Windows.Forms.Panel();
			this.btnPropertiesExtractTextAsTXTClose = new System.Windows.Forms.Button();
			this.rbColumnByColumn = new System.Windows.Forms.RadioButton();
			this.rbLineByLine = new System.Windows.Forms.RadioButton();
			this.cbDetectLinesInsteadOfParagraphs = new System.Windows.Forms.CheckBox();
			this.cbTrimSpaces = new System.Windows.Forms.CheckBox();
			this.nudSpaceRatioBetweenWords = new System.Windows.Forms.NumericUpDown();
			this.cbPreserveFormatting = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelPageRangeSeparator = new System.Windows.Forms.Label();
			this.nudPageEnd = new System.Windows.Forms.NumericUpDown();
			this.nudPageStart = new System.Windows.Forms.NumericUpDown();
			this.rbRange = new System.Windows.Forms.RadioButton();
			this.rbCurrentPageOnly = new System.Windows.Forms.RadioButton();
			this.toolTipSelection = new System.Windows.Forms.ToolTip( this.components );
			this.cbAutoAlignColumnsToHeader = new System.Windows.Forms.CheckBox();
			this.gbOCR = new System.Windows.Forms.GroupBox();
			this.labelOCRMode = new System.Windows.Forms.Label();
			this.cbOCRMode = new System.Windows.Forms.ComboBox();
			this.labelOCRResolution = new System.Windows.Forms.Label();
			this.cbOCRResolution = new System.Windows.Forms.ComboBox();
			this.labelOCRLanguage = new System.Windows.Forms.Label();
			this.cbOCRLanguage = new System.Windows.Forms.ComboBox();
			this.cbUnwrap = new System.Windows.Forms.CheckBox();
			this.cbRemoveHyphenation = new System.Windows.Forms.CheckBox();
			this.cmsText.SuspendLayout();
			this.gbSelection.SuspendLayout();
			this.panelExtractTextAsTXT.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.nudSpaceRatioBetweenWords ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.nudPageEnd ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.nudPageStart ) ).BeginInit();
			this.gbOCR.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSave.Location = new System.Drawing.Point( 2, 2 );
			this.btnSave.Name = StringTable.Get( 2467 );
			this.btnSave.Size = new System.Drawing.Size( 75, 23 );
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = StringTable.Get( 2473 );
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			// 
			// labelSelection
			// 
			this.labelSelection.ContextMenuStrip = this.cmsText;
			this.labelSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSelection.Font = new System.Drawing.Font( StringTable.Get( 290 ), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 204 ) ) );
			this.labelSelection.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelSelection.Location = new System.Drawing.Point( 6, 17 );
			this.labelSelection.Name = StringTable.Get( 2476 );
			this.labelSelection.Size = new System.Drawing.Size( 431, 34 );
			this.labelSelection.TabIndex = 14;
			this.labelSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTipSelection.SetToolTip( this.labelSelection, StringTable.Get( 4711 ) );
			this.labelSelection.Click += new System.EventHandler( this.labelSelection_Click );
			// 
			// cmsText
			// 
			this.cmsText.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.copyAreaTitle_ToolStripMenuItem,
				this.toolStripSeparator1,
				this.copyAreaC_ToolStripMenuItem,
				this.copyAreaPascal_ToolStripMenuItem,
				this.copyAreaPython_ToolStripMenuItem } );
			this.cmsText.Name = StringTable.Get( 2539 );
			this.cmsText.Size = new System.Drawing.Size( 175, 98 );
			this.cmsText.Opening += new System.ComponentModel.CancelEventHandler( this.cmsText_Opening );
			// 
			// copyAreaTitle_ToolStripMenuItem
			// 
			this.copyAreaTitle_ToolStripMenuItem.Enabled = false;
			this.copyAreaTitle_ToolStripMenuItem.Name = StringTable.Get( 2557 );
			this.copyAreaTitle_ToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.copyAreaTitle_ToolStripMenuItem.Text = StringTable.Get( 2590 );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = StringTable.Get( 2609 );
			this.toolStripSeparator1.Size = new System.Drawing.Size( 171, 6 );
			// 
			// copyAreaC_ToolStripMenuItem
			// 
			this.copyAreaC_ToolStripMenuItem.Name = StringTable.Get( 2629 );
			this.copyAreaC_ToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.copyAreaC_ToolStripMenuItem.Text = StringTable.Get( 2639 );
			this.copyAreaC_ToolStripMenuItem.Click += new System.EventHandler( this.copyAreaC_ToolStripMenuItem_Click );
			// 
			// copyAreaPascal_ToolStripMenuItem
			// 
			this.copyAreaPascal_ToolStripMenuItem.Name = StringTable.Get( 2645 );
			this.copyAreaPascal_ToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.copyAreaPascal_ToolStripMenuItem.Text = StringTable.Get( 2656 );
			this.copyAreaPascal_ToolStripMenuItem.Click += new System.EventHandler( this.copyAreaPascal_ToolStripMenuItem_Click );
			// 
			// copyAreaPython_ToolStripMenuItem
			// 
			this.copyAreaPython_ToolStripMenuItem.Name = StringTable.Get( 2659 );
			this.copyAreaPython_ToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.copyAreaPython_ToolStripMenuItem.Text = StringTable.Get( 2669 );
			this.copyAreaPython_ToolStripMenuItem.Click += new System.EventHandler( this.copyAreaPython_ToolStripMenuItem_Click );
			// 
			// gbSelection
			// 
			this.gbSelection.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gbSelection.Controls.Add( this.labelSelection );
			this.gbSelection.Font = new System.Drawing.Font( StringTable.Get( 290 ), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 204 ) ) );
			this.gbSelection.Location = new System.Drawing.Point( 8, 340 );
			this.gbSelection.Name = StringTable.Get( 2676 );
			this.gbSelection.Padding = new System.Windows.Forms.Padding( 6, 3, 6, 6 );
			this.gbSelection.Size = new System.Drawing.Size( 443, 57 );
			this.gbSelection.TabIndex = 9;
			this.gbSelection.TabStop = false;
			this.gbSelection.Text = StringTable.Get( 2686 );
			// 
			// panelExtractTextAsTXT
			// 
			this.panelExtractTextAsTXT.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelExtractTextAsTXT.BackColor = System.Drawing.Color.LimeGreen;
			this.panelExtractTextAsTXT.Controls.Add( this.btnSave );
			this.panelExtractTextAsTXT.Location = new System.Drawing.Point( 291, 470 );
			this.panelExtractTextAsTXT.Name = StringTable.Get( 2736 );
			this.panelExtractTextAsTXT.Padding = new System.Windows.Forms.Padding( 2 );
			this.panelExtractTextAsTXT.Size = new System.Drawing.Size( 79, 27 );
			this.panelExtractTextAsTXT.TabIndex = 14;
			// 
			// btnPropertiesExtractTextAsTXTClose
			// 
			this.btnPropertiesExtractTextAsTXTClose.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPropertiesExtractTextAsTXTClose.Location = new System.Drawing.Point( 376, 472 );
			this.btnPropertiesExtractTextAsTXTClose.Name = StringTable.Get( 2742 );
			this.btnPropertiesExtractTextAsTXTClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnPropertiesExtractTextAsTXTClose.TabIndex = 15;
			this.btnPropertiesExtractTextAsTXTClose.Text = StringTable.Get( 608 );
			this.btnPropertiesExtractTextAsTXTClose.UseVisualStyleBackColor = true;
			this.btnPropertiesExtractTextAsTXTClose.Click += new System.EventHandler( this.btnPropertiesExtractTextAsTXTClose_Click );
			// 
			// rbColumnByColumn
			// 
			this.rbColumnByColumn.AutoCheck = false;
			this.rbColumnByColumn.AutoSize = true;
			this.rbColumnByColumn.Location = new System.Drawing.Point( 8, 31 );
			this.rbColumnByColumn.Name = StringTable.Get( 6439 );
			this.rbColumnByColumn.Size = new System.Drawing.Size( 166, 17 );
			this.rbColumnByColumn.TabIndex = 1;
			this.rbColumnByColumn.TabStop = true;
			this.rbColumnByColumn.Text = StringTable.Get( 6456 );
			this.rbColumnByColumn.UseVisualStyleBackColor = true;
			this.rbColumnByColumn.Click += new System.EventHandler( this.rbColumnByColumn_Click );
			// 
			// rbLineByLine
			// 
			this.rbLineByLine.AutoCheck = false;
			this.rbLineByLine.AutoSize = true;
			this.rbLineByLine.Checked = true;
			this.rbLineByLine.Location = new System.Drawing.Point( 8, 8 );
			this.rbLineByLine.Name = StringTable.Get( 6486 );
			this.rbLineByLine.Size = new System.Drawing.Size( 130, 17 );
			this.rbLineByLine.TabIndex = 0;
			this.rbLineByLine.TabStop = true;
			this.rbLineByLine.Text = StringTable.Get( 6499 );
			this.rbLineByLine.UseVisualStyleBackColor = true;
			this.rbLineByLine.Click += new System.EventHandler( this.rbLineByLine_Click );
			// 
			// cbDetectLinesInsteadOfParagraphs
			// 
			this.cbDetectLinesInsteadOfParagraphs.AutoSize = true;
			this.cbDetectLinesInsteadOfParagraphs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbDetectLinesInsteadOfParagraphs.Location = new System.Drawing.Point( 8, 158 );
			this.cbDetectLinesInsteadOfParagraphs.Name = StringTable.Get( 6525 );
			this.cbDetectLinesInsteadOfParagraphs.Size = new System.Drawing.Size( 442, 17 );
			this.cbDetectLinesInsteadOfParagraphs.TabIndex = 7;
			this.cbDetectLinesInsteadOfParagraphs.Text = StringTable.Get( 6558 );
			this.cbDetectLinesInsteadOfParagraphs.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbDetectLinesInsteadOfParagraphs.UseVisualStyleBackColor = true;
			this.cbDetectLinesInsteadOfParagraphs.CheckedChanged += new System.EventHandler( this.cbDetectLinesInsteadOfParagraphs_CheckedChanged );
			// 
			// cbTrimSpaces
			// 
			this.cbTrimSpaces.AutoSize = true;
			this.cbTrimSpaces.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbTrimSpaces.Location = new System.Drawing.Point( 8, 112 );
			this.cbTrimSpaces.Name = StringTable.Get( 5919 );
			this.cbTrimSpaces.Size = new System.Drawing.Size( 364, 17 );
			this.cbTrimSpaces.TabIndex = 5;
			this.cbTrimSpaces.Text = StringTable.Get( 6647 );
			this.cbTrimSpaces.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbTrimSpaces.UseVisualStyleBackColor = true;
			this.cbTrimSpaces.CheckedChanged += new System.EventHandler( this.cbTrimSpaces_CheckedChanged );
			// 
			// nudSpaceRatioBetweenWords
			// 
			this.nudSpaceRatioBetweenWords.DecimalPlaces = 2;
			this.nudSpaceRatioBetweenWords.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this.nudSpaceRatioBetweenWords.Location = new System.Drawing.Point( 8, 61 );
			this.nudSpaceRatioBetweenWords.Name = StringTable.Get( 6719 );
			this.nudSpaceRatioBetweenWords.Size = new System.Drawing.Size( 50, 20 );
			this.nudSpaceRatioBetweenWords.TabIndex = 2;
			this.nudSpaceRatioBetweenWords.ValueChanged += new System.EventHandler( this.nudSpaceRatioBetweenWords_ValueChanged );
			// 
			// cbPreserveFormatting
			// 
			this.cbPreserveFormatting.AutoSize = true;
			this.cbPreserveFormatting.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.Location = new System.Drawing.Point( 8, 89 );
			this.cbPreserveFormatting.Name = StringTable.Get( 5122 );
			this.cbPreserveFormatting.Size = new System.Drawing.Size( 343, 17 );
			this.cbPreserveFormatting.TabIndex = 4;
			this.cbPreserveFormatting.Text = StringTable.Get( 5143 );
			this.cbPreserveFormatting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.UseVisualStyleBackColor = true;
			this.cbPreserveFormatting.CheckedChanged += new System.EventHandler( this.cbPreserveFormatting_CheckedChanged );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 64, 57 );
			this.label1.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 6 );
			this.label1.Name = StringTable.Get( 329 );
			this.label1.Size = new System.Drawing.Size( 348, 26 );
			this.label1.TabIndex = 3;
			this.label1.Text = StringTable.Get( 6745 );
			// 
			// labelPageRangeSeparator
			// 
			this.labelPageRangeSeparator.AutoSize = true;
			this.labelPageRangeSeparator.Location = new System.Drawing.Point( 200, 433 );
			this.labelPageRangeSeparator.Name = StringTable.Get( 430 );
			this.labelPageRangeSeparator.Size = new System.Drawing.Size( 16, 13 );
			this.labelPageRangeSeparator.TabIndex = 13;
			this.labelPageRangeSeparator.Text = StringTable.Get( 2751 );
			// 
			// nudPageEnd
			// 
			this.nudPageEnd.Location = new System.Drawing.Point( 222, 431 );
			this.nudPageEnd.Maximum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageEnd.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageEnd.Name = StringTable.Get( 2754 );
			this.nudPageEnd.Size = new System.Drawing.Size( 44, 20 );
			this.nudPageEnd.TabIndex = 14;
			this.nudPageEnd.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageEnd.ValueChanged += new System.EventHandler( this.nudPageStart_ValueChanged );
			// 
			// nudPageStart
			// 
			this.nudPageStart.Location = new System.Drawing.Point( 150, 431 );
			this.nudPageStart.Maximum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageStart.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageStart.Name = StringTable.Get( 2765 );
			this.nudPageStart.Size = new System.Drawing.Size( 44, 20 );
			this.nudPageStart.TabIndex = 12;
			this.nudPageStart.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.nudPageStart.ValueChanged += new System.EventHandler( this.nudPageEnd_ValueChanged );
			// 
			// rbRange
			// 
			this.rbRange.AutoCheck = false;
			this.rbRange.AutoSize = true;
			this.rbRange.Location = new System.Drawing.Point( 6, 431 );
			this.rbRange.Name = StringTable.Get( 2778 );
			this.rbRange.Size = new System.Drawing.Size( 138, 17 );
			this.rbRange.TabIndex = 11;
			this.rbRange.TabStop = true;
			this.rbRange.Text = StringTable.Get( 2790 );
			this.rbRange.UseVisualStyleBackColor = true;
			this.rbRange.Click += new System.EventHandler( this.rbRange_Click );
			// 
			// rbCurrentPageOnly
			// 
			this.rbCurrentPageOnly.AutoCheck = false;
			this.rbCurrentPageOnly.AutoSize = true;
			this.rbCurrentPageOnly.Location = new System.Drawing.Point( 6, 408 );
			this.rbCurrentPageOnly.Name = StringTable.Get( 2814 );
			this.rbCurrentPageOnly.Size = new System.Drawing.Size( 121, 17 );
			this.rbCurrentPageOnly.TabIndex = 10;
			this.rbCurrentPageOnly.TabStop = true;
			this.rbCurrentPageOnly.Text = StringTable.Get( 2828 );
			this.rbCurrentPageOnly.UseVisualStyleBackColor = true;
			this.rbCurrentPageOnly.Click += new System.EventHandler( this.rbCurrentPage_Click );
			// 
			// cbAutoAlignColumnsToHeader
			// 
			this.cbAutoAlignColumnsToHeader.AutoSize = true;
			this.cbAutoAlignColumnsToHeader.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.Location = new System.Drawing.Point( 8, 135 );
			this.cbAutoAlignColumnsToHeader.Name = StringTable.Get( 5470 );
			this.cbAutoAlignColumnsToHeader.Size = new System.Drawing.Size( 369, 17 );
			this.cbAutoAlignColumnsToHeader.TabIndex = 6;
			this.cbAutoAlignColumnsToHeader.Text = StringTable.Get( 5497 );
			this.cbAutoAlignColumnsToHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.UseVisualStyleBackColor = true;
			this.cbAutoAlignColumnsToHeader.CheckedChanged += new System.EventHandler( this.cbAutoAlignColumnsToHeader_CheckedChanged );
			// 
			// gbOCR
			// 
			this.gbOCR.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gbOCR.Controls.Add( this.labelOCRMode );
			this.gbOCR.Controls.Add( this.cbOCRMode );
			this.gbOCR.Controls.Add( this.labelOCRResolution );
			this.gbOCR.Controls.Add( this.cbOCRResolution );
			this.gbOCR.Controls.Add( this.labelOCRLanguage );
			this.gbOCR.Controls.Add( this.cbOCRLanguage );
			this.gbOCR.Font = new System.Drawing.Font( StringTable.Get( 290 ), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 204 ) ) );
			this.gbOCR.Location = new System.Drawing.Point( 8, 230 );
			this.gbOCR.Name = StringTable.Get( 5568 );
			this.gbOCR.Size = new System.Drawing.Size( 443, 104 );
			this.gbOCR.TabIndex = 8;
			this.gbOCR.TabStop = false;
			this.gbOCR.Text = StringTable.Get( 5578 );
			// 
			// labelOCRMode
			// 
			this.labelOCRMode.AutoSize = true;
			this.labelOCRMode.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.labelOCRMode.Location = new System.Drawing.Point( 6, 23 );
			this.labelOCRMode.Name = StringTable.Get( 5635 );
			this.labelOCRMode.Size = new System.Drawing.Size( 60, 13 );
			this.labelOCRMode.TabIndex = 7;
			this.labelOCRMode.Text = StringTable.Get( 5989 );
			// 
			// cbOCRMode
			// 
			this.cbOCRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOCRMode.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.cbOCRMode.FormattingEnabled = true;
			this.cbOCRMode.Location = new System.Drawing.Point( 69, 20 );
			this.cbOCRMode.Name = StringTable.Get( 5650 );
			this.cbOCRMode.Size = new System.Drawing.Size( 358, 21 );
			this.cbOCRMode.TabIndex = 0;
			this.cbOCRMode.SelectedIndexChanged += new System.EventHandler( this.cbOCRMode_SelectedIndexChanged );
			// 
			// labelOCRResolution
			// 
			this.labelOCRResolution.AutoSize = true;
			this.labelOCRResolution.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.labelOCRResolution.Location = new System.Drawing.Point( 6, 77 );
			this.labelOCRResolution.Name = StringTable.Get( 377 );
			this.labelOCRResolution.Size = new System.Drawing.Size( 57, 13 );
			this.labelOCRResolution.TabIndex = 3;
			this.labelOCRResolution.Text = StringTable.Get( 5660 );
			// 
			// cbOCRResolution
			// 
			this.cbOCRResolution.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.cbOCRResolution.FormattingEnabled = true;
			this.cbOCRResolution.Items.AddRange( new object[] {
				StringTable.Get( 4521 ),
				StringTable.Get( 4524 ),
				StringTable.Get( 4527 ),
				StringTable.Get( 4531 ),
				StringTable.Get( 4535 ),
				StringTable.Get( 4539 ),
				StringTable.Get( 4543 ),
				StringTable.Get( 4547 ) } );
			this.cbOCRResolution.Location = new System.Drawing.Point( 69, 74 );
			this.cbOCRResolution.Name = StringTable.Get( 5671 );
			this.cbOCRResolution.Size = new System.Drawing.Size( 97, 21 );
			this.cbOCRResolution.TabIndex = 2;
			this.cbOCRResolution.SelectedIndexChanged += new System.EventHandler( this.nudOCRResolution_SelectedIndexChanged );
			this.cbOCRResolution.TextChanged += new System.EventHandler( this.nudOCRResolution_TextChanged );
			// 
			// labelOCRLanguage
			// 
			this.labelOCRLanguage.AutoSize = true;
			this.labelOCRLanguage.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.labelOCRLanguage.Location = new System.Drawing.Point( 6, 50 );
			this.labelOCRLanguage.Name = StringTable.Get( 509 );
			this.labelOCRLanguage.Size = new System.Drawing.Size( 55, 13 );
			this.labelOCRLanguage.TabIndex = 1;
			this.labelOCRLanguage.Text = StringTable.Get( 5688 );
			// 
			// cbOCRLanguage
			// 
			this.cbOCRLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOCRLanguage.Font = new System.Drawing.Font( StringTable.Get( 5614 ), 8.25F );
			this.cbOCRLanguage.FormattingEnabled = true;
			this.cbOCRLanguage.Location = new System.Drawing.Point( 69, 47 );
			this.cbOCRLanguage.Name = StringTable.Get( 5697 );
			this.cbOCRLanguage.Size = new System.Drawing.Size( 97, 21 );
			this.cbOCRLanguage.TabIndex = 1;
			this.cbOCRLanguage.SelectedIndexChanged += new System.EventHandler( this.cbOCRLanguage_SelectedIndexChanged );
			// 
			// cbUnwrap
			// 
			this.cbUnwrap.AutoSize = true;
			this.cbUnwrap.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbUnwrap.Location = new System.Drawing.Point( 8, 181 );
			this.cbUnwrap.Name = StringTable.Get( 6851 );
			this.cbUnwrap.Size = new System.Drawing.Size( 87, 17 );
			this.cbUnwrap.TabIndex = 16;
			this.cbUnwrap.Text = StringTable.Get( 6860 );
			this.cbUnwrap.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbUnwrap.UseVisualStyleBackColor = true;
			this.cbUnwrap.CheckedChanged += new System.EventHandler( this.cbUnwrap_CheckedChanged );
			// 
			// cbRemoveHyphenation
			// 
			this.cbRemoveHyphenation.AutoSize = true;
			this.cbRemoveHyphenation.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRemoveHyphenation.Location = new System.Drawing.Point( 27, 204 );
			this.cbRemoveHyphenation.Name = StringTable.Get( 6873 );
			this.cbRemoveHyphenation.Size = new System.Drawing.Size( 127, 17 );
			this.cbRemoveHyphenation.TabIndex = 17;
			this.cbRemoveHyphenation.Text = StringTable.Get( 6893 );
			this.cbRemoveHyphenation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRemoveHyphenation.UseVisualStyleBackColor = true;
			this.cbRemoveHyphenation.CheckedChanged += new System.EventHandler( this.cbRemoveHyphenation_CheckedChanged );
			// 
			// PropertiesExtractTextAsTXT
			// 
			this.AccessibleDescription = StringTable.Get( 6912 );
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.cbRemoveHyphenation );
			this.Controls.Add( this.cbUnwrap );
			this.Controls.Add( this.cbAutoAlignColumnsToHeader );
			this.Controls.Add( this.gbOCR );
			this.Controls.Add( this.rbColumnByColumn );
			this.Controls.Add( this.rbLineByLine );
			this.Controls.Add( this.cbDetectLinesInsteadOfParagraphs );
			this.Controls.Add( this.nudPageStart );
			this.Controls.Add( this.labelPageRangeSeparator );
			this.Controls.Add( this.nudPageEnd );
			this.Controls.Add( this.cbTrimSpaces );
			this.Controls.Add( this.rbRange );
			this.Controls.Add( this.rbCurrentPageOnly );
			this.Controls.Add( this.nudSpaceRatioBetweenWords );
			this.Controls.Add( this.cbPreserveFormatting );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.btnPropertiesExtractTextAsTXTClose );
			this.Controls.Add( this.panelExtractTextAsTXT );
			this.Controls.Add( this.gbSelection );
			this.MinimumSize = new System.Drawing.Size( 459, 505 );
			this.Name = StringTable.Get( 6932 );
			this.Padding = new System.Windows.Forms.Padding( 5 );
			this.Size = new System.Drawing.Size( 459, 505 );
			this.cmsText.ResumeLayout( false );
			this.gbSelection.ResumeLayout( false );
			this.panelExtractTextAsTXT.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.nudSpaceRatioBetweenWords ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.nudPageEnd ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.nudPageStart ) ).EndInit();
			this.gbOCR.ResumeLayout( false );
			this.gbOCR.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Source of the document, selection, password and page state that the handlers read.
		/// </summary>
		private readonly MainForm mainForm;
		private ToolTip toolTipPropertiesExtractTextAsTXT = new ToolTip();
		/// <summary>
		/// Language codes in the same order as cbOCRLanguage's items, so a position in one is a
		/// position in the other.
		/// </summary>
		private List<string> invarOCRLanguages = OCRLanguages.GetAvailableLanguages();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label labelSelection;
		private System.Windows.Forms.GroupBox gbSelection;
		private System.Windows.Forms.Panel panelExtractTextAsTXT;
		private System.Windows.Forms.Button btnPropertiesExtractTextAsTXTClose;
		public System.Windows.Forms.RadioButton rbColumnByColumn;
		public System.Windows.Forms.RadioButton rbLineByLine;
		public System.Windows.Forms.CheckBox cbDetectLinesInsteadOfParagraphs;
		public System.Windows.Forms.CheckBox cbTrimSpaces;
		public System.Windows.Forms.NumericUpDown nudSpaceRatioBetweenWords;
		public System.Windows.Forms.CheckBox cbPreserveFormatting;
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelPageRangeSeparator;
		private System.Windows.Forms.NumericUpDown nudPageEnd;
		private System.Windows.Forms.NumericUpDown nudPageStart;
		private System.Windows.Forms.RadioButton rbRange;
		private System.Windows.Forms.RadioButton rbCurrentPageOnly;
		private System.Windows.Forms.ToolTip toolTipSelection;
		private System.Windows.Forms.ContextMenuStrip cmsText;
		private System.Windows.Forms.ToolStripMenuItem copyAreaTitle_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem copyAreaC_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAreaPascal_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAreaPython_ToolStripMenuItem;
		public System.Windows.Forms.CheckBox cbAutoAlignColumnsToHeader;
		private System.Windows.Forms.GroupBox gbOCR;
		private System.Windows.Forms.Label labelOCRLanguage;
		private System.Windows.Forms.ComboBox cbOCRLanguage;
		private System.Windows.Forms.Label labelOCRResolution;
		private System.Windows.Forms.ComboBox cbOCRResolution;
		public System.Windows.Forms.CheckBox cbUnwrap;
		public System.Windows.Forms.CheckBox cbRemoveHyphenation;
		private System.Windows.Forms.Label labelOCRMode;
		private System.Windows.Forms.ComboBox cbOCRMode;
	}
}
