// Stand-in for the missing rest of the control library: event data of a closed tab.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Event data of a closed tab.</summary>
	public class TabClosedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public TabClosedEventArgs(UltraTab tab) { this.Tab = tab; }

		/// <summary>Gets the closed tab.</summary>
		public UltraTab Tab { get; private set; }
	}
}
