/*
 * Recolours and decorates the days, week numbers and headers of Infragistics month calendars by
 * acting as a draw filter. GetPhasesToFilter decides which element types and drawing phases are
 * routed to DrawElement, which hands every call to InitAppearance. All instances share static
 * state: the main form, an optional panel, and a cache of the colours each date takes from its
 * appointments. Setting MainForm subscribes to calendar events that drop cache entries when
 * appointments or owners change. It must be set before anything is coloured, because
 * InitAppearance returns at once while the form is null.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Returns false from DrawElement, so it only changes appearance data and adds overlays; the
    /// control still does its own drawing.
    /// </summary>
    public class MonthViewMultiDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Write-only. Each assignment stores the form and attaches both cache handlers to that
        /// form's CalendarInfo.
        /// </summary>
        public static FormMain MainForm
        {
            set
            {
                m_mainForm = value;
                // General calendar changes go to a handler that drops only the cache entries that
                // could be stale.
                m_mainForm.CalendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);
                // Removal of an appointment empties the whole cache.
                m_mainForm.CalendarInfo.AfterAppointmentRemoved += new EventHandler(CalendarInfo_AfterAppointmentRemoved);
            }
        }

        public MonthViewMultiDrawFilter()
        {
        }

        /// <summary>
        /// The panel goes into a static field, so the last instance created with a panel decides
        /// which panel every instance recolours.
        /// </summary>
        public MonthViewMultiDrawFilter(UltraPanel panel)
        {
            m_panel = panel;
        }

        /// <summary>
        /// Clears every cached date, because the removed appointment's days are not known here.
        /// </summary>
        private static void CalendarInfo_AfterAppointmentRemoved(object sender, EventArgs e)
        {
            try
            {
                m_dateAppearanceCache.Clear();
            }
            catch (Exception ex)
            {
                // Exceptions from an event handler are shown to the user rather than thrown back
                // into the calendar component.
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Narrows a property change down to the cached dates it can affect, and ignores changes
        /// that cannot alter appointment colours.
        /// </summary>
        private static void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                // With an empty cache nothing can be stale, so the property id is not examined.
                if(m_dateAppearanceCache.Count > 0)
                {
                    Infragistics.Shared.PropChangeInfo pci = e.PropChangeInfo;
                    string tag = pci.PropId.ToString();

                    // The property id is compared by its string name. A change to the appointments
                    // collection as a whole clears everything.
                    if(tag == "Appointments")
                    {
                        m_dateAppearanceCache.Clear();
                    }
                    else if(tag != "SelectedAppointments" && tag != "SelectedDay" && tag != "SelectedDays" && tag != "ActiveDay")
                    {
                        // Selection and active-day changes were filtered out above. Any other
                        // change is checked for an Appointment somewhere in its source chain.
                        Appointment appointment = pci.FindSource(typeof(Appointment)) as Appointment;
                        if (appointment != null)
                        {
                            // A recurring root can affect an unknown number of occurrence dates,
                            // so the whole cache is cleared.
                            if (appointment.IsRecurringAppointmentRoot)
                            {
                                m_dateAppearanceCache.Clear();
                            }
                            else
                            {
                                // Removes the key for every calendar date the appointment touches,
                                // end date included. For example, a start on the 3rd at 22:00 and
                                // an end on the 5th at 01:00 removes the keys for the 3rd, 4th and
                                // 5th.
                                for (DateTime date = appointment.StartDateTime.Date; date <= appointment.EndDateTime.Date; date = date.AddDays(1))
                                {
                                    string key = date.ToShortDateString();
                                    if (m_dateAppearanceCache.ContainsKey(key))
                                    {
                                        m_dateAppearanceCache.Remove(key);
                                    }
                                }
                            }
                        }
                        else if (tag == "Owners")
                        {
                            // Owner order decides which appointment colours a day, so a change to
                            // the owners invalidates every entry.
                            m_dateAppearanceCache.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Adjusts drawParams for one element type per branch. Exceptions are swallowed, so a
        /// failure only leaves the element with its default look.
        /// </summary>
        private static void InitAppearance(ref UIElementDrawParams drawParams)
        {
            try
            {
				// Returns here while MainForm has not been set, so no element is changed.
				if (m_mainForm == null)
				{
					return;
				}

                // The month area arrives in the AfterDrawImageBackground phase. Its background
                // colour is copied to the panel so the surroundings match the calendar.
                if (drawParams.Element is MonthAreaUIElement)
                {
                    if (m_panel != null)
                    {
                        // Black is skipped, and the colour is only written when it differs, which
                        // avoids a redundant appearance change on every paint.
                        if (m_panel.Appearance.BackColor != drawParams.AppearanceData.BackColor && drawParams.AppearanceData.BackColor != Color.Black)
                        {
                            m_panel.Appearance.BackColor = drawParams.AppearanceData.BackColor;
                        }
                    }
                    return;
                }
                else if (drawParams.Element is MonthHeaderAreaUIElement)
                {
                    return;
                }
                else if (drawParams.Element is WeekNumberUIElement)
                {
                    // Week numbers are drawn 2 points smaller than the owning control's font. A 10
                    // pt control gives 8 pt numbers.
                    if (drawParams.ControlElement.Control is UltraMonthViewMulti)
                    {
                        drawParams.AppearanceData.FontData.SizeInPoints =
                            ((UltraMonthViewMulti)drawParams.ControlElement.Control).Appearance.FontData.SizeInPoints - 2;
                    }
                    else if (drawParams.ControlElement.Control is Infragistics.Win.UltraWinSchedule.CalendarCombo.UltraCalendarDropDownControl)
                    {
                        drawParams.AppearanceData.FontData.SizeInPoints =
                            ((Infragistics.Win.UltraWinSchedule.CalendarCombo.UltraCalendarDropDownControl)drawParams.ControlElement.Control).Font.SizeInPoints - 2;
                    }
                    return;
                }
                else if (drawParams.Element is DayOfWeekHeaderUIElement)
                {
                    try
                    {
                        drawParams.AppearanceData.TextHAlign = Infragistics.Win.HAlign.Center;
                        AppearanceData ad = new AppearanceData();
                        // The "ScheduleDay" appearance is read for its fore colour. It is used
                        // only if its alpha is above zero, since a fully transparent colour would
                        // hide the text.
                        Utilities.GetAppearanceDataFromControl(drawParams.ControlElement.ComponentRole, "ScheduleDay", ref ad);
                        if (ad.ForeColor.A > 0)
                        {
                            drawParams.AppearanceData.ForeColor = ad.ForeColor;
                        }
                    }
                    catch
                    {
                    }

                    return;
                }

                else if (drawParams.Element is DayUIElement)
                {
                    // DayUIElement is filtered in two phases. This one runs after the day is
                    // painted and frames today's cell.
                    if (drawParams.DrawPhase == DrawPhase.AfterDrawElement)
                    {
                        object ctx = drawParams.Element.GetContext(typeof(Day), true);
                        if (ctx != null && ((Day)ctx).Date == DateTime.Today)
                        {
                            Color innerColor = Color.Black;
                            Color outerColor = Color.White;
                            // The pen width is 10% of the cell width. For a 40 px cell the outer
                            // white frame is 4 px, and the rectangle is 38 px wide and 2 px
                            // shorter than the cell.
                            float penWidth = drawParams.Element.Rect.Width * 0.1f;
                            Rectangle rect = new Rectangle(drawParams.Element.Rect.X, drawParams.Element.Rect.Y,
                                drawParams.Element.Rect.Width - 2, drawParams.Element.Rect.Height - 2);
                            using (Pen outerPen = new Pen(outerColor, penWidth))
                            {
                                drawParams.Graphics.DrawRectangle(outerPen, rect);
                            }
                            using (Pen innerPen = new Pen(innerColor, penWidth / 2f))
                            {
                                // The inner black frame uses half the pen width and is moved in by
                                // half the outer width. With a 4 px pen the inset is 2 px per
                                // side; Convert.ToInt32 rounds half to even, so 1.25 gives 1.
                                int inset = Convert.ToInt32(penWidth / 2.0);
                                rect.Inflate(-inset, -inset);
                                drawParams.Graphics.DrawRectangle(innerPen, rect);
                            }
                        }
                    }
                    else
                    {
                        object ctx = drawParams.Element.GetContext(typeof(Day), true);
                        if (ctx != null)
                        {
                            Day d = (Day)ctx;
                            // These checks run in order and later ones overwrite earlier ones. A
                            // selected day that is also today ends up with the current-date
                            // colour.
                            if (ProgramSettings.SelectedDateUsesColorFlag && d.Selected)
                            {
                                drawParams.AppearanceData.BackColor = ProgramSettings.SelectedDateUsesColorValue;
                                drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                            }
                            if (ProgramSettings.CurrentDateUsesColorFlag && d.Date == DateTime.Today)
                            {
                                drawParams.AppearanceData.BackColor = ProgramSettings.CurrentDateUsesColorValue;
                                drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                            }
                            // Weekend colouring and per-day colours exclude each other. When
                            // weekend colouring is on, the per-day colours are never applied.
                            if (ProgramSettings.WeekendDateUsesColorFlag)
                            {
                                if (d.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday || d.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday)
                                {
                                    drawParams.AppearanceData.ForeColor = ProgramSettings.WeekendDateUsesColorValue;
                                }
                            }
                            else if (ProgramSettings.DatesUseAdvancedColors)
                            {
                                switch (d.DayOfWeek.DayOfTheWeek)
                                {
                                    case DayOfWeekEnum.Sunday:
                                        // In each case, black (compared by ARGB value) means no
                                        // colour was chosen for that day, so the default fore
                                        // colour is kept.
                                        if (ProgramSettings.SundayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.SundayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Monday:
                                        if (ProgramSettings.MondayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.MondayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Tuesday:
                                        if (ProgramSettings.TuesdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.TuesdayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Wednesday:
                                        if (ProgramSettings.WednesdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.WednesdayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Thursday:
                                        if (ProgramSettings.ThursdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.ThursdayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Friday:
                                        if (ProgramSettings.FridayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.FridayUsesColorValue;
                                        }
                                        break;
                                    case DayOfWeekEnum.Saturday:
                                        if (ProgramSettings.SaturdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                        {
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.SaturdayUsesColorValue;
                                        }
                                        break;
                                }
                            }
                            // Event colouring is skipped for today when today has its own colour,
                            // so the current-date highlight is not overwritten.
                            if (ProgramSettings.ColorDatesUsingEventAppearance)
                            {
                                if (d.Date != DateTime.Today || !ProgramSettings.CurrentDateUsesColorFlag)
                                {
                                    string key = d.Date.ToShortDateString();
                                    // A cache hit with HasAppearance false means the date had no
                                    // appointments when it was cached, and the existing colours
                                    // stay as they are.
                                    if (m_dateAppearanceCache.ContainsKey(key))
                                    {
                                        AppearanceInfo ai = m_dateAppearanceCache[key];
                                        if (ai.HasAppearance)
                                        {
                                            drawParams.AppearanceData.BackColor = ai.BackColor;
                                            drawParams.AppearanceData.BackColor2 = ai.BackColor2;
                                            drawParams.AppearanceData.BackGradientStyle = ai.GradientStyle;
                                            drawParams.AppearanceData.ForeColor = ai.ForeColor;
                                        }
                                    }
                                    else
                                    {
                                        // On a cache miss, an empty day is cached as having no
                                        // appearance so later paints skip the appointment lookup.
                                        AppointmentsSubsetCollection aps = d.Appointments;
                                        if (aps.Count == 0)
                                        {
                                            AppearanceInfo nai = new AppearanceInfo();
                                            nai.HasAppearance = false;
                                            m_dateAppearanceCache.Add(key, nai);
                                        }
                                        else
                                        {
                                            Appointment displayapt = null;

                                            // Maps each owner to its position in the owners
                                            // collection. A lower position gives that owner's
                                            // appointment priority when a day has several.
                                            Dictionary<Owner, int> ownerIndexes = new Dictionary<Owner, int>();
                                            for (int i = 0; i < Utilities.CalendarInfo.Owners.Count; i++)
                                            {
                                                Owner o = Utilities.CalendarInfo.Owners[i];
                                                ownerIndexes.Add(o, i);
                                            }

                                            foreach (Appointment a in aps)
                                            {
                                                if (a.Visible)
                                                {
                                                    // The first visible appointment is the starting
                                                    // pick. Invisible ones are ignored completely.
                                                    if (displayapt == null)
                                                    {
                                                        displayapt = a;
                                                    }
                                                    else
                                                    {
                                                        // A later appointment replaces the pick only if its
                                                        // owner is in the map and has a strictly lower
                                                        // index. With equal owners the first one stays.
                                                        if (ownerIndexes.ContainsKey(a.Owner))
                                                        {
                                                            if (ownerIndexes[a.Owner] < ownerIndexes[displayapt.Owner])
                                                            {
                                                                displayapt = a;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // If no appointment on the day is visible, nothing is
                                            // cached, and the day is looked up again on the next
                                            // paint.
                                            if (displayapt != null)
                                            {
                                                // When the appointment's fore colour matches the
                                                // day's current back colour and its back colour is
                                                // fully transparent, copying it would make the text
                                                // vanish. In that case only the text is made white.
                                                if (drawParams.AppearanceData.BackColor.ToArgb() == displayapt.Appearance.ForeColor.ToArgb() &&
                                                    displayapt.Appearance.BackColor.A == 0)
                                                {
                                                    drawParams.AppearanceData.ForeColor = Color.White;
                                                }
                                                else
                                                {
                                                    drawParams.AppearanceData.BackColor = displayapt.Appearance.BackColor;
                                                    drawParams.AppearanceData.BackColor2 = displayapt.Appearance.BackColor2;
                                                    drawParams.AppearanceData.BackGradientStyle = displayapt.Appearance.BackGradientStyle;
                                                    drawParams.AppearanceData.ForeColor = displayapt.Appearance.ForeColor;
                                                }
                                                // The cached values are the colours actually
                                                // applied, including any back colour set earlier in
                                                // this method. Cache hits therefore reproduce them
                                                // without the earlier steps.
                                                AppearanceInfo nai;
                                                nai.HasAppearance = true;
                                                nai.BackColor = drawParams.AppearanceData.BackColor;
                                                nai.BackColor2 = drawParams.AppearanceData.BackColor2;
                                                nai.GradientStyle = drawParams.AppearanceData.BackGradientStyle;
                                                nai.ForeColor = drawParams.AppearanceData.ForeColor;
                                                key = d.Date.ToShortDateString();
                                                // Only adds the key if it is still absent, so a date
                                                // already in the cache is never added twice.
                                                if (!m_dateAppearanceCache.ContainsKey(key))
                                                {
                                                    m_dateAppearanceCache.Add(d.Date.ToShortDateString(), nai);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Runs for every day cell in the before phase, whether or not any
                        // colouring was applied.
                        drawParams.AppearanceData.TextHAlign = Infragistics.Win.HAlign.Center;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region IUIElementDrawFilter Members

        /// <summary>
        /// Ignores drawPhase and lets InitAppearance decide from the element type and from
        /// drawParams.DrawPhase.
        /// </summary>
        public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                InitAppearance(ref drawParams);
            }
            catch (Exception)
            {
            }
            // Returning false means the element's normal drawing is not suppressed in any phase.
            return false;
        }


        /// <summary>
        /// Element types not listed here, and any exception, return DrawPhase.None, so DrawElement
        /// is not called for them.
        /// </summary>
        public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            try
            {
                if(drawParams.Element is DayOfWeekHeaderUIElement || 
                    drawParams.Element is WeekNumberUIElement || drawParams.Element is MonthHeaderAreaUIElement)
                {
                    return DrawPhase.BeforeDrawElement;
                }
                else if(drawParams.Element is MonthAreaUIElement)
                {
                    // The month area is filtered after its image background, by which point its
                    // back colour is available to copy to the panel.
                    return DrawPhase.AfterDrawImageBackground;
                }
                else if(drawParams.Element is DayUIElement)
                {
                    // Day cells need two calls: one before drawing to set colours, and one after
                    // drawing to add today's frame on top.
                    return DrawPhase.BeforeDrawElement | DrawPhase.AfterDrawElement;
                }
            }
            catch (Exception)
            {
            }
            return DrawPhase.None;
        }

        #endregion

        /// <summary>
        /// Set only through MainForm. It is null until then, which disables all colouring.
        /// </summary>
        private static FormMain m_mainForm = null; 
        /// <summary>
        /// Null unless an instance was built with a panel. In that case the month area colour is
        /// not copied anywhere.
        /// </summary>
        private static UltraPanel m_panel = null;
        /// <summary>
        /// Keyed by the date's short date string in the current culture. It is shared by every
        /// filter instance and cleared or trimmed only by the two event handlers.
        /// </summary>
        static Dictionary<string, AppearanceInfo> m_dateAppearanceCache = new Dictionary<string, AppearanceInfo>();

        /// <summary>
        /// A value type, so the colours stored in the cache are copies. Changing drawParams later
        /// does not alter a cached entry.
        /// </summary>
        struct AppearanceInfo
        {
            /// <summary>
            /// False marks a date with no appointments, and such entries carry no colours.
            /// </summary>
            public bool HasAppearance;

            public Color BackColor;
            public Color BackColor2;
            public GradientStyle GradientStyle;
            public Color ForeColor;
        }
    }
}
