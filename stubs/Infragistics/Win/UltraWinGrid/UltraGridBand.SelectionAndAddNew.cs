// Stand-in for the missing rest of the control library: members of UltraGridBand that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridBand that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridBand
	{
		/// <summary>The strategy for selecting columns (extended selection).</summary>
		public ISelectionStrategy SelectionStrategyColumn
		{
			get
			{
				if ( this.selectionStrategyColumnLazy == null )
					this.selectionStrategyColumnLazy = new SelectionStrategyExtended( this.Layout != null ? this.Layout.Grid as ISelectionManager : null );
				return this.selectionStrategyColumnLazy;
			}
		}
		private ISelectionStrategy selectionStrategyColumnLazy;

		/// <summary>CardScrollbarAccessibilityObject (kept as set).</summary>
		internal System.Windows.Forms.AccessibleObject CardScrollbarAccessibilityObject { get; set; }

		/// <summary>GetColAtSyncPosition.</summary>
		internal UltraGridColumn GetColAtSyncPosition( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>lastAddedRowAddedThroughGrid (kept as set).</summary>
		internal bool lastAddedRowAddedThroughGrid { get; set; }
	

		/// <summary>Adds a new item to the grid's bound list (when it allows new items) and returns its row, or null.</summary>
		public UltraGridRow AddNew()
		{
			UltraGridBase grid = this.Layout == null ? null : this.Layout.Grid;
			System.ComponentModel.IBindingList list = grid == null ? null : grid.GetBoundList() as System.ComponentModel.IBindingList;
			if ( list == null || !list.AllowNew )
				return null;
			object item = list.AddNew();
			foreach ( UltraGridRow row in grid.Rows )
				if ( row.ListObject == item )
					return row;
			return null;
		}
	}
}
