// Stand-in for the missing rest of the control library: members of LayoutUtility that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of LayoutUtility that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class LayoutUtility
	{
		/// <summary>FindNearesetCell.</summary>
		internal static ISelectableItem FindNearesetCell( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( ISelectableItem );
		}

		/// <summary>FindNearesetColumnHeader.</summary>
		internal static ISelectableItem FindNearesetColumnHeader( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( ISelectableItem );
		}

		/// <summary>FindNearesetGroupHeader.</summary>
		internal static ISelectableItem FindNearesetGroupHeader( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( ISelectableItem );
		}

		/// <summary>GetLogicalGridBagLayoutRect.</summary>
		internal static Rectangle GetLogicalGridBagLayoutRect( object a0 = null )
		{
			return default( Rectangle );
		}

		/// <summary>Intersects.</summary>
		internal static bool Intersects( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( bool );
		}
	}
}
