#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;

#endregion

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Represents a time slot row in the <see cref="UltraDayView"/>.
    /// </summary>
	public class TimeSlotUIElement : Infragistics.Win.UIElement
	{
		/// <summary>
		/// Width in pixels of the colour bar at the left of the slot. The click-to-add indicator
		/// also uses it as its horizontal padding, so changing it moves both.
		/// </summary>
		internal static readonly int COLOR_BAR_WIDTH = 6;
		private bool isFirstTimeSlot;
		private bool inFirstVisibleDay;
		/// <summary>
		/// Every element owns its own timer, which delays the click-to-add hint while the mouse
		/// hovers.
		/// </summary>
		private Timer m_showClickToAddTimer = new Timer();

		private int timeSlotIndex;

        
        private MouseButtons lastMouseDownButton = MouseButtons.None;

		private TimeSlotUIElementAccessibleObject accessibleInstance;

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeSlotUIElement"/> class.
		/// </summary>
		/// <param name="parent">The element's parent.</param>
		/// <param name="timeSlotIndex">The index of the timeslot this element is associated with.</param>
		/// <param name="isFirstTimeSlot">Indicates whether this is the first timeslot to be displayed for the day.</param>
		/// <param name="inFirstVisibleDay">Indicates whether this is a timeslot belonging to the first visible day.</param>
		public TimeSlotUIElement( UIElement parent, int timeSlotIndex, bool isFirstTimeSlot, bool inFirstVisibleDay ) : base( parent ) 
		{
			this.Initialize( timeSlotIndex, isFirstTimeSlot, inFirstVisibleDay );
			// The hint appears only after the mouse has rested for half a second (500 ms) on a
			// slot with no activity.
			m_showClickToAddTimer.Interval = 500;
			m_showClickToAddTimer.Tick += new EventHandler( this.showClickToAddTimer_Tick );
		}

		/// <summary>
		/// Initializes the element.
		/// </summary>
		/// <param name="timeSlotIndex">The index of the timeslot this element is associated with.</param>
		/// <param name="isFirstTimeSlot">Indicates whether this is the first timeslot to be displayed for the day.</param>
		/// <param name="inFirstVisibleDay">Indicates whether this is a timeslot belonging to the first visible day.</param>
		public void Initialize( int timeSlotIndex, bool isFirstTimeSlot, bool inFirstVisibleDay )
		{
			// The element can be reused for another slot, so the cached accessible object is
			// dropped here. Its name and description are rebuilt for the new times the next time
			// they are requested.
			this.accessibleInstance = null;
			this.timeSlotIndex = timeSlotIndex;
			this.isFirstTimeSlot = isFirstTimeSlot;
			this.inFirstVisibleDay = inFirstVisibleDay;

			// The slot's TimeSlot becomes the primary context, so the element can be found by
			// context lookups.
			this.PrimaryContext = this.DayView.TimeSlots[ timeSlotIndex ];
		}

		/// <summary>
		/// Called when the borders should be drawn
		/// </summary>
		/// <param name="drawParams">Structure containing draw parameters</param>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
			// borders are only drawn for the Office2007 view style
			if ( this.IsOffice2007 )
			{
				base.DrawBorders( ref drawParams );
			}		
		}

		/// <summary>
		/// Preinitializes an appearance structure with values from this ui element's owner element.
		/// Will not overwrite any attributes that have already been set on the appearance.
		/// This method walks up the chain of parent elements, each label element can implement this
		/// and can choose appearances that should be overridden from physically up the chain.
		/// The ui element is responsible for blocking the inheritance of specific appearance attributes.
		/// </summary>
		/// <param name="appearance">Reference to the appearance structure to be initialized with values.</param>
		/// <param name="requestedProps">Any attributes already set will not be overwritten</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveTimeSlotAppearance( this.TimeSlot, this.DateResolved, this.Owner, ref appearance,
				ref requestedProps );
			
			// call the base implementation to make sure the parent's
			// appearance is applied
			//
			base.InitAppearance( ref appearance, ref requestedProps );

			// The border colour is removed from the requested flags after the base call, so it is
			// not resolved further up the parent chain for this element.
			requestedProps &= ~AppearancePropFlags.BorderColor;
		}
		/// <summary>
		/// Draws the foreground image of the element.
		/// This includes anything on top of the border of the element, including the text
		/// </summary>
		/// <param name="drawParams">Structure containing draw parameters</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			// an office 2007 viewStyle
			if ( this.IsOffice2007 )
			{
				// Office2007 draws only its base foreground. The solid border comes from
				// BorderStyle and BorderSides.
				base.DrawForeground( ref drawParams );

				// now return since the rest of this code 
				// is only for the other styles
				return;
			}

			UltraDayView dayview = ((UIElement)drawParams.ControlElement).Control as UltraDayView;
			ViewStyle viewStyle = dayview.ViewStyleResolved;

			Rectangle rect = this.RectInsideBorders;

			Color borderColor = Color.Empty;
			Pen borderPen = null;
			Pen drawPen = null;

			AppearanceData appearance = drawParams.AppearanceData;

			if ( (appearance.HasPropertyBeenSet( Infragistics.Win.AppearancePropFlags.BorderColor ) ) )
			{
				borderColor = appearance.BorderColor;
				borderPen = drawParams.GetPen( Infragistics.Win.DrawCache.PenType.ControlText, borderColor );
			}

			Pen controlDarkPen = drawParams.GetPen( Infragistics.Win.DrawCache.PenType.ControlDark, 
				System.Drawing.SystemColors.ControlDark );

			Pen controlDarkDarkPen = drawParams.GetPen ( Infragistics.Win.DrawCache.PenType.ControlDarkDark ,
				System.Drawing.SystemColors.ControlDarkDark );

			if ( borderColor != Color.Empty )
			{
				drawPen = borderPen;
			}
			else
			{
				drawPen = controlDarkPen;
			}

			// The top separator starts one pixel right of the colour bar and sits one pixel above
			// the inner rect. This is why Invalidate inflates the rect vertically.
			drawParams.Graphics.DrawLine(drawPen,
				new Point( rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH + 1 , rect.Top - 1 ),
				new Point( rect.Right - 1 , rect.Top - 1 ) );

			// only draw a borderline at the bottom if the view style is standard
			if ( viewStyle == ViewStyle.Standard )
			{
				drawParams.Graphics.DrawLine(drawPen,
					new Point( rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH + 1 , rect.Bottom - 1 ),
					new Point( rect.Right - 1, rect.Bottom - 1 ) );
			}

			// In Office2003, a slot outside the first visible day draws its left edge with the
			// window-text colour instead of ControlDark.
			if( !this.InFirstVisibleDay && viewStyle == ViewStyle.Office2003 )
				controlDarkPen = drawParams.GetPen( Infragistics.Win.DrawCache.PenType.ControlText,
					System.Drawing.SystemColors.WindowText );

			// The left edge of the first visible day uses the dark pen. Other days prefer the
			// appearance border colour and otherwise use ControlDarkDark.
			if ( this.InFirstVisibleDay )
			{
				drawPen = controlDarkPen;
			}
			else if ( borderColor != Color.Empty )
			{
				drawPen = borderPen;
			}
			else
			{
				drawPen = controlDarkDarkPen;
			}

			drawParams.Graphics.DrawLine(drawPen,
				new Point( rect.Left, rect.Top ),
				new Point( rect.Left, rect.Bottom ) );

			if( viewStyle == ViewStyle.Office2003 )
				controlDarkPen = drawParams.GetPen( Infragistics.Win.DrawCache.PenType.ControlText,
					System.Drawing.SystemColors.WindowText );

            if ( borderColor != Color.Empty )
			{
				drawPen = borderPen;
			}
			else
			{
				drawPen = controlDarkDarkPen;
			}

			// This divider at Left + COLOR_BAR_WIDTH separates the colour bar from the slot body.
			drawParams.Graphics.DrawLine( drawPen,
				new Point( rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH , rect.Top ),
				new Point( rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH , rect.Bottom ) );

			// The bar fills the gap between the left edge line at Left and the divider at Left +
			// 6. With the default width of 6 this is X + 1 and a width of 5.
			Rectangle colorRect = rect;
			colorRect.X += 1;
			colorRect.Width = TimeSlotUIElement.COLOR_BAR_WIDTH - 1;

			Brush colorBrush = drawParams.CreateSolidBrush( dayview.IdleTimeBarColor );

			drawParams.Graphics.FillRectangle( colorBrush, colorRect );

			// CreateSolidBrush returns a new brush, so it is disposed here after the fill.
			colorBrush.Dispose();
			
			// fill in the all day event part of the color bar, if necessary
			int barStartPixel = 0;
			int barEndPixel = 0;
			Color barColor;
			if ( this.GetPortionOfTimeSlotUsedByAllDayEvents( 
				ref barStartPixel, ref barEndPixel, out barColor ) )
			{
				colorRect.Y += barStartPixel;
				// The end pixel is inclusive. For example, pixels 7 to 13 give a height of 7.
				colorRect.Height = barEndPixel - barStartPixel + 1; //+1 because it's inclusive
				
				// An appointment with no bar colour of its own is drawn blue.
				if ( barColor == System.Drawing.Color.Empty )
					barColor = System.Drawing.Color.Blue;

				Brush allDayEventBrush = drawParams.CreateSolidBrush( barColor );

				drawParams.Graphics.FillRectangle( allDayEventBrush, colorRect );

				allDayEventBrush.Dispose();
			}
		}

		/// <summary>
		/// Gets a selectable item for this element.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			// A new SelectableTimeSlot is built on every call. The visible day is null when the
			// element has no DayUIElement ancestor.
			get
			{
				DayUIElement dayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

				VisibleDay visibleDayForTimeSlot = dayElement == null ? null : dayElement.VisibleDay;

				return new SelectableTimeSlot( this.DayView, this.StartDateTime, this.EndDateTime,
					Infragistics.Win.UltraWinSchedule.DayView.SelectableTimeSlotType.TimeSlotSelection,
					this.OverallPosition, this.Owner,
					visibleDayForTimeSlot );
			}
		}

        /// <summary>
        /// Called when the double click event has occurred on this element
        /// </summary>
        /// <param name="adjustableArea">True if the double click occurred in an adjustable area of this element.  False if the double click element is outside the resizable area
        /// of this element.	 This parameter is always false for elements that are not AdjustableElementBase objects.</param>
        protected override void OnDoubleClick( bool adjustableArea )
        {
            this.OnDoubleClickHelper( adjustableArea, true );
        }

        /// <summary>
        /// verifyLastMouseButtonDown is false when the call comes from the accessible default
        /// action. No mouse button was pressed then, so the left-button check is skipped.
        /// </summary>
        internal void OnDoubleClickHelper( bool adjustableArea, 
            bool verifyLastMouseButtonDown)
        {
            // The base handler runs first, whatever the outcome of the dialog checks below.
            base.OnDoubleClick( adjustableArea );
                       
		 
            UltraDayView dayview = this.DayView;

            if( dayview.AutoAppointmentDialog )
            {
                // Only a left-button double-click opens the dialog. The button is recorded in
                // OnMouseDown.
                if(this.lastMouseDownButton == MouseButtons.Left 
                    || ! verifyLastMouseButtonDown)
                {
					// We need the owner for the appointment dialog.  Make
					// sure this one is not locked
					DayUIElement ancestorDayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
					Owner eventOwner;

					// The owner comes from the day column when one exists, otherwise from the
					// view's active owner.
					if ( ancestorDayElement != null )
						eventOwner = ancestorDayElement.Owner;
					else
						eventOwner = dayview.ActiveOwner;

					// A locked owner gets no new-appointment dialog.
					if ( eventOwner != null && eventOwner.Locked )
						return;
					
					// We first have to make sure that the currently edited appointment successfully ended. It 
					// may have ended already - in which case, this method won't do anything.
					dayview.InPlaceApptEditManager.EndCurrentEdit( false, true);
					// If the in-place edit could not be ended, the dialog is not shown, so two
					// edits never run at once.
					if ( dayview.InPlaceApptEditManager.EditInProgress )
						return;

                    dayview.DisplayAppointmentDialog( false, this.StartDateTime, eventOwner, this.TimeSlot.TimeSpanned );
                }
            }
        }

		/// <summary>
		/// Called when the mouse goes up while over the element
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <param name="adjustableArea">True if the mouse up occurred when the mouse was in an adjustable area of this element.  False if the mouse up happened outside the resizable area
		/// of this element.	This parameter is always false for elements that are not AdjustableElementBase objects.</param>
		/// <param name="captureMouseForElement">A reference to a UI element to capture the mouse for (i.e. send it mouse messages regardless of where the mouse currently is).  This
		/// can be set by derived classes to capture the mouse.</param>
		protected override bool OnMouseDown( System.Windows.Forms.MouseEventArgs e, 
			bool adjustableArea,
			ref UIElement captureMouseForElement )
		{
			bool returnValue = base.OnMouseDown( e, 
				adjustableArea, ref captureMouseForElement );

			// The button is stored so OnDoubleClickHelper can ignore double-clicks made with the
			// right or middle button.
			this.lastMouseDownButton = e.Button;

			return returnValue;
		}



		/// <summary>
		/// Returns the side of the border we are drawing.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				if ( this.IsOffice2007 )
				{
					UltraDayView dayView =  this.DayView;

					// only timeslots other than the first one of the day draw a border
					bool isFirstTimeSlot = this.IsFirstTimeSlot;

					Border3DSide baseSides = 0;
     
					// set the top flag only if we are not the first timeslot
					baseSides |= isFirstTimeSlot ? 0 : Border3DSide.Top;

					return baseSides;
				}
				return base.BorderSides;
			}
		}
		
		/// <summary>
		/// UIElements are using this to determine what border
		/// style to draw on this element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
                if (!this.IsOffice2007)
                    return base.BorderStyle;
			
                // if we are office2007, return a solid border style
                return UIElementBorderStyle.Solid;
			}
		}

        /// <summary>
        /// Gets the DayView control the element is associated with.
        /// </summary>
        internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		/// <summary>
		/// Gets or sets the index of the timeslot the element is associated with.
		/// </summary>
		internal int TimeSlotIndex
		{
			get
			{
				return this.timeSlotIndex;
			}
			set
			{
				if ( value == this.timeSlotIndex )
					return;

				this.timeSlotIndex = value;

				// TimeSlotIndex uses the new index, so the context always matches the slot this
				// element now stands for.
				this.PrimaryContext = this.DayView.TimeSlots[ timeSlotIndex ];				
			}
		}

		/// <summary>
		/// This is the slot's position across all visible days. For example, day index 2 with 48
		/// slots per day and slot index 5 gives 2 * 48 + 5 = 101.
		/// </summary>
		internal int OverallPosition
		{
			get
			{
				UltraDayView dayView = this.DayView;

				return dayView.VisibleDays.GetIndexOf( this.VisibleDay ) *
					dayView.TotalTimeSlots + this.TimeSlotIndex;
			}
		}

		internal TimeSlot TimeSlot
		{
			get
			{
				return this.DayView.TimeSlots[ this.TimeSlotIndex ];
			}
		}

		/// <summary>
		/// Gets or sets a flag indicating whether the timeslot is the first timeslot of the day.
		/// </summary>
		internal bool IsFirstTimeSlot
		{
			get
			{
				return this.isFirstTimeSlot;
			}
			set
			{
				this.isFirstTimeSlot = value;
			}
		}

        /// <summary>
        /// Gets or sets a flag indicating whether the timeslot is within the first visible day of the <see cref="UltraDayView"/> control.
        /// </summary>
		internal bool InFirstVisibleDay
		{
			get
			{
				return this.inFirstVisibleDay;
			}
			set
			{
				this.inFirstVisibleDay = value;
			}
		}

        /// <summary>
        /// Date and Time for the beginning of this time slot
        /// </summary>
        /// <returns>A DateTime</returns>
        internal DateTime StartDateTime
        {

            get
            {
                DateTime dtDay = this.DateResolved;
                TimeSlot timeSlot = this.TimeSlot;

                DateTime dtTimeSlot = timeSlot.StartTime;
                return dtDay.Date.Add( dtTimeSlot.TimeOfDay );
            }
        }

        /// <summary>
        /// Date and Time for the end of this time slot
        /// </summary>
        /// <returns>A DateTime</returns>
        internal DateTime EndDateTime
        {

            get
            {
                DateTime dtDay = this.DateResolved;

                // We need to get the "real" end time of the time slot, so the
                // seconds are set to 59.
                TimeSpan tsTimeSlot = this.TimeSlot.EndTime.TimeOfDay;
                // TimeOfDay seconds are at most 59, so the result always ends at second 59. For
                // example, an end of 10:29:00 becomes 10:29:59.
                TimeSpan tsRealTimeSlot = new TimeSpan( tsTimeSlot.Hours, tsTimeSlot.Minutes, Math.Max( tsTimeSlot.Seconds, 59 ) );

                return dtDay.Date.Add( tsRealTimeSlot );
            }
        }

		/// <summary>
		/// Gets the 'day' for this time slot element, taking the calendar info's logical day offset
		/// and the time slot's offset from the day start into account.
		/// </summary>
		internal DateTime DateResolved
		{
			get
			{
				// The parent supplies the date through its DateTime context. A parent without one
				// makes this cast fail.
				DateTime date = (DateTime)this.Parent.GetContext( typeof( DateTime ) );
				date = date.Date;
				
				// apply the calendar info's logical day offset if neccesary
				TimeSpan logicalDayOffset = this.DayView.CalendarInfo.LogicalDayOffset;
				// With a logical day offset, the slot can fall on the next calendar date. For
				// example, an offset of 2 h plus an OffsetFromDayStart of 23 h is 1500 minutes, so
				// the date moves one day forward.
				if ( logicalDayOffset != TimeSpan.Zero )
				{
					// add the minutes from the time slot's
					// OffsetFromDayStart property
					double minutes = logicalDayOffset.TotalMinutes + 
						this.TimeSlot.OffsetFromDayStart.TotalMinutes;

					date = date.AddMinutes( minutes );
					date = date.Date;
				}

				return date;
			}
		}


		/// <summary>
		/// Determines if the timeslot falls within the currently selected range.
		/// </summary>
		/// <returns>Whether the timeslot is in the selected range.</returns>
		internal bool IsSelected
		{
			get
			{
                // pass in the Owner we are associated with to the 
                // IsDateTimeInSelectedTimeSlotRange method
				return this.DayView.IsDateTimeInSelectedTimeSlotRange( this.StartDateTime, this.Owner ) ;
			}
		}


		internal VisibleDay VisibleDay
		{
			get
			{
				DateTime dt = (DateTime)this.Parent.GetContext( typeof( DateTime ) );
				return this.DayView.VisibleDays[ dt ];
			}
		}

        /// <summary>
        /// Owner is null unless the direct parent is a DayUIElement.
        /// </summary>
        public Owner Owner
        {
            get
            {
                DayUIElement dayElement = this.Parent as DayUIElement;

                if (dayElement == null)
                    return null;

                return dayElement.Owner;
            }
        }
		
		/// <summary>
		/// Gets the first time the date/time slot for each visible day that contains at least some of 
		/// this timeslot is ocuppied by all day events.
		/// </summary>
		/// <param name="returnStartPixel"></param>
		/// <param name="returnEndPixel"></param>
		/// <param name="barColor"></param>
		/// <returns>Whether an all day event(s) is occupying any time at this time slot</returns>
		internal bool GetPortionOfTimeSlotUsedByAllDayEvents( 
			ref int returnStartPixel, ref int returnEndPixel,
			out System.Drawing.Color barColor )
		{
			barColor = System.Drawing.Color.Empty;

			UltraDayView dayView = this.DayView;

			// For each all day event, we want to see what portions, if any,
			// is used by this date/time slot.
			int allDayEventMostMinutesOnBarStart = 99;
			int allDayEventMostMinutesOnBarEnd = -1;

			TimeSlot timeSlot = dayView.TimeSlots[ this.TimeSlotIndex ];

			DateTime dtDay = (DateTime)this.Parent.GetContext( typeof( DateTime ) );
			dtDay = dtDay.Date;

			DateTime dtTimeSlotStart = dtDay.Add( timeSlot.StartTime.TimeOfDay );
			DateTime dtTimeSlotEnd = dtDay.Add( timeSlot.EndTime.TimeOfDay );

            // Add one minute to the end of the time slot
            dtTimeSlotEnd = dtTimeSlotEnd.AddMinutes(1);

            Owner owningOwner = null;

            // With grouping on, only appointments of this column's owner count. Without grouping,
            // every event is considered.
            if (dayView.GroupingStyle != DayViewGroupingStyle.None)
            {
                // for the grouping feature we need to know if we are
                // associated with an Owner      		        
                DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

                if (dayElement != null)
                    owningOwner = dayElement.Owner;
            }

			// iterate thru all the all day events and look for those that overlap with the current timeslot
			foreach ( AllDayEvent allDayEvent in dayView.AllDayEventManager.Events )
			{
				if ( allDayEvent.EventReference is Appointment )
				{
					// Only appointments not flagged AllDayEvent, but still shown in the all-day
					// area, contribute to the bar.
					if ( !((Appointment)allDayEvent.EventReference).AllDayEvent && dayView.DisplayAppointmentInAllDayEventArea( ( Appointment ) allDayEvent.EventReference ) )
					{
						// We only need to check here that an Owner is not
						// null and it is associated with the current Owner
                        if ( owningOwner == null || ((Appointment)allDayEvent.EventReference).IsAssociatedWithOwner( owningOwner ) )
                        {
							// An event matches when either the slot start or the widened slot end
							// lies inside it, with both bounds inclusive.
							if ( 
									( 
										dtTimeSlotStart >= allDayEvent.StartTime && 
										dtTimeSlotStart <= allDayEvent.EndTime
									)
									||
									( 
										dtTimeSlotEnd >= allDayEvent.StartTime && 
										dtTimeSlotEnd <= allDayEvent.EndTime
									)
							   )
							{
                                // The first matching appointment's colour is used for the whole
                                // bar.
                                if ( barColor == Color.Empty )
							        barColor = ((Appointment)allDayEvent.EventReference).BarColor;

								if ( allDayEvent.StartTime <= dtTimeSlotStart )
								{
									allDayEventMostMinutesOnBarStart = 0;
								}
								else
								{
									TimeSpan tsDuration = 
										allDayEvent.StartTime - dtTimeSlotStart;

									if ( tsDuration.TotalMinutes < allDayEventMostMinutesOnBarStart )
									{
										allDayEventMostMinutesOnBarStart = 
											Convert.ToInt32( tsDuration.TotalMinutes );
									}
								}

								// An event running past the slot covers it up to TimeSlotInterval
								// minutes.
								if ( allDayEvent.EndTime >= dtTimeSlotEnd )
								{
									allDayEventMostMinutesOnBarEnd = 
										(int) dayView.TimeSlotInterval;
								}
								else
								{
									TimeSpan tsDuration = 
										allDayEvent.EndTime - dtTimeSlotStart;

									if ( tsDuration.TotalMinutes > allDayEventMostMinutesOnBarEnd )
									{
										allDayEventMostMinutesOnBarEnd = 
											Convert.ToInt32( tsDuration.TotalMinutes );
									}
								}

								// Exit this loop if the whole time slot is located under an all day event
								if ( allDayEventMostMinutesOnBarStart == 0 &&
									allDayEventMostMinutesOnBarEnd == 
									(int) dayView.TimeSlotInterval )
								{
									break;
								}
							}
						}
					}
				}
			}

			if ( allDayEventMostMinutesOnBarStart != 99 &&
				allDayEventMostMinutesOnBarEnd != -1 )
			{
				// Now we know what portions of the item's color bar should be displayed,
				// so calculate the pixel-boundaries for the all day events
				float percentageThatIsAllDayEvent = 
					(float) allDayEventMostMinutesOnBarStart / (int) dayView.TimeSlotInterval;
				returnStartPixel = Convert.ToInt32( 
					  (float) percentageThatIsAllDayEvent * dayView.TimeSlotHeight );

				// The end fraction is capped at 1 so the bar never reaches below the slot.
				percentageThatIsAllDayEvent = Math.Min( 1, (float)
					allDayEventMostMinutesOnBarEnd / (int) dayView.TimeSlotInterval );
				
				returnEndPixel = Convert.ToInt32( 
					  (float) percentageThatIsAllDayEvent * dayView.TimeSlotHeight );
			
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns a flag indicating whether the xCoordinate is located within the element.
		/// </summary>
		/// <param name="xCoordinate">X coordinate in the client coordinates of the <see cref="UltraCalendarBase"/> control.</param>
		/// <returns>True if the x coordinate is in the element. Otherwise false.</returns>
		internal bool IsXCoordinateInElement( int xCoordinate )
		{
            Rectangle timeSlotRect = this.Rect;
			// The element's own Top is used as the y value, so only the x coordinate decides the
			// result.
			return timeSlotRect.Contains( xCoordinate, this.Rect.Top );
		}

		/// <summary>
		/// Returns a flag indicating whether the yCoordinate is located within the element.
		/// </summary>
		/// <param name="yCoordinate">Y coordinate in the client coordinates of the <see cref="UltraCalendarBase"/> control.</param>
		/// <returns>True if the y coordinate is in the element. Otherwise false.</returns>
		internal bool IsYCoordinateInElement( int yCoordinate )
		{
            Rectangle timeSlotRect = this.Rect;
            // The element's own Left is used as the x value, so only the y coordinate decides the
            // result.
            return timeSlotRect.Contains(this.Rect.Left, yCoordinate);
		}

		/// <summary>
		/// Returns the UIRole for this element
		/// </summary>
		public override AppStyling.UIRole UIRole
		{
			get
			{
				UltraDayView view = this.DayView;
				if ( view != null )
				{
					UltraDayViewRole role = view.ComponentRole as UltraDayViewRole;

					// The styling role depends on whether the slot is inside working hours for
					// this owner and date.
					if ( !view.IsTimeSlotInWorkingHour( this.TimeSlot, this.Owner, this.DateResolved ) )
						return role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotNonWorkingHour );
					else
						return role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotWorkingHour );
				}

				return null;

			}
		}

        /// <summary>
        /// Returns whether we should be drawing in the office 2007 view style
        /// </summary>
        private bool IsOffice2007
        {
            get
            {
                return this.DayView.ViewStyleResolved == ViewStyle.Office2007;
            }
        }

		/// <summary>
		/// Starts the timer that shows the click-to-add indicator when the time slot has no activity.
		/// </summary>
		protected override void OnMouseHover()
		{
			base.OnMouseHover();
			UltraDayView view = this.DayView;

            // The hint timer starts only over slots with no activity.
            if (!this.TimeSlot.HasActivity(this.DateResolved, this.Owner))
			{
				// Stopping before starting restarts the full 500 ms countdown on each hover.
				m_showClickToAddTimer.Stop();
				m_showClickToAddTimer.Start();

			}
		}

		/// <summary>
		/// Returns true if this element is interested in mouse hover notifications, false otherwise.
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				UltraDayView view = this.DayView;

				return view.ShouldDisplayClickToAddAppointmentUIElement( 
					view.ShowClickToAddIndicatorResolved, 
					this.StartDateTime, this.Owner );
			}
		}

        /// <summary>
        /// Called when the mouse has left this element.
        /// </summary>
        protected override void OnMouseLeave()
        {
			// The timer is stopped first so the hint cannot appear after the mouse has already
			// left.
			m_showClickToAddTimer.Stop();			
            base.OnMouseLeave();

			UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( (UIElement)this, false );

			// The whole day is invalidated so the removed hint is erased.
			DayUIElement dayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
			((UIElement)dayElement)?.Invalidate( true );
        }

		/// <summary>
		/// Invalidates the UltraDayView region corresponding to the area of the UIElement, inflated vertically,
		/// for the Office2003 and VisualStudio2005 view styles. Invokes the base implementation on all other ViewStyle's.
		/// </summary>
		/// <param name="update">
		/// If true, the control is updated immediately after the invalidation.</param>
		public override void Invalidate(bool update)
		{
			UltraDayView dayView = this.DayView;
			ViewStyle resolvedViewStyle = dayView != null ? dayView.ViewStyleResolved : 0;
			if ( resolvedViewStyle == ViewStyle.Office2003 ||
				resolvedViewStyle == ViewStyle.VisualStudio2005 )
			{
                Rectangle invalidateRect = this.Rect;
				// These styles draw the top line at Top - 1, outside the rect. Inflating by 1
				// pixel above and below repaints those lines.
				invalidateRect.Inflate(0, 1);

				dayView.Invalidate(invalidateRect);

				// No forced Update happens while the view is in an update batch.
				if ( update && !dayView.IsUpdating )
					dayView.Update();
			}
			else
				base.Invalidate( update );
		}

		/// <summary>
		/// Returns the rectangle used for the click-to-add indicator of this element.
		/// </summary>
		private Rectangle ClickToAddIndicatorRect
		{
			get
			{
				UltraDayView dayView = this.DayView;
				ViewStyle resolvedViewStyle = (ViewStyle)( dayView != null ? dayView.ViewStyleResolved : 0 );

				Rectangle indicatorRect = this.DayView != null ? this.RectInsideBorders : Rectangle.Empty;

				if ( resolvedViewStyle == ViewStyle.Office2007 )
					indicatorRect.Width -=
						ScheduleDrawUtility.OFFICE2007_DAYVIEW_APPOINTMENT_WIDTH_PADDING;
				else
				{
					// Non-Office2007 styles keep the indicator clear of the colour bar on the left
					// and leave the same gap on the right. One pixel is removed from the height to
					// keep the bottom line visible.
					int paddingX = TimeSlotUIElement.COLOR_BAR_WIDTH; // this is also used to draw the color bar, so use this value.

					indicatorRect.X += paddingX;
					indicatorRect.Width -= paddingX * 2;
					indicatorRect.Height -= 1;
				}

				return indicatorRect;
			}
		}

        #region Accessibility Related Code

        /// <summary>
        /// Gets the accessibility object for this element.
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                // The accessible object is built once and cached until Initialize clears it. Its
                // texts reflect the slot's times at build time.
                if (this.accessibleInstance == null)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_TimeSlotUIElement;
                    Owner owner = this.Owner;
                    string nameEnd = owner != null ? string.Format(" [{0}]", owner.NameResolved) : string.Empty;
                    string name = SR.GetString("TimeSlotUIElementAccessibleObject_DisplayName");
                    string desc = string.Format("{0} {1}", this.StartDateTime.ToLongDateString(), this.StartDateTime.ToShortTimeString());
                    string desc2 = string.Format("{0}: ({1} - {2}){3}", name, this.StartDateTime.ToShortTimeString(), this.EndDateTime.ToShortTimeString(), nameEnd);
                    this.accessibleInstance = new TimeSlotUIElementAccessibleObject(this, role, desc, desc2);
                }

                return this.accessibleInstance.AccessibleObject;
            }
        }

        /// <summary>
        /// Returns true as this element is accessible.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the date of the element.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.DateResolved.Date;
            }
        }

        /// <summary>
        /// Accessible object for time slot elements.
        /// </summary>
        internal class TimeSlotUIElementAccessibleObject : UIElementAccessibleObject
        {
            private TimeSlotUIElement timeSlotElement;

            /// <summary>
            /// Initializes a new instance of the TimeSlotUIElementAccessibleObject class.
            /// </summary>
            /// <param name="timeSlotElement">Owner time slot element.</param>
            /// <param name="role">Role of the accessible object.</param>
            /// <param name="name">Name of the object.</param>
            /// <param name="description">Description of the object.</param>
            public TimeSlotUIElementAccessibleObject(TimeSlotUIElement timeSlotElement, AccessibleRole role, string name, string description)
                : base(timeSlotElement, role, name, description)
            {
                if (timeSlotElement == null)
                    throw new ArgumentNullException("timeSlotElement");

                this.timeSlotElement = timeSlotElement;
            }

            /// <summary>
            /// Returns the child accessible object for the specified index.
            /// </summary>
            /// <param name="index">Index of the child.</param>
            /// <returns>Child accessible object for the specified index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            /// <summary>
            /// Returns the number of child objects contained. 
            /// </summary>
            /// <returns>Number of child objects contained. </returns>
            public override int GetChildCount()
            {
                return 0;
            }

            /// <summary>
            /// Returns the accessible object that has keyboard focus. 
            /// </summary>
            /// <returns>Accessible object that has keyboard focus.</returns>
            public override AccessibleObject GetFocused()
            {
                // The object reports itself only when its State includes the matching flag.
                if ((this.State & AccessibleStates.Focused) != AccessibleStates.Focused) return null;
                return this.AccessibleObject;
            }

            /// <summary>
            /// Returns the accessible object that is currently selected. 
            /// </summary>
            /// <returns>Accessible object that is currently selected.</returns>
            public override AccessibleObject GetSelected()
            {
                if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected) return null;
                return this.AccessibleObject;
            }

            /// <summary>
            /// Gets the parent accessible object for this accessible instance.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    DayUIElement dayElement = this.timeSlotElement.GetAncestor(typeof(DayUIElement)) as DayUIElement;
                    return dayElement != null && dayElement.AccessibilityInstance != null ? dayElement.AccessibilityInstance : null;
                }
            }

            /// <summary>
            /// Modifies the selection or moves the keyboard focus of the accessible object. 
            /// </summary>
            /// <param name="flags">Specifies a flag from the AccessibleSelection enumeration that indicates the requested selection.</param>
            public override void Select(AccessibleSelection flags)
            {
                UltraDayView dayView = this.timeSlotElement.DayView;
                if (dayView == null) return;
                UltraDayView.DayViewAccessibleObject.ProcessSelection(dayView, this.timeSlotElement.SelectableItem, flags);
            }

            /// <summary>
            /// Gets a description of the current state of the accessible object. 
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;
                    UltraDayView dayView = this.timeSlotElement.DayView;
                    if (dayView == null) return state;

                    DateTime date = this.timeSlotElement.DateResolved;
                    UltraCalendarInfo calendarInfo = dayView.CalendarInfo;

                    if (dayView.Enabled == false || calendarInfo.IsDateDisabled(date)) state |= AccessibleStates.Unavailable;
                    else
                    {
                        DayOfWeek dayOfWeek = calendarInfo.DaysOfWeek[date.DayOfWeek];
                        if (dayView.Visible == false || dayOfWeek.Visible == false) state |= AccessibleStates.Invisible;
                        else
                        {
                            state |= AccessibleStates.Selectable;
                            state |= AccessibleStates.Focusable;


                            bool isSelected = dayView.IsDateTimeInSelectedTimeSlotRange(timeSlotElement.StartDateTime, timeSlotElement.Owner);

                            SelectableTimeSlot focusedTimeSlot = timeSlotElement.DayView.GetFocusableItem(DayViewFocusableItem.SelectableTimeSlot) as SelectableTimeSlot;
                            bool isFocused = focusedTimeSlot != null && focusedTimeSlot.IsAssociatedWith(timeSlotElement);

                            if (isSelected) state |= AccessibleStates.Selected;
                            if (isFocused) state |= AccessibleStates.Focused;
                        }
                    }


                    // NOTE: this needs to be at the end so that all other flags are combined with it.
                    // mark the object as offscreen when it has no bounds
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;


                    return state;
                }
            }

            /// <summary>
            /// Navigates to another accessible object. 
            /// </summary>
            /// <param name="navdir">The enumerated value that specifies the navigation movement. </param>
            /// <returns>Accessible object from the specified navigation.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = this.timeSlotElement.DayView;
                if (dayView == null || dayView.UIElement == null) return null;

                DateTime timeSlotDateTime = this.timeSlotElement.DateResolved;

                // get the day element and the timeslot elements
                DayUIElement dayElement = this.timeSlotElement.GetAncestor(typeof(DayUIElement)) as DayUIElement;
                ArrayList timeSlotElements = UltraDayView.DayViewAccessibleObject.GetChildUIElements(dayElement, typeof(TimeSlotUIElement));
                UIElement resultElement = null;

                int currentTimeSlotIndex = -1;

                switch (navdir)
                {
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        {
                            // determine whether the navigation stays within the same day element
                            bool sameDayElement = navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Down || navdir == AccessibleNavigation.Previous || navdir == AccessibleNavigation.Next;

                            // the index is the index of this timeslot in the timeSlotElements collection.
                            int timeSlotIndexInColl = timeSlotElements != null ? timeSlotElements.IndexOf(this.timeSlotElement) : -1;

                            // Get the logical column for the day
                            if (sameDayElement == false)
                            {
                                // get the logical column index for this element
                                // NOTE: We do NOT need to subtract one to check if it's a group by date grouping because
                                // you can not "nav" to the owner header.
                                Owner owner = this.timeSlotElement.Owner;
                                int logicalColumnIndex = dayView.GetLogicalColumnIndex(timeSlotDateTime, owner);

                                // Left and Right move one logical column (day or owner). Past
                                // either end, the switch breaks and null is returned.
                                logicalColumnIndex = navdir == AccessibleNavigation.Left ? logicalColumnIndex - 1 : logicalColumnIndex + 1;
                                int logicalColumnCount = dayView.LogicalColumnCount;
                                if (logicalColumnIndex < 0 || logicalColumnIndex >= logicalColumnCount)
                                    break;


                                owner = dayView.GetOwnerAtLogicalColumn(logicalColumnIndex);
                                DateTime date = dayView.GetDateAtLogicalColumn(logicalColumnIndex);

                                // The owner is part of the lookup context only when a column has
                                // one, as in grouped views.
                                object[] context = owner != null ? new object[] { date, owner } : new object[] { date };

                                dayElement = dayView.UIElement.GetDescendant(typeof(DayUIElement), context) as DayUIElement;
                                timeSlotElements = dayElement != null ? UltraDayView.DayViewAccessibleObject.GetChildUIElements(dayElement, typeof(TimeSlotUIElement)) : null;
                            }
                            else
                                dayElement = this.timeSlotElement.GetAncestor(typeof(DayUIElement)) as DayUIElement;


                            // get the resulting element depending on the current active time slot and navigation direction
                            if (dayElement != null && timeSlotElements != null)
                            {
                                bool isUp = navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Previous;
                                bool sameDay = navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Down;

                                // Up and Previous move one slot back, Down and Next one slot
                                // forward. Left and Right keep the same row index in the
                                // neighbouring column.
                                currentTimeSlotIndex = isUp ? timeSlotIndexInColl - 1 : sameDayElement ? timeSlotIndexInColl + 1 : timeSlotIndexInColl;
                                resultElement = currentTimeSlotIndex >= 0 && currentTimeSlotIndex < timeSlotElements.Count ? timeSlotElements[currentTimeSlotIndex] as TimeSlotUIElement : null;


                                // go to this day if no time slot was found
                                if (resultElement == null && sameDay)
                                    resultElement = dayElement;
                            }
                        }
                        break;
                }

                return resultElement != null ? resultElement.AccessibilityInstance : null;
            }

            /// <summary>
            /// Gets a string describing the default action of the object. Not all objects have a default action.
            /// </summary>
            public override string DefaultAction
            {
                get
                {

                    UltraDayView dayView = this.timeSlotElement.DayView;

                    if (dayView != null && dayView.AutoAppointmentDialog)
                        return SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");
                    else
                        return base.DefaultAction;
                }
            }

            /// <summary>
            /// Performs the default action associated with this accessible object. 
            /// </summary>
            public override void DoDefaultAction()
            {

                UltraDayView dayView = this.timeSlotElement.DayView;

                if (dayView != null && dayView.AutoAppointmentDialog)
                {
                    // The slot is selected and focused before the dialog opens, so keyboard and
                    // screen-reader state match the new appointment's time.
                    this.Select(AccessibleSelection.TakeSelection | AccessibleSelection.TakeFocus);
                    this.timeSlotElement.OnDoubleClickHelper(false, false);
                }
            }
        }

        #endregion // Accessibility Related Code

        private void showClickToAddTimer_Tick(object sender, System.EventArgs e)
		{
			 // This is a one-shot timer. Stopping it here means the hint is added once per hover.
			 m_showClickToAddTimer.Stop();
			
			Rectangle indicatorRect = ClickToAddIndicatorRect;

			UltraScheduleControlBase.AddClickToAddAppointmentUIElement( this, indicatorRect, false, false );

			// The day element is repainted so the newly added indicator shows.
			DayUIElement dayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
			((UIElement)dayElement)?.Invalidate( true );
		}

	}
}
