// Stand-in for the missing rest of the control library: members of ColumnFiltersCollection that its callers use (generated scaffold, defaults only).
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
	/// Members of ColumnFiltersCollection that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class ColumnFiltersCollection
	{
		/// <summary>HasColumnFilter.</summary>
		internal bool HasColumnFilter( UltraGridColumn column )
		{
			foreach ( ColumnFilter filter in this.items )
				if ( filter.Column == column )
					return true;
			return false;
		}

		/// <summary>The filter of a column (made when first asked for).</summary>
		public ColumnFilter this[UltraGridColumn column]
		{
			get
			{
				foreach ( ColumnFilter filter in this.items )
					if ( filter.Column == column )
						return filter;
				ColumnFilter created = new ColumnFilter( column );
				this.items.Add( created );
				return created;
			}
		}
	}
}
