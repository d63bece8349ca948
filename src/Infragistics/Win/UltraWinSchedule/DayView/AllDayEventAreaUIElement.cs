using System;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region AllDayEventAreaUIElement class
	/// <summary>
	/// An element representing all of the all day event area.
	/// </summary>
	public class AllDayEventAreaUIElement : UIElement
	{
        #region Constants
            
            /// <summary>
            /// space after right edge and before left edge (in pixels)
            /// </summary>
            internal static readonly int ALLDAYEVENT_SIDE_PADDING = 4;

            /// <summary>
            /// space above top edge and below bottom edge (in pixels)
            /// </summary>
            internal static readonly int ALLDAYEVENT_VERTICAL_PADDING = 2;

        #endregion // Constants

		#region Constructor

		/// <summary>
		/// Creates an instance of the AllDayEventAreaUIElement class. 
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public AllDayEventAreaUIElement(UIElement parent) : base(parent) { }

		#endregion Constructor

        #region Base overrides

            #region DrawBorders

                /// <summary>
                /// Draws the border for the UIElement using the UIElement's BorderStyle and the border colors resolved from the UIElement's AppearanceData for the BorderColor and BorderColor3DBase.  
                /// Override this method to provide custom drawing for a UIElement's borders.
                /// </summary>
                /// <param name="drawParams">An UIElementDrawParams object containing references to objects used when drawing with the UIElement's aparance.</param>
                /// <remarks>
                /// <para class="body">By default this method draws a flat border when the BorderStyle is set to Solid or etched appearance when it is set to Etched.  This method fires at BeforeDrawBorders and AfterDrawBorders.</para>
                /// </remarks>
                protected override void DrawBorders(ref UIElementDrawParams drawParams)
                {
					// none
                }
                #endregion //DrawBorders	
    
            #region InitAppearance

                /// <summary>
                /// Called to set the AppearanceData parameter to the appearance values the element.  
                /// </summary>
                /// <param name="appearance">The AppearanceData struct whose properties should be set to reflect the UIElement's appearance.</param>
                /// <param name="requestedProps">Specifies which appearance properties need to be resolved.</param>
                protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
                {
                    DayView.ResolveAllDayEventAreaAppearance(ref appearance, ref requestedProps);
                }
                #endregion //InitAppearance

            #region DrawForeground

                /// <summary>
                /// Draws the foreground of the element.  
                /// </summary>
                /// <param name="drawParams">An UIElementDrawParams object containing references to objects used when drawing with the UIElement's aparance.</param>
                protected override void DrawForeground(ref UIElementDrawParams drawParams)
                {
					// none
                }
                #endregion // //DrawForeground

            #region PositionChildElements

                /// <summary>
                /// Perform the positioning by calculating the rectangle of each child element. 
                /// Makes sure all the children fit in the proper row/columns.
                /// </summary>
                protected override void PositionChildElements()
                {
                    UltraDayView dayView = this.DayView;
                    bool office2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

                    // first get the childElements collection and clear it
                    UIElementsCollection oldElements = this.ChildElements;
                    // The old collection is detached so its elements can be pulled out and reused.
                    // Any left unclaimed at the end are dropped with it.
                    this.childElementsCollection = null;

                    Rectangle rect = this.Rect;
                    Rectangle innerRect = this.RectInsideBorders;

                    /*
                     * if in Design mode and not grouped, display a message for
                     * the user to let him/her know that columns/days will show
                     * up when grouping is enabled
                     */
                    if (dayView.IsDesignMode && DayViewGroupingStyle.None == dayView.GroupingStyle)
                    {
                        string strText = SR.GetString("DayView_DesignTime_Grouping_Prompt");
                        TextUIElement text = new TextUIElement(this, strText);
                        Rectangle textRect = innerRect;
                        // One pixel is kept clear on each side so the centred text does not touch
                        // the edges.
                        textRect.Inflate(-1, 0);
                        text.Rect = textRect;
                        text.TextVAlign = VAlign.Middle;
                        text.TextHAlign = HAlign.Center;
                        this.ChildElements.Add(text);
                        return;
                    }

                    // position child elements
                    int left = 0;
                    // initialize variables
                    InViewColumnsCollection viewColumns = dayView.InViewColumns;
                    int count = viewColumns.Count;
                    InViewColumn firstVc = null;
                    int fvcIndex = 0;
                    DateTime date = DateTime.MinValue;
                    Owner owner = null;
                    // get some references to some elements
                    GroupUIElement group = GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
                    // Inside a group, layout starts at the group's first column and stops at the
                    // first column outside the group. With no group it covers every visible column
                    // from index 0.
                    if (group != null)
                    {
                        date = group.FirstColumnDate;
                        owner = group.FirstColumnOwner;
                        firstVc = group.FirstColumn;
                        // A group with no first column has nothing to lay out, so it adds no
                        // children.
                        if (firstVc == null)
                            return;
                        else
                            fvcIndex = firstVc.Index;
                    }
                    // position elements
                    for (int i = fvcIndex; i < count; i++)
                    {
                        InViewColumn vc = viewColumns[i];
                        // if in a grouped view, ignore columns not in the
                        // same group
                        if (firstVc != null && vc != firstVc && !vc.IsInSameGroup(date, owner))
                            break;

                        // first interface with the element list
                        AllDayEventAreaDayUIElement element = (AllDayEventAreaDayUIElement)UIElement.ExtractExistingElement(oldElements, typeof(AllDayEventAreaDayUIElement), true);
                        if (element == null)
                            element = new AllDayEventAreaDayUIElement(this, dayView.VisibleDays.IndexOf(vc.Date), vc.Owner, i == 0, i == count - 1);
                        else
                            element.Initialize(dayView.VisibleDays.IndexOf(vc.Date), vc.Owner, i == 0, i == count - 1);

                        // Each day cell sits right after the previous one: with widths 80 and 90,
                        // they start at offsets 0 and 80.
                        rect = innerRect;
                        rect.X = this.Rect.Left + left;
                        rect.Width = dayView.GetColumnWidth( i );
                        left = left + rect.Width;

                        // Outside Office2007 the cells are inset 1 pixel from top and bottom, and
                        // intersecting keeps them inside the border area.
                        rect.Y += (office2007 ? 0 : 1);
                        rect.Height -= (office2007 ? 0 : 2);
                        rect.Intersect(innerRect);
                        element.Rect = rect;
                        this.ChildElements.Add(element);
                    }
                    // position all the all day events
                    foreach (AllDayEvent allDayEvent in dayView.AllDayEventManager.Events)
                        // if event's row does not exist (not displayed), don't
                        // position it
                        if (allDayEvent.Row >= 0)
                        {
                            Rectangle rectTop = Rectangle.Empty;
                            // The bar's top offset is the total height of the rows above it.
                            int height = dayView.AllDayEventManager.GetHeightOfPreceedingRows(allDayEvent.Row);
                            int width = 0;
                            int colWidth, eventHeight = allDayEvent.Height;
                            for (int i = fvcIndex; i < count; i++)
                            {
                                InViewColumn vc = viewColumns[i];
                                // if in a grouped view, ignore columns not in the
                                // same group
                                if (firstVc != null && vc != firstVc && !vc.IsInSameGroup(date, owner))
                                    break;
                                // check if the event is in this column
                                bool hasEvent = vc.IsAllDayEventInColumn(allDayEvent);
                                // if the event is not in this column and the rect already exists,
                                // add the element for it and stop
                                if (rectTop != Rectangle.Empty && !hasEvent)
                                {
                                    AddAllDayEventElement(oldElements,
                                                          allDayEvent,
                                                          rectTop,
                                                          group,
														  office2007);
                                    rectTop = Rectangle.Empty;
                                    break;
                                }
                                // get column width
                                colWidth = dayView.GetColumnWidth(i);
                                // no events, continue
                                if (!hasEvent)
                                {
                                    // Columns before the event still add to width, so the bar's X
                                    // offset is the sum of their widths.
                                    width += colWidth;
                                    continue;
                                }
                                if (rectTop == Rectangle.Empty)
                                {
                                    rectTop = innerRect;
                                    rectTop.X += width;
                                    rectTop.Width = colWidth;
                                    rectTop.Y += height;
                                    rectTop.Height = eventHeight;
                                }
                                else
                                    rectTop.Width += colWidth;
                                width += colWidth;
                            }
                            // don't forget to add last element
                            if (rectTop != Rectangle.Empty)
                                AddAllDayEventElement(oldElements,
                                                      allDayEvent,
                                                      rectTop,
                                                      group,
													  office2007);
                        }
                }
                #endregion //PositionChildElements

        #endregion // Base overrides

        #region Properties

            #region DayView

            /// <summary>
            /// Returns the associated UltraDayView as a UltraDayView
            /// </summary>
            internal UltraDayView DayView
            {
                get 
                {
                    return (UltraDayView)this.Control;
                }
            }
            #endregion // DayView	
		
        #endregion // Properties

        #region UIRoleResolved

            /// <summary>
            /// Returns the resolved UI Role.
            /// </summary>
            public override Infragistics.Win.AppStyling.UIRole UIRole
                {
                    get
                    {
                        UltraDayView dayView = this.DayView;
                        if (dayView != null)
                            return (dayView.ComponentRole as UltraDayViewRole).GetRole(DayViewApplicationStylingRole.DayViewAllDayEventArea);

                        return null;
                    }
                }

            #endregion //UIRoleResolved

        #region Methods Private

            #region AddAllDayEventElement

            /// <summary>
            /// Creates or reuses the bar element for one all-day event and adds it to
            /// ChildElements. The rect comes in spanning whole columns and is narrowed here by
            /// style and grouping. Holds only when EventReference is an Appointment or a Holiday;
            /// any other type would leave holiday null on the next lines.
            /// </summary>
            private void AddAllDayEventElement( UIElementsCollection oldElements, AllDayEvent allDayEvent, Rectangle rect, GroupUIElement groupElement, bool isOffice2007 ) 
            {   
                UltraDayView dayView = this.DayView;

                // Reuses a cached element from the previous layout when one exists, so
                // repositioning does not allocate a new element for each event.
                AllDayEventUIElement element = (AllDayEventUIElement)UIElement.ExtractExistingElement(oldElements, typeof(AllDayEventUIElement), true);
                if (element == null)
                    element = new AllDayEventUIElement(this, allDayEvent.EventReference, allDayEvent.StartDay, allDayEvent.EndDay);
                else
                    element.Initialize(allDayEvent.EventReference, allDayEvent.StartDay, allDayEvent.EndDay);

                Appointment appt = allDayEvent.EventReference as Appointment;
                Holiday holiday = appt == null ? allDayEvent.EventReference as Holiday : null;

                DateTime eventStartDate = appt != null ? appt.StartDateTime.Date : holiday.StartDate;
                DateTime eventEndDate = appt != null ? appt.EndDateTime.Date : holiday.EndDate;

                // These two flags are true when the event's own first or last date is the first or
                // last visible day it covers, i.e. the bar ends inside the view there. Despite the
                // names, true means the end is shown and gets the full padding and a grab handle;
                // false means the event runs past that edge.
                bool startsBeforeVisibleEvent = (eventStartDate == dayView.VisibleDays[allDayEvent.StartDay].Date);
                bool endsAfterVisibleEvent = (eventEndDate == dayView.VisibleDays[allDayEvent.EndDay].Date);

                // In owner-within-date grouping each group holds a single date, so padding goes
                // only on the side where the appointment starts or ends on that date. A one-day
                // appointment loses 4 on the left and 4 more on the right, 8 in all.
                if (groupElement != null && dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate && appt != null)
                {
                    DateTime groupDate = groupElement.FirstColumnDate;

                    if (eventStartDate == groupDate)
                    {
                        rect.X += ALLDAYEVENT_SIDE_PADDING;
                        rect.Width -= ALLDAYEVENT_SIDE_PADDING;
                    }

                    if (eventEndDate == groupDate)
                        rect.Width -= ALLDAYEVENT_SIDE_PADDING;
                }
                else if (isOffice2007)
                {
                    // account for 1 pixel borders on any adjacent all day event that is not terminated there
                    rect.X += (startsBeforeVisibleEvent ? ALLDAYEVENT_SIDE_PADDING : 1);
                    rect.Width -= (startsBeforeVisibleEvent ? ALLDAYEVENT_SIDE_PADDING : 1);
                    rect.Width -= (endsAfterVisibleEvent ? ALLDAYEVENT_SIDE_PADDING : 1);
                }
                else
                {
                    // Other styles always pad both sides by 4, then take one more pixel from each
                    // end that is in view. A 100 pixel bar ending in view on both sides becomes 90
                    // wide, starting at X + 5.
                    rect.X += ALLDAYEVENT_SIDE_PADDING;
                    rect.Width -= (ALLDAYEVENT_SIDE_PADDING * 2);

                    if (startsBeforeVisibleEvent)
                    {
                        rect.X += 1;
                        rect.Width -= 1;
                    }
                    if (endsAfterVisibleEvent)
                        rect.Width -= 1;
                }

                // The click-to-add appointment is pinned to the bottom of the area, above the
                // indicator height plus a one pixel gap, whatever its row.
                if (appt != null && appt == dayView.clickToAddAppointment)
                {
                    rect.Y = this.RectInsideBorders.Bottom - dayView.AllDayEventManager.ClickToAddIndicatorHeight - 1;
                }

                element.Rect = rect;
                this.ChildElements.Add(element);

                // Add the selection grab handles
                //
                if (isOffice2007 && 
                    appt != null && 
                    appt.Selected && !appt.LockedResolved)
                {
                    Rectangle handleRect = Rectangle.Empty;
                    // Each handle is a square this size, centred on the bar's left or right edge
                    // and on its vertical middle.
                    int offset = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;

                    /* 
                     * get the left handle except when the appointment
                     * does not start in the visible days
                     */ 
                    if (startsBeforeVisibleEvent)
                    {
                        // Each handle takes its own element from the old collection, so one
                        // selected appointment can use up to two.
                        AppointmentSelectedUIElement selectedAllDayElement = UIElement.ExtractExistingElement(oldElements, typeof(AppointmentSelectedUIElement), true) as AppointmentSelectedUIElement;
                        if (selectedAllDayElement == null)
                            selectedAllDayElement = new AppointmentSelectedUIElement(this, appt);
                        else
                            selectedAllDayElement.Appointment = appt;

                        handleRect = element.Rect;
                        handleRect.X -= offset / 2;
                        handleRect.Y += handleRect.Height / 2;
                        handleRect.Y -= offset / 2;
                        handleRect.Size = new Size(offset, offset);
                        selectedAllDayElement.Rect = handleRect;

                        this.ChildElements.Add(selectedAllDayElement);
                    }

                    /* get the right handle except when the appointment does not end in the visible days */
                    if (endsAfterVisibleEvent)
                    {
                        AppointmentSelectedUIElement selectedAllDayElement = UIElement.ExtractExistingElement(oldElements, typeof(AppointmentSelectedUIElement), true) as AppointmentSelectedUIElement;
                        if (selectedAllDayElement == null)
                            selectedAllDayElement = new AppointmentSelectedUIElement(this, appt);
                        else
                            selectedAllDayElement.Appointment = appt;

                        handleRect = element.Rect;
                        // Subtracting 1 centres the right handle on the last pixel column inside
                        // the bar, not on the column past Right.
                        handleRect.X = element.Rect.Right - 1 - offset / 2;
                        handleRect.Y += handleRect.Height / 2;
                        handleRect.Y -= offset / 2;
                        handleRect.Size = new Size(offset, offset);
                        selectedAllDayElement.Rect = handleRect;
                        this.ChildElements.Add(selectedAllDayElement);
                    }
                }
            }
            #endregion //AddAllDayEventElement

        #endregion // Methods Private

  
    }
	#endregion // AllDayEventAreaUIElement class
}
