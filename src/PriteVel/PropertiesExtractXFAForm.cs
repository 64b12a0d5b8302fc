/*
 * Shows how many embedded XFA XML streams the main form's loaded PDF holds, and saves each one as
 * its own XML file in a folder the user picks. Document state (file, password, loaded flag) is
 * read from the shared MainForm. The label and status colour are refreshed at construction and
 * again whenever MainForm raises DocumentChanged. Each operation opens its own XFAFormExtractor
 * and disposes it when its block ends.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using global::Bytescout.PDFExtractor;

namespace PriteVel
{
	/// <summary>
	/// Summary description for PropertiesExtractXFAForm.
	/// </summary>
	public class PropertiesExtractXFAForm : UserControl
	{
		private readonly MainForm mainForm;

		#region Constructors and Destructor

		public PropertiesExtractXFAForm( MainForm mainForm )
		{
			this.mainForm = mainForm;
			
			// Required for Windows Form Designer support
			InitializeComponent();

			// Green means a document is loaded and red means none is; the change handler repeats
			// this same check.
			panelStatus.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
			
			UpdateXFAInfo();

			// Dispose removes this same handler, so the main form stops calling into a disposed
			// control.
			mainForm.DocumentChanged += new EventHandler( mainForm_DocumentChanged );
		}

		private void mainForm_DocumentChanged( object sender, EventArgs e )
		{
			panelStatus.BackColor = mainForm.IsDocumentLoaded ? Color.LimeGreen : Color.Red;
			
			UpdateXFAInfo();
		}
		
		/// <summary>
		/// Reopens the current PDF with the stored password to count its XML streams; if loading
		/// throws, the label keeps its previous text.
		/// </summary>
		private void UpdateXFAInfo()
		{
			if( mainForm.IsDocumentLoaded )
			{
				// The finally block restores the cursor even when loading fails.
				Cursor = Cursors.WaitCursor;
				try
				{
					using(
						XFAFormExtractor extractor = new XFAFormExtractor(
							Resources.REGISTERED_NAME, 
							Resources.REGISTRATION_KEY ) )
					{
						extractor.Password = mainForm.Password;
						
						extractor.LoadDocumentFromFile( mainForm.PDFFile );

						// A zero count selects the no-XML message; otherwise a count of, say, 3 is
						// passed as the argument to the DOCUMENT_CONTAINS_XML format.
						if(extractor.GetCount()==0)
						{
							lblXFAInfo.Text = Resources.NO_EMBEDDED_XML;
						} 
						else
						{
							lblXFAInfo.Text = string.Format(Resources.DOCUMENT_CONTAINS_XML, extractor.GetCount());
						}
					}
				}
				catch( Exception ex )
				{
					MessageBox.Show( ex.Message, AccessibleDescription );
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			} 
			else
			{
				lblXFAInfo.Text = Resources.IF_DOCUMENT_OPENED_INFO_IS_DISPLAYED;
			}
		}
		#endregion Constructors and Destructor

		#region Methods

		private void btnSaveXFA_Click( object sender, EventArgs e )
		{
			// With no document loaded, the user is only offered the main form's open command;
			// saving does not continue afterwards, so the button must be clicked again.
			if( !mainForm.IsDocumentLoaded )
			{
				if( MessageBox.Show( Resources.OPEN_A_DOCUMENT_QUESTION, AccessibleDescription, MessageBoxButtons.YesNo ) == DialogResult.Yes )
				{
					mainForm.tsbOpen_Click( this, EventArgs.Empty );
				}
			}
			else
			{
				using( 
					XFAFormExtractor extractor = new XFAFormExtractor(
						Resources.REGISTERED_NAME, 
						Resources.REGISTRATION_KEY ) )
				{
					extractor.Password = mainForm.Password;
						
					// A load failure is reported and the method returns before the folder prompt
					// appears.
					try
					{
						extractor.LoadDocumentFromFile( mainForm.PDFFile );
					}
					catch( Exception ex )
					{
						MessageBox.Show( ex.Message, AccessibleDescription );
						return;
					}

					if(extractor.GetCount()>0)
					{
						using FolderBrowserDialog dlg = new FolderBrowserDialog();
						// The dialog starts in the last-used folder, which is only updated when
						// the user confirms with OK.
						dlg.SelectedPath = Startup.ViewerConfig.LastSaveFolder;
						
						if( dlg.ShowDialog()==DialogResult.OK )
						{
							Startup.ViewerConfig.LastSaveFolder = dlg.SelectedPath;
							mainForm.Cursor = Cursors.WaitCursor;
							
							try
							{
								// Loops over every XFAFormContentType value and saves indices 0 to
								// count-1 for each; a type with a count of 2 yields its name plus
								// 0.xml and its name plus 1.xml.
								foreach(XFAFormContentType type in Enum.GetValues(typeof(XFAFormContentType)))
								{
									int count = extractor.GetCount(type);
									for(int i = 0;i<count;i++)
									{
										string file = Path.Combine(dlg.SelectedPath,type.ToString() + i + ".xml");
										
										extractor.SaveToFile(type, i, file);										
									}									
								}

								if(Startup.ViewerConfig.OpenOutputFolder)
								{
									Process.Start(dlg.SelectedPath);
								}								
							}
							catch( Exception ex )
							{
								// An exception ends the loop; files written before it stay in the
								// folder.
								MessageBox.Show( ex.Message, AccessibleDescription );
							}
							finally
							{
								mainForm.Cursor = Cursors.Default;
							}
						}							
					}
					else
					{
						MessageBox.Show(Resources.NO_EMBEDDED_XML, AccessibleDescription);
					}
				}
			}
		}

		private void btnClose_Click( object sender, EventArgs e )
		{
			// FindForm returns null when the control is not hosted on a form, and then nothing
			// happens.
			Form form = FindForm();
			if( form != null )
			{
				form.Close();
			}
		}

		#endregion Methods

		#region Overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				mainForm.DocumentChanged -= new EventHandler( mainForm_DocumentChanged );
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Overrides

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelStatus = new System.Windows.Forms.Panel();
			this.btnSaveXFA = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblXFAInfo = new System.Windows.Forms.Label();
			this.panelStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStatus
			// 
			this.panelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panelStatus.BackColor = System.Drawing.Color.LimeGreen;
			this.panelStatus.Controls.Add(this.btnSaveXFA);
			this.panelStatus.Location = new System.Drawing.Point(134, 70);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Padding = new System.Windows.Forms.Padding(2);
			this.panelStatus.Size = new System.Drawing.Size(79, 27);
			this.panelStatus.TabIndex = 3;
			// 
			// btnSaveXFA
			// 
			this.btnSaveXFA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSaveXFA.Location = new System.Drawing.Point(2, 2);
			this.btnSaveXFA.Name = "btnSaveXFA";
			this.btnSaveXFA.Size = new System.Drawing.Size(75, 23);
			this.btnSaveXFA.TabIndex = 0;
			this.btnSaveXFA.Text = "Save As Files";
			this.btnSaveXFA.UseVisualStyleBackColor = true;
			this.btnSaveXFA.Click += new System.EventHandler(this.btnSaveXFA_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(219, 72);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 28;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblXFAInfo
			// 
			this.lblXFAInfo.AutoSize = true;
			this.lblXFAInfo.Location = new System.Drawing.Point(8, 8);
			this.lblXFAInfo.Name = "lblXFAInfo";
			this.lblXFAInfo.Size = new System.Drawing.Size(220, 13);
			this.lblXFAInfo.TabIndex = 29;
			this.lblXFAInfo.Text = "If opened document contains 0 XFA info i will say";
			// 
			// PropertiesExtractXFAForm
			// 
			this.AccessibleDescription = "Extract Embedded XFA form(*.xml)";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblXFAInfo);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.panelStatus);
			this.MinimumSize = new System.Drawing.Size(302, 105);
			this.Name = "PropertiesExtractXFAForm";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Size = new System.Drawing.Size(302, 105);
			this.panelStatus.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private IContainer components;
		private System.Windows.Forms.Panel panelStatus;
		private System.Windows.Forms.Button btnSaveXFA;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblXFAInfo;

		#endregion
	}
}
