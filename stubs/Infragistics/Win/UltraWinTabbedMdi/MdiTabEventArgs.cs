// Stand-in for the missing rest of the control library: the arguments of an event about an MDI tab.
using System;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Arguments of an event about one MDI tab.</summary>
	public class MdiTabEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a tab.</summary>
		public MdiTabEventArgs(MdiTab tab) { this.Tab = tab; }

		/// <summary>The tab.</summary>
		public MdiTab Tab { get; private set; }
	}
}
