// Stand-in for the missing rest of the control library: switching all grid events on or off.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Switching all grid events on or off.</summary>
	partial class GridEventManager
	{
		/// <summary>Whether the grid raises its events (kept as set).</summary>
		public bool AllEventsEnabled { get; set; } = true;
	}
}
