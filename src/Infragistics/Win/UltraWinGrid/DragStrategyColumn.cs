using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Shared;
using Microsoft.Win32;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Drag strategy for column and group-by button headers: decides whether a drag may start,
	/// where it may drop (grid headers, group levels or the group-by box) and applies the move,
	/// raising BeforeColPosChanged and AfterColPosChanged around it.
	/// </summary>
	internal class DragStrategyColumn : DragStrategy
	{
		/// <summary>
		/// Fixed at construction; when true the drag comes from a group-by button and only that one
		/// header is ever dragged.
		/// </summary>
		private bool isDraggingGroupByButton = false;

		#region Constructors

		// added the bool param to the ctor to be able to pass if the class
		// is being used with groupbys
		internal DragStrategyColumn( UltraGridBand band, UltraGrid grid, bool isDraggingGroupByButton )
			: base( band, grid ) 
		{
			this.isDraggingGroupByButton = isDraggingGroupByButton;
		}

		internal DragStrategyColumn( UltraGridBand band, UltraGrid grid )
			: base( band, grid )	{}

		#endregion // Constructors
		#region IsDraggingGroupByButton

		internal bool IsDraggingGroupByButton
		{
			get { return this.isDraggingGroupByButton; }
		}

		#endregion IsDraggingGroupByButton

		#region BeginDrag

		/// <summary>
		/// Returns false when column moving is not allowed outside design mode, or when moving is
		/// limited to a group and the selected headers span more than one group; in that case
		/// dragItems is emptied.
		/// </summary>
		internal override bool BeginDrag( HeaderBase header )
		{
			bool retVal = true;

			AllowColMoving allowMoving = this.band.AllowColMovingResolved;
			if ( AllowColMoving.NotAllowed == allowMoving && this.band.Layout.Grid.DesignMode == false )
			{
				retVal = false;
			}
			else if ( AllowColMoving.WithinGroup == allowMoving )
			{
				// Builds dragItems from the current selection first, so the same-group check sees
				// every header that would move.
				CreateDragItemsList( header );

				if ( false == DragStrategyColumn.AreAllColsInSameGroup( this.dragItems ) )
				{
					retVal = false;
					this.dragItems.Clear( );
				}
			}
			else
				CreateDragItemsList( header );

			// added to support the groupby box
			if ( header is ColumnHeader )
			{
				// if we are dragging a grouped column and the column doesn't allow groping,
				// don't drag at all
				DefaultableBoolean groupable = header.Column.AllowGroupByResolved;
				// A group-by button whose column cannot be grouped cannot be dragged at all, even
				// if column moving itself would allow it.
				if ( this.IsDraggingGroupByButton && DefaultableBoolean.True != groupable )
					return false;

				// if we are dragging grouping the column and its valid, create the drag
				// items list
				if ( DefaultableBoolean.True == groupable &&
					( this.IsDraggingGroupByButton || this.grid.Selected.Columns.Count <= 1 )
					)
				{
					// create a drag item list with a single column ( excluding any selected ones
					// because we are grouping on a single column view only )
					CreateDragItemsList( header );
					// A groupable column dragged on its own (or as a group-by button) overrides an
					// earlier refusal from the moving rules, because it can still be dropped in
					// the group-by box.
					retVal = true;
				}				
			}

			Point			mousePositionOnEditorContainer;
			// Cursor.Position is in screen coordinates; the scroll region lookup needs the point
			// relative to the editor container.
			mousePositionOnEditorContainer = this.grid.EditorContainerControl.PointToClient( Cursor.Position );

			// determine the initial CSR which the pointer is over
			ColScrollRegionsCollection colScrollRegions;
			colScrollRegions = this.grid.DisplayLayout.GetColScrollRegions( false );
			// The column scroll region under the pointer at drag start is kept; DropHelper refuses
			// the drop once sameCSR becomes false.
			this.csr = colScrollRegions.GetRegionFromOrigin( mousePositionOnEditorContainer.X ); 
			this.sameCSR = true;

			return retVal;
		}

		#endregion BeginDrag

		#region GetFirstLastButtonWithBand

		/// <summary>
		/// Finds the leftmost and rightmost group-by box element (button or band label) for the
		/// band. If the band has none, the search repeats with each ancestor band in turn. Returns
		/// true only when both ends were found.
		/// </summary>
		private bool GetFirstLastButtonWithBand( UltraGridBand band, GroupByBoxUIElement groupByBoxElem, out UIElement firstElem, out UIElement lastElem )
		{
			// The UIElements that contain band (GroupByButtonUIElement or GroupByBandLabelUIElement).
			// Because of multiple nested hierarchies, more than one will be possible.
			UIElement firstGroupByButtonUIElem = DragStrategyColumn.GetButtonWithBandHelper( typeof( GroupByButtonUIElement ),   band, groupByBoxElem, false );
			UIElement lastGroupByButtonUIElem  = DragStrategyColumn.GetButtonWithBandHelper( typeof( GroupByButtonUIElement ),   band, groupByBoxElem, true  );
			UIElement firstGroupByLabelUIElem  = DragStrategyColumn.GetButtonWithBandHelper( typeof( GroupByBandLabelUIElement ), band, groupByBoxElem, false );
			UIElement lastGroupByLabelUIElem   = DragStrategyColumn.GetButtonWithBandHelper( typeof( GroupByBandLabelUIElement ), band, groupByBoxElem, true  );

			// The left most UIElement will be a label or a button, determine which.
			UIElement leftMost = null;
			// A band may show both a label and buttons, so the end with the smaller left edge (or
			// larger right edge below) wins; if only one kind exists it is used as is.
			if ( firstGroupByButtonUIElem != null && firstGroupByLabelUIElem != null )
				leftMost = ( firstGroupByButtonUIElem.Rect.Left < firstGroupByLabelUIElem.Rect.Left ? firstGroupByButtonUIElem : firstGroupByLabelUIElem );
			else if ( firstGroupByButtonUIElem != null )
				leftMost = firstGroupByButtonUIElem;
			else
				leftMost = firstGroupByLabelUIElem;

			// The right most UIElement will be a label or a button, determine which.
			UIElement rightMost = null;
			if ( lastGroupByButtonUIElem != null && lastGroupByLabelUIElem != null )
				rightMost = ( lastGroupByButtonUIElem.Rect.Right > lastGroupByLabelUIElem.Rect.Right ? lastGroupByButtonUIElem: lastGroupByLabelUIElem );
			else if ( lastGroupByButtonUIElem != null )
				rightMost = lastGroupByButtonUIElem;
			else
				rightMost = lastGroupByLabelUIElem;

			firstElem = leftMost;
			lastElem = rightMost;
			
			// If these are null, then the band may be grouped directly.  Look at parent band.
			if ( firstElem == null && lastElem == null && band.ParentBand != null )
				return this.GetFirstLastButtonWithBand( band.ParentBand, groupByBoxElem, out firstElem, out lastElem );

			// Both ends come from the same set of elements, so they are either both null or both
			// set.
			return firstElem != null && lastElem != null;
		}

		/// <param name="band">Return UIElement that contains this band.</param>
		private static UIElement GetButtonWithBandHelper( Type buttonType, UltraGridBand band, GroupByBoxUIElement groupByBoxElem, bool last )
		{
			// Walks the child elements from the front, or from the back when last is true, and
			// returns the first one of the exact given type that belongs to the band. With no
			// children null is returned at once.
			if ( groupByBoxElem.ChildElements.Count == 0 )
				return null;
			int start = last ? groupByBoxElem.ChildElements.Count - 1 : 0;
			int end = last ? 0 : groupByBoxElem.ChildElements.Count - 1;
			int inc = last ? -1 : 1;

			// The bounds test uses Math.Min and Math.Max, so one condition serves both walking
			// directions.
			for ( int i = start; i <= Math.Max( start, end ) && i >= Math.Min( start, end ); i += inc )
			{
				UIElement elem = groupByBoxElem.ChildElements[i];
				// An exact type match is used, not "is", so subclasses of the element types are
				// not counted.
				if ( elem.GetType( ) == buttonType )
				{
					if ( elem is GroupByBandLabelUIElement )
					{
						if ( band != ( (GroupByBandLabelUIElement)elem ).Band )
							continue;
						else
							return elem;
					}
					else if ( elem is GroupByButtonUIElement && band == ( (GroupByButtonUIElement)elem ).Header.Band )
						return elem;
				}
			}
			return null;
		}

		#endregion GetFirstLastButtonWithBand

		#region GetGridItemInGroupByBoxHelper
		
		/// <summary>
		/// Finds the group-by box item for the dragged header's band under point: a header (button)
		/// or a band (label), with its bounds and a Before/After side. Returns false when the point
		/// is outside the group-by box or nothing suitable is found.
		/// </summary>
		internal bool GetGridItemInGroupByBoxHelper( ColumnHeader dragColumnHeader, Point point, ref Rectangle bounds, out object item, ref DropLocation dropLocation )
		{
			item = null;

			// Get the UIElement representing the current band.
			UIElement bandElem = this.grid.DisplayLayout.GetUIElement( true );

			// If the current point is inside bandElem, get the UIElement that is directly under point.
			if ( bandElem == null )
				return false;

			// Drill down to the actual element under this point.  If it is not under bandElem,
			// exit.
			UIElement elem = bandElem.ElementFromPoint( point );
			if ( elem == null )
				return false;

			// If the current element is not the group by box or not a child of it, then cancel.
			elem = elem.GetAncestor( typeof( GroupByBoxUIElement ) );
			if ( elem == null )
				return false;
			GroupByBoxUIElement groupByBoxElem = (GroupByBoxUIElement)elem;

			// Children are scanned left to right, so the first element of the band whose right
			// edge is at or past point.X is taken, even when point lies to its left.
			for ( int i = 0; i < groupByBoxElem.ChildElements.Count; i++ )
			{
				UIElement childElem = groupByBoxElem.ChildElements[i];
				if ( childElem is GroupByButtonUIElement )
				{
					// Get the button this UIElement represents.
					GroupByButtonUIElement groupByButtonElem = (GroupByButtonUIElement)childElem;

					// If this button is not part of the band this header (=band) is bound to,
					// continue with the next button.
					if ( dragColumnHeader.Band != groupByButtonElem.Header.Band )
						continue;

					// Check if current point is inside the button.  If not, continue with
					// the next button.
					if ( point.X <= groupByButtonElem.Rect.Right )
					{
						bounds = groupByButtonElem.Rect;
						item = groupByButtonElem.Header;
						// Left half of the button means Before, right half means After; for
						// example, a button at Left 100 and Width 60 turns After from X 130.
						dropLocation = point.X < groupByButtonElem.Rect.Left + ( groupByButtonElem.Rect.Width / 2 ) ? DropLocation.Before : DropLocation.After;
						return true;
					}
				}
				else if ( childElem is GroupByBandLabelUIElement )
				{
					GroupByBandLabelUIElement groupByLabelElem = (GroupByBandLabelUIElement)childElem;

					if ( dragColumnHeader.Band != groupByLabelElem.Band )
						continue;

					if ( point.X <= groupByLabelElem.Rect.Right )
					{
						bounds = groupByLabelElem.Rect;
						item = groupByLabelElem.Band;
						// A band label always takes the drop before it.
						dropLocation = DropLocation.Before;
						return true;
					}
				}
			}

			// No element of the band was reached from the left, so the drop falls back to the
			// band's outer elements, or to those of the nearest ancestor band that has any.
			UIElement matchedBtn = null, leftBtn = null, rightBtn = null;
			this.GetFirstLastButtonWithBand( dragColumnHeader.Band, groupByBoxElem, out leftBtn, out rightBtn );

			// Get the left or right most button that represents the current band.  This will be the found
			// if an acceptable button was not found in the above loop.
			if ( leftBtn != null && rightBtn != null )
			{
				UltraGridBand elemBand = null;

				if ( leftBtn is GroupByBandLabelUIElement )
					elemBand = ( (GroupByBandLabelUIElement)leftBtn ).Band;
				else if ( leftBtn is GroupByButtonUIElement )
					elemBand = ( (GroupByButtonUIElement)leftBtn ).Header.Band;

				// If the current band is the same as the button we just found, use the 
				// left and right most rects for this ui element.
				if ( elemBand == dragColumnHeader.Band )
				{
					// Between the band's outer elements no end is matched, so matchedBtn stays
					// null and the method returns false.
					if ( point.X <= leftBtn.Rect.Left )
						matchedBtn = leftBtn;
					else if ( point.X >= rightBtn.Rect.Right )
						matchedBtn = rightBtn;

					if ( matchedBtn is GroupByBandLabelUIElement )
					{
						item = ( (GroupByBandLabelUIElement)matchedBtn ).Band;
						dropLocation = DropLocation.Before;
					}
					else if ( matchedBtn is GroupByButtonUIElement )
					{
						item = ( (GroupByButtonUIElement)matchedBtn ).Header;
						dropLocation = point.X >= matchedBtn.Rect.X + ( matchedBtn.Rect.Width / 2 ) ? DropLocation.After : DropLocation.Before;
					}
				}
				else if ( dragColumnHeader.Band.IsDescendantOfBand( elemBand ) )
				{
					// The elements found belong to an ancestor band, so the dragged column goes
					// after that band's last element.
					matchedBtn = rightBtn;
					if ( matchedBtn is GroupByBandLabelUIElement )
					{
						item = ( (GroupByBandLabelUIElement)matchedBtn ).Band;
						dropLocation = DropLocation.After;
					}
					else if ( matchedBtn is GroupByButtonUIElement )
					{
						item = ( (GroupByButtonUIElement)matchedBtn ).Header;
						dropLocation = DropLocation.After;
					}
				}
				else
				{
					// The elements found belong to a band that is not an ancestor, so the drop
					// goes before its first element.
					matchedBtn = leftBtn;
					if ( matchedBtn is GroupByBandLabelUIElement )
					{
						item = ( (GroupByBandLabelUIElement)matchedBtn ).Band;
						dropLocation = DropLocation.Before;
					}
					else if ( matchedBtn is GroupByButtonUIElement )
					{
						item = ( (GroupByButtonUIElement)matchedBtn ).Header;
						dropLocation = DropLocation.Before;
					}
				}
			}
			
			// item and dropLocation may already have been set above even when this returns false.
			if ( matchedBtn == null )
				return false;

			bounds = matchedBtn.Rect;
			return matchedBtn != null;
		}

		#endregion GetGridItemInGroupByBoxHelper

		#region GetGridItem (Override)

		/// <summary>
		/// For a single dragged column the group-by box is checked first. A point inside the box
		/// that matches no item returns null, so the base lookup never picks a header hidden behind
		/// the box.
		/// </summary>
		protected override object	GetGridItem( Point point, ref Rectangle bounds )
		{
			if ( dragItems != null && 1 == dragItems.Count && dragItems[0] is ColumnHeader )
			{
				object itemInGroupByBox = null;
				DropLocation dropLocation = DropLocation.After; 
				if ( GetGridItemInGroupByBoxHelper( (ColumnHeader)dragItems[0], point, ref bounds, out itemInGroupByBox, ref dropLocation ) )
					return itemInGroupByBox;

				// If point is inside the group by box, then return null to bypass any other checks.								
				GroupByBoxUIElement		groupByBoxElem;
				groupByBoxElem = this.GetGroupByBoxUIElement( );

				if ( groupByBoxElem != null )
				{
					Rectangle r;
					r = groupByBoxElem.Rect;
					if ( r.Contains( point ) )
						return null;
				}
			}

			return base.GetGridItem( point, ref bounds );
		}

		#endregion GetGridItem (Override)

		#region IsGroupByBoxLocationValid

		/// <summary>
		/// Works out where a single groupable column would land in the group-by box and fills
		/// dropLocationInfo with it. GroupBySortedColsInsertIndex is an index into the band's
		/// SortedColumns, and GridItem or GroupByBand names the item the drop is beside. Returns
		/// false for drops that would change nothing.
		/// </summary>
		private bool IsGroupByBoxLocationValid( Point mouseLoc, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			// check if we are dragging a single column. This will happen if we are re-arranging
			// columns in the groupby area
			if ( null == this.dragItems || 1 != this.dragItems.Count || !( this.dragItems[0] is ColumnHeader ) )
				return false;

			ColumnHeader dragColumnHeader = (ColumnHeader)this.dragItems[0];
			UltraGridColumn	dragColumn = dragColumnHeader.Column;
			
			if ( DefaultableBoolean.True != dragColumn.AllowGroupByResolved )
				return false;

			if ( this.band.Layout.HasGroupByBox )
			{
				UIElement layoutElement;
				layoutElement = this.band.Layout.GetUIElement( false );

				layoutElement = layoutElement.GetDescendant( typeof( GroupByBoxUIElement ), this.band.Layout.GroupByBox );

				// Outside the group-by box this method does not apply; callers then go on to the
				// header rules.
				if ( ( layoutElement == null ) || ( ! layoutElement.Rect.Contains( mouseLoc ) ) )
					return false;
				else
				{
					// Set the band to the initial band.  This will be used in finding an acceptable drop location below.
					UltraGridBand currentBand = dragColumnHeader.Band;
					object mouseOverItem = null;
					DropLocation dropLocation = DropLocation.After;
					// On success the side from the helper becomes the starting drop location; the
					// checks below can still override it.
					if ( this.GetGridItemInGroupByBoxHelper( dragColumnHeader, mouseLoc, ref itemBounds, out mouseOverItem, ref dropLocation ) )
						dropLocationInfo.DropLocation = dropLocation;

					UltraGridBand mouseOverItemBand = mouseOverItem as UltraGridBand;
					ColumnHeader mouseOverItemHeader = mouseOverItem as ColumnHeader;

					UIElement bestChoiceElem = null;

					// If this item was not directly found by GetGridItemInGroupByBoxHelper, then keep
					// looking up the heirarchy to see if the current band or one of its parents is a button.
					// As soon as one is found, exit.
					if ( mouseOverItemBand == null && mouseOverItemHeader == null )
					{
						// Climbs from the dragged column's band toward the root. Each step looks
						// for a button of that band or a label of its parent band, and stops at
						// the first found.
						while ( currentBand != null )
						{
							// Get the button representing this band (or null if it isn't a button).
							bestChoiceElem = layoutElement.GetDescendant( typeof( GroupByButtonUIElement ), currentBand );
							// If no button was found, see if a label was found since a child band may be
							// grouped.
							if ( bestChoiceElem == null && currentBand.ParentBand != null )
								bestChoiceElem = layoutElement.GetDescendant( typeof( GroupByBandLabelUIElement ), currentBand.ParentBand );

							// If we have an acceptable UIElement, exit the while loop.
							if ( bestChoiceElem != null )
								break;
							currentBand = currentBand.ParentBand;
						}

						// If we haven't found an acceptable element yet, get the first button or
						// label in the group by box.  A label is only used when a band is currently grouped.
						if ( bestChoiceElem == null )
							bestChoiceElem = layoutElement.GetDescendant( typeof( GroupByButtonUIElement ) );
						// A band label is only the last resort, after any button in the box.
						if ( bestChoiceElem == null )
							bestChoiceElem = layoutElement.GetDescendant( typeof( GroupByBandLabelUIElement ) );

						if ( bestChoiceElem != null )
						{
							itemBounds = bestChoiceElem.Rect;
							// Needed to set the drop target as the groupbybox
							dropLocationInfo.GridItem = null;
							dropLocationInfo.GroupByBand = null;
							dropLocationInfo.DropLocation = DropLocation.After;

							// If the drop is on a button, just find whether it is before or after the
							// dragging column based on whether the dragging column is outside or inside the
							// dropped column in terms of band hierarchy.
							if ( bestChoiceElem is GroupByButtonUIElement )
							{
								mouseOverItemHeader = (ColumnHeader)((GroupByButtonUIElement)bestChoiceElem).Header;
								// When the button belongs to a band below the dragged one, the
								// dragged column goes before it, so the outer band's grouping
								// comes first.
								if ( mouseOverItemHeader.Band != dragColumnHeader.Band && mouseOverItemHeader.Band.IsDescendantOfBand( dragColumnHeader.Band ) )
									dropLocationInfo.DropLocation = DropLocation.Before;
								else
									dropLocationInfo.DropLocation = DropLocation.After;
							}
							else
							{
								// a drop on a band label always appears before it.
								mouseOverItemBand = ( (GroupByBandLabelUIElement)bestChoiceElem ).Band;

								dropLocationInfo.DropLocation = DropLocation.Before;
							}
						}
					}

					if ( mouseOverItemHeader != null )
					{
						// Dropping a column on its own button changes nothing.
						if ( dragColumnHeader == mouseOverItemHeader )
							return false;

						// check is if the groups are in the same band. If so, than check
						// the visible range
						if ( dragColumnHeader.Band == mouseOverItemHeader.Band )
						{
							int dragColumnIndex			= dragColumnHeader.Band.SortedColumns.GetColumnIndex( dragColumn );
							int dropColumnIndex			= dragColumnHeader.Band.SortedColumns.GetColumnIndex( mouseOverItemHeader.Column );

							// Insert index counts from the target column's sorted index; After
							// adds one. For example, a target at index 2 with After gives 3.
							int insertIndex = dropColumnIndex + ( DropLocation.Before != dropLocationInfo.DropLocation ? 1 : 0 );

							// if we are dragging the column over the next [previous] sorted column 
							// from the same group don't allow it to be inserted 
							if ( insertIndex == dragColumnIndex && dragColumn.IsGroupByColumn )
								return false;

							// An insert right after its own slot also keeps the order unchanged,
							// because the column is removed before it is reinserted.
							if ( dragColumnIndex >= 0 && dragColumnIndex < insertIndex && dragColumnIndex == insertIndex - 1 )
								return false;

							dropLocationInfo.GroupBySortedColsInsertIndex = insertIndex;

							dropLocationInfo.GridItem = mouseOverItemHeader;
							dropLocationInfo.GroupByBand = null;
						}
						else
						{
							// A button from another band inserts at the front of this band's
							// sorted columns.
							dropLocationInfo.GroupBySortedColsInsertIndex = 0;
							dropLocationInfo.GridItem = mouseOverItemHeader;
							dropLocationInfo.GroupByBand = null;
						}

						return true;
					}
					
					if ( mouseOverItemBand != null )
					{
						// check if we are dropping it before the first band but we are already
						// the first band, which implies the first group. If we are already
						// there, don't drop it, because we can't place the band before the
						// gruopby box
						if ( mouseOverItemBand == dragColumnHeader.Band &&
							DropLocation.Before == dropLocationInfo.DropLocation )
						{
							// Dropping before this band's own label inserts just past the last
							// group-by column. Dropping a column that already sits at that end
							// changes nothing, so it is refused.
							int lastGroupIndex = 1 + mouseOverItemBand.SortedColumns.LastGroupByColIndex;
							int dragColumnIndex = dragColumnHeader.Band.SortedColumns.GetColumnIndex( dragColumn );

							if ( lastGroupIndex == dragColumnIndex && dragColumn.IsGroupByColumn )
								return false;

							if ( dragColumnIndex >= 0 && dragColumnIndex < lastGroupIndex && dragColumnIndex == lastGroupIndex - 1 && dragColumn.IsGroupByColumn )
								return false;

							dropLocationInfo.GroupBySortedColsInsertIndex = lastGroupIndex;
							dropLocationInfo.GridItem = null;
							dropLocationInfo.GroupByBand = mouseOverItemBand;
							return true;
						}

						// if we are dropping a column after an ancestor band, then set the column
						// as the first group, but only if its not the first sorted column
						if ( dropLocationInfo.DropLocation == DropLocation.After &&
							dragColumnHeader.Band.IsDescendantOfBand( mouseOverItemBand ) )
						{
							// A drop after an ancestor band's label makes the column the first
							// group; if it already is, nothing would change.
							if ( mouseOverItemBand.SortedColumns.GetColumnIndex( dragColumn ) == 0 && dragColumn.IsGroupByColumn )
								return false;

							dropLocationInfo.GroupBySortedColsInsertIndex = 0;
							dropLocationInfo.GridItem = null;
							dropLocationInfo.GroupByBand = mouseOverItemBand;
							return true;
						}

						if ( DropLocation.Before == dropLocationInfo.DropLocation )
						{
							if ( mouseOverItemBand.SortedColumns.GetColumnIndex( dragColumn ) == 0 && dragColumn.IsGroupByColumn )
								return false;

							dropLocationInfo.GroupBySortedColsInsertIndex = 0;
							dropLocationInfo.GridItem = null;
							dropLocationInfo.GroupByBand = mouseOverItemBand;
							return true;
						}
					}
				}

				// The UIElement in which to insert some element cannot be found,
				// just use the entire group by box itself.
				itemBounds = layoutElement.Rect;
				// No button or label fits, so the whole box becomes the target and the drop is
				// treated as Before with no item.
				dropLocationInfo.GridItem = null;
				dropLocationInfo.GroupByBand = null;
				dropLocationInfo.DropLocation = DropLocation.Before;

				return true;
			}
			else
				return false;
		}

		#endregion IsGroupByBoxLocationValid

		#region IsGroupByBoxDropValid

		/// <summary>
		/// Runs the location check again at drop time and also refuses a drop on the dragged header
		/// itself.
		/// </summary>
		private bool IsGroupByBoxDropValid( Point mouseLoc, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			// check if we are dragging a single column. This will happen if we are re-arranging
			// columns in the groupby area
			if ( false == this.IsGroupByBoxLocationValid( mouseLoc, dropLocationInfo, ref itemBounds ) )
				return false;

			// if the dragging column is over itself then return false
			if ( dropLocationInfo.GridItem == this.dragItems[0] )
				return false;

			return true;
		}

		#endregion IsGroupByBoxDropValid

		#region GetGroupByBoxUIElement (internal)

		/// <summary>
		/// Returns null when the layout has no group-by box element. The layout's UI element is
		/// assumed to exist.
		/// </summary>
		internal GroupByBoxUIElement GetGroupByBoxUIElement( )
		{
			UIElement layoutElement;
			layoutElement = this.grid.DisplayLayout.GetUIElement( false );
			return layoutElement.GetDescendant( typeof( GroupByBoxUIElement ) ) as GroupByBoxUIElement;
		}

		#endregion  GetGroupByBoxUIElement (internal)

		#region IsLocationValid (override)

		/// <summary>
		/// The group-by box is checked first. A point inside the box that it rejects must not fall
		/// through to the header rules, because the header area lies under the box.
		/// </summary>
		internal override bool IsLocationValid( Point point, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			// check if ur dragginh a single column and over the groupby area
			if ( this.IsGroupByBoxLocationValid( point, dropLocationInfo, ref itemBounds ) )
				return true;

			// Check if we are over the group by box, if so, return false as
			// the stuff below don't apply
			GroupByBoxUIElement groupByBoxElem;
			groupByBoxElem = this.GetGroupByBoxUIElement( );

			if ( groupByBoxElem != null )
			{
				Rectangle groupByBoxRect;
				groupByBoxRect = groupByBoxElem.Rect;
				if ( groupByBoxRect.Contains( point ) )
					return false;
			}

			// if the column isn't dragged over the group by box, just use the base's behavior with groupby buttons
			if ( base.IsLocationValid( point, dropLocationInfo, ref itemBounds ) )
				return true;

			// be able to detect if we are still over the same button that we starting
			// dragging of so that the ui doesn'tnecessary go away
			if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count && ( this.dragItems[0] is ColumnHeader ) )
			{
				ColumnHeader header = this.dragItems[0] as ColumnHeader;
				// A group-by button dragged back over a header of its own band stays valid, so the
				// drop indicator does not disappear.
				if ( header != null && dropLocationInfo.GridItem != null && dropLocationInfo.GridItem.Band == header.Band )
					return true;
			}

			// if we are dragging a column outside the selected ones and the column chooser
			// is up, make the chooser disappear but the grouby button stay where it originated
			if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count && ( this.dragItems[0] is ColumnHeader ) )
			{
				// A group-by button dragged elsewhere is still a valid location, with no target
				// and empty bounds, so the column chooser can close while the button stays.
				dropLocationInfo.GridItem = null;
				itemBounds = Rectangle.Empty;
				return true;
			}

			// build in some slop space. If the user is over the grid and its still dragging
			// we expect them to be just on the edges of the headers
			UltraGridColumnChooser chooser = grid.GetDraggingColumnChooser();
			if ( null != chooser )
			{
				// While dragging from the column chooser, anywhere in the grid counts as valid,
				// which leaves room for a pointer just off a header.
				Rectangle gridRect = grid.GridClientAreaRectangle;	// This is the entire grid including all its embedded stuff
				if ( gridRect.Contains( point ) )
					return true;
			}

			return false;
		}

		#endregion IsLocationValid (override)
	
		#region IsDropValid

		/// <summary>
		/// Decides whether a drop at mouseLoc would change anything. Header drops are valid only
		/// when the computed new position differs from the current one, or when a dragged column is
		/// hidden.
		/// </summary>
		internal override bool IsDropValid( Point mouseLoc, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			// check if we are dragging a single column. This will happen if we are re-arranging
			// columns in the groupby area
			if ( this.IsGroupByBoxDropValid( mouseLoc, dropLocationInfo, itemBounds) )
				return true;

			// Check if we are over the group by box, if so, return false as
			// the stuff below don't apply
			GroupByBoxUIElement groupByBoxElem;
			groupByBoxElem = this.GetGroupByBoxUIElement( );

			if ( groupByBoxElem != null )
			{
				Rectangle groupByBoxRect;
				groupByBoxRect = groupByBoxElem.Rect;
				if ( groupByBoxRect.Contains( mouseLoc ) )
					return false;
			}

			// if we are dragging a column outside the selected ones and the column chooser
			// is up and there is no group by box element(s) visible, make the 
			// chooser disappear but the grouby button stay where it originated
			if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count && ( this.dragItems[0] is ColumnHeader ) )
			{
				// A lone group-by button is always valid outside the box; Drop then decides
				// whether to ungroup or move it.
				return true;
			}

			// Headers taken from several groups are always accepted; the positions are not
			// compared for them.
			if ( DragStrategyColumn.AreAllColsInSameGroup( this.dragItems ) == false )
				return true;
			else
			{
				bool returnValue = false;
				bool hidden = false;

				// be able to detect if we are still over the same button that we starting
				// dragging of so that the ui doesn'tnecessary go away
				if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count )
				{
					ColumnHeader header = this.dragItems[0] as ColumnHeader;
					if ( header != null && dropLocationInfo.GridItem != null && dropLocationInfo.GridItem.Band == header.Band )
						return true;
				}

				if ( this.dragItems != null )
				{
					foreach ( HeaderBase header in this.dragItems )
					{
						UltraGridColumn col = header.Column;

						// Only columns shown in the column chooser count; the flag records whether
						// one of them is hidden, which makes any header drop valid, such as
						// bringing a column back from the chooser.
						if ( col != null && ExcludeFromColumnChooser.False == col.ExcludeFromColumnChooserResolved )
						{
							hidden = col.HiddenResolved;
							if ( hidden )
								break;
						}
					}
				}

				if ( dropLocationInfo.IsDropTargetColumn )
				{
					if ( dropLocationInfo.GridItem is ColumnHeader == false )
						return false;

					ColumnHeader dropColumnHeader = dropLocationInfo.GridItem as ColumnHeader;

					// this is our (costly) final check, to make sure the column that
					// we'e trying to drop on will be positioned as a different Visible
					// Position than the column we are dropping
					// also make sure that its a different group (i.e. we only have the
					// same position if we are in the same group

					this.GetDropLocation( dropLocationInfo, mouseLoc, itemBounds );
					
					bool compare = false;

					// A group-based layout that is not GroupLayout computes positions inside the
					// group; otherwise the band's flat order list is used.
					if ( dropColumnHeader.Column.Group != null 
						&& (int)this.band.RowLayoutStyle != (int)RowLayoutStyle.GroupLayout )
					{
						OrderedDropColumns	newPos;

						newPos = new OrderedDropColumns( dropLocationInfo, this.dragItems );
						if ( newPos == null || false == newPos.Valid )
						{
							if ( newPos != null )
							{
								newPos.Dispose();
								newPos = null;
							}
							return false;
						}

						compare = DragStrategyColumn.CompareGroupColVisiblePositions( newPos, this.dragItems );

						// cleanup
						newPos.Dispose();
						newPos = null;
					}
					else
					{
						List<HeaderBase> orderedColHeadersClone =
							this.CreateNewOrderedCols( dropLocationInfo.Header, dropLocationInfo.DropLocation );

						if ( null == orderedColHeadersClone )
							return false;

						compare	= DragStrategy.CompareVisiblePositions( orderedColHeadersClone, this.dragItems );

						// cleanup
						DragStrategyColumn.CleanUp( orderedColHeadersClone );
					}

					// compare is true when nothing would move, so a valid drop needs a difference
					// or a hidden column.
					if ( false == compare || hidden )
						returnValue = true;
				}
				else if( dropLocationInfo.IsDropTargetGroup || dropLocationInfo.IsDropTargetEmptyLevel )
				{
					GroupHeader groupHdr = dropLocationInfo.GroupHeader;

					if ( null == groupHdr )
						return false;

					// Columns cannot be dropped into a group header of another band.
					if ( false == DragStrategyColumn.AreAllColsInSameBand( this.dragItems, groupHdr.Band ) )
						return false;

					this.GetDropLocation( dropLocationInfo, mouseLoc, itemBounds );

					OrderedDropColumns	newPos;
					newPos = new OrderedDropColumns( dropLocationInfo, this.dragItems );
					if ( newPos == null || false == newPos.Valid )
					{
						if ( newPos != null )
						{
							newPos.Dispose();
							newPos = null;
						}
						return false;
					}

					bool compare = DragStrategyColumn.CompareGroupColVisiblePositions( newPos, this.dragItems );

					// cleanup
					newPos.Dispose();
					newPos = null;

					if ( false == compare || hidden )
						returnValue = true;
				}
				return returnValue;
			}
		}

		#endregion IsDropValid

		#region DropHelper

		/// <summary>
		/// Applies a header drop. New positions are built on clones and BeforeColPosChanged is
		/// raised with them; only if it is not cancelled are they written to the group or band, and
		/// then AfterColPosChanged is raised.
		/// </summary>
		private bool DropHelper( Point point, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			// A drop made after the pointer left the scroll region where the drag began is
			// ignored.
			if ( false == this.sameCSR )
				return false;

			ColumnHeader	dropColumnHeader = null;
			GroupHeader		dropGroupHeader = null;

			if ( dropLocationInfo.IsDropTargetColumn )
			{
				dropColumnHeader = dropLocationInfo.ColumnHeader;				
				dropGroupHeader = dropColumnHeader != null ? dropColumnHeader.Group?.Header : null;
			}
			else 
				dropGroupHeader = dropLocationInfo.GroupHeader;

			// An empty-level target counts only in a group layout that is not GroupLayout and only
			// when it names a group.
			if ( ( dropLocationInfo.IsDropTargetColumn 
					|| dropLocationInfo.IsDropTargetGroup 
					|| ( dropLocationInfo.IsDropTargetEmptyLevel 
							&& dropGroupHeader != null 
							&& (int)this.band.RowLayoutStyle != (int)RowLayoutStyle.GroupLayout ) )
				&& this.IsDropValid( point, dropLocationInfo, itemBounds ) )
			{
				this.GetDropLocation( dropLocationInfo, point, itemBounds );

				// Make a copy of the Ordered cols arraylist before we manipulate it, this should be returned
				// if the BeforeColPosChanged event is cancelled.
	
				List<HeaderBase>	orderedColHeadersClone = null;
				SelectedColsCollection movedCols = null;
				OrderedDropColumns	newPos = null;

				if ( dropGroupHeader != null 
					&& (int)this.band.RowLayoutStyle != (int)RowLayoutStyle.GroupLayout )
				{
					newPos = new OrderedDropColumns( dropLocationInfo, this.dragItems );
					if ( newPos == null || false == newPos.Valid )
					{
						if ( newPos != null )
						{
							newPos.Dispose();
							newPos = null;
						}
						return false;
					}

					// The moved columns are clones that carry the new positions, so event handlers
					// see the proposed layout before it is applied.
					movedCols = this.CreateMovedColsClone( newPos, dropColumnHeader );
					
					if ( null == movedCols )
					{
						newPos.Dispose();
						newPos = null;
						return false;
					}
				}
				else
				{
					orderedColHeadersClone = this.CreateNewOrderedCols( dropLocationInfo.Header, dropLocationInfo.DropLocation );
					if ( null == orderedColHeadersClone )
						return false;

					movedCols = this.CreateMovedColsClone( orderedColHeadersClone, dropColumnHeader );
					

					if ( null == movedCols )
					{
						DragStrategyColumn.CleanUp( orderedColHeadersClone );
						return false;
					}
				}

				// Send the BeforeColPosChanged event.
				BeforeColPosChangedEventArgs e = new BeforeColPosChangedEventArgs( PosChanged.Moved, 
					 DragStrategy.ToColumnHeaderArray( movedCols.All ) );
				this.grid.FireBeforeColPosChanged( e );

				if( e.Cancel )
				{
					// Reset the ordered col headers clone.
					//
					DragStrategyColumn.CleanUp( orderedColHeadersClone );
					// On cancel only the scratch lists are released; the band and group were not
					// changed yet.
					if ( newPos != null )
					{
						newPos.Dispose();
						newPos = null;
					}
					return false;
				}

				// Set the new ordered col headers collection.
				//
				if ( dropGroupHeader != null 
					&& (int)this.band.RowLayoutStyle != (int)RowLayoutStyle.GroupLayout )
				{
					dropGroupHeader.Group.SetOrderedCols( newPos );
				}
				else
				{
					this.band.SetOrderedCols( orderedColHeadersClone, DragStrategy.ToHeaderArray( movedCols ) );
				}

				// Also make a clone of the selected ColumnHeaders so that we are not firing after
				// event referring to cloned ColumnHeaders.
				// 
				SelectedColsCollection selectedColumnHeaders = new SelectedColsCollection( );
				try
				{
					// The After event should report the real headers, not the clones, so each
					// clone is swapped for the header of the column it was cloned from, where one
					// exists.
					for ( int i = 0; i < movedCols.Count; i++ )
					{
						ColumnHeader hdr = movedCols.GetItem( i ) as ColumnHeader;
						if ( null != hdr )
						{
							ColumnHeader origHdr = hdr.Column.ClonedFromColumn?.Header;
							if ( null != origHdr )
								hdr = origHdr;

							selectedColumnHeaders.InternalAdd( hdr );
						}
					}
				}
				catch ( Exception )
				{
					// On failure the list is set to null so the clones are reported instead.
					selectedColumnHeaders = null;
				}

				// Send the AfterColPosChanged event.
				AfterColPosChangedEventArgs e2 = new AfterColPosChangedEventArgs( PosChanged.Moved,
					 DragStrategy.ToColumnHeaderArray( null != selectedColumnHeaders.All ? selectedColumnHeaders.All : movedCols.All ) );
				this.grid.FireAfterColPosChanged( e2 );

				DragStrategyColumn.CleanUp( orderedColHeadersClone );

				if ( newPos != null )
				{
					newPos.Dispose();
					newPos = null;
				}

				if ( null != selectedColumnHeaders )
					selectedColumnHeaders.Dispose( );

				return true;
			}
			return false;
		}

		#endregion DropHelper
		
		#region Drop

		/// <summary>
		/// Ends a drag. Order: a group-by button dropped outside the grid ungroups its column; a
		/// valid group-by box drop inserts into SortedColumns; otherwise the header move is tried.
		/// A group-by button that lands nowhere usable outside the box also ungroups. Returns true
		/// when the drop was handled.
		/// </summary>
		internal override bool Drop( Point point, DropLocationInfo dropLocationInfo, Rectangle itemBounds )
		{
			// work aroud for item just droppped from column chooser over
			// a header, but is not yet added to the band's ordered list
			// making it get called again since its looking to insert
			// the item that doesn't exits on the slots
			// this fixes any exceptions we might get into if the dropped column
			// is also over a header...we keep trying to switch the position
			// always dropping just in case
			ColumnHeader header = null;

			// added to check if the dragitem is just a columnheader.
			// This is to support columns being dragged out of the grouby box
			// into the grid
			if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count && ( this.dragItems[0] is ColumnHeader ) )
			{
				Rectangle r = this.grid.DisplayLayout.UIElementInternal.Rect;					
				if ( !r.Contains( point ) )
				{
					header = this.dragItems[ 0 ] as ColumnHeader;
					header.Column.SetGroupByColumnStatus( false );
					return true;
				}
			}

			// First check to see if we are dropping it inside the groupby box;
			// PRI column groupby enhancements (i.e. comparison processing )
			if ( this.IsGroupByBoxDropValid( point, dropLocationInfo, itemBounds ) &&
				dropLocationInfo.GridItem != this.dragItems[0] )
			{
				ColumnHeader colHeader = this.dragItems[0] as ColumnHeader;
				if ( colHeader != null )
				{
					UltraGridColumn col = colHeader.Column;
					int insertIndex = dropLocationInfo.GroupBySortedColsInsertIndex;

					if ( insertIndex < 0 )
						insertIndex = Math.Max( 0, col.Band.SortedColumns.LastGroupByColIndex );

					// An insert index below zero falls back to the last group-by slot, but never
					// below 0.
					col.Band.SortedColumns.Insert( insertIndex, col, true );

					if ( this.grid.cachedColumnChooserDragInfo != null )
						this.grid.cachedColumnChooserDragInfo.droppedOverGroupByBox = DefaultableBoolean.True;

					return true;
				}
			}		

			// If groupby box drop is not valid, then continue on.

			// We know for sure the first element in the dragItems list is Col...
			header = this.dragItems[0] as ColumnHeader;

			bool result = false;

			// protect this reordering call, we need to build the computed drop items above 
			// prior to this step, this is a safety net to make sure we wont get into exceptions
			try
			{
				// Exceptions from the reorder are swallowed, so a failed move falls through to the
				// checks below as not handled.
				if ( AllowColMoving.NotAllowed != header.Band.AllowColMovingResolved )
					result = DropHelper( point, dropLocationInfo, itemBounds );
			}
			catch ( Exception )		{}

			 if ( this.grid.cachedColumnChooserDragInfo != null && this.IsDraggingGroupByButton && result )
				this.grid.cachedColumnChooserDragInfo.groupByButtonDroppedOverColumnHeaders = DefaultableBoolean.True;

			// When column moving is not allowed, a group-by button drop on headers still ends the
			// drag and ungroups the column.
			if ( AllowColMoving.NotAllowed == header.Band.AllowColMovingResolved || result )
			{
				// clean up the drag object if we are not dropping it on top of the
				// columnchooser.
				if ( this.IsDraggingGroupByButton && null != header )
					header.Column.SetGroupByColumnStatus( false );
				return true;
			}

			// added to check if the dragitem is just a columnheader.
			// This is to support columns being dragged out of the grouby box
			// into the grid
			if ( this.IsDraggingGroupByButton && 1 == this.dragItems.Count && ( this.dragItems[0] is ColumnHeader ) )
			{
				UIElement layoutElement;
				layoutElement = this.grid.DisplayLayout.UIElementInternal;
						
				layoutElement = layoutElement.GetDescendant( typeof( GroupByBoxUIElement ) );

				if ( ( layoutElement == null ) || ( ! layoutElement.Contains( point ) ) )
				{
					header = this.dragItems[ 0 ] as ColumnHeader;
					header.Column.SetGroupByColumnStatus( false );
					return true;
				}
			}

			return false;
		}

		#endregion Drop

		#region CreateDragItemsList

		/// <summary>
		/// A group-by button drag always carries just that header. Otherwise every selected column
		/// header is collected in the band's header order, taking the columns inside group headers
		/// too. With no selection the pressed header alone is dragged. Always returns true.
		/// </summary>
		internal override bool CreateDragItemsList( HeaderBase headerItem )
		{
			this.dragItems.Clear( );

			if ( this.IsDraggingGroupByButton )
			{
				this.dragItems.Add( headerItem );
			}
			else
			{
				HeadersCollection	orderedHeaders = this.band.OrderedHeaders;
				if ( orderedHeaders != null )
				{
					HeaderBase header = null;
					GroupHeader group = null;

					for( int i = 0; i < orderedHeaders.Count; i++ )
					{
						header = orderedHeaders[ i ];

						if ( header.IsGroup )
						{
							group = header as GroupHeader;

							IEnumerable<UltraGridColumn> columns = group.Group.ColumnsResolved;
							if ( columns == null )
								continue;

							foreach ( UltraGridColumn col in columns )
							{
								if ( col.Header.Selected )
									this.dragItems.Add( col.Header );
							}
						}
						else if ( header.Selected )
							this.dragItems.Add( header as ColumnHeader );
					}
				}

				// if we don't have any selected columns
				// then just use the current header
				if ( this.dragItems.Count == 0 )
					this.dragItems.Add( headerItem );
			}

			return true;
		}

		#endregion CreateDragItemsList

		#region IsExtendedLocationValid (override)

		
		/// <summary>
		/// A drop on a column or group level is allowed only when every dragged header belongs to
		/// the target's band; the level is then resolved by GetExtendedDropLocation.
		/// </summary>
		internal override bool IsExtendedLocationValid( Point point, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			if ( dropLocationInfo.IsDropTargetColumn )
			{
				if ( dropLocationInfo.ColumnHeader != null )
				{
					UltraGridBand targetBand = dropLocationInfo.ColumnHeader.Band;

					if ( false == DragStrategyColumn.AreAllColsInSameBand( this.dragItems, targetBand ) )
						return false;
				}
			}
			else if ( dropLocationInfo.IsDropTargetGroup || dropLocationInfo.IsDropTargetEmptyLevel )
			{
				if ( dropLocationInfo.GroupHeader != null )
				{
					UltraGridBand targetBand = dropLocationInfo.GroupHeader.Band;

					if ( false == DragStrategyColumn.AreAllColsInSameBand( this.dragItems, targetBand ) )
					{
						return false;
					}
				}
			}

			return this.GetExtendedDropLocation( point, dropLocationInfo, ref itemBounds );
		}

		#endregion IsExtendedLocationValid (override)

		#region IsGridItemValid (override)

		/// <summary>
		/// Only column and group headers can be drop targets.
		/// </summary>
		protected override bool	IsGridItemValid( GridItemBase gridItem )
		{
			if ( null != gridItem )
			{
				if ( SelectChange.Col == gridItem.SelectChangeType ||
					SelectChange.Group == gridItem.SelectChangeType )
					return true;
			}

			return false;
		}

		#endregion IsGridItemValid (override)

		#region GetDropLocation


		/// <summary>
		/// Sets Before/After for a header drop by comparing the pointer with the target's midpoint:
		/// horizontally for headers, vertically for card labels. Inside the group-by box nothing is
		/// changed, so the value set by the box logic stays.
		/// </summary>
		internal override void GetDropLocation( DropLocationInfo dropLocationInfo, Point point, Rectangle itemBounds )
		{
			if ( this.band.Layout.HasGroupByBox )
			{
				UIElement	layoutElement;

				layoutElement = this.band.Layout.GetUIElement( false );

				layoutElement = layoutElement.GetDescendant( typeof( GroupByBoxUIElement ), this.band.Layout.GroupByBox );

				// This GroupByBox rect contains
				if ( null != layoutElement )
				{
					if ( layoutElement.Rect.Contains( point ) )
						return;
				}
			}

			GridItemBase gridItem = dropLocationInfo.GridItem;

			if ( null != gridItem && SelectChange.Group == gridItem.SelectChangeType )
			{
				// Group targets always start as Before; the position within the group is left to
				// the level logic.
				dropLocationInfo.DropLocation = DropLocation.Before;

				HeaderBase group = dropLocationInfo.GroupHeader;
				if ( null != group )
				{
					ColScrollRegion activeCSR = group.Band.Layout.ActiveColScrollRegion;
					if ( group.Band.IsHeaderScrolledUnderFixedHeaders( activeCSR, group ) )
					{
						// A header scrolled under the fixed headers cannot show an insert mark
						// before it, so the drop goes after it.
						dropLocationInfo.DropLocation = DropLocation.After;
					}
				}

				return;
			}
			else if ( dropLocationInfo.IsDropTargetCardLabel )
			{
				int	middleY = itemBounds.Top + itemBounds.Height / 2;

				if ( point.Y < middleY )
					dropLocationInfo.DropLocation = DropLocation.Before;
				else
					dropLocationInfo.DropLocation = DropLocation.After;

				return;
			}
			else
			{
				int middleX = itemBounds.Left + itemBounds.Width / 2;

				if ( point.X < middleX )
					dropLocationInfo.DropLocation = DropLocation.Before;
				else
					dropLocationInfo.DropLocation = DropLocation.After;
			}

			if ( dropLocationInfo.IsDropTargetColumn 
				|| dropLocationInfo.IsDropTargetGroup )
			{
				HeaderBase dropHeader;
				if ( dropLocationInfo.IsDropTargetColumn )
					dropHeader = dropLocationInfo.ColumnHeader;
				else
					dropHeader = dropLocationInfo.GroupHeader;

				if ( dropHeader != null )
				{
					ColScrollRegion activeCSR = dropHeader.Band.Layout.ActiveColScrollRegion;
					if ( dropHeader.Band.IsHeaderScrolledUnderFixedHeaders( activeCSR, dropHeader ) )
					{
						dropLocationInfo.DropLocation = DropLocation.After;
					}
				}
			}
		}


		#endregion GetDropLocation

		#region CreateNewOrderedCols

		/// <summary>
		/// Returns a copy of the band's column order with the dragged headers moved beside
		/// dropHeader, or null when the order cannot be built. The caller owns the list and clears
		/// it with CleanUp.
		/// </summary>
		internal  List<HeaderBase> CreateNewOrderedCols( HeaderBase dropHeader, DropLocation dropLocation )
		{
			// Headers in a group with no row layout style are ordered by OrderedDropColumns
			// instead.
			if ( dropHeader.Group != null && (int)this.band.RowLayoutStyle == (int)RowLayoutStyle.None )
				return null;

			int		insertPos;
			List<HeaderBase>	orderedColHeadersClone = this.band.OrderedColsClone;

			if ( orderedColHeadersClone == null )
			{
				return null;
			}

			// In GroupLayout, a drop on a group header keeps the flat order as it is.
			if ( this.band.RowLayoutStyle == RowLayoutStyle.GroupLayout &&
				dropHeader is GroupHeader )
				return orderedColHeadersClone;

			int	dropPosition = -1;

			if ( orderedColHeadersClone != null )
			{
				// Remove the dragItems from the ordered col header list at their old positions.
				// This way, once the items are re-added to the list at the drop point, we can
				// be sure that the list will not contain any duplicate references.
				for( int i = 0; i < this.dragItems.Count; i++ )
				{
					try
					{
						// The dragged headers are removed first, so the list never holds them
						// twice and the drop index is counted without them.
						orderedColHeadersClone.Remove( this.dragItems[i] );
					}
					catch( Exception )
					{
						// If the item can't be removed, just eat the exception.
					}
				}

				// Find the correct position index of the dropped headers in the OrderedColHeader collection.
				dropPosition = GetNewVisiblePos( dropHeader, orderedColHeadersClone );
				Debug.Assert( -1 != dropPosition, "CreateOrderedCols: The index for this drop header is not available.");	

				// Reinsert the dragItems back into the OrderedColHeader collection
				// at the position indicated by the dropPosition argument.
				if ( -1 == dropPosition )
				{
					for( int i = 0; i < this.dragItems.Count; i++ )
						orderedColHeadersClone.Add( this.dragItems[i] );

					DragStrategyColumn.CleanUp( orderedColHeadersClone );

					return null;
				}
				
				// The dragged items are inserted in their drag order from the computed slot
				// onward; After moves that slot one past the target.
				if( dropLocation == DropLocation.After )
					dropPosition++;
				
				insertPos = dropPosition;
				for( int i = 0; i < this.dragItems.Count; i++ )
					orderedColHeadersClone.Insert( insertPos++, this.dragItems[i] );
			}

			return orderedColHeadersClone;
		}

		#endregion CreateNewOrderedCols

		#region CreateMovedColsClone (List<HeaderBase>, ColumHeader)

		/// <summary>
		/// Clones each dragged column with its visible position taken from the new order. Outside
		/// GroupLayout it also takes the level and group of the drop column, and the fixed state of
		/// the drop column too. The event reports these clones.
		/// </summary>
		internal SelectedColsCollection CreateMovedColsClone( List<HeaderBase> orderedColHeadersClone, ColumnHeader dropColumnHeader )
		{
			if ( orderedColHeadersClone == null )
				return null;

			PositionInfo origPositionInfo = new PositionInfo( );

			if ( this.band.RowLayoutStyle != RowLayoutStyle.GroupLayout )
			{
				// Outside GroupLayout this requires a drop column; dropColumnHeader must not be
				// null here.
				origPositionInfo = dropColumnHeader.Column.PositionInfo;
			}

			SelectedColsCollection clonedMovedCol = new SelectedColsCollection( );

			if ( null != clonedMovedCol )
			{
				for( int i = 0; i < this.dragItems.Count; i++ )
				{
					ColumnHeader colHdr = this.dragItems[ i ] as ColumnHeader;

					if ( null != colHdr )
					{
						PositionInfo	positionInfo = new PositionInfo( );
						UltraGridColumn origCol = colHdr.Column;

						positionInfo = origCol.PositionInfo;

						positionInfo.VisiblePos = (short)DragStrategy.GetNewVisiblePos( colHdr, orderedColHeadersClone );

						if ( this.band.RowLayoutStyle != RowLayoutStyle.GroupLayout )
						{
							positionInfo.Level = origPositionInfo.Level;
							positionInfo.Group = origPositionInfo.Group;
						}
			
						UltraGridColumn col = origCol.Clone(PosChanged.Moved );

						if ( null != col )
						{
							col.SetPositionInfo( positionInfo );
							clonedMovedCol.InternalAdd( col.Header );

							if ( null != dropColumnHeader && null != col.Header )
							{
								if (dropColumnHeader.FixedResolved)
								{
									col.Header.InternalSetFixed(true);
									col.Header.InternalSetFixOnRight(dropColumnHeader.FixOnRight);
								}
								else
								{
									col.Header.InternalSetFixed(false);
								}								
							}
						}
					}
				}
			}

			return clonedMovedCol;
		}

		#endregion CreateMovedColsClone (List<HeaderBase>, ColumHeader)

		#region CreateMovedColsClone (OrderedDropCols, ColumHeader)

		/// <summary>
		/// Like the overload above, but positions come from OrderedDropColumns. Only the fixed flag
		/// is copied from the drop column.
		/// </summary>
		internal SelectedColsCollection CreateMovedColsClone( OrderedDropColumns orderedDropCols, ColumnHeader dropColumn )
		{
			if ( orderedDropCols == null )
				return null;

			SelectedColsCollection movedCols = new SelectedColsCollection( );
			for( int i = 0; i < this.dragItems.Count; i++ )
			{
				ColumnHeader dragColumnHeader = this.dragItems[i] as ColumnHeader;
				if ( null != dragColumnHeader )
				{
					PositionInfo		positionInfo;

					positionInfo = orderedDropCols.GetPositionInfo( dragColumnHeader );			
			
					UltraGridColumn col = dragColumnHeader.Column.Clone(PosChanged.Moved );

					if ( null != col )
					{
						col.SetPositionInfo( positionInfo );
						movedCols.InternalAdd( col.Header );

						if ( null != dropColumn && null != col.Header )
						{
							if (dropColumn.FixedResolved)
							{
								// fixing is already on nearest location, so FixOnRight isn't set here
								col.Header.InternalSetFixed(true);
							}
							else
							{
								col.Header.InternalSetFixed(false);
							}								
						}
					}
				}
			}

			return movedCols;
		}

		#endregion // CreateMovedColsClone (OrderedDropCols, ColumHeader)

		#region CompareGroupColVisiblePositions
		
		// this function compares the OrderedDropColumns instance's position
		// info with item's position info to see if they are different. 
		// This is the onlycompare function we need since, we are just
		// getting the computed position of where the dragged items will
		// go, we don't need to actually make them grab those positions

		internal static bool  CompareGroupColVisiblePositions( OrderedDropColumns newPos, List<HeaderBase> existingPosHeadersList )
		{
			// Returns true only when every header would keep its group, level and visible
			// position; any null or non-column header counts as a change.
			if ( newPos == null || existingPosHeadersList == null )
				return false;

			for( int i = 0; i < existingPosHeadersList.Count; i++ )
			{
				ColumnHeader colHeader = existingPosHeadersList[ i ] as ColumnHeader;
				
				if ( colHeader == null )
					return false;

				PositionInfo	cloneInfo = new PositionInfo( );
				PositionInfo	origInfo = new PositionInfo( );

				cloneInfo = newPos.GetPositionInfo( colHeader );

				origInfo = colHeader.Column.PositionInfo;

				cloneInfo = newPos.GetPositionInfo( colHeader );

				if ( cloneInfo == null ||  cloneInfo.Group != origInfo.Group ||
					cloneInfo.Level != origInfo.Level  ||
					cloneInfo.VisiblePos != origInfo.VisiblePos )
					return false;
			}

			return true;
		}

		#endregion CompareGroupColVisiblePositions

		#region CleanUp
		
		/// <summary>
		/// Empties a scratch order list; null is allowed.
		/// </summary>
		internal static void CleanUp( List<HeaderBase> orderedColHeadersClone )
		{
			if ( orderedColHeadersClone != null )
			{
				orderedColHeadersClone.Clear();
			}
		}

		#endregion CleanUp

		#region AreAllColsInSameGroup

		/// <summary>
		/// Returns true when every header has the same Group. A null group on the first header is
		/// not kept, so the next header sets the group to compare. An empty list gives true; null
		/// or a null entry gives false.
		/// </summary>
		internal static bool AreAllColsInSameGroup( List<HeaderBase> colHeaderList )
		{
			if ( null == colHeaderList )
				return false;

			bool retVal = true;
			UltraGridGroup	checkGroup = null;

			for( int i = 0; i < colHeaderList.Count; i++ )
			{
				HeaderBase headerItem = colHeaderList[i];
				if ( null == headerItem )
				{
					retVal = false;
					break;
				}
				if ( null == checkGroup )
					checkGroup = headerItem.Group;
				else if ( headerItem.Group != checkGroup )
				{
					retVal = false;
					break;
				}
			}

			return retVal;
		}

		#endregion AreAllColsInSameGroup

		#region AreAllColsInSameBand

		/// <summary>
		/// Each entry is cast to ColumnHeader with no null check, so the list must hold only column
		/// headers.
		/// </summary>
		internal static bool AreAllColsInSameBand( List<HeaderBase> colHeaderList, UltraGridBand band )
		{
			if ( colHeaderList == null )
				return false;

			bool retVal = true;
		
			for( int i = 0; i < colHeaderList.Count; i++ )
			{
				ColumnHeader colHeader = colHeaderList[i] as ColumnHeader;

				if ( colHeader.Band != band )
				{
					retVal = false;
					break;
				}		
			}

			return retVal;
		}

		#endregion AreAllColsInSameBand

		#region GetExtendedDropLocation

		/// <summary>
		/// Finds the group header whose column span holds point.X. The level comes from how far
		/// point.Y lies below that header, in rows of the header height divided by the level count.
		/// For example, 20 pixels below with a 60 pixel height and 3 levels gives level 1.
		/// itemBounds is set to that row. Returns true when both a level and a group are known.
		/// </summary>
		internal bool GetExtendedDropLocation( Point point, DropLocationInfo dropLocationInfo, ref Rectangle itemBounds )
		{
			bool	retVal = false;
			UltraGridLayout	layout = this.grid.DisplayLayout;

			// Get the current band.
			if ( null != layout && null != layout.GetUIElement( false ) )
			{
				// Get the current UIElement the cursor is currently over. We'll need this
				// to get the if the hit location is a fixed row.
				UIElement	elem = layout.GetUIElement( false ).ElementFromPoint( point );

				if ( null != elem && elem.GetType( ) == typeof( BandHeadersUIElement ) )
				{
					// Get the band headers UIElements children, which represent GroupHeaders,
					// or ColumnHeaders that are not descendants of a GroupHeader.
					UIElementsCollection topLevelHeaderElems = elem.ChildElements;
					
					if ( null != topLevelHeaderElems )
					{
						// Iterate through each of these then, and see which one
						// the mouse is over.  Once the correct one is found, exit the
						// loop.
						Rectangle matchedTopLevelHeaderElemRect = Rectangle.Empty;

						for ( int i = 0; i < topLevelHeaderElems.Count; i++ )
						{
							UIElement headerElem = topLevelHeaderElems[i];
							
							Rectangle childElemRect = headerElem.Rect;
							// The edge test is strict, so a point exactly on a header border
							// matches no header.
							if ( point.X > childElemRect.Left && point.X < childElemRect.Right )
							{
								HeaderBase header = headerElem.GetContext( typeof( ColumnHeader ) ) as HeaderBase;
								if ( null == header )
									header = headerElem.GetContext( typeof( GroupHeader ) ) as HeaderBase;

								if ( null != header && header.IsGroup )
								{
									dropLocationInfo.GroupHeader = header as GroupHeader;
									matchedTopLevelHeaderElemRect = childElemRect;
									break;
								}
							}
						}

						// Calculate the level using the rect of the GroupHeader UIElement
						// matched in the loop above
						int newLevel = ( point.Y - matchedTopLevelHeaderElemRect.Bottom ) / ( this.band.GetColumnHeaderHeight( true, true, false ) / this.band.LevelCountResolved );
						dropLocationInfo.Level = newLevel;
						int rowHeight = this.band.GetColumnHeaderHeight() / this.band.LevelCountResolved;
						itemBounds.Y = matchedTopLevelHeaderElemRect.Bottom + newLevel * rowHeight;
						itemBounds.Height = rowHeight;
						// itemBounds is based off of the level, so use the exact bounds of the
						// matched group header.
						itemBounds.Width = matchedTopLevelHeaderElemRect.Width;
						itemBounds.X = matchedTopLevelHeaderElemRect.Left;
					}
				}
			}

			if ( -1 != dropLocationInfo.Level && null != dropLocationInfo.GroupHeader )
				retVal = true;

			return retVal;
		}



		#endregion GetExtendedDropLocation
	}
}
