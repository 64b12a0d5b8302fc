/*
 * Lets the user build an ordered list of PDF paths and merge them into one output file. The list
 * lives in the static ExportDefaults.MergeFiles, and MergeFilesList runs in virtual mode and only
 * mirrors it. After each change to that list, VirtualListSize must be reset or the view
 * invalidated, and RetrieveVirtualItem reads rows back by index. An Application.Idle handler
 * re-derives the button states and the panel colour from the selection and the count. Merging
 * copies the list to an array, asks for an output path, runs DocumentMerger with a password prompt
 * attached, and can then open the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bytescout.PDFExtractor;

namespace PriteVel
{
	/// <summary>
	///	UserControl class
	/// </summary>
	public class PropertiesUtilityMerge : UserControl
	{
		/// <summary>
		/// Used only to show the wait cursor on the main window while a merge runs.
		/// </summary>
		private readonly MainForm mainForm;
		private IContainer components;
		private ListView MergeFilesList;
		private ColumnHeader FileNameColumn;
		private Button RemoveButton;
		private Label MergeFilesLabel;
		private Button AddButton;
		private Panel LowerPanel;
		private Button MergeButton;
		private Button MoveUpButton;
		private Button MoveDownButton;
		private Button CloseButton;

		/// <summary>
		///	PropertiesUtilityMerge constructor
		/// </summary>
		/// <param name="mainForm"></param>
		public PropertiesUtilityMerge(MainForm mainForm)
		{
			this.mainForm = mainForm;
			InitializeComponent();
			// Sizing the virtual list from the shared list makes any paths already in
			// ExportDefaults.MergeFiles appear at once.
			MergeFilesList.VirtualListSize = ExportDefaults.MergeFiles.Count;

			// Idle fires whenever the message loop goes quiet, so button states follow the
			// selection without handling selection events. Because this is a static event, Dispose
			// must unsubscribe or the application keeps a reference to this control.
			Application.Idle += OnIdle;
		}

		/// <summary>
		///	Exposed Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.Idle -= OnIdle;
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		///	Application Idle event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnIdle(object sender, EventArgs e)
		{
			RemoveButton.Enabled = MergeFilesList.SelectedIndices.Count > 0;
			// Only the first selected index is tested. For example, with 3 files and index 2
			// selected, 2 < 3 - 1 is false, so Move Down is disabled.
			MoveUpButton.Enabled = MergeFilesList.SelectedIndices.Count > 0 && MergeFilesList.SelectedIndices[0] > 0;
			MoveDownButton.Enabled = MergeFilesList.SelectedIndices.Count > 0 &&
			                         MergeFilesList.SelectedIndices[0] < ExportDefaults.MergeFiles.Count - 1;
			// The frame around Merge turns green at two or more files, the same minimum that
			// OnMergeButtonClick enforces.
			LowerPanel.BackColor = (MergeFilesList.Items.Count > 1) ? Color.LimeGreen : Color.Red;
		}

		/// <summary>
		///	AddButton Click event handler. Adds PDFdocument to the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnAddButtonClick(object sender, EventArgs e)
		{
			using OpenFileDialog openFileDialog = new OpenFileDialog
			                                {
			                                	Filter = Resources.PDFFilesFilter,
			                                	InitialDirectory = Startup.ViewerConfig.LastOpenFolder,
			                                	CheckFileExists = true,
			                                	Title = "Select PDF to add to merge list"
			                                };
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Startup.ViewerConfig.LastOpenFolder = Path.GetDirectoryName(openFileDialog.FileName);

				// Duplicates are found by exact ordinal comparison of the full path strings.
				foreach (string fileName in ExportDefaults.MergeFiles)
					if (fileName == openFileDialog.FileName)
					{
						MessageBox.Show("This file is already in the list", AccessibleDescription);
						return;
					}

				ExportDefaults.MergeFiles.Add(openFileDialog.FileName);
				// The ListView holds no items of its own, so growing VirtualListSize is what makes
				// the new entry show.
				MergeFilesList.VirtualListSize = ExportDefaults.MergeFiles.Count;
			}
		}

		/// <summary>
		///	RemoveButton Click event handler. Removes selected items from the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRemoveButtonClick(object sender, EventArgs e)
		{
			ListView.SelectedIndexCollection selectedIndices = MergeFilesList.SelectedIndices;
			// Removing from the last selected entry back to the first keeps earlier positions
			// valid. For example, with {1, 3} selected, index 3 goes first and index 1 still
			// points at the same file.
			for (int i = selectedIndices.Count - 1; i >= 0; i--)
				ExportDefaults.MergeFiles.RemoveAt(selectedIndices[i]);

			MergeFilesList.VirtualListSize = ExportDefaults.MergeFiles.Count;
		}

		/// <summary>
		/// SizeChanged event handler. Updates width of the file name column when the control is resized
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFileNameColumnResizing(object sender, EventArgs e)
		{
			// Keeps the single column 25 pixels narrower than the list. For example, a list 346
			// wide gives a column 321 wide.
			FileNameColumn.Width = MergeFilesList.Width - 25;
		}

		/// <summary>
		/// MergeFilesList.RetrieveVirtualItem event handler. Updates ListView content as it scrolls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMergeFilesListRetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// Called for each row the virtual list needs to draw. The row index is used directly
			// as an index into ExportDefaults.MergeFiles, so VirtualListSize must never exceed
			// that list's length.
			e.Item = new ListViewItem(ExportDefaults.MergeFiles[e.ItemIndex]);
		}

		/// <summary>
		/// Moves ListView element inside the list.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <param name="oldIndex"></param>
		/// <param name="newIndex"></param>
		public static void ListMove<T>(List<T> list, int oldIndex, int newIndex)
		{
			// Swaps the two elements rather than shifting those between them. For the adjacent
			// indices the move buttons pass, this equals a one-step move. Both indices must be in
			// range or the list indexer throws.
			T temp = list[newIndex];
			list[newIndex] = list[oldIndex];
			list[oldIndex] = temp;
		}

		/// <summary>
		/// MoveUpButton Click event handler. Moves selected ListView element up in the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMoveUpButtonClick(object sender, EventArgs e)
		{
			// Acts only when exactly one row is selected and it is not already the first.
			if (MergeFilesList.SelectedIndices.Count == 1 && MergeFilesList.SelectedIndices[0] > 0)
			{
				int index = MergeFilesList.SelectedIndices[0];
				ListMove(ExportDefaults.MergeFiles, index, index - 1);
				// Moves the selection to the new position so the same file stays selected.
				// Invalidate repaints the rows so the virtual list fetches the swapped entries
				// again.
				MergeFilesList.SelectedIndices.Clear();
				MergeFilesList.SelectedIndices.Add(index - 1);

				MergeFilesList.Invalidate();
				MergeFilesList.Focus();
			}
		}

		/// <summary>
		/// MoveDownButton Click event handler. Moves selected ListView element down in the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMoveDownButtonClick(object sender, EventArgs e)
		{
			// Mirrors the move-up case and requires the single selected row to be before the last
			// one.
			if (MergeFilesList.SelectedIndices.Count == 1 &&
			    MergeFilesList.SelectedIndices[0] < ExportDefaults.MergeFiles.Count - 1)
			{
				int index = MergeFilesList.SelectedIndices[0];
				ListMove(ExportDefaults.MergeFiles, index, index + 1);
				MergeFilesList.SelectedIndices.Clear();
				MergeFilesList.SelectedIndices.Add(index + 1);

				MergeFilesList.Invalidate();
				MergeFilesList.Focus();
			}
		}

		/// <summary>
		/// MergeButton Click event handler. Asks user for file name. Calls Merge command.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMergeButtonClick(object sender, EventArgs e)
		{
			// Refuses to merge fewer than two files.
			if (ExportDefaults.MergeFiles.Count < 2)
			{
				MessageBox.Show("You should select at least two PDF files for merging.", AccessibleDescription);
				return;
			}

			// PasswordRequired is attached before Merge runs, so each encrypted source triggers
			// OnPasswordRequired during the merge.
			using (DocumentMerger documentMerger = new DocumentMerger("YOUR_REGISTRATION_NAME", "YOUR_REGISTRATION_KEY"))
			{
				documentMerger.PasswordRequired += OnPasswordRequired;

				// The paths are copied before the save dialog opens, so the merge uses the list as
				// it stands at this point.
				string[] source = ExportDefaults.MergeFiles.ToArray();

				using SaveFileDialog saveFileDialog = new SaveFileDialog
				                                {
				                                	Filter = Resources.PDFFilesFilter,
				                                	InitialDirectory = Startup.ViewerConfig.LastSaveFolder,
				                                	Title = "Select file to save merged PDF",
				                                	FileName = "Merge_out.pdf",
				                                	DefaultExt = ".pdf"
				                                };

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Startup.ViewerConfig.LastSaveFolder = Path.GetDirectoryName(saveFileDialog.FileName);
					mainForm.Cursor = Cursors.WaitCursor;
					try
					{
						documentMerger.Merge(source, saveFileDialog.FileName);
						// The output file and folder are opened only after Merge returns without
						// throwing. A failure skips both and shows the message instead.
						if(Startup.ViewerConfig.OpenOutputFile)
							System.Diagnostics.Process.Start(saveFileDialog.FileName);
						if (Startup.ViewerConfig.OpenOutputFolder)
							System.Diagnostics.Process.Start(Startup.ViewerConfig.LastSaveFolder);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, AccessibleDescription);
					}
					finally
					{
						mainForm.Cursor = Cursors.Default;
					}
				}

				documentMerger.PasswordRequired -= OnPasswordRequired;
			}
		}

		/// <summary>
		/// DocumentMerger.PasswordRequired event handler. Asks password for document.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="sourceFileName"></param>
		/// <param name="password"></param>
		private void OnPasswordRequired(object sender, string sourceFileName, ref string password)
		{
			// The entered text goes back to the merger through the ref parameter and is used as
			// the password for that source file.
			password = InputBox.Show(Resources.IdentityForPasswordPrompt, "Enter password for document " + Path.GetFileName(sourceFileName) + ":");
		}

		/// <summary>
		/// CloseButton Click event handler. Closes parent window.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCloseButtonClick(object sender, EventArgs e)
		{
			// FindForm returns null when no hosting form exists, and then the click does nothing.
			Form form = FindForm();
			if (form != null)
				form.Close();
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.MergeFilesList = new ListView();
			this.FileNameColumn = new ColumnHeader();
			this.RemoveButton = new Button();
			this.MergeFilesLabel = new Label();
			this.AddButton = new Button();
			this.LowerPanel = new Panel();
			this.MergeButton = new Button();
			this.MoveUpButton = new Button();
			this.MoveDownButton = new Button();
			this.CloseButton = new Button();
			this.LowerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MergeFilesList
			// 
			this.MergeFilesList.Anchor = AnchorStyles.Top |
			                             AnchorStyles.Left | AnchorStyles.Right;
			this.MergeFilesList.Columns.AddRange(new[] {this.FileNameColumn});
			this.MergeFilesList.FullRowSelect = true;
			this.MergeFilesList.HeaderStyle = ColumnHeaderStyle.None;
			this.MergeFilesList.HideSelection = false;
			this.MergeFilesList.Location = new Point(8, 21);
			this.MergeFilesList.Name = "MergeFilesList";
			this.MergeFilesList.ShowItemToolTips = true;
			this.MergeFilesList.Size = new Size(346, 133);
			this.MergeFilesList.TabIndex = 0;
			this.MergeFilesList.UseCompatibleStateImageBehavior = false;
			this.MergeFilesList.View = View.Details;
			this.MergeFilesList.VirtualMode = true;
			this.MergeFilesList.RetrieveVirtualItem += OnMergeFilesListRetrieveVirtualItem;
			// 
			// FileNameColumn
			// 
			this.FileNameColumn.Width = 200;
			// 
			// RemoveButton
			// 
			this.RemoveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.RemoveButton.Location = new Point(360, 53);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new Size(79, 26);
			this.RemoveButton.TabIndex = 2;
			this.RemoveButton.Text = "Remove";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click +=OnRemoveButtonClick;
			// 
			// MergeFilesLabel
			// 
			this.MergeFilesLabel.AutoSize = true;
			this.MergeFilesLabel.Location = new Point(8, 5);
			this.MergeFilesLabel.Name = "MergeFilesLabel";
			this.MergeFilesLabel.Size = new Size(139, 13);
			this.MergeFilesLabel.TabIndex = 11;
			this.MergeFilesLabel.Text = "Files to merge (drag to sort)";
			// 
			// AddButton
			// 
			this.AddButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.AddButton.Location = new Point(360, 21);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new Size(79, 26);
			this.AddButton.TabIndex = 1;
			this.AddButton.Text = "Add...";
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click +=OnAddButtonClick;
			// 
			// LowerPanel
			// 
			this.LowerPanel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.LowerPanel.BackColor = Color.LimeGreen;
			this.LowerPanel.Controls.Add(this.MergeButton);
			this.LowerPanel.Location = new Point(279, 186);
			this.LowerPanel.Name = "LowerPanel";
			this.LowerPanel.Padding = new Padding(2);
			this.LowerPanel.Size = new Size(79, 27);
			this.LowerPanel.TabIndex = 7;
			// 
			// MergeButton
			// 
			this.MergeButton.Dock = DockStyle.Fill;
			this.MergeButton.Location = new Point(2, 2);
			this.MergeButton.Name = "MergeButton";
			this.MergeButton.Size = new Size(75, 23);
			this.MergeButton.TabIndex = 0;
			this.MergeButton.Text = "&Merge";
			this.MergeButton.UseVisualStyleBackColor = true;
			this.MergeButton.Click +=OnMergeButtonClick;
			// 
			// MoveUpButton
			// 
			this.MoveUpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.MoveUpButton.Location = new Point(360, 96);
			this.MoveUpButton.Name = "MoveUpButton";
			this.MoveUpButton.Size = new Size(79, 26);
			this.MoveUpButton.TabIndex = 3;
			this.MoveUpButton.Text = "Move Up";
			this.MoveUpButton.UseVisualStyleBackColor = true;
			this.MoveUpButton.Click +=OnMoveUpButtonClick;
			// 
			// MoveDownButton
			// 
			this.MoveDownButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.MoveDownButton.Location = new Point(360, 128);
			this.MoveDownButton.Name = "MoveDownButton";
			this.MoveDownButton.Size = new Size(79, 26);
			this.MoveDownButton.TabIndex = 4;
			this.MoveDownButton.Text = "Move Down";
			this.MoveDownButton.UseVisualStyleBackColor = true;
			this.MoveDownButton.Click +=OnMoveDownButtonClick;
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.CloseButton.Location = new Point(364, 188);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new Size(75, 23);
			this.CloseButton.TabIndex = 32;
			this.CloseButton.Text = "Close";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click +=OnCloseButtonClick;
			// 
			// PropertiesUtilityMerge
			// 
			this.AccessibleDescription = "Merge Files";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.MoveDownButton);
			this.Controls.Add(this.MoveUpButton);
			this.Controls.Add(this.LowerPanel);
			this.Controls.Add(this.MergeFilesList);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.MergeFilesLabel);
			this.Controls.Add(this.AddButton);
			this.MinimumSize = new Size(447, 221);
			this.Name = "PropertiesUtilityMerge";
			this.Padding = new Padding(5);
			this.Size = new Size(447, 221);
			this.SizeChanged +=OnFileNameColumnResizing;
			this.LowerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
