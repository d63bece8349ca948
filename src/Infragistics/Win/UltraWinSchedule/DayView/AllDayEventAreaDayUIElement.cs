using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region AllDayEventAreaDayUIElement Class

	/// <summary>
	/// AllDayEvent day UI element.
	/// </summary>
	public class AllDayEventAreaDayUIElement : UIElement
	{
		#region Private Variables

		private int				visibleDayIndex;
		private MouseButtons	lastMouseDownButton;

		#endregion Private Variables

		#region Owner
		Owner owner;
		#endregion

		#region Additional Fields

		bool isFirstVisibleDay = false;
		bool isLastVisibleDay = false;

		#endregion // Additional Fields

		#region Constructor

		public AllDayEventAreaDayUIElement(UIElement parent, int visibleDayIndex, Owner owner, 
			bool isFirstVisibleDay, bool isLastVisibleDay)
			: base(parent)
		{
			this.isFirstVisibleDay = isFirstVisibleDay;
			this.isLastVisibleDay = isLastVisibleDay;
			this.visibleDayIndex = visibleDayIndex;
			// PrimaryContext is set to the VisibleDay object, so visibleDayIndex must be valid
			// when the element is created.
			this.PrimaryContext = this.DayView.VisibleDays[visibleDayIndex];
			this.owner = owner;
		}

		#endregion //Constructor

		#region BackColor, Border Related Overrides

		#region BorderSides

		/// <summary>
		/// Returns the sides of the element that display borders.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Office2007 draws its own left, right and bottom borders. Other styles draw a
				// right border only on the last visible day, so adjacent cells do not double it.
				if (this.DayView.ViewStyleResolved == ViewStyle.Office2007)
					return Border3DSide.Right | Border3DSide.Left | Border3DSide.Bottom;
				
				
				Border3DSide retVal = Border3DSide.Left;

				if (this.isLastVisibleDay)
					retVal = retVal | Border3DSide.Right;

				return retVal;
			}
		}

		#endregion BorderSides

		#region BorderStyle

		/// <summary>
		/// Resolves the borderstyle.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.Solid;
			}
		}

		#endregion BorderStyle

		#region DrawBackColor

		/// <summary>
		/// Paints the background of this element.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			if (this.DayView.ViewStyleResolved == ViewStyle.Office2007)
				base.DrawBackColor(ref drawParams);
			else
			{
				// Outside Office2007 the background is painted only while selected. Otherwise the
				// cell stays transparent over its parent.
				if (this.DisplayAsSelected)
					drawParams.DrawBackColor(this.RectInsideBorders);
			}
		}

		#endregion DrawBackColor

		#region DrawBorders

		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			if (this.DayView.ViewStyleResolved == ViewStyle.Office2007)
				base.DrawBorders(ref drawParams);
			else
			{
				// Only draw a border on the left side if we are not the first day.
				if (this.isFirstVisibleDay)
					return;

				Rectangle rect = this.Rect;
				Pen borderPen = drawParams.GetPen(DrawCache.PenType.Solid, drawParams.AppearanceData.BorderColor);

				drawParams.Graphics.DrawLine( borderPen, new Point (rect.Left, rect.Top), new Point( rect.Left, rect.Bottom -1 ));

			}
		}

		#endregion //DrawBorders

		#region DrawForeground

		/// <summary>
		/// Paints the foreground of this element.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
		}

		#endregion DrawForeground
		#endregion BackColor, Border Related Overrides

		#region Context

		/// <summary>
		/// Method to get the context.
		/// </summary>
		/// <param name="type">Type of context.</param>
		/// <param name="checkParentElementContexts">Check parent elements context.</param>
		/// <returns></returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( typeof( Owner ).IsAssignableFrom( type ) && this.owner != null)
				return this.owner;
			else if ( typeof( DateTime ).IsAssignableFrom( type ) )
			{
				UltraDayView dayView = this.DayView;

				// An out-of-range index returns null rather than throwing, which can happen while
				// VisibleDays is being rebuilt.
				if (this.visibleDayIndex >= 0 && this.visibleDayIndex < dayView.VisibleDays.Count)
					return dayView.VisibleDays[this.visibleDayIndex].Date;
				else
					return null;
			}
				

			return base.GetContext( type, checkParentElementContexts );
		}

		#endregion Context

		#region InitAppearance

		/// <summary>
		/// Initializes UI element appearance.
		/// </summary>
		/// <param name="appearance">Appearance to be initialized.</param>
		/// <param name="requestedProps">Requested propflags.</param>
		protected override void InitAppearance( ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps )
		{
			UltraDayView dayView = this.DayView;

			DateTime date = dayView.VisibleDays[this.visibleDayIndex].Date;

			bool displayAsSelected = this.DisplayAsSelected;

			dayView.ResolveAllDayEventAreaAppearance( ref appearance, ref requestedProps, date, this.owner, displayAsSelected );
			// The back color is forced to transparent after resolving unless the element is
			// displayed as selected, so that only the resolved selected color is painted here.
			if (!displayAsSelected)
				appearance.BackColor = Color.Transparent;
		}

		#endregion

		#region OnDoubleClick

		/// <summary>
		/// Called when the element is double-clicked.
		/// </summary>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			this.OnDoubleClickHelper(adjustableArea, true);
		}

		internal void OnDoubleClickHelper(bool adjustableArea, bool verifyLastMouseButtonDown)
		{
			base.OnDoubleClick(adjustableArea);

			UltraDayView dayView = this.DayView;

			// A double click counts only if the last mouse down was the left button. When
			// verifyLastMouseButtonDown is false, as in the accessible default action, the check
			// is skipped.
			bool mouseDownWasLeftButton = this.lastMouseDownButton == MouseButtons.Left || !verifyLastMouseButtonDown;

			// Show appointment dialog if AutoAppointmentDialog property of the control is
			// set to true and the double click was on a day blank element, not appointment.
			//
			if (dayView.AutoAppointmentDialog && mouseDownWasLeftButton)
			{
				// Do not display the appointment dialog if the owner is locked.
				//
				if (null != this.owner && this.owner.Locked)
					return;

				// Commit any active edit.
				// 
				dayView.InPlaceApptEditManager.EndCurrentEdit(false, true);

				// If currently editing, then that means there was a validation error. In which case
				// don't display the appointment dialog.
				if (dayView.InPlaceApptEditManager.EditInProgress)
					return;

				// This proposes a 30-minute, all-day appointment at midnight of this visible day,
				// for this element's owner.
				dayView.CalendarInfo.DisplayAppointmentDialog(
					dayView.VisibleDays[this.VisibleDayIndex].Date,
					dayView.VisibleDays[this.VisibleDayIndex].Date.AddMinutes(30),
					true, this.owner);
			}
		}


		#endregion //OnDoubleClick

		#region OnMouseDown

		/// <summary>
		/// Called when the mouse enters this element and the left mouse button is down, or when the left
		/// mouse button is pressed down while the mouse is over this element.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="adjustableArea">Set to true if the point is over a resizing area of the element.</param>
		/// <param name="captureMouseForElement">If set, control will automatically call OnMouseCaptureLost() when the mouse button is released.</param>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			bool retVal = base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			// The button is recorded after base handling, and OnDoubleClickHelper reads it later
			// to reject right-button double clicks.
			this.lastMouseDownButton = e.Button;

			return retVal;
		}

		#endregion //OnMouseDown

		#region Private Properties

		#region DayView

		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion DayView

		#region DisplayAsSelected

		internal bool DisplayAsSelected
		{
			get
			{
				UltraDayView dayView = this.DayView;

				// Check whether the control's HideSelection is set to true.
				if ( dayView.HideSelection )
					return false;

				// If the grouping style is other than OwnerWithinTimeSlot, then only the elements
				// that belong to the active owner should be displayed as selected. 
				//
				if ( dayView.GroupingStyle != DayViewGroupingStyle.OwnerWithinTimeSlot && 
					dayView.ActiveOwner != this.owner )
					return false;

				// Check whether the index of the day that is passed in is valid.
				//
				if ( this.visibleDayIndex < 0 || this.visibleDayIndex >= dayView.VisibleDays.Count )
					return false;

				return dayView.VisibleDays[ this.visibleDayIndex ].IsSelected;
			}
		}

		#endregion DisplayAsSelected

		#region VisibleDayIndex

		internal int VisibleDayIndex
		{
			get
			{
				return this.visibleDayIndex;
			}
		}

		#endregion VisibleDayIndex

		#region Owner
		internal Owner Owner
		{
			get
			{
				return this.owner;
			}
		}
		#endregion Owner    

		#endregion Private Properties

		#region Public Read Properties

		#region Date

		/// <summary>
		/// Date for which row is displayed.
		/// </summary>
		public DateTime Date
		{
			get
			{
				UltraDayView dayView = this.DayView;

				// This does not check the index range. An index outside VisibleDays throws, unlike
				// GetContext and DisplayAsSelected.
				return dayView == null ? DateTime.MinValue : dayView.VisibleDays[this.visibleDayIndex].Date;
			}
		}

		#endregion Date

		#endregion Public Read-only Properties

		#region Accessibility

		#region Initialize

		internal void Initialize(int visibleDayIndex, Owner owner, bool isFirstVisibleDay, bool isLastVisibleDay)
		{
			// The accessible object is cleared because this element is reused for another day or
			// owner, and its cached name and description would otherwise be stale.
			this.accessibleInstance = null;

			this.isFirstVisibleDay = isFirstVisibleDay;
			this.isLastVisibleDay = isLastVisibleDay;
			this.visibleDayIndex = visibleDayIndex;
			this.PrimaryContext = this.DayView.VisibleDays[visibleDayIndex];
			this.owner = owner;
		}

		#endregion // Initialize

		#region AccessibilityInstance

		private AllDayEventAreaDayUIElementAccessibleObject accessibleInstance;

		public override AccessibleObject AccessibilityInstance
		{
			get
			{
                // Name and description are built once and cached. They are refreshed only when
                // Initialize clears the cache.
                if (accessibleInstance == null)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_AllDayEventAreaDayUIElement;

                    Owner ownerOfElement = this.owner;
                    // This produces a name like "<display name>: <short date> [Owner]". Without an
                    // owner, the bracketed part is omitted.
                    string prettifiedString = ownerOfElement != null ? string.Format(" [{0}]", ownerOfElement.NameResolved) : string.Empty;
                    VisibleDay targetDay = this.DayView.VisibleDays[this.visibleDayIndex];
                    
                    // +  ": <short date>" + prettified owner name
                    string elementTypeName = Shared.SR.GetString("AllDayEventAreaDayUIElementAccessibleObject_DisplayName");
                    string shortDateString = targetDay.Date.ToShortDateString();
                    string name = string.Format("{0}: {1}{2}", elementTypeName, shortDateString, prettifiedString);

                    // <long date>
                    string description = targetDay.Date.ToLongDateString();
                    accessibleInstance = new AllDayEventAreaDayUIElementAccessibleObject(this, role, name, description);
                }
                return accessibleInstance.AccessibleObject;
			}
		}

		#endregion // AccessibilityInstance

		#region AllDayEventAreaDayUIElementAccessibleObject class

		internal class AllDayEventAreaDayUIElementAccessibleObject : UIElementAccessibleObject
		{
			#region Member Variables

			private AllDayEventAreaDayUIElement allDayEventAreaDayElement;

			#endregion // Member Variables

			#region Constructor

			public AllDayEventAreaDayUIElementAccessibleObject(
				AllDayEventAreaDayUIElement allDayEventAreaDayElement,
				AccessibleRole role,
				string name, 
				string description)
				: base(allDayEventAreaDayElement, role, name, description)
			{
				// Check for a null element.
				if (allDayEventAreaDayElement == null)
				{
					throw new ArgumentNullException("allDayEventAreaDayElement");
				}

				this.allDayEventAreaDayElement = allDayEventAreaDayElement;
			}

			#endregion // Constructor

			#region Base Overrides

			#region GetChild

			public override AccessibleObject GetChild(int index)
			{
                int count;
                UIElement[] elements;

                // Force generation of child objects
                this.GetAccessibleChildrenHelper(out elements, out count);

				// An out-of-range index returns null instead of throwing.
				UIElement element = (index >= 0 && index < count) ? elements[index] : null;

				return element != null ? element.AccessibilityInstance : null;
			}

			#endregion // GetChild

			#region GetChildCount

			public override int GetChildCount()
			{
				int count;
				UIElement[] elements;

				this.GetAccessibleChildrenHelper(out elements, out count);

				return count;
			}

            private void GetAccessibleChildrenHelper(out UIElement[] elements, out int count)
            {
                // The children are collected fresh on every call and are not cached. They are the
                // all-day event elements under the enclosing area, kept only if they start on this
                // cell's date, so each event is a child of just its starting day.
                ArrayList children = UltraDayView.DayViewAccessibleObject.GetChildUIElements(
                    (UIElement)this.allDayEventAreaDayElement.GetAncestor(typeof(AllDayEventAreaUIElement)), 
                    typeof(AllDayEventUIElement));

                // check each to make sure that the start date is the same as our date
                DateTime targetDate = this.allDayEventAreaDayElement.Date;
                // The loop walks backward so that RemoveAt does not shift entries not yet checked.
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    // The date comparison includes the time of day, so an event whose StartDate
                    // has a time part never matches.
                    if ((children[i] as AllDayEventUIElement).StartDate != targetDate)
                        children.RemoveAt(i);
                }

                elements = (UIElement[])children.ToArray(typeof(UIElement));
                count = elements.Length;
            }

			#endregion // GetChildCount

			#region GetFocused

			public override AccessibleObject GetFocused()
			{
				// Check whether this element is focused.
				//
				bool isFocused = ( this.State & AccessibleStates.Focused ) == AccessibleStates.Focused;

				return isFocused ? this.AccessibleObject : null;	
			}
			#endregion // GetFocused

			#region GetSelected

			public override AccessibleObject GetSelected()
			{
				// Check whether this element is selected.
				//
				bool isSelected = ( this.State & AccessibleStates.Selected )  == AccessibleStates.Selected;

				return isSelected ? this.AccessibleObject : null;	
			}
			#endregion // GetSelected

			#region Parent

			public override AccessibleObject Parent
			{
				get
				{
                    UltraDayView dayView = this.allDayEventAreaDayElement.DayView;

                    // When grouping is in effect the AllDayEventAreaUIElement's parent is the group.
					//
					if (dayView.IsAppointmentGroupingInEffect)
                    {
						GroupUIElement groupElem = (GroupUIElement)this.allDayEventAreaDayElement.GetAncestor(typeof(GroupUIElement));
						if (null == groupElem)
							return null;

						return groupElem.AccessibilityInstance;
					}
					else
						return dayView.AccessibilityObject;
				}
			}

			#endregion // Parent

			#region Select

			public override void Select(AccessibleSelection flags)
			{
                UltraDayView dayView = this.allDayEventAreaDayElement.DayView;
				if (dayView == null)
					return;

				ISelectionManager selMgr = dayView as ISelectionManager;
				ISelectableItem item = dayView.VisibleDays[this.allDayEventAreaDayElement.VisibleDayIndex] as ISelectableItem;

                UltraDayView.DayViewAccessibleObject.ProcessSelection(selMgr, item, 
					flags);
			}

			#endregion // Select

			#region State

            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    UltraDayView dv = this.allDayEventAreaDayElement.DayView;
                    if (dv == null)
                        return state;

                    // Like Date, this indexes VisibleDays without a range check.
                    bool selected = dv.VisibleDays[this.allDayEventAreaDayElement.VisibleDayIndex].IsSelected;

                    state |= AccessibleStates.Selectable;
                    state |= AccessibleStates.Focusable;

                    if (!dv.Visible)
                        state |= AccessibleStates.Invisible;

                    if (selected)
                        state |= AccessibleStates.Selected;

                    object currentFocusItem = dv.GetFocusableItem(DayViewFocusableItem.VisibleDay);
                    // Reference equality holds only while this element's index still points at the
                    // focused VisibleDay instance.
                    if (currentFocusItem is VisibleDay &&
                        currentFocusItem == dv.VisibleDays[this.allDayEventAreaDayElement.VisibleDayIndex])
                    {
                        state |= AccessibleStates.Focused;
                    }

                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }
			#endregion // State

			#region Navigate

			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
                UltraDayView dv = this.allDayEventAreaDayElement.DayView;
                if (dv == null || dv.UIElement == null)
					return null;

                UIElement ctrlElem = dv.UIElement;

				#region Check for valid UI element

				if (ctrlElem == null)
					return null;

				#endregion // Check for valid UI element

				UIElement navigatedElement = null;

				switch (navdir)
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
						// Just issues get next or prev of the all day event elements

						ArrayList children = new ArrayList();
                        // The children are gathered across the whole control in tree order, so
                        // Left and Right can cross owner or group boundaries.
                        UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(ctrlElem, 
							typeof(AllDayEventAreaDayUIElement), ref children, true);
						int index = children.IndexOf(this.allDayEventAreaDayElement);
                        int nextIndex = (navdir == AccessibleNavigation.Left) ? (index - 1) : (index + 1);
						
						// At the first or last element, the result is null, and there is no
						// wrap-around.
						if (nextIndex >= 0 && nextIndex < children.Count)
							navigatedElement = children[nextIndex] as AllDayEventAreaDayUIElement;
						break;

					case AccessibleNavigation.Up:
						// go to associated element. If appt grouping is in effect by owner, the 
						// group by owner element. Otherwise the date header element
						Type typeOfAssociatedElement = dv.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate
							? typeof(OwnerHeaderUIElement)
							: typeof(DayHeaderUIElement);

						navigatedElement = this.allDayEventAreaDayElement.GetAssociatedElement(typeOfAssociatedElement);
						break;

					case AccessibleNavigation.Down:
                        // go to associated day element (which has all of the appts for that day)
                        navigatedElement = this.allDayEventAreaDayElement.GetAssociatedElement(
                            typeof(DayUIElement)) as DayUIElement;
						break;
				}
				return navigatedElement != null ? navigatedElement.AccessibilityInstance : null;
			}

			#endregion // Navigate

            #region DefaultAction
            
            public override string DefaultAction
            {
                get
                {
                    UltraDayView dv = this.allDayEventAreaDayElement.DayView;
                    if (dv != null && dv.AutoAppointmentDialog)
                        return Shared.SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");

                    return base.DefaultAction;
                }
            }
            #endregion // DefaultAction            

            #region DoDefaultAction

            public override void DoDefaultAction()
            {
                UltraDayView dv = this.allDayEventAreaDayElement.DayView;
                if (dv != null && dv.AutoAppointmentDialog)
                {
                    // The day is selected and focused before the dialog opens, as a real click
                    // would do. Passing false skips the mouse-button check, since no mouse event
                    // occurred.
                    this.Select(AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection);
                    allDayEventAreaDayElement.OnDoubleClickHelper(false, false);
                    return;
                }

                base.DoDefaultAction();
            }
            #endregion // DoDefaultAction            

            #endregion // Base Overrides
        }

		#endregion // AllDayEventAreaDayUIElementAccessibleObject class

        #region IsAccessibleElement Property

        /// <summary>
        /// Property to determine whether this element is "visible" from the accessibility standpoint.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }

        #endregion // IsAccessibleElement Property

        #region GetAssociatedElement

        internal UIElement GetAssociatedElement(Type typeOfElement)
        {
            if (typeOfElement == null)
                return null;

            UltraDayView dv = this.DayView;
            if (dv == null)
                return null;

            bool isAppointmentGroupingInEffect = dv.IsAppointmentGroupingInEffect;
            DateTime date = this.Date;
            Owner owner = this.Owner;

            UIElement searchParent = isAppointmentGroupingInEffect
                ? base.GetAncestor(typeof(GroupUIElement))
                : base.ControlElement;

            if (searchParent != null)
            {
                // Owner headers are keyed by owner alone. With grouping, other elements are keyed
                // by date and owner; without it, by date only.
                object[] args = typeOfElement == typeof(OwnerHeaderUIElement) || typeOfElement.IsSubclassOf(typeof(OwnerHeaderUIElement))
                    ? new object[] { owner }
                    : isAppointmentGroupingInEffect
                        ? new object[] { date, owner }
                        : new object[] { date };

                return searchParent.GetDescendant(typeOfElement, args);
            }

            return null;
        }

        #endregion // GetAssociatedElement

        #region OnMouseHover

        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            UltraDayView dv = this.DayView;
            DateTime date = dv.VisibleDays[this.visibleDayIndex].Date;

            if ( dv.ShouldDisplayClickToAddAppointmentUIElement( dv.ShowClickToAddIndicatorResolved, date, this.owner, true) )
            {
                // verify the mouse is over this element
                Point pt = dv.PointToClient(Control.MousePosition);

                // Hover can arrive after the pointer has moved onto a child or a neighbour, so the
                // indicator is added only if this element is still topmost at the pointer.
                if ( base.ControlElement.ElementFromPoint( pt ) == this )
                {
                    ViewStyle viewStyle = dv.ViewStyleResolved;

                    Rectangle rectInsideBorders = this.RectInsideBorders;
                    Rectangle r = rectInsideBorders;

                    // The indicator is a strip of the configured height along the bottom of the
                    // cell, inset by the side padding on both sides. It sits 1 pixel above the
                    // bottom edge.
                    r.Height = dv.AllDayEventManager.ClickToAddIndicatorHeight;
                    r.Inflate(AllDayEventAreaUIElement.ALLDAYEVENT_SIDE_PADDING * -1, 0);
                    r.Y = rectInsideBorders.Bottom - dv.AllDayEventManager.ClickToAddIndicatorHeight - 1;

                    UltraScheduleControlBase.AddClickToAddAppointmentUIElement( this, r, true, true );
                }
            }
        }

        #endregion // OnMouseHover

        #region WantsMouseHoverNotification
        
        protected override bool WantsMouseHoverNotification
        {
            get
            {
                // Hover notifications are requested only while the click-to-add indicator is
                // enabled, so OnMouseHover never runs otherwise.
                return this.DayView.ShowClickToAddIndicatorResolved;
            }
        }

        #endregion // WantsMouseHoverNotification

        #region OnMouseLeave

        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();
            // The indicator is removed on every leave, whether or not it was added.
            UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( this, true );
        }

        #endregion //OnMouseLeave

        #endregion // Accessibility
    }
	#endregion //AllDayEventAreaDayUIElement Class
}
