/*
 * Builds and caches a per-row copy of the band's grid-bag row layout in which each column item is
 * replaced by a cell-level item whose preferred height can follow the cell's content.
 * VerifyCachedLayoutManager compares a combined band version with the last one verified, rebuilds
 * the row's layout manager while reusing existing cell items keyed by column, and then recomputes
 * the cached preferred size after copying the band's column widths. Cell items get content heights
 * from one shared calculator, which caps them at a line count times a cached font height. Changing
 * an override or preparing an explicit auto-size clears the cached size and invalidates the row.
 */
using System; 
using System.Collections; 
using System.Drawing; 

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Stored in the UltraGridRow.rowLayoutInfo and contains information used
	/// by the Row object to perform layout management.
	/// </summary>
	internal class RowAutoSizeLayoutManagerHolder
	{
		/// <summary>
		/// helper class to calculate various sizes used by the RowLayoutManagerHolder.
		/// </summary>
		internal class RowAutoSizeCalculator
		{
			private UltraGridRow row;
			private UltraGridBand band;
			private UltraGridLayout layout;
			/// <summary>
			/// Resolved once from the row's cell border style; it is subtracted twice from the
			/// available width and added twice to the returned height.
			/// </summary>
			private int cellBorderThickness;
			/// <summary>
			/// Zero unless row sizing is AutoFixed or AutoFree; zero turns off the line-count cap
			/// in GetIdealCellSize.
			/// </summary>
			private int autoMaxLines;
			
			/// <summary>
			/// Font cache: the last resolved cell appearance and its line height, with -1 meaning
			/// no height has been computed yet.
			/// </summary>
			private Infragistics.Win.AppearanceData lastCellAppearance;
			private int lastlastCellAppearanceLineHeight;

			/// <summary>
			/// Settings are snapshotted here; the holder sets its calculator to null when it
			/// rebuilds the layout manager, so a new one picks up changed band settings.
			/// </summary>
			public RowAutoSizeCalculator(UltraGridRow row)
			{
				this.row = row;
				this.band = row.BandInternal;
				this.layout = band.Layout;
				this.cellBorderThickness = this.layout.GetBorderThickness( this.row.BorderStyleCellResolved );

				RowSizing rowSizing = this.band.RowSizingResolved;
				this.autoMaxLines = (RowSizing.AutoFixed == rowSizing ||
					RowSizing.AutoFree == rowSizing) ? this.band.RowSizingAutoMaxLinesResolved : 0;
								
				
				this.lastCellAppearance = new Infragistics.Win.AppearanceData();
				this.lastlastCellAppearanceLineHeight = -1;
			}

			/// <summary>
			/// Returns the required size of a cell for a given column for the Row.
			/// </summary>
			/// <param name="column"></param>
			/// <returns></returns>
			internal Size GetIdealCellSize( UltraGridColumn column )
			{
				// Chaptered columns return Empty and so add no height of their own.
				Size size = Size.Empty;

				if ( column.IsChaptered )
					return size;

				// Text width is the cell width less a border on each side, never below MinWidth:
				// width 100 with border 1 gives 98, but MinWidth 120 gives 120.
				int width = Math.Max( column.MinWidth, column.CellSizeResolved.Width - 2 * cellBorderThickness );
				if ( column.IsColumnBorderMerged )
					width += this.cellBorderThickness;

				// With no editor the size stays Empty, so the result is just the spacing added
				// below.
				EmbeddableEditorBase editor = column.GetEditor( row );
				if ( null != editor )
					size = editor.GetSize( row.GetEditorOwnerInfo( column ),
						row, false, true, false, width );

				if ( 0 < this.autoMaxLines )
				{
					// if the height got too big and the 
					//RowSizing is AutoFixed or AutoFree clip it using the
					//AutoMaxLines property, taking the Font into account
					AppearanceData cellAppearance = new AppearanceData();
					AppearancePropFlags flags2 = AppearancePropFlags.Image | AppearancePropFlags.BorderColor |
							AppearancePropFlags.Cursor |
							AppearancePropFlags.ForeColorDisabled |
							AppearancePropFlags.ThemedElementAlpha |
							AppearancePropFlags.Font |
							AppearancePropFlags.Cursor |
							AppearancePropFlags.TextHAlign |
							AppearancePropFlags.TextOrientation |
							AppearancePropFlags.TextVAlign |
							AppearancePropFlags.TextTrimming;
					this.row.ResolveCellAppearance( column, ref cellAppearance, flags2 );

					// The font height is measured only when the font differs from the last one, so
					// consecutive columns sharing a font reuse it.
					if ( this.lastlastCellAppearanceLineHeight < 0 ||
						false == this.lastCellAppearance.IsSameFont( ref cellAppearance ) )
					{
						this.lastCellAppearance = cellAppearance;
						this.lastlastCellAppearanceLineHeight = this.layout.CalculateFontHeight( ref cellAppearance );
					}

					// With 3 max lines and a 15-pixel line height, an editor height of 60 is
					// capped at 45; a smaller height passes through.
					size.Height = Math.Min( size.Height, this.autoMaxLines * this.lastlastCellAppearanceLineHeight );
				}

				// account for cell spacing
				size.Height += 2 * ( this.cellBorderThickness + this.band.CellSpacingResolved );
				return size;
			} // GetIdealCellSize()
		} // UltraGridRow.RowAutoSizeCalculator

		/// <summary>
		/// Stands in for a column inside the row's layout: minimum size and visibility come from
		/// the column, while the preferred height can come from this row's cell content or from an
		/// override.
		/// </summary>
		internal class CellLayoutItem : Infragistics.Win.Layout.ILayoutItem
		{
			private UltraGridRow row;
			private UltraGridColumn column;
			private RowAutoSizeLayoutManagerHolder lmHolder;
			private bool autoSizingExplicitly;

			private Size preferredSizeOverride = Size.Empty;
			/// <summary>
			/// Column version the override was last set under; a mismatch means the override is
			/// stale.
			/// </summary>
			private int verifiedRowLayoutColumnInfo_PreferredCellSizeVersion = -1;

			internal CellLayoutItem( RowAutoSizeLayoutManagerHolder lmHolder,
				UltraGridColumn column )
			{
				GridUtils.ValidateNull( lmHolder );
				GridUtils.ValidateNull( column );

				this.lmHolder = lmHolder;
				this.row = this.lmHolder.row;
				this.column = column;

				// Taking the version at creation lets the content-height path in PreferredSize run
				// without any prior override being set.
				this.verifiedRowLayoutColumnInfo_PreferredCellSizeVersion = this.column.RowLayoutColumnInfo.preferredCellSizeHeightVersion;
			}

			internal UltraGridColumn Column { get { return this.column; } }

			internal Layout.ILayoutItem ColumnAsLayoutItem { get { return this.column; } }

			/// <summary>
			/// The flag makes PreferredSize use the content height outright, even when it is
			/// smaller than the column's height.
			/// </summary>
			internal void PrepareForExplicitPerformAutoSize()
			{
				this.autoSizingExplicitly = true;
				this.PreferredSizeOverride = Size.Empty;
			}

			internal Size PreferredSizeOverride
			{
				get
				{
					RowLayoutColumnInfo info = this.column.RowLayoutColumnInfo;
					// A stale override is dropped lazily on read; the stored version is left
					// alone, so PreferredSize still sees the mismatch.
					if ( this.verifiedRowLayoutColumnInfo_PreferredCellSizeVersion !=
						info.preferredCellSizeHeightVersion )
						preferredSizeOverride = Size.Empty;
					return this.preferredSizeOverride;
				}

				set
				{
					RowLayoutColumnInfo info = this.column.RowLayoutColumnInfo;
					// Setting always records the current version, but only a changed value clears
					// the holder's cached size and invalidates the row.
					this.verifiedRowLayoutColumnInfo_PreferredCellSizeVersion =
						info.preferredCellSizeHeightVersion;

					if ( preferredSizeOverride != value )
					{
						preferredSizeOverride = value;
						this.lmHolder.DirtyCachedSize();
					}
				}
			}

			public Size PreferredSize
			{
				get
				{
					// Width comes from the column unless a positive override width replaces it.
					Size size = this.ColumnAsLayoutItem.PreferredSize;

					Size sizeOverride = this.PreferredSizeOverride;
					if ( 0 < sizeOverride.Width )
						size.Width = sizeOverride.Width;

					RowLayoutColumnInfo info = this.Column.RowLayoutColumnInfo;
					// Label-only columns show no cell, so cell content and height overrides are
					// ignored.
					if ( LabelPosition.LabelOnly ==
						info.LabelPositionResolved )
						return size;

					if ( 0 < sizeOverride.Height )
						size.Height = sizeOverride.Height;
					else
					{
						if ( this.row.IsDataRow )
						{
							RowSizing rowSizing = this.row.BandInternal.RowSizingResolved;

							// Content height is used only under auto sizing or an explicit
							// auto-size, and only while the stored version matches the column's;
							// after a version change the column's own height is kept until the
							// override is set again.
							if ( ( RowSizing.AutoFree == rowSizing ||
								RowSizing.AutoFixed == rowSizing ||
								this.autoSizingExplicitly)
								&&
								( this.verifiedRowLayoutColumnInfo_PreferredCellSizeVersion ==
								info.preferredCellSizeHeightVersion ) )
							{
								Size cellSize = lmHolder.CachedRowAutoSizeCalculator.GetIdealCellSize( this.Column );

								// With a column height of 20, a content height of 35 gives 35
								// either way, while 12 gives 12 when explicit and 20 otherwise.
								if (this.autoSizingExplicitly)
									size.Height = cellSize.Height;
								else
									size.Height = Math.Max( size.Height, cellSize.Height );
							}
						}
						else if ( this.row.IsFilterRow )
						{
							UltraGridFilterRow filterRow = (UltraGridFilterRow)this.row;

							size.Height = Math.Max( size.Height,
								filterRow.GetIdealFilterCellHeight( this.column ) );
						}
					}
					return size;
				}
			}

			public Size MinimumSize { get { return this.ColumnAsLayoutItem.MinimumSize; } }

			public bool IsVisible { get { return this.ColumnAsLayoutItem.IsVisible; } }

			internal UltraGridRow Row { get { return this.row; } }
		}

		UltraGridRow row;

		Layout.LayoutManagerBase rowLayoutManager;
		RowAutoSizeCalculator rowAutoSizeCalculator;

		/// <summary>
		/// Sum of the two band versions last verified; -1 forces the first call to build the
		/// manager.
		/// </summary>
		int verifiedRowLayoutVersion = -1;
		/// <summary>
		/// Empty marks the preferred size as needing recomputation, including when it last came out
		/// as zero.
		/// </summary>
		Size cachedRowLayoutPreferredSize = Size.Empty;

		public RowAutoSizeLayoutManagerHolder( UltraGridRow row )
		{
			this.row = row;
		}

		private void VerifyCachedLayoutManager()
		{
			UltraGridBand band = this.row.BandInternal;
			band.VerifyRowLayoutCache();

			// Adding both versions means a bump to either one triggers a rebuild.
			int currentVersion = 
				//     --------------------------------------
				//    ( rowLayout Items or their properties )
				//    ( or band cellSize)
				//                              |     ( or band auto-height )
				//    ( ---------------------- ) V ( ---------------------- ) 
				band.RowLayoutCacheVersion + band.rowLayoutAutoSizeAutoHeightCacheVersion;

			if ( this.verifiedRowLayoutVersion != currentVersion )
			{
				// While the band suppresses cache verification, an existing manager is kept and
				// the version is left unrecorded, so a later call checks again.
				if ( !band.dontVerifyRowLayoutCache || this.rowLayoutManager == null )
				{
					// Copy the CellLayoutItems that are not dirtied to be used in the new layout manager.
					Hashtable cellLayoutItems = null;
					// Old cell items are collected by column so that their overrides and
					// explicit-sizing flags carry over to the new manager.
					if ( this.rowLayoutManager != null )
					{
						cellLayoutItems = new Hashtable( this.rowLayoutManager.LayoutItems.Count );

						foreach ( Layout.ILayoutItem item in this.rowLayoutManager.LayoutItems )
						{
							RowAutoSizeLayoutManagerHolder.CellLayoutItem cellItem = item as RowAutoSizeLayoutManagerHolder.CellLayoutItem;
							if ( cellItem != null )
								cellLayoutItems[ cellItem.Column ] = item;
						}
					}

					// Items are added with the same constraints they have in the band's layout, so
					// cells sit where the columns do.
					this.rowLayoutManager = band.CreateGridBagLayoutManager( );
					Layout.GridBagLayoutManager bandLayoutManager = (Layout.GridBagLayoutManager)band.RowLayoutManager;

					// create the grid bag layout from the band grid bag layout, with
					// the CellLayoutItem layout items instead of the column
					if ( bandLayoutManager != null )
					{
						foreach ( Layout.ILayoutItem item in bandLayoutManager.LayoutItems )
						{
							object constraint = bandLayoutManager.LayoutItems.GetConstraint(item);

                            if (item is UltraGridColumn)
                            {
                                RowAutoSizeLayoutManagerHolder.CellLayoutItem cellItem;

                                // Reuse the old cell layout item if it exists. If the column
                                // associated with this cell hasn't changed, we can still use
                                // the a cell layout item that was previously returned from
                                // the RowLayoutManager property. This will allow the cached
                                // RowLayoutPreferredSize to remain valid.
                                if (cellLayoutItems == null)
                                    cellItem = null;
                                else
                                    cellItem = (RowAutoSizeLayoutManagerHolder.CellLayoutItem)cellLayoutItems[item];

                                if (cellItem == null)
                                    cellItem = new RowAutoSizeLayoutManagerHolder.CellLayoutItem(this, (UltraGridColumn)item);

                                this.rowLayoutManager.LayoutItems.Add(cellItem, constraint);
                            }
                            else
                            {
                                this.rowLayoutManager.LayoutItems.Add(item, constraint);
                            }
                        }
						// Dropping the calculator makes the next one re-resolve border, sizing and
						// font settings.
						this.rowAutoSizeCalculator = null;
					}

					// Any rebuild invalidates the cached size, because the items or their
					// constraints may differ.
					this.cachedRowLayoutPreferredSize = Size.Empty;
					this.verifiedRowLayoutVersion = currentVersion;
				}
			}

			// now that the layout manager is verified, ensure that the
			// cachedRowLayoutPreferredSize is verified also
			if ( this.cachedRowLayoutPreferredSize.IsEmpty )
			{
				Layout.GridBagLayoutManager lm = (Layout.GridBagLayoutManager)band.RowLayoutManager;
				Layout.GridBagLayoutManager temp_LayoutManager = (Layout.GridBagLayoutManager)this.rowLayoutManager;

				// Copy the column size information across.
				if ( lm != null && temp_LayoutManager != null )
					Array.Copy( lm.ColumnWidths, temp_LayoutManager.ColumnWidths, Math.Min( lm.ColumnWidths.Length, temp_LayoutManager.ColumnWidths.Length ) );

				Size size = this.rowLayoutManager.CalculatePreferredSize( band.GetCachedLayoutContainerCalcSize(), null );
				this.cachedRowLayoutPreferredSize = size;
			}
		}

		/// <summary>
		/// Created on first use and shared by every cell item of this row.
		/// </summary>
		private RowAutoSizeLayoutManagerHolder.RowAutoSizeCalculator CachedRowAutoSizeCalculator
		{
			get
			{
				if ( null == this.rowAutoSizeCalculator )
					this.rowAutoSizeCalculator = new RowAutoSizeCalculator( this.row );
				return this.rowAutoSizeCalculator;
			}
		}

		/// <summary>
		/// Both accessors verify first, so callers always see a manager and size that match the
		/// current band versions.
		/// </summary>
		internal Layout.LayoutManagerBase RowLayoutManager
		{
			get
			{
				this.VerifyCachedLayoutManager();
				return this.rowLayoutManager;
			}
		}

		internal Size RowLayoutPreferredSize
		{
			get
			{
				this.VerifyCachedLayoutManager();
				return this.cachedRowLayoutPreferredSize;
			}
		}

		/// <summary>
		/// Only items already in the manager are flagged; with no manager yet this just clears the
		/// cached size.
		/// </summary>
		internal void PrepareForExplicitPerformAutoSize()
		{
			if ( null != this.rowLayoutManager )
			{
				foreach ( Layout.ILayoutItem item in this.rowLayoutManager.LayoutItems )
				{
					RowAutoSizeLayoutManagerHolder.CellLayoutItem layoutItem = item as RowAutoSizeLayoutManagerHolder.CellLayoutItem;
					if ( layoutItem != null )
						layoutItem.PrepareForExplicitPerformAutoSize();
				}
			}

			this.DirtyCachedSize();
		}

		/// <summary>
		/// Clearing the size makes the next RowLayoutPreferredSize read recompute it, and
		/// invalidating the manager and row has both relaid out and repainted.
		/// </summary>
		internal void DirtyCachedSize()
		{
			this.cachedRowLayoutPreferredSize = Size.Empty;

			if ( null != this.rowLayoutManager )
				this.rowLayoutManager.InvalidateLayout();

			this.row.InvalidateItemAllRegions(true);
		}
	}
}
