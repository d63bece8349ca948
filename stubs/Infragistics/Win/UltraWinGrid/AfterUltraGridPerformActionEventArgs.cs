// Stand-in for the missing rest of the control library: event data of the grid's AfterPerformAction event.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Event data of AfterPerformAction: the action performed.</summary>
	public class AfterUltraGridPerformActionEventArgs : EventArgs
	{
		private UltraGridAction action;

		/// <summary>Creates the event data.</summary>
		public AfterUltraGridPerformActionEventArgs( UltraGridAction action )
		{
			this.action = action;
		}

		/// <summary>The action performed.</summary>
		public UltraGridAction UltraGridAction { get { return this.action; } }
	}
}
