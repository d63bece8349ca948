// Stand-in for the missing rest of the control library: constructors of BeforeRowsDeletedEventArgs that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of BeforeRowsDeletedEventArgs that its callers use; generated scaffold.
	/// </summary>
	partial class BeforeRowsDeletedEventArgs
	{
		/// <summary>Creates the object.</summary>
		internal BeforeRowsDeletedEventArgs()
		{
		}

		/// <summary>Creates the object from the values its callers give.</summary>
		internal BeforeRowsDeletedEventArgs( object a0, object a1 )
		{
			this.ctorArgs = new object[] { a0, a1 };
			this.DisplayPromptMsg = a1 is bool && (bool)a1;
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;

		/// <summary>The rows about to be deleted.</summary>
		public UltraGridRow[] Rows { get { return this.ctorArgs != null ? this.ctorArgs[0] as UltraGridRow[] : null; } }
	}
}
