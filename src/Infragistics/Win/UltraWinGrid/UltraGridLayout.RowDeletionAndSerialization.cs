/*
 * Deletes a selection of grid rows. It copies and sorts the rows, checks the band's minimum row
 * count, and raises BeforeRowsDeleted, which a handler can cancel. It may ask the user to confirm,
 * then deletes the rows from last to first between a pair of selection-change events, and finally
 * clears the selection and marks the display for repaint. Other members work out rectangles for
 * the hosting form or parent container in screen terms, and move the active column and row scroll
 * regions forward or back. The interface method writes the layout's state into a
 * SerializationInfo, filtered by ShouldSerialize checks and by the PropertyCategories flags in the
 * streaming context.
 */
using System; 
using System.ComponentModel; 
using System.ComponentModel.Design; 
using System.Windows.Forms; 
using System.Drawing; 
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;

using Infragistics.Win;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;


namespace Infragistics.Win.UltraWinGrid
{
	/// <summary> 
	/// Layout used to manage the grid display.	
	/// </summary> 
	public partial class UltraGridLayout : KeyedSubObjectBase, ICloneable, ISelectionStrategyProvider, ISerializable, IImageListProvider, ISupportPresets
	{
		/// <summary>
		/// Used internally to delete Rows collection.
		/// </summary> 
		/// <param name="Rows"></param>
		/// <param name="displayPrompt"></param>

