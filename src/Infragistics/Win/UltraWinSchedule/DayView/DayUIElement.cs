/*
 * Lays out and draws one day column of the day view: time slot rows, appointment blocks with their
 * shadows and selection handles, and Office2007 "more items" arrows. PositionChildElements builds
 * the children in a fixed order, because appointment placement looks up the time slot children
 * already added and the arrow step reads indicator flags that appointment placement sets on the
 * in-view column. Overlapping appointments are packed into side-by-side columns by the private
 * ApptHelper and TimeSlotHelper classes. The element also handles drag-resizing of the column
 * width, previewing new column borders by inverting screen pixels, and exposes an accessibility
 * object for the day.
 */
namespace Infragistics.Win.UltraWinSchedule.DayView
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Shared;

    #endregion // Using directives

    /// <summary>
    /// Represents an element for a specific day.
    /// </summary>
    public class DayUIElement : AdjustableUIElement
    {
        #region Constants

        /// <summary>
        /// Upper bound on side-by-side appointment columns in one time slot; each TimeSlotHelper
        /// allocates an array of exactly this many entries, and column searches never go past it.
        /// </summary>
        internal static readonly int MAX_TIME_SLOT_COLUMNS = 64;

        // Shared by ApptHelper
        internal static readonly int INTER_APPT_SPACING = 4;

        #endregion // Constants

        #region Data Members

        /// <summary>
        /// Passed on to every time slot child as it is created or reinitialized.
        /// </summary>
        private bool isFirstVisibleDay;

        private Owner owner;

        // Adjustment state.
        private int     origColumnCount;
        /// <summary>
        /// resizeColumnCount is the column count whose borders are currently inverted on screen
        /// during a resize drag, and origColumnCount is the count when the drag began; a value
        /// below one means no borders are drawn, so InvertColumnBorders does nothing.
        /// </summary>
        private int     resizeColumnCount;

        /// <summary>
        /// Assigned from outside through the InViewColumn property; the Office2007 path stores its
        /// more-items indicator flags here, so it must be set before PositionChildElements runs in
        /// that style.
        /// </summary>
        private InViewColumn inViewColumn = null;

		// Create the AccessibleObject instance lazily.
		private DayUIElementAccessibleObject accessibleInstance;
        #endregion // Data Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DayUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        /// <param name="isFirstVisibleDay">The first visible day.</param>
        /// <param name="date">The date.</param>
        /// <param name="owner">The owner.</param>
        public DayUIElement(UIElement parent, bool isFirstVisibleDay, DateTime date, Owner owner) : base(parent, true, false)
        {
            // The date goes into PrimaryContext, which is what the Date property reads back
            // through GetContext.
            this.isFirstVisibleDay = isFirstVisibleDay;

            this.PrimaryContext = date;
            this.owner = owner;
        }

        #endregion // Constructor

        #region Base Class Overrides

            #region DrawBackColor
        /// <summary>
        /// Draws the back color of the element.
        /// </summary>
        /// <param name="drawParams">The draw parameters.</param>
        protected override void DrawBackColor( ref UIElementDrawParams drawParams )
        {
            // Only draw the back color when one has been set.
            if (drawParams.AppearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
                base.DrawBackColor( ref drawParams );
        }
        #endregion DrawBackColor

            #region BorderSides

        /// <summary>
        /// Gets the border sides to use.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // Borders are drawn only in the Office2007 view style; every other style reports
                // no sides at all.
                if (this.DayView.ViewStyleResolved != ViewStyle.Office2007)
                    return 0;

                return Border3DSide.All;
            }
        }
        #endregion BorderSides

            #region BorderStyle

        /// <summary>
        /// Gets the border style to use for the UIelement.
        /// </summary>
        public override Infragistics.Win.UIElementBorderStyle BorderStyle
        {
            get 
            {
                // Kept in step with BorderSides: solid only for Office2007, none otherwise.
                if (this.DayView.ViewStyleResolved != ViewStyle.Office2007)
                    return Infragistics.Win.UIElementBorderStyle.None;

                return Infragistics.Win.UIElementBorderStyle.Solid;
            }
        }
        #endregion BorderStyle

            #region DrawForeground
        /// <summary>
        /// Draws the foreground of the UIElement.
        /// </summary>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // No-op
        }
        #endregion DrawForeground

            #region Adjustable
        /// <summary>
        /// Returns true if the element is adjustable.
        /// </summary>
        public override bool Adjustable 
        {
            get 
            {
                // Column resizing is offered only when the control allows it and there is
                // something to change, that is more than one column is in view or fewer columns
                // are in view than exist logically.
                UltraDayView dayView = this.DayView;

                if (!dayView.AllowColumnResizingResolved)
                    return false;

                int columnCount = dayView.InViewColumnCount;

                return columnCount > 1 ||
                    columnCount < dayView.LogicalColumnCount;
            }
        }
        #endregion Adjustable

            #region ApplyAdjustment
        /// <summary>
        /// Called to apply the current adjustment.
        /// </summary>
        public override void ApplyAdjustment(Point delta)
        {
            // Get some info
            UltraDayView dayView    = this.DayView;

            // Un-draw the in-progress resizing indicators.
            this.InvertColumnBorders();

            // The width of column zero plus the horizontal drag gives the proposed width; for
            // example 150 pixels dragged 40 to the left proposes 110.
            int newColumnWidth      = dayView.GetColumnWidth(0) + delta.X;
            // The proposed width is turned into the number of columns it would fit, using the same
            // calculation as the drag preview in OnNewDeltaX.
            int newColumnCount      = this.CalculateTotalPossibleColumns( newColumnWidth );

            // Only update the width if it will result in a change in the # of columns
            // to show.
            if (newColumnCount != this.origColumnCount)
            {
                // Save the current date.
                DateTime priorDate = this.Date;
                // Date and owner are captured before the width changes, since changing the width
                // can rebuild the elements and this element may then represent another day.
                Owner priorOwner = this.owner;

                // Set the primary column width.
                dayView.PreferredColumnWidth = newColumnWidth;

                // Now ensure that day is still visible.
                dayView.EnsureColumnInView(priorDate, priorOwner, false);
            }

            // Reset the column counts.
            this.resizeColumnCount = this.origColumnCount = 0;
        }

        /// <summary>
        /// Indicates whether to draw the resize indicator while the adjustment operation is active. 
        /// </summary>
        protected override bool DrawAdjustmentBarWhileSizing 
        {
            // The standard adjustment bar is suppressed; InvertColumnBorders draws the preview of
            // the new column borders instead.
            get { return false; }
        }
        #endregion ApplyAdjustment

            #region GetAdjustmentRange
        /// <summary>
        /// Called to determine the allowed range of values for resizing.
        /// </summary>
        public override void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
        {
            // Get some important objects.
            UltraDayView dayView = this.DayView;
            // The drag may only extend to the right edge of the main element's area inside its
            // borders.
            MainUIElement mainElement = this.GetAncestor( typeof( MainUIElement ) ) as MainUIElement;
            // maxDeltaLeft is negative: a column 150 wide with a minimum of 50 may shrink by 100,
            // giving -100, and Math.Max keeps it at zero when already at the minimum.
            Rectangle myRect = this.Rect;

            // Initialize the range.
            range = new UIElementAdjustmentRangeParams();

            // Allow shrinking the column down to the minimum column width.
            range.maxDeltaLeft = -Math.Max(0, dayView.GetColumnWidth(0) - dayView.MinimumColumnWidth);

			// Allow growing the column up to the right edge of the main area.
			range.maxDeltaRight = Math.Max( 0,  mainElement.RectInsideBorders.Right - myRect.Right );

            // Initialize resize state.
            this.origColumnCount =
                this.resizeColumnCount =
                    this.CalculateTotalPossibleColumns( dayView.GetColumnWidth(0) );

            // Run the layout engine
            dayView.Update();

            // Modify the screen
            this.InvertColumnBorders();
        }
        #endregion GetAdjustmentRange

            #region GetContext
        /// <summary>
        /// Returns an instance of the specified type based on the element's context.
		/// </summary>
        /// <param name="type">The type of context.</param> 
        /// <param name="checkParentElementContexts">Whether to check the contexts of the element's parents for the specified context type.</param>
		/// <returns>The context instance, or null if it's not available.</returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			// If they are asking about an Owner, return it.
			if ( typeof( Owner ).IsAssignableFrom( type ) &&
				this.owner != null )
				return this.owner;

			// Otherwise, let the base class handle it.
			return base.GetContext(type, checkParentElementContexts );
		}
		#endregion GetContext
		    
            #region GetDescendant
		/// <summary>
		/// Returns this element when it matches the specified type, date and owner; otherwise
		/// searches the descendant elements.
		/// </summary>
		/// <param name="type">The type of element to search for.</param>
		/// <param name="contexts">The date and owner contexts for that element type.</param>
		/// <returns>The associated element, or null if there isn't a match.</returns>
		public override UIElement GetDescendant( Type type, object[] contexts )
		{
			// If our type matches, then has the context we are looking for,
			// return ourselves.
            if (IsContextOfType(this, type))
            {
                // A match needs exactly two contexts, a date and an owner, which may be given in
                // either order.
                if (contexts != null && contexts.Length == 2)
                {
                    // Whichever entry is a DateTime is taken as the date; when neither is one the
                    // date stays MinValue and this element is never returned.
                    object dateObj = contexts[0];
                    object ownerObj = contexts[1];
                    DateTime date = dateObj is DateTime ? (DateTime)dateObj : 
                        ownerObj is DateTime ? (DateTime)ownerObj : DateTime.MinValue;

                    // A missing owner yields null, which matches only a day element that has no
                    // owner either.
                    Owner owner = dateObj is Owner ? (Owner)dateObj as Owner : ownerObj as Owner;

                    // Only the date part is compared, because the Date property drops the time of
                    // day.
                    if (date != DateTime.MinValue && date == this.Date && this.owner == owner)
                        return this;
                }
            }

			// Otherwise, let the base class handle it.
			return base.GetDescendant(type, contexts );
		}
		#endregion GetDescendant

            #region OnCaptureAborted
        /// <summary>
        /// Called when something has canceled the resizing operation.
        /// </summary>
        protected override void OnCaptureAborted()
        {
			// Erase the current adjustment bar drawing.
            this.InvertColumnBorders();

            // Call the base class.
            base.OnCaptureAborted();
        }
		#endregion OnCaptureAborted

            #region OnNewDeltaX
        /// <summary>
        /// Called when the mouse position has changed with respect to the original position.
        /// </summary>
        protected override void OnNewDeltaX(int newDeltaX)
        {
            // Redraw the column borders if the number of columns has changed.
            // Note, this is NOT persisted until we actually release the mouse.

            UltraDayView dayView = this.DayView;

            // Recomputed on every mouse move, so the preview tracks the column count the drag
            // would produce if released now.
            int nColumns = this.CalculateTotalPossibleColumns(
                dayView.GetColumnWidth(0) + newDeltaX 
                );

            // Nothing is redrawn while the count stays the same, which avoids flicker on small
            // moves.
            if ( nColumns != this.resizeColumnCount )
            {
                // Inverting is its own inverse: the first call erases the borders drawn for the
                // old count, and after the count is updated the second call draws the new ones.
                this.InvertColumnBorders();
                this.resizeColumnCount = nColumns;
                this.InvertColumnBorders();
            }

            // Call the base class.
            base.OnNewDeltaX( newDeltaX );
        }
		#endregion OnNewDeltaX
        
            #region InitAppearance

        /// <summary>
        /// Initializes appearances for the UIElement.
        /// </summary>
        /// <param name="appearance">The appearance</param>
        /// <param name="requestedProps">The requested properties that should be set.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            // Resolve all day appearance
            this.DayView.ResolveDayAppearance(ref appearance, ref requestedProps, this.Date, this.Owner);
            
            // Now let the base class do its thing.
            base.InitAppearance( ref appearance, ref requestedProps );
            // The day appearance is resolved before the base class so its values take priority;
            // clearing these two flags afterwards stops the border color and back color from being
            // requested further, and DrawBackColor then paints only when a back color was actually
            // set.
            requestedProps &= ~AppearancePropFlags.BorderColor;

            // Remove the back color from the mask.
            requestedProps &= ~AppearancePropFlags.BackColor;
        }
		#endregion InitAppearance

            #region PositionChildElements
        
        /// <summary>
        /// Initializes the child elements for the UIElement.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Keep the existing elements so they can be reused; a new child
            // collection is created as elements get added.
            UIElementsCollection oldElements = this.ChildElements;
            // Setting the field to null makes the next ChildElements access start an empty
            // collection, while oldElements holds the previous children for reuse by
            // ExtractExistingElement.
            this.childElementsCollection = null;

            // Time slots must come first: appointment height calculation finds the time slot
            // children through GetDescendant.
            this.CreateTimeSlotElements( oldElements );
            this.CreateAppointmentElements( oldElements );
            // Runs last because it reads the up and down flags that CreateAppointmentElements has
            // just set on the in-view column.
            this.CreateMoreActivityIndicatorElements( oldElements );
        }

        #endregion // PositionChildElements
		#endregion Base Class Overrides

        #region CalculateTotalPossibleColumns

        /// <summary>
        /// Returns how many columns the day view would show if each column had the given width.
        /// </summary>
        private int CalculateTotalPossibleColumns(int columnWidth)
        {
            return this.DayView.GetInViewColumnCount(columnWidth);
        }
        #endregion // CalculateTotalPossibleColumns

        #region CreateElements Methods

        #region CreateTimeSlotElements

        /// <summary>
        /// Builds one child per visible time slot, stacking them downward from the top of the area
        /// inside the borders.
        /// </summary>
        private void CreateTimeSlotElements( UIElementsCollection oldElements )
        {
            UltraDayView    dayView         = this.DayView;
            Rectangle       rect            = this.RectInsideBorders;
            // timeSlotIndex is the slot's index across all time slots, while i counts only the
            // visible rows.
            int             timeSlotIndex   = dayView.FirstVisibleTimeSlotIndex;
            Rectangle       slotRect;

            // Create slot elements for each time slot.
            for (int i = 0; i < dayView.TotalVisibleTimeSlots; i++)
            {
                // Retrieve an exiting element, if available.
                TimeSlotUIElement slotElement = (TimeSlotUIElement)ExtractExistingElement(
                    oldElements, typeof(TimeSlotUIElement), true);

                // Create a new element or reinit an existing one.
                if (slotElement == null || dayView.IsStateActive(UltraWinSchedule.UltraDayViewState.SelectingTimeSlots) || dayView.IsStateActive(UltraWinSchedule.UltraDayViewState.DraggingAppointments))
                {
                    // While time slots are being selected or appointments dragged, a fresh element
                    // is always created even if an old one could be reused.
                    slotElement = new TimeSlotUIElement(this, timeSlotIndex, i == 0, this.IsFirstVisibleDay);
                }
                else
                {
                    // A reused element is reinitialized with the new slot index and first-row and
                    // first-day flags.
                    slotElement.Initialize(timeSlotIndex, i == 0, this.IsFirstVisibleDay);
                }

                // Calculate the rect for the slot.
                slotRect = rect;
                // Rows have a fixed height: with TimeSlotHeight 20 the fourth visible row (i = 3)
                // starts 60 pixels below the top.
                slotRect.Y += i * dayView.TimeSlotHeight;
                slotRect.Height = dayView.TimeSlotHeight;

                // Position the element.
                slotElement.Rect = slotRect;

                // Add the element to our child collection.
                this.ChildElements.Add(slotElement);

                // Here to keep track of the overall row index.
                timeSlotIndex++;
            }
        }
        #endregion CreateTimeSlotElements
        
            #region CreateAppointmentElements
        /// <summary>
        /// Gathers the appointments for this day and owner, assigns each to a side-by-side column
        /// so overlapping ones sit next to each other, and creates their elements, shadows and
        /// selection handles; appointments outside the visible rows only set the more-items flags.
        /// </summary>
        private void CreateAppointmentElements(UIElementsCollection oldElements)
        {
            UltraDayView dayView            = this.DayView;
            UltraCalendarInfo calendarInfo  = dayView.CalendarInfo;
            DateTime logicalDate            = (DateTime)this.PrimaryContext;
            DateTime logicalDayExtentStart;
            DateTime logicalDayExtentEnd;

            // The logical day extent may cross midnight when the calendar uses a logical day
            // offset, so start and end can fall on different dates.
            calendarInfo.GetLogicalDayExtent(logicalDate, out logicalDayExtentStart, out logicalDayExtentEnd);

            Rectangle rect                  = this.RectInsideBorders;
            bool isOffice2007               = dayView.ViewStyleResolved == ViewStyle.Office2007;

            AppointmentsSubsetCollection appts;
 
            // When printing, the extent is narrowed to the time of day of the first and last
            // visible slots.
            if (dayView.IsPrint)
            {
                // With no visible slots there is nothing to lay out, and the slot lookups below
                // would have no slot to read.
                if (dayView.TotalVisibleTimeSlots == 0)
                        return;

                DateTime tempDateTime;

                tempDateTime = dayView.FirstVisibleTimeSlot.StartTime;
                // A slot whose time of day is earlier than the logical day start lies on the
                // extent's end date; for example with a logical day of 06:00 to 06:00 the next
                // day, a first slot at 02:00 belongs to the second date.
                if (tempDateTime.TimeOfDay >= logicalDayExtentStart.TimeOfDay)
                {
                    tempDateTime = logicalDayExtentStart.Date;
                    logicalDayExtentStart = tempDateTime.Add(dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay);

                }
                else
                {
                    // First visible slot falls after midnight within the logical day, so its time
                    // is applied to the end date.
                    tempDateTime = logicalDayExtentEnd.Date;
                    logicalDayExtentStart = tempDateTime.Add(dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay);
                }

                // The end of the range comes from the last visible slot's end time, placed on the
                // start or end date by the same rule.
                TimeSlot last = dayView.TimeSlots[dayView.LastVisibleTimeSlotIndex];
                // A last slot starting before the first visible slot has wrapped past midnight and
                // so lies on the end date.
                if (last.StartTime >= dayView.FirstVisibleTimeSlot.StartTime)
                {
                    tempDateTime = logicalDayExtentStart.Date;
                    tempDateTime = tempDateTime.Add(last.EndTime.TimeOfDay);
                    // The end is pushed out by 600000000 ticks, one minute, past the last slot's
                    // end time.
                    logicalDayExtentEnd = tempDateTime.Add(new TimeSpan(600000000));
                }
                else
                {
                    tempDateTime = logicalDayExtentEnd.Date;
                    tempDateTime = tempDateTime.Add(last.EndTime.TimeOfDay);
                    logicalDayExtentEnd = tempDateTime.Add(new TimeSpan(600000000));

                }

            }

            // With any grouping, each day element belongs to one owner and only shows that owner's
            // appointments.
            bool filterByOwner             = dayView.GroupingStyle != DayViewGroupingStyle.NoGrouping;
            Owner owner                    = this.Owner; 
            bool isPrint                   = dayView.IsPrint;            

            // Printing fetches appointments by the narrowed time range; otherwise the whole day's
            // appointments are used.
            if (dayView.IsPrint)
            {
                appts = calendarInfo.GetAppointmentsInRange(logicalDayExtentStart, logicalDayExtentEnd);
            }
            else
            {
                appts = calendarInfo.GetDay(logicalDate.Date, true).Appointments;
            }


            int validAppointmentCount       = 0;
            // One extra entry is left so the auto-created appointment can be appended after all of
            // the day's appointments.
            ApptHelper[] visibleAppts       = new ApptHelper[appts.Count + 1];
            // Single-owner list in the form IsAssociatedWithOwners takes.
            Owner[] applicableOwners        =
                new Owner[] { owner };

            foreach (Appointment appt in appts)
            {
                // An appointment is kept only if it is visible, belongs to this owner when
                // grouping is on, and is not shown in the all-day event area.
                if (appt.VisibleResolved)
                {
                    if (!filterByOwner || appt.IsAssociatedWithOwners(applicableOwners) == true)
                    {
                        if (dayView.DisplayAppointmentInAllDayEventArea(appt) == false)
                        {
                            visibleAppts[validAppointmentCount] = new ApptHelper(dayView, appt, (DateTime)this.PrimaryContext);
                            validAppointmentCount++;
                        }
                    }
                }
            }

            // Free up resources now
            //
            if (isPrint)
                appts.Dispose();

            // Add the auto-created appointment, if we have one.
            //
            Appointment autoAppt = dayView.AutoCreatedAppointment;

            // The auto-created appointment is not in the day's collection, so it is tested
            // separately with the same owner and all-day checks.
            if (autoAppt != null)
            {
                if (!filterByOwner || autoAppt.IsAssociatedWithOwners(applicableOwners))
                {
                    // It must also overlap the logical day extent, otherwise it belongs to another
                    // day.
                    if (!dayView.DisplayAppointmentInAllDayEventArea(autoAppt) &&
                        !(logicalDayExtentStart > autoAppt.EndDateTime || logicalDayExtentEnd < autoAppt.StartDateTime))
                    {
                        visibleAppts[validAppointmentCount] = new ApptHelper(dayView, autoAppt, (DateTime)this.PrimaryContext);
                        validAppointmentCount++;
                    }
                }
            }

            // Nothing further is created when no appointment qualifies, so no more-items flags are
            // set either.
            if (validAppointmentCount == 0)
                return;

            // Build up cunsumption information.
            //
            TimeSlotHelper[] timeSlots = new TimeSlotHelper[dayView.TimeSlots.Count];

            // One helper per time slot in the whole collection, not only the visible ones, because
            // appointment slot indexes cover the full day.
            for (int i = 0; i < dayView.TimeSlots.Count; i++)
            {
                try
                {
                    timeSlots[i] = new TimeSlotHelper();
                }
                catch
                {
                }
            }

            // Consume appointments for all time slots.
            //
            for (int i = 0; i < validAppointmentCount; i++)
            {
                try
                {
                    ApptHelper apptHelper = visibleAppts[i];

                    // Determine which column to use.
                    //
                    int column = 0;
                    // Greedy placement: the column is the highest first free column over all slots
                    // the appointment covers, so it is free in every one of them. For example, if
                    // the slots return 0, 1 and 0, the appointment takes column 1.
                    for (int j = apptHelper.StartingTimeSlot; j <= apptHelper.EndingTimeSlot; j++)
                    {
                        try
                        {
                            // In Office2007 a column also counts as free when its occupant does
                            // not overlap this appointment in minutes; otherwise only empty
                            // entries are free.
                            int firstFreeColumn = timeSlots[j].GetFirstFreeColumn(apptHelper, isOffice2007);
                            if (column < firstFreeColumn)
                                column = firstFreeColumn;
                        }
                        catch
                        {
                        }
                    }

                    // Add the appointment to all slots involved.
                    //
                    for (int j = apptHelper.StartingTimeSlot; j <= apptHelper.EndingTimeSlot; j++)
                    {
                        try
                        {
                            // The appointment is recorded in the chosen column of each covered
                            // slot, which later appointments then see as taken.
                            timeSlots[j].AddAppt(apptHelper, column);
                            apptHelper.TimeSlotColumn = column;
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            // Determine how many columns we need for each appointment across all of its
            // intervening time slots.
            //
            for (int i = 0; i < validAppointmentCount; i++)
            {
                try
                {
                    ApptHelper apptHelper = visibleAppts[i];

                    // An appointment's column count is the widest any of its slots gets; with
                    // maximum used columns of 0, 2 and 1 in its slots, the count becomes 3.
                    for (int j = apptHelper.StartingTimeSlot; j <= apptHelper.EndingTimeSlot; j++)
                    {
                        try
                        {
                            apptHelper.SetLargestColumnCount(
                                timeSlots[j].GetMaxUsedColumn(apptHelper, isOffice2007) + 1);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            // Now go through all appointments, and determine if any overlaps occur.
            // Force all overlaps to be drawn using the same number of size.
            //
            bool modified = false;
            int slots;
            // Overlapping appointments are made to share the largest column count among them;
            // counts only rise and are bounded by MAX_TIME_SLOT_COLUMNS, so passes repeat until
            // one raises none and the loop ends.
            do
            {
                try
                {
                    modified = false;
                    for (int i = 0; i < validAppointmentCount; i++)
                    {
                        try
                        {
                            ApptHelper apptHelper = visibleAppts[i];

                            // Parse all slots where this appointment is involved.
                            //
                            for (int j = apptHelper.StartingTimeSlot; j <= apptHelper.EndingTimeSlot; j++)
                            {
                                try
                                {
                                    TimeSlotHelper timeSlotHelper = timeSlots[j];

                                    // Parse all appointments in this slot.
                                    //
                                    slots = timeSlotHelper.GetMaxUsedColumn(apptHelper, isOffice2007) + 1;
                                    // Only entries up to the slot's maximum used column are
                                    // examined, and empty entries are skipped.
                                    for (int k = 0; k < slots; k++)
                                    {
                                        try
                                        {
                                            ApptHelper otherApptHelper = timeSlotHelper.Appts[k];

                                            // Avoid null pointers and self references.
                                            //
                                            if (otherApptHelper == apptHelper || otherApptHelper == null)
                                                continue;

                                            // Both conditions are needed: adjacent columns in a
                                            // slot may not overlap in time in the Office2007
                                            // style.
                                            if (otherApptHelper.LargestColumnCount > apptHelper.LargestColumnCount &&
                                                TimeSlotHelper.DoDateRangesIntersect(otherApptHelper, apptHelper))
                                            {
                                                // SetLargestColumnCount only raises the value, and
                                                // is only called when the other count is larger, so
                                                // this always records that a change happened.
                                                modified = apptHelper.SetLargestColumnCount(otherApptHelper.LargestColumnCount);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
            while (modified == true);

            // Position the appointments and create the elements
            //
            InViewColumn inViewColumn = this.InViewColumn;
            bool isShadowApptVisible = dayView.AppointmentShadowVisibleResolved;
            int spacing = INTER_APPT_SPACING;
            int apptOffset = this.AppointmentPadding;

            // Two passes: the first adds unselected appointments in order, the second adds
            // selected ones in reverse order, so selected elements always come after all
            // unselected ones in the child collection.
            for (int pass = 0; pass < 2; pass++)
            {
                try
                {
                    bool pass2 = pass == 0 ? false : true;
                    int startIndex;
                    int endIndex;
                    int increment;

                    if (pass == 0)
                    {
                        startIndex = 0;
                        endIndex = validAppointmentCount;
                        increment = 1;
                    }
                    else
                    {
                        startIndex = validAppointmentCount - 1;
                        endIndex = -1;
                        increment = -1;
                    }

                    for (int i = startIndex; i != endIndex; i += increment)
                    {
                        try
                        {
                            ApptHelper apptHelper = visibleAppts[i];

                            // Each appointment is handled in exactly one of the two passes,
                            // according to its selection state.
                            if (apptHelper.Appt.Selected != pass2)
                                continue;

                            // If visible, create element.
                            //
                            if (apptHelper.IsVisible && apptHelper.TimeSlotColumn > -1)
                            {
                                // See if we can extract an existing element.
                                //
                                AppointmentUIElement apptElement = null;
                                // While an appointment is being resized, existing elements are not
                                // reused and new ones are built.
                                if (!dayView.IsStateActive(UltraDayViewState.ResizingAppointment))
                                {
                                    apptElement = (AppointmentUIElement)ExtractExistingElement(
                                        oldElements, typeof(AppointmentUIElement), true);
                                }

                                if (apptElement == null)
                                {
                                    apptElement = new AppointmentUIElement(this, visibleAppts[i].Appt);
                                }
                                else
                                {
                                    apptElement.Initialize(visibleAppts[i].Appt);
                                }

                                // Calculate their appointment's rect.
                                //
                                Rectangle r = rect;

                                // Split total width among all the columns.
                                //
                                int[] columnWidths = this.GetAppointmentColumnWidths(
                                    r.Width - apptOffset, visibleAppts[i].LargestColumnCount);

                                // Adjust the rect's horizontal region based off the column widths.
                                //
                                if (visibleAppts[i].TimeSlotColumn != 0)
                                    r.X += this.GetWidthOfPreviousColumns(columnWidths, visibleAppts[i].TimeSlotColumn);

                                // Outside Office2007 the block starts one pixel further right.
                                if (!isOffice2007)
                                {
                                    r.X += 1;
                                    r.Width -= 1;
                                }

                                // The width is that of the appointment's own column, computed from
                                // its largest column count.
                                r.Width = columnWidths[visibleAppts[i].TimeSlotColumn];
                                // Each earlier column also adds the four pixel gap; with widths
                                // 31, 31, 30, column 2 starts 31 + 31 + 8 = 70 pixels to the
                                // right.
                                r.X += spacing * visibleAppts[i].TimeSlotColumn;

                                // Vertical position in totally unrelated to the columns. Now it is based
                                // on the number of time slots that are skipped by the first of the 
                                // visible slots.
                                //
                                r.Y += (visibleAppts[i].StartingTimeSlot -
                                    dayView.FirstVisibleTimeSlotIndex) * dayView.TimeSlotHeight;
                                // The vertical offset counts the rows between the first visible
                                // slot and the appointment's first slot, then moves up one pixel.
                                r.Y -= 1;

                                int top;

                                // In Office2007 the height follows the exact start and end
                                // minutes; other styles use whole slots.
                                r.Height = GetAppointmentHeight(visibleAppts[i], dayView, isOffice2007, out top);

                                // Only the Office2007 view style uses the calculated top.
                                if (isOffice2007)
                                    r.Y = top;

                                // In Office2007 the shadow is added before the appointment
                                // element; the other styles add shadows after it, and only for
                                // unselected appointments.
                                apptElement.Rect = r;

                                // Add the shadow elements.
                                //
                                if (isOffice2007 &&
                                    isShadowApptVisible == true)
                                {
                                    this.CreateAppointmentShadowElements(
                                        oldElements, apptElement, isOffice2007);
                                }

                                // Add to our child collection.
                                //
                                this.ChildElements.Add(apptElement);

                                // Add selection highlight elements if appointment is selected.
                                //
                                if (visibleAppts[i].Appt.Selected)
                                {
                                    // Selected appointments get top and bottom handle elements,
                                    // except locked ones in the Office2007 style.
                                    if (!isOffice2007 || !visibleAppts[i].Appt.LockedResolved)
                                    {
                                        // A handle is added only on a side where the appointment
                                        // element has a border.
                                        Border3DSide borders = apptElement.BorderSides;
                                        bool top_computed = (borders & Border3DSide.Top) == Border3DSide.Top;
                                        bool bottom_computed = (borders & Border3DSide.Bottom) == Border3DSide.Bottom;

                                        // Top-frame
                                        //
                                        AppointmentSelectedUIElement selectedElement =
                                            (AppointmentSelectedUIElement)ExtractExistingElement(oldElements,
                                            typeof(AppointmentSelectedUIElement), true);

                                        // A reused element only needs its appointment replaced;
                                        // its bounds are set below.
                                        if (selectedElement == null)
                                            selectedElement = new AppointmentSelectedUIElement(this, visibleAppts[i].Appt);
                                        else
                                            selectedElement.Appointment = visibleAppts[i].Appt;

                                        if (isOffice2007)
                                        {
                                            // Office2007 uses a square grab handle centered
                                            // horizontally and sitting half above the top edge.
                                            r = apptElement.Rect;
                                            r.Y -= ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2;

                                            r.X += (apptElement.Rect.Width / 2) - (ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2);

                                            r.Width = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;

                                            r.Height = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                                        }
                                        else
                                        {
                                            // Other styles use a strip COLOR_BAR_WIDTH high that
                                            // ends on the appointment's top row.
                                            r = apptElement.Rect;
                                            r.Y -= (TimeSlotUIElement.COLOR_BAR_WIDTH - 1);
                                            r.Height = TimeSlotUIElement.COLOR_BAR_WIDTH;
                                        }

                                        selectedElement.Rect = r;
                                        // The top handle is still taken from the old elements and
                                        // positioned when there is no top border, but it is only
                                        // added to the children when there is one.
                                        if (top_computed)
                                            this.ChildElements.Add(selectedElement);


                                        // Bottom-frame
                                        //
                                        selectedElement = (AppointmentSelectedUIElement)ExtractExistingElement(oldElements,
                                            typeof(AppointmentSelectedUIElement), true);

                                        if (selectedElement == null)
                                            selectedElement = new AppointmentSelectedUIElement(this, visibleAppts[i].Appt);
                                        else
                                            selectedElement.Appointment = visibleAppts[i].Appt;

                                        if (isOffice2007)
                                        {

                                            r = apptElement.Rect;
                                            // The bottom handle is placed on the appointment's
                                            // last pixel row, half below it in Office2007.
                                            r.Y = apptElement.Rect.Bottom - 1;
                                            r.Y -= ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2;

                                            r.X += (apptElement.Rect.Width / 2) - (ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2);

                                            r.Width = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;

                                            r.Height = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                                        }
                                        else
                                        {
                                            r = apptElement.Rect;
                                            // Other styles use a strip starting on the last row
                                            // and extending COLOR_BAR_WIDTH downward.
                                            r.Y = r.Bottom - 1;
                                            r.Height = TimeSlotUIElement.COLOR_BAR_WIDTH;
                                        }

                                        selectedElement.Rect = r;
                                        if (bottom_computed)
                                            this.ChildElements.Add(selectedElement);
                                    }
                                }
                                else if (isShadowApptVisible == true && isOffice2007 == false)
                                {
                                    // Unselected appointments in non-Office2007 styles get
                                    // separate bottom and right shadows.
                                    this.CreateAppointmentShadowElements(
                                        oldElements, apptElement, false);
                                }
                            }

                            // Check for indicator to show.
                            //
                            if (visibleAppts[i].IsVisible == false)
                            {
                                // A hidden appointment that ends before the first visible slot
                                // lies above the view; any other hidden one is treated as below
                                // it.
                                if (visibleAppts[i].EndingTimeSlot < dayView.FirstVisibleTimeSlotIndex)
                                {
                                    // Office2007 keeps the flags per in-view column, read later by
                                    // CreateMoreActivityIndicatorElements; other styles set them
                                    // on the control.
                                    if (isOffice2007)
                                        inViewColumn.ShowMoreItemsUpIndicator = true;
                                    else
                                        dayView.ShowMoreItemsUpIndicator = true;
                                }
                                else
                                {
                                    if (isOffice2007)
                                        inViewColumn.ShowMoreItemsDownIndicator = true;
                                    else
                                        dayView.ShowMoreItemsDownIndicator = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }
            #endregion CreateAppointmentElements

            #region CreateAppointmentShadowElements

        /// <summary>
        /// Adds shadow elements for one appointment element, reusing old shadow elements where
        /// possible; positions come from AppointmentShadowUIElement.GetRect for each edge.
        /// </summary>
        private void CreateAppointmentShadowElements(UIElementsCollection oldElements,
            AppointmentUIElement appointmentElement, bool isOffice2007)
        {
            Appointment appt = appointmentElement.Appointment;

            // Office2007 uses one shadow covering the bottom and right edges together.
            if (isOffice2007)
            {
                // Bottom & Right Shadow
                //

                // See if we can extract an existing element.
                //
                AppointmentShadowUIElement shadowElementBottomRight =
                    ExtractExistingElement(oldElements,
                    typeof(AppointmentShadowUIElement), true) as AppointmentShadowUIElement;

                // A reused shadow is reinitialized with the current appointment and edge.
                if (shadowElementBottomRight == null)
                {
                    shadowElementBottomRight =
                        new AppointmentShadowUIElement(this, appt,
                        Infragistics.Win.UltraWinSchedule.UIElementShadowPosition.BottomAndRightEdge);
                }
                else
                {
                    shadowElementBottomRight.Initialize(appt,
                        Infragistics.Win.UltraWinSchedule.UIElementShadowPosition.BottomAndRightEdge);
                }

                shadowElementBottomRight.Rect =
                    AppointmentShadowUIElement.GetRect(appointmentElement,
                    Infragistics.Win.UltraWinSchedule.UIElementShadowPosition.BottomAndRightEdge);

                // Add to our child collection.
                //
                this.ChildElements.Add(shadowElementBottomRight);
            }
            else
            {
                // Bottom Shadow
                //

                // See if we can extract an existing element.
                //
                AppointmentShadowUIElement shadowElementBottom =
                    ExtractExistingElement(oldElements,
                    typeof(AppointmentShadowUIElement), true) as AppointmentShadowUIElement;

                // Other styles use two separate shadows, one per edge, each taken from the old
                // elements in turn.
                if (shadowElementBottom == null)
                {
                    shadowElementBottom =
                        new AppointmentShadowUIElement(this, appt,
                        UIElementShadowPosition.BottomEdge);
                }
                else
                {
                    shadowElementBottom.Initialize(appt,
                        UIElementShadowPosition.BottomEdge);
                }

                // Right Shadow
                //

                // See if we can extract an existing element.
                //
                AppointmentShadowUIElement shadowElementRight =
                    ExtractExistingElement(oldElements,
                    typeof(AppointmentShadowUIElement), true) as AppointmentShadowUIElement;

                if (shadowElementRight == null)
                {
                    shadowElementRight =
                        new AppointmentShadowUIElement(this, appt,
                        UIElementShadowPosition.RightEdge);
                }
                else
                {
                    shadowElementRight.Initialize(appt,
                        UIElementShadowPosition.RightEdge);
                }

                // Both bounds are computed from the appointment element's bounds, so the
                // appointment's Rect must be set before this method is called.
                shadowElementBottom.Rect =
                    AppointmentShadowUIElement.GetRect(appointmentElement,
                    UIElementShadowPosition.BottomEdge);

                shadowElementRight.Rect =
                    AppointmentShadowUIElement.GetRect(appointmentElement,
                    UIElementShadowPosition.RightEdge);

                // Add to our child collection.
                //
                this.ChildElements.Add(shadowElementBottom);
                // Shadows are added after the appointment element in this path.
                this.ChildElements.Add(shadowElementRight);
            }
        }
            #endregion CreateAppointmentShadowElements

            #region GetAppointmentColumnWidths
        /// <summary>
        /// Splits a width among columns, leaving INTER_APPT_SPACING between neighbors; expects
        /// totalColumns of at least one.
        /// </summary>
        private int[] GetAppointmentColumnWidths(int totalAvailableWidth, int totalColumns)
        {
            int[] columnWidths = new int[totalColumns];
            // The gaps come off first; 100 pixels in 3 columns leaves 100 - 2 * 4 = 92 for the
            // columns.
            totalAvailableWidth -= (totalColumns - 1) * INTER_APPT_SPACING;
            // Each column gets the even share, at least one pixel: 92 / 3 = 30.
            int minWidth = Math.Max( 1, totalAvailableWidth / totalColumns );
            int leftOver;

            for (int i = 0; i < totalColumns; i++)
            {
                columnWidths[i] = minWidth;
            }

            // The remainder goes one pixel at a time to the first columns: 92 % 3 = 2, giving 31,
            // 31, 30.
            leftOver = totalAvailableWidth % totalColumns;

            if (leftOver != 0)
            {
                for (int i = 0; i < leftOver; i++)
                {
                    columnWidths[i] += 1;
                }
            }

            return columnWidths;
        }
            #endregion GetAppointmentColumnWidths

            #region GetWidthOfPreviousColumns
        /// <summary>
        /// Adds up the widths of all columns left of the given one; column 0 gets 0, and the caller
        /// adds the gaps separately.
        /// </summary>
        private int GetWidthOfPreviousColumns(int[] columWidths, int currentColumn)
        {
            int previousColumnWidth     = 0;

            for (int i = 0; i < currentColumn; i++)
            {
                previousColumnWidth     += columWidths[i];
            }

            return previousColumnWidth;
        }
            #endregion GetWidthOfPreviousColumns

            #region InvertColumnBorders
        /// <summary>
        /// Draws or erases the preview column borders by inverting screen pixels, so calling it
        /// twice with the same count leaves the screen unchanged; every drawing call is paired with
        /// an erasing one.
        /// </summary>
        private void InvertColumnBorders()
        {
            // A count below one means no resize drag is in progress, which is why ApplyAdjustment
            // resets the counts to zero.
            if (this.resizeColumnCount < 1)
                return;

            UltraDayView dayView = this.DayView;
            MainUIElement mainElement = this.GetAncestor( typeof( MainUIElement ) ) as MainUIElement;

            // Without a main element there is no area to draw in.
            if ( mainElement == null )
                return;
            
            Rectangle       rect        = this.Rect;
            Rectangle       rect2       = mainElement.RectInsideBorders;

            // The border area starts after the time slot descriptor area and spans DayAreaWidth,
            // the width shared by all day columns.
            rect2.X += dayView.TimeSlotDescriptorAreaMetrics.ContainerWidth;
            rect2.Width = dayView.DayAreaWidth;
            // Each border is two pixels wide and reaches from the top of the main area down to
            // this element's bottom.
            rect.Width = 2;
            rect.Height = rect.Bottom - rect2.Top;
            rect.Y = rect2.Y;

            // Borders are spread evenly across the day area: with width 600 and 3 columns they sit
            // 2 pixels left of offsets 200, 400 and 600.
            for(int i = 1; i <= this.resizeColumnCount; i++)
            {
                // All calculations are based on the DayAreaWidth itself.
                rect.X = rect2.Left - 2 + rect2.Width * i / resizeColumnCount;
                this.InvertRect( rect );
            }
        }
        #endregion InvertColumnBorders

            #region CreateMoreActivityIndicatorElements
        /// <summary>
        /// Adds the Office2007 arrows that show more appointments above or below the visible rows,
        /// based on the flags set during appointment layout.
        /// </summary>
        private void CreateMoreActivityIndicatorElements(UIElementsCollection oldElements)
        {
            UltraDayView dayView    = this.DayView;

            // Other view styles show these indicators on the control and create nothing here.
            if (dayView.ViewStyleResolved != ViewStyle.Office2007)
                return;

            Rectangle dayRect       = this.RectInsideBorders;
            InViewColumn column     = this.InViewColumn;
            VisibleDay day          = this.VisibleDay;
            Size size               = Office2007MoreItemsIndicatorUIElement.elementSize;
            int timeSlotHeight      = dayView.TimeSlotHeight;

            // The up arrow is centered in the height of the first row; with rows 20 high and an
            // arrow 16 high its top is 10 - 8 = 2 pixels below the day's top.
            if (column.ShowMoreItemsUpIndicator)
            {
                Office2007MoreItemsIndicatorUIElement element = null;
                element = ExtractExistingElement(oldElements, typeof(Office2007MoreItemsIndicatorUIElement), true) as Office2007MoreItemsIndicatorUIElement;
                if (element == null)
                    element = new Office2007MoreItemsIndicatorUIElement(this, true, day.Date);
                else
                    element.Initialize(true, day.Date);

                Rectangle elementRect = dayRect;
                elementRect.Size = size;

                // Arrows sit 5 pixels in from the right edge of the day.
                elementRect.X = dayRect.Right - (size.Width + 5);

                elementRect.Y = dayRect.Top + timeSlotHeight / 2 - (size.Height / 2);
                element.Rect = elementRect;

                this.ChildElements.Add(element);
            }

            // The down arrow uses the same rule against the bottom edge, centered in the last
            // row's height.
            if (column.ShowMoreItemsDownIndicator)
            {
                Office2007MoreItemsIndicatorUIElement element = null;
                element = ExtractExistingElement(oldElements, typeof(Office2007MoreItemsIndicatorUIElement), true) as Office2007MoreItemsIndicatorUIElement;
                if (element == null)
                    element = new Office2007MoreItemsIndicatorUIElement(this, false, day.Date);
                else
                    element.Initialize(false, day.Date);

                Rectangle elementRect = dayRect;
                elementRect.Size = size;

                elementRect.X = dayRect.Right - (size.Width + 5);
                
                elementRect.Y = dayRect.Bottom - (timeSlotHeight / 2) - (size.Height / 2);
                element.Rect = elementRect;

                this.ChildElements.Add(element);
            }
        }
        #endregion CreateMoreActivityIndicatorElements

        #endregion CreateElements Methods

        #region Internal methods

            #region SetPrimaryContext
        /// <summary>
        /// Replaces the primary context, which the Date and VisibleDay properties read through
        /// GetContext.
        /// </summary>
        internal void SetPrimaryContext(object context)
        {
            this.PrimaryContext = context;
        }
        #endregion SetPrimaryContext

        /// <summary>
        /// Retargets a reused element to another date and owner.
        /// </summary>
        internal void Initialize(DateTime date, Owner owner)
        {
			// The cached accessible object holds a name and description built from the old date
			// and owner, so it is dropped and rebuilt on next access.
			this.accessibleInstance = null;

            this.PrimaryContext = date;
            this.owner = owner;
        }

        /// <summary>
        /// Tests only the horizontal position by pairing it with the element's top; an element with
        /// zero height never contains any point.
        /// </summary>
        internal bool IsXCoordinateInElement(int xCoordinate)
        {
            Rectangle rect = this.Rect;

            return rect.Contains(xCoordinate, this.Rect.Top);
        }

        /// <summary>
        /// Tests only the vertical position by pairing it with the element's left edge.
        /// </summary>
        internal bool IsYCoordinateInElement(int yCoordinate)
        {
            Rectangle rect = this.Rect;

            return rect.Contains(this.Rect.Left, yCoordinate);
        }
        
        #endregion Internal methods

        #region Internal properties

            #region Date
        /// <summary>
        /// Returns the date for the element.
        /// </summary>
        public DateTime Date
        {
            // Any time of day in the primary context is dropped.
            get { return ((DateTime)this.GetContext(typeof(System.DateTime))).Date; }
        }
        #endregion Date

            #region Owner
        /// <summary>
        /// Returns the associated owner.
        /// </summary>
        public Owner Owner
        {
            get { return this.owner; }
        }
        #endregion Owner

            #region DayView
        /// <summary>
        /// Returns the parent UltraDayView control.
        /// </summary>
        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }
        #endregion DayView

            #region IsFirstVisibleDay
        /// <summary>
        /// Set by the owner of the layout; read when initializing time slot children.
        /// </summary>
        internal bool IsFirstVisibleDay
        {
            get { return this.isFirstVisibleDay; }
            set { this.isFirstVisibleDay = value; }
        }
        #endregion IsFirstVisibleDay

            #region VisibleDay
        /// <summary>
        /// Looks up this element's day in the control's visible days by its date.
        /// </summary>
        internal VisibleDay VisibleDay
        {
            get
            {
                DateTime date = ((DateTime)this.GetContext(typeof(System.DateTime))).Date;

                return this.DayView.VisibleDays[date];
            }
        }
        #endregion VisibleDay

            #region InViewColumn
        /// <summary>
        /// Holds the in-view column this element lays out, as assigned from outside; the Office2007
        /// indicator flags live on it.
        /// </summary>
        internal InViewColumn InViewColumn
        {
            get { return this.inViewColumn; }
            set { this.inViewColumn = value; }
        }
        #endregion InViewColumn

            #region AssociatedAllDayEventAreaDayElement
        /// <summary>
        /// Returns the associated AllDayEventAreaDayUIElement
        /// </summary>
        internal AllDayEventAreaDayUIElement AssociatedAllDayEventAreaDayElement
        {
            // Finds the all-day area element for the same day: under this element's group ancestor
            // matched by date and owner when appointment grouping is in effect, otherwise from the
            // control element matched by date alone; null when there is no such ancestor or match.
            get
            {                
                UltraDayView dayView = this.DayView;
                if (dayView == null)
                    return null;

                bool useGrouping = dayView.IsAppointmentGroupingInEffect;

                DateTime dateTime = this.Date;
                Owner owner = this.Owner;

                UIElement parent = useGrouping ? this.GetAncestor(typeof(GroupUIElement)) : this.ControlElement;
                if (parent != null)
                {
                    // Get the associated day element from the parent element.
                    object[] contexts = useGrouping ? new object[] { dateTime, owner } : new object[] { dateTime };

                    return parent.GetDescendant(typeof(AllDayEventAreaDayUIElement), contexts) as AllDayEventAreaDayUIElement;
                }

                return null;
            }
        }
        #endregion // AssociatedAllDayEventAreaDayElement

            #region UIRole
        /// <summary>
        /// Gets the UIRole that this element should use for its formatting.
        /// </summary>
        /// <value>The <see cref="T:Infragistics.Win.AppStyling.UIRole"/> to use to format the new item.</value>
        public override UIRole UIRole
        {
            get
            {
                // Days equal to today's date use the Today styling role, all others the Day role.
                UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
                UltraScheduleControlRoleBase role = control != null ? control.ScheduleControlRole : null;

                // Use the Today role if this day element represents today.
                //
                ScheduleControlBaseApplicationStylingRole enumRole = this.Date == DateTime.Today
                                                                     ? ScheduleControlBaseApplicationStylingRole.Today
                                                                     : ScheduleControlBaseApplicationStylingRole.Day;

                return role.GetRole(enumRole);
            }
        }
        #endregion UIRole

		#region AccessibilityInstance
		/// <summary>
		/// Returns the AccessibilityObject for this element.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			// Built on first access and cached until Initialize clears it.
			get
			{
				if (this.accessibleInstance == null)
				{
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_DayUIElement;

                    Owner owner = this.Owner;
					// An owner adds its resolved name in brackets; without one the description
					// simply ends after the short date.
					string ownerDescription = owner != null 
						? " [" + owner.NameResolved + "]"
						: String.Empty;
                    String name = SR.GetString("DayUIElementAccessibleObject_DisplayName");
					String shortDate = Date.ToShortDateString();
					String longDate = Date.ToLongDateString();
					// The accessible name is the long date, and the description combines the
					// localized label, the short date and the owner.
					String accessibleDescription = name + ": " + shortDate + " " + ownerDescription;

					this.accessibleInstance =
						new DayUIElementAccessibleObject(this, role, longDate, accessibleDescription);
				}
				return this.accessibleInstance.AccessibleObject;
			}
		}
		#endregion AccessibilityInstance

		#region IsAccessibleElement
		/// <summary>
		/// Returns true if this is an element that should be exposed to accessibility aids.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}
		#endregion IsAccessibleElement

        #endregion Internal properties

            #region AppointmentPadding
        /// <summary>
        /// Horizontal space taken from the day width before splitting it into appointment columns:
        /// the color bar width in classic styles, 8 pixels in Office2007.
        /// </summary>
        private int AppointmentPadding
        {
            get
            {
                if (this.DayView.ViewStyleResolved != ViewStyle.Office2007)
                    return TimeSlotUIElement.COLOR_BAR_WIDTH;
                
                return 8;
            }
        }
            #endregion AppointmentPadding

            #region GetAppointmentHeight

        /// <summary>
        /// Calculates the height of the specified appointment.
        /// </summary>
        /// <param name="appointmentHelper">Appointment helper</param>
        /// <param name="dayView">Parent DayView</param>
        /// <param name="isOffice2007">Indicates whether the Office2007 view style is in effect</param>
        /// <returns>height of the appointment</returns>
        /// <param name="top">The calculated top for Office2007 views.</param>
        private int GetAppointmentHeight(ApptHelper appointmentHelper, UltraDayView dayView, bool isOffice2007, out int top)
        {
            // top only matters to the Office2007 caller and stays 0 when no case below sets it.
            top = 0;

            Appointment appointment = appointmentHelper.Appt;
            if (appointment == null)
                return 0;

            int height  = 0;
            int slotHeight = dayView.TimeSlotHeight;

			// Classic styles use whole rows, clipped at the last visible row: slots 4 through 7 at
			// 20 pixels give 80.
			if (!isOffice2007)
			{
				if ( appointmentHelper.EndingTimeSlot > dayView.LastVisibleTimeSlotIndex )
				{
					height = ( dayView.LastVisibleTimeSlotIndex - appointmentHelper.StartingTimeSlot + 1 ) * slotHeight;
				}
				else
				{
					height = ( appointmentHelper.EndingTimeSlot - appointmentHelper.StartingTimeSlot + 1 ) * slotHeight;
				}
			}
			else
			{
				// The interval's numeric value is used as minutes here, matching the minute
				// offsets used elsewhere.
				int intervalInt = (int)dayView.TimeSlotInterval;

                UltraCalendarInfo info = dayView.CalendarInfo;

				DateTime startDateTime = appointment.StartDateTime;
				DateTime endDateTime = appointment.EndDateTime;

				// Calculate number of pixels per minute
				double pixelsPerMinute = (double)slotHeight / (double)intervalInt;

				// Get the slot at the start of this appointment
				TimeSlot prevSlot = dayView.TimeSlots[appointmentHelper.StartingTimeSlot];

				// Get the element of the first visible slot
				TimeSlot visSlot = dayView.FirstVisibleTimeSlot;
				// These lookups find time slot children already created in this layout pass.
				TimeSlotUIElement visSlotEl = this.GetDescendant(typeof(TimeSlotUIElement), visSlot) as TimeSlotUIElement;

				// Get the element of the last visible slot
				TimeSlot lastSlot = dayView.TimeSlots[dayView.LastVisibleTimeSlotIndex];
				TimeSlotUIElement lastSlotEl = this.GetDescendant(typeof(TimeSlotUIElement), lastSlot) as TimeSlotUIElement;

				// Check if inside visible area
				bool appStartInArea = startDateTime >= visSlotEl.StartDateTime && startDateTime < lastSlotEl.EndDateTime;

				// Check the hidden before area
				bool appStartBeforeArea = !appStartInArea && startDateTime < visSlotEl.StartDateTime;

                // The appointment starts on an earlier day, or before the first time slot
                // when the view starts on time slot zero.
                bool appStartDayChangeBeforeArea = 
                    startDateTime.Date < visSlotEl.StartDateTime.Date ||
                    visSlotEl != null &&
                    visSlotEl.TimeSlotIndex == 0 &&
                    startDateTime < visSlotEl.StartDateTime;

				// Get visible day extents
				DateTime logicalDate = this.Date;
				DateTime logicalDayExtentStart = logicalDate;
				DateTime logicalDayExtentEnd = logicalDate;
				info.GetLogicalDayExtent(logicalDate, out logicalDayExtentStart, out logicalDayExtentEnd);

				// Three cases set the top: the appointment begins on an earlier date or before
				// slot zero, it begins within the visible rows, or it begins above them on the
				// same day.
				int startOffset = 0;
				// For an earlier start the top is measured from the logical day start, so the
				// block extends above the first visible row by the hidden part of the day.
				if (appStartDayChangeBeforeArea)
				{
					if (visSlotEl != null)
					{
						// Measure from the start of the logical day.
						startDateTime = logicalDayExtentStart;
						// Whole minutes between the logical day start and the first visible slot,
						// truncated by the cast.
						startOffset = (int)(visSlotEl.StartDateTime.Subtract(startDateTime)).TotalMinutes;
						top = visSlotEl.Rect.Top;
                        top -= (int)(startOffset * pixelsPerMinute);
					}
				}
				else if (appStartInArea)
				{
					TimeSlotUIElement prevSlotEl = this.GetDescendant(typeof(TimeSlotUIElement), prevSlot) as TimeSlotUIElement;
					if (prevSlotEl != null)
					{
						// Worked case: a 09:15 start in a 09:00 slot whose top is 100, at 20
						// pixels per 30 minutes, gives 15 minutes, 10 pixels and a top of 110.
						startOffset = (int)(startDateTime.Subtract(prevSlotEl.StartDateTime)).TotalMinutes;
						top = prevSlotEl.Rect.Top;

						// Allow for subsequent time slots to be bigger if the interval is bigger so 
						// appointments line up with the grid correctly.
						bool isLastTimeSlot = prevSlot.Index == dayView.TimeSlots.Count - 1;
						// An appointment in the last time slot is aligned to that slot's top
						// without the minute offset.
						top += isLastTimeSlot ? 0 : (int)(startOffset * pixelsPerMinute);
					}
				}
				else if (appStartBeforeArea && visSlotEl != null)
				{
					// Same-day start above the visible rows: the top is placed above the first
					// visible row by the hidden minutes.
					startOffset = (int)(visSlotEl.StartDateTime.Subtract(startDateTime)).TotalMinutes;
					top = visSlotEl.Rect.Top;

					top -= (int)(startOffset * pixelsPerMinute);
				}				

				// Check if appointment ends after logical day extent
				bool endsAfterLogicalExtent = endDateTime > logicalDayExtentEnd;

				// Adjust if appointment ends after logical day extent
				if (endsAfterLogicalExtent)
					endDateTime = logicalDayExtentEnd;

				// Get the actual height of the appointment
                int actualHeight = (int)((int)endDateTime.Subtract(startDateTime).TotalMinutes * pixelsPerMinute);

				// Add 5 pixels when the appointment continues past the logical day
				if (endsAfterLogicalExtent)
					actualHeight += 5;

				// Worked case continued: 09:15 to 10:00 is 45 minutes, and 45 times two thirds of
				// a pixel gives 30 pixels.
				height = actualHeight;
			}

			// Every appointment is at least one row high, so a 5 minute appointment still gets a
			// full slot.
			height = Math.Max(height, slotHeight);

            return height;
        }                   

        /// <summary>
        /// Computes the logical day's start for a date by applying the calendar's logical day
        /// offset, and its end as that start plus the logical day duration.
        /// </summary>
        private void GetTimeSlotTimes(UltraDayView dayView,
           DateTime logicalDate,
           out DateTime firstSlotStartTime, out DateTime lastSlotEndTime)
        {
           UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
           DateTime firstSlotStart = logicalDate; // LogicalDayStart
           calendarInfo.ApplyLogicalDayOffset(ref firstSlotStart); // LogicalDayStart
           DateTime lastSlotEnd = firstSlotStart.Add(calendarInfo.LogicalDayDuration); // LogicalDayEnd

           firstSlotStartTime = firstSlotStart;
           lastSlotEndTime = lastSlotEnd;
        }

            #endregion GetAppointmentHeight

        #region Nested Classes

            #region ApptHelper
        // User defined helper class
        //
        private class ApptHelper
        {
            /// <summary>
            /// Layout record for one appointment on this day: the range of slots it covers, the
            /// column it was given and how many columns its overlap group needs.
            /// </summary>
            internal UltraDayView DayView;
            internal Appointment Appt;
            /// <summary>
            /// Inclusive slot indexes across all time slots, not only the visible ones.
            /// </summary>
            internal int StartingTimeSlot;
            internal int EndingTimeSlot;
            internal int TotalTimeSlots;
            /// <summary>
            /// -1 until a column is assigned; appointment elements are created only for values
            /// above -1.
            /// </summary>
            internal int TimeSlotColumn = -1;
            /// <summary>
            /// Only ever raised through SetLargestColumnCount.
            /// </summary>
            private int largestColumnCount;

            // Minutes into the logical day at which the appointment starts and ends,
            // used to determine overlaps in the Office2007 view style.
            internal int StartTimeOffset, EndTimeOffset;

            /// <summary>
            /// The slot range and minute offsets are computed once here, relative to the date
            /// passed in.
            /// </summary>
            internal ApptHelper( UltraDayView dayView, Appointment appt, DateTime date )
            {
                this.DayView = dayView;
                this.Appt = appt;
                this.SetStartingAndEndingTimeSlots( date );
                this.TotalTimeSlots = this.EndingTimeSlot - this.StartingTimeSlot + 1;
            }

            /// <summary>
            /// Calculates the starting and ending time slots.
            /// </summary>
            private void SetStartingAndEndingTimeSlots( DateTime date )
            {
                int sts; // Starting time slot
                int ets; // Ending time slot

                // Get the time slot range
                UltraDayView dayView = this.DayView;
                UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
                // The day view maps the appointment to the first and last slot it occupies on this
                // date.
                dayView.GetTimeSlotIndexForAppointmentOnDate( this.Appt, date, out sts, out ets );

                this.StartingTimeSlot = sts;
                this.EndingTimeSlot = ets;


                // Calculate how far into the logical day the appointment should start and end.
                int startOffset = 0, endOffset = 0;

                // Minute offsets are only used for Office2007 overlap tests; other styles leave
                // both at zero.
                if (dayView.ViewStyleResolved == ViewStyle.Office2007)
                {
                    // Start of the logical day for the date, shifted by the calendar's logical day
                    // offset.
                    DateTime logicalDayStart = date.Add(calendarInfo.LogicalDayOffset);

                    DateTime apptStart = this.Appt.StartDateTime;
                    TimeSpan offset = apptStart.Subtract(logicalDayStart);
                    // Appointments starting on an earlier day clamp to minute zero.
                    startOffset = Math.Max(0, (int)offset.TotalMinutes);

                    offset = this.Appt.EndDateTime.Subtract(logicalDayStart);
                    // One minute is taken off the end so back-to-back appointments do not overlap:
                    // 09:00 to 10:00 from a midnight start gives 540 and 599, and a following
                    // 10:00 start gives 600.
                    endOffset = Math.Max(0, (int)(offset.TotalMinutes - 1));
                }

                this.StartTimeOffset = startOffset;
                this.EndTimeOffset = endOffset;
            }

            /// <summary>
            /// Gets a value indicating if the appointment is visible on any slot
            /// </summary>
            internal bool IsVisible
            {
                get
                {
                    // True as soon as any covered slot is visible; false when none is, which
                    // triggers the more-items flags.
                    for (int i = this.StartingTimeSlot; i <= this.EndingTimeSlot; i++)
                    {
                        if (this.DayView.TimeSlots[i].IsVisible)
                            return true;
                    }

                    return false;
                }
            }

            internal int LargestColumnCount
            {
                get { return this.largestColumnCount; }
            }

            /// <summary>
            /// Raises the count only when the new value is larger, and reports whether it changed;
            /// the overlap loop relies on this to know when to stop.
            /// </summary>
            internal bool SetLargestColumnCount(int value)
            {
                if (value > this.largestColumnCount)
                {
                    this.largestColumnCount = value;
                    return true;
                }

                return false;
            }
        }
            #endregion ApptHelper

            #region TimeSlotHelper
        // User defined helper class
        //
        private class TimeSlotHelper
        {
            /// <summary>
            /// Entry i holds the appointment placed in column i of this slot; columns may have
            /// gaps.
            /// </summary>
            private ApptHelper[] appts;
            /// <summary>
            /// Highest column index passed to AddAppt, used as the used-column count outside
            /// Office2007.
            /// </summary>
            private int maxIndex;

            /// <summary>
            /// Gets a collection of appointments.
            /// </summary>
            internal ApptHelper[] Appts
            {
                // Created on first access with MAX_TIME_SLOT_COLUMNS entries, so AddAppt always
                // has an array to write into.
                get
                {
                    if (this.appts == null)
                        this.appts = new ApptHelper[DayUIElement.MAX_TIME_SLOT_COLUMNS];

                    return this.appts;
                }
            }

            /// <summary>
            /// Adds an appointment to the current timeslot
            /// </summary>
            /// <param name="appt">The appointment to be added</param>
            /// <param name="index">The column index for the appointment</param>
            internal void AddAppt(ApptHelper appt, int index)
            {
                // Bump up maxIndex if less than index
                //
                if (index > this.maxIndex)
                    this.maxIndex = index;

                // Add the appt
                this.Appts[index] = appt;
            }

            /// <summary>
            /// Returns the maximum column index of the appointments in the timeslot collection.
            /// </summary>
            /// <param name="apptHelper">The appointment to check for overlaps.</param>
            /// <param name="isOffice2007">Indicates whether the Office2007 view style is in effect.</param>
            internal int GetMaxUsedColumn(ApptHelper apptHelper, bool isOffice2007)
            {
                // Office2007 counts the other appointments in the slot that overlap the given one
                // in minutes, capped at MAX_TIME_SLOT_COLUMNS - 1.
                if (isOffice2007)
                {
                    int columnCount = 0;

                    for (int i = 0; i < MAX_TIME_SLOT_COLUMNS; i++)
                    {
                        if (this.appts[i] != null && this.appts[i] != apptHelper &&
                             TimeSlotHelper.DoDateRangesIntersect(this.appts[i], apptHelper))
                        {
                            columnCount++;
                        }
                    }

                    return Math.Min(columnCount, MAX_TIME_SLOT_COLUMNS - 1);
                }
                else
                {
                    // Classic styles return the highest column index used, which is 0 for an empty
                    // slot.
                    return this.maxIndex;
                }
            }

            /// <summary>
            /// Returns the first column this appointment could take in this slot, or -1 when all
            /// MAX_TIME_SLOT_COLUMNS are taken.
            /// </summary>
            internal int GetFirstFreeColumn(ApptHelper apptHelper, bool isOffice2007)
            {
                // A slot that has never received an appointment has column 0 free.
                if (this.appts == null)
                    return 0;

                // In Office2007 an occupied column still counts as free when its appointment does
                // not overlap in minutes, so non-overlapping appointments can share column 0.
                for (int i = 0; i < MAX_TIME_SLOT_COLUMNS; i++)
                {
                    if (this.appts[i] == null)
                        return i;

                    if (isOffice2007)
                    {
                        if (TimeSlotHelper.DoDateRangesIntersect(this.appts[i], apptHelper) == false)
                            return i;
                    }
                }

                // Impossible number, but it makes it more likely to be noticed
                // if there is a bug.
                return -1;
            }

            internal TimeSlotHelper()
            {
            }

			/// <summary>
			/// Gets a value indicating whether the specified date ranges intersect.
			/// </summary>
			/// <param name="x">First date range</param>
			/// <param name="y">Second date range</param>
			/// <returns>True, if specified date ranges intersect, otherwise false</returns>
			internal static bool DoDateRangesIntersect(ApptHelper x, ApptHelper y)
			{
				// Null entries and an appointment compared with itself never count as overlapping.
				if (x == null || y == null)
					return false;

				if (x == y)
					return false;

                // The start and end range are calculated when the ApptHelper objects are created.
                int startTimeX = x.StartTimeOffset;
                int endTimeX = x.EndTimeOffset;

                int startTimeY = y.StartTimeOffset;
                int endTimeY = y.EndTimeOffset;

				// Add the length of the interval to the date ranges.
                int slotLength = (int)x.DayView.TimeSlotInterval - 1;
                // Each range is stretched to at least one interval: with 30 minute slots, a range
                // 540 to 545 becomes 540 to 569.
                endTimeX = Math.Max(endTimeX, startTimeX + slotLength);
                endTimeY = Math.Max(endTimeY, startTimeY + slotLength);

                // Get the range covered by the last time slot.
                int minTime;
                int maxTime;
                // Starts falling inside the last time slot are moved to that slot's start, so
                // appointments there are treated as starting together.
                DayUIElement.TimeSlotHelper.GetLastTimeSlotOffsets(x.DayView, out minTime, out maxTime);

                // Set startTimeX to minTime time
                if (startTimeX > minTime && startTimeX <= maxTime)
                    startTimeX = minTime;

                // Set startTimeY to minTime time
                if (startTimeY > minTime && startTimeY <= maxTime)
                    startTimeY = minTime;

				// Check if they intersect
				if (startTimeY >= startTimeX && startTimeY <= endTimeX
                    || endTimeY   >= startTimeX && endTimeY <= endTimeX
                    || startTimeX >= startTimeY && startTimeX <= endTimeY
                    || endTimeX   >= startTimeY && endTimeX <= endTimeY)
                    return true;


				// Ranges are closed at both ends; 540 to 599 and 600 to 629 do not intersect, but
				// 540 to 600 and 600 to 629 do.
				return false;
			}

            // Returns the start and end of the last time slot, in minutes into the logical day.
            internal static void GetLastTimeSlotOffsets(UltraDayView dayView, out int startTime, out int endTime)
            {
                // Start and end of the last time slot in minutes from the logical day start; both
                // start at zero.
                startTime = endTime = 0;
                TimeSpan duration = dayView.CalendarInfo.LogicalDayDuration;

                TimeSlotsCollection timeSlots = dayView.TimeSlots;

                int count = timeSlots.Count;

                TimeSpan timeSpanned = timeSlots[count - 1].TimeSpanned;

                // End is the logical day length in minutes; a 24 hour day with a 30 minute last
                // slot gives 1410 to 1440.
                endTime = (int)duration.TotalMinutes;
                startTime = endTime - (int)timeSpanned.TotalMinutes;
            }
        }
        #endregion TimeSlotHelper

            #region DayUIElementAccessibleObject class definition
        /// <summary>
        /// Accessible object for a day element whose children are its time slots, appointments and
        /// Office2007 overflow indicators, in that order.
        /// </summary>
        internal class DayUIElementAccessibleObject : UIElementAccessibleObject
        {
            private DayUIElement dayElement;

			public DayUIElementAccessibleObject(DayUIElement dayElement, AccessibleRole role, string name, string description)
                : base(dayElement, role, name, description)
            {
                if (dayElement == null)
                    throw new ArgumentNullException("dayElement");

                this.dayElement = dayElement;
            }

            /// <summary>
            /// Out-of-range indexes return null instead of throwing.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                int childCount;
                UIElement[] children = null;
                this.GetAccessibleChildrenHelper(ref children, out childCount);

                UIElement element = index >= 0 && index < childCount ? children[index] : null;
                return element != null ? element.AccessibilityInstance : null;
            }

            /// <summary>
            /// Counted from the same combined list as GetChild, so indexes stay consistent.
            /// </summary>
            public override int GetChildCount()
            {
                int elementCount;
                UIElement[] elements = null;

                this.GetAccessibleChildrenHelper(ref elements, out elementCount);

                return elementCount;
            }

            /// <summary>
            /// The combined list is rebuilt from the current child elements on every call.
            /// </summary>
            private void GetAccessibleChildrenHelper(ref UIElement[] elements, out int count)
            {
                ArrayList timeSlots = UltraDayView.DayViewAccessibleObject.GetChildUIElements(
                    this.dayElement, typeof(TimeSlotUIElement));

                ArrayList appointments = UltraDayView.DayViewAccessibleObject.GetChildUIElements(
                    this.dayElement, typeof(AppointmentUIElement));

                ArrayList office2007OverflowIndicators = UltraDayView.DayViewAccessibleObject.GetChildUIElements(
                    this.dayElement, typeof(Office2007MoreItemsIndicatorUIElement));

                // Order is time slots, then appointments, then overflow indicators.
                ArrayList allElements = new ArrayList(timeSlots.Count + appointments.Count + office2007OverflowIndicators.Count);
                allElements.AddRange(timeSlots);
                allElements.AddRange(appointments);

                allElements.AddRange(office2007OverflowIndicators);

                elements = ( UIElement[] )allElements.ToArray(typeof( UIElement ));

                count = elements.Length;
            }

            /// <summary>
            /// The day itself exposes no focused or selected child.
            /// </summary>
            public override AccessibleObject GetFocused()
            {
                return null;
            }

            public override AccessibleObject GetSelected()
            {
                return null;
            }

            /// <summary>
            /// The parent is the group element when appointment grouping is in effect, otherwise
            /// the control's main element, matching AssociatedAllDayEventAreaDayElement.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    UltraDayView dayView = this.dayElement.DayView;
                    if (dayView == null)
                        return null;

                    UIElement parentElement = dayView.IsAppointmentGroupingInEffect
                        ? this.dayElement.GetAncestor(typeof(GroupUIElement))
                        : this.dayElement.GetAncestor(typeof(UltraDayViewUIElement));

                    if (parentElement == null)
                        return null;

                    return parentElement.AccessibilityInstance;
                }
            }

            /// <summary>
            /// Selection through accessibility does nothing for a day element.
            /// </summary>
            public override void Select(AccessibleSelection flags)
            {
            }


            /// <summary>
            /// Flags are combined: hidden control, disabled date, resizable column and empty bounds
            /// each add one state.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = AccessibleStates.None;

                    UltraDayView dayView = this.dayElement.DayView;
                    if (dayView == null)
                        return states;

                    if (dayView.Visible == false)
                        states |= AccessibleStates.Invisible;

                    // A date disabled in the calendar info is reported as unavailable.
                    if (dayView.CalendarInfo.IsDateDisabled(this.dayElement.Date))
                        states |= AccessibleStates.Unavailable;

                    if (this.dayElement.Adjustable)
                        states |= AccessibleStates.Sizeable;

                    // Empty bounds are reported as offscreen.
                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;

                    return states;
                }
            }

            /// <summary>
            /// First and last child move among time slots, horizontal and sequence moves go to the
            /// neighboring day element, Up goes to the matching all-day area element, and anything
            /// else returns null.
            /// </summary>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = this.dayElement.DayView;
                if (dayView == null || dayView.UIElement == null)
                    return null;

                UIElement element = null;
                int elementIndex = -1;

                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:

                        // Find the first or last TimeSlot
                        ArrayList childElements = UltraDayView.DayViewAccessibleObject.GetChildUIElements(
                            this.dayElement, typeof(TimeSlotUIElement));

                        if (childElements != null)
                        {
                            // FirstChild takes index 0 and LastChild the last index of the time
                            // slot list.
                            elementIndex = navdir == AccessibleNavigation.FirstChild
                                ? 0
                                : childElements.Count - 1;

                            element = childElements[elementIndex] as TimeSlotUIElement;
                        }

                        break;

                    // Left and Previous step to the preceding day element, Right and Next to the
                    // following one, in the order the descendant search returns them.
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:

                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:

                        UIElement parentUIElement = dayView.UIElement;
                        if (parentUIElement != null)
                        {
                            ArrayList children = new ArrayList();
                            UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(
                                parentUIElement, typeof(DayUIElement), ref children, true);
                            int thisIndex = children.IndexOf(this.dayElement);

                            elementIndex =
                                (navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous)
                                ? thisIndex - 1
                                : thisIndex + 1;

                            // Moving past either end returns null rather than wrapping around.
                            if (elementIndex >= 0 && elementIndex < children.Count)
                                element = children[elementIndex] as DayUIElement;
                        }

                        break;

					// Up leads to the all-day event area element for the same date and, with
					// grouping, the same owner.
					case AccessibleNavigation.Up:
						element = dayElement.AssociatedAllDayEventAreaDayElement;
						break;
                }

                return element != null ? element.AccessibilityInstance : null;
            }
        }
		#endregion DayUIElementAccessibleObject class definition

        #endregion Nested Classes
    }
}
