// Stand-in for the missing rest of the control library: the window of a floating toolbar.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The window of a floating toolbar.</summary>
	public class FloatingToolbarWindowBase : Form
	{
		/// <summary>The toolbar shown.</summary>
		public UltraToolbar Toolbar { get; internal set; }

		/// <summary>Sizes the window to the toolbar's floating size.</summary>
		internal void SetWindowSize()
		{
			if (this.Toolbar != null && !this.Toolbar.FloatingSize.IsEmpty)
				this.ClientSize = this.Toolbar.FloatingSize;
		}

		/// <summary>Shows the window without taking the focus.</summary>
		internal void ShowNoActivate() { this.Show(); }

		/// <summary>Floating windows do not take the focus.</summary>
		protected override bool ShowWithoutActivation { get { return true; } }
	}
}
