/*
 * Builds an info-coloured panel with a message and two links; the panel handles no clicks itself,
 * so the links are public for other code to hook.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>The note shown over the viewer when the opened document has attachments.</summary>
	public class AttachmentsTooltip : UserControl
	{
		private Label labelMessage;
		public LinkLabel linkProceed;
		public LinkLabel linkDismiss;

		public AttachmentsTooltip()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelMessage = new Label();
			this.linkProceed = new LinkLabel();
			this.linkDismiss = new LinkLabel();
			this.SuspendLayout();
			this.labelMessage.Location = new Point(8, 8);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new Size(244, 17);
			this.labelMessage.Text = "This document has attachments.";
			this.linkProceed.AutoSize = true;
			this.linkProceed.Location = new Point(8, 30);
			this.linkProceed.Name = "linkProceed";
			this.linkProceed.TabIndex = 0;
			this.linkProceed.TabStop = true;
			this.linkProceed.Text = "Extract attachments";
			this.linkDismiss.AutoSize = true;
			this.linkDismiss.Location = new Point(190, 30);
			this.linkDismiss.Name = "linkDismiss";
			this.linkDismiss.TabIndex = 1;
			this.linkDismiss.TabStop = true;
			this.linkDismiss.Text = "Dismiss";
			this.BackColor = SystemColors.Info;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.linkProceed);
			this.Controls.Add(this.linkDismiss);
			this.Name = "AttachmentsTooltip";
			this.Size = new Size(260, 54);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
