#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.ConstrainedExecution;


using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.Layout;
using Infragistics.Shared;

#endregion Using directives



namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGrid class

	/// <summary>
	/// A data-aware grid control.
	/// </summary>
	public partial class UltraGrid : Infragistics.Win.UltraWinGrid.UltraGridBase, 
		Infragistics.Win.ISelectionManager, Infragistics.Shared.IUltraLicensedComponent, System.ComponentModel.ISupportInitialize,
		Infragistics.Win.IValidatorClient,
		Infragistics.Win.UltraWinGrid.Design.IGridDesignInfo

	{

		/// <summary>
		/// Clears the selected cells.
		/// </summary>
		internal bool ClearSelectedCells()
		{
			if ( null != this.Selected.Cells && this.Selected.Cells.Count > 0 )
			{
				Selected newSelection = new Selected();

				// SelectNewSelection returns true when the change was cancelled. Pivot items are
				// reset only after a successful clear, so a cancelled clear keeps shift-selection
				// anchors.
				if ( this.SelectNewSelection( typeof( UltraGridCell ), newSelection ) )
					return true;

				this.ActiveRowScrollRegion.SetPivotItem( null );
				this.ActiveColScrollRegion.SetPivotCell( null );
				return false;
			}

			return false;
		}

		/// <summary>
		/// Clears the selected rows.
		/// </summary>
		internal bool ClearSelectedRows()
		{
			if ( null != this.Selected.Rows && this.Selected.Rows.Count > 0 )
			{
				Selected newSelection = new Selected();

				if ( this.SelectNewSelection( typeof( UltraGridRow ), newSelection ) )
					return true;

				this.ActiveRowScrollRegion.SetPivotItem( null );
				return false;
			}

			return false;
		}

		/// <summary>
		/// Clears the selected columns.
		/// </summary>
		internal bool ClearSelectedColumns()
		{
			if ( null != this.Selected.Columns && ((DisposableObjectCollectionBase)this.Selected.Columns).Count > 0 )
			{
				Selected newSelection = new Selected();

				if ( this.SelectNewSelection( typeof( ColumnHeader ), newSelection ) )
					return true;

				this.ActiveRowScrollRegion.SetPivotItem( null );
				return false;
			}

			return false;
		}

		/// <summary>
		/// Clears all selected cells, rows and columns.
		/// </summary>
		internal bool ClearAllSelected()
		{
			return this.ClearAllSelected( false );
		}

		/// <summary>
		/// Clears all selected cells, rows and columns.
		/// </summary>
		internal bool ClearAllSelected( bool dontClearPivotItems )
		{
			Type selectionType;

			// The type of the first selected item chooses which selection change is raised; cells
			// take priority over rows, and rows over columns. With nothing selected the method
			// returns false without raising anything.
			if ( null != this.Selected.Cells && this.Selected.Cells.Count > 0 )
				selectionType = this.Selected.Cells[0].GetType();
			else if ( null != this.Selected.Rows && this.Selected.Rows.Count > 0 )
				selectionType = this.Selected.Rows[0].GetType();
			else if ( null != this.Selected.Columns && ((DisposableObjectCollectionBase)this.Selected.Columns).Count > 0 )
				selectionType = this.Selected.Columns[0].GetType();
			else
				return false;

			Selected newSelection = new Selected();

			if ( this.SelectNewSelection( selectionType, newSelection ) )
				return true;

			// Callers pass true to keep the pivot items as the anchor for a selection extended
			// afterwards.
			if ( ! dontClearPivotItems )
			{
				this.ActiveRowScrollRegion.SetPivotItem( null );
				this.ActiveColScrollRegion.SetPivotCell( null );
			}

			return false;
		}
		
		/// <summary>
		/// Returns whether the specified event is in progress.
		/// </summary>
		/// <param name="eventId">The member of the GridEventIds enumeration which specifies the event.</param>
		/// <returns></returns>
		protected internal override bool IsEventInProgress( Enum eventId )
		{
			return this.EventManager.InProgress((GridEventIds)eventId);
		}
		
		/// <summary>
		/// Returns whether printing is supported on the grid. The UltraGrid always returns true.
		/// </summary>
		protected internal override bool SupportsPrinting
		{
			
			get 
			{ 
				return true; 
			}
		}

		/// <summary>
		/// Returns the uielement of the control.
		/// </summary>
		protected override Infragistics.Win.ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( null != this.DisplayLayout )
					return this.DisplayLayout.UIElement;
				else
					return null;
			}
		}

		/// <summary>
		/// Returns whether the grid will allocate any space for the caption (UIElement.RectInsideBorders).
		/// </summary>
		internal bool HasCaption
		{
			get
			{

				// An explicit CaptionVisible setting wins. Under Default, a caption is shown only
				// when Text is not empty.
				if ( null != this.DisplayLayout && this.DisplayLayout.CaptionVisible != Infragistics.Win.DefaultableBoolean.Default )
					return this.DisplayLayout.CaptionVisible == Infragistics.Win.DefaultableBoolean.True;
				else if ( null != this.Text )
					return this.Text.Length != 0;
				else
					return false;
			}
		}

		/// <summary>
		/// Returns or sets the currently active cell. A cell is NOT automatically activated when the
		/// user clicks anywhere. Only clicking in a CellUIElement will activate it. This is overrideable
		/// via the BeforeEnterEditMode event.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraGridCell ActiveCell
		{
			get 
			{ 	
				// The in_getActiveCell flag stops re-entry: ExitEditMode and
				// ActiveRowInvalidHelper can read ActiveCell again, and without the flag that read
				// would repeat this check.
				if ( null != this.activeCell && !this.in_getActiveCell)
				{
					this.in_getActiveCell = true;

					// If the row of the active cell has been deleted, then make the cell inactive.
					// 
					UltraGridRow activeCellRow = this.activeCell.Row;
					if ( null != activeCellRow && ! activeCellRow.IsStillValid )
					{
						try
						{
							// ExitEditMode may throw an exception. If it does throw an exception, we just need to
							// dump the active cell as the next call will detect that the row is undergoing deletion
							// and do the necessary actions.
							// 
							if ( this.activeCell.IsInEditMode )
								this.activeCell.ExitEditMode( true, true );
						}
						catch ( Exception ) { }

						// Call our common private method that performs certain actions when the
						// active row gets deleted.
						// 
						this.ActiveRowInvalidHelper( );
					}


					this.in_getActiveCell = false;
				}
				
				return this.activeCell; 
			}
			set
			{
				// Order matters: clear the old cell, activate its row, fire BeforeCellActivate,
				// and only then store the new cell. A cancel at any step leaves no cell active.
				if ( this.activeCell != value )
				{
					this.ClearActiveCell(true, false);

					// Stop if the old cell could not be cleared (activeCell is still set) or if
					// null was assigned, since clearing is all a null assignment does.
					if ( null == value || null != this.activeCell )
						return;

					// Activate the cell's row first. If the row could not be activated,
					// don't activate the cell either.
					//
					if ( null != value )
					{
						this.ActiveRow = value.Row;
						// Activating the row can be cancelled or redirected. If the grid did not
						// end up on this cell's row, the cell is not activated.
						if ( this.ActiveRow != value.Row )
							return;
					}

					// fire the BeforeCellActivated event
					CancelableCellEventArgs e = new CancelableCellEventArgs( value );
					this.FireEvent( GridEventIds.BeforeCellActivate, e );

					// cancel the operation if indicated
					if ( e.Cancel )
						return;

					this.activeCell = value;
                    
                    // Call OnActiveStateChanged on cell to notify elements
                    //
                    if ( null != this.activeCell )
						this.activeCell.OnActiveStateChanged( true );

					if ( null != this.activeCell )
					{
                        // invalidate the cells' UIElement
						this.activeCell.InvalidateItemAllRegions( true );

                        // We need to invalidate the header of the column, in case
                        // the header displays an indication of which cell is active in the column.
                        //
						this.activeCell.Column.DirtyHeaderUIElements( null );
						
						// Invalidate the blocks too.
						// 
						RowsCollection.MergedCell_CellStateChanged( this.activeCell, MergedCell.State.Activation );
					}

					this.FireEvent( GridEventIds.AfterCellActivate, new CellEventArgs(this.activeCell) );

					if ( this.ContainsFocus )
						this.AccessibilityNotifyClientsInternal(AccessibleEvents.Focus, 0);
				}
					

			}
		}

		/// <summary>
		/// Returns the internal reference for ActiveCell.
		/// </summary>
		internal UltraGridCell ActiveCellInternal
		{
			get
			{
				return this.activeCell;
			}
		}

		/// <summary>
		/// Sets the pivot item given a gridItem and a boolean indicating whether shift key was down.
		/// </summary>
		internal void SetPivotItem(GridItemBase gridItem, bool shiftKeyDown)
		{
			
			this.GetSelectionManager().SetPivotItem((Infragistics.Shared.ISelectableItem)gridItem, shiftKeyDown );
		}

		/// <summary>
		/// Returns the pivot grid item given a gridItem.
		/// </summary>
		internal GridItemBase GetPivotItem(GridItemBase gridItem)
		{
			
			return (GridItemBase)this.GetSelectionManager().GetPivotItem((Infragistics.Shared.ISelectableItem)gridItem);
		}

		/// <summary>
		/// Overriden. Indicates whether the initialize layout event is in progress 
		/// </summary>
		protected internal override bool InInitializeLayout
		{
			get
			{
				return this.EventManager.InProgress(GridEventIds.InitializeLayout);
			}
		}

		/// <summary>
		/// clears the active cell
		/// </summary>
		/// <returns>True if the clear operation was cancelled.</returns>
		internal bool ClearActiveCell()
		{
			return this.ClearActiveCell( true, false );
		}

		/// <summary>
		/// clears the active cell
		/// </summary>
		/// <returns>True if the clear operation was cancelled.</returns>
		internal bool ClearActiveCell( bool invalidate )
		{
			return this.ClearActiveCell( invalidate, false );
		}

		/// <summary>
		/// clears the active cell
		/// </summary>
		/// <returns>True if the clear operation was cancelled.</returns>
		internal bool ClearActiveCell( bool invalidate, bool shutdown )
		{			
			if ( null == this.activeCell )
				return false;

			UltraGridCell cell;

			// The shutdown path skips exiting edit mode and the cancelable event, so deactivation
			// cannot be refused while shutting down.
			if ( ! shutdown )
			{
				// If a cell was in edit mode request it to exit, if it can't cancel the
				// clear active cell operation
				//
				if ( this.activeCell.ExitEditMode() )
					return true;

				// Fire the event to notifiy the client we are deactivating a cell
				CancelableCellEventArgs e = new CancelableCellEventArgs( this.activeCell );
				this.FireEvent( GridEventIds.BeforeCellDeactivate, e );

				// If the client cancelled, abort the deactivation operation
				if ( e.Cancel )
					return true;

				// Recheck after the event: a BeforeCellDeactivate handler may already have cleared
				// the active cell, and that case is reported as cancelled.
				if ( null == this.activeCell )
					return true;

				Infragistics.Win.UIElement cellElem = this.activeCell.GetUIElement( this.ActiveRowScrollRegion, this.ActiveColScrollRegion, false );
				if ( null != cellElem )
					cellElem.DirtyChildElements( );
			}

			// clear the active cell before notifying the cell that it is being deactivated
			cell = this.activeCell;
			// The field is cleared before OnActiveStateChanged so that anything the cell notifies
			// already sees no active cell.
			this.activeCell = null;
                   
			// Call OnActiveStateChanged on cell to notify elements
			//
			cell.OnActiveStateChanged( false );

			if ( invalidate )
			{
				// We need to redraw the cell to reflect the fact that
				// its no longer active.
				// 
				// invalidate the cells' UIElement
				cell.InvalidateItemAllRegions( false );

				// We need to invalidate the header of the column, in case
				// the header displays an indication of which cell is active in the column.
				//
				cell.Column.Header.DirtyHeaderUIElements( null );
			}

			// We also need to notify the corresponding blocks.
			// 
			RowsCollection.MergedCell_CellStateChanged( cell, MergedCell.State.Activation );
			return false;
		}
	

		/// <summary>
		/// A ValueList object from which the user can select items.
		/// </summary>
		internal Infragistics.Win.ValueList SwapDropDown
		{
			get
			{
				if ( null == this.swapDropDown )
					this.swapDropDown = new Infragistics.Win.ValueList();

				return this.swapDropDown;				

			}
		}

		/// <summary>
		/// Returns whether someone has accessed the SwapDropDown valuelist property (indicates whether the property exists)
		/// </summary>
		internal bool HasSwapDropDown
		{
			get
			{
				return (this.swapDropDown != null);	
			}

		}

		/// <summary>
		/// Returns whether someone has accessed the toolTip tool property (indicates whether the property exists)
		/// </summary>
		internal bool HasTooltipTool
		{
			get
			{
				return null != this.toolTip;
			}
		}
		
		/// <summary>
		/// Returns an instance of an empty tooltip. Is only created once. This is a shortcut
		/// for the toolTips created by grid item's UI elements. DO NOT USE FOR NON-EMPTY TOOLTIPS!
		/// </summary>
		protected internal override Infragistics.Win.ToolTip TooltipTool
		{
			get
			{
				// just return null in design mode to avoid having these objects created in designer.
				// ReallyDesignMode is checked instead of DesignMode since DesignMode is based on the
				// control's site, which is only set after the control's constructor. Creating the tool
				// tip in the constructor would hook up event handlers that keep the grid alive.
				if ( this.ReallyDesignMode )
					return null;
                
				if ( null == this.toolTip )
				{
					this.toolTip = new ToolTip( (Control)this );

					// Forward mouse down, mouse up and click on the tooltip to the grid.
					//
                    toolTip.Control.MouseDown += new MouseEventHandler(ToolTip_MouseDown);
                    toolTip.Control.MouseUp += new MouseEventHandler(ToolTip_MouseUp);
                    toolTip.Control.Click += new EventHandler(ToolTip_Click);

                    // Selection tooltips use the grid's font.
                    // 
                    if ( null != this.Font )
                        toolTip.Font = this.Font;
				}

				return this.toolTip;
			}
		}

		// Forwards a mouse down on the tooltip to the grid.
		//
        private void ToolTip_MouseDown( object sender,  MouseEventArgs e )
        {
			if ( null != this.toolTip )
			{
				// Tooltip coordinates go to screen space, then to the editor container's client
				// space, and are checked against Bounds. Clicks outside that area are ignored and
				// not forwarded.
				Point p = this.toolTip.Control.PointToScreen( new Point( e.X, e.Y ) );
				Point p2 = this.EditorContainerControl.PointToClient( p );

				Rectangle bnds = this.Bounds;
				if ( bnds.Contains( p2 ) )
				{
					this.toolTip.Hide();
					this.OnMouseDown( new MouseEventArgs( e.Button, e.Clicks, p2.X, p2.Y, e.Delta ) );
				}
			}
        }

		// Forwards a mouse up on the tooltip to the grid.
		//
        private void ToolTip_MouseUp( object sender, MouseEventArgs e )
        {
			if ( null != this.toolTip )
			{
				Point p = this.toolTip.Control.PointToScreen( new Point( e.X, e.Y ) );
				Point p2 = this.EditorContainerControl.PointToClient( p );

				Rectangle bnds = this.Bounds;
				if ( bnds.Contains( p2 ) )
				{
					this.toolTip.Hide();
					this.OnMouseUp( new MouseEventArgs( e.Button, e.Clicks, p2.X, p2.Y, e.Delta ) );
				}
			}
        }

		// Forwards a click on the tooltip to the grid.
		//
        private void ToolTip_Click( object sender, EventArgs e )
        {
			if ( null != this.toolTip )
			{
				Point p = Control.MousePosition;
				Point p2 = this.EditorContainerControl.PointToClient( p );

				Rectangle bnds = this.Bounds;
				if ( bnds.Contains( p2 ) )
				{
					this.toolTip.Hide();
					this.OnClick( new EventArgs() );
				}
			}
        }

		/// <summary>
		/// Used for row and column drags.
		/// </summary>
		internal DragEffect DragEffect
		{
			get
			{
				if ( null == this.dragEffect )
					this.dragEffect = new DragEffect( this );

				return this.dragEffect;				
			}
		}

		/// <summary>
		/// Returns whether the active cell is the first visible cell in the grid.
		/// </summary>
		/// <returns></returns>
		internal bool IsActiveCellFirstVisibleCell()
		{
			
			UltraGridCell activeCell = this.ActiveCell;

			// no active cell
			if ( null == activeCell )
				return false;

			UltraGridRow firstRow = this.Rows.GetFirstLastActivatableRow( true );

			if ( null != firstRow )
			{
				// Group-by rows cannot hold the active cell, so the walk goes down to the first
				// activatable data row.
				while ( firstRow is UltraGridGroupByRow )
					firstRow = ((UltraGridGroupByRow)firstRow).Rows.GetFirstLastActivatableRow( true );

				UltraGridColumn firstCol = firstRow.Band.GetFirstVisibleCol( null, false, true );

				// Columns that cannot be activated or are not tab stops are skipped. If none
				// qualifies, the first cell cannot be the active one.
				while ( firstCol != null && false == UltraGridBase.CanBeActivatedAndIsTabStop( firstRow, firstCol ) )
					firstCol = firstRow.Band.GetRelatedVisibleCol( firstCol, NavigateType.Next, false, true );

				if ( firstCol == null )
					return false;

                // return true if they are the same
                if ( firstRow.Cells.HasCell(firstCol) && 
				     firstRow.Cells[firstCol] == activeCell )
                    return true;

			}
            return false;
		}

		private UltraGridRow GetLastAbsoluteVisibleRow()
		{
			UltraGridRow row = null;
			row = this.Rows.GetFirstLastActivatableRow( false );
			// Follows the last expanded row into its last visible child until a row with no
			// expanded children is reached, giving the last row in display order.
			while ( null != row && row.IsExpanded && row.HasChild( true, IncludeRowTypes.SpecialRows ) )
			{
				UltraGridRow nextLastRow = row.GetLastVisibleChildRow();

				if ( null  == nextLastRow )
					break;

				row = nextLastRow;
			}

			return row;
		}

		/// <summary>
		/// Returns whether the active cell is the last visible cell in the grid.
		/// </summary>
		/// <returns></returns>
		internal bool IsActiveCellLastVisibleCell()
		{
			UltraGridCell currActiveCell = this.ActiveCell;
			
			// no active cell
			if ( null == currActiveCell )
				return false;

			UltraGridRow row = this.GetLastAbsoluteVisibleRow( );
			// Group-by rows hold no cells, so the walk goes back to the nearest data row.
			while ( row is UltraGridGroupByRow )
				row = row.GetPrevVisibleRow( );

			if ( null != row )
			{
				UltraGridColumn lastCol = row.Band.GetLastVisibleCol( null, false, true );

				// If the row's band has no visible column, move up to the parent rows.
				while ( lastCol == null )
				{
					UltraGridRow parentRow = row.ParentRow;
					if ( null == parentRow )
						break;

					row = parentRow;

					lastCol = row.Band.GetLastVisibleCol( null, false, true );
					while ( lastCol != null && false == UltraGridBase.CanBeActivatedAndIsTabStop( row, lastCol ) )
						lastCol = row.Band.GetRelatedVisibleCol( lastCol, NavigateType.Prev, false, true );
				}

				// Walk back from the last cell until an activatable cell is found.
				while ( lastCol != null && row != null )
				{
					if ( row.GetCellIfAllocated( lastCol ) == currActiveCell )
						return true;

					if ( UltraGridBase.CanBeActivatedAndIsTabStop( row, lastCol ) == true )
						break;

					lastCol = row.Band.GetRelatedVisibleCol( lastCol, NavigateType.Prev, false, true );

					if ( lastCol == null )
					{
						// go to the prev row
						row = row.GetPrevVisibleRow();
						lastCol = row.Band.GetRelatedVisibleCol( null, NavigateType.Last, false, true );
					}
				}

				if ( lastCol == null )
					return false;

                // return true if they are the same
                if ( row.Cells.HasCell(lastCol) && 
				     row.Cells[lastCol] == currActiveCell )
                    return true;

			}
            return false;
		}

		/// <summary>
		/// Returns whether the active row is the first visible row in the grid.
		/// </summary>
		/// <returns></returns>
		internal bool IsActiveRowFirstVisibleRow()
		{
			UltraGridRow activeRow = this.ActiveRow;

			if ( null == activeRow )
				return false;

			UltraGridRow firstRow = this.Rows.GetFirstVisibleRow();

			return activeRow == firstRow;
		}

		/// <summary>
		/// Returns whether the active row is the last visible row in the grid.
		/// </summary>
		/// <returns></returns>
		internal bool IsActiveRowLastVisibleRow()
		{
			if ( null != this.ActiveRow )
				return this.GetLastAbsoluteVisibleRow() == this.ActiveRow;

			return false;
		}

		internal bool InternalIsInputKey( Keys keyData )
		{
			return this.IsInputKey( keyData );
		}

        /// <summary>
        /// Processes a keyboard message
        /// </summary>
        protected override bool IsInputKey( Keys keyData )
        {
            // Check with the grid editor first, if one exists, to see if
			// it's input key.
			//
			UltraGridCell cellInEditMode = this.DisplayLayout.CellInEditMode;
			
            if ( null != cellInEditMode )
            {
                Infragistics.Win.EmbeddableEditorBase editor = cellInEditMode.EditorResolved;

                // An unfocused editor in edit mode gets a say before the focus check below,
                // because keys reach it only through the grid.
                if ( null != editor && editor.IsInEditMode && ! editor.CanFocus && ! editor.Focused && editor.IsInputKey( keyData ) )
                    return true;
            }
            
            // Once the editor has had its say, keys pressed while focus is outside the grid's
            // editor container are never input keys.
            if ( ! this.EditorContainerControl.ContainsFocus )
			{
				return false;
			}



			Keys	key = keyData & Keys.KeyCode;

			bool	isShiftKeyDown   = ( Keys.Shift   == ( keyData & Keys.Shift   ) );
			bool	isAltKeyDown	 = ( Keys.Alt     == ( keyData & Keys.Alt     ) );


			UltraGridCell activeCell = this.ActiveCell;

			// don't allow tab key processing if we are navigating out of the grid
			// from the first or last cell
			//
			if ( Keys.Tab == key 
				&& TabNavigation.NextControlOnLastCell == this.DisplayLayout.TabNavigation )
			{
				if ( Keys.Shift == ( keyData & Keys.Shift ) )
				{
					if ( this.IsActiveCellFirstVisibleCell() ||
						 ( null == activeCell && this.IsActiveRowFirstVisibleRow( ) ) )
						return false;
				}
				else
				{
					if ( this.IsActiveCellLastVisibleCell() ||
						 ( null == activeCell && this.IsActiveRowLastVisibleRow( ) ) )
						return false;
				}
			}
			// don't allow tab key processing if the next control should get focus
			//
			else if ( Keys.Tab == key &&
				TabNavigation.NextControl == this.DisplayLayout.TabNavigation )
			{
				return false;
			}

			ValueList swapList = this.swapDropDown;

			// If the value list is active then it should process all the keys.
			// 
			if ( null != swapList && ((IValueList)swapList).IsDroppedDown )
			{
				
				bool isInputKey = false;
				
				if ( Keys.Escape == key )
				   isInputKey = true;

				else if ( Keys.Down == key )
				{
					if ( ! isAltKeyDown )
						isInputKey = true;
				}
				else if ( Keys.Right == key )
					isInputKey = true;

				else if ( Keys.Up == key )
				{
					if( ! isAltKeyDown )
						isInputKey = true;
				}
				else if ( Keys.Left == key )
					isInputKey = true;
                else if ( Keys.Return == key )
                    isInputKey = true;

				return isInputKey;
			}
		
			if ( null != activeCell && 
				activeCell.IsInEditMode  
				&& activeCell.HasDropDown
				&& activeCell.HasValueList )
			{
				bool isInputKey = false;
				
				if ( Keys.Escape == key )
				   isInputKey = true;

				else if ( Keys.Down == key )
				{
					if ( ! isAltKeyDown )
						isInputKey = true;
				}

				else if ( Keys.Up == key )
				{
					if( ! isAltKeyDown )
						isInputKey = true;
				}

				else if ( Keys.Return == key )
					isInputKey = true;

				else if ( Keys.Right == key )
					isInputKey = true;

				else if ( Keys.Left == key )
					isInputKey = true;

				IValueList valueList = activeCell.ValueListResolved;
		
				bool isDroppedDown = valueList.IsDroppedDown;

				// if the valuelist is dropped then 
				// we need to return true on any keystrokes that
				// we would handle in the valuelist OnPreviewKeyDown
				//
				if (isDroppedDown )
				{
					// so that the front end editor gets the keyboard message.
					//
					if ( Keys.Home == key && ! isShiftKeyDown )
						isInputKey = true;
					else if ( Keys.End == key && ! isShiftKeyDown )
						isInputKey = true;
					else if ( Keys.Prior == key || Keys.Next == key )
						isInputKey = true;
				}

				if ( isInputKey || isDroppedDown )
				{
					// Added so that the TAB key will be processed by base process keys, so
					// that we navigate even when a combo is dropped down.
					//
					if ( Keys.Tab == key )
					{
						if ( this.KeyActionMappings.IsKeyMapped( keyData, (Int64)this.CurrentState ) )
							return true;
					}

					return isInputKey;
				}
			}

			// ... if they are not in input mode then check to see if the keys
			// are mapped to actions
			//
			return this.KeyActionMappings.IsKeyMapped( keyData, (Int64)this.CurrentState );
        }

        private void OnKeyToggled()
        {
        if ( null == this.DisplayLayout )
            return;

            if ( this.DisplayLayout.UIElementInternal.ControlElement.LastElementEntered is SiblingRowConnectorUIElement )
                ( (SiblingRowConnectorUIElement)this.DisplayLayout.UIElementInternal.ControlElement.LastElementEntered ).OnKeyToggled();

            if ( !this.IsHandleCreated )
                return;

			Point pt = this.EditorContainerControl.PointToClient( Control.MousePosition );

            UIElement element = this.DisplayLayout.UIElementInternal.AdjustableElementFromPoint( pt );

            if ( null == element )
                return;

            CellUIElementBase cellElement = element as CellUIElementBase;

            if ( null != cellElement )
            {
                cellElement.OnKeyToggled();
                return;
            }

            HeaderUIElement headerElement = element as HeaderUIElement;

            if ( null != headerElement )
            {
                headerElement.OnKeyToggled();
                return;
            }
        }


		/// <summary>
		/// Called when a key is pressed while the control has focus.
		/// </summary>
		/// <param name="e">A KeyPressEventArgs that contains the event data.</param>
		protected override void OnKeyPress( KeyPressEventArgs e )
		{	            
			if ( null == this.DisplayLayout )
            {
				base.OnKeyPress( e );
                return;
            }

			// call the base
			//
			base.OnKeyPress( e );

			// if the event was handled then exit
			//
			if ( e.Handled )
				return;

			UltraGridCell	activeCell = this.ActiveCell;

			if ( null != activeCell && activeCell.IsInEditMode )
			{
				Infragistics.Win.EmbeddableEditorBase editor;
				Infragistics.Win.EmbeddableEditorOwnerBase editorOwnerInfo;
				UltraGrid.GetEditorForKeyMessageForwarding( activeCell, out editor, out editorOwnerInfo );

				// Forwarded only to an unfocused editor; a focused editor already gets the key
				// press from Windows, and forwarding it again would apply the key twice.
				if ( null != editor && editor.IsInEditMode && ! editor.Focused && null != editorOwnerInfo )
				{
					editorOwnerInfo.RaiseKeyPress( e );
					e.Handled = true;
				}
			}			
		}

        /// <summary>
        /// Called when a key is released while the control has focus.
        /// </summary>
        /// <param name="e">A KeyEventArgs that contains the event data.</param>
       	protected override void OnKeyUp(KeyEventArgs e)

		{	            

			if ( null == this.DisplayLayout )
            {
				base.OnKeyUp( e );
                return;
            }

			// Call base first
			//
			base.OnKeyUp( e );

			// if the event was handled then exit
			//
			if ( e.Handled )
				return;

			// Only forwarded when the editor took the preceding key down; the flag is reset at
			// once so one key down yields at most one forwarded key up.
			if ( this.editorWantedLastKeyDown )
			{
				this.editorWantedLastKeyDown = false;
				UltraGridCell	activeCell = this.ActiveCell;

				if ( null != activeCell && activeCell.IsInEditMode )
				{
					Infragistics.Win.EmbeddableEditorBase editor;
					Infragistics.Win.EmbeddableEditorOwnerBase editorOwnerInfo;
					UltraGrid.GetEditorForKeyMessageForwarding( activeCell, out editor, out editorOwnerInfo );

					if ( null != editor && editor.IsInEditMode && ! editor.Focused && editor.IsInputKey( e.KeyData ) && null != editorOwnerInfo )
					{
						editorOwnerInfo.RaiseKeyUp( e );
						e.Handled = true;
					}
				}
			}

			this.OnKeyToggled();
		}

		internal static void GetEditorForKeyMessageForwarding( UltraGridCell activeCell, out Infragistics.Win.EmbeddableEditorBase editor, out Infragistics.Win.EmbeddableEditorOwnerBase editorOwnerInfo )
		{
			// A dropped-down filter-operator editor on a filter row cell takes keys ahead of the
			// cell's own editor, so arrow keys move through the operator list instead of the cell
			// value.
			Infragistics.Win.EmbeddableEditorBase filterRowOperatorEditor = activeCell.Column.FilterOperatorEditor;

			if ( activeCell.IsFilterRowCell &&
				filterRowOperatorEditor.IsInEditMode &&
				filterRowOperatorEditor.SupportsDropDown &&
				filterRowOperatorEditor.IsDroppedDown )
			{
				editor = filterRowOperatorEditor;
				editorOwnerInfo = activeCell.Column.FilterOperatorEditorOwnerInfo;
				return;
			}

			// If the cell is in editmode we have an editor and we want to let
			// the editor give us the opportunity to process the key.
			//
			editor = activeCell.EditorResolved;
			editorOwnerInfo = activeCell.EditorOwnerInfo;
		}

		internal void ForwardToValueListHelper( KeyEventArgs e )
		{
            // Cleared on every call so that a key the value list consumes is never forwarded to
            // the editor's OnKeyUp.
            this.editorWantedLastKeyDown = false;

			// Make sure the dropdown owner control gets to 
			// process the navigation key first
			//
			ValueList valueList = this.swapDropDown;

			// The swap dropdown takes priority; the filter dropdown is used only when the swap
			// list is absent or closed. If neither is dropped down, e is left untouched.
			if ( null == valueList || ! ((IValueList)valueList).IsDroppedDown )
				valueList = this.filterDropDown;

			if ( null != valueList && ((IValueList)valueList).IsDroppedDown ) 
			{

				IValueList list = (IValueList)valueList;
					
				bool handled = false;
				

				// Escape is tested by masking, so Escape with any modifier closes the list; the
				// other keys below must match KeyData exactly, so Right with Shift is not handled
				// here.
				if ( Keys.Escape == ( Keys.Escape & e.KeyData ) )					
				{
					handled = true;
					list.CloseUp();	
				}
				else if ( e.KeyData == Keys.Down &&
						( Keys.Alt != ( Keys.Alt & e.Modifiers ) ) )
				{
					handled = true;
					list.MoveNextItemPreviousItem( false );
				}
				else if ( Keys.Right == e.KeyData )
				{
					handled = true;
					list.MoveNextItemPreviousItem( false );
				}
				else if ( e.KeyData == Keys.Up &&
						( Keys.Alt != ( Keys.Alt & e.Modifiers ) ) )
				{
                    handled = true;
                    // Up and Left stop at the first item: with index 0 (or -1 for no selection)
                    // the key is still marked handled but the selection does not move.
                    if ( list.SelectedItemIndex > 0 )
					    list.MoveNextItemPreviousItem( true );
				}
				else if ( e.KeyData == Keys.Left )
				{
					handled = true;
                    if ( list.SelectedItemIndex > 0 )
					    list.MoveNextItemPreviousItem( true );
				}
				else if ( e.KeyData == Keys.Return)
				{
					handled = true;

					// The index is saved before CloseUp and written back after it, so the item
					// highlighted while dropped down stays selected once the list closes.
					int selectedIndex = list.SelectedItemIndex;

					list.CloseUp();

					list.SelectedItemIndex = selectedIndex;

					// The owner is told of a committed selection only when an item is actually
					// selected (index 0 or more); Return on a list with no selection just closes
					// it.
					if( list.SelectedItemIndex >= 0 && null != valueList.Owner )
						valueList.Owner.OnSelectionChangeCommitted();
				}

				e.Handled = handled;
			}			
		}

		internal void ForwardKeyToEditorHelper( KeyEventArgs e )
		{
			UltraGridCell activeCell = this.ActiveCell;

			if ( activeCell != null &&
				activeCell.IsInEditMode &&
				e.Handled == false )
			{
				// If the cell is in editmode we have an editor and we want to let
				// the editor give us the opportunity to process the key.
				Infragistics.Win.EmbeddableEditorBase editor;
				Infragistics.Win.EmbeddableEditorOwnerBase editorOwnerInfo;
				UltraGrid.GetEditorForKeyMessageForwarding( activeCell, out editor, out editorOwnerInfo );

				if ( editor != null &&
					editor.IsInEditMode &&
					editor.Focused == false &&
					editor.IsInputKey( e.KeyData ) )
				{

					// Set this to indicate that we need to call editor's OnKeyUp as well.
					//
					this.editorWantedLastKeyDown = true;

					if ( editorOwnerInfo != null )
					{
						editorOwnerInfo.RaiseKeyDown( e );
						e.Handled = true;
					}
				}
			}
        
			this.OnKeyToggled();
		}

        // Handles taking error action on ADO.NET relationship error
        //
		internal void InternalHandleDataError( DataErrorInfo dataErrorInfo )
		{
			this.InternalHandleDataError( dataErrorInfo, false );
		}

        // Handles taking error action on ADO.NET relationship error
        //
        internal void InternalHandleDataError( DataErrorInfo dataErrorInfo, bool defaultCancelValue )
        {
			ErrorEventArgs e = new ErrorEventArgs( dataErrorInfo );
		
			GridEventManager eventManager	= this.EventManager;
			UltraGridLayout  layout			= this.DisplayLayout;

			if ( null == eventManager || null == layout )
				return;

			// If the error object doesn't contain any text, but does have the exception, then we should
			// initialize the error message with the exception's message.
			// 
			if ( null == e.ErrorText || e.ErrorText.Length == 0 )
			{
				if ( null != dataErrorInfo.Exception )
					e.ErrorText = dataErrorInfo.Exception.Message;
			}

			e.Cancel = defaultCancelValue;
						
			this.OnError( e );
		}

		/// <summary>
		/// Invoked when an error occurs with a multicell operation such as Cut/Paste/Delete.
		/// </summary>
		internal void InternalHandleMultiCellOperationError( MultiCellOperationErrorInfo errorInfo, bool defaultCancelValue )
		{
			GridEventManager eventManager = this.EventManager;
			UltraGridLayout  layout = this.DisplayLayout;

			if ( eventManager == null || layout == null )
				return;

			ErrorEventArgs e = new ErrorEventArgs( errorInfo );
			e.Cancel = defaultCancelValue;
						
			this.FireEvent( GridEventIds.Error, e );

			// The message box is shown only when no handler cancelled, the action is neither Stop
			// nor Revert, and there is text. Cancel is offered only when the remaining cells can
			// go on, and choosing it sets the action to Stop.
			if ( e.Cancel == false && 
				MultiCellOperationErrorInfo.ErrorAction.Stop != errorInfo.Action && 
				MultiCellOperationErrorInfo.ErrorAction.Revert != errorInfo.Action && 
				null != e.ErrorText && 
				e.ErrorText.Length > 0 )
			{
				Form form = layout.Form;
				MessageBoxButtons buttons = errorInfo.CanContinueWithRemainingCells ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;                
				DialogResult result = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( form, e.ErrorText, errorInfo.GetErrorMsgBoxTitle( ), buttons, MessageBoxIcon.Warning );
				if( DialogResult.Cancel == result )
					errorInfo.Action = MultiCellOperationErrorInfo.ErrorAction.Stop;
			}
		}
        
		/// <summary>
		/// Returns or sets the UltraGrid control's editor.
		/// </summary>
		[ Obsolete( "EditControl property is obsolete. Use UltraGridColumn.Editor property instead to access the editor being used for rendering as well editing cells in that column.", true ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public System.Windows.Forms.Control EditControl
		{
			get 
			{ 
				return null;
			}

		}

		#region IsItemSelectableWithCurrentSelection

		internal bool IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			GridItemBase nativeGridItem = item as GridItemBase;

			if ( item is UltraGridRow )
			{
				if ( null == this.selected )
					return true;

				// An empty selection accepts any item. Otherwise the item must be in the same band
				// as the first selected item.
				if ( 1 > this.selected.Rows.Count )
					return true;

				if ( this.selected.Rows[0].Band != nativeGridItem.Band )
					return false;

				if ( item is UltraGridGroupByRow )
				{
					// cannot mix regular rows with group by rows
					if ( ! ( this.selected.Rows[0] is UltraGridGroupByRow ) )
						return false;

					// cannot select group by rows for different columns
					if ( ((UltraGridGroupByRow)item).Column != ((UltraGridGroupByRow)this.selected.Rows[0]).Column )
						return false;
				}
				else
				{
					// cannot mix regular rows with group by rows
					if ( this.selected.Rows[0] is UltraGridGroupByRow )
						return false;
				}

				return true;
			}
			else if ( item is UltraGridCell )
			{
				if ( null == this.selected )
					return true;

				if ( 1 > this.selected.Cells.Count )
					return true;

				return this.selected.Cells[0].Band == nativeGridItem.Band;
			}
			else if ( item is HeaderBase )
			{
				if ( null == this.selected )
					return true;

				if ( 1 > ((DisposableObjectCollectionBase)this.selected.Columns).Count )
					return true;

				return this.selected.Columns[0].Band == nativeGridItem.Band;
			}

			return true;
		}

		#endregion // IsItemSelectableWithCurrentSelection

		#region ISelectionManager Interface

		bool Infragistics.Win.ISelectionManager.IsItemSelectableWithCurrentSelection( Infragistics.Shared.ISelectableItem item )
		{
			GridItemBase nativeGridItem = item as GridItemBase;

			// Items that are not grid items, or that are marked not selectable, are refused before
			// the band and row-kind checks.
			if ( null == nativeGridItem )
				return false;

			// if the item is not selectable then return false
			if ( ! nativeGridItem.Selectable )
				return false;

			return this.IsItemSelectableWithCurrentSelection( item );
		}

		bool Infragistics.Win.ISelectionManager.OnDragStart( ISelectableItem item, Point mousePosition )
		{
			
			System.ComponentModel.CancelEventArgs e = new CancelEventArgs( );

			// Reset first so a cancelled OnSelectionDrag event leaves the grid not dragging.
			// Returning true reports the cancel to the selection manager.
			this.isDragging = false;

			this.FireEvent( GridEventIds.OnSelectionDrag, e );

			// If the event was cancelled return
			//
			if ( e.Cancel )
				return true;


			bool retVal = false;

			this.cardAreaPivot = this.GetCardAreaFromItem( item );


			UltraGridCell cellItem = item as UltraGridCell;

			// When using the row layout, drag the cell's column header instead of the cell.
			// 
			if ( null != cellItem && cellItem.Band.UseRowLayoutResolved )
				item = cellItem.Column.Header;

			// Only draggable column and group headers start a drag. Any other item returns false,
			// and isDragging stays false.
			if ( item is ColumnHeader && ((ColumnHeader)item).Draggable )
				retVal = ((ColumnHeader)item).StartDrag( );
			else if ( item is GroupHeader && ((GroupHeader)item).Draggable )
				retVal = ((GroupHeader)item).StartDrag( );

			this.isDragging = retVal;

			return retVal;
		}

		private CardAreaUIElement GetCardAreaFromItem( ISelectableItem item )
		{
			UltraGridRow row = null;
			
			if ( item is UltraGridRow )
				row = item as UltraGridRow;
			else if ( item is UltraGridCell )
				row = ((UltraGridCell)item).Row;

			// The card area is looked up only for card rows. Other rows return null, so no card
			// area pivot is kept.
			if ( null != row && row.IsCard )
			{
				return this.DisplayLayout.UIElementInternal.GetDescendant( 
					typeof( CardAreaUIElement ), new object[]{ row.ParentCollection,
																    this.ActiveColScrollRegion,
																    this.ActiveRowScrollRegion } ) as CardAreaUIElement;
			}

			return null;
		}

		void Infragistics.Win.ISelectionManager.OnDragMove( ref Infragistics.Win.MouseMessageInfo msginfo )
		{
			Point mousePosition = new Point( msginfo.X, msginfo.Y );
			this.DragMoveHelper( mousePosition );
		}

		void Infragistics.Win.ISelectionManager.OnDragEnd(bool cancelled)
		{
			bool oldDesignerChangeNotificationsDisabled = this.DesignerChangeNotificationsDisabled;

			// Designer change notifications are off for the whole drag end and are restored in
			// finally, so they return to their earlier state even if the helper throws.
			try
			{
				this.DesignerChangeNotificationsDisabled = true;
				this.OnDragEndHelper( cancelled );
			}
			finally
			{
				this.DesignerChangeNotificationsDisabled = oldDesignerChangeNotificationsDisabled;
			}
		}

		#endregion // ISelectionManager Interface

	}

	#endregion // UltraGrid
}
