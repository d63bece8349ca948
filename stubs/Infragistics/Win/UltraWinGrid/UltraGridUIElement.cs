// Stand-in for the missing rest of the control library: the grid's main element: the caption, group-by box and data area.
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
	/// The grid's main element. Laid out plainly: a header element for each visible column of band zero,
	/// then a row element for each visible root row (and the child rows of an expanded row, set in below it) from the
	/// scroll position on, holding a cell element for each visible column. Mouse input over a row activates and selects it and raises the grid's click events.
	/// </summary>
	public partial class UltraGridUIElement : ControlUIElementBase
	{
		private readonly UltraGridLayout layout;
		private int topRowIndex;
		private VScrollBar scrollBar;
		private UltraGridRow mouseDownRow;

		/// <summary>Creates the element of the layout's grid.</summary>
		public UltraGridUIElement( Control control, UltraGridLayout layout ) : base( control ) { this.layout = layout; }

		/// <summary>The layout shown.</summary>
		public UltraGridLayout Layout { get { return this.layout; } }

		/// <summary>The grid shown.</summary>
		private UltraGridBase GridBase { get { return this.Control as UltraGridBase; } }

		/// <summary>A thin border round the grid.</summary>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }

		/// <summary>One pixel of border.</summary>
		protected override int BorderWidth { get { return 1; } }

		/// <summary>The rows shown, in order: the root rows that are neither hidden nor filtered out.</summary>
		internal List<UltraGridRow> GetDisplayedRows()
		{
			return GetDisplayedRows( this.GridBase );
		}

		/// <summary>The rows the grid shows, in order: the root rows that are neither hidden nor filtered out, each
		/// followed by the rows of its child bands (the same way, at any depth) when it is expanded.</summary>
		internal static List<UltraGridRow> GetDisplayedRows( UltraGridBase grid )
		{
			List<UltraGridRow> rows = new List<UltraGridRow>();
			if ( grid == null )
				return rows;
			AddDisplayedRows( grid.Rows, rows );
			return rows;
		}

		private static void AddDisplayedRows( RowsCollection collection, List<UltraGridRow> rows )
		{
			foreach ( UltraGridRow row in collection )
			{
				if ( row.Hidden || row.HiddenResolved || row.IsFilteredOut )
					continue;
				rows.Add( row );
				if ( row.Expanded && row.ChildBands != null )
					foreach ( UltraGridChildBand child in row.ChildBands )
						AddDisplayedRows( child.Rows, rows );
			}
		}

		/// <summary>How far a child row is set in from its parent row (and the width of the expansion indicator's place).</summary>
		private const int RowIndent = 16;

		/// <summary>The number of parent rows above the row (0 for a root row).</summary>
		private static int RowLevel( UltraGridRow row )
		{
			int level = 0;
			for ( UltraGridRow parent = row.ParentRow; parent != null; parent = parent.ParentRow )
				level++;
			return level;
		}

		/// <summary>The expansion indicator (+ or -) of a row with child rows: a click expands or collapses the row.</summary>
		private sealed class RowExpansionIndicator : ExpansionIndicatorUIElement
		{
			private readonly UltraGridRow row;

			public RowExpansionIndicator( UIElement parent, UltraGridRow row ) : base( parent ) { this.row = row; }

			public override bool IsOpen { get { return this.row.Expanded; } }

			protected override void Toggle()
			{
				this.row.Expanded = !this.row.Expanded;
			}
		}

		/// <summary>The visible columns of band zero, by visible position.</summary>
		internal List<UltraGridColumn> GetDisplayedColumns()
		{
			return GetDisplayedColumns( this.GridBase );
		}

		/// <summary>The visible columns of the grid's band zero, by visible position.</summary>
		internal static List<UltraGridColumn> GetDisplayedColumns( UltraGridBase grid )
		{
			List<UltraGridColumn> columns = new List<UltraGridColumn>();
			if ( grid == null || grid.Rows.Count == 0 && grid.DataSource == null )
				return columns;
			UltraGridBand band = grid.BandZero;
			if ( band == null )
				return columns;
			foreach ( UltraGridColumn column in band.Columns )
			{
				if ( !column.Hidden )
					columns.Add( column );
			}
			Dictionary<UltraGridColumn, int> order = new Dictionary<UltraGridColumn, int>();
			for ( int i = 0; i < columns.Count; i++ )
				order[columns[i]] = i;
			columns.Sort( delegate( UltraGridColumn a, UltraGridColumn b )
			{
				int r = a.Header.VisiblePosition.CompareTo( b.Header.VisiblePosition );
				return r != 0 ? r : order[a].CompareTo( order[b] );
			} );
			return columns;
		}

		/// <summary>The height of the header and of each row: the font's line and some space.</summary>
		internal int RowHeight
		{
			get
			{
				Control control = this.Control;
				return ( control != null ? control.Font.Height : 13 ) + 6;
			}
		}

		/// <summary>Index (among the displayed rows) of the first row shown.</summary>
		internal int TopRowIndex
		{
			get { return this.topRowIndex; }
			set
			{
				int v = Math.Max( 0, value );
				if ( v == this.topRowIndex )
					return;
				this.topRowIndex = v;
				this.DirtyChildElements( true );
			}
		}

		/// <summary>Lays out the headers, then the rows from the scroll position on, and their cells.</summary>
		protected override void PositionChildElements()
		{
			this.childElementsCollection = null;

			Rectangle area = this.RectInsideBorders;
			List<UltraGridColumn> columns = this.GetDisplayedColumns();
			List<UltraGridRow> rows = this.GetDisplayedRows();
			int height = this.RowHeight;
			int rowsFit = Math.Max( 1, ( area.Height - height ) / height );

			bool needScroll = rows.Count > rowsFit;
			this.UpdateScrollBar( needScroll, rows.Count, rowsFit, area );
			if ( needScroll )
				area.Width -= SystemInformation.VerticalScrollBarWidth;
			if ( this.topRowIndex > Math.Max( 0, rows.Count - rowsFit ) )
				this.topRowIndex = Math.Max( 0, rows.Count - rowsFit );

			bool childBands = columns.Count > 0 && this.GridBase.GetChildBands().Count > 0;
			int[] widths = this.GetColumnWidths( columns, area.Width - ( childBands ? RowIndent : 0 ) );
			if ( columns.Count == 0 )
				return;

			// Headers (after the rows' expansion indicators when there are child bands).
			int x = area.Left + ( childBands ? RowIndent : 0 );
			for ( int i = 0; i < columns.Count; i++ )
			{
				HeaderUIElement header = new HeaderUIElement( this );
				header.Header = columns[i].Header;
				header.PrimaryContext = columns[i].Header;
				header.Rect = new Rectangle( x, area.Top, widths[i], height );
				this.ChildElements.Add( header );
				x += widths[i];
			}

			// Rows; with child bands each row is set in by its level and a place for its expansion indicator,
			// and a child row shows its own cells of band zero's shown columns.
			int y = area.Top + height;
			for ( int r = this.topRowIndex; r < rows.Count && y < area.Bottom; r++ )
			{
				UltraGridRow row = rows[r];
				RowUIElement rowElement = new RowUIElement( this );
				rowElement.Row = row;
				( (RowUIElementBase)rowElement ).Row = row;
				rowElement.PrimaryContext = row;
				rowElement.Rect = new Rectangle( area.Left, y, Math.Min( x, area.Right ) - area.Left, height );
				int level = childBands ? RowLevel( row ) : 0;
				if ( childBands && row.IsExpandable )
				{
					int size = ExpansionIndicatorUIElement.PreferredIndicatorSize;
					RowExpansionIndicator indicator = new RowExpansionIndicator( rowElement, row );
					indicator.Rect = new Rectangle( area.Left + level * RowIndent + ( RowIndent - size ) / 2, y + ( height - size ) / 2, size, size );
					rowElement.ChildElements.Add( indicator );
				}
				int cx = area.Left + ( childBands ? ( level + 1 ) * RowIndent : 0 );
				for ( int i = 0; i < columns.Count; i++ )
				{
					UltraGridColumn column = columns[i];
					if ( row.Band != null && column.Band != row.Band )
					{
						if ( !row.Band.Columns.Exists( column.Key ) )
						{
							cx += widths[i];
							continue;
						}
						column = row.Band.Columns[column.Key];
					}
					CellUIElement cell = new CellUIElement( rowElement, column );
					cell.Row = row;
					cell.Cell = row.Cells[column];
					cell.PrimaryContext = cell.Cell;
					cell.CellDisplayStyle = column.DataType == typeof( bool ) ? CellDisplayStyle.FullEditorDisplay : CellDisplayStyle.FormattedText;
					cell.Rect = new Rectangle( cx, y, widths[i], height );
					rowElement.ChildElements.Add( cell );
					cx += widths[i];
				}
				this.ChildElements.Add( rowElement );
				y += height;
			}
		}

		/// <summary>The widths of the columns: as set; the last one stretched to the grid's width (ExtendLastColumn) or all of them
		/// scaled to it (ResizeAllColumns) when the layout fits the columns.</summary>
		private int[] GetColumnWidths( List<UltraGridColumn> columns, int available )
		{
			int[] widths = new int[columns.Count];
			int total = 0;
			for ( int i = 0; i < columns.Count; i++ )
			{
				widths[i] = Math.Max( 1, columns[i].Width );
				total += widths[i];
			}
			if ( this.layout != null && this.layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && widths.Length > 0 && total < available )
				widths[widths.Length - 1] += available - total;
			else if ( this.layout != null && this.layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns && total > 0 && available > 0 )
			{
				int used = 0;
				for ( int i = 0; i < widths.Length; i++ )
				{
					widths[i] = i == widths.Length - 1 ? available - used : Math.Max( 1, widths[i] * available / total );
					used += widths[i];
				}
			}
			return widths;
		}

		/// <summary>Shows the vertical scroll bar when the rows don't fit, and hides it when they do.</summary>
		private void UpdateScrollBar( bool show, int rowCount, int rowsFit, Rectangle area )
		{
			Control control = this.Control;
			if ( control == null || ( !show && this.scrollBar == null ) )
				return;
			if ( this.scrollBar == null )
			{
				this.scrollBar = new VScrollBar();
				this.scrollBar.Scroll += delegate { this.TopRowIndex = this.scrollBar.Value; };
				control.Controls.Add( this.scrollBar );
			}
			if ( show )
			{
				this.scrollBar.Bounds = new Rectangle( area.Right - SystemInformation.VerticalScrollBarWidth, area.Top,
					SystemInformation.VerticalScrollBarWidth, area.Height );
				this.scrollBar.Minimum = 0;
				this.scrollBar.LargeChange = rowsFit;
				this.scrollBar.SmallChange = 1;
				this.scrollBar.Maximum = rowCount - 1;
				this.scrollBar.Value = Math.Min( this.topRowIndex, Math.Max( 0, rowCount - rowsFit ) );
			}
			if ( this.scrollBar.Visible != show )
				this.scrollBar.Visible = show;
		}

		/// <summary>Lays the elements out afresh each time: rows may have come or gone since the last time.</summary>
		protected internal override void Draw( ref UIElementDrawParams parentParams )
		{
			this.DirtyChildElements( false );
			base.Draw( ref parentParams );
		}

		/// <summary>Scrolls the rows by the wheel.</summary>
		internal void OnMouseWheel( MouseEventArgs e )
		{
			int lines = Math.Max( 1, SystemInformation.MouseWheelScrollLines );
			this.TopRowIndex = this.topRowIndex - Math.Sign( e.Delta ) * lines;
		}

		/// <summary>Scrolls the rows so that the row is shown (if it is one of the shown rows), and redraws.</summary>
		internal void EnsureRowVisible( UltraGridRow row )
		{
			if ( this.Rect.Height <= 0 )
				return;
			List<UltraGridRow> rows = this.GetDisplayedRows();
			int index = row != null ? rows.IndexOf( row ) : -1;
			int page = Math.Max( 1, ( this.RectInsideBorders.Height - this.RowHeight ) / this.RowHeight );
			if ( index >= 0 && index < this.topRowIndex )
				this.TopRowIndex = index;
			else if ( index >= this.topRowIndex + page )
				this.TopRowIndex = index - page + 1;
			this.Invalidate();
		}

		/// <summary>Moves the active row (and the selection) by a navigation key; false for other keys.</summary>
		internal bool ProcessNavigationKey( Keys key )
		{
			UltraGrid grid = this.Control as UltraGrid;
			List<UltraGridRow> rows = this.GetDisplayedRows();
			if ( grid == null || rows.Count == 0 )
				return false;
			int page = Math.Max( 1, ( this.RectInsideBorders.Height - this.RowHeight ) / this.RowHeight );
			int index = grid.ActiveRow != null ? rows.IndexOf( grid.ActiveRow ) : -1;
			switch ( key )
			{
				case Keys.Up: index = Math.Max( 0, index - 1 ); break;
				case Keys.Down: index = Math.Min( rows.Count - 1, index + 1 ); break;
				case Keys.PageUp: index = Math.Max( 0, index - page ); break;
				case Keys.PageDown: index = Math.Min( rows.Count - 1, index + page ); break;
				case Keys.Home: index = 0; break;
				case Keys.End: index = rows.Count - 1; break;
				default: return false;
			}
			UltraGridRow row = rows[Math.Max( 0, index )];
			ISelectionManager manager = grid;
			bool changed = grid.Selected.Rows.Count != 1 || !grid.Selected.Rows.Contains( row );
			manager.SelectItem( row, true );
			manager.SetPivotItem( row, false );
			grid.ActiveRow = row;
			if ( changed )
				grid.FireEvent( GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs( typeof( UltraGridRow ) ) );
			this.EnsureRowVisible( row );
			return true;
		}

		/// <summary>A mouse down on a row: makes it the active row and selects it (Ctrl toggles, Shift selects a range).</summary>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			UIElement element = this.ElementFromPoint( e.Location );
			UltraGridRow row = element != null ? element.GetContext( typeof( UltraGridRow ) ) as UltraGridRow : null;
			UltraGridCell cell = element != null ? element.GetContext( typeof( UltraGridCell ) ) as UltraGridCell : null;
			UltraGrid grid = this.Control as UltraGrid;
			this.mouseDownRow = row;
			if ( row == null || grid == null )
				return false;
			if ( grid.CanFocus && !grid.Focused )
				grid.Focus();

			Keys modifiers = Control.ModifierKeys;
			ISelectionManager manager = grid;
			bool changed;
			if ( e.Button != MouseButtons.Left && grid.Selected.Rows.Contains( row ) )
				changed = false;
			else if ( ( modifiers & Keys.Control ) != 0 && e.Button == MouseButtons.Left )
				changed = grid.Selected.Rows.Contains( row ) ? manager.UnselectItem( row, false ) : manager.SelectItem( row, false );
			else if ( ( modifiers & Keys.Shift ) != 0 && e.Button == MouseButtons.Left && manager.GetPivotItem( row ) != null )
			{
				manager.SelectRange( row, true );
				changed = true;
			}
			else
			{
				changed = grid.Selected.Rows.Count != 1 || !grid.Selected.Rows.Contains( row ) || grid.Selected.Cells.Count > 0;
				manager.SelectItem( row, true );
			}
			if ( ( modifiers & Keys.Shift ) == 0 )
				manager.SetPivotItem( row, false );

			grid.ActiveRow = row;
			if ( cell != null )
			{
				try
				{
					grid.ActiveCell = cell;
				}
				catch ( Exception )
				{
				}
			}
			if ( changed )
				grid.FireEvent( GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs( typeof( UltraGridRow ) ) );
			this.Invalidate();
			return true;
		}

		/// <summary>Raises ClickCell for the clicked cell (after a mouse down on its row).</summary>
		internal void OnCellClick( UltraGridCell cell )
		{
			UltraGridBase grid = this.GridBase;
			if ( grid == null || cell == null || cell.Row != this.mouseDownRow )
				return;
			grid.FireEvent( GridEventIds.ClickCell, new ClickCellEventArgs( cell ) );
			if ( cell.Column.Style == ColumnStyle.Button || cell.Column.Style == ColumnStyle.EditButton
				|| ( cell.Column.ButtonDisplayStyle != ButtonDisplayStyle.Default && cell.Column.ButtonDisplayStyle != ButtonDisplayStyle.Never ) )
				grid.FireEvent( GridEventIds.ClickCellButton, new CellEventArgs( cell ) );
			this.ToggleCheckBoxCell( cell );
			this.EditCellOnClick( cell );
		}

		/// <summary>A click on the active cell, when it can be edited and its click action edits (not RowSelect or CellSelect),
		/// puts it into edit mode.</summary>
		private void EditCellOnClick( UltraGridCell cell )
		{
			UltraGrid grid = this.Control as UltraGrid;
			if ( grid == null || grid.ActiveCell != cell || cell.IsInEditMode || !cell.CanEditText )
				return;
			CellClickAction action = cell.Column.CellClickAction != CellClickAction.Default ? cell.Column.CellClickAction : grid.DisplayLayout.Override.CellClickAction;
			if ( action != CellClickAction.RowSelect && action != CellClickAction.CellSelect )
				cell.EnterEditMode();
		}

		/// <summary>A click on an editable true/false cell (one that a click edits, not only selects) turns its value round
		/// (BeforeCellUpdate can cancel); CellChange is raised with the new value.</summary>
		private void ToggleCheckBoxCell( UltraGridCell cell )
		{
			UltraGrid grid = this.Control as UltraGrid;
			UltraGridColumn column = cell.Column;
			if ( grid == null || column.DataType != typeof( bool ) || column.CellActivation != Activation.AllowEdit
				|| cell.Row.Activation != Activation.AllowEdit || grid.DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False
				|| ( column.PropertyDescriptor != null && column.PropertyDescriptor.IsReadOnly ) )
				return;
			CellClickAction action = column.CellClickAction != CellClickAction.Default ? column.CellClickAction : grid.DisplayLayout.Override.CellClickAction;
			if ( action == CellClickAction.RowSelect || action == CellClickAction.CellSelect )
				return;
			object value = cell.Value;
			bool newValue = !( value is bool && (bool)value );
			if ( grid.OnBeforeCellUpdate( cell, newValue ) )
				return;
			cell.Value = newValue;
			grid.FireEvent( GridEventIds.CellChange, new CellEventArgs( cell ) );
			this.Invalidate();
		}

		/// <summary>Raises DoubleClickCell and DoubleClickRow for a double click on a row.</summary>
		internal void OnRowDoubleClick( UltraGridRow row, UltraGridCell cell )
		{
			UltraGrid grid = this.Control as UltraGrid;
			if ( grid == null || row == null )
				return;
			if ( cell != null )
				grid.OnDoubleClickCellInternal( new DoubleClickCellEventArgs( cell ) );
			grid.FireEvent( GridEventIds.DoubleClickRow, new DoubleClickRowEventArgs( row, cell != null ? RowArea.Cells : RowArea.Other ) );
		}
	}
}
