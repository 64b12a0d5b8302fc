/*
 * Declares the controls of the table-search panel, which InitializeComponent creates and lays out;
 * components owns the context menu and is disposed with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PriteVel {
    partial class PropertiesUtilityDetectTables {
        private IContainer components;
        private Label label1;
        private Label lblMinRowsText;
        /// <summary>
        /// Named numDetectionMinNCells at design time; its value is saved as
        /// ExportDefaults.TablesSpacesRatio.
        /// </summary>
        private NumericUpDown numDetectionMinNRatio;
        private Label lblMinColumnsText;
        private Panel panelDocumentStatus;
        private Button btnFind;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Label lblFoundTableRectText;
        private Button buttonConfigure;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripTextExtraction;
        private ToolStripMenuItem toolStripExtractTables;
        private ToolStripMenuItem toolStripFieldExtraction;
        private ToolStripMenuItem toolStripBarcodeReader;
        private NumericUpDown numMinColumns;
        private NumericUpDown numMinRows;
        private NumericUpDown numNumberOfInvalidSubsequentRowsAllowed;
        private Label lblMaxInvalidRowsText;
        private NumericUpDown numMinLinesNumberBreakBetweenTables;
        private Label lblMinLineBreaksText;
        /// <summary>
        /// The only public control, so code outside this class can read or set the checkbox
        /// directly.
        /// </summary>
        public CheckBox cbDetectLinesInsteadOfParagraphs;
    }
}
