// Stand-in for the missing rest of the control library: event data of a change of the selection.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data of a change of the selection.</summary>
	public class ItemSelectionChangedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) { this.SelectedItems = selectedItems; }

		/// <summary>Gets the selected items.</summary>
		public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
	}
}
