/*
 * Builds the accessibility tree for the day view control and works out the layout of its all-day
 * event area. DayViewAccessibleObject exposes a fixed child order: the active day first, then
 * either one child per group or the heading and day areas, then any scrollbars that are shown. It
 * finds each child by searching the control's UI element tree by type. ProcessSelection turns
 * AccessibleSelection flags into calls on an ISelectionManager. AllDayEventManager rebuilds its
 * event list lazily, whenever it is marked dirty or the visible owners version changes. It gives
 * each event the first free row across the logical columns it covers and records per-row heights
 * from measured fonts; every height or event query triggers that rebuild check first.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel.Com2Interop;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

using Infragistics.Win.Misc;
using SR = Infragistics.Shared.SR;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Control that supports the display and editing of appointments in a Day view. Appears similar to a calendar
	/// application such as Microsoft Outlook.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase,
		Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager,
		ISilentTextBoxOwner,
		IEmbeddableEditorOwner,
		IValidatorClient
	{
		#region Static Events

		/// <summary>
		/// Each key is a distinct object instance, so object identity alone is enough to tell these
		/// events apart when they are used as keys.
		/// </summary>
		private static readonly object EVENT_BEFOREAPPOINTMENTEDITED = new object( );
		private static readonly object EVENT_AFTERAPPOINTMENTEDITED = new object( );
		private static readonly object EVENT_BEFOREAPPOINTMENTSMOVED = new object( );
		private static readonly object EVENT_AFTERAPPOINTMENTSMOVED = new object( );
		private static readonly object EVENT_BEFOREAPPOINTMENTRESIZED = new object( );
		private static readonly object EVENT_AFTERAPPOINTMENTRESIZED = new object( );
		private static readonly object EVENT_BEFORETIMESLOTSELECTIONCHANGED = new object( );
		private static readonly object EVENT_AFTERTIMESLOTSELECTIONCHANGED = new object( );
		private static readonly object EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED = new object( );
		private static readonly object EVENT_BEFOREAPPOINTMENTSDELETED = new object( );
		private static readonly object EVENT_AFTERAPPOINTMENTSDELETED = new object( );
		private static readonly object EVENT_BEFORESCROLL = new object( );
		private static readonly object EVENT_AFTERSCROLL = new object( );
		private static readonly object EVENT_INITIALIZEVISIBLEDAY = new object( );
		private static readonly object EVENT_BEFOREACTIVEOWNERCHANGED = new object( );
		private static readonly object EVENT_AFTERACTIVEOWNERCHANGED = new object( );
		private static readonly object EVENT_AFTERPERFORMACTION = new object( );
		private static readonly object EVENT_BEFOREPERFORMACTION = new object( );
		private static readonly object EVENT_APPOINTMENTSDRAGCOMPLETE = new object();
		private static readonly object EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED = new object();
		#endregion

		#region Statics

		/// <summary>
		/// Sets the size of AllDayEventManager.rowHeights and the upper limit of its row search; an
		/// event that finds no free row within this many rows is given row -1.
		/// </summary>
		internal static readonly int MAX_ALL_DAY_EVENT_ROWS = 50;
		/// <summary>
		/// Used as the area height when no all-day rows are in use, and as the minimum when the
		/// summed row heights come out smaller.
		/// </summary>
		internal static readonly int DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT = 16;

		#endregion

		#region ShowEditorButtons

        private static readonly ShowEditorButtons defaultShowEditorButtons = ShowEditorButtons.EditModeOnly;

        #endregion //ShowEditorButtons

		#region DayViewAccessibleObject

		/// <summary>
		/// Accessible object for the whole control. Its children are resolved on each call from the
		/// current UI element tree, so they follow layout changes without any cached state.
		/// </summary>
		internal class DayViewAccessibleObject : UltraControlBase.UltraControlAccessibleObject
		{
			private UltraDayView dayView;

			public DayViewAccessibleObject( UltraDayView dayView )
				: base( dayView )
			{
				this.dayView = dayView;
			}

			/// <summary>
			/// Roles reported by the accessible objects of the view's elements; time slots and
			/// appointments both report Cell, and the day and group containers report Grouping.
			/// </summary>
			internal static readonly AccessibleRole AccessibleRole_TimeSlotUIElement = AccessibleRole.Cell;
			internal static readonly AccessibleRole AccessibleRole_AppointmentUIElement = AccessibleRole.Cell;
			internal static readonly AccessibleRole AccessibleRole_AllDayEventAreaDayUIElement = AccessibleRole.Grouping;
			internal static readonly AccessibleRole AccessibleRole_DayUIElement = AccessibleRole.Grouping;
			internal static readonly AccessibleRole AccessibleRole_GroupColumnHeaderUIElementBase = AccessibleRole.ColumnHeader;
			internal static readonly AccessibleRole AccessibleRole_GroupUIElement = AccessibleRole.Grouping;            
			internal static readonly AccessibleRole AccessibleRole_Office2007MoreItemsIndicatorUIElement = AccessibleRole.Indicator;

			//
			// *** override ***
			//
			//
			// These methods are used to navigate child AccessibleObject objects.
			//
			public override AccessibleObject GetChild( int index )
			{
				if ( index == 0 )
					return this.ActiveDayAccessibleInstance;

				// Example without grouping and with both scrollbars shown: index 1 is the heading
				// area, 2 the day area, 3 the vertical scrollbar and 4 the horizontal one. If only
				// the horizontal scrollbar is shown, index 3 gives slot 0, which the increment
				// below moves to slot 1, the horizontal bar.
				int childIndex = index - 1;

				// If we are in app grouping, then we expose
				// 1 for each group. Otherwise, we also expose
				// the headings area and the day area.
				//
                #region Adjusted to get all the child objects for a group.
				if ( dayView.IsAppointmentGroupingInEffect )
				{
					// With grouping, index 1 maps to the first GroupUIElement directly under the
					// main element, index 2 to the second, and so on.
					int groupCount = this.dayView.InViewGroupCount;

					if ( childIndex >= 0 &&
						 childIndex < groupCount )
					{
						Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement groupUIElement =
							DayViewAccessibleObject.GetChildUIElement( this.MainElement,
													typeof( Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement ),
													childIndex ) as Infragistics.Win.UltraWinSchedule.DayView.GroupUIElement;

						return groupUIElement == null
							? null
							: groupUIElement.AccessibilityInstance;
					}

					// Moves the remaining index past the groups so that 0 now means the first
					// scrollbar slot.
					childIndex -= groupCount;
				}
				else
				{
					if(childIndex == 0){
						Infragistics.Win.UltraWinSchedule.DayView.HeadingAreaUIElement resultingObj = this.HeadingAreaElement;
						return resultingObj == null
							? null
							: resultingObj.AccessibilityInstance;
					}

					if(childIndex == 1){
						Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement resultingObj = this.DayAreaElement;
						return resultingObj == null
							? null
							: resultingObj.AccessibilityInstance;
					}

					// Moves the index past the heading and day areas onto the scrollbar slots.
					childIndex -= 2;
				}
				#endregion

				// When the vertical scrollbar is not needed, the single scrollbar slot is the
				// horizontal one.
				if ( childIndex >= 0 && !this.dayView.NeedTimeSlotScrollBar )
					childIndex++;

				if ( childIndex == 0 )
				{
					childIndex--;

					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement resultingObj = this.VerticalScrollBarElement;

					return resultingObj == null
						? null
						: resultingObj.AccessibilityInstance;
				}

				if ( childIndex == 1 )
				{
					childIndex--;

					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement resultingObj = this.HorizontalScrollBarElement;

					return resultingObj == null
						? null
						: resultingObj.AccessibilityInstance;
				}

				return null;
			}

			/// <summary>
			/// Must agree with GetChild's layout. Example: three in-view groups and only a
			/// horizontal scrollbar give 1 + 3 + 1 = 5 children.
			/// </summary>
			public override int GetChildCount()
			{
				//including active Day AccessibleObject
				int childCount = 1;

				// If we are in app grouping, then we expose
				// 1 for each group. Otherwise, we also expose
				// the headings area and the day area.
				//
				childCount += this.dayView.IsAppointmentGroupingInEffect 
					? this.dayView.InViewGroupCount 
					: 2;

				// We need to make sure the scrollbars are exposed 
				// when necessary.
				//
				bool vscroll = this.dayView.NeedTimeSlotScrollBar;

				bool hscroll = this.dayView.NeedColumnGroupScrollBar;

				int scrollCount = (vscroll && hscroll 
					? 2 
					: (vscroll || hscroll ? 1 : 0));
				return childCount + scrollCount;
			}

			/// <summary>
			/// While the control has focus, the answer comes from the active day's accessible
			/// object, so focus reports reach down to the focused time slot or appointment;
			/// otherwise a hosted child control is reported.
			/// </summary>
			public override AccessibleObject GetFocused()
			{
				if ( this.dayView.Focused )
				{
					AccessibleObject obj = this.ActiveDayAccessibleInstance;

					if ( obj != null )
						return obj.GetFocused();
				}

				return base.GetFocusedChildControl( );
			}

			public override AccessibleObject GetSelected()
			{
				if ( this.dayView.Focused )
				{
					AccessibleObject obj = this.ActiveDayAccessibleInstance;

					if ( obj != null )
						return obj.GetSelected();
				}

				return base.GetFocusedChildControl( );
			}

			/// <summary>
			/// Tries three sources in turn: hosted child controls, then the base hit test, and only
			/// when the base returns this object itself does it ask the control's root UI element,
			/// so hits inside the drawn schedule resolve to element-level objects.
			/// </summary>
			public override AccessibleObject HitTest( int x, int y )
			{
				AccessibleObject accObj = base.GetChildControlAccessibleObject( x, y );

				if ( accObj != null )
					return accObj;

				accObj = base.HitTest( x, y );

				if ( accObj != this )
					return accObj;

				UltraDayView owner = this.Owner as UltraDayView;

				if ( owner == null )
					return null;

				UIElement element = owner.UIElement;

				if ( element == null )
					return null;

				return element.HitTest( x, y );
			}

			//
			// *** property "override" ***
			//
			//
			// Returns the base name if one was set, otherwise the owner control's name.
			//
			public override String Name
			{
				get
				{
					string accessibleName = base.Name;
					if ( accessibleName != null && accessibleName.Length > 0 )
						return accessibleName;

					return this.dayView.Name;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// FirstChild maps to index 1, past the active-day slot at index 0, while LastChild is
			/// the last index counted by GetChildCount.
			/// </summary>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				switch ( navdir )
				{
					case AccessibleNavigation.FirstChild:
						return this.GetChild( 1 );

					case AccessibleNavigation.LastChild:
						int childCount = this.GetChildCount( );
						return this.GetChild( childCount - 1 );

					default:
						return base.Navigate( navdir );
				}
			}

			/// <summary>
			/// Reports Table unless the control's AccessibleRole has been set to something other
			/// than Default, in which case the base role is used.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					if ( this.dayView.AccessibleRole != AccessibleRole.Default )
						return base.Role;
                    return AccessibleRole.Table;
                }
			}

			/// <summary>
			/// A disabled control is Unavailable only; an enabled, visible one is Focusable and
			/// also Focused when it has focus; an enabled but hidden one is Invisible. Offscreen is
			/// added in every case when the bounds are empty.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = AccessibleStates.None;

					if ( !this.dayView.Enabled )
						states |= AccessibleStates.Unavailable;
					else
						if ( this.dayView.Visible )
					{
						states |= AccessibleStates.Focusable;

						if ( this.dayView.Focused )
							states |= AccessibleStates.Focused;
					}
					else
						states |= AccessibleStates.Invisible;

					if ( this.Bounds.IsEmpty )
						states |= AccessibleStates.Offscreen;

					return states;
				}
			}

			/// <summary>
			/// Produces "&lt;localized display name&gt; (&lt;Name&gt;)", where Name falls back to
			/// the control's name when no accessible name is set.
			/// </summary>
			public override string Description
			{
				get
				{
					string displayName = SR.GetString( "DayViewAccessibleObject_DisplayName" );
					return string.Format( "{0} ({1})", displayName, this.Name );
				}
			}
			//
			// *** property "new" ***
			//
			private AccessibleObject ActiveDayAccessibleInstance
			{
				// Returns null unless focus is inside the control and the calendar has an active
				// day. When the grouping style involves owners and there is an active owner, the
				// search matches both date and owner; otherwise it matches the date alone and
				// takes the first DayUIElement found for it.
				get
				{
					if ( !this.dayView.ContainsFocus )
						return null;

					Day activeDay = this.dayView.CalendarInfo.ActiveDay;

					if ( activeDay == null )
						return null;

					UIElement container = this.dayView.ControlUIElement;

					if ( container == null )
						return null;

					bool useOwner = (this.dayView.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ||
									this.dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate);

					Owner owner = useOwner
									? this.dayView.ActiveOwner
									: null;

					object[] descendantCriteria = ( useOwner && owner != null )
													? new object[] { activeDay.Date, owner }
													: new object[] { activeDay.Date };

					Infragistics.Win.UltraWinSchedule.DayView.DayUIElement activeDayUIElement =
						container.GetDescendant(
								typeof( Infragistics.Win.UltraWinSchedule.DayView.DayUIElement ),
								descendantCriteria ) as
						Infragistics.Win.UltraWinSchedule.DayView.DayUIElement;

					return activeDayUIElement == null ? null : activeDayUIElement.AccessibilityInstance;
				}
			}
			//
			// *** helper methods ***
			//
			//
			// Since all accessible objects are internal, there is no reason for let them have Array return type.
			// You can use UIElement.GetDescendant and UIElement.GetDescendants methods too.
			//
			internal static UIElement GetChildUIElement( UIElement parentElement, Type typeofChild, int index )
			{
				if ( parentElement == null )
					return null;

				UIElementsCollection childElements = parentElement == null
														? null
														: parentElement.ChildElements;

				int childCount = childElements == null
									? 0
									: childElements.Count;

				int foundIndex = -1;
				for ( int i = 0; i < childCount; i++ )
				{
					UIElement uiElement = childElements[ i ];

					if ( uiElement.GetType( ) == typeofChild ||
						typeofChild.IsSubclassOf( uiElement.GetType( ) ) )
					{
						foundIndex++;

						if ( foundIndex == index )
							return uiElement;
					}
				}

				return null;
			}

			/// <summary>
			/// Non-recursive, so only direct children of parentElement are collected.
			/// </summary>
			internal static ArrayList GetChildUIElements( UIElement parentElement, Type typeofChild )
			{
				ArrayList list = new ArrayList( );
				DayViewAccessibleObject.GetDescendantUIElements( parentElement, typeofChild, ref list, false );
				return list;
			}

			/// <summary>
			/// Appends each child whose type is typeofDescendant or derives from it, in child
			/// order. When recursive, it descends into each child right after testing it, so a
			/// parent always comes before its own descendants in the list.
			/// </summary>
			internal static void GetDescendantUIElements( UIElement parentElement, Type typeofDescendant, ref ArrayList list, bool recursive )
			{
				if ( parentElement == null || typeofDescendant == null )
					return;

				UIElementsCollection childElements = parentElement == null
														? null
														: parentElement.ChildElements;

				int childCount = childElements == null
									? 0
									: childElements.Count;

				for ( int i = 0; i < childCount; i++ )
				{
					UIElement uiElement = childElements[ i ];

					if ( uiElement.GetType( ) == typeofDescendant ||
						uiElement.GetType( ).IsSubclassOf( typeofDescendant ) )
						list.Add( uiElement );

					if ( recursive )
						DayViewAccessibleObject.GetDescendantUIElements( uiElement, typeofDescendant, ref list, true );
				}
			}

			/// <summary>
			/// The vertical scrollbar is searched for among the control element's direct children
			/// and the horizontal one among the main element's. The first scrollbar with the
			/// requested orientation is returned, or null if there is none.
			/// </summary>
			internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement GetScrollBarUIElement( Orientation orientation )
			{
				UIElement containingElement = orientation == Orientation.Vertical
					? ( UIElement )this.dayView.ControlUIElement
					: this.MainElement;

				if ( containingElement == null )
					return null;

				UIElementsCollection childElements = containingElement == null
														? null
														: containingElement.ChildElements;

				int childCount = childElements == null
									? 0
									: childElements.Count;

				for ( int i = 0; i < childCount; i++ )
				{
					Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement scrollBarUIElement = childElements[ i ] as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement;

					if ( scrollBarUIElement != null && scrollBarUIElement.Orientation == orientation )
						return scrollBarUIElement;
				}

				return null;
			}

			internal Infragistics.Win.UltraWinSchedule.DayView.MainUIElement MainElement
			{
				get
				{
					// Bypass the application styling for ControlUIElement.
					return ( ( UIElement )this.dayView.ControlUIElement ).GetDescendant(
								typeof( Infragistics.Win.UltraWinSchedule.DayView.MainUIElement ) )
							as Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;
				}
			}

			internal Infragistics.Win.UltraWinSchedule.DayView.HeadingAreaUIElement HeadingAreaElement
			{
				get
				{
					// Bypass the application styling for ControlUIElement.
					return ( ( UIElement )this.dayView.ControlUIElement ).GetDescendant(
								typeof( Infragistics.Win.UltraWinSchedule.DayView.HeadingAreaUIElement ) )
							as Infragistics.Win.UltraWinSchedule.DayView.HeadingAreaUIElement;
				}
			}

			internal Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement DayAreaElement
			{
				get
				{
					// Bypass the application styling for ControlUIElement.
					return ( ( UIElement )this.dayView.ControlUIElement ).GetDescendant(
								typeof( Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement ) )
							as Infragistics.Win.UltraWinSchedule.DayView.DayAreaUIElement;
				}
			}

			internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement VerticalScrollBarElement
			{
				get
				{
					return this.GetScrollBarUIElement( Orientation.Vertical );
				}
			}

			internal Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement HorizontalScrollBarElement
			{
				get
				{
					return this.GetScrollBarUIElement( Orientation.Horizontal );
				}
			}

			/// <summary>
			/// Helper method called by an accessible instance
			/// </summary>
			internal static void ProcessSelection( ISelectionManager selectionManager, ISelectableItem selectableItem, AccessibleSelection flags )
			{
				if ( selectionManager == null ||
					selectableItem == null )
					return;

				if ( (int)flags == 0 )
					return;

				bool extendSelection = ( flags & AccessibleSelection.ExtendSelection ) == AccessibleSelection.ExtendSelection;

				if ( selectableItem is SelectableTimeSlot ||
					selectableItem is VisibleDay )
				{
					extendSelection = extendSelection ||
						( flags & AccessibleSelection.AddSelection ) == AccessibleSelection.AddSelection;
				}

				bool takeSelection = ( flags & AccessibleSelection.TakeSelection ) == AccessibleSelection.TakeSelection;
				bool takeFocus = ( flags & AccessibleSelection.TakeFocus ) == AccessibleSelection.TakeFocus;
				bool removeSelection = ( flags & AccessibleSelection.RemoveSelection ) == AccessibleSelection.RemoveSelection;

				if ( takeSelection )
					extendSelection = false;

				if ( takeFocus )
					selectionManager.SetPivotItem( selectableItem, extendSelection );

				if ( takeSelection )
				{
					if ( removeSelection )
						selectionManager.UnselectItem( selectableItem, true );
					else
						selectionManager.SelectItem( selectableItem, true );
				}
				else
				{
					if ( extendSelection )
					{
						if ( removeSelection )
							selectionManager.UnselectRange( selectableItem, false );
						else
							selectionManager.SelectRange( selectableItem, false );
					}
				}
			}
		}

		#endregion
	}

    #region AllDayEventManager

    /// <summary>
    /// Computes and caches which all-day events (appointments and holidays) appear across the
    /// visible days, the row each one occupies, and the resulting row and area heights. All public
    /// getters rebuild first when the cache is stale.
    /// </summary>
    internal class AllDayEventManager
    {
        private UltraDayView dayView;

        /// <summary>
        /// One AllDayEvent per distinct appointment or holiday, kept in the order each was first
        /// met while walking the visible days.
        /// </summary>
        private ArrayList events;
        /// <summary>
        /// One LogicalColumnHelper per logical column; its RowsUsed bits mark which all-day rows
        /// are already taken in that column.
        /// </summary>
        private ArrayList logicalColumnHelpers;

        /// <summary>
        /// Snapshot of VisibleOwners.Version taken at the last rebuild; a different current value
        /// forces a rebuild even when the manager is not dirty.
        /// </summary>
        private int visibleOwnersVersion;
        /// <summary>
        /// Stays at -1 after a rebuild that places no events, which makes
        /// TotalAllDayEventAreaRowsUsed zero.
        /// </summary>
        private int highestRowIndexUsed;
        private bool dirty = true;

        private static readonly int ALL_DAY_EVENT_VERTICAL_PADDING = 2;

        /// <summary>
        /// Tallest measured event height per row; a row left at 0 is unused and adds nothing to the
        /// area height.
        /// </summary>
        private int[] rowHeights = new int[UltraDayView.MAX_ALL_DAY_EVENT_ROWS];

        // cached value of clicktoaddindicatorheight
        //
        private int clickToAddIndicatorHeight = -1;

        internal AllDayEventManager(UltraDayView dayView)
        {
            this.dayView = dayView;
            this.logicalColumnHelpers = new ArrayList(100);
            this.events = new ArrayList(10);
            this.ResetRowHeights();
        }

        /// <summary>
        /// Zero when all-day events are not allowed. Example with padding P and rows of height 18
        /// and 20: P + (18 + P) + (20 + P) = 38 + 3P, raised to DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT
        /// if smaller. The click-to-add indicator height is then added when that indicator is
        /// shown.
        /// </summary>
        internal int AllDayEventAreaHeight
        {
            get { 
                if (!this.dayView.CalendarInfo.AllowAllDayEvents)
                    return 0;

                int ret = 0;

                if (this.TotalAllDayEventAreaRowsUsed < 1)
                    ret = UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
                else
                {
                    int height = DayView.AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;

                    // Walks all MAX_ALL_DAY_EVENT_ROWS entries; only rows with a height above zero
                    // contribute a height plus one padding.
                    foreach (int rowHeight in this.rowHeights)
                        if (rowHeight > 0)
                            height += rowHeight + DayView.AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;

                    if (height < UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT)
                        ret = UltraDayView.DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
                    else
                        ret = height;
                }

                // the click to add indicator will get rendered in the all day event area
                // so we need to adjust the height
                //
                if (this.dayView.ShowClickToAddIndicatorResolved)
                    ret += this.ClickToAddIndicatorHeight;

                return ret;
            }
        }

        /// <summary>
        /// Measures the sample text "Wj" with the resolved indicator appearance in the fixed
        /// all-day event font, or in the control's Font if that font cannot be created. It then
        /// adds the padding for the current view style and caches the result until the next
        /// rebuild.
        /// </summary>
        internal int ClickToAddIndicatorHeight
        {
            get
            {
                if (this.clickToAddIndicatorHeight == -1)
                {
                    AppearanceData appData = new AppearanceData();
                    AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.FontSize | AppearancePropFlags.TextVAlign;

                    Font tempFont = null;
                    try
                    {
                        tempFont = new Font(DayView.AllDayEventUIElement.FONT_NAME, (float)DayView.AllDayEventUIElement.FONT_SIZE);
                    }
                    catch { }

                    this.dayView.ResolveClickToAddIndicatorAppearance(ref appData, ref flags, null, true);

                    bool isOffice2007 = this.dayView.ViewStyleResolved == ViewStyle.Office2007;

                    Size size = tempFont != null
                                    ? this.dayView.MeasureString(appData, tempFont, "Wj")
                                    : this.dayView.MeasureString(appData, this.dayView.Font, "Wj");

                    size.Height += isOffice2007 ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING : AllDayEventManager.ALL_DAY_EVENT_VERTICAL_PADDING;

                    this.clickToAddIndicatorHeight = size.Height;

                    if (tempFont != null)
                        tempFont.Dispose();
                }

                return this.clickToAddIndicatorHeight;

            }
        }

        /// <summary>
        /// Rebuilds first when stale, so callers always get a list whose Row and EndDay values
        /// match the current visible days and owners.
        /// </summary>
        internal ArrayList Events
        {
            get
            {
                this.RebuildAllDayEventInfo();
                return this.events;
            }
        }

        /// <summary>
        /// Setting this to true makes the next query rebuild; a rebuild sets it back to false.
        /// </summary>
        internal bool Dirty
        {
            get { return this.dirty; }
            set { this.dirty = value; }
        }

        /// <summary>
        /// Gives the top offset of targetRow within the area: P + (h0 + P) + ... up to the row
        /// before it. Example: row 2 starts at P + h0 + P + h1 + P, and row 0 starts at P.
        /// </summary>
        internal int GetHeightOfPreceedingRows(int targetRow)
        {
            this.RebuildAllDayEventInfo();
            int cumulativeHeight = DayView.AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;

            for (int i = 0; i < targetRow; i++)
                cumulativeHeight += this.rowHeights[i] + DayView.AllDayEventAreaUIElement.ALLDAYEVENT_VERTICAL_PADDING;

            return cumulativeHeight;
        }

        /// <summary>
        /// row must lie in 0 to MAX_ALL_DAY_EVENT_ROWS - 1, since it indexes the fixed rowHeights
        /// array directly.
        /// </summary>
        internal int GetRowHeight(int row)
        {
            this.RebuildAllDayEventInfo();
            return this.rowHeights[row];
        }

        /// <summary>
        /// Zero when no events were placed, because highestRowIndexUsed is -1.
        /// </summary>
        private int TotalAllDayEventAreaRowsUsed
        {
            get
            {
                this.RebuildAllDayEventInfo();
                return this.highestRowIndexUsed + 1;
            }
        }

        /// <summary>
        /// Collects events day by day, merging multi-day ones. It then gives each event a row in
        /// list order, tracks the highest row used, and tells the view to recompute its time slot
        /// scrollbar metrics, since the area height may have changed.
        /// </summary>
        private void RebuildAllDayEventInfo()
        {
            // A change in visible owners changes the logical columns, so the version check forces
            // a rebuild even when nothing else marked the manager dirty.
            if (!this.dirty && this.visibleOwnersVersion == this.dayView.CalendarInfo.VisibleOwners.Version)
                return;

            // reset the cached click to add indicator height
            //
            this.clickToAddIndicatorHeight = -1;

            this.visibleOwnersVersion = this.dayView.CalendarInfo.VisibleOwners.Version;
            this.highestRowIndexUsed = -1;

            // Setting Capacity back to 10 also shrinks the storage left over from a larger
            // previous build.
            this.events.Clear();
            this.events.Capacity = 10;
            // Column helpers must be cleared and matched to the current logical column count
            // before any row is assigned.
            this.ResetAvailableAllDayEventRows();
            this.ResetRowHeights();

            // The auto-created appointment is checked against every visible day on its own, so it
            // is placed even on dates for which no Day is returned.
            Appointment autoCreatedAppointment = this.dayView.AutoCreatedAppointment;

            for (int i = 0; i < this.dayView.VisibleDays.Count; i++)
            {
                DateTime visibleDay = this.dayView.VisibleDays[i].Date;
                Day day = this.dayView.CalendarInfo.GetDay(visibleDay, false);

                if (autoCreatedAppointment != null)
                {
                    if (this.dayView.DisplayAppointmentInAllDayEventArea(autoCreatedAppointment))
                    {
                        DateTime startDateTime = UltraCalendarInfo.ForceEarliestTimeOfDay(visibleDay);
                        DateTime endDateTime = UltraCalendarInfo.ForceLatestTimeOfDay(visibleDay);

                        // We should respect the LogicalTimeSlotDifferent setting since this affects what a full day is.  Basically, 
                        // if the LogicalTimeSlotStart/End is different than non-visible, then we can really have a mixture of 
                        // all day event and non-all day events for a single "day" (or what appears to be a full single day).
                        //
                        if (this.dayView.CalendarInfo.IsLogicalTimeSlotDifferent)
                            this.dayView.CalendarInfo.GetLogicalTimeSlotExtent(visibleDay, out startDateTime, out endDateTime);

                        // An overlap test with inclusive edges: the appointment is added unless
                        // the day's extent ends before it starts or begins after it ends, so an
                        // appointment ending exactly at the day's start still counts.
                        if (!(startDateTime > autoCreatedAppointment.EndDateTime || endDateTime < autoCreatedAppointment.StartDateTime))
                            this.AddEvent(autoCreatedAppointment, i, visibleDay);
                    }
                }

                // When no Day is returned for a visible date, that date's appointments and
                // holidays are not added.
                if (day != null)
                {
                    foreach (Appointment appointment in day.Appointments)
                    {
                        if (appointment.VisibleResolved && this.dayView.DisplayAppointmentInAllDayEventArea(appointment))
                            this.AddEvent(appointment, i, visibleDay);
                    }

                    HolidaysSubsetCollection holidayCollection =
                        this.dayView.CalendarInfo.GetHolidaysInRange(
                        UltraCalendarInfo.ForceEarliestTimeOfDay(this.dayView.VisibleDays[i].Date),
                        UltraCalendarInfo.ForceLatestTimeOfDay(this.dayView.VisibleDays[i].Date));

                    foreach (Holiday holiday in holidayCollection)
                        this.AddEvent(holiday, i, visibleDay);

                    // The subset collection is disposed once its holidays have been added.
                    holidayCollection.Dispose();
                }

            }

            // Rows are assigned in first-appearance order, so events starting on earlier visible
            // days claim the lower rows first.
            foreach (AllDayEvent allDayEvent in this.events)
            {
                allDayEvent.Row = this.GetNextAvailableAllDayEventRow(allDayEvent);
                this.highestRowIndexUsed = Math.Max(this.highestRowIndexUsed, allDayEvent.Row);
            }

            // The all-day area height feeds the time slot area layout, so the scrollbar metrics
            // are reset after row heights change.
            this.dayView.ResetTimeSlotScrollbarMetrics();

            this.dirty = false;
        }

        /// <summary>
        /// Example: an appointment covering visible days 0 to 2 is created as AllDayEvent(app, 0)
        /// on day 0; on days 1 and 2 it is found again and EndDay becomes 1, then 2. Other events
        /// matched by Equals take the new day as EndDay without the date check.
        /// </summary>
        private void AddEvent(object eventToAdd, int originatingDay, DateTime date)
        {
            foreach (AllDayEvent ade in this.events)
            {
                // Appointments are matched with IsSameAppointment rather than Equals. Their EndDay
                // moves forward on each visible day up to the appointment's end date.
                if (ade.EventReference is Appointment && eventToAdd is Appointment)
                {
                    Appointment app1 = ade.EventReference as Appointment;
                    Appointment app2 = eventToAdd as Appointment;

                    if (!app1.IsSameAppointment(app2))
                        continue;

                    // EndDay moves forward only while the appointment's end date is on or after
                    // this visible day's date.
                    if (originatingDay < this.dayView.VisibleDays.Count)
                    {
                        DateTime originatingDateTime = this.dayView.VisibleDays[originatingDay].Date;
                        if (app2.EndDateTime.Date >= originatingDateTime)
                            ade.EndDay = originatingDay;
                    }

                    return;

                }
                else if (ade.EventReference.Equals(eventToAdd))
                {
                    ade.EndDay = originatingDay;
                    return;
                }
            }

            this.events.Add(new AllDayEvent(eventToAdd, originatingDay));
        }

        /// <summary>
        /// First-fit search over rows 0 to MAX_ALL_DAY_EVENT_ROWS - 1. Example: an event covering
        /// columns 1 and 2 skips row 0 if column 2 already uses it, then takes row 1 if both
        /// columns have it free, marking it used in both. Returns -1 when every row is taken.
        /// </summary>
        private int GetNextAvailableAllDayEventRow(AllDayEvent allDayEvent)
        {
            bool isOffice2007 = this.dayView.ViewStyleResolved == ViewStyle.Office2007;

            // With owner grouping and more than one visible owner, only the appointment's own
            // owner's columns are checked and marked, so events for different owners can share a
            // row number.
            bool tryToUseThisOwner = allDayEvent.EventReference is Appointment && this.dayView.GroupingStyle != DayViewGroupingStyle.None && this.dayView.CalendarInfo.VisibleOwners.Count > 1;
            Owner owner = null;
            if (tryToUseThisOwner)
                owner = ((Appointment)(allDayEvent.EventReference)).Owner;

            for (int row = 0; row < UltraDayView.MAX_ALL_DAY_EVENT_ROWS; row++)
            {
                bool rowHasRoom = true;

                for (int i = 0; i < logicalColumnHelpers.Count; i++)
                {
                    if (tryToUseThisOwner && this.dayView.GetOwnerAtLogicalColumn(i) != owner)
                        continue;

                    // A column counts only when its date falls within the event's day range;
                    // columns outside the range never block a row.
                    if (allDayEvent.IsDateInRange(this.dayView.GetDateAtLogicalColumn(i)) &&
                        ((LogicalColumnHelper)this.logicalColumnHelpers[i]).RowsUsed[row])
                    {

                        rowHasRoom = false;
                        break;
                    }
                }

                if (rowHasRoom)
                {
                    for (int i = 0; i < logicalColumnHelpers.Count; i++)
                    {
                        if (tryToUseThisOwner && this.dayView.GetOwnerAtLogicalColumn(i) != owner)
                            continue;

                        if (allDayEvent.IsDateInRange(this.dayView.GetDateAtLogicalColumn(i)))
                            ((LogicalColumnHelper)this.logicalColumnHelpers[i]).RowsUsed[row] = true;
                    }

                    // The row's height is updated only for the row actually chosen.
                    this.SetAllDayEventRowHeight(row, allDayEvent, isOffice2007);

                    return row;
                }


            }

            return -1;
        }

        /// <summary>
        /// Measures the sample text "Wy" in the event's resolved font. If that font cannot be
        /// created it falls back to the fixed all-day font, then to the control's Font. It adds
        /// view-style padding, stores the result on the event, and raises the row height if this
        /// event is taller.
        /// </summary>
        private void SetAllDayEventRowHeight(int row, AllDayEvent allDayEvent, bool isOffice2007)
        {
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.FontSize | AppearancePropFlags.TextVAlign;

            this.dayView.ResolveAllDayEventAppearance(allDayEvent.EventReference, ref appData, ref flags);

            Size size;

            try
            {
                Font tempFont = new Font(appData.FontData.Name, appData.FontData.SizeInPoints);
                size = this.dayView.MeasureString(appData, tempFont, "Wy");
                tempFont.Dispose();
            }
            catch
            {
                try
                {
                    Font tempFont = new Font(DayView.AllDayEventUIElement.FONT_NAME, (float)DayView.AllDayEventUIElement.FONT_SIZE);
                    size = this.dayView.MeasureString(appData, tempFont, "Wy");
                    tempFont.Dispose();
                }
                catch
                {
                    size = this.dayView.MeasureString(appData, this.dayView.Font, "Wy");
                }
            }


            size.Height += isOffice2007 ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING : ALL_DAY_EVENT_VERTICAL_PADDING;

            allDayEvent.Height = size.Height;

            if (size.Height > this.rowHeights[row])
                this.rowHeights[row] = size.Height;
        }

        /// <summary>
        /// Clears every existing helper's row bits, then trims or extends the helper list so its
        /// count equals the view's current LogicalColumnCount, keeping column index i paired with
        /// helper i.
        /// </summary>
        private void ResetAvailableAllDayEventRows()
        {
            int i = 0;
            for (; i < logicalColumnHelpers.Count; i++)
                ((LogicalColumnHelper)this.logicalColumnHelpers[i]).RowsUsed.SetAll(false);

            int count = this.dayView.LogicalColumnCount;

            if (count < this.logicalColumnHelpers.Count)
                this.logicalColumnHelpers.RemoveRange(count, this.logicalColumnHelpers.Count - count);

            else if (count > this.logicalColumnHelpers.Count)
            {
                LogicalColumnHelper[] newHelpers = new LogicalColumnHelper[count - this.logicalColumnHelpers.Count];

                i = 0;
                for (; i < newHelpers.Length; i++)
                    newHelpers[i] = new LogicalColumnHelper();

                this.logicalColumnHelpers.AddRange(newHelpers);
            }
        }

        private void ResetRowHeights()
        {
            for (int i = 0; i < UltraDayView.MAX_ALL_DAY_EVENT_ROWS; i++)
                this.rowHeights[i] = 0;
        }


    }

    #endregion //AllDayEventManager
}
