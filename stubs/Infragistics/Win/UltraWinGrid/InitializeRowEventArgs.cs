// Stand-in for the missing rest of the control library: the data of a grid row's initialization.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of a grid row's initialization.</summary>
	public class InitializeRowEventArgs : EventArgs
	{
		private readonly UltraGridRow row;
		private readonly bool reInitialize;

		/// <summary>Creates the event data.</summary>
		public InitializeRowEventArgs( UltraGridRow row, bool reInitialize )
		{
			this.row = row;
			this.reInitialize = reInitialize;
		}

		/// <summary>The row being initialized.</summary>
		public UltraGridRow Row { get { return this.row; } }

		/// <summary>Whether the row was initialized before.</summary>
		public bool ReInitialize { get { return this.reInitialize; } }
	}
}
