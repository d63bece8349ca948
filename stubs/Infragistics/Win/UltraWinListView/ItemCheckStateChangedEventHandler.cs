// Stand-in for the missing rest of the control library: handles a change of an item's check state.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles a change of an item's check state.</summary>
	public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);
}
