/*
 * Shows one week of days from an attached calendar info object as a scrollable week-view control,
 * built on the month-view base class. A root UI element created in the constructor owns the
 * element tree, and change notifications from the calendar info and the calendar look mark parts
 * of that tree dirty so they are rebuilt. Scrolling maps a vertical scroll bar fixed at 0..52,
 * with its middle value 26 standing for FirstScrollDate, onto whole weeks: OnInternalScroll turns
 * scroll bar events into ScrollControl calls, and ScrollControl moves VisibleWeek and the thumb
 * together. Keyboard input is checked against KeyActionMappings using the flag set from
 * CurrentState, and PerformAction raises before and after events around the helper that moves
 * between days or activities. The appearance resolvers build seed data for each view style and
 * merge it in after the look's own day and week resolution.
 */
#region Using directives

using System;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared.Serialization;
using Appearance = Infragistics.Win.Appearance;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win.UltraWinSchedule.WeekView;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using Infragistics.Shared;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraWeekView
	/// <summary>
	/// Displays a calendar control in the Schedule Component which can be bound to an UltraCalendarInfo (DataMember is not supported) component or to some other node.
	/// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraWeekView.bmp")]
    [Designer("Infragistics.Win.UltraWinSchedule.UltraWeekViewDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral")]
    [DefaultProperty("Name")]
    [DefaultEvent("Click")]
	[LocalizedDescription("LD_UltraWeekView")]
    public class UltraWeekView : UltraMonthViewSingleBase, Infragistics.Shared.IUltraLicensedComponent
	{
		#region Private Members

		/// <summary>
		/// Default for BorderStyleDayHeader; ShouldSerializeBorderStyleDayHeader and
		/// ResetBorderStyleDayHeader use UIElementBorderStyle.Default directly, so changing this
		/// constant also means changing those two methods.
		/// </summary>
		private const UIElementBorderStyle defaultBorderStyleDayHeader = UIElementBorderStyle.Default;
		/// <summary>
		/// Default large scroll step of one week; ShouldSerializeScrollChangeLarge compares against
		/// the literal 1, so the two values must stay equal.
		/// </summary>
		private const int defaultScrollChangeLarge = 1;

		/// <summary>
		/// Root element, created once in the constructor; ControlUIElement, UIElement and
		/// DirtyControlChildElements all go through this reference.
		/// </summary>
		private UIElement mainElement;
		/// <summary>
		/// Backing store for VisibleWeek; it stays null until the getter first runs and then holds
		/// the week computed from the active day until the setter replaces it.
		/// </summary>
		private Week week;
		/// <summary>
		/// Border style set on the control itself; it is only one input to
		/// GetBorderStyleDayHeaderResolved, which can also take a value from the application style
		/// role.
		/// </summary>
		private UIElementBorderStyle borderStyleDayHeader;
		/// <summary>
		/// Stays at default(DateTime) until InitializeScrollbar first runs; that method tests year,
		/// month and day all equal to 1 to detect the unset value, so FirstScrollDate is anchored
		/// only once.
		/// </summary>
		private System.DateTime scrollDate;
		/// <summary>
		/// Created lazily by the KeyActionMappings getter; both key mapping checks and action
		/// permission checks read it.
		/// </summary>
		private WeekView.KeyActionMappings keyActionMappings;
		/// <summary>
		/// Created lazily by BorderStyleCache and holds the resolved day header border style; the
		/// BorderStyleDayHeader setter resets its fields so the next resolve recomputes them.
		/// </summary>
		private WeekViewBorderStyleCache borderStyleCache;
		/// <summary>
		/// Weeks moved by a large scroll step; the setter rejects values below 1 and copies the
		/// value to the scroll bar's LargeChange.
		/// </summary>
		private int scrollChangeLarge = defaultScrollChangeLarge;

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Constructor for a UltraWeekView.
		/// </summary>
		public UltraWeekView()
		{
			// A FileNotFoundException during validation is swallowed and leaves the license null,
			// which is what IUltraLicensedComponent.License then returns; any other exception from
			// Validate leaves the constructor.
			try
			{
				this.license = LicenseManager.Validate(typeof(UltraWeekView), this) as UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{
			}

			// create our main element and initialize it with a reference to this
			// control...
			//
			this.mainElement = new UltraWeekViewUIElement(this);

			// set the default width/height to approx 0.25 of a portrait oriented sheet of paper,
			// assuming a resolution of 96dpi...just ballpark
			//
			this.SetBoundsCore(0, 0, 300, 225, BoundsSpecified.All);
		}

		#endregion Constructors

        #region About

        /// <summary>
        /// Design-time only: the getter always returns null, and the attributes hide it from code
        /// editors and serialization while attaching an editor in the property grid.
        /// </summary>
        [LocalizedDescription("LD_UltraWeekView_P_About")]
		[LocalizedCategory("LC_Design")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignOnly(true)]
		public object  About { get { return null; } }

		#endregion // About

        #region IUltraLicensedComponent Members

		/// <summary>
		/// Returns the license captured in the constructor, which is null when validation threw
		/// FileNotFoundException.
		/// </summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion
		
        #region GetKeyActionMappings

		/// <summary>
		/// The base class asks for mappings through this hook; it returns the same lazily created
		/// instance as the public KeyActionMappings property.
		/// </summary>
		internal override KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}

		#endregion // GetKeyActionMappings

        #region GetCurrentState

		/// <summary>
		/// Converts the flag enum from CurrentState to a long for the base class's mapping checks;
		/// the flags are rebuilt from scratch on every call.
		/// </summary>
		internal override long GetCurrentState()
		{
			return (long)this.CurrentState;
		}

		#endregion // GetCurrentState

        #region ControlUIElement

		/// <summary>
		/// Returns the control's main element.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			// The cast holds because the constructor stores an UltraWeekViewUIElement in
			// mainElement and nothing shown assigns the field again.
			get { return (UltraWeekViewUIElement)this.mainElement; }
		}

		#endregion // ControlUIElement

		#region OnCalendarLookChanged

		/// <summary>
		/// Called when the associated CalendarLook is changed.
		/// </summary>
		/// <param name="args">CalendarLookChangeEventArgs</param>
		protected override void OnCalendarLookChanged(CalendarLookChangedEventArgs args)
		{
            // The base handler runs first so any state it updates is in place before the scroll
            // bar look is copied and the tree is dirtied.
            base.OnCalendarLookChanged(args);

			// The look is copied only when the change is reported on ScrollBarLook itself with no
			// Trigger, and only if the vertical scroll bar already exists.
			if (args.PropChangeInfo.PropId is PropertyIds && 
				(PropertyIds)args.PropChangeInfo.PropId == PropertyIds.ScrollBarLook && 
				args.PropChangeInfo.Trigger == null &&
				this.VerticalScrollBar != null)
			{
				this.VerticalScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
			}


            
            // Every look change, whatever the property, dirties the whole element tree with a
            // forced invalidate.
            this.DirtyControlChildElements(true);
		}
		#endregion // OnCalendarLookChanged


		#region OnCalendarInfoChanged

		/// <summary>
		/// Called when the associated UltraCalendarInfo is changed.
		/// </summary>
		/// <param name="args">CalendarInfoChangeEventArgs</param>
		protected override void OnCalendarInfoChanged(CalendarInfoChangedEventArgs args)
		{
			// The base handler runs before the element lookups below, so any state it updates is
			// in place when this method refreshes elements.
			base.OnCalendarInfoChanged(args);

			// If the tree has never been built, GetDescendant below would find nothing and the
			// method would return before handling the change, so the children are created first.
			if (this.ControlUIElement.ChildElements.Count == 0)
				this.ControlUIElement.VerifyChildElements();

			UIElement element = null;
			// With appointment grouping in effect the days sit under an owner area element;
			// otherwise they sit under the week area element, and that element is the one
			// refreshed below.
			if (this.IsAppointmentGroupingInEffect)
				element = this.ControlUIElement.GetDescendant(typeof(MonthViewSingle.OwnerAreaUIElement));
			else
				element = this.ControlUIElement.GetDescendant(typeof(WeekView.WeekAreaUIElement));

			// If neither element exists, no change is handled at all, including the ActiveDay
			// scroll and the selection strategy resets.
			if (element == null)
				return;

			switch ((PropertyIds)args.PropChangeInfo.PropId)
			{
				
				// Changes to the activity collections only rebuild the contents of the day area,
				// not the whole control.
				case (PropertyIds.Appointments):
				case (PropertyIds.Holidays):
				case (PropertyIds.Notes):
				{
					element.DirtyChildElements(true);
					break;
				}			

				// Changing which days of the week are shown can change the first visible date, so
				// FirstScrollDate (the date the middle of the scroll bar stands for) is
				// re-anchored before the whole tree is rebuilt.
				case (PropertyIds.DaysOfWeek):
				{
					this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
					this.ControlUIElement.DirtyChildElements(true);
					break;
				}

				case (PropertyIds.YearsList):
				case (PropertyIds.DaysOfMonth):
				case (PropertyIds.DaysOfYear):
				{
					Day day = null;					
					// When the change chain contains a Day, only that day's element is refreshed,
					// and nothing at all if the day is not on screen; without a Day source the
					// whole area is refreshed.
					day = (Day)args.PropChangeInfo.FindSource(typeof(Day));
					if (day != null)
					{
						WeekView.DayUIElement dayElement = this.FindDayUIElement(day.Date);
						if (dayElement != null)
							dayElement.DirtyChildElements(true);
					}
					else
					{
						element.DirtyChildElements(true);
					}
					break;
				}				

				// Same handling as DaysOfWeek: a new first day of week shifts the first visible
				// date, so the scroll anchor is reset before rebuilding.
				case (PropertyIds.FirstDayOfWeek):
				{
					this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
					this.ControlUIElement.DirtyChildElements(true);
					break;
				}

				// Selection changes dirty the area without the invalidate argument used elsewhere
				// in this switch.
				case (PropertyIds.SelectedDays):
				case (PropertyIds.AlternateSelectedDays):
				{
					element.DirtyChildElements();
					break;
				}				

				// Selected activity changes rebuild and invalidate the whole control tree rather
				// than only the day area.
				case (PropertyIds.SelectedAppointments):
				case (PropertyIds.SelectedHolidays):
				case (PropertyIds.SelectedNotes):
				{
					this.ControlUIElement.DirtyChildElements(true);
					break;
				}	
			
				// If the new active day is already on screen only the area is redrawn; otherwise
				// ScrollDayIntoView moves the view to it.
				case (PropertyIds.ActiveDay):
				{
					if (this.FindDayUIElement(this.CalendarInfo.ActiveDay.Date) != null &&
						element != null)
					{
						element.DirtyChildElements(true);
					}
					else
					{
						this.ScrollDayIntoView(this.CalendarInfo.ActiveDay.Date);
					}

					// Remembered so OnCalendarInfoAttach can skip resetting VisibleWeek when a
					// newly attached info has the same active date.
					this.previousActiveDay = this.CalendarInfo.ActiveDay.Date;

					break;
				}

				// Switching the day select type replaces the selection strategy used for days
				// rather than redrawing.
				case (PropertyIds.SelectTypeDay):
				{
					this.ResetSelectionStrategyDay();
					break;
				}

				case (PropertyIds.SelectTypeActivity):
				{
					this.ResetSelectionStrategyActivity();
					break;
				}
				// Any other property rebuilds the whole tree without forcing an invalidate.
				default:
				{
					this.ControlUIElement.DirtyChildElements();
					break;
				}
            }
		}

		#endregion // OnCalendarInfoChanged

		#region OnCalendarInfoAttach

		/// <summary>
		/// Called when an UltraCalendarInfo is attached to the control.
		/// </summary>
		/// <param name="newInfo">The new UltraCalendarInfo</param>
		/// <param name="oldInfo">The previous UltraCalendarInfo</param>
		protected override void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			// A newly attached info moves the view to the week of its active day unless that date
			// equals the last active day seen; this runs before the base attach, and the
			// VisibleWeek setter throws if that week is outside MinDate..MaxDate.
			if ( newInfo != null && this.previousActiveDay != newInfo.ActiveDay.Date )
				this.VisibleWeek = newInfo.GetWeek( newInfo.ActiveDay.Date );

			// The base attach runs after VisibleWeek has been set from the new info.
			base.OnCalendarInfoAttach( newInfo, oldInfo );
		}

		#endregion // OnCalendarInfoAttach

		#region DayNumberHeightPadding

		/// <summary>
		/// Every view style other than Standard uses a fixed padding of 1 pixel instead of the base
		/// value.
		/// </summary>
		internal protected override int DayNumberHeightPadding
		{
			get
			{
				UltraCalendarLook look = this.CalendarLook;
				ViewStyle viewStyle = this.ViewStyleResolved;

				if ( viewStyle == ViewStyle.Standard )
					return base.DayNumberHeightPadding;

				return 1;
			}
		}

		#endregion // DayNumberHeightPadding

		#region ShowSymbolCharacters

		/// <summary>
		/// Always true for the week view, whatever the view style or settings.
		/// </summary>
		internal override bool ShowSymbolCharacters
		{
			get
			{
				return true;
			}
		}

		#endregion // ShowSymbolCharacters

		#region DirtyControlChildElements

		/// <summary>
		/// Causes the control to be resorted.
		/// </summary>
		/// <param name="invalidate">true to force an invalidate.</param>
		protected override void DirtyControlChildElements( bool invalidate )
		{
			// Forwards the invalidate flag unchanged to the root element so the next layout pass
			// rebuilds all child elements.
			this.mainElement.DirtyChildElements(invalidate);
		}

		#endregion // DirtyControlChildElements

		#region GetFirstVisibleDateInWeekFromDate

		/// <summary>
		/// Gets the first visible date in the week from the specified date.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		protected internal override System.DateTime GetFirstVisibleDateInWeekFromDate(System.DateTime date)
		{
			// Walks back one day at a time from the given date to the weekday that starts the
			// visible week. Example: with Monday as the first visible day and a Thursday date,
			// three days are subtracted and the Monday is returned.
			DayOfWeek firstVisible = this.GetFirstVisibleDay();
			// With no visible day of the week there is nothing to align to, so the input date is
			// returned unchanged.
			if (firstVisible == null)
				return date;
		
			// A Saturday or Sunday first visible day is replaced by the next visible day after
			// Sunday, so weeks are aligned to a weekday in that case.
			if ( firstVisible.DayOfTheWeek == Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Saturday ||
				 firstVisible.DayOfTheWeek == Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday )
				firstVisible = this.GetNextVisibleDay(Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday);


			TimeSpan days = new TimeSpan( 1, 0, 0, 0, 0 );
			// Seven iterations are enough to reach any weekday; the cast compares DayOfWeekEnum
			// with System.DayOfWeek, and both number the days from Sunday = 0.
			for (int i=0; i<(int)DayOfWeekEnum.Saturday + 1; i++)
			{
				if ( (int)date.DayOfWeek == (int)firstVisible.DayOfTheWeek )
					break;

				date = date.Subtract(days);				
			}

			return date;
		}

		#endregion // GetFirstVisibleDateInWeekFromDate

		#region IsScrollDateWithinRange

		/// <summary>
		/// Checks whether the week passed is within unrestricted scrolling range.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="backward"></param>
		/// <returns></returns>
		protected override bool IsScrollDateWithinRange(System.DateTime date, bool backward)
		{
			// Backward scrolling is allowed while the target's aligned week start is not before
			// the aligned week start of MinDate.
			if (backward)
			{
				if (this.GetFirstVisibleDateInWeekFromDate(date) < this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MinDate))				
					return false;
				return true;
			}

			// Forward scrolling needs the week after the target's week start to begin no later
			// than MaxDate's week start. Example: Monday-aligned, MaxDate Wednesday the 10th gives
			// a limit of Monday the 8th; a target in the week of the 1st gives the 8th and is
			// allowed, while a target in the week of the 8th gives the 15th and is refused.
			DateTime lastDate = this.GetFirstVisibleDateInWeekFromDate(date);
			lastDate = lastDate.AddDays(7);

			if (lastDate > this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MaxDate))				
				return false;
			return true;
		}

		#endregion // IsScrollDateWithinRange

		#region GetUIElementFromAppointment

		/// <summary>
		/// Gets the uielement for the appointment/holiday/note specified.
		/// </summary>
		/// <param name="appointment">Appointment</param>
		/// <returns></returns>
		protected override UIElement GetUIElementFromAppointment(Appointment appointment)
		{
			// Searches only the direct children of each day element under the week area and
			// returns the first multi-day or single-day appointment element whose Appointment is
			// the one given; it returns null when there is no week area.
			WeekAreaUIElement  parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if ( parent == null )
				return null;

			// Children of the week area that are not day elements, such as headers, are skipped.
			foreach ( UIElement dayElement in parent.ChildElements )
			{
				if ( !(dayElement is WeekView.DayUIElement ) )
					continue;

				// A multi-day appointment can have an element under several days; the first one
				// met in child order is returned.
				foreach ( UIElement element in dayElement.ChildElements )
				{
					if ( element is MonthViewSingle.MultiDayAppointmentUIElement && 
						(element as MonthViewSingle.MultiDayAppointmentUIElement).Appointment == appointment )
						return element;

					if ( element is MonthViewSingle.SingleDayAppointmentUIElement && 
						(element as MonthViewSingle.SingleDayAppointmentUIElement).Appointment == appointment )
						return element;
				}
			}

			return null;
		}

		#endregion // GetUIElementFromAppointment

		#region GetUIElementFromHoliday

		/// <summary>
		/// Returns the uielement for the holiday specified.
		/// </summary>
		/// <param name="holiday">Holiday</param>
		/// <returns></returns>
		protected override UIElement GetUIElementFromHoliday(Holiday holiday)
		{
			// Same search as GetUIElementFromAppointment, matching multi-day and single-day
			// holiday elements by their Holiday.
			WeekAreaUIElement  parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if ( parent == null )
				return null;

			foreach ( UIElement dayElement in parent.ChildElements )
			{
				if ( !(dayElement is WeekView.DayUIElement ) )
					continue;

				foreach ( UIElement element in dayElement.ChildElements )
				{
					if ( element is MonthViewSingle.MultiDayHolidayUIElement && 
						(element as MonthViewSingle.MultiDayHolidayUIElement).Holiday == holiday )
						return element;

					if ( element is MonthViewSingle.SingleDayHolidayUIElement && 
						(element as MonthViewSingle.SingleDayHolidayUIElement).Holiday == holiday )
						return element;
				}
			}

			return null;
		}

		#endregion // GetUIElementFromHoliday

		#region GetUIElementFromNote

		/// <summary>
		/// Returns the uielement for the note specified.
		/// </summary>
		/// <param name="note">Note</param>
		/// <returns></returns>
		protected override UIElement GetUIElementFromNote(Note note)
		{
			// Same search as GetUIElementFromAppointment, matching note elements by their Note;
			// notes have only one element type.
			WeekAreaUIElement  parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if ( parent == null )
				return null;

			foreach ( UIElement dayElement in parent.ChildElements )
			{
				if ( !(dayElement is WeekView.DayUIElement ) )
					continue;

				foreach ( UIElement element in dayElement.ChildElements )
				{
					if ( element is MonthViewSingle.NoteUIElement && 
						(element as MonthViewSingle.NoteUIElement).Note == note )
						return element;
				}
			}

			return null;
		}

		#endregion // GetUIElementFromNote

		#region InitializeScrollbar

		/// <summary>
		/// Called on construction to initialize some of the scrollbar elements.
		/// </summary>
		protected override void InitializeScrollbar()
		{
			// The range is fixed at 0..52 whatever the date range, and the thumb starts in the
			// middle (26), so every thumb position stands for an offset in weeks from
			// FirstScrollDate.
			this.VerticalScrollBar.SmallChange = this.ScrollChangeSmall;
			this.VerticalScrollBar.LargeChange = this.ScrollChangeLarge;
			this.VerticalScrollBar.Maximum = 52;
			this.VerticalScrollBar.Minimum = 0;
			// Integer division: (52 - 0) / 2 = 26, the same middle value that
			// OnScrollValueChanged, OnInternalScroll and SetThumbPositionFromDate compute.
			this.VerticalScrollBar.Value = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;

			// The baseline that OnScrollValueChanged puts the thumb back to when a scroll is
			// cancelled.
			this.lastScrollValue = this.VerticalScrollBar.Value;

			// Only the first initialization anchors FirstScrollDate to the current first visible
			// day; later calls keep the existing anchor so the thumb-to-date mapping does not
			// shift.
			if (this.scrollDate.Year == 1 && this.scrollDate.Month == 1 && this.scrollDate.Day == 1)
			{
				this.FirstScrollDate = this.GetFirstVisibleDayAsDateTime();
				this.scrollDate = this.FirstScrollDate;
			}
		}

		#endregion // InitializeScrollbar

		#region GetAppointmentTimeFromPoint

		/// <summary>
		/// calls to get the appointmenttime based on the element type
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		protected override UIElement GetAppointmentTimeFromPoint(int x, int y)
		{
			// Climbs the parents of the element hit at the point and returns the nearest
			// single-day time range or multi-day time element; the hit element itself is not
			// tested, only its ancestors.
			Point p = new Point( x, y );
			UIElement element = this.ControlUIElement.ElementFromPoint( p );

			if ( element != null )
			{
				// Starting at the parent means a hit directly on one of the two time element types
				// is matched only if one of its ancestors is also of those types.
				UIElement parentElement = element.Parent;

				while ( parentElement != null )
				{
					if ( parentElement is MonthViewSingle.SingleDayAppointmentTimeRangeUIElement ||
						 parentElement is MonthViewSingle.MultiDayAppointmentTimeUIElement )
						return parentElement;

					parentElement = parentElement.Parent;
				}
			}

			return null;
		}

		#endregion // GetAppointmentTimeFromPoint

		#region ScrollControl

		/// <summary>
		/// Moves the view by whole weeks from the current first visible day. It leaves edit mode
		/// first, checks the target week against the calendar range, optionally raises
		/// BeforeScroll, moves the thumb, sets VisibleWeek and rebuilds, then optionally raises
		/// AfterScroll. It returns false on refusal or cancel.
		/// </summary>
		internal protected override bool ScrollControl(int numberOfWeeks, bool backward, ScrollEventType scrollEventType, bool fireEvents)
		{
			// Edits are committed before scrolling; if the editor stays in edit mode, for example
			// because the commit was refused, the scroll does not happen.
			if (this.EditorInfoProvider.IsInEditMode)
			{
				this.EditorInfoProvider.ExitEditMode(false, true);
				if (this.EditorInfoProvider.IsInEditMode)
					return false;
			}

			System.DateTime currentFirstVisibleDay = this.GetFirstVisibleDayAsDateTime();
			int currentVerticalScrollValue = this.VerticalScrollBar.Value;
			// Example: numberOfWeeks 2 moves 14 days, so a first visible Monday the 1st becomes
			// Monday the 15th forward, or Monday the 17th of the previous month backward in a
			// 31-day month.
			int days = numberOfWeeks * 7;
			System.DateTime newFirstVisibleDate;
			if (!backward)
				newFirstVisibleDate = currentFirstVisibleDay.AddDays(days);
			else
				newFirstVisibleDate = currentFirstVisibleDay.Subtract(TimeSpan.FromDays(days));

			Week week = this.CalendarInfo.GetWeek(newFirstVisibleDate);
			// A week that does not overlap MinDate..MaxDate sets scrollActionCanceled so
			// OnScrollValueChanged puts the thumb back to lastScrollValue.
			if (!this.IsWeekInAllowableRange(week))
			{
				this.scrollActionCanceled = true;
				return false;
			}
			
			// BeforeScroll can cancel before any state changes; once it passes, the thumb moves by
			// numberOfWeeks within Minimum..Maximum, or jumps to an end when the new date is at or
			// past the earliest or latest thumb date.
			if (fireEvents)
			{				
				if (!backward)
				{					
					BeforeScrollEventArgs e1 = new BeforeScrollEventArgs(this, scrollEventType);
					this.OnBeforeScroll(e1);

					if (e1.Cancel)
						return false;

					// Forward moves snap the thumb to Minimum when the new date is on or before
					// GetEarliestThumbDate.
					if (newFirstVisibleDate <= this.GetEarliestThumbDate())
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
					else
					{
						// Example: Value 50 moving forward 5 gives 55, which exceeds Maximum 52,
						// so the thumb is set to 52.
						if ((this.VerticalScrollBar.Value + numberOfWeeks) <= this.VerticalScrollBar.Maximum)
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Value + numberOfWeeks;
						else
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}					
				}
				else
				{
					BeforeScrollEventArgs e2 = new BeforeScrollEventArgs(this, scrollEventType);
					this.OnBeforeScroll(e2);

					if (e2.Cancel)
						return false;

					// Backward moves snap to Maximum when the new date is on or after
					// GetLatestThumbDate; otherwise the thumb steps down and stops at Minimum.
					if (newFirstVisibleDate >= this.GetLatestThumbDate())
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
					else
					{
						if ((this.VerticalScrollBar.Value - numberOfWeeks) >= this.VerticalScrollBar.Minimum)
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Value - numberOfWeeks;
						else
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}						
				}
			}
			else
			{
				// When no events are fired, the thumb moves the same way, and the forward step is
				// clamped to Maximum.
				if (!backward)
				{
					if (newFirstVisibleDate <= this.GetEarliestThumbDate())
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
					else
					{
						if ((this.VerticalScrollBar.Value + numberOfWeeks) <= this.VerticalScrollBar.Maximum)
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Value + numberOfWeeks;
						else
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
				}
				else
				{
					if (newFirstVisibleDate >= this.GetLatestThumbDate())
					{
						this.VerticalScrollBar.Value = this.VerticalScrollBar.Maximum;
					}
					else
					{
						if (this.VerticalScrollBar.Value - numberOfWeeks >= this.VerticalScrollBar.Minimum)
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Value - numberOfWeeks;
						else
							this.VerticalScrollBar.Value = this.VerticalScrollBar.Minimum;
					}
				}
			}

			// The value from before the move is stored, so a later cancel restores the thumb to
			// where this scroll started.
			this.lastScrollValue = currentVerticalScrollValue;
			
			// The week is fetched again and range-checked because the VisibleWeek setter throws
			// for weeks outside the range.
			week = this.CalendarInfo.GetWeek(newFirstVisibleDate);			
			if (this.IsWeekInAllowableRange(week))
				this.VisibleWeek = week;

			// The tree is rebuilt even when VisibleWeek did not change, so the thumb move and the
			// display stay in step.
			this.ControlUIElement.DirtyChildElements(true);

			// AfterScroll only pairs with a BeforeScroll raised here; callers that pass false
			// raise both events themselves.
			if (fireEvents)
			{
				AfterScrollEventArgs e1 = new AfterScrollEventArgs(this, scrollEventType);
				this.OnAfterScroll(e1);
			}

			return true;
		}

		#endregion // ScrollControl
		
		#region OnScrollValueChanged

		/// <summary>
		/// UltraWeekView overrides this method to set the tooltip on the scroll thumb as it moves.
		/// </summary>
		protected override void OnScrollValueChanged()
		{
			// A cancelled scroll puts the thumb back to lastScrollValue and clears the flag
			// without updating the tooltip.
			if (this.scrollActionCanceled)
			{
				this.VerticalScrollBar.Value = this.lastScrollValue;
				this.scrollActionCanceled = false;
				return;
			}

			// Maps the thumb to a date: 7 days per step away from the middle value. Example: with
			// 0..52 the middle is 26, so Value 30 shows FirstScrollDate plus 28 days and Value 20
			// shows it minus 42 days.
			System.DateTime dayInWeek = this.FirstScrollDate;
			int middleVerticalScrollBarValue = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
			int deltaFromMiddleVerticalScrollBarValue = System.Math.Abs(this.VerticalScrollBar.Value - middleVerticalScrollBarValue);

			if (this.VerticalScrollBar.Value > middleVerticalScrollBarValue)
				dayInWeek = dayInWeek.AddDays(deltaFromMiddleVerticalScrollBarValue * 7);
			else if (this.VerticalScrollBar.Value < middleVerticalScrollBarValue)
				dayInWeek = dayInWeek.Subtract(TimeSpan.FromDays(deltaFromMiddleVerticalScrollBarValue * 7));

			// Short date format "d" is tried first; any exception falls back to the default
			// DateTime text.
			try
			{
				this.scrollTip.ToolTipText = dayInWeek.ToString("d");
			}
			catch
			{
				this.scrollTip.ToolTipText = dayInWeek.ToString();
			}
		}

		#endregion // OnScrollValueChanged

		#region OnInternalScroll

		/// <summary>
		/// UltraWeekView overrides this method to translate vertical scrollbar thumb change events into visible dates.
		/// </summary>
		/// <param name="args"></param>
		protected override void OnInternalScroll(ScrollEventArgs args)
		{
			// First pass: every scroll type that changes the view raises BeforeScroll; EndScroll
			// does not. A cancel leaves scrollActionCanceled set so the thumb is restored, and
			// returns before any view change.
			switch (args.Type)
			{
				case ScrollEventType.First:
				case ScrollEventType.Last:
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.ThumbTrack:
				case ScrollEventType.SmallIncrement:
				case ScrollEventType.SmallDecrement:
				case ScrollEventType.LargeIncrement:
				case ScrollEventType.LargeDecrement:
				{
					BeforeScrollEventArgs e1 = new BeforeScrollEventArgs(this, args.Type);
					this.OnBeforeScroll(e1);

					if (e1.Cancel)
					{
						this.scrollActionCanceled = true;
						return;
					}
					else
						this.scrollActionCanceled = false;

					break;
				}
			}

			// Second pass: works out step size and direction per scroll type, and handles thumb
			// dragging, thumb release and the tooltip directly.
			int numberOfWeeks = 0;
			bool backward = false;
			switch (args.Type)
			{
				case (ScrollEventType.First):
				{
					// For First and Last only the direction is used later; the third pass
					// recomputes numberOfWeeks from dates.
					numberOfWeeks = this.VerticalScrollBar.Value - this.VerticalScrollBar.Minimum;
					backward = true;
					break;
				}

				case (ScrollEventType.Last):
				{
					numberOfWeeks = this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Value;
					backward = false;
					break;
				}

				// Small steps use ScrollChangeSmall and large steps ScrollChangeLarge, each as a
				// count of weeks.
				case (ScrollEventType.SmallIncrement):
				{
					numberOfWeeks = this.ScrollChangeSmall;
					backward = false;
					break;
				}

				case (ScrollEventType.SmallDecrement):
				{
					numberOfWeeks = this.ScrollChangeSmall;
					backward = true;
					break;
				}			

				case (ScrollEventType.LargeDecrement):
				{
					numberOfWeeks = this.ScrollChangeLarge;
					backward = true;
					break;
				}

				case (ScrollEventType.LargeIncrement):
				{
					numberOfWeeks = this.ScrollChangeLarge;
					backward = false;
					break;
				}						

				// Thumb release: the thumb value is turned into a date the same way as the
				// tooltip, and that date's week becomes visible if the date is within
				// MinDate..MaxDate.
				case (ScrollEventType.ThumbPosition):
				{
					System.DateTime dayInWeek = this.FirstScrollDate;
					int middleVerticalScrollBarValue = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
					int deltaFromMiddleVerticalScrollBarValue = System.Math.Abs(this.VerticalScrollBar.Value - middleVerticalScrollBarValue);

					if (this.VerticalScrollBar.Value > middleVerticalScrollBarValue)
						dayInWeek = dayInWeek.AddDays(deltaFromMiddleVerticalScrollBarValue * 7);
					else if (this.VerticalScrollBar.Value < middleVerticalScrollBarValue)
						dayInWeek = dayInWeek.Subtract(TimeSpan.FromDays(deltaFromMiddleVerticalScrollBarValue * 7));

					// Both bounds are inclusive, so a date equal to MinDate or MaxDate is shown
					// directly.
					if (dayInWeek >= this.CalendarInfo.MinDate && dayInWeek <= this.CalendarInfo.MaxDate)
					{
						this.VisibleWeek = this.CalendarInfo.GetWeek(dayInWeek);
						this.DirtyControlChildElements(true);
					}
					else
					{
						// Out of range, the view goes to a week one week inside the nearer
						// boundary. Example: Monday-aligned, MaxDate Friday the 20th minus 7 days
						// is the 13th, aligned to Monday the 13th; MinDate plus 7 days is aligned
						// the same way. The Today start value is always overwritten, because one
						// of the two tests holds here.
						System.DateTime date = System.DateTime.Today;
						if (dayInWeek > this.CalendarInfo.MaxDate)
						{
							TimeSpan t1 = new TimeSpan(7, 0, 0, 0, 0);
							date = this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MaxDate.Subtract(t1));
						}						
						if (dayInWeek < this.CalendarInfo.MinDate)
						{
							date = this.GetFirstVisibleDateInWeekFromDate(this.CalendarInfo.MinDate.AddDays(7));							
						}

						Week week = this.CalendarInfo.GetWeek(date);
						if (this.IsWeekInAllowableRange(week))
						{
							this.VisibleWeek = week;
							this.SetThumbPositionFromDate(date);
						}

						// Resetting NewValue keeps the scroll bar at the adjusted thumb position
						// instead of the rejected one.
						args.NewValue = this.VerticalScrollBar.Value;
						this.mainElement.DirtyChildElements();				
					}
					break;
				}

				// Dragging only updates the date tooltip; VisibleWeek does not change until
				// ThumbPosition arrives on release.
				case (ScrollEventType.ThumbTrack):
				{					
					System.DateTime dayInWeek = this.FirstScrollDate;
					int middleVerticalScrollBarValue = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
					int deltaFromMiddleVerticalScrollBarValue = System.Math.Abs(this.VerticalScrollBar.Value - middleVerticalScrollBarValue);

					if (this.VerticalScrollBar.Value > middleVerticalScrollBarValue)
						dayInWeek = dayInWeek.AddDays(deltaFromMiddleVerticalScrollBarValue * 7);
					else if (this.VerticalScrollBar.Value < middleVerticalScrollBarValue)
						dayInWeek = dayInWeek.Subtract(TimeSpan.FromDays(deltaFromMiddleVerticalScrollBarValue * 7));

					// The same thumb-to-date mapping as OnScrollValueChanged; the text turns grey
					// when the date is outside MinDate..MaxDate.
					this.scrollTip.ToolTipText = dayInWeek.ToString("d");
					// The tooltip is placed 100 pixels left of the cursor's screen position when
					// there is room; near the left edge it stays at the cursor.
					Point p = System.Windows.Forms.Cursor.Position;
					if (p.X > 100)
						p.X -= 100;
					
					this.scrollTip.BackColor = SystemColors.Info;

					if (dayInWeek < this.CalendarInfo.MinDate || dayInWeek > this.CalendarInfo.MaxDate)
						this.scrollTip.ForeColor = SystemColors.GrayText;
					else
						this.scrollTip.ForeColor = SystemColors.InfoText;

					// The tooltip is shown only on the first track event of a drag;
					// isDraggingScrollThumb stays true until EndScroll hides it.
					if (!this.isDraggingScrollThumb)
						this.scrollTip.Show(p);
					this.isDraggingScrollThumb = true;
					break;
				}

				// EndScroll closes any drag tooltip; it raises no scroll events, here or at the
				// end of the method.
				case ScrollEventType.EndScroll:
				{
					if (this.isDraggingScrollThumb)
					{
						this.scrollTip.Hide();
						this.isDraggingScrollThumb = false;
					}
					break;
				}				
			}

			// Third pass: performs the move for jumps and steps. ScrollControl is called with
			// fireEvents false because BeforeScroll was raised in the first pass and AfterScroll
			// is raised below.
			switch (args.Type)
			{
				case (ScrollEventType.First):					
				case (ScrollEventType.Last):
				{
					System.DateTime visibleFirst = this.GetFirstVisibleDayAsDateTime();

					System.DateTime newEndDate = new System.DateTime();
					System.TimeSpan ts = new System.TimeSpan();

					if (args.Type == ScrollEventType.First)
					{
						newEndDate = this.GetEarliestThumbDate();
						if (newEndDate < CalendarInfo.MinDate)
							newEndDate = CalendarInfo.MinDate;

						newEndDate = this.GetFirstVisibleDateInWeekFromDate(newEndDate);
						ts = visibleFirst.Subtract(newEndDate);
					}
					if (args.Type == ScrollEventType.Last)
					{
						newEndDate = this.GetLatestThumbDate();
						if (newEndDate > CalendarInfo.MaxDate)
							newEndDate = CalendarInfo.MaxDate;

						newEndDate = this.GetFirstVisibleDateInWeekFromDate(newEndDate);
						ts = newEndDate.Subtract(visibleFirst);
					}
					// Weeks to move are one less than the weeks between the first visible day and
					// the aligned target. Example: first visible Monday the 29th and target Monday
					// the 1st gives 28 days, 4 - 1 = 3 weeks, so the view moves back to Monday the
					// 8th.
					numberOfWeeks = (ts.Days / 7) - 1;
					// backward comes from the second pass: true for First, false for Last.
					this.ScrollControl(numberOfWeeks, backward, args.Type, false);
					break;
				}

				case (ScrollEventType.SmallDecrement):
				case (ScrollEventType.SmallIncrement):
				case (ScrollEventType.LargeDecrement):
				case (ScrollEventType.LargeIncrement):
				{
					this.ScrollControl(numberOfWeeks, backward, args.Type, false);
					break;
				}
			}
			// AfterScroll is raised for every handled type except EndScroll unless a cancel was
			// flagged; a cancel clears the flag and keeps the scroll bar at its current value.
			if ((this.scrollActionCanceled == false) && (args.Type != ScrollEventType.EndScroll))
			{
				AfterScrollEventArgs e1 = new AfterScrollEventArgs(this, args.Type);
				this.OnAfterScroll(e1);
			}
			else
			{
				this.scrollActionCanceled = false;
				args.NewValue = this.VerticalScrollBar.Value;
			}
		}

		#endregion // OnInternalScroll

 		#region GetEffectiveFirstVisibleDayOfWeek

		/// <summary>
		/// Returns the first visible day of the week.
		/// </summary>
		internal DayOfWeek GetEffectiveFirstVisibleDayOfWeek()
		{
			// Unlike GetFirstVisibleDateInWeekFromDate, only a Sunday start is replaced here; a
			// Saturday start is kept.
			DayOfWeek firstVisible = this.GetFirstVisibleDay();
			if (firstVisible == null)
				return null;

			// A leading Sunday is replaced by the next visible day after Sunday.
			if (firstVisible.DayOfTheWeek == Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday)
				firstVisible = this.GetNextVisibleDay(Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday);

			return firstVisible;
		}

		#endregion // GetEffectiveFirstVisibleDayOfWeek

		#region GetFirstVisibleDayAsDateTime

		/// <summary>
		/// Returns the first visible day.
		/// </summary>
		internal override System.DateTime GetFirstVisibleDayAsDateTime()
		{
			// Starts at VisibleWeek.FirstDate and, if that weekday is not the effective first
			// visible weekday, moves to the next visible day; with no visible day of the week it
			// returns the active day's date instead.
			System.DateTime date = this.VisibleWeek.FirstDate;

			DayOfWeek firstVisibleDayOfWeek = this.GetEffectiveFirstVisibleDayOfWeek();
			if (firstVisibleDayOfWeek == null)
				return CalendarInfo.ActiveDay.Date;

			// The weekday enums are compared as ints, which works because both number the days
			// from Sunday = 0.
			if ((int)date.DayOfWeek != (int)firstVisibleDayOfWeek.DayOfTheWeek)
				date = this.GetNextVisibleDay(date);

			return date;
		}

		#endregion // GetFirstVisibleDayAsDateTime

		#region FindDayUIElement

		/// <summary>
		/// Returns the day ui element for the date specified.
		/// </summary>
		/// <param name="date">DateTime</param>
		/// <returns></returns>
		internal WeekView.DayUIElement FindDayUIElement(DateTime date)
		{
			// Finds the day element showing a date by matching year, month and day, so the time of
			// day is ignored; it returns null when there is no week area or the date is not
			// displayed.
			WeekAreaUIElement  parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if ( parent == null )
				return null;

			// Child elements are verified first so a lookup made right after the tree was dirtied
			// sees the rebuilt day elements.
			parent.VerifyChildElements();

			foreach ( UIElement element in parent.ChildElements )
			{
				if ( element is WeekView.DayUIElement )
				{
					WeekView.DayUIElement dayElement = (WeekView.DayUIElement)element;
					// Compares the three date parts instead of whole DateTime values, so a date
					// with a time still matches its day element.
					if (date.Year == dayElement.Date.Year)
						if (date.Month == dayElement.Date.Month)
							if (date.Day == dayElement.Date.Day)
								return dayElement;
				}
			}

			return null;
		}

		#endregion // FindDayUIElement

		#region GetDayUIElementFromPoint

		/// <summary>
		/// Returns the day ui element specified by the point coordinates.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		internal WeekView.DayUIElement GetDayUIElementFromPoint(int x, int y)
		{
			// Hit-tests the rectangles of the day elements under the week area found at this
			// point; GetCalendarContainerElement is given the point, unlike the parameterless
			// overload used elsewhere.
			Point p = new Point(x, y);
			// Only direct children of the week area are tested; null when there is no week area or
			// no day rectangle contains the point.
			WeekAreaUIElement parentElement = this.GetCalendarContainerElement(x, y).GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if (parentElement == null)
				return null;

			foreach(UIElement element in parentElement.ChildElements)
			{
				if ( element is WeekView.DayUIElement )
				{
					WeekView.DayUIElement dayElement = element as WeekView.DayUIElement;
					if ( dayElement.Rect.Contains( p ) )
						return dayElement;
				}
			}

			return null;
		}

		#endregion // GetDayUIElementFromPoint

        #region GetSelectableItem
		/// <summary>
		/// Turns a keyboard navigation action into the Day it targets, starting from the active
		/// day; it returns null when the action is not handled here or GetDay yields nothing. The
		/// modifier arguments are not used.
		/// </summary>
		internal Infragistics.Shared.ISelectableItem GetSelectableItem(Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction action, bool controlKeyDown, bool ShiftKeyDown)
		{
			Day day = null;
			DateTime date = CalendarInfo.ActiveDay.Date;

			WeekAreaUIElement parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			switch (action)
			{
				// Next and previous day move by visible days only, so hidden weekdays are stepped
				// over.
				case (Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.NextDay):
				{
					date = this.GetNextVisibleDay(date);
					day = this.CalendarInfo.GetDay(date, true);
					if (day != null)
						return day;
					break;
				}

				case (Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.PreviousDay):
				{
					date = this.GetPreviousVisibleDay(date);
					day = this.CalendarInfo.GetDay(date, true);
					if (day != null)
						return day;
					break;
				}

				// The day grid is laid out in columns holding GetNumberOfRows days each. Left from
				// column 0 goes back 7 days and then forward by the row count into the previous
				// week's last column; from other columns it steps back by the row count. Example
				// with every day visible and 3 rows: Thursday moves back to Monday.
				case (Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.DayToTheLeft):
				{
					bool moveBackExtra = false;

					WeekView.DayUIElement dayElement = this.FindDayUIElement(date);
					if (dayElement != null)
					{
						// Any date on the path that falls on the weekday from
						// GetCompressedDayOfWeek sets moveBackExtra, which adds one more step in
						// the same direction at the end.
						if (dayElement.Column == 0)
						{
							TimeSpan daysToSubsract = new TimeSpan( 7, 0, 0, 0, 0);
							date = date.Subtract(daysToSubsract);
							if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
								moveBackExtra = true;

							for (int i=0; i<parent.GetNumberOfRows(); i++)
							{
								date = this.GetNextVisibleDay(date);
								if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
									moveBackExtra = true;
							}

							if (moveBackExtra)							
								date = this.GetNextVisibleDay(date);
						}
						else
						{
							// The starting date is tested too, so starting on the compressed
							// weekday also adds the extra step.
							if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
								moveBackExtra = true;

							for (int i=0; i<parent.GetNumberOfRows(); i++)
							{
								date = this.GetPreviousVisibleDay(date);
								if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
									moveBackExtra = true;
							}

							if (moveBackExtra)							
								date = this.GetPreviousVisibleDay(date);

						}
						day = this.CalendarInfo.GetDay(date, true);
						if (day != null)
							return day;
					}
					break;
				}

				// Mirror of DayToTheLeft: from the last column it goes forward 7 days and then
				// back by the row count; otherwise it steps forward by the row count, with the
				// same extra step for the compressed weekday.
				case (Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.DayToTheRight):
				{
					bool moveBackExtra = false;

					WeekView.DayUIElement dayElement = this.FindDayUIElement(date);
					if (dayElement != null)
					{
						if (dayElement.Column == parent.GetNumberOfColumns() - 1)
						{
							date = date.AddDays(7);
							if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
								moveBackExtra = true;

							for (int i=0; i<parent.GetNumberOfRows(); i++)
							{
								date = this.GetPreviousVisibleDay(date);
								if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
									moveBackExtra = true;
							}

							if (moveBackExtra)							
								date = this.GetPreviousVisibleDay(date);
						}
						else
						{
							if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
								moveBackExtra = true;

							for (int i=0; i<parent.GetNumberOfRows(); i++)
							{
								date = this.GetNextVisibleDay(date);
								if ((short)date.DayOfWeek == parent.GetCompressedDayOfWeek())					
									moveBackExtra = true;
							}

							if (moveBackExtra)							
								date = this.GetNextVisibleDay(date);
						}
						day = this.CalendarInfo.GetDay(date, true);
						if (day != null)
							return day;
					}
					break;
				}

				// Walks back from the active day to the nearest earlier date on the first visible
				// weekday; because the first step happens before the test, a day that is already
				// on that weekday moves back a full week.
				case(Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.FirstDayInWeek):
				{
					System.DayOfWeek dayOfWeek = this.GetFirstVisibleDayAsDateTime().DayOfWeek;

					TimeSpan ts = new TimeSpan( 1, 0, 0, 0, 0 );

					// Example: first visible Monday and active Thursday gives Monday three days
					// earlier; an active Monday gives the previous Monday.
					for ( int i=0; i<7; i++ )
					{
						date = date.Subtract(ts);
						if (date.DayOfWeek == dayOfWeek)
							break;
					}

					day = this.CalendarInfo.GetDay(date, true);
					if (day != null)
						return day;
					break;
				}

				// Mirror of FirstDayInWeek: walks forward to the next date on the weekday of the
				// last visible day, moving a full week when the active day is already on that
				// weekday.
				case(Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.LastDayInWeek):
				{
					System.DayOfWeek dayOfWeek = this.GetLastVisibleDayAsDateTime().DayOfWeek;
					for ( int i=0; i<7; i++ )
					{
						date = date.AddDays(1);
						if (date.DayOfWeek == dayOfWeek)
							break;
					}

					day = this.CalendarInfo.GetDay(date, true);
					if (day != null)
						return day;
					break;
				}

				// Toggling returns the active day itself; PerformKeyActionHelper decides whether
				// it toggles based on the Control key.
				case(Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ToggleDaySelection):
				{
					return this.CalendarInfo.ActiveDay;
				}
			}

			return null;
		}
		#endregion // GetSelectableItem

		#region GetNextVisibleActivity(ActivityType activityType)

		/// <summary>
		/// Finds the next activity from the current pivot, or the previous one when shift is set. A
		/// Day pivot starts at the top of that day; an activity pivot starts one pixel below (or
		/// above) its element. It returns null when the pivot is null or its element is not on
		/// screen.
		/// </summary>
		internal Infragistics.Shared.ISelectableItem GetNextVisibleActivity(bool shift)
		{
            RemoveTime(this.GetFirstVisibleDayAsDateTime());
            RemoveTime(this.GetLastVisibleDayAsDateTime());

			// A Day pivot searches from the top of that day's element using the (DateTime, bool)
			// overload.
			if (this.pivotItem is Day)
			{				
				Day day = this.pivotItem as Day;
				this.FindDayUIElement(day.Date);
				return this.GetNextVisibleActivity(day.Date, shift);
			}
			else
			{
				// For activity pivots, its element's rectangle gives the starting point, so the
				// search begins past the pivot and does not find it again.
				UIElement spotElement = null;
				if (this.pivotItem is Appointment)
				{
					Appointment app = this.pivotItem as Appointment;
					// A multi-day element is looked for first; if there is none, the single-day
					// element is used.
					spotElement = this.GetCalendarContainerElement().GetDescendant(typeof(MonthViewSingle.MultiDayAppointmentUIElement), app);
					if (spotElement == null)
						spotElement = this.GetCalendarContainerElement().GetDescendant(typeof(MonthViewSingle.SingleDayAppointmentUIElement), app);

					if (spotElement != null)
					{
						if (shift)
						{
							// One pixel above the element for a backward search, one pixel below
							// its bottom for a forward search.
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Top - 1 );
							return this.GetPreviousVisibleActivity(app.StartDateTime, startPoint);
						}
						else
						{
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Bottom + 1 );
							return this.GetNextVisibleActivity(app.StartDateTime, startPoint);
						}
					}

				}
				else if (this.pivotItem is Holiday)
				{
					Holiday holiday = this.pivotItem as Holiday;
					spotElement = this.GetCalendarContainerElement().GetDescendant(typeof(MonthViewSingle.MultiDayHolidayUIElement), holiday);
					if (spotElement == null)
						spotElement = this.GetCalendarContainerElement().GetDescendant(typeof(MonthViewSingle.SingleDayHolidayUIElement), holiday);

					if (spotElement != null)
					{
						if (shift)
						{
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Top - 1 );
							return this.GetPreviousVisibleActivity(holiday.StartDate, startPoint);
						}
						else
						{
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Bottom + 1 );
							return this.GetNextVisibleActivity(holiday.StartDate, startPoint);
						}
					}
				}
				else if (this.pivotItem is Note)
				{
					Note note = this.pivotItem as Note;
					spotElement = this.GetCalendarContainerElement().GetDescendant(typeof(MonthViewSingle.NoteUIElement), note);
					if (spotElement != null)
					{
						if (shift)
						{
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Top - 1 );
							return this.GetPreviousVisibleActivity(note.Date, startPoint);
						}
						else
						{
							Point startPoint = new Point( spotElement.Rect.Left, spotElement.Rect.Bottom + 1 );
							return this.GetNextVisibleActivity(note.Date, startPoint);
						}
					}
				}
			}

			return null;
		}

		#endregion // GetNextVisibleActivity(ActivityType activityType)

		#region GetNextVisibleActivity(DateTime startDate, bool shift)

		/// <summary>
		/// Starts a search from a date's day element, using its top-left corner as the start point
		/// in both directions; it returns null when the date is not on screen.
		/// </summary>
		internal Infragistics.Shared.ISelectableItem GetNextVisibleActivity(DateTime startDate, bool shift)
		{
			WeekView.DayUIElement spotElement = this.FindDayUIElement(startDate);

			if (spotElement == null)
				return null;
		
			if (shift)
			{
				Point startpoint = new Point( spotElement.Rect.Left, spotElement.Rect.Top );
				return this.GetPreviousVisibleActivity(startDate, startpoint);
			}
			else
			{
				Point startpoint = new Point( spotElement.Rect.Left, spotElement.Rect.Top );
				return this.GetNextVisibleActivity(startDate, startpoint);
			}
		}

		#endregion // GetNextVisibleActivity(DateTime startDate, bool shift)

		#region GetNextVisibleActivity(DateTime startDate, System.Drawing.Point startPoint)

		/// <summary>
		/// Scans visible days from startDate through the last visible day. On each day reported to
		/// have activity it probes the day's centre column one pixel at a time downward, and the
		/// first appointment, then holiday, then note that starts on that day and is not the pivot
		/// wins.
		/// </summary>
		internal Infragistics.Shared.ISelectableItem GetNextVisibleActivity(DateTime startDate, Point startPoint)
		{
			System.DateTime currentDay = this.RemoveTime(startDate);
			System.DateTime lastDay = this.RemoveTime(this.GetLastVisibleDayAsDateTime());

			while (currentDay <= lastDay)
			{
				// Days without visible activity are skipped without any hit testing.
				if (this.CalendarInfo.DoesDateRangeHaveVisibleActivity(currentDay))
				{
					WeekView.DayUIElement spotElement = this.FindDayUIElement(currentDay);

					if (spotElement != null)
					{
						// Probing the horizontal centre at each y finds whatever stacked activity
						// element covers that row.
						int x = spotElement.Rect.Left + spotElement.Rect.Width / 2;
						int yStart = spotElement.Rect.Top;
						// Only the start day begins at startPoint.Y; every later day begins at its
						// top.
						if (RemoveTime(startDate) == RemoveTime(currentDay))
							yStart = startPoint.Y;

						for (int y = yStart; y < spotElement.Rect.Bottom;y++)
						{
							Appointment app = this.GetAppointmentFromPoint(x, y);
							// Requiring the start date to equal the day's date skips multi-day
							// items continued from earlier days, so each activity is found only on
							// its first day.
							if ((app != null) && (app != this.pivotItem) && (RemoveTime(app.StartDateTime) == RemoveTime(spotElement.Date)))
								return app;

							Holiday holiday = this.GetHolidayFromPoint(x, y);
							if ((holiday != null) && (holiday != this.pivotItem) && (RemoveTime(holiday.StartDate) == RemoveTime(spotElement.Date)))
								return holiday;

							Note note = this.GetNoteFromPoint(x, y);
							if ((note != null) && (note != this.pivotItem) && (RemoveTime(note.Date) == RemoveTime(spotElement.Date)))
								return note;
						}
					}
				}
				// Moves by visible days only and stops with null once past the last visible day.
				currentDay = this.GetNextVisibleDay(currentDay);

				if (currentDay > lastDay)
					return null;
			}

			return null;
		}

		#endregion // GetNextVisibleActivity(DateTime startDate, Point startPoint)

		#region GetPreviousVisibleActivity(DateTime startDate, System.Drawing.Point startPoint)

		/// <summary>
		/// Mirror of the forward scan: walks back through visible days to the first visible day,
		/// probing each day's centre column upward from its bottom, or from startPoint.Y on the
		/// start day.
		/// </summary>
		internal Infragistics.Shared.ISelectableItem GetPreviousVisibleActivity(DateTime startDate, Point startPoint)
		{
			System.DateTime currentDay = this.RemoveTime(startDate);
			System.DateTime firstDay = this.RemoveTime(this.GetFirstVisibleDayAsDateTime());

			while (currentDay >= firstDay)
			{
				if (this.CalendarInfo.DoesDateRangeHaveVisibleActivity(currentDay))
				{
					WeekView.DayUIElement spotElement = this.FindDayUIElement(currentDay);

					if (spotElement != null)
					{
						int x = spotElement.Rect.Left + spotElement.Rect.Width / 2;
						// Scanning upward starts at the bottom edge on days after the start day.
						int yStart = spotElement.Rect.Bottom;
						if (RemoveTime(startDate) == RemoveTime(currentDay))
							yStart = startPoint.Y;

						// The loop stops before reaching Rect.Top, so the topmost pixel row is not
						// probed.
						for (int y = yStart; y > spotElement.Rect.Top;y--)
						{
							Appointment app = this.GetAppointmentFromPoint(x, y);
							if ((app != null) && (app != this.pivotItem) && (RemoveTime(app.StartDateTime) == RemoveTime(spotElement.Date)))
								return app;

							Holiday holiday = this.GetHolidayFromPoint(x, y);
							if ((holiday != null) && (holiday != this.pivotItem) && (RemoveTime(holiday.StartDate) == RemoveTime(spotElement.Date)))
								return holiday;

							Note note = this.GetNoteFromPoint(x, y);
							if ((note != null) && (note != this.pivotItem) && (RemoveTime(note.Date) == RemoveTime(spotElement.Date)))
								return note;
						}
					}
				}
				currentDay = this.GetPreviousVisibleDay(currentDay);

				if (currentDay < firstDay)
					return null;
			}
			return null;
		}

		#endregion // GetPreviousVisibleActivity(DateTime startDate, System.Drawing.Point startPoint)

		#region ResolveWeekAppearance (protected virtual)

		/// <summary>
		/// Delegates to the look using this control's role and the week's number and year number,
		/// so week appearance depends only on those two numbers.
		/// </summary>
		internal protected virtual void ResolveWeekAppearance( Week week, ref AppearanceData appData, ref  AppearancePropFlags requestedProps )
		{
			this.CalendarLook.ResolveWeekAppearance( this.ScheduleControlRole, week.WeekNumber, week.Year.YearNumber, ref appData, ref requestedProps );
		}

		#endregion // ResolveWeekAppearance (protected virtual)		
		
		#region Private Methods

		// this method calculates where the thumb should be aligned with 
		// respect to the desired firstVisble Day with the control's current firstvisible day
		//
		private void SetThumbPositionFromDate( System.DateTime firstVisibleDate )
		{
			// Puts the thumb at the middle plus the whole weeks between FirstScrollDate and the
			// date, clamped to the scroll range. Example: 28 days later gives 26 + 4 = 30; 10 days
			// earlier gives -10 / 7 = -1 (integer division truncates toward zero), so 25.
			TimeSpan ts = firstVisibleDate.Subtract(this.FirstScrollDate);

			int middleVerticalScrollBarValue = (this.VerticalScrollBar.Maximum - this.VerticalScrollBar.Minimum) / 2;
			// Truncation toward zero means partial weeks in either direction do not move the
			// thumb.
			int deltaFromMiddleVerticalScrollBarValue = ts.Days / 7;

			// When the date equals FirstScrollDate (0 days), the thumb is left where it is.
			if (ts.Days > 0)
			{
				this.VerticalScrollBar.Value = System.Math.Min(middleVerticalScrollBarValue + deltaFromMiddleVerticalScrollBarValue, this.VerticalScrollBar.Maximum);
			}
			else if (ts.Days < 0)
			{
				this.VerticalScrollBar.Value = System.Math.Max(middleVerticalScrollBarValue + deltaFromMiddleVerticalScrollBarValue, this.VerticalScrollBar.Minimum);
			}
		}

		/// <summary>
		/// Checks whether the week specified is within the allowable range for this control. It may have partial dates
		/// before the minimum date or after the maximum date.
		/// </summary>
		/// <param name="week">Week to be checked.</param>
		/// <returns>True if within allowable range, false otherwise.</returns>
		private bool IsWeekInAllowableRange(Week week)
		{
			// An overlap test: a week fails only if it ends before MinDate or starts after
			// MaxDate. Example: with MinDate Wednesday the 3rd, the week Monday 1st to Sunday 7th
			// passes.
			if (week.LastDate < this.CalendarInfo.MinDate)
				return false;

			if (week.FirstDate > this.CalendarInfo.MaxDate)
				return false;

			return true;
		}

		/// <summary>
		/// Returns the appointment element at a point: the hit element itself if it is a single-day
		/// or multi-day appointment element, else the nearest such ancestor, else null.
		/// </summary>
		private UIElement GetAppointmentUIElementFromPoint(int x, int y)
		{
			Point p = new Point(x, y);

			UIElement element = this.ControlUIElement.ElementFromPoint(p);
			if (element == null)
				return null;

			if (element is MonthViewSingle.SingleDayAppointmentUIElement || 
				element is MonthViewSingle.MultiDayAppointmentUIElement)
				return element;

			// Climbing parents catches hits on child parts of an appointment element, such as its
			// text or image.
			UIElement parentElement = element.Parent;
			while (parentElement != null)
			{
				if (parentElement is MonthViewSingle.SingleDayAppointmentUIElement || 
					parentElement is MonthViewSingle.MultiDayAppointmentUIElement)
						return parentElement;

				parentElement = parentElement.Parent;
			}

			return null;
		}

		/// <summary>
		/// Same search as GetAppointmentUIElementFromPoint for single-day and multi-day holiday
		/// elements.
		/// </summary>
		private UIElement GetHolidayUIElementFromPoint(int x, int y)
		{
			Point p = new Point(x, y);

			UIElement element = this.ControlUIElement.ElementFromPoint(p);
			if (element == null)
				return null;

			if (element is MonthViewSingle.SingleDayHolidayUIElement || 
				element is MonthViewSingle.MultiDayHolidayUIElement)
				return element;

			UIElement parentElement = element.Parent;
			while (parentElement != null)
			{
				if (parentElement is MonthViewSingle.SingleDayHolidayUIElement || 
					parentElement is MonthViewSingle.MultiDayHolidayUIElement)
					return parentElement;

				parentElement = parentElement.Parent;
			}

			return null;
		}

		/// <summary>
		/// Same search as GetAppointmentUIElementFromPoint for note elements.
		/// </summary>
		private UIElement GetNoteUIElementFromPoint(int x, int y)
		{
			Point p = new Point(x, y);

			UIElement element = this.ControlUIElement.ElementFromPoint(p);
			if (element == null)
				return null;

			if (element is MonthViewSingle.NoteUIElement)
				return element;

			UIElement parentElement = element.Parent;
			while (parentElement != null)
			{
				if (parentElement is MonthViewSingle.NoteUIElement)
					return parentElement;

				parentElement = parentElement.Parent;
			}

			return null;
		}

		/// <summary>
		/// Returns the date of the last day element in the week area's child order, so the result
		/// depends on days being added in date order; with no week area it returns today's date,
		/// and with no day elements the first visible day.
		/// </summary>
		internal override System.DateTime GetLastVisibleDayAsDateTime()
		{
			WeekAreaUIElement parent = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;

			if ( parent == null )
				return System.DateTime.Today;

			// Walking backward stops at the first day element met, skipping any non-day children
			// added after the days.
			for (int i=parent.ChildElements.Count-1; i>=0; i--)
			{
				if (parent.ChildElements[i] is WeekView.DayUIElement)
					return ((WeekView.DayUIElement)parent.ChildElements[i]).Date;
			}

			// With a week area but no day elements, the first visible day is used as the last.
			return this.GetFirstVisibleDayAsDateTime();
		}

		#endregion // Private Methods
		
		#region Public Properties

		#region VisibleWeek

		/// <summary>
		/// Gets or sets the Week that is being displayed by this week view.  By default, the Week for the ActiveDay on the associated UltraCalendarInfo.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Week VisibleWeek
		{
			get
			{
				// Computed once from the active day and then cached; later active day changes move
				// the view through OnCalendarInfoChanged and ScrollDayIntoView, not here.
				if (this.week == null)
				{
                    // If the active day is a Sunday and Sunday is the first day of the week,
                    // display the previous week.
                    // 
                    if ( null != this.CalendarInfo.ActiveDay
                        && Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday == this.CalendarInfo.ActiveDay.DayOfWeek.DayOfTheWeek
                        && Infragistics.Win.UltraWinSchedule.DayOfWeekEnum.Sunday == (DayOfWeekEnum)(int)this.CalendarInfo.FirstDayOfWeekResolved ) // both number the days from Sunday = 0
                    {
                        // Example: an active Sunday the 14th gives the week that contains Sunday
                        // the 7th.
                        DateTime dateTime = this.CalendarInfo.ActiveDay.Date;
                        dateTime = dateTime.AddDays( -7 );
                        this.week = this.CalendarInfo.GetWeek( dateTime );
                    }
                    else
                        this.week = this.CalendarInfo.GetWeek( this.CalendarInfo.ActiveDay.Date );
				}
				return this.week;
			}
		    // The setter refreshes only when a different value is assigned, and a week outside the
		    // calendar's range throws instead of being stored.
		    set
			{
				if (this.week != value)
				{
					// only allow to set the date within the allowable range for this control.
					//
					if (!this.IsWeekInAllowableRange(value))
						throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_107"));
					
					this.week = value;
					this.DirtyControlChildElements(true);
				}
			}
		}

		#endregion // VisibleWeek

		#region BorderStyleDayHeader

		/// <summary>
		/// <p class="body">Gets/sets the border style for day headers.</p>
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_P_BorderStyleDayHeader")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyleDayHeader
		{
			get
			{
				return this.borderStyleDayHeader;
			}
			set
			{
				// Undefined enum values are rejected; after storing the value, the cached resolved
				// border style is reset so the next GetBorderStyleDayHeaderResolved call
				// recomputes it from the new setting.
				if (!System.Enum.IsDefined(typeof(UIElementBorderStyle), value))
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_108"));

				
					this.borderStyleDayHeader = value;

				// The cast holds because the BorderStyleCache override always creates a
				// WeekViewBorderStyleCache.
				WeekViewBorderStyleCache borderStyleCache = (this.BorderStyleCache as WeekViewBorderStyleCache);
				borderStyleCache.borderStyleDayHeader = UIElementBorderStyle.Default;
				borderStyleCache.isBorderStyleDayHeaderSet = DefaultableBoolean.Default;
					
					this.DirtyControlChildElements(true);
			}
		}

		#endregion // BorderStyleDayHeader

		#region ScrollChangeLarge

		/// <summary>
		/// <p class="body">Gets/sets the number that will be added to or subtracted from the originally scrolled date when user clicks on the area of vertical scrollbar outside the thumb.<p>
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_P_ScrollChangeLarge")]
		[LocalizedCategory("LC_Behavior")]
		public override int ScrollChangeLarge
		{
			get
			{
				return this.scrollChangeLarge;
			}

			set
			{
				// Zero and negative steps are rejected; a valid value is applied to the scroll bar
				// at once, so the next page click uses it.
				if (value < 1)
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_109"));

				
					this.scrollChangeLarge = value;
					// Only LargeChange is updated; Minimum, Maximum and Value stay as
					// InitializeScrollbar set them.
					this.VerticalScrollBar.LargeChange = this.scrollChangeLarge;
			}
		}

		#endregion // ScrollChangeLarge

		#region KeyActionMappings

		/// <summary>
		/// Returns a reference to the keyboard mappings used by this calendar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]		
		public WeekView.KeyActionMappings KeyActionMappings
		{
			get
			{
				// Created on first read; callers always get the same instance afterward.
				if (this.keyActionMappings == null)
					this.keyActionMappings = new WeekView.KeyActionMappings();				
				
				return this.keyActionMappings;
			}
		}

		#endregion // KeyActionMappings
		
		#region FirstVisibleDay

		/// <summary>
		/// Returns the first visible day accdording to the sequence of Year-Month-Day that the year list has.
		/// </summary>
		[Browsable(false)]
		public override Day FirstVisibleDay
		{
			get
			{
				// Resolves the first visible date through GetFirstVisibleDayAsDateTime, so hidden
				// leading days and a leading Sunday are already skipped.
				System.DateTime date = this.GetFirstVisibleDayAsDateTime();

				return this.CalendarInfo.GetDay(date, true);
			}
		}

		#endregion // FirstVisibleDay

		#region UIElement

		/// <summary>
		/// Returns the control's UIElement object
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_UltraWeekView_P_UIElement")]
        [LocalizedCategory("LC_Data")]
        public UltraWeekViewUIElement UIElement
		{
			get
			{
				return (UltraWeekViewUIElement)this.ControlUIElement;
			}
		}

		#endregion // UIElement

		#region DisplayRectangle

		/// <summary>
		/// Gets a value indicating the rectangle that represents the days area.
		/// </summary>
        [LocalizedDescription("LD_UltraWeekView_P_DisplayRectangle")]
        [LocalizedCategory("LC_Data")]
        public override Rectangle DisplayRectangle
		{
			get
			{
				// With grouping in effect the owner area's inner rectangle is used, less the
				// system horizontal scroll bar height when that bar is shown; without an owner
				// area this falls through to the week area.
				if ( this.IsAppointmentGroupingInEffect )
				{
					MonthViewSingle.OwnerAreaUIElement ownerArea = this.ControlUIElement.GetDescendant(typeof(MonthViewSingle.OwnerAreaUIElement)) as MonthViewSingle.OwnerAreaUIElement;

					if (ownerArea != null)
					{
						Rectangle rect = ownerArea.RectInsideBorders;

						// Subtracting the scroll bar height keeps the rectangle to the area where
						// days are drawn.
						if ( this.ShouldDisplayHorizontalScrollBar )
                            rect.Height -= SystemInformation.HorizontalScrollBarHeight;

						return rect;
					}
				}
				
				// An empty rectangle is returned when the week area has not been created.
				WeekView.WeekAreaUIElement weekArea = this.ControlUIElement.GetDescendant(typeof(WeekView.WeekAreaUIElement)) as WeekView.WeekAreaUIElement;

				if ( weekArea == null )
					return new Rectangle(0, 0, 0, 0);
				
				return weekArea.Rect;
			}
		}

		#endregion // DisplayRectangle

		#endregion // Public Properties      

		#region Serialization / Deserialization
      
		#region ShouldSerializeBorderStyleDayHeader ()

		/// <summary>
		/// Used by Infragistics.Win.UltraWinSchedule.Design. Also called by Windows Forms Designer (WinDesigner) to persist control's properties.
		/// </summary>
		protected bool ShouldSerializeBorderStyleDayHeader()
		{
			// The designer persists the property only when it differs from Default.
			return (this.borderStyleDayHeader != UIElementBorderStyle.Default);
		}

		#endregion // ShouldSerializeBorderStyleDayHeader ()
		
		#region ShouldSerializeScrollChangeLarge ()

		/// <summary>
		/// Used by Infragistics.Win.UltraWinSchedule.Design. Also called by Windows Forms Designer (WinDesigner) to persist control's properties.
		/// </summary>
		protected bool ShouldSerializeScrollChangeLarge()
		{
			// Persisted only when the value differs from the default step of 1.
			return (this.scrollChangeLarge != 1);
		}

		#endregion // ShouldSerializeScrollChangeLarge ()

		#region ResetBorderStyleDayHeader

		#region ResetBorderStyleDayHeader (DesignerFriendly)

		/// <summary>
		/// resets the borderstyle
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyleDayHeader()
		{
			// Restores Default, which ShouldSerializeBorderStyleDayHeader treats as not set, and
			// dirties the tree without forcing an invalidate.
			this.borderStyleDayHeader = UIElementBorderStyle.Default;
			this.mainElement.DirtyChildElements();
		}

		#endregion // ResetBorderStyleDayHeader (DesignerFriendly)

		#endregion // ResetBorderStyleDayHeader

		#region GetBorderStyleDayHeaderResolved 

		/// <summary>
		/// Returns the uielementborder style 
		/// </summary>
		/// <param name="isSet"></param>
		/// <returns></returns>
		internal UIElementBorderStyle GetBorderStyleDayHeaderResolved( out bool isSet )
		{
			// Resolves the day header border style once and caches it until the
			// BorderStyleDayHeader setter clears the cache. The order is style role before, then
			// control property, then style role after; if all are Default, view styles other than
			// Standard get None, and a final Default becomes RaisedSoft.
			WeekViewBorderStyleCache borderStyleCache = (this.BorderStyleCache as WeekViewBorderStyleCache);
			
			// Default in the cache marks it as not yet resolved; a computed result is never stored
			// as Default, so later calls skip straight to the return.
			if ( borderStyleCache.borderStyleDayHeader == UIElementBorderStyle.Default )
			{
				borderStyleCache.isBorderStyleDayHeaderSet = DefaultableBoolean.False;

				// first, verify whether there exists a role hierarchy for calendars
				//
				UltraScheduleControlRoleBase role = this.ScheduleControlRole;

				// Without a role, only the control's own property counts.
				ResolutionOrderInfo currentResolutionOrder = role != null ? role.GetResolutionOrderInfo() : new ResolutionOrderInfo(ResolutionOrder.ControlOnly);

				UIRole calRole = role != null ? (UIRole)role.GetRole(Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader) : null;
				UIElementBorderStyle defBorderStyle = calRole != null ? calRole.BorderStyle : UIElementBorderStyle.Default;

				// get control
				UIElementBorderStyle controlBorderStyle = this.BorderStyleDayHeader;

				// return any set border style
				UIElementBorderStyle result = UIElementBorderStyle.Default;

				// Example: Standard view with nothing set gives Default, stored as RaisedSoft with
				// isSet false; a non-Standard view with nothing set gives None, also with isSet
				// false.
				if ( currentResolutionOrder.UseStyleBefore ) result = defBorderStyle;
				if ( result == UIElementBorderStyle.Default && currentResolutionOrder.UseControlInfo ) result = controlBorderStyle;
				if ( result == UIElementBorderStyle.Default && currentResolutionOrder.UseStyleAfter ) result = defBorderStyle;
				// isSet becomes true only when the role or the property supplied a value, not when
				// the view style fallback did.
				if ( result == UIElementBorderStyle.Default )
				{
					UltraCalendarLook look = this.CalendarLook;
					ViewStyle viewStyle = this.ViewStyleResolved;

					if ( viewStyle != ViewStyle.Standard )
						result = UIElementBorderStyle.None;
				}
				else
				{
					borderStyleCache.isBorderStyleDayHeaderSet = DefaultableBoolean.True;
				}

				// RaisedSoft is the final fallback, so the cache never holds Default after
				// resolving.
				borderStyleCache.borderStyleDayHeader = result != UIElementBorderStyle.Default ? result : UIElementBorderStyle.RaisedSoft;
			}

			// isSet is read from the cache, so repeated calls report the same value until the
			// cache is reset.
			isSet = (borderStyleCache.isBorderStyleDayHeaderSet == DefaultableBoolean.True);

			return borderStyleCache.borderStyleDayHeader;
		}

		#endregion // GetBorderStyleDayHeaderResolved
	        
		#endregion // Serialization / Deserialization
		
		#region Events
      
		#region AfterPerformAction Event

		/// <summary>
		/// Unique key for this event in the control's Events list; a static object gives every
		/// instance the same key.
		/// </summary>
		private static readonly object EVENT_AFTERPERFORMACTION = new object();

		/// <summary>
		/// Occurs after the Schedule control performs an action in response to a keypress
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_E_AfterPerformAction")]
		public event AfterWeekViewPerformActionEventHandler AfterPerformAction
		{
			add
			{
				this.Events.AddHandler(UltraWeekView.EVENT_AFTERPERFORMACTION, value);
			}

			remove
			{
				this.Events.RemoveHandler(UltraWeekView.EVENT_AFTERPERFORMACTION, value);
			}
		}

		#endregion // AfterPerformAction Event

		#region BeforePerformAction Event

		private static readonly object EVENT_BEFOREPERFORMACTION = new object();

		/// <summary>
		/// Occurs before the Schedule control performs an action in response to a keypress
		/// </summary>
		[LocalizedDescription("LD_UltraWeekView_E_BeforePerformAction")]
		public event BeforeWeekViewPerformActionEventHandler BeforePerformAction
		{
			add
			{
				this.Events.AddHandler(UltraWeekView.EVENT_BEFOREPERFORMACTION, value);
			}

			remove
			{
				this.Events.RemoveHandler(UltraWeekView.EVENT_BEFOREPERFORMACTION, value);
			}
		}

		#endregion // BeforePerformAction Event

		#region OnAfterPerformAction

		/// <summary>
		/// Called after the schedule has performed an action.
		/// </summary>
		/// <param name="e">AfterWeekViewPerformActionEventArgs</param>
		protected virtual void OnAfterPerformAction( AfterWeekViewPerformActionEventArgs e )
		{
			// A null argument throws; with no subscribers, or when the event manager blocks this
			// event, the method returns without calling anything.
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

			AfterWeekViewPerformActionEventHandler eDelegate = (AfterWeekViewPerformActionEventHandler)this.Events[UltraWeekView.EVENT_AFTERPERFORMACTION];
			
			if (eDelegate == null)
				return;

            // CanFireEvent lets the event manager block this event, for example while it is in
            // progress or disabled.
            if ( false == this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.AfterPerformAction ) )
                return;

            // The in-progress count is decremented in finally, so a throwing handler does not
            // leave the event marked as running.
            this.EventManager.IncrementInProgress( UltraMonthViewSingleEventIds.AfterPerformAction );
			
			try
			{
				eDelegate(this, e);			
			}
			finally
			{
			    this.EventManager.DecrementInProgress( UltraMonthViewSingleEventIds.AfterPerformAction );
			}
		}

		#endregion // OnAfterPerformAction

		#region OnBeforePerformAction

		/// <summary>
		/// Called before the schedule has performed an action.
		/// </summary>
		/// <param name="e">BeforeWeekViewPerformActionEventArgs</param>
		protected virtual void OnBeforePerformAction( BeforeWeekViewPerformActionEventArgs e )
		{
			// Same pattern as OnAfterPerformAction; a handler may set Cancel, which PerformAction
			// checks before acting.
			if (e == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_59"));

			BeforeWeekViewPerformActionEventHandler eDelegate = (BeforeWeekViewPerformActionEventHandler)this.Events[UltraWeekView.EVENT_BEFOREPERFORMACTION];

			if (eDelegate == null)
				return;

            if ( false == this.EventManager.CanFireEvent( UltraMonthViewSingleEventIds.BeforePerformAction ) )
                return;

            this.EventManager.IncrementInProgress( UltraMonthViewSingleEventIds.BeforePerformAction );

			try
			{
				eDelegate(this, e);			
			}
			finally
			{
			    this.EventManager.DecrementInProgress( UltraMonthViewSingleEventIds.BeforePerformAction );			
			}
		}

		#endregion // OnBeforePerformAction

		#endregion // Events

        #region Base Class Overrides
        #region ResolveDayAppearance

		/// <summary>
		/// Fills a day's appearance in order: seed values per view style, the look's day
		/// appearance, the look's week appearance, a merge of the seed, fallback defaults for
		/// whatever requested property is still unset, fonts, and finally a blanket clear of the
		/// flags the day cell does not use.
		/// </summary>
		internal protected override void ResolveDayAppearance( System.DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner )
        {
			UltraCalendarLook look = this.CalendarLook;
			UltraCalendarInfo info = this.CalendarInfo;
			ViewStyle viewStyle = this.ViewStyleResolved;
			UltraScheduleControlRoleBase role = this.ScheduleControlRole;

			// create a seed AD and supply resolvers.
			//
			AppearanceData seedDataPerViewStyle = new AppearanceData();
			bool officeStyle = viewStyle == ViewStyle.Office2007;
			// Compares the full DateTime with today's midnight, so only a date with no time of day
			// counts as today.
			bool isToday = date == System.DateTime.Today;
			// Selection only changes the seed in the Office2007 view style, so it is checked only
			// there.
			bool isSelected = officeStyle ? this.IsDateSelected(date) : false;

			if ( officeStyle )
			{
				Outlook2007ColorSchemeCollection ocs = look.Outlook2007ColorSchemes;
				// The owner's own color scheme is used when an owner is given; otherwise the
				// default scheme.
				Outlook2007ColorScheme colorScheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme( ocs ) : ocs.DefaultScheme;

				seedDataPerViewStyle.BackColor = isSelected ? colorScheme.SelectedDayBackColorMonthViewSingle : colorScheme.DayBackColor;
				seedDataPerViewStyle.BorderColor = isToday ? colorScheme.CurrentDayBorderColor : colorScheme.DayBorderColor;	
				seedDataPerViewStyle.BorderColor2 = seedDataPerViewStyle.BorderColor;
				seedDataPerViewStyle.TextHAlign = HAlign.Center;
				seedDataPerViewStyle.TextVAlign	= VAlign.Middle;
				seedDataPerViewStyle.ImageHAlign = HAlign.Center;
				seedDataPerViewStyle.ImageVAlign = VAlign.Middle;
			}
			else
			{
				seedDataPerViewStyle.BorderColor = SystemColors.ControlText;
				seedDataPerViewStyle.BorderAlpha = Alpha.Opaque;
				seedDataPerViewStyle.TextHAlign = HAlign.Left;
				seedDataPerViewStyle.TextVAlign = VAlign.Middle;
				seedDataPerViewStyle.ImageHAlign = HAlign.Center;
				seedDataPerViewStyle.ImageVAlign = VAlign.Middle;
			}

			// resolve appearance for day
			//
			look.ResolveDayAppearance( role, date, ref appData, ref requestedProps, 
				isSelected, this.IsDayActive(date), false, false, info, false, owner );

			// now resolve appearance for week, if necessary
			//
			Week week = info.GetWeek( date );
			// Week appearance is resolved after the day appearance and before the seed is merged,
			// with the same ref data and flags.
			look.ResolveWeekAppearance( role, week.WeekNumber, week.Year.YearNumber, 
				ref appData, ref requestedProps, false );

			// merge that into the one passed in
			//
			AppearanceData.Merge( ref appData, ref seedDataPerViewStyle, ref requestedProps );

			// now set defaults for anything that is still not set
			//
			AppearancePropFlags id = AppearancePropFlags.BackColor;
			// BackColor falls back per view style; for a style not listed in the switch, the flag
			// is still cleared without a value being set.
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				switch( viewStyle )
				{
					case ViewStyle.Standard:
						appData.BackColor = SystemColors.Window;
						break;
					case ViewStyle.Office2003:
						appData.BackColor = Infragistics.Win.UltraWinSchedule.Outlook2003Colors.WorkingHourTimeSlotBackColor;
						break;
					case ViewStyle.VisualStudio2005:
						appData.BackColor = Infragistics.Win.UltraWinSchedule.VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
						break;
				}

				// Clearing the flag marks the property as handled so later steps do not fill it
				// again.
				requestedProps &= ~id;
			}

			id = AppearancePropFlags.ForeColor;
			// The remaining fallbacks follow the same pattern: each is set only when still
			// requested and not yet set by an earlier step.
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				appData.ForeColor = SystemColors.ControlText;
				requestedProps &= ~id;
			}

			id = AppearancePropFlags.BorderColor;
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				appData.BorderColor = SystemColors.WindowText;
				requestedProps &= ~id;
			}
			
			id = AppearancePropFlags.BorderAlpha;
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				appData.BorderAlpha = Alpha.Opaque;
				requestedProps &= ~id;
			}

			id = AppearancePropFlags.TextHAlign;
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				appData.TextHAlign = HAlign.Left;
				requestedProps &= ~id;
			}

			id = AppearancePropFlags.TextVAlign;
			if ( (requestedProps & id) == id &&	false == appData.HasPropertyBeenSet( id ) )
			{
				appData.TextVAlign = VAlign.Middle;
				requestedProps &= ~id;
			}
			
			// Fonts are filled from the control's settings for whatever font flags are still
			// requested.
			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );

			// These flags are cleared whether or not a value was found, so the caller treats them
			// as handled and leaves them unset.
			requestedProps &= ~(AppearancePropFlags.BackGradientStyle | AppearancePropFlags.BorderAlpha | AppearancePropFlags.FontData | AppearancePropFlags.ForeColorDisabled | AppearancePropFlags.Image | AppearancePropFlags.ImageAlpha | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundAlpha | AppearancePropFlags.ImageBackgroundGradientStyle | AppearancePropFlags.ImageBackgroundOrientation | AppearancePropFlags.FontDataName | AppearancePropFlags.FontDataBold | AppearancePropFlags.FontDataItalic | AppearancePropFlags.FontDataStrikeout | AppearancePropFlags.FontDataUnderline | AppearancePropFlags.FontDataSizeInPoints );
        }

		#endregion ResolveDayAppearance

		#region ResolveDayHeaderAppearance

        /// <summary>
        /// Builds the day header seed (transparent back, control text) and adjusts it per view
        /// style; today's border color is forced in before the look resolves, then the look's
        /// header and week appearances are applied and the seed is merged last.
        /// </summary>
        internal protected override void ResolveDayHeaderAppearance( System.DateTime date, ref Infragistics.Win.AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
        {
			AppearanceData seedDataPerViewStyle = new AppearanceData();
			seedDataPerViewStyle.BorderColor = SystemColors.ControlText;
			seedDataPerViewStyle.BorderAlpha = Alpha.Opaque;
			seedDataPerViewStyle.TextHAlign = HAlign.Left;
			seedDataPerViewStyle.TextVAlign = VAlign.Middle;
			seedDataPerViewStyle.ImageHAlign = HAlign.Center;
			seedDataPerViewStyle.ImageVAlign = VAlign.Middle;

			seedDataPerViewStyle.BackColor = Color.Transparent;
			seedDataPerViewStyle.ForeColor = SystemColors.ControlText;

			UltraScheduleControlRoleBase role = this.ScheduleControlRole;            
			UltraCalendarInfo info = this.CalendarInfo;
			UltraCalendarLook look = this.CalendarLook;
			ViewStyle viewStyle = this.ViewStyleResolved;

			bool is2003 = viewStyle == ViewStyle.Office2003;
			bool is2005 = viewStyle == ViewStyle.VisualStudio2005;
			bool isOffice2007 = viewStyle == ViewStyle.Office2007;

			// For is2003 and is2005, today's header gets a vertical gradient when themes are
			// active, otherwise a solid back with a highlight border; other days get a darker
			// border, and is2005 also gets a gradient.
			if ( is2003 || is2005 )
			{
                seedDataPerViewStyle.BackColor = is2003 ?
                    SystemColors.Control :
                    VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;

				// date.Date drops the time, unlike the day check in ResolveDayAppearance, so any
				// time on today's date counts.
				if (date.Date == System.DateTime.Today)
				{
					if (this.ThemesActive)
					{
						if (is2003)
						{
							seedDataPerViewStyle.BackColor2 = Outlook2003Colors.GetTodayHeaderBackColor2( seedDataPerViewStyle.BackColor );
							seedDataPerViewStyle.BorderColor = this.TodayBorderColor;
						}
						else
						{
							seedDataPerViewStyle.BackColor2 = VisualStudio2005ColorTable.Colors.HighlightNotPressedGradientLight;
							seedDataPerViewStyle.BorderColor = VisualStudio2005ColorTable.Colors.ToolBorder;
						}

						seedDataPerViewStyle.BackGradientStyle = GradientStyle.Vertical;
					}
					else
					{
						seedDataPerViewStyle.BackGradientStyle = GradientStyle.None;
						// Without themes, today's header border takes the selected day
						// appearance's border color if one is set, else the system highlight
						// color.
						if ( this.CalendarLook.HasSelectedDayAppearance &&
                             this.CalendarLook.SelectedDayAppearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
							seedDataPerViewStyle.BorderColor = this.CalendarLook.SelectedDayAppearance.BorderColor;
						else
							seedDataPerViewStyle.BorderColor = SystemColors.Highlight;
					}
				}
				else
				{
					// Days other than today get a darker border color that depends on the view
					// style.
					seedDataPerViewStyle.BorderColor = is2003 ? SystemColors.ControlDark : VisualStudio2005ColorTable.Colors.ToolbarGradientDark;

					if ( is2005 )
					{
						seedDataPerViewStyle.BackColor2 = VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientDark;
						seedDataPerViewStyle.BackGradientStyle = GradientStyle.Vertical;
					}
				}
			}
			else if ( isOffice2007 )
			{
				// Office2007 headers take their defaults from the owner's resolved color scheme
				// through the shared drawing utility, including the today and hot-tracking states.
				Outlook2007ColorSchemeCollection ocs = look.Outlook2007ColorSchemes;
				Outlook2007ColorScheme colorScheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme( ocs ) : ocs.DefaultScheme;
				ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007( colorScheme, 
					date.Date == System.DateTime.Today, isHotTracking, ref seedDataPerViewStyle );
			}

			// For today, a seed border color is copied straight into appData and its flag cleared,
			// so the look's resolution below cannot replace it.
			if ( date.Date == System.DateTime.Today )
			{
                if ( seedDataPerViewStyle.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) &&
                    ( AppearancePropFlags.BorderColor == ( requestedProps & AppearancePropFlags.BorderColor ) ) )
				{
					appData.BorderColor = seedDataPerViewStyle.BorderColor;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}

			// The seed is passed by ref so the look can use it during resolution as well as in the
			// merge below.
			look.ResolveDayHeaderAppearance( role, date, ref appData, ref requestedProps, 
				false, this.IsDayActive(date), false, isHotTracking, info, ref seedDataPerViewStyle );

			// now resolve appearance for week, if necessary
			//
			Week week = info.GetWeek( date );
			look.ResolveWeekAppearance( role, week.WeekNumber, week.Year.YearNumber, 
				ref appData, ref requestedProps, false );

			// merge that into the one passed in
			//
			AppearanceData.Merge( ref appData, ref seedDataPerViewStyle, ref requestedProps );

			this.ResolveRemainingFontSettings( ref appData, ref requestedProps );
        }

		#endregion // ResolveDayHeaderAppearance

        #region ResolveSelectedDayHeaderAppearance

        /// <summary>
        /// Seeds the selected header: a transparent back when HideSelection is set, else a
        /// view-style highlight back, with text colors chosen per view style; only Standard gets a
        /// border color. The look then resolves on top of the seed.
        /// </summary>
        internal protected override void ResolveSelectedDayHeaderAppearance( System.DateTime date, ref Infragistics.Win.AppearanceData appData, ref AppearancePropFlags requestedProps )
        {
			// get role info and stuff
			//
			UltraScheduleControlRoleBase role = this.ScheduleControlRole;
          	UltraCalendarLook look = this.CalendarLook;          
			ViewStyle viewStyle = this.ViewStyleResolved;

			bool standard = viewStyle == ViewStyle.Standard;
			bool is2005 = viewStyle == ViewStyle.VisualStudio2005;
            bool isShowSelectHighlight = !this.HideSelection;

			// create a seed AD and supply resolvers.
			//
			AppearanceData seedDataPerViewStyle = new AppearanceData();
            // HideSelection makes the seed back transparent, and the same flag tells the look
            // whether to apply its selected appearance.
            if ( !isShowSelectHighlight )
                seedDataPerViewStyle.BackColor = Color.Transparent;
            else if ( is2005 )
				seedDataPerViewStyle.BackColor = DefaultSelectedDateBackColor;
			else
				seedDataPerViewStyle.BackColor = SystemColors.Highlight;

			if ( is2005 )
				seedDataPerViewStyle.ForeColor = SystemColors.ControlText;
			else
				seedDataPerViewStyle.ForeColor = SystemColors.HighlightText;
			
			// In other view styles the border color is left to the look.
			if ( standard ) 
				seedDataPerViewStyle.BorderColor = SystemColors.WindowText;

			seedDataPerViewStyle.BorderAlpha = Alpha.Opaque;
			seedDataPerViewStyle.TextHAlign = HAlign.Left;
			seedDataPerViewStyle.TextVAlign = VAlign.Middle;
			seedDataPerViewStyle.ImageHAlign = HAlign.Center;
			seedDataPerViewStyle.ImageVAlign = VAlign.Middle;

			// Unlike ResolveDayHeaderAppearance, no week appearance or seed merge follows; the
			// seed is only handed to the look.
			look.ResolveDayHeaderAppearance( role, date, ref appData, ref requestedProps,			
                isShowSelectHighlight, this.IsDayActive(date), false, this.CalendarInfo, ref seedDataPerViewStyle );
        }

		#endregion // ResolveSelectedDayHeaderAppearance
		#endregion // Base Class Overrides
		
		#region Wrapper Methods

		/// <summary>
		/// Returns the day element how ever falls into the specified point.
		/// </summary>
		/// <param name="point">Point that specifies coordinates where to look for a day element</param>
		/// <returns></returns>
		public Day GetDayFromPoint(Point point)
		{
			return this.GetDayFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the day element how ever falls into the specified x and y coordinates.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override Day GetDayFromPoint(int x, int y)
		{
			// Returns the Day of the day element under the point, or null when the point is
			// outside every day element.
			WeekView.DayUIElement element = this.GetDayUIElementFromPoint(x, y);

			if ( element != null )
				return element.Day;
			
			return null;
		}
		
		/// <summary>
		/// Lets the base class hit-test days with this view's own day element search.
		/// </summary>
		internal override UIElement DateElementFromPoint(Point point)
		{
			return this.GetDayUIElementFromPoint(point.X, point.Y);				
		}

		/// <summary>
		/// Returns the appointment element how ever falls into the specified point.
		/// </summary>
		/// <param name="point">Point that specifies coordinates where to look for an appointment element</param>
		/// <returns></returns>
		public Appointment GetAppointmentFromPoint( Point point )
		{
			return this.GetAppointmentFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the appointment element how ever falls into the specified x and y coordinates.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override Appointment GetAppointmentFromPoint(int x, int y)
		{
			// Maps the element found at the point to its Appointment for either element type;
			// other element types give null.
			UIElement element = this.GetAppointmentUIElementFromPoint( x, y );

			if ( element != null )
			{
				if ( element is MonthViewSingle.SingleDayAppointmentUIElement )
					return((MonthViewSingle.SingleDayAppointmentUIElement)element).Appointment;
				else if ( element is MonthViewSingle.MultiDayAppointmentUIElement )
					return ((MonthViewSingle.MultiDayAppointmentUIElement)element).Appointment;						
			}

			return null;
		}
		
		/// <summary>
		/// Returns the holiday element how ever falls into the specified point.
		/// </summary>
		/// <param name="point">Point that specifies coordinates where to look for a holiday element</param>
		/// <returns></returns>
		public Holiday GetHolidayFromPoint( Point point )
		{
			return this.GetHolidayFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the holiday element how ever falls into the specified x and y coordinates.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override Holiday GetHolidayFromPoint(int x, int y)
		{
			// Holiday counterpart of GetAppointmentFromPoint.
			UIElement element = this.GetHolidayUIElementFromPoint( x, y );

			if ( element != null )
			{
				if ( element is MonthViewSingle.SingleDayHolidayUIElement )
					return((MonthViewSingle.SingleDayHolidayUIElement)element).Holiday;
				else if ( element is MonthViewSingle.MultiDayHolidayUIElement )
					return ((MonthViewSingle.MultiDayHolidayUIElement)element).Holiday;						
			}

			return null;
		}
		
		/// <summary>
		/// Returns the note element how ever falls into the specified point.
		/// </summary>
		/// <param name="point">Point that specifies coordinates where to look for a note element</param>
		/// <returns></returns>
		public Note GetNoteFromPoint( Point point )
		{
			return this.GetNoteFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the note element how ever falls into the specified x and y coordinates.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override Note GetNoteFromPoint(int x, int y)
		{
			// Note counterpart; the type test repeats what GetNoteUIElementFromPoint already
			// guarantees.
			UIElement element = this.GetNoteUIElementFromPoint( x, y );

			if ( element != null && element is MonthViewSingle.NoteUIElement )
				return((MonthViewSingle.NoteUIElement)element).Note;

			return null;
		}

		/// <summary>
		/// Scrolls to a particular Day.
		/// </summary>
		/// <param name="date"></param>
		public void ScrollDayIntoView(System.DateTime date)
		{
			// Scrolls the fewest whole weeks needed to show the date: nothing happens if it is
			// already displayed or lies outside MinDate..MaxDate. Otherwise the date is aligned
			// back to the effective first visible weekday and the view scrolls by the week
			// difference with events raised.
			if (this.FindDayUIElement(date) != null)
				return;

			if (date < this.CalendarInfo.MinDate || date > this.CalendarInfo.MaxDate)
				return;

			// Alignment uses the Sunday-skipping rule of GetEffectiveFirstVisibleDayOfWeek, which
			// matches GetFirstVisibleDayAsDateTime.
			DayOfWeek firstVisibleDayOfWeek = this.GetEffectiveFirstVisibleDayOfWeek();
			System.DateTime tempDate = date;
			
			TimeSpan ts = new TimeSpan(1, 0, 0, 0, 0);
			for (int i=0; i<7; i++)
			{
				if ((int)tempDate.DayOfWeek == (int)firstVisibleDayOfWeek.DayOfTheWeek)
					break;
				
				tempDate = tempDate.Subtract(ts);
			}
						
			System.DateTime visibleFirst = this.GetFirstVisibleDayAsDateTime();
			
			ts = visibleFirst.Subtract(tempDate);
			// The day difference is rounded up to whole weeks. Example: first visible Monday the
			// 1st and target Wednesday the 17th aligns to Monday the 15th; -14 days gives
			// Ceiling(-2) = -2, negated to 2 weeks forward.
			double weeks = System.Math.Ceiling(ts.Days / 7d);
			// ScrollControl expects a positive count plus a direction flag, so a later date's
			// negative count is negated.
			if (tempDate > visibleFirst)
				weeks = weeks * -1;

			// Scrolling here raises BeforeScroll and AfterScroll with type ThumbPosition, and a
			// handler can cancel it.
			this.ScrollControl((int)weeks, (tempDate >= visibleFirst) ? false : true, ScrollEventType.ThumbPosition, true);

			// The week area is dirtied with invalidate after the scroll as well.
			WeekAreaUIElement weekArea = this.GetCalendarContainerElement().GetDescendant(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
			if (weekArea != null)
				weekArea.DirtyChildElements(true);
		}

		/// <summary>
		/// Returns the DayOfWeek element specified by the point structure.
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public DayOfWeek GetDayOfWeekFromPoint(Point point)
		{
			return this.GetDayOfWeekFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Gets the DayOfWeek element specified by the x and y coordinates.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override DayOfWeek GetDayOfWeekFromPoint(int x, int y)
		{
			// Returns the calendar's DayOfWeek object for the weekday of the day element under the
			// point, or null when no day is there.
			WeekView.DayUIElement element = this.GetDayUIElementFromPoint(x, y);

			if ( element != null )
			{
				// The cast from System.DayOfWeek to DayOfWeekEnum works because both number the
				// days from Sunday = 0.
				DayOfWeekEnum dayOfWeek = (DayOfWeekEnum)element.Date.DayOfWeek;
				return this.CalendarInfo.DaysOfWeek[dayOfWeek];
			}

			return null;
		}		
		
		/// <summary>
		/// Returns the week how ever falls into the point specified.
		/// </summary>
		/// <param name="point">Point that specifies coordinates where to look for a week element</param>
		/// <returns></returns>
		public Week GetWeekFromPoint(Point point)
		{
			return this.GetWeekFromPoint(point.X, point.Y);
		}

		/// <summary>
		/// Returns the week how ever falls into the x and y coordinates specified.
		/// </summary>
		/// <param name="x">Horizontal coordinate</param>
		/// <param name="y">Vertical coordinate</param>
		/// <returns></returns>
		public override Week GetWeekFromPoint(int x, int y)
		{
			// Any point inside the control returns VisibleWeek, since only one week is shown.
			Point p = new Point(x, y);

			if (this.ControlUIElement.PointInElement(p))
				return this.VisibleWeek;
	
			return null;
		}
		#endregion // Wrapper Methods

		#region CurrentState

		/// <summary>
		/// Current UltraWeekViewState based on selection items, pivot items, in edit mode.
		/// Render using Flags Attribute to see each state
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]	
		public UltraWeekViewState CurrentState
		{
			// Rebuilds the full flag set on each read; KeyActionMappings matches these flags to
			// decide which actions are allowed and which keys are mapped, so a new condition needs
			// both a flag here and mapping entries.
			get
			{
				long myState = 0;

				// If we have a non-null ActiveDay
				//
				if (this.CalendarInfo.ActiveDay != null)
					myState |= (long)UltraWeekViewState.HasActiveDay;

				if (this.EditorInfoProvider.IsInEditMode)
					myState |= (long)UltraWeekViewState.InEditMode;

				if (this.pivotItem is Day)
					myState |= (long)UltraWeekViewState.PivotIsDay;

				if (!(this.pivotItem is Day) && (this.pivotItem != null))
					myState |= (long)UltraWeekViewState.PivotIsActivity;

				// Time is removed before comparing, so the flags depend only on dates.
				if (this.RemoveTime(this.GetFirstVisibleDayAsDateTime()) == this.RemoveTime(this.CalendarInfo.ActiveDay.Date))
					myState |= (long)UltraWeekViewState.ActiveDayIsFirstDayInWeek;

				if (this.RemoveTime(this.GetLastVisibleDayAsDateTime()) == this.RemoveTime(this.CalendarInfo.ActiveDay.Date))
					myState |= (long)UltraWeekViewState.ActiveDayIsLastDayInWeek;

				// In the week view, multiple rows may be showing. Check the row that
				// the pivot day is in to see whether it's the topmost row or bottomost row
				// rather than checking the whole view.
				//
				if ( this.pivotItem is Day )
				{
					// The pivot day's element tells whether the pivot is in the top or bottom half
					// of its row; no flag is set when the pivot day is not on screen.
					Day pivotDay = this.pivotItem as Day;
					
					WeekView.DayUIElement pivotDayElement = this.FindDayUIElement( pivotDay.Date );
					if ( null != pivotDayElement )
					{
						// Position comes from the layout info stored on the day element.
						if ( WeekView.DaySizeAndPositionInfo.TopHalfOfRow == pivotDayElement.Position )
							myState |= (long)UltraWeekViewState.PivotIsInTopRow;

						if ( WeekView.DaySizeAndPositionInfo.BottomHalfOfRow == pivotDayElement.Position )
							myState |= (long)UltraWeekViewState.PivotIsInBottomRow;
					}
				}

				if (this.CalendarInfo.SelectedAppointments.Count > 0)
					myState |=(long)UltraWeekViewState.HasAppointmentsSelected;

				// Set only when appointments, holidays and notes all have no selection.
				if (this.CalendarInfo.SelectedAppointments.Count == 0 &&
					this.CalendarInfo.SelectedHolidays.Count == 0 &&
					this.CalendarInfo.SelectedNotes.Count == 0)
					myState |= (long)UltraWeekViewState.HasNoActivitiesSelected;

				if (this.AutoAppointmentDialog == true)
					myState |= (long)UltraWeekViewState.AutoAppointmentDialog;

				// Appointments and notes each check their resolved lock state; holidays never set
				// the flag.
				if (this.pivotItem is Appointment && ((Appointment)this.pivotItem).LockedResolved == true)
					myState |= (long)UltraWeekViewState.PivotIsLocked;

				if (this.pivotItem is Note && ((Note)this.pivotItem).LockedResolved == true)
					myState |= (long)UltraWeekViewState.PivotIsLocked;

				// Range flags come from the calendar info, not from the visible week.
				if (this.CalendarInfo.NextDayIsInMinMaxRange == true)
					myState |= (long)UltraWeekViewState.NextDayIsInMinMaxRange;

				if (this.CalendarInfo.PreviousDayIsInMinMaxRange == true)
					myState |= (long)UltraWeekViewState.PreviousDayIsInMinMaxRange;

				// The edited activity's type is reported only while the editor is actually in edit
				// mode.
				if (this.EditorInfoProvider.IsInEditMode && this.editModeActivity != null)
				{
					if (this.editModeActivity is Appointment)
						myState |= (long)UltraWeekViewState.ActivityBeingEditedIsAppointment;
					else if (this.editModeActivity is Note)
						myState |= (long)UltraWeekViewState.ActivityBeingEditedIsNote;
				}

				return (UltraWeekViewState)myState;
			}
		}
		#endregion // CurrentState

		#region PerformKeyAction

		internal protected virtual bool PerformKeyAction(System.Enum actionCode, bool shiftKeyDown, bool ctlKeyDown)
		{
            // Key presses need the action allowed for the current state; PerformAction then checks
            // again and raises its events.
            return this.KeyActionMappings.IsActionAllowed( actionCode, (long)this.CurrentState ) &&
                    this.PerformAction( (UltraWeekViewAction)actionCode, shiftKeyDown, ctlKeyDown );
		}

		#endregion // PerformKeyAction

		#region PerformAction

		/// <summary>
		/// Performs the action specified
		/// </summary>
		/// <param name="actionCode">Action to perform</param>
		/// <param name="shift">Shift args</param>
		/// <param name="control">Control args</param>
		/// <returns></returns>
		public virtual bool PerformAction( Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction actionCode, bool shift, bool control)
		{
			// The allowance check is repeated here so direct calls to PerformAction obey the same
			// state rules as key presses.
			if (!this.KeyActionMappings.IsActionAllowed( actionCode, (long)this.CurrentState))
				return false;

			BeforeWeekViewPerformActionEventArgs e1 = new BeforeWeekViewPerformActionEventArgs(actionCode);
			this.OnBeforePerformAction(e1);

			if (e1.Cancel)
				return false;

			// Runs between the before and after events; the before event can cancel, the after
			// event cannot.
			bool returnValue = this.PerformKeyActionHelper(actionCode, shift, control);

			// AfterPerformAction is raised even when the helper returned false.
			AfterWeekViewPerformActionEventArgs e2 = new AfterWeekViewPerformActionEventArgs(actionCode);
			this.OnAfterPerformAction(e2);

			return returnValue;
		}

		/// <summary>
		/// Carries out an allowed action: scrolling, moving through activities with Tab, edit mode
		/// control, removal, dialogs and new appointments, or, for every other action, keyboard
		/// selection of the target day.
		/// </summary>
		private bool PerformKeyActionHelper(Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction actionCode, bool shift, bool control)
		{
            ISelectableItem item = null;

			switch (actionCode)
			{
				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ScrollDownByLargeChange:
				{
					// Page scrolling goes through ScrollControl with events, so BeforeScroll can
					// still cancel it.
					this.ScrollControl(this.ScrollChangeLarge, false, ScrollEventType.LargeIncrement, true);
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ScrollUpByLargeChange:
				{
					this.ScrollControl(this.ScrollChangeLarge, true, ScrollEventType.LargeDecrement, true);
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.NextActivityByTab:
				{
					// Searches forward from the pivot, unselects the old pivot activity, and wraps
					// to the first visible day when nothing is found further on; the found item
					// becomes the selected pivot.
					item = this.GetNextVisibleActivity(false);

					// Only activity pivots are unselected; a Day pivot keeps its selection.
					if (this.pivotItem is Appointment || this.pivotItem is Note || this.pivotItem is Holiday)
					{
						if (this.pivotItem.IsSelected)
							this.GetSelectionManager().UnselectItem(this.pivotItem, false);
					}
					
					// Wrapping restarts the search from the first visible day.
					if (item == null)
						item = this.GetNextVisibleActivity(this.GetFirstVisibleDayAsDateTime(), false);

					if (item != null)
					{
						this.GetSelectionManager().SelectItem(item, true);
						this.GetSelectionManager().SetPivotItem(item, false);

						// Holidays are selected but never edited, so selecting one only leaves
						// edit mode, and the method fails if the editor stays in edit mode.
						if (item is Holiday)
						{
							this.EditorInfoProvider.ExitEditMode(false, true);
							if (this.EditorInfoProvider.IsInEditMode)
								return false;
						}
						else
						{
							// Locked notes and appointments are selected without opening an
							// editor.
							Note note = item as Note;
							if (note != null && note.LockedResolved)
							{
								note.Selected = true;
								return true;
							}

							Appointment app = item as Appointment;
							if (app != null && app.LockedResolved)
							{
								app.Selected = true;
								return true;
							}
					
							// Other activities are selected and then opened for editing.
							this.EditActivity(item, false);
						}
					}
					else
					{
						// When nothing is found, edit mode is left with changes saved, and the
						// method reports failure only if the editor stays in edit mode.
						this.EditorInfoProvider.ExitEditMode(false, true);
						if (this.EditorInfoProvider.IsInEditMode)
							return false;
					}
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.PreviousActivityByTab:
				{
					// Shift+Tab mirror: searches backward from the pivot and wraps to a search
					// from the last visible day.
					item = this.GetNextVisibleActivity(true);

					if (this.pivotItem is Appointment || this.pivotItem is Note || this.pivotItem is Holiday)
					{
						if (this.pivotItem.IsSelected)
							this.GetSelectionManager().UnselectItem(this.pivotItem, false);
					}

					// The wrap starts from the last visible day in the backward direction.
					if (item == null)
						item = this.GetNextVisibleActivity(this.GetLastVisibleDayAsDateTime(), true);

					if (item != null)
					{
						this.GetSelectionManager().SelectItem(item, true);
						this.GetSelectionManager().SetPivotItem(item, false);

						if (item is Holiday)
						{
							this.EditorInfoProvider.ExitEditMode(false, true);
							if (this.EditorInfoProvider.IsInEditMode)
								return false;
						}
						else
						{
							Note note = item as Note;
							if (note != null && note.LockedResolved)
							{
								note.Selected = true;
								return true;
							}

							Appointment app = item as Appointment;
							if (app != null && app.LockedResolved)
							{
								app.Selected = true;
								return true;
							}
					
							this.EditActivity(item, false);
						}
					}
					else
					{
						this.EditorInfoProvider.ExitEditMode(false, true);
						if (this.EditorInfoProvider.IsInEditMode)
							return false;
					}
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.EnterEditMode:
				{
					// Holidays are never edited; the action returns true whether or not editing
					// started.
					if (this.pivotItem != null && !(this.pivotItem is Holiday))
						this.EditActivity(this.pivotItem, false);
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ExitEditModeAndSaveChanges:
				{
					// The second argument true saves changes; the action fails only if the editor
					// stays in edit mode.
					this.EditorInfoProvider.ExitEditMode(false, true);
					if (this.EditorInfoProvider.IsInEditMode)
						return false;
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ExitEditModeAndCancelChanges:
				{
					// Same as above but discards the edited values.
					this.EditorInfoProvider.ExitEditMode(false, false);
					if (this.EditorInfoProvider.IsInEditMode)
						return false;
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.RemoveSelectedActivities:
				{
					// Removal, the appointment dialog and adding a new appointment always report
					// success here.
					this.RemoveSelectedActivities();
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.DisplayAppointmentDialog:
				{
					this.DisplayAppointmentDialog();
					return true;
				}

				case Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.AddNewAppointment:
				{
					AddNewAppointmentForSelectedDays();
					return true;
				}

				default:
				{
					// All remaining actions resolve a target day through GetSelectableItem and let
					// that item's selection strategy apply it with the Shift and Control state.
					item = this.GetSelectableItem(actionCode, shift, control);

					if (item != null)
					{
						ISelectionStrategy strategy = this.GetSelectionManager().GetSelectionStrategy(item);

						if (strategy != null)
						{
							bool toggleDaySelectionStatus = false;
						
							// Toggling applies only when Control is held; otherwise
							// ToggleDaySelection acts like plain selection of the active day.
							if (actionCode == Infragistics.Win.UltraWinSchedule.WeekView.UltraWeekViewAction.ToggleDaySelection)
								toggleDaySelectionStatus = true;

							// Without Control, no action toggles the day selection.
							if (!control)
								toggleDaySelectionStatus = false;

							bool returnStatus = strategy.ProcessKeyBoardItem(item, shift, control, toggleDaySelectionStatus);

							// Update repaints any invalidated area at once, so the new selection
							// shows before the next key is handled.
							if (returnStatus)
								this.Update();
							
							return returnStatus;
						}
					}
					
					return false;
				}
			}
		}

		#endregion // PerformAction

		#region IsKeyMapped

		/// <summary>
		/// Determines if the given key will cause any action to occur.
		/// </summary>
		/// <param name="keyData">Keyboard data to check</param>
		/// <returns>True is a mapping exists for the action</returns>
		internal protected override bool IsKeyMapped(Keys keyData)
		{
			// Key mappings are filtered by the current state, so the same key can be mapped in one
			// state and not in another.
			return this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState);
		}

		#endregion // IsKeyMapped

		#region CreateComponentRole

		/// <summary>
		/// For creating an instance of ComponentRole that will be used as the 
		/// component's role.
		/// </summary>
		/// <returns></returns>
		protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole( )
		{
			// The role created here is cast back to UltraWeekViewRole by ControlAreaRole.
			return new UltraWeekViewRole( this );
		} 

		#endregion // CreateComponentRole
        # region ControlAreaRole

		/// <summary>
		/// Returns the control area element's role.
		/// </summary>
		internal protected override Infragistics.Win.AppStyling.UIRole ControlAreaRole
        {
            get
            {
                // Relies on ComponentRole being the UltraWeekViewRole returned by
                // CreateComponentRole.
                return ( base.ComponentRole as UltraWeekViewRole ).GetRole( WeekViewApplicationStylingRole.WeekViewControlArea );
            }
        }
		#endregion // ControlAreaRole

		#region BorderStyleCache
		internal override MonthViewSingleBaseBorderStyleCache BorderStyleCache
		{
			get
			{
				// Created on first use; the BorderStyleDayHeader setter and
				// GetBorderStyleDayHeaderResolved both reach it through this property.
				if (this.borderStyleCache == null)
					this.borderStyleCache = new WeekViewBorderStyleCache();

				return this.borderStyleCache;
			}
		}
		#endregion // BorderStyleCache

		#region DayUIElementType
		internal protected override System.Type DayUIElementType
		{
			get
			{
				// Tells the base class which element type represents a day in this view.
				return typeof(WeekView.DayUIElement);
			}
		}
		#endregion // DayUIElementType

		#region CreateAccessibilityInstance

		/// <summary>
		/// Overridden. Creates an instance of the AccessibleObject for the week view.
		/// </summary>
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			// Accessibility for the control as a whole uses the week-view object, which adds hit
			// testing for partial multi-day items.
			return new WeekViewAccessibleObject(this);
		}

		#endregion //CreateAccessibilityInstance

		#region CreateAccessibilityInstance(params object[] relatedObjects)

		/// <summary>
		/// Used to create custom accessible objects for specific combinations of 
		/// related objects (multiday appointments, holidays, or days that are child elements of other UIElements).
		/// Works like the version of CreateAccessibilityInstance that takes no parameters,
		/// except this version is for situations where the same UIElement type could result 
		/// in different AccessibleObject types. For example, a MultiDayAppointmentUIElement
		/// in a week view might need a different AccessibleObject in a day view. 
		/// In those cases, the AccessibleObject for the specific element can be overridden here.
		/// </summary>
		protected internal override AccessibleObject CreateAccessibilityInstance( object[] relatedObjects )
		{
			// Chooses accessible objects for specific element combinations: a lone day element
			// gets a day object, and a multi-day appointment or holiday paired with a day element
			// gets a partial object for that day; other combinations, including three or four
			// objects, fall back to the base.
			AccessibleObject returnAO = null;

			switch ( relatedObjects.Length )
			{
				case 1:
				{
					//When getting a DayUIElement as a child of the WeekAreaUIElement,
					//Return an object of type DayUIElement.DayAccessibleObject for named
					//containment support
					object obj = relatedObjects[0];

					// A day element under the week area gets a DayAccessibleObject, and its inner
					// AccessibleObject is returned.
					if ( obj is WeekView.DayUIElement )
						returnAO = ((WeekView.DayUIElement.DayAccessibleObject)new WeekView.DayUIElement.DayAccessibleObject(obj as WeekView.DayUIElement)).AccessibleObject;

					//return the AccessibleObject from the DayUIElement.DayAccessibleObject
					break;
				}
				case 2:
				{
					// The pair order matters: the multi-day element must come first and the day
					// element second.
					if ( relatedObjects[0] is MultiDayAppointmentUIElement && relatedObjects[1] is WeekView.DayUIElement )
						returnAO = new MultiDayAppointmentUIElement.PartialMultiDayAppointmentAccessibleObject(relatedObjects[0] as MultiDayAppointmentUIElement, relatedObjects[1] as WeekView.DayUIElement).AccessibleObject;
					else if ( relatedObjects[0] is MultiDayHolidayUIElement && relatedObjects[1] is WeekView.DayUIElement )
						returnAO = new MultiDayHolidayUIElement.PartialMultiDayHolidayAccessibleObject(relatedObjects[0] as MultiDayHolidayUIElement, relatedObjects[1] as WeekView.DayUIElement).AccessibleObject;

					break;
				}
				// Three- and four-object combinations have no special case and go to the base
				// implementation.
				case 3:
				{
					break;
				}

				case 4:
				{
					break;
				}
			}

			// Any combination without a special object falls back to the base implementation.
			if ( returnAO != null )
				return returnAO;
			else
				return base.CreateAccessibilityInstance( relatedObjects );
		}

		#endregion //CreateAccessibilityInstance(params object[] relatedObjects)

		#region DayGroupingUIElementType
		/// <summary>
		/// The Type to use for the element that groups the days.
		/// </summary>
		internal override System.Type DayGroupingUIElementType
		{
			get
			{
				// The week area is the element the base class treats as the container of the days.
				return typeof(WeekView.WeekAreaUIElement);
			}
		}
		#endregion // DayGroupingUIElementType

		#region WeekViewAccessibleObject

		/// <summary>
		/// Provides and instance of WeekViewAccessibleObject to the week view
		/// </summary>
		protected internal class WeekViewAccessibleObject : MonthViewSingleAccessibleObjectBase
		{
			/// <summary>
			/// One and only constructor for WeekViewAccessibleObject
			/// </summary>
			/// <param name="weekView"></param>
			public WeekViewAccessibleObject( UltraWeekView weekView ) : base( weekView )
			{
			}

			/// <summary>
			/// HitTest method used to determine the child element at specific x and y coordinates
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			internal override AccessibleObject HitTestSpecial( int x, int y )
			{
				// Resolves a screen point to a partial accessible object when it falls on a
				// multi-day appointment or holiday, choosing the piece drawn in the day under the
				// point; it returns null otherwise.
				UltraMonthViewSingleBase owner = this.Owner as UltraMonthViewSingleBase;

				if ( owner != null && owner.UIElement != null )
				{
					// Accessibility hit tests arrive in screen coordinates, so the point is
					// converted to client coordinates before element lookup.
					Point containerLocation = ((Control)owner).PointToClient( new Point( x, y ) );

					// The element at the point may be a child part of an activity element, so
					// ancestors are searched for the multi-day types.
					UIElement resultElement = owner.UIElement.ElementFromPoint( containerLocation );
					
					//Search for multi-day appointment
					MonthViewSingle.MultiDayAppointmentUIElement multiDayAppointmentUIElement =
						resultElement.GetAncestor( typeof( MonthViewSingle.MultiDayAppointmentUIElement ) ) as MonthViewSingle.MultiDayAppointmentUIElement;

					// Appointments are checked first; holidays are checked only when no multi-day
					// appointment covers the point.
					if ( multiDayAppointmentUIElement != null )
					{
						Day day = owner.GetDayFromPoint( containerLocation.X, containerLocation.Y );

						if ( day != null )
						{
							// The day element is looked up under the appointment element's parent,
							// matched by the Day found at the point.
							WeekView.DayUIElement dayUIElement = multiDayAppointmentUIElement.Parent.GetDescendant( typeof( WeekView.DayUIElement ), day ) as WeekView.DayUIElement;
								
							if (dayUIElement != null)
								return multiDayAppointmentUIElement.GetPartialMultiDayAppointmentAccessibleObject( dayUIElement );
						}
					}
					else
					{
						//Search for multi-day holidays
						MonthViewSingle.MultiDayHolidayUIElement multiDayHolidayUIElement =
							resultElement.GetAncestor( typeof( MonthViewSingle.MultiDayHolidayUIElement ) )  as MonthViewSingle.MultiDayHolidayUIElement;

						// Same steps for a multi-day holiday: find the day under the point and
						// return the holiday's partial object for that day.
						if ( multiDayHolidayUIElement != null )
						{
							Day day = owner.GetDayFromPoint( containerLocation.X, containerLocation.Y );

							if ( day != null )
							{
								WeekView.DayUIElement dayUIElement = multiDayHolidayUIElement.Parent.GetDescendant( typeof( WeekView.DayUIElement ), day ) as WeekView.DayUIElement;
								
								if ( dayUIElement != null )
									return multiDayHolidayUIElement.GetPartialMultiDayHolidayAccessibleObject( dayUIElement );
							}
						}
					}
				}

				// Null when the point is not on a multi-day item or the matching day element
				// cannot be found.
				return null;
			}
		}
		#endregion //WeekViewAccessibleObject

		#region WeekViewActivitiesAccessibleObject

		/// <summary>
		/// Provides and instance of WeekViewActivitiesAccessibleObject to the week view
		/// </summary>
		public class WeekViewActivitiesAccessibleObject : MonthViewSingleBaseActivitiesAccessibleObjectBase
		{
			/// <summary>
			/// The one and only constructor for WeekViewActivitiesAccessibleObject
			/// </summary>
			/// <param name="weekView"></param>
			public WeekViewActivitiesAccessibleObject( UltraWeekView weekView ) : base( weekView )
			{
			}
		}
		#endregion //WeekViewActivitiesAccessibleObject

	}
	#endregion // UltraWeekView
}
