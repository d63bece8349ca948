/*
 * Tracks and changes selection in a timeline view, draws individual time slots, and lets the user
 * resize slot columns with the mouse. SelectionManager keeps one anchor, either a time slot or an
 * activity. Select sets that anchor, and SelectRange then extends from it: to a date/time range on
 * the control, or to a set of appointments or holidays in the calendar info. TimeSlotUIElement is
 * the on-screen slot. It reports whether it is selected by asking the control's SelectionManager,
 * and it drives the column-resize phases through UltraTimelineView.ColumnResizingHelper.
 * TimeSlotDescriptor is the selectable stand-alone value that the element hands out; its
 * IsSelected also goes back to the same SelectionManager.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    #region SelectionManager Class

    /// <summary>
    /// Holds selection state for one UltraTimelineView. The two pivot fields are kept so that at
    /// most one of them is non-null at a time, because each pivot setter clears the other pivot.
    /// </summary>
    internal class SelectionManager
    {
        #region Private Variables

        private const int DRAG_SCROLL_MAX_LINES = 100;

        /// <summary>
        /// content area width of a scrolling rectangle
        /// </summary>
        private const int DRAG_SCROLL_AREA_WIDTH = 16;

        private UltraTimelineView control;

        /// <summary>
        /// Anchor time slot for range selection of time slots. Setting it through PivotTimeSlot
        /// also moves activeTimeSlot and clears pivotActivity.
        /// </summary>
        private TimeSlotDescriptor pivotTimeSlot;

        /// <summary>
        /// Time slot most recently reached by a range extension. It starts equal to the pivot and
        /// is then moved on its own by SelectRange.
        /// </summary>
        private TimeSlotDescriptor activeTimeSlot;

        /// <summary>
        /// Anchor activity for range selection of appointments or holidays. It is null whenever a
        /// pivot time slot is set.
        /// </summary>
        private ActivityBase pivotActivity;

        /// <summary>
        /// Cached strategy instance. It is rebuilt only when the control's SelectTypeActivity no
        /// longer matches its runtime type.
        /// </summary>
        private SelectionStrategyBase selectionStrategyActivity;

        #endregion Private Variables

        #region Constructor

        internal SelectionManager(UltraTimelineView control)
        {
            this.control = control;
        }
        #endregion // Constructor

        #region SelectionStrategyActivity

        /// <summary>
        /// Returns a strategy matching CalendarInfo.SelectTypeActivity, creating a new one only
        /// when the cached one is of a different class. Repeated reads with an unchanged setting
        /// therefore return the same instance. A value not handled by the switch returns whatever
        /// was cached before, which is null if nothing has been cached yet.
        /// </summary>
        internal SelectionStrategyBase SelectionStrategyActivity
        {
            get
            {
                switch (this.control.CalendarInfo.SelectTypeActivity)
                {
                    case SelectType.Extended:
                        if (!(this.selectionStrategyActivity is SelectionStrategyExtended))
                            this.selectionStrategyActivity = new SelectionStrategyExtended(this.control);
                        break;
                    case SelectType.ExtendedAutoDrag:
                        if (!(this.selectionStrategyActivity is SelectionStrategyExtendedAutoDrag))
                            this.selectionStrategyActivity = new SelectionStrategyExtendedAutoDrag(this.control);
                        break;
                    case SelectType.None:
                        if (!(this.selectionStrategyActivity is SelectionStrategyNone))
                            this.selectionStrategyActivity = new SelectionStrategyNone(this.control);
                        break;
                    case SelectType.Single:
                        if (!(this.selectionStrategyActivity is SelectionStrategySingle))
                            this.selectionStrategyActivity = new SelectionStrategySingle(this.control);
                        break;
                    case SelectType.SingleAutoDrag:
                        if (!(this.selectionStrategyActivity is SelectionStrategySingleAutoDrag))
                            this.selectionStrategyActivity = new SelectionStrategySingleAutoDrag(this.control);
                        break;
                }
                return this.selectionStrategyActivity;
            }
        }
        #endregion

        #region PivotTimeSlot

        internal TimeSlotDescriptor PivotTimeSlot
        {
            get { return this.pivotTimeSlot; }
            // Moving the pivot resets the active slot to it. A non-null slot also drops any pivot
            // activity, so the two kinds of anchor never coexist.
            set
            {
                this.pivotTimeSlot = value;

                this.activeTimeSlot = this.pivotTimeSlot;

                if (null != value)
                    this.pivotActivity = null;
            }
        }

        #endregion

        #region ActiveTimeSlot

        internal TimeSlotDescriptor ActiveTimeSlot
        {
            get { return this.activeTimeSlot; }
            set { this.activeTimeSlot = value; }
        }
        #endregion // ActiveTimeSlot

        #region PivotActivity

        /// <summary>
        /// Assigns through PivotTimeSlot with null first, which also clears the active time slot. A
        /// null time slot does not touch pivotActivity, so the assignment that follows is not
        /// undone.
        /// </summary>
        internal ActivityBase PivotActivity
        {
            get { return this.pivotActivity; }
            set
            {
                this.PivotTimeSlot = null;
                this.pivotActivity = value;
            }
        }
        #endregion

        #region IsPivotItemTimeSlot

        internal bool IsPivotItemTimeSlot
        {
            get { return null != this.pivotTimeSlot; }
        }
        #endregion

        #region IsPivotItemActivity

        internal bool IsPivotItemActivity
        {
            get { return null != this.pivotActivity; }
        }
        #endregion

        #region IsItemCompatibleWithPivot

        /// <summary>
        /// Decides whether an item may join a selection anchored at the current pivot. With no
        /// pivot, everything is compatible. A time slot is compatible only with a pivot time slot
        /// of the same Owner. Any time slot or activity that reaches the end of the method without
        /// a match returns false.
        /// </summary>
        internal bool IsItemCompatibleWithPivot(Infragistics.Shared.ISelectableItem item)
        {
            bool isTimeSlot = item is TimeSlotDescriptor;
            bool isActivity = !isTimeSlot && item is ActivityBase;

            if (this.pivotTimeSlot == null && this.pivotActivity == null)
                return true;

            if (isTimeSlot)
            {
                TimeSlotDescriptor td = item as TimeSlotDescriptor;
                TimeSlotDescriptor pivotTD = this.pivotTimeSlot;

                if (null != td && null != pivotTD)
                {
                    return td.Owner == pivotTD.Owner;
                }
            }
            else if (item is ActivityBase)
            {
                // The pivot's kind must equal the item's kind. For example, an appointment against
                // a holiday pivot, or against a time-slot pivot where both pivot flags are false,
                // fails the next test.
                bool isPivotAppointment = this.pivotActivity is Appointment;
                bool isPivotHoliday = !isPivotAppointment && this.pivotActivity is Holiday;
                bool isNewActivityAppt = item is Appointment;
                bool isNewActivityHoliday = item is Holiday;

                if (isPivotAppointment != isNewActivityAppt || isPivotHoliday != isNewActivityHoliday)
                {
                    return false;
                }
                else
                {
                    // Holidays are compatible with a holiday pivot regardless of owner or grouping
                    // style.
                    if (isPivotHoliday && isNewActivityHoliday)
                        return true;

                    TimelineViewOwnerGroupingStyle groupingStyle = this.control.OwnerGroupingStyleResolved;
                    if (groupingStyle == TimelineViewOwnerGroupingStyle.Merged)
                    {
                        // We're only here if we know both are either Appointments or Holidays.  We merge all
                        // appointments and all holidays, but we must keep them separate by type
                        return isPivotAppointment && isNewActivityAppt;
                    }
                    else
                    {
                        // In separate grouping, appointments must share the pivot's Owner exactly,
                        // compared by reference.
                        Owner newOwner = (item as ActivityBase).Owner;
                        Owner pivotOwner = null != this.pivotActivity ? this.pivotActivity.Owner : null;

                        return newOwner == pivotOwner;
                    }
                }
            }
            return false;
        }
        #endregion

        #region SelectedAppointments

        public SelectedAppointmentsCollection SelectedAppointments
        {
            get { return this.control.CalendarInfo.SelectedAppointments; }
        }
        #endregion

        #region CanDrag

        /// <summary>
        /// True while either kind of pivot exists, that is, after a Select call has anchored
        /// something.
        /// </summary>
        public bool CanDrag
        {
            get { return null != this.pivotActivity || null != this.pivotTimeSlot; }
        }
        #endregion

        #region IsTimeSlotSelected

        /// <summary>
        /// Forwards the element's own owner and times. A null element is never selected.
        /// </summary>
        internal bool IsTimeSlotSelected(TimeSlotUIElement timeSlotElement)
        {
            return null != timeSlotElement
                && this.IsTimeSlotSelected(timeSlotElement.Owner, timeSlotElement.StartTime, timeSlotElement.EndTime);
        }

        /// <summary>
        /// Same test for a descriptor. A null descriptor is never selected.
        /// </summary>
        internal bool IsTimeSlotSelected(TimeSlotDescriptor timeSlotDescriptor)
        {
            return null != timeSlotDescriptor && this.IsTimeSlotSelected(timeSlotDescriptor.Owner, timeSlotDescriptor.StartTime, timeSlotDescriptor.EndTime);
        }

        /// <summary>
        /// Reports whether a slot overlaps the control's SelectedDateTimeRange. For example, with a
        /// selection of 9:00 to 11:00, the slot 10:30 to 11:00 is selected but 11:00 to 11:30 only
        /// if IntersectsWith counts touching ends.
        /// </summary>
        internal bool IsTimeSlotSelected(Owner owner, DateTime startTime, DateTime endTime)
        {
            DateTimeRange selRange = this.control.SelectedDateTimeRange;

            // If there is no selection then don't bother doing any furhter checks.
            //
            if (null == selRange)
                return false;

            // The owner filter only applies in separate grouping. In merged grouping every band
            // shows the selection.
            bool groupedByOwner = TimelineViewOwnerGroupingStyle.Separate == this.control.OwnerGroupingStyleResolved;

            // We want to only show the selection band in the active owner's band so
            // don't show it if the owner in this case does not equal the active owner.
            // 
            if (groupedByOwner && null != owner && owner != this.control.ActiveOwner)
                return false;

            if (selRange.IntersectsWith(startTime, endTime))
            {
                return (true);
            }

            return (false);
        }
        #endregion

        #region GetDragScrollBounds

        /// <summary>
        /// Convenience overload that throws away the computed timer interval and delta.
        /// </summary>
        internal bool GetDragScrollBounds(Orientation orientation, Point point, out Rectangle leftOrTop, out Rectangle rightOrBottom)
        {
            int timerInterval = 0;
            return this.GetDragScrollBounds(orientation, point, out leftOrTop, out rightOrBottom, ref timerInterval);
        }

        /// <summary>
        /// Convenience overload that throws away the delta.
        /// </summary>
        internal bool GetDragScrollBounds(Orientation orientation, Point point, out Rectangle leftOrTop, out Rectangle rightOrBottom, ref int timerInterval)
        {
            int delta;
            return this.GetDragScrollBounds(orientation, point, out leftOrTop, out rightOrBottom, ref timerInterval, out delta);
        }

        // NAS 5.3 Vertical Scrolling in Month View
        // Added delta out parameter.
        //
        /// <summary>
        /// Provides information about the dragging drag timer
        /// </summary>
        /// <param name="orientation">direction of the drag scroll</param>
        /// <param name="point">position of the drag action</param>
        /// <param name="leftOrTop">content area rectangle to scroll backward (left or top).</param>
        /// <param name="rightOrBottom">content area rectangle to scroll forward (right or bottom).</param>
        /// <param name="timerInterval">in (0 to 1000) unit from the calculation.</param>
        /// <param name="delta">Delta out parameter from the edge.</param>
        /// <returns>Point's location is in the scroll area.</returns>
        internal bool GetDragScrollBounds(Orientation orientation, Point point, out Rectangle leftOrTop, out Rectangle rightOrBottom, ref int timerInterval, out int delta)
        {
            // Out parameters are set before any early return, so callers always get empty
            // rectangles and zero delta when the control has no UI element.
            delta = 0;
            UIElement element = this.control.UIElement;
            leftOrTop = rightOrBottom = Rectangle.Empty;
            if (null == element)
            {
                return false;
            }

            int drag_scroll_area_width = SelectionManager.DRAG_SCROLL_AREA_WIDTH;
            int drag_start_length = 0;

            switch (orientation)
            {
                // Horizontal case: the items area is the root element's rectangle, minus the
                // OwnerHeaderHeight metric taken off the left and minus a vertical scroll bar
                // width when one is shown. Each scroll strip is DRAG_SCROLL_AREA_WIDTH wide at its
                // inner edge. Example: an items area from X=100 to X=500 gives strips 100–116 and
                // 484–500.
                case Orientation.Horizontal:
                    {
                        TimelineViewMetrics metrics = this.control.Metrics;
                        Rectangle itemsArea = element.Rect;
                        int ownerHeaderAreaWidth = metrics.OwnerHeaderHeight;
                        bool hasVScrollBar = metrics.HasVerticalScrollBar();
                        itemsArea.X += ownerHeaderAreaWidth;
                        itemsArea.Width -= ownerHeaderAreaWidth;
                        itemsArea.Width -= hasVScrollBar ? SystemInformation.VerticalScrollBarWidth : 0;

                        drag_start_length = itemsArea.Width;
                        leftOrTop = itemsArea;
                        leftOrTop.Width = drag_scroll_area_width;

                        rightOrBottom = itemsArea;
                        rightOrBottom.X = itemsArea.Right - drag_scroll_area_width;
                        rightOrBottom.Width = drag_scroll_area_width;
                        break;
                    }

                // Vertical case: the top strip is the band just above the bottom of the column
                // header area, and the bottom strip starts at the client area's bottom edge. So
                // scrolling down triggers once the point passes below the client area.
                case Orientation.Vertical:
                    {
                        TimelineViewMetrics metrics = this.control.Metrics;
                        Rectangle clientRect = metrics.ClientArea;
                        drag_start_length = clientRect.Height;
                        int columnHeaderAreaHeight = metrics.ColumnHeaderAreaHeight;

                        leftOrTop = clientRect;
                        leftOrTop.Y += metrics.ColumnHeaderAreaHeight;
                        leftOrTop.Y -= drag_scroll_area_width;
                        leftOrTop.Height = drag_scroll_area_width;

                        rightOrBottom = clientRect;
                        rightOrBottom.Y = clientRect.Bottom;
                        rightOrBottom.Height = drag_scroll_area_width;
                        break;
                    }
            }

            // Everything before the inner edge of the top or left strip counts, not just points
            // inside the strip. A point far outside the control still gives a larger positive
            // delta.
            bool leftOrTopPointIsInScrollArea = orientation == Orientation.Horizontal ? point.X < leftOrTop.Right : point.Y < leftOrTop.Bottom;
            // The far-side test is only made when the near side missed, so at most one side is
            // ever active.
            bool rightOrBottomPointIsInScrollArea = false == leftOrTopPointIsInScrollArea &&
                (orientation == Orientation.Vertical ? point.Y > rightOrBottom.Top :
                (orientation == Orientation.Horizontal ? point.X > rightOrBottom.Left : false));

            bool pointIsInScrollArea = leftOrTopPointIsInScrollArea || rightOrBottomPointIsInScrollArea;

            #region Compute the delta
            // NAS 5.3 Vertical Scrolling in Month View
            // Compute delta based on the orientation.
            // 
            delta = 0;
            if (leftOrTopPointIsInScrollArea)
            {
                // Distance past the inner edge. Example: left strip right edge 116 and point.X 110
                // gives delta 6; point.X 50 gives delta 66.
                delta = orientation == Orientation.Horizontal ? leftOrTop.Right - point.X : leftOrTop.Bottom - point.Y;
            }
            else if (rightOrBottomPointIsInScrollArea)
            {
                // Example: right strip starting at 484 and point.X 490 gives delta 6.
                delta = orientation == Orientation.Horizontal ? point.X - rightOrBottom.Left : point.Y - rightOrBottom.Top;
            }
            #endregion // Compute the delta

            // NAS 5.3 Vertical Scrolling in Month View
            // Pass in the delta.
            //
            timerInterval = TimelineScrollManagerBase.GetDragScrollTimerInterval(orientation, drag_start_length, delta);
            // The timer interval is computed from the axis length and delta even when the point is
            // outside both strips. The result is true only for a positive delta; a point exactly
            // on an inner edge returns false.
            return delta > 0;
        }
        #endregion GetDragScrollBounds

        #region GetActivityAreaUIElement

        /// <summary>
        /// Finds the activity area element for the given owner under the control's root element.
        /// Returns null when the control has no UI element or no descendant matches.
        /// </summary>
        internal ActivityAreaUIElement GetActivityAreaUIElement(Owner owner)
        {
            UIElement rootElem = this.control.UIElement;
            if (null == rootElem)
                return null;

            return rootElem.GetDescendant(typeof(ActivityAreaUIElement), owner) as ActivityAreaUIElement;
        }
        #endregion

        #region Select

        /// <summary>
        /// Starts a new time-slot selection. Selected activities are cleared first so activities
        /// and time ranges are not selected together. Then this slot becomes the pivot and the
        /// control selects its range for the slot's owner. A null descriptor changes nothing and
        /// reports true.
        /// </summary>
        internal bool Select(TimeSlotDescriptor timeSlotDescriptor, UIAction uiAction)
        {
            if (null != timeSlotDescriptor)
            {
                this.ClearAllSelectedActivities();

                this.PivotTimeSlot = timeSlotDescriptor;

                return this.control.SelectDateTimeRangeHelper(
                    timeSlotDescriptor.Owner, timeSlotDescriptor.StartTime, timeSlotDescriptor.EndTime,
                    uiAction, false);
            }

            return true;
        }
        #endregion

        #region Select

        /// <summary>
        /// Selects one activity. One that is already selected returns true at once, so a repeated
        /// click does not reset a multi-selection. Otherwise the control's date/time-range helper
        /// is first called with a null owner and DateTime.MinValue bounds, and the activity is
        /// added to the selection collection it reports for CalendarInfo.
        /// </summary>
        internal bool Select(ActivityBase activity, bool clearExisting, UIAction uiAction)
        {
            if (null != activity)
            {
                if (activity.IsSelected)
                    return true;

                this.control.SelectDateTimeRangeHelper(null, DateTime.MinValue, DateTime.MinValue, UIAction.MouseDown, true);

                UltraCalendarInfo ci = this.control.CalendarInfo;
                SelectedActivitiesCollectionBase coll = activity.GetSelectionCollection(ci);
                // In separate grouping, adding an appointment whose Owner differs from the first
                // already-selected appointment turns the add into a replace. So an additive
                // selection never mixes appointments of two owners.
                if (this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate)
                {
                    if (!clearExisting && coll.Count > 0)
                    {
                        Appointment appointment = activity as Appointment;
                        Appointment otherAppointment = coll.GetItem(0) as Appointment;
                        if (null != appointment && null != otherAppointment && appointment.Owner != otherAppointment.Owner)
                            clearExisting = true;
                    }
                }
                if (null != coll)
                {
                    // The return value is whether the activity ended up in the collection, not
                    // whether the collection changed.
                    coll.AddHelper(new Infragistics.Shared.SubObjectBase[] { activity }, clearExisting);
                    return coll.Contains(activity);
                }
            }

            return false;
        }
        #endregion

        #region SelectRange

        /// <summary>
        /// Selects every activity between the pivot activity and the given one, replacing the
        /// current selection. It needs a pivot activity; without one it returns false. The range
        /// comes first from a tab-navigation cache built over the control, and a date-based query
        /// is used only when that returns null.
        /// </summary>
        internal bool SelectRange(ActivityBase activity, UIAction uiAction)
        {
            if (null != activity && this.pivotActivity != null)
            {
                this.control.SelectDateTimeRangeHelper(null, DateTime.MinValue, DateTime.MinValue, UIAction.MouseDown, true);

                UltraCalendarInfo ci = this.control.CalendarInfo;

                UltraTimelineView._TabNavigationCache tabNavCache = new UltraTimelineView._TabNavigationCache(this.control, false);
                List<ActivityBase> list = tabNavCache.GetRange(activity, this.pivotActivity);

                if (null == list)
                {
                    if (null == activity || null == this.pivotActivity)
                        return false;

                    // The fallback span runs from the earlier start to the later end of the two
                    // activities. Example: a pivot from 9:00 to 10:00 and a clicked activity from
                    // 13:00 to 14:00 query 9:00 to 14:00.
                    DateTime start = this.pivotActivity.Start < activity.Start ? this.pivotActivity.Start : activity.Start;
                    DateTime end = activity.End > this.pivotActivity.End ? activity.End : this.pivotActivity.End;

                    switch (activity.ActivityType)
                    {
                        case ActivityTypeEnum.Appointment:

                            // In case of a holiday we recieve all the holidays in the range so we use only the Holidays collection
                            // and not the AppointmentsCollection.
                            // 
                            // ------------------------------------------------------------------------------------------------------
                            AppointmentsSubsetCollection appointments = this.control.CalendarInfo.GetAppointmentsInRange(start, end, this.pivotActivity.Owner, true);
                            if (null == appointments || 0 == appointments.Count)
                                return false;

                            list = new List<ActivityBase>(appointments.Count);
                            foreach (Appointment appt in appointments)
                                list.Add(appt);
                            break;
                        // ------------------------------------------------------------------------------------------------------

                        case ActivityTypeEnum.Holiday:
                            // Holidays are queried by time only, without an owner.
                            HolidaysSubsetCollection holidays = this.control.CalendarInfo.GetHolidaysInRange(start, end);
                            if (null == holidays || 0 == holidays.Count)
                                return false;

                            list = new List<ActivityBase>(holidays.Count);
                            foreach (Holiday holiday in holidays)
                                list.Add(holiday);
                            break;
                    }

                    // Activity types other than appointment and holiday leave the list null, and
                    // no selection is made.
                    if (null == list)
                        return false;
                }

                SelectedActivitiesCollectionBase coll = activity.GetSelectionCollection(ci) as SelectedActivitiesCollectionBase;
                if (null != coll)
                {
                    // The clearExisting argument is true, so the new range replaces the old
                    // selection rather than adding to it.
                    coll.AddHelper(list.ToArray(), true);
                    return coll.Contains(activity);
                }
            }

            return false;
        }
        #endregion

        #region Deselect

        /// <summary>
        /// Removes the activity from its selection collection and returns true when it is no longer
        /// there. A null activity, or one with no selection collection, returns false.
        /// </summary>
        internal bool Deselect(ActivityBase activity, UIAction uiAction)
        {
            if (null != activity)
            {
                UltraCalendarInfo ci = this.control.CalendarInfo;

                SelectedActivitiesCollectionBase coll = activity.GetSelectionCollection(ci);
                if (null != coll)
                {
                    coll.RemoveHelper(new Infragistics.Shared.SubObjectBase[] { activity });

                    return !coll.Contains(activity);
                }
            }

            return false;
        }
        #endregion

        #region SelectRange

        /// <summary>
        /// Extends a time-slot selection from the pivot to the given slot. The union of both slots
        /// is selected in the new slot's owner. Example: a pivot from 10:00 to 10:30 and a target
        /// from 8:00 to 8:30 select 8:00 to 10:30. Without a pivot or target nothing happens and
        /// the method reports true.
        /// </summary>
        internal bool SelectRange(TimeSlotDescriptor timeSlotDescriptor, UIAction uiAction)
        {
            if (null != timeSlotDescriptor)
            {
                TimeSlotDescriptor pivotTimeSlot = this.PivotTimeSlot;

                if (null != pivotTimeSlot)
                {
                    DateTime pivotStart = pivotTimeSlot.StartTime;
                    DateTime pivotEnd = pivotTimeSlot.EndTime;
                    DateTime newStart = timeSlotDescriptor.StartTime;
                    DateTime newEnd = timeSlotDescriptor.EndTime;

                    DateTime selStart = pivotStart < newStart ? pivotStart : newStart;
                    DateTime selEnd = pivotEnd > newEnd ? pivotEnd : newEnd;
                    if (selStart > selEnd)
                    {
                        DateTime tmp = selStart;
                        selEnd = selStart;
                        selStart = tmp;
                    }

                    this.ClearAllSelectedActivities();

                    // Set the active time slot to the specified time slot for bar selections.
                    //
                    this.ActiveTimeSlot = timeSlotDescriptor;

                    return this.control.SelectDateTimeRangeHelper(
                        timeSlotDescriptor.Owner, selStart, selEnd, uiAction, false);
                }
            }

            return true;
        }
        #endregion

        #region ClearAllSelectedActivities

        /// <summary>
        /// Empties the appointment, holiday and note selections of the calendar info, leaving any
        /// time-range selection to the caller.
        /// </summary>
        public void ClearAllSelectedActivities()
        {
            UltraCalendarInfo ci = this.control.CalendarInfo;

            ci.SelectedAppointments.Clear();
            ci.SelectedHolidays.Clear();
            ci.SelectedNotes.Clear();
        }
        #endregion
    }

    #endregion Class SelectionManager

    #region TimeSlotUIElement Class

    /// <summary>
    /// Can be used to obtain the timeslot information.
	/// </summary>
    public class TimeSlotUIElement : AdjustableUIElement
    {
        #region Private Variables

        /// <summary>
        /// Start of the slot. EndTime is the matching end; both are overwritten on each Initialize.
        /// </summary>
        private DateTime startTime = DateTime.MinValue;

        private DateTime endTime = DateTime.MinValue;

        /// <summary>
        /// Created lazily by the DateTimeRange property. Once created it is updated in place by
        /// Initialize rather than replaced.
        /// </summary>
        private DateTimeRange range;

        /// <summary>
        /// Position of the slot among the visible ones. Index 0 suppresses the left border.
        /// </summary>
        private int visibleIndex = -1;

        /// <summary>
        /// True only while EndResize terminates capture itself, so OnCaptureAborted can tell a
        /// programmatic cancel from a user abort.
        /// </summary>
        private bool isCancelingResizeProgrammatically = false;

        /// <summary>
        /// Width last accepted during a column resize. It is also where the last one-pixel feedback
        /// line was drawn relative to Rect.X.
        /// </summary>
        private int lastResizeWidth = 0;

        /// <summary>
        /// Cached descriptor for SelectableItem. It is dropped on Initialize so it never carries
        /// stale times.
        /// </summary>
        private TimeSlotDescriptor timeSlotDescriptor;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Contructor.
        /// </summary>
        /// <param name="parent">Parent of element</param>
        /// <param name="startTime">Start time of the timeslot</param>
        /// <param name="endTime">End time of the timeslot</param>
		/// <param name="visibleIndex">Dictates if the element has a border</param>
        public TimeSlotUIElement(UIElement parent, DateTime startTime, DateTime endTime, int visibleIndex)
            : base(parent, true, false)
        {
            // Construction reuses Initialize, so a new element and a recycled one end up in the
            // same state.
            this.Initialize(startTime, endTime, visibleIndex);
        }

        #endregion Constructor

        #region Initialize

        /// <summary>
        /// Initializes the <see cref="TimeSlotUIElement"/> element and its children.
        /// </summary>
        public void Initialize(DateTime startTime, DateTime endTime, int visibleIndex)
        {
            // Re-targets the element to a new slot when elements are reused. The existing range
            // object is modified instead of replaced, and the cached descriptor is discarded so
            // the next read rebuilds it with the new times and owner.
            this.startTime = startTime;
            this.endTime = endTime;
            this.visibleIndex = visibleIndex;

            if (null != this.range)
                this.range.Modify(this.startTime, this.endTime, false);

            this.timeSlotDescriptor = null;

            // We need to take width scaling of 1 and 0 into consideration.
            //
            this.Enabled = ElementUtilities.EnabledStateFromDateRange(this.TimelineView,
                this.startTime, this.endTime, true);
        }
        #endregion // Initialize

        #region Properties

        #region TimelineView

        /// <summary>
        /// Returns the timeline view control.
        /// </summary>
        public UltraTimelineView TimelineView
        {
            get { return this.Control as UltraTimelineView; }
        }
        #endregion // TimelineView

        #region Owner

        /// <summary>
        /// Returns the owner of the time range. 
        /// </summary>
        public Owner Owner
        {
            // In any grouping other than separate, the owner is reported as null, because slots
            // are then shared by all owners. When the control is not a timeline view, the owner
            // comes from the element context.
            get
            {
                UltraTimelineView tlv = this.Control as UltraTimelineView;
                if (null != tlv && tlv.OwnerGroupingStyleResolved != TimelineViewOwnerGroupingStyle.Separate)
                    return null;

                return base.GetContext(typeof(Owner)) as Owner;
            }
        }
        #endregion // Owner

        #region DateTimeRange

        /// <summary>
        /// Gets the range.
        /// </summary>
        public DateTimeRange DateTimeRange
        {
            // Lazily built from the current start and end. Initialize keeps it in sync afterwards.
            get
            {
                if (null == this.range)
                    this.range = new DateTimeRange(this.startTime, this.endTime);

                return this.range;
            }
        }
        #endregion // DateTimeRange

        #region StartTime
        internal DateTime StartTime
        {
            get { return this.startTime; }
        }
        #endregion

        #region EndTime
        internal DateTime EndTime
        {
            get { return this.endTime; }
        }
        #endregion

        #region VisibleIndex
        internal int VisibleIndex
        {
            get { return this.visibleIndex; }
        }
        #endregion // VisibleIndex

        #region BorderSides
		/// <summary>
		/// Returns or sets a bitmask indicating which sides of the element are sized with a border.
		/// </summary>
		/// <exception cref="NotSupportedException" />
        public override Border3DSide BorderSides
        {
            // Only a left border is drawn, acting as a separator, and the first visible slot has
            // none. Setting the property is not supported.
            get { return 0 != this.visibleIndex ? Border3DSide.Left : 0; }
            set { throw new NotSupportedException(); }
        }
        #endregion // BorderSides

        #region BorderStyle

        /// <summary>
        /// Returns or sets the border style of the element's borders. Note that if this is set
        /// to UIElementBorderStyle.Default the default value of the control's BorderStyle property
        /// is used.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            // The style is fixed at InsetSoft. A value set through the setter goes to the base
            // class but is never returned by this getter.
            get { return UIElementBorderStyle.InsetSoft; }
            set { base.BorderStyle = value; }
        }
        #endregion // BorderStyle

        #region InitAppearance
        /// <summary>
		/// Override of InitAppearance.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps)
		{
            // Appearance is resolved only on a timeline control. The Selected role state is added
            // when the timeline view's SelectionManager reports this slot as selected, so
            // selection drawing follows SelectedDateTimeRange.
            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;

            if (this.Control is UltraTimelineView &&
                ((UltraTimelineView)this.Control).SelectionManager.IsTimeSlotSelected(this))
            {
                state |= Infragistics.Win.AppStyling.RoleState.Selected;
            }

            timelineControl.AppearanceManager.ResolveTimeSlotAppearance(
                this.Owner, this.UIRole, this.startTime, this.endTime, ref appearance, ref requestedProps, state);
		}
        #endregion // InitAppearance

        #region GetContext

        /// <summary>
        /// Answers context requests from the slot's own data before deferring to the base. Because
        /// of the IsAssignableFrom test, a request for any type DateTime can be assigned to, such
        /// as object, also receives startTime. A DateTimeInterval request returns the control's
        /// primary interval, or null on a non-timeline control.
        /// </summary>
        public override object GetContext(Type type, bool checkParentElementContexts)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;

            if (null == type)
            {
                return null;
            }
            else
            if (type == typeof(DateTime) || type.IsAssignableFrom(typeof(DateTime)))
            {
                return this.startTime;
            }
            else
            {
                if (type == typeof(DateTimeRange) || type.IsSubclassOf(typeof(DateTimeRange)))
                {
                    return this.DateTimeRange;
                }
                else
                {
                    if (type == typeof(DateTimeInterval) || type.IsSubclassOf(typeof(DateTimeInterval)))
                    {
                        if (null == timelineControl)
                            return null;
                        else
                            return timelineControl.PrimaryInterval;
                    }
                }
            }

            return base.GetContext(type, checkParentElementContexts);
        }
        #endregion GetContext

        #region Adjustable

        /// <summary>
        /// Indicates if the element can be resized with the mouse.
        /// </summary>
        public override bool Adjustable
        {
            // Resizing is allowed only when the control's ColumnSizing flags include Column.
            get
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;
                if (null == timelineControl)
                    return false;

                return null != timelineControl && (timelineControl.ColumnSizing & TimelineViewColumnSizing.Column) == TimelineViewColumnSizing.Column;
            }
        }
        #endregion Adjustable

        #region EndResize

        /// <summary>
        /// Re-inverts the feedback line at the last width to take the previous drawing off the
        /// screen, then resets the width to zero. On cancel, capture is ended with the flag raised,
        /// and the finally block lowers the flag again even if TerminateCapture throws.
        /// </summary>
        internal void EndResize(bool canceled)
        {
            this.InvertResizeRect(this.lastResizeWidth);
            this.lastResizeWidth = 0;

            if (canceled)
            {
                try
                {
                    this.isCancelingResizeProgrammatically = true;
                    this.ControlElement.TerminateCapture();
                }
                finally
                {
                    this.isCancelingResizeProgrammatically = false;
                }
            }
        }
        #endregion EndResize

        #region IsCancelingResizeProgrammatically

        internal bool IsCancelingResizeProgrammatically
        {
            get
            {
                return this.isCancelingResizeProgrammatically;
            }
        }
        #endregion IsCancelingResizeProgrammatically

        #region OnElementAdjustmentStart

        /// <summary>
        /// This method is called before the element adjustment starts. The element
        /// adjustment starts when the user clicks down on the element and starts
        /// moving the mouse.
        /// </summary>
        protected override void OnElementAdjustmentStart(
            bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder,
            bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
        {
            // The starting width is recorded before anything else so that a cancel from the helper
            // inverts the matching line.
            this.lastResizeWidth = this.Rect.Width;

            RectDelegate dlgt = new RectDelegate(this.InvertRect);

            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            bool continueResize = UltraTimelineView.ColumnResizingHelper(timelineControl,
                this, dlgt, TimelineViewAdjustableElementResizingPhase.Beginning,
                UIAction.MouseDown, this.lastResizeWidth, this.lastResizeWidth);

            // If the helper rejects the start, the resize is cancelled immediately.
            if (!continueResize)
                this.EndResize(true);
        }
        #endregion OnElementAdjustmentStart

        #region OnElementAdjusted

        /// <summary>
        /// Invoked upon the completion of the adjustment. It does nothing if the
        /// element is not adjustable.
        /// </summary>
        /// <param name="delta">Total amount of adjustment (change in position and or size) since this method, the <b>ApplyAdjustment</b> method and the 
        ///		<b>OnElementAdjustmentStart</b> method were last called. Note that the delta values can be negative</param>
        public override void OnElementAdjusted(Point delta)
        {
            this.EndResize(false);
            base.OnElementAdjusted(delta);
        }
        #endregion OnElementAdjusted

        #region OnCaptureAborted

        /// <summary>
        /// This is called when the element stops getting mouse captured.
        /// </summary>
        protected override void OnCaptureAborted()
        {
            // A user abort notifies the helper of the Canceling phase. When EndResize itself
            // triggered the abort, that notification is skipped.
            if (!this.IsCancelingResizeProgrammatically)
            {
                RectDelegate dlgt = new RectDelegate(this.InvertRect);

                this.TimelineView.ColumnResizingHelper(this, dlgt,
                    TimelineViewAdjustableElementResizingPhase.Canceling,
                    UIAction.AbortAdjustment, null, null);
            }

            this.EndResize(true);

            base.OnCaptureAborted();
        }
        #endregion OnCaptureAborted

        #region OnNewDeltaX
        /// <summary>
        /// Called while the left-right adjustment is active to notify the element of its new horizontal position/size.
        /// </summary>
        /// <param name="newDeltaX">Current amount of horizontal element adjustment. Note that this value may be negative</param>
        protected override void OnNewDeltaX(int newDeltaX)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            // Proposed width is the current width plus the drag delta. Example: width 80 and
            // newDeltaX -20 propose 60.
            int width = this.Rect.Width + newDeltaX;

            RectDelegate dlgt = new RectDelegate(this.InvertRect);

            bool continueResize = UltraTimelineView.ColumnResizingHelper(timelineControl,
                this, dlgt, TimelineViewAdjustableElementResizingPhase.Continuing,
                UIAction.MouseDrag, this.lastResizeWidth, width);

            // The helper receives both the old and the proposed width. Only an accepted width
            // becomes the new lastResizeWidth; a rejection cancels the resize instead.
            if (continueResize)
                this.lastResizeWidth = width;

            if (!continueResize)
                this.EndResize(true);
        }
        #endregion // OnNewDeltaX

        #region ApplyAdjustment

        /// <summary>
        /// Called after successful adjustment of the element, as opposed to 'OnElementAdjusted' which is called
        /// when the capture is released. 
        /// </summary>
        /// <param name="delta">Total amount of adjustment (change in position and or size) since this method, the <b>OnElementAdjusted</b> method and the 
        ///		<b>OnElementAdjustmentStart</b> method were last called. Note that the delta values can be negative</param>
        public override void ApplyAdjustment(Point delta)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            RectDelegate dlgt = new RectDelegate(this.InvertRect);

            // Reports the Ending phase with the last accepted width, which is the width the helper
            // last approved.
            UltraTimelineView.ColumnResizingHelper(timelineControl,
                this, dlgt, TimelineViewAdjustableElementResizingPhase.Ending,
                UIAction.MouseUp, this.lastResizeWidth, this.lastResizeWidth);
        }
        #endregion ApplyAdjustment

        #region GetAdjustmentRange
        /// <summary>
        /// Determines how far the element is allowed to move left, right, up and down during adjustment.
        /// </summary>
        /// <param name="cursorPos">Position of cursor in control's coordinates.</param>
        /// <param name="range">Structure describing maximul valid range.</param>
        /// <remarks>
        /// <para class="body">
        /// This method is called whenever the mouse cursor is positioned over an element in an adjustable 
        /// border or when the element is being adjusted with the mouse. Use it to dynamically control the 
        /// adjustment limits. The values specify the maximum allowed adjustment. The actual adjustment is 
        /// then determined by the user.
        /// </para>
        /// </remarks>
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            // The range starts at its default values, so with no timeline control no movement is
            // allowed in any direction.
            range = new UIElementAdjustmentRangeParams();

            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            Rectangle itemsArea = timelineControl.Metrics.TimelineColumnHeaderResizeArea;

            // The column can shrink to the minimum resize width. Example: width 80 and minimum 20
            // give maxDeltaLeft -60. It can grow until the cursor reaches the right edge of the
            // header resize area, and vertical movement is blocked.
            range.maxDeltaLeft = Rect.Width * -1 + timelineControl.MinimumColumnResizeWidthResolved;
            range.maxDeltaRight = itemsArea.Right - cursorPos.X;
            range.maxDeltaUp = 0;
            range.maxDeltaDown = 0;
        }
        #endregion GetAdjustmentRange

        #region SupportsLeftRightAdjustmentsFromLeftBorder
        /// <summary>
        /// Returns true if we want to support left-right adjustments when the
        /// left border of an element is clicked.
        /// </summary>
        protected override bool SupportsLeftRightAdjustmentsFromLeftBorder
        {
            // Only the right border starts a resize. Together with the left-only border, this
            // means a slot is widened from its neighbour's separator.
            get { return false; }
        }
        #endregion SupportsLeftRightAdjustmentsFromLeftBorder

        #region InvertResizeRect
        /// <summary>
        /// Draws a one-pixel vertical line resizeWidth pixels to the right of the slot's left edge,
        /// spanning the column header resize area. Example: Rect.X 200 and width 60 draw at X 260.
        /// Calling it twice with the same width is how EndResize removes the line.
        /// </summary>
        private void InvertResizeRect(int resizeWidth)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (null == timelineControl)
                return;

            Rectangle itemsArea = timelineControl.Metrics.TimelineColumnHeaderResizeArea;

            // trying to resize the current column.
            Rectangle rect = new Rectangle(this.Rect.X + resizeWidth, itemsArea.Top, 1, itemsArea.Height);
            this.InvertRect(rect);
        }
        #endregion // InvertResizeRect

        #region OnDoubleClick
        
        /// <summary>
        /// Handles the double-click event.
        /// </summary>
        /// <param name="adjustableArea">False if the mouse was double-clicked over a non-adjustable area of the element; true otherwise</param>
        protected override void OnDoubleClick(bool adjustableArea)
        {
            UltraTimelineView luv = this.TimelineView;
            if (null == luv)
            {
                base.OnDoubleClick(adjustableArea);
                return;
            }

            // A double-click away from the resize border on an enabled slot opens the appointment
            // dialog when the view's auto-dialog setting allows it. Every other double-click goes
            // to the base.
            if (!adjustableArea && luv.AutoAppointmentDialogResolved && this.Enabled)
            {
                Owner owner = this.Owner;
                DateTime startTime = this.startTime;

                // Resolutions of a day or coarser make the new appointment all-day and keep the
                // slot end as is. Finer resolutions round the end with ActivityBase.Ceiling.
                bool allDay = (int)luv.PrimaryInterval.TimeScaleResolution >= (int)TimeScaleResolution.Day;
                DateTime eTime = allDay ? endTime : ActivityBase.Ceiling(this.endTime);

                // Enforce the minimum duration and set the end time accordingly.
                // 
                TimeSpan minDur = luv.MinimumActivityDurationResolved;
                // A slot shorter than a positive minimum duration is stretched. Example: a
                // 15-minute slot with a 30-minute minimum ends at the start plus the ceiling of 30
                // minutes.
                if (minDur > TimeSpan.Zero && eTime.Subtract(startTime) < minDur)
                    eTime = startTime.Add(ActivityBase.Ceiling(minDur));

                luv.CalendarInfo.DisplayAppointmentDialog(startTime, eTime, allDay, owner);
            }
            else
                base.OnDoubleClick(adjustableArea);
        }
        #endregion // OnDoubleClick

        #region SelectableItem

        /// <summary>
        /// Returns the TimeSlotDescriptor associated with this element.
        /// </summary>
        /// <value></value>
        public override Infragistics.Shared.ISelectableItem SelectableItem
        {
            get
            {
                // Selection infrastructure works on the descriptor, not the element, so it can
                // outlive element recycling.
                return this.TimeSlotDescriptor;
            }
        }
        #endregion SelectableItem

        #region TimeSlotDescriptor

        /// <summary>
        /// Built once per Initialize from the element's current owner and times. It is null when
        /// the element is not hosted in a timeline view.
        /// </summary>
        internal TimeSlotDescriptor TimeSlotDescriptor
        {
            get
            {
                UltraTimelineView tlv = this.TimelineView;
                if (null == tlv)
                    return null;

                if (null == this.timeSlotDescriptor)
                    this.timeSlotDescriptor = new TimeSlotDescriptor(tlv, this.Owner, this.startTime, this.endTime);

                return this.timeSlotDescriptor;
            }
        }

        #endregion // TimeSlotDescriptor

        #region UIRole

        /// <summary>
        /// Specifies the role.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;
                UltraTimelineView tlv = this.Control as UltraTimelineView;

                // Owner-specific roles are used only in separate grouping. In merged grouping all
                // owners share one role per slot.
                Owner owner = null != tlv && tlv.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ?
                    this.Owner : null;

                DateTimeInterval primInterval = timelineControl.PrimaryInterval;

                // The role depends on the primary interval's resolution context for this slot and
                // on whether the slot falls on the current day.
                TimeSlotAppearanceResolutionContext context = primInterval.GetTimeSlotAppearanceResolutionContext(owner, this.startTime, this.endTime);

                bool isCurrent = TimelineControlAppearanceManagerBase.IsCurrentDay(context, primInterval, this.startTime);
                return TimelineControlAppearanceManagerBase.GetUIRole(timelineControl, context, isCurrent);
            }
        }
        #endregion // UIRole

        #endregion // Properties
    }

    #endregion // TimeSlotUIElement Class

    #region Class TimeSlotDescriptor

    /// <summary>
    /// Timeslot descriptor.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public class TimeSlotDescriptor : Infragistics.Shared.ISelectableItem
    {
        #region Member Variables

        /// <summary>
        /// View that IsSelected asks. The descriptor holds no selection state of its own.
        /// </summary>
        private UltraTimelineView control;

        private Owner owner;

        private DateTime startTime = DateTime.MinValue;

        private DateTime endTime = DateTime.MinValue;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Created by TimeSlotUIElement with the owner resolved at that moment, which is null in
        /// non-separate grouping.
        /// </summary>
        internal TimeSlotDescriptor(UltraTimelineView control, Owner owner, DateTime startTime, DateTime endTime)
        {
            this.control = control;

            this.Initialize(owner, startTime, endTime);
        }
        #endregion // Constructor

        #region Initialize

        internal void Initialize(Owner owner, DateTime startTime, DateTime endTime)
        {
            this.owner = owner;
            this.startTime = startTime;
            this.endTime = endTime;
        }
        #endregion // Initialize

        #region Properties

        #region Owner

        /// <summary>
        /// Returns the owner of the time range.
        /// </summary>
        public Owner Owner
        {
            get { return this.owner; }
        }
        #endregion

        #region StartTime

        /// <summary>
        /// Time of the start of the time range.
        /// </summary>
        public DateTime StartTime
        {
            get { return this.startTime; }
        }
        #endregion

        #region EndTime

        /// <summary>
        /// Time of the nonincluding end of the time range.
        /// </summary>
        public DateTime EndTime
        {
            get { return this.endTime; }
        }
        #endregion

        #endregion // Properties

        #region ToString

        /// <summary>
        /// <seealso cref="Object.ToString"/>
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces the owner in quotes followed by the start and end formatted by
            // DateTimeRange.Format with " - " between them.
            return string.Format("'{0}': {1}", this.owner, DateTimeRange.Format(this.startTime, this.endTime, " - ", true));
        }
        #endregion // ToString

        #region ISelectableItem Members

        bool Infragistics.Shared.ISelectableItem.IsDraggable
        {
            get { return true; }
        }

        bool Infragistics.Shared.ISelectableItem.IsSelectable
        {
            get { return true; }
        }

        bool Infragistics.Shared.ISelectableItem.IsSelected
        {
            // Selection is computed from the control's current SelectedDateTimeRange and active
            // owner each time it is read. It is never stored.
            get { return this.control.SelectionManager.IsTimeSlotSelected(this); }
        }

        bool Infragistics.Shared.ISelectableItem.IsTabStop
        {
            // Time slots are draggable and selectable but are not tab stops, so keyboard tabbing
            // skips them.
            get { return false; }
        }

        #endregion
    }
    #endregion // TimeSlotDescriptor
}
