// Stand-in for the missing rest of the control library: one cell of the grid: the value of a column in a row.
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
	/// One cell of the grid: the value of a column in a row.
	/// </summary>
	public partial class UltraGridCell : ActivateableGridItemBase
	{
		private readonly UltraGridRow row;
		private readonly UltraGridColumn column;

		/// <summary>Creates the cell of the column in the row.</summary>
		internal UltraGridCell( UltraGridRow row, UltraGridColumn column ) { this.row = row; this.column = column; }

		/// <summary>The row of the cell.</summary>
		public UltraGridRow Row { get { return this.row; } }

		/// <summary>The column of the cell.</summary>
		public UltraGridColumn Column { get { return this.column; } }

		private object unboundValue;

		/// <summary>Whether the template add-row's value is adding a row, and the last value it took meanwhile.</summary>
		private bool adding;
		private object addedValue;

		/// <summary>The cell's value: the bound item's property value, or the value kept for an unbound column (no value,
		/// DBNull, in the template add-row).</summary>
		public object Value
		{
			get
			{
				if ( this.column.PropertyDescriptor != null && this.row.ListObject != null )
					return this.column.PropertyDescriptor.GetValue( this.row.ListObject );
				return this.unboundValue ?? ( this.row.IsTemplateAddRow ? DBNull.Value : null );
			}
			set
			{
				// a value put into the template add-row adds an item to the bound list (whose handlers give it its
				// defaults); the value goes into the new item's row, which then becomes the active row (its handlers see the value).
				// A value (and tag) put in while the add is under way (a handler pumped messages) goes to that same new row.
				UltraGridBase grid = this.row.GetGrid();
				if ( this.row.IsTemplateAddRow && grid != null && grid.GetBoundList() is IBindingList )
				{
					this.addedValue = value;
					if ( this.adding )
						return;
					// an edit under way in this cell ends unwritten: its value has gone to the new row
					if ( this.IsInEditMode )
						this.CancelUpdate();
					object tag = this.Tag, item;
					this.adding = true;
					try
					{
						item = ( (IBindingList)grid.GetBoundList() ).AddNew();
					}
					finally
					{
						this.adding = false;
					}
					foreach ( UltraGridRow added in grid.Rows )
						if ( added.ListObject == item )
						{
							added.Cells[this.column].Value = this.addedValue;
							if ( this.Tag != tag )
								added.Cells[this.column].Tag = this.Tag;
							grid.ActiveRow = added;
						}
					this.Tag = tag;
					return;
				}
				if ( this.column.PropertyDescriptor != null && this.row.ListObject != null && !this.column.PropertyDescriptor.IsReadOnly )
					this.column.PropertyDescriptor.SetValue( this.row.ListObject, value );
				else
					this.unboundValue = value;
				if ( grid != null )
					grid.FireEvent( GridEventIds.AfterCellUpdate, new CellEventArgs( this ) );
			}
		}

		/// <summary>The band of the cell.</summary>
		public override UltraGridBand Band { get { return this.column.Band; } }
	}
}
