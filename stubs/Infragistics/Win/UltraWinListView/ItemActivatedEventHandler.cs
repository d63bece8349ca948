// Stand-in for the missing rest of the control library: handles the activation of an item.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles the activation of an item.</summary>
	public delegate void ItemActivatedEventHandler(object sender, ItemActivatedEventArgs e);
}
