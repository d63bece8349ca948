#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSchedule.DayView;
using System.Security.Permissions;
using ToolTip = Infragistics.Win.ToolTip;
using MoreActivityIndicator = Infragistics.Win.UltraWinSchedule.MonthViewSingle.MoreActivityIndicator;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView Class
	
	/// <summary>
    /// A UltraWinSchedule DayView control.
    /// </summary>
    public partial class UltraDayView : 
        ControlWithActivityBase,
		Infragistics.Shared.IUltraLicensedComponent,
        ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
    {
		#region Properties

        #region Internal

        internal int ColumnScrollPosition
        {
            get 
            {
                this.VerifyColumnGroupScrollPositions();

                return this.columnScrollPosition; 
            }
            set 
            {
                int newPosition;

				// if the value is less than 0 reset to 0
                // If the newPosition is greater than the maximum then set it to the maximum, else set it to the given value
                int maximum = this.LargestColumnScrollPosition;

                if (value < 0)
                    newPosition = 0;
                else if (value > maximum)
                    newPosition = maximum;
                else
                    newPosition = value;

                if (newPosition != this.columnScrollPosition)
                {
                	int adjustedPosition = newPosition;

                    // If we scroll with multiple groups this scroll is done across the active group only, so we need to figure out what
                    // the starting logical column should be.  Note that the group scroll position is only used in this case.
                    int groupCount = this.LogicalGroupCount;
                    // With several groups, and with scrolling that does not run across all
                    // columns, the column position is relative to one group. The logical column
                    // used for the event arguments is offset by whole groups. Example: 12 columns
                    // in 3 groups at group position 2 gives an offset of 4 * 2 = 8.
                    if (groupCount > 1 && this.ColumnScrollingResolved != DayViewColumnScrolling.ColumnsAcrossGroups)
                    {
                        int groupPosition = this.GroupScrollPosition;

						if (groupPosition > 0)
						{
							int columnsPerGroup = this.LogicalColumnCount / groupCount;
							adjustedPosition += columnsPerGroup * groupPosition;
						}
					}
					
					DateTime startDate = this.GetDateAtLogicalColumn(adjustedPosition);
					Owner owner = this.GetOwnerAtLogicalColumn(adjustedPosition);

					// Fire events similar to other scroll operations
					//
					BeforeDayViewScrollEventArgs beforeArgs = new BeforeDayViewScrollEventArgs(startDate, owner, DayViewScrollType.Column);
					// During initialization no BeforeScroll or AfterScroll events are raised, and
					// a cancel is ignored, so the position is always applied.
					if (!this.initializing)
						this.FireEvent(DayViewEventIds.BeforeScroll, beforeArgs);

					if (!beforeArgs.Cancel || this.initializing)
					{
						// Any in-place edit is ended before the position changes, so the editor is
						// not left over an appointment that has moved.
						this.InPlaceApptEditManager.EndCurrentEdit(true, false);

						// Move to the specified column and update the scroll bar
						this.columnScrollPosition = newPosition;

						// Update the column group scroll bar
						this.ResetColumnGroupScrollbarMetrics();

						// The child elements are dirtied before the invalidate so the next paint
						// rebuilds the columns at the new position.
						this.ControlUIElement.DirtyChildElements(false);
						this.ControlUIElement.Invalidate(true);

						// Fire events similar to other scroll operations
						//
						if (!this.initializing)
						{
							AfterDayViewScrollEventArgs afterArgs = new AfterDayViewScrollEventArgs(startDate, owner, DayViewScrollType.Column);
							this.FireEvent(DayViewEventIds.AfterScroll, afterArgs);
						}
					}
                }
            }
        }

        internal int GroupScrollPosition
        {
            get
            {
                this.VerifyColumnGroupScrollPositions();

                return this.groupScrollPosition; 
            }
            set 
            {
                int newPosition;

				// If the value is less than 0 reset to 0 and exit
                // If the new position is greater than the maximum then set it to the maximum, else set it to the given value
                int maximum = this.LargestGroupScrollPosition;

                if (value < 0)
                    newPosition = 0;
                else if (value > maximum)
                    newPosition = maximum;
                else
                    newPosition = value;

                if (newPosition != this.groupScrollPosition)
                {
                    // Obtain the logical first column index after the scroll
                    int adjustedPosition = this.ColumnScrollPosition;
                    if (newPosition > 0)
                    {
						int columnsPerGroup = this.LogicalColumnCount / this.LogicalGroupCount;
                        adjustedPosition += columnsPerGroup * newPosition;
                    }

					DateTime startDate = this.GetDateAtLogicalColumn(adjustedPosition);
					Owner owner = this.GetOwnerAtLogicalColumn(adjustedPosition);

					// Fire events similar to other scroll operations
					//
					BeforeDayViewScrollEventArgs beforeArgs = new BeforeDayViewScrollEventArgs(startDate, owner, DayViewScrollType.Group);
					if (!this.initializing)
						this.FireEvent(DayViewEventIds.BeforeScroll, beforeArgs);

					if (!beforeArgs.Cancel || this.initializing)
					{
						this.InPlaceApptEditManager.EndCurrentEdit(true, false);

						// Move to the specified column group and update the scroll bar
						this.groupScrollPosition = newPosition;

						// Update the column group scroll bar
						this.ResetColumnGroupScrollbarMetrics();

						this.ControlUIElement.DirtyChildElements(false);
						this.ControlUIElement.Invalidate(true);

						// Fire the after scroll event
						//
						if (!this.initializing)
						{
							AfterDayViewScrollEventArgs afterArgs = new AfterDayViewScrollEventArgs(startDate, owner, DayViewScrollType.Group);
							this.FireEvent(DayViewEventIds.AfterScroll, afterArgs);
						}
					}
                }
            }
        }

        internal int ColumnGroupScrollBarHeight
        {
            get
            {
                if (this.NeedColumnGroupScrollBar == false)
                    return 0;

                return SystemInformation.HorizontalScrollBarHeight;
            }
        }
        
        internal TimeSlotDescriptorAreaMetrics TimeSlotDescriptorAreaMetrics
        {
            get 
            {
                if (this.timeSlotDescriptorAreaMetrics == null)
                    this.timeSlotDescriptorAreaMetrics = new TimeSlotDescriptorAreaMetrics(this);
                
                return this.timeSlotDescriptorAreaMetrics; 
            }
        }

        internal bool HasGroupScrollButtons
        {
            get
            {
                DayViewColumnScrolling style = this.ColumnScrollingResolved;

                if (style == DayViewColumnScrolling.ColumnsAndGroupsSeparately ||
                    style == DayViewColumnScrolling.GroupScrollButtonsOnly)
                {
                    return true;
                }

                return false;
            }
        }

        internal int HeadingAreaHeight
        {
            get
            {
				// The heading area is the day header, the all-day area, the owner header and 2
				// extra pixels in the Office2007 style. Whatever space the time slot area cannot
				// use goes to this area, so the slot area always holds whole slots.
				int height = this.DayHeaderHeightMinimum + this.AllDayEventManager.AllDayEventAreaHeight +
                    (this.ViewStyleResolved == ViewStyle.Office2007 ? 2 : 0) + this.OwnerHeaderHeight;

				// A zero height means no header parts are shown, so no leftover space is handed to
				// the heading.
				if (height == 0)
					return height;
				
				// Account for the horizontal scroll bar height if it is displayed
				int timeSlotAreaHeight = this.ControlUIElement.RectInsideBorders.Height - height;

                timeSlotAreaHeight -= this.ColumnGroupScrollBarHeight;
				
				// When the control is taller than all the slots together, the surplus goes to the
				// heading so the slot area is exactly as tall as the slots.
				int total = this.TotalTimeSlots * this.TimeSlotHeight;
				if (timeSlotAreaHeight > total)
				{
					// If there is enough room, stretch out the area to fit everything
					//
					height += (timeSlotAreaHeight - total);
					timeSlotAreaHeight = total;
				}

				// Take the MinimumVisibleTimeSlots into account when
				// determining how much should be in the header and how much should be
				// in the time slot area
				//
				int minVisibleHeight = this.TimeSlotHeight * this.MinimumVisibleTimeSlotsResolved;
				// When fewer than MinimumVisibleTimeSlotsResolved slots would fit, the heading
				// drops to the day header plus the default all-day height. Example: 20 pixel
				// slots, a minimum of 5 and a size of 130 after that header give a heading of (130
				// - 100) plus the header, leaving 100 pixels, or 5 slots.
				if (minVisibleHeight > 0 && timeSlotAreaHeight < minVisibleHeight)
				{
					int minHeaderSize = this.DayHeaderHeightMinimum + DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT;
					int size = this.ControlUIElement.RectInsideBorders.Height - minHeaderSize;

					if (size <= minVisibleHeight)
						height = size % this.TimeSlotHeight + minHeaderSize;
					else
						height = (size - minVisibleHeight) + minHeaderSize;
				}
				else if (timeSlotAreaHeight < this.TimeSlotHeight)
				{
					// Round the all-day event area height to the nearest timeslot height boundary
					height += timeSlotAreaHeight;
				}
				else
				{
					// Here the slot area keeps a whole number of slots and the remainder is added
					// to the heading. Example: 205 pixels with 20 pixel slots moves 5 pixels to
					// the heading.
					height += timeSlotAreaHeight % this.TimeSlotHeight;
				}

				// MinimumHeadingAreaHeight is a lower bound that holds after every adjustment
				// above.
				if (height < this.MinimumHeadingAreaHeight) 
					return this.MinimumHeadingAreaHeight;

				return height;
            }
        }

		internal float LastTimeSlotMeasureFontSize { get { return this.lastTimeSlotMeasureFontSize; } }

		internal int TimeSlotsPerDescriptor
		{
			// This is the number of slots under one hour descriptor. Example: a 15 minute interval
			// gives 4. Intervals longer than 60 minutes give 0 here.
			get { return 60 / (int)this.timeSlotInterval; }
		}

		internal int TimeSlotHeight
		{
			get
			{
				// The inTimeSlotHeight_get flag keeps a nested read during measuring from starting
				// a second measurement; that nested read skips this block and falls through to the
				// stretch step below with the cached value.
				if (this.timeSlotHeightDirty && !this.inTimeSlotHeight_get)
				{
					this.inTimeSlotHeight_get = true;

					float fontSize = AppointmentUIElement.FONT_SIZE;
					string fontName = "";

					this.ResolveAppointmentFontProperties(ref fontName, ref fontSize);

					// Default to the AppointmentUIElement settings.
					if (fontName.Length == 0)
						fontName = AppointmentUIElement.FONT_NAME;

					// Cache the size we used.
					//
					this.lastTimeSlotMeasureFontSize = fontSize;

					AppearanceData appearanceDummy = new AppearanceData();
					Size size;
					try
					{						
						Font measureFont = new Font(fontName, fontSize);
						size = this.MeasureString(appearanceDummy, measureFont, "Wy");
						measureFont.Dispose();
					}
					catch
					{
						try
						{
							Font measureFont = new Font("Tahoma", fontSize);
							size = this.MeasureString(appearanceDummy, measureFont, "Wy");
							measureFont.Dispose();
						}
						catch
						{
							size = this.MeasureString(appearanceDummy, this.Font, "Wy");
							this.lastTimeSlotMeasureFontSize = this.Font.SizeInPoints;
						}
					}

					// Account for the padding so that the timeslot height is large enough.
					int padding = this.ViewStyleResolved == ViewStyle.Office2007 ? ScheduleDrawUtility.OFFICE2007_DAYVIEW_APPOINTMENT_HEIGHT_PADDING : 5;
					
					this.timeSlotHeight = size.Height + padding;

					int timeSlotHeight = this.timeSlotHeight; 
					
					if (!this.HideTimeSlotDescriptorArea)
					{                        
						if (this.TimeSlotDescriptorAreaMetrics.HourSize.Height + 4 > timeSlotHeight * this.TimeSlotsPerDescriptor)
						{
							this.timeSlotHeight = (this.TimeSlotDescriptorAreaMetrics.HourSize.Height + 4) / this.TimeSlotsPerDescriptor;
						}
						else
						{
							this.timeSlotHeight = timeSlotHeight; 
						}
					}

					this.timeSlotHeightDirty = false;
					this.inTimeSlotHeight_get = false;
					// calculatedTimeSlotHeight keeps the measured height before any stretching, so
					// the stretch below and MinimumTimeSlotHeight can always restore it.
					this.calculatedTimeSlotHeight = this.timeSlotHeight;
				}

				// Make sure that the height is not going to fill the UI with space
				if (this.UIElement != null) // Startup
				{
					int allday = this.DayHeaderHeightMinimum + this.AllDayEventManager.AllDayEventAreaHeight + 
						this.OwnerHeaderHeight;
					if (needColumnGroupScrollbar)
						allday += SystemInformation.HorizontalScrollBarHeight;

					int total = this.TotalTimeSlots * this.calculatedTimeSlotHeight + allday;
					
					int clientHeight = this.UIElement.RectInsideBorders.Height;
					if (total < clientHeight) // if we're making it too big
						this.timeSlotHeight = Math.Max(1, (clientHeight - allday) / this.TotalTimeSlots);

					// Take into account adjusting the height for supporting better scrolling.
					//
					if (this.timeSlotHeight < this.minimumTimeSlotHeight)
						this.timeSlotHeight = this.minimumTimeSlotHeight;
				}

				return this.timeSlotHeight;
			}
		}

		internal int TimeSlotDescriptorHeight
		{
			get { return this.TimeSlotHeight * this.TimeSlotsPerDescriptor; }
		}

        internal int TotalTimeSlots
        {
            get { return this.GetTotalTimeSlots(); }
        }

        internal int TotalVisibleTimeSlots
        {
            get 
            { 
                int height = this.TimeSlotDescriptorAreaMetrics.Height;
                
                if (height < 1)
                    return 0;

                return Math.Min(height / this.TimeSlotHeight, this.TotalTimeSlots);
            }
        }

        internal int TotalVisibleTimeSlotDescriptors
        {
            get
            {
				int timeSlotDescNum = 0;
				// X total visible timeslots
				int timeSlotsToCalculate = this.TotalVisibleTimeSlots;
				// Y timeslots per ts descriptor
				int timeSlotsPerDescriptor = this.TimeSlotsPerDescriptor;
				// Z first hour timeslot count
				int timeSlotsInFirstHour = this.TimeSlotsInFirstHour;
				// A first visible timeslot
				TimeSlot firstVisibleTimeSlot = this.FirstVisibleTimeSlot;
				
				// When the first slot lies in the first hour, that partial hour counts as one
				// descriptor and its remaining slots are removed before whole hours are counted.
				if (this.firstVisibleTimeSlotIndex < timeSlotsInFirstHour)
				{
					// the first hour is in view
					timeSlotDescNum++;
					timeSlotsToCalculate -= timeSlotsInFirstHour - this.firstVisibleTimeSlotIndex;
				}
				else if (firstVisibleTimeSlot.StartTime.Minute != 0)
				{
					// the first visible timeslot does not start on the hour
					timeSlotDescNum++;
					int unevenHourTimeSlotCount = (60 - firstVisibleTimeSlot.StartTime.Minute) / (int)this.TimeSlotInterval;
					timeSlotsToCalculate -= unevenHourTimeSlotCount;
				}
				
				// The remaining slots are rounded up to whole descriptors, so a final partial hour
				// still counts as one.
				timeSlotDescNum += (int)Math.Ceiling((double)timeSlotsToCalculate / (double)timeSlotsPerDescriptor);
			
				timeSlotDescNum = Math.Min(timeSlotDescNum, this.TotalTimeSlots);
				return timeSlotDescNum;
            }
        }

        internal int FirstVisibleTimeSlotIndex
        {
            get
            {
                // The stored index is clamped on read because the visible slot count can shrink
                // after a resize.
                if (this.firstVisibleTimeSlotIndex > this.LargestAllowableFirstVisibleTimeSlotIndex)
                    this.firstVisibleTimeSlotIndex = this.LargestAllowableFirstVisibleTimeSlotIndex;

                return this.firstVisibleTimeSlotIndex;
            }
            set 
            {
                if (value != this.firstVisibleTimeSlotIndex)
                {
                    int newStart;

                    if (value < 0)
                        newStart = 0;
                    else if (value > this.LargestAllowableFirstVisibleTimeSlotIndex)
                        newStart = this.LargestAllowableFirstVisibleTimeSlotIndex;
                    else
                        newStart = value;

					// The index is clamped to 0 and the largest allowed value before it is used on
					// TimeSlots, so the indexer gets an index inside its range.
					BeforeDayViewScrollEventArgs beforeArgs = new BeforeDayViewScrollEventArgs(TimeSlots[newStart]);
					if (!this.initializing)
						this.FireEvent(DayViewEventIds.BeforeScroll, beforeArgs);

					if (!beforeArgs.Cancel || this.initializing)
					{
						this.firstVisibleTimeSlotIndex = newStart;								
						this.InViewColumns.ResetShowMoreItemsIndicators();
						this.ControlUIElement.DirtyChildElements(false);
						this.ControlUIElement.Invalidate(true);
						if (!this.initializing)
						{
							AfterDayViewScrollEventArgs afterEventArgs = new AfterDayViewScrollEventArgs(TimeSlots[this.firstVisibleTimeSlotIndex]);
							this.FireEvent(DayViewEventIds.AfterScroll, afterEventArgs);
						}

						// If the appointment being edited was scrolled out of view, stop editing.
						//
						if (this.InPlaceApptEditManager.EditInProgress &&
							!DisplayAppointmentInAllDayEventArea(this.InPlaceApptEditManager.Appointment) &&
							!this.IsAppointmentInView(this.InPlaceApptEditManager.Appointment, this.InPlaceApptEditManager.AppointmentDate))
						{
							this.InPlaceApptEditManager.EndCurrentEdit(true, true);
						}
					}
                }
            }
        }

        internal int LastVisibleTimeSlotIndex
        {
            // This reads the field, not the clamped property, so it can pass the last slot until
            // FirstVisibleTimeSlotIndex has been read.
            get { return this.firstVisibleTimeSlotIndex + this.TotalVisibleTimeSlots - 1; }
        }
        
        internal int LargestColumnScrollPosition
        {
            get 
            {
                /* Determine the last possible left logical column index based on th logical columns and how many are fitting into the grid */

                int visibleColumns = this.InViewColumnCount;
                int logicalGroups = this.LogicalGroupCount;

                // When scrolling runs across groups, or there is only one group, the limit is the
                // total column count minus the visible columns. This value is not floored at zero.
                if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || logicalGroups == 1)
                    return this.LogicalColumnCount - visibleColumns;

                int visibleGroups = this.InViewGroupCount;
                // In other modes the limit is per group. Example: 4 columns per group with 2 shown
                // per group gives a last position of 2.
                int visiblePerGroup = visibleColumns / visibleGroups;

                int columnsPerGroup = this.LogicalColumnCount / logicalGroups;
                return Math.Max(0, columnsPerGroup - visiblePerGroup);
            }
        }

        internal int LargestGroupScrollPosition
        {
            get 
            {
                /* Determine the position of the column group to stop at based on how many columns appear. */
                int logicalGroups = this.LogicalGroupCount;
                if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || logicalGroups == 1)
                    return 0;

                int visibleGroups = this.InViewGroupCount;
                return Math.Max(0, logicalGroups - visibleGroups);
            }
        }

        /* This returns the maximum for the first visible timeslot index */
        internal int LargestAllowableFirstVisibleTimeSlotIndex
        {
            get 
            { 
                // This is the total slots minus the visible slots, but at most the last index, so
                // an area with no visible slots still gives a valid index.
                return Math.Min(this.TotalTimeSlots - 1, this.TotalTimeSlots - this.TotalVisibleTimeSlots); 
            }
        }

		internal Font TimeSlotDescriptorSmallFont
		{
			get
			{
				FontStyle style = FontStyle.Regular;
				if (TimeSlotDescriptorUIElement.SMALL_FONT_BOLD == DefaultableBoolean.True)
					style |= FontStyle.Bold;

				if (TimeSlotDescriptorUIElement.SMALL_FONT_ITALIC == DefaultableBoolean.True)
					style |= FontStyle.Italic;

				if (TimeSlotDescriptorUIElement.SMALL_FONT_STRIKEOUT == DefaultableBoolean.True)
					style |= FontStyle.Strikeout;

				if (TimeSlotDescriptorUIElement.SMALL_FONT_UNDERLINE == DefaultableBoolean.True)
					style |= FontStyle.Underline;

				// If the font cannot be created the control font is used, so a font is always
				// returned. A new Font is built on each read.
				Font smallFont = null;
				try
				{
					smallFont = new Font(TimeSlotDescriptorUIElement.SMALL_FONT_NAME,
                        TimeSlotDescriptorUIElement.SMALL_FONT_SIZE, style);
				}
				catch
				{
				}

				if (smallFont == null)
					return this.Font;

                return smallFont;
			}
		}


        internal bool NeedGroupScrollButtons
        {
            get 
            {
                DayViewColumnScrolling scrollStyle = this.ColumnScrollingResolved;
                
                return (scrollStyle == DayViewColumnScrolling.ColumnsAndGroupsSeparately ||
                    scrollStyle == DayViewColumnScrolling.GroupScrollButtonsOnly) &&
                    this.InViewGroupCount < this.LogicalGroupCount; 
            }
        }

        internal bool NeedColumnGroupScrollBar
        {
            get 
            {
                // This guard stops a recursive read, for example through the visible column
                // counts, from running again; that inner read gets the cached value.
                if (inNeedColumnGroupScrollBar)
                    return needColumnGroupScrollbar;

                this.inNeedColumnGroupScrollBar = true;

                try
                {
						bool oldValue = this.needColumnGroupScrollbar;

						DayViewColumnScrolling colScrolling = this.ColumnScrollingResolved;

						switch (colScrolling)
						{
							case DayViewColumnScrolling.None:
							case DayViewColumnScrolling.GroupScrollButtonsOnly:
								this.needColumnGroupScrollbar = false;
								break;

							case DayViewColumnScrolling.ColumnsAcrossGroups:
								this.needColumnGroupScrollbar = this.InViewColumnCount < this.LogicalColumnCount;
								break;

							case DayViewColumnScrolling.GroupScrollbarOnly:
								this.needColumnGroupScrollbar = this.InViewGroupCount < this.LogicalGroupCount;
								break;

							case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
							case DayViewColumnScrolling.ColumnsAndGroupsSeparately:

								int logicalGroupCount = this.LogicalGroupCount;
								int inViewGroupCount = this.InViewGroupCount;
								
								// The zero-group checks avoid a division by zero before the groups
								// are known.
								int logicalColumnsPerGroup = logicalGroupCount > 0 ? this.LogicalColumnCount / logicalGroupCount : 0;							
								int inViewColumnsPerGroup = inViewGroupCount > 0 ? this.InViewColumnCount / inViewGroupCount : 0;
								
								this.needColumnGroupScrollbar = inViewColumnsPerGroup < logicalColumnsPerGroup;
								break;
						}

                        // If the need for a column group scrollbar changed then we need to dirty
                        // the time slot descriptor area so the height is recalculated so the
                        // scrollbar is not obscured.
                        //
						if (oldValue != this.needColumnGroupScrollbar)
                            this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;

					return this.needColumnGroupScrollbar;
                }
                finally
                {
                    this.inNeedColumnGroupScrollBar = false;
                }
            }
        }

        internal bool NeedTimeSlotScrollBar
        {
            get 
            {
                if (this.ScrollbarVisible == false)
                    return false;

                return this.TotalVisibleTimeSlots < this.TotalTimeSlots; 
            }
        }

        internal int ScrollBarWidth
        {
            get 
            { 
                // ConfigureTimeSlotScrollBar refreshes cachedNeededTimeSlotScrollBar, so it must
                // run before that flag is read.
                this.ConfigureTimeSlotScrollBar();

                if (this.timeSlotScrollBar != null && cachedNeededTimeSlotScrollBar)
                    return SystemInformation.VerticalScrollBarWidth;

                return 0;
            }
        }
        
        internal ScrollBarInfo TimeSlotScrollBar
        {
            get 
            {
                this.ConfigureTimeSlotScrollBar();
                return this.timeSlotScrollBar; 
            }
        }
        
        internal int DayAreaHeight
        {
            get 
            { 
                int height = this.TimeSlotDescriptorAreaMetrics.Height;
                
                if (this.ViewStyleResolved == ViewStyle.Office2007)
                    height += 2;

                return height;
            }
        }
        
        internal int DayAreaWidth
        {
            get 
            { 
                return this.ControlUIElement.RectInsideBorders.Width - 
                    this.ScrollBarWidth - this.TimeSlotDescriptorAreaMetrics.ContainerWidth; 
            }
        }

        internal int HeadingAreaWidth
        {
            get 
            { 
                return this.DayAreaWidth; 
            }
        }
        
        internal int OwnerHeaderHeight
        {
            get
            {
                if (this.ShowOwnerHeaderResolved == false)
                    return 0;

                // The height is cached against the version of the visible owners list and measured
                // again only when that list changes.
                if (this.ownerHeaderHeightVersion != this.CalendarInfo.VisibleOwners.Version)
                {
                    AppearanceData data = new AppearanceData();
                    AppearancePropFlags resolve = AppearancePropFlags.Image |
                        AppearancePropFlags.FontData | AppearancePropFlags.FontSize;

                    this.ResolveOwnerHeaderAppearance(null, ref data, ref resolve);
                    
                    int height = 0;

                    Image image = data.Image as Image;
                    if (image != null)
                        height = image.Size.Height;

                    foreach (Owner owner in this.CalendarInfo.VisibleOwners)
                    {
                        AppearanceBase appearance = owner.HeaderAppearance;
                        if (owner.HasHeaderAppearance)
                        {
                            // Take the largest font size out of the appearances
                            if (appearance.FontData.SizeInPoints > data.FontData.SizeInPoints)
                                data.FontData.SizeInPoints = appearance.FontData.SizeInPoints;

                            image = appearance.Image as Image;
                            if (image != null)
                            {
                                if (image.Size.Height > height)
                                    height = image.Size.Height;
                            }
                        }
                    }

                    // Now we have a font and an image height, so now just think 
                    // of these as a regular appearance that we fill an area with.
                    Size contentSize = this.MeasureString(data, null, "Wy");

                    // Adjust for the extra space of the owner header
                    int heightAdjust = this.UseFlatModeResolved ? 2 : 3;
                    // The extra 2 pixels in flat mode, or 3 otherwise, leave room for the header
                    // border.
                    this.ownerHeaderHeight = Math.Max(height, contentSize.Height) + heightAdjust;
                    this.ownerHeaderHeightVersion = this.CalendarInfo.VisibleOwners.Version;
                }

                return this.ownerHeaderHeight;
            }
        }
        
        internal int DayHeaderHeightMinimum
        {
            get
            {
                if (this.showDayHeader == false)
                    return 0;

                if (this.dayHeaderHeightDirty)
                {
                    float fontSize = DayHeaderUIElement.FONT_SIZE;
                    String fontName = "";

                    this.ResolveDayHeaderFontProperties(ref fontName, ref fontSize);

                    // Default to the DayHeaderUIElement settings.
                    if (fontName.Length == 0)
                        fontName = DayHeaderUIElement.FONT_NAME;

                    Size size = Size.Empty;
                    Font measureFont = null;
                    // If the resolved font cannot be created, the control font is used for
                    // measuring instead.
                    try
                    {
                        measureFont = new Font(fontName, fontSize);
                    }
                    catch
                    {
                    }

                    AppearanceData appearanceDummy = new AppearanceData();
                    if (measureFont != null)
                    {
                        size = this.MeasureString(appearanceDummy, measureFont, "Wy");
                        measureFont.Dispose();
                    }
                    else
                    {
                        size = this.MeasureString(appearanceDummy, this.Font, "Wy");
                    }

                    // Don't need as much extra height when drawing
                    // the standard day header.
                    //
                    int heightAdjust = 
                        this.ViewStyleResolved == ViewStyle.Standard ? 2 : 4;

                    this.dayHeaderHeightMinimum = size.Height + heightAdjust;
                    this.dayHeaderHeightDirty = false;
                }

                return this.dayHeaderHeightMinimum;
            }
        }

        internal int DayHeaderHeight
        {
            get
            {
                // Without all-day events the day header takes the whole heading area apart from
                // the owner header.
                if (!this.CalendarInfo.AllowAllDayEvents)
                    return this.HeadingAreaHeight - this.OwnerHeaderHeight;

                return this.DayHeaderHeightMinimum;
            }
        }

        internal Image ReminderImage
        {
            get
            {
                if (this.reminderImage == null)
                {
                    Type type = typeof(UltraDayView);
                    Stream stream = type.Module.Assembly.GetManifestResourceStream(type, "bell.ico");
                    Icon icon = new Icon(stream);
                    this.reminderImage = icon.ToBitmap();
                    icon.Dispose();
                    stream.Close();
                }

                return this.reminderImage;
            }
        }

        internal Image MoreItemsUpImage
        {
            get
            {
                // Need to take into account the dirty flag when recycling the images.
                //
                Image oldInstance = null;
                // When the images are dirty the old image is replaced and disposed only after the
                // new one exists, so the field never holds a disposed image.
                if (this.moreItemsUpImage != null && this.moreItemsImagesDirty)
                {
                    oldInstance = this.moreItemsUpImage;
                    this.moreItemsUpImage = null;
                }

                if (this.moreItemsUpImage == null)
                    this.moreItemsUpImage = MoreActivityIndicator.GetMoreActivityIndicator(this.ScheduleControlRole, false);

                if (oldInstance != null)
                    oldInstance.Dispose();

                return this.moreItemsUpImage;
            }
        }

        internal Image MoreItemsDownImage
        {
            get
            {
                // Need to take into account the dirty flag when recycling the images.
                //
                Image oldInstance = null;
                if (this.moreItemsDownImage != null && this.moreItemsImagesDirty)
                {
                    oldInstance = this.moreItemsDownImage;
                    this.moreItemsDownImage = null;
                }

                if (this.moreItemsDownImage == null)
                    this.moreItemsDownImage = MoreActivityIndicator.GetMoreActivityIndicator(this.ScheduleControlRole, true);

                if (oldInstance != null)
                    oldInstance.Dispose();

                return this.moreItemsDownImage;
            }
        }
        
        internal bool ShowMoreItemsUpIndicator
        {
            get 
            {
                if (this.HideMoreActivityIndicator)
                    return false;

                return this.showMoreItemsUpIndicator; 
            }
            set { this.showMoreItemsUpIndicator = value; }
        }

        internal bool ShowMoreItemsDownIndicator
        {
            get 
            {
                if (this.HideMoreActivityIndicator)
                    return false;

                return this.showMoreItemsDownIndicator; 
            }
            set { this.showMoreItemsDownIndicator = value; }
        }

        internal AllDayEventManager AllDayEventManager
        {
            get { return this.allDayEventManager; }
        }

        internal AppointmentResizeData AppointmentResizeData
        {
            get 
            {
                if (this.apptResizeData == null)
                    this.apptResizeData = new AppointmentResizeData();
                
                return this.apptResizeData; 
            }
        }

		internal AppointmentDragData AppointmentDragData
		{
			get { return this.appointmentDragData; }
			set { this.appointmentDragData = value; }
		}

		internal ToolTip ToolTip
		{
			get
			{
                if (this.toolTip == null)
                    this.toolTip = new ToolTip(this);

                return this.toolTip;
			}
		}

		internal InPlaceApptEditManager InPlaceApptEditManager
		{
			get
			{
				if (this.inPlaceApptEditManager == null)
					this.inPlaceApptEditManager = new InPlaceApptEditManager(this);
				
				return this.inPlaceApptEditManager;
			}
		}

		/// <summary>
		/// Displays an Appointment Dialog for the specified Owner.
		/// </summary>
		/// <param name="allDayEvent">True if the new Appointment is an all-day event.</param>
		/// <param name="startTime">The start time of the new Appointment.</param>
		/// <param name="owner">The Owner associated with the new Appointment.</param>
		internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, Owner owner)
		{
			// Pass an empty span so the appointment defaults to a single timeslot.
			//
			this.DisplayAppointmentDialog(allDayEvent, startTime, owner, TimeSpan.Zero);
		}

		/// <summary>
		/// Displays an Appointment Dialog for the specified Owner.
		/// </summary>
		/// <param name="allDayEvent">True if the new Appointment is an all-day event.</param>
		/// <param name="startTime">The start time of the new Appointment.</param>
		/// <param name="owner">The Owner associated with the new Appointment.</param>
		/// <param name="timeSpanned">The span of the new Appointment.</param>
		internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, Owner owner, TimeSpan timeSpanned)
		{
			// A zero span means one time slot. Example: a 30 minute interval with TimeSpan.Zero
			// gives an end time 30 minutes after the start.
			int minutes = timeSpanned == TimeSpan.Zero 
				? (int)this.TimeSlotInterval
				: (int)timeSpanned.TotalMinutes;

			DateTime endTime = startTime.AddMinutes(minutes);

			this.DisplayAppointmentDialog(allDayEvent, startTime, endTime, owner);
		}

		/// <summary>
		/// Displays an Appointment Dialog for the specified Owner.
		/// </summary>
		/// <param name="allDayEvent">True if the new Appointment is an all-day event.</param>
		/// <param name="startTime">The start time of the new Appointment.</param>
		/// <param name="endTime">The end time of the new Appointment.</param>
		/// <param name="owner">The Owner associated with the new Appointment.</param>
		internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, DateTime endTime, Owner owner)
		{
			this.CalendarInfo.DisplayAppointmentDialog(startTime, endTime, allDayEvent, owner);
		}

		internal bool UseLargeFontOnHourElement
		{
			get { return this.TimeSlotsPerDescriptor > 1 &&
					this.TimeSlotDescriptorLabelStyleResolved == TimeSlotDescriptorLabelStyle.HourOnly; }
		}

        /// <summary>
        /// Determines how many groups of columns will be displayed.
        /// </summary>
        internal int LogicalGroupCount
        {
            get
            {
                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.OwnerWithinDate:
                        // Grouping by owner within date makes one group per visible day; grouping
                        // by date within owner makes one group per owner, and at least 1 even when
                        // no owners are visible.
                        return this.VisibleDays.Count;

                    case DayViewGroupingStyle.DateWithinOwner:
                        return Math.Max(1, this.CalendarInfo.VisibleOwners.Count);

                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// Determines how many Owners will be displayed.
        /// </summary>
        internal int LogicalOwnerCount
        {
            get
            {
                // Without grouping, the owners share each date's column.
                if (this.groupingStyle == DayViewGroupingStyle.NoGrouping)
                    return 1;

                return this.CalendarInfo.VisibleOwners.Count;
            }
        }
        
		/// <summary>
		/// A Boolean value indicating whether the UltraDayView received a DoubleClick event.
		/// </summary>
		internal bool DoubleClickReceived 
		{
			get { return this.doubleClickReceived; } 
			set
			{
				this.doubleClickReceived = value;
			}
		}

		internal int MinimumTimeSlotHeight
		{
			get { return this.minimumTimeSlotHeight; }
			set
			{
				if (this.minimumTimeSlotHeight == value)
					return;

				this.minimumTimeSlotHeight = value;
           
				// if this has altered the end value, dirty stuff
				bool recalc = true;
				// Raising the minimum above the current height applies it at once; lowering it
				// under the measured height brings the measured height back. Only these changes
				// mark the cached heights as dirty.
				if (this.timeSlotHeight < value)
					this.timeSlotHeight = value;
				else if (value < this.calculatedTimeSlotHeight)
					this.timeSlotHeight = this.calculatedTimeSlotHeight;
				else
					recalc = false;
			
				if (recalc)
				{
					this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
                    this.dayHeaderHeightDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the minimum height of the heading area.
		/// </summary>
		internal int MinimumHeadingAreaHeight
		{
			get { return this.minimumHeadingAreaHeight; }
			set
			{
				this.minimumHeadingAreaHeight = value;

				this.TimeSlotDescriptorAreaMetrics.HeightDirty = true;
				this.dayHeaderHeightDirty = true;

				// Need to dirty the child elements.
				//
				if (this.ControlUIElement != null)
					this.ControlUIElement.DirtyChildElements(false);
			}
		}

		internal float PrintTimeSlotFontSize { 
            get 
            { 
                return this.printTimeSlotFontSize; 
            } 
            set
            {
                if (value != this.printTimeSlotFontSize)
                {
                    this.printTimeSlotFontSize = value;
                    this.DirtyCachedHeights();
                }
            }
        }

		internal bool ShowDayHeader
		{
			get { return this.showDayHeader; }
			set
			{
				this.showDayHeader = value;
				this.DirtyCachedHeights();
			}
		}

        #endregion // Internal

		#endregion // Properties

		#region Methods

	    #region ISelectionManager Interface

        #region ActivateItem

        bool ISelectionManager.ActivateItem(ISelectableItem item)
        {
			// An appointment in edit mode cannot be activated. Otherwise the item only takes
			// focus, and false is always returned.
			if (item is Appointment && EditorInfoProvider.IsActivityInEditMode((Appointment)item))
				return false;

            if (item != null && !this.Focused)
			{
                ScheduleUtilities.FocusIGControl(this);
			}

            return false;
        }

        #endregion // ActivateItem

        #region ClearInitialSelection

        void ISelectionManager.ClearInitialSelection()
        {
        }

        #endregion // ClearInitialSelection

        #region EnterSnakingMode

        void ISelectionManager.EnterSnakingMode(ISelectableItem item)
        {
        }

        #endregion // EnterSnakingMode

        #region DoDragScrollHorizontal

		void ISelectionManager.DoDragScrollHorizontal(int timerInterval)
		{
            ScrollBarInfo scrollbar = this.ColumnGroupScrollBar;
			// see if the control is to the far left or far right, and adjust acordingly
			Point pt = this.PointToClient(Control.MousePosition);

            int distLeft, distRight;
            if (!this.IsInHorizontalDragScrollArea(pt, out distLeft, out distRight))
                return;

            bool goLeft = distLeft > 0;
            bool goRight = distRight > 0;

            // When only the group scroll buttons are displayed, scroll by whole groups
            //
            if (!this.NeedColumnGroupScrollBar && this.NeedGroupScrollButtons)
            {
                int change = goLeft ? -1 : 1;
                this.GroupScrollPosition += change;
                return;
            }

		    ScrollEventType scrollType = goLeft ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement;

            int oldValue = scrollbar.Value;
            int newValue = goLeft ? oldValue - scrollbar.SmallChange : goRight ? oldValue + scrollbar.SmallChange : oldValue;

            if (newValue != oldValue)
            {
                // We need to make sure we don't go higher than the maximum drag
                //
                newValue = Math.Min(newValue, scrollbar.MaximumDragValue);

                newValue = Math.Max(newValue, scrollbar.Minimum);
                ScrollEventArgs args = new ScrollEventArgs( scrollType, newValue );
		        this.OnColumnGroupScroll(scrollbar, args);
            }
		}

        #endregion // DoDragScrollHorizontal

        #region DoDragScrollVertical

		void ISelectionManager.DoDragScrollVertical(int timerInterval)
		{
            Point pt = this.PointToClient(Cursor.Position);

            DayAreaUIElement nearest = this.DayAreaNearestPoint(pt);

            bool needViewReset = false;
            // Pointing within one slot height of the top of the day area scrolls up; pointing
            // anywhere below that scrolls down while slots remain below.
            if (pt.Y < nearest.Rect.Top + this.TimeSlotHeight)
            {
                if (this.FirstVisibleTimeSlotIndex > 0)
                {
                    this.ScrollBy(-1);
                    needViewReset = true;
                }
            }
            else if (this.LastVisibleTimeSlotIndex < this.TotalTimeSlots - 1)
            {
                this.ScrollBy(1);
                needViewReset = true;
            }

			// After a scroll the slot selection or appointment resize is carried on to the slot
			// under the pointer, so the selection follows the scrolling. This is skipped during an
			// appointment drag.
			if (needViewReset && 
                this.timeSlotPivot != null && 
                this.appointmentDragData == null && 
                (this.selectingTimeSlots || this.AppointmentResizeData.Resizing))
			{
                SelectableTimeSlot item = (SelectableTimeSlot)this.TimeSlotNearestPoint(pt, false).SelectableItem;
                
                if (item != null)
                {
                    SelectionStrategyContiguous strategy = new SelectionStrategyContiguous(this);
                    if (this.selectingTimeSlots)
                        item.Type = SelectableTimeSlotType.TimeSlotSelection;
                    else
                        item.Type = SelectableTimeSlotType.AppointmentResizing;

				    strategy.ProcessKeyBoardItem(item, true, false);
                }
			}
		}

        #endregion // DoDragScrollVertical

        #endregion // ISelectionManager Interface

		#endregion // Methods
	}

    #endregion // UltraDayView Class
}
