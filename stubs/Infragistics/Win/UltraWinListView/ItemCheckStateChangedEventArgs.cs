// Stand-in for the missing rest of the control library: event data of a change of an item's check state.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data of a change of an item's check state.</summary>
	public class ItemCheckStateChangedEventArgs : ItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemCheckStateChangedEventArgs(UltraListViewItem item) : base(item) { }
	}
}
