using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement for an area that represents the day-of-week header that is appears above the month view.
	/// </summary>
	public class DayOfWeekHeaderAreaUIElement : UIElement
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public DayOfWeekHeaderAreaUIElement(UIElement parent) : base(parent)
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region DrawBackColor

		/// <summary>
		/// Draws the background color of the element into the element's outer area.
		/// </summary>
		/// <param name="drawParams">An UIElementDrawParams structure that contains parameters for drawing the background color.</param>
		/// <remarks>
		/// <para class="body">
		/// DrawBackColor is called when the element's <see cref="UIElement.NeedsDrawBackColor"/>
		/// property returns true, which is an indication that something that would cause the back
		/// color to need to be redrawn has happened. The default implementation of this method draws
		/// the back color of the element into the element's outer area based on the UIElement's
		/// <see cref="UIElement.Appearance"/>.  Override this method on a derived element to customize
		/// the behavior of the UIElement.
		/// </para>
		/// </remarks>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// Override the default implementation. Don't draw any back color.
		}

		#endregion // DrawBackColor
		/// <summary>
		/// Positions child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Children are rebuilt from scratch on every layout; nothing is reused.
			if (this.childElementsCollection != null)
				this.childElementsCollection.Clear();

			this.AddDayOfWeekHeaderUIElements();			
		}

		#endregion //Base Class Overrides

		#region AddDayOfWeekHeaderUIElements

		// Adds the DayOfWeek UIElement, for each visible day, to the collection of Child Elements for this element.
		private void AddDayOfWeekHeaderUIElements()
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;

			// With fewer than one visible header nothing is added.
			int numVisibleDaysInView = monthView.GetNumberOfVisibleHeaders();

			if (numVisibleDaysInView < 1)
				return;

			// get the width and height of the header display area for the element.
			Rectangle rect = this.RectInsideBorders;
			int height = rect.Height;

			// make the date for the first visible day.
			DayOfWeekEnum firstDay = (DayOfWeekEnum)monthView.GetFirstVisibleDayAsDateTime().DayOfWeek;
			// DateTime.DayOfWeek is cast straight to DayOfWeekEnum, so both enums must use the
			// same numbering, with Sunday as 0.
			DayOfWeek currentDay = monthView.CalendarInfo.DaysOfWeek[firstDay];

			// Exit.  There are no visible days.
			//
			if (currentDay == null)
				return;

			// if the weekend display style is set to compressed, need to back up to the day before sat/sun if 
			// the first visible day is "hidden" (since it was a compressed day) in the month display.
			if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed)
			{
				// When weekends are compressed and the first visible day falls on the weekend, the
				// loop below moves to the first visible weekday instead.
				if (currentDay.DayOfTheWeek == DayOfWeekEnum.Saturday ||
					currentDay.DayOfTheWeek == DayOfWeekEnum.Sunday)
				{
					// Tries indexes 1 to 6 in order; index 0, Sunday, is never tried.
					for (int i = 1; i < 7; i++)
					{
						currentDay = monthView.CalendarInfo.DaysOfWeek[(DayOfWeekEnum)i];

						if (monthView.IsDayOfWeekVisible(currentDay))
							break;
					}
				}
			}

			// setup the position and size.  the first DayOfWeekheader will always be at the upper left corner plus the PreWeekAreaWidth of
			// the header display area for the element.
			int left = rect.Left;

			// Keeps the full count for the loop. GetVisibleHeaderInfo may shrink
			// numVisibleDaysInView to half the week, but the loop must still step currentDay
			// through the skipped half so that the headers it does draw get the right day names.
			int localNumVisibleDaysInView = numVisibleDaysInView;
			int firstVisibleDayOfWeekHeaderToDraw = 0;
			int lastVisibleDayOfWeekHeaderToDraw = numVisibleDaysInView - 1;

			DayOfWeekHeaderAreaUIElement.GetVisibleHeaderInfo(monthView.WeekDisplayMode, ref numVisibleDaysInView, 
															 out firstVisibleDayOfWeekHeaderToDraw, out lastVisibleDayOfWeekHeaderToDraw);
			
			int preWeekAreaWidth      = monthView.GetPreWeekAreaWidth();		
			// Example: rect width 700, pre-week area 20, 7 headers: (680 * 10 / 7) / 10 = 971 / 10
			// = 97.
			int widthOfWidestDayOfWeekHeader = (rect.Width - preWeekAreaWidth) * 10 / numVisibleDaysInView;
			widthOfWidestDayOfWeekHeader /= 10;
			int widthLeft = rect.Width;

			for (int i=0; i<localNumVisibleDaysInView; i++)
			{
				if (i >= firstVisibleDayOfWeekHeaderToDraw &&
					i <= lastVisibleDayOfWeekHeaderToDraw)
				{
					// The last drawn header takes every remaining pixel, so rounding leftovers
					// land on it. Example: width 700, first header 97 + 20 = 117, five more at 97
					// each reach 602, and the last gets 98.
					if (i == lastVisibleDayOfWeekHeaderToDraw)
						widthOfWidestDayOfWeekHeader = widthLeft;

					DayOfWeekHeaderUIElement dayOfWeekHeaderElement = new DayOfWeekHeaderUIElement(this, ref currentDay, i);

					// Only the first drawn header is widened by the pre-week area width.
					Rectangle newRect = new Rectangle(left, rect.Top, (i == firstVisibleDayOfWeekHeaderToDraw  ?
						widthOfWidestDayOfWeekHeader + preWeekAreaWidth : widthOfWidestDayOfWeekHeader) , height);

					dayOfWeekHeaderElement.Rect = newRect;

					this.ChildElements.Add(dayOfWeekHeaderElement);

					left += newRect.Width;
					widthLeft -= newRect.Width;
				}
				// currentDay advances on every pass, including positions that are not drawn.
				currentDay = ((UltraScheduleControlBase)monthView).GetNextVisibleDay(currentDay.DayOfTheWeek);

				// if the weekend display style is set to compressed, and 
				// the day is a weekend (Sun or Sat), get the next day.
				if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed &&
					(currentDay.DayOfTheWeek == DayOfWeekEnum.Sunday))
						currentDay = ((UltraScheduleControlBase)monthView).GetNextVisibleDay(currentDay.DayOfTheWeek);
			}
		}
		#endregion AddDayOfWeekHeaderUIElements

        // Helper method to determine whether adjacent borders should be merged. This method
        // is called from the DayOfWeekHeaderUIElement to determine whether we should default to appropriate
        // borders based on the first one or last one. If adjacent borders are merged into one then in such
        // a case, we want to default to the middle elements display-wise.
        // 
        internal bool CanMergeAdjacentBorders( )
        {
            // Dashed, dotted and solid borders are merged between neighbours; every other style
            // draws a full box around each header.
            UIElementBorderStyle borderStyle = ((UltraMonthViewSingle)Control).BorderStyleDayOfWeekHeaderResolved;

            if ( UIElementBorderStyle.Dashed == borderStyle || UIElementBorderStyle.Dotted == borderStyle || UIElementBorderStyle.Solid == borderStyle )
            {
                // Adjacent borders are merged, so return true.
                // 
                return true;
            }

            return false;
        }

        
        #region GetVisibleHeaderInfo
        /// <summary>
        /// Narrows the header range for half-week display. Example with 7 headers: FirstHalf gives
        /// indexes 0 to 2 and a count of 3; SecondHalf gives 3 to 6 and a count of 4. An odd count
        /// gives the extra header to the second half. A count of 1 or less, AllVisibleDays, and any
        /// other mode keep the full range.
        /// </summary>
        internal static void GetVisibleHeaderInfo(WeekDisplayMode weekDisplayMode, ref int numVisibleHeaders, out int firstHeader, out int lastHeader)
        {
			firstHeader = 0;
			lastHeader = numVisibleHeaders - 1;

			if (numVisibleHeaders <= 1)
				return;

			switch (weekDisplayMode)
			{
				case WeekDisplayMode.AllVisibleDays:
					return;
				case WeekDisplayMode.FirstHalf:
					firstHeader = 0;
					lastHeader = (numVisibleHeaders/2) - 1;
					numVisibleHeaders = lastHeader - firstHeader + 1;
					return;
				case WeekDisplayMode.SecondHalf:
					firstHeader = (numVisibleHeaders/2);
					lastHeader = numVisibleHeaders - 1;
					numVisibleHeaders = lastHeader - firstHeader + 1;
					return;
			}
		}
		#endregion GetVisibleHeaderInfo
	}
}
