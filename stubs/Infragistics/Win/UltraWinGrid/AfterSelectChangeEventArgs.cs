// Stand-in for the missing rest of the control library: event data of the grid's AfterSelectChange event.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Event data of AfterSelectChange: the type of the items whose selection changed (rows, cells or columns).</summary>
	public class AfterSelectChangeEventArgs : EventArgs
	{
		private Type type;

		/// <summary>Creates the event data.</summary>
		public AfterSelectChangeEventArgs( Type type )
		{
			this.type = type;
		}

		/// <summary>The type of the items whose selection changed.</summary>
		public Type Type { get { return this.type; } }
	}
}
