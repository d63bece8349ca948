using System;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridBand
    {
        /// <summary>
        /// Gets the layout manager and the item dimensions used for resizing the specified layout item.
        /// </summary>
        /// <param name="elem">The UIElement from which the layout item can be derived. May be null.</param>
        /// <param name="resizeItem">The layout item to resize.</param>
        /// <param name="containerSize">The size of the container.</param>
        /// <param name="gridBagLM">The layout manager to which the layout item belongs.</param>
        /// <param name="preferredLayoutSize">The preferred size of the layout.</param>
        /// <param name="preferredItemDims">The item dimensions at the preferred size.</param>
        /// <param name="actualItemDims">The item dimensions at the container size.</param>
        /// <param name="recalcPreferredItemDims">Whether to recalculate the preferred item dimensions.</param>
        internal void GetLayoutResizeItems(Infragistics.Win.UIElement elem, ref Infragistics.Win.Layout.ILayoutItem resizeItem,
            System.Drawing.Size containerSize, out Infragistics.Win.Layout.GridBagLayoutManager gridBagLM, out System.Drawing.Size preferredLayoutSize,
            out Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection preferredItemDims,
            out Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection actualItemDims, bool recalcPreferredItemDims)
        {
            preferredLayoutSize = System.Drawing.Size.Empty;
            gridBagLM = null;
            preferredItemDims = null;
            actualItemDims = null;

            // Only headers, columns, cell layout items and group items can be resized. For
            // anything else the method returns with every output still null.
            if (!(resizeItem is HeaderBase) &&
                !(resizeItem is UltraGridColumn) &&
                !(resizeItem is RowAutoSizeLayoutManagerHolder.CellLayoutItem) &&
                !(resizeItem is GroupLayoutItemBase))
                return;

            Infragistics.Win.Layout.ILayoutItem elemLayoutItem = null != elem
                ? this.GetLayoutItemFromElem(elem, out gridBagLM, resizeItem)
                : null;

            if (null != elemLayoutItem && null != gridBagLM)
            {
                // The item is replaced by the one associated with the element, which can differ
                // from the item passed in. Callers must use this updated reference.
                resizeItem = elemLayoutItem;
                preferredLayoutSize = gridBagLM.CalculatePreferredSize(this.GetCachedLayoutContainerCalcSize(), null);
                preferredItemDims = gridBagLM.GetLayoutItemDimensions(new LayoutContainerCalcSize(preferredLayoutSize), null);
            }
            else if (resizeItem is HeaderBase && this.AreColumnHeadersInSeparateLayoutArea)
            {
                gridBagLM = this.gridBagHeaderLayoutManager;
                preferredItemDims = this.LayoutItemDimensionsHeaderArea;
                // For the cached areas, the actual dimensions start out the same as the preferred
                // ones. They are recalculated below only if the container size differs enough.
                actualItemDims = preferredItemDims;
                preferredLayoutSize = this.PreferredHeaderLayoutSize;
            }
            else
            {
                gridBagLM = this.gridBagRowLayoutManager;
                preferredItemDims = this.LayoutItemDimensionsCellArea;
                actualItemDims = preferredItemDims;
                preferredLayoutSize = this.PreferredRowLayoutSize;
            }

            // Recalculating always throws away the actual dimensions, so the check below is forced
            // to compute them again for the container size.
            if (recalcPreferredItemDims && null != gridBagLM)
            {
                preferredLayoutSize = gridBagLM.CalculatePreferredSize(this.GetCachedLayoutContainerCalcSize(), null);
                preferredItemDims = gridBagLM.GetLayoutItemDimensions(new LayoutContainerCalcSize(preferredLayoutSize), null);
                actualItemDims = null;
            }

            // A zero dimension in the container means the preferred size is used, so an empty
            // container makes the actual dimensions match the preferred ones.
            if (containerSize.Width == 0)
                containerSize.Width = preferredLayoutSize.Width;

            if (containerSize.Height == 0)
                containerSize.Height = preferredLayoutSize.Height;

            // Differences of up to 10 pixels reuse the preferred dimensions and skip the extra
            // layout pass. This line assumes gridBagLM is not null.
            if (Math.Abs(containerSize.Width - preferredLayoutSize.Width) > 10 ||
                Math.Abs(containerSize.Height - preferredLayoutSize.Height) > 10 ||
                null == actualItemDims)
                actualItemDims = gridBagLM.GetLayoutItemDimensions(new LayoutContainerCalcSize(containerSize), null);
        }

        /// <summary>
        /// Helper function that returns the maximum size of an ILayoutItem.
        /// </summary>
        /// <param name="item">The item to get the maximum size of.</param>
        /// <returns>Size struct holding the maximum size of the item.</returns>
        private static System.Drawing.Size GetLayoutItemMaxSize(Infragistics.Win.Layout.ILayoutItem item)
        {
            System.Drawing.Size maxSize = new System.Drawing.Size(0, 0);

            // Only column headers and columns report a maximum. Every other item returns 0x0,
            // which callers treat as having no maximum.
            if (item is ColumnHeader)
                maxSize = ((ColumnHeader)item).MaximumSize;
            else if (item is UltraGridColumn)
                maxSize = ((UltraGridColumn)item).MaximumSize;

            return maxSize;
        }

        /// <summary>
        /// Calculates the range in which a layout item can resize.
        /// </summary>
        /// <param name="resizeItem">The layout item to calculate resize range for.</param>
        /// <param name="containerSize">The size of the container.</param>		
        internal void GetLayoutItemResizeRange(Infragistics.Win.Layout.ILayoutItem resizeItem, System.Drawing.Size containerSize, ref int minWidth, ref int maxWidth, ref int minHeight, ref int maxHeight)
        {
            this.GetLayoutItemResizeRange((Infragistics.Win.UIElement)null, resizeItem, containerSize, ref minWidth, ref maxWidth, ref minHeight, ref maxHeight);
        }

        /// <summary>
        /// Calculates the range in which a layout item can resize.
        /// </summary>
        /// <param name="elem">The UIElement from which the layout item can be derived. May be null.</param>
        /// <param name="resizeItem">The layout item to calculate resize range for.</param>
        /// <param name="containerSize">The size of the container.</param>		
        /// <param name="minWidth">The minimum width of the layout item.</param>
        /// <param name="maxWidth">The maximum width of the layout item.</param>
        /// <param name="minHeight">The minimum height of the layout item.</param>
        /// <param name="maxHeight">The maximum height of the layout item.</param>
        internal void GetLayoutItemResizeRange(Infragistics.Win.UIElement elem, Infragistics.Win.Layout.ILayoutItem resizeItem, System.Drawing.Size containerSize, ref int minWidth, ref int maxWidth, ref int minHeight, ref int maxHeight)
        {
            System.Drawing.Size currSize;
            this.GetLayoutItemResizeRange(elem, resizeItem, containerSize, ref minWidth, ref maxWidth, ref minHeight, ref maxHeight, out currSize);
        }

        /// <summary>
        /// Calculates the range in which a layout item can resize.
        /// </summary>
        /// <param name="elem">The UIElement from which the layout item can be derived. May be null.</param>
        /// <param name="resizeItem">The layout item to calculate resize range for.</param>
        /// <param name="containerSize">The size of the container.</param>		
        /// <param name="minWidth">The minimum width of the layout item.</param>
        /// <param name="maxWidth">The maximum width of the layout item.</param>
        /// <param name="minHeight">The minimum height of the layout item.</param>
        /// <param name="maxHeight">The maximum height of the layout item.</param>
        /// <param name="currSize">The current size of the element.</param>
        internal void GetLayoutItemResizeRange(Infragistics.Win.UIElement elem, Infragistics.Win.Layout.ILayoutItem resizeItem, System.Drawing.Size containerSize, ref int minWidth, ref int maxWidth, ref int minHeight, ref int maxHeight, out System.Drawing.Size currSize)
        {
            currSize = System.Drawing.Size.Empty;

            // All outputs start at zero. If no usable layout is found, the range stays 0 to 0, and
            // a maximum of 0 means there is no limit.
            minWidth = 0;
            maxWidth = 0;
            minHeight = 0;
            maxHeight = 0;

            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection preferredItemDims = null;
            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection actualItemDims = null;
            Infragistics.Win.Layout.GridBagLayoutManager gblm = null;

            System.Drawing.Size preferredLayoutSize = System.Drawing.Size.Empty;
            this.GetLayoutResizeItems(elem, ref resizeItem, 
                containerSize, out gblm, out preferredLayoutSize, out preferredItemDims, out actualItemDims, false);

            if (gblm == null ||
                preferredItemDims == null ||
                actualItemDims == null ||
                resizeItem == null ||
                actualItemDims.Exists(resizeItem) == false)
                return;

            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection itemDimsToUse = actualItemDims;

            Infragistics.Win.Layout.GridBagLayoutItemDimensions dims = itemDimsToUse[resizeItem];

            int adjacentX = dims.OriginX;
            int adjacentSpanX = dims.SpanX;

            int adjacentY = dims.OriginY;
            int adjacentSpanY = dims.SpanY;

            int minAdjacentWidth = dims.Bounds.Left + resizeItem.MinimumSize.Width;
            int minAdjacentHeight = dims.Bounds.Top + resizeItem.MinimumSize.Height;

            System.Drawing.Size itemMaxSize = GetLayoutItemMaxSize(resizeItem);
            // A maximum of 0 or less means no limit, which is marked with Int32.MaxValue so the
            // result below can tell that no maximum was set.
            int maxAdjacentWidth =	itemMaxSize.Width <= 0 ? System.Int32.MaxValue : dims.Bounds.Left + itemMaxSize.Width;
            int maxAdjacentHeight = itemMaxSize.Height <= 0 ? System.Int32.MaxValue : dims.Bounds.Top + itemMaxSize.Height;

            currSize = dims.Bounds.Size;
            minWidth = resizeItem.MinimumSize.Width;
            minHeight = resizeItem.MinimumSize.Height;

            for (int i = 0; i < gblm.LayoutItems.Count; ++i)
            {
                Infragistics.Win.Layout.ILayoutItem otherItem = gblm.LayoutItems[i];

                Infragistics.Win.Layout.GridBagLayoutItemDimensions dim = itemDimsToUse.Exists(otherItem) ? itemDimsToUse[otherItem] : null;

                if (dim != null)
                {
                    int itemX = dim.OriginX;
                    int itemSpanX = dim.SpanX;

                    int itemY = dim.OriginY;
                    int itemSpanY = dim.SpanY;

                    Infragistics.Win.Layout.Insets insets = RowLayoutColumnInfo.GetItemInsetsHelper(otherItem);

                    System.Drawing.Size otherItemMaxSize = GetLayoutItemMaxSize(otherItem);

                    // Items whose right edge lines up with the resized item's right edge move with
                    // it. Their own minimum and maximum, measured from their left edge, then limit
                    // the shared edge.
                    if (itemX + itemSpanX == adjacentX + adjacentSpanX)
                    {
                        minAdjacentWidth = Math.Max(minAdjacentWidth, dim.Bounds.Left + otherItem.MinimumSize.Width + insets.Right);

                        if (otherItemMaxSize.Width > 0)
                            maxAdjacentWidth = Math.Min(maxAdjacentWidth, dim.Bounds.Left + otherItemMaxSize.Width + insets.Right);
                    }
                    else if (itemX + itemSpanX < adjacentX + adjacentSpanX && itemX + itemSpanX > adjacentX)
                        minAdjacentWidth = Math.Max(minAdjacentWidth, dim.Bounds.Right + insets.Right);

                    if (itemY + itemSpanY == adjacentY + adjacentSpanY)
                    {
                        minAdjacentHeight = Math.Max(minAdjacentHeight, dim.Bounds.Top + otherItem.MinimumSize.Height + insets.Bottom);

                        if (otherItemMaxSize.Height > 0)
                            maxAdjacentHeight = Math.Min(maxAdjacentHeight, dim.Bounds.Top + otherItemMaxSize.Height + insets.Bottom);
                    }
                    else if (itemY + itemSpanY < adjacentY + adjacentSpanY && itemY + itemSpanY > adjacentY)
                        minAdjacentHeight = Math.Max(minAdjacentHeight, dim.Bounds.Bottom + insets.Bottom);

                }
            }

            Infragistics.Win.Layout.Insets calcInsets = RowLayoutColumnInfo.GetItemInsetsHelper(resizeItem);

            // Absolute edge limits are turned back into sizes relative to the item's left or top.
            // The minimum is never negative.
            minWidth = Math.Max(0, minAdjacentWidth - dims.Bounds.Left - calcInsets.Right);
            minHeight = Math.Max(0, minAdjacentHeight - dims.Bounds.Top - calcInsets.Bottom);

            // If no maximum was found, maxWidth stays 0, which means unbounded.
            if (maxAdjacentWidth != System.Int32.MaxValue)
                maxWidth = maxAdjacentWidth - dims.Bounds.Left - calcInsets.Right;

            if (maxAdjacentHeight != System.Int32.MaxValue)
                maxHeight = maxAdjacentHeight - dims.Bounds.Top - calcInsets.Bottom;
        }

        /// <summary>
        /// Helper function that returns the preferred size of an ILayoutItem.
        /// </summary>
        /// <param name="item">The item to get the preferred size of.</param>
        /// <returns>Size struct holding the preferred size of the item.</returns>
        internal static System.Drawing.Size GetLayoutItemPreferredSize(Infragistics.Win.Layout.ILayoutItem item)
        {
            return item.PreferredSize;
        }

        /// <summary>
        /// Sets the preferred size of a layout item. Note that modifyWidth and modifyHeight
        /// are included so that setting the preferred size can be more targeted.
        /// </summary>
        /// <param name="item">The item to set the size of.</param>
        /// <param name="size">The new size.</param>
        /// <param name="modifyWidth">Whether to change the width of the item.</param>
        /// <param name="modifyHeight">Whether to change the height of the item.</param>
        internal void SetLayoutItemPreferredSize(Infragistics.Win.Layout.ILayoutItem item, System.Drawing.Size size, bool modifyWidth, bool modifyHeight)
        {
            this.SetLayoutItemPreferredSize(item, size, modifyWidth, modifyHeight, false);
        }

        /// <summary>
        /// Sets the preferred size of a layout item. Note that modifyWidth and modifyHeight
        /// are included so that setting the preferred size can be more targeted.
        /// </summary>
        /// <param name="item">The item to set the size of.</param>
        /// <param name="size">The new size.</param>
        /// <param name="modifyWidth">Whether to change the width of the item.</param>
        /// <param name="modifyHeight">Whether to change the height of the item.</param>
        /// <param name="onlySetAutoFitAllColumnsOverrideSize">Specifies whether only the autoFitAllColumns_{label/cell}SizeOverride sizes are set.</param>
        internal void SetLayoutItemPreferredSize(Infragistics.Win.Layout.ILayoutItem item, System.Drawing.Size size, bool modifyWidth, bool modifyHeight, bool onlySetAutoFitAllColumnsOverrideSize)
        {
            UltraGridColumn column = null;
            RowLayoutColumnInfo layoutInfo;

            System.Drawing.Size labelSize;
            if (item is HeaderBase)
            {
                layoutInfo = ((HeaderBase)item).RowLayoutColumnInfo;

                // Keep the current size in a dimension that is not being modified.
                // 
                if (!modifyWidth)
                {
                    // A header's unmodified dimension comes from its label size.
                    labelSize = layoutInfo.PreferredLabelSize;
                    size.Width = labelSize.Width;
                }
                if (!modifyHeight)
                {
                    labelSize = layoutInfo.PreferredLabelSize;
                    size.Height = labelSize.Height;
                }

                // Set autoFitAllColumns_preferredLabelSizeOverride if we auto-fit 
                // all columns.
                //
                if (onlySetAutoFitAllColumnsOverrideSize)
                    layoutInfo.autoFitAllColumns_preferredLabelSizeOverride = size;
                else
                    layoutInfo.PreferredLabelSize = size;

                // When headers have their own layout area, the cell must not be wider than the
                // label. In card view this applies to height instead of width.
                if (this.AreColumnHeadersInSeparateLayoutArea)
                {
                    System.Drawing.Size preferredCellSize = layoutInfo.PreferredCellSize;
                    if (this.CardView)
                    {
                        if (modifyHeight && preferredCellSize.Height > size.Height)
                            preferredCellSize.Height = size.Height;					
                    }
                    else
                    {
                        if (modifyWidth && preferredCellSize.Width > size.Width)
                            preferredCellSize.Width = size.Width;
                    }

                    // Set autoFitAllColumns_preferredCellSizeOverride if we auto-fit 
                    // all columns.
                    //
                    if (onlySetAutoFitAllColumnsOverrideSize)
                    {
                        layoutInfo.autoFitAllColumns_preferredCellSizeOverride = preferredCellSize;
                    }
                    else
                    {
                        layoutInfo.PreferredCellSize = preferredCellSize;
                    }


                }				
            }
            else if (item is UltraGridColumn)
            {
                column = (UltraGridColumn)item;

                // Keep the current size in a dimension that is not being modified.
                // 
                if (!modifyWidth)
                {
                    // A column's unmodified dimension comes from its cell size, not its label
                    // size.
                    labelSize = column.RowLayoutColumnInfo.PreferredCellSize;
                    size.Width = labelSize.Width;
                }
                if (!modifyHeight)
                {
                    labelSize = column.RowLayoutColumnInfo.PreferredCellSize;
                    size.Height = labelSize.Height;
                }

                // Set autoFitAllColumns_preferredCellSizeOverride if we auto-fit 
                // all columns.
                //
                if (onlySetAutoFitAllColumnsOverrideSize)
                {
                    column.RowLayoutColumnInfo.autoFitAllColumns_preferredCellSizeOverride = size;
                }
                else
                {
                    column.RowLayoutColumnInfo.PreferredCellSize = size;
                }					

                if (this.AreColumnHeadersInSeparateLayoutArea)
                {
                    System.Drawing.Size preferredLabelSize = column.RowLayoutColumnInfo.PreferredLabelSize;
                    if (this.CardView)
                    {
                        if (modifyHeight && preferredLabelSize.Height > size.Height)
                            preferredLabelSize.Height = size.Height;					
                    }
                    else
                    {
                        if (modifyWidth && preferredLabelSize.Width > size.Width)
                            preferredLabelSize.Width = size.Width;
                    }

                    // Set autoFitAllColumns_preferredLabelSizeOverride if we auto-fit 
                    // all columns.
                    //
                    if (onlySetAutoFitAllColumnsOverrideSize)
                    {
                        column.RowLayoutColumnInfo.autoFitAllColumns_preferredLabelSizeOverride = preferredLabelSize;
                    }
                    else
                    {
                        column.RowLayoutColumnInfo.PreferredLabelSize = preferredLabelSize;
                    }				
                }
            }		
            else if (item is RowAutoSizeLayoutManagerHolder.CellLayoutItem)
            {
                RowAutoSizeLayoutManagerHolder.CellLayoutItem cellLayoutItem = (RowAutoSizeLayoutManagerHolder.CellLayoutItem)item;
                // For a cell item, height goes into that one item's override, while width goes
                // into the column's cell size and so affects every row.
                if (modifyHeight)
                {
                    labelSize = cellLayoutItem.PreferredSizeOverride;
                    labelSize.Height = size.Height;
                    cellLayoutItem.PreferredSizeOverride = labelSize;
                }
                if (modifyWidth)
                {
                    labelSize = cellLayoutItem.Column.RowLayoutColumnInfo.PreferredCellSize;
                    labelSize.Width = size.Width;
                    cellLayoutItem.Column.RowLayoutColumnInfo.PreferredCellSize = labelSize;
                }
            }
        }

        /// <summary>
        /// Retrieves the layout item from the specified UI element.
        /// </summary>
        /// <param name="elem">The UI elment to retrieve the layout item from.</param>
        /// <param name="layoutItem">The layout item.</param>
        /// <returns>The layout manager to which the layout item belongs.</returns>
        internal Infragistics.Win.Layout.ILayoutItem GetLayoutItemFromElem(Infragistics.Win.UIElement elem, 
            out Infragistics.Win.Layout.GridBagLayoutManager gridBagLayoutManager, Infragistics.Win.Layout.ILayoutItem layoutItem)
        {
            gridBagLayoutManager = null;

            Infragistics.Win.Layout.LayoutManagerBase layoutManager = null;


            // This check is always true because layoutManager starts as null. The row cell area is
            // always tried first.
            if (layoutManager == null)
            {
                RowCellAreaUIElementBase rowCellAreaElem
                    = (RowCellAreaUIElementBase)elem.GetAncestor(typeof(RowCellAreaUIElementBase));

                UltraGridRow row = rowCellAreaElem != null ? rowCellAreaElem.Row : null;

                if (row != null)
                {
                    // Under any sizing other than Synchronized, a row has its own auto-size
                    // holder. Reading the property creates it, so row.LayoutManager can be
                    // resolved.
                    if (RowSizing.Sychronized != row.Band.RowSizingResolved)
                    {
                        // Accessing the holder makes sure it is created.
                        object holder = row.RowAutoSizeLayoutManagerHolder;
                    }

                    layoutManager = row.LayoutManager;
                }
            }

            if (layoutManager == null)
            {
                BandHeadersUIElement bandHeadersElem = 
                    (BandHeadersUIElement)elem.GetAncestor(typeof(BandHeadersUIElement));

                if (bandHeadersElem != null && bandHeadersElem.Band != null)
                    layoutManager = bandHeadersElem.Band.HeaderLayoutManager;
            }

            // Summary footers use the layout for their display area context when there is one, and
            // the band's summary layout otherwise.
            if (null == layoutManager)
            {
                SummaryFooterUIElement summaryFooterElem = 
                    (SummaryFooterUIElement)elem.GetAncestor(typeof(SummaryFooterUIElement));

                if (null != summaryFooterElem)
                    layoutManager = null != summaryFooterElem.SummaryDisplayAreaContext
                        ? this.GetSummaryLayoutManager( summaryFooterElem.SummaryDisplayAreaContext )
                        : this.SummaryLayoutManager;
            }

            layoutItem = null != layoutManager ? Infragistics.Win.Layout.LayoutUtility.GetAssociatedLayoutItem( layoutManager, elem, layoutItem ) : null;

            gridBagLayoutManager = layoutManager as Infragistics.Win.Layout.GridBagLayoutManager;

            return layoutItem;
        }

        /// <summary>
        /// Freezes every item except the excepted one at its current width, using only the auto-fit
        /// override sizes. Heights are left alone, and items without a column are skipped.
        /// </summary>
        private void SetAutoFitColumnsPreferredSizeOverrides(Infragistics.Win.Layout.GridBagLayoutManager gblm, 
            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection itemDims, Infragistics.Win.Layout.ILayoutItem exception)
        {
            foreach ( Infragistics.Win.Layout.ILayoutItem item in gblm.LayoutItems )
            {
                if ( item == exception )
                    continue;

                Infragistics.Win.Layout.GridBagLayoutItemDimensions itemDim = itemDims.Exists( item ) ? itemDims[ item ] : null;
                UltraGridColumn column = Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo.GetColumnFromLayoutItem( item );
                RowLayoutColumnInfo layoutInfo = null != column ? column.RowLayoutColumnInfo : null;

                if ( null != layoutInfo && null != itemDim )
                    this.SetLayoutItemPreferredSize( item, itemDim.Bounds.Size, true, false, true );
            }
        }

        /// <summary>
        /// Resizes the specified layout item.
        /// </summary>
        /// <param name="resizeItem">The layout item to resize.</param>
        /// <param name="containerSize">The size of the container.</param>
        /// <param name="delta">The amount by which to resize the layout item.</param>
        internal void ResizeLayoutItem(Infragistics.Win.Layout.ILayoutItem resizeItem, System.Drawing.Size containerSize, System.Drawing.Point delta)
        {
            this.ResizeLayoutItem((Infragistics.Win.UIElement)null, resizeItem, containerSize, delta);
        }

        /// <summary>
        /// Resizes the specified layout item to the target size and adjusts the items aligned with it.
        /// </summary>
        internal void ResizeLayoutItemHelper(Infragistics.Win.UIElement elem, Infragistics.Win.Layout.ILayoutItem resizeItem,
            System.Drawing.Size containerSize, System.Drawing.Size itemTargetSize, System.Drawing.Point delta, bool raiseResizeNotification,
            bool modifyWidthDimension, bool modifyHeightDimension)
        {
            // If neither dimension is being modified, there is nothing to do and no events are
            // raised.
            if ( !modifyHeightDimension && !modifyWidthDimension )
                return;

            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection preferredItemDims = null;
            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection actualItemDims = null;
            Infragistics.Win.Layout.GridBagLayoutManager gblm = null;

            System.Drawing.Size preferredLayoutSize = System.Drawing.Size.Empty;
            this.GetLayoutResizeItems(elem, ref resizeItem, 
                containerSize, out gblm, out preferredLayoutSize, out preferredItemDims, out actualItemDims, false);

            if (gblm == null ||
                preferredItemDims == null ||
                actualItemDims == null ||
                resizeItem == null ||
                actualItemDims.Exists(resizeItem) == false)
                return;

            Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection itemDimsToUse = actualItemDims;

            Infragistics.Win.Layout.GridBagLayoutItemDimensions dims = itemDimsToUse[resizeItem];

            int adjacentX = dims.OriginX;
            int adjacentSpanX = dims.SpanX;

            int adjacentY = dims.OriginY;
            int adjacentSpanY = dims.SpanY;

            System.Drawing.Size origItemSize = dims.Bounds.Size;

            // An empty target means the size is taken from the delta. For example, a 100x20 item
            // with a delta of (15, 0) targets 115x20.
            if (itemTargetSize.IsEmpty)
            {
                itemTargetSize.Width = origItemSize.Width + delta.X;
                itemTargetSize.Height = origItemSize.Height + delta.Y;
            }

            // A dimension that is not being modified is pinned to its current size, so the before
            // event reports no change there.
            if (!modifyWidthDimension)
                itemTargetSize.Width = origItemSize.Width;

            if (!modifyHeightDimension)
                itemTargetSize.Height = origItemSize.Height;

            // fire the before event
            UltraGridLayout layout = this.Layout;

            UltraGrid grid = layout.Grid as UltraGrid;

            if (grid != null &&
                raiseResizeNotification)
            {
                BeforeRowLayoutItemResizedEventArgs e =
                    new BeforeRowLayoutItemResizedEventArgs(resizeItem, origItemSize, itemTargetSize);

                grid.FireEvent(GridEventIds.BeforeRowLayoutItemResized, e);

                if (e.Cancel)
                    return;

                // A handler may change NewSize. That value replaces the computed target, even for
                // a dimension that is not being modified.
                itemTargetSize = e.NewSize;
            }

            UltraGridBase gridBase = layout.Grid;

            // The current flag is saved so the finally block can put it back as it was. Nested
            // calls that had already disabled notifications are then not re-enabled by mistake.
            bool disableDesignerNotifications = null != gridBase && gridBase.DesignerChangeNotificationsDisabled;

            if ( null != gridBase )
                gridBase.DesignerChangeNotificationsDisabled = true;

            // This flag stays set for the whole resize and is always cleared in finally, even if
            // something inside throws.
            this.dontVerifyRowLayoutCache = true;
    
            try
            {
                bool autoFitAllColumns = layout.AutoFitAllColumns;
                // Auto-fit can keep an item from reaching the target width in one pass, so a width
                // resize under AutoFitAllColumns gets up to 20 passes. Every other resize gets
                // exactly one pass.
                int maxIterations = autoFitAllColumns && modifyWidthDimension ? 20 : 1;

                // initialize the extra to add to each dimension
                //
                int extraWidth = modifyWidthDimension ? itemTargetSize.Width - dims.Bounds.Width : 0;
                int extraHeight = modifyHeightDimension ? itemTargetSize.Height - dims.Bounds.Height : 0;

                for ( int i = 0; i < maxIterations; i++ )
                {
                    // This snapshot is refreshed after the recalculation below, so every pass
                    // checks alignment and scales against dimensions from the same layout pass
                    // as the recalculated preferred dimensions.
                    Infragistics.Win.Layout.GridBagLayoutItemDimensionsCollection itemDims = actualItemDims;

                    // if we are retrying, each time we need to recalculate our target size and set
                    // new preferred sizes on each item in the layoutmanager's collection
                    //
                    if ( i > 0 )
                    {
                        // The manager caches its layout. It has to be invalidated after the
                        // preferred sizes change, or the recalculation below would return stale
                        // dimensions.
                        gblm.InvalidateLayout();

                        this.GetLayoutResizeItems( elem, ref resizeItem, containerSize, out gblm,
                            out preferredLayoutSize, out preferredItemDims, out actualItemDims, true );

                        // Set autoFitAllColumns_preferredLabelSizeOverride and
                        // autoFitAllColumns_preferredCellSizeOverride if we auto-fit all columns.
                        //
                        if ( autoFitAllColumns )
                        {
                            // Under auto-fit, every item's current width is frozen into its
                            // auto-fit override sizes. This keeps the next layout pass from
                            // redistributing width away from the sizes just set, and the layout is
                            // then recalculated a second time.
                            this.SetAutoFitColumnsPreferredSizeOverrides( gblm, actualItemDims, null );
                            gblm.InvalidateLayout();

                            this.GetLayoutResizeItems( elem, ref resizeItem, containerSize, out gblm,
                                out preferredLayoutSize, out preferredItemDims, out actualItemDims, true );
                        }

                        // This lookup assumes the resized item is still in the recalculated
                        // dimensions. The first pass checked this, and the same manager and item
                        // are reused.
                        dims = actualItemDims[resizeItem];
                        itemDims = actualItemDims;

                        // if our target size has been reached, bail out
                        if ( itemTargetSize.Width == dims.Bounds.Width || i + 1 == maxIterations )
                            break;

                        // calculate our new extra values to add to each dimension
                        //
                        int newExtraWidth = itemTargetSize.Width - dims.Bounds.Width;

                        // If the width shortfall is the same as in the previous pass, the last
                        // pass changed nothing, so the extra is doubled to push harder. For
                        // example, a target of 120 with the item stuck at 110 twice gives an extra
                        // of 20 instead of 10.
                        if ( newExtraWidth == extraWidth )
                            newExtraWidth = extraWidth * 2;

                        extraWidth = modifyWidthDimension ? newExtraWidth : 0;

                        extraHeight = modifyHeightDimension ? itemTargetSize.Height - dims.Bounds.Height : 0;
                    }
        
                    // iterate through the item dimensions checking to see if any of the bounds
                    // touch the adjacent item. If they do, set the preferred size of the item in the
                    // layoutManager's collection.
                    //
                    for ( int i2 = 0; i2 < gblm.LayoutItems.Count; i2++ )
                    {
                        Infragistics.Win.Layout.ILayoutItem otherItem = gblm.LayoutItems[i2];

                        Infragistics.Win.Layout.GridBagLayoutItemDimensions checkDims = 
                            itemDims.Exists( otherItem ) ? itemDims[otherItem] : null;

                        if ( checkDims != null )
                        {
                            int checkX = checkDims.OriginX;
                            int checkSpanX = checkDims.SpanX;

                            int checkY = checkDims.OriginY;
                            int checkSpanY = checkDims.SpanY;

                            // These factors convert a change in actual pixels into a change in
                            // preferred size. For example, a preferred width of 100 laid out at
                            // 200 gives a scale of 0.5, so an extra 20 pixels becomes 10 preferred
                            // units.
                            float scaleX =  1;
                            float scaleY =  1;

                            System.Drawing.Size preferredItemSize = preferredItemDims[otherItem].Bounds.Size;
                            System.Drawing.Size checkItemSize = checkDims.Bounds.Size;

                            if ( preferredItemSize.Width != checkItemSize.Width )
                                scaleX = (float)preferredItemSize.Width / (float)checkItemSize.Width;

                            if ( preferredItemSize.Height != checkItemSize.Height )
                                scaleY = (float)preferredItemSize.Height / (float)checkItemSize.Height;

                            // Only items whose right edge lines up with the resized item's right
                            // edge, in grid cells, take the extra width. That keeps the column
                            // boundary straight across the stacked items.
                            bool setNewWidth = extraWidth != 0 && checkX + checkSpanX == adjacentX + adjacentSpanX; 
                            bool setNewHeight = extraHeight != 0 && checkY + checkSpanY == adjacentY + adjacentSpanY; 

                            if (setNewWidth || setNewHeight )
                            {
                                System.Drawing.Size newItemSize = GetLayoutItemPreferredSize(otherItem);

                                System.Drawing.Size minSize = otherItem.MinimumSize;

                                if (setNewWidth)
                                {
                                    // When shrinking, the preferred width may only go down, and
                                    // when growing it may only go up. An item that is already
                                    // smaller or larger than the computed value keeps its own
                                    // preferred size.
                                    if (extraWidth < 0)
                                        newItemSize.Width = Math.Min(newItemSize.Width, (int)(preferredItemSize.Width + extraWidth * scaleX) );
                                    else
                                        newItemSize.Width = Math.Max(newItemSize.Width, (int)(preferredItemSize.Width + extraWidth * scaleX) );

                                    // The result is clamped up to the item's minimum size, so a
                                    // large negative delta can never make the preferred size
                                    // smaller than the minimum.
                                    if (newItemSize.Width < minSize.Width)
                                        newItemSize.Width = minSize.Width;
                                }

                                if (setNewHeight)
                                {
                                    if (extraHeight < 0)
                                        newItemSize.Height = Math.Min(newItemSize.Height, (int)(preferredItemSize.Height + extraHeight * scaleY) );
                                    else
                                        newItemSize.Height = Math.Max(newItemSize.Height, (int)(preferredItemSize.Height + extraHeight * scaleY) );

                                    if (newItemSize.Height < minSize.Height)
                                        newItemSize.Height = minSize.Height;
                                }

                                // The width and height flags are passed through so that only the
                                // dimension aligned with the resized item changes on this
                                // neighbour.
                                this.SetLayoutItemPreferredSize( otherItem, newItemSize,
                                    setNewWidth, setNewHeight);
                            }
                        }
                    }
                }

                // if we are dealing with card view we need to adjust the label width
                // to accomodate our new width
                //
                Infragistics.Win.Layout.GridBagLayoutManager newGBLM = gblm;
                // The preferred layout size is compared before and after the resize. The growth is
                // then applied to the card label width or to the row height.
                System.Drawing.Size origLayoutSize = preferredLayoutSize;
                System.Drawing.Size currentLayoutSize = newGBLM.CalculatePreferredSize(this.GetCachedLayoutContainerCalcSize(), null);

                if ( this.CardView )
                {
                    // if the layout settings allow, bump up the label width
                    //
                    if ( this.CardSettings.LabelWidth > 0 && this.CardSettings.AllowLabelSizing )
                    {
                        // The label width grows or shrinks by the change in layout width. For
                        // example, a label of 80 with a layout going from 300 to 320 becomes 100.
                        this.CardSettings.LabelWidth = this.CardSettings.LabelWidth + ( currentLayoutSize.Width - origLayoutSize.Width );
                    }
                }
                else if ( modifyHeightDimension )
                {
                    // we need to verify that our new layout size is going to fit within the row
                    //
                    RowCellAreaUIElementBase rowCellAreaElem = null != elem
                        ? (RowCellAreaUIElementBase)elem.GetAncestor( typeof( RowCellAreaUIElementBase ) )
                        : null;

                    UltraGridRow row = null != rowCellAreaElem ? rowCellAreaElem.Row : null;

                    if ( null != row )
                    {
                        Infragistics.Win.UltraWinGrid.RowSizing resolvedRowSizing = this.RowSizingResolved;

                        // Synchronized sizing is left alone here. Under Fixed sizing, only a row
                        // that was never sized manually has its height dirtied so it can be
                        // recalculated.
                        if ( Infragistics.Win.UltraWinGrid.RowSizing.Sychronized != resolvedRowSizing )
                        {
                            // bump up the row size
                            //
                            if ( row.heightSetManually == false )
                            {
                                row.InternalDirtyRowHeight();
                            }
                            else if ( Infragistics.Win.UltraWinGrid.RowSizing.Fixed != resolvedRowSizing )
                            {							
                                // A manually sized row keeps its current height plus the layout's
                                // height growth, so the grown cell area still fits inside the row.
                                row.Height += currentLayoutSize.Height - origLayoutSize.Height;
                            }
                        }
                    }
                }
            }
            finally
            {
                this.dontVerifyRowLayoutCache = false;

                if ( null != gridBase )
                    gridBase.DesignerChangeNotificationsDisabled = disableDesignerNotifications;
            }

            // The after notification is raised only when the resize was not cancelled. It is
            // raised after the finally block has restored the designer notification state.
            if (grid != null &&
                raiseResizeNotification)
                grid.FireEvent(GridEventIds.AfterRowLayoutItemResized, new AfterRowLayoutItemResizedEventArgs(resizeItem));
        }

        /// <summary>
        /// Resizes the specified layout item.
        /// </summary>
        /// <param name="elem">The UIElement that has a layout item that can be resized.</param>
        /// <param name="delta">The amount by which to resize the layout item.</param>
        /// <param name="containerSize">The size of the container.</param>
        internal void ResizeLayoutItem(Infragistics.Win.UIElement elem, Infragistics.Win.Layout.ILayoutItem resizeItem, 
            System.Drawing.Size containerSize, System.Drawing.Point delta)
        {
            // Only the dimensions with a non-zero delta are modified, so a zero delta returns
            // without raising any events.
            this.ResizeLayoutItemHelper( elem, resizeItem, containerSize, System.Drawing.Size.Empty, delta, true,
                delta.X != 0, delta.Y != 0 );
        }
    }
}
