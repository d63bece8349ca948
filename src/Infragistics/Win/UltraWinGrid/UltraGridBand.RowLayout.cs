/*
 * Builds and caches the grid-bag row layout of a band, and answers size and ordering queries from
 * that cache. VerifyRowLayoutCache runs only when RowLayoutCacheVersion has changed. It gathers
 * the layout-visible groups and columns in visible-position order and uses a helper manager to
 * resolve group origins. It then fills separate row, header and optional summary layout managers,
 * depending on whether headers sit in their own area and on each item's label position. In
 * GroupLayout style, the grouped managers are kept and flattened copies become the working ones.
 * CalcLayoutHelper then lays the items out at the band extent and rebuilds the layout-ordered
 * header lists.
 */
using System;
using System.Drawing;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Shared;

using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Represents a band within an UltraGrid.
	/// </summary>
	public partial class UltraGridBand : KeyedSubObjectBase, ISelectionStrategyProvider, 
		ISerializable, Infragistics.Win.Layout.ILayoutGroup
	{
		/// <summary>
		/// Rebuilds every row-layout cache when RowLayoutCacheVersion differs from the last
		/// verified version, and otherwise returns at once, so getters can call it freely before
		/// reading cached sizes or header lists.
		/// </summary>
		internal void VerifyRowLayoutCache( )
		{
			if ( this.verifiedRowLayoutCacheVersion == this.RowLayoutCacheVersion )
				return;

			// Re-entrancy guard: code reached during the rebuild that calls back in returns here
			// instead of recursing. The flag is cleared in the finally block.
			if ( this.inVerifyRowLayoutCache )
				return;

			// Only verify the row layout cache when the cache depenedent
			// attributes are dirty
			if ( this.dontVerifyRowLayoutCache == true )
				return;

			this.inVerifyRowLayoutCache = true;

			// The version is recorded before the work, so any version change made during the
			// rebuild leaves the two values unequal and the next call rebuilds again.
			this.verifiedRowLayoutCacheVersion = this.RowLayoutCacheVersion;
			// Summary layout managers cached from the previous layout no longer match it and are
			// dropped.
			cachedSummaryLayoutManagers = null;
			cachedSummaryLayoutManagerSizes = null;

			// One calc-size container is reused across passes, so it is reinitialized before each
			// measurement.
			LayoutContainerCalcSize layoutContainerCalcSize = this.GetCachedLayoutContainerCalcSize( );
			layoutContainerCalcSize.Initialize( );

			try
			{
				bool anyHeadersVisible = this.AreColumnHeadersInSeparateLayoutArea;

				// Groups are sorted by visible position so items go into every manager in that
				// order. Each group verifies its own cache first, before its info is read.
				UltraGridGroup [] groups = this.GetLayoutVisibleGroups( true );
				Utilities.SortMerge( groups, new GroupVisiblePositionComparer( ) );

				int i;

				for ( i = 0; i < groups.Length; i++ )
				{
					groups[i].VerifyRowLayoutCache( );
				}

				UltraGridColumn [ ] columns = this.GetLayoutVisibleColumns( true);
				Utilities.SortMerge( columns, new ColumnVisiblePositionComparer( ) );

				// move the rowLayout group/column info objects into the helper layout manager
				//
				if ( null == gridBagLayoutManagerHelper )
					gridBagLayoutManagerHelper = this.CreateGridBagLayoutManager( );
				// The helper manager is reused and serves only to resolve origins, so its items
				// from the last pass are removed first.
				gridBagLayoutManagerHelper.LayoutItems.Clear( );

				for ( i = 0; i < groups.Length; i++ )
				{
					RowLayoutColumnInfo groupInfo = groups[i].RowLayoutGroupInfo;
					// Groups get an explicit constraint built from their origin and resolved
					// spans. Columns below use their RowLayoutColumnInfo as both the item and its
					// constraint.
					GridBagConstraint gridBagConstraint = new GridBagConstraint(
						groupInfo.OriginX, groupInfo.OriginY, groupInfo.SpanXResolved, groupInfo.SpanYResolved );
					gridBagLayoutManagerHelper.LayoutItems.Add( groupInfo, gridBagConstraint );
				}

				for ( i = 0; i < columns.Length; i++ )
				{
					Layout.ILayoutItem layoutItem = columns[i].RowLayoutColumnInfo;
					gridBagLayoutManagerHelper.LayoutItems.Add( layoutItem, layoutItem );
				}

				// The resolved origins are copied into each group's info so later code can read
				// them without another layout pass.
				this.layoutItemDimensions = gridBagLayoutManagerHelper.GetLayoutItemDimensions( layoutContainerCalcSize, null );
				
				for ( i = 0; i < groups.Length; i++ )
				{
					RowLayoutColumnInfo rlci = groups[i].RowLayoutGroupInfo;
					rlci.cachedOriginXResolved = layoutItemDimensions[ rlci ].OriginX;
					rlci.cachedOriginYResolved = layoutItemDimensions[ rlci ].OriginY;
				}

				// Since the GridBagLayoutManager is recursive, even if we reset it in between
				// rowlayoutcolumninfos' that are contained in groups, the weights of those
				// groups are altered as a result of that. So before calculating layout vector,
				// set the groups' and columns' weights to 0. Instead of relying on them all
				// being 0 all the time as done in earlier code, loop through all the groups/columns
				// and set their weights to zero. If we had an array of layoutitems in the grid bag
				// layout manager, we could set all of them once using layoutManager.LayoutItems.
				//
				for ( i = 0; i < columns.Length; i++ )
					columns[i].RowLayoutColumnInfo.WeightXDefault = 0;
				for ( i = 0; i < groups.Length; i++ )
					groups[i].RowLayoutGroupInfo.WeightXDefault = 0;

				// Extends the last column: finds the item with the greatest resolved OriginX and
				// gives it WeightXDefault 1, so it takes up extra width, unless some item already
				// has a positive WeightX. For example, columns at OriginX 0, 2 and 4, all with
				// WeightX 0, leave the column at 4 stretched. Because the test is strictly
				// greater, the first item among equal origins wins, and columns are checked before
				// groups.
				if ( Layout.AutoFitExtendLastColumn 
					// AutoFitExtendLastColumn has a different meaning when card-view is on, so 
					// this condition is needed
					&& !this.CardView
					)
				{
					RowLayoutColumnInfo maxCorner = null;
					bool isLastColumnStretchable = false;
					Layout.GridBagLayoutItemDimensionsCollection tmpGridBagLayoutItemDimensionsCollection = this.layoutItemDimensions;

					// The loops stop as soon as any inspected item has a positive WeightX, so no
					// default weight is assigned in that case.
					for ( i = 0; !isLastColumnStretchable && i < columns.Length; i++ )
					{
						RowLayoutColumnInfo rlci = columns[i].RowLayoutColumnInfo;
						if ( tmpGridBagLayoutItemDimensionsCollection.Exists( rlci ) )
						{
							if ( null == maxCorner )
								maxCorner = rlci;
							else if ( tmpGridBagLayoutItemDimensionsCollection[ rlci ].OriginX
								> tmpGridBagLayoutItemDimensionsCollection[ maxCorner ].OriginX )
								maxCorner = rlci;
							isLastColumnStretchable = rlci.WeightX > 0;
						}
					}

					for ( i = 0; !isLastColumnStretchable && i < groups.Length; i++ )
					{
						RowLayoutColumnInfo rlci = groups[i].RowLayoutGroupInfo;
						if ( tmpGridBagLayoutItemDimensionsCollection.Exists( rlci ) )
						{
							if ( null == maxCorner )
								maxCorner = rlci;
							else if ( tmpGridBagLayoutItemDimensionsCollection[ rlci ].OriginX
								> tmpGridBagLayoutItemDimensionsCollection[ maxCorner ].OriginX )
								maxCorner = rlci;
							isLastColumnStretchable = rlci.WeightX > 0;
						}
					}

					if ( !isLastColumnStretchable && null != maxCorner )
					{
						// When the right-most item is a group, the weight goes to that group's
						// right-most column. The group itself gets it only if it has no such
						// column.
						if ( null != maxCorner.Column || null == maxCorner.Group )
						{
							maxCorner.WeightXDefault = 1;
						}
						else
						{
							UltraGridColumn column = maxCorner.Group.GetRightMostColumn( );
							if ( null != column )
								column.RowLayoutColumnInfo.WeightXDefault = 1;
							else
								maxCorner.WeightXDefault = 1;
						}
					}
				}

				// The row and header managers are created once and reused. A summary manager
				// exists only when the band has summaries and is not in card view; otherwise it is
				// dropped.
				if ( null == gridBagRowLayoutManager )
					gridBagRowLayoutManager = this.CreateGridBagLayoutManager( );
				gridBagRowLayoutManager.LayoutItems.Clear( );

				if ( null == gridBagHeaderLayoutManager )
					gridBagHeaderLayoutManager = this.CreateGridBagLayoutManager( );
				gridBagHeaderLayoutManager.LayoutItems.Clear( );
				if ( this.HasSummaries && !this.CardView )
				{
					if ( null == gridBagSummaryLayoutManager )
						gridBagSummaryLayoutManager = this.CreateGridBagLayoutManager( );
					gridBagSummaryLayoutManager.LayoutItems.Clear( );
				}
				else 
				{
					if ( null != gridBagSummaryLayoutManager )
						gridBagSummaryLayoutManager.LayoutItems.Clear( );
					gridBagSummaryLayoutManager = null;
				}
				
				// figure out which groups and columns need to be added to which layout
				// managers and then add them
				if ( anyHeadersVisible )
				{
					// With headers in their own area, each group puts its cell content in the row
					// manager, its header content and header in the header manager, and its
					// summary content in the summary manager. The header also goes into the cell
					// and summary areas only when ShouldAddGroupHeaderToCellArea allows it.
					for ( i = 0; i < groups.Length; i++ )
					{
						UltraGridGroup g = groups[i];

						gridBagRowLayoutManager.LayoutItems.Add( g.GroupLayoutItemCellContent, g.GroupLayoutItemCellContent );
						// Since we don't want to render the headers that are actually grouped within 
						// a group (or empty header spaces that are part of the header background 
						// which we normally catch by checking the HasVisiblePosition of the individual 
						// header) we need to not add the seperate background header. Note this check 
						// was already done when adding the cell content.
						//
						bool addHeader = ShouldAddGroupHeaderToCellArea(g);
						if (addHeader)
							gridBagRowLayoutManager.LayoutItems.Add( g.Header, g.Header );

						gridBagHeaderLayoutManager.LayoutItems.Add( g.GroupLayoutItemHeaderContent, g.GroupLayoutItemHeaderContent);

						// Since the headers may be in a differnt layout area than
						// the cells we will now need to add the header again to the
						// second layout manger
						//
						gridBagHeaderLayoutManager.LayoutItems.Add( g.Header, g.Header );
                        
						if ( null != gridBagSummaryLayoutManager )
						{
							gridBagSummaryLayoutManager.LayoutItems.Add( g.GroupLayoutItemSummaryContent, g.GroupLayoutItemSummaryContent );
							if ( addHeader )
								gridBagSummaryLayoutManager.LayoutItems.Add( g.Header, g.Header );
						}
					}


					for ( i = 0; i < columns.Length; i++ )
					{
						UltraGridColumn c = columns[i];

						// A column is its own layout item in the row manager. The summary manager
						// gets a SummaryLayoutItem wrapper with the column as its constraint, so
						// each summary takes its column's placement.
						gridBagRowLayoutManager.LayoutItems.Add( c, c );

						gridBagHeaderLayoutManager.LayoutItems.Add( c.Header, c.Header );

						if ( null != gridBagSummaryLayoutManager )
							gridBagSummaryLayoutManager.LayoutItems.Add( 
								new SummaryLayoutItem( c ), c );
					}
				} 
				else
				{
					// With labels laid out with cells, the header is added before the content for
					// LabelOnly, Left or Top, and after it for Right or Bottom. LabelOnly adds no
					// content, and any other position adds only the content. The summary manager
					// mirrors every step so summary rows line up with cell rows.
					for ( i = 0; i < groups.Length; i++ )
					{
						UltraGridGroup g = groups[i];

						LabelPosition lp = g.RowLayoutGroupInfo.LabelPositionResolved;

						if ( LabelPosition.LabelOnly == lp 
							|| LabelPosition.Left == lp 
							|| LabelPosition.Top == lp)
						{
							gridBagRowLayoutManager.LayoutItems.Add( g.Header, g.Header );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( g.Header, g.Header );
						}

						if (LabelPosition.LabelOnly != lp)
						{
							gridBagRowLayoutManager.LayoutItems.Add( g.GroupLayoutItemCellContent, g.GroupLayoutItemCellContent );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( g.GroupLayoutItemSummaryContent, g.GroupLayoutItemSummaryContent );
						}

						if (LabelPosition.Right == lp || LabelPosition.Bottom == lp )
						{
							gridBagRowLayoutManager.LayoutItems.Add( g.Header, g.Header );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( g.Header, g.Header );
						}
					}

					for ( i = 0; i < columns.Length; i++ )
					{
						UltraGridColumn c = columns[i];

						LabelPosition lp = c.RowLayoutColumnInfo.LabelPositionResolved;

						if ( LabelPosition.LabelOnly == lp 
							|| LabelPosition.Left == lp 
							|| LabelPosition.Top == lp)
						{
							gridBagRowLayoutManager.LayoutItems.Add( c.Header, c.Header );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( c.Header, c.Header );
						}

						if (LabelPosition.LabelOnly != lp)
						{
							gridBagRowLayoutManager.LayoutItems.Add( c, c );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( new SummaryLayoutItem( c ), c );
						}

						if (LabelPosition.Right == lp || LabelPosition.Bottom == lp )
						{
							gridBagRowLayoutManager.LayoutItems.Add( c.Header, c.Header );
							if ( null != gridBagSummaryLayoutManager )
								gridBagSummaryLayoutManager.LayoutItems.Add( c.Header, c.Header );
						}
					}
				}

				// In GroupLayout style the grouped managers are kept in separate fields, and the
				// working fields are replaced by flattened copies.
				if (this.RowLayoutStyle == RowLayoutStyle.GroupLayout)
				{
					// save a local copy of the grouped managers so they can be restored
					// when they are required
					//
					this.groupedGridBagHeaderLayoutManager	= this.gridBagHeaderLayoutManager;
					this.groupedGridBagRowLayoutManager		= this.gridBagRowLayoutManager;
					this.groupedGridBagSummaryLayoutManager = this.gridBagSummaryLayoutManager;

					// create flattened copies of the managers
					// 
					if ( null != this.gridBagHeaderLayoutManager )
						this.gridBagHeaderLayoutManager	= (GridBagLayoutManager)GridUtils.GetFlattenedLayoutManager( this.groupedGridBagHeaderLayoutManager );
                        
					if ( null != this.gridBagRowLayoutManager )
						this.gridBagRowLayoutManager	= (GridBagLayoutManager)GridUtils.GetFlattenedLayoutManager( this.groupedGridBagRowLayoutManager );
                        
					if ( null != this.gridBagSummaryLayoutManager )
						this.gridBagSummaryLayoutManager = (GridBagLayoutManager)GridUtils.GetFlattenedLayoutManager( this.groupedGridBagSummaryLayoutManager );

					// the two collections are now different
					//
					this.orderedColumnsDirty = true;
					this.orderedGroupsDirty  = true;
					rowLayoutItemCacheVersion++;
				}
				else
				{
					// Other styles clear the grouped references so managers from an earlier
					// GroupLayout pass are not used.
					this.groupedGridBagHeaderLayoutManager	= null;
					this.groupedGridBagRowLayoutManager		= null;
					this.groupedGridBagSummaryLayoutManager = null;
				}

				// Aligns cells with headers: at each shared index, both arrays get the larger
				// value. Widths are used normally and heights in card view. For example, a row
				// width of 80 and a header width of 100 both become 100. Only indexes below the
				// shorter array's length are touched, and the values are written into the arrays
				// the managers returned.
				if ( anyHeadersVisible )
				{
					int[] columnWidths	  = gridBagRowLayoutManager.ColumnWidths;
					int[] headerWidths	  = gridBagHeaderLayoutManager.ColumnWidths;
					int[] columnHeights   = gridBagRowLayoutManager.RowHeights;
					int[] headerHeights	  = gridBagHeaderLayoutManager.RowHeights;

					if ( null  != columnWidths && null != columnHeights && null != headerWidths && null != headerHeights )
					{
						int[] rowSizes, rowAndHeaderAreaSizes;
						
						if ( this.CardView )
						{
							rowSizes = columnHeights;
							rowAndHeaderAreaSizes = headerHeights;
						} 
						else 
						{
							rowSizes = columnWidths;
							rowAndHeaderAreaSizes = headerWidths;
						}

						int minLen = Math.Min( rowSizes.Length, rowAndHeaderAreaSizes.Length );
						for (int ii = 0; ii < minLen; ii++)
						{	
							rowAndHeaderAreaSizes[ii] = rowSizes[ii] = 
								Math.Max( rowSizes[ii], rowAndHeaderAreaSizes[ii] );
						}
					}
				}

                
				if ( null != this.gridBagSummaryLayoutManager )
				{
					int[] columnWidths	  = gridBagRowLayoutManager.ColumnWidths;
					int[] columnHeights   = gridBagRowLayoutManager.RowHeights;

					int[] summaryWidths		  = gridBagSummaryLayoutManager.ColumnWidths;
					int[] summaryHeights      = gridBagSummaryLayoutManager.RowHeights;

					// minLen is already the last shared index, so the loop copies the row widths
					// into the summary widths from there down to 0. For example, 5 row columns and
					// 3 summary columns copy indexes 2, 1 and 0.
					int minLen = Math.Min( columnWidths.Length, summaryWidths.Length ) - 1;

					// only set the widths since we don't want to show the header row here
					// in the case of the AutoFit styles that show the header row in the header
					// area. Note that the summary placing logic accounts for offsetting the
					// image if the header area is not shown.
					for (int ii = minLen; ii >= 0; ii--)
					{	
						summaryWidths[ii] = columnWidths[ii];
					}
				}

				// Sizes are measured after the widths are synced. Header sizes are Size.Empty when
				// headers share the cell area.
				this.preferredRowLayoutSize		= gridBagRowLayoutManager.CalculatePreferredSize( layoutContainerCalcSize, null );
				this.preferredHeaderLayoutSize	= anyHeadersVisible
					? gridBagHeaderLayoutManager.CalculatePreferredSize( layoutContainerCalcSize, null )
					: Size.Empty;

				this.minimumRowLayoutSize		= gridBagRowLayoutManager.CalculateMinimumSize( layoutContainerCalcSize, null );
				this.minimumHeaderLayoutSize	= anyHeadersVisible
					? gridBagHeaderLayoutManager.CalculateMinimumSize( layoutContainerCalcSize, null )
					: Size.Empty;

				// cache the layout vectors
				//
				this.CalcLayoutHelper( );
			}
			finally
			{
				// Cleared even when the rebuild throws, so the guard never stays set.
				this.inVerifyRowLayoutCache = false;
			}
		}


		/// <summary>
		/// Preferred width, measured up to the row-selector origin.
		/// </summary>
		internal int GetExtentLayout( )
		{
			return this.GetExtentLayout( false, BandOrigin.RowSelector );
		}

		/// <summary>
		/// Starts from the larger of the row and header layout widths, minimum or preferred.
		/// RowCellArea returns that alone. Otherwise one pixel is removed when selectors exist and
		/// row borders merge, two row-border thicknesses are added when borders can't merge or
		/// cells are spaced, and the selector extent is added. For example, 300 wide, a 20-pixel
		/// selector, mergeable borders, cell spacing 1 and border thickness 1 give 300-1+2+20 =
		/// 321.
		/// </summary>
		internal int GetExtentLayout( bool minimum, BandOrigin bandOrigin )
		{
			int extent = minimum ? Math.Max( this.MinimumRowLayoutSize.Width, this.MinimumHeaderLayoutSize.Width ) 
				: Math.Max( this.PreferredRowLayoutSize.Width, this.PreferredHeaderLayoutSize.Width );

			if ( BandOrigin.RowCellArea == bandOrigin )
				return extent;

			int selectorExtent = this.RowSelectorExtent;

			bool mergeBordersRow = this.Layout.CanMergeAdjacentBorders( this.BorderStyleRowResolved );
			bool mergeBordersCell = this.Layout.CanMergeAdjacentBorders( this.BorderStyleCellResolved );

			// subtract a pixel if the row selectors can have their borders merged 
			// w/ the other row elements (ignore cards tho)
			//
			if ( selectorExtent > 0 && mergeBordersRow )
				extent--;
            
			// add in the borders if they can't be merged
			//
			if ( !mergeBordersRow || !mergeBordersCell || this.CellSpacingResolved > 0 )
				extent += 2 * this.Layout.GetBorderThickness( this.BorderStyleRowResolved );

			extent += selectorExtent;

			if ( BandOrigin.RowSelector == bandOrigin )
				return extent;

			// Only origins past RowSelector also include the pre-row area.
			extent += this.PreRowAreaExtent;

			return extent;
		}

		/// <summary>
		/// Lays items out again at the actual band extent rather than the layout extent. Passing a
		/// non-negative extent also turns on header-rect caching when auto-fitting.
		/// </summary>
		internal void RecalcCachedLayoutItemRects( )
		{
			this.CalcLayoutHelper( this.GetExtent( BandOrigin.RowSelector ) );
		}

		/// <summary>
		/// When headers share the cell area, the row container size is used. Otherwise the height
		/// is the preferred header height, and the width is the band extent, or the card label
		/// width in card view.
		/// </summary>
		internal Size GetActualHeaderLayoutContainerSize( )
		{
			if ( !this.AreColumnHeadersInSeparateLayoutArea )
				return this.GetActualRowLayoutContainerSize( );

			Size size = this.PreferredHeaderLayoutSize;

			if ( !this.CardView )
				size.Width = this.GetExtent( BandOrigin.RowSelector );
			else
				size.Width = this.CardLabelWidthResolved;

			return size;
		}

		/// <summary>
		/// The height is the preferred row layout height. The width is the band extent, or the card
		/// width in card view.
		/// </summary>
		internal Size GetActualRowLayoutContainerSize( )
		{
			Size size = this.PreferredRowLayoutSize;

			if ( !this.CardView )
				size.Width = this.GetExtent( BandOrigin.RowSelector );
			else
				size.Width = this.CardWidthResolved;

			return size;
		}

		/// <summary>
		/// A bandExtent of -1 makes the worker take the extent from GetExtentLayout.
		/// </summary>
		private void CalcLayoutHelper( )
		{
			this.CalcLayoutHelper( -1 );
		}

		/// <summary>
		/// Lays out the cell area and, if separate, the header area, and stores the resulting item
		/// dimensions. It then rebuilds the layout-ordered header lists and the full-height flags,
		/// and bumps the row-height versions.
		/// </summary>
		private void CalcLayoutHelper( int bandExtent )
		{
			this.layoutItemDimensionsCellArea = null;
			this.layoutItemDimensionsHeaderArea = null;

			if ( !this.CardView )
			{
				// when auto-fitting, the header rects are only cached if an explicit band extent was passed in
				//
				bool cacheHeaderRect = AutoFitStyle.None != this.Layout.AutoFitStyle
					? bandExtent >= 0
					: true;

				if ( bandExtent < 0 )
					bandExtent = this.GetExtentLayout( );

				if ( this.AreColumnHeadersInSeparateLayoutArea )
				{
					Rectangle headerAreaRect = new Rectangle( 0, 0, bandExtent, this.PreferredHeaderLayoutSize.Height );
					LayoutContainerHeaderArea headerAreaContainer = this.GetCachedLayoutContainerHeaderArea( );
					headerAreaContainer.cacheHeaderRect = cacheHeaderRect;
					headerAreaContainer.Initialize( this, headerAreaRect );
					this.HeaderLayoutManager.LayoutContainer( headerAreaContainer, null );
					this.layoutItemDimensionsHeaderArea = gridBagHeaderLayoutManager.GetLayoutItemDimensions( headerAreaContainer, null );
				}

				Rectangle cellAreaRect = new Rectangle( 0, 0, bandExtent, this.PreferredRowLayoutSize.Height );
				LayoutContainerCellArea cellAreaContainer = this.GetCachedLayoutContainerCellArea( );
				cellAreaContainer.Initialize( this, cellAreaRect );
				this.RowLayoutManager.LayoutContainer( cellAreaContainer, null );
				this.layoutItemDimensionsCellArea = gridBagRowLayoutManager.GetLayoutItemDimensions( cellAreaContainer, null );
			}
			else
			{
				// Card view sizes its containers from the card label width and card width instead
				// of the band extent.
				if ( this.AreColumnHeadersInSeparateLayoutArea )
				{
					Rectangle cardLabelAreaRect = new Rectangle( 0, 0, this.CardLabelWidthResolved, this.PreferredHeaderLayoutSize.Height );
					LayoutContainerCardLabelArea cardLabelAreaContainer = this.GetCachedLayoutContainerCardLabelArea( );
					cardLabelAreaContainer.Initialize( this, cardLabelAreaRect );
					this.HeaderLayoutManager.LayoutContainer( cardLabelAreaContainer, null );
					this.layoutItemDimensionsHeaderArea = gridBagHeaderLayoutManager.GetLayoutItemDimensions( cardLabelAreaContainer, null );
				}

				Rectangle cardCellAreaRect = new Rectangle( 0, 0, this.CardWidthResolved, this.PreferredRowLayoutSize.Height );
				LayoutContainerCardCellArea cardCellAreaContainer = this.GetCachedLayoutContainerCardCellArea( );
				cardCellAreaContainer.Initialize( this, cardCellAreaRect );
				this.RowLayoutManager.LayoutContainer( cardCellAreaContainer, null );
				this.layoutItemDimensionsCellArea = gridBagRowLayoutManager.GetLayoutItemDimensions( cardCellAreaContainer, null );
			}

			int i;

			// build the lists of visible column headers in horizontal and vertical layout order
			//
			UltraGridColumn[] columns = this.GetLayoutVisibleColumns( false );

			// The header lists are allocated once and cleared on each call. Columns are then
			// sorted twice, with LayoutColumnPositionComparer(true) and then (false), to fill the
			// horizontal and vertical orders.
			if ( null == this.layoutOrderedVisibleColumnHeaders )
				this.layoutOrderedVisibleColumnHeaders = new HeadersCollection( columns.Length );

			if ( null == this.layoutOrderedVisibleColumnHeadersVertical )
				this.layoutOrderedVisibleColumnHeadersVertical = new HeadersCollection( columns.Length );

			this.layoutOrderedVisibleColumnHeaders.InternalClear( );
			this.layoutOrderedVisibleColumnHeadersVertical.InternalClear( );

			Utilities.SortMerge( columns, new LayoutColumnPositionComparer( true ) );
			for ( i = 0; i < columns.Length; i++ )
				this.layoutOrderedVisibleColumnHeaders.InternalAdd( columns[i].Header );

			Utilities.SortMerge( columns, new LayoutColumnPositionComparer( false ) );
			for ( i = 0; i < columns.Length; i++ )
				this.layoutOrderedVisibleColumnHeadersVertical.InternalAdd( columns[i].Header );

			// build the list of visible group headers in layout order
			//
			UltraGridGroup[] groups = this.GetLayoutVisibleGroups( false );

			if ( null == this.layoutOrderedVisibleGroupHeaders )
				this.layoutOrderedVisibleGroupHeaders = new HeadersCollection( groups.Length );

			this.layoutOrderedVisibleGroupHeaders.InternalClear( );

			Utilities.SortMerge( groups, new LayoutGroupPositionComparer( true ) );
			for ( i = 0; i < groups.Length; i++ )
				this.layoutOrderedVisibleGroupHeaders.InternalAdd( groups[i].Header );

			// reset the flags indicating whether an item spans the entire layout height
			//
			for ( i = 0; i < this.Columns.Count; i++ )
			{
				UltraGridColumn column = this.Columns[i];
				if ( column.HasRowLayoutColumnInfo )
					column.RowLayoutColumnInfo.InternalSetSpansEntireLayoutHeight( false );
			}

			for ( i = 0; i < this.Groups.Count; i++ )
			{
				UltraGridGroup group = this.Groups[i];
				if ( group.HasRowLayoutGroupInfo )
					group.RowLayoutGroupInfo.InternalSetSpansEntireLayoutHeight( false );
			}

			// An item spans the full height when its resolved SpanY equals the logical height of
			// the cell-area layout. For example, a layout 3 logical rows high marks a column with
			// SpanY 3 but not one with SpanY 2.
			Rectangle logicalLayoutRect = LayoutUtility.GetLogicalGridBagLayoutRect( this.layoutItemDimensionsCellArea );
			int logicalLayoutHeight = logicalLayoutRect.Height;

			for ( i = 0; i < columns.Length; i++ )
			{
				RowLayoutColumnInfo rlci = columns[i].RowLayoutColumnInfo;
				rlci.InternalSetSpansEntireLayoutHeight( rlci.SpanYResolved == logicalLayoutHeight );
			}

			for ( i = 0; i < groups.Length; i++ )
			{
				RowLayoutColumnInfo rlci = groups[i].RowLayoutGroupInfo;
				rlci.InternalSetSpansEntireLayoutHeight( rlci.SpanYResolved == logicalLayoutHeight );
			}

			// make sure the card label sizes get calculated
			//
			for ( i = 0; i < columns.Length; i++ )
				_ = columns[i].CardLabelSize;

			// Row heights and auto-size results depend on the new layout, so their versions are
			// bumped to make them recompute.
			this.BumpMajorRowHeightVersion( );
			this.rowLayoutAutoSizeAutoHeightCacheVersion++;
		}

		/// <summary>
		/// Verifies the cache first, so the list reflects the current layout version.
		/// </summary>
		internal HeadersCollection LayoutOrderedVisibleColumnHeaders
		{
			get
			{
				this.VerifyRowLayoutCache( );

				return this.layoutOrderedVisibleColumnHeaders;
			}
		}

		internal HeadersCollection LayoutOrderedVisibleColumnHeadersVertical
		{
			get
			{
				this.VerifyRowLayoutCache( );

				return this.layoutOrderedVisibleColumnHeadersVertical;
			}
		}

		/// <summary>
		/// Takes the minimum or preferred layout height. A height of 0 falls back to
		/// OverrideMinRowHeight when it is positive, and to CalcMinRowHeight otherwise. Two
		/// row-border thicknesses are added when cells are spaced or borders can't merge. For
		/// example, a preferred height of 0, an override of 18 and mergeable borders with no
		/// spacing give 18.
		/// </summary>
		internal int GetLayoutRowHeight( bool minimum )
		{
			this.VerifyRowLayoutCache( );

			int height = minimum ? this.MinimumRowLayoutSize.Height : this.PreferredRowLayoutSize.Height;

			if ( 0 == height )
			{
				int overrideMinRowHeight = this.OverrideMinRowHeight;

				if ( overrideMinRowHeight > 0 )
					height = overrideMinRowHeight;
				else
					height = this.CalcMinRowHeight( );
			}

			// add in the borders if they can't be merged
			//
			if ( this.CellSpacingResolved > 0 
				|| !this.Layout.CanMergeAdjacentBorders( this.BorderStyleRowResolved, this.BorderStyleCellResolved ) )
				height += 2 * this.Layout.GetBorderThickness( this.BorderStyleRowResolved );

			return height;
		}

		/// <summary>
		/// Sums up to len elements from startIndex and stops at the end of the array; a null array
		/// sums to 0. For example, {1,2,3,4} with start 1 and len 5 gives 2+3+4 = 9.
		/// </summary>
		internal static double ArrSum( double[] arr, int startIndex, int len )
		{
			double sum = 0;

			for ( int i = startIndex; null != arr && i < arr.Length && i < startIndex + len; i++ )
				sum += arr[i];

			return sum;
		}

		/// <summary>
		/// Sums the whole array through the ranged overload.
		/// </summary>
		internal static int ArrSum( int[] arr )
		{
			return ArrSum( arr, 0, arr.Length );
		}

		internal static int ArrSum( int[] arr, int startIndex, int len )
		{
			int sum = 0;

			for ( int i = startIndex; null != arr && i < arr.Length && i < startIndex + len; i++ )
				sum += arr[i];

			return sum;
		}
	}
}
