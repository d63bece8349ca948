// Stand-in for the missing rest of the control library: event data before the selection changes; it can be cancelled.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data before the selection changes; it can be cancelled.</summary>
	public class ItemSelectionChangingEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemSelectionChangingEventArgs(UltraListViewSelectedItemsCollection selectedItems) { this.SelectedItems = selectedItems; }

		/// <summary>Gets the items that would be selected.</summary>
		public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
	}
}
