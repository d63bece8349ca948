/*
 * Works out which grid item keyboard navigation should activate next. It also deletes the selected
 * rows and reports minimum-row violations. GetSelectableItem turns each UltraGridAction into a
 * call to a helper (GetNextRow, GetNextCell, GetAboveBelowCell, the first/last helpers or the page
 * helper), passing flags that say whether the move may cross bands, rows and parent rows and
 * whether it should select. Every row step goes through GetRelatedVisibleRow, which skips hidden
 * rows. The helpers also pass over rows and cells that are disabled or that the selection strategy
 * says can't be navigated to. As a side effect, the helpers update the shared snaking field, so
 * the value they leave there depends on the order in which they run.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGridLayout
	/// <summary>
	/// Represents the layout of a UltraGridBase.
	/// </summary>
	/// <remarks>
	/// <p class="body">The <b>Layout</b> property of a <b>UltraGrid</b> will return an object
	/// of this type. This object encapsulates the data members, properties and methods which define 
	/// or control the appearance and layout of a <b>UltraGrid</b>. It is very useful 
	/// when it is necessary to maintain multiple layouts for a grid or to save and restore grid
	/// layouts.</p>
	/// </remarks>
	public partial class UltraGridLayout : KeyedSubObjectBase, System.ICloneable, ISelectionStrategyProvider, ISerializable, IImageListProvider, ISupportPresets
	{
		/// <summary>
		/// Gets the selectable item (cell, row, etc...) that should become active as a result of the specified action.
		/// </summary>
		/// <param name="actionCode">Id specifying the action.</param>
		/// <param name="shiftKeyDown">Whether the shift key is pressed down.</param>
		/// <param name="ctlKeyDown">Whether the ctrl key is pressed down.</param>
		/// <returns>The selectable item to navigate to.</returns>
		internal GridItemBase GetSelectableItem( UltraGridAction actionCode, ref bool shiftKeyDown, bool ctlKeyDown )
		{
			// Each case works from ActiveRow and ActiveCell. A case that finds no target breaks
			// out to the final return null, so unhandled actions also yield null. Because
			// shiftKeyDown is passed by ref, the cases that clear it change the caller's value as
			// well.
			switch ( actionCode )
			{
				case UltraGridAction.NextRow:
				case UltraGridAction.PrevRow:
				case UltraGridAction.NextRowByTab:
				case UltraGridAction.PrevRowByTab:
				{
					// Forward actions (NextRow, NextRowByTab) map to NavigateType.Next and the
					// rest map to Prev.
					NavigateType navType;
					if ( actionCode == UltraGridAction.NextRow || actionCode == UltraGridAction.NextRowByTab )
						navType = NavigateType.Next;
					else
						navType = NavigateType.Prev;

					// Passed as the select argument of GetNextRow.
					bool selectOptional = true;

					// Navigating rows by the tab key neither selects nor extends the selection.
					//
					if ( actionCode == UltraGridAction.PrevRowByTab || actionCode == UltraGridAction.NextRowByTab )
					{
						// Also clears the caller's shiftKeyDown through the ref parameter.
						selectOptional = false;
						shiftKeyDown = false;
					}
					else if ( ctlKeyDown && !shiftKeyDown )
					{
						// Ctrl without shift only moves the active row; it does not select.
						selectOptional = false;
					}

					// Row navigation may cross both bands and parent rows. GetNextRow keeps
					// stepping past rows that are disabled or can't be navigated to.
					return GetNextRow( navType, this.ActiveRow, shiftKeyDown, ctlKeyDown, true, true, selectOptional );
				}
				case UltraGridAction.NextCell:
				case UltraGridAction.PrevCell:
				{
					// Set true for NextCell and false for PrevCell.
					bool next;

					if (actionCode == UltraGridAction.NextCell)
						next = true;
					else
						next = false;

					UltraGridCell newCell;
					// Passed in GetNextCell's spanBands position.
					bool setCurrentOptional = true;
					bool selectOptional = true;

					// On multi select grids we don't want to extend the selection when navigating
					// with the shift or ctrl key pressed.
					//
					if ( ((ISelectionManager)this.grid ).GetSelectionStrategy( this.ActiveCell ).IsMultiSelect 
						&& ( shiftKeyDown || ctlKeyDown ) )						
					{
						// On multi-select grids with shift or ctrl held, this stops cell
						// navigation from crossing into another band.
						setCurrentOptional = false;
					}

                    // Also don't select if ctrl key is down and shift isn't because 
                    // ctrl key is just used for cell walking behavior.
                    //
                    if (ctlKeyDown && !shiftKeyDown)
                    {
                        selectOptional = false;
                    }

					// Arguments after the key flags are spanBands, spanRows, spanParents and
					// select. Moving past the row's last cell therefore continues into following
					// rows.
					newCell = GetNextCell( next, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown, setCurrentOptional, true, true, selectOptional);

					if ( newCell != null )
					{
						return newCell;
					}
					// A null result falls through to the final return null.
					break;
				}
				case UltraGridAction.NextCellInBand:
				case UltraGridAction.PrevCellInBand:
				{
					// Set true for NextCellInBand and false for PrevCellInBand.
					bool next;
					if (actionCode == UltraGridAction.NextCellInBand)
						next = true;
					else
						next = false;

                    // Becomes GetNextCell's select argument.
                    bool selectOptional = true;
                    // Also don't select if ctrl key is down and shift isn't because 
                    // ctrl key is just used for cell walking behavior.
                    //
                    if (ctlKeyDown && !shiftKeyDown)
                    {
                        selectOptional = false;
                    }

					// spanBands and spanParents are false here, so the search moves across rows
					// but never leaves the current band or the current parent row.
					UltraGridCell newCell = GetNextCell(next, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown, false, true, false,selectOptional);

					if ( newCell != null )
					{
						return newCell;
					}
					break;
				}
				case UltraGridAction.NextCellByTab:
				case UltraGridAction.PrevCellByTab:
				{
					// Tab moves forward and Shift+Tab's action moves backward.
					bool next = actionCode == UltraGridAction.NextCellByTab;
					bool setCurrentOptional = true;
					bool selectOptional = true;
					bool byTabKey = true;

					// Backward tabbing is never treated as extending a selection, for this call or
					// for the caller.
					if ( ! next )
						shiftKeyDown = false;

					// byTabKey set to true turns on GetNextCell's logic for committing the add row
					// and adding a new one when tabbing past the last cell.
					UltraGridCell newCell = GetNextCell( next, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown, setCurrentOptional, true, true, selectOptional, byTabKey );
					if ( null != newCell )
					{
						return newCell;
					}
					break;
				}
				case UltraGridAction.BelowCell:
				case UltraGridAction.AboveCell:
				{
					// Set true for BelowCell and false for AboveCell.
					bool down;
					
					if (actionCode == UltraGridAction.BelowCell)
						down = true;
					else
						down = false;

					// Becomes GetAboveBelowCell's select argument.
					bool selectOptional = true;
                    // Also don't select if ctrl key is down and shift isn't because 
                    // ctrl key is just used for cell walking behavior.
                    //
                    if (ctlKeyDown && !shiftKeyDown)
                    {
                        selectOptional = false;
                    }

					// Vertical cell moves may cross rows and parent rows but not bands (spanBands
					// is false).
					UltraGridCell newCell = GetAboveBelowCell( down, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown, false, true, true, selectOptional ); 

					if (newCell != null)
					{
						return newCell;
					}
					// A null result falls through to the final return null.
					break;
				}
				case UltraGridAction.FirstCellInRow:
				case UltraGridAction.LastCellInRow:
				{
					// Needs both an active row and an active cell; otherwise the result is null.
					if ( this.ActiveRow != null && this.ActiveCell != null )
					{
						bool first;
						if (actionCode == UltraGridAction.FirstCellInRow)
							first = true;
						else
							first = false;
						
						// first is true for Home-style moves within the row, false for End-style.
						UltraGridCell newCell = GetFirstCellInRow(first, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown);
						if ( newCell != null )
						{
							return newCell;
						}
					}
					break;
				}
				case UltraGridAction.PageDownCell:
				case UltraGridAction.PageUpCell:
				{
					if ( this.ActiveCell != null )
					{
						// The page helper returns the row the page move lands on, which may be
						// null.
						UltraGridRow r = PerformPageUpDownHelper( actionCode, this.ActiveCell.Row );
						// A cell is returned only if the landing row is in the active cell's band.
						// It then takes the cell in the same column; a row from another band
						// yields null.
						UltraGridCell cell = null != r && r.Band == this.ActiveCell.Band ? r.Cells[ this.ActiveCell.Column ] : null;
						return cell;					
					}
					// Reached only when there is no active cell.
					break;
				}
				case UltraGridAction.PageDownRow:
				case UltraGridAction.PageUpRow:
				{
					// The result is returned as is, including null.
					UltraGridRow row = PerformPageUpDownHelper( actionCode, this.ActiveRow );
					return row;
				}
				case UltraGridAction.AboveRow:
				case UltraGridAction.BelowRow:
				{
					NavigateType navType;
					// BelowRow maps to Below and AboveRow to Above.
					if (actionCode == UltraGridAction.BelowRow)
						navType = NavigateType.Below;
					else
						navType = NavigateType.Above;

					// Becomes GetNextRow's select argument.
					bool selectOptior = true;

					if ( ctlKeyDown && !shiftKeyDown )
                    {
                        // As with the other actions, ctrl alone moves without selecting.
                        selectOptior = false;
                    }

					// spanBands is false, so vertical row moves stay in the current band.
					UltraGridRow newRow = GetNextRow( navType, this.ActiveRow, shiftKeyDown, ctlKeyDown, false, true, selectOptior ); 
					
					if ( newRow != null )
					{
						return newRow;
					}
					break;
				}
				case UltraGridAction.FirstCellInBand:
				case UltraGridAction.LastCellInBand:
				{
					// Needs both an active row and an active cell; otherwise the result is null.
					if ( this.ActiveRow != null && this.ActiveCell != null )
					{
						bool first;
						if (actionCode == UltraGridAction.FirstCellInBand)
							first = true;
						else
							first = false;

						// The target cell stays in the active cell's column, on the first or last
						// sibling row.
						UltraGridCell newCell = GetFirstCellInBand(first, this.ActiveRow, this.ActiveCell, shiftKeyDown, ctlKeyDown);

						if ( newCell != null )
						{						
							return newCell;
						}
					}
					break;
				}
				case UltraGridAction.FirstCellInGrid:
				case UltraGridAction.LastCellInGrid:
				{
					// Needs both an active row and an active cell; otherwise the result is null.
					if ( this.ActiveRow != null && this.ActiveCell != null )
					{
						bool first;
						if (actionCode == UltraGridAction.FirstCellInGrid)
							first = true;
						else
							first = false;
						// Starts from the top-left or bottom-right visible cell and passes over
						// cells that can't be navigated to.
						UltraGridCell newCell = GetFirstCellInGrid(first, this.ActiveCell);
						if ( newCell != null )
						{						
							return newCell;
						}
					}
					break;
				}
				case UltraGridAction.FirstRowInGrid:
				case UltraGridAction.LastRowInGrid:
				{
					// Set true for FirstRowInGrid and false for LastRowInGrid.
					bool first;

					if (actionCode == UltraGridAction.FirstRowInGrid)
						first = true;
					else
						first = false;

					// Returns null when the grid has no view style yet or no first visible row.
					UltraGridRow firstOrLastRow = this.GetFirstOrLastRowInGrid( first );
					
					// Make sure that the row scroll region is scrolled into view.
					//
					if ( null != firstOrLastRow && null != this.ActiveRowScrollRegion )
                        this.ActiveRowScrollRegion.KybdScroll( UltraGridAction.FirstRowInGrid == actionCode ? System.Windows.Forms.ScrollEventType.First : System.Windows.Forms.ScrollEventType.Last );

					// The row may be null if nothing was found.
					return firstOrLastRow;					
				}
				case UltraGridAction.FirstRowInBand:
				case UltraGridAction.LastRowInBand:
				{
					// Set true for FirstRowInBand and false for LastRowInBand.
					bool first = actionCode == UltraGridAction.FirstRowInBand;

					// The search is limited to the active row's own sibling collection, so it
					// stays under the same parent. With no active row the result is null.
					UltraGridRow activeRow = this.ActiveRow;
					UltraGridRow firstOrLastRow = null;
					if ( null != activeRow )
						firstOrLastRow = activeRow.ParentCollection.GetFirstLastActivatableRow( first, true, shiftKeyDown, ctlKeyDown );
					
					// Make sure that the row scroll region is scrolled into view.
					//
					if ( null != firstOrLastRow && firstOrLastRow.Band.IsRootBand
						&& null != this.ActiveRowScrollRegion )
						this.ActiveRowScrollRegion.KybdScroll( UltraGridAction.FirstRowInBand == actionCode ? System.Windows.Forms.ScrollEventType.First : System.Windows.Forms.ScrollEventType.Last );

					// The region scrolls only for root-band rows. Child-band rows are returned
					// without scrolling.
					return firstOrLastRow;
				}
				// Entering edit mode targets the active cell itself.
				case UltraGridAction.EnterEditMode:
					return this.ActiveCell;
				// Leaving edit mode targets the active row.
				case UltraGridAction.ExitEditMode:
					return this.ActiveRow;
			}
			
			// Cases that find nothing, and any action not handled above, end here.
			return null;
		}

		/// <summary>
		/// Convenience overload that calls the full version with select set to false.
		/// </summary>
		internal UltraGridCell GetNextCell(
			bool next, UltraGridRow currentRow, UltraGridCell currentCell, 
			bool shiftKeyDown, bool ctlKeyDown, bool spanBands, bool spanRows, bool spanParents )
		{
			// Forwards with select = false to the next overload.
			return this.GetNextCell( next, currentRow, currentCell, 
				shiftKeyDown, ctlKeyDown, spanBands, spanRows, spanParents, false );
		}

		/// <summary>
		/// Convenience overload that calls the full version with byTabKey set to false.
		/// </summary>
		internal UltraGridCell GetNextCell( 
			bool next, UltraGridRow currentRow, UltraGridCell currentCell, 
			bool shiftKeyDown, bool ctlKeyDown, bool spanBands, bool spanRows, bool spanParents,
			bool select )
		{
			// Forwards with byTabKey = false to the full version.
			return this.GetNextCell( next, currentRow, currentCell, 
				shiftKeyDown, ctlKeyDown, spanBands, spanRows, spanParents,
				select, false );
		}

		/// <summary>
		/// First looks for the neighbouring visible column in the current row. With spanRows it
		/// steps to related rows and starts there from the first column (forward) or the last
		/// column (backward). Cells that are disabled or can't be navigated to are skipped by
		/// calling this method again from them. Tabbing past the end of an add row can commit the
		/// row and add a new one. Returns null when no cell qualifies.
		/// </summary>
		internal UltraGridCell GetNextCell( 
			bool next, UltraGridRow currentRow, UltraGridCell currentCell, 
			bool shiftKeyDown, bool ctlKeyDown, bool spanBands, bool spanRows, bool spanParents,
			bool select, bool byTabKey )
		{
			// r holds the row reached by each step; c holds the resulting cell.
			UltraGridRow			r = null;
			UltraGridCell			c = null;

			NavigateType navType;

			// next = true maps to Next and next = false to Prev.
			if ( next )
				navType = NavigateType.Next;
			else
				navType = NavigateType.Prev;

			// When navigating from a card, we have to snake across the card rows without
			// having to go through all the cells in the card.
			//
			if ( null != currentRow && currentRow.IsCard )
				snaking = true;
			else
			{
				// Outside cards, snaking is cleared unless ctrl and shift are both held; in that
				// case the previous value is kept.
				if ( ! ( ctlKeyDown && shiftKeyDown ) )
					snaking = false;
			}

			// Both currentRow and currentCell must be non-null here. The result is null when the
			// row has no further visible column in that direction, for example at the last column
			// with next = true.
			UltraGridColumn colRelative = currentRow.Band.GetRelatedVisibleCol ( currentCell.Column, navType, false, byTabKey );

			// Only when the row is exhausted and row spanning is allowed does the search leave the
			// current row.
			if ( colRelative == null && spanRows )
			{
				// When tabbing past the last cell of the active cell's row, see if a new
				// row has to be added.
				//
				if ( next && byTabKey && null != currentCell && currentCell == this.ActiveCell )
				{
					// Tab-repeat applies only when the current row is the add row and the band
					// resolves AllowAddNew to TabRepeat.
					bool tabRepeat = AllowAddNew.TabRepeat == currentCell.Band.AllowAddNewResolved
						&& currentCell.Row.IsAddRow;
					bool addFromTemplate = false;
					// Template-on-top add rows get the same behaviour, but only if the template
					// row was modified and the template sits at the top.
					if ( ! tabRepeat )
						addFromTemplate = currentCell.Row.IsModifiedAddRowFromTemplate
							&& TemplateAddRowLocation.Top == currentCell.Row.ParentCollection.TemplateRowLocationResolved
							&& AllowAddNew.TemplateOnTopWithTabRepeat == currentCell.Row.Band.AllowAddNewResolved;

					if ( tabRepeat || addFromTemplate )
					{
						// Leaving edit mode can be cancelled. If the cell is still editing, null
						// is returned so nothing moves.
						currentCell.ExitEditMode( );
						if ( currentCell.IsInEditMode )
							return null;

						// If committing the row fails, no new row is added and nothing moves.
						if ( ! currentCell.Row.Update( ) )
							return null;

						// A template row is pushed into the data list. Otherwise a new row is
						// added through the band.
						if ( addFromTemplate )
							currentCell.Row.ParentCollection.AddTemplateAddRowToDataList( true );
						else
							currentCell.Band.InternalAddNew( );

						// The move resolves to whatever cell is active once the add has finished.
						return this.ActiveCell;
					}
				}

				// Steps row by row. A group-by row becomes the new starting point but leaves
				// colRelative null, so the loop keeps going past it. The loop ends once a column
				// is found or no related row remains.
				do
				{
					// GetRelatedVisibleRow already skips hidden rows.
					r = GetRelatedVisibleRow( currentRow, navType, spanBands, spanParents, false );
					if ( r is UltraGridGroupByRow )
					{
						// Group-by rows have no cells, so the search continues from them.
						currentRow = r;
					}
					else if ( r == null )
						break;
					else
					{
						// Entering a card turns snaking on.
						if ( r.IsCard )
							snaking = true;
						else
						{
							UltraGridRow pivotRow = null;
							// For ordinary rows, snaking depends on the pivot item of the active
							// row scroll region.
							GridItemBase activeItem = grid.ActiveRowScrollRegion.GetPivotItem( );                                        
							
							if ( null == activeItem )
							{
								// Without a pivot item, snaking is always cleared.
								snaking = false;
							}								
							else
							{
								// Moving onto the pivot row clears snaking and moving off it sets
								// snaking. Moves that involve neither row leave it unchanged.
								pivotRow = activeItem.GetRow( );												
								if ( r == pivotRow )
									snaking = false;
								else if ( currentRow == pivotRow )
									snaking = true;
							}
						}
													
						// Later steps and the column lookup start from this row.
						currentRow = r;

						// Start from the first column when moving to the next row and from the
						// last column when moving to the previous row.
						//
						colRelative = currentRow.Band.GetRelatedVisibleCol ( currentCell.Column, next ? NavigateType.First : NavigateType.Last, false, byTabKey );
					}
				} while (colRelative == null && spanRows && r != null);
			}

			// Group-by rows are excluded because the loop can end with currentRow on one when no
			// further row exists. In that case c stays null.
			if (colRelative != null && currentRow != null 
				&& !(currentRow is UltraGridGroupByRow ))
			{
				// Takes the row's cell in the column that was found.
				c = currentRow.Cells[colRelative];

				// If the cell can't be navigated to, skip to the next one.
				//
				if ( c.IsDisabled || ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c ).CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown) )
				{
					// Calls this method again from the skipped cell with select false, so it keeps
					// moving in the same direction. Each call advances at least one cell, so the
					// search ends at a navigable cell or at null.
					c = GetNextCell(next, currentRow, c, shiftKeyDown, ctlKeyDown, spanBands, spanRows, spanParents, false, byTabKey );
					
					// Trailing cells that can't be navigated to can leave the row even though the
					// first column lookup succeeded. This repeats the add-row check for that case,
					// but only while the active cell is in edit mode.
					if ( null == c || c.Row != currentRow )
					{
						if ( next && byTabKey && null != currentCell && currentCell == this.ActiveCell
							&& currentCell.IsInEditMode )
						{
							bool tabRepeat = AllowAddNew.TabRepeat == currentCell.Band.AllowAddNewResolved
								&& currentCell.Row.IsAddRow;
							bool addFromTemplate = false;
							if ( ! tabRepeat )
								addFromTemplate = currentCell.Row.IsModifiedAddRowFromTemplate
									&& TemplateAddRowLocation.Top == currentCell.Row.ParentCollection.TemplateRowLocationResolved
									&& AllowAddNew.TemplateOnTopWithTabRepeat == currentCell.Row.Band.AllowAddNewResolved;

							// Same commit-then-add sequence as the first check, with the same
							// early null returns.
							if ( tabRepeat || addFromTemplate )
							{
								currentCell.ExitEditMode( );
								if ( currentCell.IsInEditMode )
									return null;

								if ( ! currentCell.Row.Update( ) )
									return null;

								if ( addFromTemplate )
									currentCell.Row.ParentCollection.AddTemplateAddRowToDataList( true );
								else
									currentCell.Band.InternalAddNew( );

								return this.ActiveCell;
							}
						}
					}
				}
			}
			
			// Null when no navigable cell exists in the allowed range.
			return c;
		}
		

		/// <summary>
		/// Finds the cell above or below currentCell. Bands using row layout are searched through
		/// their vertically ordered column headers. Card rows are walked cell by cell and then card
		/// by card. Other rows keep the same column on the next or previous row that has a
		/// navigable cell there.
		/// </summary>
		internal UltraGridCell GetAboveBelowCell( 
			bool down, UltraGridRow currentRow, UltraGridCell currentCell, 
			bool shiftKeyDown, bool ctlKeyDown, bool spanBands, bool spanRows, bool spanParents,
			bool select )
		{
			// c is the candidate cell; r is the row reached by each step.
			UltraGridCell			c = null;
			UltraGridRow			r = null;

			NavigateType navType;

			// down = true maps to Below and false to Above.
			if ( down )
				navType = NavigateType.Below;
			else
				navType = NavigateType.Above;

			// When navigating from a card, we have to snake across the card rows.
			//
			if ( null != currentRow && currentRow.IsCard )
				snaking = true;
			else
			{
				// Same rule as GetNextCell: snaking is kept only while ctrl and shift are both
				// held.
				if ( ! ( ctlKeyDown && shiftKeyDown ) )
					snaking = false;
			}

			// If UseRowLayout is true then traverse the row layout above or below.
			//
			if ( currentCell.Band.UseRowLayoutResolved )
			{
				// currentCell must be non-null here.
				if ( null == currentCell )
					return null;

				// In the current cell's own row, columns count as candidates only after the scan
				// has passed the current column in vertical order. In any other row, every column
				// counts.
				bool foundCurrentColumnIfAbove = false;
				// The scan starts from currentRow when given, otherwise from the cell's row.
				UltraGridRow currentCellRow = null != currentRow ? currentRow : currentCell.Row;
				
				while ( null != currentCellRow )
				{
					bool above = NavigateType.Above == navType;
					// Columns in vertical layout order. If the band has none, the search stops
					// with null.
					HeadersCollection orderedColumns = currentCell.Band.LayoutOrderedVisibleColumnHeadersVertical;
					if ( null == orderedColumns )
						break;

					// Scans backward when moving above and forward when moving below. For example,
					// with four headers, above visits indexes 3, 2, 1, 0.
					for ( int i = above ? orderedColumns.Count - 1 : 0; i < orderedColumns.Count && ( above ? i >= 0 : i < orderedColumns.Count ); i += above ? -1 : 1 )
					{
						// Each header stands for its first visible column. Headers without one are
						// skipped.
						UltraGridColumn column = orderedColumns[i].GetFirstVisibleCol( false );

						if ( null != column
							&& ( foundCurrentColumnIfAbove || currentCellRow != currentCell.Row  ) )
						{
							// When extending a selection on the same row, only columns strictly
							// above (smaller OriginY) or strictly below (larger OriginY) the
							// current column are accepted.
							if ( select && shiftKeyDown && currentCellRow == currentCell.Row )
							{
								if ( above )
								{
									if ( column.RowLayoutColumnInfo.OriginYResolved >= currentCell.Column.RowLayoutColumnInfo.OriginYResolved )
										continue;
								}
								else
								{
									if ( column.RowLayoutColumnInfo.OriginYResolved <= currentCell.Column.RowLayoutColumnInfo.OriginYResolved )
										continue;
								}
							}
							else if ( select && shiftKeyDown )
							{
								// When extending a selection onto another row, above accepts only
								// columns whose OriginX is not right of the current one, and below
								// accepts only those not left of it.
								if ( above )
								{
									if ( column.RowLayoutColumnInfo.OriginXResolved > currentCell.Column.RowLayoutColumnInfo.OriginXResolved )
										continue;
								}
								else
								{
									if ( column.RowLayoutColumnInfo.OriginXResolved < currentCell.Column.RowLayoutColumnInfo.OriginXResolved )
										continue;
								}
							}
							else if ( RowLayoutCellNavigation.Adjacent == column.Band.RowLayoutCellNavigationVerticalResolved )
							{
								// In Adjacent mode, a candidate's horizontal origin and span must
								// overlap the current column's.
								if ( ! LayoutUtility.Intersects( column.RowLayoutColumnInfo.OriginXResolved, column.RowLayoutColumnInfo.SpanXResolved,
									currentCell.Column.RowLayoutColumnInfo.OriginXResolved, currentCell.Column.RowLayoutColumnInfo.SpanXResolved ) )
									continue;

								// If the column is in the same row as the current cell then check to make
								// sure that it is positioned in the direction of the navigation.
								//
								if ( currentCellRow == currentCell.Row
									&& ( above ? column.RowLayoutColumnInfo.OriginYResolved
										>= currentCell.Column.RowLayoutColumnInfo.OriginYResolved :
									   column.RowLayoutColumnInfo.OriginYResolved
										<= currentCell.Column.RowLayoutColumnInfo.OriginYResolved ) )
									continue;
							}

							// The first candidate that passes the filters becomes the result,
							// unless the strategy check below rejects it.
							c = currentCellRow.Cells[ column ];
							// The strategy comes from currentCell, not from the candidate. With no
							// grid, this check is skipped.
							ISelectionStrategy strategy = null == grid ? null : ((ISelectionManager)this.grid ).GetSelectionStrategy( currentCell );
							if ( null != strategy && ! strategy.CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown ) )
								continue;
							// Returns the first candidate that can be navigated to.
							return c;
						}
						else if ( !foundCurrentColumnIfAbove && column == currentCell.Column )
						{
							// From here on, later columns in the current row count as candidates.
							foundCurrentColumnIfAbove = true;
						}
					}

					// Go to the next or the previous row if nothing was found in this one.
					//
					if ( ! spanRows )
						break;

					// Moves on to the next row in the navigation direction.
					currentCellRow = GetRelatedVisibleRow( currentCellRow, navType, spanBands, spanParents, false );

					// Skips rows that have no cells, are disabled, or can't be navigated to, until
					// one qualifies or none remain.
					while ( null != currentCellRow )
					{
						if ( currentCellRow.SupportsCells 
							&& ! currentCellRow.IsDisabled 
							&& ((ISelectionManager)this.grid ).GetSelectionStrategy( currentCellRow )
							.CanItemBeNavigatedTo( currentCellRow, shiftKeyDown, ctlKeyDown) )
							break;

						currentCellRow = GetRelatedVisibleRow( currentCellRow, navType, spanBands, spanParents, false );
					}
				}

				// No row in range held a suitable column.
				return null;
			}

			// Cards first move within the card: down means next cell and up means previous cell,
			// with no spanning. Only when the card is exhausted does the search move to the
			// neighbouring card.
			if ( null != currentRow && currentRow.IsCard )
			{
				do
				{
					// Asks for the next or previous cell inside the card without spanning rows,
					// bands or parents.
					c = GetNextCell( down, currentRow, currentCell, 
						shiftKeyDown, ctlKeyDown, false, false, false, select, false );

					if ( null != c )
						return c;

					// The card has no further cell, so the search moves to the related row.
					r = GetRelatedVisibleRow( currentRow, navType, spanBands, spanParents, false );
					if ( null != r )
					{
						currentRow = r;
						UltraGridColumn col;
						// On the new row, down starts at its first visible column and up at its
						// last. With no visible column, the row's first cell is used.
						if ( down )
							col = currentRow.Band.GetFirstVisibleCol( this.ActiveColScrollRegion, false );
						else
							col = currentRow.Band.GetLastVisibleCol( this.ActiveColScrollRegion, false );

						c = null != col ? currentRow.Cells[ col ] : currentRow.Cells[ 0 ];
						// An unusable cell continues the loop, which tries GetNextCell again from
						// the new row. A usable one ends the loop as the result.
						if ( null != c 
							&& ( c.IsDisabled 
							|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c )
							.CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown) ) )
							continue;
						else
							break;
					}
					else
					{
						// No further row means no result.
						c = null;
						break;
					}
				} while ( null != c );				
			}
			else
			{
				// Ordinary rows keep the same column and step row by row. The loop stops at the
				// first row where that cell can be navigated to. It also stops, with null, at the
				// end or at a row without cells.
				do
				{
					r = GetRelatedVisibleRow( currentRow, navType, spanBands, spanParents, false );
					if ( null != r && r.SupportsCells )
					{
						// We are moving to another row so set the snaking flag to false
						// as long as the pivot row is not the same as the row moving to.
						//
						GridItemBase pivotItem = grid.ActiveRowScrollRegion.GetPivotItem( );
						// Moving onto the pivot row, or having no pivot at all, clears snaking.
						if ( null == pivotItem || r == pivotItem.GetRow( ) )
							snaking = false;

						currentRow = r;
						// Keeps the same column on the new row.
						c = currentRow.Cells[ currentCell.Column ];

						if ( null != c 
							&& ( c.IsDisabled 
							|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c )
							.CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown) ) )
							continue;
						else
							break;
					}
					else
					{
						c = null;
						break;
					}
				} while ( null != c );
			}

			// Null when no suitable cell was found.
			return c;
		}

		/// <summary>
		/// Steps through related visible rows until one is enabled and the selection strategy
		/// allows navigating to it. Returns null when the walk runs out of rows.
		/// </summary>
		internal UltraGridRow GetNextRow( 
			NavigateType navType, UltraGridRow currentRow, bool shiftKeyDown, bool ctlKeyDown,
			bool spanBands, bool spanParents, bool select )
		{
			UltraGridRow r = null;

			do
			{
				// Each step starts from the previous result.
				r = GetRelatedVisibleRow( currentRow, navType, spanBands, spanParents, false );
				if ( null != r )
				{
					// Leaving a card sets snaking. Otherwise it is cleared only when there is no
					// pivot item.
					if ( null != currentRow && currentRow.IsCard )
						snaking = true;
					else
					{
						GridItemBase pivotItem = grid.ActiveRowScrollRegion.GetPivotItem( );
						if ( null == pivotItem )
							snaking = false;
					}

					currentRow = r;
				}
			} 
			// The loop repeats for disabled or non-navigable rows and stops when a row qualifies
			// or r becomes null.
			while ( null != r && ( currentRow.IsDisabled 
				|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( r )
				.CanItemBeNavigatedTo( currentRow, shiftKeyDown, ctlKeyDown) ) );

			// Null when the walk ran out of rows.
			return r;
		}


		/// <summary>
		/// Finds the first or last visible column of the active row. If that cell can't be
		/// navigated to, it steps back toward the active cell within the row. Reaching the active
		/// cell stops the walk, so the active cell is the fallback.
		/// </summary>
		internal UltraGridCell GetFirstCellInRow( 
			bool first, UltraGridRow activeRow, UltraGridCell activeCell, bool shiftKeyDown, bool ctlKeyDown )
		{
			UltraGridCell			c = null;
			NavigateType			navType;
			bool					next;
						
			if (first)
			{
				navType = NavigateType.First;
				// The first-column search walks forward from the start of the row; the last-column
				// search walks backward from the end.
				next = true;
			}
			else
			{
				navType = NavigateType.Last;
				next = false;
			}

			UltraGridColumn col = null;
			// Null when the row has no visible column in that direction.
			col = activeRow.Band.GetRelatedVisibleCol ( activeCell.Column, navType, false );

			if ( col != null )
			{	
				c = activeRow.Cells[col];

				while (c != null)	
				{
					// The skip loop stops at the active cell even if that cell is not navigable.
					if ((c.IsDisabled
						|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c ).CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown) )
						&& c != activeCell)
						c = GetNextCell( next, activeRow, c, shiftKeyDown, ctlKeyDown, false, false, false );
					else
						break;
				}
			}
			
			// Null when the row has no visible column in that direction or the walk ran out of
			// cells.
			return c;
		}


		/// <summary>
		/// Picks the first or last sibling row of the active row, counting special rows, and takes
		/// the cell in the active cell's column. From there it walks back toward the active cell
		/// until a navigable cell or the active cell itself is reached.
		/// </summary>
		internal UltraGridCell GetFirstCellInBand( 
			bool first, UltraGridRow activeRow, UltraGridCell activeCell, bool shiftKeyDown, bool ctlKeyDown )
		{
			UltraGridCell			c = null;
			UltraGridRow r = null;
			// next is false throughout and is passed as the first flag of the sibling calls below.
			bool			next = false;
			
			if (first)
			{
				// With no earlier or later sibling, the active row itself is used.
				if (activeRow.HasPrevSibling(next, IncludeRowTypes.SpecialRows))
				{
					r = activeRow.GetSibling( SiblingRow.First, next, false, IncludeRowTypes.SpecialRows );
				}
				else
					r = activeRow;
			}
			else
			{
				if (activeRow.HasNextSibling(next, IncludeRowTypes.SpecialRows))
				{
					r = activeRow.GetSibling( SiblingRow.Last, next, false, IncludeRowTypes.SpecialRows );
				}
				else
					r = activeRow;
			}

			// Keeps the active cell's column.
			c = r.Cells[activeCell.Column];
			// Same skip rule as GetFirstCellInRow: cells that can't be navigated to are passed
			// over until the active cell is reached.
			while (c != null
				&& ( c.IsDisabled
				|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c ).CanItemBeNavigatedTo( c, shiftKeyDown, ctlKeyDown) )
				&& c != activeCell )
				c = GetNextCell( first, r, c, shiftKeyDown, ctlKeyDown, false, false, false );
			
			// May be null if the walk ran out of cells.
			return c;
		}


		/// <summary>
		/// Picks the first visible cell of the grid's first row or the last visible cell of the
		/// view style's last row. The column is chosen from that starting row before any group-by
		/// rows are skipped. Unlike the other helpers, shift and ctrl are treated as not pressed.
		/// </summary>
		internal UltraGridCell GetFirstCellInGrid( 
			bool first, UltraGridCell activeCell )
		{
			UltraGridCell				c = null;
			UltraGridRow				r = null;
			UltraGridColumn				col;

			if (first)
			{
				// The first row comes from the grid and is paired with its band's first visible
				// column.
				r = grid.GetRow ( ChildRow.First );
				col = r.Band.GetFirstVisibleCol ( null, false );
			}
			else
			{
				ViewStyleBase vs = viewStyleImpl;
				// Without a view style there is no last row to find.
				if ( null == vs )
					return null;

				// The last row comes from the view style and is paired with its band's last
				// visible column.
				r = vs.LastRow;
				col = r.Band.GetLastVisibleCol ( null, false );
			}

			// Skip over group-by rows.
			//
			while ( r is UltraGridGroupByRow )
			{
				// First moves forward past group-by rows; last moves backward.
				if ( first )
					r = r.GetNextVisibleRow ( );
				else
					r = r.GetPrevVisibleRow( );
			}
			
			// The grid had no ordinary row in that direction.
			if ( null == r  )
			{
				return null;
			}
			// Takes the starting row's cell in the column chosen at the start.
			c = r.Cells[col];
			// Shift and ctrl are passed as false, so navigability is judged without modifier keys.
			while (c != null
				&& ( c.IsDisabled
				|| ! ((ISelectionManager)this.grid ).GetSelectionStrategy( c ).CanItemBeNavigatedTo( c, false, false) )
				&& c != activeCell )
				c = GetNextCell(first, r, c, false, false, false, false, false );
			
			// May be null if the walk ran out of cells.
			return c;
		}

		
		/// <summary>
		/// Returns the first visible top-level row, or the view style's last row. Returns null when
		/// no view style exists.
		/// </summary>
		internal UltraGridRow GetFirstOrLastRowInGrid( bool first )
		{
			UltraGridRow				r = null;

			if (first)
			{
				// Only the grid's top-level Rows collection is searched for the first row.
				r = grid.Rows.GetFirstVisibleRow();
			}
			else
			{
				ViewStyleBase vs = viewStyleImpl;
				if ( null == vs )
					return null;

				// The last row comes from the view style and may belong to a child band.
				r = vs.LastRow;
			}
			return r;
		}

		// Gets the row specified by the navType parameter, skipping over hidden rows.
		//
		internal UltraGridRow GetRelatedVisibleRow( UltraGridRow row, NavigateType navType, 
			bool spanBands, 
			bool spanParents, 
			bool includeNonActivateable )
		{
			// Cards first look for a related card in their own collection. Only when none exists,
			// and spanning is allowed, does the general search run.
			if ( row.IsCard )
			{
				// includeNonActivateable only affects this card lookup.
				UltraGridRow row2 = row.ParentCollection.GetRelatedVisibleCard( row, navType, includeNonActivateable );
				if ( null != row2 )
					return row2;

				// If there is no related card row and we span neither bands nor parents,
				// there is no row to navigate to.
				//
				if ( ! spanParents && ! spanBands )
					return null;
			}

            // A view style is required for the general search; without one the result is null.
            ViewStyleBase vs = viewStyleImpl;
			if (null == vs)
				return null;

			// Without multiple row tiers, navigating above and below is the same as
			// navigating to the previous and next rows.
			//
			if ( NavigateType.Above == navType || NavigateType.Below == navType )
				if ( ! vs.HasMultiRowTiers )
					navType = NavigateType.Above == navType ? NavigateType.Prev : NavigateType.Next;

			// Declared outside the loop and reused by the sibling and cross-parent cases.
			UltraGridRow nextParentRow;
			UltraGridRow crossParentCardRow;

			// Each pass computes one candidate. A hidden candidate becomes the new starting row
			// and the loop repeats; anything else, including null, is returned.
			do
			{
				UltraGridRow retVal = null;
			
				switch ( navType )
				{
					case NavigateType.First:
						// The grid's first row.
						retVal = grid.GetRow( ChildRow.First );
						break;
					case NavigateType.Last:
					{
						UltraGridRow tmpRow = null;
						tmpRow = grid.GetRow( ChildRow.Last );
						if ( null != tmpRow )
						{
							// Last means the deepest last descendant of the grid's last top-level
							// row, or that row itself when it has none.
							retVal = vs.GetLastDescendantRow( tmpRow );
							if ( null == retVal )
								retVal = tmpRow;
						}
						break;
					}
					// Next walks depth-first: the first child of an expanded row (only when
					// spanning bands and parents), then the next sibling, then the next sibling of
					// the nearest ancestor that has one.
					case NavigateType.Next:
					{
						// Check for expanded only if we span across bands and parent. Otherwise, don't
						// bother since we won't traverse across the expanded rows.
						if ( spanBands && spanParents && row.IsExpanded )
						{
							// Descends into the first child, counting special rows.
							retVal = row.GetChild( ChildRow.First, null, IncludeRowTypes.SpecialRows );
						}

						if ( null == retVal )
						{
							// With no child found, the next sibling is tried.
							if ( row.HasNextSibling( spanBands, false, IncludeRowTypes.SpecialRows ) )
								retVal = row.GetSibling( SiblingRow.Next, spanBands, false, IncludeRowTypes.SpecialRows );
							else if ( spanParents )
							{
								if ( spanBands )
								{
									nextParentRow = row.ParentRow;
									while ( null != nextParentRow )
									{
										// Climbs the ancestors until one has a next sibling. Past
										// the last ancestor, the result stays null.
										retVal = nextParentRow.GetSibling( SiblingRow.Next, spanBands, false, IncludeRowTypes.SpecialRows );
										if ( null != retVal )
											break;

										nextParentRow = nextParentRow.ParentRow;
									}
								}
								else
								{
									// We are not spanning the bands so if we get here, we will return the
									// next card.
									crossParentCardRow = null;
									// Without band spanning, this moves to the first sibling under
									// the next parent.
									crossParentCardRow = row.GetCrossParentSibling( false, spanBands );
									if ( null != crossParentCardRow )
									{
										retVal = crossParentCardRow;
									}
								}
							}
						}

						break;
					}
					// Prev mirrors Next: the previous sibling, or its last descendant when it is
					// expanded and bands are spanned. Failing that, the parent row.
					case NavigateType.Prev:
					{
						if ( row.HasPrevSibling( spanBands, false, IncludeRowTypes.SpecialRows ) )
						{
							UltraGridRow sibling = null;
							sibling = row.GetSibling( SiblingRow.Previous, spanBands, false, IncludeRowTypes.SpecialRows );
							
							if ( spanBands && null != sibling )
							{
								// Descends into the expanded previous sibling's last descendant.
								if ( sibling.IsExpanded )
									retVal = vs.GetLastDescendantRow( sibling );
								
								if ( null == retVal )
									retVal = sibling;
							}
							else
								retVal = sibling;
						}
						else if ( ! spanBands && spanParents )
						{
							crossParentCardRow = null;
							// Without band spanning, the search looks for a sibling under the
							// previous parent.
							crossParentCardRow = row.GetCrossParentSibling( true, spanBands );
							if ( null != crossParentCardRow )
							{
								retVal = crossParentCardRow;
							}
						}

						// If we are here it means that either span bands is true or we couldn't
						// find a cross parent sibling row.
						//
						if ( spanBands && null == retVal )
							retVal = row.ParentRow;

						break;
					}
					// Above and Below reach here only with multiple row tiers. They move between
					// siblings or across parents and never descend into children.
					case NavigateType.Above:
					{
						if ( row.HasPrevSibling( spanBands, false, IncludeRowTypes.SpecialRows ) )
						{
							UltraGridRow sibling = null;
							sibling = row.GetSibling( SiblingRow.Previous, spanBands, false, IncludeRowTypes.SpecialRows );
							
							retVal = sibling;
						}
						else if ( spanParents )
						{
							crossParentCardRow = null;
							// Looks for a matching row under the previous parent.
							crossParentCardRow = row.GetCrossParentSibling( true, spanBands);
							if ( null != crossParentCardRow )
							{
								retVal = crossParentCardRow;
							}
						}
						
						break;
					}
					case NavigateType.Below:
					{
						if ( row.HasNextSibling( spanBands, false, IncludeRowTypes.SpecialRows ) )
						{
							UltraGridRow sibling = null;
							sibling = row.GetSibling( SiblingRow.Next, spanBands, false, IncludeRowTypes.SpecialRows );							
							retVal = sibling;
						}
						else if (spanParents )
						{
							crossParentCardRow = null;
							// Looks for a matching row under the next parent.
							crossParentCardRow = row.GetCrossParentSibling( false, spanBands );
							if ( null != crossParentCardRow )
							{
								retVal = crossParentCardRow;
							}
						}
						break;
					}
				}

				// Hidden rows are never returned. Navigation continues from them in the same
				// direction.
				if (retVal != null && retVal.HiddenResolved )
				{
					// Skip over the hidden row and continue navigating from it.
					//
					row = retVal;
					retVal = null;

					// First and Last always resolve to the same row, so they become Next and Prev.
					// Otherwise a hidden first or last row would be found again on every pass and
					// the loop would never end.
					if ( NavigateType.First == navType )
						navType = NavigateType.Next;
					else if ( NavigateType.Last == navType )
						navType = NavigateType.Prev;
				}
				else
					return retVal;
			} while ( true );			
		}


		/// <summary>
		/// Shows the delete prompt by default.
		/// </summary>
		internal void DeleteSelectedRows( bool checkAllowDeleteProp )
		{
			DeleteSelectedRows( checkAllowDeleteProp, true );
		}

		internal void DeleteSelectedRows( bool checkAllowDeleteProp, bool displayPrompt )
		{
			// Only an UltraGrid can delete selected rows. Any other grid type throws
			// NotSupportedException.
			UltraGrid ultraGrid = this.Grid as UltraGrid;
			if ( null == ultraGrid )
				throw new NotSupportedException(Shared.SR.GetString("LE_NotSupportedException_180"));

			Selected selected = ultraGrid.Selected;
			if ( null == selected )
				return;

			SelectedRowsCollection selectedRows = selected.Rows;
			// With nothing selected, the method does nothing.
			if ( null == selectedRows || selectedRows.Count < 1 )
				return;

			// Group-by rows can't be deleted.
			//
			if ( selectedRows[ 0 ] is UltraGridGroupByRow )
				return;

			// The permission check is optional. When it is skipped, the selected rows go straight
			// to the delete helper.
			if ( checkAllowDeleteProp )
			{
				// The first selected row's band decides the permission checks for every selected
				// row.
				UltraGridBand band = selectedRows[ 0 ].Band;
				// A band that resolves AllowDelete to False blocks the whole delete.
				if ( null == selectedRows[ 0 ] || DefaultableBoolean.False == band.AllowDeleteResolved )
					return;

				bool allowDelete;
				// When the band-level overload returns false, each selected row is checked with
				// the per-row overload and any refusal cancels the whole delete. When it returns
				// true, allowDelete alone decides.
				if ( ! band.AllowDelete( out allowDelete ) )
				{
					// Every selected row has to allow deletion.
					//
					foreach ( UltraGridRow row in selectedRows )
					{
						// A single row that refuses deletion cancels the whole operation.
						if ( ! band.AllowDelete( row ) )
							return;
					}
				}
				else if ( ! allowDelete )
					return;
			}

			// Deletion and the optional prompt are handled by InternalDeleteRowsHelper.
			this.InternalDeleteRowsHelper( selectedRows, displayPrompt );
		}

		/// <summary>
		/// Reports a delete that would take the band below its minimum row count. The report is
		/// raised as the grid's Error event, with a RowDelete data-error source and a message that
		/// includes minRowsForBand. For grids other than UltraGrid, nothing is raised.
		/// </summary>
		internal void RaiseMinRowsViolatedError( UltraGridRow rowOptional, int minRowsForBand )
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;
			if ( null != ultraGrid )
			{
				string message = Shared.SR.GetString( "LE_UltraGridLayout_MinRowsViolation", minRowsForBand );
				// Only the row, which may be null, the source and the message are filled in; the
				// exception, the data object and the cell are null.
				ErrorEventArgs e = new ErrorEventArgs( new DataErrorInfo( (Exception)null, (object)null, rowOptional, (UltraGridCell)null, DataErrorSource.RowDelete, message ) );
				// Handlers receive the error through the grid's Error event.
				ultraGrid.FireEvent( GridEventIds.Error, e );
			}
		}
	}
	
	#endregion
}
