// Stand-in for the missing rest of the control library: event data of a closed tile.
using System;

namespace Infragistics.Win.Misc
{
	/// <summary>Event data of a tile closed by its close button (the tile is hidden, not removed).</summary>
	public class TileClosedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public TileClosedEventArgs(UltraTile tile) { this.Tile = tile; }

		/// <summary>Gets the closed tile.</summary>
		public UltraTile Tile { get; private set; }
	}
}
