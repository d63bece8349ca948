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
	/// scroll position on, holding a cell element for each visible column; columns wider than the grid scroll sideways.
	/// Mouse input over a row activates and selects it and raises the grid's click events.
	/// </summary>
	public partial class UltraGridUIElement : ControlUIElementBase
	{
		private readonly UltraGridLayout layout;
		private int topRowIndex;
		private VScrollBar scrollBar;
		private HScrollBar columnScrollBar;
		private int columnScrollPosition;
		/// <summary>The height of the column scroll bar shown (0 when it is hidden).</summary>
		private int columnScrollBarHeight;
		private UltraGridRow mouseDownRow;
		/// <summary>The button of the last mouse down (a click that follows is a left click only when it was the left button).</summary>
		internal MouseButtons mouseDownButton;

		/// <summary>Creates the element of the layout's grid.</summary>
		public UltraGridUIElement( Control control, UltraGridLayout layout ) : base( control ) { this.layout = layout; }

		/// <summary>The layout shown.</summary>
		public UltraGridLayout Layout { get { return this.layout; } }

		/// <summary>The grid shown.</summary>
		private UltraGridBase GridBase { get { return this.Control as UltraGridBase; } }

		/// <summary>A thin border round the grid, none when the layout sets none.</summary>
		public override UIElementBorderStyle BorderStyle { get { return this.BorderWidth == 0 ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; } }

		/// <summary>One pixel of border, none when the layout sets none.</summary>
		protected override int BorderWidth { get { return this.layout != null && this.layout.BorderStyle == UIElementBorderStyle.None ? 0 : 1; } }

		/// <summary>The headers and cells shifted by the column scroll position are drawn only inside the border.</summary>
		protected override bool ClipChildren { get { return true; } }

		/// <summary>The rows shown, in order: the root rows that are neither hidden nor filtered out.</summary>
		internal List<UltraGridRow> GetDisplayedRows()
		{
			return GetDisplayedRows( this.GridBase );
		}

		/// <summary>The rows the grid shows, in order: the root rows that are neither hidden nor filtered out, each
		/// followed by the rows of its child bands (the same way, at any depth) when it is expanded; then the template
		/// add-row when band zero has its fixed add-row (or template) at the bottom.</summary>
		internal static List<UltraGridRow> GetDisplayedRows( UltraGridBase grid )
		{
			List<UltraGridRow> rows = new List<UltraGridRow>();
			if ( grid == null )
				return rows;
			AddDisplayedRows( grid.Rows, rows );
			AllowAddNew addNew = grid.BandZero != null ? grid.BandZero.AllowAddNewResolved : AllowAddNew.No;
			if ( ( addNew == AllowAddNew.FixedAddRowOnBottom || addNew == AllowAddNew.TemplateOnBottom ) && grid.GetBoundList() is IBindingList )
			{
				if ( grid.Rows.TemplateAddRowInternal == null )
					grid.Rows.TemplateAddRowInternal = new UltraGridRow( grid.BandZero, grid.Rows, null );
				rows.Add( (UltraGridRow)grid.Rows.TemplateAddRowInternal );
			}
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
			return grid.BandZero == null ? columns : GetDisplayedColumns( grid.BandZero );
		}

		/// <summary>The visible columns of the band, by visible position.</summary>
		internal static List<UltraGridColumn> GetDisplayedColumns( UltraGridBand band )
		{
			List<UltraGridColumn> columns = UltraGridColumn.GetColumnsInVisibleOrder( band );
			columns.RemoveAll( column => column.Hidden );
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

		/// <summary>The height of the column headers: a row's, none when band zero hides its column headers.</summary>
		private int HeaderHeight
		{
			get { return this.GridBase != null && this.GridBase.BandZero != null && !this.GridBase.BandZero.ColHeadersVisible ? 0 : this.RowHeight; }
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

		/// <summary>Lays out the headers, then the rows from the scroll position on, and their cells; the headers and cells
		/// are shifted by the column scroll position.</summary>
		protected override void PositionChildElements()
		{
			this.childElementsCollection = null;

			Rectangle area = this.RectInsideBorders;
			List<UltraGridColumn> columns = this.GetDisplayedColumns();
			List<UltraGridRow> rows = this.GetDisplayedRows();
			int height = this.RowHeight;
			int headerHeight = this.HeaderHeight;
			this.PositionGroupByBox( ref area, height );
			int rowsFit = Math.Max( 1, ( area.Height - headerHeight ) / height );

			bool childBands = columns.Count > 0 && this.GridBase.GetChildBands().Count > 0;
			int groupLevels = this.GetGroupByColumns().Count;
			int indent = ( groupLevels + ( childBands ? 1 : 0 ) ) * RowIndent;

			// The column scroll bar shows below the rows when the columns (as set) are wider than the grid, less the vertical
			// scroll bar (none when the columns are resized to the grid's width).
			bool needScroll = rows.Count > rowsFit;
			int columnsWidth = indent;
			foreach ( UltraGridColumn column in columns )
				columnsWidth += Math.Max( 1, column.Width );
			bool needColumnScroll = this.layout != null && this.layout.AutoFitStyle != AutoFitStyle.ResizeAllColumns
				&& columnsWidth > area.Width - ( needScroll ? SystemInformation.VerticalScrollBarWidth : 0 );
			this.columnScrollBarHeight = needColumnScroll ? SystemInformation.HorizontalScrollBarHeight : 0;
			if ( needColumnScroll )
			{
				area.Height -= this.columnScrollBarHeight;
				rowsFit = Math.Max( 1, ( area.Height - headerHeight ) / height );
				needScroll = rows.Count > rowsFit;
			}

			this.UpdateScrollBar( needScroll, rows.Count, rowsFit, area );
			if ( needScroll )
				area.Width -= SystemInformation.VerticalScrollBarWidth;
			if ( this.topRowIndex > Math.Max( 0, rows.Count - rowsFit ) )
				this.topRowIndex = Math.Max( 0, rows.Count - rowsFit );
			this.columnScrollPosition = Math.Min( this.columnScrollPosition, needColumnScroll ? columnsWidth - area.Width : 0 );
			this.UpdateColumnScrollBar( needColumnScroll, columnsWidth, area );

			int[] widths = this.GetColumnWidths( columns, area.Width - indent );
			if ( columns.Count == 0 )
				return;

			// Headers (after the rows' expansion indicators when there are child bands, and set in by the group-by levels).
			int x = area.Left + indent - this.columnScrollPosition;
			for ( int i = 0; i < columns.Count; i++ )
			{
				HeaderUIElement header = new HeaderUIElement( this );
				header.Header = columns[i].Header;
				header.PrimaryContext = columns[i].Header;
				header.Rect = new Rectangle( x, area.Top, widths[i], height );
				if ( headerHeight > 0 )
					this.ChildElements.Add( header );
				x += widths[i];
			}

			// Rows; each row is set in by its level (its group-by rows and parent rows), with child bands also by a place for
			// its expansion indicator, and a child row shows its own cells of band zero's shown columns. A group-by row shows
			// its expansion indicator and description across the row.
			int y = area.Top + headerHeight;
			for ( int r = this.topRowIndex; r < rows.Count && y < area.Bottom; r++ )
			{
				UltraGridRow row = rows[r];
				int level = RowLevel( row );
				if ( row.IsGroupByRow )
				{
					GroupByRowUIElement groupElement = new GroupByRowUIElement( this );
					groupElement.Row = row;
					groupElement.PrimaryContext = row;
					groupElement.Rect = new Rectangle( area.Left, y, Math.Min( x, area.Right ) - area.Left, height );
					groupElement.TextLeft = area.Left + ( level + 1 ) * RowIndent;
					int indicatorSize = ExpansionIndicatorUIElement.PreferredIndicatorSize;
					RowExpansionIndicator groupIndicator = new RowExpansionIndicator( groupElement, row );
					groupIndicator.Rect = new Rectangle( area.Left + level * RowIndent + ( RowIndent - indicatorSize ) / 2, y + ( height - indicatorSize ) / 2, indicatorSize, indicatorSize );
					groupElement.ChildElements.Add( groupIndicator );
					this.ChildElements.Add( groupElement );
					y += height;
					continue;
				}
				RowUIElement rowElement = new RowUIElement( this );
				rowElement.Row = row;
				( (RowUIElementBase)rowElement ).Row = row;
				rowElement.PrimaryContext = row;
				rowElement.Rect = new Rectangle( area.Left, y, Math.Min( x, area.Right ) - area.Left, height );
				if ( childBands && row.IsExpandable )
				{
					int size = ExpansionIndicatorUIElement.PreferredIndicatorSize;
					RowExpansionIndicator indicator = new RowExpansionIndicator( rowElement, row );
					indicator.Rect = new Rectangle( area.Left + level * RowIndent + ( RowIndent - size ) / 2, y + ( height - size ) / 2, size, size );
					rowElement.ChildElements.Add( indicator );
				}
				int cx = area.Left + ( level + ( childBands ? 1 : 0 ) ) * RowIndent - this.columnScrollPosition;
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

		/// <summary>The height of the group-by box shown above the headers (0 when it is not shown).</summary>
		private int groupByBoxHeight;

		/// <summary>The bounds of the group-by box shown.</summary>
		private Rectangle groupByBoxRect;

		/// <summary>Band zero's group-by columns, in order, when the layout groups rows (the OutlookGroupBy view style).</summary>
		internal List<UltraGridColumn> GetGroupByColumns()
		{
			List<UltraGridColumn> columns = new List<UltraGridColumn>();
			UltraGridBand band = this.GridBase != null ? this.GridBase.BandZero : null;
			if ( band != null && this.layout != null && this.layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy )
				foreach ( UltraGridColumn column in band.SortedColumns )
					if ( column.IsGroupByColumn )
						columns.Add( column );
			return columns;
		}

		/// <summary>Puts the group-by box at the top of the area (when the layout groups rows and the box is not hidden), with a
		/// button for each group-by column, each a little lower than the one before; the area is what is left below it.</summary>
		private void PositionGroupByBox( ref Rectangle area, int height )
		{
			this.groupByBoxHeight = 0;
			this.groupByBoxRect = Rectangle.Empty;
			if ( this.layout == null || this.layout.ViewStyleBand != ViewStyleBand.OutlookGroupBy || this.layout.GroupByBox.Hidden || this.Control == null )
				return;
			this.groupByBoxHeight = Math.Min( height * 2, area.Height );
			this.groupByBoxRect = new Rectangle( area.Left, area.Top, area.Width, this.groupByBoxHeight );
			GroupByBoxUIElement box = new GroupByBoxUIElement( this );
			box.Rect = this.groupByBoxRect;
			int x = area.Left + 6, y = area.Top + 3;
			foreach ( UltraGridColumn column in this.GetGroupByColumns() )
			{
				GroupByButtonUIElement button = new GroupByButtonUIElement( box );
				button.Header = column.Header;
				button.PrimaryContext = column.Header;
				int width = TextRenderer.MeasureText( column.Header.Caption, this.Control.Font ).Width + 12;
				button.Rect = new Rectangle( x, y, width, height );
				box.ChildElements.Add( button );
				x += width + 4;
				y = Math.Min( y + height / 3, area.Top + this.groupByBoxHeight - height - 3 );
			}
			this.ChildElements.Add( box );
			area.Y += this.groupByBoxHeight;
			area.Height -= this.groupByBoxHeight;
		}

		/// <summary>The column whose header (or group-by button) is being dragged, and whether from the group-by box.</summary>
		private UltraGridColumn dragColumn;
		private bool dragFromGroupByBox;

		/// <summary>Whether a column header or group-by button is being dragged.</summary>
		internal bool IsGroupByDragging { get { return this.dragColumn != null; } }

		/// <summary>Whether the last mouse down ended in a drop on or out of the group-by box (so its click does not sort).</summary>
		private bool groupByDropped;

		/// <summary>Takes the flag that the last mouse down ended in a group-by drop (the click that follows does nothing more).</summary>
		internal bool TakeGroupByDropped()
		{
			bool dropped = this.groupByDropped;
			this.groupByDropped = false;
			return dropped;
		}

		/// <summary>Starts dragging a column header of band zero (when its column can be grouped by) or a group-by button,
		/// while the group-by box shows; true when a drag starts.</summary>
		private bool StartGroupByDrag( UIElement element )
		{
			if ( this.groupByBoxHeight <= 0 || element == null )
				return false;
			HeaderUIElement headerElement = element as HeaderUIElement ?? (HeaderUIElement)element.GetAncestor( typeof( HeaderUIElement ) );
			GroupByButtonUIElement button = element as GroupByButtonUIElement ?? (GroupByButtonUIElement)element.GetAncestor( typeof( GroupByButtonUIElement ) );
			ColumnHeader header = ( button != null ? button.Header : headerElement != null ? headerElement.Header : null ) as ColumnHeader;
			UltraGridColumn column = header != null ? header.Column : null;
			if ( column == null || column.Band == null || column.Band != this.GridBase.BandZero
				|| ( button == null && ( column.IsGroupByColumn || this.layout.Override.AllowGroupBy == DefaultableBoolean.False ) ) )
				return false;
			this.dragColumn = column;
			this.dragFromGroupByBox = button != null;
			return true;
		}

		/// <summary>Ends a header drag: a header dropped on the group-by box groups the rows by its column; a group-by button
		/// dropped outside the box ungroups them by its column.</summary>
		protected override bool OnMouseUp( MouseEventArgs e )
		{
			UltraGridColumn column = this.dragColumn;
			this.dragColumn = null;
			if ( column == null )
				return false;
			bool inBox = this.groupByBoxRect.Contains( e.Location );
			if ( !this.dragFromGroupByBox && inBox )
			{
				this.groupByDropped = true;
				column.Band.SortedColumns.Add( column, column.SortIndicator == SortIndicator.Descending, true );
			}
			else if ( this.dragFromGroupByBox && !inBox )
			{
				this.groupByDropped = true;
				column.Band.SortedColumns.Remove( column );
			}
			this.DirtyChildElements( true );
			return true;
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

		/// <summary>Shows the column scroll bar below the rows (beside the vertical one) when the columns are wider than the
		/// grid, and hides it when they are not; scrolling it shifts the headers and cells.</summary>
		private void UpdateColumnScrollBar( bool show, int columnsWidth, Rectangle area )
		{
			Control control = this.Control;
			if ( control == null || ( !show && this.columnScrollBar == null ) )
				return;
			if ( this.columnScrollBar == null )
			{
				this.columnScrollBar = new HScrollBar();
				this.columnScrollBar.Scroll += delegate( object sender, ScrollEventArgs e )
				{
					this.columnScrollPosition = e.NewValue;
					this.DirtyChildElements( true );
				};
				control.Controls.Add( this.columnScrollBar );
			}
			if ( show )
			{
				this.columnScrollBar.Bounds = new Rectangle( area.Left, area.Bottom, area.Width, this.columnScrollBarHeight );
				this.columnScrollBar.Minimum = 0;
				this.columnScrollBar.LargeChange = area.Width;
				this.columnScrollBar.SmallChange = RowIndent;
				this.columnScrollBar.Maximum = columnsWidth - 1;
				this.columnScrollBar.Value = this.columnScrollPosition;
			}
			if ( this.columnScrollBar.Visible != show )
				this.columnScrollBar.Visible = show;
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
			int page = Math.Max( 1, ( this.RectInsideBorders.Height - this.groupByBoxHeight - this.HeaderHeight - this.columnScrollBarHeight ) / this.RowHeight );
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
			int page = Math.Max( 1, ( this.RectInsideBorders.Height - this.groupByBoxHeight - this.HeaderHeight - this.columnScrollBarHeight ) / this.RowHeight );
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
			this.groupByDropped = false;
			this.mouseDownButton = e.Button;
			if ( e.Button == MouseButtons.Left && this.StartGroupByDrag( element ) )
			{
				captureMouseForElement = this;
				return true;
			}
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

		/// <summary>Raises ClickCell for the clicked cell (after a mouse down on its row); only a left click toggles or edits it.</summary>
		internal void OnCellClick( UltraGridCell cell )
		{
			UltraGridBase grid = this.GridBase;
			if ( grid == null || cell == null || cell.Row != this.mouseDownRow )
				return;
			grid.FireEvent( GridEventIds.ClickCell, new ClickCellEventArgs( cell ) );
			if ( cell.Column.Style == ColumnStyle.Button || cell.Column.Style == ColumnStyle.EditButton
				|| ( cell.Column.ButtonDisplayStyle != ButtonDisplayStyle.Default && cell.Column.ButtonDisplayStyle != ButtonDisplayStyle.Never ) )
				grid.FireEvent( GridEventIds.ClickCellButton, new CellEventArgs( cell ) );
			if ( this.mouseDownButton != MouseButtons.Left )
				return;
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
