// Stand-in for the missing rest of the control library: the window that holds a floating dock area.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>A small tool window that holds a dock area that floats over the host form.</summary>
	public class FloatingWindowContainer : Form
	{
		/// <summary>Creates a floating window.</summary>
		public FloatingWindowContainer()
		{
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}

		/// <summary>The dock area shown in the window.</summary>
		public DockAreaPane DockAreaPane { get; set; }

		/// <summary>Takes over the caption and size of the dock area after it changed.</summary>
		internal void SynchronizeDockAreaProperties()
		{
			if (this.DockAreaPane == null)
				return;
			this.Text = this.DockAreaPane.Text;
			if (!this.DockAreaPane.Size.IsEmpty)
				this.ClientSize = this.DockAreaPane.Size;
		}
	}
}
