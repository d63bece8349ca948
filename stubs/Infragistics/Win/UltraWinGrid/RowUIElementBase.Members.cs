// Stand-in for the missing rest of the control library: members of RowUIElementBase that its callers use (generated scaffold, defaults only).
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
	/// Members of RowUIElementBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowUIElementBase
	{
		/// <summary>GetResolvedClipSelfRect.</summary>
		internal Rectangle GetResolvedClipSelfRect(  )
		{
			return default( Rectangle );
		}

		/// <summary>InitializeOverlapTopBorder.</summary>
		internal void InitializeOverlapTopBorder( object a0 = null )
		{
			
		}

		/// <summary>InitializeTopBorderOverlappedWithHeaders.</summary>
		internal void InitializeTopBorderOverlappedWithHeaders( object a0 = null )
		{
			
		}

		/// <summary>InternalSetClipSelfRegion.</summary>
		internal void InternalSetClipSelfRegion( object a0 = null )
		{
			
		}

		/// <summary>OverlapTopBorder (kept as set).</summary>
		internal bool OverlapTopBorder { get; set; }

		/// <summary>Row (kept as set).</summary>
		internal UltraGridRow Row { get; set; }
	}
}
