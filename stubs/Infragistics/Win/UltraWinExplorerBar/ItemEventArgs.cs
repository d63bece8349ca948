// Stand-in for the missing rest of the control library: the arguments of an event about an explorer bar item.
using System;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Arguments of an event about one item.</summary>
	public class ItemEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for an item.</summary>
		public ItemEventArgs(UltraExplorerBarItem item) { this.Item = item; }

		/// <summary>The item.</summary>
		public UltraExplorerBarItem Item { get; private set; }
	}
}
