// Stand-in for the missing rest of the control library: constructors of DataErrorInfo that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of DataErrorInfo that its callers use; generated scaffold.
	/// </summary>
	partial class DataErrorInfo
	{
		/// <summary>Creates the object.</summary>
		internal DataErrorInfo()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal DataErrorInfo( object a0, object a1, object a2, object a3, object a4, object a5 )
		{
			this.ctorArgs = new object[] { a0, a1, a2, a3, a4, a5 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
