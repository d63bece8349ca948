// Stand-in for the missing rest of the control library: constructors of ErrorEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of ErrorEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class ErrorEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal ErrorEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal ErrorEventArgs( object a0 )
		{
			this.ctorArgs = new object[] { a0 };
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal ErrorEventArgs( object a0, object a1 )
		{
			this.ctorArgs = new object[] { a0, a1 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
