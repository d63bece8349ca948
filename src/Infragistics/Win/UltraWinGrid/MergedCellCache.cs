/*
 * Keeps, for one rows collection, the merged cells of each column. It also redraws those merged
 * cells or breaks them up when row or cell state changes. MergedCellCache holds one
 * MergedCellCollection per column, indexed by column index, and rebuilds that array whenever the
 * band's column version moves on. Each MergedCell spans a run of visible rows in one parent
 * collection and lazily builds a table of cumulative heights for its layout. That table is cached
 * against MergedCellCache.RowHeightVersion, so BumpRowHeightVersion, or a change to the band's row
 * height versions, forces it to be rebuilt on next use.
 */
namespace Infragistics.Win.UltraWinGrid
{
	#region MergedCellCache
	/// <summary>
	/// Merged cell state for a single RowsCollection. The band is always reached through that
	/// collection rather than stored.
	/// </summary>
	internal class MergedCellCache
	{
		#region Private Members
		private RowsCollection rows;
		/// <summary>
		/// Local part of RowHeightVersion. BumpRowHeightVersion increments it so that cached height
		/// tables go stale.
		/// </summary>
		private int rowHeightVersion;
		/// <summary>
		/// Starts at -1 so the first GetMergedCellCollection call builds the per-column array.
		/// </summary>
		private int verifiedColumnsVersion = -1;
		internal int verifiedMergedCellVersion = -1;
		/// <summary>
		/// One slot per band column, indexed by column index. Slots stay null until a collection is
		/// allocated for that column.
		/// </summary>
		private MergedCellCollection[]	mergedCellCollArr;
		#endregion

		#region Constructor
		internal MergedCellCache(RowsCollection rows)
		{
			this.rows = rows;
			// Records the band's merged cell version as it stood when this cache was created.
			verifiedMergedCellVersion = this.Band.MergedCellVersion;
		}
		#endregion

		#region Properties

			#region Rows
		internal RowsCollection Rows
		{
			get
			{
				return this.rows;
			}
		}
			#endregion

			#region Band
		internal UltraGridBand Band
		{
			get
			{
				return this.rows.Band;
			}
		}
			#endregion

			#region RowHeightVersion
		/// <summary>
		/// Combined version of the local counter and the band's two row height versions. If any of
		/// them changes, the sum changes and every MergedCell recomputes its height table.
		/// </summary>
		internal int RowHeightVersion
		{
			get
			{
				return this.rowHeightVersion + this.Band.MajorRowHeightVersion + this.Band.SynchronizedRowHeightVersion;
			}
		}
			#endregion

		#endregion

		#region IsRowValid
		/// <summary>
		/// A row belongs here only if its parent collection is this exact object and it has a
		/// non-negative visible index.
		/// </summary>
		internal bool IsRowValid(UltraGridRow row)
		{
			return (object) row.ParentCollection == (object) this.rows &&
				0 <= row.VisibleIndex;
		}
		#endregion

		#region BumpRowHeightVersion
		internal void BumpRowHeightVersion()
		{
			this.rowHeightVersion++;
		}
		#endregion

		#region GetMergedCellCollection
		/// <summary>
		/// Returns the merged cell collection for the column, or null for a negative column index
		/// or when allocate is false and nothing exists yet.
		/// </summary>
		internal MergedCellCollection GetMergedCellCollection(UltraGridColumn column, bool allocate)
		{
			int columnIndex = column.Index;
			if (columnIndex < 0)
				return null;

			// The array is rebuilt when columns were added, removed or reordered (a new
			// ColumnsVersion), or when it was never built.
			if (this.verifiedColumnsVersion != this.Band.ColumnsVersion || null == this.mergedCellCollArr)
			{
				this.verifiedColumnsVersion = this.Band.ColumnsVersion;

				ColumnsCollection colColl = this.Band.Columns;

				// get a copy of the known columns
				System.Collections.Hashtable hashtable = null;
				
				// Existing collections are keyed by their column, so each survives a column
				// reorder and lands in the slot of its new index. Collections for removed columns
				// are dropped.
				if (this.mergedCellCollArr != null)
				{
					hashtable = new System.Collections.Hashtable(colColl.Count, 0.5f);
				
					// create hashtable entries for existing merged cell info
					MergedCellCollection[] existingMergedCellCollArr = this.mergedCellCollArr;
					foreach (MergedCellCollection mergedCellColl in existingMergedCellCollArr)
					{
						if (null != mergedCellColl)
							hashtable[mergedCellColl.Column] = mergedCellColl;
					}
				}
				else if (!allocate)
					return null;

				int count = colColl.Count;
				// When there was no prior array (so allocate is true), every slot starts null and
				// only the requested one is filled below.
				this.mergedCellCollArr = new MergedCellCollection[count];
				for (int i = 0; i < count; i++)
				{
					UltraGridColumn tmpCol = colColl[i];
					this.mergedCellCollArr[i] = hashtable == null ? null : (MergedCellCollection) hashtable[tmpCol];
				}
			}

			// Allocation is lazy per column. Asking with allocate false never creates a
			// collection.
			MergedCellCollection mergedCellColl2 = this.mergedCellCollArr[columnIndex];
			if (null == mergedCellColl2 && allocate)
				this.mergedCellCollArr[columnIndex] = mergedCellColl2 = new MergedCellCollection(column, this);
			return mergedCellColl2;
		}
		#endregion

