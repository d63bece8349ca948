/*
 * Lays out and maintains the area that holds an explorer bar's groups. On each layout pass,
 * PositionChildElements decides whether to keep the existing children and picks one of three
 * layouts by the bar's style. Every layout reuses element instances taken from the previous child
 * collection. During a group drag it also adds a drop highlight beside the target group. After
 * drawing, OnAfterDraw hides or moves the container controls of groups that received no element,
 * then clears the refresh flags. The preserveChildElementsCollection field is set at the start of
 * each layout pass and read by the helpers it calls, so the helpers depend on that call order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// This class encompasses all groups and their associated child items
    /// </summary>
	public class GroupAreaUIElement : UIElement
    {
        #region Private members
        /// <summary>
        /// Set at the start of each layout pass. When true, the current children are kept instead
        /// of discarded, GetGroupUIElement finds elements without removing them from oldElements,
        /// and the ExplorerBar layout also places groups lying below the visible rect.
        /// </summary>
        private bool preserveChildElementsCollection = false;
        #endregion Private members

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        public GroupAreaUIElement( UIElement parent ) : base( parent )
        {
        }
        #endregion Constructor

        #region ClipChildren
		protected override bool ClipChildren 
		{ 
			get 
			{
                return true;
			}
		}
        #endregion ClipChildren

        #region ClipSelf
		protected override bool ClipSelf 
		{ 
			get 
			{
                return true;
			}
		}
        #endregion ClipSelf

        #region DrawBackColor
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // No background to draw for GroupArea
        }
        #endregion DrawBackColor

        #region InitAppearance
        /// <summary>
        /// ExplorerBar is null when the hosting control is not an UltraExplorerBar; in that case
        /// the appearance is left unresolved.
        /// </summary>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            if (this.ExplorerBar == null)
                return;

            this.ExplorerBar.ResolveAppearance(ref appearance, ref requestedProps);
		}
        #endregion InitAppearance

        #region OnAfterDraw
        /// <summary>
        /// Runs after each paint, when the child elements reflect the latest layout. A
        /// control-container group with no GroupUIElement was not placed this pass, so its
        /// container is hidden or moved out of view. Containers flagged for refresh are then
        /// invalidated.
        /// </summary>
        protected override void OnAfterDraw(ref UIElementDrawParams defaultDrawParams)
        {
            bool bDesignMode = this.ExplorerBar.IsDesignMode;

            AutoScrollStyle autoScrollStyle = this.ExplorerBar.AutoScrollStyleResolved;

            foreach (UltraExplorerBarGroup group in this.ExplorerBar.Groups)
            {
                Control containerControl = group.Container;

                if (group.IsControlContainer)
                {
                    GroupUIElement groupElement = UltraExplorerBarUtility.GetGroupUIElement(group);

                    // At runtime, a container stays visible only when the bar auto-scrolls and the
                    // group is expanded, and then it is moved to HiddenContainerControlLocation.
                    // With no auto-scroll, or with the group collapsed, the container is hidden.
                    if (groupElement == null && !bDesignMode)
                    {
                        if (autoScrollStyle == AutoScrollStyle.None || !group.ExpandedResolved)
                        {
                            group.SetContainerControlVisibleStatus(false);
                        }
                        else
                        {
                            if (group.Container != null)
                            {
                                group.SetContainerControlVisibleStatus(true);
                                containerControl.Location = UltraExplorerBar.HiddenContainerControlLocation;
                            }
                        }
                    }

                    // In design mode the container is moved to the hidden location when the bar
                    // auto-scrolls, and is hidden only when AutoScrollStyle is None.
                    if (groupElement == null && bDesignMode)
                    {
                        // If the group isn't in view and we are in design mode, move the control offscreen or disable it
                        if (group.Container != null)
                        {
                            if (autoScrollStyle != AutoScrollStyle.None)
                                containerControl.Location = UltraExplorerBar.HiddenContainerControlLocation;
                            else
                                group.SetContainerControlVisibleStatus(false);
                        }
                    }

                    // The per-group flag is cleared even when the group has no container. The
                    // bar-wide flag is cleared once, after the loop, so it covers every group in
                    // the pass.
                    if (this.ExplorerBar.AllContainerControlsNeedRefresh || group.ContainerControlNeedsRefresh)
                    {
                        if (containerControl != null)
                            containerControl.Invalidate();
                        group.ContainerControlNeedsRefresh = false;
                    }
                }

            }
            this.ExplorerBar.AllContainerControlsNeedRefresh = false;
        }
        #endregion OnAfterDraw

        #region OnMouseUp
        /// <summary>
        /// Called when a mouse up happens within the bounds of the element.
        /// </summary>
        /// <param name="e">The mouse event arguments.</param>
        /// <returns>True if the mouse up needs to be cancelled.</returns>
        protected override bool OnMouseUp(MouseEventArgs e)
        {
            // A right click outside design mode shows the context menu and returns true to cancel
            // further processing. In design mode, and for other buttons, the event goes to the
            // base class.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                if (!this.ExplorerBar.IsDesignMode)
                {
                    this.ExplorerBar.ShowOtherContextMenu();
                    return true;
                }
            }
            return base.OnMouseUp (e);
        }
        #endregion OnMouseUp

        #region UIRole

		/// <summary>
		/// Returns the UIRole object of this element or null if there isn't one.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get { return StyleUtils.GetRole(this.ExplorerBar, StyleUtils.Role.ControlArea); }
		}

		#endregion //UIRole

        #region ExplorerBar
        /// <summary>
        /// Gets the <see cref="UltraExplorerBar"/>.
        /// </summary>
        public UltraExplorerBar ExplorerBar
        {
            // The cast yields null when the element is hosted by a control other than
            // UltraExplorerBar.
            get { return this.Control as UltraExplorerBar; }
        }
        #endregion ExplorerBar

        #region PositionChildElements

		protected override void PositionChildElements() 
		{
			// While an animation runs, the existing children are left exactly as they are.
			if (this.ExplorerBar.IsAnimationActive)
				return;

			// The old collection is captured before it is cleared, so the layout helpers can pull
			// existing elements from it instead of allocating new ones.
			UIElementsCollection oldElements = this.ChildElements;

            // Make it preserve the child elements collection only if the animation is pending.
            //
            this.preserveChildElementsCollection = this.ExplorerBar.IsAnimationPending && this.ExplorerBar.IsExplorerBarStyle;

			// With preservation off, the current collection is dropped and this pass fills a new
			// set of children from oldElements. With preservation on, children already present are
			// kept, and the ExplorerBar layout skips adding them a second time.
			if( !this.preserveChildElementsCollection )
				this.childElementsCollection = null;

			// Make sure we have at least one group
			//
			if( this.ExplorerBar.Groups.Count == 0 )
				return;

            UltraExplorerBarGroup group;
            // Once the bar has positive width inside its margins, any visible group whose
            // VirtualRect width is zero or less marks the group positions dirty. For example, with
            // Width 200 and margins 5 and 5, 190 > 0, so a group of width 0 sets
            // GroupPositionsDirty. The first such group ends the scan.
            for ( int i = 0; i < this.ExplorerBar.VisibleGroupsManager.VisibleGroups.Count; i++ )
            {
                group = this.ExplorerBar.VisibleGroupsManager.VisibleGroups[i] as UltraExplorerBarGroup;
                if ( ( this.ExplorerBar.Width - ( ( this.ExplorerBar.MarginsResolved.Right + this.ExplorerBar.MarginsResolved.Left ) ) > 0 ) )
                {
                    if ( group.VirtualRect.Width <= 0 )
                    {
                        this.ExplorerBar.VisibleGroupsManager.GroupPositionsDirty = true;
                        break;
                    }
                }
            }

            // The ExplorerBar and VS2005 Toolbox styles share the scrolling layout. The Outlook
            // navigation pane has its own three-band layout, and every other style falls back to
            // the listbar layout.
            if ( this.ExplorerBar.IsExplorerBarStyle || this.ExplorerBar.IsVisualStudio2005ToolboxStyle )
                this.PositionChildElementsExplorerBar( oldElements );
            else if ( this.ExplorerBar.IsOutlookNavigationPaneStyle )
                this.PositionChildElementsOutlookNavigationPane( oldElements );
            else
                this.PositionChildElementsListbar( oldElements );

            #region Add GroupDropHighlight element if needed

            if (this.ExplorerBar.isInDragOperation)
			{
                // Count is read on each iteration, so a highlight element added here is visited
                // too; it is not a GroupUIElement and is skipped.
                for (int i = 0; i < this.ChildElements.Count; i++)
                {
                    GroupUIElement groupElement = this.ChildElements[i] as GroupUIElement;

                    if (groupElement != null && groupElement.Group.IsDropHighlightGroup)
                    {
                        // A highlight element from the previous pass is reused and re-initialized
                        // against the current group element's rect.
                        GroupDropHighlightUIElement groupDropHighlightElement = UIElement.ExtractExistingElement(oldElements, typeof(GroupDropHighlightUIElement), true) as GroupDropHighlightUIElement;

                        if( groupDropHighlightElement == null )
                            groupDropHighlightElement = new GroupDropHighlightUIElement(this, groupElement);
                        else
                            groupDropHighlightElement.Initialize(groupElement);

						this.ChildElements.Add(groupDropHighlightElement);
					}
				}
            }

            #endregion // Add GroupDropHighlight element if needed

        }

        #endregion // PositionChildElements

        #region PositionChildElementsExplorerBar

        /// <summary>
        /// Converts each visible group's VirtualRect from scroll coordinates to element
        /// coordinates. For example, a virtual Top of 300 with ScrollPosition 250, rect.Top 2 and
        /// margin top 4 gives Y = 300 - 250 + 2 + 4 = 56.
        /// </summary>
        private void PositionChildElementsExplorerBar(UIElementsCollection oldElements)
        {
            Rectangle rect = this.RectInsideBorders;

            foreach (UltraExplorerBarGroup group in this.ExplorerBar.VisibleGroupsManager.VisibleGroups)
            {
				Rectangle tmp = group.VirtualRect;

                tmp.Y = tmp.Top - this.ExplorerBar.ScrollPosition + rect.Top + this.ExplorerBar.MarginsResolved.Top;

                // Because && binds tighter than ||, a group is placed when it overlaps the visible
                // rect vertically, or, while preserving, when it lies wholly below it. Groups
                // wholly above the rect are skipped.
                if (this.preserveChildElementsCollection && tmp.Top > rect.Bottom ||
                    tmp.Top <= rect.Bottom && tmp.Bottom >= rect.Top)
                {
                    GroupUIElement groupElement = this.GetGroupUIElement(oldElements, group);
                    groupElement.Rect = tmp;

                    // Only add the element to the child elements collection if it isn't.
                    //
                    if (!this.ChildElements.Contains(groupElement))
                        this.ChildElements.Add(groupElement);
                }
            }
        }

        #endregion // PositionChildElementsExplorerBar

        #region PositionChildElementsListbar

        /// <summary>
        /// Lays the groups out from both ends. The forward pass adds groups from the first one up
        /// to and including the selected group. The backward pass adds groups from the last one
        /// down to, but not including, the selected group, so the selected group is added only
        /// once.
        /// </summary>
        private void PositionChildElementsListbar(UIElementsCollection oldElements)
        {
            #region Code Refactored

			Rectangle rect = this.RectInsideBorders;

            UltraExplorerBar explorerBar = this.ExplorerBar;

            int nSplitterOffset = 0;
            // In the Office2000 view with the Toolbox style, every group is shifted down one
            // pixel.
            if (this.ExplorerBar.IsViewStyleOffice2000 && this.ExplorerBar.Style == UltraExplorerBarStyle.Toolbox)
                nSplitterOffset = 1;

            foreach (UltraExplorerBarGroup group in explorerBar.VisibleGroupsManager.VisibleGroups)
            {
                // An empty VirtualRect ends the forward pass, so groups after it are not placed
                // from this side.
                if (group.VirtualRect.Equals(Rectangle.Empty))
                    break;

                // Elements are taken by type only, not matched to a group, so InitializeElement
                // rebinds each one to the group being placed.
                GroupUIElement groupElement = UIElement.ExtractExistingElement(oldElements, typeof(GroupUIElement), true) as GroupUIElement;

                if (groupElement == null)
                    groupElement = new GroupUIElement(this, group);
                else
                    groupElement.InitializeElement(group);


                Rectangle r = group.VirtualRect;

                // VirtualRect is relative to the area's inner rect, so it is offset by the inner
                // rect origin plus the left and top margins, and by the splitter offset.
                r.Offset(rect.Left + explorerBar.MarginsResolved.Left, rect.Top + nSplitterOffset + explorerBar.MarginsResolved.Top);
				groupElement.Rect = r;

				this.ChildElements.Add(groupElement);

                if (group.Selected)
                    break;
            }
            
            // Walks backward from the last visible group. It stops at the selected group or at an
            // empty VirtualRect, and places the groups below the selected one.
            for (int i = explorerBar.VisibleGroupsManager.VisibleGroups.Count - 1; i > -1; i--)
            {
                UltraExplorerBarGroup group = explorerBar.VisibleGroupsManager.VisibleGroups[i] as UltraExplorerBarGroup;

                if (group.VirtualRect.Equals(Rectangle.Empty) || group.Selected)
                    break;
                
                GroupUIElement groupElement = UIElement.ExtractExistingElement(oldElements, typeof(GroupUIElement), true) as GroupUIElement;

                if (groupElement == null)
                    groupElement = new GroupUIElement(this, group);
                else
                    groupElement.InitializeElement(group);

                Rectangle r = group.VirtualRect;

                r.Offset(rect.Left + explorerBar.MarginsResolved.Left, rect.Top + nSplitterOffset + explorerBar.MarginsResolved.Top);
				groupElement.Rect = r;

				this.ChildElements.Add(groupElement);

                if (group.Selected)
                    break;
            }
            #endregion // Code Refactored
        }

        #endregion // PositionChildElementsListbar

        #region PositionChildElementsOutlookNavigationPane

        /// <summary>
        /// Stacks three bands top to bottom: the selected group, the splitter bar, and the
        /// navigation header and overflow area. With rect.Top 0, margin top 2,
        /// CurrentGroupAreaHeight 300 and SplitterHeight 7, the splitter spans Y 302 to 309 and the
        /// navigation area starts at 309.
        /// </summary>
        private void PositionChildElementsOutlookNavigationPane(UIElementsCollection oldElements)
        {
            Rectangle rect = this.RectInsideBorders;

            UltraExplorerBar explorerBar = this.ExplorerBar;

            Rectangle tmp = Rectangle.Empty;

            // Group Container

            if ( null != explorerBar.SelectedGroup && explorerBar.SelectedGroup.VisibleResolved )
            {
                // The group band is created only when a selected group exists and is visible. The
                // splitter and navigation area are always added.
                GroupUIElement groupElement = UIElement.ExtractExistingElement( oldElements, typeof( GroupUIElement ), true ) as GroupUIElement;

                if ( null == groupElement )
                    groupElement = new GroupUIElement( this, explorerBar.SelectedGroup );
                else
                    groupElement.InitializeElement( explorerBar.SelectedGroup );

                tmp = explorerBar.SelectedGroup.VirtualRect;

                tmp.Offset( rect.Left + explorerBar.MarginsResolved.Left, rect.Top + explorerBar.MarginsResolved.Top );
                groupElement.Rect = tmp;

                this.ChildElements.Add( groupElement );
            }

            // Navigation Split Bar

            NavigationSplitterBarUIElement splitterBarElement = UIElement.ExtractExistingElement( oldElements, typeof( NavigationSplitterBarUIElement ), true ) as NavigationSplitterBarUIElement;

            if ( null == splitterBarElement )
                splitterBarElement = new NavigationSplitterBarUIElement( this );

            tmp = rect;

            tmp.X += explorerBar.MarginsResolved.Left;
            
            // The splitter sits directly below the current group area, whose height comes from the
            // navigation pane metrics and not from the group element's rect.
            tmp.Y += explorerBar.Metrics.NavigationPane.CurrentGroupAreaHeight + explorerBar.MarginsResolved.Top;
            
            tmp.Height = explorerBar.Metrics.NavigationPane.SplitterHeight;

            tmp.Width -= explorerBar.MarginsResolved.Left + explorerBar.MarginsResolved.Right;

            splitterBarElement.Rect = tmp;

            this.ChildElements.Add( splitterBarElement );

            // Navigation Group Headers Overflow

            NavigationAreaUIElement navigationGroupHeaderElement = UIElement.ExtractExistingElement( oldElements, typeof( NavigationAreaUIElement ), true ) as NavigationAreaUIElement;
            
            if ( null == navigationGroupHeaderElement )
                navigationGroupHeaderElement = new NavigationAreaUIElement( this );

            tmp = rect;

            tmp.X += explorerBar.MarginsResolved.Left;

            tmp.Y += explorerBar.MarginsResolved.Top
                  + explorerBar.Metrics.NavigationPane.CurrentGroupAreaHeight
                  + explorerBar.Metrics.NavigationPane.SplitterHeight;

            // The band's height covers both the group header rows and the overflow button row.
            tmp.Height = explorerBar.Metrics.NavigationPane.NavigationGroupHeaderAreaHeight
                       + explorerBar.Metrics.NavigationPane.NavigationOverflowButtonAreaHeight;
            
            // Each band spans the inner width minus the left and right margins.
            tmp.Width -= explorerBar.MarginsResolved.Left + explorerBar.MarginsResolved.Right;

            navigationGroupHeaderElement.Rect = tmp;

            this.ChildElements.Add( navigationGroupHeaderElement );
        }

        #endregion // PositionChildElementsOutlookNavigationPane

        #region GetScrollButtonUIElement

        /// <summary>
        /// Reuses a scroll button from oldElements or creates one, sets its direction from up, and
        /// refreshes its enabled state before returning it.
        /// </summary>
        private ListbarScrollButtonUIElement GetScrollButtonUIElement(UIElementsCollection oldElements, bool up, UltraExplorerBarGroup group)
        {
            ListbarScrollButtonUIElement scrollButton = UIElement.ExtractExistingElement(oldElements, typeof(ListbarScrollButtonUIElement), true) as ListbarScrollButtonUIElement;

            System.Windows.Forms.ScrollButton scrollButtonType = up ? System.Windows.Forms.ScrollButton.Up : System.Windows.Forms.ScrollButton.Down;
            if (null == scrollButton)
                scrollButton = new ListbarScrollButtonUIElement(this, scrollButtonType);
            else
                scrollButton.ScrollButtonType = scrollButtonType;

            scrollButton.VerifyEnabledState();

            return scrollButton;
        }

        #endregion // GetScrollButtonUIElement

        #region GetGroupUIElement
        /// <summary>
        /// Passing the group as context lets ExtractExistingElement pick the element that already
        /// belongs to this group. While preserving, acquire is false, so the element stays in
        /// oldElements. oldElements is then the kept child collection, which is why the ExplorerBar
        /// layout checks Contains before adding.
        /// </summary>
        internal GroupUIElement GetGroupUIElement(UIElementsCollection oldElements, UltraExplorerBarGroup group)
        {
            bool acquire = true;
            if (this.preserveChildElementsCollection)
            {
                acquire = false;
            }

			GroupUIElement groupElement = UIElement.ExtractExistingElement(oldElements, typeof(GroupUIElement), acquire, group) as GroupUIElement;

			if (groupElement == null)
				groupElement = new GroupUIElement(this, group);
			else
				groupElement.InitializeElement(group);

			// Mark the group enabledstate in the UIElement so that we
			// dont have to look up the group during drawing since there
			// may be hundreds of LinkLabels that are going to be drawn
            groupElement.Enabled = group.EnabledResolved;

			return groupElement;
        }
        #endregion GetGroupUIElement

        #region GetGroupUIElementAtPoint
        /// <summary>
        /// Hit-tests only the direct GroupUIElement children, in child order, and returns the first
        /// whose rect contains the point. It returns null when the point lies outside the control
        /// element or over no group.
        /// </summary>
        internal GroupUIElement GetGroupUIElementAtPoint (Point point)
		{
			if (!this.ControlElement.Rect.Contains(point))
				return null;

			GroupUIElement groupElement;

			for (int i = 0; i < this.ChildElements.Count; i++)
			{
				groupElement = this.ChildElements[i] as GroupUIElement;

				if (groupElement != null)
				{
					if (groupElement.Rect.Contains(point))
						return groupElement;
				}
			}
			return null;
		}
        #endregion GetGroupUIElementAtPoint

        #region HORIZONTAL_COLUMN_SPACING
        internal static readonly int HORIZONTAL_COLUMN_SPACING = 8;
        #endregion HORIZONTAL_COLUMN_SPACING
    }
}
