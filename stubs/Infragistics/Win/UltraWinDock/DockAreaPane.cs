// Stand-in for the missing rest of the control library: a dock area of the dock manager.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>A dock area: a group of panes docked at one side of the host.</summary>
	public class DockAreaPane : DockableGroupPane
	{
		/// <summary>Creates a dock area at a side.</summary>
		public DockAreaPane(DockedLocation location) { this.DockedLocation = location; }

		/// <summary>Creates a dock area at a side, with an id.</summary>
		public DockAreaPane(DockedLocation location, Guid id) : base(id) { this.DockedLocation = location; }

		/// <summary>The side of the area.</summary>
		public DockedLocation DockedLocation { get; set; }

		/// <summary>The id of the area this one is docked before.</summary>
		public Guid DockedBefore { get; set; }

		private Size unfilledSize;

		/// <summary>The docking area control that shows the area.</summary>
		internal Control Container { get; set; }

		/// <summary>The size the area had before it filled the host (its own size if none was kept).</summary>
		internal Size UnfilledSize
		{
			get { return this.unfilledSize.IsEmpty ? this.Size : this.unfilledSize; }
			set { this.unfilledSize = value; }
		}

		/// <summary>Forgets the size kept from before the area filled the host.</summary>
		internal void ResetUnfilledSize() { this.unfilledSize = Size.Empty; }

		/// <summary>Lays out the area's control again, so new settings apply to it.</summary>
		internal void ResumeLayout()
		{
			if (this.Container != null && !this.Container.IsDisposed)
				this.Container.PerformLayout();
		}

		/// <summary>The dock style of a docked location.</summary>
		internal static DockStyle DockedLocationToDockStyle(DockedLocation location)
		{
			switch (location)
			{
				case DockedLocation.DockedLeft: return DockStyle.Left;
				case DockedLocation.DockedRight: return DockStyle.Right;
				case DockedLocation.DockedTop: return DockStyle.Top;
				case DockedLocation.DockedBottom: return DockStyle.Bottom;
				default: return DockStyle.None;
			}
		}
	}
}
