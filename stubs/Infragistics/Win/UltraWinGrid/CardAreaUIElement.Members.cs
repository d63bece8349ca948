// Stand-in for the missing rest of the control library: members of CardAreaUIElement that its callers use (generated scaffold, defaults only).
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
	/// Members of CardAreaUIElement that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class CardAreaUIElement
	{
		/// <summary>Scrolls the cards by a number of cards (negative: back); the card area has no scroll position here, so nothing moves.</summary>
		internal void ScrollCardArea( int cards )
		{
			this.DirtyChildElements();
		}

		/// <summary>Scrolls a card's labels so the point shows.</summary>
		internal void ScrollCardVertically( Point point )
		{
			this.DirtyChildElements();
		}

		/// <summary>Whether a drag at the point needs vertical scrolling (never: the cards fit).</summary>
		internal bool DoesDragNeedScrollVertical( Point point, ref int timerInterval )
		{
			return false;
		}

		/// <summary>Whether a drag at the point needs horizontal scrolling: left or right of the area.</summary>
		internal bool DoesDragNeedScrollHorizontal( Point point, ref int timerInterval )
		{
			return point.X < this.Rect.Left || point.X > this.Rect.Right;
		}

		/// <summary>Band (kept as set).</summary>
		internal UltraGridBand Band { get; set; }

		/// <summary>CalculateRequiredCardAreaWidth.</summary>
		internal int CalculateRequiredCardAreaWidth( object a0 = null )
		{
			return default( int );
		}

		/// <summary>CardAreaScrollRegionVerticalOffset (kept as set).</summary>
		internal int CardAreaScrollRegionVerticalOffset { get; set; }

		/// <summary>GetItemNearestPoint.</summary>
		internal Infragistics.Shared.ISelectableItem GetItemNearestPoint( object a0 = null, object a1 = null )
		{
			return default( Infragistics.Shared.ISelectableItem );
		}

		/// <summary>Rows (kept as set).</summary>
		internal RowsCollection Rows { get; set; }

		/// <summary>TotalVisibleCards (kept as set).</summary>
		internal int TotalVisibleCards { get; set; }

		/// <summary>VariableHeight (kept as set).</summary>
		internal bool VariableHeight { get; set; }
	}
}