		internal void InternalDeleteRowsHelper(SelectedRowsCollection Rows, bool displayPrompt)
		{
			// An empty selection returns at once, so no events are fired and no prompt is shown.
			if ( Rows.Count < 1 )
				return;

			int i;
			// Only a layout hosted by an UltraGrid can delete rows this way; any other host gets a
			// NotSupportedException before anything is changed.
			UltraGrid ultraGrid = this.Grid as UltraGrid;
			if ( null == ultraGrid )
			{
				throw new NotSupportedException(SR.GetString("LE_NotSupportedException_180"));
			}

			// The rows are copied first because deleting a row can change the live selection
			// collection during the loop. This array keeps any null entries, and it is what the
			// BeforeRowsDeleted handlers receive.
			UltraGridRow[] rowArray = new UltraGridRow[Rows.Count];

			// create an array of the rows before we start deleting them
			//
			for (i = 0; i < Rows.Count; i++ )
			{
				rowArray[i] = Rows[i];
			}

			// Take out the null row references.
			// 
			System.Collections.Generic.List<UltraGridRow> notNullRowsArr = new System.Collections.Generic.List<UltraGridRow>( rowArray.Length );
			// The null-free list drives the minimum-row check and the delete loop, so null entries
			// are never dereferenced.
			for ( i = 0; i < rowArray.Length; i++ )
				if ( null != rowArray[i] )				
					notNullRowsArr.Add( rowArray[i] );

			// Sort the rows by their indexes before deleting them.
			//
			notNullRowsArr.Sort( new ListIndexComparer( ) );

			// MinRows is read from the band of the first non-null row, which takes that band as
			// the limit for every row. If all entries are null the result is -1, and the check
			// then never fires.
			int minRowsForBand = GetMinRowsForBand(rowArray);
			if (MinRowsConstraintWillBeViolatedIfTheseRowsAreDeleted(notNullRowsArr, minRowsForBand))
			{
				// A violation is reported with no row and returns before BeforeRowsDeleted is
				// raised, so handlers never see a request that cannot succeed.
				RaiseMinRowsViolatedError(null, minRowsForBand);
				return;
			}

			BeforeRowsDeletedEventArgs e = new BeforeRowsDeletedEventArgs( rowArray, displayPrompt );
			// Handlers can set Cancel to stop the delete, or change DisplayPromptMsg to turn the
			// confirmation dialog on or off.
			ultraGrid.FireEvent( GridEventIds.BeforeRowsDeleted, e );

			if ( e.Cancel )
				return;

			if ( e.DisplayPromptMsg )
			{
				string prompt;
				string caption;
				// The wording depends on Rows.Count, which includes any null entries, not on the
				// size of the filtered list.
				if ( Rows.Count > 1 )
				{
					prompt		= SR.GetString("DeleteMultipleRowsPrompt", Rows.Count);
					caption		= SR.GetString("DeleteRowsMessageTitle");
				}
				else
				{
					prompt		= SR.GetString("DeleteSingleRowPrompt");
					caption		= SR.GetString("DeleteSingleRowMessageTitle");
				}

				// Any answer other than Yes ends the method before the selection events fire, so
				// the grid is left untouched.
				if ( System.Windows.Forms.DialogResult.Yes != UltraMessageBox.UltraMessageBoxManager.
						Show( prompt, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
						return;
			}

			// Temporarily deselect the selected rows by firing BeforeSelectChange/AfterSelectChange
			// events. Don't actually deselect them in case an exception occurs. Once rows are 
			// deleted then clear out the selected rows collection also.
			// 
			Infragistics.Win.UltraWinGrid.Selected selectedRows = new Infragistics.Win.UltraWinGrid.Selected();
			// An empty Selected is passed so handlers see the change as deselecting everything.
			// The actual clear waits until the deletes are done, and a Cancel set on these args is
			// not checked here.
			ultraGrid.FireEvent( GridEventIds.BeforeSelectChange, new BeforeSelectChangeEventArgs(typeof(UltraGridRow), selectedRows) );

			// Delete the rows starting from the end instead of starting from the top.
			//
			for ( i = notNullRowsArr.Count - 1; i >= 0; i-- )
			{
				// Working from the end of the sorted list keeps the indexes of rows still waiting
				// to be deleted from shifting as earlier ones go.
				UltraGridRow row = notNullRowsArr[i];
				
				// A failed delete is passed to the grid's data-error handling and the loop goes
				// on, so some rows can be deleted while others remain.
				try
				{
					row.DeleteHelper( ); 
				}
				catch ( Exception ex )
				{
					DataErrorInfo info = new DataErrorInfo( 
						ex, 
						null, 
						row, 
						null, 
						DataErrorSource.RowDelete,
						SR.GetString("DataErrorDeleteRowUnableToDelete", ex.Message )); 
					UltraGrid grid = this.Grid as UltraGrid;

					if ( grid != null )
						grid.InternalHandleDataError( info );
				}
			}

			// The selection is cleared only after every row has been tried. AfterSelectChange then
			// closes the pair opened by BeforeSelectChange, and AfterRowsDeleted follows with no
			// event args.
			ultraGrid.ClearAllSelected( );
			ultraGrid.FireEvent( GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs(typeof(UltraGridRow)) );

			ultraGrid.FireEvent( GridEventIds.AfterRowsDeleted, null);

			// Marking the visible rows and the grid element dirty makes the next paint reflect the
			// rows that were removed.
			if ( this.RowScrollRegions != null )
				this.RowScrollRegions.DirtyAllVisibleRows( false );
			this.DirtyGridElement();
		}

		/// <summary>
		/// Counts how many rows would be left in each top-level rows collection and returns true as
		/// soon as one would fall below minRowsForBand. For example, with 5 actual rows, a minimum
		/// of 3 and 3 rows to delete: 5-1=4, then 5-2=3, then 5-3=2, which is below 3, so it
		/// returns true. Null rows are skipped, and an empty list returns false.
		/// </summary>
		internal static bool MinRowsConstraintWillBeViolatedIfTheseRowsAreDeleted( System.Collections.Generic.List<UltraGridRow> rowsToDelete, int minRowsForBand )
		{
			// Enumerate over the rows and figure out how many rows are going to be left.
			//
			RowsCollection rows = null;
			UltraGridRow row  = null;
			int i = 0, count = 0, rowCount = 0;
			for ( i = 0; i < rowsToDelete.Count; i++ )
			{
				row = (UltraGridRow)rowsToDelete[i];
				
				if ( null != row )
				{
					if ( null == rows )
					{
						// Use the top level rows collection instead of the direct parent 
						// rows collection so this works in hierarchical cases.
						//
						rows = row.ParentCollection.TopLevelRowsCollection;
						// The baseline is the count of unsorted actual rows in the top-level
						// collection, so sorting or grouping does not change it.
						rowCount = rows.UnSortedActualRows.Count;
					}

					// Rows are counted against the collection of the first row in the current run.
					// Only consecutive rows that share that top-level collection add to the same
					// count.
					if ( (row.ParentCollection.TopLevelRowsCollection == rows) )
					{
						count++;

						if ( rowCount - count < minRowsForBand )
						{
							return true;
						}

						continue;
					}
					else
					{
						// This would happen only in dynamic ats or combined and external case.
						// Not something that the user can do. Restart the i so we can continue
						// looping.
						//
						rows = null;
						count = 0;
						// The decrement cancels the loop's increment, so the same row is processed
						// again and starts a new run with its own collection and a count of zero.
						// Counts from earlier runs are not revisited.
						i--;
						continue;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the MinRows of the first non-null row's band, or -1 when the array is empty or
		/// holds only nulls.
		/// </summary>
		private static int GetMinRowsForBand( UltraGridRow[] rowArray )
		{
			for ( int i = 0; i < rowArray.Length; i++ )
				if ( null != rowArray[i] )
					return rowArray[i].Band.MinRows;
			return -1;
		}

		/// <summary>
		/// Returns the client rect for the hosting form.
		/// </summary>
		/// <returns></returns>
		internal Rectangle GetFormRect()
		{
			// Any exception from looking up the form is swallowed, and a null form falls back to
			// the container rectangle.
			Form form = null;

			try
			{
				form = Grid.EditorContainerControl.FindForm();
			}
			catch (Exception)
			{
			}

			if (null == form)
				return this.ContainerRect;
	
			return GetExternalWindowRect( form );
		}

		// form container
		/// <summary>
		/// Returns the grid control container form.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Form Form
		{
			get
			{
				// The getter returns null when no grid is attached or when the form lookup throws,
				// so callers must handle null.
				if (null == this.grid)
					return null;

				Form form;

				try
				{
					form = Grid.EditorContainerControl.FindForm();
				}
				catch (Exception)
				{
					form = null;
				}

				return form;
			}
		}

		// compute external coordinates
		internal Rectangle GetExternalWindowRect( Control externalControl )
		{
			// Both rectangles are taken in screen coordinates, so they can be compared directly.
			Rectangle gridRect		= Rectangle.Empty; 
			Rectangle controlRect	= Rectangle.Empty;

			// get grid rect
			gridRect = grid.EditorContainerControl.RectangleToScreen( grid.GridClientAreaRectangle );

			// With no external control, the grid's client area is returned in screen coordinates.
			if ( null == externalControl )
				return gridRect;

			// get form client rect
			controlRect = externalControl.RectangleToScreen( externalControl.ClientRectangle );

			// get form caption offset
			controlRect.X -= gridRect.X;
			// The result is the control's client area shifted so that the grid client area's
			// screen origin becomes (0,0). For example, a grid at screen (100,200) and a form
			// client area at (90,150) give (-10,-50), and the size stays unchanged.
			controlRect.Y -= gridRect.Y;

			return controlRect;
		}



		/// <summary>
		/// Returns the parent container rectangle.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Rectangle ContainerRect
		{
			get
			{
				Rectangle rect;

				try
				{
					// The rectangle is computed against the grid control's parent. Any exception,
					// such as the grid not being a Control, falls back to ClientRect.
					rect = GetExternalWindowRect( ((Control)this.Grid).Parent ); 
				}
				catch 
				{
					// if for some reason the grid is not inside a container,
					// use this.
					rect = this.ClientRect;
				}

				return rect;
			}
		}

		internal void ActivateNextRegion()
		{
			ColScrollRegion sr_mov		= grid.ActiveColScrollRegion;
			RowScrollRegion rsr_mov		= grid.ActiveRowScrollRegion;

			if (null == sr_mov || null == rsr_mov || null == grid)
				return;

			// Moves to the next visible column scroll region after the active one.
			Object nextObj = 
				this.colScrollRegions.GetNextVisibleRegion(sr_mov, false);

			// When there is no next column region, the next visible row region is made active if
			// it differs from the current one. The column search then restarts from the beginning
			// by passing null, which wraps around to the first visible column region.
			if (nextObj == null)
			{
				RowScrollRegion nextRowScrollRegion = 
					rowScrollRegions.GetNextVisibleRegion(rsr_mov, true);
				
				if (null != nextRowScrollRegion && nextRowScrollRegion != rsr_mov)
					grid.ActiveRowScrollRegion = nextRowScrollRegion;

				nextObj = this.colScrollRegions.GetNextVisibleRegion(null, false);
			}

			// Assignment happens only for a different region, so an unchanged active region is not
			// set again.
			if (nextObj != null && nextObj != sr_mov)
				grid.ActiveColScrollRegion = (ColScrollRegion)nextObj;
		}

		internal void ActivatePreviousRegion()
		{
			ColScrollRegion sr_mov		= grid.ActiveColScrollRegion;
			RowScrollRegion rsr_mov		= grid.ActiveRowScrollRegion;

			if (null == sr_mov || null == rsr_mov || null == grid)
				return;

			// Mirrors ActivateNextRegion in reverse: it moves to the previous column region, and
			// at the start it steps back one row region and wraps to the last visible column
			// region.
			Object previousObj = 
				this.colScrollRegions.GetPreviousVisibleRegion(sr_mov, false);
			
			if (previousObj == null)
			{
				RowScrollRegion previousRowScrollRegion = 
					rowScrollRegions.GetPreviousVisibleRegion(rsr_mov, true);
				
				if (null != previousRowScrollRegion && 
					previousRowScrollRegion != rsr_mov)
					grid.ActiveRowScrollRegion = previousRowScrollRegion;

				previousObj = this.colScrollRegions.GetPreviousVisibleRegion(null, false);
			}

			if (previousObj != null && previousObj != sr_mov)
			{
				grid.ActiveColScrollRegion = (ColScrollRegion)previousObj;
			}
		}

		/// <summary>
		/// property used to implement BeforeFirstCellActivate event
		/// </summary>
		internal bool GettingFirstCell
		{
			// Exposes the layout's flag for the first-cell lookup without allowing it to be
			// changed from outside.
			get{ return gettingFirstCell; }
		}

		internal bool TogglingByKybd
		{
			get{ return togglingByKybd; }
		}

		#region SerializationRelatedCode

		/// <summary>
		/// Method used to serialize object
		/// </summary>
		/// <param name="info">SerializationInfo object</param>
		/// <param name="context">StreamingContext object</param>
		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A PropertyCategories value in the streaming context restricts which groups are
			// written. With any other context, ~None sets every bit, so all categories are
			// included.
			PropertyCategories serializationFlags = 
				((context.Context is Infragistics.Win.UltraWinGrid.PropertyCategories)) ? (PropertyCategories)context.Context : ~PropertyCategories.None;

			// Each property is added only when its ShouldSerialize method returns true, so values
			// left at their defaults are not written. Some values are taken from backing fields
			// rather than properties.
			if ( this.ShouldSerializeBorderStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "BorderStyle", this.BorderStyle );

			if ( this.ShouldSerializeKey() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Key", this.Key );
	   			
			// Serialize the object's tag property, if it is serializable
			//
			this.SerializeTag( info );

			if ( this.ShouldSerializeAddNewBox() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AddNewBox", this.AddNewBox );

			if ( this.ShouldSerializeAutoFitStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AutoFitStyle", this.autoFitStyle );

			if ( this.ShouldSerializeGroupByBox() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "GroupByBox", this.GroupByBox );

			if ( this.ShouldSerializeBorderStyleCaption() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "BorderStyleCaption", this.BorderStyleCaption );

			// Appearance holders are written only when the Misc category is selected. Each one is
			// stored under its array index as text, such as "0" or "1", and null holders or
			// holders with nothing to save are skipped.
			if ( 0 != (serializationFlags & PropertyCategories.Misc) )	   
			{
				if (null != this.appearanceHolders)
				{
					for (int i = 0; i < this.appearanceHolders.Length; i++)
					{
						if (null != this.appearanceHolders[i] && this.appearanceHolders[i].ShouldSerialize())
							Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString(), this.appearanceHolders[i] );
					}
				}
			}

			// These properties are written whatever categories the context selects.
			if ( this.ShouldSerializeInterBandSpacing() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "InterBandSpacing", this.InterBandSpacing );

			if ( this.ShouldSerializeMaxColScrollRegions() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxColScrollRegions", this.MaxColScrollRegions );

			if ( this.ShouldSerializeMaxRowScrollRegions() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxRowScrollRegions", this.MaxRowScrollRegions );

			if ( this.ShouldSerializeOverride() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Override", this.Override );

			if ( this.ShouldSerializeRowConnectorColor() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "RowConnectorColor", this.RowConnectorColor );

			if ( this.ShouldSerializeRowConnectorStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "RowConnectorStyle", this.RowConnectorStyle );

			if ( this.ShouldSerializeScrollbars() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Scrollbars", this.Scrollbars );

			if ( this.ShouldSerializeTabNavigation() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabNavigation", this.TabNavigation );

			if ( this.ShouldSerializeViewStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ViewStyle", this.ViewStyle );

			if ( this.ShouldSerializeViewStyleBand() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ViewStyleBand", this.ViewStyleBand );

			if ( this.ShouldSerializeMaxBandDepth() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxBandDepth", this.MaxBandDepth );

			if ( this.ShouldSerializeScrollStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ScrollStyle", this.ScrollStyle );

			if ( this.ShouldSerializePriorityScrolling() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PriorityScrolling", this.PriorityScrolling );

			// ScrollBarLook, like the appearance holders, needs the Misc category as well as its
			// own ShouldSerialize check.
			if ( 0 != (serializationFlags & PropertyCategories.Misc) )	   
				if ( this.ShouldSerializeScrollBarLook() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ScrollBarLook", this.ScrollBarLook );

			// The collections below each need their own category bit, so a context can save layout
			// settings without bands, scroll regions, appearances or value lists.
			if ( 0 != (serializationFlags & PropertyCategories.AppearanceCollection) )
				if ( this.ShouldSerializeAppearances() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appearances", this.Appearances );

			if ( 0 != (serializationFlags & PropertyCategories.Bands) )
				if ( this.ShouldSerializeBands() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Bands", this.SortedBands );

			if ( 0 != (serializationFlags & PropertyCategories.ColScrollRegions) )
				if ( this.ShouldSerializeColScrollRegions() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ColScrollRegions", this.ColScrollRegions );

			if ( 0 != (serializationFlags & PropertyCategories.RowScrollRegions) )
				if ( this.ShouldSerializeRowScrollRegions() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "RowScrollRegions", this.RowScrollRegions );

			if ( 0 != (serializationFlags & PropertyCategories.ValueLists) )
				if ( this.ShouldSerializeValueLists() )
					Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ValueLists", this.ValueLists );

			// Button, header and row images, along with the remaining settings below, depend only
			// on their ShouldSerialize checks and not on the category flags.
			if ( this.ShouldSerializeSummaryButtonImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SummaryButtonImage", this.SummaryButtonImage );

			if ( this.ShouldSerializeFilterDropDownButtonImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FilterDropDownButtonImage", this.FilterDropDownButtonImage );

			if ( this.ShouldSerializeFilterDropDownButtonImageActive() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FilterDropDownButtonImageActive", this.FilterDropDownButtonImageActive );

			if ( this.ShouldSerializeUseFixedHeaders() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "UseFixedHeaders", this.useFixedHeaders );

			if ( this.ShouldSerializeFixedHeaderOnImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FixedHeaderOnImage", this.FixedHeaderOnImage );

			if ( this.ShouldSerializeFixedHeaderOffImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FixedHeaderOffImage", this.FixedHeaderOffImage );

			if ( this.ShouldSerializeFixedRowOnImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FixedRowOnImage", this.FixedRowOnImage );

			if ( this.ShouldSerializeFixedRowOffImage() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "FixedRowOffImage", this.FixedRowOffImage );

			if ( this.ShouldSerializeColumnScrollbarSmallChange() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ColumnScrollbarSmallChange", this.columnScrollbarSmallChange );

			if ( this.ShouldSerializeUseScrollWindow() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "UseScrollWindow", this.useScrollWindow );

			if ( this.ShouldSerializeScrollBounds() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ScrollBounds", this.scrollBounds );

			if ( this.ShouldSerializeLoadStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LoadStyle", this.loadStyle );

			if ( this.ShouldSerializeCaptionVisible() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CaptionVisible", this.captionVisible );

			if ( this.ShouldSerializeNewColumnLoadStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "NewColumnLoadStyle", this.newColumnLoadStyle );

			if ( this.ShouldSerializeNewBandLoadStyle() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "NewBandLoadStyle", this.newBandLoadStyle );

			if ( this.ShouldSerializeColumnChooserEnabled() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ColumnChooserEnabled", this.ColumnChooserEnabled );

			if ( this.ShouldSerializeEmptyRowSettings() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "EmptyRowSettings", this.EmptyRowSettings );

			// Clipboard delimiter and separator values are read from their fields, so what is
			// saved is the stored value and not anything a property getter might compute.
			if ( this.ShouldSerializeClipboardCellDelimiter( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ClipboardCellDelimiter", this.clipboardCellDelimiter );

			if ( this.ShouldSerializeClipboardCellSeparator( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ClipboardCellSeparator", this.clipboardCellSeparator );

			if ( this.ShouldSerializeClipboardRowSeparator( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ClipboardRowSeparator", this.clipboardRowSeparator );

			if ( this.ShouldSerializeCellHottrackInvalidationStyle( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CellHottrackInvalidationStyle", this.cellHottrackInvalidationStyle );

			if ( this.ShouldSerializeAllowCardPrinting( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowCardPrinting", this.allowCardPrinting );

			if ( this.ShouldSerializeSelectionOverlayBorderColor( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectionOverlayBorderColor", this.selectionOverlayBorderColor );

			if ( this.ShouldSerializeSelectionOverlayColor( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectionOverlayColor", this.selectionOverlayColor );

			if ( this.ShouldSerializeSelectionOverlayBorderThickness( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectionOverlayBorderThickness", this.selectionOverlayBorderThickness );

			if ( this.ShouldSerializeRowSelectorImages( ) )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "RowSelectorImages", this.rowSelectorImages );

			// The default selected colours close the list, and each is written only when its
			// ShouldSerialize method reports a non-default value.
			if (this.ShouldSerializeDefaultSelectedBackColor())
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DefaultSelectedBackColor", this.defaultSelectedBackColor );

			if (this.ShouldSerializeDefaultSelectedForeColor())
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DefaultSelectedForeColor", this.defaultSelectedForeColor );
		}
		#endregion // SerializationRelatedCode
	}
}
