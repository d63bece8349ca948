// Stand-in for the missing rest of the control library: members of HeaderBase that its callers use (generated scaffold, defaults only).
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
	/// Members of HeaderBase that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class HeaderBase : IProvideRowLayoutColumnInfo
	{
		/// <summary>The largest size of the header (empty: no limit).</summary>
		internal Size MaximumSize { get; set; }

		/// <summary>Where the header's column (or group) sits in the row layout.</summary>
		RowLayoutColumnInfo IProvideRowLayoutColumnInfo.RowLayoutColumnInfo
		{
			get
			{
				if ( this.Column != null )
					return this.Column.RowLayoutColumnInfo;
				return this.Group != null ? this.Group.RowLayoutGroupInfo : null;
			}
		}

		/// <summary>The column of the header (a column header's own column), or the column set.</summary>
		internal UltraGridColumn Column { get { return this.GetColumn() ?? this.columnValue; } set { this.columnValue = value; } }
		private UltraGridColumn columnValue;

		/// <summary>ExclusiveColScrollRegion (kept as set).</summary>
		internal ColScrollRegion ExclusiveColScrollRegion { get; set; }

		/// <summary>FixOnRightResolved (kept as set).</summary>
		internal bool FixOnRightResolved { get; set; }

		/// <summary>FixedResolved (kept as set).</summary>
		internal bool FixedResolved { get; set; }

		/// <summary>GetOnScreenOrigin.</summary>
		internal int GetOnScreenOrigin( object a0 = null, object a1 = null )
		{
			return default( int );
		}
	}
}
