// Stand-in for the missing rest of the control library: event data of the activation of an item.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data of the activation of an item.</summary>
	public class ItemActivatedEventArgs : ItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemActivatedEventArgs(UltraListViewItem item) : base(item) { }
	}
}
