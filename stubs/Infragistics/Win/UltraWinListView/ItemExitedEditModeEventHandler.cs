// Stand-in for the missing rest of the control library: handles the event after an item has left edit mode.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles the event after an item has left edit mode.</summary>
	public delegate void ItemExitedEditModeEventHandler(object sender, ItemExitedEditModeEventArgs e);
}
