using System;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A specialized subclass of HeaderBase that represents a column header.
	/// </summary>
	[Serializable()]
	public sealed class ColumnHeader : HeaderBase, ISerializable
	{
		internal ColumnHeader( UltraGridColumn column )
		{
			this.column = column;
			this.visiblePos = -1;

			// The header listens to its column so column property changes reach the header's
			// listeners.
			if ( null != this.column )
				this.column.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#region DeserializationConstructor

		private ColumnHeader( SerializationInfo info, StreamingContext context )
		{
			// This mirrors the normal constructor's unset position before the base data is
			// restored.
			this.visiblePos = -1;

			this.DeserializeHelper( info, context );

			SerializationInfoEnumerator e = info.GetEnumerator();

			// Keep enumerating through the serialized object loading into our custom data members the values of 
			// any members that were serialized out that we recognize.
			//
			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;
				String strName = entry.Name;

				switch( strName )
				{
					case serializationTag:
					{
						// Only recognised tags are read. Missing entries keep the Default values
						// from the field initialisers.
						this.checkBoxVisibility = (HeaderCheckBoxVisibility) Utils.DeserializeProperty( entry, 
							typeof( HeaderCheckBoxVisibility ), this.checkBoxVisibility ); 
					}
						break;

					case serializationTag2:
					{
						this.checkBoxAlignment = (HeaderCheckBoxAlignment) Utils.DeserializeProperty( entry, 
							typeof( HeaderCheckBoxAlignment ), this.checkBoxAlignment ); 
					}
						break;
					case serializationTag3:
					{
						this.checkBoxSynchronization = (HeaderCheckBoxSynchronization) Utils.DeserializeProperty( entry, 
							typeof( HeaderCheckBoxSynchronization ), this.checkBoxSynchronization ); 
					}
						break;
				}
			}
		}

		#endregion //DeserializationConstructor

		#region OnSubObjectPropChanged
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// if the notification is coming from the column then always notify that the header 
			// has changed.
			//
			if ( propChange.Source == this.column )
			{
				// DONT notify Header property if Header property on the column changed. For ex. if the 
				// caption of the header changed. We don't want to notify the header property change.
				//
				if ( propChange.PropId is PropertyIds && (PropertyIds)propChange.PropId == PropertyIds.Header )
					return;

				this.NotifyPropChange( (PropertyIds)PropertyIds.Header, propChange );
			}
			else
				base.OnSubObjectPropChanged (propChange);
		}
		#endregion OnSubObjectPropChanged	

		#region OnDispose

		/// <summary>
		/// Performs cleanup required when an object is about to be disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// when column header is disposed remove it from any collection
			//
			Infragistics.Win.UltraWinGrid.Selected.RemoveItemFromCollectionHelper( this );

			base.OnDispose ();
		}
		#endregion OnDispose
		#region DefaultHeaderCaption

		internal override string DefaultHeaderCaption
		{
			get
			{
				if ( null == this.column )
					return string.Empty;

				// Caption fallback order is the data column caption, then the property
				// descriptor's display name, then the column key.
				String caption = this.column.GetDataColumn( )?.Caption;

				if ( null != caption )
					return caption;

                caption = this.column.PropertyDescriptor?.DisplayName;

                if ( null != caption )
					return caption;

				return this.column.Key;
			}
		}
		#endregion DefaultHeaderCaption

		#region Band

		/// <summary>
		/// Returns a reference to the band that contains the column associated with this header (read-only).
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override UltraGridBand Band
		{
			get
			{
				if ( null == this.column )
					return null;

				return this.column.Band;
			}
		}
		#endregion Band

		#region Draggable

		/// <summary>
		/// Indicates whether the item is dragable
		/// </summary>
		internal protected override bool Draggable
		{
			get
			{	
				UltraGridColumn column = this.Column;

				if ( null == this.Band || null == column )
					return false;

				// In row-layout only the row-layout moving setting counts. Otherwise only the
				// column moving setting counts. Design mode and a visible group-by box with
				// grouping allowed also make the header draggable.
				if ( this.Band.UseRowLayoutResolved )
				{
					if ( GridBagLayoutAllowMoving.None != this.Band.AllowRowLayoutColMovingResolved )
						return true;
				}
				else if (AllowColMoving.NotAllowed != this.Band.AllowColMovingResolved)
					return true;

                if ( null == this.Band.Layout || null == this.Band.Layout.Grid )
					return false;

				if ( this.Band.Layout.Grid.DesignMode )
					return true;

				UIElement groupByBoxElement = column.Layout.UIElementInternal;

				if ( null != groupByBoxElement )
					groupByBoxElement = groupByBoxElement.GetDescendant( typeof( GroupByBoxUIElement ) );

				if ( null != groupByBoxElement && 
					DefaultableBoolean.True == column.AllowGroupByResolved )
					return true;

				return false;
			}
		}
		#endregion Draggable

		#region InitColumn

		internal void InitColumn( UltraGridColumn column )
		{
			this.column = column;
			this.InitAppearanceHolder();
		}

		#endregion InitColumn

		#region PivotOnRowScrollRegion
		internal override bool PivotOnRowScrollRegion
		{
			get { return false; }
		}
		#endregion PivotOnRowScrollRegion

		#region PivotOnColScrollRegion
		internal override bool PivotOnColScrollRegion
		{
			get { return true; }
		}
		#endregion PivotOnColScrollRegion

		#region Group

		/// <summary>
		/// Returns a reference to an UltraGridGroup object, representing the group that contains the column associated with the current header (read-only).
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override UltraGridGroup Group
		{
			get
			{
				if ( this.column != null )
					return this.column.GroupResolved;

				return null;
			}
		}
		#endregion Group

		#region Extent
		/// <summary>
		/// Returns the extent of the header's column in pixels - relative to X axis when layout orientation is horizontal; Y axis when layout orientation is vertical (read-only).
		/// </summary>
		internal override int Extent
		{
			get 
			{
				if ( null == this.column )
					return 0;

				UltraGridColumn column = this.Column;

				if ( null != column && null != column.Band && column.Band.UseRowLayoutResolved )
				    return column.RowLayoutColumnInfo.CachedHeaderRect.Width;

				return column.Extent + this.RowSelectorExtent;
			}
		}
		#endregion Extent

		#region RowSelectorExtent
		/// <summary>
		/// Returns the extent of the row selectors in pixels - relative to X axis when layout orientation is horizontal; Y axis when layout orientation is vertical (read-only).
		/// </summary>
		internal override int RowSelectorExtent
		{
			get 
			{
				if (  this.FirstItem )
				{					
					// The row selector extent is added only to the first header, and within groups
					// only when its group is also first.
					if ( null == this.column.GroupResolved || this.column.GroupResolved.FirstItem )
						return this.Band.RowSelectorExtent;
				}

				return 0;
			}
		}
		#endregion RowSelectorExtent

		#region GetActualWidth

		internal override int GetActualWidth(bool ignoreDraggingWidth)
		{
			return this.Column.GetActualWidth(ignoreDraggingWidth);				
		}		

		#endregion GetActualWidth

		#region Height
		/// <summary>
		/// Returns the height of the header in pixels - relative to the Y axis when layout orientation is horizontal and the X axis when layout orientation is vertical (read-only).
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]		
		public override int Height
		{
			get
			{
				int columnHeaderHeight;

				if ( this.Band.UseRowLayoutResolved)
				{
					Size cardLabelSize = this.Column.CardLabelSize; 

					// cardlabelsize already accounts for headerplacement
					// and returns the size 
					return cardLabelSize.Height
						+ 4;
				}

				// Take the merged cells into account.
				//
				columnHeaderHeight = this.Band.GetColumnHeaderHeightIgnoreHidden( );

				int colDisplayLevels = this.Band.ActualColDisplayLevels;

				if ( colDisplayLevels > 1 )
				{
					// Each display level gets an equal share of the band's header height. The last
					// level also takes the remainder. For example, with a height of 62 and 3
					// levels, each share is 20; a column on the last level gets 62 - 40 = 22, and
					// any other column gets 20.
					int headerMergedHeight = columnHeaderHeight / colDisplayLevels;

					// A level at or beyond the last displayed level is treated as the last level,
					// so it absorbs the leftover pixels from the integer division.
					if ( this.Column.LevelResolved >= colDisplayLevels - 1 )
						columnHeaderHeight -= headerMergedHeight * ( colDisplayLevels - 1 );
					else
						columnHeaderHeight = headerMergedHeight;
				}

				return columnHeaderHeight;
			}
		}
		#endregion Height

		#region GetFirstVisibleCol

		internal override UltraGridColumn GetFirstVisibleCol(bool includeNonActivateable)
		{
			if ( !this.column.HiddenResolved )
			{
				if ( (!includeNonActivateable) && IsDisabled )
					return null;
				return this.column;
			}

			return null;
		}

		#endregion GetFirstVisibleCol	
	
		#region GetNextVisibleCol

		internal override UltraGridColumn GetNextVisibleCol(UltraGridColumn column, bool includeNonActivateable)
		{
			return null;
		}

		#endregion GetNextVisibleCol	
	
		#region GetPrevVisibleCol

		internal override UltraGridColumn GetPrevVisibleCol(UltraGridColumn column, bool includeNonActivateable)
		{
			return null;
		}

		#endregion GetPrevVisibleCol	
	
		#region GetLastVisibleCol

		internal override UltraGridColumn GetLastVisibleCol(bool includeNonActivateable)
		{
			return this.GetFirstVisibleCol( includeNonActivateable );
		}

		#endregion GetLastVisibleCol	
	
		#region GetVisibleColAbove

		internal override UltraGridColumn GetVisibleColAbove(UltraGridColumn column, bool topMost, bool includeNonActivateable)
		{
			if ( topMost && !this.Hidden )
				return this.GetFirstVisibleCol( includeNonActivateable );

			return null;
		}

		#endregion GetVisibleColAbove	
	
		#region GetVisibleColBelow

		internal override UltraGridColumn GetVisibleColBelow(UltraGridColumn column, bool bottomMost, bool includeNonActivateable)
		{
			if ( bottomMost && !this.Hidden )
				return this.GetFirstVisibleCol( includeNonActivateable );

			return null;
		}

		#endregion GetVisibleColBelow	
	
		#region Hidden

		internal override bool Hidden
		{
			get
			{
				return this.column.HiddenResolved;
			}
		}		

		#endregion Hidden

		#region AdjustForCellLevel		

		internal override void AdjustForCellLevel(ref Rectangle rect, UltraGridRow row)
		{
			int bottom = rect.Bottom;

			int levelSpan = this.column.GetDisplayLevel();

			// Offset start of cell area into level
			//
			int levelOffset = row.GetLevelOffset(levelSpan, true);

			// Moving Y down by the offset while shrinking Height by the same amount keeps the
			// rect's bottom fixed before the level height is applied.
			rect.Y += levelOffset;
			rect.Height -= levelOffset;

			// This clamps the level's bottom to the original rect bottom so a tall level can't
			// extend the rect past where it started.
			levelOffset = Math.Min( bottom, rect.Top + row.GetLevelHeight( levelSpan ) );
			rect.Height = levelOffset - rect.Top;
		}

		#endregion AdjustForCellLevel		
	
		#region AdjustForCellPicture

		internal override bool AdjustForCellPicture( ref Rectangle rect,
			ref Rectangle pictureRect, ref AppearanceData resolvedCellAppearance )
		{
			// init out parameter
			//
			pictureRect = new Rectangle(0,0,0,0);

			bool bScale = false;

			// Return false if the image is not there;
			//
			if ( null == resolvedCellAppearance.Image )
				return false;

			// get the size of the picture
			//
			Image image = resolvedCellAppearance.GetImage( this.Band.Layout.Grid.ImageList );
			
			Size imageSize = new Size( 0,0 );

			if ( null != image )
				imageSize = image.Size;
			else
				imageSize = this.Band.Layout.SizeOfImages;

			// if the picture has no width or height then there is no picture
			//
			if ( imageSize.Width < 1 || imageSize.Height < 1)
				return false;

			// determine if the picture is larger >2 then the area the picture
			// is going into. Note: that we want to leave at least a 1 pixel
			// border around the picture, so show the picture cropped if necessary,
			// so we will subtract 2 from the width and the height
			//
			if ( rect.Height > 2 &&
				imageSize.Height > rect.Height - 2 )
			{
				bScale = true;

				// set the height to the height of the area
				imageSize.Width = (int)(imageSize.Width * ( (double) ( rect.Height - 2 ) / (double)imageSize.Height ) );
				imageSize.Height = rect.Height - 2;
			}

			// Width is clipped here but not rescaled, and this branch doesn't set the scale flag.
			// A wide image is therefore cropped rather than shrunk.
			if ( rect.Width > 2 &&
				imageSize.Width > rect.Width - 2 )
			{
				imageSize.Width = rect.Width - 2;
			}

			// initial picture rect to the entire cell rect. We will
			// modify it's height and width to match the size of the
			// picture, and adjust its location based upon the picture's
			// alignment settings
			//
			pictureRect = rect;

			// set the width of the picture to the picture's width
			//
			pictureRect.Width = imageSize.Width;

			// set the height of the picture to the picture's height
			//
			pictureRect.Height = imageSize.Height;

			// adjust the horizontal and vertical alignment
			//
			DrawUtility.AdjustHAlign( resolvedCellAppearance.ImageHAlign, ref pictureRect, rect );
			DrawUtility.AdjustVAlign( resolvedCellAppearance.ImageVAlign, ref pictureRect, rect );

			// This nudges the picture 1 pixel off the top or bottom edge so the 1-pixel border
			// reserved above stays visible after alignment.
			if ( pictureRect.Top == rect.Top )
				pictureRect.Y++;
			else
			{
				if ( pictureRect.Bottom == rect.Bottom )
					pictureRect.Y--;
			}

			switch( resolvedCellAppearance.ImageHAlign )
			{
				case HAlign.Center:
					break;
					
				case HAlign.Right:
				{
					pictureRect.X--;

					// For right alignment the text area loses the picture width plus 1 pixel of
					// gap on its right side. X stays where it is.
					rect.Width -= pictureRect.Width + 1;
					break;
				}

				default:
				{
					pictureRect.X++;

					rect.Width -= pictureRect.Width + 1;
					// For left (or default) alignment the text area starts after the picture plus
					// a 1-pixel gap. Center alignment leaves the text rect untouched, so text may
					// overlap the image.
					rect.X += pictureRect.Width + 1;
					break;
				}
			}

			// return a flag indicating if the image needed to be scaled
			// to fit the cell rect
			//
			return bScale;
		}
		#endregion AdjustForCellPicture

        #region AllowSizing

        internal override bool AllowSizing
		{
			get
			{
				// Can't resize disabled headers.
				//
				if ( false == this.Enabled )
					return false;

				AllowColSizing allowColSizing = this.Band.AllowColSizingResolved;

				if ( this.Band.Layout.Grid.DesignMode )
					return true;

				// If resizing of columns is allowed then check to see if the ultragridcolumn 
				// allows the column to be resized. If true then return true.
				//
				return ( allowColSizing != AllowColSizing.None ) && ! this.column.LockedWidth;
			}
		}
		#endregion AllowSizing
	
		#region AllowRowSummaries

		internal override bool AllowRowSummaries
		{
			get { return this.Column.AllowRowSummariesResolved; }
		}
		#endregion AllowRowSummaries

		#region HasFilterIcons
		
		internal override bool HasFilterIcons
		{
			get
			{
				return 
					DefaultableBoolean.True == this.Column.AllowRowFilteringResolved 
					&& FilterUIType.HeaderIcons == this.Band.FilterUITypeResolved;
			}
		}
		#endregion HasFilterIcons

		#region AreFiltersActive

		internal bool AreFiltersActive(
			RowsCollection rows )
		{
			RowFilterMode filterMode = this.Band.RowFilterModeResolved;

			// Get the filter
			ColumnFilter columnFilter = this.GetColumnFilter( rows );

			return null != columnFilter && columnFilter.HasFilterConditions;
		}

		internal ColumnFilter GetColumnFilter( RowsCollection rows, bool allocateIfNecessary )
		{
			UltraGridColumn column = this.Column;
			UltraGridBand band     = this.Band;
			if ( null == column || null == band )
				return null;

			// A rows collection of another band doesn't have a column filter for this column.
			//
			if ( null != rows && rows.Band != band )
				return null;

			ColumnFilter filter = null;
			
			// With no rows, or in AllRowsInBand mode, the filter lives on the band. Otherwise it
			// lives on the rows collection.
			if ( null == rows || Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand == band.RowFilterModeResolved )
			{
				// Indexing ColumnFilters creates a filter, so it is only done when one exists or
				// allocation is requested. That avoids building empty filter collections.
				if ( (band.HasColumnFilters && band.ColumnFilters.HasColumnFilter(column)) || allocateIfNecessary )
				{
					// Retrieving a column filter for a column will create a column filter for 
					// the column. We don't want to create the band's column filters collection 
					// w/o need for it.

					// Get or create the filter for the column
					filter = band.ColumnFilters[column];
				}
			}
			else if ( rows.HasColumnFilters || allocateIfNecessary )
			{
				filter = rows.ColumnFilters[ column ];
			}

			return filter;
		}
		internal ColumnFilter GetColumnFilter( RowsCollection rows )
		{
			return this.GetColumnFilter( rows, false );
		}

        #endregion //AreFiltersActive

        #region OnClickFilterDropDown

        internal override void OnClickFilterDropDown( HeaderUIElement headerElem, bool shiftKeyDown )
		{
			// If the headerElem param is null, then return.
			//
			if ( null == headerElem )
				return;

			UltraGridBase grid = this.Band.Layout.Grid;

			if ( null == this.Band || null == grid || grid.DesignMode )
				return;

			UltraGridBand band		= this.Band;
			RowFilterMode filterMode= this.Band.RowFilterModeResolved;

			// RowsCollection can be null when the mode is AllRowsInBand.
			//
			RowsCollection rowsCollection = null;

			ColumnFiltersCollection columnFilters = null;

			if ( Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand == filterMode )
			{
				columnFilters = this.Band.ColumnFilters;
			}
			else if ( Infragistics.Win.UltraWinGrid.RowFilterMode.SiblingRowsOnly == filterMode )
			{
				// Get the rows off of the UIElementContext so groupbyrows with row filters 
				// are also supported.
				//
				rowsCollection = (RowsCollection)headerElem.GetContext( typeof( RowsCollection ), true );

				// If rows collection couldn't be determined from the element context, then determine
				// it from the parent row's parent collection.
				//
				if ( null == rowsCollection )
				{
					UltraGridRow row = (UltraGridRow)headerElem.GetContext( typeof( UltraGridRow ), true );
					if ( null != row )
						rowsCollection = row.ParentCollection;
				}

				// If this is the top-level band, then use the Layout rows
				if (rowsCollection == null && null != band && band.Index == 0)
					rowsCollection = band.Layout.Rows;

				// In sibling mode without a rows collection there is nowhere to store the filter,
				// so the drop-down is not shown.
				if ( null == rowsCollection )
					return;

				columnFilters			= rowsCollection.ColumnFilters;
			}
			else
				return;

			int itemIndex = -1;

			ValueList dropDown = grid.FilterDropDown;

			IFilterUIProvider uiProvider = null != this.Band ? this.Band.FilterUIProviderResolved : null;

			// If a filter ui provider is set that handles the show method, then don't activate
			// the value list.
			//
			if ( null == uiProvider )
			{
				// Activate the value list - this rigester the value list with the grid as
				// the active value list so we can retrieve it in the event.
				//
				((IValueList)dropDown).Activate(new RowFilterDropDownOwner( this, columnFilters, rowsCollection ) );
			}

			// The wait cursor is reset in finally so an early return after a cancel or a thrown
			// exception doesn't leave it showing.
			Cursor.Current = Cursors.WaitCursor;		

			try
			{
				// Load the list in cell.
				//
				this.Band.LoadFilterValueList( dropDown, headerElem,
					shiftKeyDown || null != uiProvider, uiProvider != null ? FilterValueListOptions.DisableGridLoadingMessage : 
					FilterValueListOptions.Default  );

				BeforeRowFilterDropDownEventArgs e = new BeforeRowFilterDropDownEventArgs( this.column, rowsCollection, dropDown ); 

				// invoke the event
				//
				grid.FireCommonEvent(CommonEventIds.BeforeRowFilterDropDown, e );

				// if they set cancel to true then return
				//
				if ( e.Cancel )
					return;

				// If a filter ui provider is set that handles the show method, pass control to 
				// the it rather than showing the value list drop down.
				//
				if ( null != uiProvider )
				{
					FilterDropDownButtonUIElement filterButtonElem = headerElem.GetDescendant( typeof( FilterDropDownButtonUIElement ) ) as FilterDropDownButtonUIElement;

					// If we don't have the filter button elem then don't display the drop down since
					// the drop down cannot be displayed as a normal drop down and therefore we need
					// filter button elem to display it.
					// 
					if ( null == filterButtonElem )
						return;
					else
						uiProvider.Show( columnFilters[this.column], rowsCollection, grid.ControlForGridDisplay.RectangleToScreen( filterButtonElem.Rect ), dropDown );
					
					// We're done.
					//
					return;
				}
				else
				{
					// Show the value list.
					//
					((IValueList)dropDown).DropDown(grid.ControlForGridDisplay.RectangleToScreen(headerElem.Rect), itemIndex, null);
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion OnClickFilterDropDown	

		#region OnClickSummaryRowsButton

		internal override void OnClickSummaryRowsButton( HeaderUIElement headerElement )
		{
			UltraGrid grid = this.Band.Layout.Grid as UltraGrid;

			if ( null == grid )
				return;

			SummaryDialog summaryDialog = new SummaryDialog();

			UltraGridColumn column = this.Column;
			UltraGridBase columnGrid = column.Layout.Grid;

			if ( null != columnGrid )
				columnGrid.InitializeInboxControlStyler( summaryDialog.InboxControlStyler );

			BeforeSummaryDialogEventArgs e = new BeforeSummaryDialogEventArgs( column, summaryDialog );

			grid.FireEvent( GridEventIds.BeforeSummaryDialog, e );

			if ( e.Cancel )
				return;

			// Position the dialog right below the header.
			//
			Point location = headerElement.Rect.Location;
			// The dialog opens 5 pixels below the bottom of the header, converted to screen
			// coordinates of the editor container.
			location.Offset( 0, 5 + headerElement.Rect.Height );

			summaryDialog.Location = grid.EditorContainerControl.PointToScreen( location );

			bool summariesChanged = summaryDialog.Show( column );

			grid.FireEvent( GridEventIds.AfterSummaryDialog, new AfterSummaryDialogEventArgs( this.Column, summariesChanged ) );

			// Adding summaries can change row heights, so the scroll position is re-maintained
			// afterwards.
			if ( null != grid.Rows )
				grid.Rows.MaintainScrollPositionHelper();
		}

		#endregion OnClickSummaryRowsButton

		#region Synchronize

		internal override void Synchronize()
		{
			this.Column.Synchronize();
		}

		#endregion Synchronize

		#region OverallOrigin

		internal override int OverallOrigin
		{
			get
			{
				if ( this.column.Band.UseRowLayoutResolved )
					return base.OverallOrigin;

				UltraGridGroup group = this.column.GroupResolved;

				if ( null == group )
					return base.OverallOrigin;

				if ( this.Hidden )
					return 0;

				return this.Origin + group.Header.OverallOrigin;
			}
		}

		#endregion OverallOrigin

		/// <summary>
		/// Contains the Microsoft Active Accessibility (MSAA) properties for the ColumnHeader object.
		/// </summary>
		public class ColumnHeaderAccessibleObject : Infragistics.Win.UltraWinGrid.HeaderBase.HeaderAccessibleObjectBase
		{
			/// <summary>
			/// Creates a ColumnHeader.ColumnHeaderAccessibleObject given a ColumnHeader and the parent AccessibleObject.
			/// </summary>
			/// <param name="columnHeader">System UltraGridColumn to be wrapped in ColumnHeaderAccessibleObject interface</param>
			/// <param name="parent">AccessibleObject (HeadersAccessibleObject) that is parent of this object.</param>
			public ColumnHeaderAccessibleObject( ColumnHeader columnHeader, HeadersCollection.HeadersAccessibleObject parent ) : base( columnHeader, parent )
			{
			}

			/// <summary>
			/// Default Action for HeaderAccessibleObject
			/// </summary>
			/// <value>Default Action is 'Sort' or null depending on whether column is sortable.</value>
			public override string DefaultAction
			{
				get
				{
					// if allows sorting we will return the appropriate value
					//
					if ( this.IsSortingAllowed )
							return SR.GetString( "DefaultAction_SortColumn" );
					else
						return null;
				}
			}

			/// <summary>
			/// Performs the default action associated with this AccessibleObject
			/// </summary>
			public override void DoDefaultAction()
			{
				if ( this.IsSortingAllowed )
				{
					// sort the column
					//
					this.Column.ClickSortIndicator();

					// ensure that the GetChildCount run-time error will not occur.
					// (grid rows not fully painted by the time AccessibleObjects are requested)
					//
					this.GetMarshallingControl().Invalidate();
				}
			}

			/// <summary>
			/// Retrieves the child AccessibleObject at give index, child class determines its possible IAccessible.accChild values, this ColumnHeader has no children
			/// </summary>
			/// <param name="index">Index of child AccessibleObject</param>
			/// <returns>AccessibleObject at given index</returns>
			public override AccessibleObject GetChild( int index )
			{
				// ColumnHeaders themselves do not support children.
				//
				return null;
			}

			/// <summary>
			/// Retrieves the number of children in this object, child class determines what to count as 'children', this ColumnHeader has no children.
			/// </summary>
			/// <returns>The number of children in this object</returns>
			public override int GetChildCount()
			{
				// ColumnHeaders themselves do not support children.
				//
				return 0;
			}

			/// <summary>
			/// Retrieves the child Object that has keyboard focus. If this object itself has focus, returns null.
			/// </summary>
			/// <remarks>Headers never have keyboard focus, so this returns null</remarks>
			/// <returns>Returns null because Headers never have keyboard focus.</returns>
			public override AccessibleObject GetFocused()
			{
				//no headers have focus
				//
				return null;
			}

			/// <summary>
			/// Retrieves the currently selected child, if any. 
			/// </summary>
			/// <returns>Always null because HeaderAccessibleObject is logical, not literal, in that selection means focus.</returns>
			public override AccessibleObject GetSelected()
			{
				return null;
			}

			/// <summary>
			/// Retrieves the accessible object reached by navigating in the indicated direction from this object.
			/// </summary>
			/// <param name="navdir">A value from the AccessibleNavigation enumeration, indicating the direction to navigate.</param>
			/// <exception cref="InvalidEnumArgumentException">navdir is not a valid AccessibleNavigation value.</exception>
			/// <returns>The accessible object reached by navigating to the next direction, or null if there is no adjacent object in the specified navigation direction. </returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				switch( navdir )
				{
					case AccessibleNavigation.FirstChild:		return null;
					case AccessibleNavigation.LastChild:		return null;
				}

				// Navigate to lateral headers only one step - the step cannot be dependant on
				// the new cell's value, controlled by IAccessible.Locate( object
				// begin, object direction ) method.
				//
				NavigateType navtype = NavigateType.Topmost;
				switch( navdir )
				{
					case AccessibleNavigation.Left:
					{
						// When this is the first column on its level within a group, move to
						// the last column on the same level of the previous visible group.
						//
						if ( this.Header.Band.GroupsDisplayed && this.Header.Band.RowLayoutStyle != RowLayoutStyle.GroupLayout &&
							null != this.Column.Group && this.Column.FirstItemInLevel )
						{
							UltraGridGroup prevGroup = this.Column.Group.GetRelatedVisibleGroup( VisibleRelation.Previous );

							if ( null != prevGroup )
							{
								// Only a visible column that ends its level in the previous group
								// and is on the same level qualifies. With no match, navigation
								// stops rather than falling through to the generic Prev lookup.
								for ( int i = 0; i < prevGroup.Columns.Count; i++ )
								{
									UltraGridColumn prevCol = prevGroup.Columns[ i ];

									if ( ! prevCol.Header.Hidden && prevCol.LastItemInLevel && prevCol.Level == this.Column.Level )
										return this.ParentInternal.GetAccessibleObjectFor( prevCol.Header );
								}
							}

							return null;
						}

						navtype = NavigateType.Prev;
						break;
					}

					case AccessibleNavigation.Right:
					{
						// When this is the last column on its level within a group, move to
						// the first column on the same level of the next visible group.
						//
						if ( this.Header.Band.GroupsDisplayed && this.Header.Band.RowLayoutStyle != RowLayoutStyle.GroupLayout &&
							null != this.Column.Group && this.Column.LastItemInLevel )
						{
							UltraGridGroup nextGroup = this.Column.Group.GetRelatedVisibleGroup( VisibleRelation.Next );

							if ( null != nextGroup )
							{
								for ( int i = 0; i < nextGroup.Columns.Count; i++ )
								{
									UltraGridColumn nextCol = nextGroup.Columns[ i ];

									// Unlike Left, this doesn't require FirstItemInLevel. The
									// first visible column on the same level in the next group's
									// column order is taken.
									if ( ! nextCol.Header.Hidden && nextCol.Level == this.Column.Level )
										return this.ParentInternal.GetAccessibleObjectFor( nextCol.Header );
								}
							}

							return null;
						}

						navtype = NavigateType.Next;
						break;
					}

					case AccessibleNavigation.Next:
					{
						// Navigate through all headers of the parent.
						//
						int idx = this.ParentInternal.Headers.IndexOf( this.Header );

						// Next stops at the last header instead of cycling; an index of -1 (header
						// not in the parent list) also yields null.
						if ( idx < 0 || idx >= this.ParentInternal.Headers.Count - 1 )
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( this.ParentInternal.Headers[ idx + 1 ] );
					}
					case AccessibleNavigation.Previous:
					{
						// Navigate through all headers of the parent.
						//
						int idx = this.ParentInternal.Headers.IndexOf( this.Header );

						// Previous returns null for the first header and for a header that isn't
						// in the parent list.
						if ( idx <= 0 )
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( this.ParentInternal.Headers[ idx - 1 ] );
					}
									
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:
					{
						bool groupsDisplayed			= this.Header.Band.GroupsDisplayed && this.Header.Band.RowLayoutStyle != RowLayoutStyle.GroupLayout;

						HeaderBase relatedHeader = null;

						// If groups are displayed then navigate straight to something relavent
						//
						if ( groupsDisplayed &&
							null != this.Column.Group )
						{
							UltraGridGroup atGroup = this.Column.Group;

							// Get the bands and the rect
							int maxIntersectionWidth = 0;
							int columnLeft = this.Column.RelativeOrigin;
							int columnRight = this.Column.Group.OverallWidth + columnLeft;
							
							// Get the columns above or below in the group
							for ( int i = 0; i < atGroup.Columns.Count; i++ )
							{
								UltraGridColumn nextCol = atGroup.Columns[ i ];

								if ( 
									( AccessibleNavigation.Up == navdir && nextCol.Level < this.Column.Level ) ||
									( AccessibleNavigation.Down == navdir && nextCol.Level > this.Column.Level ) )
								{
									// Test for intersection
									int testLeft = nextCol.RelativeOrigin;
									// This is the overlap width of the two horizontal spans. For
									// example, spans [10,110) and [60,200) give min(110,200) -
									// max(10,60) = 50. A negative or zero result means they don't
									// overlap, so that column never becomes the candidate.
									int testWidth = System.Math.Min(testLeft + nextCol.Group.OverallWidth, columnRight) - System.Math.Max(testLeft, columnLeft);

									// If it's larger, use it
									if (testWidth > maxIntersectionWidth)
									{
										maxIntersectionWidth = testWidth;
										relatedHeader = nextCol.Header;
									}
								}
							}
					
							if ( null != relatedHeader ) 
								return this.ParentInternal.GetAccessibleObjectFor( relatedHeader );
								
							// If no column above overlaps, Up moves to the group header. Down has
							// no such fallback.
							if ( AccessibleNavigation.Up == navdir &&
								!this.Column.Group.Header.Hidden )
								return this.ParentInternal.GetAccessibleObjectFor( this.Column.Group.Header );

							return null;
						}

						if ( this.Column.Band.UseRowLayoutResolved )
						{
							HeadersCollection linearHeaders = this.Column.Band.LayoutOrderedVisibleColumnHeadersVertical;
								
							int ourIndex = linearHeaders != null
								? linearHeaders.IndexOf( this.Column.Header )
								: -1;

							if ( AccessibleNavigation.Up == navdir && ourIndex > 0 )
							{
								relatedHeader = linearHeaders[ourIndex - 1];
							}

							if ( AccessibleNavigation.Down == navdir && ourIndex >= 0 && 1 + ourIndex < 
								linearHeaders.Count )
							{
								relatedHeader = linearHeaders[1 + ourIndex];
							}

							if ( null != relatedHeader )
							{
								RowLayoutColumnInfo thisRLColumnInfo = this.Column.RowLayoutColumnInfo;
								RowLayoutColumnInfo relatedRLColumnInfo = relatedHeader.Column.RowLayoutColumnInfo;

								// In row-layout the neighbour in vertical order is only accepted
								// if its X span overlaps this column's span. Otherwise Up/Down
								// would jump to a column that sits diagonally.
								if ( (System.Math.Min(thisRLColumnInfo.OriginXResolved + thisRLColumnInfo.SpanXResolved, 
									relatedRLColumnInfo.OriginXResolved + relatedRLColumnInfo.SpanXResolved) - 
									System.Math.Max(thisRLColumnInfo.OriginXResolved, relatedRLColumnInfo.OriginXResolved)) <= 0 )
										
									relatedHeader = null;
							} 
						}

						// If no column was found, check if it's the
						// band header when moving up
						//
						if ( null == relatedHeader && AccessibleNavigation.Up == navdir &&
							!this.Column.Band.Header.Hidden )
							relatedHeader = this.Column.Band.Header;

						if ( null == relatedHeader )	
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( relatedHeader );
					}
				}

				// Get the related column from the column header
				//
				AccessibleObject relatedAccessibleObject = null;

				// Get the related column and accessible object
				//
				if ( NavigateType.Topmost != navtype )
				{
					UltraGridColumn guess = this.Column.Band.GetRelatedVisibleCol( this.Column, navtype, true );

					// Get the accessible object
					//
					relatedAccessibleObject = this.ParentInternal.GetAccessibleObjectFor( guess.Header );

					// If there is a related accessible object, check if it is a
					// header before the left/right cycle begins again. If so null it.
					// 
					if ( null != relatedAccessibleObject &&
						! this.Bounds.IsEmpty &&
						! relatedAccessibleObject.Bounds.IsEmpty )
					{
						// GetRelatedVisibleCol can wrap around to the other end of the band. A
						// result that lies on the wrong side of this header is treated as no
						// neighbour.
						if ( ( System.Windows.Forms.AccessibleNavigation.Left == navdir && 
							relatedAccessibleObject.Bounds.Right > this.Bounds.Left )
							||
							( System.Windows.Forms.AccessibleNavigation.Right == navdir && 
							relatedAccessibleObject.Bounds.Left < this.Bounds.Right ) )
							relatedAccessibleObject = null;
					}
				}

				return relatedAccessibleObject;
			}

			/// <summary>
			/// Gets the role of the ColumnHeader object, which is 'ColumnHeader'.
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get{ return AccessibleRole.ColumnHeader; }
			}

			/// <summary>
			/// Returns the Column associated with this ColumnHeader.
			/// </summary>
			public UltraGridColumn Column
			{
				get{ return ((ColumnHeader)this.Header).Column; }
			}

			/// <summary>
			/// Returns true if column allow column sorting, false if column does not allow sorting.
			/// </summary>
			private bool IsSortingAllowed
			{
				get
				{
					// no sorting allowed on invisible or disabled columns
					//
					if ( ! this.Column.Header.Hidden && ! this.Column.Header.IsDisabled
						&& this.Column.Header.SortIndicator != Infragistics.Win.UltraWinGrid.SortIndicator.Disabled )
					{
						// must have sorting on
						//
						if ( this.Column.Band.HeaderClickActionResolved == HeaderClickAction.SortSingle ||
							this.Column.Band.HeaderClickActionResolved == HeaderClickAction.SortMulti )
						{
							// Sorting is allowed on this column header
							//
							return true;
						}
					}

					return false;
				}
			}
		}

		#region GetResizeRange
		internal override void GetResizeRange( ref int minWidth, ref int maxWidth )
		{			
			UltraGridColumn column	= this.Column;

			// call the column's GetResizeRange
			//
			column.GetResizeRange( ref minWidth, ref maxWidth );

			// if the column is smaller than the header then into account the
			// row selector since we can incldue the space occupied by them
			//
			int columnExtent = column.Extent;
			int headerExtent = this.Extent;

			// The call to the column's GetResizeRange() above doesn't take into account
			// the extra space at the beginning of the header if its first visible
			// header in the band and the row selectors are displaying in the headers.
			//
			if ( columnExtent != headerExtent &&
				RowSelectorHeaderStyle.ExtendFirstColumn == this.Band.RowSelectorHeaderStyleResolved )
				minWidth +=  headerExtent - columnExtent;
		}
		#endregion GetResizeRange

		#region InitSynchronization
		internal override void InitSynchronization()
		{
			UltraGridColumn column = this.Column;

			column.synchronizedWidth = 0;

			column.isSynchronized = false;
										
			// Bump the column header height version number as well because the synchronization 
			// might increase the height.
			//
			if ( column.Band.WrapHeaderTextResolved && null != column.Layout )
				column.Layout.BumpColumnHeaderHeightVersionNumber( );
		}
		#endregion InitSynchronization
        
		#region GetRelativeColSyncPosition

		internal override int GetRelativeColSyncPosition( UltraGridColumn column )
		{
			if ( column != this.Column )
				return -1;

			// A single column header occupies ColSpan sync positions, and this returns the last
			// one (0-based). A hidden column, or a column other than this header's, has none and
			// yields -1.
			return column.HiddenResolved ? -1 : column.ColSpan - 1;
		}
		#endregion // GetRelativeColSyncPosition

		#region GetTotalColSyncPositions

		internal override int GetTotalColSyncPositions( ColScrollRegion exclusiveRegion )
		{
			UltraGridColumn column = this.Column;
	
			// A header counts toward the total only in its own exclusive scroll region. A null
			// region matches headers that have none.
			return !column.HiddenResolved 
				&& exclusiveRegion == this.ExclusiveColScrollRegion ? column.ColSpan : 0;
		}
		#endregion // GetTotalColSyncPositions

		#region InternalSetWidth
		
		internal override void InternalSetWidth( int newWidth, bool autofit )
		{
			// if we are the first item we need to remove extra padding
			//
			if ( this.FirstItem )
				newWidth -= this.Band.RowSelectorExtent;

			// If this call is made from the SetWidth() method (i.e. autofit flag is false),
			// then honor the lock width, otherwise not.
			//
			if ( autofit )
				this.Column.SetWidth( newWidth, false, !autofit, true, true, true, false, true );
			else
				this.Column.SetWidth( newWidth, true, !autofit, true, true, true );
		}

		#endregion // InternalSetWidth	
    
		#region AllowSwapping

		internal override bool AllowSwapping
		{
			get { return this.Column.AllowSwapping; }
		}
		#endregion // AllowSwapping

		#region IsValidDropArea

		// Checks the column moving settings and validates the drop based upon 
		// band membership
		//
		internal override bool IsValidDropArea(DropLocationInfo dropLocationInfo, Point point)
		{
			UltraGridLayout layout = this.Column.Layout;
			ColScrollRegionsCollection scrollRegions = layout.GetColScrollRegions(false);

			// Make sure that the header is dragged within the scroll region it belongs to.
			//
			if ( null != scrollRegions )
			{
				ColScrollRegion exclusiveRegion = this.ExclusiveColScrollRegionResolved;
				
				ColScrollRegion scrollRegion = scrollRegions.GetRegionFromOrigin( point.X );
				
				if ( scrollRegion == null )
					return false;

				if ( exclusiveRegion != null )
				{
					// A header bound to an exclusive region may only be dropped inside that same
					// region. Regions are compared by SafeOrigin.
					if ( !scrollRegion.IsExclusive || scrollRegion.SafeOrigin != exclusiveRegion.SafeOrigin )
						return false;
				}
				else
				{
					// A non-exclusive header can't be dropped into an exclusive region, except in
					// card view or when autofit is on for all columns.
					if ( scrollRegion.IsExclusive && ! this.Band.CardView 
						&& !this.Band.Layout.AutoFitAllColumns )
						return false;
				}
			}

			AllowColMoving allowColMoving = this.Band.AllowColMovingResolved;

			bool b = false;
			
			// If a column is being dropped upon
			//
			if ( dropLocationInfo.IsDropTargetColumn )
			{
				ColumnHeader columnHeader = dropLocationInfo.ColumnHeader;

				if ( null != columnHeader )
				{
					UltraGridGroup columnGroup = columnHeader.Group;

					bool isDesignMode = false;

					UltraGridBase grid = layout.Grid;

					if ( null != grid )
						isDesignMode = grid.DesignMode && AllowColMoving.NotAllowed == allowColMoving;

					if ( ( AllowColMoving.WithinGroup == allowColMoving || isDesignMode )
						&& null != columnGroup )
					{
						// Only valid target if the columnGroup is the same as our associated column's 
						// group.
						//
						if ( columnGroup == this.Group )
							b = true;
						else
							b = false;
					}
					else if ( AllowColMoving.WithinBand == allowColMoving || 
						AllowColMoving.WithinGroup == allowColMoving && null == columnGroup || isDesignMode )
					{
						// allow column/column movement only within a band 
						//
						UltraGridBand band = dropLocationInfo.GridItem.Band;
						UltraGridBand myBand = this.Band;

						b = ( band == myBand );

						// Disable dragging a fixed header onto a scrolling or vice versa.
						//
						if ( Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None == this.FixedHeaderIndicatorResolved 
							&& b && null != columnHeader )
							b = this.FixedResolved == columnHeader.FixedResolved;
					}
				}
			}
			else if ( dropLocationInfo.IsDropTargetGroup 
				|| dropLocationInfo.IsDropTargetEmptyLevel )
			{
				// If a group is being dropped, then check to see if it belongs to this
				// column's group or not. In other words allow drag and drop only within 
				// a group.
				//
				UltraGridGroup targetGroup = dropLocationInfo.GroupHeader.Group;

				// A group from another band is never a valid target, whatever the moving setting.
				if ( null != targetGroup && targetGroup.Band != this.Band )
					return false;
                
				if ( AllowColMoving.WithinGroup == allowColMoving 
					&& null != targetGroup )
					b = ( targetGroup == this.Group );
				else if ( allowColMoving == AllowColMoving.WithinBand )
				{
					b = true;

					// Disable dragging a fixed header onto a scrolling or vice versa.
					//
					if ( Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None == this.FixedHeaderIndicatorResolved )
						b = null != targetGroup && null != targetGroup.Header 
							&& this.FixedResolved == targetGroup.Header.FixedResolved;
				}
			}

			
			return b;
		}

		#endregion IsValidDropArea

		#region CreateSwapList
		
		// override CreateSwapList to allow the column to check
		// this command's allow swapping property
		//
		internal override void CreateSwapList(ValueList swapDropDown)
		{
			this.Column.CreateSwapList( swapDropDown );
		}
		#endregion CreateSwapList

		#region Swap

		// override Swap to allow the column to perform the swap
		//
		internal override void Swap(HeaderBase swapItem)
		{
			this.Column.Swap(swapItem.Column);
		}

		#endregion Swap		
	
		#region StartDragNoSelection

		internal bool StartDragNoSelection()
		{
			return this.StartDragNoSelection( false );
		}

		internal bool StartDragNoSelection( bool isGroupByButton )
		{
			UltraGridColumn column						= this.Column;
			UltraGrid grid								= column.Layout.Grid as UltraGrid;
			UltraGridBand band							= this.Band;

			if ( null == grid || true == this.IsDisabled )
				return false;

			if ( band.UseRowLayoutResolved )
			{
				grid.StartGridBagLayoutDrag( column, isGroupByButton );

				// We have to call ColumnChooser_OnDragStart here also, since
				// we return here.
				if (band.Layout.GroupByBox.HiddenResolved)
				{
					grid.ColumnChooser_OnDragStart();

					// We are not going to handle the DragEffect
					return true;
				}
			}

			DragStrategyColumn dragStrategy = new DragStrategyColumn( band, grid, isGroupByButton );

			// Create a new dragstrategy and initialize it
			//
			if ( dragStrategy.BeginDrag(this) )				
			{
				// Get the DragEffect
				//
				DragEffect effect = grid.DragEffect;

				// Setup the DragEffect with the DragStrategy and display it
				//
				if ( null != effect )
				{
					effect.Setup( dragStrategy );
					effect.Display();

					// The column chooser is only notified once the drag effect is actually shown.
					// A failed BeginDrag or a missing effect returns false without notifying it.
					grid.ColumnChooser_OnDragStart();
					return true;
				}
			}

			return false;
		}

		#endregion StartDragNoSelection

		#region StartDrag

		internal bool StartDrag()
		{
			UltraGridColumn column						= this.Column;
			UltraGrid grid								= column.Layout.Grid as UltraGrid;
			UltraGridBand band							= this.Band;

			if ( null == grid || true == this.IsDisabled )
				return false;

			Selected selected	= grid.Selected;
			if ( null == selected )
				return false;
			
			bool colsSelectable = this.Band != null && SelectType.None != this.Band.SelectTypeColResolved;

            if (this.Band.UseRowLayoutResolved)
            {
                if (colsSelectable)
                {
                    // If the headers are to be dragged separate from cells, then we just want to
                    // check columns rather than cells.
                    // 
                    if (this.Band.AreColumnHeadersInSeparateLayoutArea)
                    {
                        // In row-layout with selectable columns, a drag only starts when exactly
                        // one column (separate header area) or one cell is selected.
                        if (selected.Columns.Count != 1)
                            return false;
                    }
                    else if (selected.Cells.Count != 1)
                        return false;
                }

                grid.StartGridBagLayoutDrag(column, false);

                // When users drag a header onto the column chooser, we need to hide the 
                // column if the column is not already hidden.
                //
                if (band.Layout.GroupByBox.HiddenResolved)
                {
                    grid.ColumnChooser_OnDragStart();

                    // We are not going to handle the DragEffect
                    return true;
                }
            }

			if(colsSelectable)
			{
				// With column selection enabled, a drag needs at least one selected column.
				if ( null == selected.Columns || 0 == selected.Columns.Count )
					return false;
			}

			DragStrategyColumn dragStrategy = new DragStrategyColumn( band, grid );

			// Create a new dragstrategy and initialize it
			//
			if ( dragStrategy.BeginDrag( this ) )				
			{
				// Get the DragEffect
				//
				DragEffect effect = grid.DragEffect;

				// Setup the DragEffect with the DragStrategy and display it
				//
				if ( null != effect )
				{
					effect.Setup( dragStrategy );
					effect.Display();

					// When users drag a header onto the column chooser, we need to hide the 
					// column if the column is not already hidden.
					//
					grid.ColumnChooser_OnDragStart( );

					return true;
				}
			}

			return false;
		}

		#endregion StartDrag

		// Need to set the RelativeOrigin and also set SafeOrigin.
		//
		internal override void SetOrigin( int origin )
		{
			// The column keeps its own copy of the origin, so both must be set together or the
			// header and the cells drift apart.
			base.SetOrigin( origin );

			this.Column.RelativeOrigin = origin;
		}

		internal override void AddColsToSyncColsList( SynchedBandAbove pSynchedBandAbove )
		{
			// Return if the pSynchedBandAbove is null or if this header is hidden.
			//
			if ( null == pSynchedBandAbove || this.Hidden )
				return;

			// Get the column above this who's band is the synchronized band above.
			//
			int syncPosition = this.Band.GetSyncPosition( this.column );
			UltraGridColumn columnAbove	= null;
			SynchedBandAbove synchedBandAbove = pSynchedBandAbove;
			UltraGridColumn column = this.Column;
			ColScrollRegion exclRegion = this.ExclusiveColScrollRegion;

			// If we were not able to find the column above, then walk further up the hierarchy
			// of synched bands looking for the column above.
			// 
			while ( synchedBandAbove != null && null == columnAbove )
			{
				columnAbove = synchedBandAbove.Band.GetColAtSyncPosition( syncPosition, column.LevelResolved,
					exclRegion );
				synchedBandAbove = synchedBandAbove.synchedBandAbove;
			}

			// If the column above was found, then insert this column right after the column above into
			// the synchronized columns chain.
			//
			if ( null != columnAbove )
				column.InsertAfterLinkedList( columnAbove );
		}

		internal override UltraGridColumn GetColAtRelativeSyncPosition( int nRelativeSyncPosition,
			int nLevel, int nTotalSyncPositions, ColScrollRegion exclusiveRegion )
		{
			UltraGridColumn col = this.column;

			// This returns the column only if it ends at the requested relative position, sits on
			// the requested level and belongs to the same exclusive region.
			return col.HiddenResolved 
				|| col.ColSpan - 1 != nRelativeSyncPosition
				|| col.LevelResolved != nLevel
				|| exclusiveRegion != col.Header.ExclusiveColScrollRegion ? null : col;
		}

		internal override Activation ActivationResolved 
		{
			get
			{
				return this.column.ActivationResolved;
			}
		}

		#region SortIndicator

		internal override SortIndicator SortIndicator
		{
			get
			{
				// Simply delegate to the column.
				//
				return this.column.SortIndicator;
			}
		}
		#endregion SortIndicator

		#region SelectChangeType
		
		internal override SelectChange SelectChangeType
		{
			get
			{
				return SelectChange.Col;
			}
		}
		#endregion // SelectChangeType

		/// <summary>
		/// Creates a copy of this column header without its appearance holder.
		/// </summary>
		internal ColumnHeader Clone()
		{
			ColumnHeader columnHeader = 
				(ColumnHeader)base.MemberwiseClone();

			// The clone shares every other field with the source, but its appearance holder is
			// dropped so the two headers don't share one appearance holder instance.
			columnHeader.appearanceHolder = null;
			return columnHeader;
		}

		#region ISerializable.GetObjectData
		[ SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter) ]		
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Serialize our base classes properties.
			//
			this.GetObjectData( info, context );

			// Only non-default checkbox settings are written, matching what the deserialization
			// constructor reads.
			if ( this.ShouldSerializeCheckBoxVisibility() )
				Utils.SerializeProperty( info, serializationTag, this.CheckBoxVisibility );

			if ( this.ShouldSerializeCheckBoxAlignment() )
				Utils.SerializeProperty( info, serializationTag2, this.CheckBoxAlignment );

			if ( this.ShouldSerializeCheckBoxSynchronization() )
				Utils.SerializeProperty( info, serializationTag3, this.CheckBoxSynchronization );
		}
		#endregion // ISerializable.GetObjectData

		#region SelectionStrategyDefault

		internal override ISelectionStrategy SelectionStrategyDefault 
		{ 
			get
			{
				return ((ISelectionStrategyProvider)this.Band).SelectionStrategyColumn;
			}
		}
		#endregion // SelectionStrategyDefault

		#region AddToCollection

		internal override void AddToCollection( Selected selected )
		{
			// This throws on null. RemoveFromCollection has no such check.
			if ( selected == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_112" ) );

			selected.Columns.InternalAdd( this );
		}

		#endregion //AddToCollection

		#region RemoveFromCollection

		internal override void RemoveFromCollection( Selected selected )
		{
			selected.Columns.Remove( this );
		}

		#endregion //RemoveFromCollection

		#region SetInitialSelection

		internal override void SetInitialSelection( Selected currentSelection, Selected initialSelection )
		{
			if ( currentSelection.Columns != null )
			{
				foreach ( ColumnHeader ch in currentSelection.Columns )
					initialSelection.Columns.InternalAdd( ch );
			}
		}

		#endregion //SetInitialSelection

		#region VisiblePositionWithinBand

		/// <summary>
		/// Returns the visible position of the header within the band, for instance this will include the group headers (read-only).
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int VisiblePositionWithinBand
		{
			get
			{
				int index = -1;
				UltraGridColumn column = this.Column;

				if ( this.Band.GroupsDisplayed
					&& this.Band.RowLayoutStyle != RowLayoutStyle.GroupLayout )
				{
					if ( column.Group != null )
					{
						index = column.Group.Columns.IndexOf( column );

						// The position is the index within the column's group plus the column
						// counts of all groups ordered before it. For example, groups of 3 and 4
						// columns before it and index 2 in its own group give 9.
						for ( int i = 0; i < this.Band.OrderedGroupHeaders.Count; i++ )
						{
							UltraGridGroup group = this.Band.OrderedGroupHeaders[ i ].Group;

							if ( group == column.Group )
								break;

							index += group.Columns.Count;
						}
					}
				}
				else
				{
					index = this.Band.OrderedColumnHeaders.IndexOf( column.Header );
				}

				return index;
			}
		}

		#endregion //VisiblePositionWithinBand

		#region CalcSelectionRange

		// calcSelectionRange is called to determine what new rows are between this header
		// and the pivot item.
		//
		internal override void CalcSelectionRange( Selected newSelection, 
			bool clearExistingSelection, bool select, Selected initialSelection )
		{
			// see if there is a pivot item
			//
			GridItemBase pivotItem = this.Band.Layout.Grid.ActiveColScrollRegion.GetPivotItem();

			UltraGridColumn column = this.Column;

			ColumnHeader pivotHeader = pivotItem as ColumnHeader;

			if ( pivotItem is GroupHeader )
			{
				UltraGridGroup pivotItemGroup = ((GroupHeader)pivotItem).Group;
				UltraGridGroup currentGroup = column.GroupResolved;

				if ( pivotItemGroup != currentGroup )
				{
					UltraGridColumn col;

					// When the pivot is a different group, the range ends at the edge of that
					// group that faces this column. That is the last selectable column if the
					// pivot group lies after this one, otherwise the first.
					if ( pivotItemGroup.Header.VisiblePosition > currentGroup.Header.VisiblePosition )
						col = pivotItemGroup.LastSelectableColumn;
					else
						col = pivotItemGroup.FirstSelectableColumn;

					if ( null != col )
						pivotHeader = col.Header;
				}
				else
				{
					UltraGridColumn col = pivotItemGroup.FirstSelectableColumn;
					if ( null != col )
						pivotHeader = col.Header;
				}
			}

			// if a pivot header wasn't found then return
			//
			if ( null == pivotHeader )
				return;

			if ( this.Band.UseRowLayoutResolved )
			{
				// When the selection is extended rather than replaced, existing rows, cells and
				// columns are carried over first so the range is added on top of them.
				if ( ! clearExistingSelection )
				{
					UltraGrid grid = this.Band.Layout.Grid as UltraGrid;
					Selected initialSelection2 = null != grid && grid.HasSelectedBeenAllocated ? grid.Selected : null;

					if ( null != initialSelection2 )
					{
						foreach ( UltraGridRow row in initialSelection2.Rows )
							newSelection.Rows.InternalAdd( row );

						foreach ( UltraGridCell cell in initialSelection2.Cells )
							newSelection.Cells.InternalAdd( cell );
					}

					foreach ( ColumnHeader ch in initialSelection.Columns )
						newSelection.Columns.InternalAdd( ch );
				}

				if ( pivotHeader == this )
				{
					if ( ! newSelection.Columns.Contains( this ) )
						newSelection.Columns.InternalAdd( this );

					return;
				}

				UltraGridBand band = this.Band;
				ColumnHeader header1 = pivotHeader;
				ColumnHeader header2 = this;
				HeadersCollection orderedHeaders = band.LayoutOrderedVisibleColumnHeaders;
				
				if ( null != orderedHeaders )
				{
					if ( orderedHeaders.Contains( header1 ) && orderedHeaders.Contains( header2 ) )
					{
						// Every enabled header whose rect meets the bounding box of the pivot and
						// this header is selected, which mirrors a rubber-band selection in the
						// row-layout grid.
						Rectangle r = Rectangle.Union(
							header1.Column.RowLayoutColumnInfo.CachedHeaderRect,
							header2.Column.RowLayoutColumnInfo.CachedHeaderRect );

						for ( int i = 0; i < orderedHeaders.Count; i++ )
						{
							ColumnHeader ch = (ColumnHeader)orderedHeaders[i];

							Rectangle r2 = ch.Column.RowLayoutColumnInfo.CachedItemRectHeader;

							// Shrinking by 1 pixel on each side keeps headers that only share an
							// edge with the box from being selected.
							r2.Inflate( -1, -1 );

							if ( ! ch.IsDisabled && r.IntersectsWith( r2 ) && ! newSelection.Columns.Contains( ch ) )
								newSelection.Columns.InternalAdd( ch );
						}
					}
				}

				return;
			}

			// get the headers
			//
			HeadersCollection headers = this.GetHeadersForSelection( select, pivotHeader);

			for ( int i = 0; i < headers.Count; i++ )
				newSelection.Columns.InternalAdd((ColumnHeader)headers[i]);

			headers = null;

			// if we aren't clearing the existing add them all to the new columns collection
			//
			if ( ! clearExistingSelection )
			{
				int currentVisPos = column.InternalGetVisiblePosition();
				int dropVisPos    = pivotHeader.VisiblePosition;

				foreach ( ColumnHeader columnHeader in initialSelection.Columns )
				{
					int visPos = columnHeader.VisiblePosition;

					// compare the visible position to make sure the header isn't in the new
					// range.
					//
					if ( currentVisPos > dropVisPos )
					{
						if ( visPos < dropVisPos || visPos > currentVisPos )
							newSelection.Columns.InternalAdd( columnHeader );
					}
					else
					{
						if ( visPos < currentVisPos || visPos > dropVisPos )
							newSelection.Columns.InternalAdd( columnHeader );
					}
				}
				// Do the same thing for rows and cells as well as columns.
				//
				UltraGrid ultraGrid = this.Band.Layout.Grid as UltraGrid;
				if ( null != ultraGrid )
				{
					foreach ( UltraGridRow row in ultraGrid.Selected.Rows )
						newSelection.Rows.InternalAdd( row );

					foreach ( UltraGridCell cell in ultraGrid.Selected.Cells )
						newSelection.Cells.InternalAdd( cell );
				}
			}
		}

		#endregion CalcSelectionRange

		#region InternalSelect

		internal override void InternalSelect( bool value )
		{
			// ignore the call if we are already the desired state
			//
			if ( this.selectedValue != value )
			{
				this.selectedValue = value;

				UltraGridColumn column		= this.Column;

				// if we are in a group override the selected flag for the column
				// passing in false
				//
				UltraGridGroup group = column.GroupResolved;
				if ( null != group )
				{
					// Deselecting any column clears the group header's selected flag. The group
					// header is only set when every column in the group is selected.
					if ( ! value )
						group.Header.SetSelectedFlag( value );
					else if ( value )
					{
						// if all the peer columns need to be true to set the group's
						// header to true
						//
						bool groupSelected = true;

						foreach ( UltraGridColumn col in group.ColumnsResolved )
						{
							if ( ! col.Header.Selected )
							{
								groupSelected = false;
								break;
							}
						}

						if ( groupSelected )
							group.Header.SetSelectedFlag( value );
					}
				}

				// update the column
				//
				column.NotifyPropChange( PropertyIds.Selected, null );
				
				// Bump the cell child elements cache version so we 
				// clear out the cached group cells collection.
				//
				column.BumpCellChildElementsCacheVersion();
			}
		}

		#endregion InternalSelect

		#region GetColumn

		internal override UltraGridColumn GetColumn()
		{
			return this.column;
		}

		#endregion GetColumn

		#region DefaultVisiblePosition

		internal override int DefaultVisiblePosition
		{
			get
			{
				// This is -1 when the header isn't attached to a column in a band. Otherwise it
				// defaults to the column's index.
				return  null == this.column || null == this.column.Band
					? -1
					: this.column.Index;
			}
		}

		#endregion //DefaultVisiblePosition

		#region VisiblePosition

		/// <summary>
		/// Returns or sets the integer specifying position in visible header sequence of the column that the header represents.
		/// </summary>
		/// <remarks>
		/// <p class="body">Column headers are assigned sequential integers from zero as the value of the VisiblePosition property. You can determine the relative position of two column headers by comparing their visible position values. The VisiblePosition property is volatile in nature.</p>
		/// </remarks>
		/// <seealso cref="InternalGetVisiblePosition"/>
		/// <seealso cref="UltraGridBand.ColHeadersVisible"/>
		public override int VisiblePosition
		{
			get
			{
				// If we are associated with a column, then attempt to get the 
				// position from the column.
				if ( null != this.column && null != this.column.Band )
				{
					int serializedPosition = this.SerializedVisiblePosition;
					int colPosition = this.column.InternalGetVisiblePosition();
					// The column's live position wins when it is non-negative. The field is only a
					// fallback for a header without a column or band, or when the column reports a
					// negative position.
					if ( colPosition >= 0 )
						return colPosition;
				}

				return this.visiblePos;
			}
			set
			{
				this.SetVisiblePosition( value, false );
			}
		}


		/// <summary>
		/// Sets the visible position of the header to the specified visible position.
		/// </summary>
		/// <param name="visiblePosition">Specifies the new visible position. Have to be a non-negative integer.</param>
		/// <param name="raiseColPosChangedNotifications">
		/// <para class="body">
		/// Setting this parameter to true will cause the grid to fire BeforeColPosChanged and AfterColPosChanged events around
		/// the change. If the grid is displaying a column chooser, then this will cause the column chooser dialog to pop up
		/// when BeforeColPosChanged event has cancel parameter set to false. However AfterColPosChanged event will still be fired
		/// but the visible position would not have actually changed.
		/// </para>
		/// <para class="body">Thus to ensure that the BeforeColPosChanged and AfterColPosChanged events are invoked and yet to disable the 
		/// grid's column chooser dialog popping up, pass in false for the raiseColPosChangedNotifications parameter.</para>
		/// <seealso cref="UltraGridBase.ColumnChooserSettings"/>
		/// </param>
		/// <remarks>
		/// <para class="body">Column headers are assigned sequential integers from zero as the value of the VisiblePosition property. You can determine the relative position of two column headers by comparing thier visible position values. The VisiblePosition property is volatile in nature.</para>
		/// </remarks>
		/// <seealso cref="InternalGetVisiblePosition"/>
		/// <seealso cref="UltraGridBand.ColHeadersVisible"/>
		public void SetVisiblePosition( int visiblePosition, bool raiseColPosChangedNotifications )
		{
			if ( null == this.column || null == this.column.Band )
			{
				// Handle the case where we are not associated with a column
				this.visiblePos = visiblePosition;
			}
			else
			{
				// Fire BeforeColPosChanged and AfterColPosChanged events if asked to.
				//
				// -------------------------------------------------------------------------
				bool colsMoved = false;

				if ( raiseColPosChangedNotifications )
				{
					UltraGridBase grid = this.Layout == null ? null : this.Layout.Grid;

					// The Before and After events only fire when the position actually changes and
					// a grid exists. After fires even if a Before handler asked to cancel.
					if ( this.column.InternalGetVisiblePosition( ) != visiblePosition
							&& null != grid )
					{
						BeforeColPosChangedEventArgs e = 
							new BeforeColPosChangedEventArgs( Infragistics.Win.UltraWinGrid.PosChanged.Moved, 
							new ColumnHeader[]{ this } );

						grid.FireBeforeColPosChanged( e );

						colsMoved = true;
					}
				}

				// The column is moved first, and the base value is then read back from the column.
				// The serialized position therefore reflects whatever the column settled on, which
				// may differ from the requested value.
				this.column.InternalSetVisiblePosition( visiblePosition );

				// If we are associated with a column, then sync up the
				// base setting. We have this so we can serialize it out
				//
				base.VisiblePosition = this.column.InternalGetVisiblePosition();

				if ( colsMoved )
				{
					AfterColPosChangedEventArgs e = new AfterColPosChangedEventArgs( 
						Infragistics.Win.UltraWinGrid.PosChanged.Moved, new ColumnHeader[]{ this } );

					UltraGridBase grid = this.Layout == null ? null : this.Layout.Grid;

					if ( null != grid )
						grid.FireAfterColPosChanged( e );
				}
				// -------------------------------------------------------------------------
			}
		}

		/// <summary>
		/// Returns a flag that indicates whether we should be serialized (read-only)
		/// </summary>
		protected override bool ShouldSerializeVisiblePosition()
		{
			// A column that belongs to a group doesn't serialize the header's visible position.
			if (null != this.column)
			{
				// A column in a group, or one carrying a group id, doesn't persist its header
				// position.
				if (this.column.Group != null || this.column.GroupId != 0)
					return false;
			}

			// A header with no column position (-1) is persisted only if an explicit position was
			// recorded.
			if ( this.DefaultVisiblePosition < 0 )
				return this.SerializedVisiblePosition >= 0;

			return true;
		}

		#endregion VisiblePosition

		#region SizeResolved

		/// <summary>
		/// Returns the resolved size of the ColumnHeader (read-only).
		/// </summary>
		/// <remarks>
		/// <para class="body">Size is a read-only value computed from the header's Width and Height property values.</para>
		/// </remarks>
		/// <seealso cref="Height"/> <seealso cref="ColumnHeader.Width"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override System.Drawing.Size SizeResolved
		{
			get
			{			
				UltraGridBand band = this.Band;

				if ( null == band )
					return System.Drawing.Size.Empty;

				if ( band.UseRowLayoutResolved)
					return this.Column.RowLayoutColumnInfo.CachedItemRectHeader.Size;

				return new Size( this.Column.Width, this.Height );
			}
		}
		#endregion // SizeResolved

		#region HiddenResolved

		// Checks the ColHeadersVisible property and LabelPosition as well as the Hidden
		// property of the column.
		//
		internal bool HiddenResolved
		{
			get
			{
				UltraGridColumn column = this.Column;
				UltraGridBand band	   = this.Band;

				// Consider the header hidden if LabelPosition is set to None in row-layout.
				//
				if ( null != band && null != column )
				{
					if ( this.Hidden )
						return true;

					// In row-layout a header is hidden when its label position resolves to None.
					// ColHeadersVisible is only checked outside row-layout.
					if ( band.UseRowLayoutResolved )
						return LabelPosition.None == column.RowLayoutColumnInfo.LabelPositionResolved;

					if ( ! band.ColHeadersVisible )
						return true;
				}

				return false;
			}
		}

		#endregion // HiddenResolved

		internal override TextOrientationInfo DefaultTextOrientation
		{
			get
			{
				return null != this.Band ? this.Band.ColumnHeaderTextOrientationResolved : null;
			}
		}

		#region ShouldSerialize

		/// <summary>
		/// Determines if any properties have been set on an instance of the ColumnHeader
		/// </summary>
		protected internal override bool ShouldSerialize()
		{
			if ( base.ShouldSerialize() )
				return true;

			if ( this.ShouldSerializeCheckBoxAlignment() )
				return true;

			if ( this.ShouldSerializeCheckBoxSynchronization() )
				return true;

			return this.ShouldSerializeCheckBoxVisibility();
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to their default values
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			this.ResetCheckBoxAlignment();

			this.ResetCheckBoxSynchronization();

			this.ResetCheckBoxVisibility();
		}

		#endregion Reset

		#region CheckBoxVisibility

		/// <summary>
		/// Determines whether the CheckBox is shown in the header or not.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxVisibility"/></p>
		/// </remarks>
		[LocalizedDescription("LD_HeaderCheckBoxVisibility")] // "Determines whether the CheckBox is shown in the header or not."
		public HeaderCheckBoxVisibility CheckBoxVisibility
		{
			get
			{
				return this.checkBoxVisibility;
			}
			set
			{
				if ( this.checkBoxVisibility != value )
				{
					GridUtils.ValidateEnum( typeof( HeaderCheckBoxVisibility ), value );

					this.checkBoxVisibility = value;

					this.DirtyHeaderUIElements(null);

					this.NotifyPropChange( PropertyIds.HeaderCheckBoxVisibility, null );
				}
			}
		}

		#endregion CheckBoxVisibility

		#region CheckBoxAlignment

		/// <summary>
		/// Determines the alignment of the CheckBox within the header.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxAlignment"/></p>
		/// </remarks>
		[LocalizedDescription("LD_HeaderCheckBoxAlignment")] // "Determines the alignment of the CheckBox within the header."
		public HeaderCheckBoxAlignment CheckBoxAlignment
		{
			get
			{
				return this.checkBoxAlignment;
			}
			set
			{
				if ( this.checkBoxAlignment != value )
				{
					GridUtils.ValidateEnum( typeof( HeaderCheckBoxAlignment ), value );

					this.checkBoxAlignment = value;

					// We need to mark the cached band properties dirty since we may have
					// cached values on the band which we want to re-cache.
					StyleUtils.DirtyCachedPropertyVals( this.Band );

					// Set dirty every UIElement for this Header because something could have changed
					// to effect the layout.  The next time scroll occurs or the element needs to be 
					// rendered the changes will show up in the correct layout.
					this.DirtyHeaderUIElements(null);
	
					// Notify our listeners that something has changed.
					this.NotifyPropChange( PropertyIds.HeaderCheckBoxAlignment, null );
				}
			}
		}

		#endregion CheckBoxAlignment

		#region CheckBoxSynchronization

		/// <summary>
		/// Determines the on/off towards checked/unchecked synchronization for the CheckBoxes in the header.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxSynchronization"/></p>
		/// </remarks>
		[LocalizedDescription("LD_HeaderCheckBoxSynchronization")] // "Determines the on/off towards checked/unchecked synchronization for the CheckBoxes in the header."
		public HeaderCheckBoxSynchronization CheckBoxSynchronization
		{
			get
			{
				return this.checkBoxSynchronization;
			}
			set
			{
				if ( this.checkBoxSynchronization != value )
				{
					GridUtils.ValidateEnum( typeof( HeaderCheckBoxSynchronization ), value );

					this.checkBoxSynchronization = value;
	
					// Notify our listeners that something has changed.
					this.NotifyPropChange( PropertyIds.HeaderCheckBoxSynchronization, null );
				}
			}
		}

		#endregion CheckBoxSynchronization

		#region CheckBoxVisibilityResolved

		/// <summary>
		/// The resolved setting for determining whether the CheckBox is shown in the header or not.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxVisibility"/></p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeaderCheckBoxVisibility CheckBoxVisibilityResolved
		{
			get
			{
				if ( this.ShouldSerializeCheckBoxVisibility() )
					return this.CheckBoxVisibility;
				else if ( null != this.Band )
					return this.Band.HeaderCheckBoxVisibilityResolved;

				return HeaderCheckBoxVisibility.Never;
			}
		}
		#endregion CheckBoxVisibilityResolved

		#region CheckBoxAlignmentResolved

		/// <summary>
		/// The resolved setting for determining the alignment of the CheckBox within the header.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxAlignment"/></p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeaderCheckBoxAlignment CheckBoxAlignmentResolved
		{
			get
			{
				HeaderCheckBoxAlignment headerCheckBoxAlignment = HeaderCheckBoxAlignment.Default;

				if ( this.ShouldSerializeCheckBoxAlignment() )
				{
					// If the Alignment was set to Center, then we have no room for the caption.
					// So use the default based on Orientation.
					if(this.checkBoxAlignment == HeaderCheckBoxAlignment.Center && this.Caption.Length > 0)
						return this.DefaultHeaderCheckBoxAlignmentBasedOnTextOrientationResolved;

					return this.checkBoxAlignment;
				}
				else if ( null != this.Band )
				{
					headerCheckBoxAlignment = this.Band.HeaderCheckBoxAlignmentResolved;

					// If the headerCheckBoxAlignment is set to Default for the band
					// then use the default based on Orientation.
					if(headerCheckBoxAlignment == HeaderCheckBoxAlignment.Default)
						headerCheckBoxAlignment = this.DefaultHeaderCheckBoxAlignmentBasedOnTextOrientationResolved;

					// If the Alignment was set to Center, then we have no room for the caption.
					// So use the default based on Orientation.
					if(headerCheckBoxAlignment == HeaderCheckBoxAlignment.Center && this.Caption.Length > 0)
						headerCheckBoxAlignment = this.DefaultHeaderCheckBoxAlignmentBasedOnTextOrientationResolved;

					return headerCheckBoxAlignment;
				}

				return this.DefaultHeaderCheckBoxAlignmentBasedOnTextOrientationResolved;
			}
		}

		/// <summary>
		/// Returns the default CheckBoxAlignment based on this Header's TextOrientation
		/// </summary>
		private HeaderCheckBoxAlignment DefaultHeaderCheckBoxAlignmentBasedOnTextOrientationResolved
		{
			get
			{
				// If the header doesn't have a caption, then its a special case
				if(this.Caption.Length == 0)
					return HeaderCheckBoxAlignment.Center;

                // Horizontal or unknown text flow puts the checkbox on the left. Vertical flow
                // puts it on top.
                if (this.TextOrientationResolved == null || this.TextOrientationResolved.FlowDirection == TextFlowDirection.Horizontal)
					return HeaderCheckBoxAlignment.Left;

				return HeaderCheckBoxAlignment.Top;				
			}
		}


		#endregion CheckBoxAlignmentResolved

        #region CheckBoxSynchronizationResolved

        /// <summary>
		/// The resolved setting for determining the on/off towards checked/unchecked synchronization for the CheckBoxes in the header.
		/// </summary>
		/// <remarks>
		/// <p><seealso cref="UltraGridBand.HeaderCheckBoxSynchronization"/></p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeaderCheckBoxSynchronization CheckBoxSynchronizationResolved
		{
			get
			{
				HeaderCheckBoxSynchronization headerCheckBoxSynchronization = HeaderCheckBoxSynchronization.Default;

				// A checkbox that isn't shown resolves to None, whatever the explicit setting.
				if ( ! this.IsHeaderCheckBoxVisible )
				{
					// A None setting effectively hides all CheckBoxes, even the one in the header
					// should this header be displaying one.
					headerCheckBoxSynchronization = HeaderCheckBoxSynchronization.None;
				}
				else if ( this.ShouldSerializeCheckBoxSynchronization() )
				{
					headerCheckBoxSynchronization = this.checkBoxSynchronization;
				}
				else if ( null != this.Band )
				{
					headerCheckBoxSynchronization = 
						this.Band.HeaderCheckBoxSynchronizationResolved;
				}

				// If the HeaderCheckBoxSynchronization is based on the value of the editor on the column,
				// then we need to check if the editor is a CheckEditor.
				if (headerCheckBoxSynchronization == HeaderCheckBoxSynchronization.Default)
				{
					// Default synchronizes per rows collection only for check-editor columns. Any
					// other editor gets None.
					if (this.column != null &&
						this.column.Editor is CheckEditor)
						headerCheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
					else
						headerCheckBoxSynchronization = HeaderCheckBoxSynchronization.None;
				}

				// Synchronizing per rows collection isn't supported when the headers are
				// fixed on top, so synchronize with the band instead.
				//
				if ( HeaderCheckBoxSynchronization.RowsCollection == headerCheckBoxSynchronization 
					&& HeaderPlacement.FixedOnTop == this.Band.HeaderPlacementResolved )
					headerCheckBoxSynchronization = HeaderCheckBoxSynchronization.Band;

				return headerCheckBoxSynchronization;
			}
		}

        #endregion CheckBoxSynchronizationResolved

        #region ContainsVisibleHeaderCheckBoxOnLeftOrRight

        /// <summary>
		/// Returns a flag inidcating whether we should create and show a header CheckBox element
		/// on the leftside or rightside of the header.
		/// </summary>
		internal bool ContainsVisibleHeaderCheckBoxOnLeftOrRight
		{
			get
			{
                HeaderCheckBoxAlignment alignment = this.CheckBoxAlignmentResolved;

                // Take into account the band's ColHeadersVisible and the label for row-layout.
                //
                if ( ! this.HiddenResolved && this.IsHeaderCheckBoxVisible )
                {
					// Center is counted with left and right here, so only Top and Bottom
					// alignments are excluded.
					if ( HeaderCheckBoxAlignment.Left == alignment
						|| HeaderCheckBoxAlignment.Right == alignment
						|| HeaderCheckBoxAlignment.Center == alignment )
						return true;
                }

				// If there isn't a visible header check box on the left or right
				// then return false.
				//
				return false;
			}
		}
		#endregion ContainsVisibleHeaderCheckBoxOnLeftOrRight

		#region IsHeaderCheckBoxVisible

		/// <summary>
		/// Determines whether we should desplay a header CheckBox element or not.
		/// </summary>
		internal bool IsHeaderCheckBoxVisible
		{
			get
			{
				switch ( this.CheckBoxVisibilityResolved ) 
				{
					case HeaderCheckBoxVisibility.Always:
					{
						return true;
					}
					case HeaderCheckBoxVisibility.WhenUsingCheckEditor:
					{
						// WhenUsingCheckEditor shows the checkbox only for a check-editor column.
						// Default and any other value hide it.
						if ( null != this.column 
							&& this.column.Editor is Infragistics.Win.CheckEditor )
							return true;
					}
					break;
				}

				return false;
			}
		}
		#endregion IsHeaderCheckBoxVisible

		#region ShouldSerializeCheckBoxVisibility

		private bool ShouldSerializeCheckBoxVisibility()
		{
			return HeaderCheckBoxVisibility.Default != this.checkBoxVisibility;
		}

		/// <summary>
		/// Resets the CheckBoxVisibility property to its default value.
		/// </summary>
		public void ResetCheckBoxVisibility() 
		{
			this.CheckBoxVisibility = HeaderCheckBoxVisibility.Default;
		}

		#endregion ShouldSerializeCheckBoxVisibility

		#region ShouldSerializeCheckBoxAlignment

		private bool ShouldSerializeCheckBoxAlignment()
		{
			return HeaderCheckBoxAlignment.Default != this.checkBoxAlignment;
		}

		/// <summary>
		/// Resets the CheckBoxAlignment property to its default value.
		/// </summary>
		public void ResetCheckBoxAlignment() 
		{
			this.CheckBoxAlignment = HeaderCheckBoxAlignment.Default;
		}

		#endregion ShouldSerializeCheckBoxAlignment

		#region ShouldSerializeCheckBoxSynchronization

		private bool ShouldSerializeCheckBoxSynchronization()
		{
			return HeaderCheckBoxSynchronization.Default != this.checkBoxSynchronization;
		}

		/// <summary>
		/// Resets the CheckBoxSynchronization property to its default value.
		/// </summary>
		public void ResetCheckBoxSynchronization() 
		{
			this.CheckBoxSynchronization = HeaderCheckBoxSynchronization.Default;
		}
		#endregion ShouldSerializeCheckBoxSynchronization

		#region GetHeaderUIElements

		internal System.Collections.Generic.List<HeaderUIElement> GetHeaderUIElements( RowsCollection rows )
		{
			System.Collections.Generic.List<HeaderUIElement> list = new System.Collections.Generic.List<HeaderUIElement>();

			if ( null == this.Layout || null == this.Layout.UIElementInternal || null == this.column )
				return list;

			DataAreaUIElement dataAreaUIElement = this.Layout.UIElementInternal.GetDescendant( typeof( DataAreaUIElement ) ) as DataAreaUIElement;
			if ( null == dataAreaUIElement )
				return list;

			foreach ( UIElement element in dataAreaUIElement.ChildElements )
			{
				if ( !( element is RowColRegionIntersectionUIElement ) )
					continue;

				foreach ( UIElement rowColRegionIntersectionChildElem in element.ChildElements )
				{
					// Look for Column Headers and Card Area Elements
					BandHeadersUIElement headersUIElement = rowColRegionIntersectionChildElem as BandHeadersUIElement;
					if ( headersUIElement != null )
					{
						// First optimization so we don't do a bunch of extra work.
						//
						if ( null != rows && rows != headersUIElement.GetContext( typeof( RowsCollection ) ) )
							continue;

						foreach ( UIElement headerUIElement in headersUIElement.ChildElements )
						{
							HeaderUIElement headerElem = headerUIElement as HeaderUIElement;
							if ( null != headerElem && headerElem.Header.Column == this.column )
								list.Add( headerElem );
						}
					}
					else if ( rowColRegionIntersectionChildElem is CardAreaUIElement )
					{
						foreach ( UIElement cardAreaChildElem in rowColRegionIntersectionChildElem.ChildElements )
						{
							if ( cardAreaChildElem is CardAreaScrollRegionUIElement )
							{
								foreach ( UIElement scrollRegionChildElem in cardAreaChildElem.ChildElements )
								{
									// Look for the card label areas
									if ( scrollRegionChildElem is CardLabelAreaUIElement )
									{
										// In card view the headers are card labels, so those are
										// collected as well.
										foreach ( UIElement labelAreaChildElem in scrollRegionChildElem.ChildElements )
										{
											CardLabelUIElement cardLabelElement = labelAreaChildElem as CardLabelUIElement;
											if ( null != cardLabelElement && cardLabelElement.Header.Column == this.column )
												list.Add( cardLabelElement );
										}
									}
								}
							}
						}
					}
				}
			}

			return list;
		}
		#endregion GetHeaderUIElements

		#region DirtyHeaderUIElements

		internal void DirtyHeaderUIElements( RowsCollection rows )
		{
			foreach ( HeaderUIElement headerElem in this.GetHeaderUIElements( rows ) )
				headerElem.DirtyChildElements();
		}
		#endregion DirtyHeaderUIElements

		#region InitializeFrom

		/// <summary>
		/// Initializes settings from another instance of ColumnHeader.
		/// </summary>
		/// <param name="source">The source instance to initialize from.</param>
		/// <param name="propertyCategories">Indicates which groups of settings should be copied.</param>
		internal override void InitializeFrom( HeaderBase source, 
			Infragistics.Win.UltraWinGrid.PropertyCategories propertyCategories )
		{
			base.InitializeFrom( source, propertyCategories );

			// Guard against a null source parameter.
			//
			if ( null == source )
				return;

			ColumnHeader columnHeaderSource = source as ColumnHeader;
			if ( columnHeaderSource != null )
			{
				// The fields are copied directly, so no validation, dirtying or change
				// notification happens.
				this.checkBoxAlignment = columnHeaderSource.checkBoxAlignment;

				this.checkBoxSynchronization = columnHeaderSource.checkBoxSynchronization;

				// Copy the CheckBoxVisibility set on the source into this.
				this.checkBoxVisibility = columnHeaderSource.checkBoxVisibility;

			}
		}
		#endregion // InitializeFrom

		const string serializationTag = "CheckBoxVisibility";
		const string serializationTag2 = "CheckBoxAlignment";
		const string serializationTag3 = "CheckBoxSynchronization";

		#region ColumnHeader Data Members

		private UltraGridColumn column;

		private HeaderCheckBoxVisibility checkBoxVisibility = HeaderCheckBoxVisibility.Default;

		private HeaderCheckBoxAlignment checkBoxAlignment = HeaderCheckBoxAlignment.Default;

		private HeaderCheckBoxSynchronization checkBoxSynchronization = HeaderCheckBoxSynchronization.Default;
		#endregion ColumnHeader Data Members

		internal class RowFilterDropDownOwner : IValueListOwner
		{
			private ColumnHeader columnHeader;
			private ColumnFiltersCollection columnFilters;
			private RowsCollection rows;

			internal RowFilterDropDownOwner( ColumnHeader columnHeader, ColumnFiltersCollection columnFilters, RowsCollection rows )
			{
				if ( null == columnHeader )
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_108"), SR.GetString("LE_ArgumentNullException_321") );

				if ( null == columnFilters )
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_110"), SR.GetString("LE_ArgumentNullException_322") );

				// The rows may be null, which happens in AllRowsInBand mode. The header and the
				// filters may not.
				this.columnFilters = columnFilters;
				this.columnHeader = columnHeader;
				this.rows = rows;
			}

			internal ColumnHeader ColumnHeader
			{
				get
				{
					return this.columnHeader;
				}
			}

			#region IValueListOwner Members

			Control IValueListOwner.Control
			{
				get
				{
					UltraGridBase grid = this.ColumnHeader.Band.Layout.Grid as UltraGridBase;
					return null != grid ? grid.ControlForGridDisplay : null;
				}
			}

			IUltraControl IValueListOwner.UltraControl
			{
				get
				{
					UltraGridLayout layout = this.ColumnHeader.Layout;
					
					return null != layout ? (IUltraControl)layout.Grid : null;
				}
			}
			
			Control IValueListOwner.EditControl
			{
				get
				{
					return null;
				}
			}
			
			ImageList IValueListOwner.ImageList
			{
				get
				{
					return this.ColumnHeader.Band.Layout.Grid.ImageList;
				}
			}
			
			ValueListsCollection IValueListOwner.ValueLists
			{
				get
				{
					return null;
				}
			}
			
			void IValueListOwner.OnListGotFocus()			{}
			
			void IValueListOwner.ResolveValueListAppearance( 
				ref AppearanceData appData, 
				AppearancePropFlags requestedProps )
			{
				requestedProps &= ~(AppearancePropFlags)0x800000000L;
				requestedProps &= ~(AppearancePropFlags)0x110000000L;

				ResolveAppearanceContext context = new ResolveAppearanceContext( 
					typeof(UltraGridLayout), requestedProps );

				this.ColumnHeader.Band.Layout.ResolveColors( ref appData, ref context
					, SystemColors.Window
					, SystemColors.WindowFrame
					, SystemColors.WindowText
					, false ); // Not selected

				this.ColumnHeader.Band.Layout.ResolveAppearance( ref appData, ref context );
			}
			
			Size IValueListOwner.SizeOfImages
			{
				get
				{
					return new Size(0,0);
				}
			}
					
			bool IValueListOwner.IsDropDownList
			{
				get
				{
					return true;
				}
			}

			void IValueListOwner.OnCloseUp()
			{
				// If the grid is still active, then make sure that it has the current
				// input focus
				//
				UltraGridBase grid = ((IValueListOwner)this).Control as UltraGridBase;

				if ( grid != null )
				{
					try
					{
						// The UI permission is only asserted for grid types signed with the same
						// public key as this assembly and when asserting is possible. Any failure
						// while focusing is swallowed so closing the list never throws.
						if ( DisposableObject.HasSamePublicKey( grid.GetType() ) )
						{
							UIPermission uiPermission = new UIPermission( UIPermissionWindow.AllWindows );

							if ( Utilities.CanAssert )
								uiPermission.Assert();
						}

						// Always set the focus back on the grid as we always shift the focus
						// to the drop down list which is the list of filter conditions.
						//
						grid.Focus( );
					}
					catch (System.Exception)
					{
					}
				}

				// When this value list closes invalidate the rect for the header
				// 
				if ( null != this.ColumnHeader )
					this.ColumnHeader.InvalidateItem();
			}
			
			void IValueListOwner.OnSelectedItemChanged()
			{
			}

			ScrollBarLook IValueListOwner.ScrollBarLook
			{
				get
				{
					UltraGrid grid = ((IValueListOwner)this).Control as UltraGrid;
					UltraGridLayout layout = null != grid ? grid.DisplayLayout : null;
					return null != layout ? layout.ScrollBarLook : null;
				}
			}

			ScrollBarViewStyle IValueListOwner.ScrollBarViewStyle
			{
				get
				{
					return ScrollBarViewStyle.Default;							
				}
			}

			EmbeddableElementDisplayStyle IValueListOwner.DisplayStyle
			{
				get
				{
					return EmbeddableElementDisplayStyle.Default;
				}
			}

			#endregion

            #region ShowCustomFilterDialogHelper

            internal static bool ShowCustomFilterDialogHelper( 
				ColumnFilter columnFilter, 
				RowsCollection rows )
			{
				bool reapplyFilters = true;

				UltraGridColumn column = columnFilter.Column;

				UltraGridBase grid = column.Layout.Grid as UltraGridBase;

				CustomRowFiltersDialog dialog = null;

				try
				{
					dialog = new CustomRowFiltersDialog( grid );

					dialog.InitializeDialog( column, columnFilter, rows );

					BeforeCustomRowFilterDialogEventArgs args = 
						new BeforeCustomRowFilterDialogEventArgs( column, 
						null == rows || RowFilterMode.AllRowsInBand == rows.Band.RowFilterModeResolved ? null : rows.TopLevelRowsCollection, dialog );

					// invoke the event
					//
					grid.FireCommonEvent( CommonEventIds.BeforeCustomRowFilterDialog, args );

					// if they set cancel to true then return
					//
					if ( args.Cancel )
						reapplyFilters = false;

					else if ( !dialog.Visible )
					{
						// Show the dialog modally
						//
						DialogResult dialogResult;
					
						// For grids other than UltraGrid, auto close-up of drop-downs is suspended
						// while the modal dialog runs and resumed in finally, even if the dialog
						// throws.
						if ( grid is UltraGrid )
							dialogResult = dialog.InternalShowDialog();
						else
						{
							try
							{
								// Disable auto closeup of value lists
								//
								DropDownManager.SuspendAutoCloseUp();

								// Show the dialog modally
								//
								dialogResult = dialog.InternalShowDialog();
							}
							finally
							{
								// Re-enable the value list autoclose
								//
								DropDownManager.ResumeAutoCloseUp();
							}
						}
												
						// Reapply the filters only when the dialog result is OK
						//
						if ( DialogResult.OK != dialogResult )
							reapplyFilters = false;
					}
				}
				finally
				{
					// The dialog is always disposed, including when an event handler cancels or
					// throws.
					if ( null != dialog )
						dialog.Dispose();

					dialog = null;
				}

				return reapplyFilters;
			}
			#endregion // ShowCustomFilterDialogHelper			

			void IValueListOwner.OnSelectionChangeCommitted()
			{
				UltraGridBase grid = this.Grid;
				if ( null == grid )
					return;

				int itemIndex = ((IValueList)grid.FilterDropDown).SelectedItemIndex;

				// A negative index (nothing selected) or an index past the item count is ignored.
				if ( 0 > itemIndex || itemIndex >= grid.FilterDropDown.ValueListItems.Count )
					return;

				Infragistics.Win.ValueListItem item = grid.FilterDropDown.ValueListItems[itemIndex];

				if ( null != columnFilters )
				{
					string text = item.DisplayText;
					// A null display text is mapped to an empty string so the text comparisons
					// below never see null.
					if ( text == null )
						text = "";

					ProcessColumnFilterSelection( columnFilters[this.ColumnHeader.Column], this.rows, text, item.DataValue );
				}

				// If the the value list was closed then we should deactivate it
				//
				if ( null != grid )
				{
					// If the value list has closed up close it as well - ie. deactivate it.
					//
					IValueList dropDown = grid.FilterDropDown;
					// A commit while the list is already closed would never get a close-up call,
					// so it is made here to restore focus and repaint the header.
					if ( null != dropDown && !dropDown.IsDroppedDown )
						((IValueListOwner)this).OnCloseUp();
				}

				// invalidate the header after the user applied the filter
				// 
				if ( null != this.ColumnHeader )
					this.ColumnHeader.InvalidateItem();
			}

            private UltraGridBase Grid
			{
				get
				{
					ColumnHeader columnHeader = this.ColumnHeader;
					if ( null == columnHeader )
						return null;

					UltraGridBand band = columnHeader.Band;
					if ( null == band )
						return null;

					UltraGridLayout layout = band.Layout;
					if ( null == layout )
						return null;

					return layout.Grid as UltraGridBase;
				}
			}

            internal static void ProcessColumnFilterSelection( ColumnFilter origColumnFilter,
				RowsCollection rows, string text, object dataValue )
			{
				// The edit happens on a copy so that ApplyNewFiltersHelper receives both the old
				// and the new filter. A cancelled custom dialog then leaves the original
				// untouched.
				ColumnFilter columnFilter = origColumnFilter.Clone( );
				bool applyFilters = true;

				// If a filter condition is the data value then add it to the column filter's
				// filter conditions.
				//
				if ( dataValue is FilterCondition )
				{
					columnFilter.ClearFilterConditions();
					columnFilter.FilterConditions.Add( (FilterCondition)dataValue  );
				}
				else if ( dataValue is ColumnFilter )
				{
					columnFilter.InitializeFrom( (ColumnFilter)dataValue );
				}
				else if ( String.Compare( text, UltraGridBand.FilterAllText, true, 
					CultureInfo.CurrentCulture ) == 0 )
				{
					columnFilter.ClearFilterConditions();
				}
				else if ( String.Compare( text, UltraGridBand.FilterBlanks, true,
					CultureInfo.CurrentCulture ) == 0 )
				{
					// A blank can be DBNull, null or an empty string, so three Equals conditions
					// are joined with Or. Non-blanks uses the same three with NotEquals and And.
					columnFilter.ClearFilterConditions();
					columnFilter.FilterConditions.Add( FilterComparisionOperator.Equals, DBNull.Value );
					columnFilter.FilterConditions.Add( FilterComparisionOperator.Equals, (SpecialFilterOperand)null );
					columnFilter.FilterConditions.Add( FilterComparisionOperator.Equals, (object)string.Empty );
					columnFilter.LogicalOperator = FilterLogicalOperator.Or;
				}
				else if ( String.Compare( text, UltraGridBand.FilterNonBlanks, true,
					CultureInfo.CurrentCulture ) == 0 )
				{
					columnFilter.ClearFilterConditions();
					columnFilter.FilterConditions.Add( FilterComparisionOperator.NotEquals, DBNull.Value );
					columnFilter.FilterConditions.Add( FilterComparisionOperator.NotEquals, (SpecialFilterOperand)null );
					columnFilter.FilterConditions.Add( FilterComparisionOperator.NotEquals, (object)string.Empty );
					columnFilter.LogicalOperator = FilterLogicalOperator.And;
				}
				else if ( String.Compare( text, UltraGridBand.FilterCustomText, true, 
					CultureInfo.CurrentCulture ) == 0 )
				{
					// The custom dialog edits the copy in place. It returns false on cancel or on
					// a non-OK result, and the filters are then not applied.
					applyFilters = ShowCustomFilterDialogHelper( columnFilter, rows );
				}
                else if (0 == String.Compare(text, UltraGridBand.FilterErrors, true,
                    CultureInfo.CurrentCulture))
                {
                    columnFilter.ClearFilterConditions();
                    columnFilter.FilterConditions.Add(new DataErrorFilterCondition(true));
                    columnFilter.LogicalOperator = FilterLogicalOperator.Or;
                }
                else if (0 == String.Compare(text, UltraGridBand.FilterNonErrors, true,
                    CultureInfo.CurrentCulture))
                {
                    columnFilter.ClearFilterConditions();
                    columnFilter.FilterConditions.Add(new DataErrorFilterCondition(false));
                    columnFilter.LogicalOperator = FilterLogicalOperator.Or;
                }
				else
				{
					// Clear the old conditions first
					//
					columnFilter.ClearFilterConditions(); 

					// A plain value replaces all existing conditions with a single Equals on the
					// item's data value.
					columnFilter.FilterConditions.Add( FilterComparisionOperator.Equals, dataValue );
				}

				if ( applyFilters )
				{
					// The helper method also sets the filter on the filter row.
					//
					UltraGridFilterRow.ApplyNewFiltersHelper( origColumnFilter, columnFilter, null != rows ? rows.FilterRow : null );
				}
			}
		}
	}
}
