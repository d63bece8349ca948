// Stand-in for the missing rest of the control library: constructors of CellEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of CellEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class CellEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal CellEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal CellEventArgs( object a0 )
		{
			this.ctorArgs = new object[] { a0 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;

		/// <summary>The cell the event is about.</summary>
		public UltraGridCell Cell { get { return this.ctorArgs != null ? this.ctorArgs[0] as UltraGridCell : null; } }
	}
}
