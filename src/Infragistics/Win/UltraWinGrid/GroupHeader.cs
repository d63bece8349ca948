using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Represents the header of a group.
	/// </summary>
	[ Serializable() ]
	public sealed partial class GroupHeader : HeaderBase, ISerializable, Infragistics.Win.Layout.ILayoutChildItem, Infragistics.Win.Layout.ILayoutItem
	{
		#region Private Members

        private UltraGridGroup			group;		// internal group obj - group view only

		// Cached values
		//
		private bool					firstItem   = false;
		private bool					lastItem    = false;

		#endregion Private Members

		#region Constructor

        internal GroupHeader( UltraGridGroup group )
        {
			this.group = group;

			// A visiblePos of -1 marks the position as not yet set.
			this.visiblePos = -1;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private GroupHeader( SerializationInfo info, StreamingContext context ) : base()
		{
			// The position is reset to -1 before the stored state is read back.
			this.visiblePos = -1;
			DeserializeHelper( info, context );
		}

		#endregion Constructor

		#region ISerializable Implementation

		/// <summary>
		/// ISerializable interface function.
		/// Implements the GetObjectData function which is called
		/// when this object is serialized.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// serialize the HeaderBase member variables. this calls GetObjectData
			// of the parent.
			//
			this.GetObjectData( info, context );
		}

		#endregion ISerializable Implementation

		#region Init

		internal void InitGroup( UltraGridGroup group )
        {
			this.group = group;

			// The appearance holder is rebuilt after the group is assigned.
			this.InitAppearanceHolder( );
		}
		#endregion Init

        #region Clone

        internal GroupHeader Clone()
		{
			GroupHeader newObj = (GroupHeader)this.MemberwiseClone();
			
			// Clearing the appearance holder stops the clone from sharing appearance state with
			// this header.
			newObj.appearanceHolder = null;
			
			return newObj;
		}

        #endregion // Clone

        #region Group

        /// <summary>
		/// Returns the Group this header is associated with.
		/// </summary>
        public override UltraGridGroup Group
        {
            get
            {
                return this.group;
            }
        }

		#endregion Group

        #region Band

        /// <summary>
		/// Returns the Band this header is associated with.
		/// </summary>
		[Browsable( false )]
        public override UltraGridBand Band
		{
			get
			{
				if ( this.group == null )
					return null;

                return this.group.Band;
			}
		}
		#endregion Band

		#region PivotOnRowScrollRegion
		internal override bool PivotOnRowScrollRegion
		{
			get
			{
				return false;
			}
		}
		#endregion PivotOnRowScrollRegion

		#region PivotOnColScrollRegion
		internal override bool PivotOnColScrollRegion
		{
			get
			{
				return true;
			}
		}
		#endregion PivotOnColScrollRegion

		#region DefaultHeaderCaption

        internal override string DefaultHeaderCaption
        {
            get
            {
                if (null != this.group)
                    return this.group.Key;

                return string.Empty;
            }
        }
        #endregion DefaultHeaderCaption

        #region Extent
        internal override int Extent
		{
			get
			{
                int extra = 0;

                
                // Only the first item's header spans the row selector, so only it adds
                // RowSelectorExtent to the group's own extent.
                if( this.FirstItem && null != this.Band )
                    extra = this.Band.RowSelectorExtent;

				// For the group headers, don't check all the columns in the group,
				// but instead get the extent from the group.
				//
                return this.group.Extent + extra;
			}
		}
		#endregion Extent

		#region GetFirstVisibleCol

		internal override UltraGridColumn GetFirstVisibleCol( bool includeNonActivateable )
		{
			IEnumerable<UltraGridColumn> groupCollection = this.Group.ColumnsResolved;

			if ( groupCollection == null )
				return null;

			foreach ( UltraGridColumn column in groupCollection )
			{
				if ( column.HiddenResolved == false
					&& ( includeNonActivateable == true || column.Header.IsDisabled == false ) )
				{
					return column;
				}
			}

			return null;
		}

		#endregion GetFirstVisibleCol

        #region GetNextVisibleCol
        internal override UltraGridColumn GetNextVisibleCol
            (
            UltraGridColumn column,
            bool includeNonActivateable
            )
        {
			IEnumerable<UltraGridColumn> groupCollection = this.Group.ColumnsResolved;

            if (groupCollection == null)
                return null;

			// Only columns within the same exclusive scroll region are considered.
			//
			ColScrollRegion exclusiveRegion = this.ExclusiveColScrollRegionResolved;

            UltraGridColumn foundColumn = null;

			// Columns before the given one are skipped. If the given column isn't in the group,
			// null is returned.
			foreach ( UltraGridColumn col in groupCollection )
			{
				if ( column == col )
				{
					foundColumn = col;
				}
				else if ( foundColumn != null )
				{
					if ( ! col.HiddenResolved && 
						exclusiveRegion == col.Header.ExclusiveColScrollRegionResolved &&
						( includeNonActivateable || ! col.Header.IsDisabled ) )
					{
						return col;
					}
				}
			}

			return null;
        }
		#endregion GetNextVisibleCol

		#region GetPrevVisibleCol
		internal override UltraGridColumn GetPrevVisibleCol
            (
            UltraGridColumn column,
            bool includeNonActivateable
            )
		{
			IEnumerable<UltraGridColumn> groupCollection = this.Group.ColumnsResolved;

            if (groupCollection == null)
                return null;

            UltraGridColumn lastColumn = null;

			// Only columns within the same exclusive scroll region as the passed in
			// column are considered.
			//
			ColScrollRegion exclusiveRegion = column.Header.ExclusiveColScrollRegionResolved;

			foreach ( UltraGridColumn col in groupCollection )
			{
				// Returns the last qualifying column before the given one. If the given column is
				// absent, the result is null.
				if ( column == col )
					return lastColumn;

				if ( ! col.HiddenResolved && 
					exclusiveRegion == col.Header.ExclusiveColScrollRegionResolved )
				{
					if ( includeNonActivateable || ! col.Header.IsDisabled )
						lastColumn = col;
				}
			}

			return null;
		}
		#endregion GetPrevVisibleCol

		#region GetLastVisibleCol
		internal override UltraGridColumn GetLastVisibleCol( bool includeNonActivateable )
		{
			IEnumerable<UltraGridColumn> groupCollection = this.Group.ColumnsResolved;

            if (groupCollection == null)
                return null;

            UltraGridColumn lastColumn = null;

			foreach ( UltraGridColumn col in groupCollection )
			{
				if ( ! col.HiddenResolved && ( includeNonActivateable || ! col.Header.IsDisabled ) )
					lastColumn = col;
			}

			return lastColumn;
		}
		#endregion GetLastVisibleCol

		#region GetVisibleColAbove
		internal override UltraGridColumn GetVisibleColAbove( UltraGridColumn column, bool topMost, bool includeNonActivateable )
		{
			// If the column should be treated as topmost then return the column regardless of hidden status
			if ( topMost // has to be topmost
				// has to pass the activation test
				&& ( includeNonActivateable || ! column.Header.IsDisabled ) )
				return column;

			return null;
		}
		#endregion GetVisibleColAbove

		#region GetVisibleColBelow
		internal override UltraGridColumn GetVisibleColBelow( UltraGridColumn column, bool bottomMost, bool includeNonActivateable )
		{
			// If the column should be treated as bottommost then return the column regardless of hidden status
			if ( bottomMost // has to be bottommost
				// has to pass the activation test
				&& ( includeNonActivateable || ! column.Header.IsDisabled ) )
				return column;

			return null;
		}
		#endregion GetVisibleColBelow

		#region IsGroup
		internal override bool IsGroup
		{
			get
			{
				return true;
			}
		}
		#endregion IsGroup

		#region Hidden
		internal override bool Hidden
		{
			get
			{
				return this.group.HiddenResolved;
			}		
		}
		#endregion Hidden

		#region FirstItem
        internal override bool FirstItem
        {
			get
            {
                return this.firstItem;
            }
            set 
            {
                this.firstItem = value;

				// Update the Group object's FirstItem.
				// 
				this.Group.FirstItem = value;
            }
        }
		#endregion FirstItem

		#region LastItem
        internal override bool LastItem
        {
			get
            {
                return this.lastItem;
            }
            set 
            {
                this.lastItem = value;

				// Update the Group object's LastItem.
				// 
                this.group.LastItem = value;
            }
        }
		#endregion LastItem

		#region SetOrigin

		internal override void SetOrigin( int origin )
		{
			base.SetOrigin( origin );
			
			// Since the origins of the columns in the group depend
			// on the group's origin, when the origin of the group
			// header is set, set the origins of the columns too.
			//
			this.Group.ReCalculateColumnOrigins( );
		}
		#endregion SetOrigin

        #region SelectChangeType

        internal override SelectChange SelectChangeType { get { return SelectChange.Group; } }

        #endregion // SelectChangeType

        #region StartDragNoSelection

        internal bool StartDragNoSelection()
		{
			UltraGridBand band = this.Band;

			UltraGrid grid = this.Group.Grid as UltraGrid;

			if ( null == grid || this.IsDisabled )
				return false;

			// Grid bag layout.
			// Dragging shouldn't change the selected items.
			// 
			if ( band.UseRowLayoutResolved )
			{
				grid.StartGridBagLayoutDrag( this.group, false );

				return true;
			}

			DragStrategyGroup strategy = new DragStrategyGroup( band, grid );

			// True is returned only when the strategy begins and the grid has a drag effect to
			// show.
			if ( strategy.BeginDrag( this ) )
			{
				DragEffect effect = grid.DragEffect;
				if ( null != effect )
				{
					effect.Setup( strategy );
					effect.Display( );
					return true;
				}
			}

			return false;
		}

		#endregion // StartDragNoSelection

		#region StartDrag

		internal bool StartDrag()
		{
			UltraGridBand band = this.Band;

			UltraGrid grid = this.Group.Grid as UltraGrid;

			if ( null == grid || this.IsDisabled )
				return false;

			Selected startState = grid.Selected;
			if ( null == startState )
				return false;

			// Grid bag layout.
			// 
			if ( this.Band.UseRowLayoutResolved )
			{
				// If the group is not selected then nothing should get selected when
				// drag operation begins.
				// 
				if ( this.Selectable && ! this.Selected )
					return false;

				grid.StartGridBagLayoutDrag( this, false );
				
				return true;
			}

			DragStrategyGroup strategy = new DragStrategyGroup( band, grid );

			if ( strategy.BeginDrag( this ) )
			{
				DragEffect effect = grid.DragEffect;
				if ( null != effect )
				{
					effect.Setup( strategy );
					effect.Display( );
					return true;
				}
			}

			return false;

		}
		#endregion StartDrag

		#region GetResizeRange
		internal override void GetResizeRange( ref int minWidth, ref int maxWidth )
		{
			UltraGridGroup group = this.Group;
			group.GetResizeRange( ref minWidth, ref maxWidth );

            // When the group header is resized, it is resized with the descendants
            // and any additional header space, so adjust the minimum accordingly.
            //
            int myDesc  = group.Extent;
            int hdrOff  = this.Extent;

            if ( myDesc != hdrOff )
            {
                // Example: a group extent of 200 and a header extent of 230 (a 30-pixel row
                // selector on the first item) raises minWidth by 30. Without it the group could be
                // shrunk into the row selector space.
                minWidth      = minWidth + ( hdrOff - myDesc );
            }
		}
		#endregion GetResizeRange
		
		#region GetActualWidth
		internal override int GetActualWidth( bool ignoreDraggingWidth )
		{
			return this.Group.GetActualWidth( ignoreDraggingWidth );
		}
		#endregion GetActualWidth
		
		#region Height
		/// <summary>
		/// The height of the header in pixels.
		/// </summary>
		public override int Height
		{
			get
			{
				return this.Band.GetGroupHeaderHeight( true );
			}
		}
		#endregion Height

		#region InternalSetWidth
		internal override void InternalSetWidth( int newWidth, bool autofit )
		{
			// This undoes the row selector extent that Extent adds for the first item, so the
			// group gets only its own width. Example: a 230-pixel request with a 30-pixel selector
			// gives the group 200.
			if ( this.FirstItem )
				newWidth -= this.Band.RowSelectorExtent;

			UltraGridGroup group = this.Group;

			// Origins are recalculated only on autofit. Otherwise the column origins keep their
			// old values until something else recalculates them.
			group.SetWidth( newWidth, true, !autofit, true , true );
			
			// Re-calc origins.
			//
			if ( autofit )
				group.ReCalculateColumnOrigins( );
		}

		#endregion InternalSetWidth

		#region IsValidDropArea
		internal override bool IsValidDropArea( DropLocationInfo dropLocationInfo, Point point )
		{
			bool retVal = false;

			AllowGroupMoving groupMoving = this.Band.AllowGroupMovingResolved;
			bool isDesignMode = null != this.Group.Grid && this.Group.Grid.DesignMode;
			// At design time a group can be dropped within its band even when AllowGroupMoving is
			// NotAllowed.
			if ( AllowGroupMoving.WithinBand == groupMoving || isDesignMode && AllowGroupMoving.NotAllowed == groupMoving )
			{
				if ( dropLocationInfo.IsDropTargetGroup )
				{
					UltraGridBand droppedOverBand = dropLocationInfo.GridItem.Band;
					UltraGridBand sourceBand = this.Band;

					if ( droppedOverBand != sourceBand )
						retVal = false;
					else
					{
						retVal = true;

						HeaderBase droppedOverHeader = dropLocationInfo.GroupHeader;
						// Without a fixed header indicator the user can't change fixed state by
						// dropping. The target must therefore be a header with the same fixed
						// state.
						if ( FixedHeaderIndicator.None == this.FixedHeaderIndicatorResolved )
							retVal = retVal && null != droppedOverHeader && this.FixedResolved == droppedOverHeader.FixedResolved;
					}
				}
				else
					retVal = false;
			}

			return retVal;
		}
		#endregion IsValidDropArea

		#region AllowSizing

		internal override bool AllowSizing
		{
			get
			{
				return this.group.AllowSizing;
			}
		}

		#endregion AllowSizing
		
        #region AllowSwapping
		internal override bool AllowSwapping
		{
			get
			{
				return this.Group.AllowSwapping;
            }
        }
		#endregion AllowSwapping
		
		#region CreateSwapList

		internal override void CreateSwapList( ValueList swapDropDown )
		{
			this.Group.CreateSwapList( swapDropDown );
		}

		#endregion CreateSwapList

		#region Swap

		internal override void Swap( HeaderBase swapItem )
		{
			this.Group.Swap( swapItem.Group );
		}
		#endregion Swap

		#region ActivationResolved
		internal override Activation ActivationResolved
		{
			get
			{
				return this.group.ActivationResolved;
			}
        }
		#endregion ActivationResolved

		#region SelectionStrategyDefault
		internal override ISelectionStrategy SelectionStrategyDefault
		{
			get
			{
				return ((ISelectionStrategyProvider)this.Band).SelectionStrategyColumn;
			}
		}
		#endregion SelectionStrategyDefault

		#region Selected

		/// <summary>
		/// Indicates whether or not the group header is selected.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Selected</b> a calculated value based on the selection state of the child 
		/// columns. If all of the visible and enabled child columns are selected, then this 
		/// value will return true. Otherwise it will return false.
		/// </para>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Selected
		{
			get
			{
				bool returnValue = true; 
				bool foundAny = false;

				// Use the group's ColumnsResolved collection as it will return the columns 
				// of the descendant groups as well if row layouts are enabled.
				//
				if ( null == this.Band || RowLayoutStyle.GroupLayout != this.Band.RowLayoutStyle )
				{
					foreach ( UltraGridColumn column in group.ColumnsResolved )
					{
						// Skip header if hidden or non-activateable
						//
						ColumnHeader header = column.Header;
					
						// Hidden and disabled columns don't count, so they can't keep the group
						// from reading as selected.
						if ( header.Hidden || header.Enabled == false )
							continue;
					
						// if we find an unselected one we can stop looking
						if ( ! header.Selected )
							return false;

						foundAny = true;
					}
				}
				else
				{
					// Iterate over all the columns of the band and look for columns that are descendents
					// of this group.
					// 
					foreach ( UltraGridColumn column in this.Band.Columns )
					{
						// If the column is not a descendent of this group then skip it.
						// 
						if ( ! UltraGridGroup.IsDescendantOfGroup( this.group, column ) )
							continue;

						// Skip header if hidden or non-activateable
						//
						ColumnHeader header = column.Header;
					
						if ( header.Hidden || header.Enabled == false )
							continue;
					
						// if we find an unselected one we can stop looking
						if ( ! header.Selected )
							return false;

						foundAny = true;
					}
				}

				// If there is at least one element then return the calculated value otherwise
				// return false because there is nothing here that is selected.
				
				return foundAny && returnValue;
			}
			set
			{
				base.Selected = value;
			}
        }
		#endregion Selected

		#region AddToCollection

        internal override void AddToCollection( Selected selected )
        {
			// The columns are added first, then child groups recursively, and only then is the
			// group's own flag set.
			if ( selected == null )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_153" ) );

            // Group elements are none selectable so only its children are added. 
			// Loop over all the columns of the group and add the header to the Select collection
			// 
			IEnumerable<UltraGridColumn> columnsInGroup = this.group.ColumnsResolved;

			foreach ( UltraGridColumn column in columnsInGroup )
				selected.Columns.InternalAdd( column.Header );

			// Loop over all the child groups
			// 
			IEnumerable<UltraGridGroup> rowLayoutChildGroups  = this.group.ChildGroupsResolved;
			if ( null != rowLayoutChildGroups )
			{
				foreach ( UltraGridGroup childGroup in rowLayoutChildGroups )
					childGroup.Header.AddToCollection( selected );
			}

            // Now set the isSelected flag on the group object
			//
			this.SetSelectedFlag( true );
		}

		#endregion AddToCollection

		#region RemoveFromCollection
        internal override void RemoveFromCollection( Selected selected )
        {
			IEnumerable<UltraGridColumn> columnsInGroup = this.group.ColumnsResolved;

			// Only the group's own resolved columns are removed, and child groups are not visited.
			foreach ( UltraGridColumn column in columnsInGroup )
				selected.Columns.Remove( column.Header );
		}
		#endregion RemoveFromCollection

		#region CalcSelectionRange

        internal override void CalcSelectionRange( Selected newSelection,
                                    bool clearExistingSelection,
                                    bool select, Selected initialSelection )
        {
			GroupHeader pivotHeader = this.Band.Layout.Grid.ActiveColScrollRegion.GetPivotItem( ) as GroupHeader;

			// If row layouts are enabled then calculate the selection range based on the
			// header rects.
			//
			if ( this.Band.UseRowLayoutResolved )
			{
				// Copy over existing selection if not clearing
				// 
				if ( ! clearExistingSelection )
				{
					// The selection is stored in the Grid's Selected obj, so add the rows and
					// cells from it.
					// 
					UltraGrid grid = this.Band.Layout.Grid as UltraGrid;
					Selected layoutSelectedObj = null != grid && grid.HasSelectedBeenAllocated ? grid.Selected : null;
					if ( null != layoutSelectedObj )
					{
						foreach ( UltraGridRow row in layoutSelectedObj.Rows )
							newSelection.Rows.InternalAdd( row );
						foreach ( UltraGridCell cell in layoutSelectedObj.Cells )
							newSelection.Cells.InternalAdd( cell );
					}

					foreach ( ColumnHeader header in initialSelection.Columns )
						newSelection.Columns.InternalAdd( header );
				}

				// When the pivot is this header, the range is the header itself, so all of its
				// descendant columns are selected.
				if ( pivotHeader == this )
				{
					foreach ( UltraGridColumn column in this.Group.GetDescendantColumns( true ) )
					{
						if (  ! newSelection.Columns.Contains( column.Header ) )
							newSelection.Columns.InternalAdd( column.Header );
					}
				}
				else
				{
					// Use the ordered group headers collection so the range includes both fixed 
					// and non-fixed headers.
					// 
					UltraGridBand band = this.Band;
					GroupHeader header1 = pivotHeader, header2 = this;
					GroupHeadersCollection fixedGroupHeaders = band.LayoutOrderedVisibleGroupHeaders;

					// The collection can be null if metrics are out of sync.
					// 
					if ( null != fixedGroupHeaders && fixedGroupHeaders.Contains( header1 ) && fixedGroupHeaders.Contains( header2 ) )
					{
						Rectangle combinedRect = Rectangle.Union( header1.Group.RowLayoutGroupInfo.CachedHeaderRect,
							header2.Group.RowLayoutGroupInfo.CachedHeaderRect );

						for ( int i = 0; i < fixedGroupHeaders.Count; i++ )
						{
							GroupHeader groupHeader = (GroupHeader)fixedGroupHeaders[i];
							Rectangle gridBagCell = groupHeader.Group.RowLayoutGroupInfo.CachedItemRectHeader;
							// Shrinking by one pixel on each side keeps cells that only touch the
							// combined rectangle's edge out of the range.
							gridBagCell.Inflate( -1, -1 );

							foreach ( UltraGridColumn column in groupHeader.group.GetDescendantColumns( true ) )
							{
								if ( ! column.Header.IsDisabled && combinedRect.IntersectsWith( gridBagCell ) && ! newSelection.Columns.Contains( column.Header ) )
									newSelection.Columns.InternalAdd( column.Header );
							}
						}
					}
				}

				return;
			}

			HeadersCollection range = this.GetHeadersForSelection( select, pivotHeader );
			
			for ( int i = 0; i < range.Count; i++ )
			{
				 HeaderBase h = range[i];
				 h.AddToCollection( newSelection );
			}

			range = null;

			// Retain the non-group element part of selection.
			// 
			if ( ! clearExistingSelection )
			{
				int headerPos;
				int grpPos		= this.VisiblePosition;
				int activeGrpPos = pivotHeader.VisiblePosition;

				foreach ( ColumnHeader colHeader in initialSelection.Columns )
				{
					headerPos	= colHeader.VisiblePosition;

					// Pivot and target positions mark the range that was just rebuilt. Only
					// earlier column selections outside that range are kept, whichever side the
					// pivot is on. Example: pivot 2 and group 5 keep columns at 0, 1 and 6, but
					// not 3.
					if ( grpPos > activeGrpPos )
					{
						if (  headerPos < activeGrpPos || headerPos > grpPos )
							newSelection.Columns.InternalAdd( colHeader );
					}
					else
					{
						if (  headerPos < grpPos || headerPos > activeGrpPos )
							newSelection.Columns.InternalAdd( colHeader );
					}
				}
			}
        }

		#endregion CalcSelectionRange

        #region Selectable
        /// <summary>
        /// Returns true if this group header can be selected.
        /// </summary>
        protected internal override bool Selectable 
        {
            get
            {
                if ( null == this.group )
                    return base.Selectable;

				// Grid bag layout makes the group selectable if any of its descendant
				// columns is visible.
				// 
				if ( null != this.Band && RowLayoutStyle.GroupLayout == this.Band.RowLayoutStyle )
				{
					foreach ( UltraGridColumn column in this.Group.GetDescendantColumns( true ) )
					{
						if ( ! column.HiddenResolved )
							return true;
					}

					return false;
				}
				else
					return this.group.Columns.Count > 0;
            }
        }
        #endregion Selectable

        #region Draggable
        /// <summary>
        /// Returns true if this group header can be dragged.
        /// </summary>
        protected internal override bool Draggable 
        {
            get
            {
				UltraGridBand band							= this.Band; 
				if (  null == band )
					return false;
				
				if ( AllowGroupMoving.NotAllowed !=  band.AllowGroupMovingResolved )
					return true;

				// At design time the group header is draggable even if group moving 
				// is disabled.
				//
				if ( null != this.Band.Layout && null != this.Band.Layout.Grid )
					return this.Band.Layout.Grid.DesignMode;

				return false;
			}
        }
        #endregion Draggable

		#region DefaultVisiblePosition

		internal override int DefaultVisiblePosition
		{
			get
			{
				// The default visible position of the group header is the index of the 
				// group in its collection.
				//
				if ( null == this.group || null == this.group.Band )
					return -1;

				// The default position is the group's index, or -1 when the group or its band is
				// missing.
				return this.group.Index;
			}
		}

		#endregion // DefaultVisiblePosition

        #region VisiblePosition
        /// <summary>
        /// Returns or sets the visible position of the header in the collection 
        /// of headers it belongs to.
        /// </summary>
        public override int VisiblePosition 
        {
			get 
			{
				// Get this from the group as the group's visible position changes when the column
				// header's visible position is set.
				//
				if ( null != this.group && null != this.group.Band )
                {
					int groupSerializedVisiblePos = this.SerializedVisiblePosition;			

					int actualVisiblePosition = this.Group.InternalGetVisiblePosition( );

					// A negative position from the group means there is no live position, so the
					// stored base value is used.
					if ( actualVisiblePosition >= 0 )
						return actualVisiblePosition;
				}

				return base.VisiblePosition;
			}
            set 
            {
				// Until the header is attached to a band, the position is only stored. There is no
				// range check and no reordering.
				if ( null == this.group || null == this.group.Band )
				{
					this.visiblePos = value;
					return;
				}

				UltraGridGroup group = this.Group;

				// Changing the position of a cloned group is rejected.
				if (group.IsClone)
					throw new NotSupportedException(Infragistics.Shared.SR.GetString("LE_NotSupportedException_154"));

				// The valid range is 0 to the band's ordered group header count minus one.
				if ( value < 0 || value >= this.Band.OrderedGroupHeaders.Count )
					throw new ArgumentOutOfRangeException( Infragistics.Shared.SR.GetString("LE_ArgumentOutOfRangeException_155"), value, Infragistics.Shared.SR.GetString("LE_ArgumentOutOfRangeException_331") );

				int actualVisiblePosition = group.InternalGetVisiblePosition( );
               
				// An unchanged position does nothing and raises no notification.
				if ( value != actualVisiblePosition )
				{
					bool usedSwap = true;
					this.Band.SetVisiblePosition( group, value, ref usedSwap );

					// Only a move done by swap raises the VisiblePosition change notice here.
					if ( usedSwap )
						base.NotifyPropChange( PropertyIds.VisiblePosition );
				}
            }
		}
        #endregion VisiblePosition

		#region SizeResolved

        /// <summary>
		/// Returns the size of the group header.
		/// </summary>
        [Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size SizeResolved
		{
			get
			{
				// Get the band so we can verify that the group header
				// is still hooked into the data structure. 
				//
				UltraGridBand band = this.Band; 

				// A header that has lost its band reports Size.Empty.
				return null != band ? new Size( this.Extent, this.Height ) : Size.Empty;
			}
		}

		#endregion SizeResolved

		#region DefaultTextOrientation

        internal override Infragistics.Win.TextOrientationInfo DefaultTextOrientation
        {
			get
			{
				UltraGridBand band = this.Band;
				// Null when there is no band.
				return null != band ? band.GroupHeaderTextOrientationResolved : null;
			}
		}

		#endregion DefaultTextOrientation

		#region VisiblePositionWithinBand

		/// <summary>
		/// Returns the VisiblePosition of the GroupHeader within the Band's ordered group headers collection.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int VisiblePositionWithinBand
		{
			get
			{
				int pos = -1;					

				UltraGridGroup group = this.Group;

				// With groups shown outside GroupLayout, VisiblePosition is used. Otherwise this
				// is the index in OrderedGroupHeaders, or -1 if the header is absent.
				if ( this.Band.GroupsDisplayed && this.Band.RowLayoutStyle != RowLayoutStyle.GroupLayout ) 
				{
					pos = this.VisiblePosition;
				}
				else 
				{
					pos = this.Band.OrderedGroupHeaders.IndexOf( group.Header );
				}

				return pos;
			}
		}

		#endregion // VisiblePositionWithinBand

		#region RowLayoutColumnInfo

        /// <summary>
		/// Returns RowLayoutGroupInfo obj if this item represents a group. Otherwise returns RowLayoutColumnInfo.
		/// </summary>
        protected internal override RowLayoutColumnInfo RowLayoutColumnInfo 
        {
            get
            {
				return this.Group.RowLayoutGroupInfo;
			}
		}

		#endregion // RowLayoutColumnInfo

		#region ILayoutChildItem Members

		bool Infragistics.Win.Layout.ILayoutItem.IsVisible
		{
			get
			{
				return this.Group.IsVisibleInLayout;
			}
		}

		Infragistics.Win.Layout.ILayoutGroup Infragistics.Win.Layout.ILayoutChildItem.AssociatedGroup
		{
			get
			{
				return this.Group;
			}
		}

		Infragistics.Win.Layout.ILayoutGroup Infragistics.Win.Layout.ILayoutChildItem.GetDropGroup( Infragistics.Win.Layout.GridBagLayoutDragStrategy.DropLocation dropLocation )
		{
			Infragistics.Win.Layout.ILayoutChildItem childItem = this;
			Infragistics.Win.UltraWinGrid.LabelPosition labelPos = this.Group.RowLayoutGroupInfo.LabelPositionResolved;

			// A drop on the side where the group's label sits goes into this group itself. Any
			// other side, or a label position without a side, goes into the parent group.
			switch ( labelPos )
			{
				case LabelPosition.Default:
				case LabelPosition.None:
				{
					break;
				}
				case LabelPosition.Left:
				{
					if ( dropLocation == Infragistics.Win.Layout.GridBagLayoutDragStrategy.DropLocation.Left )
						return childItem.AssociatedGroup;
					break;
				}
				case LabelPosition.Top:
				{
					if ( dropLocation == Infragistics.Win.Layout.GridBagLayoutDragStrategy.DropLocation.Top )
						return childItem.AssociatedGroup;
					break;
				}
				case LabelPosition.Right:
				{
					if ( dropLocation == Infragistics.Win.Layout.GridBagLayoutDragStrategy.DropLocation.Right )
						return childItem.AssociatedGroup;
					break;
				}
				case LabelPosition.Bottom:
				{
					if ( dropLocation == Infragistics.Win.Layout.GridBagLayoutDragStrategy.DropLocation.Bottom )
						return childItem.AssociatedGroup;
					break;
				}
				case LabelPosition.LabelOnly:
				{
					break;
				}
			}

			return childItem.ParentGroup;
		}
		
		#endregion

		#region GroupHeaderAccessibleObject
		/// <summary>
		/// The object that represents all accessibility information about a group header
		/// </summary>
		public class GroupHeaderAccessibleObject : HeaderBase.HeaderAccessibleObjectBase
		{
			/// <summary>
			/// Creates a new instance of the accessible object
			/// </summary>
			/// <param name="groupHeader">The header with which the current accessible object is associated</param>
			/// <param name="parent">The header collection's accessible object which is parent of the current object</param>
			public GroupHeaderAccessibleObject( GroupHeader groupHeader, HeadersCollection.HeadersAccessibleObject parent ) : base( groupHeader, parent )
			{
			}

			/// <summary>Gets the child of the group at the specified index</summary>
			public override AccessibleObject GetChild( int index )
			{
				return null;
			}

			/// <summary>Gets the number of children of the group header</summary>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>Gets the child which currently has the user focus</summary>
			public override AccessibleObject GetFocused()
			{
				return null;
			}

			/// <summary>Gets the child which is currently selected</summary>
			public override AccessibleObject GetSelected()
			{
				return null;
			}

			/// <summary>Gets the object at a specific navigation from the current object</summary>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				switch ( navdir )
				{
					case AccessibleNavigation.FirstChild:
						// don't support any children
						return null;

					case AccessibleNavigation.LastChild:
						// don't support any children
						return null;

					case AccessibleNavigation.Up:
					{
						// Up goes to the band header only while it is shown.
						if ( ! this.Header.Band.Header.Hidden )
							return this.ParentInternal.GetAccessibleObjectFor( this.Header.Band.Header );

						return null;
					}

					case AccessibleNavigation.Down:
					{
						UltraGridColumn firstColumn = this.Header.GetFirstVisibleCol( true );

						if ( null == firstColumn )
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( firstColumn.Header );
					}

					case AccessibleNavigation.Left:
					{
						UltraGridGroup prevGroup = this.Group.GetRelatedVisibleGroup( VisibleRelation.Previous );

						if ( null == prevGroup )
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( prevGroup.Header );
					}

					case AccessibleNavigation.Right:
					{
						UltraGridGroup nextGroup = this.Group.GetRelatedVisibleGroup( VisibleRelation.Next );

						if ( null == nextGroup )
							return null;

						return this.ParentInternal.GetAccessibleObjectFor( nextGroup.Header );
					}

					case AccessibleNavigation.Next:
					{
						int myIndex;

						// Returns null when the header isn't in the collection or is the last one.
						// This keeps the index within range.
						if ( (myIndex = ParentInternal.Headers.IndexOf( this.Header )) < 0 || 1 + myIndex >= ParentInternal.Headers.Count)
							return null;

						return ParentInternal.GetAccessibleObjectFor( ParentInternal.Headers[1 + myIndex] );
					}

					case AccessibleNavigation.Previous:
					{
						int myIndex;

						// An index of 0 or less means either not found or already first, and in
						// both cases there is no previous header.
						if ( (myIndex = ParentInternal.Headers.IndexOf( this.Header )) <= 0 )
							return null;

						return ParentInternal.GetAccessibleObjectFor( ParentInternal.Headers[myIndex - 1] );
					}

					default:
						return null;
				}
			}

			/// <summary>Gets an enumeration representing the accessible role of the current object</summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Grouping;
				}
			}

			/// <summary>Gets the UltraGridGroup with which the current object is associated</summary>
			public UltraGridGroup Group
			{
				get
				{
					return ((GroupHeader)this.Header).Group;
				}
			}			
		}
		#endregion //GroupHeaderAccessibleObject
	}
}
