// Stand-in for the missing rest of the control library: event data before an item leaves edit mode; it can be cancelled.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Event data before an item leaves edit mode; it can be cancelled.</summary>
	public class ItemExitingEditModeEventArgs : CancelableItemEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemExitingEditModeEventArgs(UltraListViewItem item, UltraListViewItemEditor editor) : base(item) { this.Editor = editor; }

		/// <summary>Gets the editor, with the typed text.</summary>
		public UltraListViewItemEditor Editor { get; private set; }
	}
}
