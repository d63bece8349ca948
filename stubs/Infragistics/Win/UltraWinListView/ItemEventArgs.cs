// Stand-in for the missing rest of the control library: event data naming an item.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data naming an item.</summary>
	public class ItemEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemEventArgs(UltraListViewItem item) { this.Item = item; }

		/// <summary>Gets the item.</summary>
		public UltraListViewItem Item { get; private set; }
	}
}
