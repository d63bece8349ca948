// Stand-in for the missing rest of the control library: a dock area of the dock manager.
using System;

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
	}
}
