// Stand-in for the missing rest of the control library: event data naming an item; the action can be cancelled.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data naming an item; the action can be cancelled.</summary>
	public class CancelableItemEventArgs : CancelEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public CancelableItemEventArgs(UltraListViewItem item) { this.Item = item; }

		/// <summary>Gets the item.</summary>
		public UltraListViewItem Item { get; private set; }
	}
}
