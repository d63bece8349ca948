// Stand-in for the missing rest of the control library: the arguments of an event of the toolbars manager (BeforeNavigationEventArgs).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Arguments of the BeforeNavigation event of the navigation toolbar.</summary>
	public class BeforeNavigationEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a navigation to an item.</summary>
		public BeforeNavigationEventArgs(NavigationHistoryItem currentItem, NavigationHistoryItem newItem)
		{
			this.CurrentItem = currentItem;
			this.NewItem = newItem;
		}

		/// <summary>The item shown now.</summary>
		public NavigationHistoryItem CurrentItem { get; private set; }

		/// <summary>The item navigated to.</summary>
		public NavigationHistoryItem NewItem { get; private set; }

		/// <summary>Set to true to stay at the current item.</summary>
		public bool Cancel { get; set; }
	}
}
