// Stand-in for the missing rest of the control library: members of UltraGridRow that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridRow
	{
		/// <summary>EmptyAreaAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase EmptyAreaAppearance { get; set; }

		/// <summary>HasEmptyAreaAppearance (kept as set).</summary>
		internal bool HasEmptyAreaAppearance { get; set; }

		/// <summary>InitializeFrom.</summary>
		internal void InitializeFrom( object a0 = null )
		{
			
		}

		/// <summary>ResolveRowAppearance.</summary>
		internal void ResolveRowAppearance<T0, T1>( ref T0 a0, ref T1 a1 )
		{
			
		}

		/// <summary>ShowEmptyRows (kept as set).</summary>
		internal bool ShowEmptyRows { get; set; }

		/// <summary>ShowEmptyRowsResolved (kept as set).</summary>
		internal bool ShowEmptyRowsResolved { get; set; }

		/// <summary>forceTemplateCloseOnActionRowChanged (kept as set).</summary>
		internal bool forceTemplateCloseOnActionRowChanged { get; set; }
	}
}
