// Stand-in for the missing rest of the control library: event data of a change of the active tab.
using System;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Event data of a change of the active tab.</summary>
	public class ActiveTabChangedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ActiveTabChangedEventArgs(UltraTab previousActiveTab, UltraTab tab)
		{
			this.PreviousActiveTab = previousActiveTab;
			this.Tab = tab;
		}

		/// <summary>Gets the newly active tab.</summary>
		public UltraTab Tab { get; private set; }

		/// <summary>Gets the tab active before.</summary>
		public UltraTab PreviousActiveTab { get; private set; }
	}
}
