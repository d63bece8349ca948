// Stand-in for the missing rest of the control library: members of GridItemBase that its callers use (generated scaffold, defaults only).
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
	/// Members of GridItemBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class GridItemBase
	{
		/// <summary>GetPivotItem.</summary>
		internal GridItemBase GetPivotItem( object a0 = null )
		{
			return default( GridItemBase );
		}

		/// <summary>SetPivotItem.</summary>
		internal void SetPivotItem( object a0 = null, object a1 = null )
		{
			
		}
	}
}
