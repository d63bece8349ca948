// Stand-in for the missing rest of the control library: constructors of AfterRowLayoutItemResizedEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of AfterRowLayoutItemResizedEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class AfterRowLayoutItemResizedEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal AfterRowLayoutItemResizedEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal AfterRowLayoutItemResizedEventArgs( object a0 )
		{
			this.ctorArgs = new object[] { a0 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
