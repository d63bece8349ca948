namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    #region Using directives

    using System;
    using System.Collections;
	using System.Drawing;
    using Infragistics.Shared;
    using Border3DSide = System.Windows.Forms.Border3DSide;
    using DayOfWeek = System.DayOfWeek; // the week days compared here are System.DayOfWeek values

	#endregion

	/// <summary>
    /// A UIElement used by the UltraMonthViewSingle control to represent a single day of a single month
    /// </summary>
	/// <remarks>
	/// <para class="body">Each <see cref="DayUIElement"/> represents a date in the <see cref="UltraMonthViewSingle"/> object displayed.  The <b>DayUIElement</b> is a <b>parent</b> element to any <see cref="Appointment"/> or any <see cref="Holiday"/> <see cref="UIElement"/> that occurs within the displayed <see cref="Day"/>.</para>
	/// </remarks>
    public class DayUIElement : UIElement, IAccessibleDayUIElement
    {
		private DateTime date;
		private Day	  day = null;
		private DayNumberUIElement dayNumberElement = null;
        private bool moreActivityIndicatorVisible = false;

        private int visiblePosition = -1;

        private System.Windows.Forms.AccessibleObject accessibleObject;

        private System.Drawing.Rectangle multiDayActivityArea = new System.Drawing.Rectangle(0, 0, 0, 0);

        private System.Windows.Forms.Timer m_showClickToAddTimer = new System.Windows.Forms.Timer(); 

		/// <summary>
		/// Initializes a new <see cref="DayUIElement"/>
		/// </summary>
		/// <param name="parent">Parent element</param>
		/// <param name="visiblePosition">Zero based index of the this day element in the current displayed month.</param>
		/// <param name="date">Date in the month being displayed</param>
        public DayUIElement(UIElement parent, int visiblePosition, DateTime date) : base (parent)
        {
            // Hovering must last half a second before the click to add prompt is shown.
            m_showClickToAddTimer.Interval = 500;
            m_showClickToAddTimer.Tick += new EventHandler(showClickToAddTimer_Tick); 
            this.visiblePosition = visiblePosition;
			this.date = date;

			// Disabled dates are shown as disabled elements from construction onward; InitDate
			// re-evaluates this whenever the date changes.
			if ( ! ((UltraMonthViewSingle)this.Control).CalendarInfo.IsDateEnabled( this.Date ) )
				this.Enabled = false;
        }

        private void showClickToAddTimer_Tick(object sender, EventArgs e)
        {
            // One-shot timer: stopping here means each hover raises at most one prompt.
            m_showClickToAddTimer.Stop();

            UltraMonthViewSingleBase monthViewSingle = this.Control as UltraMonthViewSingleBase;
            // A hover that started before the control was disposed shows nothing.
            if (monthViewSingle.IsDisposed)
                return;
            monthViewSingle.OnDayUIElementMouseHover(this, monthViewSingle.PointToClient(System.Windows.Forms.Control.MousePosition));
        }

		internal void InitDate( int visiblePosition, DateTime date )
		{
			// The element is reused for other dates, so a cached Day for a different date has to
			// be dropped and fetched again lazily.
			if ( null != this.day && this.date != date )
				this.day = null;

			this.visiblePosition = visiblePosition;
			this.date = date;

			if ( ! ((UltraMonthViewSingle)this.Control).CalendarInfo.IsDateEnabled( this.Date ) )
				this.Enabled = false;
			else
				this.Enabled = true;

			// Cached layout state belongs to the previous date and must be rebuilt for the new
			// one.
			this.multiDayActivityArea = Rectangle.Empty;
			this.moreActivityIndicatorVisible = false;
		}

		internal DayNumberUIElement GetDayNumberUIElement( )
		{
			return this.DayNumberElement;
		}

        /// <summary>
        /// Returns a DateTime value indicating the date represented by this element
        /// </summary>
        public DateTime Date
        {
			get
			{
				return date;
			}
		}

        /// <summary>
        /// Returns the related Day object
        /// </summary>
        public Day	Day
        {
			get
			{
				// Created on demand (GetDay with true); layout code calls GetDay with false to
				// avoid creating Day objects for empty dates.
				if ( null == day )
					day  = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetDay( date, true );

				return day;
			}
		}

		/// <summary>
		/// Returns the context object for this element
		/// </summary>
		/// <param name="type">Required type of the context object</param>
		/// <param name="checkParentElements">A boolean value indicating if the object should also check its parent element for the required object context type if it doesn't have a context of the specified type</param>
		/// <returns></returns>
		public override object GetContext( Type type, bool checkParentElements )
		{
			if ( typeof( Day ) == type )
			{
				return this.Day;
			}
			else if ( typeof( DateTime ) == type )
			{
				return this.Date;
			}
			else if ( checkParentElements && null != this.Parent )
				return this.Parent.GetContext( type );

			return null;
		}

		protected override bool ContinueDescendantSearch(Type type, object[] contexts)
		{
			if (contexts == null)
				return true;

			// Only the first context that is a DateTime or Day decides the match; other context
			// types are skipped and the search continues.
			for (int i = 0; i < contexts.Length; i++)
			{
				if (contexts[i] is DateTime)
					return date.Date == ((DateTime)contexts[i]).Date;
				else if (contexts[i] is Day)
				{
					// When the Day is already cached, identity is compared; otherwise the
					// comparison falls back to the calendar date so no Day is created.
					if ( null != this.day )
						return this.day == contexts[i];

					return ((Day)contexts[i]).Date == this.date.Date;
				}
			}
			return true;
		}

        /// <summary>
        /// Returns the SelectableItem associated with this element.
        /// </summary>
        public override Infragistics.Shared.ISelectableItem SelectableItem 
		{
			get
			{
				// Use the AlternateSelectableItem when using the alternate selected date ranges.
				//
				UltraScheduleControlBase ctl = this.Control as UltraScheduleControlBase;
				if ( null != ctl && ctl.UseAlternateSelectedDateRanges )
					return this.Day.AlternateSelectableItem;

				return this.Day;
			}
        }

		/// <summary>
		/// Returns the zero based index of the this day element in the current displayed month
		/// </summary>
		public int VisiblePosition
		{
			get
			{
				return this.visiblePosition;
			}
		}

        internal Rectangle MultiDayActivityArea
        {
            get
            {
                // The activity area calculation is cached because measuring the text of
                // the internal elements is expensive.
                if (this.multiDayActivityArea.Size.IsEmpty)
                {
                    UltraMonthViewSingle monthViewSingle = this.Control as UltraMonthViewSingle;
                    bool is2007Style = (monthViewSingle.ViewStyleResolved == ViewStyle.Office2007);

                    Rectangle rectMultiDayActivityArea = this.RectInsideBorders;

                    if (is2007Style)
                    {
                        Border3DSide borders = this.BorderSides;

                        UIElementBorderStyle borderStyle = this.BorderStyle;

                        bool topBorderVisible = (borders & Border3DSide.Top) == Border3DSide.Top;
                        bool todayBorderDisplayed = borderStyle == UIElementBorderStyle.TwoColor;
                        // In the 2007 style a missing top border gains one pixel of space, while
                        // the two-color today border takes one pixel back.
                        if (!topBorderVisible)
                        {
                            rectMultiDayActivityArea.Y += 1;
                        }
                        else if (todayBorderDisplayed)
                        {
                            rectMultiDayActivityArea.Y -= 1;
                        }
                    }

                    int dayNumberHeight = this.DayNumberElement != null ? this.DayNumberElement.Rect.Height : 0;
                    // Before the day number element has been positioned its height is zero, so the
                    // header height from the control stands in for it.
                    if (dayNumberHeight == 0)
                    {
                        dayNumberHeight = monthViewSingle.GetDayHeaderHeight(this.Date);
                    }

                    // Non-2007 styles leave a 3 pixel gap between the day number and the first
                    // activity, e.g. a 16 pixel header puts activities at Top + 19.
                    int ySpace = is2007Style ? 0 : 3;
                    int height = rectMultiDayActivityArea.Height - (dayNumberHeight + ySpace);
                    int y = rectMultiDayActivityArea.Top + dayNumberHeight + ySpace;

                    // Leave room for the click to add indicator when it is displayed.
                    if (monthViewSingle.ShowClickToAddIndicatorResolved)
                    {
                        height -= monthViewSingle.GetAppointmentRectHeight(null);
                    }

                    this.multiDayActivityArea = rectMultiDayActivityArea;
                    this.multiDayActivityArea.Y = y;
                    this.multiDayActivityArea.Height = height;
                }

                return this.multiDayActivityArea;
            }
        }

        public bool MoreActivityIndicatorVisible
        {
            get { return this.moreActivityIndicatorVisible; }
            set { this.moreActivityIndicatorVisible = value; }
        }
		
		internal Owner Owner
		{
			get
			{
				OwnerUIElement ownerUIElement = this.GetAncestor( typeof( OwnerUIElement ) ) as OwnerUIElement;
				if ( null == ownerUIElement )
					return null;

				return ownerUIElement.Owner;
			}
		}

		/// <summary>
		/// Consumes space from the top of the cached multi-day activity area. E.g. a rect at Y=20
		/// with Height=60 becomes Y=35, Height=45 for an amount of 15.
		/// </summary>
		internal void DecreaseMultiDayActivityAreaHeight( int amount )
		{
			Rectangle mdaRect = this.MultiDayActivityArea;

			// Shrinking past the available height collapses the area to zero height at its bottom
			// edge instead of producing a negative height.
			if ( amount >= mdaRect.Height )
			{
				mdaRect.Y = mdaRect.Bottom;
				mdaRect.Height = 0;
			} 
			else
			{
				mdaRect.Y += amount;
				mdaRect.Height -= amount;
			}

            this.multiDayActivityArea = mdaRect;
		}

		private int GetRow( )
		{
			WeekUIElement weekUIElement = (WeekUIElement)this.Parent;
			return weekUIElement.VisiblePosition;
		}

		public override UIElementBorderStyle BorderStyle
		{
			get
			{ 
				UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

                // Check first to see if it is today.
                if (this.Date == DateTime.Today && monthViewSingle.ViewStyleResolved == ViewStyle.Office2007)
                {
                    return UIElementBorderStyle.TwoColor;
                }
                else
                {
                    return monthViewSingle.BorderStyleDayResolved;
                }
			}
		}

		public override Border3DSide BorderSides
		{
			get
			{		
				// Without a border, no border sides are used.
				// 
				if (UIElementBorderStyle.None == this.BorderStyle)
				{
					return 0;
				}
				return this.GetBorderSides();
			}
		}

        /// <summary>
        /// Overrides the ClipChildren property to prevent unnecesary clipping while the UIElement is painted.
        /// Returns false.
        /// We know all the activityuielements are contained within this element
        /// </summary>
        protected override bool ClipChildren
        {
            get
            {
                return false;
            }
        }

		private DayNumberUIElement DayNumberElement
		{
			get
			{
				// Enabled is refreshed on every access so the element follows changes in date
				// enablement.
				if ( ! ((UltraMonthViewSingle)this.Control).CalendarInfo.IsDateEnabled( this.Date ) )
					this.Enabled = false;
				else
					this.Enabled = true;
				
				if( this.dayNumberElement == null )
                    this.dayNumberElement = new DayNumberUIElement(this);
                return this.dayNumberElement;
			}
		}

        protected override void PositionChildElements()
        {
			Rectangle rect = this.Rect;
			Rectangle rect2 = this.RectInsideBorders;
			// The old children are kept so that activity elements can be taken back out and reused
			// instead of recreated.
			UIElementsCollection oldElements = this.ChildElements;

            // Clear out any existing child elements
            if (this.childElementsCollection != null)
                this.childElementsCollection = null;

            // The day number is always the first child; the next-area search uses its rect as the
            // upper boundary.
            DayNumberElement.InitText(this.GetDisplayString());
	        this.ChildElements.Add( DayNumberElement );
			UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

			ViewStyle viewStyle = monthViewSingle.ViewStyleResolved;
			bool is2007Style = ( ViewStyle.Office2007 == viewStyle );
			int horizontalActivityPadding = monthViewSingle.HorizontalActivityPadding;
			int verticalActivityPadding = monthViewSingle.VerticalActivityPadding;

			// The DayNumberElement is positioned just inside the border, we need to adjust
			// the top left of the rect, and change the width and height to account for this.
			//
			int extraBorderPadding = ( is2007Style ? 0 : monthViewSingle.GetDayNumberBorderPaddingConst() );

			WeekUIElement weekUIElement = (WeekUIElement)this.Parent;
			bool showMoreActivityIndicator = ! (monthViewSingle.HideMoreActivityIndicator);
			bool showAppointments = false;
			bool showNotes = false;
			bool showHolidays = false;

			if ( ( monthViewSingle.ActivityDisplayStyle &  ActivityDisplayStyleEnum.Holidays ) != 0 )
				showHolidays = true;

			if ( ( monthViewSingle.ActivityDisplayStyle &  ActivityDisplayStyleEnum.Appointments ) != 0 )
				showAppointments = true;

			if ( ( monthViewSingle.ActivityDisplayStyle &  ActivityDisplayStyleEnum.Notes ) != 0 )
				showNotes = true;

			int dayHeaderHeight = monthViewSingle.GetDayHeaderHeight(this.date);
			// The 2007 style draws the day number over the border area, other styles draw it
			// inside the borders with extra padding.
			Rectangle displayRect = is2007Style ? rect : rect2;

			DayNumberElement.Rect = new Rectangle( displayRect.Left + extraBorderPadding, displayRect.Top + extraBorderPadding,
				displayRect.Width - (extraBorderPadding*2), dayHeaderHeight );

			// Without multi-day activity there is no reserved band to keep, so the cached area is
			// rebuilt from the cell.
			if ( !this.HasMultiDayActivity )
			{
				//Clear this area out to be used again
				this.multiDayActivityArea = Rectangle.Empty;
			}

			Day day = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetDay( this.Date, false );

			// A day that does not display activity suppresses all three kinds, whatever
			// ActivityDisplayStyle says.
			if ( false == monthViewSingle.DisplayActivityInDay( this.Date ) )
				showAppointments = showNotes = showHolidays = false;
				
			int activityHeight = 0;
			bool clickToAddAppointmentElementAdded = false;

            // Holidays come before Notes and Appointments
            //
			if ( null != day	&& day.Holidays.Count > 0
				&& showHolidays )
			{
				Holiday holiday = null;
				for (int index = 0; index < ((UltraMonthViewSingle)this.Control).CalendarInfo.Holidays.Count; index++)
				{
					holiday = ((UltraMonthViewSingle)this.Control).CalendarInfo.Holidays[ index ];

					// Only single-day holidays are drawn here; holidays longer than one day count
					// as multi-day activity and are laid out elsewhere.
					if ( holiday.NumberOfDays <= 1 && 
                           holiday.Visible &&
                         ( ( (UltraMonthViewSingle)this.Control ).RemoveTime(this.Date) == 
                                    ( (UltraMonthViewSingle)this.Control ).RemoveTime(holiday.StartDate) ) )
					{
						SingleDayHolidayUIElement holidayUIElement = this.GetSingleDayHolidayUIElement( oldElements, holiday );
						activityHeight = monthViewSingle.GetHolidayRectHeight( holidayUIElement.Holiday );
						Rectangle rectNext = this.GetNextSingleDayActivityArea( activityHeight + verticalActivityPadding );
                        // Once one item does not fit, layout stops for the whole day, so notes and
                        // later appointments are not placed either.
                        if (rectNext.Height < activityHeight)
                        {
                            if (showMoreActivityIndicator)
                                weekUIElement.AddMoreActivityUIElement(this);

                            return; // return if the next activity element will not fit
                        }

						// Padding is taken horizontally from both sides and vertically only from
						// the bottom, so consecutive items are separated by one padding.
						rectNext.Inflate( horizontalActivityPadding * -1, 0 );
						rectNext.Height -= verticalActivityPadding;

						holidayUIElement.Rect = rectNext;

                        this.ChildElements.Add(holidayUIElement);

						// Decrease the multi-day activity area height since we are done using it
						this.DecreaseMultiDayActivityAreaHeight( activityHeight + verticalActivityPadding );
					}
				}

			}
				
				
			Appointment appointment = null;
			if ( null != day 
				&& day.Appointments.Count > 0
				&& showAppointments )
			{
				AppointmentsSubsetCollection appointments = day.Appointments;
                for (int index = 0; index < appointments.Count; index++)
                {
                    appointment = appointments[index];

					// Process an appointment only if it is single day appointment and
					// if its visible.
					//
					if ( appointment.IsMultiDay )
						continue;

                    // If this element's Owner is not null (i.e. in multiple calendar mode),
                    // only show the appointments that are associated with that owner.
                    //
                    if (this.Owner != null && !appointment.IsAssociatedWithOwner(this.Owner))
                        continue;

					// Only display appointments that are visible.
					//
					if ( appointment.VisibleResolved )
					{
                        SingleDayAppointmentUIElement appointmentUIElement = this.GetSingleDayAppointmentUIElement( oldElements, appointment );
                        Rectangle rectForAppointment = rect2;
                        bool skipPositionNextActivityArea = false;
                        bool isActivityLastInVisibleList = false;

                        // The click to add appointment always takes the fixed indicator rect and
                        // does not use any stacking space.
                        if (appointment == monthViewSingle.clickToAddAppointment)
                        {
                            rectForAppointment = monthViewSingle.GetClickToAddIndicatorRect(rect2);
                            clickToAddAppointmentElementAdded = true;
                        }
                        else
                        {
                            activityHeight = monthViewSingle.GetAppointmentRectHeight(appointment);
    					    rectForAppointment = this.GetNextSingleDayActivityArea( activityHeight + verticalActivityPadding );
                            // An appointment whose bottom falls below the cell bottom minus half
                            // its height counts as mostly hidden, so the more-activity marker is
                            // requested while further appointments remain.
                            if (rectForAppointment.Bottom > this.Rect.Bottom - activityHeight / (double)2)
                            {
                                // activity at the bottom of day is partially hidden
                                if (showMoreActivityIndicator && index < appointments.Count - 1)
                                {
                                    isActivityLastInVisibleList = true;
                                }
                            }
                            
                            if (rectForAppointment.Height < activityHeight)
                            {
                                // if there is no space left and we have clickToAdd appointment
                                // we can still show the click to add activity
                                Appointment cta = monthViewSingle.clickToAddAppointment;
                                // Without room, the click to add appointment replaces the current
                                // element's appointment so the prompt is still shown; layout then
                                // ends after it.
                                if (null != cta && appointments.Contains(cta))
                                {
                                    // Even if we don't have enough space we want to display the Click to Add appointment
                                    appointment = cta;
                                    appointmentUIElement.Initialize(appointment);

                                    rectForAppointment = monthViewSingle.GetClickToAddIndicatorRect(rect2);
                                    skipPositionNextActivityArea = true;                                
                                }
                                else
                                {
                                    if (showMoreActivityIndicator)
                                        weekUIElement.AddMoreActivityUIElement(this);

                                    return; // return if the next activity element will not fit
                                }
                            }

                            if (!skipPositionNextActivityArea)
                            {
                                rectForAppointment.Inflate(horizontalActivityPadding * -1, 0);
                                rectForAppointment.Height -= verticalActivityPadding;
                            }
                        }

						appointmentUIElement.Rect = rectForAppointment;

                        if (isActivityLastInVisibleList)
						    weekUIElement.AddMoreActivityUIElement(this);

                        this.ChildElements.Add(appointmentUIElement);                        	

						// Selected editable all-day appointments in the 2007 style get two
						// selection adorners, taken from old elements where possible: the first
						// call to ExtractExistingElement takes one, the second takes another.
						if (!appointment.LockedResolved &&  appointment.Selected && appointment.AllDayEvent &&
                            ViewStyle.Office2007 == monthViewSingle.ViewStyleResolved)
						{
							AppointmentSelectedUIElement topSelectedUIElement = ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
							if (topSelectedUIElement == null)
								topSelectedUIElement = new AppointmentSelectedUIElement(this, appointment);
							else
								topSelectedUIElement.Initialize( appointment );

							topSelectedUIElement.Rect = AppointmentSelectedUIElement.GetRect(appointmentUIElement, true);
							this.ChildElements.Add(topSelectedUIElement);

							AppointmentSelectedUIElement bottomSelectedUIElement  = ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
							if (bottomSelectedUIElement == null)
								bottomSelectedUIElement = new AppointmentSelectedUIElement(this, appointment);
							else
								bottomSelectedUIElement.Initialize( appointment );

							bottomSelectedUIElement.Rect = AppointmentSelectedUIElement.GetRect(appointmentUIElement, false);
							this.ChildElements.Add(bottomSelectedUIElement);
						}

						// Decrease the multi-day activity area height since we are done using it
						this.DecreaseMultiDayActivityAreaHeight( activityHeight + verticalActivityPadding );

						// After the substituted click to add appointment the day is considered
						// full.
						if (skipPositionNextActivityArea)
						{
							return;
						}
					}
                }

			}

			
			Note note = null;
			if ( null != day
				 && day.Notes.Count > 0
				 && showNotes )
			{
                // All notes of the calendar are scanned and filtered by date, not just the Day's
                // notes.
                for (int index = 0; index < ((UltraMonthViewSingle)this.Control).CalendarInfo.Notes.Count; index++)
                {
                    note = ((UltraMonthViewSingle)this.Control).CalendarInfo.Notes[index];

                    // If this element's Owner is not null (i.e. in multiple calendar mode),
                    // only show the notes that are associated with that owner.
                    //
                    if (this.Owner != null && !note.IsAssociatedWithOwner(this.Owner))
                        continue;

					// Only display notes that are visible.
					//
					if ( note.VisibleResolved && ( ((UltraMonthViewSingle)this.Control).RemoveTime(this.Date) == 
                                    ( (UltraMonthViewSingle)this.Control ).RemoveTime( note.Date) ) )
					{
						NoteUIElement noteUIElement = this.GetNoteUIElement( oldElements, note );

                        if (noteUIElement != null)
                        {
                            activityHeight = monthViewSingle.GetNoteRectHeight(note);
                            Rectangle rectForNote = this.GetNextSingleDayActivityArea(activityHeight + verticalActivityPadding);
                            if (rectForNote.Height < activityHeight)
                            {
                                if (showMoreActivityIndicator)
                                    weekUIElement.AddMoreActivityUIElement(this);

                                // A note that does not fit is detached from the week so it is not
                                // painted from an earlier layout.
                                NoteUIElement noteElement = weekUIElement.GetDescendant(typeof(NoteUIElement), note) as NoteUIElement;
                                if (noteElement != null && weekUIElement.ChildElements.Contains(noteElement))
                                    weekUIElement.ChildElements.Remove(noteElement);

                                return; // return if the next activity element will not fit
                            }

                            rectForNote.Inflate(horizontalActivityPadding * -1, 0);
                            rectForNote.Height -= verticalActivityPadding;

                            // Prevent notes being displayed outside of the bottom of the monthViewSingle.
                            if (monthViewSingle.EditorInfoProvider.IsActivityInEditMode(note))
                            {
                                int width = Math.Max(rectForNote.Width, Note.EDIT_MODE_RECT_WIDTH);
                                int height = Math.Max(rectForNote.Height, Note.EDIT_MODE_RECT_HEIGHT);
                                rectForNote = new Rectangle(rectForNote.Left,
                                                            rectForNote.Top,
                                                            width,
                                                            height);

                                VerifyNoteUIElementRect(ref rectForNote);
                            }

                            noteUIElement.Rect = rectForNote;

                            // Decrease the multi-day activity area height since we are done using it
                            this.DecreaseMultiDayActivityAreaHeight(activityHeight + verticalActivityPadding);
                        }
					}
                }
			}

            // The ClickToAddElement can be painted in any location in the current DayUIElement.
            // Check to see if the dayUIElement already contains the element.
            //
            if (monthViewSingle != null)
            {
                bool isParentOfClickToAddAppt = ClickToAddAppointmentUIElement.IsParent(this);

                // The ClickToAdd element should not be painted if the
                // click to add indicator is turned off.
                //
                bool clickToAddIndicatorShown = monthViewSingle.ShowClickToAddIndicatorResolved;

                // When the indicator is turned off, any click to add element under this day is
                // removed and layout ends.
                if (clickToAddIndicatorShown == false && isParentOfClickToAddAppt == true)
                {
                    UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement();
                    return;
                }

                // Re-adds the click to add element when this day owns it but the appointment loop
                // did not place it.
                if (clickToAddIndicatorShown == true
                    && clickToAddAppointmentElementAdded == false
                    && isParentOfClickToAddAppt == true)
                {
                    monthViewSingle.AddClickToAddAppointmentUIElement(this, false);
                }
            }
        }

		/// <summary>
		/// Adjusts the rect for a NoteUIElement to not exceed that of its parent rect.
		/// </summary>
		/// <param name="rect">Adjusted Rectangle</param>
		private void VerifyNoteUIElementRect( ref Rectangle rect  )
		{
			// Ensure the rect fits within the boundary of the calendar.
			MonthAreaUIElement monthAreaUIElement = (MonthAreaUIElement)base.GetAncestor(typeof(MonthAreaUIElement));

			// Only the right and bottom edges are clipped; Left and Top stay as they are.
			Rectangle noteRect = monthAreaUIElement.RectInsideBorders;
			int right = rect.Right;
			int bottom = rect.Bottom;

			right = Math.Min( right, noteRect.Right );
			bottom = Math.Min( bottom , noteRect.Bottom );

			rect = new Rectangle( rect.Left, rect.Top, right - rect.Left, bottom - rect.Top );
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			((UltraMonthViewSingle)this.Control).ResolveDayAppearance( this.Date, ref appearance, ref requestedProps, this.Owner );
		}

        private string GetDisplayString()
        {
            UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

            string result = string.Empty;
            string strFormat = string.Empty;
            string displayStrFormat = string.Empty;
			Rectangle inBordersRect = this.RectInsideBorders;

			// don't display the day number cell if display day number(s) is turned off
			if (false == monthViewSingle.DisplayDayNumber(this.Date))
				return string.Empty; // Early return

			bool is2007Style = ( monthViewSingle.ViewStyleResolved == ViewStyle.Office2007 );

            switch (monthViewSingle.DayDisplayStyle)
            {
                case DayDisplayStyleEnum.DayNumberOnly :
                {
                    // Take the long date string and adjust it for day number only care
                    // Start with the long date format
                    strFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern ;

					// The 2007 style uses the short month name from the start.
					if ( is2007Style )
					{
						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM", "MMM", ref strFormat );
					}

                    // Take out day names
                    UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", string.Empty, ref strFormat ); 
                    UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "ddd", string.Empty, ref strFormat );
                    UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dd", "d", ref strFormat ); 
				
					// take out any unnessary spaces or date symbols
					UltraScheduleControlBase.CleanFormatString( ref strFormat );

                    // Strip off the last literal
                    UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref strFormat );

                    // Show day grid for first day of month and blank for the rest
                    // if first date of a month is being shows the display year otherwise not
					if (  this.Date.Day == 1 || ( this.visiblePosition == 0 && this.GetRow() == 0 ) )
					{
						// Year shown as two digits only on the first of a month, and with the
						// Adaptive style only in January.
						if ((this.Date.Day == 1) && ((monthViewSingle.YearDisplayStyle == YearDisplayStyleEnum.Adaptive && this.Date.Month == 1 ) || (monthViewSingle.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfMonth )))
						{
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "yyyy", "yy", ref strFormat ); 
						}
						else
						{
							UltraScheduleControlBase.StripYearPortionFromFormatString( ref strFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref strFormat );
						}
						
						displayStrFormat = strFormat;
						monthViewSingle.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref displayStrFormat  );

						result = this.Date.ToString( displayStrFormat );

						// Measure the width of the string and if it doesn't fit then shorten the
						// month name in the day number.
						//
						if ( monthViewSingle.MeasureString( result, this ).Width < inBordersRect.Width - 2 )
							return result;

						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref strFormat );
						displayStrFormat = strFormat;
						monthViewSingle.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref displayStrFormat  );
						result = this.Date.ToString( displayStrFormat );
						
						// Measure the width of the string and if it doesn't fit then remove the
						// month name from the day number.
						//
						if ( monthViewSingle.MeasureString( result, this ).Width < inBordersRect.Width - 2 )
							return result;
						
						// Out of luck - return the day number
						return monthViewSingle.GetDayPortionOfDisplayString( this.Date.Day );
					}
					else
					{
						return monthViewSingle.GetDayPortionOfDisplayString( this.Date.Day );
					}
                }
				
                case DayDisplayStyleEnum.Full :
                case DayDisplayStyleEnum.Medium:
                {
					strFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern ;
					
					// if first date of a month is being shows the display year otherwise not
					if ( this.Date.Day == 1 && ((monthViewSingle.YearDisplayStyle == YearDisplayStyleEnum.Adaptive && this.Date.Month == 1 ) || (monthViewSingle.YearDisplayStyle == YearDisplayStyleEnum.FirstDayOfMonth )))
					{
						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "yyyy", "yy", ref strFormat ); 
					}
					else    // Remove the year portion
					{
						UltraScheduleControlBase.StripYearPortionFromFormatString( ref strFormat );

						UltraScheduleControlBase.CleanFormatString( ref strFormat );

						// Strip out any remaining literals off the end of the string, so we can add our own
						// after calculating the number of which ones we need
						UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref strFormat );
					}

					if ( monthViewSingle.DayDisplayStyle == DayDisplayStyleEnum.Medium )
					{
						// Plain Replace also changes "MMMM" inside quoted literals; the following
						// call then finds nothing left to replace.
						strFormat = strFormat.Replace( "MMMM", "MMM" );
						UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM", "MMM", ref strFormat );
					}

					// Get rid of the day names
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", string.Empty, ref strFormat ); 
					UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "ddd", string.Empty, ref strFormat ); 


					// Strip off the last literal
					UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref strFormat );
			
					displayStrFormat = strFormat;
					// The month descriptor list should appear in the current language.
					monthViewSingle.ApplyMonthOfYearDescriptionToFormatString( this.Date, ref displayStrFormat  );
					result = this.Date.ToString( displayStrFormat );
					
					return result;
                }
                case DayDisplayStyleEnum.NumberPreceeding :
                case DayDisplayStyleEnum.NumberSucceeding :
                default :
                {
                    return monthViewSingle.GetDayPortionOfDisplayString( this.Date.Day );
                }
            }
        }

        private Border3DSide GetBorderSides()
		{
			UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;
			
			bool is2007Style = ( monthViewSingle.ViewStyleResolved == ViewStyle.Office2007 );
			WeekUIElement weekUIElement = ( WeekUIElement )this.Parent;
            Border3DSide result = Border3DSide.All;

			// Without merged adjacent borders every side is drawn.
			if( false == weekUIElement.CanMergeAdjacentBorders() )
                return result;
            
            // First in a row
			if ( ! is2007Style && this.visiblePosition == 0 )
			{
				result &= ~Border3DSide.Left;
			}

            // First row
			if ( weekUIElement.VisiblePosition == 0
				&& ! this.IsCompressedSunday() )
			{
				result &= ~Border3DSide.Top;
			}

            // Last in a row
			if ( is2007Style == false || ( this.IsLastInRow == false && Date.Date != DateTime.Today ) )
			{
				result &= ~Border3DSide.Right;
			}
	
            // Last row
			if ( is2007Style == false 
				&& ( weekUIElement.VisiblePosition != monthViewSingle.VisibleWeeks - 1
					|| UIElementBorderStyle.None != monthViewSingle.BorderStyle
					|| this.IsCompressedSaturday() ) )
			{
				result &= ~Border3DSide.Bottom;
			}

			return result;
        }

		private bool IsCompressedSaturday()
		{
			if (WeekendDisplayStyleEnum.Compressed == ((UltraMonthViewSingle)this.Control).InternalGetWeekendDisplayStyle() &&
				DayOfWeek.Saturday == this.Date.DayOfWeek)
			{
				return true;
			}
			return false;
		}

        private bool IsCompressedSunday()
        {
			if ( WeekendDisplayStyleEnum.Compressed == ((UltraMonthViewSingle)this.Control).InternalGetWeekendDisplayStyle() &&
                 DayOfWeek.Sunday == this.Date.DayOfWeek )
            {
                return true;
            }
            return false;
        }

        private bool IsFirstDayOfMultiDayAppointment(Appointment appointment)
        {
            return false;
        }

        private bool IsLastDayOfMultiDayAppointment(Appointment appointment)
        {
            return false;
        }

        /// <summary>
        /// Searches downward from the day number for the first gap of the requested height that no
        /// activity in this week, no note of this day and no child overlaps. Without multi-day
        /// activity it returns the top of the cached area with the given height.
        /// </summary>
        internal Rectangle GetNextSingleDayActivityArea(int height)
        {
			Rectangle mda = this.MultiDayActivityArea;
			UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

			if (false == this.HasMultiDayActivity)
			{
				mda.Height = height;
				return mda;
			}

            WeekUIElement weekElem = this.Parent as WeekUIElement;

            UIElementsCollection childElements = this.ChildElements;

			// Make a copy of the child elements' rects.
			// 
            ArrayList  childElements3 = new ArrayList( weekElem.ChildElements.Count );
			childElements3.AddRange( weekElem.ChildElements );

			// Include notes as we don't want notes to be overlapped by activity elements
			// 
			// ----------------------------------------------------------------------------
			NotesSubsetCollection notes = this.Day.Notes;
			if ( null != notes && notes.Count > 0 )
			{
				MonthAreaUIElement monthAreaUIElem = this.GetAncestor(typeof(MonthAreaUIElement)) as MonthAreaUIElement;
				if (monthAreaUIElem != null)
				{
					for ( int i = 0; i < notes.Count; i++ )
					{
						Note note = notes[ i ];
						NoteUIElement noteUIElem = monthAreaUIElem.GetDescendant( typeof( NoteUIElement ), note ) as NoteUIElement;
						if ( null != noteUIElem )
							childElements3.Add( noteUIElem );
					}
				}
			}
			// ----------------------------------------------------------------------------

			Rectangle inBordersBounds = this.RectInsideBorders;

            // Two extra slots: index 0 holds the day number rect and the last slot holds a
            // zero-height rect at the cell bottom that closes the search. The slots in between
            // stay empty or take week and note rects.
            Rectangle[] rects = new Rectangle[ ((ArrayList)childElements).Count  +childElements3.Count +2];

            // store the day number
            rects[0] = this.DayNumberElement.Rect;

            Rectangle tempRect = inBordersBounds;
            tempRect.Y = inBordersBounds.Bottom;
            rects[rects.Length-1] = tempRect;

			// Now add the rects from notes array
			//
			for ( int i = 0; i < childElements3.Count; i++ )
			{
				Rectangle childBounds = Rectangle.Empty;
				
				AppointmentUIElement apptUIElem = childElements3[ i ] as AppointmentUIElement;
				if ( null != apptUIElem )
					childBounds = apptUIElem.Rect;
				else
				{
					ActivityUIElement actvUIElem = childElements3[ i ] as ActivityUIElement;
					if ( null != actvUIElem ) 
					{
						if ( ! actvUIElem.Rect.IsEmpty )
							childBounds = actvUIElem.Rect;
					}
				}

				// Only rects inside this cell count, and empty slots are skipped in the scan
				// below.
				if ( ! childBounds.IsEmpty && inBordersBounds.IntersectsWith( childBounds ) )
					rects[ i ] = childBounds;
			}
			
			Rectangle previousChildRect = rects[0];
			Rectangle childRect = Rectangle.Empty;
			
			for ( int i = 1; i < rects.Length; i++ )
			{
				childRect = rects[i];

				if ( false == childRect.IsEmpty )
				{
					// E.g. day number bottom 20 and next item top 50 leave 30 pixels; a request of
					// 18 fits at 20 plus the vertical padding.
					int availableHeight = childRect.Top - previousChildRect.Bottom;

					// check height
					if ( availableHeight >= height )
					{
						Rectangle itemRect = new Rectangle( inBordersBounds.Left, previousChildRect.Bottom + monthViewSingle.VerticalActivityPadding,
							inBordersBounds.Width, height );

						// not checking height or width
						bool intersect = false;
						for ( int j = 0; j < childElements.Count; j++ )
						{
							UIElement item = childElements[j];

							// A clash with an item already placed in this day moves the lower
							// boundary to that item and the search continues below it.
							if( itemRect.IntersectsWith(item.Rect) )
							{
								childRect = item.Rect;
								intersect = true;
								break;
							}
						}

						if( !intersect )
							return itemRect;
					}

					previousChildRect = childRect;
				}
			}

            // No gap found: returns the cached area's top with the requested height; callers check
            // it against the remaining height.
            mda.Height = height;

            return mda;
        }

        /// <summary>
        /// A multi-day appointment or a holiday longer than one day reserves a band shared across
        /// the week, which changes how single-day items are stacked.
        /// </summary>
        private bool HasMultiDayActivity
        {
            get
            {
				Day day = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetDay( this.Date, false );

				if( null == day )
					return false;

				AppointmentsSubsetCollection appointments = day.Appointments;
				int appointmentCount = appointments.Count;

                for (int i = 0; i < appointmentCount; i++)
                {
                    if( appointments[i].IsMultiDay )
                        return true;
                }

                HolidaysSubsetCollection holidays = day.Holidays;
                
                int holidayCount = holidays.Count;
                for (int i = 0; i < holidayCount; i++)
                {
                    if ( holidays[ i ].NumberOfDays > 1 )
                        return true;
                }

                return false;
            }
        }

        private SingleDayAppointmentUIElement GetSingleDayAppointmentUIElement(UIElementsCollection oldElements, Appointment appointment)
        {
            SingleDayAppointmentUIElement appointmentUIElement = 
                ExtractExistingElement( oldElements, typeof( SingleDayAppointmentUIElement ), true, appointment ) as SingleDayAppointmentUIElement;

            if (appointmentUIElement != null)
                return appointmentUIElement;

            return new SingleDayAppointmentUIElement(this, appointment);
        }

        private SingleDayHolidayUIElement GetSingleDayHolidayUIElement(UIElementsCollection oldElements, Holiday holiday)
        {
            SingleDayHolidayUIElement holUI =
                ExtractExistingElement( oldElements, typeof( SingleDayHolidayUIElement ), true, holiday ) as SingleDayHolidayUIElement;

            if ( holUI != null )
                return holUI;

            return new SingleDayHolidayUIElement(this, holiday );
        }

        private NoteUIElement GetNoteUIElement(UIElementsCollection oldElements, Note note)
        {
			// Look up the note UI element.
			//
			NoteUIElement result = (this.GetAncestor(typeof(MonthAreaUIElement)) as MonthAreaUIElement).GetDescendant(typeof(NoteUIElement), note)
				  as NoteUIElement;

			if ( null == result )
				return new NoteUIElement(this, note);

			return result;
        }

		#region IAccessibleDayUIElement Implementation

		/// <summary>
		/// Returns whether the control is accessible
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Provides access to the <see cref="AccessibilityInstance"/>
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get 
			{
				if ( null == accessibleObject )
				{
					UltraMonthViewSingle monthViewSingle = Control as UltraMonthViewSingle;
					if ( monthViewSingle != null )
						accessibleObject = monthViewSingle.CreateAccessibilityInstance( this );
					else
						accessibleObject = new DayAccessibleObject( this ).AccessibleObject;
				}

				return accessibleObject; 
			}
		}

		#region IAccessibleDayUIElement Members

		System.Windows.Forms.AccessibleObject IAccessibleDayUIElement.AccessibilityInstance
		{
			get
			{
				return this.AccessibilityInstance;
			}
		}

		DateTime IAccessibleDayUIElement.Date
		{
			get
			{
				return this.Date;
			}
		}

		System.Windows.Forms.AccessibleObject IAccessibleDayUIElement.NavigateActivities( UIElement activityUIElement, System.Windows.Forms.AccessibleNavigation navdir )
		{
			return UltraMonthViewSingleBase.NavigateActivities( this, activityUIElement, navdir );
		}

		UIElement IAccessibleDayUIElement.DayUIElement
		{
			get
			{
				return this;
			}
		}

		Day IAccessibleDayUIElement.Day
		{
			get
			{
				return this.Day;
			}
		}

		ArrayList IAccessibleDayUIElement.GetAccessibleActivityUIElements()
		{
			return UltraMonthViewSingleBase.GetAccessibleActivityUIElements( this );
		}

		UIElement IAccessibleDayUIElement.MultiDayActivityContainingUIElement
		{
			get
			{
				return this.GetAncestor(typeof(WeekUIElement)) as WeekUIElement;
			}
		}

		UIElement IAccessibleDayUIElement.DayGroupingUIElement
		{
			get
			{
				return this.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
			}
		}

		#endregion // IAccessibleDayUIElement Members

		/// <summary>
		/// Returns the appropriate <see cref="Infragistics.Win.AppStyling.UIRole"/> for the type of UIElement.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase uisc = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase ctrlRole = uisc != null ? uisc.ScheduleControlRole : null;

				// Today uses the DayWithinView role; every other day uses Day.
				ScheduleControlBaseApplicationStylingRole controlRole = this.Date == DateTime.Today ? ScheduleControlBaseApplicationStylingRole.DayWithinView : ScheduleControlBaseApplicationStylingRole.Day;

				return ctrlRole.GetRole( controlRole );
			}
		} 
		#endregion // IAccessibleDayUIElement Implementation

		internal bool IsFirstInRow
		{
			get
			{
				return this.visiblePosition == 0;
			}
		}

		internal bool IsLastInRow
		{
			get
			{
				// The last column is the last visible header, so hidden weekdays shrink the row.
				int lastPosition = (this.Control as UltraMonthViewSingle).GetNumberOfVisibleHeaders() - 1;
				return this.visiblePosition == lastPosition;
			}
		}

		protected override void OnMouseHover()
		{
			base.OnMouseHover();

			// Restart the delay before the click to add prompt is shown.
			m_showClickToAddTimer.Stop();
			m_showClickToAddTimer.Start();
		}

		protected override bool WantsMouseHoverNotification
		{
			get
			{
				return (this.Control as UltraMonthViewSingleBase).ShowClickToAddIndicatorResolved;
			}
		}

		protected override void OnMouseLeave()
		{
			// Stopping before leave prevents a pending tick from showing the prompt after the
			// mouse has left the day.
			m_showClickToAddTimer.Stop();
			base.OnMouseLeave();
			(this.Control as UltraMonthViewSingleBase).OnDayUIElementMouseLeave(this);
		}

		#region DayUIElementAccExt

		#region Accessibility

		#region DayAccessibleObject
		/// <summary>
		/// The AccessibleObject for the DayUIElement.
		/// </summary>
		public class DayAccessibleObject : UltraMonthViewSingleBase.DayAccessibleObjectBase
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="DayAccessibleObject"/> class.
			/// </summary>
			/// <param name="dayUIElement">The DayUIElement that this object is providing accessible support for.</param>
			public DayAccessibleObject( DayUIElement dayUIElement )
			: base( dayUIElement )
			{
			}

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns>An Object that represents the accessible object navigated to.</returns>
			public override System.Windows.Forms.AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
			{
				UltraMonthViewSingle monthViewSingle = this.DayUIElement.DayUIElement.Control as UltraMonthViewSingle;

				if ( monthViewSingle == null )
					return null;

				int offset = 0;

				// With compressed weekends Saturday and Sunday share one column, so a row holds 6
				// cells: Saturday down goes to Sunday (+1), Sunday down goes to next Saturday
				// (+6), Saturday up goes to the previous Sunday (-6).
				bool compressedSaturdayAndSunday =
					monthViewSingle.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed &&
					monthViewSingle.CalendarInfo.DaysOfWeek[System.DayOfWeek.Sunday].Visible &&
					monthViewSingle.CalendarInfo.DaysOfWeek[System.DayOfWeek.Saturday].Visible;

				bool isSunday = this.DayUIElement.Date.DayOfWeek == DayOfWeek.Sunday;
				bool isSaturday = this.DayUIElement.Date.DayOfWeek == DayOfWeek.Saturday;

				if ( compressedSaturdayAndSunday && ( isSunday || isSaturday ) )
				{
					if ( isSaturday )
					{
						switch (navdir)
						{
							case System.Windows.Forms.AccessibleNavigation.Down:
							case System.Windows.Forms.AccessibleNavigation.Next:		offset = 1; break;
							case System.Windows.Forms.AccessibleNavigation.Up:			offset = -6; break;
							case System.Windows.Forms.AccessibleNavigation.Previous:	offset = -1; break;
						}
					}
					else
					{
						switch (navdir)
						{
							case System.Windows.Forms.AccessibleNavigation.Down:		offset = 6; break;
							case System.Windows.Forms.AccessibleNavigation.Next:		offset = 1; break;
							case System.Windows.Forms.AccessibleNavigation.Up:
							case System.Windows.Forms.AccessibleNavigation.Previous:	offset = -1; break;
						}
					}
				}
				else
				{
					switch (navdir)
					{
						// In a normal week grid up and down move by a week, 7 days.
						case System.Windows.Forms.AccessibleNavigation.Down:		offset = 7; break;
						case System.Windows.Forms.AccessibleNavigation.Up:			offset = -7; break;
						case System.Windows.Forms.AccessibleNavigation.Next:		offset = 1; break;
						case System.Windows.Forms.AccessibleNavigation.Previous:	offset = -1; break;
					}
				}

				// Directions without an offset, such as first or last child, are handled by the
				// base class.
				if (offset != 0)
					return this.GetRelativeDayAccessibleObject( offset );

				return base.Navigate (navdir);
			}

			private System.Windows.Forms.AccessibleObject GetRelativeDayAccessibleObject( int offset )
			{
				UltraMonthViewSingle monthViewSingle = this.DayUIElement.DayUIElement.Control as UltraMonthViewSingle;

				if ( null == monthViewSingle )
					return null;

				MonthAreaUIElement monthAreaUIElement = this.DayUIElement.DayUIElement.GetAncestor( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;

				if ( null == monthAreaUIElement )
					return null;

				return monthViewSingle.GetRelativeDayAccessibleObject( monthAreaUIElement, this.DayUIElement.Date, offset );
			}
		} 
		#endregion // DayAccessibleObject
		#endregion // Accessibility

		#endregion DayUIElementAccExt
	}
}