		#region GetMergedCell
		internal MergedCell GetMergedCell(UltraGridRow row, UltraGridColumn column, bool allocate)
		{
			MergedCellCollection mergedCellColl = this.GetMergedCellCollection(column, allocate);
			return null == mergedCellColl ? null : mergedCellColl.GetMergedCell(row, allocate);
		}
		#endregion

		#region InvalidateMergedCellAllRegions
		internal void InvalidateMergedCellAllRegions(UltraGridRow row, UltraGridColumn column)
		{
			MergedCell mergedCell = this.GetMergedCell(row, column, false);
			if (null != mergedCell)
				this.InvalidateItemAllRegionsHelper(mergedCell, column, false);
		}
		#endregion

		#region InvalidateItemAllRegions

		internal void InvalidateItemAllRegions(UltraGridRow row, UltraGridColumn column, bool dirtyDataAreaElem)
		{
			this.InvalidateItemAllRegionsHelper(row, column, dirtyDataAreaElem);
		}

		internal void InvalidateItemAllRegions(MergedCell mergedCell, bool dirtyDataAreaElem)
		{
			this.InvalidateItemAllRegionsHelper(mergedCell, mergedCell.Column, dirtyDataAreaElem);
		}

		/// <summary>
		/// Marks the UI element for the row or merged cell as dirty in every row scroll region and
		/// column scroll region pair. With 2 row regions and 3 column regions, up to 6 elements are
		/// dirtied.
		/// </summary>
		private void InvalidateItemAllRegionsHelper(object item, UltraGridColumn column, bool dirtyDataAreaElem)
		{
			if (this.Rows.IsPotentiallyVisibleOnScreen)
			{
				UltraGridLayout layout = this.Rows.Layout;
				// Nothing is invalidated while the grid is in an update batch.
				if (null != layout && !layout.Grid.IsUpdating)
				{
					RowScrollRegionsCollection rsrColl = layout.RowScrollRegions;
					ColScrollRegionsCollection csrColl = layout.ColScrollRegions;

					int rsrCount = rsrColl.Count;
					for (int i = 0; i < rsrCount; i++)
					{
						RowScrollRegion rsr = rsrColl[i];

						int csrCount = csrColl.Count;
						for (int j = 0; j < csrCount; j++)
						{
							ColScrollRegion csr = csrColl[j];

							Infragistics.Win.UIElement elem = null;

							if (item is UltraGridRow)
								elem = ((UltraGridRow) item).GetUIElement(rsr, csr, false);
							else if (item is MergedCell)
								elem = ((MergedCell) item).GetUIElement(rsr, csr);

							if (null != elem)
							{
								elem.DirtyChildElements();

								// The data area element can be dirtied once per matching element,
								// so this may repeat for several region pairs.
								if (dirtyDataAreaElem)
									layout.DirtyDataAreaElement(false, false);
							}
						}
					}
				}
			}
		}
		#endregion

		#region ShouldBreakOnStateChange
		/// <summary>
		/// Activation, Selection, EnterEditMode and Invalidate only need a repaint. Every other
		/// state (Deleted, ExitEditMode, Expanded, Hidden, Inserted, Value) breaks the merged cells
		/// that include the row.
		/// </summary>
		private static bool ShouldBreakOnStateChange(MergedCell.State state)
		{
			return
				MergedCell.State.Activation != state &&
				MergedCell.State.Selection != state &&
				MergedCell.State.EnterEditMode != state &&
				MergedCell.State.Invalidate != state;
		}
		#endregion

