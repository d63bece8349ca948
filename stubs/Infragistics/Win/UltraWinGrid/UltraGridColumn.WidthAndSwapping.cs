// Stand-in for the missing rest of the control library: members of UltraGridColumn that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridColumn that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridColumn
	{
		/// <summary>AllowRowFilteringResolved (kept as set).</summary>
		internal DefaultableBoolean AllowRowFilteringResolved { get; set; }

		/// <summary>AllowRowSummariesResolved (kept as set).</summary>
		internal bool AllowRowSummariesResolved { get; set; }

		/// <summary>AllowSwapping (kept as set).</summary>
		internal bool AllowSwapping { get; set; }

		/// <summary>ClonedFromColumn (kept as set).</summary>
		internal UltraGridColumn ClonedFromColumn { get; set; }

		/// <summary>CreateSwapList.</summary>
		internal void CreateSwapList( object a0 = null )
		{
			
		}

		/// <summary>DirtyHeaderUIElements.</summary>
		internal void DirtyHeaderUIElements( object a0 = null )
		{
			
		}

		/// <summary>GetActualWidth.</summary>
		internal int GetActualWidth( object a0 = null )
		{
			return default( int );
		}

		/// <summary>SetGroupByColumnStatus.</summary>
		internal void SetGroupByColumnStatus( object a0 = null )
		{
			
		}

		/// <summary>Sets the width (the first argument), kept within MinWidth and MaxWidth (when set) and at least one pixel.</summary>
		internal void SetWidth( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null, object a5 = null, object a6 = null, object a7 = null )
		{
			int width = Math.Max( Math.Max( 1, this.MinWidth ), (int)a0 );
			this.Width = this.MaxWidth > 0 ? Math.Min( this.MaxWidth, width ) : width;
		}

		/// <summary>Swap.</summary>
		internal void Swap( object a0 = null )
		{
			
		}

		/// <summary>Synchronize.</summary>
		internal void Synchronize(  )
		{
			
		}

		/// <summary>Width (kept as set).</summary>
		internal int Width { get; set; } = 100;
	}
}
