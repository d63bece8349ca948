// Stand-in for the missing rest of the control library: constructors of MergedCellCollection that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of MergedCellCollection that its callers use; generated scaffold.
	/// </summary>
	partial class MergedCellCollection
	{
		/// <summary>Creates the object.</summary>
		internal MergedCellCollection()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal MergedCellCollection( object a0, object a1 )
		{
			this.ctorArgs = new object[] { a0, a1 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
