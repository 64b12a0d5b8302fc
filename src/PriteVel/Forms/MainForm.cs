/*
 * Main window of a PDF viewer: a left-hand tree of tool categories, a viewer control, and a
 * floating window that holds the settings panel for the selected tool. The constructor restores
 * window placement from the saved configuration and reads tooltips and help text per tree node
 * from Metadata.xml, keyed by node Name. Opening a file loads it into the viewer, then counts its
 * attachments on a background worker to decide whether to show a prompt. Printing renders each
 * page with a raster renderer, and the form deletes the folders listed in tempFolders when it
 * closes.
 */
using Bytescout.PDF2HTML;
using Bytescout.PDFExtractor;
using Bytescout.PDFRenderer;
using PriteVel;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace PriteVel
{
	public class MainForm : Form
	{
		/// <summary>
		/// Full path of the open document; an empty string means nothing is open, which also keeps
		/// Print disabled.
		/// </summary>
		private string pdfFile = string.Empty;

		/// <summary>
		/// Last password entered at the viewer's prompt, reused by the attachment extractor and the
		/// print renderer so the user is not asked again.
		/// </summary>
		private string password;

		/// <summary>
		/// Folders deleted recursively in OnClosed.
		/// </summary>
		private readonly System.Collections.Generic.List<string> tempFolders = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Zero-based page that the next PrintPage call renders; reset before every print run.
		/// </summary>
		private int printPageIndex;

		/// <summary>
		/// Tooltip text from Metadata.xml, keyed by tree node Name.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> toolTips = new System.Collections.Generic.Dictionary<string, string>();

		/// <summary>
		/// Help text from Metadata.xml, keyed by tree node Name; it may contain [caption](target)
		/// links that ShowNodePanel turns into LinkLabel links.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> helpTexts = new System.Collections.Generic.Dictionary<string, string>();

		/// <summary>
		/// The single floating window hosting the current tool panel; null when no panel is shown.
		/// </summary>
		private FloatingContainer floatingContainer;

		private AttachmentsTooltip attachmentsTooltip;

		/// <summary>
		/// Read by the viewer's custom paint handler to outline search hits.
		/// </summary>
		public ISearchResult LastSearchResults;

		private IContainer components;

		private ToolStrip toolStrip;

		private ToolStripButton tsbOpen;

		private ToolStripSeparator tssA;

		private ToolStripButton tsbPrint;

		private PDFViewerControl pdfViewerControl;

		private ImageList imageListCategories;

		private ToolStripSeparator tssB;

		private Splitter splitterLeft;

		private Panel panelLeft;

		private LinkLabel labelMenuDescription;

		public TreeView treeMenu;

		private Splitter splitterMenu;

		private ToolStripButton tsbPreferences;

		private ToolStripSeparator tssC;

		private ToolStripButton tsbAbout;

		public MainForm()
		{
			this.InitializeComponent();
			this.pdfViewerControl.RegistrationName = "Demo";
			this.pdfViewerControl.RegistrationKey = "Demo";
			Rectangle windowPlacement = Startup.ViewerConfig.WindowPlacement;
			// Saved bounds are used only when they lie fully inside the working area; an empty
			// rectangle or one that spills past an edge falls back to centring.
			if (windowPlacement == Rectangle.Empty || windowPlacement.Left < 0 || windowPlacement.Top < 0 || windowPlacement.Right > SystemInformation.WorkingArea.Right || windowPlacement.Bottom > SystemInformation.WorkingArea.Bottom)
			{
				base.StartPosition = FormStartPosition.CenterScreen;
			}
			else
			{
				base.StartPosition = FormStartPosition.Manual;
				base.Bounds = windowPlacement;
			}
			if (Startup.ViewerConfig.MaximizeOnStart || Startup.ViewerConfig.IsMaximized)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			XmlDocument metadata = new XmlDocument();
			// With the resolver null, no external DTD or entity is fetched while loading.
			metadata.XmlResolver = null;
			try
			{
				metadata.Load("Metadata.xml");
			}
			catch
			{
				// After a failed load DocumentElement is null, so the block below is skipped and
				// tooltips and help stay empty.
				MessageBox.Show("Couldn't load Metadata.xml file");
			}
			XmlElement root = metadata.DocumentElement;
			if (root != null)
			{
				// Only node elements directly under a root element named root are read; each needs
				// a non-empty name attribute.
				XmlNodeList nodes = root.SelectNodes("/root/node");
				if (nodes != null)
				{
					foreach (XmlElement node in nodes)
					{
						string name = node.GetAttribute("name");
						if (!string.IsNullOrEmpty(name))
						{
							XmlNode toolTip = node.SelectSingleNode("tooltip");
							if (toolTip != null)
							{
								// Add throws on a repeated key, so each name may appear only once
								// in the file.
								this.toolTips.Add(name, toolTip.InnerText);
							}
							XmlNode help = node.SelectSingleNode("help/@href");
							if (help != null)
							{
								this.helpTexts.Add(name, help.Value);
							}
						}
					}
				}
			}
			// Must run after the dictionaries are filled, since it copies the tooltips onto the
			// tree nodes.
			this.SetNodeToolTips(this.treeMenu.Nodes);
			this.attachmentsTooltip = new AttachmentsTooltip
			{
				Visible = false
			};
			base.Controls.Add(this.attachmentsTooltip);
			// The prompt is a child control of the form, so its links are wired here instead of in
			// InitializeComponent.
			this.attachmentsTooltip.linkProceed.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkProceed_LinkClicked);
			this.attachmentsTooltip.linkDismiss.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkDismiss_LinkClicked);
			this.treeMenu.Cursor = Cursors.Hand;
			this.treeMenu.ExpandAll();
			base.SizeChanged += new EventHandler(this.MainForm_SizeChanged);
			base.LocationChanged += new EventHandler(this.MainForm_LocationChanged);
			// Print is enabled from the idle handler, not at each place pdfFile changes.
			Application.Idle += new EventHandler(this.Application_Idle);
		}

		/// <summary>
		/// Replaces each run of characters other than ASCII letters and digits with one underscore,
		/// e.g. "My file.pdf" becomes "My_file_pdf".
		/// </summary>
		internal string CleanText(string text)
		{
			return Regex.Replace(text, "[^0-9a-zA-Z]+", "_");
		}

		public string PDFFile
		{
			get
			{
				return this.pdfFile;
			}
			// Stores the path only; the viewer keeps whatever document it already shows.
			set
			{
				this.pdfFile = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		/// <summary>
		/// Passes through to the viewer control, as do the members below down to
		/// CurrentPageIndexChanged.
		/// </summary>
		public int CurrentPageIndex
		{
			get
			{
				return this.pdfViewerControl.CurrentPageIndex;
			}
			set
			{
				this.pdfViewerControl.CurrentPageIndex = value;
			}
		}

		public int PageCount
		{
			get
			{
				return this.pdfViewerControl.PageCount;
			}
		}

		public Rectangle[] Selection
		{
			get
			{
				return this.pdfViewerControl.Selection;
			}
			set
			{
				this.pdfViewerControl.Selection = value;
			}
		}

		public System.Drawing.RectangleF[] SelectionInPoints
		{
			get
			{
				return this.pdfViewerControl.SelectionInPoints;
			}
			set
			{
				this.pdfViewerControl.SelectionInPoints = value;
			}
		}

		public bool IsDocumentLoaded
		{
			get
			{
				return this.pdfViewerControl.IsDocumentLoaded;
			}
		}

		/// <summary>
		/// Handlers attach straight to the viewer control, so the sender they receive is the
		/// viewer, not this form.
		/// </summary>
		public event EventHandler SelectionChanged
		{
			add
			{
				this.pdfViewerControl.SelectionChanged += value;
			}
			remove
			{
				this.pdfViewerControl.SelectionChanged -= value;
			}
		}

		public event EventHandler DocumentChanged
		{
			add
			{
				this.pdfViewerControl.DocumentChanged += value;
			}
			remove
			{
				this.pdfViewerControl.DocumentChanged -= value;
			}
		}

		public event EventHandler CurrentPageIndexChanged
		{
			add
			{
				this.pdfViewerControl.CurrentPageIndexChanged += value;
			}
			remove
			{
				this.pdfViewerControl.CurrentPageIndexChanged -= value;
			}
		}

		/// <summary>
		/// Walks the tree depth-first, setting a tooltip on every node whose Name has an entry;
		/// nodes without one keep their existing text.
		/// </summary>
		private void SetNodeToolTips(TreeNodeCollection nodes)
		{
			foreach (TreeNode treeNode in nodes)
			{
				string toolTipText;
				if (this.toolTips.TryGetValue(treeNode.Name, out toolTipText))
				{
					treeNode.ToolTipText = toolTipText;
				}
				this.SetNodeToolTips(treeNode.Nodes);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// The startup menu can open a file too, so the Open dialog after it is shown only when
			// pdfFile is still empty.
			if (Startup.ViewerConfig.ShowOpenFileOnStartup)
			{
				this.tsbOpen_Click(this, EventArgs.Empty);
			}
			if (Startup.ViewerConfig.ShowStartupMenu)
			{
				using (StartupMenu startupMenu = new StartupMenu())
				{
					if (startupMenu.ShowDialog() == DialogResult.OK && string.IsNullOrEmpty(this.pdfFile))
					{
						this.tsbOpen_Click(this, EventArgs.Empty);
					}
				}
			}
			if (this.treeMenu.Nodes.Count > 0)
			{
				// Selecting the first root raises AfterSelect, which runs ShowNodePanel for it.
				this.treeMenu.SelectedNode = this.treeMenu.Nodes[0];
			}
			base.OnLoad(e);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			this.tsbPrint.Enabled = !string.IsNullOrEmpty(this.pdfFile);
		}

		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
			// Bounds are stored only while not maximized, so the saved placement keeps the
			// restored size and position.
			Startup.ViewerConfig.IsMaximized = base.WindowState == FormWindowState.Maximized;
			if (base.WindowState != FormWindowState.Maximized)
			{
				Startup.ViewerConfig.WindowPlacement = base.Bounds;
			}
		}

		private void MainForm_LocationChanged(object sender, EventArgs e)
		{
			if (base.WindowState != FormWindowState.Maximized)
			{
				Startup.ViewerConfig.WindowPlacement = base.Bounds;
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			Startup.ViewerConfig.Save();
			// Each folder is deleted with its contents; a failure is ignored so the rest are still
			// tried.
			foreach (string folder in this.tempFolders)
			{
				try
				{
					Directory.Delete(folder, true);
				}
				catch
				{
				}
			}
			base.OnClosed(e);
		}

		private void UpdateTitle(string fileName)
		{
			// The title shows the given text followed by the executing assembly's version.
			this.Text = fileName + " - Bytescout PDF Viewer SDK - Version " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		public void tsbOpen_Click(object sender, EventArgs e)
		{
			this.attachmentsTooltip.Hide();
			// With no remembered folder, the dialog starts in a Demos folder beside the
			// executable.
			if (string.IsNullOrEmpty(Startup.ViewerConfig.LastOpenFolder))
			{
				Startup.ViewerConfig.LastOpenFolder = Path.Combine(Application.StartupPath, "Demos");
			}
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Title = "Select PDF Document";
				openFileDialog.Filter = "PDF Documents (*.pdf)|*.pdf";
				openFileDialog.InitialDirectory = Startup.ViewerConfig.LastOpenFolder;
				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					// On cancel the current document stays open and the title is refreshed with
					// its full path.
					this.UpdateTitle(this.pdfFile);
					return;
				}
				else
				{
					this.pdfFile = openFileDialog.FileName;
					Startup.ViewerConfig.LastOpenFolder = Path.GetDirectoryName(this.pdfFile);
					this.UpdateTitle(Path.GetFileName(this.pdfFile));
				}
			}
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Loading happens here on the UI thread; a load error is shown and the attachment
				// check is not started.
				this.pdfViewerControl.InputFile = this.pdfFile;
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += new DoWorkEventHandler(this.attachmentsWorker_DoWork);
				backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.attachmentsWorker_RunWorkerCompleted);
				// The worker runs asynchronously, so the cursor is restored in finally before the
				// attachment count is known.
				backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs on a worker thread and reads pdfFile and Password directly; any failure leaves
		/// e.Result null, which the completion handler treats as no attachments.
		/// </summary>
		private void attachmentsWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				using (AttachmentExtractor attachmentExtractor = new AttachmentExtractor("Demo", "Demo"))
				{
					attachmentExtractor.Password = this.Password;
					attachmentExtractor.CheckPermissions = false;
					attachmentExtractor.LoadDocumentFromFile(this.pdfFile);
					e.Result = attachmentExtractor.Count;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs after the worker ends; the prompt appears only for a count above zero, placed 24
		/// pixels in from the viewer's right edge and 56 pixels from the top.
		/// </summary>
		private void attachmentsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Result != null && (int)e.Result > 0)
			{
				this.attachmentsTooltip.Location = new Point(this.pdfViewerControl.Right - this.attachmentsTooltip.Width - 24, 56);
				this.attachmentsTooltip.BringToFront();
				this.attachmentsTooltip.Show();
			}
		}

		private void linkProceed_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Find searches every level of the tree; selecting the node raises AfterSelect, which
			// opens the attachments panel.
			TreeNode[] nodes = this.treeMenu.Nodes.Find("Attachments", true);
			if (nodes.Length > 0)
			{
				this.treeMenu.SelectedNode = nodes[0];
			}
			this.attachmentsTooltip.Hide();
		}

		private void linkDismiss_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.attachmentsTooltip.Hide();
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			// Reset here and again in BeginPrint, since the preview runs the document once and
			// printing from it runs it again.
			this.printPageIndex = 0;
			PrintDocument printDocument = new PrintDocument();
			printDocument.DefaultPageSettings.Margins = new Margins(39, 39, 39, 39);
			printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
			printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
			using (PrintPreviewForm printPreviewForm = new PrintPreviewForm())
			{
				printPreviewForm.Document = printDocument;
				printPreviewForm.StartPosition = FormStartPosition.CenterScreen;
				printPreviewForm.Width = 800;
				printPreviewForm.Height = 600;
				printPreviewForm.ShowDialog(this);
			}
		}

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			this.printPageIndex = 0;
		}

		/// <summary>
		/// Each page call loads the file again, renders the current page at the printer's
		/// horizontal DPI and fits it into the margin box without changing its aspect ratio.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				using (RasterRenderer rasterRenderer = new RasterRenderer("Demo", "Demo"))
				{
					Rectangle marginBounds = e.MarginBounds;
					rasterRenderer.Password = this.password;
					rasterRenderer.LoadDocumentFromFile(this.pdfFile);
					rasterRenderer.Resolution = e.Graphics.DpiX;
					using (Image image = rasterRenderer.RenderPageToImage(this.printPageIndex))
					{
						// Width is fitted first; if the height then overflows, the height is
						// fitted instead. E.g. a 1000x2000 image in a 772x1022 box: scale 0.772
						// gives height 1544, too tall, so scale 0.511 gives 511x1022.
						float scale = (float)marginBounds.Width / image.Width;
						int width = marginBounds.Width;
						int height = (int)(image.Height * scale);
						if (height > marginBounds.Height)
						{
							scale = (float)marginBounds.Height / image.Height;
							width = (int)(image.Width * scale);
							height = marginBounds.Height;
						}
						e.Graphics.DrawImage(image, new Rectangle(marginBounds.X, marginBounds.Y, width, height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
					}
					// HasMorePages is set only while pages remain, so the run stops after the last
					// page.
					if (this.printPageIndex < rasterRenderer.GetPageCount() - 1)
					{
						this.printPageIndex++;
						e.HasMorePages = true;
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void pdfViewerControl_PasswordRequired(object sender, EventArgs e)
		{
			// The entered value is kept for the extractor and print renderer as well as passed to
			// the viewer.
			this.password = InputBox.Show("Password", "Please enter a password");
			this.pdfViewerControl.DocumentPassword = this.password;
		}

		/// <summary>
		/// Maps a node Name to a new settings panel given this form; category nodes and other names
		/// return null, which makes ShowNodePanel close the floating window.
		/// </summary>
		private UserControl CreatePropertiesPanel(TreeNode node)
		{
			switch (node.Name)
			{
			case "ExtractTextAsTXT":
				return new PropertiesExtractTextAsTXT(this);
			case "ExtractTextAsCSV":
				return new PropertiesExtractTextAsCSV(this);
			case "ExtractTextAsXML":
				return new PropertiesExtractTextAsXML(this);
			case "ExtractTextAsXLS":
				return new PropertiesExtractTextAsXLS(this);
			case "ExtractImages":
				return new PropertiesExtractImages(this);
			case "Attachments":
				return new PropertiesExtractAttachments(this);
			case "ExtractXFAForm":
				return new PropertiesExtractXFAForm(this);
			case "ExtractXFDF":
				return new PropertiesExtractXFDF(this);
			case "ConvertToHTML":
				return new PropertiesConvertToHTML(this);
			case "ConvertToRasterImage":
				return new PropertiesConvertToRasterImage(this);
			case "ConvertToMutipageTIFF":
				return new PropertiesConvertToMutipageTIFF(this);
			case "ConvertToVectorImage":
				return new PropertiesConvertToVectorImage(this);
			case "FindText":
				return new PropertiesFindText(this);
			case "UtilityDocumentInfo":
				return new PropertiesUtilityDocumentInfo(this);
			case "UtilityDetectTables":
				return new PropertiesUtilityDetectTables(this);
			case "UtilitySplit":
				return new PropertiesUtilitySplit(this);
			case "UtilityMerge":
				return new PropertiesUtilityMerge(this);
			case "UtilityRotate":
				return new PropertiesUtilityRotate(this);
			}
			return null;
		}

		/// <summary>
		/// Clicking the node that is already selected raises no AfterSelect, so the panel is shown
		/// here as well.
		/// </summary>
		private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			this.treeMenu.SelectedNode = e.Node;
			this.ShowNodePanel(e.Node);
		}

		private void treeMenu_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.ShowNodePanel(e.Node);
		}

		private void ShowNodePanel(TreeNode node)
		{
			UserControl userControl = this.CreatePropertiesPanel(node);
			if (userControl != null)
			{
				// The floating window can be closed by the user, so a disposed one is replaced
				// with a new instance.
				if (this.floatingContainer == null || this.floatingContainer.IsDisposed)
				{
					this.floatingContainer = new FloatingContainer();
				}
				// CreatePropertiesPanel returns a new control on every call, so when a panel is
				// present this branch replaces and disposes it.
				if (this.floatingContainer.Controls.Count == 0 || userControl != this.floatingContainer.Controls[0])
				{
					userControl.Dock = DockStyle.Fill;
					if (this.floatingContainer.Controls.Count > 0)
					{
						this.floatingContainer.Controls[0].Dispose();
					}
					this.floatingContainer.Controls.Clear();
					this.floatingContainer.Controls.Add(userControl);
					// The minimum is cleared before sizing so the window can shrink to a smaller
					// panel, then fixed at the new size.
					this.floatingContainer.MinimumSize = new Size(0, 0);
					this.floatingContainer.ClientSize = userControl.MinimumSize;
					this.floatingContainer.MinimumSize = this.floatingContainer.Size;
					this.floatingContainer.Text = userControl.AccessibleDescription;
				}
				Point location = this.pdfViewerControl.Location;
				location.Offset(15, 40);
				this.floatingContainer.Location = location;
				if (!this.floatingContainer.Visible)
				{
					this.floatingContainer.Show(this);
				}
			}
			else if (this.floatingContainer != null)
			{
				this.floatingContainer.Hide();
				this.floatingContainer.Dispose();
				this.floatingContainer = null;
			}
			// Names are compared, so both nodes named UtilityRotate get the rotate background.
			if (node.Name == "UtilityRotate")
			{
				this.pdfViewerControl.BackColor = Color.White;
				this.pdfViewerControl.BackgroundImage = Resources.RotateBackground;
			}
			else
			{
				this.pdfViewerControl.BackColor = SystemColors.AppWorkspace;
				this.pdfViewerControl.BackgroundImage = null;
			}
			this.labelMenuDescription.Links.Clear();
			this.helpTexts.TryGetValue(node.Name, out var help);
			if (help != null)
			{
				// Each pass rewrites the first [caption](target) to its caption and searches again
				// from the start. E.g. "Read [the guide](topic) now" matches at index 5, length
				// 18, becomes "Read the guide now", and adds a link at 5 of length 9 with data
				// "topic".
				for (Match match = Regex.Match(help, "\\[.*?\\]\\(.*?\\)"); match.Success; match = Regex.Match(help, "\\[.*?\\]\\(.*?\\)"))
				{
					string link = match.Value;
					int index = match.Index;
					int length = match.Length;
					string caption = Regex.Match(link, "\\[.*?\\]").Value.Trim(new char[]
					{
						'[',
						']'
					});
					string target = Regex.Match(link, "\\(.*?\\)").Value.Trim(new char[]
					{
						'(',
						')'
					});
					help = help.Substring(0, index) + caption + help.Substring(index + length, help.Length - index - length);
					this.labelMenuDescription.Links.Add(index, caption.Length, target);
				}
			}
			// With no help entry the label text is set to null, which clears it.
			this.labelMenuDescription.Text = help;
		}

		private void labelMenuDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// LinkData holds the target text taken from the help markup; it is handed to the
				// shell, and any error is shown in a message box.
				Process.Start((string)e.Link.LinkData);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName);
			}
		}

		private void tsbAbout_Click(object sender, EventArgs e)
		{
			using (AboutForm aboutForm = new AboutForm())
			{
				aboutForm.ShowDialog();
			}
		}

		public void ClearSelection()
		{
			this.pdfViewerControl.ClearSelection();
		}

		private void tsbPreferences_Click(object sender, EventArgs e)
		{
			using (Preferences preferences = new Preferences())
			{
				preferences.ShowDialog();
			}
		}

		private void pdfViewerControl_CustomPaint(object sender, PaintEventArgs e)
		{
			// Hit bounds are in PDF points and converted to viewer pixels; outlines are drawn only
			// when the last search has more than one element.
			if (this.LastSearchResults != null && this.LastSearchResults.Elements != null && this.LastSearchResults.Elements.Count > 1)
			{
				foreach (ISearchResultElement searchResultElement in this.LastSearchResults.Elements)
				{
					Rectangle rectangle = this.pdfViewerControl.TranslateRectangleFromPoinsToPixels(searchResultElement.Bounds);
					e.Graphics.DrawRectangle(Pens.Blue, rectangle);
				}
			}
		}

		private void pdfViewerControl_ValidateContextMenu(object sender, ContextMenuStrip contextMenu)
		{
			// Three toggles are appended after a separator each time the viewer raises this event;
			// they are enabled only while a document is loaded and checked to match the viewer's
			// current state.
			ToolStripMenuItem showTextObjects = new ToolStripMenuItem("Show Text Objects", null, new EventHandler(this.ShowTextObjects_Click));
			showTextObjects.Enabled = this.pdfViewerControl.IsDocumentLoaded;
			showTextObjects.Checked = this.pdfViewerControl.ShowTextObjects;
			ToolStripMenuItem showImageObjects = new ToolStripMenuItem("Show Image Objects", null, new EventHandler(this.ShowImageObjects_Click));
			showImageObjects.Enabled = this.pdfViewerControl.IsDocumentLoaded;
			showImageObjects.Checked = this.pdfViewerControl.ShowImageObjects;
			ToolStripMenuItem showVectorObjects = new ToolStripMenuItem("Show Vector Objects", null, new EventHandler(this.ShowVectorObjects_Click));
			showVectorObjects.Enabled = this.pdfViewerControl.IsDocumentLoaded;
			showVectorObjects.Checked = this.pdfViewerControl.ShowVectorObjects;
			contextMenu.Items.Add(new ToolStripSeparator());
			contextMenu.Items.Add(showTextObjects);
			contextMenu.Items.Add(showImageObjects);
			contextMenu.Items.Add(showVectorObjects);
		}

		private void ShowTextObjects_Click(object sender, EventArgs e)
		{
			this.pdfViewerControl.ShowTextObjects = !this.pdfViewerControl.ShowTextObjects;
		}

		private void ShowImageObjects_Click(object sender, EventArgs e)
		{
			this.pdfViewerControl.ShowImageObjects = !this.pdfViewerControl.ShowImageObjects;
		}

		private void ShowVectorObjects_Click(object sender, EventArgs e)
		{
			this.pdfViewerControl.ShowVectorObjects = !this.pdfViewerControl.ShowVectorObjects;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds four root nodes whose Names are the keys used by CreatePropertiesPanel and
		/// Metadata.xml; the Rotate Pages root shares the Name UtilityRotate with a child under
		/// Utilities. The viewer is added to Controls first, so it fills the space left after the
		/// later-added panel, splitter and tool strip are docked, and its registration values set
		/// to null here are overwritten in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
			TreeNode treeNode = new TreeNode("ExtractTextAsTXT");
			TreeNode treeNode2 = new TreeNode("ExtractTextAsCSV");
			TreeNode treeNode3 = new TreeNode("ExtractTextAsXML");
			TreeNode treeNode4 = new TreeNode("ExtractTextAsXLS");
			TreeNode treeNode5 = new TreeNode("Text Extraction", new TreeNode[]
			{
				treeNode,
				treeNode2,
				treeNode3,
				treeNode4
			});
			TreeNode treeNode6 = new TreeNode("ExtractImages");
			TreeNode treeNode7 = new TreeNode("Attachments");
			TreeNode treeNode8 = new TreeNode("ExtractXFAForm");
			TreeNode treeNode9 = new TreeNode("ExtractXFDF");
			TreeNode treeNode10 = new TreeNode("Extraction", new TreeNode[]
			{
				treeNode5,
				treeNode6,
				treeNode7,
				treeNode8,
				treeNode9
			});
			TreeNode treeNode11 = new TreeNode("FindText");
			TreeNode treeNode12 = new TreeNode("UtilityDetectTables");
			TreeNode treeNode13 = new TreeNode("UtilityDocumentInfo");
			TreeNode treeNode14 = new TreeNode("UtilitySplit");
			TreeNode treeNode15 = new TreeNode("UtilityMerge");
			TreeNode treeNode16 = new TreeNode("UtilityRotate");
			TreeNode treeNode17 = new TreeNode("Utilities", new TreeNode[]
			{
				treeNode11,
				treeNode12,
				treeNode13,
				treeNode14,
				treeNode15,
				treeNode16
			});
			TreeNode treeNode18 = new TreeNode("Search/Find Text", new TreeNode[]
			{
				treeNode10,
				treeNode17
			});
			TreeNode treeNode19 = new TreeNode("Convert to Raster Image");
			TreeNode treeNode20 = new TreeNode("ConvertToMutipageTIFF");
			TreeNode treeNode21 = new TreeNode("Convert to Vector Image (SVG)");
			TreeNode treeNode22 = new TreeNode("Conversion", new TreeNode[]
			{
				treeNode19,
				treeNode20,
				treeNode21
			});
			TreeNode treeNode23 = new TreeNode("ConvertToHTML");
			TreeNode treeNode24 = new TreeNode("HTML Conversion", new TreeNode[]
			{
				treeNode23
			});
			TreeNode treeNode25 = new TreeNode("Rotate Pages");
			this.toolStrip = new ToolStrip();
			this.tsbOpen = new ToolStripButton();
			this.tssA = new ToolStripSeparator();
			this.tsbPrint = new ToolStripButton();
			this.tssB = new ToolStripSeparator();
			this.tsbPreferences = new ToolStripButton();
			this.tssC = new ToolStripSeparator();
			this.tsbAbout = new ToolStripButton();
			this.imageListCategories = new ImageList(this.components);
			this.splitterLeft = new Splitter();
			this.panelLeft = new Panel();
			this.treeMenu = new TreeView();
			this.splitterMenu = new Splitter();
			this.labelMenuDescription = new LinkLabel();
			this.pdfViewerControl = new PDFViewerControl();
			this.toolStrip.SuspendLayout();
			this.panelLeft.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.tsbOpen,
				this.tssA,
				this.tsbPrint,
				this.tssB,
				this.tsbPreferences,
				this.tssC,
				this.tsbAbout
			});
			this.toolStrip.Location = new Point(0, 0);
			this.toolStrip.Name = "_toolStrip";
			this.toolStrip.Size = new Size(1024, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "_toolStrip";
			this.tsbOpen.Image = Resources.OpenIcon;
			this.tsbOpen.ImageTransparentColor = Color.Magenta;
			this.tsbOpen.Name = "_tsbOpen";
			this.tsbOpen.Size = new Size(139, 22);
			this.tsbOpen.Text = "Open PDF Document...";
			this.tsbOpen.Click += new EventHandler(this.tsbOpen_Click);
			this.tssA.Name = "_tssA";
			this.tssA.Size = new Size(6, 25);
			this.tsbPrint.Image = Resources.PrintIcon;
			this.tsbPrint.ImageTransparentColor = Color.Magenta;
			this.tsbPrint.Name = "_tsbPrint";
			this.tsbPrint.Size = new Size(52, 22);
			this.tsbPrint.Text = "Print...";
			this.tsbPrint.Click += new EventHandler(this.tsbPrint_Click);
			this.tssB.Name = "_tssB";
			this.tssB.Size = new Size(6, 25);
			this.tsbPreferences.Image = Resources.PreferencesIcon;
			this.tsbPreferences.ImageTransparentColor = Color.Magenta;
			this.tsbPreferences.Name = "_toolButton1";
			this.tsbPreferences.Size = new Size(88, 22);
			this.tsbPreferences.Text = "Preferences";
			this.tsbPreferences.Click += new EventHandler(this.tsbPreferences_Click);
			this.tssC.Name = "_tssC";
			this.tssC.Size = new Size(6, 25);
			this.tsbAbout.Image = Resources.AboutIcon;
			this.tsbAbout.ImageTransparentColor = Color.Magenta;
			this.tsbAbout.Name = "_toolButton2";
			this.tsbAbout.Size = new Size(60, 22);
			this.tsbAbout.Text = "About";
			this.tsbAbout.Click += new EventHandler(this.tsbAbout_Click);
			this.imageListCategories.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("_imageListCategories.ImageStream");
			this.imageListCategories.TransparentColor = Color.Transparent;
			this.imageListCategories.Images.SetKeyName(0, "ExtractTextAsTXT");
			this.imageListCategories.Images.SetKeyName(1, "ExtractTextAsCSV");
			this.imageListCategories.Images.SetKeyName(2, "ExtractTextAsXML");
			this.imageListCategories.Images.SetKeyName(3, "ExtractTextAsXLS");
			this.imageListCategories.Images.SetKeyName(4, "ExtractImages");
			this.imageListCategories.Images.SetKeyName(5, "Attachments");
			this.imageListCategories.Images.SetKeyName(6, "ExtractXFAForm");
			this.imageListCategories.Images.SetKeyName(7, "ExtractXFDF");
			this.imageListCategories.Images.SetKeyName(8, "ConvertToHTML");
			this.imageListCategories.Images.SetKeyName(9, "ConvertToRasterImage");
			this.imageListCategories.Images.SetKeyName(10, "ConvertToMutipageTIFF");
			this.imageListCategories.Images.SetKeyName(11, "ConvertToVectorImage");
			this.splitterLeft.Location = new Point(220, 25);
			this.splitterLeft.Name = "_splitterLeft";
			this.splitterLeft.Size = new Size(5, 505);
			this.splitterLeft.TabIndex = 12;
			this.splitterLeft.TabStop = false;
			this.panelLeft.Controls.Add(this.treeMenu);
			this.panelLeft.Controls.Add(this.splitterMenu);
			this.panelLeft.Controls.Add(this.labelMenuDescription);
			this.panelLeft.Dock = DockStyle.Left;
			this.panelLeft.Location = new Point(0, 25);
			this.panelLeft.Name = "_panelLeft";
			this.panelLeft.Size = new Size(220, 505);
			this.panelLeft.TabIndex = 14;
			this.treeMenu.Dock = DockStyle.Fill;
			this.treeMenu.FullRowSelect = true;
			this.treeMenu.HideSelection = false;
			this.treeMenu.HotTracking = true;
			this.treeMenu.ItemHeight = 25;
			this.treeMenu.Location = new Point(0, 0);
			this.treeMenu.Name = "_treeMenu";
			treeNode.Name = "ExtractTextAsTXT";
			treeNode.Text = "ExtractTextAsTXT";
			treeNode2.Name = "ExtractTextAsCSV";
			treeNode2.Text = "ExtractTextAsCSV";
			treeNode3.Name = "ExtractTextAsXML";
			treeNode3.Text = "ExtractTextAsXML";
			treeNode4.Name = "ExtractTextAsXLS";
			treeNode4.Text = "ExtractTextAsXLS";
			treeNode5.Name = "Text Extraction";
			treeNode5.Text = "Text Extraction";
			treeNode6.Name = "ExtractImages";
			treeNode6.Text = "ExtractImages";
			treeNode7.Name = "Attachments";
			treeNode7.Text = "Attachments";
			treeNode8.Name = "ExtractXFAForm";
			treeNode8.Text = "ExtractXFAForm";
			treeNode9.Name = "ExtractXFDF";
			treeNode9.Text = "ExtractXFDF";
			treeNode10.ForeColor = Color.FromArgb(64, 64, 64);
			treeNode10.Name = "Extraction";
			treeNode10.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode10.Text = "Extraction";
			treeNode11.Name = "FindText";
			treeNode11.Text = "FindText";
			treeNode12.Name = "UtilityDetectTables";
			treeNode12.Text = "UtilityDetectTables";
			treeNode13.Name = "UtilityDocumentInfo";
			treeNode13.Text = "UtilityDocumentInfo";
			treeNode14.Name = "UtilitySplit";
			treeNode14.Text = "UtilitySplit";
			treeNode15.Name = "UtilityMerge";
			treeNode15.Text = "UtilityMerge";
			treeNode16.Name = "UtilityRotate";
			treeNode16.Text = "UtilityRotate";
			treeNode17.ForeColor = Color.FromArgb(64, 64, 64);
			treeNode17.Name = "Utilities";
			treeNode17.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode17.Text = "Utilities";
			treeNode18.BackColor = Color.FromArgb(170, 85, 85);
			treeNode18.ForeColor = Color.White;
			treeNode18.Name = "_searchNode";
			treeNode18.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode18.Text = "Search/Find Text";
			treeNode19.Name = "ConvertToRasterImage";
			treeNode19.Text = "Convert to Raster Image";
			treeNode20.Name = "ConvertToMutipageTIFF";
			treeNode20.Text = "ConvertToMutipageTIFF";
			treeNode21.Name = "ConvertToVectorImage";
			treeNode21.Text = "Convert to Vector Image (SVG)";
			treeNode22.BackColor = Color.FromArgb(0, 106, 0);
			treeNode22.ForeColor = Color.White;
			treeNode22.Name = "_conversionNode";
			treeNode22.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode22.Text = "Conversion";
			treeNode23.Name = "ConvertToHTML";
			treeNode23.Text = "ConvertToHTML";
			treeNode24.BackColor = Color.FromArgb(106, 0, 106);
			treeNode24.ForeColor = Color.White;
			treeNode24.Name = "_htmlConversionNode";
			treeNode24.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode24.Text = "HTML Conversion";
			treeNode25.BackColor = Color.FromArgb(0, 106, 106);
			treeNode25.ForeColor = Color.White;
			treeNode25.Name = "UtilityRotate";
			treeNode25.NodeFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			treeNode25.Text = "Rotate Pages";
			this.treeMenu.Nodes.AddRange(new TreeNode[]
			{
				treeNode18,
				treeNode22,
				treeNode24,
				treeNode25
			});
			this.treeMenu.ShowNodeToolTips = true;
			this.treeMenu.Size = new Size(220, 354);
			this.treeMenu.TabIndex = 14;
			this.treeMenu.AfterSelect += new TreeViewEventHandler(this.treeMenu_AfterSelect);
			this.treeMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseClick);
			this.splitterMenu.Dock = DockStyle.Bottom;
			this.splitterMenu.Location = new Point(0, 354);
			this.splitterMenu.Name = "_splitterMenu";
			this.splitterMenu.Size = new Size(220, 5);
			this.splitterMenu.TabIndex = 16;
			this.splitterMenu.TabStop = false;
			this.labelMenuDescription.BackColor = SystemColors.Info;
			this.labelMenuDescription.Dock = DockStyle.Bottom;
			this.labelMenuDescription.Location = new Point(0, 359);
			this.labelMenuDescription.Name = "_labelMenuDescription";
			this.labelMenuDescription.Padding = new Padding(5, 3, 5, 3);
			this.labelMenuDescription.Size = new Size(220, 146);
			this.labelMenuDescription.TabIndex = 15;
			this.labelMenuDescription.LinkClicked += new LinkLabelLinkClickedEventHandler(this.labelMenuDescription_LinkClicked);
			this.pdfViewerControl.BackColor = SystemColors.AppWorkspace;
			this.pdfViewerControl.Dock = DockStyle.Fill;
			this.pdfViewerControl.Location = new Point(225, 25);
			this.pdfViewerControl.MouseMode = MouseMode.Selection;
			this.pdfViewerControl.Name = "_pdfViewerControl";
			this.pdfViewerControl.RegistrationKey = null;
			this.pdfViewerControl.RegistrationName = null;
			this.pdfViewerControl.Size = new Size(799, 505);
			this.pdfViewerControl.TabIndex = 5;
			this.pdfViewerControl.PasswordRequired += new EventHandler(this.pdfViewerControl_PasswordRequired);
			this.pdfViewerControl.CustomPaint += new PaintEventHandler(this.pdfViewerControl_CustomPaint);
			this.pdfViewerControl.ValidateContextMenu += new ValidateContextMenuEventHandler(this.pdfViewerControl_ValidateContextMenu);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1024, 530);
			base.Controls.Add(this.pdfViewerControl);
			base.Controls.Add(this.splitterLeft);
			base.Controls.Add(this.panelLeft);
			base.Controls.Add(this.toolStrip);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Bytescout PDF Viewer SDK";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelLeft.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
