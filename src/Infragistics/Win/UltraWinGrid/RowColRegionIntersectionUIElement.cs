#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
//using SerializableAttribute = Infragistics.Shared.Serialization.UltraSerializableAttribute;
//using SerializableVersionAttribute = Infragistics.Shared.Serialization.UltraSerializableVersionAttribute;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Class that represent the intersection of a RowScrollRegion and a ColScrollRegion
	/// </summary>
	public class RowColRegionIntersectionUIElement : UIElement
	{
		private RowScrollRegion rsr;
		private ColScrollRegion csr;

		private AccessibleObject accessibilityObject;

		private int lastActiveCellBorderThickness;
		private System.Drawing.Pen cachedActiveCellBorderPen;
		private System.Drawing.SolidBrush cachedSelectionOverlayBrush;
		private System.Drawing.Pen cachedSelectionBorderPen;

		private int verifiedRowChildElementsCacheVersion = -1;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent"></param>
		public RowColRegionIntersectionUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>
		/// called to initialize any data we will need
		/// </summary>
		protected internal void Initialize( RowScrollRegion rsr, ColScrollRegion csr )
		{
			this.rsr = rsr;
			this.csr = csr;
			this.PrimaryContext = rsr;

		}

		protected override bool ContinueDescendantSearch( Type type, object[] contexts )
		{
			if ( contexts != null )
			{
				for ( int i = 0; i < contexts.Length; i++ )
				{
					object context = contexts[ i ];
					if ( context != null )
					{
						Type contextType = context.GetType( );

						if ( typeof( RowScrollRegion ) == contextType && (object)this.rsr != context )
							return false;

						if ( typeof( ColScrollRegion ) == contextType && (object)this.csr != context )
							return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// The rowScrollRegion that this element is part of
		/// </summary>
		public RowScrollRegion RowScrollRegion
		{
			get { return this.rsr; }
		}

		/// <summary>
		/// The colScrollRegion that this element is part of
		/// </summary>
		public ColScrollRegion ColScrollRegion
		{
			get { return this.csr; }
		}

		/// <summary>
		/// Returns a given class context. 
		/// </summary>
		/// <param name="type">type of class <i>(e.g. typeof(UltraGridRow) ) </i></param>
		/// <param name="checkParentElementContexts">true to check the parent's elements contexts if no context is found on this element</param>
		/// <returns>Returns the instance of the object if it is found, otherwise returns null.</returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			// all we are concerned with adding here is the colScrollRegion context
			if ( type == typeof(ColScrollRegion) )
				return this.csr;

			return base.GetContext( type, checkParentElementContexts );
		}

		/// <summary>
		/// UIElement over-rides
		/// </summary>
		protected override bool ClipChildren
		{
			get { return true;}
		}

		private static int CalcVisibleRowLevel( VisibleRow vr )
		{
			int levelCt = 0;
			vr = vr.ParentVisibleRow;

			while ( vr != null )
			{
				levelCt++;
				vr = vr.ParentVisibleRow;
			}

			return levelCt;
		}
		
		/// <summary>
		/// This method exists because there are a special class of bands called attached header bands.
		/// These bands are held on rows at a higher level and show only headers. In order to accomodate
		/// this display the element for there band headers should be added before any other rows.
		/// </summary>
		/// <param name="vr"></param>
		/// <param name="oldElements"></param>
		/// <param name="levelRects"></param>
		/// <param name="levelFlags"></param>
		/// <param name="rowConnectorCeilings"></param>
		private void AddAttachedHeaders( VisibleRow vr, Infragistics.Win.UIElementsCollection oldElements,
			Rectangle[] levelRects, bool[] levelFlags, int[] rowConnectorCeilings )
		{
			VisibleRow tempVr = vr.AttachedHeadersRow;
			while ( tempVr != null )
			{
				BandHeadersUIElement tempBandHeadersElem;
				tempBandHeadersElem = this.AddBandHeaderHelper( oldElements, tempVr.Band,
					tempVr, 0, false );
				if ( null != tempBandHeadersElem )
				{
					int levelCt = RowColRegionIntersectionUIElement.CalcVisibleRowLevel( tempVr );
					AddAttachedHeaderHelper( tempBandHeadersElem, levelRects, levelFlags, rowConnectorCeilings, levelCt );
				}
				tempVr = tempVr.AttachedHeadersRow;
			}
		}

		private int CalcRowLevel( UltraGridBand band )
		{
			int levelCt = band.HasSortedColumns ? band.SortedColumns.GroupBySortColumnsCount : 0;
			if ( band.ParentBand != null )
				levelCt += 1 + this.CalcRowLevel( band.ParentBand );
				

			return levelCt;
		}

		private void AddAttachedHeaderHelper( BandHeadersUIElement bandHeadersElem, Rectangle[] levelRects, bool[] levelFlags,
			int[] rowConnectorCeilings, int rowLevel )
		{
			if ( null != bandHeadersElem )
			{
				if ( rowLevel < 0 )
					rowLevel = this.CalcRowLevel( bandHeadersElem.Band );

				Rectangle bandHeadersRect = bandHeadersElem.Rect;
				if ( null != levelRects && null != levelFlags )
				{

					for ( int i = levelRects.Length - 1; i >= 0; i-- )
					{
						if ( levelFlags[ i ] && !levelRects[ i ].IsEmpty && levelRects[ i ].X >= bandHeadersRect.X )
							levelRects[ i ].Y = Math.Max( levelRects[ i ].Y, bandHeadersRect.Bottom );

					}
				}
				SetRowConnectorCeilings( rowConnectorCeilings, bandHeadersRect.Bottom, rowLevel );
			}
		}

		private static void SetRowConnectorCeilings( int[] rowConnectorCeilings, int ceiling, int rowLevel )
		{
			if ( null != rowConnectorCeilings )
			{
				for ( int i = 1 + rowLevel; i < rowConnectorCeilings.Length; i++ )
					rowConnectorCeilings[ i ] = Math.Max( rowConnectorCeilings[ i ], ceiling );
			}
		}

		#region IsPrevSiblingRowFromGroupByRowsCollection and IsNextSiblingRowFromGroupByRowsCollection

		private static bool IsPrevSiblingRowFromGroupByRowsCollection( UltraGridRow row )
		{
			UltraGridRow siblingRow = row.GetVisibleSiblingRow( false, true, IncludeRowTypes.SpecialRows );
			return null != siblingRow ? siblingRow.IsFromGroupByRowsParentCollection : false;
		}

		private static bool IsNextSiblingRowFromGroupByRowsCollection( UltraGridRow row )
		{
			UltraGridRow siblingRow = row.GetVisibleSiblingRow( true, true, IncludeRowTypes.SpecialRows );
			return null != siblingRow ? siblingRow.IsFromGroupByRowsParentCollection : false;
		}

		#endregion // IsPrevSiblingRowFromGroupByRowsCollection and IsNextSiblingRowFromGroupByRowsCollection

		/// <summary>
		/// Called from UIElement.PositionChildElements overriding to position all the child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			// Header and row regeneration errors are swallowed on purpose so that layout still
			// runs with whatever visible headers and rows already exist. Moving these calls after
			// the reads of VisibleRows would lay out stale rows.
			try
			{
				this.csr.RegenerateVisibleHeaders( );
			}
			catch ( Exception )
			{
			}

			try
			{
				this.rsr.RegenerateVisibleRows( );
			}
			catch ( Exception )
			{
			}

			int c;
			int j;

			Infragistics.Win.UIElementsCollection oldElements = this.ChildElements;

			Infragistics.Win.UIElementsCollection oldConnectorCollection = null;
			// Clearing the collection makes every Add below build a fresh child list. Any old
			// element that is not extracted from oldElements and reused is disposed at the end of
			// this method.
			this.childElementsCollection = null;

			// In printing notifications when splitting rows across multiple pages, we need to keep
			// the merged cell elements across multiple position calls. In order to do that, extract
			// and keep all the merged cell elements from the child elements collection.
			//
			Infragistics.Win.UIElementsCollection oldMergedCellElems = null;
			// Merged cell elements are always added last, so they form a contiguous tail of the
			// old child list. Walking backwards and stopping at the first non-merged element
			// collects exactly that tail, and c++ turns the stop index into the first index of the
			// tail.
			c = oldElements.Count - 1;
			while ( c >= 0 )
			{
				MergedCellUIElement mcElem = oldElements[ c ] as MergedCellUIElement;
				if ( null == mcElem )
					break;

				if ( null == oldMergedCellElems )
					oldMergedCellElems = new UIElementsCollection( c );

				oldMergedCellElems.Add( mcElem );

				c--;
			}
			c++;

			// The tail is removed from oldElements so that the generic extraction calls below
			// cannot reuse or dispose these elements. They are handed to
			// PositionMergedCellElements instead.
			if ( null != oldMergedCellElems )
				oldElements.RemoveRange( c, oldElements.Count - c );


			UltraGridLayout layout = this.rsr.Layout;
			VisibleRowsCollection visibleRows = this.rsr.VisibleRows;

			int visibleRowCount = visibleRows.Count;

			ViewStyleBase viewStyle = layout.ViewStyleImpl;
			VisibleRow prevVisibleRow = null;
			UltraGridRow lastRow = null;
			Rectangle elemRect = this.rectValue;
			Rectangle prevRowElemRect = new Rectangle( 0, 0, 0, 0 );
			Rectangle prevConnectorRect = new Rectangle( 0, 0, 0, 0 );

			Rectangle prevBlockRect = new Rectangle( 0, 0, 0, 0 );	

			SiblingRowConnectorUIElement[] parentConnectors = null;
			SiblingRowConnectorUIElement rowConnector = null;
			int minPossibleActiveParentPos = 0;
			int minPossibleActive = 0;
			int maxPossibleActive = 0;
			bool isMultiBandDisplay = viewStyle.IsMultiBandDisplay;
			bool rowsHaveBeenAdded = false;

			if ( ! isMultiBandDisplay )
			{
				UltraGridBand firstBand = layout.BandZero;
				if ( null != firstBand &&
					firstBand.ExpansionIndicatorResolved == ShowExpansionIndicator.Always )
					isMultiBandDisplay = true;
			}

			// Row connectors and multi-band indentation apply only to the full UltraGrid control.
			// Any other UltraGridBase host always lays out as single-band here.
			if (!(layout.Grid is UltraGrid))
				isMultiBandDisplay = false;

			bool fCreateRowConnectors = true;
			if ( fCreateRowConnectors )
				fCreateRowConnectors = RowConnectorStyle.None != layout.RowConnectorStyleResolved;

			if ( isMultiBandDisplay && fCreateRowConnectors )
			{
				// Indexed by HierarchicalLevel, so the array length must cover the deepest band
				// the layout allows.
				parentConnectors = new SiblingRowConnectorUIElement[ layout.MaxBandDepthEnforced ];

				// We need at least two elements for the connectors that expand to the next parents row
				oldConnectorCollection = new UIElementsCollection( Math.Max( 10, visibleRowCount + 5 ) );
			}

			Rectangle[] levelRects = null;
			bool[] levelFlags = null;
			VisibleRow[] levelVisibleRows = null;

			bool anyGroupByRows = false;

			VisibleRow firstVisibleRow = visibleRowCount > 0 ? visibleRows[ 0 ] : null;
			VisibleRow deepestVr = firstVisibleRow;

			// Calc the deepest row (VisibleRow) and determine its row level.
			//
			int rowLevelCount = null != deepestVr ? RowColRegionIntersectionUIElement.CalcVisibleRowLevel( deepestVr ) : 0;

			// The deepest visible row sets the size of the per-level arrays. For example, a row
			// under two group-by parents has level 2, so rowConnectorCeilings gets 3 slots and
			// levelRects gets 2.
			for ( int i = visibleRowCount - 1; i >= 0; i-- )
			{
				VisibleRow tmpVisibleRow = visibleRows[ i ];

				int tmpRowLevelCount = RowColRegionIntersectionUIElement.CalcVisibleRowLevel( tmpVisibleRow );

				if ( tmpRowLevelCount > rowLevelCount )
				{
					rowLevelCount = tmpRowLevelCount;
					deepestVr = tmpVisibleRow;
				}
			}

			int[] levelCeilings = null;

			// The array below contains the bottom of each row level (including level 0)
			//
			int[] rowConnectorCeilings = new int[1 + rowLevelCount];
			
			GridUtils.InitializeArray( rowConnectorCeilings, elemRect.Top );
            
			if ( rowLevelCount > 0 )
			{
				// Initialize parent row arrays
				//
				levelRects = new Rectangle[ rowLevelCount ];
				levelFlags = new bool[ rowLevelCount ];
				levelVisibleRows = new VisibleRow[ rowLevelCount ];
				levelCeilings = new int[ rowLevelCount ];

				for ( int i = 0; i < levelCeilings.Length; i++ )
					levelCeilings[ i ] = 0;
				
				// Loop in forward order in order to initialize the rects and flag arrays
				//
				for ( int i = 0; i < visibleRowCount; i++ )
				{
					VisibleRow levelVr = visibleRows[ i ];

					while ( levelVr != null )
					{
						int tmpLevel = RowColRegionIntersectionUIElement.CalcVisibleRowLevel( levelVr );
						// A row's ancestors can be deeper than the array when a deeper row sits
						// outside the visible set. Those ancestors are skipped by moving up the
						// chain.
						if ( tmpLevel >= levelVisibleRows.Length )
						{
							levelVr = levelVr.ParentVisibleRow;
							continue;
						}
						else
						{
							// Once a level has been filled by an earlier row, every ancestor above
							// it was filled too, so the upward walk can stop.
							if ( null != levelVisibleRows[ tmpLevel ] )
								break;
						}

						Rectangle rowElementRect = levelVr.GetDimensions( 
							this.ColScrollRegion, 
							VisibleRowDimensions.OutsideRow, 
							DimOriginBase.OnScreen
							);

						levelVisibleRows[ tmpLevel ] = levelVr;

						// Only group-by rows take up space on an individual level rect
						//
						if ( levelVr.Row is UltraGridGroupByRow )
						{
							levelRects[tmpLevel] = System.Drawing.Rectangle.Empty;
							levelRects[tmpLevel].X = rowElementRect.X;
							levelRects[tmpLevel].Width = levelVr.Band.IndentationGroupByRowResolved;
							levelRects[tmpLevel].Y = this.RectInsideBorders.Top;
							levelFlags[tmpLevel] = true;
						}
						else
						{
							levelRects[tmpLevel] = System.Drawing.Rectangle.Empty;
							levelFlags[tmpLevel] = false;
						}

						// Move up the chain
						//
						levelVr = levelVr.ParentVisibleRow;
					}
				}
			}

			anyGroupByRows = rowLevelCount > 0;

			VisibleRow previousVisibleRow = null;
			VisibleRow lastConnectedVisibleRow = null;
			int prevLevelCt = -1;
			int lastLevelCt = -1;

			bool printLayout = layout.IsPrintLayout;
			int fixedRowBottom = elemRect.Top;
			int lastNonFixedRowBottom = elemRect.Bottom;

			// PositionFixedHeaders adds to this.ChildElements, so it is pointed at a temporary
			// list. The headers are re-added after all rows, which makes fixed headers paint over
			// the scrolling rows beneath them.
			Infragistics.Win.UIElementsCollection fixedHeadersBackup = this.childElementsCollection;
			this.childElementsCollection = null;
			
			// Headers for the first band are suppressed only when the first visible row is not
			// bottom-fixed. The flag is passed in the rowsHaveBeenAdded slot.
			bool isFirstRowNotBottomFixed = null != firstVisibleRow && FixedRowStyle.Bottom != firstVisibleRow.Row.FixedResolvedLocation;
			Infragistics.Win.UIElementsCollection topFixedNonFixedHeadersColl = null;
			int topFixedHeadersBottom;
			this.PositionFixedHeaders( oldElements, isFirstRowNotBottomFixed,
				levelRects, levelFlags, rowConnectorCeilings,
				out topFixedHeadersBottom );
			topFixedNonFixedHeadersColl = this.childElementsCollection;
			this.childElementsCollection = fixedHeadersBackup;

			// determine if we will add the empty rows element
			bool showEmptyRows = layout.HasEmptyRowSettings ? layout.EmptyRowSettings.ShowEmptyRowsResolved : false;

			int emptyRowAreaTop = Math.Max( elemRect.Top, topFixedHeadersBottom );
			
			for ( int i = 0; i < visibleRowCount; i++ )
			{
				if ( i > 0 )
					previousVisibleRow = visibleRows[i-1];

				VisibleRow nextVisibleRow = visibleRows[i];

				this.AddAttachedHeaders( nextVisibleRow, oldElements, levelRects, levelFlags, rowConnectorCeilings );
				
				Rectangle nextVisibleRowRect = nextVisibleRow.GetDimensions( 
					this.ColScrollRegion, 
					VisibleRowDimensions.OutsideRow, 
					DimOriginBase.OnScreen
					);

				// When printing, a page ends at the first row that would overflow it. The first
				// row is always kept, so the loop still makes progress even if that row is taller
				// than the page.
				if ( printLayout && i > 0 && nextVisibleRow.BottomInClientOverall > elemRect.Bottom )
					break;

				if ( null != previousVisibleRow )
					prevLevelCt = CalcVisibleRowLevel( previousVisibleRow );

				if ( null != lastConnectedVisibleRow )
					lastLevelCt = CalcVisibleRowLevel( lastConnectedVisibleRow );

				UltraGridBand nextBand = nextVisibleRow.Row.Band;
				int nextLevelCt = CalcVisibleRowLevel( nextVisibleRow );

				bool isGroupByRow = nextVisibleRow.Row is UltraGridGroupByRow;
				bool fromGroupByRowCollection = nextVisibleRow.Row.IsFromGroupByRowsParentCollection;

				#region Add Row Elements

				UIElement newRowElem = null;
				BandHeadersUIElement headersElem = null;

				if ( isGroupByRow || nextVisibleRow.Band.CardView )
				{
					newRowElem = this.AddRowHelper( oldElements, ref nextVisibleRowRect, nextVisibleRow, false );

					if ( isGroupByRow && nextVisibleRow.HasHeader )
						headersElem = this.AddBandHeaderHelper( oldElements, nextVisibleRow.Band, nextVisibleRow, 0, false );
				}
				else
				{
					bool skipTopBorder = nextVisibleRow.SkipDblTopBorderDisplay( );
					bool overlapTopBorder = skipTopBorder;

					// If the header has a border and if there are no rows above this row,
					// then we should not overlap the top border.
					if ( overlapTopBorder && nextVisibleRow.HasHeader &&
						layout.CanMergeAdjacentBorders( nextVisibleRow.Band.BorderStyleHeaderResolved ) &&
						layout.CanMergeAdjacentBorders( nextVisibleRow.Band.BorderStyleRowSelectorResolved ) &&
						nextVisibleRow.Band.GetTotalHeaderHeight( ) > 0 )
						overlapTopBorder = false;

					if ( !nextVisibleRow.Row.HiddenResolved )
						newRowElem = this.AddRowHelper( oldElements, ref nextVisibleRowRect, nextVisibleRow,
							overlapTopBorder );

					if ( nextVisibleRow.HasHeader )
					{
						headersElem = AddBandHeaderHelper( oldElements, nextVisibleRow.Band, nextVisibleRow, 0, false );
						RowUIElementBase rowElemBase = newRowElem as RowUIElementBase;
						if ( null != rowElemBase && rowElemBase.Row == nextVisibleRow.Row && skipTopBorder )
							rowElemBase.InitializeTopBorderOverlappedWithHeaders( true );
					}
				}

				if ( !rowsHaveBeenAdded )
					rowsHaveBeenAdded = null != newRowElem;

				// keep track of the fixed bottom start
				FixedRowStyle fixedLocation = nextVisibleRow.Row.FixedResolvedLocation;
				
				// Top-fixed rows push down every deeper connector ceiling, so no connector line is
				// drawn under them. Bottom-fixed rows instead pull up the limit of the scrolling
				// area.
				if ( FixedRowStyle.Top == fixedLocation )
				{
					fixedRowBottom = Math.Max( fixedRowBottom, nextVisibleRowRect.Bottom );
					SetRowConnectorCeilings( rowConnectorCeilings, fixedRowBottom, nextLevelCt );
				}
				else if ( FixedRowStyle.Bottom == fixedLocation )
				{
					lastNonFixedRowBottom = Math.Min( lastNonFixedRowBottom, nextVisibleRowRect.Top );
				}

				// Bottom-fixed rows are excluded because the empty-rows area sits between the last
				// scrolling row and the bottom-fixed rows.
				if ( showEmptyRows && FixedRowStyle.Bottom != fixedLocation )
					emptyRowAreaTop = nextVisibleRowRect.Bottom + nextVisibleRow.Row.RowSpacingAfterResolved;
                   
				// Save the row level rect and indent information for the next pass
				//
				if (anyGroupByRows)
				{
					int nestLevel = CalcVisibleRowLevel(nextVisibleRow);
					if (null != previousVisibleRow)
					{
						// Add connectors for the parent rects that have been abandoned.
						//
						for (c = nestLevel; c < levelRects.Length; c++)
						{
							if (prevLevelCt <= c)
								break;

							if (levelRects[c].IsEmpty || !levelFlags[c])
								continue;

							GroupByRowConnectorUIElement connector =
								(GroupByRowConnectorUIElement)UIElement.ExtractExistingElement(oldElements, typeof(GroupByRowConnectorUIElement), true);

							if ( null == connector )
								connector = new GroupByRowConnectorUIElement( this );

							UltraGridGroupByRow groupByRow = levelVisibleRows[ c ].Row as UltraGridGroupByRow;
							connector.Initialize( groupByRow );

							Rectangle rect = levelRects[ c ];

							// Make sure the top of the group by row connector is under the
							// top fixed rows
							//
							rect.Y = Math.Max( rect.Y, fixedRowBottom );

							int bottom = nextVisibleRowRect.Top;
							if ( null != levelCeilings )
							{
								for ( j = 0; j < c && j < levelCeilings.Length; j++ )
								{
									if ( levelCeilings[ j ] > rect.Top 
										&& levelCeilings[ j ] > 0 
										&& bottom > levelCeilings[ j ] )
										bottom = levelCeilings[ j ];
								}
							}
							// Check to ensure bottom doesn't conflict with band headers' bottom.
							if ( nextVisibleRow.HasHeader && null != headersElem )
							{
								Rectangle bandHeadersRect = headersElem.Rect;
								bottom = bandHeadersRect.Top;
							}

							rect.Height = bottom - rect.Top;

							connector.Rect = rect;

							this.ChildElements.Add( connector );

							// Clearing the flag keeps the closed level from being emitted again by
							// the final loop after the rows.
							levelFlags[c] = false;
						}
					}

					if (nestLevel < levelRects.Length)
					{
						UltraGridGroupByRow groupByRow = nextVisibleRow.Row as UltraGridGroupByRow;
						
						if (null != groupByRow)
						{
							// Only set the bounding rectangle for expanded group by rows.
							//
							levelFlags[nestLevel] = groupByRow.Expanded;
							// A collapsed group-by row gets Y = -1 and a false flag, so no
							// group-by connector is drawn for it.
							levelRects[nestLevel].Y = levelFlags[nestLevel] ? nextVisibleRowRect.Bottom : -1;
							levelVisibleRows[nestLevel] = nextVisibleRow;
						}
					}

					// All parent levels should have bottoms equal to the bottom
					// of the current row
					//
					for (c = 0; c < nestLevel; c++)
					{
						if (!levelRects[c].IsEmpty && levelFlags[c])
							levelRects[c].Height = nextVisibleRowRect.Bottom - levelRects[c].Top;
					}
				}
				#endregion //Add Row Elements

				#region Add Row Connector Elements

				if ( !nextVisibleRow.Band.CardView )
				{
					Rectangle headerElemRect = nextVisibleRowRect;
					if ( null == lastRow && isMultiBandDisplay && nextBand.ParentBand == null && !nextBand.HasChildBands() )
					{
						if ( nextBand.ExpansionIndicatorResolved == ShowExpansionIndicator.Never || 
							nextBand.ExpansionIndicatorResolved == ShowExpansionIndicator.Default )
							isMultiBandDisplay = false;
					}

					if ( isMultiBandDisplay && fCreateRowConnectors )
					{
						bool useAutoPreviewPrevRowElemRect = false;
						bool hasExpansionIndicator = nextVisibleRow.Row.HasExpansionIndicator;

						// If for some reason the VisibleRows collection had to be rebuilt, exit out.
						//						
						if ( visibleRowCount != visibleRows.Count )
							return;

						minPossibleActive = nextBand.HierarchicalLevel;

						// Calculate parent row connector and fold connector rects
						//
						Rectangle rowElemRect = null == newRowElem ? headerElemRect : newRowElem.Rect;
						// The connector elbow meets the row at its vertical middle. For example, a
						// row 20 pixels tall with Top at 100 gives a middle of 111.
						int headerElemMiddle = rowElemRect.Top + 1 +
							rowElemRect.Height / 2;

						UltraGridRow parentRow = nextVisibleRow.Row.ParentRow;
						bool isChildOfGroupByRow = null != parentRow && parentRow is UltraGridGroupByRow;

						// The vertical line starts at the row's middle when the row has no
						// previous sibling to connect from. Otherwise it starts at the ceiling for
						// this level, so it reaches up to the previous sibling or the header.
						prevBlockRect.Y = ( isChildOfGroupByRow && !nextVisibleRow.Row.HasPrevSibling( false, true, IncludeRowTypes.SpecialRows ) ||
							( null != lastRow || IsPrevSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) ||
							( viewStyle.HasMultiRowTiers || minPossibleActive <= 0 ) &&
							( !nextVisibleRow.Row.HasPrevSibling( false, true, IncludeRowTypes.SpecialRows ) &&
							!nextVisibleRow.Row.HasSiblingInPrevSiblingBand( true, true ) ) ) ) ?
							headerElemMiddle - 1 : rowConnectorCeilings[ nextLevelCt ];
						prevBlockRect.Height = headerElemMiddle - prevBlockRect.Top;
						prevBlockRect.X = headerElemRect.Left + nextBand.RowConnectorLineOffset - 2;
						// Five pixels wide, centred two pixels left of the band's connector line
						// offset.
						prevBlockRect.Width = 5;

						if ( hasExpansionIndicator && prevBlockRect.Top > rowConnectorCeilings[ nextLevelCt ] )
							prevBlockRect.Offset( 0, 5 );

						// For the first row laid out, connectors for ancestors that have later
						// siblings are drawn down from the ceiling, because their own rows may
						// have scrolled out of view above.
						if ( null == lastRow )
						{
							bool prevParentRowConnectorAdded = false;
							prevVisibleRow = nextVisibleRow.ParentVisibleRow;

							// Go up the hierarchy since there may be band that have row connector
							// style set on them but none of their rows have any sibling rows.
							//
							while ( null != prevVisibleRow )
							{
								// Row connectors aren't draw for group-by rows
								//
								if ( prevVisibleRow.Row is UltraGridGroupByRow )
								{
									prevVisibleRow = prevVisibleRow.ParentVisibleRow;
									continue;
								}

								if ( !prevVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows )
									&& !prevVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) )
								{
									prevVisibleRow = prevVisibleRow.ParentVisibleRow;
									continue;
								}

								if ( IsNextSiblingRowFromGroupByRowsCollection( prevVisibleRow.Row ) )
								{
									prevVisibleRow = prevVisibleRow.ParentVisibleRow;
									continue;
								}

								prevConnectorRect = prevBlockRect;
								int offset = 0;
								if ( layout.ViewStyleImpl.HasMultiRowTiers && nextBand.UseFixedHeadersResolved( csr ) ) 
								{
									int parentHeaderOrigin = csr.GetBandOrigin( prevVisibleRow.Band )
										+ prevVisibleRow.Band.GetFixedHeaders_OriginDelta( csr );
									int headerOrigin = csr.GetBandOrigin( nextBand )
										+ nextBand.GetFixedHeaders_OriginDelta( csr );
									offset = parentHeaderOrigin - headerOrigin;
								} 
								else 
								{
									offset = prevVisibleRow.Band.GetOrigin( ) - nextBand.GetOrigin( );
								}

								// Subtract out the indentation for group by row. 
								//
								if ( nextVisibleRow.Row is UltraGridGroupByRow )
									offset -= nextBand.CalcGroupByRowIndent(
										(UltraGridGroupByRow)nextVisibleRow.Row );
								prevConnectorRect.Offset( offset, 0 );

								int tmpLevel = CalcVisibleRowLevel( prevVisibleRow );
					
								prevConnectorRect.Y = ( null != lastRow || IsPrevSiblingRowFromGroupByRowsCollection( prevVisibleRow.Row ) || 
									( viewStyle.HasMultiRowTiers || minPossibleActive <= 0 ) &&
									(!prevVisibleRow.Row.HasPrevSibling( false, true, IncludeRowTypes.SpecialRows ) &&
									!prevVisibleRow.Row.HasSiblingInPrevSiblingBand( true, true )) )?
									headerElemMiddle - 1 : rowConnectorCeilings[ tmpLevel ];

								rowConnector = this.AddRowConnectorHelper( oldConnectorCollection, oldElements, 
									prevConnectorRect, prevVisibleRow.Band, prevVisibleRow.Row,
									false );
								if ( null != rowConnector )
								{
									rowConnector.SetRowAboveTipEnabled( true );
									// Stored by band level, so later rows can stretch these
									// connectors down to reach them.
									parentConnectors[ prevVisibleRow.Band.HierarchicalLevel ] = rowConnector;
								}

								prevVisibleRow = prevVisibleRow.ParentVisibleRow;
							}

							prevConnectorRect = prevBlockRect;

							if ( null == lastRow || !lastRow.IsFromGroupByRowsParentCollection )
							{
								if ( !fromGroupByRowCollection )
								{
									if ( hasExpansionIndicator )
										prevConnectorRect.Height = prevConnectorRect.Height - 4;

									if ( !isChildOfGroupByRow || nextVisibleRow.Row.Band.GetChildBandCount( true ) > 0 )
									{
										if ( ( nextVisibleRow.Row.HasPrevSibling( false, true, IncludeRowTypes.SpecialRows ) ||
											!isChildOfGroupByRow && nextVisibleRow.Row.HasSiblingInPrevSiblingBand( true, true ) ) &&
											!IsPrevSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) )
										{
											UltraGridRow prevRelativeRow = nextVisibleRow.Row.GetPrevVisibleRelative( true, true, false );
											if ( null != prevRelativeRow && !( prevRelativeRow is UltraGridGroupByRow ) )
											{
												rowConnector = this.AddRowConnectorHelper( 
													oldConnectorCollection,
													oldElements,
													prevConnectorRect,
													prevRelativeRow.Band,
													prevRelativeRow,
													false
													);
												if ( null != rowConnector )
													rowConnector.SetRowAboveTipEnabled( true );

												prevParentRowConnectorAdded = true;
											}
										}
									}
								}
							}

							// We pass true for the first child parameter to force the parent row connector
							// to always be drawn.
							if ( !viewStyle.HasMultiRowTiers )
							{
								prevVisibleRow = nextVisibleRow.ParentVisibleRow;
								if ( null != prevVisibleRow && 
									!(prevVisibleRow.Row is UltraGridGroupByRow) &&
									!(nextVisibleRow.Row is UltraGridGroupByRow) &&
									!prevParentRowConnectorAdded )
								{
									rowConnector = this.AddRowConnectorHelper( oldConnectorCollection, oldElements,
										prevConnectorRect, prevVisibleRow.Band, prevVisibleRow.Row,
										true );
									if ( null != rowConnector )
										rowConnector.SetRowAboveTipEnabled( true );

									prevParentRowConnectorAdded = true;
								}
							}
					
							if ( prevParentRowConnectorAdded )
							{
								prevBlockRect.Y = prevConnectorRect.Bottom - 1;

								if ( hasExpansionIndicator )
									prevBlockRect.Y += 9;

								prevBlockRect.Height = 1;
							}

							if ( nextVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) ||
								nextVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) && !IsNextSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) )
								useAutoPreviewPrevRowElemRect = true;
						} 
						else if (lastRow.ParentCollection != nextVisibleRow.Row.ParentCollection)
						{
							if ( nextLevelCt < lastLevelCt || !viewStyle.HasMultiRowTiers ) 
							{
								bool prevParentRowConnectorAdded = false;
								VisibleRow tempVisRow = nextVisibleRow;

								// No open connector exists at this level. One is synthesized from
								// the ceiling when neither the parent row nor the previous sibling
								// is currently visible.
								if ( null == parentConnectors[ minPossibleActive ] )
								{
									UltraGridRow prevSiblingRow = tempVisRow.Row.GetVisibleSiblingRow( false, true, IncludeRowTypes.SpecialRows );
									if ( null != tempVisRow.ParentVisibleRow )
									{
										if ( !visibleRows.HasAssociatedVisibleRow( tempVisRow.ParentVisibleRow.Row )
											&& !tempVisRow.ParentVisibleRow.Row.IsFromGroupByRowsParentCollection 
											&& null == prevSiblingRow
											|| null != prevSiblingRow 
											&& !visibleRows.HasAssociatedVisibleRow( prevSiblingRow )
											&& !prevSiblingRow.IsFromGroupByRowsParentCollection
											&& !prevSiblingRow.IsCard )
										{
											prevConnectorRect = prevBlockRect;
											prevConnectorRect.Y = rowConnectorCeilings[ CalcVisibleRowLevel( tempVisRow ) ];
											int tmpVar = hasExpansionIndicator ? 9 : 0;
											int connectorBottom = prevBlockRect.Y - tmpVar;
											prevConnectorRect.Height = connectorBottom - prevConnectorRect.Y;
											if (nextBand != tempVisRow.Band)
											{
												int offset = tempVisRow.Band.GetOrigin() - nextBand.GetOrigin();
												prevConnectorRect.Offset(offset, 0);
											}

											this.AddRowConnectorHelper(oldConnectorCollection, oldElements, prevConnectorRect, 
												nextBand, tempVisRow.Row, false);
											prevParentRowConnectorAdded = true;
										}
									}
								}

								if ( null != parentConnectors[ minPossibleActive ] )
								{
									prevConnectorRect = parentConnectors[ minPossibleActive ].Rect;
									prevConnectorRect.Height = prevBlockRect.Top - prevConnectorRect.Top;
									prevRowElemRect.Height = prevBlockRect.Top - prevRowElemRect.Top;
									if ( hasExpansionIndicator )
										prevConnectorRect.Height -= 8;

									parentConnectors[ minPossibleActive ].Rect = prevConnectorRect;
								}

								minPossibleActiveParentPos = minPossibleActive;
								// Every connector from this row's level down to the deepest level
								// seen so far is closed, because a different parent collection has
								// begun.
								for (; minPossibleActiveParentPos <= maxPossibleActive; minPossibleActiveParentPos++)
									parentConnectors[minPossibleActiveParentPos] = null;

								if ( !nextVisibleRow.Row.HiddenResolved &&
									!fromGroupByRowCollection &&
									!viewStyle.HasMultiRowTiers &&
									!lastRow.IsFromGroupByRowsParentCollection &&
									!prevParentRowConnectorAdded && ! IsPrevSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) )
								{
									int extraHeight = prevBlockRect.Top;
									prevBlockRect.Y = prevRowElemRect.Bottom;
									prevBlockRect.Height = extraHeight - prevRowElemRect.Bottom;

									if ( hasExpansionIndicator )
										prevBlockRect.Height -= 9;

									// Height is clamped to at least 1 so a connector block is
									// never zero or negative in size.
									prevBlockRect.Height = Math.Max( 1, prevBlockRect.Height );

									if ( nextLevelCt > lastLevelCt )
									{
										// Add the row to row connectors for the top row
										//
										prevVisibleRow = nextVisibleRow.ParentVisibleRow;
										if ( null != prevVisibleRow )
										{ 
											prevConnectorRect = prevBlockRect;
											this.AddRowConnectorHelper( 
												oldConnectorCollection, oldElements, 
												prevConnectorRect, prevVisibleRow.Band, 
												prevVisibleRow.Row, true );

											prevBlockRect.Y = prevConnectorRect.Bottom;

											if ( hasExpansionIndicator )
												prevBlockRect.Y += 9;

											prevBlockRect.Height = 1;
										}
									}

									useAutoPreviewPrevRowElemRect = true;
								}
								else if ( nextVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) ||
									nextVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) && !IsNextSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) )
								{
									useAutoPreviewPrevRowElemRect = true;
								}
							} 
							else
							{
								useAutoPreviewPrevRowElemRect = true;
							}
						}
						else if ( nextVisibleRow.Row.HasPrevSibling( false, true, IncludeRowTypes.SpecialRows ) ||
							nextVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) ||
							nextVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) && !IsNextSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) ||
							nextVisibleRow.Row.HasSiblingInPrevSiblingBand( true, true ) && !IsPrevSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) )
						{
							useAutoPreviewPrevRowElemRect = true;
						}
						else
						{
							parentConnectors[minPossibleActiveParentPos] = null;
						}
					
						if ( useAutoPreviewPrevRowElemRect )
						{
							if ( null != parentConnectors[ minPossibleActive ] )
							{
								prevConnectorRect = parentConnectors[minPossibleActive].Rect;
								prevConnectorRect.Height = prevBlockRect.Top - prevConnectorRect.Top;
								if ( hasExpansionIndicator )
									prevConnectorRect.Height -= 9;
								else
									prevConnectorRect.Height++;

								parentConnectors[minPossibleActive].Rect = prevConnectorRect;
							}

							if ( !fromGroupByRowCollection
								&& ( !isChildOfGroupByRow || nextVisibleRow.Row.Band.GetChildBandCount( true ) > 0 )
								&& ( nextVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) 
								|| nextVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) && !IsNextSiblingRowFromGroupByRowsCollection( nextVisibleRow.Row ) ) )
							{
								// A connector that runs past the bottom of this element shows a
								// tip to signal that more rows exist below.
								if ( null != parentConnectors[ minPossibleActive ] &&
									prevBlockRect.Bottom > elemRect.Bottom )
									parentConnectors[ minPossibleActive ].SetRowBelowTipEnabled( true );

								parentConnectors[ minPossibleActive ] = this.AddRowConnectorHelper( oldConnectorCollection, oldElements, 
									prevBlockRect, nextBand, nextVisibleRow.Row, false );

								if ( null != parentConnectors[ minPossibleActive ] && 
									prevBlockRect.Bottom > elemRect.Bottom )
									parentConnectors[ minPossibleActive ].SetRowBelowTipEnabled( true );
							}
							else
							{
								parentConnectors[minPossibleActive] = null;
							}

							// extend the connectors of the parent rows that have following siblings
							prevVisibleRow = nextVisibleRow.ParentVisibleRow;
							while ( null != prevVisibleRow )
							{
								if ( !( prevVisibleRow.Row is UltraGridGroupByRow ) &&
									( prevVisibleRow.Row.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) ||
									prevVisibleRow.Row.HasSiblingInNextSiblingBand( true, true ) ) )
								{
									minPossibleActiveParentPos = prevVisibleRow.Band.HierarchicalLevel;

									if (parentConnectors[minPossibleActiveParentPos] != null)
									{
										prevConnectorRect = parentConnectors[minPossibleActiveParentPos].Rect;
										prevConnectorRect.Height = prevBlockRect.Top - prevConnectorRect.Top;
										if (hasExpansionIndicator && prevConnectorRect.Height > 8)
											prevConnectorRect.Height -= 8;

										parentConnectors[minPossibleActiveParentPos].Rect = prevConnectorRect;
									}
								}

								prevVisibleRow = prevVisibleRow.ParentVisibleRow;
							}
						}

						lastRow = nextVisibleRow.Row;
						maxPossibleActive = minPossibleActive;
						lastConnectedVisibleRow = nextVisibleRow;
					}

					prevRowElemRect = headerElemRect;
				}

				#endregion // Add Row Connector Elements
			}

			//add the fixed empty rows element
			bool _addedOne = false;
			if ( showEmptyRows )
			{
				int overhang = lastNonFixedRowBottom;
				Rectangle rect = elemRect;
				rect.Y = emptyRowAreaTop;
				rect.Height = overhang - rect.Y;
				if ( rect.Height > 0)
				{
					AddEmptyRowsUIElement( oldElements, rect );
					_addedOne = true;
				}
			}


			// Add a element for each nested row level that has it's own rect
			//
			for ( c = 0; null != levelRects && c < levelRects.Length; c++ )
			{
				if (!levelRects[c].IsEmpty && levelFlags[c])
				{
					GroupByRowConnectorUIElement connector = 
						(GroupByRowConnectorUIElement)UIElement.ExtractExistingElement(oldElements, typeof(GroupByRowConnectorUIElement), true);

					if ( null == connector )
						connector = new GroupByRowConnectorUIElement( this );

					connector.Initialize( levelVisibleRows[ c ].Row as UltraGridGroupByRow );

					Rectangle rect = levelRects[ c ];

					// Make sure the top of the group by row connector is under the
					// top fixed rows
					//
					rect.Y = Math.Max( rect.Y, fixedRowBottom );

					int bottom = lastNonFixedRowBottom;
					if ( _addedOne )
						bottom = Math.Min( bottom, emptyRowAreaTop );

					if ( null != levelCeilings )
					{
						for ( j = 0; j < c && j < levelCeilings.Length; j++ )
						{
							if ( levelCeilings[ j ] > rect.Top 
								&& levelCeilings[ j ] > 0 
								&& bottom > levelCeilings[ j ] )
								bottom = levelCeilings[ j ];
						}
					}

					rect.Height = bottom - rect.Top;

					connector.Rect = rect;

					this.ChildElements.Add( connector );
				}
			}

			// After the last row, each ancestor that still has a next sibling gets its connector
			// stretched to the bottom edge, since that sibling lies off screen.
			if ( isMultiBandDisplay && null != lastRow && fCreateRowConnectors )
			{
				while ( null != lastRow )
				{
					if ( !( lastRow is UltraGridGroupByRow ) )
					{
						if ( lastRow.HasNextSibling( false, true, IncludeRowTypes.SpecialRows ) || lastRow.HasSiblingInNextSiblingBand( true, true ) )
						{
							minPossibleActiveParentPos = lastRow.Band.HierarchicalLevel;
							if ( null != parentConnectors[minPossibleActiveParentPos] )
							{
								prevConnectorRect = parentConnectors[minPossibleActiveParentPos].Rect;
								// Since this was the last row, scroll the parent connectors down to the
								// bottom of the screen so that they go all the way down
								prevConnectorRect.Height = elemRect.Bottom - prevConnectorRect.Top;
								parentConnectors[ minPossibleActiveParentPos ].Rect = prevConnectorRect;
								parentConnectors[ minPossibleActiveParentPos ].SetRowBelowTipEnabled( true );
							}
						}
					}

					lastRow = lastRow.ParentRow;
				}
			}

			if ( null != topFixedNonFixedHeadersColl )
				this.ChildElements.AddRange( topFixedNonFixedHeadersColl );
			else if ( !rowsHaveBeenAdded )
				this.PositionFixedHeaders( oldElements,
					false, null, null, null, out topFixedHeadersBottom );

			// Add the new connector collection AFTER the non-fixed rows
			//
			if ( fCreateRowConnectors && oldConnectorCollection != null )
			{
				// Insert the connectors before the first bottom fixed row.
				int bottomFixedRowIndex = int.MaxValue;
				int childElemCount = this.ChildElements.Count;
				// Child order is draw order. Connectors go in just before the first bottom-fixed
				// row so those rows paint over them. If there is no such row, they go at the end.
				for (int i1 = 0; i1 < childElemCount; i1++)
				{
					UltraGridRow row = this.ChildElements[i1].GetContext(typeof(UltraGridRow)) as UltraGridRow;
					if (null != row && row.FixedResolvedLocation == FixedRowStyle.Bottom)
					{
						bottomFixedRowIndex = i1;
						break;
					}
				}
				bottomFixedRowIndex = Math.Min(this.ChildElements.Count, bottomFixedRowIndex);

				this.ChildElements.InsertRange(bottomFixedRowIndex, oldConnectorCollection);
			}
			
			// Merged cells must be positioned after all row elements exist, because they attach
			// themselves to those rows.
			this.PositionMergedCellElements( oldMergedCellElems );

			if ( null != oldMergedCellElems )
				oldMergedCellElems.DisposeElements();

			// Whatever was not reused from the previous pass is disposed here. Returning early
			// above skips this step.
			oldElements.DisposeElements();

			// Records the layout cache version that has been verified. The next pass may then
			// offset elements instead of reinitializing them, but only if this version still
			// matches.
			this.verifiedRowChildElementsCacheVersion = layout.RowChildElementsCacheVersion;
		}

		private SiblingRowConnectorUIElement AddRowConnectorHelper(
			Infragistics.Win.UIElementsCollection newConnectors, 
			Infragistics.Win.UIElementsCollection oldElements,
			Rectangle rcRowConnector, 
			UltraGridBand parentBand, 
			UltraGridRow parentRow,
			bool firstChildConnector)
		{
			if (rcRowConnector.IntersectsWith(this.rectValue))
			{
				// Connectors from rows in a group-by parent collection are never drawn. Null is
				// returned for them, just as for rectangles outside this element.
				if ( null != parentRow && parentRow.IsFromGroupByRowsParentCollection )
					return null;

				SiblingRowConnectorUIElement connector = (SiblingRowConnectorUIElement)UIElement.ExtractExistingElement(
					oldElements,
					typeof(SiblingRowConnectorUIElement), true);

				if ( null == connector )
					connector = new SiblingRowConnectorUIElement( this );

				connector.Initialize( parentBand, parentRow, firstChildConnector);
				connector.Rect = rcRowConnector;
				
				newConnectors.Add(connector);
				return connector;
			}
			return null;
		}

		private void PositionFixedHeaders( Infragistics.Win.UIElementsCollection oldElements,
			bool rowsHaveBeenAdded, 
			Rectangle[] levelRects, bool[] levelFlags, int[] rowConnectorCeilings, 
			out int headersBottom )
		{
			Rectangle rect = this.Rect;
			headersBottom = rect.Top;
			ViewStyleBase viewStyle = this.rsr.Layout.ViewStyleImpl;
			if ( ! viewStyle.HasFixedHeaders && ( ! rowsHaveBeenAdded && 
				this.ColScrollRegion.Layout.SortedBands.Count > 0 ) )
            {
				UltraGridBand firstBand = this.rsr.Layout.SortedBands[0];
				BandHeadersUIElement headersElem = this.AddBandHeaderHelper(oldElements, firstBand, null, 0, false, true);

                if (headersElem != null)
                {
                    rect = headersElem.Rect;
                    headersBottom = rect.Bottom;
                }
			}

			int numFixedBands = 0;
            UltraGridBand[] fixedBands = new UltraGridBand[this.RowScrollRegion.Layout.MaxBandDepthEnforced];
			int fixedHeaderHeight = viewStyle.GetFixedHeaderHeight( );
			bool forceAlignLeft = ! viewStyle.IsMultiBandDisplay;
			viewStyle.GetFixedHeaderBands( this.RowScrollRegion.VisibleRows, fixedBands, ref numFixedBands );
			int lastBottom = -1;

			int deltaHeightFromLastBand = 0;
			for ( int n = 0; n < numFixedBands; n++ )
			{
				UltraGridBand band = fixedBands[ n ];
				if ( null == band )
					continue;

                Rectangle bandRect = new Rectangle(); 
				BandHeadersUIElement bandHeadersElem = this.AddBandHeaderHelper( oldElements,
					band, null, fixedHeaderHeight,
					forceAlignLeft, false, deltaHeightFromLastBand, out bandRect );
				if ( ! bandRect.IsEmpty )
                {
                    lastBottom = Math.Max(lastBottom, bandRect.Bottom);
                }
                   
				if ( null != bandHeadersElem )
				{
					this.AddAttachedHeaderHelper( bandHeadersElem, levelRects, levelFlags, rowConnectorCeilings, -1 );
				}

				// Without multi-row tiers the fixed band headers stack. Each following band is
				// offset by the bottom of the headers placed so far.
				if ( ! viewStyle.HasMultiRowTiers )
					deltaHeightFromLastBand = lastBottom - this.Rect.Top;
			}
			headersBottom = Math.Max( lastBottom, headersBottom );

			RowUIElementBase rowUIElemBase = (RowUIElementBase)this.GetDescendant( typeof( RowUIElementBase ) );
			if ( null != rowUIElemBase )
			{
				// A row that starts under the fixed headers is clipped so it does not paint
				// beneath them. The one-pixel decrement lets the row's top border share the
				// header's bottom line.
				lastBottom--;
				Rectangle rowRect = rowUIElemBase.Rect;

				if ( rowRect.Y < lastBottom )
				{
					int tmp = Math.Min( lastBottom, rowRect.Bottom ) - rowRect.Y;
					rowRect.Y += tmp;
					rowRect.Height -= tmp;
					rowUIElemBase.InternalSetClipSelfRegion( rowRect );
				}
			}
		}

        internal static UIElement ExtractRowElement( UIElement parent, UIElementsCollection elements, UltraGridRow row )
		{
			if ( elements != null )
			{
				UIElement elem = null;
				int lastRowCompatibleElemIndex = -1;

				int count = elements.Count; 
				for ( int i = 0; i < count; i++ )
				{
					elem = elements[i];

					if ( null != elem )
					{
						// The first pass takes an element that already shows this exact row. Taken
						// slots are set to null rather than removed, so the indices stay valid.
						if ( row.HasSameContext( parent, elem ) )
						{
							elements[i] = null;
							return elem;
						}

						lastRowCompatibleElemIndex = i;
					}
				}

				UltraGridCell cellInEditMode = row.Layout.CellInEditMode;
				UltraGridRow otherRow = null != cellInEditMode && cellInEditMode.Row != row ? cellInEditMode.Row : null;

				// The fallback pass reuses any compatible element, searching from the last one. It
				// never takes the element of the row whose cell is in edit mode, which keeps the
				// editor attached to that row. The chosen slot is swapped with the last compatible
				// index, which is then nulled.
				for ( int i = lastRowCompatibleElemIndex; i >= 0; --i )
				{
					elem = elements[i];

					if ( null != elem && row.IsUIElementCompatible( parent, elem ) )
					{
						if ( null == otherRow || !otherRow.HasSameContext( parent, elem ) )
						{
							if ( i != lastRowCompatibleElemIndex )
								elements[ i ] = elements[ lastRowCompatibleElemIndex ];

							elements[lastRowCompatibleElemIndex] = null;
							 
							return elem;
						}
					}
				}
			}
			return null;
		}

		private void AddEmptyRowsUIElement( Infragistics.Win.UIElementsCollection oldElements, System.Drawing.Rectangle rect )
		{
			if ( rect.Height < 0 || rect.Width < 0)
				return;

			EmptyRowsAreaUIElement elem = (EmptyRowsAreaUIElement)UIElement.ExtractExistingElement( 
                oldElements,
				typeof( EmptyRowsAreaUIElement ), true );

			if (elem == null)
			{
				elem = new EmptyRowsAreaUIElement( this );
			}
			elem.Rect = rect;
            this.ChildElements.Add(elem);
		}

        private UIElement AddRowHelper(UIElementsCollection oldElements, ref Rectangle rcElement,
            VisibleRow visibleRow, bool overlapTopBorder)
        {
            // Offsetting is allowed only when the row child element cache has not changed since
            // the last positioning.
            return AddRowHelper(this, oldElements, ref rcElement, visibleRow, overlapTopBorder, this.verifiedRowChildElementsCacheVersion == rsr.Layout.RowChildElementsCacheVersion);
        }

        internal UIElement AddRowHelper(UIElement parentElement, UIElementsCollection oldElements, ref Rectangle rcElement,
            VisibleRow visibleRow, bool overlapTopBorder, bool offsetElementIfPossible)
		{
            UIElement elem = null;
            UltraGridRow row = visibleRow.Row;

            row.AdjustUIElementRect(ref rcElement);

            if (rcElement.IntersectsWith(parentElement.Rect))
            {
                elem = ExtractRowElement(this, oldElements, row);
                Rectangle dirtiedRect = Rectangle.Intersect(parentElement.ClipRect, rcElement);

                if (elem != null && offsetElementIfPossible && row.HasSameContext(this, elem))
                {
                    // If we're able to just offset the element, then do so. Brand new elements
                    // don't invalidate the element, and changes made to an element after it gets
                    // moved around via Offset() will not result in paints.
                    // 
                    Rectangle existingRect = elem.Rect;

                    // A pure offset is valid only for the same left edge and size, and when the
                    // clip rectangle shifts by exactly the same amount. Any other difference needs
                    // a full reinitialize.
                    bool offsetElement = existingRect.Left == rcElement.Left && existingRect.Size == rcElement.Size;

                    HeaderBase lastHeader = row.Band.OrderedHeaders.LastVisibleHeader;
                    // Right-fixed headers keep their position as other content moves, so a plain
                    // offset would misplace them.
                    if (lastHeader != null && lastHeader.FixOnRightResolved && row.Band.IsHeaderFixed(this.ColScrollRegion, lastHeader))
                        offsetElement = false;

                    int offsetX = rcElement.Left - existingRect.Left;
                    int offsetY = rcElement.Top - existingRect.Top;

                    if (offsetElement)
                    {
                        var prevDirtiedRect = row.GetElementLastClipRect(elem);
                        if (!prevDirtiedRect.IsEmpty)
                        {
                            prevDirtiedRect.Offset(offsetX, offsetY);
                            offsetElement = dirtiedRect == prevDirtiedRect;
                        }
                        else
                        {
                            offsetElement = false;
                        }

                        RowUIElementBase rowUIElement = elem as RowUIElementBase;
                        if (rowUIElement != null && rowUIElement.OverlapTopBorder != overlapTopBorder)
                            offsetElement = false;
                    }

                    if (offsetElement)
                        elem.Offset(offsetX, offsetY, true);
                    else
                    {
                        row.InitializeUIElement(elem);
                        elem.Rect = rcElement;
                    }
                }
                else
                {
                    if (elem == null)
                        elem = row.CreateRowUIElement(parentElement);

                    row.InitializeUIElement(elem);
                    elem.Rect = rcElement;
                }

                RowUIElementBase ruie = elem as RowUIElementBase;

                if (ruie != null)
                    ruie.InitializeOverlapTopBorder(overlapTopBorder);

                if (visibleRow.IsCardArea)
                    this.CardRowSizingHelper(elem as CardAreaUIElement);

                parentElement.ChildElements.Add(elem);

                // Add the band header element after for cardview which has bands that are a part
                // of a card row.
                //
                if (visibleRow.IsCardArea)
                    this.AddCardAreaBandHeaderHelper(oldElements, elem, visibleRow);

                row.AfterElementAdded(elem, oldElements, ref rcElement);

                Rectangle clipSelfRect = Rectangle.Empty;

                if (visibleRow.ClipBottomTo >= 0)
                {
                    // ClipBottomTo is measured from the row's top. For example, a row at client Y
                    // 200 with ClipBottomTo 15 clips the element at 215, and only when that point
                    // falls inside the element.
                    int clipBottom = visibleRow.GetTopInClient() + visibleRow.ClipBottomTo;
                    Rectangle rect = elem.Rect;
                    if (clipBottom >= rect.Y && clipBottom < rect.Bottom)
                    {
                        rect.Height = clipBottom - rect.Y;
                        clipSelfRect = rect;
                    }
                }

                row.SetElementClipSelfRect(elem, clipSelfRect);

                row.SetElementLastClipRect(elem, dirtiedRect);
            }

			return elem;
		}

		private void AddCardAreaBandHeaderHelper( Infragistics.Win.UIElementsCollection oldElements,
			UIElement cardAreaElement, VisibleRow visibleRow )
		{
			// The card row needs a header element, so add one. For now make it as wide as the card.
			//
			if ( visibleRow.IsCardArea && visibleRow.HasHeader )
			{
				Rectangle rectForBandHeading = cardAreaElement.Rect;
				rectForBandHeading.Y = visibleRow.GetTopInClient( );
				rectForBandHeading.Height = visibleRow.Band.GetTotalHeaderHeight( );
				this.AddBandHeaderHelper( oldElements, visibleRow.Band, rectForBandHeading, false, visibleRow );
			}
		}

		private void CardRowSizingHelper(CardAreaUIElement cardRowElement)
		{
			// For the root band that doesn't display group-by rows, stretch the card area
			// from its top to the bottom of this element.
			//
			if ( cardRowElement.Rows.Band.Index == 0 &&
				( !cardRowElement.Rows.Band.HasGroupBySortColumns ||
				!cardRowElement.Rows.Band.Layout.ViewStyleImpl.SupportsGroupByRows ) )
			{
				Rectangle rootRect = this.RectInsideBorders;
				rootRect.Y = cardRowElement.Rect.Top;
				rootRect.Height = this.RectInsideBorders.Bottom - rootRect.Top;
				cardRowElement.Rect = rootRect;
				return;
			}

			Rectangle ourClientRect = this.RectInsideBorders;
			Rectangle rwrRect = cardRowElement.Rect;

			cardRowElement.Rect = System.Drawing.Rectangle.Intersect( ourClientRect, rwrRect );

			// The card area gets the width it asks for, capped at the space left to the right. A
			// negative request means it takes all of that space.
			int rwrWidth = ourClientRect.Right - cardRowElement.Rect.Left;
			int actualWidth = cardRowElement.CalculateRequiredCardAreaWidth( rwrWidth );

			int prefWidth;
			if ( actualWidth < 0 )
				prefWidth = rwrWidth;
			else
				prefWidth = Math.Min( rwrWidth, actualWidth );

			rwrRect.Width = prefWidth;

			// Intersect this element with rect inside borders.
			//
			cardRowElement.Rect = Rectangle.Intersect( this.RectInsideBorders, rwrRect );
		}

		private BandHeadersUIElement AddBandHeaderHelper( 
			Infragistics.Win.UIElementsCollection oldElements, UltraGridBand band, VisibleRow vr,
			int fixedHeaderHeight, bool forceAlignLeft )
		{
			return this.AddBandHeaderHelper( oldElements, band, vr, fixedHeaderHeight, forceAlignLeft, false );
		}

		private BandHeadersUIElement AddBandHeaderHelper( 
			Infragistics.Win.UIElementsCollection oldElements, UltraGridBand band, VisibleRow vr,
			int fixedHeaderHeight, bool forceAlignLeft, bool addSummaryFooter )
		{
			Rectangle rect;
			return this.AddBandHeaderHelper( oldElements, band, vr, fixedHeaderHeight, forceAlignLeft, addSummaryFooter,
				0, out rect );
		}

		private BandHeadersUIElement AddBandHeaderHelper(
			Infragistics.Win.UIElementsCollection oldElements, UltraGridBand band, VisibleRow vr,
			int fixedHeaderHeight, bool forceAlignLeft, bool addSummaryFooter,
			int offsetFromRsrTop, out Rectangle headerElemRect )
		{
			int bandOrigin = this.ColScrollRegion.GetBandOrigin(band);

			int bandExtent = this.ColScrollRegion.GetBandExtent( band );
		
			UltraGridLayout layout = band.Layout;
			ViewStyleBase viewStyle = layout.ViewStyleImpl;

			int connectorsExtent = 0;
			
			if ( !forceAlignLeft 
				&& ( HeaderPlacement.OncePerGroupedRowIsland == band.HeaderPlacementResolved
				|| ( viewStyle.IsOutlookGroupBy && viewStyle.BandHasFixedHeaders( band ) ) ) )
			{
				connectorsExtent = viewStyle.CalcGroupByConnectorsExtent( band );
			}

			int preRowAreaExtent = band.PreRowAreaExtent;

			if ( forceAlignLeft )
			{
				// When left-aligned, the band origin folds into the extent, so the header starts
				// at x 0 but keeps its right edge.
				bandExtent = bandExtent + bandOrigin;				
				bandOrigin = 0;

				if ( this.ColScrollRegion.Layout.Rows.IsGroupByRows )
					preRowAreaExtent = 0;
			}

			int xExtent;

			// The bands might have different row layout style.
			//
			if ( RowLayoutStyle.None == band.RowLayoutStyle )
			{
				int bandOffset = bandOrigin - this.ColScrollRegion.Position + band.GetFixedHeaders_OriginDelta( this.ColScrollRegion );
				xExtent = this.ColScrollRegion.Extent - bandOffset;

				HeaderBase lastHeader = band.OrderedHeaders.LastVisibleHeader;

				// Support for fixing header columns on the right.
				//
				if ( null != lastHeader && lastHeader.FixOnRightResolved 
					&& band.IsHeaderFixed( this.ColScrollRegion, lastHeader ) )
				{
					xExtent = Math.Min( xExtent, 
						lastHeader.GetOnScreenOrigin( this.ColScrollRegion, band.HasRowSelectors ) + 
						lastHeader.Extent - bandOffset - this.ColScrollRegion.Origin ) - 1;
				}
			}
			else
			{
				// when row layout is on assume that the max extent is available so
				// that the band header doesn't get clipped
				xExtent = int.MaxValue;
			}

			int x = bandOrigin + preRowAreaExtent + 
				this.ColScrollRegion.Origin - 
				this.ColScrollRegion.Position + band.GetFixedHeaders_OriginDelta( this.ColScrollRegion ) - connectorsExtent;


			int y;
			if ( null == vr )
			{
				Rectangle rectForHeaders = this.Rect;
				y = rectForHeaders.Top + offsetFromRsrTop;
			}
			else
			{
				y = vr.GetTop( ) + this.rsr.Origin;
			}

			headerElemRect = new Rectangle( x, y,
				Math.Min( xExtent, bandExtent - band.GetFixedHeaders_ExtentDelta( this.ColScrollRegion ) ) - preRowAreaExtent
				+ band.GetFixedHeaders_BandHeader_SummaryFooter_RightDelta( this.ColScrollRegion )
				+ connectorsExtent,
				band.GetTotalHeaderHeight( )
				);

			// With multi-row tiers, shorter band headers are pushed down so their bottoms line up
			// at fixedHeaderHeight.
			if ( viewStyle.HasMultiRowTiers && fixedHeaderHeight > 0 
				&& fixedHeaderHeight > headerElemRect.Height )
				headerElemRect.Offset( 0, fixedHeaderHeight - headerElemRect.Height );

			// A header with no width or height is never added, and the caller receives null.
			if ( headerElemRect.Width <= 0 || headerElemRect.Height <= 0 )
				return null;

			BandHeadersUIElement headerElem = this.AddBandHeaderHelper( oldElements,
				band, headerElemRect, forceAlignLeft, vr );

			// If the band has no rows then add the summary footer element.
			//
			if ( addSummaryFooter && null != band && null == band.ParentBand && 
				null != layout && null != layout.Rows && 0 == layout.Rows.Count &&
				null == vr )
			{
				RowsCollection rootRows = layout.Rows;
				if ( rootRows.HasSummaryValues )
				{
					SummaryDisplayAreaContext context = SummaryDisplayAreaContext.BottomScrollingSummariesContext;
					int summaryFooterHeight = rootRows.SummaryValues.GetSummaryFooterHeight( context );

					if ( summaryFooterHeight > 0 )
					{
						Rectangle summaryFooterElemRect = headerElemRect;
						summaryFooterElemRect.Y = summaryFooterElemRect.Bottom;
						summaryFooterElemRect.Height = summaryFooterHeight;
						SummaryFooterUIElement summaryFooterElem = (SummaryFooterUIElement)UIElement.ExtractExistingElement( 
                            oldElements,
							typeof( SummaryFooterUIElement ), true );
						if ( null == summaryFooterElem )
							summaryFooterElem = new SummaryFooterUIElement( this, rootRows );

						summaryFooterElem.Initialize(rootRows, context);
						summaryFooterElem.Rect = summaryFooterElemRect;
						this.ChildElements.Add( summaryFooterElem );
					}
				}
			}

			return headerElem;
		}

		private BandHeadersUIElement AddBandHeaderHelper( 
								Infragistics.Win.UIElementsCollection oldElements,
								UltraGridBand band,
								Rectangle headerRect,
								bool forceAlignLeft,
								VisibleRow visibleRow)
		{
			if (headerRect.IntersectsWith(this.rectValue))
			{
				BandHeadersUIElement elem = (BandHeadersUIElement)UIElement.ExtractExistingElement( 
                    oldElements,
					typeof( BandHeadersUIElement ), true );

				if ( null == elem )
					elem = new BandHeadersUIElement( this );

				// We also need to pass the row collection and the row to
				// intialize the band, so it can determine which headers are fixed
				// and what the first visible header would be.
				//
				RowsCollection rows = null == visibleRow ? null : visibleRow.Row.ParentCollection;
				// Band 0 headers that have no row use the layout's root rows.
				if ( null == rows && 0 == band.Index )
					rows = band.Layout.Rows;

				elem.InitializeBand( band, forceAlignLeft, rows, 
					null == visibleRow || visibleRow.IsCardArea ? null : visibleRow.Row );

				elem.Rect = headerRect;

				this.ChildElements.Add( elem );

				return elem;
			}
			return null;
		}

		/// <summary>
		/// Over-ride - DRAW our background
		/// </summary>
		/// <param name="drawParams">Draw parameters passed in by calling control or parent UIElement (Draw context).</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams  )
		{
		}

		/// <summary>
		/// Over-ride - DRAW our image background.
		/// </summary>
		/// <param name="drawParams">Draw parameters passed in by calling control or parent UIElement (Draw context).</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams  )
		{
		}


		/// <summary>
		/// Called from UIElement.VerifyChildElements overriding to verify each child element
		/// </summary>
		/// <param name="controlElement"></param>
		/// <param name="recursive">recursively verify child elements</param>
		protected override void VerifyChildElements(ControlUIElementBase controlElement, bool recursive )
		{
			// Forceing recursion here
			//
			recursive = true;

			// Disposed children are compacted out in place, keeping the relative order of the
			// surviving elements.
			base.VerifyChildElements( controlElement, recursive );

			if ( recursive && null != childElementsCollection )
			{
				Infragistics.Win.UIElementsCollection elems = childElementsCollection;

				// Get rid of disposed elements from the child elements collection.
				//
				int count = elems.Count;
				int x = 0;
				for ( int i = 0; i < count; i++ )
				{
					if ( ! elems[ i ].Disposed )
					{
						if ( i != x )
							elems[ x ] = elems[ i ];

						x++;
					}
				}
				if ( x < count )
					elems.RemoveRange( x, count - x );
			}
		}

		private static bool AddColumnForMerging( List<UltraGridColumn>[] mergedCols, UltraGridColumn column )
		{
			if ( column.MergedCellEnabledResolved )
			{
				int bandIndex = column.Band.Index;
				// Bands with an index outside the range of the sorted bands are ignored.
				if ( bandIndex >= 0 && bandIndex < mergedCols.Length )
				{
					if ( null == mergedCols[ bandIndex ] )
						mergedCols[ bandIndex ] = new List<UltraGridColumn>( );

					mergedCols[ bandIndex ].Add( column );
					return true;
				}
			}

			return false;
		}

		// Merged cell elements are kept across multiple position calls. Creating and throwing
		// out merged cell elements each time affects performance with lots of merged cells.
		//
		private void PositionMergedCellElements( Infragistics.Win.UIElementsCollection oldMergedCellElems )
		{
			ColScrollRegion csr = this.ColScrollRegion;

			List<UltraGridColumn>[] mergedCols = new List<UltraGridColumn>[csr.Layout.SortedBands.Count];
			bool haveAnyMergedCols = false;

			foreach ( VisibleHeader visibleHeader in csr.VisibleHeaders )
			{
				HeaderBase header = visibleHeader.Header;
				UltraGridColumn column = header.Column;

				if ( null != column )
				{
					haveAnyMergedCols = AddColumnForMerging( mergedCols, column ) || haveAnyMergedCols;
					continue;
				}

				UltraGridGroup group = header.Group;

				if ( null != group )
				{
					foreach ( UltraGridColumn col in group.ColumnsResolved )
						haveAnyMergedCols = AddColumnForMerging( mergedCols, col ) || haveAnyMergedCols;
				}
			}

			if ( !haveAnyMergedCols )
				return;

			Hashtable mergedCellElemHash = new Hashtable( );

			UIElementsCollection childElems = this.ChildElements;

			for ( int i = 0, count = childElems.Count; i < count; i++ )
			{
				RowUIElement rowElem = childElems[i] as RowUIElement;
				UltraGridRow row = null != rowElem ? rowElem.Row : null;

				if ( null == row || null == row.BandInternal )
					continue;

				rowElem.hasMergedCells = false;

				List<UltraGridColumn> mergedColsList = row.BandInternal.Index >= 0 && row.BandInternal.Index < mergedCols.Length ? mergedCols[row.BandInternal.Index] : null;

				if ( null == mergedColsList )
					continue;

				for ( int j = 0, cnt = mergedColsList.Count; j < cnt; j++ )
				{
					UltraGridColumn column = (UltraGridColumn)mergedColsList[j];
					MergedCell mergedCell = column.GetMergedCell( row );

					if ( null == mergedCell )
						continue;

					rowElem.hasMergedCells = true;

					// One merged cell can span several rows. The hash ensures it gets a single
					// element, and every row it covers is added to that element.
					MergedCellUIElement mergedCellElem = (MergedCellUIElement)mergedCellElemHash[mergedCell];

					if ( null != mergedCellElem )
					{
						mergedCellElem.RowElements.Add( rowElem );
						continue;
					}

					int mergedCellTop = mergedCell.GetTopRelativeTo( row );
					int mergedCellHeight = mergedCell.Height;

					// The merged cell is skipped when its height is zero or less, or when it ends
					// at or above this row. For example, top -30 and height 30 gives 30 >= 30, so
					// it is skipped.
					if ( 0 >= mergedCellHeight || -mergedCellTop >= mergedCellHeight )
						continue;

					int mergedCellElemTop;
					Rectangle rect = rowElem.Rect;
					mergedCellElemTop = rect.Y + mergedCellTop;

					mergedCellElem = this.AddMergedCellElement( mergedCell, mergedCellElemTop, mergedCellHeight, oldMergedCellElems );

					if ( null == mergedCellElem )
						continue;

					mergedCellElem.RowElements.Add( rowElem );
					mergedCellElemHash.Add( mergedCell, mergedCellElem );
				}
			}
		}

		private MergedCellUIElement AddMergedCellElement( MergedCell mergedCell, int mergedCellTop, int mergedCellHeight,
			Infragistics.Win.UIElementsCollection oldMergedCellElems )
		{
			MergedCellUIElement newElem = null != oldMergedCellElems ? (MergedCellUIElement)UIElement.ExtractExistingElement(
				oldMergedCellElems, typeof( MergedCellUIElement ), true, mergedCell ) : null;
			if ( null == newElem )					
				newElem = new MergedCellUIElement( this );

			newElem.Initialize( mergedCell, mergedCellTop, mergedCellHeight );
			this.ChildElements.Add( newElem );
			
			return newElem;
		}

		/// <summary>
		/// Returns true if the mouse activity should result in the mouse panning vertically.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get 
			{
				UltraGridBase currentGrid;
				DataAreaUIElement dataAreaElement = this.GetAncestor( typeof( DataAreaUIElement ) ) as DataAreaUIElement;

				if ( null != dataAreaElement )
					currentGrid = dataAreaElement.Layout.Grid as UltraGrid;
				else
					currentGrid = null;

				if ( null != currentGrid )
				{
					// An externally supplied answer, when not null, overrides the default rule
					// that panning follows the scrollbar.
					Nullable<bool> supportsVertMousePanning = currentGrid.
						GetExternalSupportsVerticalMousePanning( currentGrid.ActiveColScrollRegion );
 
					if ( null != supportsVertMousePanning )
						return supportsVertMousePanning.Value;

					// Call WillScrollbarBeShown instead of relying on ScrollbarVisible property.
					//
					if ( currentGrid.ActiveRowScrollRegion.WillScrollbarBeShown( ) )
						return true;
				}

				return false;
			}
		}

        /// <summary>
        /// Returns true if the mouse activity should result in the mouse panning horizontally.
        /// </summary>
        protected override bool SupportsHorizontalMousePanning
        {
            get
            {
				UltraGridBase currentGrid = this.Grid;
				if ( null != currentGrid && currentGrid.ActiveColScrollRegion.WillScrollbarBeShown( ) )
					return true;

			    return false;
            }
        }

		// Helper property to get the grid
		private UltraGridBase Grid
		{
			get
			{
				DataAreaUIElement dataAreaElement = this.GetAncestor( typeof( DataAreaUIElement ) ) as DataAreaUIElement;
				UltraGridLayout layout = dataAreaElement == null ? null : dataAreaElement.Layout;

				return layout == null ? null : layout.Grid;
			}
		}

		/// <summary>
		/// Method invoked when a vertical mouse pan is detected in this element
		/// </summary>
		/// <param name="delta">The magnitude of the pan.</param>
		protected override void OnMousePanVertical(
			int delta)
		{
			int deltaA = Math.Abs(delta);
			int repetition = 1;

			// determine the number of times to repeat
			if( deltaA >= 200 )
				repetition = deltaA / 100;


			UltraGridBase grid = this.Grid;

			// An external handler that returns true consumes the pan, and no scrolling takes
			// place.
			if ( null != grid && grid.ExternalOnMousePanVertical( delta ) )
				return;


			RowScrollAction rowScroll = (delta<0 ? RowScrollAction.LineUp : RowScrollAction.LineDown);

			for ( int i = 1; i <= repetition; i++ )
				this.rsr.Scroll( rowScroll );

		}

		/// <summary>
		/// Method invoked when a horizontal mouse pan is detected in this element
		/// </summary>
		/// <param name="delta">The magnitude of the pan.</param>
		protected override void OnMousePanHorizontal(
			int delta)
		{
			int deltaA = Math.Abs(delta);
			int repetition = 1;

			// determine the number of times to repeat
			if( deltaA >= 100 )
				repetition = deltaA / 50;


			ColScrollAction colScroll = (delta<0 ? ColScrollAction.LineLeft : ColScrollAction.LineRight);

			for ( int i = 1; i <= repetition; i++ )
				this.csr.Scroll( colScroll );
		}

		/// <summary>
		/// Overrides the IsAccessibleElement property to return true
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Overrides the AccessibilityInstance property to return AccessibilityObject created in 
		/// the CreateAccessibilityInstance method.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( null == this.accessibilityObject )
				{
					UltraGridBase grid = this.RowScrollRegion.Layout.Grid;
					if ( null != grid )
					{
						this.accessibilityObject = grid.CreateAccessibilityInstance( this );
					}
				}
				return this.accessibilityObject;
			}
		}

		/// <summary>
		/// Called after the element has been drawn
		/// </summary>
		/// <param name="defaultDrawParams">The parameters used for drawing the element.</param>
		protected override void OnAfterDraw(ref UIElementDrawParams defaultDrawParams)
		{
			base.OnAfterDraw(ref defaultDrawParams);

			UltraGrid grid = this.Control as UltraGrid;

			if ( null == grid )
			{
				DataAreaUIElement dataAreaElement = this.GetAncestor( typeof( DataAreaUIElement ) ) as DataAreaUIElement;

				if ( null != dataAreaElement )
					grid = dataAreaElement.Layout.Grid as UltraGrid;
			}

			if ( grid != null )
			{
				Selected gridSelected = grid.SelectedIfAllocated;

				if ( null != gridSelected )
				{
					System.Drawing.Color selectionOverlayColor = grid.DisplayLayout.SelectionOverlayColorResolved;
					System.Drawing.Color overlayBorderColor = grid.DisplayLayout.SelectionOverlayBorderColorResolved;

					if ( System.Drawing.Color.Empty != selectionOverlayColor || System.Drawing.Color.Empty != overlayBorderColor )
					{
						if ( gridSelected.HasRows )
							this.DrawSelectionOverlay( ref defaultDrawParams, grid.Selected.Rows[ 0 ].Band, true, selectionOverlayColor, overlayBorderColor );
						else if ( gridSelected.HasCells )
							this.DrawSelectionOverlay( ref defaultDrawParams, grid.Selected.Cells[ 0 ].Band, false, selectionOverlayColor, overlayBorderColor );
						else if( gridSelected.HasColumns )
							this.DrawSelectionOverlay( ref defaultDrawParams, grid.Selected.Columns[0].Band, false, selectionOverlayColor, overlayBorderColor );
					}
				}

				UltraGridCell activeCell = grid.ActiveCellInternal;

				// Draw the active cell border
				//
				if ( null != activeCell )
				{
					int drawBorderWidth = activeCell.Band.ActiveCellBorderThicknessResolved;

					Color drawBorderColor = Color.Empty;

					// See if there's any cell border color specified in the appearance
					// of the cell. Only do this if border thickness is the default 1.
					//
					if ( 1 == drawBorderWidth )
					{
						AppearanceData cellAppData = new AppearanceData( );
						AppearancePropFlags aprops = AppearancePropFlags.BorderColor;
						activeCell.Row.ResolveCellAppearance( activeCell.Column, 
							ref cellAppData, ref aprops,
							true, false, ForceActive.Cell, false, false, false, false );

						drawBorderColor = cellAppData.BorderColor;
					}

					// Nothing is drawn for a thin border that has no explicit color.
					if ( drawBorderWidth > 1 || Color.Empty != drawBorderColor )
					{
						CellUIElementBase activeCellElem = activeCell.GetUIElement( this.RowScrollRegion, this.ColScrollRegion ) as CellUIElementBase;
						if ( null != activeCellElem )
						{
							if ( Color.Empty == drawBorderColor )
							{
								AppearanceData tmpAppData = new AppearanceData( );
								AppearancePropFlags tmpAprops = AppearancePropFlags.BorderColor;
								activeCellElem.InternalInitAppearance( ref tmpAppData, ref tmpAprops );
								drawBorderColor = tmpAppData.BorderColor;
							}

							System.Drawing.Pen pen = this.GetCachedActiveCellBorderPen( drawBorderWidth, drawBorderColor );

							// The rect of the cell.
							//
							Rectangle cellRect = UltraGridCell.CalculateCellOverlayRect( activeCellElem, drawBorderWidth, false );

							// Calcualte the maximium possible rect of the border (to account for any
							// offsetting).
							//
							Rectangle borderRect = UltraGridCell.CalculateCellOverlayRect( activeCellElem, drawBorderWidth, true );

							// See if the border somehow fell outside of the element and needs to be clipped out.
							//
							Rectangle clippedRect = activeCellElem.AdjustRectForClipping( borderRect );
							// The clip is narrowed only when part of the border would fall outside
							// the cell's visible area. The previous clip is always restored in the
							// finally block.
							bool clipNeeded = borderRect != clippedRect;

							Region oldRegion = defaultDrawParams.Graphics.Clip;
							Region tmpRegion = null;

							try
							{
								if ( clipNeeded )
								{
									tmpRegion = new Region( clippedRect );
									defaultDrawParams.Graphics.Clip = tmpRegion;
								}

								defaultDrawParams.Graphics.DrawRectangle( pen, cellRect );
								this.lastActiveCellBorderThickness = drawBorderWidth;
							}
							finally
							{
								if ( clipNeeded )
									defaultDrawParams.Graphics.Clip = oldRegion;

								if ( null != tmpRegion )
									tmpRegion.Dispose( );
							}
						}
					}
				}
			}
		}

		internal int LastActiveCellBorderThickness
		{
			get
			{
				return this.lastActiveCellBorderThickness;
			}
		}

		private System.Drawing.Pen GetCachedActiveCellBorderPen( int borderThickeness, System.Drawing.Color color )
		{
			if ( null != this.cachedActiveCellBorderPen &&
				(int)this.cachedActiveCellBorderPen.Width == borderThickeness &&
				this.cachedActiveCellBorderPen.Color == color )
				return this.cachedActiveCellBorderPen;

			if ( null != this.cachedActiveCellBorderPen )
				this.cachedActiveCellBorderPen.Dispose( );

			// Pen used to draw the borders of the active cell.
			this.cachedActiveCellBorderPen = new Pen( color, borderThickeness );

			return this.cachedActiveCellBorderPen;
		}

		/// <summary>
		/// Overriden. Called from DisposableObject.Dispose method.
		/// </summary>
		protected override void OnDispose( )
		{
			if ( null != this.cachedActiveCellBorderPen )
			{
				this.cachedActiveCellBorderPen.Dispose( );
				this.cachedActiveCellBorderPen = null;
			}

			if ( null != this.cachedSelectionBorderPen )
			{
				this.cachedSelectionBorderPen.Dispose( );
				this.cachedSelectionBorderPen = null;
			}

			if ( null != this.cachedSelectionOverlayBrush )
			{
				this.cachedSelectionOverlayBrush.Dispose( );
				this.cachedSelectionOverlayBrush = null;
			}
			
			base.OnDispose( );
		}

		private void DrawSelectionOverlay( ref UIElementDrawParams drawParams, UltraGridBand band, bool isRowSelection,
			System.Drawing.Color selectionColor, System.Drawing.Color borderColor )
		{
			System.Drawing.Region cellRegion = new System.Drawing.Region(System.Drawing.Rectangle.Empty);

			try
			{
				System.Drawing.Region borderRegion = new System.Drawing.Region(System.Drawing.Rectangle.Empty);

				try
				{
					System.Drawing.Region clippingRegion = new System.Drawing.Region(this.Rect);

					try
					{
						// Determine which border sides to draw.
						//
						System.Windows.Forms.Border3DSide borders = System.Windows.Forms.Border3DSide.All;

						// Internal border indicates if the border has hit a situation where we
						// cannot merge two borders.
						//
						bool hasInternalBorder = false;

						// Get the border thickenss to use.
						//
						int borderThickness = band.Layout.SelectionOverlayBorderThicknessResolved;

						// Draw the cell regions through recursion
						//
						this.DrawSelectionOverlayHelper( this, cellRegion, borderRegion, borderThickness,
							isRowSelection, ref borders, ref hasInternalBorder, clippingRegion,
							(borders & System.Windows.Forms.Border3DSide.Right) != 0 );

						System.Drawing.Region oldClip = drawParams.Graphics.Clip;

						// Draw the overlay with the background color
						//
						if ( System.Drawing.Color.Empty != selectionColor && selectionColor.A > 0 )
						{
							System.Drawing.SolidBrush solidBrush = GetCachedSelectionOverlayBrush( selectionColor );

							try
							{
								drawParams.Graphics.Clip = clippingRegion;
								drawParams.Graphics.FillRegion( solidBrush, cellRegion );
							}
							finally
							{
								drawParams.Graphics.Clip = oldClip;
							}
						}

						// Draw the Border
						//
						if ( System.Drawing.Color.Empty != borderColor && borderColor.A > 0 && borderThickness > 0 )
						{
							System.Drawing.RectangleF[] regionsScans = borderRegion.GetRegionScans(new System.Drawing.Drawing2D.Matrix());

							// A border is drawn only when the selection forms one rectangle. A
							// region made of several scans gets the fill but no outline.
							if ( null != regionsScans && 1 == regionsScans.Length )
							{
								System.Drawing.Pen borderPen = this.GetCachedSelectionBorderPen( borderThickness, borderColor );

								System.Drawing.Rectangle borderRect = System.Drawing.Rectangle.Truncate( regionsScans[ 0 ] );

								// Inflate the rectangle contained in the border region so we don't
								// draw on top of cells
								//
								if( false == isRowSelection )
								{
									int spacing = band.CellSpacingResolved;
									borderRect.Inflate(-spacing, -spacing);
								}

								drawParams.Graphics.Clip = clippingRegion;

								try
								{
									if(System.Windows.Forms.Border3DSide.All == borders)
									{
										drawParams.Graphics.DrawRectangle( borderPen, borderRect );
									}
									else
									{
										System.Drawing.Point pbl = new System.Drawing.Point(borderRect.X, borderRect.Bottom);
										System.Drawing.Point pbr = new System.Drawing.Point(pbl.X + borderRect.Width, pbl.Y);
										System.Drawing.Point ptr = new System.Drawing.Point(borderRect.Right, borderRect.Top);

										if((borders & System.Windows.Forms.Border3DSide.Left) != 0)
											drawParams.Graphics.DrawLine(borderPen, new System.Drawing.Point(borderRect.Location.X, borderRect.Location.Y - (borderThickness / 2)), 
												new System.Drawing.Point(pbl.X, pbl.Y + (borderThickness / 2)));

										if((borders & System.Windows.Forms.Border3DSide.Bottom) != 0)
											drawParams.Graphics.DrawLine(borderPen, pbl, pbr);

										if((borders & System.Windows.Forms.Border3DSide.Right) != 0)
											drawParams.Graphics.DrawLine(borderPen, new System.Drawing.Point(pbr.X, pbr.Y + (borderThickness / 2)), 
												new System.Drawing.Point(ptr.X, ptr.Y - (borderThickness / 2)));

										if((borders & System.Windows.Forms.Border3DSide.Top) != 0)
											drawParams.Graphics.DrawLine(borderPen, ptr, borderRect.Location);
									}
								}
								finally
								{
									drawParams.Graphics.Clip = oldClip;
								}
							}
						}
					}
					finally
					{
						if(null != clippingRegion)
							clippingRegion.Dispose();
					}
				}
				finally
				{
					if(null != borderRegion)
						borderRegion.Dispose();
				}
			}
			finally
			{
				if(null != cellRegion)
					cellRegion.Dispose();
			}
		}

		private void DrawSelectionOverlayHelper( UIElement parent, Region cellRegion, Region borderRegion, int borderThickness, bool isRowSelection,
			ref Border3DSide borders, ref bool hasFoundSelection, Region clippingRegion, bool hadInitialRightBorder )
		{
			foreach(UIElement elem in parent.ChildElements)
			{
				RowCellAreaUIElement rowCellArea = elem as RowCellAreaUIElement;

				if( null == rowCellArea )
				{
					if( elem.HasChildElements )
					{
						this.DrawSelectionOverlayHelper( elem, cellRegion, borderRegion, borderThickness, isRowSelection,
							ref borders, ref hasFoundSelection, clippingRegion, hadInitialRightBorder );
					}

					continue;
				}

				if( isRowSelection )
				{
					// For row overlay, just add this rect to the region and stop because we don't
					// need to go through the recursion.
					//
					UltraGridRow row = rowCellArea.Row;

					if(row.Selected)
					{
						Rectangle rect = rowCellArea.Rect;
						cellRegion.Union(rect);

						// The border rectangle is grown so a pen of this width, centered on the
						// edge, covers the cell. For example, thickness 3 gives offset 1 and the
						// rectangle is then shrunk by 1. Thickness 4 gives offset 1.
						int offset = borderThickness / 2;

						if(0 == borderThickness % 2)
							offset--;

						rect.Inflate(offset, offset);

						// Adjust the region for odd thicknesses
						if(borderThickness % 2 != 0)
						{
							rect.Width = rect.Width - 1;
							rect.Height = rect.Height - 1;
						}

						// Union the border region with the possibly modified cell region
						borderRegion.Union(rect);

						RowUIElementBase elemRowBase = rowCellArea.GetAncestor(typeof(RowUIElementBase)) as RowUIElementBase;

						if( null != elemRowBase )
						{
							Rectangle rsrClipSelfRect = elemRowBase.GetResolvedClipSelfRect( );

							// Any part of a row that is clipped, for example under fixed headers
							// or rows, is excluded so the overlay does not paint there.
							if( rsrClipSelfRect.Bottom != elemRowBase.Rect.Bottom )
							{
								Rectangle scrolledClipRect = new Rectangle( this.Rect.X, rsrClipSelfRect.Bottom, this.Rect.Width,
									this.Rect.Height );

								clippingRegion.Exclude( scrolledClipRect );
							}

							if( rsrClipSelfRect.Top != elemRowBase.Rect.Top )
							{
								Rectangle scrolledClipRect = new Rectangle( this.Rect.X, this.Rect.Y, this.Rect.Width,
									rsrClipSelfRect.Top - this.Rect.Top );

								clippingRegion.Exclude( scrolledClipRect );
							}
						}

						// The top border is dropped when the selection continues from a selected
						// previous row in the same collection. It is flipped with XOR, and only
						// before the first selected row is found, so it flips at most once.
						if(false == hasFoundSelection &&
							(borders & Border3DSide.Top) != 0)
						{
							UltraGridRow prevRow = row.GetPrevVisibleRow( );
							if ( null != prevRow && prevRow.ParentCollection == row.ParentCollection )
							{
								if(prevRow.Selected)
								{
									if(-1 == prevRow.VisibleIndex || !hasFoundSelection)
									{
										borders ^= Border3DSide.Top;
									}
								}
							}
						}

						hasFoundSelection = true;
					}
				}
				else
				{
					bool prevIsSelected = false;
					CellUIElement selectedCellUIElement = null;

					System.Drawing.Rectangle regionRect = System.Drawing.Rectangle.Empty;

					foreach(UIElement childElement in rowCellArea.ChildElements)
					{
						CellUIElement elem2 = childElement as CellUIElement;
						if(null != elem2)
						{
							if(elem2.Cell.Selected ||
								elem2.Column.Header.Selected)
							{
								Rectangle first;

								first = UltraGridCell.CalculateCellOverlayRect(elem2, 0, false);
								cellRegion.Union(first);

								first = elem2.Rect;

								System.Drawing.Rectangle rowCellAreaRect = (null == elem2.Parent) ? first : elem2.Parent.Rect;

								// The cell is moved down one pixel when it sits one pixel above
								// its cell area, so the overlay does not cover the shared top
								// edge.
								if(rowCellAreaRect.Top - 1 == first.Top)
								{
									first.Y = first.Y + 1;
									first.Height = first.Height - 1;
								}

								System.Drawing.Rectangle resolvedClipSelfRect = elem2.GetResolvedClipSelfRect( );

								// Clip out the left portion of the parent element
								//
								if( first.Left != resolvedClipSelfRect.Left )
								{
									// Overlap the borders between merged cells.
									//
									int tmpVar = elem2.CanMergeBorderSide( Border3DSide.Left ) ? 1 : 0;

									// Use the clip self rect which is relative to the parent 
									Rectangle scrolledClipRect = new Rectangle( 
										this.Rect.X, 
										this.Rect.Y, 
										resolvedClipSelfRect.Left - tmpVar, 
										this.Rect.Height );

									clippingRegion.Exclude( scrolledClipRect );
								}

								// Clip out the top portion of the parent element
								//
								if( first.Top != resolvedClipSelfRect.Top )
								{
									Rectangle scrolledClipRect = new Rectangle( 
										this.Rect.X, 
										this.Rect.Y, 
										this.Rect.Width, 
										resolvedClipSelfRect.Top - this.Rect.Top );

									clippingRegion.Exclude( scrolledClipRect );
								}

								// Clip out the right portion of the parent element
								//
								if( first.Right != resolvedClipSelfRect.Right )
								{
									// Use the clip self rect which is relative to the parent 
                                    Rectangle scrolledClipRect = new Rectangle(
										resolvedClipSelfRect.Right,
										this.Rect.Y,
										this.Rect.Width,
										this.Rect.Height);

									clippingRegion.Exclude( scrolledClipRect );
								}

								// Clip out the bottom portion of the parent element
								//
								if( first.Bottom != resolvedClipSelfRect.Bottom )
								{
									// Use the clip self rect which is relative to the parent 
                                    Rectangle scrolledClipRect = new Rectangle(
										this.Rect.X,
										resolvedClipSelfRect.Bottom,
										this.Rect.Width,
										this.Rect.Height);

									clippingRegion.Exclude( scrolledClipRect );
								}

								first = UltraGridCell.CalculateCellOverlayRect(elem2, borderThickness, false);

									
								// For every element only deal with the left border once
								//
								if(false == prevIsSelected)
								{
									prevIsSelected = true;

									// If the left border is set we need to check whether it should be removed
									//
									if((borders & Border3DSide.Left) != 0)
									{
										UltraGridCell[] cells = elem2.Cell.GetAllCellsFromPosition( false, null );

										// If the columns has only one cell it means that this cell isn't split at all
										// in which case we can remove the border in this area.
										//
										if(1 == cells.Length)
										{
											if( elem2.ClipRect.X > first.X )
												borders ^= Border3DSide.Left;
										}
										else
										{
											// Check to see if a cell further to the left is selected and if it is we
											// should remove the border, since a spanlist further to the left will draw
											// themselves.
											//
											for(int count = cells.Length - 2; count >= 0; count--)
											{
												if(cells[count].Selected)
												{
													borders = borders ^ Border3DSide.Left;
													break;
												}
											}
										}
									}
								}

								first.Inflate(elem2.Cell.Band.CellSpacingResolved, elem2.Cell.Band.CellSpacingResolved);

								// The previous cell's rectangle is committed only when a new
								// selected cell arrives. The last one is committed after the loop,
								// where it may be widened.
								if(System.Drawing.Rectangle.Empty != regionRect)
								{
									borderRegion.Union(regionRect);
								}

								regionRect = first;

								if(false == hasFoundSelection &&
									(borders & Border3DSide.Top) != 0)
								{
									UltraGridRow tempRow = elem2.Row.GetPrevVisibleRow( );
									if ( null != tempRow && tempRow.ParentCollection == elem2.Row.ParentCollection )
									{
										// Only remove the top border if the previous row's same column
										// is selected or the header of the column is selected.
										//
										if ( elem2.Column.Header.Selected	|| tempRow.Cells[ elem2.Cell.Column ].Selected )
										{
											if( -1 == tempRow.VisibleIndex || !hasFoundSelection )
											{
												borders ^= Border3DSide.Top;
											}
										}
									}
								}

								hasFoundSelection = true;
								selectedCellUIElement = elem2;
							}
						}
					}

					if(System.Drawing.Rectangle.Empty != regionRect)
					{
						// When a selected cell continues to the right beyond this region, the
						// right border is removed and the overlay extends to this element's right
						// edge.
						if(null != selectedCellUIElement && hadInitialRightBorder)
						{
							UltraGridCell[] cells = selectedCellUIElement.Cell.GetAllCellsFromPosition( true, null );

							for(int i = 1; i < cells.Length; i++)
							{
								if(cells[i].Selected)
								{
									borders = borders ^ Border3DSide.Right;

									if(this.Rect.Right > regionRect.Right)
									{
										regionRect.Width += (this.Rect.Right - regionRect.Right);
									}

									break;
								}
							}
						}

						borderRegion.Union(regionRect);
					}
				}
			}
		}

		private System.Drawing.SolidBrush GetCachedSelectionOverlayBrush( System.Drawing.Color color )
		{
			if( null != this.cachedSelectionOverlayBrush && 
				this.cachedSelectionOverlayBrush.Color == color)
				return this.cachedSelectionOverlayBrush;

			if( null != this.cachedSelectionOverlayBrush )
				this.cachedSelectionOverlayBrush.Dispose();

			// Brush used to draw the background of a row overlay.
			this.cachedSelectionOverlayBrush = new System.Drawing.SolidBrush(color);

			return this.cachedSelectionOverlayBrush;
		}

		private System.Drawing.Pen GetCachedSelectionBorderPen( int borderThickeness, System.Drawing.Color color )
		{
			if( null != this.cachedSelectionBorderPen && 
				(int)this.cachedSelectionBorderPen.Width == borderThickeness &&
				this.cachedSelectionBorderPen.Color == color)
				return this.cachedSelectionBorderPen;

			if( null != this.cachedSelectionBorderPen )
				this.cachedSelectionBorderPen.Dispose();

			// Pen used to draw the borders of a row overlay.
			this.cachedSelectionBorderPen = new System.Drawing.Pen(color, borderThickeness);

			return this.cachedSelectionBorderPen;
		}

		#region RowColRegionAccessibleObject Class

		/// <summary>
		/// The accessibility object for the RowColRegionIntersectionUIElement which represents the 
		/// intersection of the the row and column scroll regions.
		/// It's role is Grouping since this is the highest container for the items shown within the 
		/// grid's viewing area.
		/// </summary>
        public class RowColRegionAccessibleObject : Infragistics.Win.UIElementAccessibleObject
		{	
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="rowColElement"></param>
			public RowColRegionAccessibleObject( RowColRegionIntersectionUIElement rowColElement ) : 
				base( rowColElement, AccessibleRole.Grouping, 
				Infragistics.Shared.SR.GetString("AccessibleName_RowColRegion"))
			{
				this.rowColElement = rowColElement;
			}

			/// <summary>
			/// Overrides the DefaultAction property and displays the 
			/// DefaultAction_RowColRegion for this element.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return Infragistics.Shared.SR.GetString("DefaultAction_RowColRegion");
				}
			}

			/// <summary>
			/// Overrides the DoDefaultAction method and acitivates the given RowScrollRegion and ColScrollRegion
			/// on the UltraGridBase.
			/// </summary>
			public override void DoDefaultAction() 
			{
				if(!this.rowColElement.Enabled)
					return;

				RowScrollRegion rsr = this.rowColElement.RowScrollRegion;
				ColScrollRegion csr = this.rowColElement.ColScrollRegion;

				if(null != rsr && null != csr)
				{
					rsr.Layout.Grid.ActiveRowScrollRegion = rsr;
					csr.Layout.Grid.ActiveColScrollRegion = csr;
				}
			}

			/// <summary>
			/// Get the child accessibility item.
			/// </summary>
			/// <param name="index">The index of the child.</param>
			/// <returns>A null reference.</returns>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			/// <summary>
			/// Retrieves the number of children that belong to an accessible object.
			/// </summary>
			/// <returns>0</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Retrieves the object that has the current keyboard focus.
			/// </summary>
			/// <returns>A null reference.</returns>
			public override AccessibleObject GetFocused() 
			{ 
				return null;
			}

			/// <summary>
			/// Overrides the GetSelected method.
			/// </summary>
			/// <returns>A null reference.</returns>
			public override AccessibleObject GetSelected() 
			{
				UltraGridBase grid = this.Grid;

				if(grid == null)
					return null;
					
				// Determine whether this is the RowColRegion for the active row and column scroll regions
				//
				if(grid.ActiveColScrollRegion == this.rowColElement.ColScrollRegion)
				{
					RowScrollRegion activeRowScrollRegion = grid.ActiveRowScrollRegion;
				}
				return null;
			}

			/// <summary>
			/// Overrides the HitTest method returning the accessible item at the give x and y coordinates.
			/// </summary>
			/// <param name="x">The x coordinate</param>
			/// <param name="y">The y coordinate</param>
			/// <returns>The accessible item at the given x and y coordinates.</returns>
			public override AccessibleObject HitTest(int x, int y) 
			{
				UltraGridBase grid = this.Grid;

				if(grid == null)
					return this.AccessibleObject;

				Point pointToTest = new Point( x, y );

				if ( !this.Bounds.Contains( pointToTest ) )
					return null;

				// Determine whether this is the RowColRegion for the active row and column scroll regions
				//
				RowScrollRegion activeRowScrollRegion = grid.DisplayLayout.ActiveRowScrollRegion;
				ColScrollRegion activeColScrollRegion = grid.DisplayLayout.ActiveColScrollRegion;

				// Rows and headers are hit-tested only for the intersection of the active row and
				// column regions. For any other intersection the hit is the region itself.
				if(	rowColElement.RowScrollRegion == activeRowScrollRegion &&
					rowColElement.ColScrollRegion == activeColScrollRegion )
				{
					foreach ( VisibleRow visibleRow in activeRowScrollRegion.VisibleRows )
					{
						Rectangle bounds = visibleRow.Row.AccessibilityObject.Bounds;
						if ( bounds.Contains( pointToTest ) )
							return visibleRow.Row.AccessibilityObject.HitTest( x, y );
					}

					UIElement elem = this.UIElement.ElementFromPoint( grid.EditorContainerControl.PointToClient( new Point(x, y) ) );
					if ( null != elem )
					{
						BandHeadersUIElement bandHeadersElem = elem.GetAncestor(typeof(BandHeadersUIElement)) as BandHeadersUIElement;
						if ( null != bandHeadersElem )
						{
							AccessibleObject colHeadersAccObj;

							// The row associated with this band headers element might not be the same as the row
							// we are testing, so use the row's column headers accessibility object when there is one.
							UltraGridRow row = bandHeadersElem.GetContext( typeof( UltraGridRow ), false ) as UltraGridRow;
							if ( row != null )
								colHeadersAccObj = row.ColHeadersAccessibilityObject;
							else
								colHeadersAccObj = bandHeadersElem.Band.ColHeadersAccessibilityObject;

							if ( null != colHeadersAccObj )
							{
								Rectangle bounds = colHeadersAccObj.Bounds;
								if ( bounds.Contains( pointToTest ) )
									return colHeadersAccObj.HitTest( x, y );
							}

							return base.HitTest( x, y );
						}

						// If we are on the card label of a card area, we need to get the accessibility object for
						// the labels of the child row, not the card area itself.
						//
						CardLabelAreaUIElement cardLabel = elem.GetAncestor( typeof( CardLabelAreaUIElement ) ) as CardLabelAreaUIElement;
						
						if ( null != cardLabel )
						{
							AccessibleObject colHeadersAccObj2;

							if (cardLabel.CardAreaElement != null &&
								cardLabel.CardAreaElement.Rows != null &&
								cardLabel.CardAreaElement.Rows.ParentRow != null )
							{
								colHeadersAccObj2 = cardLabel.CardAreaElement.Rows.ParentRow.ChildBands[ cardLabel.Band ].CardLabelsAccessibilityObject;
							}
							else
							{
								UltraGridRow rowForLabel = cardLabel.GetContext( typeof( UltraGridRow ), false ) as UltraGridRow;

								if ( rowForLabel != null )
									colHeadersAccObj2 = rowForLabel.ColHeadersAccessibilityObject;
								else
									colHeadersAccObj2 = cardLabel.Band.ColHeadersAccessibilityObject;
							}

							if ( null != colHeadersAccObj2 )
							{
								Rectangle bounds = colHeadersAccObj2.Bounds;

								if ( bounds.Contains( pointToTest ) )
									return colHeadersAccObj2.HitTest( x, y );
							}

							return base.HitTest( x, y );
						}

						CardAreaUIElement cardAreaElem = elem.GetAncestor( typeof( CardAreaUIElement ) ) as CardAreaUIElement;
						if ( null != cardAreaElem )
						{
							AccessibleObject cardScrollbarAccObj = cardAreaElem.Band.CardScrollbarAccessibilityObject;
							if ( null != cardScrollbarAccObj )
							{
								Rectangle bounds = cardScrollbarAccObj.Bounds;
								if ( bounds.Contains( pointToTest ) )
									return cardScrollbarAccObj.HitTest( x, y );
							}
						}
					}
				}

				return base.HitTest(x, y);
			}

			/// <summary>
			/// Overrides the Navigate method to determine if the given navigation request
			/// will provide a child other than this element.
			/// </summary>
			/// <param name="navdir">The direction of the navigation request</param>
			/// <returns></returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir) 
			{
				// if there is no grid return null
				if ( this.DataAreaElement == null ) 
					return null;

				UltraGridBase grid = this.Grid;

				if(grid == null)
					return null;

				// Check to see if the Row / Col Scroll Region associated with this element
				// is the Active RowColScrollRegion for UltraGrid i.e. the lowest level child object.
				//
				RowScrollRegion rsr = this.rowColElement.RowScrollRegion;
				ColScrollRegion csr = this.rowColElement.ColScrollRegion;

				switch (navdir) 
				{
					case AccessibleNavigation.FirstChild:
						if(grid.ActiveColScrollRegion == csr &&
							grid.ActiveRowScrollRegion == rsr)
						{
							// With the template add row at the top, it is the first child.
							// Otherwise the first child is the first row, and with no rows it is
							// band 0's card scrollbar.
							if(grid.Rows.TemplateRowLocationDefault == TemplateAddRowLocation.Top)
							{
								return grid.Rows.TemplateAddRow.AccessibilityObject;
							}
							else if(grid.Rows.Count > 0)
							{
								return grid.Rows[0].AccessibilityObject;
							}
							else if( null != grid.DisplayLayout.SortedBands[0].CardScrollbarAccessibilityObject  )
							{
								return grid.DisplayLayout.SortedBands[0].CardScrollbarAccessibilityObject;
							}
						}
						return null;

					case AccessibleNavigation.LastChild:
						if(grid.ActiveColScrollRegion == csr &&
							grid.ActiveRowScrollRegion == rsr)
						{
							// The card scrollbar is checked first for the last child, ahead of a
							// bottom template row or the last row.
							if ( null != grid.DisplayLayout.SortedBands[0].CardScrollbarAccessibilityObject )
							{
								return grid.DisplayLayout.SortedBands[0].CardScrollbarAccessibilityObject;
							}
							else if(grid.Rows.TemplateRowLocationDefault == TemplateAddRowLocation.Bottom)
							{
								return grid.Rows.TemplateAddRow.AccessibilityObject;
							}
							else if(grid.Rows.Count > 0)
							{
								return grid.Rows[grid.Rows.Count - 1].AccessibilityObject;
							}
						}
						return null;
				}

				return base.Navigate(navdir);
			}

			/// <summary>
			/// This acitivates the active RowScrollRegion and ColScrollRegion for the grid
			/// depending on the accesible selection flag.
			/// </summary>
			/// <param name="flags">Determine how the selection should occur.</param>
			public override void Select(AccessibleSelection flags) 
			{
				// Only selection flags that request focus or selection activate the regions. Any
				// other flag is ignored.
				if((flags & (AccessibleSelection.TakeFocus | 
					AccessibleSelection.TakeSelection | 
					AccessibleSelection.ExtendSelection | 
					AccessibleSelection.AddSelection)) == 0)
					return;

				this.DoDefaultAction();
			}// Select

			/// <summary>
			/// Overrides the State property and returns available or unavailbale depending on whether
			/// the grid is enabled.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					if(this.rowColElement.Enabled)
						return AccessibleStates.Selectable;

					return AccessibleStates.Unavailable;
				}
			}

			#region Private Members

			/// <summary>
			/// The RowColRegion being represented by this accessibility object
			/// </summary>
			private RowColRegionIntersectionUIElement rowColElement = null;

			/// <summary>
			/// The Grid being accessed. This is retrieved from the UIElement rather than the 
			/// other access property which gets it through the DisplayLayout since this can 
			/// occur in design mode.
			/// </summary>
			public UltraGridBase Grid
			{
				get
				{
					UltraGridUIElement gridElement = this.rowColElement.GetAncestor( typeof( UltraGridUIElement ) ) as UltraGridUIElement;

					if ( null != gridElement )
						return gridElement.Grid;
					
					return null;
				}
			}

			// Used to make sure grid navigation works correctly in PrintPreview mode.
			internal DataAreaUIElement DataAreaElement
			{
				get
				{
					return this.rowColElement.GetAncestor( typeof( DataAreaUIElement ) ) as DataAreaUIElement;
				}
			}

			#endregion Private Members
		}
		#endregion RowColRegionAccessibleObject Class
	}
}