		#region MergedCell_RowStateChanged
		/// <summary>
		/// Applies a row-level state change to every column that has a merged cell collection,
		/// breaking or repainting that column's merged cell for the row.
		/// </summary>
		internal void MergedCell_RowStateChanged(UltraGridRow row, MergedCell.State state)
		{
			if (null != this.mergedCellCollArr)
			{
				bool shouldBreak = ShouldBreakOnStateChange(state);

				MergedCellCollection[] mergedCellCollArr = this.mergedCellCollArr;

				int thisLength = mergedCellCollArr.Length;
				for (int i = 0; i < thisLength; i++)
				{
					MergedCellCollection mergedCellCollArrItem = mergedCellCollArr[i];

					if ( null != mergedCellCollArrItem  )
					{
						// The true argument is passed on to each column's RemoveMergedCellFor.
						if ( shouldBreak )
							mergedCellCollArrItem.RemoveMergedCellFor( row, true );
						else
							this.InvalidateMergedCellAllRegions( row, mergedCellCollArrItem.Column );
					}
				}
			}
		}
		#endregion

		#region MergedCell_CellStateChanged

		internal void MergedCell_CellStateChanged(UltraGridCell cell, MergedCell.State state)
		{
			this.MergedCell_CellStateChanged(cell.Row, cell.Column, state);
		}

		/// <summary>
		/// Non-breaking states repaint only this column's merged cell.
		/// </summary>
		internal void MergedCell_CellStateChanged(UltraGridRow row, UltraGridColumn column, MergedCell.State state)
		{
			if (!ShouldBreakOnStateChange(state))
				this.InvalidateMergedCellAllRegions(row, column);
			else
			{
				// In OnlyWhenSorted mode a breaking cell change is treated as a row change, so
				// every merged column of the row is affected, not just this one.
				if (MergedCellStyle.OnlyWhenSorted == column.MergedCellStyleResolved)
					this.MergedCell_RowStateChanged(row, state);
				else
				{
					// we need to break the merged cell regardless of the
					// currently active state
					MergedCellCollection mergedCellColl =
						this.GetMergedCellCollection(column, false);

					if (null != mergedCellColl)
						mergedCellColl.RemoveMergedCellFor(row, true);
				}
			}
		}
		#endregion
	}
	#endregion

	#region MergedCell
	/// <summary>
	/// A vertical run of cells in one column, from StartRow to EndRow inclusive, within a single
	/// rows collection.
	/// </summary>
	internal class MergedCell
	{
		#region Private Members
		internal enum State
		{
			Activation,
			Deleted,
			EnterEditMode,
			ExitEditMode,
			Expanded,
			Hidden,
			Invalidate,
			Inserted,
			Selection,
			Value
		};
		private MergedCellCollection	mergedCellColl;
		private UltraGridRow		startRow;
		private UltraGridRow		endRow;

		/// <summary>
		/// Offsets for the merged cell. Index 0 is the top offset, indexes 1 to CellCount are
		/// running row height totals, and the last entry is reduced by the bottom offset. Its
		/// length is CellCount + 1.
		/// </summary>
		private int[]				heightMatrix;
		private int					verifiedCachedHeightVersion = -1;
		#endregion

		#region Constructor
		internal MergedCell(UltraGridRow startRow, UltraGridRow endRow, MergedCellCollection mergedCellColl)
		{
			if ( startRow == null || endRow == null || mergedCellColl == null )
				throw new System.ArgumentNullException();

			// Both rows must share a parent collection, because visible indexes are compared
			// across them.
			if ( startRow.ParentCollection != endRow.ParentCollection )
				throw new System.ArgumentException();

			this.startRow = startRow;
			this.endRow = endRow;
			this.mergedCellColl = mergedCellColl;
		}
		#endregion

		#region Properties

			#region Column
		internal UltraGridColumn Column
		{
			get
			{
				return this.mergedCellColl.Column;
			}
		}
			#endregion

			#region Band
		internal UltraGridBand Band
		{
			get
			{
				return this.StartRow.BandInternal;
			}
		}
			#endregion

			#region StartRow
		internal UltraGridRow StartRow
		{
			get
			{
				return this.startRow;
			}
		}
			#endregion

			#region ParentCollection
		internal MergedCellCollection ParentCollection
		{
			get
			{
				return this.mergedCellColl;
			}
		}
			#endregion

			#region EndRow
		internal UltraGridRow EndRow
		{
			get
			{
				return this.endRow;
			}
		}
			#endregion

