// Stand-in for the missing rest of the control library: constructors of CancelableLogicalPrintPageEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of CancelableLogicalPrintPageEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class CancelableLogicalPrintPageEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal CancelableLogicalPrintPageEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal CancelableLogicalPrintPageEventArgs( object a0, object a1, object a2 )
		{
			this.ctorArgs = new object[] { a0, a1, a2 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
