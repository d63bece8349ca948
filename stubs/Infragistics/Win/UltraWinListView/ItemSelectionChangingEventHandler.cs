// Stand-in for the missing rest of the control library: handles the event before the selection changes.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles the event before the selection changes.</summary>
	public delegate void ItemSelectionChangingEventHandler(object sender, ItemSelectionChangingEventArgs e);
}
