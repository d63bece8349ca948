// Stand-in for the missing rest of the control library: handles a double click on an item.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Handles a double click on an item.</summary>
	public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
}
