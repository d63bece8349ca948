/*
 * Drives the drop-down list that shows the child locations of a navigation bar location, together
 * with the control that renders and scrolls that list. LocationExpansionManager opens the list
 * through DropDownManager, firing LocationExpanding before and LocationExpanded after. It closes
 * the list in CloseDropDown, firing LocationCollapsed, and closing may start from Collapse or from
 * DropDownManager calling back through CloseUpHandler. The expanded location is read back from
 * DropDownManager and the list control's ParentLocation rather than kept in a field.
 * UltraLocationsDropDownListControl forwards keys to the navigation bar and uses its scroll
 * manager to keep a location in view during keyboard paging and mouse wheel use.
 */
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
    using Infragistics.Shared;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Bound to the single navigation bar passed to its constructor; it remembers the last expanded
    /// location so the collapse event can name it after the list control has been cleared.
    /// </summary>
    internal class LocationExpansionManager
    {
        private UltraNavigationBar navigationBar;

        /// <summary>
        /// Created on first use and then reused, so every drop-down is given the same delegate
        /// instance.
        /// </summary>
        private EventHandler closeUpHandler;

        /// <summary>
        /// Static, so it is shared by every instance of this class.
        /// </summary>
        internal static LocationListItemUIElement hotTrackingItem;

        /// <summary>
        /// Guards CloseDropDown against re-entry while it fires LocationCollapsed.
        /// </summary>
        private bool isInCloseDropDown;
        /// <summary>
        /// Recorded on a successful expand and cleared when the drop-down closes; CloseDropDown
        /// reports it in LocationCollapsed because the list control's parent location is already
        /// cleared by then.
        /// </summary>
        private UltraNavigationBarLocation lastExpandedLocation;

        #region Constructor

        public LocationExpansionManager(UltraNavigationBar navigationBar)
        {
            this.navigationBar = navigationBar;
        }


        #endregion //Constructor

        #region CloseUpHandler

        public EventHandler CloseUpHandler
        {
            get
            {
                if (this.closeUpHandler == null)
                    this.closeUpHandler = new EventHandler (this.OnCloseUp);

                return this.closeUpHandler;
            }
        }

        /// <summary>
        /// Runs when DropDownManager closes the list itself, so it passes false to avoid asking the
        /// manager to close it again.
        /// </summary>
        private void OnCloseUp(Object sender, EventArgs e)
        {
            this.CloseDropDown(false);
        }

        #endregion //CloseUpHandler

        #region ExpandLocation

        /// <summary>
        /// Takes the drop-down point from the location's UI element. If there is no element yet,
        /// the location is first selected through SetSelectedLocationHelper with the Expanded kind
        /// and the element is read again; the method returns false if it still does not exist.
        /// </summary>
        public bool ExpandLocation( UltraNavigationBarLocation parentLocation )
        {
            if ( parentLocation == null )
				throw new ArgumentNullException("parentLocation");

			LocationUIElement locationElement = parentLocation.UIElement;

			if ( null == locationElement )
			{
				navigationBar.SetSelectedLocationHelper( parentLocation, SelectedLocationChangeKind.Expanded, true, true );

				locationElement = parentLocation.UIElement;
			}

			if ( null == locationElement )
				return false;

            return this.ExpandLocation( parentLocation, locationElement.DropDownLocation );
        }

        public bool ExpandLocation(UltraNavigationBarLocation parentLocation, Point screenLocation)
        {
            if ( parentLocation == null )
				throw new ArgumentNullException("parentLocation");

            // Expanding the location that is already open does nothing, fires no events and
            // reports success.
            if (this.ExpandedLocation == parentLocation)
                return true;

            // The active and highlighted locations are cleared before LocationExpanding fires, and
            // they stay cleared even when a handler cancels.
            this.navigationBar.SetActiveLocationHelper(null, true, true);
            LocationUIElement.ClearHighlightedLocation();

            LocationExpandingEventArgs e = new LocationExpandingEventArgs(parentLocation);
            this.navigationBar.EventManager.FireEvent(UltraNavigationBarEventIds.LocationExpanding, e);

            if (e.Cancel)
                return false;

            // An open list for another location is closed first, which fires LocationCollapsed for
            // that location before the new list is shown.
            if (this.IsExpanded())
                this.Collapse();

            // This check comes after the collapse, so asking for a location with no visible
            // children still closes any open list and then returns false.
            if (!parentLocation.HasLocations || parentLocation.Locations.VisibleCountForDropDownList == 0)
                return false;

            NavigationBarMetrics metrics = this.navigationBar.Metrics;
            UltraLocationsDropDownListControl locationsCtrl = this.navigationBar.GetLocationsDropDownListControl(parentLocation);

            Size size = metrics.GetLocationsDropDownListSize(parentLocation);



            // Passes CloseUpHandler so that a close starting on the drop-down side reaches
            // OnCloseUp.
            DropDownManager.DropDown(new DropDownManagerParameters(this.navigationBar, locationsCtrl, null,
                this.CloseUpHandler, Rectangle.Empty, size, screenLocation, false));

            // Success is judged by whether DropDownManager now reports this list as its current
            // drop-down, not by a return value.
            bool success = DropDownManager.GetCurrentDropDownControl(this.navigationBar) == locationsCtrl;

            if (success)
            {
                // Only a list that was actually shown records the location and fires
                // LocationExpanded; a failed show fires nothing after LocationExpanding.
                this.lastExpandedLocation = parentLocation;

                locationsCtrl.ShowShadows();
                ((UIElement)this.navigationBar.UIElement).DirtyChildElements(true);

                LocationExpandedEventArgs args = new LocationExpandedEventArgs(parentLocation);
                this.navigationBar.EventManager.FireEvent(UltraNavigationBarEventIds.LocationExpanded, args);

                this.navigationBar.NotifyExpandedLocationChanged();
            }

            return success;
        }

        #endregion //ExpandLocation

        #region ExpandedLocation

        /// <summary>
        /// Null unless DropDownManager's current drop-down is this bar's list control.
        /// </summary>
        public UltraNavigationBarLocation ExpandedLocation
        {
            get
            {
                if (this.IsExpanded() == false)
                    return null;
                else
                    return this.navigationBar.LocationsDropDownListControl.ParentLocation;
            }
        }

        #endregion //ExpandedLocation

        #region IsExpanded

        public bool IsExpanded(UltraNavigationBarLocation location)
        {
            // A null location is never reported as expanded.
            return location != null && this.ExpandedLocation == location;
        }

        public bool IsExpanded()
        {
            UltraLocationsDropDownListControl dropDownCtrl = this.navigationBar.LocationsDropDownListControl;
            return dropDownCtrl != null && DropDownManager.GetCurrentDropDownControl(this.navigationBar) == dropDownCtrl;
        }

        #endregion //IsExpanded

        #region Dispose

        /// <summary>
        /// Closes the list directly through DropDownManager, and only when the open drop-down
        /// belongs to this bar.
        /// </summary>
        public void Dispose()
        {
            if (this.IsExpanded())
                DropDownManager.CloseDropDown(this.navigationBar);
        }

        #endregion //Dispose

        #region Collapse

        /// <summary>
        /// Closes through CloseDropDown(true) when the list is open, then clears the active
        /// location in either case.
        /// </summary>
        public void Collapse()
        {
            if (this.IsExpanded())
                this.CloseDropDown(true);

            this.navigationBar.SetActiveLocationHelper(null, true, true);
        }

        #endregion //Collapse

        #region CloseDropDown

        /// <summary>
        /// Passing true also closes the hosting drop-down; false is for when DropDownManager is
        /// already closing it, as happens from OnCloseUp.
        /// </summary>
        public void CloseDropDown(bool closeDropDownManager)
        {
			// We need to make sure that we don't reenter this method if LocationCollapsed event
			// is not cancellable and yet the user cancels it.
			//
			if ( this.isInCloseDropDown )
				return;

			try
			{
				this.isInCloseDropDown = true;

				if ( closeDropDownManager )
					DropDownManager.CloseDropDown( this.navigationBar );

				// Call SetParentLocation before firing the event since the event could
				// cancel the closing.
				this.navigationBar.LocationsDropDownListControl.SetParentLocation( null );

				( (UIElement)this.navigationBar.UIElement ).DirtyChildElements( true );

				LocationCollapsedEventArgs collapsedArgs = new LocationCollapsedEventArgs( this.lastExpandedLocation );
				this.navigationBar.EventManager.FireEvent( UltraNavigationBarEventIds.LocationCollapsed, collapsedArgs );

				this.navigationBar.NotifyExpandedLocationChanged();
			}
			finally
			{
				// Cleared in finally so that a throwing handler cannot leave the guard set and
				// block every later close.
				this.lastExpandedLocation = null;
				this.isInCloseDropDown = false;
			}
		}

        #endregion //CloseDropDown
    }

    /// <summary>
    /// Hosts the list of child locations inside the drop-down form; the attributes hide it from the
    /// toolbox and the property browser.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false), System.ComponentModel.Browsable(false)]
    public class UltraLocationsDropDownListControl : UltraControlBase
    {
        #region Private Vars

        private UltraNavigationBar navigationBar;
        private UltraLocationsDropDownListControlUIElement mainElement;
        private UltraNavigationBarLocation parentLocation;

        /// <summary>
        /// Created lazily by ScrollManager and disposed with the control.
        /// </summary>
        private LocationsListScrollManager scrollManager;

        /// <summary>
        /// Replaced each time ShowShadows runs; only the latest instance is kept and disposed.
        /// </summary>
        private ShadowManager shadowManager;

        #endregion //Private Vars
        #region Constructor

        internal UltraLocationsDropDownListControl(UltraNavigationBar navigationBar)
        {
            if (navigationBar == null)
                throw new ArgumentNullException("navigationBar");

            this.navigationBar = navigationBar;
        }

        #endregion //Constructor  

        #region Properties
        #region Private/Internal

		/// <summary>
		/// True when the parent has more visible drop-down children than
		/// MaximumDropDownItemsResolved allows, for example 12 children against a maximum of 8.
		/// </summary>
		internal bool NeedsScrollbar
		{
			get
			{
				UltraNavigationBarLocation parentLoc = this.ParentLocation;
				if ( null == parentLoc || ! parentLoc.HasLocations )
					return false;

				int maxItems = parentLoc.MaximumDropDownItemsResolved;

				return parentLoc.Locations.VisibleCountForDropDownList > maxItems;
			}
		}

        internal LocationsListScrollManager ScrollManager
        {
            get
            {
                if (this.scrollManager == null)
                    this.scrollManager = new LocationsListScrollManager(this);

                return this.scrollManager;
            }
        }

        #endregion //Private/Internal

        #region Public
        /// <summary>
        /// Gets a reference to UltraNavigationBar control the location
        /// dropdown list was displayed for.
        /// </summary>
        public UltraNavigationBar NavigationBar
        {
            get { return this.navigationBar; }
        }

        /// <summary>
        /// Created once on first request and reused; UIElement returns the same instance.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                if (this.mainElement == null)
                    this.mainElement = new UltraLocationsDropDownListControlUIElement(this, this.navigationBar);

                return this.mainElement;
            }
        }

        /// <summary>
        /// Returns the main element
        /// </summary>
        public UltraLocationsDropDownListControlUIElement UIElement
        {
            get
            {
                if (this.mainElement != null)
                    return this.mainElement;

                return this.ControlUIElement as UltraLocationsDropDownListControlUIElement;
            }
        }

        public UltraNavigationBarLocation ParentLocation
        {
            get { return this.parentLocation; }
        }

        /// <summary>
        /// Reinitializes the scroll manager with whether a parent is set, and marks child elements
        /// dirty only for a non-null parent.
        /// </summary>
        internal void SetParentLocation(UltraNavigationBarLocation value)
        {
            this.parentLocation = value;

			this.ScrollManager.Initialize( null != value );

            if (this.parentLocation != null)
                ((UIElement)this.UIElement).DirtyChildElements(true);
        }

        #endregion //Public
        #endregion //Properties 

        #region Methods

        /// <summary>
        /// Keys that the navigation bar's key action manager handles are reported as input keys, so
        /// they reach OnKeyDown instead of being taken as dialog navigation.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (this.navigationBar.KeyActionManager.IsInputKey(keyData))
                return true;

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Works only once the control sits in a DropDownFormBase. Any earlier shadow is hidden and
        /// disposed before a new one is built from the form's bounds.
        /// </summary>
        internal void ShowShadows()
        {
            DropDownManager.DropDownFormBase dropDownForm = this.Parent as DropDownManager.DropDownFormBase;

            if (dropDownForm == null)
                return;

            Rectangle bounds = dropDownForm.Bounds;

            if (this.shadowManager != null)
            {
                this.shadowManager.Hide();
                this.shadowManager.Dispose();

            }

            this.shadowManager = new ShadowManager(dropDownForm, bounds, bounds, true, true);

            this.shadowManager.Show();
        }


        #region Dispose

        /// <summary>
        /// The base class is disposed first. The shadow and scroll managers are then released and
        /// nulled, so a second call disposes nothing more.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (this.shadowManager != null)
            {
                this.shadowManager.Dispose();
                this.shadowManager = null;
            }

            if (this.scrollManager != null)
            {
                this.scrollManager.Dispose();
                this.scrollManager = null;
            }
        }

        #endregion //Dispose

		#region BringIntoView

		/// <summary>
		/// Scrolls as little as needed to show the location, putting it on the top row when it is
		/// above the page and on the bottom row when it is below. With a maximum of 5 and scroll
		/// position 3, rows 3 to 7 show; index 10 scrolls to 6 and index 1 scrolls to 1. Returns
		/// false for no parent, a null location or one not in the visible list, and true at once
		/// when no scrollbar is needed.
		/// </summary>
		internal bool BringIntoView( UltraNavigationBarLocation location )
		{
			UltraNavigationBarLocation parentLocation = this.ParentLocation;
			if ( null == parentLocation || null == location )
				return false;

			LocationsListScrollManager scrollMgr = this.ScrollManager;

			if ( ! this.NeedsScrollbar )
				return true;

			int scrollPos = scrollMgr.ScrollPosition;

			int maxItems = parentLocation.MaximumDropDownItemsResolved;

			int bottomVisibleIndex = scrollPos + maxItems - 1;

			int index = parentLocation.Locations.VisibleMembers.VisibleMembersForDropDownList.IndexOf( location );

			if ( index < 0 )
				return false;

			// Since we only check for the NeedsScrollbar boolean, it's possible that all 
			// the items are actually displayed and that the scroll bar is just disabled.
			//
			if ( index >= scrollPos && index <= bottomVisibleIndex )
				return true;

			int newScrollPos = scrollPos;

			if ( index < scrollPos )
				newScrollPos = index;

			if ( index > bottomVisibleIndex )
				newScrollPos = index - ( maxItems - 1 );

			scrollMgr.Scroll( newScrollPos );

			return true;
		}

		#endregion // BringIntoView

		#region Scroll

		/// <summary>
		/// Moves the active location for page, first and last scroll events and brings it into
		/// view; other event types keep the index. The new location replaces activeLocation through
		/// the ref parameter, and a null location counts as index 0.
		/// </summary>
		internal bool Scroll( ref UltraNavigationBarLocation activeLocation, ScrollEventType eventType )
		{
			UltraNavigationBarLocation parentLoc = this.ParentLocation;

			if ( null == parentLoc )
				return false;

			int scrollPos			= this.ScrollManager.ScrollPosition;
			int maxItems			= parentLoc.MaximumDropDownItemsResolved;
			int bottomVisibleIndex	= scrollPos + maxItems - 1;
			IList<UltraNavigationBarLocation> visibleLocations	= parentLoc.Locations.VisibleMembers.VisibleMembersForDropDownList;

			int activeLocIdx	= null != activeLocation ? visibleLocations.IndexOf( activeLocation ) : 0;
			int newIndex		= activeLocIdx;

			switch ( eventType )
			{
				case ScrollEventType.LargeDecrement:
				case ScrollEventType.LargeIncrement:
					bool isUp = eventType == ScrollEventType.LargeDecrement;

					// Paging down from the top row lands on the bottom row of the page, and paging
					// up from the bottom row lands on the top row; otherwise the index moves a
					// whole page. With scroll position 3 and a maximum of 5, index 3 goes to 7 and
					// index 5 goes to 10.
					if ( ! isUp && activeLocIdx == scrollPos )
						newIndex = scrollPos + maxItems - 1;
					else if ( isUp && activeLocIdx == bottomVisibleIndex )
						newIndex = scrollPos;
					else
						newIndex = isUp ? activeLocIdx - maxItems : activeLocIdx + maxItems;
					break;
				case ScrollEventType.First:
					newIndex = 0;
					break;
				case ScrollEventType.Last:
					newIndex = visibleLocations.Count - 1;
					break;
			}

			// Make sure the new index is within bounds.
			//
			newIndex = Math.Min( newIndex, visibleLocations.Count - 1 );
			// For events that keep the index, a location missing from the list (index -1) clamps
			// to 0 and so selects the first item.
			newIndex = Math.Max( 0, newIndex );

			if ( newIndex != activeLocIdx )
			{
				// Only a real move updates the caller's location, and the result then comes from
				// BringIntoView.
				activeLocation = visibleLocations[newIndex];

				return this.BringIntoView(activeLocation);
			}

			return true;
		}

		#endregion // Scroll

		#endregion //Methods

		#region Private/Internal Methods

		/// <summary>
		/// Ignores the wheel when a handler has marked the event handled, when no scrollbar is
		/// needed or when the control is not focused. More than three notches pages and fewer
		/// steps, and a negative delta scrolls down. For example, a delta of -480 is -4 notches and
		/// gives LargeIncrement, while 240 gives SmallDecrement.
		/// </summary>
		internal void OnMouseWheelHelper( MouseEventArgs e, bool focused )
		{
			HandledMouseEventArgs mouseEventArgs = e as HandledMouseEventArgs;
			if ( ( null == mouseEventArgs || ! mouseEventArgs.Handled ) && this.NeedsScrollbar && focused )
			{
				// One wheel notch is 120 units; less than one notch rounds to 0 and scrolls by a
				// small step in the direction of the delta.
				int numberOfWheelNotches = e.Delta / 120;

				ScrollEventType scrollEvent = (ScrollEventType)( Math.Abs( numberOfWheelNotches ) > 3
					? ( numberOfWheelNotches < 0 ? ScrollEventType.LargeIncrement : ScrollEventType.LargeDecrement )
					: ( e.Delta < 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement ) );

				this.ScrollManager.Scroll( scrollEvent );
			}
		}

		#endregion //Private/Internal Methods

		#region Overrides

		/// <summary>
		/// Key events are handed to the navigation bar, so the list responds through the same key
		/// handling as the bar.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			this.navigationBar.InternalOnKeyDown( e );
		}

		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			this.navigationBar.InternalOnKeyPress( e );
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			this.navigationBar.InternalOnKeyUp( e );
		}

		protected override void OnMouseWheel( MouseEventArgs e )
		{
			// The base call raises MouseWheel first, so subscribers can set Handled before the
			// helper checks it.
			base.OnMouseWheel( e );

			this.OnMouseWheelHelper( e, this.Focused );
		}

        #endregion //Overrides
    }
}
