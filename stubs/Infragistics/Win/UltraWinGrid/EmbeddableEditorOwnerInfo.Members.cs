// Stand-in for the missing rest of the control library: members of EmbeddableEditorOwnerInfo that its callers use (generated scaffold, defaults only).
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
	/// Members of EmbeddableEditorOwnerInfo that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class EmbeddableEditorOwnerInfo : Infragistics.Win.EmbeddableEditorOwnerBase
	{
		private readonly UltraGridColumn column;

		/// <summary>Creates the owner of the editors of a column's cells.</summary>
		internal EmbeddableEditorOwnerInfo( UltraGridColumn column )
		{
			this.column = column;
		}

		/// <summary>The column whose cells the editors show.</summary>
		internal UltraGridColumn Column { get { return this.column; } }

		/// <summary>The row an owner context stands for (a row, a cell, or a cell element).</summary>
		private static UltraGridRow GetRow( object ownerContext )
		{
			UltraGridRow row = ownerContext as UltraGridRow;
			if ( row != null )
				return row;
			UltraGridCell cell = ownerContext as UltraGridCell;
			if ( cell != null )
				return cell.Row;
			CellUIElementBase cellElement = ownerContext as CellUIElementBase;
			return cellElement != null ? cellElement.Row : null;
		}

		/// <summary>The value of the column's cell in the context's row.</summary>
		public override object GetValue( object ownerContext )
		{
			UltraGridRow row = GetRow( ownerContext );
			return row != null && this.column != null ? row.GetCellValue( this.column ) : null;
		}

		/// <summary>The column's data type.</summary>
		public override Type GetDataType( object ownerContext )
		{
			return this.column != null && this.column.PropertyDescriptor != null ? this.column.PropertyDescriptor.PropertyType : base.GetDataType( ownerContext );
		}

		/// <summary>The grid that shows the cells.</summary>
		public override Control GetControl( object ownerContext )
		{
			return this.column != null && this.column.Band != null && this.column.Band.Layout != null ? this.column.Band.Layout.Grid : null;
		}

		/// <summary>Whether the column's cells can't be changed.</summary>
		public override bool IsReadOnly( object ownerContext )
		{
			return this.column != null && this.column.PropertyDescriptor != null && this.column.PropertyDescriptor.IsReadOnly;
		}

		/// <summary>The column's value list.</summary>
		public override IValueList GetValueList( object ownerContext )
		{
			return this.column != null ? this.column.ValueList : null;
		}

		/// <summary>The space between a cell's border and its text: two pixels at each side.</summary>
		public override bool GetPadding( object ownerContext, out Size padding )
		{
			padding = new Size( 2, 0 );
			return true;
		}
	}
}
