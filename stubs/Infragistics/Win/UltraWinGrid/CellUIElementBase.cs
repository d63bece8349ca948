// Stand-in for the missing rest of the control library: the base of the cell elements: the cell of a column in a row.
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
	/// The base of the cell elements: the cell of a column in a row.
	/// </summary>
	public abstract partial class CellUIElementBase : AdjustableUIElement
	{
		private UltraGridColumn column;

		/// <summary>Creates the element under its parent.</summary>
		protected CellUIElementBase( UIElement parent ) : base( parent, false, true )
		{
		}

		/// <summary>Creates the element of the column's cell under its parent.</summary>
		protected CellUIElementBase( UIElement parent, UltraGridColumn column ) : base( parent, false, true )
		{
			this.column = column;
		}

		/// <summary>The column of the cell.</summary>
		public UltraGridColumn Column { get { return this.column; } }

		/// <summary>PositionChildElementsHelper; the derived item supplies its own.</summary>
		internal virtual void PositionChildElementsHelper( UltraGridColumn column, UltraGridRow row, RowScrollRegion rsr, ColScrollRegion csr )
		{
			
		}

		/// <summary>The cell's appearance: selected rows in the layout's selected-row appearance or the highlight colours, then
		/// the cell's, the row's and the column's own appearance, then the layout's cell and row appearance, then the window colours.</summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraGridRow row = this.Row;
			UltraGridCell cell = this.Cell;
			UltraGridColumn column = this.Column;
			UltraGridBase grid = this.Control as UltraGridBase;
			UltraGridOverride layoutOverride = grid != null ? grid.DisplayLayout.Override : null;
			if ( row != null && row.Selected )
			{
				if ( layoutOverride != null )
					layoutOverride.SelectedRowAppearance.MergeData( ref appearance, ref requestedProps );
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					appearance.BackColor = SystemColors.Highlight;
				if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
					appearance.ForeColor = SystemColors.HighlightText;
			}
			if ( cell != null && cell.HasAppearance )
				cell.Appearance.MergeData( ref appearance, ref requestedProps );
			if ( row != null && row.HasAppearance )
				row.Appearance.MergeData( ref appearance, ref requestedProps );
			if ( column != null )
				column.CellAppearance.MergeData( ref appearance, ref requestedProps );
			if ( layoutOverride != null )
			{
				layoutOverride.CellAppearance.MergeData( ref appearance, ref requestedProps );
				layoutOverride.RowAppearance.MergeData( ref appearance, ref requestedProps );
			}
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				appearance.BackColor = SystemColors.Window;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
				appearance.ForeColor = SystemColors.WindowText;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				appearance.BorderColor = SystemColors.ControlLight;
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
				appearance.TextVAlign = VAlign.Middle;
		}

		/// <summary>A check box for a cell of a true/false column (such cells show no text).</summary>
		protected override void DrawImage( ref UIElementDrawParams drawParams )
		{
			UltraGridRow row = this.Row;
			UltraGridColumn column = this.Column;
			if ( this.CellDisplayStyle != CellDisplayStyle.FullEditorDisplay || row == null || column == null || column.DataType != typeof( bool ) )
				return;
			object value = row.GetCellValue( column );
			Rectangle inner = this.RectInsideBorders;
			int size = Math.Min( 13, Math.Min( inner.Width, inner.Height ) );
			if ( size <= 2 )
				return;
			Rectangle box = new Rectangle( inner.Left + ( inner.Width - size ) / 2, inner.Top + ( inner.Height - size ) / 2, size, size );
			ControlPaint.DrawCheckBox( drawParams.Graphics, box, ButtonState.Flat | ( value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal ) );
		}

		/// <summary>Cells are drawn with a thin grid line.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>Only the right and bottom grid lines, so neighbouring cells share one.</summary>
		public override System.Windows.Forms.Border3DSide BorderSides { get { return System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom; } }

		/// <summary>Cells are not resized by dragging here: a mouse down on a cell selects its row.</summary>
		public override bool Adjustable { get { return false; } }

		/// <summary>A click on the cell raises the grid's ClickCell.</summary>
		protected override void OnClick()
		{
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			if ( main != null )
				main.OnCellClick( this.Cell );
		}

		/// <summary>A double click on the cell raises the grid's DoubleClickCell and DoubleClickRow.</summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			UltraGridUIElement main = this.ControlElement as UltraGridUIElement;
			if ( main != null && !adjustableArea )
				main.OnRowDoubleClick( this.Row, this.Cell );
		}

		/// <summary>IsElementDrawn, as the derived item resolves it.</summary>
		public virtual bool IsElementDrawn { get { return default( bool ); } set { } }	}
}