			#region Rows
		internal RowsCollection Rows
		{
			get
			{
				return this.MergedCellCache.Rows;
			}
		}
			#endregion

			#region MergedCellCache
		private MergedCellCache MergedCellCache
		{
			get
			{
				return this.mergedCellColl.MergedCellCache;
			}
		}
			#endregion

			#region IsValid
		/// <summary>
		/// Valid only when StartRow is visible and lies strictly before EndRow, so a valid merged
		/// cell always covers at least two rows.
		/// </summary>
		internal bool IsValid
		{
			get
			{
				int startRowVisibleIndex = this.StartRow.VisibleIndex;
				int endRowVisibleIndex = this.EndRow.VisibleIndex;
				return
					0 <= startRowVisibleIndex &&
					startRowVisibleIndex < endRowVisibleIndex;
			}
		}
			#endregion

			#region CellCount
		/// <summary>
		/// Inclusive count of rows, for example 3 for visible indexes 4 to 6, or -1 when invalid.
		/// </summary>
		private int CellCount
		{
			get
			{
				return
					this.IsValid
					? 1 + this.EndRow.VisibleIndex - this.StartRow.VisibleIndex
					: -1;
			}
		}
			#endregion

			#region Height
		/// <summary>
		/// Total height, or -1 when the merged cell is invalid or a row in its range is missing.
		/// </summary>
		internal int Height
		{
			get
			{
				this.EnsureHeightMatrixCalculated();
				return null == this.heightMatrix
					? -1
					: this.heightMatrix[this.heightMatrix.Length - 1] - this.heightMatrix[0];
			}
		}
		#endregion

		#endregion

		#region ContainsCell
		/// <summary>
		/// True when the row's visible index falls within the start and end indexes, inclusive.
		/// </summary>
		internal bool ContainsCell(UltraGridRow row)
		{
			int index = row.VisibleIndex;
			return 0 <= index &&
				this.StartRow.VisibleIndex <= index && 
				index <= this.EndRow.VisibleIndex;
		}
		#endregion

		#region GetCells
		/// <summary>
		/// Returns the column's cells for each row in the span, or null if the span is invalid, a
		/// row is missing, or fewer than two cells result.
		/// </summary>
		internal UltraGridCell[] GetCells()
		{
			if (this.IsValid)
			{
				int i0 = this.StartRow.VisibleIndex;
				int i1 = this.EndRow.VisibleIndex;
				
				System.Collections.Generic.List<UltraGridCell> cells = new System.Collections.Generic.List<UltraGridCell>();

				for (int i = i0; i <= i1; i++)
				{
					UltraGridRow row = this.Rows.GetRowAtVisibleIndex(i);
					if (null == row)
						return null;

					cells.Add(row.Cells[this.Column]);
				}

				UltraGridCell[] ret = cells.ToArray();

				if (ret.Length >= 2)
					return ret;
			}

			return null;
		}
		#endregion

