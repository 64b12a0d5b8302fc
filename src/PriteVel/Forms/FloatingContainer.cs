using System.Windows.Forms;

namespace PriteVel
{
	/// <summary>The tool window that hosts the panel of the selected tree node.</summary>
	public class FloatingContainer : Form
	{
		public FloatingContainer()
		{
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloatingContainer";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}
	}
}
