// Stand-in for the missing rest of the control library: a toolbar.
using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A toolbar docked at a side of the form.</summary>
	public class UltraToolbar : UltraToolbarBase
	{
		private DockedPosition dockedPosition = DockedPosition.Top;

		/// <summary>Creates a toolbar with a key.</summary>
		public UltraToolbar(string key) : base(key) { }

		/// <summary>The side the toolbar is docked at.</summary>
		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				if (this.manager != null)
					this.manager.DirtyToolbars();
			}
		}

		/// <summary>The row of the toolbar in its dock area.</summary>
		public int DockedRow { get; set; }

		/// <summary>The column of the toolbar in its row.</summary>
		public int DockedColumn { get; set; }

		/// <summary>Whether the toolbar is the main menu bar.</summary>
		public bool IsMainMenuBar { get; set; }

		/// <summary>Where the toolbar floats.</summary>
		public Point FloatingLocation { get; set; }

		/// <summary>The size of the floating toolbar.</summary>
		public Size FloatingSize { get; set; }

		/// <summary>Whether the toolbar is listed in the toolbar list.</summary>
		public bool ShowInToolbarList { get; set; } = true;
	}
}
