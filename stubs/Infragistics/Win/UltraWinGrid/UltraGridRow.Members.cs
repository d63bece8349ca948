// Stand-in for the missing rest of the control library: members of UltraGridRow that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridRow that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridRow
	{
		/// <summary>Whether EndEdit was called on the add row (it is no longer the add row then).</summary>
		internal bool endEditCalled;

		/// <summary>The height of the row's auto preview area (none: rows show no preview here).</summary>
		internal int AutoPreviewHeight { get { return 0; } }

		/// <summary>Resolves the cell's appearance for the requested properties.</summary>
		internal void ResolveCellAppearance( UltraGridColumn column, ref AppearanceData appData, AppearancePropFlags requestedProps )
		{
			this.ResolveCellAppearance( column, ref appData, ref requestedProps, false, false, ForceActive.Never, false, false, false, false );
		}

		/// <summary>Merges the appearance the column's editor gives the cell value (none here).</summary>
		internal void ResolveEditorCellValueAppearance( UltraGridColumn column, ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
		}

		/// <summary>AccessibilityObject (kept as set).</summary>
		internal System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }

		/// <summary>AdjustUIElementRect.</summary>
		internal void AdjustUIElementRect<T0>( ref T0 a0 )
		{
			
		}

		/// <summary>AfterElementAdded.</summary>
		internal void AfterElementAdded<T2>( object a0, object a1, ref T2 a2 )
		{
			
		}

		/// <summary>AllAncestorsExpanded (kept as set).</summary>
		internal bool AllAncestorsExpanded { get; set; }

		/// <summary>The appearance, made on first use.</summary>
		internal Infragistics.Win.AppearanceBase Appearance
		{
			get { if ( this.appearanceValue == null ) this.appearanceValue = new Infragistics.Win.Appearance(); return this.appearanceValue; }
			set { this.appearanceValue = value; }
		}
		private Infragistics.Win.AppearanceBase appearanceValue;

		/// <summary>AreAllAncestorsCurrentRows (kept as set).</summary>
		internal bool AreAllAncestorsCurrentRows { get; set; }

		/// <summary>AutoPreviewEnabled (kept as set).</summary>
		internal bool AutoPreviewEnabled { get; set; }

		/// <summary>BandInternal (kept as set).</summary>
		internal UltraGridBand BandInternal { get; set; }

		/// <summary>BaseHeight (kept as set).</summary>
		internal int BaseHeight { get; set; }

		/// <summary>BorderStyleCellResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleCellResolved { get; set; }

		/// <summary>CancelUpdate.</summary>
		internal void CancelUpdate(  )
		{
			
		}

		/// <summary>Cells (kept as set).</summary>
		public CellsCollection Cells { get { if ( this.cellsCollection == null ) this.cellsCollection = new CellsCollection( this ); return this.cellsCollection; } }

		private CellsCollection cellsCollection;

		/// <summary>The row's child bands: one for each band of the layout whose parent band is the row's band,
		/// holding the rows under this row (a row for each of its data source row's child rows in that band);
		/// null when the row's band has no child bands. A group-by row's one child band holds its rows.</summary>
		internal ChildBandsCollection ChildBands
		{
			get
			{
				if ( this.Band != null && this.Band.Layout != null && !this.IsGroupByRow )
				{
					foreach ( UltraGridBand band in this.Band.Layout.Bands )
					{
						if ( band.ParentBand != this.Band )
							continue;
						UltraGridChildBand child = this.childBands != null ? this.childBands[band] : null;
						if ( child == null )
						{
							child = new UltraGridChildBand();
							child.Band = band;
							child.Rows = child.TopLevelRows = new RowsCollection( band, this );
							( this.childBands ?? ( this.childBands = new ChildBandsCollection() ) ).InternalAdd( child );
							Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow = this.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow;
							if ( dataRow != null && dataRow.Band != null && dataRow.Band.ChildBands.Exists( band.Key ) )
								this.FollowChildRows( child.Rows, dataRow.GetChildRows( band.Key ) );
						}
					}
				}
				return this.childBands;
			}
			set { this.childBands = value; }
		}

		private ChildBandsCollection childBands;

		/// <summary>Makes the rows follow the data rows now and each time rows are added to, removed from or changed in them
		/// (a changed row takes its sorted place), until this row or a row above it has left the grid.</summary>
		private void FollowChildRows( RowsCollection rows, Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection dataRows )
		{
			this.SyncChildRows( rows, dataRows );
			ListChangedEventHandler handler = null;
			handler = delegate( object sender, ListChangedEventArgs e )
			{
				UltraGridRow top = this;
				while ( top.ParentRow != null && top.Index >= 0 )
					top = top.ParentRow;
				UltraGridBase grid = this.GetGrid();
				if ( top.Index < 0 || grid == null || top.ParentCollection != grid.Rows )
					dataRows.ListChanged -= handler;
				else
				{
					if ( e.ListChangedType == ListChangedType.ItemChanged )
						rows.ApplySort();
					else
						this.SyncChildRows( rows, dataRows );
					grid.Invalidate();
				}
			};
			dataRows.ListChanged += handler;
		}

		/// <summary>Makes the rows follow the data rows: a row kept for each data row it had, a new one for a new data row.</summary>
		private void SyncChildRows( RowsCollection rows, IList dataRows )
		{
			Dictionary<object, UltraGridRow> had = new Dictionary<object, UltraGridRow>();
			foreach ( UltraGridRow row in rows )
				had[row.ListObject] = row;
			bool same = had.Count == dataRows.Count;
			foreach ( object item in dataRows )
				same = same && had.ContainsKey( item );
			if ( same )
				return;
			rows.InternalClear();
			List<UltraGridRow> added = new List<UltraGridRow>();
			foreach ( object item in dataRows )
			{
				UltraGridRow row;
				if ( !had.TryGetValue( item, out row ) )
				{
					row = new UltraGridRow( rows.Band, rows, item );
					row.ParentRow = this;
					added.Add( row );
				}
				rows.InternalAdd( row );
			}
			rows.ApplySort();
			UltraGridBase grid = this.Band.Layout.Grid;
			if ( grid != null )
				foreach ( UltraGridRow row in added )
					grid.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( row, false ) );
		}

		/// <summary>ColHeadersAccessibilityObject (kept as set).</summary>
		internal System.Windows.Forms.AccessibleObject ColHeadersAccessibilityObject { get; set; }

		/// <summary>CopyPrintRelatedSettings.</summary>
		internal static void CopyPrintRelatedSettings( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>CopyRowPropertiesFrom.</summary>
		internal void CopyRowPropertiesFrom( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>CreateRowUIElement.</summary>
		internal Infragistics.Win.UIElement CreateRowUIElement( object a0 = null )
		{
			return default( Infragistics.Win.UIElement );
		}

		/// <summary>DataChanged (kept as set).</summary>
		internal bool DataChanged { get; set; }

		/// <summary>Deletes the row without asking: its item leaves the bound list and the row its collection.</summary>
		internal void DeleteHelper(  )
		{
			this.Delete( false );
		}

		/// <summary>EndEdit.</summary>
		internal void EndEdit(  )
		{
			
		}

		/// <summary>Whether the row shows its child rows below it; a change lays the grid out again.</summary>
		internal bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if ( this.expanded == value )
					return;
				this.expanded = value;
				UltraGridLayout layout = this.Band != null ? this.Band.Layout : null;
				UltraGridUIElement element = layout != null && layout.HasUIElement ? layout.UIElement : null;
				if ( element != null )
					element.DirtyChildElements( true );
			}
		}

		private bool expanded;

		/// <summary>FindActualAncestorRow (kept as set).</summary>
		internal UltraGridRow FindActualAncestorRow { get; set; }

		/// <summary>FireInitializeRow.</summary>
		internal void FireInitializeRow( object a0 = null )
		{
			
		}

		/// <summary>FixedResolvedLocation (kept as set).</summary>
		internal FixedRowStyle FixedResolvedLocation { get; set; }

		/// <summary>GetCellIfAllocated.</summary>
		internal UltraGridCell GetCellIfAllocated( object a0 = null )
		{
			return default( UltraGridCell );
		}

		/// <summary>GetCellText.</summary>
		internal string GetCellText( UltraGridColumn column )
		{
			object value = this.GetCellValue( column );
			if ( value == null || value is DBNull )
				return null;
			if ( column.ValueList != null )
			{
				int index = -1;
				string text = column.ValueList.GetText( value, ref index );
				if ( text != null )
					return text;
			}
			IFormattable formattable = value as IFormattable;
			if ( formattable != null && !string.IsNullOrEmpty( column.Format ) )
				return formattable.ToString( column.Format, column.FormatInfo );
			// a formatted text editor shows the text without its markup
			if ( column.EditorComponent is Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor )
				return new Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue( value.ToString() ).PlainText;
			return value.ToString();
		}

		/// <summary>GetCellValue.</summary>
		internal object GetCellValue( UltraGridColumn column )
		{
			// a column of another band (band zero's, for a child row) stands for the row's own column of its key
			if ( column != null && this.Band != null && column.Band != this.Band && this.Band.Columns.Exists( column.Key ) )
				column = this.Band.Columns[column.Key];
			return column == null ? null : this.Cells[column].Value;
		}

		/// <summary>GetChild.</summary>
		internal UltraGridRow GetChild( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetCrossParentSibling.</summary>
		internal UltraGridRow GetCrossParentSibling( object a0 = null, object a1 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetDataErrorImage.</summary>
		internal Image GetDataErrorImage<T1>( object a0, out T1 a1 )
		{
			a1 = default( T1 ); return default( Image );
		}

		/// <summary>GetEditorOwnerInfo.</summary>
		internal Infragistics.Win.EmbeddableEditorOwnerBase GetEditorOwnerInfo( UltraGridColumn column )
		{
			return column != null ? column.EditorOwnerInfo : null;
		}

		/// <summary>GetElementLastClipRect.</summary>
		internal Rectangle GetElementLastClipRect( object a0 = null )
		{
			return default( Rectangle );
		}

		/// <summary>GetGrid.</summary>
		internal UltraGridBase GetGrid(  )
		{
			return this.Band != null && this.Band.Layout != null ? this.Band.Layout.Grid : null;
		}

		/// <summary>GetLastVisibleChildRow.</summary>
		internal UltraGridRow GetLastVisibleChildRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetNextVisibleRow.</summary>
		internal UltraGridRow GetNextVisibleRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetPrevVisibleRelative.</summary>
		internal UltraGridRow GetPrevVisibleRelative( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetPrevVisibleRow.</summary>
		internal UltraGridRow GetPrevVisibleRow(  )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetSibling.</summary>
		internal UltraGridRow GetSibling( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>GetUIElement.</summary>
		internal UIElement GetUIElement( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UIElement );
		}

		/// <summary>GetVisibleSiblingRow.</summary>
		internal UltraGridRow GetVisibleSiblingRow( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridRow );
		}

		/// <summary>Whether an appearance was made or given.</summary>
		internal bool HasAppearance { get { return this.appearanceValue != null; } set { } }

		/// <summary>HasCellAppearance (kept as set).</summary>
		internal bool HasCellAppearance { get; set; }

		/// <summary>HasChild.</summary>
		internal bool HasChild( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>HasDataError.</summary>
		internal bool HasDataError( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>HasExpansionIndicator (kept as set).</summary>
		internal bool HasExpansionIndicator { get; set; }

		/// <summary>HasFilters (kept as set).</summary>
		internal bool HasFilters { get; set; }

		/// <summary>HasNextSibling.</summary>
		internal bool HasNextSibling( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( bool );
		}

		/// <summary>HasPrevSibling.</summary>
		internal bool HasPrevSibling( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( bool );
		}

		/// <summary>HasSameContext.</summary>
		internal bool HasSameContext( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>HasSiblingInNextSiblingBand.</summary>
		internal bool HasSiblingInNextSiblingBand( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>HasSiblingInPrevSiblingBand.</summary>
		internal bool HasSiblingInPrevSiblingBand( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>HaveChildRowsBeenCreated.</summary>
		internal bool HaveChildRowsBeenCreated( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>Height: as set, else the height its layout draws its rows with.</summary>
		internal int Height
		{
			get
			{
				UltraGridUIElement element = this.height == 0 && this.Band != null && this.Band.Layout != null ? this.Band.Layout.UIElement : null;
				return element != null ? element.RowHeight : this.height;
			}
			set { this.height = value; }
		}
		private int height;

		/// <summary>HiddenResolved (kept as set).</summary>
		internal bool HiddenResolved { get; set; }

		/// <summary>InitializeUIElement.</summary>
		internal void InitializeUIElement( object a0 = null )
		{
			
		}

		/// <summary>InternalDirtyRowHeight.</summary>
		internal void InternalDirtyRowHeight(  )
		{
			
		}

		/// <summary>InvalidateCellAllRegions.</summary>
		internal void InvalidateCellAllRegions( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>InvalidateItem.</summary>
		internal void InvalidateItem(  )
		{
			
		}

		/// <summary>InvalidateItemAllRegions.</summary>
		internal void InvalidateItemAllRegions( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>IsActiveRowInternal (kept as set).</summary>
		internal bool IsActiveRowInternal { get; set; }

		/// <summary>IsAlternate (kept as set).</summary>
		internal bool IsAlternate { get; set; }

		/// <summary>IsCard (kept as set).</summary>
		internal bool IsCard { get; set; }

		/// <summary>IsDataRow (kept as set).</summary>
		internal bool IsDataRow { get; set; }

		/// <summary>IsDisabled (kept as set).</summary>
		internal bool IsDisabled { get; set; }

		/// <summary>IsEditTemplateShown (kept as set).</summary>
		internal bool IsEditTemplateShown { get; set; }

		/// <summary>IsEmptyRow (kept as set).</summary>
		internal bool IsEmptyRow { get; set; }

		/// <summary>Whether the row is expanded (its Expanded).</summary>
		internal bool IsExpanded { get { return this.Expanded; } set { this.Expanded = value; } }

		/// <summary>IsFilterRow (kept as set).</summary>
		internal bool IsFilterRow { get; set; }

		/// <summary>IsFilteredOut (kept as set).</summary>
		internal bool IsFilteredOut { get; set; }

		/// <summary>IsFromGroupByRowsParentCollection (kept as set).</summary>
		internal bool IsFromGroupByRowsParentCollection { get; set; }

		/// <summary>Whether the row is still in its rows collection (not deleted), or is its template add-row.</summary>
		internal bool IsStillValid { get { return this.Index >= 0 || this.IsTemplateAddRow; } set { } }

		/// <summary>IsUIElementCompatible.</summary>
		internal bool IsUIElementCompatible( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>LayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.LayoutManagerBase LayoutManager { get; set; }

		/// <summary>OverallHierarchyLevel (kept as set).</summary>
		internal int OverallHierarchyLevel { get; set; }

		/// <summary>ParentChildBand (kept as set).</summary>
		internal UltraGridChildBand ParentChildBand { get; set; }

		/// <summary>ParentCollection (kept as set).</summary>
		internal RowsCollection ParentCollection { get; set; }

		/// <summary>ParentRow (kept as set).</summary>
		internal UltraGridRow ParentRow { get; set; }

		/// <summary>ResolveMergedCellAppearance.</summary>
		internal void ResolveMergedCellAppearance<T1, T2>( object a0, ref T1 a1, ref T2 a2, object a3 = null )
		{
			
		}

		/// <summary>RowAutoSizeLayoutManagerHolder (kept as set).</summary>
		internal object RowAutoSizeLayoutManagerHolder { get; set; }

		/// <summary>RowSpacingAfterResolved (kept as set).</summary>
		internal int RowSpacingAfterResolved { get; set; }

		/// <summary>RowSpacingBeforeResolved (kept as set).</summary>
		internal int RowSpacingBeforeResolved { get; set; }

		/// <summary>Whether the row is selected; a change raises AfterSelectChange.</summary>
		public bool Selected
		{
			get
			{
				UltraGrid grid = this.GetGrid() as UltraGrid;
				return grid != null && grid.Selected.Rows.Contains( this );
			}
			set
			{
				UltraGrid grid = this.GetGrid() as UltraGrid;
				if ( grid == null || value == grid.Selected.Rows.Contains( this ) )
					return;
				if ( value )
					grid.Selected.Rows.InternalAdd( this );
				else
					grid.Selected.Rows.InternalRemove( this );
				grid.FireEvent( GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs( typeof( UltraGridRow ) ) );
			}
		}

		/// <summary>Sets the value of the column's cell; true when it was set (false: the value didn't fit the column).</summary>
		internal bool SetCellValue( UltraGridColumn column, object value, bool suppressErrorMessagePrompt, bool fireInitializeRow, bool fireDataChanged )
		{
			if ( column == null )
				return false;
			try
			{
				this.Cells[column].Value = value;
			}
			catch ( Exception )
			{
				if ( !suppressErrorMessagePrompt )
					throw;
				return false;
			}
			UltraGridBase grid = this.GetGrid();
			if ( fireInitializeRow && grid != null )
				grid.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( this, true ) );
			return true;
		}

		/// <summary>SetElementClipSelfRect.</summary>
		internal void SetElementClipSelfRect( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>SetElementLastClipRect.</summary>
		internal void SetElementLastClipRect( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>ShouldApplyFixedAppearance.</summary>
		internal bool ShouldApplyFixedAppearance(  )
		{
			return default( bool );
		}

		/// <summary>SupportsCells (kept as set).</summary>
		internal bool SupportsCells { get; set; }

		/// <summary>Update.</summary>
		internal bool Update(  )
		{
			return default( bool );
		}

		/// <summary>UseRowLayoutResolved (kept as set).</summary>
		internal bool UseRowLayoutResolved { get; set; }

		/// <summary>VisibleIndex (kept as set).</summary>
		internal int VisibleIndex { get; set; }

		/// <summary>appearance (kept as set).</summary>
		internal AppearanceBase appearance { get; set; }

		/// <summary>cellAppearance (kept as set).</summary>
		internal AppearanceBase cellAppearance { get; set; }

		/// <summary>cells (kept as set).</summary>
		internal object cells { get; set; }

		/// <summary>heightSetManually (kept as set).</summary>
		internal bool heightSetManually { get; set; }

		/// <summary>isAddRow (kept as set).</summary>
		internal bool isAddRow { get; set; }

		/// <summary>parentCollection: the rows collection the row is in (<see cref="ParentCollection"/>).</summary>
		internal RowsCollection parentCollection { get { return this.ParentCollection; } set { this.ParentCollection = value; } }

		/// <summary>previewAppearance (kept as set).</summary>
		internal AppearanceBase previewAppearance { get; set; }

		/// <summary>rowSelectorAppearance (kept as set).</summary>
		internal AppearanceBase rowSelectorAppearance { get; set; }
	}
}
