// Stand-in for the missing rest of the control library: the arguments of the grid's cancelable row events.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The arguments of a cancelable row event (e.g. before a row collapses or expands).</summary>
	public class CancelableRowEventArgs : CancelEventArgs
	{
		/// <summary>Creates the arguments for the row.</summary>
		public CancelableRowEventArgs( UltraGridRow row )
		{
			this.Row = row;
		}

		/// <summary>The row.</summary>
		public UltraGridRow Row { get; private set; }
	}
}
