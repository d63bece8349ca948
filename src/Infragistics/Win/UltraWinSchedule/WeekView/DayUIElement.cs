#region Using directives
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Globalization;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.WeekView;
using Infragistics.Win.AppStyling;

using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule.WeekView
{       
    /// <summary>
    /// A Class Which represents a Day in a UltraWeekView.
    /// </summary>     
    public class DayUIElement : UIElement, IAccessibleDayUIElement
	{
        private DateTime date;                      // the date this DayUIElement represents                      
        private Day day;
        private DaySizeAndPositionInfo position;     // the size and position info of the DayUI Element
        private bool moreActivityIndicatorVisible;   // whether or not the moreActivityIndicator should be displayed

        private int defaultPadding;
        private int interActivityPadding;
        private int row = -1;
        private int col = -1;
        private Rectangle activityArea = new Rectangle(0,0,0,0);
        private System.Windows.Forms.AccessibleObject accessibleObject;
        private System.Windows.Forms.Timer m_showClickToAddTimer = new Timer();

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="DayUIElement" /> class.
        /// </summary>
        /// <param name="parent">The parent of the DayUIElement</param>
        /// <param name="date">the date that the DayUIElement represents</param>
        /// <param name="row">the row the DayUIElement will be positioned</param>
        /// <param name="col">the column the DayUIElement will be positioned</param>
        /// <param name="position">the DaySizeAndPositionInfo the DayUIElement will follow.</param>
        public DayUIElement (UIElement parent, DateTime date, 
                             int row, int col, 
                             DaySizeAndPositionInfo position) : base (parent)
		{
            UltraWeekView week = (UltraWeekView)Control;

            m_showClickToAddTimer.Interval = 500;
            m_showClickToAddTimer.Tick += new EventHandler(showClickToAddTimer_Tick);

            this.date = date;
            this.row = row;
            this.col = col;
            this.position = position;

            this.defaultPadding = week.HorizontalActivityPadding;
            this.interActivityPadding = week.VerticalActivityPadding;

            if (!week.CalendarInfo.IsDateEnabled(this.Date))
            {
                this.Enabled = false;
            }
		}
        #endregion Constructor

        #region ReInitializeElement
        /// <summary>
        /// Re-Initializes the element. Called when the virtual datesource that this element represents is scrolled to a different
        /// time. 
        /// </summary>
        /// <param name="date">this DayUIElement represents</param>
        /// <param name="row">the row the DayUIElement will be positioned</param>
        /// <param name="col">the column the DayUIElement will be positioned</param>
        /// <param name="position">the DaySizeAndPositionInfo the DayUIElement will follow.</param>
        internal void ReInitializeElement (DateTime date, 
                                           int row, int col, 
                                           DaySizeAndPositionInfo position)
        {
            // The cached Day is dropped only when the date changes, so the Day getter loads the
            // new one on its next read; keeping the same date keeps the cache.
            if (this.day != null && this.date != date)
                this.day = null;

            this.date = date;
            this.row = row;
            this.col = col;
            this.position = position;

            UltraWeekView week = (UltraWeekView)Control;

            // Enabled must be set explicitly both ways because a reused element may have been
            // disabled for an earlier date.
            if (!week.CalendarInfo.IsDateEnabled(this.Date))
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }

            // Resetting to an empty rectangle forces ActivityArea to be recomputed for the new
            // date and position.
            this.activityArea = new Rectangle(0,0,0,0);

            // The flag is cleared here and is set again only by the Add methods during layout that
            // find an item does not fit.
            this.moreActivityIndicatorVisible = false;
        }
        #endregion ReInitializeElement

        #region Public Properties

        #region Date

        /// <summary>
        /// Returns the Date represented by the DayUIElement.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
        }

        #endregion Date

        #region Day

        /// <summary>
        /// Returns the Day represented by the DayUIElement.
        /// </summary>
        public Day Day
        {
            get
            {
                // GetDay is called with true, which differs from the false used in
                // PositionChildElements, so reading this property may produce a Day that layout
                // would not have found.
                if (day == null)
                    day = ((UltraWeekView)Control).CalendarInfo.GetDay(date, true);

                return day;
            }
        }

        #endregion Day

        #region GetContext

        /// <summary>
        /// Overriden. Implements Get Context.
        /// </summary>
        /// 
		/// <param name="type">The type of object to request (e.g. typeof(Day)).</param>
		/// <param name="checkParentElements">True to also examine the context of the element's ancestors.</param>
		/// <returns>An object instance if a context is provided for the specific type being requested; otherwise null.</returns>
		public override object GetContext( Type type, bool checkParentElements)
        {
            if (type == typeof(Day))
            {
                return this.Day;
            }
            else if (type == typeof(DateTime))
            {
                return Date;
            }
            else if (checkParentElements && this.Parent != null)
            {
                // give the Parent the chance to intercept the GetContext call 
                return this.Parent.GetContext(type);
            }
            else
            {
                return null;
            }
		}

        #endregion GetContext

        #region ContinueDescendantSearch
        /// <summary>
        /// Overridden. Determines if the aspects of the context passed in match a single context 
        /// parameter on this element. If "downward search" is called, this method will be called on elements
        /// deeper in the tree.
        /// </summary>
        protected override bool ContinueDescendantSearch( Type type, object[] contexts )
        {
            // no contexts..return true. 
            // Ultrasched will return this element from the search as a result
            //
            // if the context were non-null, then the search for Type was a more
            // "specific" search than just an object component, which can only be found
            // on a single element, more than likely.
            if ( contexts == null )
                return true;

            for ( int i=0; i < contexts.Length; i++ )
            {
                // if one of the contexts passed in is a match, then ultrasched will
                // return this element from the search as a result.
                if ( contexts[i] is DateTime)
                {
                    // Only the date part is compared, so a DateTime context with any time of day
                    // matches this cell.
                    return date.Date == ((DateTime)contexts[ i ]).Date;
                }
                else if ( contexts[i] is Day)
                {
                    // A cached Day is compared by reference; with no cached Day, the comparison
                    // falls back to the date so the Day is not loaded during a search.
                    if (this.day != null)
                        return this.day == contexts[i];
                    else
                        return ((Day)contexts[i]).Date == this.date.Date;
                }
            }
            // Contexts of other types neither match nor exclude this element, so the search
            // continues.
            return true;
        }
        #endregion ContinueDescendantSearch


        #region SelectableItem
        /// <summary>
        /// SelectableItem property.
        /// </summary>
        public override Infragistics.Shared.ISelectableItem SelectableItem
        {
            get
            {
                // We need to check the UseAlternateSelectedDateRanges property and
                // return either the this.Day or this.Day.AlternateSelectableItem.
                //
                UltraScheduleControlBase usb = this.Control as UltraScheduleControlBase;
                // With alternate selected date ranges on, selection goes through the Day's
                // alternate item instead of the Day itself.
                if (usb != null && usb.UseAlternateSelectedDateRanges)
                    return this.Day.AlternateSelectableItem;


                return this.Day;
            }
        }
        #endregion SelectableItem


        #region Position
        /// <summary>
        /// Returns the size and position info for the DayUIElement.
        /// </summary>
        internal DaySizeAndPositionInfo Position
        {
            get
            {
                return position;
            }
        }
        #endregion Position

        #region Column

        /// <summary>
        /// Returns the Column this DayUIElement will be positioned
        /// </summary>
        internal int Column
        {
            get
            {
                return col;
            }
        }
        #endregion Column

        #region Row

        /// <summary>
        /// Returns the Row this DayUIElement will be positioned.
        /// </summary>
        internal int Row
        {
            get
            {
                return row;
            }
        }
        #endregion Row

        #region ActivityArea

        /// <summary>
        /// Returns the area where the activities displayed on this DayUIElement will be positioned.
        /// </summary>
        internal Rectangle ActivityArea
        {
            get
            {
                // An area of zero width and height means "not yet computed"; PositionChildElements
                // and ReInitializeElement reset it to that state so it is rebuilt from the current
                // header and borders.
                if (this.activityArea.Width == 0 && this.activityArea.Height == 0)
                {
                    UltraWeekView week = (UltraWeekView)Control;

                    // The Office2007 branch uses the header's actual height, adjusted by one pixel
                    // for the border, instead of adding border padding.
                    bool isOffice2007 = week.ViewStyleResolved == ViewStyle.Office2007;

                    DayNumberUIElement dayNumberUIElement = this.DayNumberUIElement;

                    Size dayNumberSize;

                    if (dayNumberUIElement != null)
                    {
                        if (isOffice2007)
                        {
                            dayNumberSize = dayNumberUIElement.Rect.Size;

                            Border3DSide borderSides = this.BorderSides;
                            UIElementBorderStyle borderStyle = this.BorderStyle;

                            bool hasTopBorder = (borderSides & Border3DSide.Top) == Border3DSide.Top;
                            bool isSelectedToday = borderStyle == UIElementBorderStyle.TwoColor;

                            // Without a top border the header needs one extra pixel; for today's
                            // two-colour border, one pixel less.
                            if (!hasTopBorder)
                                dayNumberSize.Height += 1;
                            else if (isSelectedToday)
                                dayNumberSize.Height -= 1;
                        }
                        else
                        {
                            dayNumberSize = new Size(dayNumberUIElement.Rect.Width,
                                                     dayNumberUIElement.Rect.Height  + week.GetDayNumberBorderPaddingConst() * 2);
                        }

                    }
                    else
                        dayNumberSize = week.MeasureString("Wj", this);

                    Rectangle rectInsideBorders = this.RectInsideBorders;
                    int upperY = rectInsideBorders.Top + dayNumberSize.Height;
                    int height = rectInsideBorders.Height - dayNumberSize.Height;

                    // The click-to-add indicator takes one appointment row at the bottom of the
                    // cell, so that height is removed from the activity area.
                    if (week.ShowClickToAddIndicatorResolved)
                    {
                        height -= week.GetAppointmentRectHeight(null);
                    }

                    this.activityArea = new Rectangle(rectInsideBorders.Left, upperY, 
                                                      rectInsideBorders.Width, height);
                }
                return this.activityArea;
            }
        }
        #endregion ActivityArea

        #region MoreActivityIndicatorVisible
        /// <summary>
        /// Indicates whether or not the MoreActivityIndicator is visible. If the DayUIElement
        /// has too many activities to fit in the ActivityArea, this property will be set to true.
        /// </summary>
        public bool MoreActivityIndicatorVisible
        {
            get
            {
                return this.moreActivityIndicatorVisible;
            }
            set
            {
                this.moreActivityIndicatorVisible = value;
            }
        }
        #endregion MoreActivityIndicatorVisible

        #region DecreaseActivityAreaHeight

        internal void DecreaseActivityAreaHeight(int amount)
        {
            // Only get the activity area if necessary.
            //
            if (amount >= this.ActivityArea.Height)
            {
                // When the amount uses up all remaining space, the area collapses to zero height
                // at its bottom edge, never a negative height. Example: Top 40, Height 30, amount
                // 35 gives Top 70, Height 0.
                this.activityArea = new Rectangle(
                    this.activityArea.Left,
                    this.activityArea.Bottom,
                    this.activityArea.Width,
                    0);

                return;
            }

            // Otherwise the top moves down and the height shrinks by the same amount. Example: Top
            // 40, Height 60, amount 22 gives Top 62, Height 38.
            this.activityArea = new Rectangle(
                this.activityArea.Left,
                this.activityArea.Top + amount,
                this.activityArea.Width,
                this.activityArea.Height - amount);
        }
        #endregion DecreaseActivityAreaHeight              

        /// <summary>
        /// Overrides BorderStyle to return the BorderStyle from the UltraWeekView.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UltraWeekView week = (UltraWeekView)Control;

                // Today's cell in Office2007 always gets the two-colour border; ActivityArea reads
                // this to tell when today is selected.
                if (this.date == System.DateTime.Today && week.ViewStyleResolved == ViewStyle.Office2007)
                {
                    return UIElementBorderStyle.TwoColor;
                }

                return week.BorderStyleDayResolved;
            }
        }

        /// <summary>
        /// Overrides BorderSides to return the sides we will draw our border for.
        /// </summary>
        public override Border3DSide BorderSides 
		{
			get
			{
                return this.GetBorderSides();
			}
        }
        

        #region ClipChildren
        /// <summary>
        /// Overrides the clipchildren of the UIElement.
        /// </summary>
        protected override bool ClipChildren
		{
			get
			{	
				return false;
			}
		}
        #endregion ClipChildren

        #region PositionChildElements
        /// <summary>
        /// Overriden. Handles the creation of the DayNumberUIElement and all the
        /// activity UIElements, within the more activity indicator UIElement's area.
        /// </summary>
		protected override void PositionChildElements( )
		{
            // We must always initialise the ActivityArea; it cannot be done at
            // construction time.
            //
            activityArea = new Rectangle(0,0,0,0);
            

            UltraWeekView week = (UltraWeekView)Control;

            UltraCalendarInfo calendarInfo = week.CalendarInfo;

            UIElementsCollection oldElements = this.ChildElements;

            // Clearing the collection makes ChildElements start empty; the old elements stay in
            // oldElements so they can be reused through ExtractExistingElement.
            if (this.childElementsCollection != null)
                this.childElementsCollection = null;

            Size headerSize = week.MeasureString("Wj", this);

            // The header height is the text height plus padding, raised to the image height when
            // the day header image is taller.
            headerSize.Height += (week.DayNumberHeightPadding + week.GetDayNumberBorderPaddingConst());
            int imageHeight = this.GetImageHeight();
            headerSize = new Size(headerSize.Width, Math.Max(imageHeight, headerSize.Height));

            Rectangle rectInsideBorders = this.RectInsideBorders;
            Rectangle rect = this.Rect;
            Rectangle dayNumberUIElementRect = Rectangle.Empty;

            bool isOffice2007 = week.ViewStyleResolved == ViewStyle.Office2007;

            // In Office2007 the header spans the full element rectangle; other styles inset it on
            // all sides by the border padding.
            if (isOffice2007)
            {
                dayNumberUIElementRect = rect;
                dayNumberUIElementRect.Height = headerSize.Height;
            }
            else
                dayNumberUIElementRect = new Rectangle(rectInsideBorders.Left + week.GetDayNumberBorderPaddingConst(),
                    rectInsideBorders.Top + week.GetDayNumberBorderPaddingConst(),
                    rectInsideBorders.Width - week.GetDayNumberBorderPaddingConst() * 2,
                    headerSize.Height + week.DayNumberHeightPadding + week.GetDayNumberBorderPaddingConst());

            string displayString = this.GetDisplayString();

            CreateDayNumberUIElement(oldElements, dayNumberUIElementRect, displayString);


            // fill the rest of the rectangle with the activities
	        DateTime dayStart = this.Date;
            DateTime start = dayStart;
            DateTime end = dayStart;
            calendarInfo.GetLogicalDayExtent(dayStart, out start, out end);

            // GetDay is called with false here, so a date with no Day yet gets no activities and
            // only the header, more indicator and click-to-add slot.
            Day day = week.CalendarInfo.GetDay(dayStart, false);

            // Setup bit flags for activities to we can bypass checks leter
            bool isHolidaysDisplayed;
            isHolidaysDisplayed = false;
            bool isAppointmentsDisplayed;
            isAppointmentsDisplayed = false;
            bool isNotesDisplayed;
            isNotesDisplayed = false;

            // The display style is a set of flags; each activity kind is laid out only when its
            // bit is set.
            if ((week.ActivityDisplayStyle & (ActivityDisplayStyleEnum.Holidays)) != 0)
                isHolidaysDisplayed = true;
            if ((week.ActivityDisplayStyle & (ActivityDisplayStyleEnum.Appointments)) != 0)
                isAppointmentsDisplayed = true;
            if ((week.ActivityDisplayStyle & (ActivityDisplayStyleEnum.Notes)) != 0)
                isNotesDisplayed = true;


            // Holidays are placed first, then appointments, then notes; each one takes space from
            // the top of the remaining activity area, so this order decides what drops out when
            // space runs short.
            if (day != null && isHolidaysDisplayed && day.Holidays.Count > 0)
            {
                // Holidays
                Holiday holiday = null;

                for (int k = 0; k < day.Holidays.Count; k++)
                {
                    holiday = day.Holidays[k];
                    if (holiday.Visible)
                    {
                        AddHolidayUIElement( oldElements, holiday, isOffice2007); 
                    }
                }
            }

            Appointment appt = null;
            if ( day != null && isAppointmentsDisplayed && day.Appointments.Count > 0 )
            {
                // Appointments
                for (int k = 0; k < day.Appointments.Count; k++)
                {
                     appt = day.Appointments[k];

                     if ( appt.Visible )
                     {
                        // Support for using multiple owners.
                        //
                        bool shouldAddAppt = null == this.Owner || appt.IsAssociatedWithOwner( this.Owner );
						// When an appointment no longer fits, the loop keeps going so later,
						// shorter ones can still be placed, unless the click-to-add appointment
						// belongs to this day, in which case it is added and the loop stops.
						if ( shouldAddAppt && ! this.AddAppointmentUIElement( oldElements, appt, isOffice2007 ) )
						{
							// If the click-to-add appointment belongs to this day, add it right away
							// ignoring the vertical space constraints. If we don't do this, the click-to-add
							// appointment will show up under the "more activity indicator" but won't show up
							// over it.
							//
							Appointment ctaAppt = week.clickToAddAppointment;
							// The click-to-add appointment is added even after space has run out,
							// because AddSingleDayAppointmentUIElement skips the height check for
							// it and places it in the indicator area instead of the activity area.
							if ( null != ctaAppt && day.Appointments.Contains( ctaAppt ) )
							{
								this.AddSingleDayAppointmentUIElement( oldElements, ctaAppt, isOffice2007 );
								break;
							}
						}
					}
                }
            }

            Note note;

            if( day != null && isNotesDisplayed && day.Notes.Count > 0 )
            {
                // Notes
                for (int k = 0; k < day.Notes.Count; k++)
                {
                     note = day.Notes[k];

                     if ( note.Visible )
                     {
                        // Support for using multiple owners.
                        //
                        if ( null == this.Owner || note.IsAssociatedWithOwner( this.Owner ) )
                       		AddNoteUIElement( oldElements, note );
                    }
                }
            }

            // The more-items marker is added to the parent, not this element, which is why the
            // parent is invalidated.
            if (!week.HideMoreActivityIndicator)
            {
                if (this.MoreActivityIndicatorVisible)
                {
                    this.AddMoreActivityUIElement();

                    // Make sure the WeekAreaElement is invalidated so it will be repainted
                    this.Parent.Invalidate();
                }
            }

			// Show the click-to-add element.
			//
			if ( week.ShouldDisplayClickToAddAppointmentUIElement( week.ShowClickToAddIndicatorResolved, this.Date, this.Owner ) && 
				ClickToAddAppointmentUIElement.IsParent( this ) ) // a static of the element class
			{
				Rectangle indicatorRect = week.GetClickToAddIndicatorRect( rectInsideBorders );
				UltraScheduleControlBase.AddClickToAddAppointmentUIElement( 
					this, indicatorRect, true, false );
			}
		}
        #endregion PositionChildElements

        #region InitAppearance

        /// <summary>
        /// Copy all relevant Day appearance properties to the appearance.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            ((UltraWeekView)Control).ResolveDayAppearance(this.Date, ref appearance, ref requestedProps, this.Owner);
        }

        #endregion //InitAppearance

        #endregion Public Properties

        #region Private Methods

        #region GetDisplayString
        /// <summary>
        /// Returns the correct string to display.
        /// </summary>
        private string GetDisplayString()
        {
            // see if we need to truncate the string
            UltraWeekView week = (UltraWeekView)Control;
            string formatString = string.Empty;

            // DayOfMonth picks the longest date format that fits the width; a result of exactly
            // "d" is shown as the plain day number, because "d" on its own would be read by
            // ToString as the short date pattern.
            if(week.DayDisplayStyle == DayDisplayStyleEnum.DayOfMonth)
            {
                formatString = GetFormatString();
                if("d".Equals(formatString))
                {
                    formatString = this.Date.Day.ToString();
                }
                else
                {
                   formatString = this.Date.ToString(formatString);
                }

                return formatString; 
            }
			//--FULL----------------------------------
            else if(week.DayDisplayStyle == DayDisplayStyleEnum.Full)
            {
                string fullDayName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
                UltraScheduleControlBase.StripYearPortionFromFormatString(ref fullDayName);
                UltraScheduleControlBase.CleanFormatString(ref fullDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref fullDayName);
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref fullDayName);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref fullDayName);
                return this.Date.ToString(fullDayName);
            }
			//--MEDIUM----------------------------------
            else if(week.DayDisplayStyle == DayDisplayStyleEnum.Medium)
            {
                string mediumDayName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
                UltraScheduleControlBase.StripYearPortionFromFormatString(ref mediumDayName);
                UltraScheduleControlBase.CleanFormatString(ref mediumDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref mediumDayName);
                // Medium shortens full month names to abbreviations in the long date pattern with
                // the year removed.
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM","MMM", ref mediumDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref mediumDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref mediumDayName);
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref mediumDayName);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref mediumDayName);
                return this.Date.ToString(mediumDayName);
            }
			//--SHORT----------------------------------		
            else if(week.DayDisplayStyle == DayDisplayStyleEnum.Short)
            {
                string shortDayName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
                UltraScheduleControlBase.StripYearPortionFromFormatString(ref shortDayName);
                UltraScheduleControlBase.CleanFormatString(ref shortDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref shortDayName);
                // Short removes month tokens, abbreviates day names, removes commas and collapses
                // double spaces, in that order, trimming literals after each step.
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("M",string.Empty, ref shortDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref shortDayName);
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("dddd","ddd", ref shortDayName);
                UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref shortDayName);
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString(",",string.Empty, ref shortDayName);
                UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("  "," ", ref shortDayName);
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref shortDayName);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref shortDayName);
                return this.Date.ToString(shortDayName);
            }           
            else
            {
                // For any other display style the result is the empty string.
                return formatString;
            }
            
        }
        #endregion GetDisplayString

        #region GetFormatString
        /// <summary>
        /// Returns the correct format string depending on the size of the DayUIElement
        /// </summary>
        /// <returns></returns>
        private string GetFormatString()
        {
            UltraWeekView week = this.Control as UltraWeekView;
            Rectangle rectInsideBorders = this.RectInsideBorders;
            string dayFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;            
            UltraScheduleControlBase.StripYearPortionFromFormatString(ref dayFormat);
            string tryFormat = string.Empty;

            UltraScheduleControlBase.CleanFormatString(ref dayFormat);
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dayFormat);
        
            //Add the try FormatText for Long Format.
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dayFormat);
            tryFormat = dayFormat;

            // Day and month description replacements go into a copy that is only used for
            // measuring; they are applied to dayFormat itself only once a form is accepted, so the
            // next, shorter attempt still starts from the bare pattern.
            week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref tryFormat);
            week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref tryFormat);
            
            string strDayText = this.Date.ToString(tryFormat);
            //measure string requires a UIElements to compare to
            Size size = week.MeasureString(strDayText, this);
            if((size.Width + defaultPadding) < (rectInsideBorders.Width - 2))
            {
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref dayFormat);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref dayFormat);
                return dayFormat;
            }

            //Add the try FormatText for Medium Format.
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("MMMM","MMM",ref dayFormat);
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dayFormat);
            tryFormat = dayFormat;
            week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref tryFormat);
            week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref tryFormat);

            strDayText = this.Date.ToString(tryFormat);
            //measure string requires a UIElements to compare to
            size = week.MeasureString(strDayText, this);
            if((size.Width + defaultPadding) < (rectInsideBorders.Width - 2))
            {
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref dayFormat);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref dayFormat);
                return dayFormat;
            }

            //Add the try FormatText for Short Format.
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("M",string.Empty,ref dayFormat);
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dayFormat);
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("dddd","ddd",ref dayFormat);
            UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString(ref dayFormat);
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString(",",string.Empty,ref dayFormat);
            UltraScheduleControlBase.ReplaceIfNotInsideLiteralString("  "," ",ref dayFormat);
            tryFormat = dayFormat;
            week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref tryFormat);
            week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref tryFormat);

            strDayText = this.Date.ToString(tryFormat);
            //measure string requires a UIElements to compare to
            size = week.MeasureString(strDayText, this);
            if((size.Width + defaultPadding) < (rectInsideBorders.Width - 2))
            {
                week.ApplyDayOfWeekDescriptionToFormatString(this.Date, ref dayFormat);
                week.ApplyMonthOfYearDescriptionToFormatString(this.Date, ref dayFormat);
                return dayFormat;
            }
            else
            {
                return dayFormat;
            }
        }
        #endregion GetFormatString

        #region GetBorderSides
        /// <summary>
        /// Returns the correct Border3DSide of the DayUIElement
        /// </summary>
        private Border3DSide GetBorderSides()
        {
            UltraWeekView week = (UltraWeekView)Control;
            WeekAreaUIElement groupingUIElement = (WeekAreaUIElement)Parent;

            Border3DSide borderSides = Border3DSide.All;

            //we want to draw the border around the header all the time
            if (week.ViewStyleResolved == ViewStyle.Office2007 && this.Date == DateTime.Today)
            {
                return borderSides;
            }

            // Without a control border, interior cells drop their right and bottom sides so
            // neighbouring cells do not draw a double line; the last column and the last row keep
            // theirs, except a top-half cell, which never draws its bottom.
            if (week.BorderStyle == UIElementBorderStyle.None)
            {
                if (col != groupingUIElement.GetNumberOfColumns() - 1)
                    borderSides &= ~Border3DSide.Right;

                if (row != groupingUIElement.GetNumberOfRows() - 1 ||
					this.Position == DaySizeAndPositionInfo.TopHalfOfRow)
                    borderSides &= ~Border3DSide.Bottom;

                return borderSides;
            }

            // When adjacent borders cannot be merged, every cell draws all four sides.
            if( groupingUIElement.CanMergeAdjacentBorders() == false )
                return borderSides;
                
            //we need to only draw some of them
            if(col == 0)
                borderSides &= ~Border3DSide.Left;
					
            if(row == 0)
                borderSides &= ~Border3DSide.Top;

            borderSides &= ~Border3DSide.Right;
			borderSides &= ~Border3DSide.Bottom;

            return borderSides;
        }
        #endregion GetBorderSides

        #region CreateDayNumberUIElement
        /// <summary>
        /// Creates the DayNumberUIElement with the given rectangle and string
        /// </summary>
        /// <param name="oldElements"></param>
        /// <param name="rect"></param>
        /// <param name="displayString"></param>
        private void CreateDayNumberUIElement(UIElementsCollection oldElements, Rectangle rect, string displayString)
        {
            DayNumberUIElement element = (DayNumberUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayNumberUIElement), true);
            
            if ( null == element )
                element = new DayNumberUIElement( this, displayString);
            else
                element.ReInitializeElement(displayString);
            
            element.Rect = rect;  

            this.ChildElements.Add(element);

            // Enabled is set again on every layout pass so it follows the current enabled state of
            // the date.
            if (!((UltraWeekView)Control).CalendarInfo.IsDateEnabled(this.Date))
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }

        }
        #endregion CreateDayNumberUIElement

        #region AddHolidayUIElement
        /// <summary>
        /// Adds a Holiday UIElement to the DayUIElement.
        /// </summary>
        /// <param name="oldElements"></param>
        /// <param name="holiday"></param>
        private void AddHolidayUIElement(UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {
            // An activity already laid out in this cell is skipped, so the same item is never
            // added twice.
            if (this.ElementAlreadyExists(holiday) )
                return;

            UltraWeekView week = (UltraWeekView)Control;

            // If it's a multi day holiday, generate a MultiDayHolidayElement...otherwise, generate a SingleDayHolidayElement

            if ( holiday.NumberOfDays > 1 )
            {
                this.AddMultiDayHolidayUIElement( oldElements, holiday, isOffice2007 );
            }
            else				// 1 day only
            {
                this.AddSingleDayHolidayUIElement( oldElements, holiday, isOffice2007 );
            }
        }
        #endregion AddHolidayUIElement

        #region AddAppointmentUIElement
        /// <summary>
        /// Adds Appointment UIElement to the DayUIElement.
        /// </summary>
        /// <param name="oldElements"></param>
        /// <param name="appointment"></param>
        // Return true if we added an element, false otherwise
        //
        private bool AddAppointmentUIElement(UIElementsCollection oldElements, Appointment appointment, bool isOffice2007)
        {
            // An appointment already present counts as added, so the caller does not treat it as
            // lacking space.
            if (this.ElementAlreadyExists(appointment) )
                return true;

            UltraWeekView week = (UltraWeekView)Control;

            if (appointment.IsMultiDay)
                return this.AddMultiDayAppointmentUIElement(oldElements, appointment, isOffice2007);
            else
                return this.AddSingleDayAppointmentUIElement(oldElements, appointment, isOffice2007);			
        }
        #endregion AddAppointmentUIElement

        #region AddNoteUIElement
        /// <summary>
        /// Adds NoteUIElement to the DayUIElement
        /// </summary>
        /// <param name="oldElements"></param>
        /// <param name="note"></param>
        private void AddNoteUIElement(UIElementsCollection oldElements, Note note)
        {
            if (this.ElementAlreadyExists(note) )
                return;

			UltraWeekView week = (UltraWeekView)this.Control;
			Rectangle activityArea = this.ActivityArea;
			int noteHeight = week.GetNoteRectHeight( note );

			WeekAreaUIElement weekArea = this.Parent as WeekAreaUIElement;
			// The note element is looked up among the week area's descendants and only positioned
			// here; this method never adds it to the tree.
			Infragistics.Win.UltraWinSchedule.MonthViewSingle.NoteUIElement noteUIElement = 
				weekArea.GetDescendant( typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.NoteUIElement), note ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.NoteUIElement;

            // When the note does not fit, any note element already in the week area is removed so
            // an old position is not drawn.
            if (noteHeight > activityArea.Height)
			{
				this.MoreActivityIndicatorVisible = true;

				// If a pre-existing note UIE is there then remove it from the week uie.
				//
				if ( null != noteUIElement && weekArea.ChildElements.Contains(noteUIElement) )
					weekArea.ChildElements.Remove( noteUIElement );

				return;
			}

			Rectangle noteRect = new Rectangle( activityArea.Left, activityArea.Top, activityArea.Width, noteHeight );
            noteRect.Inflate(this.defaultPadding * -1, 0);

			// Notes can be edited onscreen so additional room is necessary in edit mode
			//
			if ( week.IsDefaultEditorInUse( note ) && 
				week.EditorInfoProvider.IsActivityInEditMode( note ) )
			{
				int width = Math.Max( noteRect.Width, Note.EDIT_MODE_RECT_WIDTH );
				int height = Math.Max( noteRect.Height, Note.EDIT_MODE_RECT_HEIGHT );
				noteRect = new Rectangle( noteRect.Left, noteRect.Top, width, height );

				this.VerifyNoteUIElementRect( ref noteRect );
			}

			noteUIElement.Rect = noteRect;					


            this.DecreaseActivityAreaHeight(noteHeight + this.interActivityPadding);
        }
        #endregion AddNoteUIElement

		#region VerifyNoteUIElementRect
		/// <summary>
		/// Clips the rectangle's right and bottom edges to the week area's inner rectangle and
		/// keeps its left and top. Example: X 100, width 200 with the area ending at 250 gives
		/// width 150.
		/// </summary>
		private void VerifyNoteUIElementRect( ref Rectangle rect )
		{
			Rectangle weekAreaRect = ((WeekAreaUIElement)this.GetAncestor( typeof( WeekAreaUIElement ) ))
				.RectInsideBorders;
			
			int right = rect.Right;
			int bottom = rect.Bottom;

			right = Math.Min( right, weekAreaRect.Right );
			bottom = Math.Min( bottom, weekAreaRect.Bottom );

			rect = new Rectangle( rect.X, rect.Y, right - rect.X, bottom - rect.Y );
		}
		#endregion // VerifyNoteUIElementRect

		#region AddMultiDayHolidayUIElement
		/// <summary>
		/// Adds a MultiDayHolidayUIElemnt to the DayUIElement.
		/// </summary>
		/// <param name="oldElements"></param>
		/// <param name="holiday"></param>
		private void AddMultiDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {

			UltraWeekView week = (UltraWeekView)Control;
			DateTime startDate = week.RemoveTime( holiday.StartDate );
            DateTime endDate = week.RemoveTime( holiday.EndDate );

            bool isFirst = false;
            bool isLast = false;

			int holidayHeight = week.GetHolidayRectHeight( holiday );
			Rectangle activityArea = this.ActivityArea;

			// Suspend positioning when the height exceeds the available area
			// since we'll add the more item.
			//
			if (holidayHeight > activityArea.Height)
            {
                this.MoreActivityIndicatorVisible = true;
				return;
            }
			
            // isFirst and isLast tell the element whether the holiday begins or ends in this cell.
            if (startDate == this.Date)
            {
                isFirst = true;
            }
            if (endDate == this.Date)
            {
                isLast = true;
            }

			// --------------------------------------------------------------------------------------------
			Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement holidayElement =
				UIElement.ExtractExistingElement( oldElements, typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement ), true, holiday )
				as Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement;

			if (null == holidayElement)
				holidayElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement(this, holiday, isFirst, isLast);
			else
				holidayElement.Initialize( holiday, isFirst, isLast );

			// --------------------------------------------------------------------------------------------

            holidayElement.startDate = this.Date;
            holidayElement.daysSpanned = 1;


            // Rect is the activity area..
            Rectangle holidayRect = new Rectangle(activityArea.Left, activityArea.Top, 
                                                  activityArea.Width, holidayHeight);
            holidayRect.Inflate(this.defaultPadding * -1, 0);

            holidayElement.Rect = holidayRect;

            this.ChildElements.Add(holidayElement);

            this.DecreaseActivityAreaHeight(holidayHeight + this.interActivityPadding);
        }
		#endregion AddMultiDayHolidayUIElement

		#region AddSingleDayHolidayUIElement
		/// <summary>
		/// Adds a SingleDayHolidayUIElement to the DayUIElement.
		/// </summary>
		/// <param name="oldElements"></param>
		/// <param name="holiday"></param>
		private void AddSingleDayHolidayUIElement( UIElementsCollection oldElements, Holiday holiday, bool isOffice2007 )
        {
            UltraWeekView week = (UltraWeekView)Control;

            Rectangle activityArea = this.ActivityArea;
            int holidayHeight = week.GetHolidayRectHeight(holiday);

			// Suspend positioning when the height exceeds the available area
			// since we'll add the more item.
			//
			if (holidayHeight > activityArea.Height)
            {
                this.MoreActivityIndicatorVisible = true;
				return;
            }

			Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement holidayElement =
				UIElement.ExtractExistingElement( oldElements, typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement ), true, holiday )
				as Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement;

			if (null == holidayElement)
                holidayElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement(this, holiday);


            Rectangle holidayRect = new Rectangle(activityArea.Left, activityArea.Top, 
                                                  activityArea.Width, holidayHeight);
            holidayRect.Inflate(this.defaultPadding * -1, 0);
            holidayElement.Rect = holidayRect;


            this.ChildElements.Add(holidayElement);

            this.DecreaseActivityAreaHeight(holidayHeight + this.interActivityPadding);
        }
		#endregion AddSingleDayHolidayUIElement

		#region AddMultiDayAppointmentUIElement
		/// <summary>
		/// Adds a MultiDayAppointmentUIElement to the DayUIElement.
		/// </summary>
		/// <param name="oldElements"></param>
		/// <param name="appointment"></param>
		// Note that this method is called for every appointment a day displays (see AddAppointmentUIElement).
		// For example, if a 3-day appt goes from Monday to Wednesday, this method will be called for each day
		// from Monday to Wednesday.
		//
		// Return true if we added an element, false otherwise
		//
		private bool AddMultiDayAppointmentUIElement(UIElementsCollection oldElements, Appointment appointment, bool isOffice2007)
        {
			UltraWeekView week = (UltraWeekView)Control;

			UltraCalendarInfo calendarInfo = week.CalendarInfo;
            
            // Rect is the activity area..
            int appHeight = week.GetAppointmentRectHeight(appointment);
            Rectangle activityArea = this.ActivityArea;

			// Suspend positioning when the height exceeds the available area
			// since we'll add the more item.
			//
            if (appHeight > activityArea.Height)
            {
                this.MoreActivityIndicatorVisible = true;
                return false;
            }

			DateTime start = appointment.StartDateTime;
			DateTime end = appointment.EndDateTime;

			// We need to take into account the logical day offset.
			//
			// ------------------------------------------------------------------
			DateTime theDay = Date;
			// Shifting the date by the logical day offset makes the this-day and next-day tests
			// below measure against the logical day rather than calendar midnight.
			calendarInfo.ApplyLogicalDayOffset( ref theDay );
			
			// Example: with a logical day that starts at 06:00, theDay is 06:00 on this date and
			// nextDay is 06:00 on the following date.
			DateTime nextDay = theDay.AddDays( 1 );
			
			// All day appointments start at midnight, so they'll never be next day by 
			// start date.  They will be next day by end datetime.
			bool startDateThisDay = (start >= theDay && start < nextDay);
			// An appointment continues into the next day when it ends within this logical day or
			// exactly at its close, so an end equal to nextDay still counts as continuing here
			// unless the all-day rule below clears it.
			bool startDateNextDay = ( end >= theDay && end <= nextDay );

            // All day appointments end at midnight, so an all day appointment ending
            // exactly at the start of the next day does not continue into it.
            if ( startDateNextDay && appointment.AllDayEvent == true &&
                 end == nextDay )
                 startDateNextDay = false;
			// ------------------------------------------------------------------

			// --------------------------------------------------------------------------------------------
			Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement appointmentUIElement = 
				UIElement.ExtractExistingElement( oldElements
				, typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement )
				, true, appointment ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement;

			if ( null == appointmentUIElement )
				appointmentUIElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement( this, appointment, startDateThisDay, startDateNextDay );
			else
				appointmentUIElement.Initialize( appointment, startDateThisDay, startDateNextDay );
			// --------------------------------------------------------------------------------------------

			appointmentUIElement.startDate = this.Date;
            appointmentUIElement.daysSpanned = 1;


            // The UIElement now takes up one full line. 
            Rectangle appRect = activityArea;
            appRect.Height = appHeight;
            appRect.Inflate(this.defaultPadding * -1, 0);

            appointmentUIElement.Rect = appRect;

            this.ChildElements.Add(appointmentUIElement);

            if (isOffice2007)
            {
                if (!appointment.LockedResolved && appointment.Selected)
                {
                    // The selection elements are added on the sides where the appointment starts
                    // or ends within this cell.
                    if (startDateThisDay)
                    {
                        // ------------------------------------------------------------------------------
                        Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement selectedElement =
                            UIElement.ExtractExistingElement( oldElements, 
                            typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement )
                            , true ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement;

                        if ( null == selectedElement )
                            selectedElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement(this, appointment);
                        else
                            selectedElement.Initialize( appointment );
                        // ------------------------------------------------------------------------------
						
						selectedElement.Rect = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement.GetRect(appointmentUIElement, true);

                        this.ChildElements.Add(selectedElement);
                    }

                    if (startDateNextDay)
                    {
                        // ------------------------------------------------------------------------------
                        Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement selectedElement =
                            UIElement.ExtractExistingElement( oldElements,
                            typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement )
                            , true ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement;

                        if ( null == selectedElement )
                            selectedElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement(this, appointment);
                        else
                            selectedElement.Initialize( appointment );
                        // ------------------------------------------------------------------------------

                        selectedElement.Rect = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement.GetRect(appointmentUIElement, false);
                        this.ChildElements.Add(selectedElement);

                    }
                }
            }

            this.DecreaseActivityAreaHeight(appHeight + this.interActivityPadding);
            
            return true;
        }
		#endregion AddMultiDayAppointmentUIElement

        #region AddSingleDayAppointmentUIElement
        /// <summary>
        /// Adds a SingleDayAppointmentUIElement to the DayUIElement.
        /// </summary>
        /// <param name="oldElements"></param>
        /// <param name="appointment"></param>
        // Return true if we added an element, false otherwise
        //
        private bool AddSingleDayAppointmentUIElement(UIElementsCollection oldElements, Appointment appointment, bool isOffice2007)
        {
            UltraWeekView week = (UltraWeekView)Control;
            int height = week.GetAppointmentRectHeight(appointment);
            Rectangle activityArea = this.ActivityArea;

			// Suspend positioning when the height exceeds the available area
			// since we'll add the more item.
			// We need to add the click-to-add appointment regardless of the height.
			//
			if ( height > activityArea.Height && appointment != week.clickToAddAppointment )
            {
                this.MoreActivityIndicatorVisible = true;
                return false;
            }

			// --------------------------------------------------------------------------------------------
			Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement appointmentUIElement =
				UIElement.ExtractExistingElement( oldElements, typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement ), true, appointment )
				as Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement;

			if (null == appointmentUIElement)
				appointmentUIElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement( this, appointment );
			// --------------------------------------------------------------------------------------------

            Rectangle rectInsideBorders = this.RectInsideBorders;
			Rectangle appRect = activityArea;

			// Show the click-to-add appointment in the click-to-add indicator area.
			//
			if ( appointment == week.clickToAddAppointment )
			{
				appRect = week.GetClickToAddIndicatorRect( rectInsideBorders );
			}
			else
			{
				appRect.Height = height;
				appRect.Inflate(this.defaultPadding * -1, 0);
			}
			appointmentUIElement.Rect = appRect;

            this.ChildElements.Add(appointmentUIElement);

            if (isOffice2007)
            {
                if (!appointment.LockedResolved && appointment.Selected && appointment.AllDayEvent)
                {
                    // --------------------------------------------------------------------------------------------
                    Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement selectedElement =
                        UIElement.ExtractExistingElement( oldElements, 
                        typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement) 
                        , true ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement;

                    if ( null == selectedElement )
                        selectedElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement(this, appointment);
                    else
                        selectedElement.Initialize(appointment);
                    // --------------------------------------------------------------------------------------------

                    selectedElement.Rect = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement.GetRect(appointmentUIElement, true);

                    this.ChildElements.Add(selectedElement);


                    Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement selectedElement2 = 
                        UIElement.ExtractExistingElement( oldElements
                        , typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement) 
                        , true ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement;
                    
                    if ( null == selectedElement2 )
                        selectedElement2 = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement(this, appointment);
                    else
                        selectedElement2.Initialize(appointment);
                    selectedElement2.Rect = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentSelectedUIElement.GetRect(appointmentUIElement, false);

                    this.ChildElements.Add(selectedElement2);
                }
            }

            // The activity area still shrinks for the click-to-add appointment even though it was
            // not drawn inside it; later items see the reduced height.
            this.DecreaseActivityAreaHeight(height + this.interActivityPadding);

            return true;
        }
        #endregion AddSingleDayAppointmentUIElement

        #region DoesActivityIncludeThisDay
        /// <summary>
        /// Returns true if the activity occurs on this DayUIElement's date.
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        private bool DoesActivityIncludeThisDay(object activity)
        {
            UltraWeekView week = (UltraWeekView)Control;
            DateTime thisDate = week.RemoveTime(this.Date);

            //Example: It is the 15th, a 3 day holiday occurs 14,15,16. Should display holiday for this date, 
            //which is only the 15th.
            if (activity is Holiday)
            {
                Holiday holiday = activity as Holiday;
                if (thisDate >= holiday.StartDate && thisDate <= holiday.EndDate)
                    return true;
            }
            
            // A timed appointment ending exactly at midnight of this date lies wholly on the day
            // before, unless it has zero length.
            if (activity is Appointment)
            {
                // Example: an appointment that goes from 8/22/02 10:00 AM to 8/23/02 12:00 AM
                // ends at midnight, when the 23rd starts. It occurs entirely on the previous day
                // and should not be displayed on the 23rd.
                Appointment appointment = activity as Appointment;
                
                if (appointment.AllDayEvent == false && thisDate == appointment.EndDateTime)
                {
                    if (appointment.EndDateTime == appointment.EndDateTime.Date)
                    {
                        if ( appointment.StartDateTime != appointment.EndDateTime )
                        {
                            // Appointment occurs entirely on the previous day, return false.
                            return false;
                        }
                    }
                }

                if (thisDate >= week.RemoveTime(appointment.StartDateTime) &&
                    thisDate <= week.RemoveTime(appointment.EndDateTime))
                    return true;
 
            }

            if (activity is Note)
            {
                // A note should only occur on a single logical day
                Note note = activity as Note;
                if (week.RemoveTime(note.Date) == thisDate)
                    return true;
            }

            return false;
        }


        #endregion DoesActivityIncludeThisDay

        #region AddMoreActivityUIElement

        /// <summary>
        /// This method add the MoreActivityIndicatorUIElement to the DayUIElement's parent.
        /// </summary>
        internal void AddMoreActivityUIElement()
        {
			// Check to see if one already exists before adding another one
			//
			foreach ( UIElement childElement in this.Parent.ChildElements )
			{
				if ( childElement is Infragistics.Win.UltraWinSchedule.MonthViewSingle.MoreActivityIndicatorUIElement )
				{
					if ( ((Infragistics.Win.UltraWinSchedule.MonthViewSingle.MoreActivityIndicatorUIElement)childElement).Date.Date == this.Date.Date )
						return;
				}
			}

			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
            UIElement newElement = null;
			bool isOffice2007 = monthView.ViewStyleResolved == ViewStyle.Office2007;

			if (isOffice2007)
            {
				newElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.Office2007MoreActivityIndicatorUIElement(this.Parent, this.Date);
            }
            else
            {
                newElement = new Infragistics.Win.UltraWinSchedule.MonthViewSingle.MoreActivityIndicatorUIElement(this.Parent, this.Date);
            }

            // Example: an 8 by 8 indicator with a 2 by 2 offset in a cell whose inner area ends at
            // Right 200, Bottom 150 sits at X 190, Y 140.
            Size elementSize = isOffice2007 ? Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement.elementSize : MoreActivityIndicator.imageSize; 
            Rectangle rect = this.RectInsideBorders;
            Rectangle newRect = rect;
            newRect.Size = elementSize;
            Size moreItemsOffset = isOffice2007 ? Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement.defaultPadding : Size.Empty;
            
            newRect.X = rect.Right - (elementSize.Width + moreItemsOffset.Width); // add offset

            newRect.Y = rect.Bottom - (elementSize.Height + moreItemsOffset.Height); // add offset

            newElement.Rect = newRect;

            this.Parent.ChildElements.Add(newElement);
        }

        #endregion AddMoreActivityUIElement

        #region GetDayNumberUIElement

        private DayNumberUIElement GetDayNumberUIElement()
        {
            foreach (UIElement element in this.ChildElements)
            {
                if (element is DayNumberUIElement)
                    return element as DayNumberUIElement;
            }

            return null;
        }

        #endregion GetDayNumberUIElement

        #region DayNumberUIElement

        private DayNumberUIElement DayNumberUIElement
        {
            get
            {
                return this.GetDescendant(typeof(DayNumberUIElement)) as DayNumberUIElement;
            }
        }

        #endregion DayNumberUIElement

        #region GetImageSize

        private int GetImageHeight()
        {
            UltraWeekView week = this.Control as UltraWeekView;

            if (week == null)
                return 0;
            
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.Image;

            week.ResolveDayHeaderAppearance(this.Date, ref appData, ref requestedProps, this.Owner, false);

            System.Drawing.Image image = appData.Image as System.Drawing.Image;

            // No image yields 0, so the header height comes from the text alone.
            if (image == null)
                return 0;

            return image.Height;
        }

        #endregion //GetImageSize	

        #region ElementAlreadyExists
        /// <summary>
        /// Searches to determine if an element with the specified context already exists.
        /// </summary>
        /// <param name="context">context to search for</param>
        /// <returns></returns>
        private bool ElementAlreadyExists(object context)
        {
            if (context is Appointment || context is Holiday || context is Note)
            {
                if (context is Holiday)
                {
                    Holiday holiday = context as Holiday;
                    if (this.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayHolidayUIElement ), holiday) != null)
                        return true;

                    if (this.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayHolidayUIElement), holiday) != null)
                        return true;

                    return false;
                }
                else if (context is Appointment)
                {
                    Appointment appt = context as Appointment;
                    if (this.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.SingleDayAppointmentUIElement ), appt) != null)
                        return true;

                    if (this.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.MultiDayAppointmentUIElement), appt) != null)
                        return true;

                    return false;

                }
                else 
                {
                    Note note = context as Note;
                    if (this.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.MonthViewSingle.NoteUIElement), note) != null)
                        return true;

                    return false;
                }
            }

            return false;
        }
        #endregion ElementAlreadyExists

		#region Owner
		internal Owner Owner
		{
			get
			{
                Infragistics.Win.UltraWinSchedule.MonthViewSingle.OwnerUIElement ownerUIElem = this.GetAncestor
                    ( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.OwnerUIElement ) ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.OwnerUIElement;
				if ( null == ownerUIElem )
					return null;
				return ownerUIElem.Owner;
			}
		}
		#endregion // Owner

        #region UIRole

        /// <summary>
        /// Returns the UIRole for the element which provides the access to the UIRole's <see cref="ApplicationStyle"/> and <see cref="StyleResolution"/> properties.
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                // The styling role depends on whether this date is today.
                UltraScheduleControlRoleBase ucr = this.Control as UltraScheduleControlBase != null ? ((UltraScheduleControlBase)this.Control).ScheduleControlRole : null;


                return ucr.GetRole(this.Date == System.DateTime.Today ? ScheduleControlBaseApplicationStylingRole.Today 
                    : ScheduleControlBaseApplicationStylingRole.Day);
            }
        }

        #endregion // UIRole

		#region OnMouseHover
		protected override void OnMouseHover()
		{
			base.OnMouseHover ();

			// Each hover restarts the 500 ms timer, so the click-to-add hover fires only after the
			// pointer rests.
			m_showClickToAddTimer.Stop ();
			m_showClickToAddTimer.Start ();
		}
		#endregion // OnMouseHover

		#region WantsMouseHoverNotification
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				return ((UltraMonthViewSingleBase)this.Control).ShowClickToAddIndicatorResolved;
			}
		} 
		#endregion // WantsMouseHoverNotification

		#region OnMouseLeave
		protected override void OnMouseLeave()
		{
			// The timer is stopped before leaving so a pending tick cannot report a hover after
			// the mouse has left.
			m_showClickToAddTimer.Stop ();
			
			base.OnMouseLeave();

			((UltraMonthViewSingleBase)this.Control).OnDayUIElementMouseLeave( this );
		}
		#endregion // OnMouseLeave

		#endregion Private Methods


		#region IsAccessibleElement
		/// <summary>
		/// Returns true since an accessible object will be created for this element.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}
		#endregion //IsAccessibleElement

		#region AccessibleObject
		/// <summary>
		/// Returns the <see cref="AccessibleObject"/> used to expose the element's UI to accessible applications.
		/// </summary>
		/// <remarks>
		/// <para class="body">An accessible object is created during the first call to the <b>AccessibleObject</b> property and returned on subsequent calls.</para>
		/// </remarks>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and then reused; outside a week view a
				// DayAccessibleObject wrapper is used.
				if (this.accessibleObject == null)
				{
					UltraWeekView week = this.Control as UltraWeekView;

					if (week != null)
						this.accessibleObject = week.CreateAccessibilityInstance(this);
					else
					{
						AccessibleObjectWrapper wrapper = new DayAccessibleObject(this);
						this.accessibleObject = wrapper.AccessibleObject;
					}
				}

				return this.accessibleObject;
			}
		}

		#endregion //AccessibleObject

		#region IAccessibleDayUIElement Members

		#region AccessibilityInstance

		System.Windows.Forms.AccessibleObject IAccessibleDayUIElement.AccessibilityInstance
		{
			get { return this.AccessibilityInstance; }
		}

		#endregion //AccessibilityInstance

		#region Date

		System.DateTime IAccessibleDayUIElement.Date
		{
			get { return this.Date; }
		}

		#endregion //Date

		#region NavigateActivities

		System.Windows.Forms.AccessibleObject IAccessibleDayUIElement.NavigateActivities(UIElement activityUIElement, System.Windows.Forms.AccessibleNavigation navdir)
		{
			return UltraMonthViewSingleBase.NavigateActivities(this, activityUIElement, navdir);
		}

		#endregion //NavigateActivities

		#region DayUIElement

		UIElement IAccessibleDayUIElement.DayUIElement
		{
			get { return this; }
		}

		#endregion //DayUIElement

		#region Day

		Day IAccessibleDayUIElement.Day
		{
			get { return this.Day; }
		}

		#endregion // Day

		#region GetAccessibleActivityUIElements

		System.Collections.ArrayList IAccessibleDayUIElement.GetAccessibleActivityUIElements()
		{
			return UltraMonthViewSingleBase.GetAccessibleActivityUIElements(this);
		}

		#endregion //GetAccessibleActivityUIElements

		#region MultiDayActivityContainingUIElement

		UIElement IAccessibleDayUIElement.MultiDayActivityContainingUIElement
		{
			get { return this; }
		}

		#endregion //MultiDayActivityContainingUIElement

		#region DayGroupingUIElement

		UIElement IAccessibleDayUIElement.DayGroupingUIElement
		{
			get { return this.GetAncestor(typeof(WeekAreaUIElement)) as WeekAreaUIElement; }
		}

		#endregion //DayGroupingUIElement

		#endregion //IAccessibleDayUIElement Members

		void showClickToAddTimer_Tick(object sender, EventArgs e)
		{
			// The timer fires once per hover and is started again only by the next hover.
			this.m_showClickToAddTimer.Stop(); 

			UltraMonthViewSingleBase usb = this.Control as UltraMonthViewSingleBase;
			// A hover that started before the control was disposed shows nothing.
			if ( usb.IsDisposed )
				return;

			usb.OnDayUIElementMouseHover(
				this, 
				usb.PointToClient( System.Windows.Forms.Control.MousePosition ) );

		}

        #region Class DayAccessibleObject

        /// <summary>
        /// Accessibility object for the DayUIElement
        /// </summary>
        public class DayAccessibleObject : Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase.DayAccessibleObjectBase // the base stands in Infragistics.Win.UltraWinSchedule
        {
            /// <summary>
            /// Initializes the accessibility object with the DayUIElement it is for.
            /// </summary>
            /// <param name="dayUIElement"></param>
            public DayAccessibleObject(DayUIElement dayUIElement)
                : base(dayUIElement) { }

            /// <summary>
            /// Navigates to another AccessibleObject
            /// </summary>
            /// <param name="navdir"></param>
            /// <returns></returns>
            public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
            {
                switch (navdir)
                {
                    case System.Windows.Forms.AccessibleNavigation.Up:
                    case System.Windows.Forms.AccessibleNavigation.Down:
                    case System.Windows.Forms.AccessibleNavigation.Left:
                    case System.Windows.Forms.AccessibleNavigation.Right:
                        // Arrow keys move spatially among DayUIElements; Next and Previous move by
                        // date offset, and only within a week view.
                        return this.DayUIElement.DayUIElement.Navigate(navdir, new System.Type[] { typeof(DayUIElement) });
                    default:
                        break;
                }

                if (!(this.DayUIElement.DayUIElement.Control is UltraWeekView))
                    return null;

                int offset = 0;
                switch (navdir)
                {
                    case System.Windows.Forms.AccessibleNavigation.Next: offset = 1; break;
                    case System.Windows.Forms.AccessibleNavigation.Previous: offset = -1; break;
                }
                if (offset != 0)
                    return this.GetRelativeDayAccessibleObject(offset);

                return base.Navigate(navdir);
            }

            private System.Windows.Forms.AccessibleObject GetRelativeDayAccessibleObject(int offset)
            {
                UltraWeekView week = this.DayUIElement.DayUIElement.Control as UltraWeekView;
                if (week == null)
                    return null;

                WeekAreaUIElement grouping = this.DayUIElement.DayUIElement.GetAncestor(typeof(WeekAreaUIElement)) as WeekAreaUIElement;
                if (grouping == null)
                    return null;

                return week.GetRelativeDayAccessibleObject(grouping, this.DayUIElement.Date, offset);
            }
        }

        #endregion //Class DayAccessibleObject

	}
}