		#region EnsureHeightMatrixCalculated
		/// <summary>
		/// Rebuilds heightMatrix unless its length still matches the cell count and its version
		/// matches RowHeightVersion. An invalid span clears it.
		/// </summary>
		private void EnsureHeightMatrixCalculated()
		{
			if ( this.IsValid )
			{
				if ( null != this.heightMatrix &&
					1 + this.CellCount == this.heightMatrix.Length &&
					this.verifiedCachedHeightVersion == this.MergedCellCache.RowHeightVersion )
				{
					// it's good
				}
				else
				{
					int startRowVisibleIndex = this.StartRow.VisibleIndex;
					int endRowVisibleIndex = this.EndRow.VisibleIndex;
					this.heightMatrix = new int[2 + endRowVisibleIndex - startRowVisibleIndex];

					RowsCollection rows = this.Rows;
					UltraGridBand band = rows.Band;

					UIElementBorderStyle borderStyle = band.BorderStyleRowResolved;

					CellBorderMergeStyle borderMergeStyle = band.Layout.CanMergeAdjacentBorders(borderStyle)
						? CellBorderMergeStyle.Always
						: CellBorderMergeStyle.Never;

					bool useRowLayout = band.UseRowLayoutResolved;
					int cellSpacing = band.CellSpacingResolved;

					// The border thickness is counted only when adjacent borders are not merged or
					// cell spacing separates them.
					int height = cellSpacing;
					if (borderMergeStyle != CellBorderMergeStyle.Always || cellSpacing > 0)
						height += band.Layout.GetBorderThickness(borderStyle);

					if (useRowLayout)
						height += this.Column.RowLayoutColumnInfo.CellInsets.Top;

					this.heightMatrix[0] = height;

					UltraGridRow prevRow = rows.GetRowAtVisibleIndex(startRowVisibleIndex);

					int rowsHeight = 0;
					for ( int i = startRowVisibleIndex; i <= endRowVisibleIndex; i++ )
					{
						UltraGridRow thisRow = prevRow;

						// Despite its name, prevRow here holds the row after thisRow, fetched one
						// step ahead, or null for the last row.
						prevRow = i == endRowVisibleIndex ? null : rows.GetRowAtVisibleIndex(1 + i);

						if (null == thisRow)
						{
							this.heightMatrix = null;
							return;
						}

						int rowSpacingAfter = thisRow.RowSpacingAfterResolved;
						int rowSpacingNext = null == prevRow ? 0 : prevRow.RowSpacingBeforeResolved;
						// When borders merge and no row spacing separates two rows, they share one
						// border pixel, so 1 is subtracted per shared edge. The last row never
						// subtracts. Example with two 20-pixel rows, merged borders and no
						// spacing: entries become 19 and then 39, and Height is 39 - 0 = 39.
						int reduceSpacing =
							borderMergeStyle != CellBorderMergeStyle.Always ||
							null == prevRow ||
							rowSpacingAfter > 0 ||
							rowSpacingNext > 0
							? 0
							: 1;

						// Spacing is added only between rows inside the span, never after the last
						// one.
						int rowSpacing = null == prevRow ? 0 : rowSpacingAfter + rowSpacingNext;
						rowsHeight += thisRow.Height - reduceSpacing + rowSpacing;

						this.heightMatrix[1 + i - startRowVisibleIndex] = rowsHeight;
					}

					height = cellSpacing;

					if ( useRowLayout )
						height += this.Column.RowLayoutColumnInfo.CellInsets.Bottom;

					if ( borderMergeStyle != CellBorderMergeStyle.Always || cellSpacing > 0 )
						height += band.Layout.GetBorderThickness( borderStyle );

					// Cell spacing, the bottom inset and possibly the border are subtracted from
					// the final running total, so Height excludes them.
					this.heightMatrix[ heightMatrix.Length - 1 ] -= height;

					this.verifiedCachedHeightVersion = this.MergedCellCache.RowHeightVersion;
				}
			}
			else
				this.heightMatrix = null;
		}
		#endregion

		#region GetTopRelativeTo
		/// <summary>
		/// Returns the merged cell's top relative to the given row's top, or int.MinValue if the
		/// row is outside the span or heights are unavailable. In the two-row example above, the
		/// second row yields 0 - 19 = -19.
		/// </summary>
		internal int GetTopRelativeTo(UltraGridRow row)
		{
			this.EnsureHeightMatrixCalculated();

			if ( this.heightMatrix != null )
			{
				int startRowVisibleIndex = this.StartRow.VisibleIndex;

				int index = row.VisibleIndex - startRowVisibleIndex;
				// Only rows within the span are accepted, which is indexes 0 to CellCount - 1.
				if ( index >= 0 && index < this.heightMatrix.Length - 1 )
				{
					if ( index == 0 )
						return this.heightMatrix[0];
					else
						return this.heightMatrix[0] - this.heightMatrix[index];
				}
			}

			return int.MinValue;
		}
		#endregion

		#region GetUIElement

		/// <summary>
		/// Finds the MergedCellUIElement for this merged cell under the layout's data area element,
		/// searching only when the rows could be on screen.
		/// </summary>
		internal Infragistics.Win.UIElement GetUIElement(RowScrollRegion rsr, ColScrollRegion csr)
		{
			if (this.Rows.IsPotentiallyVisibleOnScreen)
			{
				Infragistics.Win.UIElement dataAreaElem = this.Rows.Layout.DataAreaElement;

				if (null != dataAreaElem)
					return dataAreaElem.GetDescendant(typeof(MergedCellUIElement), this, rsr, csr);
			}

			return null;
		}

		#endregion

		#region ResolveAppearance
		/// <summary>
		/// Appearance is resolved through the start row, so the whole merged cell takes that row's
		/// appearance for this column.
		/// </summary>
		internal void ResolveAppearance(ref Infragistics.Win.AppearanceData appData,
										ref Infragistics.Win.AppearancePropFlags flags,
										CellState cellState)
		{
			this.StartRow.ResolveMergedCellAppearance(this.Column, ref appData, ref flags, cellState);
		}
		#endregion
	}
	#endregion
}
