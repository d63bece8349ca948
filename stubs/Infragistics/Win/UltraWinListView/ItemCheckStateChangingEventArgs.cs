// Stand-in for the missing rest of the control library: event data before an item's check state changes; it can be cancelled.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data before an item's check state changes; it can be cancelled.</summary>
	public class ItemCheckStateChangingEventArgs : CancelableItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemCheckStateChangingEventArgs(UltraListViewItem item, System.Windows.Forms.CheckState newValue) : base(item) { this.NewValue = newValue; }

		/// <summary>Gets the new check state.</summary>
		public System.Windows.Forms.CheckState NewValue { get; private set; }
	}
}
