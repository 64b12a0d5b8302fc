/*
 * Shows a read-only text summary of the PDF open in the main form: page count, first-page size,
 * metadata fields and the encryption flag. The constructor fills the text once and then subscribes
 * to the main form's DocumentChanged event, so each document switch rebuilds the summary through
 * OnUpdate. Dispose removes that subscription, and the Close button closes whichever form hosts
 * the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Bytescout.PDFExtractor;

namespace PriteVel
{
	/// <summary>
	///	UserControl class
	/// </summary>
	public class PropertiesUtilityDocumentInfo : UserControl
	{
		/// <summary>
		/// Supplies the document state that OnUpdate reads (IsDocumentLoaded, PDFFile, Password)
		/// and the DocumentChanged event that this control joins in the constructor and leaves in
		/// Dispose.
		/// </summary>
		private readonly MainForm mainForm;
		private IContainer components;
		private TextBox PropertiesText;
		private Button CloseButton;

		/// <summary>
		///	PropertiesUtilityDocumentInfo constuctor
		/// </summary>
		/// <param name="mainForm"></param>
		public PropertiesUtilityDocumentInfo(MainForm mainForm)
		{
			this.mainForm = mainForm;
			// InitializeComponent must run before OnUpdate, because OnUpdate writes to
			// PropertiesText, which stays null until the designer code creates it.
			InitializeComponent();
			OnUpdate();
			this.mainForm.DocumentChanged += OnDocumentChanged;
		}

		/// <summary>
		///	DocumentChanged event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDocumentChanged(object sender, EventArgs e)
		{
			OnUpdate();
		}

		/// <summary>
		///	Update UI
		/// </summary>
		private void OnUpdate()
		{
			if (this.mainForm.IsDocumentLoaded)
			{
				this.Cursor = Cursors.WaitCursor;

				try
				{
					// A new extractor is built on each update and disposed at the end of the using
					// block. The password is set before loading so that an encrypted file can be
					// opened.
					using (InfoExtractor infoExtractor = new InfoExtractor("YOUR_REGISTRATION_NAME", "YOUR_REGISTRATION_KEY"))
					{
						infoExtractor.Password = this.mainForm.Password;
						infoExtractor.LoadDocumentFromFile(this.mainForm.PDFFile);

						StringBuilder stringBuilder = new StringBuilder();
						stringBuilder.Append("Number of pages: ");
						stringBuilder.AppendLine(infoExtractor.GetPageCount().ToString(CultureInfo.InvariantCulture));
							
						// Only the first page (index 0) is measured, so a document with mixed page
						// sizes reports the size of its first page alone.
						stringBuilder.AppendLine(
							string.Format("Page size: {0} x {1}",
							              infoExtractor.GetPageRect_Width(0),
							              infoExtractor.GetPageRect_Height(0)));

						stringBuilder.AppendLine();
						stringBuilder.Append("Title: ");
						stringBuilder.AppendLine(infoExtractor.Title);
						stringBuilder.Append("Subject: ");
						stringBuilder.AppendLine(infoExtractor.Subject);
						stringBuilder.Append("Author: ");
						stringBuilder.AppendLine(infoExtractor.Author);
						stringBuilder.Append("Creator: ");
						stringBuilder.AppendLine(infoExtractor.Creator);
						stringBuilder.Append("Producer: ");
						stringBuilder.AppendLine(infoExtractor.Producer);
						stringBuilder.Append("CreationDate: ");
						stringBuilder.AppendLine(infoExtractor.CreationDate);
						stringBuilder.Append("Keywords: ");
						stringBuilder.AppendLine(infoExtractor.Keywords);
						stringBuilder.Append("Bookmarks: ");
						stringBuilder.AppendLine(infoExtractor.Bookmarks);
						stringBuilder.Append("Encrypted: ");
						stringBuilder.AppendLine(infoExtractor.Encrypted.ToString());
							
						this.PropertiesText.Text = stringBuilder.ToString();
					}
				}
				catch (Exception ex)
				{
					// On any load or read failure, the previous text stays in the box and the
					// message is shown with AccessibleDescription ("Document Info") as its
					// caption.
					MessageBox.Show(ex.Message, this.AccessibleDescription);
				}
				finally
				{
					// Runs after both success and failure, so the wait cursor set above is never
					// left on.
					this.Cursor = Cursors.Default;
				}
			}
			else
			{
				this.PropertiesText.Text = "No file selected";
			}
		}

		/// <summary>
		///	CloseButton Click event handler. Closes parent window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCloseButtonClick(object sender, EventArgs e)
		{
			// FindForm returns null when the control is not placed on a form; in that case the
			// click does nothing.
			Form form = FindForm();
			if (form != null)
				form.Close();
		}

		/// <summary>
		///	Exposed Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching here stops a later document change from calling OnUpdate on this
				// disposed control.
				this.mainForm.DocumentChanged -= OnDocumentChanged;
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PropertiesText = new TextBox();
			this.CloseButton = new Button();
			this.SuspendLayout();
			// 
			// PropertiesText
			// 
			this.PropertiesText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
			                             AnchorStyles.Left | AnchorStyles.Right;
			this.PropertiesText.BackColor = SystemColors.Control;
			this.PropertiesText.BorderStyle = BorderStyle.None;
			this.PropertiesText.Location = new Point(8, 8);
			this.PropertiesText.Multiline = true;
			this.PropertiesText.Name = "PropertiesText";
			this.PropertiesText.ReadOnly = true;
			this.PropertiesText.Size = new Size(362, 273);
			this.PropertiesText.TabIndex = 1;
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.CloseButton.Location = new Point(295, 287);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new Size(75, 23);
			this.CloseButton.TabIndex = 31;
			this.CloseButton.Text = "Close";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click +=OnCloseButtonClick;
			// 
			// PropertiesUtilityDocumentInfo
			// 
			this.AccessibleDescription = "Document Info";
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.PropertiesText);
			this.MinimumSize = new Size(378, 318);
			this.Name = "PropertiesUtilityDocumentInfo";
			this.Padding = new Padding(5);
			this.Size = new Size(378, 318);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
