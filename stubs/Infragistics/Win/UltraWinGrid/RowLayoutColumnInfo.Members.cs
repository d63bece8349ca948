// Stand-in for the missing rest of the control library: members of RowLayoutColumnInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of RowLayoutColumnInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class RowLayoutColumnInfo
	{
		/// <summary>Column (kept as set).</summary>
		internal UltraGridColumn Column { get; set; }

		/// <summary>GetColumnFromLayoutItem.</summary>
		internal static UltraGridColumn GetColumnFromLayoutItem( object a0 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetItemInsetsHelper.</summary>
		internal static Infragistics.Win.Layout.Insets GetItemInsetsHelper( object a0 = null )
		{
			return default( Infragistics.Win.Layout.Insets );
		}

		/// <summary>Group (kept as set).</summary>
		internal UltraGridGroup Group { get; set; }

		/// <summary>InternalSetSpansEntireLayoutHeight.</summary>
		internal void InternalSetSpansEntireLayoutHeight( object a0 = null )
		{
			
		}

		/// <summary>LabelPositionResolved (kept as set).</summary>
		internal LabelPosition LabelPositionResolved { get; set; }

		/// <summary>OriginX (kept as set).</summary>
		internal int OriginX { get; set; }

		/// <summary>OriginXResolved (kept as set).</summary>
		internal int OriginXResolved { get; set; }

		/// <summary>OriginY (kept as set).</summary>
		internal int OriginY { get; set; }

		/// <summary>PreferredCellSize (kept as set).</summary>
		internal Size PreferredCellSize { get; set; }

		/// <summary>PreferredLabelSize (kept as set).</summary>
		internal System.Drawing.Size PreferredLabelSize { get; set; }

		/// <summary>SpanXResolved (kept as set).</summary>
		internal int SpanXResolved { get; set; }

		/// <summary>SpanYResolved (kept as set).</summary>
		internal int SpanYResolved { get; set; }

		/// <summary>WeightX (kept as set).</summary>
		internal int WeightX { get; set; }

		/// <summary>WeightXDefault (kept as set).</summary>
		internal int WeightXDefault { get; set; }

		/// <summary>autoFitAllColumns_preferredCellSizeOverride (kept as set).</summary>
		internal object autoFitAllColumns_preferredCellSizeOverride { get; set; }

		/// <summary>autoFitAllColumns_preferredLabelSizeOverride (kept as set).</summary>
		internal object autoFitAllColumns_preferredLabelSizeOverride { get; set; }

		/// <summary>cachedOriginXResolved (kept as set).</summary>
		internal object cachedOriginXResolved { get; set; }

		/// <summary>cachedOriginYResolved (kept as set).</summary>
		internal object cachedOriginYResolved { get; set; }

		/// <summary>preferredCellSizeHeightVersion (kept as set).</summary>
		internal int preferredCellSizeHeightVersion { get; set; }
	}
}
