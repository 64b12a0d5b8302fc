namespace PriteVel
{
	partial class PropertiesExtractTextAsXML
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
				_mainForm.SelectionChanged -= tsbViewer_SelectionChanged;
				_mainForm.DocumentChanged -= _mainForm_DocumentChanged;
				_ocrHintToolTip.Dispose();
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
			this.btnExtract = new System.Windows.Forms.Button();
			this.lblSelection = new System.Windows.Forms.Label();
			this.ctxSelectionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.heightWidthLeftTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.heightWidthLeftTop1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftTopWidthHeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gbSelection = new System.Windows.Forms.GroupBox();
			this.pnExtractAreaIsEmpty = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.cbEachLineAsCell = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbPreserveFormatting = new System.Windows.Forms.CheckBox();
			this.nudSpaceRatioBetweenColumns = new System.Windows.Forms.NumericUpDown();
			this.cbTrimSpaces = new System.Windows.Forms.CheckBox();
			this.rbAllPagesButton = new System.Windows.Forms.RadioButton();
			this.rbCurrentPageButton = new System.Windows.Forms.RadioButton();
			this.nudPageRangeStart = new System.Windows.Forms.NumericUpDown();
			this.nudPageRangeEnd = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.m_tooltip = new System.Windows.Forms.ToolTip(this.components);
			this.cbAutoAlignColumnsToHeader = new System.Windows.Forms.CheckBox();
			this.gbOCR = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbOCRMode = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbOCRResolution = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbOCRLanguage = new System.Windows.Forms.ComboBox();
			this.ctxSelectionMenu.SuspendLayout();
			this.gbSelection.SuspendLayout();
			this.pnExtractAreaIsEmpty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceRatioBetweenColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageRangeStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageRangeEnd)).BeginInit();
			this.gbOCR.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnExtract
			// 
			this.btnExtract.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnExtract.Location = new System.Drawing.Point(2, 2);
			this.btnExtract.Name = "btnExtract";
			this.btnExtract.Size = new System.Drawing.Size(75, 23);
			this.btnExtract.TabIndex = 0;
			this.btnExtract.Text = "Save...";
			this.btnExtract.UseVisualStyleBackColor = true;
			this.btnExtract.Click += new System.EventHandler(this.btnExtract_Click);
			// 
			// lblSelection
			// 
			this.lblSelection.ContextMenuStrip = this.ctxSelectionMenu;
			this.lblSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSelection.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblSelection.Location = new System.Drawing.Point(6, 17);
			this.lblSelection.Name = "lblSelection";
			this.lblSelection.Size = new System.Drawing.Size(394, 30);
			this.lblSelection.TabIndex = 14;
			this.lblSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_tooltip.SetToolTip(this.lblSelection, "Click to copy selection to clipboard");
			this.lblSelection.Click += new System.EventHandler(this.lblSelection_Click);
			// 
			// ctxSelectionMenu
			// 
			this.ctxSelectionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.heightWidthLeftTopToolStripMenuItem,
            this.heightWidthLeftTop1ToolStripMenuItem,
            this.leftTopWidthHeightToolStripMenuItem});
			this.ctxSelectionMenu.Name = "ctxSelectionMenu";
			this.ctxSelectionMenu.Size = new System.Drawing.Size(175, 98);
			this.ctxSelectionMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxSelectionMenu_Opening);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Enabled = false;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
			this.toolStripMenuItem1.Text = "Copy To Clipboard As...";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(171, 6);
			// 
			// heightWidthLeftTopToolStripMenuItem
			// 
			this.heightWidthLeftTopToolStripMenuItem.Name = "heightWidthLeftTopToolStripMenuItem";
			this.heightWidthLeftTopToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.heightWidthLeftTopToolStripMenuItem.Text = "Left;Top;Width;Height";
			this.heightWidthLeftTopToolStripMenuItem.Click += new System.EventHandler(this.heightWidthLeftTopToolStripMenuItem_Click);
			// 
			// heightWidthLeftTop1ToolStripMenuItem
			// 
			this.heightWidthLeftTop1ToolStripMenuItem.Name = "heightWidthLeftTop1ToolStripMenuItem";
			this.heightWidthLeftTop1ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.heightWidthLeftTop1ToolStripMenuItem.Text = "Left, Top, Width, Height";
			this.heightWidthLeftTop1ToolStripMenuItem.Click += new System.EventHandler(this.heightWidthLeftTop1ToolStripMenuItem_Click);
			// 
			// leftTopWidthHeightToolStripMenuItem
			// 
			this.leftTopWidthHeightToolStripMenuItem.Name = "leftTopWidthHeightToolStripMenuItem";
			this.leftTopWidthHeightToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
			this.leftTopWidthHeightToolStripMenuItem.Text = "Width,Height\\Left,Top";
			this.leftTopWidthHeightToolStripMenuItem.Click += new System.EventHandler(this.leftTopWidthHeightToolStripMenuItem_Click);
			// 
			// gbSelection
			// 
			this.gbSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbSelection.Controls.Add(this.lblSelection);
			this.gbSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gbSelection.Location = new System.Drawing.Point(8, 269);
			this.gbSelection.Name = "gbSelection";
			this.gbSelection.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.gbSelection.Size = new System.Drawing.Size(406, 53);
			this.gbSelection.TabIndex = 8;
			this.gbSelection.TabStop = false;
			this.gbSelection.Text = "Specified Selection Area";
			// 
			// pnExtractAreaIsEmpty
			// 
			this.pnExtractAreaIsEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnExtractAreaIsEmpty.BackColor = System.Drawing.Color.LimeGreen;
			this.pnExtractAreaIsEmpty.Controls.Add(this.btnExtract);
			this.pnExtractAreaIsEmpty.Location = new System.Drawing.Point(255, 388);
			this.pnExtractAreaIsEmpty.Name = "pnExtractAreaIsEmpty";
			this.pnExtractAreaIsEmpty.Padding = new System.Windows.Forms.Padding(2);
			this.pnExtractAreaIsEmpty.Size = new System.Drawing.Size(79, 27);
			this.pnExtractAreaIsEmpty.TabIndex = 13;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(340, 390);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// cbEachLineAsCell
			// 
			this.cbEachLineAsCell.AutoSize = true;
			this.cbEachLineAsCell.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbEachLineAsCell.Location = new System.Drawing.Point(8, 124);
			this.cbEachLineAsCell.Name = "cbEachLineAsCell";
			this.cbEachLineAsCell.Size = new System.Drawing.Size(291, 30);
			this.cbEachLineAsCell.TabIndex = 6;
			this.cbEachLineAsCell.Text = "Make Every Text Line a New Row\r\n(instead of Every Paragraph)";
			this.cbEachLineAsCell.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbEachLineAsCell.UseVisualStyleBackColor = true;
			this.cbEachLineAsCell.CheckedChanged += new System.EventHandler(this.cbEachLineAsCell_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(64, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(349, 39);
			this.label1.TabIndex = 5;
			this.label1.Text = "Width of the Column in units.\r\n1 means about of one character. If blank space ex" +
				"ceeds column width, then a new cell starts";
			// 
			// cbPreserveFormatting
			// 
			this.cbPreserveFormatting.AutoSize = true;
			this.cbPreserveFormatting.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.Location = new System.Drawing.Point(8, 55);
			this.cbPreserveFormatting.Name = "cbPreserveFormatting";
			this.cbPreserveFormatting.Size = new System.Drawing.Size(343, 17);
			this.cbPreserveFormatting.TabIndex = 3;
			this.cbPreserveFormatting.Text = "Preserve Text Formatting and Positioning in XML Cells";
			this.cbPreserveFormatting.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveFormatting.UseVisualStyleBackColor = true;
			this.cbPreserveFormatting.CheckedChanged += new System.EventHandler(this.cbPreserveFormatting_CheckedChanged);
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
			this.nudSpaceRatioBetweenColumns.TabIndex = 2;
			this.nudSpaceRatioBetweenColumns.ValueChanged += new System.EventHandler(this.nudSpaceRatioBetweenColumns_ValueChanged);
			// 
			// cbTrimSpaces
			// 
			this.cbTrimSpaces.AutoSize = true;
			this.cbTrimSpaces.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbTrimSpaces.Location = new System.Drawing.Point(8, 78);
			this.cbTrimSpaces.Name = "cbTrimSpaces";
			this.cbTrimSpaces.Size = new System.Drawing.Size(255, 17);
			this.cbTrimSpaces.TabIndex = 4;
			this.cbTrimSpaces.Text = "Trim Extra Spaces in Resulting XML Values";
			this.cbTrimSpaces.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbTrimSpaces.UseVisualStyleBackColor = true;
			this.cbTrimSpaces.CheckedChanged += new System.EventHandler(this.cbTrimSpaces_CheckedChanged);
			// 
			// rbAllPagesButton
			// 
			this.rbAllPagesButton.AutoCheck = false;
			this.rbAllPagesButton.AutoSize = true;
			this.rbAllPagesButton.Location = new System.Drawing.Point(8, 350);
			this.rbAllPagesButton.Name = "rbAllPagesButton";
			this.rbAllPagesButton.Size = new System.Drawing.Size(138, 17);
			this.rbAllPagesButton.TabIndex = 10;
			this.rbAllPagesButton.TabStop = true;
			this.rbAllPagesButton.Text = "Save All Pages As One.";
			this.rbAllPagesButton.UseVisualStyleBackColor = true;
			this.rbAllPagesButton.Click += new System.EventHandler(this.rbAllPagesButton_Click);
			// 
			// rbCurrentPageButton
			// 
			this.rbCurrentPageButton.AutoCheck = false;
			this.rbCurrentPageButton.AutoSize = true;
			this.rbCurrentPageButton.Location = new System.Drawing.Point(8, 328);
			this.rbCurrentPageButton.Name = "rbCurrentPageButton";
			this.rbCurrentPageButton.Size = new System.Drawing.Size(121, 17);
			this.rbCurrentPageButton.TabIndex = 9;
			this.rbCurrentPageButton.TabStop = true;
			this.rbCurrentPageButton.Text = "Save Current Page.";
			this.rbCurrentPageButton.UseVisualStyleBackColor = true;
			this.rbCurrentPageButton.Click += new System.EventHandler(this.rbCurrentPageButton_Click);
			// 
			// nudPageRangeStart
			// 
			this.nudPageRangeStart.Location = new System.Drawing.Point(147, 350);
			this.nudPageRangeStart.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeStart.Name = "nudPageRangeStart";
			this.nudPageRangeStart.Size = new System.Drawing.Size(44, 20);
			this.nudPageRangeStart.TabIndex = 11;
			this.nudPageRangeStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeStart.ValueChanged += new System.EventHandler(this.nudPageRangeStart_ValueChanged);
			// 
			// nudPageRangeEnd
			// 
			this.nudPageRangeEnd.Location = new System.Drawing.Point(219, 350);
			this.nudPageRangeEnd.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeEnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeEnd.Name = "nudPageRangeEnd";
			this.nudPageRangeEnd.Size = new System.Drawing.Size(44, 20);
			this.nudPageRangeEnd.TabIndex = 12;
			this.nudPageRangeEnd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudPageRangeEnd.ValueChanged += new System.EventHandler(this.nudPageRangeEnd_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(197, 352);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 13);
			this.label4.TabIndex = 14;
			this.label4.Text = "to";
			// 
			// cbAutoAlignColumnsToHeader
			// 
			this.cbAutoAlignColumnsToHeader.AutoSize = true;
			this.cbAutoAlignColumnsToHeader.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.Location = new System.Drawing.Point(8, 101);
			this.cbAutoAlignColumnsToHeader.Name = "cbAutoAlignColumnsToHeader";
			this.cbAutoAlignColumnsToHeader.Size = new System.Drawing.Size(369, 17);
			this.cbAutoAlignColumnsToHeader.TabIndex = 5;
			this.cbAutoAlignColumnsToHeader.Text = "Automatically Align Column Based on Header (calculated spanless columns)";
			this.cbAutoAlignColumnsToHeader.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbAutoAlignColumnsToHeader.UseVisualStyleBackColor = true;
			this.cbAutoAlignColumnsToHeader.CheckedChanged += new System.EventHandler(this.cbAutoAlignColumnsToHeader_CheckedChanged);
			// 
			// gbOCR
			// 
			this.gbOCR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbOCR.Controls.Add(this.label6);
			this.gbOCR.Controls.Add(this.cmbOCRMode);
			this.gbOCR.Controls.Add(this.label5);
			this.gbOCR.Controls.Add(this.cmbOCRResolution);
			this.gbOCR.Controls.Add(this.label7);
			this.gbOCR.Controls.Add(this.cmbOCRLanguage);
			this.gbOCR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gbOCR.Location = new System.Drawing.Point(8, 160);
			this.gbOCR.Name = "gbOCR";
			this.gbOCR.Size = new System.Drawing.Size(406, 103);
			this.gbOCR.TabIndex = 7;
			this.gbOCR.TabStop = false;
			this.gbOCR.Text = "OCR Settings";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label6.Location = new System.Drawing.Point(6, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "OCR Mode";
			// 
			// cmbOCRMode
			// 
			this.cmbOCRMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOCRMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbOCRMode.FormattingEnabled = true;
			this.cmbOCRMode.Location = new System.Drawing.Point(69, 20);
			this.cmbOCRMode.Name = "cmbOCRMode";
			this.cmbOCRMode.Size = new System.Drawing.Size(319, 21);
			this.cmbOCRMode.TabIndex = 0;
			this.cmbOCRMode.SelectedIndexChanged += new System.EventHandler(this.cmbOCRMode_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label5.Location = new System.Drawing.Point(6, 77);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Resolution";
			// 
			// cmbOCRResolution
			// 
			this.cmbOCRResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbOCRResolution.FormattingEnabled = true;
			this.cmbOCRResolution.Items.AddRange(new object[] {
            "150",
            "200",
            "300",
            "400",
            "500",
            "600",
            "800",
            "1000"});
			this.cmbOCRResolution.Location = new System.Drawing.Point(69, 74);
			this.cmbOCRResolution.Name = "cmbOCRResolution";
			this.cmbOCRResolution.Size = new System.Drawing.Size(105, 21);
			this.cmbOCRResolution.TabIndex = 2;
			this.cmbOCRResolution.SelectedIndexChanged += new System.EventHandler(this.cmbOCRResolution_SelectedIndexChanged);
			this.cmbOCRResolution.TextChanged += new System.EventHandler(this.cmbOCRResolution_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label7.Location = new System.Drawing.Point(6, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 13);
			this.label7.TabIndex = 1;
			this.label7.Text = "Language";
			// 
			// cmbOCRLanguage
			// 
			this.cmbOCRLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOCRLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmbOCRLanguage.FormattingEnabled = true;
			this.cmbOCRLanguage.Location = new System.Drawing.Point(69, 47);
			this.cmbOCRLanguage.Name = "cmbOCRLanguage";
			this.cmbOCRLanguage.Size = new System.Drawing.Size(105, 21);
			this.cmbOCRLanguage.TabIndex = 1;
			this.cmbOCRLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbOCRLanguage_SelectedIndexChanged);
			// 
			// PropertiesExtractTextAsXML
			// 
			this.AccessibleDescription = "Extract PDF To XML";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbOCR);
			this.Controls.Add(this.cbAutoAlignColumnsToHeader);
			this.Controls.Add(this.cbEachLineAsCell);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudPageRangeStart);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cbPreserveFormatting);
			this.Controls.Add(this.nudSpaceRatioBetweenColumns);
			this.Controls.Add(this.nudPageRangeEnd);
			this.Controls.Add(this.cbTrimSpaces);
			this.Controls.Add(this.rbAllPagesButton);
			this.Controls.Add(this.rbCurrentPageButton);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pnExtractAreaIsEmpty);
			this.Controls.Add(this.gbSelection);
			this.MinimumSize = new System.Drawing.Size(423, 423);
			this.Name = "XML Extraction Settings";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(423, 423);
			this.ctxSelectionMenu.ResumeLayout(false);
			this.gbSelection.ResumeLayout(false);
			this.pnExtractAreaIsEmpty.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudSpaceRatioBetweenColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageRangeStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageRangeEnd)).EndInit();
			this.gbOCR.ResumeLayout(false);
			this.gbOCR.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnExtract;
		private System.Windows.Forms.Label lblSelection;
		private System.Windows.Forms.GroupBox gbSelection;
		private System.Windows.Forms.Panel pnExtractAreaIsEmpty;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.CheckBox cbEachLineAsCell;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox cbPreserveFormatting;
        public System.Windows.Forms.NumericUpDown nudSpaceRatioBetweenColumns;
        public System.Windows.Forms.CheckBox cbTrimSpaces;
        private System.Windows.Forms.RadioButton rbAllPagesButton;
        private System.Windows.Forms.RadioButton rbCurrentPageButton;
        private System.Windows.Forms.NumericUpDown nudPageRangeStart;
        private System.Windows.Forms.NumericUpDown nudPageRangeEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip ctxSelectionMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem heightWidthLeftTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem heightWidthLeftTop1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftTopWidthHeightToolStripMenuItem;
        private System.Windows.Forms.ToolTip m_tooltip;
        public System.Windows.Forms.CheckBox cbAutoAlignColumnsToHeader;
        private System.Windows.Forms.GroupBox gbOCR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbOCRMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOCRResolution;
        private System.Windows.Forms.ComboBox cmbOCRLanguage;
        private System.Windows.Forms.Label label7;
	}
}
