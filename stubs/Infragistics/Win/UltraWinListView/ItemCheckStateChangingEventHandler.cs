// Stand-in for the missing rest of the control library: handles the event before an item's check state changes.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles the event before an item's check state changes.</summary>
	public delegate void ItemCheckStateChangingEventHandler(object sender, ItemCheckStateChangingEventArgs e);
}
