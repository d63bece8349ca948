using System;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridBand : KeyedSubObjectBase, ISelectionStrategyProvider, ISerializable, Layout.ILayoutGroup
    {

        #region DataSource_CurrentChanged
        /// <summary>
        /// CurrentChanged event handler for the bindings manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        private void DataSource_CurrentChanged( object sender, System.EventArgs ea )
        {
            // Top-level bands are unwired when the List of an UltraGridBind holds
            // an interface.
            //
            if ( this.lastBoundList is Infragistics.Win.UltraWinDataSource.IUltraDataRowsCollection )
                return;

			if ( !this.IsCurrentRowRowsCollectionCreated() )
				return;

			if ( this.Layout.IgnoreDataSourePositionChange )
				return;

			if ( this.parentBand != null && 
				false == this.layout.ViewStyleImpl.IsMultiBandDisplay )
				return;

			if ( this.HiddenResolved )
				return;

            RowsCollection parentRows = this.GetCurrentParentRows(false, true);

            // A row under a collapsed parent is not displayed, so there is nothing to repaint.
            if (parentRows != null && parentRows.ParentRow != null && !parentRows.ParentRow.Expanded)
                return;

            UltraGridRow row = this.GetCurrentRow(false, true);

            if ( null != row )
                row.InvalidateItemAllRegions();
		}
        #endregion //DataSource_CurrentChanged

        #region DataSource_PositionChanged

        /// <summary>
        /// Handles the binding manager's PositionChanged. It retires a stale add-row, dirties the
        /// rows when the counts have drifted apart, and moves the grid's pending active row (or the
        /// combo's selected row) to the new current item.
        /// </summary>
        internal void DataSource_PositionChanged( object sender, System.EventArgs ea )
		{
			// An add-row stays flagged only while it is the current item or an AddNew is still
			// running. Once the position moves elsewhere, it loses its add-row status and the
			// reference is dropped.
			if ( null != this.lastAddedRow &&
				false == this.inAddNew &&
				this.lastAddedRow.ListIndex != this.BindingManager.Position)
			{
				this.lastAddedRow.InternalSetIsAddRow( false );
				this.lastAddedRow = null;
			}

			// Make sure any child bands are loaded.
			//
			this.EnsureChildBandsLoaded();

			// These guards match the ones in DataSource_CurrentChanged. Nothing is synchronized
			// until the current rows collection exists, while synchronization is already running,
			// for child bands in a single-band view style, or for hidden bands.
			if ( !this.IsCurrentRowRowsCollectionCreated() )
				return;

			// Don't bother if we're already synchronizing from a data source change.
			//
			if ( this.Layout.IgnoreDataSourePositionChange )
				return;

			// If this is a child band and we are in a single-band view style
			// ignore the change since the band is not exposed in that view style
			//
			if ( this.parentBand != null &&
				false == this.layout.ViewStyleImpl.IsMultiBandDisplay )
				return;

			// Exit if the band is not visible.
			//
			if ( this.HiddenResolved )
				return;

			// Get the current row
			// 
            RowsCollection parentRows = this.GetCurrentParentRows(false, true);

            // If the manager's count is different than our resolved row array i.e
            // we're out of sync, tell the rows collecion to re-synch on next access.
            //
            // The binding manager can be null here (e.g. while unwiring the data source),
            // in which case there is nothing to compare against.
            // 
			if ( null != this.BindingManager &&
                null != parentRows && 
                false == parentRows.IsRowsDirty &&
				this.BindingManager.Count != parentRows.ActualRowsCount )
			{                
                // Both branches dirty the rows. The HookIntoList check decides whether dirtying
                // happens here at all.
                if ( !this.HookIntoList )
				{
					if ( parentRows.ParentRow == null || parentRows.ParentRow.Expanded)
						parentRows.DirtyRows();
                    else
                        parentRows.DirtyRows();
                }

                // Repaints regardless of HookIntoList, since the row count shown is out of step
                // with the binding manager.
                layout.Grid.Invalidate();
			}

            UltraGrid grid = this.Layout.Grid as UltraGrid;

            // The active row only follows the currency manager when SyncWithCurrencyManager is on
            // and the position is valid (zero or more).
            if (grid != null && grid.SyncWithCurrencyManager && this.BindingManager != null && this.BindingManager.Position >= 0)
            {
                // If the rows are already dirty, the row lookup would be done against stale rows,
                // so the active row is left alone until they are rebuilt.
                if (parentRows == null || parentRows.IsRowsDirty == false)
                {
                    // We don't want to verify the rows when synchronizing because we are already in the middle of synchronzing the rows, 
                    // so we don't want to do it again because it is heavy. 
                    UltraGridRow currentRow;
                    if (this.Layout.Grid.RowSynchronizationSuspended)
                        currentRow = this.GetCurrentRow(false, true);
                    else
                        currentRow = this.GetCurrentRow(false);

                    if (currentRow != null)
                    {
                        // If an edit template is open and a new row becomes current,
                        // the previous edit template needs to be closed.
                        //
                        if (this.Layout.Grid.ActiveRow != null)
                            this.Layout.Grid.ActiveRow.forceTemplateCloseOnActionRowChanged = true;

                        // Sets TempActiveRow rather than the active row itself, so the change is
                        // handed off instead of being applied inside the binding event.
                        this.Layout.Grid.TempActiveRow = currentRow;
                    }

                }
            }

            // For a combo, the selected row is synchronized with the currency manager instead of
            // an active row.
            UltraCombo combo = this.Layout.Grid as UltraCombo;

            if (combo != null)
                combo.SyncSelectedRowWithCurrencyManager(true);
        }

        #endregion //DataSource_PositionChanged

        #region GetCurrentRows

        internal UltraGridRow GetCurrentRow(bool ensureExpanded)
        {
            return this.GetCurrentRow( ensureExpanded, false );
        }

        /// <summary>
        /// Walks up the parent band chain first, because a child band's position only has meaning
        /// inside the row that is current in its parent band. When dontSyncRows is true, the NoSync
        /// counts and lookups are used so the rows collections are not re-synchronized while
        /// reading.
        /// </summary>
        internal UltraGridRow GetCurrentRow(bool ensureExpanded, bool dontSyncRows)
        {
            if (this.bindingManager == null)
                return null;

            if (this.parentBand == null)
            {
                // Root band: the binding manager's position is an index into the layout's
                // top-level rows. Positions at or beyond the row count yield null, so a position
                // of 5 with 3 rows returns no row.
                int cnt = dontSyncRows ? this.layout.Rows.ActualRowsCount_NoSync : this.layout.Rows.ActualRowsCount;

                if ( this.bindingManager.Position < cnt )
                    return this.layout.Rows.GetRowWithListIndexHelper(this.bindingManager.Position, dontSyncRows);
                else
                    return null;
            }

            // Find the parent and then the child row index
            UltraGridRow parent = this.parentBand.GetCurrentRow( ensureExpanded, dontSyncRows );

            if ( null != parent )
            {
                // if the parent was not expanded return null
                //
                if ( ensureExpanded &&
                    false == parent.Expanded )
                {
                    parent.Expanded = true;
                    
                    if ( false == parent.Expanded )
                        return null;
                }

                UltraGridChildBand childBand = parent.ChildBands[this];

                // A negative position (no current item) never maps to a child row.
                if ( null != childBand &&
                    this.bindingManager.Position >= 0 )
                {
                    RowsCollection csrr = childBand.TopLevelRows;

                    int cnt = dontSyncRows ? csrr.ActualRowsCount_NoSync : csrr.ActualRowsCount;

                    if ( this.bindingManager.Position < cnt )
                    {
                        return csrr.GetRowWithListIndexHelper(this.bindingManager.Position, dontSyncRows);
                    }
                }
            }

            return null;
        }
        #endregion GetCurrentRows

        #region UnWireDataSource

        /// <summary>
        /// Undoes WireDataSource. The handler fields must be the same delegate instances that were
        /// added, or the -= calls detach nothing. Calling this again is harmless, because
        /// bindingManager is nulled.
        /// </summary>
        internal void UnWireDataSource()
		{
			if ( null != this.bindingManager )
			{
				// Only CurrencyManager exposes these three events. Any other binding manager only
				// had its Bindings collection hooked.
				System.Windows.Forms.CurrencyManager cm = 
					this.BindingManager as System.Windows.Forms.CurrencyManager;

				if ( null != cm )
				{
					cm.CurrentChanged -= this.currentChangedHandler;
					cm.PositionChanged  -= this.positionChangedHandler;
					cm.ItemChanged -= this.itemChangedHandler;
				}

				this.bindingManager.Bindings.CollectionChanged -= 
					this.bindingsChangedHandler;

				this.UnHookFromBindingList();

				// Clear the binding manager reference
				//
				this.bindingManager = null;
				this.lastBoundList = null;

				// Only clear the row edit template when unwiring from a data source
				if ( null != this.rowEditTemplate )
				{
					// The template is detached from the band and the reference is kept, so a
					// later WireDataSource re-initializes it.
					this.rowEditTemplate.Initialize( null );
				}
			}

			// Reset the cached list reference
			this.cachedList = null;						
		}
        #endregion //UnWireDataSource

        #region WireDataSource

        /// <summary>
		/// Initialize binding manager related stuff
		/// </summary>
		private void WireDataSource()
		{
			if ( null != this.bindingManager )
			{
                // Don't wire events when we are just creating the band structure.                
                if (this.Layout != null && this.Layout.ExtractDataStructureOnly)
                    return;

				System.Windows.Forms.CurrencyManager cm = 
					this.BindingManager as System.Windows.Forms.CurrencyManager;

				if ( null != cm )
				{
					cm.CurrentChanged += this.currentChangedHandler;
					cm.PositionChanged  += this.positionChangedHandler;
					cm.ItemChanged += this.itemChangedHandler;
				}

				this.bindingManager.Bindings.CollectionChanged  += this.bindingsChangedHandler;

				// Check if we should hookup to IBindingList events
				//
				this.EnsureProperlyHookedIntoBindingListListChanged();
				// Recorded after hooking so DataSource_CurrentChanged can check the type of the
				// bound list.
				this.lastBoundList = this.List;

				// Only initialize the row edit template when wiring to a data source
				if ( null != this.rowEditTemplate )
				{
					this.rowEditTemplate.Initialize( this );
                }
			}
		}
        #endregion //WireDataSource

        #region CalculateBandMetrics
        /// <summary>
        /// Lays out the header origins from left to right, then sets the band's extent.
        /// Non-row-layout extent is the sum of the visible header extents plus the pre-row area; an
        /// extent under 1 also adds the row selector width. A card band always starts from 1.
        /// </summary>
        internal void CalculateBandMetrics(UltraGridBand priorBand)
		{
			bool firstHeader = true;

			int priorOrigin = 0;

			// Cleared first so that any reader during this calculation sees 0 rather than a stale
			// value. It is set again at the end.
			this.bandExtent_BeforeAutoFitExtendLastColumn = 0;

			// Kept so the drop-down can be told to resize only when the width actually changed.
			int priorExtent = this.extent;

			this.Layout.ValidateSynchronizedColLists();

			// reset the sync adjustment
			//
			this.synchronizationAdjustment = 0;

			ColScrollRegion exclusiveRegion = null;
			HeaderBase lastVisibleHeader = null;

			System.Collections.Generic.List<HeaderBase> orderedHeaders = this.GetAllOrderedHeaders();

			ViewStyleBase viewStyle = this.Layout.ViewStyleImpl;

			foreach ( HeaderBase header in orderedHeaders )
			{
				// clear the sync flags
				header.InitSynchronization();

				// Hidden headers are set to origin 0 and take no space, so they never shift the
				// headers that follow.
				if ( header.Hidden )
				{
					header.SetOrigin( 0 );
				}
				else if ( this.UseRowLayoutResolved )
				{
					// In row layout mode, the origins and group widths come from the cached layout
					// rectangles instead of being accumulated.
					header.SetOrigin( ( (IProvideRowLayoutColumnInfo)header).RowLayoutColumnInfo.CachedHeaderRect.Left );

					GroupHeader groupHeader = header as GroupHeader;

					if ( null != groupHeader )
					{
						groupHeader.Group.SetWidth( 
							( ( IProvideRowLayoutColumnInfo )header ).RowLayoutColumnInfo.CachedHeaderRect.Width, 
							false, 
							false,
							false,
							false );
					}
				}
				else
				{
					// Headers in an exclusive column scroll region size that region instead. They
					// do not advance priorOrigin.
					exclusiveRegion = header.ExclusiveColScrollRegion;

					if ( null != exclusiveRegion )
					{
						exclusiveRegion.AdjustExclusiveWidth( header, viewStyle );
					}
					else
					{
						int headerExtent = header.Extent;

						// Set FirstItem for the first visible header and LastItem to false.
						// Later LastItem is set to true for the actual last visible (i.e Extent > 0) item
						//
						header.FirstItem = firstHeader;
						header.SetOrigin(priorOrigin);
						header.LastItem = false;

						// only update the extent and mark the first header as no longer being
						// the first visible header if this one will take up any space
						//
						if (headerExtent > 0)
						{
							priorOrigin += header.Extent;
							firstHeader = false;
							lastVisibleHeader = header;
						}
					}
				}
			}

			if ( null != lastVisibleHeader )
				lastVisibleHeader.LastItem = true;

			if ( CardView )
			{
				this.extent = 1;
			}
			else if ( this.UseRowLayoutResolved )
			{
				this.extent = this.GetExtentLayout( );
			}
			else
			{
				this.extent = priorOrigin;
			}

			// An extent of 0 means there are no visible columns. The row selector width is added
			// so the band still has a usable width; otherwise the row selector is assumed to be
			// counted elsewhere.
			if ( this.extent < 1 )
			{
				this.extent += ( this.RowSelectorExtent + this.PreRowAreaExtent );
			}
			else
			{
				this.extent += this.PreRowAreaExtent;
			}
			
			// Even if the band is hidden, we need to calculate the band positions,
			// except for row layout bands at design time.
			// 
			if ( this.HiddenResolved && this.UseRowLayoutResolved && 
				null != this.Layout.Grid && this.Layout.Grid.DesignMode )
				return;

			//Call ViewStyle to do any additional origin adjusting.
			//For instance, with single band summaries Band 1 needs to get an origin so it fits beside Band 0. 
			viewStyle.AdjustBandOrigin( this, priorBand, ref this.origin );

			// If the overall width of the band changed then notify the
			// control (i.e. ultracombo) that we might need to change its
			// extent as well
			//
			UltraDropDownBase control = this.Layout.Grid as UltraDropDownBase;

			// Resizing is skipped while the column scroll regions are still initializing their
			// metrics.
			if ( null != control &&
				this.extent != priorExtent &&
				!this.Layout.ColScrollRegions.InitializingMetrics )
				control.ReCalculateDropDownSize( true, false );

			this.bandExtent_BeforeAutoFitExtendLastColumn = this.extent;
		}

		#endregion //CalculateBandMetrics

		#region ResetBandOrigins
		// The adjustChildBandsAlso parameter controls whether
		// the child bands are adjusted as well
		//
		internal void ResetBandOrigins( bool adjustChildBandsAlso )
		{
			// Call ViewStyle to determine the origin
			//
			this.layout.ViewStyleImpl.AdjustBandOrigin( 
				this, this.parentBand, ref this.origin );

			if ( false == adjustChildBandsAlso )
				return;
			
			BandsCollection bandsCollection = this.Layout.SortedBands;

			int count = bandsCollection.Count;

			// iterate sequentially forward looking for any child bands
			//
			for ( int begin = this.Index + 1; begin < count; begin++ )
			{
				UltraGridBand childBand = bandsCollection[begin];

				if ( this == childBand.ParentBand )
				{
					childBand.ResetBandOrigins(adjustChildBandsAlso );
				}
			}
			
			return;
		}
		#endregion ResetBandOrigins


		#region OverallWidth

		internal int OverallWidth
		{
			get
			{
				return this.extent;
			}
		}

		#endregion OverallWidth

		#region SynchronizeColWidths
		/// <summary>
		/// Synchronizes each header with its linked columns. The headers add their width changes to
		/// synchronizationAdjustment; the total is then applied to this band's extent and its
		/// descendants' origins.
		/// </summary>
		internal void SynchronizeColWidths( )
		{
			// sync up all the column widths taking freezing into account
			//
			HeadersCollection headers = this.OrderedHeaders;

			ViewStyleBase viewStyle = this.Layout.ViewStyleImpl;

			int i = 0;
			int count = headers.Count;

			// synchronize each header
			//
			for ( i = 0 ;i < count; i++ )
			{
				headers[i].Synchronize( );
			}

			// if (we had an adjustment then adjust this band's
			// extent and all child bands' origins
			//
			if ( this.synchronizationAdjustment != 0 )
			{
				this.extent += this.synchronizationAdjustment;

				if ( null != viewStyle )
					viewStyle.AdjustDescendantBandOrigins( this, this.synchronizationAdjustment );

				// reset the sync adjustment
				//
				this.synchronizationAdjustment = 0;
			}
		}
		#endregion //SynchronizeColWidths

        #region UpdateExclusizeColRegionWidths

        internal void UpdateExclusizeColRegionWidths()
        {
            ColScrollRegion exclusiveRegion;

            // Card bands update every exclusive region at once and skip the per-header pass.
            if (this.CardView)
            {
                foreach (ColScrollRegion csr in this.Layout.ColScrollRegions)
                {
                    if (csr.IsExclusive)
                    {
                        csr.UpdateExclusiveWidthWithCardBand(this);
                    }
                }

                return;
            }

            // sync up all the column widths taking freezing into account
            //
            HeadersCollection headers = this.OrderedHeaders;

            int i;

            for (i = 0; i < headers.Count; i++)
            {
                HeaderBase header = headers[i];

                if (!header.Hidden)
                {
                    exclusiveRegion = header.ExclusiveColScrollRegion;

                    if (null != exclusiveRegion)
                        exclusiveRegion.UpdateExclusiveWidth(header);
                }
            }
        }

        #endregion // UpdateExclusizeColRegionWidths

        #region HasChildBands

        internal bool HasChildBands( )
		{
			return this.HasChildBands( true );
		}

		internal bool HasChildBands(bool visibleBandsOnly)
		{
			return this.GetChildBandCount(visibleBandsOnly) > 0;
		}
        #endregion //HasChildBands

        #region PreRowAreaExtent
        /// <summary>
        /// Width of the area to the left of the row selectors, used for expansion indicators or
        /// connector indentation. An explicit indentation (not -1) overrides the computed value.
        /// </summary>
        internal int PreRowAreaExtent
		{
			get
			{
				if (CardView)
				{
					int extent = 0;

					if ( -1 != this.indentation )
						return this.indentation;

					// If this is a child card band we need to also accommodate
					// for the largest pre-row area extent of any sibling
					// non-card bands
					//
					if (this.parentBand != null)
					{
						// A child card band takes at least 8, widened to the largest pre-row
						// extent of its non-card siblings. The scan starts at 1 because the first
						// sorted band is skipped.
						extent = 8;

						for (int i = 1; i < this.Layout.SortedBands.Count; i++)
						{
							UltraGridBand otherBand = this.Layout.SortedBands[i];

							// we only want to check our sibling non-card bands
							//
							if (otherBand.ParentBand == this.parentBand && !otherBand.CardView)
								extent = Math.Max(extent, otherBand.PreRowAreaExtent);
						}

					}
					return extent;
				}

				// can't do anything for data sources
				// 
				if ( !( this.Layout.Grid is UltraGrid ) )
					return 0;				

				int	preRowAreaExtent = 0;

				// Extent for Expansion Indicator should depend upon the visibility of the
				// Expansion Indicators themselves
				// 
				ShowExpansionIndicator expansionIndicator = this.ExpansionIndicatorResolved;

				// 19 is the space reserved for expansion indicators. It is used when indicators
				// can appear, or, in multi-band displays, for child bands that aren't grouped and
				// for bands that have visible children.
				if (expansionIndicator == ShowExpansionIndicator.Always ||
					expansionIndicator == ShowExpansionIndicator.CheckOnDisplay ||
					expansionIndicator == ShowExpansionIndicator.CheckOnExpand)
				{
					preRowAreaExtent = 19;
				}
				// Determine at runtime whether we need to allocate space for the expansion indicators.
				//
				else if (this.layout.ViewStyleImpl.IsMultiBandDisplay)
				{
					if (this.ParentBand != null && !this.HasGroupBySortColumns)
						preRowAreaExtent = 19;					
					else if (this.GetChildBandCount(true) > 0)
						preRowAreaExtent = 19;
				}

                int rowConnectorIndentation = this.indentation;

                if (rowConnectorIndentation == -1)
                    return preRowAreaExtent;

          	    return rowConnectorIndentation;
            }
		}
        #endregion //PreRowAreaExtent

        #region CalcRowConnectorLineOffsetHelper
        /// <summary>
        /// Half the connector indentation, capped at the default 19. For example, an indentation of
        /// -1 gives 19 / 2 = 9, and an indentation of 10 gives 5.
        /// </summary>
        private int CalcRowConnectorLineOffsetHelper()
        {
            int indent = 19; // This is default indentation for row connectors.

            if (this.indentation != -1 && this.indentation < indent)
                indent = this.indentation;

            return indent / 2;
        }

        #endregion // CalcRowConnectorLineOffsetHelper

        #region HasIndependentRowConnectorsFromSiblingBands

        /// <summary>
        /// True for root bands, for grouped bands, and for child card bands. Only non-card child
        /// bands without group-by columns share connector offsets with their siblings.
        /// </summary>
        private bool HasIndependentRowConnectorsFromSiblingBands
        {
            get
            {
                // Hierarchical multi-band display with horizontal scrolling (onscreen preferred).
                // First band is not treated any differently, except for its level.
                //

                if ( this.parentBand != null && !this.HasGroupBySortColumns)
                    return this.CardView; // Card band does not have indeterminate ConnectorLineOffset with respect to sibling bands.

                // Single-band or first level of multiband maybe; connector lines in this case
                // are printed for each row at a constant offset equal to row-scroll-region 
                // recalculation level, or ExpansionIndicatorSize/2 for levels > 0.
                // Generally, there is no reason to take siblings into account in this case.
                // Furthermore, this case normally includes Portrait that shouldn't behave
                // any differently from OnScreen, which also means no taking siblings into 
                // consideration.
                //
                return true;
            }
        } 
        #endregion HasIndependentRowConnectorsFromSiblingBands

        #region CalcRowConnectorLineOffset
        /// <summary>
        /// Bands whose connectors depend on their siblings take the smallest helper offset across
        /// the neighboring siblings. The scan goes both ways and stops at the first sibling that is
        /// independent.
        /// </summary>
        private int CalcRowConnectorLineOffset()
        {
            int indent = this.CalcRowConnectorLineOffsetHelper();

            if (!this.HasIndependentRowConnectorsFromSiblingBands)
            {
                BandsCollection bands = this.Layout == null ? null : this.Layout.SortedBands;

                int index = this.Index;
                if (index > 0 && bands != null)
                {
                    // Iterate backwards through parent legitimate counterpart bands comparing band indentations. If we encounter
                    // a band with undetermined (variable) indentation, exit while remembering smallest accumulated row-connector
                    // offset. If no undetermined indentation band is found, assume 0 as initial value of the return value.
                    // The reason we stop at first undetermined indentation band is that in the presence of variable indentations
                    // the lines will be interleaved when printed. This also explains why we're iterating through parent 
                    // counterparts instead of all the bands preceding this one.
                    //
                    for (int i = index - 1; 0 <= i; i--)
                    {
                        UltraGridBand band = bands[i];

                        if (band.parentBand == this.parentBand)
                        {
                            // If undetermined indentation is found, break out. Note we must perform the check before traking indent as
                            // undetermined indentation bands should be ignored in the recalculation.
                            //
                            if (band.HasIndependentRowConnectorsFromSiblingBands)
                                break;

                            indent = Math.Min(indent, band.CalcRowConnectorLineOffsetHelper());
                        }
                    }

                    // We must perform the same search forward.
                    //
                    for (int i = index + 1, count = bands.Count; i < count; i++)
                    {
                        UltraGridBand band = bands[i];

                        if (band.parentBand == this.parentBand)
                        {
                            if (band.HasIndependentRowConnectorsFromSiblingBands)
                                break;

                            indent = Math.Min(indent, band.CalcRowConnectorLineOffsetHelper());
                        }
                    }
                }
            }

            return indent;
        } 
        #endregion CalcRowConnectorLineOffset

        #region RowConnectorLineOffset

        internal int RowConnectorLineOffset
        {
            get
            {
                // Cached until the layout's GrandVerifyVersion changes. With no layout, it is
                // recomputed on every read.
                if (this.layout == null || this.verifiedGrandVerifyVersion != this.layout.GrandVerifyVersion)
                {
                    this.cachedRowConnectorLineOffset = this.CalcRowConnectorLineOffset();

                    if (this.layout != null)
                        this.verifiedGrandVerifyVersion = this.layout.GrandVerifyVersion;
                }

                return this.cachedRowConnectorLineOffset;
            }
        }
        #endregion RowConnectorLineOffset

        #region RowSelectorExtent

        internal int RowSelectorExtent
        {
            get
            {
                return this.RowSelectorWidthResolved;
            }
        }

        #endregion // RowSelectorExtent

        #region RowSelectorWidthResolved

        /// <summary>
        /// Gets the resolved row selector width
        /// </summary>
        /// <remarks>
        /// <p class="body">This property returns the resolved value of the row selector width. It returns 0 when the band does not display row selectors.</p>
        /// </remarks>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced ) ]
		[System.ComponentModel.Browsable( false ) ]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public int RowSelectorWidthResolved
		{
			get
			{
                // Bands with no row selectors (including all card bands) report 0, which keeps
                // GetOrigin and GetExtent free of selector width.
                if (!this.HasRowSelectors)
                    return 0;

                // can't do anything for data sources
                // 
                if (!(this.Layout.Grid is UltraGrid))
                    return 0;

				if ( this.HasOverride && this.overrideObj.ShouldSerializeRowSelectorWidth() )
					return this.overrideObj.RowSelectorWidth;

				// Use the related grid to reference the default setting
				//
				return this.Layout.GetRowSelectorWidthDefault(this);
			}
		}

		#endregion //RowSelectorWidthResolved

		#region GetIdealCompressedCardViewButtonSize
		/// <summary>
		/// Themed size is the larger of the Explorer expand and collapse button sizes. The
		/// fallbacks are 18x18 when themed but no graphics object is available, and 12x12 when
		/// unthemed. The cached graphics object is released right after measuring.
		/// </summary>
		internal System.Drawing.Size GetIdealCompressedCardViewButtonSize() 
		{
			if ( this.Layout.ThemesBeingUsed )
			{
				System.Drawing.Graphics g = this.Layout.GetCachedGraphics();

				if ( null != g )
				{
					System.Drawing.Size size1 = Infragistics.Win.XPThemes.Explorer.GetButtonSize(Infragistics.Win.ThemedExplorer.ExplorerButtonType.Expand, Infragistics.Win.ThemedExplorer.ExplorerButtonState.Normal, g );
					
					System.Drawing.Size size2 = Infragistics.Win.XPThemes.Explorer.GetButtonSize(Infragistics.Win.ThemedExplorer.ExplorerButtonType.Collapse, Infragistics.Win.ThemedExplorer.ExplorerButtonState.Normal, g );
					
					this.Layout.ReleaseCachedGraphics( g );
					g = null;

					return new System.Drawing.Size( Math.Max(size1.Width, size2.Width), Math.Max(size1.Height, size2.Height) );
				}
				else
					return new System.Drawing.Size(18,18);
			}
			else
				return new System.Drawing.Size(12,12);
		}
		#endregion //GetIdealCompressedCardViewButtonSize

		#region CardCaptionHeight
		/// <summary>
		/// Caption line height is the largest font height among the normal, selected and active
		/// captions (falling back to the default font height), but never less than the button
		/// height plus 4 padding. The result is multiplied by CaptionLines. For example, font 13
		/// with a 12px button gives max(13, 16) = 16 per line.
		/// </summary>
		internal int CardCaptionHeight
		{
			get
			{
				// Only show card captions if the CardSettings.ShowCaption is set to true.
				// 
				if ( ! this.CardSettings.ShowCaption )
					return 0;

				if ( ! this.isCardCaptionFontHeightCached )
				{
					int cardCaptionFontHeight = 0;
					UltraGridOverride bandLowestLevelOverride = this.LowestLevelOverride;
					if ( null != bandLowestLevelOverride )
					{
						cardCaptionFontHeight = this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.CardCaption, false, StyleUtils.Role.CardCaption, Infragistics.Win.AppStyling.RoleState.Normal );

						cardCaptionFontHeight = Math.Max( this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.SelectedCardCaption, false, StyleUtils.Role.CardCaption, Infragistics.Win.AppStyling.RoleState.Selected ), cardCaptionFontHeight );

						cardCaptionFontHeight = Math.Max( this.GetBLOverrideAppearanceFontHeight( UltraGridOverride.OverrideAppearanceIndex.ActiveCardCaption, false, StyleUtils.Role.CardCaption, Infragistics.Win.AppStyling.RoleState.Active ), cardCaptionFontHeight );
					}

					if ( 0 == cardCaptionFontHeight )
						cardCaptionFontHeight = this.layout.DefaultFontHeight;

					int fontHeight = cardCaptionFontHeight;

					int buttonPadding = 4;

					Size buttonSize = this.GetIdealCompressedCardViewButtonSize();

					cardCaptionFontHeight = Math.Max(fontHeight, buttonPadding + buttonSize.Height);

					// Cached until ClearCachedHeightValues resets the flag.
					this.cachedCardCaptionFontHeight = cardCaptionFontHeight;
					this.isCardCaptionFontHeightCached = true;
				}

				return this.cachedCardCaptionFontHeight * this.CardSettings.CaptionLines;
			}
		}
		#endregion //CardCaptionHeight

		#region CardHeightCompressed
		internal int CardHeightCompressed
		{
			get
			{
				int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleRowResolved );
				return this.CardCaptionHeight + (2 * borderThickness);
			}
		}
		#endregion //CardHeightCompressed

		#region CardHeight
		internal int CardHeight
		{
			get
			{
				// Row layout recomputes the height on every read. Otherwise the sum of the visible
				// cell heights is cached, and 0 forces a recompute.
				if ( this.UseRowLayoutResolved )
				{
					if ( this.AreColumnHeadersInSeparateLayoutArea )
					{
						Size hdrSize = this.PreferredHeaderLayoutSize;
						Size rowSize = this.PreferredRowLayoutSize;

						this.cachedCardHeight = Math.Max( hdrSize.Height, rowSize.Height );
					}
					else
					{
						Size rowSize = this.PreferredRowLayoutSize;
						this.cachedCardHeight = rowSize.Height;
					}
				}

				// In row layout the cached value comes from the code above, so this summing runs
				// only when that layout gives a height under 1.
				if ( this.cachedCardHeight < 1 )
				{			
					int ht = 0;
					for ( int i = 0; i < this.OrderedHeaders.Count; i++ )
					{
						HeaderBase header = this.OrderedHeaders[i];
						if ( header.Hidden )
							continue;

						GroupHeader  groupHeader =  header as GroupHeader;

						if ( null != groupHeader )
						{
							foreach ( UltraGridColumn col in groupHeader.Group.ColumnsResolved )
							{
								if ( col.HiddenResolved )
									continue;

								ht += col.CardCellHeight;

							}
							continue;
						}

						ColumnHeader columnHeader = header as ColumnHeader;

						if ( null != columnHeader )
						{
							ht += columnHeader.Column.CardCellHeight;
						}
					}

					cachedCardHeight = ht;
				}

				int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleRowResolved );

				return cachedCardHeight + this.CardCaptionHeight + ( 2 * borderThickness );
			}
		}
		#endregion //CardHeight

		/// <summary>
		/// Label column width for cards. An explicit LabelWidth wins; otherwise the widest visible
		/// label is used, capped at 3/4 of the usable client width. The header-wrap calculation
		/// skips the per-label widths and does not write the cache.
		/// </summary>
		internal int CardLabelWidthResolvedHelper( bool forWrapHeaderTextCalculations )
		{
			if ( !this.ColHeadersVisible && 
				!( this.RowLayoutStyle == RowLayoutStyle.GroupLayout && this.GroupHeadersVisible) )
				return 0;

			if ( this.CardSettings.LabelWidth > 0 )
				return this.CardSettings.LabelWidth;

			if ( this.UseRowLayoutResolved )
			{
				Size hdrLayoutSize = this.PreferredHeaderLayoutSize;
				return hdrLayoutSize.Width;
			}

			int labelWidth;

			labelWidth = this.cachedCardLabelAreaWidth;

			// If we're wrapping the header labels, we need to override
			// the calculation and use the ideal size of the cell
			if ( labelWidth < 1 | forWrapHeaderTextCalculations )
			{			
				// First get the maximum available width for labels.
				int maxWidth = 0;

				if ( null != this.Layout.Grid && 
					null != this.Layout.Grid.ControlForGridDisplay &&
					this.Layout.Grid.ControlForGridDisplay.Created &&
					this.Layout.Grid.ControlForGridDisplay.IsHandleCreated )
				{
					Rectangle clientRect = this.Layout.Grid.ControlForGridDisplayClientAreaRectangle;
					maxWidth = clientRect.Width - 
						(2 * this.Layout.GetBorderThickness( this.Layout.BorderStyleResolved ) );

					if ( layout.AutoFitAllColumns )
						maxWidth -= this.GetOrigin( BandOrigin.RowSelector );
					
					// For really tiny grids, just return our calculations...
					if ( maxWidth < 10 )
						return 10;
				}
      			
				if ( !forWrapHeaderTextCalculations )
				{
					// Now for each column label, if it's width is greater than the writableArea, then we'll
					// have to use it's width in the layout algorithim.
					for ( int col = 0; col < this.OrderedHeaders.Count; col++ )
					{
						HeaderBase header = this.OrderedHeaders[col];
						if ( header.Hidden )
							continue;

						GroupHeader  groupHeader =  header as GroupHeader;

						if ( null != groupHeader )
						{
							foreach ( UltraGridColumn column in groupHeader.Group.ColumnsResolved )
							{
								if ( column.HiddenResolved )
									continue;

								labelWidth = Math.Max( labelWidth, column.CardLabelSize.Width);

							}
							continue;
						}

						ColumnHeader columnHeader = header as ColumnHeader;

						if ( null != columnHeader )
						{
							labelWidth = Math.Max( labelWidth, columnHeader.Column.CardLabelSize.Width);
						}
					}
				}

				if ( maxWidth > 0 )
					labelWidth = Math.Min( labelWidth, maxWidth * 3 / 4 ); // Don't use all of the space, may not really ever need it)

				if ( !forWrapHeaderTextCalculations )
					this.cachedCardLabelAreaWidth = labelWidth;
			}
			return labelWidth;
		}

		/// <summary>
		/// Returns the actual width of the card label area.
		/// </summary>
		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced ) ]
		[ System.ComponentModel.Browsable( false ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public int CardLabelWidthResolved
		{
			get
			{
				return this.CardLabelWidthResolvedHelper( false );
			}
		}

		/// <summary>
		/// Widest default cell width among the visible columns, clamped to the client width left
		/// after the labels. It is cached with a floor of 1 so that 0 can mean "not cached".
		/// </summary>
		private int CardCellAreaWidth
		{
			get
			{
				if ( this.UseRowLayoutResolved )
				{
					Size rowLayoutSize = this.PreferredRowLayoutSize;
					return rowLayoutSize.Width;
				}

				if ( this.cachedCardCellAreaWidth < 1 )
				{
					// First get the maximum available width for cells.
					int cell = 0;
					int maxWidth = 0;
					
					if ( null != this.Layout.Grid && 
						null != this.Layout.Grid.ControlForGridDisplay &&
						this.Layout.Grid.ControlForGridDisplay.Created &&
						this.Layout.Grid.ControlForGridDisplay.IsHandleCreated )
					{
						Rectangle clientRect = this.Layout.Grid.ControlForGridDisplayClientAreaRectangle;
						maxWidth = clientRect.Width - 
							(2 * this.Layout.GetBorderThickness( this.Layout.BorderStyleResolved ) );

						if ( layout.AutoFitAllColumns )
							maxWidth -= this.GetOrigin( BandOrigin.RowSelector );
						
						maxWidth -= this.CardLabelWidthResolved;
						
						// For really tiny grids, just return our calculations...
						if ( maxWidth < 10 )
							return 10;
					}

					for ( int i = 0; i < this.OrderedHeaders.Count; i++ )
					{
						HeaderBase header = this.OrderedHeaders[i];
						if ( header.Hidden )
							continue;

						GroupHeader  groupHeader =  header as GroupHeader;

						if ( null != groupHeader )
						{
							foreach ( UltraGridColumn column in groupHeader.Group.ColumnsResolved )
							{
								if ( column.HiddenResolved )
									continue;

								cell = Math.Max( cell, column.CellWidthDefault );
							}

							continue;
						}

						ColumnHeader columnHeader = header as ColumnHeader;

						if ( null != columnHeader )
						{
							cell = Math.Max(cell, columnHeader.Column.CellWidthDefault);
						}

					}

					if ( maxWidth > 0 )
						cell = Math.Min( cell, maxWidth );
					cachedCardCellAreaWidth = Math.Max( 1, cell );
				}
					
				return cachedCardCellAreaWidth;
			}
		}


		/// <summary>
		/// Returns the actual width of the cards in card view.
		/// </summary>
		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced ) ]
		[ System.ComponentModel.Browsable( false ) ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public int CardWidthResolved
		{
			get
			{
				if ( this.CardSettings.Width > 0 )
					return this.CardSettings.Width;
				else
				{
					// Merged-label cards leave labels out of each card's width, because the labels
					// are drawn once for the whole area (see CardMergedLabelAreaWidth).
					if ( this.UseRowLayoutResolved || this.CardSettings.StyleResolved == Infragistics.Win.UltraWinGrid.CardStyle.MergedLabels )
						return this.CardCellAreaWidth;
					else
						return this.CardCellAreaWidth + this.CardLabelWidthResolved; 
				}
			}
		}

		#region CardMergedLabelAreaWidth
		internal int CardMergedLabelAreaWidth
		{
			get
			{
				if ( this.CardSettings.StyleResolved == Infragistics.Win.UltraWinGrid.CardStyle.MergedLabels )
					return this.CardLabelWidthResolved; 
				else
					return 0;
			}
		}
		#endregion CardMergedLabelAreaWidth

		// The CardSpacingResolved is multiplied by 2 because in between
		// the card area margin and cards, we only need as many spaces as there are
		// cards which is always one less than the margins.
		//
		#region CardSpacingVertical
		internal int CardSpacingVertical
		{			
			get
			{
				return this.CardSpacingResolved * 2;
			}
		}
		#endregion CardSpacingVertical

		#region CardSpacingHorizontal
		internal int CardSpacingHorizontal
		{			
			get
			{
				return this.CardSpacingResolved;
			}
		}
		#endregion CardSpacingHorizontal

        #region GetHeightAvailableForCards
        /// <summary>
        /// Subtracts the margins and borders on both sides, plus the horizontal scrollbar.
        /// </summary>
        internal int GetHeightAvailableForCards(int totalCardAreaHeight)
        {
			int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleCardAreaResolved );
			return (totalCardAreaHeight - ( 2 * ( this.CardAreaMarginsResolved + borderThickness ) ) - this.CardAreaHorizontalScrollbarHeightResolved );
        }
		#endregion //GetHeightAvailableForCards

        #region GetWidthAvailableForCards
        internal int GetWidthAvailableForCards(int totalCardAreaWidth)
        {
			int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleCardAreaResolved );

			return totalCardAreaWidth - ( 2 * ( this.CardAreaMarginsResolved + borderThickness ) ) - this.CardMergedLabelAreaWidth;
				
        }
		#endregion //GetWidthAvailableForCards

		#region GetTotalRowsInCardArea
		internal int GetTotalRowsInCardArea( int totalCardAreaHeight )
		{
			int newHeight = this.CardHeight;

			// One card always fits. Every further card needs its height plus the vertical spacing.
			// For example, available 300, card 80 and spacing 10: 1 + 220 / 90 = 3.
			int remainingHeight = this.GetHeightAvailableForCards( totalCardAreaHeight ) - newHeight;

			// Total card rows should be at least 1.
			//
			int result = 1;

			// First calculate how many can be displayed in the card area.
			if ( remainingHeight > 0 )
				result += remainingHeight / Math.Max( 1, ( newHeight + this.CardSpacingVertical ) );

			if ( this.CardSettings.MaxCardAreaRows > 0 )
			{
				// Compare against the max rows to see which is lesser, and return that.
				result = Math.Min ( this.CardSettings.MaxCardAreaRows, result );
			}

			return result;
		}
		#endregion //GetTotalRowsInCardArea
       
		#region GetTotalColsInCardArea
		internal int GetTotalColsInCardArea( int totalCardAreaWidth )
		{
			int newWidth = this.CardWidthResolved;
			
			int remainingWidth = this.GetWidthAvailableForCards( totalCardAreaWidth ) - newWidth ;

			// Total card cols should be at least 1.
			//
			int result = 1;

			// First calculate how many can be displayed in the card area.
			if ( remainingWidth > 0 )
				result += remainingWidth / Math.Max( 1, ( newWidth + this.CardSpacingHorizontal ) );
			
			if ( this.CardSettings.MaxCardAreaCols > 0 )
			{
				// Compare against the max cols to see which is lesser, and return that.
				result = Math.Min ( this.CardSettings.MaxCardAreaCols, result );
			}
			return result;
		}
		#endregion //GetTotalColsInCardArea

		#region CalculateRequiredCardAreaWidth
		/// <summary>
		/// Inverse of GetTotalColsInCardArea. For example, 3 cards of width 100 with spacing 5,
		/// margins 0 and borders 0: 5 + 300 + 10 = 315.
		/// </summary>
		internal int CalculateRequiredCardAreaWidth( int cardColumns )
		{
			cardColumns = Math.Max( cardColumns, 1 );

			int cardWidth = this.CardWidthResolved;
			int cardSpacing = this.CardSpacingHorizontal;
			int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleCardAreaResolved );

			return (2 * ( this.CardAreaMarginsResolved + borderThickness)) + 
				this.CardMergedLabelAreaWidth + 
				cardSpacing + // The right margin. (There are (n) + 1 spaces among (n) cards)
				( cardColumns * cardWidth ) + 
				( ( cardColumns - 1) * cardSpacing );
		}
		#endregion CalculateRequiredCardAreaWidth

		#region CalculateRequiredCardAreaHeight
		/// <summary>
		/// For example, 2 rows of height 80 with vertical spacing 10 and no margins, borders or
		/// scrollbar: 160 + 10 = 170.
		/// </summary>
		internal int CalculateRequiredCardAreaHeight( int cardRows )
		{
			cardRows = Math.Max( cardRows, 1 );			
			int cardHeight = this.CardHeight;			 
			int cardSpacing = this.CardSpacingVertical;	

			int borderThickness = this.Layout.GetBorderThickness( this.BorderStyleCardAreaResolved );

			return (2 * (this.CardAreaMarginsResolved + borderThickness)) + 
				this.CardAreaHorizontalScrollbarHeightResolved + 
				( cardRows * cardHeight ) +
				( ( cardRows - 1) * cardSpacing );
		}
		#endregion //CalculateRequiredCardAreaHeight
        
		#region ClearCachedHeightValues
		/// <summary>
		/// Invalidates every cached font and row height, so each is recalculated on the next
		/// access.
		/// </summary>
		internal void ClearCachedHeightValues()
		{
			this.BumpMajorRowHeightVersion();

			this.isMinRowHeightCached = false;
			this.isColHdrFontHeightCached = false;
			this.isGroupHdrFontHeightCached = false;
			this.isRowFontHeightCached = false;

			this.isCardCaptionFontHeightCached = false;
			this.isCardLabelFontHeightCached = false;
			this.isColumnCardFontCacheDirty = true;

			if ( null != this.Layout )
			{
				this.Layout.BumpColumnHeaderHeightVersionNumber();
			}
		}
		#endregion //ClearCachedHeightValues

		#region ValidateColumnCardFontCache
		internal void ValidateColumnCardFontCache()
		{
			// We need to do this when the MinRowHeight changes.
			if ( this.isColumnCardFontCacheDirty )
			{
				this.isColumnCardFontCacheDirty = false;

				// Reset to 0 so CardHeight sums the cells again on its next read.
				this.cachedCardHeight = 0;
              
				//if this band has columns then dirty the card info.
				//
				if ( null != columns )
				{
					for ( int i = 0; i < columns.Count; i++ )
						columns[i].ClearFontCache(false);
				}
			}
		}
		#endregion //ValidateColumnCardFontCache

		#region ClearCachedHeaderFontHeights
		internal void ClearCachedHeaderFontHeights(  )
		{
			this.isColHdrFontHeightCached			= false;
			this.isGroupHdrFontHeightCached		= false;	

			// Clear the column card fonts so that the height is recalculated.
			this.isColumnCardFontCacheDirty = true;

			if ( null != this.Layout && null != this.Layout.ColScrollRegions )
			{
				this.Layout.DirtyGridElement(true);
				this.Layout.ColScrollRegions.DirtyMetrics();
			}

			if ( null != this.Layout ) this.Layout.BumpGrandVerifyVersion();
		}    
		#endregion ClearCachedHeaderFontHeights

		#region ClearDrawCache
		/// <summary>
		/// Zeroing these forces CardHeight, the label width and the cell width to be recalculated,
		/// since 0 marks each one as not cached.
		/// </summary>
		internal void ClearDrawCache()
		{
			this.cachedCardHeight = 0;
			this.cachedCardLabelAreaWidth = 0;
			this.cachedCardCellAreaWidth = 0;
			
			if ( null != columns )
				columns.ClearDrawCache();
		}
		#endregion ClearDrawCache
        
		#region HasRowSelectors
		internal bool HasRowSelectors
		{
			get
			{
				if ( this.CardView )
					return false;

				return this.RowSelectorsResolved == Infragistics.Win.DefaultableBoolean.True ? true : false;
			}
		}
		#endregion //HasRowSelectors

        #region GetOrigin

        /// <summary>
        /// Returns the origin for the specified area
        /// </summary>
        /// <param name="area">The applicable area</param>
        /// <returns>The origin</returns>
        public int GetOrigin(BandOrigin area)
        {
            int origin = this.origin;

            // adjust the origin for the indentation and row selector if
            // they are being asked for
            //
            switch (area)
            {
            case BandOrigin.RowSelector:
                origin += this.PreRowAreaExtent;
                break;
            case BandOrigin.RowCellArea:
                origin += this.PreRowAreaExtent + this.RowSelectorExtent;
                break;
            }

            return origin;
        }

        /// <summary>
        /// Returns the origin for the entire band
        /// </summary>
        /// <returns>The origin</returns>
        public int GetOrigin()
        {
            return this.GetOrigin(BandOrigin.PreRowArea);
        }

        #endregion //GetOrigin

        #region GetExtent

        /// <summary>
        /// Returns the extent for the specified area
        /// </summary>
        /// <param name="area">The applicable area</param>
        /// <returns>The extent</returns>
        public int GetExtent(BandOrigin area)
        {
            int extent = this.extent;

            // adjust the extent for the indentation and row selector if
            // they are not being asked for
            //
            switch (area)
            {
            case BandOrigin.PreRowArea:
                break;
            case BandOrigin.RowSelector:
                extent -= this.PreRowAreaExtent;
                break;
            case BandOrigin.RowCellArea:
                extent -= this.PreRowAreaExtent + this.RowSelectorExtent;
                break;
            }

            return extent;
        }

        #region GetActualWidth

        internal int GetActualWidth(bool ignoreDraggingWidth)
        {
            // The ignoreDraggingWidth argument is not used, so the result is always the full band
            // extent.
            return this.GetExtent();
        }

        #endregion //GetActualWidth

        /// <summary>
        /// Returns the extent for the entire band
        /// </summary>
        /// <returns>The extent</returns>
        public int GetExtent()
        {
            return this.GetExtent(BandOrigin.PreRowArea);
        }
		#endregion
    }
}
