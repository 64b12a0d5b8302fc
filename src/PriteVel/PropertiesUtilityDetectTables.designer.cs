using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bytescout.PDFExtractor;

namespace PriteVel
{
    partial class PropertiesUtilityDetectTables
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mainForm.DocumentChanged -= MainForm_DocumentChanged;
                mainForm.CurrentPageIndexChanged -= MainForm_CurrentPageIndexChanged;
                if (detector != null)
                {
                    detector.Dispose();
                }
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblMinRowsText = new System.Windows.Forms.Label();
            this.numDetectionMinNRatio = new System.Windows.Forms.NumericUpDown();
            this.lblMinColumnsText = new System.Windows.Forms.Label();
            this.panelDocumentStatus = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonConfigure = new System.Windows.Forms.Button();
            this.lblFoundTableRectText = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new ContextMenuStrip(components);
            this.toolStripTextExtraction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripExtractTables = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFieldExtraction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBarcodeReader = new System.Windows.Forms.ToolStripMenuItem();
            this.numMinColumns = new System.Windows.Forms.NumericUpDown();
            this.numMinRows = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfInvalidSubsequentRowsAllowed = new System.Windows.Forms.NumericUpDown();
            this.lblMaxInvalidRowsText = new System.Windows.Forms.Label();
            this.numMinLinesNumberBreakBetweenTables = new System.Windows.Forms.NumericUpDown();
            this.lblMinLineBreaksText = new System.Windows.Forms.Label();
            this.cbDetectLinesInsteadOfParagraphs = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDetectionMinNRatio)).BeginInit();
            this.panelDocumentStatus.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfInvalidSubsequentRowsAllowed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinLinesNumberBreakBetweenTables)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Min columns:";
            // 
            // lblMinRowsText
            // 
            this.lblMinRowsText.AutoSize = true;
            this.lblMinRowsText.Location = new System.Drawing.Point(8, 37);
            this.lblMinRowsText.Name = "lblMinRowsText";
            this.lblMinRowsText.Size = new System.Drawing.Size(49, 13);
            this.lblMinRowsText.TabIndex = 4;
            this.lblMinRowsText.Text = "Min rows:";
            // 
            // numDetectionMinNRatio
            // 
            this.numDetectionMinNRatio.DecimalPlaces = 2;
            this.numDetectionMinNRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numDetectionMinNRatio.Location = new System.Drawing.Point(8, 62);
            this.numDetectionMinNRatio.Name = "numDetectionMinNCells";
            this.numDetectionMinNRatio.Size = new System.Drawing.Size(49, 20);
            this.numDetectionMinNRatio.TabIndex = 2;
            this.numDetectionMinNRatio.Validated += new System.EventHandler(this.numRatio_ValueChanged);
            this.numDetectionMinNRatio.Validating += new System.ComponentModel.CancelEventHandler(this.numRatio_Validating);
            // 
            // lblMinColumnsText
            // 
            this.lblMinColumnsText.AutoSize = true;
            this.lblMinColumnsText.Location = new System.Drawing.Point(63, 64);
            this.lblMinColumnsText.Name = "lblMinColumnsText";
            this.lblMinColumnsText.Size = new System.Drawing.Size(144, 13);
            this.lblMinColumnsText.TabIndex = 7;
            this.lblMinColumnsText.Text = "Min spaces ratio (nCell space width):";
            // 
            // panelDocumentStatus
            // 
            this.panelDocumentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDocumentStatus.BackColor = System.Drawing.Color.LimeGreen;
            this.panelDocumentStatus.Controls.Add(this.btnFind);
            this.panelDocumentStatus.Location = new System.Drawing.Point(203, 192);
            this.panelDocumentStatus.Name = "panel2";
            this.panelDocumentStatus.Padding = new System.Windows.Forms.Padding(2);
            this.panelDocumentStatus.Size = new System.Drawing.Size(111, 27);
            this.panelDocumentStatus.TabIndex = 3;
            // 
            // btnFind
            // 
            this.btnFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFind.Location = new System.Drawing.Point(2, 2);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(107, 23);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "Find Next Table";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(320, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonConfigure);
            this.groupBox1.Controls.Add(this.lblFoundTableRectText);
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(8, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.groupBox1.Size = new System.Drawing.Size(387, 58);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Table position";
            // 
            // buttonConfigure
            // 
            this.buttonConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConfigure.Location = new System.Drawing.Point(221, 25);
            this.buttonConfigure.Name = "buttonConfigure";
            this.buttonConfigure.Size = new System.Drawing.Size(157, 23);
            this.buttonConfigure.TabIndex = 32;
            this.buttonConfigure.Text = "After Search...";
            this.buttonConfigure.UseVisualStyleBackColor = true;
            this.buttonConfigure.Click += new System.EventHandler(this.buttonConfigure_Click);
            // 
            // lblFoundTableRectText
            // 
            this.lblFoundTableRectText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFoundTableRectText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFoundTableRectText.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblFoundTableRectText.Location = new System.Drawing.Point(6, 17);
            this.lblFoundTableRectText.Name = "lblFoundTableRectText";
            this.lblFoundTableRectText.Size = new System.Drawing.Size(209, 35);
            this.lblFoundTableRectText.TabIndex = 14;
            this.lblFoundTableRectText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextExtraction,
            this.toolStripExtractTables,
            this.toolStripFieldExtraction,
            this.toolStripBarcodeReader});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(174, 92);
            // 
            // toolStripTextExtraction
            // 
            this.toolStripTextExtraction.Name = "toolStripTextExtraction";
            this.toolStripTextExtraction.Size = new System.Drawing.Size(173, 22);
            this.toolStripTextExtraction.Text = "Text Extraction";
            this.toolStripTextExtraction.Click += new System.EventHandler(this.toolStripTextExtraction_Click);
            // 
            // toolStripExtractTables
            // 
            this.toolStripExtractTables.Name = "toolStripExtractTables";
            this.toolStripExtractTables.Size = new System.Drawing.Size(173, 22);
            this.toolStripExtractTables.Text = "Table Extraction";
            this.toolStripExtractTables.Click += new System.EventHandler(this.toolStripExtractTables_Click);
            // 
            // toolStripFieldExtraction
            // 
            this.toolStripFieldExtraction.Name = "toolStripFieldExtraction";
            this.toolStripFieldExtraction.Size = new System.Drawing.Size(173, 22);
            this.toolStripFieldExtraction.Text = "Field Extraction";
            this.toolStripFieldExtraction.Click += new System.EventHandler(this.toolStripFieldExtraction_Click);
            // 
            // toolStripBarcodeReader
            // 
            this.toolStripBarcodeReader.Name = "toolStripBarcodeReader";
            this.toolStripBarcodeReader.Size = new System.Drawing.Size(173, 22);
            this.toolStripBarcodeReader.Text = "Barcode Reader";
            this.toolStripBarcodeReader.Click += new System.EventHandler(this.toolStripBarcodeReader_Click);
            // 
            // numMinColumns
            // 
            this.numMinColumns.Location = new System.Drawing.Point(80, 9);
            this.numMinColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinColumns.Name = "numMinColumns";
            this.numMinColumns.Size = new System.Drawing.Size(49, 20);
            this.numMinColumns.TabIndex = 32;
            this.numMinColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinColumns.Validating += new System.ComponentModel.CancelEventHandler(this.numMinColumns_Validating);
            this.numMinColumns.ValueChanged += new System.EventHandler(this.numMinColumns_ValueChanged);
            // 
            // numMinRows
            // 
            this.numMinRows.Location = new System.Drawing.Point(80, 37);
            this.numMinRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinRows.Name = "numMinRows";
            this.numMinRows.Size = new System.Drawing.Size(49, 20);
            this.numMinRows.TabIndex = 33;
            this.numMinRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMinRows.Validating += new System.ComponentModel.CancelEventHandler(this.numMinRows_Validating);
            this.numMinRows.ValueChanged += new System.EventHandler(this.numMinRows_ValueChanged);
            // 
            // numNumberOfInvalidSubsequentRowsAllowed
            // 
            this.numNumberOfInvalidSubsequentRowsAllowed.Location = new System.Drawing.Point(167, 30);
            this.numNumberOfInvalidSubsequentRowsAllowed.Name = "numNumberOfInvalidSubsequentRowsAllowed";
            this.numNumberOfInvalidSubsequentRowsAllowed.Size = new System.Drawing.Size(49, 20);
            this.numNumberOfInvalidSubsequentRowsAllowed.TabIndex = 35;
            this.numNumberOfInvalidSubsequentRowsAllowed.Validating += new System.ComponentModel.CancelEventHandler(this.numNumberOfInvalidSubsequentRowsAllowed_Validating);
            // 
            // lblMaxInvalidRowsText
            // 
            this.lblMaxInvalidRowsText.AutoSize = true;
            this.lblMaxInvalidRowsText.Location = new System.Drawing.Point(226, 32);
            this.lblMaxInvalidRowsText.Name = "lblMaxInvalidRowsText";
            this.lblMaxInvalidRowsText.Size = new System.Drawing.Size(137, 13);
            this.lblMaxInvalidRowsText.TabIndex = 34;
            this.lblMaxInvalidRowsText.Text = "Max invalid subsequent rows:";
            // 
            // numMinLinesNumberBreakBetweenTables
            // 
            this.numMinLinesNumberBreakBetweenTables.Location = new System.Drawing.Point(8, 84);
            this.numMinLinesNumberBreakBetweenTables.Name = "numMinLinesNumberBreakBetweenTables";
            this.numMinLinesNumberBreakBetweenTables.Size = new System.Drawing.Size(49, 20);
            this.numMinLinesNumberBreakBetweenTables.TabIndex = 37;
            this.numMinLinesNumberBreakBetweenTables.Validating += new System.ComponentModel.CancelEventHandler(this.numMinLinesNumberBreakBetweenTables_Validating);
            // 
            // lblMinLineBreaksText
            // 
            this.lblMinLineBreaksText.AutoSize = true;
            this.lblMinLineBreaksText.Location = new System.Drawing.Point(63, 86);
            this.lblMinLineBreaksText.Name = "lblMinLineBreaksText";
            this.lblMinLineBreaksText.Size = new System.Drawing.Size(153, 13);
            this.lblMinLineBreaksText.TabIndex = 36;
            this.lblMinLineBreaksText.Text = "Min row breaks between tables:";
            // 
            // cbDetectLinesInsteadOfParagraphs
            // 
            this.cbDetectLinesInsteadOfParagraphs.AutoSize = true;
            this.cbDetectLinesInsteadOfParagraphs.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbDetectLinesInsteadOfParagraphs.Location = new System.Drawing.Point(135, 7);
            this.cbDetectLinesInsteadOfParagraphs.Name = "cbDetectLinesInsteadOfParagraphs";
            this.cbDetectLinesInsteadOfParagraphs.Size = new System.Drawing.Size(442, 17);
            this.cbDetectLinesInsteadOfParagraphs.TabIndex = 38;
            this.cbDetectLinesInsteadOfParagraphs.Text = "Detect lines instead of paragraphs";
            this.cbDetectLinesInsteadOfParagraphs.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbDetectLinesInsteadOfParagraphs.UseVisualStyleBackColor = true;
            this.cbDetectLinesInsteadOfParagraphs.CheckedChanged += new System.EventHandler(this.cbDetectLinesInsteadOfParagraphs_CheckedChanged);
            // 
            // PropertiesUtilityDetectTables
            // 
            this.AccessibleDescription = "AccessibleDescription";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numMinRows);
            this.Controls.Add(this.cbDetectLinesInsteadOfParagraphs);
            this.Controls.Add(this.lblMinLineBreaksText);
            this.Controls.Add(this.numNumberOfInvalidSubsequentRowsAllowed);
            this.Controls.Add(this.numMinLinesNumberBreakBetweenTables);
            this.Controls.Add(this.numMinColumns);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelDocumentStatus);
            this.Controls.Add(this.lblMaxInvalidRowsText);
            this.Controls.Add(this.lblMinColumnsText);
            this.Controls.Add(this.numDetectionMinNRatio);
            this.Controls.Add(this.lblMinRowsText);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(403, 227);
            this.Name = "PropertiesUtilityDetectTables";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(403, 227);
            ((System.ComponentModel.ISupportInitialize)(this.numDetectionMinNRatio)).EndInit();
            this.panelDocumentStatus.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numMinColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfInvalidSubsequentRowsAllowed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinLinesNumberBreakBetweenTables)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
