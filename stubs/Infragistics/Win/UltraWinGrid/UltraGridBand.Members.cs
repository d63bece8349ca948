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
		/// <summary>ActiveAppearancesEnabledResolved (kept as set).</summary>
		internal bool ActiveAppearancesEnabledResolved { get; set; }

		/// <summary>ActiveCellBorderThicknessResolved (kept as set).</summary>
		internal int ActiveCellBorderThicknessResolved { get; set; }

		/// <summary>ActualColDisplayLevels (kept as set).</summary>
		internal int ActualColDisplayLevels { get; set; }

		/// <summary>The band's AllowAddNew, or the layout's when the band's is Default.</summary>
		internal AllowAddNew AllowAddNewResolved
		{
			get
			{
				AllowAddNew allow = this.Override.AllowAddNew;
				return allow == AllowAddNew.Default && this.Layout != null ? this.Layout.Override.AllowAddNew : allow;
			}
		}

		/// <summary>AllowColMovingResolved (kept as set).</summary>
		internal AllowColMoving AllowColMovingResolved { get; set; }

		/// <summary>The band's AllowColSizing, or the layout's when the band's is Default.</summary>
		internal AllowColSizing AllowColSizingResolved
		{
			get
			{
				AllowColSizing allow = this.Override.AllowColSizing;
				return allow == AllowColSizing.Default && this.Layout != null ? this.Layout.Override.AllowColSizing : allow;
			}
		}

		/// <summary>AllowDelete.</summary>
		internal bool AllowDelete( UltraGridRow row )
		{
			bool allowDelete;
			return row != null && this.AllowDelete( out allowDelete ) && allowDelete;
		}

		/// <summary>Whether the band's rows may be deleted (the bound list allows removing; band zero's is the grid's); true when that could be told.</summary>
		internal bool AllowDelete( out bool allowDelete )
		{
			UltraGridBase grid = this.Layout == null ? null : this.Layout.Grid;
			object boundList = this.List ?? ( grid != null && grid.BandZero == this ? grid.GetBoundList() : null );
			System.ComponentModel.IBindingList bindingList = boundList as System.ComponentModel.IBindingList;
			System.Collections.IList list = boundList as System.Collections.IList;
			allowDelete = bindingList != null ? bindingList.AllowRemove : list == null || ( !list.IsReadOnly && !list.IsFixedSize );
			return true;
		}

		/// <summary>The band's AllowDelete, or the layout's when the band's is Default.</summary>
		internal DefaultableBoolean AllowDeleteResolved
		{
			get
			{
				DefaultableBoolean allow = this.Override.AllowDelete;
				return allow == DefaultableBoolean.Default && this.Layout != null ? this.Layout.Override.AllowDelete : allow;
			}
		}

		/// <summary>AllowGroupMovingResolved (kept as set).</summary>
		internal AllowGroupMoving AllowGroupMovingResolved { get; set; }

		/// <summary>AllowRowLayoutColMovingResolved (kept as set).</summary>
		internal GridBagLayoutAllowMoving AllowRowLayoutColMovingResolved { get; set; }

		/// <summary>AreColumnHeadersInSeparateLayoutArea (kept as set).</summary>
		internal bool AreColumnHeadersInSeparateLayoutArea { get; set; }

		/// <summary>AreNonFixedHeadersScrolledUnderneathFixedHeaders.</summary>
		internal bool AreNonFixedHeadersScrolledUnderneathFixedHeaders( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>BindingManager (kept as set).</summary>
		internal BindingManagerBase BindingManager { get; set; }

		/// <summary>BorderStyleCardAreaResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleCardAreaResolved { get; set; }

		/// <summary>BorderStyleCellResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleCellResolved { get; set; }

		/// <summary>BorderStyleHeaderResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleHeaderResolved { get; set; }

		/// <summary>BorderStyleRowResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleRowResolved { get; set; }

		/// <summary>BumpMajorRowHeightVersion.</summary>
		internal void BumpMajorRowHeightVersion(  )
		{
			
		}

		/// <summary>CalcGroupByRowIndent.</summary>
		internal int CalcGroupByRowIndent( object a0 = null )
		{
			return default( int );
		}

		/// <summary>CalcMinRowHeight.</summary>
		internal int CalcMinRowHeight(  )
		{
			return default( int );
		}

		/// <summary>CardAreaHorizontalScrollbarHeightResolved (kept as set).</summary>
		internal int CardAreaHorizontalScrollbarHeightResolved { get; set; }

		/// <summary>CardAreaMarginsResolved (kept as set).</summary>
		internal int CardAreaMarginsResolved { get; set; }

		/// <summary>CardSettings (kept as set).</summary>
		internal UltraGridCardSettings CardSettings { get; set; }

		/// <summary>CardSpacingResolved (kept as set).</summary>
		internal int CardSpacingResolved { get; set; }

		/// <summary>CardView (kept as set).</summary>
		internal bool CardView { get; set; }

		/// <summary>CellSpacingResolved (kept as set).</summary>
		internal int CellSpacingResolved { get; set; }

		/// <summary>ColHeadersAccessibilityObject (kept as set).</summary>
		internal System.Windows.Forms.AccessibleObject ColHeadersAccessibilityObject { get; set; }

		/// <summary>Whether the band shows its column headers (kept as set; shown at first).</summary>
		internal bool ColHeadersVisible { get; set; } = true;

		/// <summary>ColHeadersVisibleInSeparateAreaResolved (kept as set).</summary>
		internal bool ColHeadersVisibleInSeparateAreaResolved { get; set; }

		/// <summary>ColumnFilters (kept as set).</summary>
		internal ColumnFiltersCollection ColumnFilters { get { return this.columnFiltersMade ?? ( this.columnFiltersMade = new ColumnFiltersCollection() ); } set { this.columnFiltersMade = value; } }
		private ColumnFiltersCollection columnFiltersMade;

		/// <summary>ColumnHeaderTextOrientationResolved (kept as set).</summary>
		internal TextOrientationInfo ColumnHeaderTextOrientationResolved { get; set; }

		/// <summary>ColumnsVersion (kept as set).</summary>
		internal int ColumnsVersion { get; set; }

		/// <summary>CreateGridBagLayoutManager.</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager CreateGridBagLayoutManager(  )
		{
			return new Infragistics.Win.Layout.GridBagLayoutManager( );
		}

		/// <summary>EnsureChildBandsLoaded.</summary>
		internal void EnsureChildBandsLoaded(  )
		{
			
		}

		/// <summary>EnsureProperlyHookedIntoBindingListListChanged.</summary>
		internal void EnsureProperlyHookedIntoBindingListListChanged(  )
		{
			
		}

		/// <summary>ExpansionIndicatorResolved (kept as set).</summary>
		internal ShowExpansionIndicator ExpansionIndicatorResolved { get; set; }

		/// <summary>FilterAllText (kept as set).</summary>
		internal static string FilterAllText { get; set; }

		/// <summary>FilterBlanks (kept as set).</summary>
		internal static string FilterBlanks { get; set; }

		/// <summary>FilterCustomText (kept as set).</summary>
		internal static string FilterCustomText { get; set; }

		/// <summary>FilterErrors (kept as set).</summary>
		internal static string FilterErrors { get; set; }

		/// <summary>FilterNonBlanks (kept as set).</summary>
		internal static string FilterNonBlanks { get; set; }

		/// <summary>FilterNonErrors (kept as set).</summary>
		internal static string FilterNonErrors { get; set; }

		/// <summary>FilterUIProviderResolved (kept as set).</summary>
		internal IFilterUIProvider FilterUIProviderResolved { get; set; }

		/// <summary>FilterUITypeResolved (kept as set).</summary>
		internal FilterUIType FilterUITypeResolved { get; set; }

		/// <summary>FixedRowIndicatorResolved (kept as set).</summary>
		internal FixedRowIndicator FixedRowIndicatorResolved { get; set; }

		/// <summary>GetAllOrderedHeaders.</summary>
		internal System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.HeaderBase> GetAllOrderedHeaders(  )
		{
			return default( System.Collections.Generic.List<Infragistics.Win.UltraWinGrid.HeaderBase> );
		}

		/// <summary>GetBLOverrideAppearanceFontHeight.</summary>
		internal int GetBLOverrideAppearanceFontHeight( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( int );
		}

		/// <summary>GetCachedLayoutContainerCalcSize.</summary>
		internal LayoutContainerCalcSize GetCachedLayoutContainerCalcSize(  )
		{
			return default( LayoutContainerCalcSize );
		}

		/// <summary>GetCachedLayoutContainerCardCellArea.</summary>
		internal LayoutContainerCardCellArea GetCachedLayoutContainerCardCellArea(  )
		{
			return default( LayoutContainerCardCellArea );
		}

		/// <summary>GetCachedLayoutContainerCardLabelArea.</summary>
		internal LayoutContainerCardLabelArea GetCachedLayoutContainerCardLabelArea(  )
		{
			return default( LayoutContainerCardLabelArea );
		}

		/// <summary>GetCachedLayoutContainerCellArea.</summary>
		internal LayoutContainerCellArea GetCachedLayoutContainerCellArea(  )
		{
			return default( LayoutContainerCellArea );
		}

		/// <summary>GetCachedLayoutContainerHeaderArea.</summary>
		internal LayoutContainerHeaderArea GetCachedLayoutContainerHeaderArea(  )
		{
			return default( LayoutContainerHeaderArea );
		}

		/// <summary>GetChildBandCount.</summary>
		internal int GetChildBandCount( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetColumnHeaderHeight.</summary>
		internal int GetColumnHeaderHeight( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( int );
		}

		/// <summary>GetColumnHeaderHeightIgnoreHidden.</summary>
		internal int GetColumnHeaderHeightIgnoreHidden(  )
		{
			return default( int );
		}

		/// <summary>GetCurrentParentRows.</summary>
		internal RowsCollection GetCurrentParentRows( object a0 = null, object a1 = null )
		{
			return default( RowsCollection );
		}

		/// <summary>GetFirstVisibleCol.</summary>
		internal UltraGridColumn GetFirstVisibleCol( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetFixedHeaders_BandHeader_SummaryFooter_RightDelta.</summary>
		internal int GetFixedHeaders_BandHeader_SummaryFooter_RightDelta( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetFixedHeaders_ExtentDelta.</summary>
		internal int GetFixedHeaders_ExtentDelta( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetFixedHeaders_OriginDelta.</summary>
		internal int GetFixedHeaders_OriginDelta( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetGroupHeaderHeight.</summary>
		internal int GetGroupHeaderHeight( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetLastDisplayableCardLabel.</summary>
		internal HeaderBase GetLastDisplayableCardLabel( object a0 = null )
		{
			return default( HeaderBase );
		}

		/// <summary>GetLastVisibleCol.</summary>
		internal UltraGridColumn GetLastVisibleCol( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetLayoutVisibleColumns.</summary>
		internal UltraGridColumn[] GetLayoutVisibleColumns( object a0 = null )
		{
			return default( UltraGridColumn[] );
		}

		/// <summary>GetLayoutVisibleGroups.</summary>
		internal UltraGridGroup[] GetLayoutVisibleGroups( object a0 = null )
		{
			return default( UltraGridGroup[] );
		}

		/// <summary>GetMinRowHeight.</summary>
		internal int GetMinRowHeight(  )
		{
			return default( int );
		}

		/// <summary>GetRelatedVisibleCol.</summary>
		internal UltraGridColumn GetRelatedVisibleCol( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>GetRowSelectorNumberWidth.</summary>
		internal int GetRowSelectorNumberWidth(  )
		{
			return default( int );
		}

		/// <summary>GetSummaryLayoutManager.</summary>
		internal Infragistics.Win.Layout.LayoutManagerBase GetSummaryLayoutManager( object a0 = null )
		{
			return default( Infragistics.Win.Layout.LayoutManagerBase );
		}

		/// <summary>GetSyncPosition.</summary>
		internal int GetSyncPosition( object a0 = null )
		{
			return default( int );
		}

		/// <summary>GetTotalHeaderHeight.</summary>
		internal int GetTotalHeaderHeight(  )
		{
			return default( int );
		}

		/// <summary>GetValueForFilterComparision.</summary>
		internal static object GetValueForFilterComparision( object a0 = null, object a1 = null )
		{
			return default( object );
		}

		/// <summary>GroupHeaderHeight (kept as set).</summary>
		internal int GroupHeaderHeight { get; set; }

		/// <summary>GroupHeaderTextOrientationResolved (kept as set).</summary>
		internal TextOrientationInfo GroupHeaderTextOrientationResolved { get; set; }

		/// <summary>GroupHeadersVisible (kept as set).</summary>
		internal bool GroupHeadersVisible { get; set; }

		/// <summary>GroupHeadersVisibleInSeparateAreaResolved (kept as set).</summary>
		internal bool GroupHeadersVisibleInSeparateAreaResolved { get; set; }

		/// <summary>Groups (kept as set).</summary>
		internal GroupsCollection Groups { get { if ( this.groupsLazy == null ) this.groupsLazy = new GroupsCollection( this ); return this.groupsLazy; } set { this.groupsLazy = value; } }
		private GroupsCollection groupsLazy;

		/// <summary>GroupsDisplayed (kept as set).</summary>
		internal bool GroupsDisplayed { get; set; }

		/// <summary>HasBLOverrideAppearance.</summary>
		internal bool HasBLOverrideAppearance( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			return default( bool );
		}

		/// <summary>HasColumnFilters (kept as set).</summary>
		internal bool HasColumnFilters { get; set; }

		/// <summary>HasGroupBySortColumns (kept as set).</summary>
		internal bool HasGroupBySortColumns { get; set; }

		/// <summary>HasOverride (kept as set).</summary>
		internal bool HasOverride { get; set; }

		/// <summary>HasSortedColumns (kept as set).</summary>
		internal bool HasSortedColumns { get; set; }

		/// <summary>HasSpecialRowSeparatorAfterHeaders (kept as set).</summary>
		internal bool HasSpecialRowSeparatorAfterHeaders { get; set; }

		/// <summary>HasSummaries (kept as set).</summary>
		internal bool HasSummaries { get; set; }

		/// <summary>Header (kept as set).</summary>
		internal BandHeader Header { get { if ( this.headerLazy == null ) this.headerLazy = new BandHeader( this ); return this.headerLazy; } set { this.headerLazy = value; } }
		private BandHeader headerLazy;

		/// <summary>HeaderCheckBoxAlignmentResolved (kept as set).</summary>
		internal HeaderCheckBoxAlignment HeaderCheckBoxAlignmentResolved { get; set; }

		/// <summary>HeaderCheckBoxSynchronizationResolved (kept as set).</summary>
		internal HeaderCheckBoxSynchronization HeaderCheckBoxSynchronizationResolved { get; set; }

		/// <summary>HeaderCheckBoxVisibilityResolved (kept as set).</summary>
		internal HeaderCheckBoxVisibility HeaderCheckBoxVisibilityResolved { get; set; }

		/// <summary>HeaderClickActionResolved (kept as set).</summary>
		internal HeaderClickAction HeaderClickActionResolved { get; set; }

		/// <summary>HeaderLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.LayoutManagerBase HeaderLayoutManager { get; set; }

		/// <summary>HeaderPlacementResolved (kept as set).</summary>
		internal HeaderPlacement HeaderPlacementResolved { get; set; }

		/// <summary>HeaderVisible (kept as set).</summary>
		internal bool HeaderVisible { get; set; }

		/// <summary>Hidden (kept as set).</summary>
		internal bool Hidden { get; set; }

		/// <summary>HiddenResolved (kept as set).</summary>
		internal bool HiddenResolved { get; set; }

		/// <summary>HierarchicalLevel (kept as set).</summary>
		internal int HierarchicalLevel { get; set; }

		/// <summary>HookIntoList (kept as set).</summary>
		internal bool HookIntoList { get; set; }

		/// <summary>Index (kept as set).</summary>
		internal int Index { get; set; }

		/// <summary>InternalAddNew.</summary>
		internal void InternalAddNew(  )
		{
			
		}

		/// <summary>InternalSetLastAddedRow.</summary>
		internal void InternalSetLastAddedRow( object a0 = null )
		{
			
		}

		/// <summary>IsCurrentRowRowsCollectionCreated.</summary>
		internal bool IsCurrentRowRowsCollectionCreated(  )
		{
			return default( bool );
		}

		/// <summary>IsDescendantOfBand.</summary>
		internal bool IsDescendantOfBand( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>IsHeaderFixed.</summary>
		internal bool IsHeaderFixed( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>IsHeaderScrolledUnderFixedHeaders.</summary>
		internal bool IsHeaderScrolledUnderFixedHeaders( object a0 = null, object a1 = null )
		{
			return default( bool );
		}

		/// <summary>IsRootBand (kept as set).</summary>
		internal bool IsRootBand { get; set; }

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>LayoutItemDimensionsCellArea (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection LayoutItemDimensionsCellArea { get; set; }

		/// <summary>LayoutItemDimensionsHeaderArea (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection LayoutItemDimensionsHeaderArea { get; set; }

		/// <summary>LayoutOrderedVisibleGroupHeaders (kept as set).</summary>
		internal GroupHeadersCollection LayoutOrderedVisibleGroupHeaders { get; set; }

		/// <summary>LevelCountResolved (kept as set).</summary>
		internal int LevelCountResolved { get; set; }

		/// <summary>List (kept as set).</summary>
		internal object List { get; set; }

		/// <summary>LoadFilterValueList.</summary>
		internal void LoadFilterValueList( object a0 = null, object a1 = null, object a2 = null, object a3 = null )
		{
			
		}

		/// <summary>LoadFilterValueListHelper.</summary>
		internal void LoadFilterValueListHelper( object a0 = null, object a1 = null, object a2 = null, object a3 = null, object a4 = null )
		{
			
		}

		/// <summary>LowestLevelOverride (kept as set).</summary>
		internal UltraGridOverride LowestLevelOverride { get; set; }

		/// <summary>MajorRowHeightVersion (kept as set).</summary>
		internal int MajorRowHeightVersion { get; set; }

		/// <summary>MaxRows (kept as set).</summary>
		internal int MaxRows { get; set; }

		/// <summary>MergeBLOverrideAppearances.</summary>
		internal void MergeBLOverrideAppearances<T0, T1>( ref T0 a0, ref T1 a1, object a2 = null, object a3 = null, object a4 = null )
		{
			
		}

		/// <summary>MergedCellVersion (kept as set).</summary>
		internal int MergedCellVersion { get; set; }

		/// <summary>MinRows (kept as set).</summary>
		internal int MinRows { get; set; }

		/// <summary>MinimumHeaderLayoutSize (kept as set).</summary>
		internal Size MinimumHeaderLayoutSize { get; set; }

		/// <summary>MinimumRowLayoutSize (kept as set).</summary>
		internal Size MinimumRowLayoutSize { get; set; }

		/// <summary>OrderedColumnHeaders (kept as set).</summary>
		internal HeadersCollection OrderedColumnHeaders { get { if ( this.orderedColumnHeadersLazy == null ) this.orderedColumnHeadersLazy = new HeadersCollection(); return this.orderedColumnHeadersLazy; } set { this.orderedColumnHeadersLazy = value; } }
		private HeadersCollection orderedColumnHeadersLazy;

		/// <summary>OrderedGroupHeaders (kept as set).</summary>
		internal GroupHeadersCollection OrderedGroupHeaders { get { if ( this.orderedGroupHeadersLazy == null ) this.orderedGroupHeadersLazy = new GroupHeadersCollection(); return this.orderedGroupHeadersLazy; } set { this.orderedGroupHeadersLazy = value; } }
		private GroupHeadersCollection orderedGroupHeadersLazy;

		/// <summary>OrderedHeaders (kept as set).</summary>
		internal HeadersCollection OrderedHeaders { get { if ( this.orderedHeadersLazy == null ) this.orderedHeadersLazy = new HeadersCollection(); return this.orderedHeadersLazy; } set { this.orderedHeadersLazy = value; } }
		private HeadersCollection orderedHeadersLazy;

		/// <summary>OverrideMinRowHeight (kept as set).</summary>
		internal int OverrideMinRowHeight { get; set; }

		/// <summary>ParentBand (kept as set).</summary>
		internal UltraGridBand ParentBand { get; set; }

		/// <summary>PerformAutoResizeCards.</summary>
		internal void PerformAutoResizeCards( object a0 = null )
		{
			
		}

		/// <summary>PerformAutoResizeColumns.</summary>
		internal void PerformAutoResizeColumns( object a0 = null, object a1 = null, object a2 = null )
		{
			
		}

		/// <summary>PreferredHeaderLayoutSize (kept as set).</summary>
		internal Size PreferredHeaderLayoutSize { get; set; }

		/// <summary>PreferredRowLayoutSize (kept as set).</summary>
		internal Size PreferredRowLayoutSize { get; set; }

		/// <summary>ResetMaxRows.</summary>
		internal void ResetMaxRows(  )
		{
			
		}

		/// <summary>ResetMinRows.</summary>
		internal void ResetMinRows(  )
		{
			
		}

		/// <summary>ResolveAppearance.</summary>
		internal void ResolveAppearance( ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			if ( null != this.Layout )
				this.Layout.ResolveAppearance( ref appData, ref context );
		}

		/// <summary>RowEditTemplateUITypeResolved (kept as set).</summary>
		internal RowEditTemplateUIType RowEditTemplateUITypeResolved { get; set; }

		/// <summary>RowFilterModeResolved (kept as set).</summary>
		internal RowFilterMode RowFilterModeResolved { get; set; }

		/// <summary>RowLayoutCacheVersion (kept as set).</summary>
		internal int RowLayoutCacheVersion { get; set; }

		/// <summary>RowLayoutCellNavigationVerticalResolved (kept as set).</summary>
		internal RowLayoutCellNavigation RowLayoutCellNavigationVerticalResolved { get; set; }

		/// <summary>RowLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager RowLayoutManager { get; set; }

		/// <summary>RowLayoutStyle (kept as set).</summary>
		internal RowLayoutStyle RowLayoutStyle { get; set; }

		/// <summary>RowSelectorHeaderStyleResolved (kept as set).</summary>
		internal RowSelectorHeaderStyle RowSelectorHeaderStyleResolved { get; set; }

		/// <summary>RowSelectorsResolved (kept as set).</summary>
		internal DefaultableBoolean RowSelectorsResolved { get; set; }

		/// <summary>RowSizingAutoMaxLinesResolved (kept as set).</summary>
		internal int RowSizingAutoMaxLinesResolved { get; set; }

		/// <summary>RowSizingResolved (kept as set).</summary>
		internal RowSizing RowSizingResolved { get; set; }

		/// <summary>SelectTypeColResolved (kept as set).</summary>
		internal SelectType SelectTypeColResolved { get; set; }

		/// <summary>SelectedAppearancesEnabledResolved (kept as set).</summary>
		internal bool SelectedAppearancesEnabledResolved { get; set; }

		/// <summary>SetVisiblePosition.</summary>
		internal void SetVisiblePosition<T2>( object a0, object a1, ref T2 a2 )
		{
			
		}

		/// <summary>SortedColumns (kept as set).</summary>
		public SortedColumnsCollection SortedColumns { get { if ( this.sortedColumnsLazy == null ) this.sortedColumnsLazy = new SortedColumnsCollection( this ); return this.sortedColumnsLazy; } set { this.sortedColumnsLazy = value; } }
		private SortedColumnsCollection sortedColumnsLazy;

		/// <summary>SpecialRowSeparatorHeightResolved (kept as set).</summary>
		internal sbyte SpecialRowSeparatorHeightResolved { get; set; }

		/// <summary>Summaries (kept as set).</summary>
		internal SummarySettingsCollection Summaries { get { return this.summariesMade ?? ( this.summariesMade = new SummarySettingsCollection() ); } set { this.summariesMade = value; } }
		private SummarySettingsCollection summariesMade;

		/// <summary>SummaryLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.LayoutManagerBase SummaryLayoutManager { get; set; }

		/// <summary>SupportsDataErrorInfoOnRowsResolved (kept as set).</summary>
		internal bool SupportsDataErrorInfoOnRowsResolved { get; set; }

		/// <summary>SynchronizedRowHeightVersion (kept as set).</summary>
		internal int SynchronizedRowHeightVersion { get; set; }

		/// <summary>UnHookFromBindingList.</summary>
		internal void UnHookFromBindingList(  )
		{
			
		}

		/// <summary>UseFixedHeaders (kept as set).</summary>
		internal bool UseFixedHeaders { get; set; }

		/// <summary>UseFixedHeadersResolved.</summary>
		internal bool UseFixedHeadersResolved( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>UseRowLayoutResolved (kept as set).</summary>
		internal bool UseRowLayoutResolved { get; set; }

		/// <summary>WrapHeaderTextResolved (kept as set).</summary>
		internal bool WrapHeaderTextResolved { get; set; }

		/// <summary>XsdSuppliedConstraints (kept as set).</summary>
		internal XsdConstraintFlags XsdSuppliedConstraints { get; set; }

		/// <summary>bandExtent_BeforeAutoFitExtendLastColumn (kept as set).</summary>
		internal int bandExtent_BeforeAutoFitExtendLastColumn { get; set; }

		/// <summary>bindingManager (kept as set).</summary>
		internal BindingManagerBase bindingManager { get; set; }

		/// <summary>bindingsChangedHandler (kept as set).</summary>
		internal CollectionChangeEventHandler bindingsChangedHandler { get; set; }

		/// <summary>cachedCardCaptionFontHeight (kept as set).</summary>
		internal int cachedCardCaptionFontHeight { get; set; }

		/// <summary>cachedCardCellAreaWidth (kept as set).</summary>
		internal int cachedCardCellAreaWidth { get; set; }

		/// <summary>cachedCardHeight (kept as set).</summary>
		internal int cachedCardHeight { get; set; }

		/// <summary>cachedCardLabelAreaWidth (kept as set).</summary>
		internal int cachedCardLabelAreaWidth { get; set; }

		/// <summary>cachedList (kept as set).</summary>
		internal object cachedList { get; set; }

		/// <summary>cachedRowConnectorLineOffset (kept as set).</summary>
		internal int cachedRowConnectorLineOffset { get; set; }

		/// <summary>currentChangedHandler (kept as set).</summary>
		internal EventHandler currentChangedHandler { get; set; }

		/// <summary>dontVerifyRowLayoutCache (kept as set).</summary>
		internal bool dontVerifyRowLayoutCache { get; set; }

		/// <summary>extent (kept as set).</summary>
		internal int extent { get; set; }

		/// <summary>gridBagHeaderLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager gridBagHeaderLayoutManager { get; set; }

		/// <summary>gridBagRowLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager gridBagRowLayoutManager { get; set; }

		/// <summary>gridBagSummaryLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager gridBagSummaryLayoutManager { get; set; }

		/// <summary>groupedGridBagHeaderLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager groupedGridBagHeaderLayoutManager { get; set; }

		/// <summary>groupedGridBagRowLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager groupedGridBagRowLayoutManager { get; set; }

		/// <summary>groupedGridBagSummaryLayoutManager (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutManager groupedGridBagSummaryLayoutManager { get; set; }

		/// <summary>inAddNew (kept as set).</summary>
		internal bool inAddNew { get; set; }

		/// <summary>inVerifyRowLayoutCache (kept as set).</summary>
		internal bool inVerifyRowLayoutCache { get; set; }

		/// <summary>indentation (kept as set).</summary>
		internal int indentation { get; set; }

		/// <summary>isCardCaptionFontHeightCached (kept as set).</summary>
		internal bool isCardCaptionFontHeightCached { get; set; }

		/// <summary>isCardLabelFontHeightCached (kept as set).</summary>
		internal bool isCardLabelFontHeightCached { get; set; }

		/// <summary>isColHdrFontHeightCached (kept as set).</summary>
		internal bool isColHdrFontHeightCached { get; set; }

		/// <summary>isColumnCardFontCacheDirty (kept as set).</summary>
		internal bool isColumnCardFontCacheDirty { get; set; }

		/// <summary>isGroupHdrFontHeightCached (kept as set).</summary>
		internal bool isGroupHdrFontHeightCached { get; set; }

		/// <summary>isMinRowHeightCached (kept as set).</summary>
		internal bool isMinRowHeightCached { get; set; }

		/// <summary>isRowFontHeightCached (kept as set).</summary>
		internal bool isRowFontHeightCached { get; set; }

		/// <summary>itemChangedHandler (kept as set).</summary>
		internal ItemChangedEventHandler itemChangedHandler { get; set; }

		/// <summary>lastAddedRow (kept as set).</summary>
		internal UltraGridRow lastAddedRow { get; set; }

		/// <summary>lastBoundList (kept as set).</summary>
		internal object lastBoundList { get; set; }

		/// <summary>layout (kept as set).</summary>
		internal UltraGridLayout layout { get; set; }

		/// <summary>layoutItemDimensions (kept as set).</summary>
		internal Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection layoutItemDimensions { get; set; }

		/// <summary>layoutItemDimensionsCellArea (kept as set).</summary>
		internal object layoutItemDimensionsCellArea { get; set; }

		/// <summary>layoutItemDimensionsHeaderArea (kept as set).</summary>
		internal object layoutItemDimensionsHeaderArea { get; set; }

		/// <summary>layoutOrderedVisibleColumnHeaders (kept as set).</summary>
		internal HeadersCollection layoutOrderedVisibleColumnHeaders { get; set; }

		/// <summary>layoutOrderedVisibleColumnHeadersVertical (kept as set).</summary>
		internal HeadersCollection layoutOrderedVisibleColumnHeadersVertical { get; set; }

		/// <summary>layoutOrderedVisibleGroupHeaders (kept as set).</summary>
		internal HeadersCollection layoutOrderedVisibleGroupHeaders { get; set; }

		/// <summary>minimumHeaderLayoutSize (kept as set).</summary>
		internal Size minimumHeaderLayoutSize { get; set; }

		/// <summary>minimumRowLayoutSize (kept as set).</summary>
		internal Size minimumRowLayoutSize { get; set; }

		/// <summary>orderedColumnsDirty (kept as set).</summary>
		internal bool orderedColumnsDirty { get; set; }

		/// <summary>orderedGroupsDirty (kept as set).</summary>
		internal bool orderedGroupsDirty { get; set; }

		/// <summary>origin (kept as set).</summary>
		internal int origin;

		/// <summary>overrideObj (kept as set).</summary>
		internal UltraGridOverride overrideObj { get; set; }

		/// <summary>parentBand (kept as set).</summary>
		internal UltraGridBand parentBand { get; set; }

		/// <summary>positionChangedHandler (kept as set).</summary>
		internal EventHandler positionChangedHandler { get; set; }

		/// <summary>preferredHeaderLayoutSize (kept as set).</summary>
		internal Size preferredHeaderLayoutSize { get; set; }

		/// <summary>preferredRowLayoutSize (kept as set).</summary>
		internal Size preferredRowLayoutSize { get; set; }

		/// <summary>rowEditTemplate (kept as set).</summary>
		internal UltraGridRowEditTemplate rowEditTemplate { get; set; }

		/// <summary>rowLayoutAutoSizeAutoHeightCacheVersion (kept as set).</summary>
		internal int rowLayoutAutoSizeAutoHeightCacheVersion { get; set; }

		/// <summary>synchronizationAdjustment (kept as set).</summary>
		internal int synchronizationAdjustment { get; set; }

		/// <summary>verifiedGrandVerifyVersion (kept as set).</summary>
		internal int verifiedGrandVerifyVersion { get; set; }

		/// <summary>verifiedRowLayoutCacheVersion (kept as set).</summary>
		internal int verifiedRowLayoutCacheVersion { get; set; }

		/// <summary>The layout manager that lays out the band's cells for auto-sizing and hit testing.</summary>
		private Infragistics.Win.Layout.GridBagLayoutManager gridBagLayoutManagerHelper;

		/// <summary>The band's columns.</summary>
		private ColumnsCollection columns;

		/// <summary>The version of the row-layout item cache.</summary>
		private int rowLayoutItemCacheVersion;

		/// <summary>The summary layout managers, cached by rows collection.</summary>
		private Dictionary<RowsCollection, Infragistics.Win.Layout.GridBagLayoutManager> cachedSummaryLayoutManagers;

		/// <summary>The sizes of the cached summary layout managers.</summary>
		private Dictionary<RowsCollection, Size> cachedSummaryLayoutManagerSizes;

		/// <summary>Whether the group's header goes into the cell area of the row layout (it does when headers are shown with the cells).</summary>
		private bool ShouldAddGroupHeaderToCellArea( UltraGridGroup group )
		{
			return group != null && this.AreColumnHeadersInSeparateLayoutArea == false;
		}
	}
}
