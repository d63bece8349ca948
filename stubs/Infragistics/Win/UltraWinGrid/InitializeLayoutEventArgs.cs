// Stand-in for the missing rest of the control library: the data of the grid's layout initialization.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of the grid's layout initialization.</summary>
	public class InitializeLayoutEventArgs : EventArgs
	{
		private readonly UltraGridLayout layout;

		/// <summary>Creates the event data.</summary>
		public InitializeLayoutEventArgs( UltraGridLayout layout )
		{
			this.layout = layout;
		}

		/// <summary>The layout being initialized.</summary>
		public UltraGridLayout Layout { get { return this.layout; } }
	}
}
