// Stand-in for the missing rest of the control library: event data of a change of the selected tab.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Event data of a change of the selected tab.</summary>
	public class SelectedTabChangedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
		{
			this.PreviousSelectedTab = previousSelectedTab;
			this.Tab = tab;
		}

		/// <summary>Gets the newly selected tab.</summary>
		public UltraTab Tab { get; private set; }

		/// <summary>Gets the tab selected before.</summary>
		public UltraTab PreviousSelectedTab { get; private set; }
	}
}
