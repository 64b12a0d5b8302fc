namespace PriteVel
{
	partial class PropertiesExtractTextAsXLS
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_mainForm.SelectionChanged -= MainForm_SelectionChanged;
				_mainForm.DocumentChanged -= MainForm_DocumentChanged;
				_ocrTooltip.Dispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnProceed = new System.Windows.Forms.Button();
			this._lblSelectionInfo = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionInScreenCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectionInPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenShotToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.nudSpaceRatioBetweenColumns = new System.Windows.Forms.NumericUpDown();
            this.cbPreserveFormatting = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEachLineAsCell = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.nudFirstPageToSaveInXLS = new System.Windows.Forms.NumericUpDown();
            this.nudLastPageToSaveInXLS = new System.Windows.Forms.NumericUpDown();
            this.rbXLSPage = new System.Windows.Forms.RadioButton();
            this.rbXLSAllPages = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cbAutoAlignColumnsToHeader = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbOCRMode = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceRatioBetweenColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstPageToSaveInXLS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastPageToSaveInXLS)).BeginInit();
            this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnProceed
			// 
			this.btnProceed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnProceed.Location = new System.Drawing.Point(2, 2);
			this.btnProceed.Name = "btnProceed";
			this.btnProceed.Size = new System.Drawing.Size(75, 23);
			this.btnProceed.TabIndex = 0;
			this.btnProceed.Text = "Save To XLS";
			this.btnProceed.UseVisualStyleBackColor = true;
			this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
			// 
			// _lblSelectionInfo
			// 
			this._lblSelectionInfo.ContextMenuStrip = this.contextMenuStrip1;
			this._lblSelectionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lblSelectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._lblSelectionInfo.ForeColor = System.Drawing.SystemColors.GrayText;
			this._lblSelectionInfo.Location = new System.Drawing.Point(6, 17);
			this._lblSelectionInfo.Name = "_lblSelectionInfo";
			this._lblSelectionInfo.Size = new System.Drawing.Size(431, 41);
			this._lblSelectionInfo.TabIndex = 14;
			this._lblSelectionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip.SetToolTip(this._lblSelectionInfo, "Right click to copy selection details");
			this._lblSelectionInfo.Click += new System.EventHandler(this.button1_MouseClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.selectionInScreenCoordinatesToolStripMenuItem,
            this.selectionInPointsToolStripMenuItem,
            this.screenShotToClipboardToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(175, 98);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Enabled = false;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
			this.toolStripMenuItem1.Text = "Selection properties:";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
			// 
			// selectionInScreenCoordinatesToolStripMenuItem
			// 
			this.selectionInScreenCoordinatesToolStripMenuItem.Name = "selectionInScreenCoordinatesToolStripMenuItem";
			this.selectionInScreenCoordinatesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.selectionInScreenCoordinatesToolStripMenuItem.Text = "Selection in points";
			this.selectionInScreenCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.copySelectionInPointsToolStripMenuItem_Click);
			// 
			// selectionInPointsToolStripMenuItem
			// 
			this.selectionInPointsToolStripMenuItem.Name = "selectionInPointsToolStripMenuItem";
			this.selectionInPointsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.selectionInPointsToolStripMenuItem.Text = "Selection in screen coordinates";
			this.selectionInPointsToolStripMenuItem.Click += new System.EventHandler(this.selectionInPointsToolStripMenuItem_Click);
			// 
			// screenShotToClipboardToolStripMenuItem
			// 
			this.screenShotToClipboardToolStripMenuItem.Name = "screenShotToClipboardToolStripMenuItem";
			this.screenShotToClipboardToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.screenShotToClipboardToolStripMenuItem.Text = "Screen shot to clipboard";
			this.screenShotToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyscreenShotToClipboardToolStripMenuItem_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this._lblSelectionInfo);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox2.Location = new System.Drawing.Point(8, 248);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.groupBox2.Size = new System.Drawing.Size(443, 64);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Current selection:";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.LimeGreen;
			this.panel2.Controls.Add(this.btnProceed);
			this.panel2.Location = new System.Drawing.Point(291, 380);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(2);
			this.panel2.Size = new System.Drawing.Size(79, 27);
			this.panel2.TabIndex = 10;
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.Location = new System.Drawing.Point(376, 382);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 11;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// nudSpaceRatioBetweenColumns
			// 
			this.nudSpaceRatioBetweenColumns.DecimalPlaces = 2;
			this.nudSpaceRatioBetweenColumns.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nudSpaceRatioBetweenColumns.Location = new System.Drawing.Point(8, 8);
			this.nudSpaceRatioBetweenColumns.Name = "nudSpaceRatioBetweenColumns";
			this.nudSpaceRatioBetweenColumns.Size = new System.Drawing.Size(50, 20);
			this.nudSpaceRatioBetweenColumns.TabIndex = 0;
			this.nudSpaceRatioBetweenColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudSpaceRatioBetweenColumns.ValueChanged += new System.EventHandler(this.nudSpaceRatioBetweenColumns_ValueChanged);
			// 
			// cbPreserveFormatting
			// 
			this.cbPreserveFormatting.AutoSize = true;
			this.cbPreserveFormatting.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.Location = new System.Drawing.Point(8, 56);
			this.cbPreserveFormatting.Name = "cbPreserveFormatting";
			this.cbPreserveFormatting.Size = new System.Drawing.Size(343, 17);
			this.cbPreserveFormatting.TabIndex = 1;
			this.cbPreserveFormatting.Text = "Preserve paragraph formatting (tab indents, new line indents and so on)";
			this.cbPreserveFormatting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.UseVisualStyleBackColor = true;
			this.cbPreserveFormatting.CheckedChanged += new System.EventHandler(this.cbPreserveFormatting_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(64, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(349, 39);
			this.label1.TabIndex = 1;
			this.label1.Text = "multiplied to average text box width. Recommended values are 4.2 (letters), 58.0 " +
    "(figures), 7.2 (tabular data, software default value). If value is 0.0 columns a" +
    "re not detected.";
			// 
			// cbEachLineAsCell
			// 
			this.cbEachLineAsCell.AutoSize = true;
			this.cbEachLineAsCell.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbEachLineAsCell.Location = new System.Drawing.Point(8, 102);
			this.cbEachLineAsCell.Name = "cbEachLineAsCell";
			this.cbEachLineAsCell.Size = new System.Drawing.Size(291, 30);
			this.cbEachLineAsCell.TabIndex = 3;
			this.cbEachLineAsCell.Text = "Save each disjoint line in its own text cell\r\n(recommended for tables and tabular" +
    " data)";
			this.cbEachLineAsCell.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbEachLineAsCell.UseVisualStyleBackColor = true;
			this.cbEachLineAsCell.CheckedChanged += new System.EventHandler(this.cbEachLineAsCell_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(203, 343);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "to:";
			// 
			// nudFirstPageToSaveInXLS
			// 
			this.nudFirstPageToSaveInXLS.Location = new System.Drawing.Point(153, 341);
			this.nudFirstPageToSaveInXLS.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudFirstPageToSaveInXLS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudFirstPageToSaveInXLS.Name = "nudFirstPageToSaveInXLS";
			this.nudFirstPageToSaveInXLS.Size = new System.Drawing.Size(44, 20);
			this.nudFirstPageToSaveInXLS.TabIndex = 8;
			this.nudFirstPageToSaveInXLS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudFirstPageToSaveInXLS.ValueChanged += new System.EventHandler(this.nudFirstPageToSaveInXLS_ValueChanged);
			// 
			// nudLastPageToSaveInXLS
			// 
			this.nudLastPageToSaveInXLS.Location = new System.Drawing.Point(225, 341);
			this.nudLastPageToSaveInXLS.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudLastPageToSaveInXLS.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudLastPageToSaveInXLS.Name = "nudLastPageToSaveInXLS";
			this.nudLastPageToSaveInXLS.Size = new System.Drawing.Size(44, 20);
			this.nudLastPageToSaveInXLS.TabIndex = 9;
			this.nudLastPageToSaveInXLS.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudLastPageToSaveInXLS.ValueChanged += new System.EventHandler(this.nudLastPageToSaveInXLS_ValueChanged);
			// 
			// rbXLSPage
			// 
			this.rbXLSPage.AutoCheck = false;
			this.rbXLSPage.AutoSize = true;
			this.rbXLSPage.Location = new System.Drawing.Point(9, 341);
			this.rbXLSPage.Name = "rbXLSPage";
			this.rbXLSPage.Size = new System.Drawing.Size(138, 17);
			this.rbXLSPage.TabIndex = 7;
			this.rbXLSPage.TabStop = true;
			this.rbXLSPage.Text = "Only pages from                to";
			this.rbXLSPage.UseVisualStyleBackColor = true;
			this.rbXLSPage.Click += new System.EventHandler(this.ChooseOneButton);
			// 
			// rbXLSAllPages
			// 
			this.rbXLSAllPages.AutoCheck = false;
			this.rbXLSAllPages.AutoSize = true;
			this.rbXLSAllPages.Location = new System.Drawing.Point(9, 318);
			this.rbXLSAllPages.Name = "rbXLSAllPages";
			this.rbXLSAllPages.Size = new System.Drawing.Size(121, 17);
			this.rbXLSAllPages.TabIndex = 6;
			this.rbXLSAllPages.TabStop = true;
			this.rbXLSAllPages.Text = "All pages of the PDF";
			this.rbXLSAllPages.UseVisualStyleBackColor = true;
			this.rbXLSAllPages.Click += new System.EventHandler(this.ChooseOneButton);
			// 
			// cbAutoAlignColumnsToHeader
			// 
			this.cbAutoAlignColumnsToHeader.AutoSize = true;
			this.cbAutoAlignColumnsToHeader.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.Location = new System.Drawing.Point(8, 79);
			this.cbAutoAlignColumnsToHeader.Name = "cbAutoAlignColumnsToHeader";
			this.cbAutoAlignColumnsToHeader.Size = new System.Drawing.Size(369, 17);
			this.cbAutoAlignColumnsToHeader.TabIndex = 2;
			this.cbAutoAlignColumnsToHeader.Text = "Auto-align columns to header (recommended for tables and tabular data)";
			this.cbAutoAlignColumnsToHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.UseVisualStyleBackColor = true;
			this.cbAutoAlignColumnsToHeader.CheckedChanged += new System.EventHandler(this.cbAutoAlignColumnsToHeader_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.cmbOCRMode);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.cmbResolution);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.cmbLanguage);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox3.Location = new System.Drawing.Point(8, 138);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(443, 104);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "OCR";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label17.Location = new System.Drawing.Point(6, 23);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 13);
			this.label17.TabIndex = 7;
			this.label17.Text = "OCR Mode";
			// 
			// cmbOCRMode
			// 
			this.cmbOCRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOCRMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbOCRMode.FormattingEnabled = true;
			this.cmbOCRMode.Location = new System.Drawing.Point(69, 20);
			this.cmbOCRMode.Name = "cmbOCRMode";
			this.cmbOCRMode.Size = new System.Drawing.Size(139, 21);
			this.cmbOCRMode.TabIndex = 0;
			this.cmbOCRMode.SelectedIndexChanged += new System.EventHandler(this.cmbOCRMode_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label14.Location = new System.Drawing.Point(6, 77);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(57, 13);
			this.label14.TabIndex = 3;
			this.label14.Text = "Resolution";
			// 
			// cmbResolution
			// 
			this.cmbResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbResolution.FormattingEnabled = true;
			this.cmbResolution.Items.AddRange(new object[] {
            "90",
            "120",
            "150",
            "200",
            "300",
            "400",
            "600",
            "1200"});
			this.cmbResolution.Location = new System.Drawing.Point(69, 74);
			this.cmbResolution.Name = "cmbResolution";
			this.cmbResolution.Size = new System.Drawing.Size(97, 21);
			this.cmbResolution.TabIndex = 2;
			this.cmbResolution.SelectedIndexChanged += new System.EventHandler(this.cmbResolution_SelectedIndexChanged);
			this.cmbResolution.TextChanged += new System.EventHandler(this.cmbResolution_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label13.Location = new System.Drawing.Point(6, 50);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(55, 13);
			this.label13.TabIndex = 1;
			this.label13.Text = "Language";
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Location = new System.Drawing.Point(69, 47);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(97, 21);
			this.cmbLanguage.TabIndex = 1;
			this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
			// 
			// PropertiesExtractTextAsXLS
			// 
			this.AccessibleDescription = "Save To XLS";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.cbAutoAlignColumnsToHeader);
			this.Controls.Add(this.nudSpaceRatioBetweenColumns);
			this.Controls.Add(this.cbPreserveFormatting);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.nudLastPageToSaveInXLS);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.nudFirstPageToSaveInXLS);
			this.Controls.Add(this.cbEachLineAsCell);
			this.Controls.Add(this.rbXLSPage);
			this.Controls.Add(this.rbXLSAllPages);
			this.Controls.Add(this.groupBox2);
			this.MinimumSize = new System.Drawing.Size(459, 415);
			this.Name = "PropertiesExtractTextAsXLS";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(459, 415);
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceRatioBetweenColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstPageToSaveInXLS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastPageToSaveInXLS)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnProceed;
		private System.Windows.Forms.Label _lblSelectionInfo;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.NumericUpDown nudSpaceRatioBetweenColumns;
		public System.Windows.Forms.CheckBox cbPreserveFormatting;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox cbEachLineAsCell;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nudFirstPageToSaveInXLS;
		private System.Windows.Forms.NumericUpDown nudLastPageToSaveInXLS;
		private System.Windows.Forms.RadioButton rbXLSPage;
		private System.Windows.Forms.RadioButton rbXLSAllPages;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem selectionInScreenCoordinatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectionInPointsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem screenShotToClipboardToolStripMenuItem;
		public System.Windows.Forms.CheckBox cbAutoAlignColumnsToHeader;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cmbOCRMode;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cmbResolution;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cmbLanguage;
	}
}
