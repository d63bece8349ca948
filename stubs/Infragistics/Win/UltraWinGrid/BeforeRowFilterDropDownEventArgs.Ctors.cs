// Stand-in for the missing rest of the control library: constructors of BeforeRowFilterDropDownEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of BeforeRowFilterDropDownEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class BeforeRowFilterDropDownEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal BeforeRowFilterDropDownEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal BeforeRowFilterDropDownEventArgs( object a0, object a1, object a2 )
		{
			this.ctorArgs = new object[] { a0, a1, a2 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
