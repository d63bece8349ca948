using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// UIElement for BandHeads in the UltraGrid.
	/// </summary>
	public class BandHeadersUIElement : UIElement
	{
		private RowsCollection rowsContext;
		private UltraGridRow rowContext;
		private bool forceAlignLeft;
		
		internal bool usingFixedHeaders;
		internal UIElementBorderStyle headerBorderStyle = UIElementBorderStyle.None;

		/// <summary>
		/// Initializes a new instance of the <see cref="BandHeadersUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent of the Headers.</param>
		internal BandHeadersUIElement( UIElement parent ) : base ( parent )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="BandHeadersUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="band">The band.</param>
		/// <param name="forceAlignLeft">if set to <c>true</c> align to the left.</param>
		/// <param name="rowsContext">The <see cref="RowsCollection"/> context of the header.</param>
		public BandHeadersUIElement( UIElement parent, UltraGridBand band,  bool forceAlignLeft, RowsCollection rowsContext ) : this( parent )
		{
			this.InitializeBand( band, forceAlignLeft, rowsContext, null );
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="BandHeadersUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="band">The band.</param>
		/// <param name="forceAlignLeft">if set to <c>true</c> [force align left].</param>
		/// <param name="rowsContext">The rows context of the headers.</param>
		/// <param name="rowContext">The row context.</param>
		public BandHeadersUIElement( UIElement parent, UltraGridBand band, bool forceAlignLeft, RowsCollection rowsContext, UltraGridRow rowContext ) : this( parent )
		{
			this.InitializeBand( band, forceAlignLeft, rowsContext, rowContext );
		}
		
		internal void InitializeBand( UltraGridBand band, bool forceAlignLeft, RowsCollection rowsCollection, UltraGridRow rowCtx )
		{	
			// The Bands is the primary context
			//
			this.PrimaryContext		= band.Header;
	
			this.forceAlignLeft		= forceAlignLeft;
			this.rowsContext        = rowsCollection;
			this.rowContext         = rowCtx;
		}
		
		
		/// <summary>
		/// Returns true if the element wants to clip off its child elements to its interior after they are positioned. (On by default for Band Headers in FixedHeaders mode)
		/// </summary>
		protected override bool ClipChildren
		{
			get 
			{
				if ( this.Band.UseFixedHeaders )
					return true;

				return base.ClipChildren;
			}
		}

		/// <summary>
		/// Overridden. Used to cache controlled context information from an ancestor element.
		/// </summary>
		/// <param name="type">Type of the context we need.</param>
		/// <param name="checkParentElementContexts">True if the search should look at the this.ParentElement.contexts in addition to the this.ParentElement.Context.</param>
		/// <returns>An object associated with the specified type.</returns>
		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			if ( type != null )
			{
				if ( this.rowsContext != null && typeof(RowsCollection) == type)
					return this.rowsContext;

				if ( this.rowContext != null && typeof(UltraGridRow) == type)
					return this.rowContext;

				// The band headers element may be asked for the band context directly, for
				// example when there is no row element above it.
				if (this.Band != null && typeof(UltraGridBand) == type)
					return this.Band; 
			}

			return base.GetContext (type, checkParentElementContexts);
		}

		/// <summary>
		/// Determines whether DescendantRowFromContext should continue a search for a descendant element given the original element and its context.
		/// </summary>
		/// <param name="type">Type of the context with which the original element was created.</param>
		/// <param name="contexts">Context to search for.</param>
		/// <returns>True if the search should continue, false if it should stop and return null.</returns>
		protected override bool ContinueDescendantSearch( Type type, object[] contexts )
		{
			if ( null != contexts )
			{
				Type primaryContextType = this.PrimaryContext != null ? this.PrimaryContext.GetType() : null;

				for ( int i = 0; i < contexts.Length; i++ )
				{
					object context = contexts[i];
					if ( null != context )
					{
						// Rows and cells are never below the band headers
						//
						if ( context is UltraGridRow || context is UltraGridCell )
							return false;

						// Is the context a different BandHeader
						//

						Type contextType = context.GetType();
						if ( primaryContextType == contextType && this.PrimaryContext != context )
							return false;

						// If the context is a different RowsCollection
						//
						if ( typeof(RowsCollection) == contextType && this.rowsContext != context )
							return false;

					}
				}
			}

			return true;
		}


		/// <summary>
		/// Returns the UltraGridBand object associated with this instance.
		/// </summary>
		public UltraGridBand Band
		{
			get { return ((BandHeader)this.PrimaryContext).Band; }
		}

		private bool RowLayoutDesignerElement
		{
			get 
			{
				DataAreaUIElement dataAreaUIElement = 
					(DataAreaUIElement)this.GetAncestor( typeof( DataAreaUIElement ) );
			
				return null != dataAreaUIElement ? dataAreaUIElement.RowLayoutDesignerElement : false;
			}
		}
		/// <summary>
		/// Positions child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{	
			// Cast result is dereferenced directly, so this element must always sit under a
			// RowColRegionIntersectionUIElement; the ColScrollRegion itself may still be null and
			// is checked later.
			ColScrollRegion colScrollRegion =
				((RowColRegionIntersectionUIElement)this.GetAncestor( typeof(RowColRegionIntersectionUIElement) )).ColScrollRegion;

			UltraGridBand band = this.Band;
			UltraGridLayout layout = band.Layout;

			Rectangle rect = this.Rect;
			UIElementsCollection oldElements    = this.ChildElements;
			// Children are rebuilt from scratch each pass; the old list is kept so existing
			// elements can be extracted and reused instead of recreated.
			this.childElementsCollection		= null;

			// SpecialRowSeperator UIElement
			//
			if ( band.HasSpecialRowSeparatorAfterHeaders )
			{
				// The separator takes the bottom strip, clamped to the element height; e.g. height
				// 40 with separator 5 gives a strip at Bottom-5 and leaves 35 for headers.
				Rectangle specialRowSeparatorUIElementRect = rect;
				specialRowSeparatorUIElementRect.Height = 

					Math.Min( rect.Height, band.SpecialRowSeparatorHeightResolved );

				specialRowSeparatorUIElementRect.Y = rect.Bottom - specialRowSeparatorUIElementRect.Height;
				// Shrinking rect here means every later header calculation excludes the separator
				// strip.
				rect.Height -= specialRowSeparatorUIElementRect.Height;

				// Add Special Row Separator UIElement if size more than 0
				//
				if (  specialRowSeparatorUIElementRect.Height > 0 )
				{
					SpecialRowSeparatorUIElement specialRowSeparatorUIElement = 
						(SpecialRowSeparatorUIElement)GridUtils.ExtractExistingElement( oldElements, typeof( SpecialRowSeparatorUIElement ), true );

					if ( null == specialRowSeparatorUIElement )
						specialRowSeparatorUIElement = new SpecialRowSeparatorUIElement( this );

					specialRowSeparatorUIElement.Initialize( rowsContext );
					specialRowSeparatorUIElement.Rect = specialRowSeparatorUIElementRect;

					this.ChildElements.Add( specialRowSeparatorUIElement );
				}
			}


			// The row selector header rect is computed before the early return so its width can
			// later be widened by the group-by extent.
			int rowSelectorWidth = band.RowSelectorExtent;
			Rectangle rowSelectorHeaderRect = new Rectangle( rect.Left, rect.Top, rowSelectorWidth, rect.Height );

			RowSelectorHeaderStyle rowSelectorHeaderStyle = band.RowSelectorHeaderStyleResolved;

			// Cached on the element so other members can read the fixed-header mode and border
			// style from the last layout pass.
			this.usingFixedHeaders = band.UseFixedHeaders;
			this.headerBorderStyle = band.BorderStyleHeaderResolved;

			// Outside the row layout designer, nothing can be positioned without a column scroll
			// region, so no headers are created at all.
			if ( !this.RowLayoutDesignerElement && null == colScrollRegion )
				return;

			Rectangle headerRect = new Rectangle( 0, 0, 0, 0 );

			bool hadVisibleHeader = false;
			bool drawHeaderCut = false;
			
			// The designer element has no band caption, so all lower rows start at the top with a
			// zero offset.
			int headerHeight			= this.RowLayoutDesignerElement ? 0 : band.Header.GetBandHeaderHeight();
			RowColRegionIntersectionUIElement rowColRegionIntersectionAncestor = (RowColRegionIntersectionUIElement)this.GetAncestor( typeof( RowColRegionIntersectionUIElement ) );

			int groupByConnectionLineExtent = 0;

			// The row layout designer has no band header
			if ( !this.RowLayoutDesignerElement )
			{
				int groupByExtent = 0;

				if ( forceAlignLeft )
				{
					// When forced left, the extent is the band's origin in the scroll region, plus
					// the pre-row area when the grid shows group-by rows.
					groupByExtent = rowColRegionIntersectionAncestor.ColScrollRegion.GetBandOrigin( band );

					if ( layout.Rows.IsGroupByRows )
						groupByExtent += band.PreRowAreaExtent;
				}
				else if ( band.HeaderPlacementResolved == HeaderPlacement.OncePerGroupedRowIsland
					|| layout.ViewStyleImpl.IsOutlookGroupBy && layout.ViewStyleImpl.BandHasFixedHeaders( band ) )
				{
					groupByExtent = layout.ViewStyleImpl.CalcGroupByConnectorsExtent( band );
				}

				// The row selector header widens to cover the group-by connector area in every
				// case.
				rowSelectorHeaderRect.Width += groupByExtent;

				// The headers are shifted over the connectors only when they extend over the row selectors.
				if ( RowSelectorHeaderStyle.ExtendFirstColumn == rowSelectorHeaderStyle )
					groupByConnectionLineExtent = groupByExtent;

				// BandHeader UIElement
				//
				if ( band.HeaderVisible )
				{
					// get rect for whole BandHeader UIElement
					//
					if ( band.CardView )
						headerRect = rect;
					else
					{
						headerRect.Y = rect.Top;
						// The band caption spans from the band origin across the full band extent,
						// then is trimmed and extended below.
						headerRect.X = band.Header.GetOnScreenOrigin( colScrollRegion, band.HasRowSelectors );
						headerRect.Height = headerHeight;
						headerRect.Width = band.Header.GetExtent( colScrollRegion );

						// since the Band Header UIElement draws by itself,
						// we don't want to overlap the RowSelector/Header
						// border lines since this causes a doubling
						//
						if ( RowSelectorHeaderStyle.ExtendFirstColumn != rowSelectorHeaderStyle )
						{
							headerRect.X		+= rowSelectorWidth;
							headerRect.Width	-= rowSelectorWidth;
						}

						// Shifts the caption left over the connectors; this is zero unless row
						// selectors are merged into the first column.
						headerRect.X -= groupByConnectionLineExtent;
						headerRect.Width += groupByConnectionLineExtent;

						// If the header is narrower than the available area, extend it to the right.
						//
						if ( headerRect.Right < rect.Right )
							headerRect.Width += rect.Right - headerRect.Right;

						// A left aligned header that starts left of this element is moved to its left edge.
						//
						if ( headerRect.Left < rect.Left )
						{
							AppearanceData appData = new AppearanceData();
							AppearancePropFlags flags		= AppearancePropFlags.TextHAlign;

							band.Header.ResolveAppearance( ref appData, flags );

							if ( HAlign.Left == appData.TextHAlign )
							{
								// Order matters: width is reduced by the overhang before X is
								// moved, otherwise the overhang would compute as zero.
								headerRect.Width	 -= rect.Left - headerRect.Left;
								headerRect.X		 = rect.Left;
							}
						}

						// Merging borders grows the rect by one pixel so adjacent one-pixel
						// borders overlap rather than draw doubled.
						if ( layout.CanMergeAdjacentBorders( this.headerBorderStyle ) )
						{
							Rectangle ownerRect = this.Parent.Rect;

							if ( ownerRect.Top == rect.Top && layout.IsDisplayLayout )
							{
								headerRect.Y		-= 1;
								headerRect.Height	+= 1;
							}

							if ( band.ColHeadersVisibleInSeparateAreaResolved ||
								band.GroupsDisplayed && band.GroupHeadersVisibleInSeparateAreaResolved )
							{
								headerRect.Height	+= 1;
							}

							ownerRect = this.Parent.Rect;
							if ( ownerRect.Left == rect.Left )
							{
								headerRect.X		-= 1;
								headerRect.Width	+= 1;
							}

							ownerRect = this.Parent.Rect;
							if ( ownerRect.Right == rect.Right )
							{
								headerRect.Width	+= 1;
							}
						}
					}

					// create UIElement
					HeaderUIElement headerUIElement = 
						(HeaderUIElement)this.AddElementHelper( oldElements, typeof( HeaderUIElement ), headerRect, band.Header, false, true );

					// An empty clip region is passed so the caption is never clipped by previous
					// fixed-header state.
					if ( headerUIElement != null )
						headerUIElement.InternalSetClipSelfRegion( Rectangle.Empty );
				}
			}

			if ( band.CardView )
				return;

			// Row layout mode returns after delegating to the layout manager; the side-by-side
			// loop below never runs for it.
			if ( band.UseRowLayoutResolved )
			{
				// Row layout headers are not placed side by side, so they are arranged by the
				// header layout manager.
				//
				Rectangle headersAreaRect = rect;

				headersAreaRect.Y += headerHeight;
				headersAreaRect.Height = rect.Bottom - headersAreaRect.Y;

				if ( band.UseFixedHeaders && null != colScrollRegion )
				{
					// Fixed headers shift the area left by the origin delta and widen it by the
					// same amount so the right edge stays put.
					int fixedHeadersOriginDelta = band.GetFixedHeaders_OriginDelta( colScrollRegion );
					headersAreaRect.X -= fixedHeadersOriginDelta;
					headersAreaRect.Width += fixedHeadersOriginDelta;
				}

				LayoutContainerHeaderArea headersArea = band.GetCachedLayoutContainerHeaderArea( );
				headersArea.Initialize( band, headersAreaRect, this, oldElements );
				band.HeaderLayoutManager.LayoutContainer( headersArea, null );

				if ( rowSelectorHeaderStyle == RowSelectorHeaderStyle.SeparateElement ||
					rowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButton ||
					rowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButtonFixedSize )
				{
					this.AddRowSelectorHeaderElement( oldElements, rowSelectorHeaderRect );
				}

				return;
			}

			// Without a column scroll region the headers cannot be positioned.
			if ( colScrollRegion == null )
				return;

			// Right edge of the fixed headers laid out so far; scrolling headers left of it are
			// clipped or dropped.
			int prevHeadersRight = 0;
			HeaderUIElement lastCreatedHeaderUIElement = null;
			bool rightFixedHeaderSeparatorElementAdded = false;

			// headers position each UIElement
			//
			VisibleHeadersCollection visibleHeaders = colScrollRegion.VisibleHeaders;
			int visibleHeaderCount = visibleHeaders.Count;

			// Visible headers of one band are assumed contiguous: skip until this band's first
			// one, then stop at the first header of another band.
			for ( int visibleHeaderIndex = 0; visibleHeaderIndex < visibleHeaderCount; visibleHeaderIndex++ )
			{
				VisibleHeader visibleHeader = visibleHeaders[visibleHeaderIndex];

				if ( null != visibleHeader.Header )
				{
					// only header for this band
					//
					if ( visibleHeader.Header.Band != band )
					{
						if ( hadVisibleHeader )
							break;

						continue;
					}
    
					hadVisibleHeader = true;

					bool isGroup = false;
					bool isLeaf = false;

					if ( visibleHeader.Header.IsGroup )
						isGroup = true;
					else
						isLeaf = true;

					if ( isGroup)
					{
						headerRect.Y = rect.Top + headerHeight;
						headerRect.Height = band.GroupHeaderHeight;
					}

					if ( isLeaf )
					{
						headerRect.Y = rect.Top + headerHeight + band.GroupHeaderHeight;
						// Leaf headers fill the height below the caption and the group header row.
						headerRect.Height = rect.Height - ( headerHeight + band.GroupHeaderHeight );
					}

					headerRect.X = visibleHeader.Header.GetOnScreenOrigin( colScrollRegion, true );
					headerRect.Width = visibleHeader.Header.Extent;
					// With auto-fit extending the last column, the last header is stretched to
					// reach the element's right edge.
					if ( visibleHeader.Header.LastItem )
					{
						if ( layout.AutoFitExtendLastColumn )
						{
							if ( headerRect.Right < rect.Right )
								headerRect.Width += ( rect.Right - headerRect.Right );
						}
					}

					drawHeaderCut = false;

					if ( visibleHeader.Header.FirstItem )
					{
						headerRect.X -= groupByConnectionLineExtent;
						headerRect.Width += groupByConnectionLineExtent;

						// set drawHeaderCut to true so
						// if pre row area w/ no band header, draw a cut in border
						//
						if ( band.PreRowAreaExtent > 0 && !band.HeaderVisible )
							drawHeaderCut = true;
					}

					bool groupHeadersAreSeparate;

					if ( isGroup )
						groupHeadersAreSeparate = band.GroupHeadersVisibleInSeparateAreaResolved;
					else
						groupHeadersAreSeparate = band.ColHeadersVisibleInSeparateAreaResolved;

					if ( groupHeadersAreSeparate )
					{
						if ( layout.CanMergeAdjacentBorders( this.headerBorderStyle ) )
						{
							if ( ! visibleHeader.Header.FirstItem || rect.Left == this.Parent.Rect.Left && layout.IsDisplayLayout )
							{
								headerRect.X		-= 1;
								headerRect.Width	+= 1;
							}

							if ( this.Parent.Rect.Top == rect.Top && ( layout.IsDisplayLayout || band.HeaderVisible ) )										
							{
								if (layout.GroupByBox.HiddenResolved)
								{
									headerRect.Y -= 1;
									headerRect.Height += 1;
								}
							}
						}

						// A header that is completely hidden under the fixed headers gets no element.
						// 
						bool headerIsFixed = false;

						if ( this.usingFixedHeaders )
						{
							headerIsFixed = band.IsHeaderFixed( colScrollRegion, visibleHeader.Header );
							// A scrolling header lying entirely left of the fixed headers' right
							// edge is skipped without creating an element.
							if ( ! headerIsFixed && headerRect.Right <= prevHeadersRight )
								continue;
						}

						if ( RowSelectorHeaderStyle.ExtendFirstColumn != rowSelectorHeaderStyle && 
							visibleHeader.Header.FirstItem )
						{
						   headerRect.X		+= rowSelectorWidth;
						   headerRect.Width	-= rowSelectorWidth;
						}
						
						UIElement groupHeaderUIElement = AddElementHelper( oldElements, typeof( HeaderUIElement ), headerRect, visibleHeader.Header, false, drawHeaderCut );

						// Add the separator for headers fixed on the right only once.
						// 
						if ( !rightFixedHeaderSeparatorElementAdded && this.usingFixedHeaders && band.IsHeaderFixed( colScrollRegion, visibleHeader.Header ) && visibleHeader.Header.FixOnRightResolved )
						{
							Rectangle rightFixedHeaderRect = headerRect;
							// The separator is a 3-pixel strip placed just left of the first
							// right-fixed header.
							rightFixedHeaderRect.X -= 3;
							rightFixedHeaderRect.Width = 3;

							this.AddElementHelper( oldElements, typeof( HeaderUIElement ), rightFixedHeaderRect, visibleHeader.Header, true, drawHeaderCut );
							rightFixedHeaderSeparatorElementAdded = true;
						}

						lastCreatedHeaderUIElement = groupHeaderUIElement as HeaderUIElement;

						if ( lastCreatedHeaderUIElement != null )
						{
							Rectangle clipRect = Rectangle.Empty;

							if ( this.usingFixedHeaders )
							{
								if ( headerRect.Left < prevHeadersRight && !headerIsFixed )
								{
									// Clip keeps only the part right of the fixed headers; e.g. a
									// header spanning 80-150 with prevHeadersRight 100 keeps
									// 100-150.
									clipRect = headerRect;
									clipRect.Width = clipRect.Right - prevHeadersRight;
									clipRect.X = prevHeadersRight;

									// If the clip region is empty, remove the header element from the element tree.
									// 
									if ( clipRect.Width <= 0 )
									{
										this.ChildElements.Remove( lastCreatedHeaderUIElement );
										continue;
									}
								}

								if ( headerIsFixed )
									prevHeadersRight = Math.Max( prevHeadersRight, lastCreatedHeaderUIElement.Rect.Right );
							}

							lastCreatedHeaderUIElement.InternalSetClipSelfRegion( clipRect );
						}
					}

					if ( isGroup && band.ColHeadersVisibleInSeparateAreaResolved )
					{	
						// get child headers, and set rect according to shifts
						// and height adjustment
						//
						if ( ! groupHeadersAreSeparate && RowSelectorHeaderStyle.ExtendFirstColumn != rowSelectorHeaderStyle && 
							visibleHeader.Header.FirstItem )
						{
							headerRect.X		+= rowSelectorWidth;
							headerRect.Width	-= rowSelectorWidth;
						}

						// Group child columns are placed under the group header when column
						// headers form a separate row.
						IEnumerable<UltraGridColumn> headerColumns = visibleHeader.Header.Group.ColumnsResolved;
						if ( null != headerColumns )
						{
							int headerHeight2				= band.GetColumnHeaderHeight();

							// Loop through the header's children
							//
							Rectangle columnHeaderRect1		= new Rectangle( 0, 0, 0, 0 );
							// Counts every column, hidden ones included, so index 0 means the
							// group's first column regardless of visibility.
							int allHeadersIndex				= -1;

							foreach ( UltraGridColumn column in headerColumns )
							{
								allHeadersIndex++;

								if ( column.HiddenResolved )
									continue;

								// get child header's rectangle
								//
								Rectangle columnHeaderRect2 = new Rectangle( 0, 0, 0, 0 );
								// columnHeaderRect1 carries position from one column to the next
								// through the ref call, so columns are visited in order.
								column.CalculateHeaderRect( ref columnHeaderRect1, ref columnHeaderRect2, headerHeight2 );

								// adjust child to be under parent with proper spacing
								//
								columnHeaderRect1.Offset( headerRect.Left + column.RelativeOrigin, headerRect.Bottom );

								if ( visibleHeader.Header.FirstItem )
								{
									// In the first group, the first column widens over the
									// connectors and the rest shift right by the same extent.
									if ( 0 == allHeadersIndex )
										columnHeaderRect1.Width += groupByConnectionLineExtent;
									else
										columnHeaderRect1.X += groupByConnectionLineExtent;
								}

								// Extend the last column header to the right edge when auto-fit extends the last column.
								//
								if ( visibleHeader.Header.LastItem && column.LastItemInLevel && layout.AutoFitExtendLastColumn
									&& columnHeaderRect1.Right < rect.Right )
								{											
									columnHeaderRect1.Width += rect.Right - columnHeaderRect1.Right;
								}

								if ( layout.CanMergeAdjacentBorders( this.headerBorderStyle ) )
								{
									if ( ! column.FirstItemInLevel || ! visibleHeader.Header.FirstItem
										|| this.Parent.Rect.Left == rect.Left )
									{
										if ( ! band.GroupHeadersVisibleInSeparateAreaResolved )
											columnHeaderRect1.X -= 1;
										
										columnHeaderRect1.Width += 1;
									}

									if ( this.Parent.Rect.Top == rect.Top 
										|| band.GroupHeadersVisibleInSeparateAreaResolved 
										|| column.LevelResolved > 0 )
									{
										columnHeaderRect1.Y	   -= 1;
										columnHeaderRect1.Height += 1;
									}
								}

								bool headerIsFixed = false;
								if ( this.usingFixedHeaders )
								{
									headerIsFixed = band.IsHeaderFixed( colScrollRegion, column.Header );
									if ( ! headerIsFixed && columnHeaderRect1.Right <= prevHeadersRight )
										continue;
								}

								if ( RowSelectorHeaderStyle.ExtendFirstColumn != rowSelectorHeaderStyle )
								{
									// Without merged row selectors, the band's first column header
									// narrows by the selector width; other columns in the first
									// group shift left by it.
									if ( column.Header.FirstItem )
										columnHeaderRect1.Width	-= rowSelectorWidth;
									else if ( visibleHeader.Header.FirstItem )
										columnHeaderRect1.X -= rowSelectorWidth;
								}

								lastCreatedHeaderUIElement = this.AddElementHelper( oldElements, typeof( HeaderUIElement ), columnHeaderRect1, column.Header, false,
									drawHeaderCut && !band.GroupHeadersVisibleInSeparateAreaResolved ) as HeaderUIElement;
								
								if ( lastCreatedHeaderUIElement != null )
								{
									Rectangle clipRect = Rectangle.Empty;

									if ( this.usingFixedHeaders )
									{
										if ( columnHeaderRect1.Left < prevHeadersRight && ! headerIsFixed )
										{
											clipRect = columnHeaderRect1;
											clipRect.Width = clipRect.Right - prevHeadersRight;
											clipRect.X = prevHeadersRight;

											// If the clip region is empty, remove the header element from the element tree.
											// 
											if ( clipRect.Width <= 0 )
											{
												this.ChildElements.Remove( lastCreatedHeaderUIElement );
												continue;
											}
										}

										if ( headerIsFixed )
											prevHeadersRight = Math.Max( prevHeadersRight, lastCreatedHeaderUIElement.Rect.Right );
									}

									lastCreatedHeaderUIElement.InternalSetClipSelfRegion( clipRect );
								}
								
								// Only the first child drawn can carry the header cut.
								drawHeaderCut = false;
							}
						}
					}
				}
			}

			if ( rowSelectorHeaderStyle == RowSelectorHeaderStyle.SeparateElement ||
				rowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButton ||
				rowSelectorHeaderStyle == RowSelectorHeaderStyle.ColumnChooserButtonFixedSize )
			{
				this.AddRowSelectorHeaderElement( oldElements, rowSelectorHeaderRect );
			}
		}

		// Add a new UIElement to a new element list.  Steal elements from oldList if free
		//     is available.
		//
		internal UIElement AddElementHelper( UIElementsCollection oldList,
			System.Type type,
			Rectangle rect,
			HeaderBase header,
			bool isRightFixedHeaderSeparator,
			bool bDrawHeaderCut )
		{
			// Headers fully outside this element are not created and null is returned; callers
			// check for null.
			if ( !rect.IntersectsWith( this.rectValue ) )
				return null;

			// Reuses a previously created header element when one is left in the old list.
			HeaderUIElement element = (HeaderUIElement)ExtractExistingElement( oldList, typeof( HeaderUIElement ), true );
	
			if( element == null)
				element = new HeaderUIElement( this );

			element.InitializeHeader( header, isRightFixedHeaderSeparator );

			element.Rect = rect;

			if (element != null)
				ChildElements.Add( element );

			return element;
		}

		internal UIElement AddRowSelectorHeaderElement( UIElementsCollection oldList, Rectangle rect )
		{
			if ( !rect.IntersectsWith( this.rectValue ) )
				return null;

			RowSelectorHeaderUIElement element = (RowSelectorHeaderUIElement)ExtractExistingElement( oldList, typeof( RowSelectorHeaderUIElement ), true );
	
			if( element == null)
				element = new RowSelectorHeaderUIElement( this );

			element.Rect = rect;

			if (element != null)
				ChildElements.Add( element );

			return element;
		}
		
		/// <summary>
		/// draws the back color of the element region
		/// </summary>
		/// <param name="drawParams">UIElement paramaters</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>
		/// draws the non color image background of the region
		/// </summary>
		/// <param name="drawParams">UIElement paramaters</param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>
		/// Gets the border style of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle 
		{
			get 
			{ 
				// This element draws no border or background itself; the child headers draw their
				// own.
				return UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Gets the 3D sides of the element that have 3D borders.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides 
		{
			get 
			{ 
				return 0; 
			}
		}

		/// <summary>
		/// Mirrors the row layout branch of PositionChildElements; keep the two calculations in
		/// step.
		/// </summary>
		internal Rectangle GetRowLayoutAreaRect()
		{
			UltraGridBand band			= this.Band;
			Rectangle rect	= this.Rect;

			int headerHeight = this.RowLayoutDesignerElement ? 0 : band.Header.GetBandHeaderHeight();
							
			Rectangle rowLayoutAreaRect = rect;

			rowLayoutAreaRect.Y			+= headerHeight;
			rowLayoutAreaRect.Height	= rect.Bottom - rowLayoutAreaRect.Y;

			if ( band.HasSpecialRowSeparatorAfterHeaders )
				rowLayoutAreaRect.Height	-= Math.Min( rowLayoutAreaRect.Height, band.SpecialRowSeparatorHeightResolved );

			ColScrollRegion colScrollRegion =
				((RowColRegionIntersectionUIElement)this.GetAncestor( typeof(RowColRegionIntersectionUIElement) )).ColScrollRegion;

			if ( band.UseFixedHeaders && null != colScrollRegion )
			{
				int fixedHeadersOriginDelta = band.GetFixedHeaders_OriginDelta( colScrollRegion );
				rowLayoutAreaRect.X -= fixedHeadersOriginDelta;
				rowLayoutAreaRect.Width += fixedHeadersOriginDelta;
			}

			rowLayoutAreaRect = LayoutContainerHelper.GetContainerRectHelper( band,
				rowLayoutAreaRect, UIElementBorderStyle.None, band.BorderStyleHeaderResolved );

			return rowLayoutAreaRect;
		}
	}
}
