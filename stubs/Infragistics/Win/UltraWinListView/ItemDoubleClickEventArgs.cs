// Stand-in for the missing rest of the control library: event data of a double click on an item.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data of a double click on an item.</summary>
	public class ItemDoubleClickEventArgs : ItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemDoubleClickEventArgs(UltraListViewItem item) : base(item) { }
	}
}
