// Stand-in for the missing rest of the control library: the control that slides out unpinned panes.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The stand-in for the control that slides out unpinned panes.</summary>
	public class AutoHideControl : DockControlBase
	{
		/// <summary>The dock manager this control belongs to.</summary>
		public UltraDockManager Owner { get; set; }

		/// <summary>Takes the size of the pane that is slid out (along the side it slides from).</summary>
		internal void ResynchronizeFlyoutSize()
		{
			DockableControlPane pane = this.Owner != null ? this.Owner.FlyoutPane : null;
			if (pane == null || pane.Size.IsEmpty)
				return;
			if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
				this.Width = pane.Size.Width;
			else if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
				this.Height = pane.Size.Height;
			else
				this.Size = pane.Size;
		}
	}
}
