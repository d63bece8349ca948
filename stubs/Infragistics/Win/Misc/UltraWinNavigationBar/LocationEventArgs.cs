// Stand-in for the missing rest of the control library: event data naming a location of a navigation bar.
using System;

namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>Event data naming a location of a navigation bar.</summary>
	public class LocationEventArgs : EventArgs
	{
		private readonly UltraNavigationBarLocation location;

		/// <summary>Creates the event data.</summary>
		public LocationEventArgs(UltraNavigationBarLocation location) { this.location = location; }

		/// <summary>Gets the location.</summary>
		public virtual UltraNavigationBarLocation Location { get { return this.location; } }
	}
}
