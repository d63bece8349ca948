// Stand-in for the missing rest of the control library: members of CellUIElementBase that its callers use (generated scaffold, defaults only).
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
	/// Members of CellUIElementBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class CellUIElementBase
	{
		/// <summary>AdjustRectForClipping.</summary>
		internal System.Drawing.Rectangle AdjustRectForClipping( object a0 = null )
		{
			return default( System.Drawing.Rectangle );
		}

		/// <summary>InternalInitAppearance.</summary>
		internal void InternalInitAppearance<T0, T1>( ref T0 a0, ref T1 a1 )
		{
			
		}

		/// <summary>OnKeyToggled.</summary>
		internal void OnKeyToggled(  )
		{
			
		}
	}
}
