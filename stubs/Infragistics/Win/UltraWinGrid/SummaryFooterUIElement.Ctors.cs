// Stand-in for the missing rest of the control library: constructors of SummaryFooterUIElement that its callers use (generated scaffold).
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Constructors of SummaryFooterUIElement that its callers use; generated scaffold.
	/// </summary>
	partial class SummaryFooterUIElement
	{
		/// <summary>Creates the object from the values its callers give.</summary>
		internal SummaryFooterUIElement( object a0, object a1 ) : base( a0 as UIElement )
		{
			this.ctorArgs = new object[] { a0, a1 };
		}

		/// <summary>The values the object was created from.</summary>
		private readonly object[] ctorArgs;
	}
}
