// Stand-in for the missing rest of the control library: members of VisibleRow that its callers use (generated scaffold, defaults only).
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
	/// Members of VisibleRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class VisibleRow
	{
		/// <summary>AttachedHeadersRow (kept as set).</summary>
		internal VisibleRow AttachedHeadersRow { get; set; }

		/// <summary>Band (kept as set).</summary>
		internal UltraGridBand Band { get; set; }

		/// <summary>BottomInClientOverall (kept as set).</summary>
		internal int BottomInClientOverall { get; set; }

		/// <summary>ClipBottomTo (kept as set).</summary>
		internal int ClipBottomTo { get; set; }

		/// <summary>GetDimensions.</summary>
		internal System.Drawing.Rectangle GetDimensions( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( System.Drawing.Rectangle );
		}

		/// <summary>GetTop.</summary>
		internal int GetTop(  )
		{
			return default( int );
		}

		/// <summary>GetTopInClient.</summary>
		internal int GetTopInClient(  )
		{
			return default( int );
		}

		/// <summary>GetTopOfRowInClient.</summary>
		internal int GetTopOfRowInClient(  )
		{
			return default( int );
		}

		/// <summary>GetTotalHeight.</summary>
		internal int GetTotalHeight(  )
		{
			return default( int );
		}

		/// <summary>HasHeader (kept as set).</summary>
		internal bool HasHeader { get; set; }

		/// <summary>IsCardArea (kept as set).</summary>
		internal bool IsCardArea { get; set; }

		/// <summary>ParentVisibleRow (kept as set).</summary>
		internal VisibleRow ParentVisibleRow { get; set; }

		/// <summary>SkipDblTopBorderDisplay.</summary>
		internal bool SkipDblTopBorderDisplay(  )
		{
			return default( bool );
		}

		/// <summary>Top (kept as set).</summary>
		internal int Top { get; set; }
	}
}
