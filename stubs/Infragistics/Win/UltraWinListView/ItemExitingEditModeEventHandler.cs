// Stand-in for the missing rest of the control library: handles the event before an item leaves edit mode.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles the event before an item leaves edit mode.</summary>
	public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);
}
