using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// Used to display explorer bar group item display area.
	/// </summary>
	public class ItemAreaInnerUIElement : UIElement
	{
        internal static readonly int DROP_HIGHLIGHT_HEIGHT = 9;

		/// <summary>
		/// Constructs a new instance of <see cref="ItemAreaInnerUIElement"/>.
		/// </summary>
		/// <param name="parent">parent UIElement</param>
		public ItemAreaInnerUIElement( UIElement parent ) : base ( parent )
		{
		}

		/// <summary>
		/// Gets a value that indicates if children need to be clipped to the boundaries of this element.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}


		/// <summary>
		/// Draws the background color of the element. Default behavior is to not draw the background
		/// since UIElement derived classes only draw their backgrounds if they have the ability to vary
		/// it from their parent. As the return value of the <see cref="UIElement.HasBackColor"/> property
		/// also depends on the custom data as well as whether there is any appearance data defined the 
		/// BackColor and BackColor2 properties, this method can be overriden to customize this behavior 
		/// without keeping track of whether the object has been instantiated as a <see cref="UIElement"/>
		/// or a derived type.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>
		/// Draws an element's ImageBackground image if it has one. Default is to ignore the ImageBackground image.
		/// </summary>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}


		/// <summary>
		/// Invoked when the left mouse button is release when over this element.
		/// </summary>
		/// <param name="e">Object that contains the event data.</param>
		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if ( (e.Button & MouseButtons.Right) == MouseButtons.Right )
			{
				// if so then show context menu
				UltraExplorerBar explorerBar = this.ExplorerBar;
				if (null != explorerBar && !explorerBar.IsDesignMode)
				{
					explorerBar.ShowGroupItemAreaContextMenu(this.Group);
					return true;
				}
			}

			return base.OnMouseUp (e);
		}



		/// <summary>
		/// Gets the UltraExplorerBar instance to which this element belongs. 
		/// Can be null if detached from an UltraExplorerBar control.
		/// </summary>
		public UltraExplorerBar ExplorerBar
		{
			get
			{
				// get the group of the explorer bar
				UltraExplorerBarGroup group = this.Group;
				if (null == group || null == group.ExplorerBar)
				{
					return null;
				}

				return this.ControlElement.UltraControl as UltraExplorerBar;
			}
		}

		internal UltraExplorerBarGroup Group
		{
			get
			{
				return this.GetContext( typeof(UltraExplorerBarGroup), true ) as UltraExplorerBarGroup;
			}
		}

		/// <summary>
		/// Pixel distance from the top of the first item row to the first visible row: the sum of
		/// the heights of the rows scrolled above view, plus the fixed item spacing. For example,
		/// with a scroll position of 2 and row heights 20 and 24, it is 44 plus the spacing.
		/// </summary>
		internal int ItemVScrollOffset
		{
			get
			{
				UltraExplorerBar expBar = this.ExplorerBar;

				bool isNavigationPaneCollapsed = expBar.IsNavigationPaneCollapsed;

				int y = 0;
				UltraExplorerBarGroup group = this.Group;
				int itemScrollPosition = group.ItemScrollPosition;
				ArrayList rowHeights = group.VisibleItemsManager.RowHeights;

				for ( int i = 0; i < itemScrollPosition; i++ )
				{
					// If the scroll position is past the known rows, the height summed so far is
					// returned without the spacing.
					if (i >= rowHeights.Count)
						return y;

					int itemHeight = (int)rowHeights[i];
					
					y += itemHeight;
				}

				y += UltraExplorerBarGroup.VERTICAL_SPACING_BETWEEN_ITEM_ICONS;

				return y;
			}
		}

		/// <summary>
		/// Used to position the child elements of the current <see cref="UIElement"/>.
		/// Can be overridden when a derived class, e.g. a <see cref="ContainerUIElementBase"/> 
		/// deriving class, wishes to do more than represent it's child elements directly 
		/// using the element tree, e.g. to use the ultimate data node tree to generate 
		/// the child elements of the container.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Keep the old children so ExtractExistingElement can reuse them. Clearing the field
			// makes ChildElements start a new, empty collection that this pass fills.
			UIElementsCollection colElements = this.ChildElements;
			childElementsCollection = null;	

			Rectangle rectInsideBorders = this.RectInsideBorders;

			UltraExplorerBar expBar = this.ExplorerBar;
			UltraExplorerBarGroup group = this.Group;

			bool isNavigationPaneCollapsed = expBar != null && expBar.IsNavigationPaneCollapsed;

			// if its a container element, then just resize the container and exit
			if ( group.IsControlContainer )
			{
                // A zero-width or zero-height area hides the embedded control rather than sizing
                // it to nothing.
                if ( rectInsideBorders.Size.Height == 0 || rectInsideBorders.Size.Width == 0 )
                {
                    group.SetContainerControlVisibleStatus( false );
                    return;
                }
                
				if ( ! expBar.IsExplorerBarStyle )
				{
					// For Outlook style hide the container controls while animation is running. While
					// the animation is pending, let the collapsing/expanding state be setup.
					//
					if ( expBar.IsAnimationActive || expBar.IsAnimationPending ) 
					{
                        // Hide the group container control instead of setting the z-order to bottom
                        // because we need to prevent it from interfering with hit testing.
                        //
                        group.SetContainerControlVisibleStatus( false );
						
						return;
					}
				}

                group.SetContainerControlVisibleStatus( true );


				// This flag stays set while the control's Location and Size are assigned here. The
				// finally block clears it on every exit, including the early return during a
				// pending animation.
				group.IgnoreContainerControlResize = true;
				try
				{
                    // Don't resize the container control while an explorer bar style
                    // animation is pending.
                    //
                    if ( expBar.IsAnimationPending && expBar.IsExplorerBarStyle )
                        return;

					if ( ( (System.Windows.Forms.Control)group.Container ).Location != rectInsideBorders.Location )
						((System.Windows.Forms.Control)group.Container).Location = rectInsideBorders.Location;

					if ( ( (System.Windows.Forms.Control)group.Container ).Size != rectInsideBorders.Size )
                    {
                        // The group being animated is not resized here, so its animation is left
                        // alone. Any other group's container follows the inner rectangle.
                        if ( ! expBar.IsAnimationActive || group != expBar.AnimationGroup )
						    ((System.Windows.Forms.Control)group.Container).Size = rectInsideBorders.Size;
                    }
				}
				// The reset is done in the finally block because the exit from the above
				// condition jumps from the block without executing the statement right after it.
				finally
				{
				    group.IgnoreContainerControlResize = false;
				}

				return;
			}
			else
			{
				// Verify the container control in case the containerization setting
				// of the group changed.
				// VerifyContainerControl() also parents the container control if it needs to be
				// reparented or keep it on top.
				//
				group.VerifyContainerControl( );

				// While this group runs an explorer-bar collapse or expand animation, the items
				// are not laid out. The children were already cleared above, so none are shown for
				// that pass.
				if ( expBar.AnimationGroup == group && ! expBar.IsAnimationPending && 
					( expBar.AnimationType == UltraExplorerBar.AnimationTypes.ExplorerBarCollapse
					|| expBar.AnimationType == UltraExplorerBar.AnimationTypes.ExplorerBarExpand ) 
					)
					return;

				// Styles with scrollable groups place items from their VirtualRect as is. Other
				// styles shift every item up by the height of the rows scrolled off the top.
				int verticalItemOffset = expBar.CurrentStyleSupportsScrollableGroups 
					? 0 : this.ItemVScrollOffset;

				// position the items
				ItemUIElement dropHighlightItemElement = null;
				foreach ( UltraExplorerBarItem myItem in group.VisibleItemsManager.VisibleItems )
				{
					// in explorerbar style 
					if ( expBar.IsExplorerBarStyle 
						// In Visual Studio 2005 toolbox style, we don't display scroll buttons in any
						// group and just display all of the items. We need to display the partial
						// item at the bottom view port as well.
						//
						|| expBar.IsVisualStudio2005ToolboxStyle )
					{
						// skip the items above or below the container client area
						if ( rectInsideBorders.Top + myItem.VirtualRect.Bottom < 0 )
							continue;
                            
						// If the item does not start in the window, exit the loop.
						if ( rectInsideBorders.Top + myItem.VirtualRect.Top > expBar.Height )
							break;
					}
					else
					{
						// ignore items scrolled offscreen
						if ( myItem.VirtualRow < group.ItemScrollPosition )
						{
							continue;
						}

						// calculate the top of the item rectangle region
						int top = 0;

						// Sums the heights of the rows from the scroll position up to the row
						// before the item's row. For example, with scroll position 1 and
						// VirtualRow 4, it adds rows 1 and 2. Once that exceeds the area height,
						// later items are not laid out.
						for ( int row = group.ItemScrollPosition ; row < (myItem.VirtualRow - 1); row++ )
						{
							top += (int)group.VisibleItemsManager.RowHeights[row];
						}
						
						// see if the item was scrolled out of view
						if ( top > rectInsideBorders.Height )
						{
							break;
						}
					}

                    SeparatorUIElement sep = null;
                    ItemUIElement item = null;

					// Separator and item elements are reused by type from the old children. Only
					// items (not separators) can carry the drop highlight and the enabled state.
					if ( myItem.SettingsResolved.Style == ItemStyle.Separator )
					{
                        sep = UIElement.ExtractExistingElement(colElements, typeof(SeparatorUIElement), true) as SeparatorUIElement;
						if ( null == sep )
							sep = new SeparatorUIElement( this, myItem );
                        else
                            sep.InitializeElement(myItem);
					}
					else
					{
                        item = UIElement.ExtractExistingElement(colElements, typeof(ItemUIElement), true) as ItemUIElement;
                        if ( null == item )
							item = new ItemUIElement( this, myItem );
                        else
                            item.InitializeElement(myItem);

						item.Enabled = myItem.SettingsResolved.Enabled;

						if ( myItem.IsDropHighlightItem )
							dropHighlightItemElement = item;
					}

					UIElement uiElem = null;
					if ( null != item )
						uiElem = item;
					else
						uiElem = sep;

					Rectangle itemRect = myItem.VirtualRect;

					itemRect.Y -= verticalItemOffset;

					// offset the rect to the group's content area
					itemRect.Offset( rectInsideBorders.Left, rectInsideBorders.Top );
					
					// clip the rect to the content area
					if ( itemRect.Right > rectInsideBorders.Right )
					{
						// Trims only the right edge to the content area. Vertical overflow is left
						// to ClipChildren.
						itemRect.Width -= itemRect.Right - rectInsideBorders.Right;
					}

					uiElem.Rect = itemRect;

					this.ChildElements.Add( uiElem );
				}

				// calculate the size of the scroll buttons (account for the case when no vscrollbar
				// is displayed with the style of the explorerbar and the group.
				//
				if ( expBar.IsListbarStyle || expBar.IsOutlookNavigationPaneStyle )
				{
				
					// draw the scroll up button if the member is implemented
					if ( group.ItemScrollPosition > 0 )
					{
						ListbarScrollButtonUIElement scrollButton = this.GetScrollButtonUIElement( colElements, true, group );

						scrollButton.Rect = new Rectangle( rectInsideBorders.Right - 
							SystemInformation.VerticalScrollBarWidth, rectInsideBorders.Top, 
							SystemInformation.VerticalScrollBarWidth,
							SystemInformation.VerticalScrollBarWidth );

						this.ChildElements.Add( scrollButton );
					}
				
					// draw the scroll down button if there are any items in this group
					// and the last one is not fully visible
					if ( group.VisibleItems.Count > 0 &&
						!group.IsLastItemFullyVisible )
					{
						ListbarScrollButtonUIElement scrollButton = this.GetScrollButtonUIElement( colElements, false, group );

						scrollButton.Rect = new Rectangle( rectInsideBorders.Right - 
							SystemInformation.VerticalScrollBarWidth, rectInsideBorders.Bottom - 
							SystemInformation.VerticalScrollBarWidth,
							SystemInformation.VerticalScrollBarWidth,
							SystemInformation.VerticalScrollBarWidth );

						this.ChildElements.Add( scrollButton );
					}
				}

				// The drop marker is added after all items, so it lies over them in child order.
				if ( null != dropHighlightItemElement )
				{
                    ItemDropHighlightUIElement itemDropHighlight = UIElement.ExtractExistingElement(colElements, typeof(ItemDropHighlightUIElement), true) as ItemDropHighlightUIElement;

                    if (null == itemDropHighlight)
                        itemDropHighlight = new ItemDropHighlightUIElement(this, dropHighlightItemElement);
                    else
                        itemDropHighlight.Initialize(dropHighlightItemElement);
                    
					this.ChildElements.Add( itemDropHighlight );
				}
			}
		}

		private ListbarScrollButtonUIElement GetScrollButtonUIElement( UIElementsCollection oldElements, 
			bool up, UltraExplorerBarGroup group )
		{
			ScrollButton scrollButtonType = up ? ScrollButton.Up : ScrollButton.Down;
			ListbarScrollButtonUIElement scrollButton = null;
			// Looks for an old scroll button with the same direction and removes it from the old
			// list for reuse. The variable is reset on each miss, so a button of the other
			// direction is never returned.
			for( int i = 0; i < oldElements.Count; i++ )
			{
				scrollButton = oldElements[i] as ListbarScrollButtonUIElement;
				if( null != scrollButton )
				{
					if( scrollButton.ScrollButtonType == scrollButtonType )
					{
						oldElements.Remove( scrollButton );
						break;
					}
				}
				scrollButton = null;
			}

            if (null == scrollButton)
                scrollButton = new ListbarScrollButtonUIElement(this, scrollButtonType);
            else
                scrollButton.ScrollButtonType = scrollButtonType;

            // Reinitializes with the button's own current delays, so a reused button keeps its
            // repeat timing.
            scrollButton.Initialize(scrollButtonType, scrollButton.AutoRepeatDelay, scrollButton.InitialAutoRepeatDelay);
			
			// Only toolbox style refreshes the enabled state here.
			if ( this.ExplorerBar.IsToolboxStyle )
				scrollButton.VerifyEnabledState( );

			return scrollButton;
		}


		/// <summary>
		/// Used to determin if a screen point is in the drag scroll zone
		/// </summary>
		/// <param name="top">true if top, false if bottom</param>
		/// <param name="point">The screen point to test</param>
		/// <param name="distance">The distance</param>
		/// <returns></returns>
		internal bool IsPointInDragScrollArea( bool top, Point point, out int distance )
		{
			distance = 0;

			// The point arrives in screen coordinates. Rect is in control client coordinates.
			Point clientPoint = this.Control.PointToClient( point );

			if ( clientPoint.X < this.Rect.Left ||
				clientPoint.X > this.Rect.Right )
				return false;

			if ( top )
			{
				if ( clientPoint.Y < this.Rect.Top + UltraExplorerBar.DRAG_SCROLL_AREA_HEIGHT )
				{
					// The distance grows as the pointer moves deeper into the top zone. It is 0 at
					// the zone's lower edge.
					distance = this.Rect.Top + UltraExplorerBar.DRAG_SCROLL_AREA_HEIGHT - clientPoint.Y;
					return true;
				}
			}
			else
			{
				if ( clientPoint.Y > this.Rect.Bottom - UltraExplorerBar.DRAG_SCROLL_AREA_HEIGHT )
				{
					distance = clientPoint.Y - this.Rect.Bottom + UltraExplorerBar.DRAG_SCROLL_AREA_HEIGHT;
					return true;
				}
			}

			return false;
		}

		internal ItemUIElementBase GetItemUIElementAtPoint( Point point )
		{
			if ( !this.ControlElement.Rect.Contains( point ) )
				return null;

			ItemUIElementBase item = null;

			UIElementsCollection children = this.ChildElements;
			// Tests ClipRect, so a partly hidden item only answers for its visible part. The first
			// matching child in collection order wins.
			for( int i = 0; i < children.Count; i++ )
			{
				item = children[i] as ItemUIElementBase;
				if( null != item )
				{
					if( item.ClipRect.Contains( point ) )
					{
						return item;
					}
				}
			}

			return null;
		}
	}

	/// <summary>
	/// Used to draw the drop highlight UIElement that is drawn when an item is being dragged.
	/// </summary>
	public class ItemDropHighlightUIElement : UIElement
	{
		/// <summary>
		/// Until Initialize finds a drop item, the marker draws in the Next shape.
		/// </summary>
		private ItemPosition itemPosition = ItemPosition.Next;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The parent UIElement.</param>
		/// <param name="itemElement">The ItemUIElement for the destination item for the drop operation.</param>
		public ItemDropHighlightUIElement( ItemAreaInnerUIElement parent, ItemUIElement itemElement ) : base ( parent )
		{
			Initialize( itemElement );
		}

		/// <summary>
		/// Draws the drop marker.
		/// </summary>
		/// <param name="drawParams">A <see cref="UIElementDrawParams"/> object containing parameters for drawing a <see cref="UIElement"/>.</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Brush brush = Utilities.CreateSolidBrush( SystemColors.ControlText );
			Pen pen = Utilities.CreatePen( SystemColors.ControlText );
			Point [] points = new Point [3];
			ItemPosition itemPosition = this.itemPosition;

			// With DROP_HIGHLIGHT_HEIGHT of 9, this gives 4. Each arrowhead is then 4 high and 8
			// wide.
			int brushHeight = ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT - 5;



			switch ( itemPosition )
			{
				// Between two items, arrowheads point inward at both ends along the bottom and the
				// top, with a line across the top.
				case ItemPosition.Previous:
				case ItemPosition.Next:
					points[0] = new Point( Rect.Left, Rect.Bottom );
					points[1] = new Point( Rect.Left, Rect.Bottom - brushHeight );
					points[2] = new Point( Rect.Left + brushHeight * 2, Rect.Bottom - brushHeight - 1);
					drawParams.Graphics.FillPolygon( brush, points );

					points[0] = new Point( Rect.Right, Rect.Bottom );
					points[1] = new Point( Rect.Right, Rect.Bottom - brushHeight );
					points[2] = new Point( Rect.Right - brushHeight * 2, Rect.Bottom - brushHeight - 1);
					drawParams.Graphics.FillPolygon( brush, points );

					drawParams.Graphics.DrawLine( pen, Rect.Left, Rect.Top + brushHeight, Rect.Right - 1, Rect.Top + brushHeight );
					points[0] = new Point( Rect.Left, Rect.Top );
					points[1] = new Point( Rect.Left, Rect.Top + brushHeight );
					points[2] = new Point( Rect.Left + brushHeight * 2, Rect.Top + brushHeight);
					drawParams.Graphics.FillPolygon( brush, points );

					points[0] = new Point( Rect.Right, Rect.Top );
					points[1] = new Point( Rect.Right, Rect.Top + brushHeight );
					points[2] = new Point( Rect.Right - brushHeight * 2, Rect.Top + brushHeight);
					drawParams.Graphics.FillPolygon( brush, points );
					drawParams.Graphics.DrawLine( pen, Rect.Left, Rect.Top + brushHeight, Rect.Right - 1, Rect.Top + brushHeight );
					break;

				case ItemPosition.First:
					// At the ends of the list, smaller corner wedges of height 7 are drawn flush
					// with the edge.
					brushHeight = 7;

					points[0] = new Point( Rect.Left, Rect.Top );
					points[1] = new Point( Rect.Left, Rect.Top + brushHeight );
					points[2] = new Point( Rect.Left + brushHeight + 1, Rect.Top );
					drawParams.Graphics.FillPolygon( brush, points );
					
					points[0] = new Point( Rect.Right - 1, Rect.Top );
					points[1] = new Point( Rect.Right - 1, Rect.Top + brushHeight );
					points[2] = new Point( Rect.Right - brushHeight - 1, Rect.Top );
					drawParams.Graphics.FillPolygon( brush, points );

					drawParams.Graphics.DrawLine( pen, Rect.Right - 1, Rect.Top, Rect.Right - 1, Rect.Top + brushHeight - 1 );
					drawParams.Graphics.DrawLine( pen, Rect.Left, Rect.Top, Rect.Right - 1, Rect.Top );
					break;

				case ItemPosition.Last:
					brushHeight = 7;

					points[0] = new Point( Rect.Left, Rect.Bottom - 1 );
					points[1] = new Point( Rect.Left, Rect.Bottom - brushHeight - 1 );
					points[2] = new Point( Rect.Left + brushHeight + 1, Rect.Bottom - 1 );
					drawParams.Graphics.FillPolygon( brush, points );
					
					points[0] = new Point( Rect.Right - 1, Rect.Bottom - 1 );
					points[1] = new Point( Rect.Right - 1, Rect.Bottom - brushHeight - 1 );
					points[2] = new Point( Rect.Right - brushHeight - 1 , Rect.Bottom - 1 );
					drawParams.Graphics.FillPolygon( brush, points );

					drawParams.Graphics.DrawLine( pen, Rect.Right - 1, Rect.Bottom - 1, Rect.Right - 1, Rect.Bottom - brushHeight );
					drawParams.Graphics.DrawLine( pen, Rect.Left, Rect.Bottom - 1, Rect.Right - 1, Rect.Bottom - 1 );
					break;
			}

			// The brush and pen are created for each paint and released here.
			brush.Dispose();
			pen.Dispose();
		}

		internal void Initialize( ItemUIElement parent )
		{
			if ( null == parent )
				return;

			// Without a drop item, both Rect and position keep their previous values.
			if ( null == parent.Item.ExplorerBar.ItemDragDropInfo.DropItem )
				return;

			this.itemPosition = parent.Item.ExplorerBar.ItemDragDropInfo.DropPosition;

			switch ( this.itemPosition )
			{
				case ItemPosition.First:
					this.Rect = new Rectangle( parent.Rect.Left,
						parent.Rect.Top, parent.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT );
					break;
				case ItemPosition.Last:
					this.Rect = new Rectangle( parent.Rect.Left,
						parent.Rect.Bottom - 1 - ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT, parent.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT );
					break;
				// Previous centers the marker on the item's top edge: with height 9, it starts 9/2
				// + 1 = 5 pixels above. Next starts 4 pixels above the bottom edge. First and Last
				// stay inside the item.
				case ItemPosition.Previous:
					this.Rect = new Rectangle( parent.Rect.Left,
						parent.Rect.Top - ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT / 2 - 1, parent.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT );
					break;
				case ItemPosition.Next:
					this.Rect = new Rectangle( parent.Rect.Left,
						parent.Rect.Bottom - ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT / 2, parent.Rect.Width, ItemAreaInnerUIElement.DROP_HIGHLIGHT_HEIGHT );
					break;
			}
		}


        /// <summary>
        /// Draws the background color of the element. Default behavior is to not draw the background
        /// since UIElement derived classes only draw their backgrounds if they have the ability to vary
        /// it from their parent. As the return value of the <see cref="UIElement.HasBackColor"/> property
        /// also depends on the custom data as well as whether there is any appearance data defined the 
        /// BackColor and BackColor2 properties, this method can be overriden to customize this behavior 
        /// without keeping track of whether the object has been instantiated as a <see cref="UIElement"/>
        /// or a derived type.
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }
    }
}
