// Stand-in for the missing rest of the control library: members of DragStrategy that its callers use (generated scaffold, defaults only).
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
	/// Members of DragStrategy that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class DragStrategy
	{
		/// <summary>CompareVisiblePositions.</summary>
		internal static bool CompareVisiblePositions( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>GetNewVisiblePos.</summary>
		internal static int GetNewVisiblePos( object a0 = null, object a1 = null )
		{
			return default( int );
		}

		/// <summary>ToColumnHeaderArray.</summary>
		internal static object ToColumnHeaderArray( object a0 = null )
		{
			return default( object );
		}

		/// <summary>ToHeaderArray.</summary>
		internal static object ToHeaderArray( object a0 = null )
		{
			return default( object );
		}
	}
}
