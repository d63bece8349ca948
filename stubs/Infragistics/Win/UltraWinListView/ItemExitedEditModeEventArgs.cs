// Stand-in for the missing rest of the control library: event data after an item has left edit mode.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data after an item has left edit mode.</summary>
	public class ItemExitedEditModeEventArgs : ItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemExitedEditModeEventArgs(UltraListViewItem item) : base(item) { }
	}
}
