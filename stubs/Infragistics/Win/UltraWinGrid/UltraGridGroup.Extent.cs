// Stand-in for the missing rest of the control library: members of UltraGridGroup that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridGroup that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridGroup
	{
		/// <summary>CalculateHeaderRect.</summary>
		internal void CalculateHeaderRect<T0, T1>( ref T0 a0, ref T1 a1 )
		{
			
		}

		/// <summary>Count (kept as set).</summary>
		internal int Count { get; set; }

		/// <summary>GetRightMostColumn.</summary>
		internal UltraGridColumn GetRightMostColumn(  )
		{
			return default( UltraGridColumn );
		}

		/// <summary>OverallWidth (kept as set).</summary>
		internal int OverallWidth { get; set; }
	}
}
