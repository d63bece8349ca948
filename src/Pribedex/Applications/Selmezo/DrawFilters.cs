/*
 * Restyles schedule and desktop-alert elements in place while Infragistics controls paint them.
 * GetPhasesToFilter chooses which element types, and which draw phases, reach the filter.
 * DrawElement then passes each of those elements to InitAppearance, which branches on the element
 * type to change text, rectangles, fonts and colors in the draw parameters it receives by
 * reference. DrawElement always returns false, so the control still paints the element using the
 * adjusted values. Both classes read a static FormMain that must be set through MainForm before
 * painting, and any exception raised while restyling is caught so the element keeps its default
 * look.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using Infragistics.Win.UltraWinSchedule.WeekView;
using System;
using System.Collections.Generic;
using System.Drawing;
using Pribedex.Applications.Selmezo.Data;
using AppointmentUIElement = Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement;
using DayUIElement = Infragistics.Win.UltraWinSchedule.WeekView.DayUIElement;
using DayNumberUIElement = Infragistics.Win.UltraWinSchedule.WeekView.DayNumberUIElement;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Centralized point of control for drawing Week/Month view. Used to set the appearance of these items, since there's no real way to set the 
	/// appearance of individual items without brute forcing it through code, which needs to be coded in one way for the code to be easy to work with.
	/// </summary>
	public class WeekViewDrawFilter : IUIElementDrawFilter
	{
        /// <summary>
        /// Shared by every instance of this filter and set only through MainForm. The add-item
        /// prompt and the category, location and priority colors all read from it; if it is null,
        /// those branches throw, the exception is caught, and the element is drawn unchanged.
        /// </summary>
        static FormMain m_mainForm = null;
        /// <summary>
        /// Write-only setter, so the form reference can be assigned from outside but never read
        /// back.
        /// </summary>
        public static FormMain MainForm { set { m_mainForm = value; } }

        /// <summary>
        /// Two-pixel pens that outline selected appointments. Because they are static, every filter
        /// instance shares the same two pens.
        /// </summary>
        private static Pen m_borderPenBlack = new Pen(Color.Black, 2f);
        /// <summary>
        /// Replaces the black pen when the hosting month or week view's style library name contains
        /// "Midnight".
        /// </summary>
        private static Pen m_borderPenWhite = new Pen(Color.White, 2f);

        /// <summary>
        /// Works on the caller's UIElementDrawParams through ref, so every change to
        /// AppearanceData, Rect or text affects what the control paints in the current phase. It
        /// runs once for each phase that GetPhasesToFilter requested. Appointments request two
        /// phases, so their branch runs twice per paint and checks drawParams.DrawPhase before
        /// drawing anything.
        /// </summary>
        private static void InitAppearance(ref UIElementDrawParams drawParams) 
        {
            try
            {
                // The element counts as unstyled only if its back color has alpha 0 and its fore
                // color has RGB 0,0,0 (the fore color's alpha is not checked). Elements that
                // already carry a color skip this block.
                if (drawParams.AppearanceData.BackColor.A == 0 && drawParams.AppearanceData.ForeColor.R == 0 && drawParams.AppearanceData.ForeColor.G == 0 && drawParams.AppearanceData.ForeColor.B == 0)
                {
                    // An ordinary occurrence is judged by its series root, while a variance is
                    // judged by itself. Elements with no appointment context leave appt null, and
                    // nothing below changes them.
                    Appointment appt = drawParams.Element.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment), true) as Appointment;
                    if (appt != null && appt.IsVariance == false && appt.RecurringAppointmentRoot != null)
                        appt = appt.RecurringAppointmentRoot;
                    // The same "no colors" test is applied to the appointment. Text is forced to
                    // white only when both the control's style library name and
                    // ProgramSettings.ThemeFileDesktop contain "Midnight".
                    if (appt != null && appt.Appearance.BackColor.A == 0 && appt.Appearance.ForeColor.R == 0 && appt.Appearance.ForeColor.G == 0 && appt.Appearance.ForeColor.B == 0)
                    { 
                        UltraControlBase ctl = drawParams.Element.Control as UltraControlBase;
                        if (ctl != null)
                        {
                            if (ctl.StyleLibraryName.Contains("Midnight"))
                            {
                                if (ProgramSettings.ThemeFileDesktop.Contains("Midnight"))
                                {
                                    drawParams.AppearanceData.ForeColor = Color.White;
                                }
                            }
                        }
                    }
                }

                // Create New Item Text
                if (drawParams.Element is ClickToAddAppointmentUIElement)
                {
                    // Searches the add-appointment element's descendants for a TextUIElement. If
                    // none is found, the prompt is left as it was.
                    TextUIElement newItem = (TextUIElement)drawParams.Element.GetDescendant(typeof(TextUIElement));
                    if (newItem != null)
                    {
                        // The prompt depends on the Tag type of the main form's default calendar.
                        // Task calendar data gives the task prompt, note calendar data gives the
                        // note prompt, and anything else, including a null Tag, gives the event
                        // prompt.
                        Owner owner = m_mainForm.DefaultCalendar;
                        if (owner.Tag is SerializableTaskCalendarData)
                        {
                            newItem.Text = SR.GetString("CLICK_TO_ADD_A_TASK");
                        }
                        else if (owner.Tag is SerializableNoteCalendarData)
                        {
                            newItem.Text = SR.GetString("CLICK_TO_ADD_A_NOTE");
                        }
                        else
                        {
                            newItem.Text = SR.GetString("CLICK_TO_ADD_AN_EVENT");
                        }
                    }
                }
                else if (drawParams.Element is AppointmentTimeTextUIElement)
                {
                    // Title Width Fix
                    AppointmentUIElement appElement = (AppointmentUIElement)drawParams.Element.GetAncestor(typeof(SingleDayAppointmentUIElement));
                    // Looks for a single-day appointment ancestor first. A multi-day ancestor is
                    // used only when no single-day one exists.
                    if (appElement == null)
                    {
                        appElement = (AppointmentUIElement)drawParams.Element.GetAncestor(typeof(MultiDayAppointmentUIElement));
                    }

                    if (appElement != null)
                    {
                        // The subject text is found among the appointment element's descendants.
                        // Its left edge becomes the limit for the time text.
                        EditorWithTextDisplayTextUIElement subject = (EditorWithTextDisplayTextUIElement)appElement.GetDescendant(typeof(EditorWithTextDisplayTextUIElement));
                        if (subject != null)
                        {
                            // Keeps X, Y and height but narrows the time text so that it ends
                            // where the subject starts. For example, time text at Left 10 with the
                            // subject at Left 58 gets a width of 48.
                            drawParams.Element.Rect = new Rectangle(drawParams.Element.Rect.X, drawParams.Element.Rect.Y, (subject.Rect.Left - drawParams.Element.Rect.Left), drawParams.Element.Rect.Height);
                        }
                    }
                }
                else if (drawParams.Element is DayUIElement)
                {
                    // A selected day gets a flat fill in the configured color. Clearing the
                    // gradient makes BackColor alone decide the fill.
                    if (ProgramSettings.SelectedDateUsesColorFlag)
                    {
                        object objDay = drawParams.Element.GetContext(typeof(Day), true);
                        if (objDay != null)
                        {
                            Day day = (Day)objDay;
                            if (day.Selected)
                            {
                                drawParams.AppearanceData.BackColor = ProgramSettings.SelectedDateUsesColorValue;
                                drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                            }
                        }
                    }


                    // This check runs after the selected-day check. If a day is both selected and
                    // today, and both flags are on, today's color wins.
                    if (ProgramSettings.CurrentDateUsesColorFlag)
                    {
                        object objDay = drawParams.Element.GetContext(typeof(Day), true);
                        if (objDay != null)
                        {
                            Day day = (Day)objDay;
                            if (day.Date == DateTime.Today)
                            {
                                drawParams.AppearanceData.BackColor = ProgramSettings.CurrentDateUsesColorValue;
                                drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                            }
                        }
                    }
                }
                else if (drawParams.Element is DayNumberUIElement || drawParams.Element is DayOfWeekTextUIElement)
                {
                    if (drawParams.Element is DayOfWeekTextUIElement)
                    {
                        // Stretches the day-of-week text to the parent's top and height, while its
                        // own left edge and width stay the same.
                        drawParams.Element.Rect = new Rectangle(drawParams.Element.Rect.Left, drawParams.Element.Parent.Rect.Top, drawParams.Element.Rect.Width, drawParams.Element.Parent.Rect.Height);
                    }
                    else
                    {
                        // A size of 0 means no font size has been set, so 11pt is used. Any other
                        // size grows by 2pt; for example, 9pt becomes 11pt.
                        if (drawParams.AppearanceData.FontData.SizeInPoints == 0.0)
                            drawParams.AppearanceData.FontData.SizeInPoints = 11.0f;
                        else
                            drawParams.AppearanceData.FontData.SizeInPoints += 2.0f;
                    }
                    
                    // Everything from here on needs the Day behind the element. Without one, the
                    // element keeps only the size or rectangle change made above.
                    object objDay = drawParams.Element.GetContext(typeof(Day), true);
                    if (objDay != null)
                    {
                        Day day = (Day)objDay;

                        // When today's cell is colored, the number or weekday text behind today
                        // gets a transparent background. This keeps it from covering the color
                        // that the DayUIElement branch gives today's cell.
                        if (day.Date == DateTime.Today && ProgramSettings.CurrentDateUsesColorFlag)
                        {
                            drawParams.AppearanceData.BackColor = Color.Transparent;
                            drawParams.AppearanceData.BackGradientStyle = GradientStyle.None;
                        }

                        // Only Saturday and Sunday take the weekend fore color. All other days
                        // keep their fore color while this flag is on.
                        if (ProgramSettings.WeekendDateUsesColorFlag)
                        {
                            if (day.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday || day.DayOfWeek.DayOfTheWeek == DayOfWeekEnum.Sunday)
                            {
                                drawParams.AppearanceData.ForeColor = ProgramSettings.WeekendDateUsesColorValue;
                            }
                        }
                        else // Advanced Date Colors, but only if weekend isn't set
                        {
                            if (ProgramSettings.DatesUseAdvancedColors)
                            {
                                // Each weekday has its own configured color. A value equal to
                                // opaque black counts as "not set" and leaves the fore color
                                // alone.
                                switch (day.DayOfWeek.DayOfTheWeek)
                                {
                                    case DayOfWeekEnum.Sunday:
                                        // Colors are compared through ToArgb, so Color.Black and a
                                        // color built as FromArgb(255,0,0,0) both count as black.
                                        // Comparing with == on Color would also compare name state
                                        // and treat them as different.
                                        if (ProgramSettings.SundayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.SundayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Monday:
                                        if (ProgramSettings.MondayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.MondayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Tuesday:
                                        if (ProgramSettings.TuesdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.TuesdayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Wednesday:
                                        if (ProgramSettings.WednesdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.WednesdayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Thursday:
                                        if (ProgramSettings.ThursdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.ThursdayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Friday:
                                        if (ProgramSettings.FridayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.FridayUsesColorValue;
                                        break;
                                    case DayOfWeekEnum.Saturday:
                                        if (ProgramSettings.SaturdayUsesColorValue.ToArgb() != Color.Black.ToArgb())
                                            drawParams.AppearanceData.ForeColor = ProgramSettings.SaturdayUsesColorValue;
                                        break;
                                }
                            }
                        }

                        // Color Date Numbers using Event Appearance...
                        if (ProgramSettings.ColorDateNumbersUsingEventAppearance)
                        {
                            // Only the appointments on this day are considered. An empty day skips
                            // all of the event-based coloring.
                            AppointmentsSubsetCollection appts = day.Appointments;
                            if (appts.Count > 0)
                            {
                                CalendarItemViewType civt = ProgramSettings.CalendarItemViewType;
                                Appointment apptMostImportant = null;

                                // Maps each owner to its position in
                                // Utilities.CalendarInfo.Owners; a lower index means a more
                                // important owner. The map is rebuilt on every draw, and Add
                                // requires each owner to appear only once.
                                Dictionary<Owner, int> dicOwnerOrder = new Dictionary<Owner, int>();
                                for (int i = 0; i < Utilities.CalendarInfo.Owners.Count; i++)
                                {
                                    Owner o = Utilities.CalendarInfo.Owners[i];
                                    dicOwnerOrder.Add(o, i);
                                }

                                // Determin the most important Appointment of them all
                                foreach (Appointment appt in appts)
                                {
                                    // Only visible appointments with a Tag can be chosen. The
                                    // first one becomes the candidate, and a later one replaces it
                                    // only when both owners are in the map and the later owner's
                                    // index is strictly lower. With owners A=0 and B=1, a B
                                    // appointment followed by an A appointment picks A. A second A
                                    // appointment keeps the first, and a first candidate whose
                                    // owner is not in the map is never replaced.
                                    if (appt.Visible && appt.Tag != null)
                                    {
                                        if (apptMostImportant == null)
                                        {
                                            apptMostImportant = appt;
                                        }
                                        else
                                        {
                                            if (dicOwnerOrder.ContainsKey(appt.Owner))
                                            {
                                                if (dicOwnerOrder.ContainsKey(apptMostImportant.Owner))
                                                {
                                                    if (dicOwnerOrder[appt.Owner] < dicOwnerOrder[apptMostImportant.Owner])
                                                    {
                                                        apptMostImportant = appt;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // First determin our color...
                                if (apptMostImportant != null)
                                {
                                    // In calendar view, an event or note with a custom appearance
                                    // lends the cell its own colors; otherwise the owner's header
                                    // colors are used. Appointments that are neither events nor
                                    // notes leave the cell unchanged.
                                    if (civt == CalendarItemViewType.CALENDARS)
                                    {
                                        if (apptMostImportant.Tag is SerializableEventData)
                                        {
                                            if (Utilities.GetEventData(apptMostImportant).CustomAppearance != null)
                                            {
                                                drawParams.AppearanceData.BackColor = apptMostImportant.Appearance.BackColor;
                                                drawParams.AppearanceData.BackColor2 = apptMostImportant.Appearance.BackColor2;
                                                drawParams.AppearanceData.BackGradientStyle = apptMostImportant.Appearance.BackGradientStyle;
                                                drawParams.AppearanceData.ForeColor = apptMostImportant.Appearance.ForeColor;
                                            }
                                            else if (apptMostImportant.Owner != null)
                                            {
                                                drawParams.AppearanceData.BackColor = apptMostImportant.Owner.HeaderAppearance.BackColor;
                                                drawParams.AppearanceData.BackColor2 = apptMostImportant.Owner.HeaderAppearance.BackColor2;
                                                drawParams.AppearanceData.BackGradientStyle = apptMostImportant.Owner.HeaderAppearance.BackGradientStyle;
                                                drawParams.AppearanceData.ForeColor = apptMostImportant.Owner.HeaderAppearance.ForeColor;
                                            }
                                        }
                                        else if (apptMostImportant.Tag is SerializableNoteData)
                                        {
                                            if (Utilities.GetNoteData(apptMostImportant).CustomAppearance != null)
                                            {
                                                drawParams.AppearanceData.BackColor = apptMostImportant.Appearance.BackColor;
                                                drawParams.AppearanceData.BackColor2 = apptMostImportant.Appearance.BackColor2;
                                                drawParams.AppearanceData.BackGradientStyle = apptMostImportant.Appearance.BackGradientStyle;
                                                drawParams.AppearanceData.ForeColor = apptMostImportant.Appearance.ForeColor;
                                            }
                                            else if (apptMostImportant.Owner != null)
                                            {
                                                drawParams.AppearanceData.BackColor = apptMostImportant.Owner.HeaderAppearance.BackColor;
                                                drawParams.AppearanceData.BackColor2 = apptMostImportant.Owner.HeaderAppearance.BackColor2;
                                                drawParams.AppearanceData.BackGradientStyle = apptMostImportant.Owner.HeaderAppearance.BackGradientStyle;
                                                drawParams.AppearanceData.ForeColor = apptMostImportant.Owner.HeaderAppearance.ForeColor;
                                            }
                                        }
                                    }
                                    else if (civt == CalendarItemViewType.CATEGORIES)
                                    {
                                        // In category view, the category list comes from task,
                                        // note or event data, chosen in that order by Tag type,
                                        // with event data as the fallback for any other Tag.
                                        List<Category> lstCategories = null;
                                        if (apptMostImportant.Tag is SerializableTaskData)
                                        {
                                            TaskData td = Utilities.GetTaskData(apptMostImportant);
                                            lstCategories = m_mainForm.Categories.GetCategories(td.Categories);
                                        }
                                        else if (apptMostImportant.Tag is SerializableNoteData)
                                        {
                                            NoteData nd = Utilities.GetNoteData(apptMostImportant);
                                            lstCategories = m_mainForm.Categories.GetCategories(nd.Categories);
                                        }
                                        else
                                        {
                                            EventData ed = Utilities.GetEventData(apptMostImportant);
                                            lstCategories = m_mainForm.Categories.GetCategories(ed.Categories);
                                        }

                                        // Just grab the first visible category...
                                        foreach (Category c in lstCategories)
                                        {
                                            // The first visible category decides the colors, with
                                            // alpha forced to 255. An empty list, or one with no
                                            // visible category, leaves the cell unchanged.
                                            if (c.Visible)
                                            {
                                                drawParams.AppearanceData.BackColor = Color.FromArgb(255, c.BackColorR, c.BackColorG, c.BackColorB);
                                                drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, c.BackColorR2, c.BackColorG2, c.BackColorB2);
                                                // The category's stored gradient number is cast
                                                // directly to GradientStyle.
                                                drawParams.AppearanceData.BackGradientStyle = (GradientStyle)c.GradientStyle;
                                                drawParams.AppearanceData.ForeColor = Color.FromArgb(255, c.ForeColorR, c.ForeColorG, c.ForeColorB);
                                                break;
                                            }
                                        }
                                    }
                                    else if (civt == CalendarItemViewType.LOCATIONS)
                                    {
                                        // In location view, only events are colored, using the
                                        // location looked up by the appointment's Location text. A
                                        // location that is not visible leaves the cell unchanged.
                                        EventLocation el = null;

                                        if (apptMostImportant.Tag is SerializableEventData)
                                        {
                                            el = m_mainForm.Locations.GetLocation(apptMostImportant.Location);

                                            if (el.Visible)
                                            {
                                                drawParams.AppearanceData.BackColor = Color.FromArgb(255, el.BackColorR, el.BackColorG, el.BackColorB);
                                                drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, el.BackColorR2, el.BackColorG2, el.BackColorB2);
                                                drawParams.AppearanceData.BackGradientStyle = (GradientStyle)el.GradientStyle;
                                                drawParams.AppearanceData.ForeColor = Color.FromArgb(255, el.ForeColorR, el.ForeColorG, el.ForeColorB);
                                            }
                                        }
                                    }
                                    else // Priorities
                                    {
                                        // In priority view, only tasks and events have a priority.
                                        // Any other appointment leaves p null, so nothing is
                                        // changed.
                                        Priority p = null;

                                        if (apptMostImportant.Tag is SerializableTaskData)
                                        {
                                            TaskData td = Utilities.GetTaskData(apptMostImportant);
                                            p = m_mainForm.Priorities.GetPriority(td.Priority);
                                        }
                                        else if (apptMostImportant.Tag is SerializableEventData)
                                        {
                                            EventData ed = Utilities.GetEventData(apptMostImportant);
                                            p = m_mainForm.Priorities.GetPriority(ed.Priority);
                                        }

                                        // Colors are applied only when the priority was found and
                                        // is visible; alpha is forced to 255 as it is for
                                        // categories and locations.
                                        if (p != null && p.Visible)
                                        {
                                            drawParams.AppearanceData.BackColor = Color.FromArgb(255, p.BackColorR, p.BackColorG, p.BackColorB);
                                            drawParams.AppearanceData.BackColor2 = Color.FromArgb(255, p.BackColorR2, p.BackColorG2, p.BackColorB2);
                                            drawParams.AppearanceData.BackGradientStyle = (GradientStyle)p.GradientStyle;
                                            drawParams.AppearanceData.ForeColor = Color.FromArgb(255, p.ForeColorR, p.ForeColorG, p.ForeColorB);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (drawParams.Element is AppointmentUIElement)
                {
                    // Catch for none Appointment cases
                    EditorWithTextDisplayTextUIElement subject = drawParams.Element.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;
                    // Subject text is first set to left alignment. The appointment's own alignment
                    // replaces it below whenever an appointment context exists.
                    if (subject != null)
                        subject.TextHAlign = HAlign.Left;

                    Appointment appt = drawParams.Element.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment), true) as Appointment;
                    if (appt != null && subject != null)
                    {
                        subject.TextHAlign = appt.Appearance.TextHAlign;

                        // The selection outline is drawn only in the AfterDrawElement phase, on
                        // top of what the control has already painted. The BeforeDrawElement pass
                        // for the same element skips this block.
                        if (appt.Selected)
                        {
                            if (drawParams.DrawPhase == DrawPhase.AfterDrawElement)
                            {
                                // The pen starts as black and switches to white only when the
                                // hosting month or week view's style library name contains
                                // "Midnight".
                                Pen borderPen = m_borderPenBlack;
                                if (drawParams.Element.Control is UltraMonthViewSingle)
                                {
                                    if (((UltraMonthViewSingle)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
                                    {
                                        borderPen = m_borderPenWhite;
                                    }
                                }
                                else if (drawParams.Element.Control is UltraWeekView)
                                {
                                    if (((UltraWeekView)drawParams.Element.Control).StyleLibraryName.Contains("Midnight"))
                                    {
                                        borderPen = m_borderPenWhite;
                                    }
                                }
                                // Besides drawing the outline, this also sets the appearance's
                                // border color and makes it opaque.
                                drawParams.AppearanceData.BorderColor = borderPen.Color;
                                drawParams.AppearanceData.BorderAlpha = Alpha.Opaque;
                                // The outline is inset by one pixel on each side. An element at
                                // 0,0 sized 100x20 gets a rectangle at 1,1 sized 98x18.
                                drawParams.Graphics.DrawRectangle(borderPen, new Rectangle(drawParams.Element.Rect.X + 1, drawParams.Element.Rect.Y + 1, drawParams.Element.Rect.Width - 2, drawParams.Element.Rect.Height - 2));
                            }
                        }


                        // Occurrence Number Title Width Fix
                        if (appt.RecurringAppointmentRoot != null && appt.RecurringAppointmentRoot.Recurrence != null)
                        {
                            EventData ed = Utilities.GetEventData(appt.RecurringAppointmentRoot);
                            if(ed.ShowOccurrenceNumber)
                            {
                                // Width runs from the subject's X to the element's right edge. For
                                // example, an element at X 0 with width 120 and a subject at X 20
                                // gives 100.
                                int width = drawParams.Element.Rect.Width - (subject.Rect.X - drawParams.Element.Rect.X);

                                // Detect if StarIcon exists
                                SymbolCharactersUIElement starIcon = drawParams.Element.GetDescendant(typeof(SymbolCharactersUIElement)) as SymbolCharactersUIElement;
                                // A star symbol inside the element cuts the subject off at the
                                // star; with the star at X 90 and the subject at X 20, the width
                                // becomes 70.
                                if (starIcon != null)
                                {
                                    width = starIcon.Rect.X - subject.Rect.X;
                                }

                                // A star to the left of the subject would give a negative width,
                                // so the width is clamped to 1.
                                if (width < 0)
                                    width = 1;

                                // An occurrence with an empty subject borrows the root's subject
                                // before the occurrence string is appended.
                                if (appt.Subject.Length > 0)
                                {
                                    subject.Text = appt.Subject + Utilities.GetOccurrenceString(appt);
                                }
                                else
                                {
                                    subject.Text = appt.RecurringAppointmentRoot.Subject + Utilities.GetOccurrenceString(appt);
                                }
                                // The subject is resized to the computed width, while its X, Y and
                                // height stay the same.
                                subject.Rect = new Rectangle(subject.Rect.X, subject.Rect.Y, width, subject.Rect.Height);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }  
        }

        /// <summary>
        /// The drawPhase argument is not passed on; InitAppearance reads drawParams.DrawPhase
        /// instead. Returning false lets the control perform its own drawing for the phase.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try 
            {
                InitAppearance(ref drawParams);
            }
            catch (Exception) { }
            return false;
        }
        
        /// <summary>
        /// Tells the control which phases to route through DrawElement for each element.
        /// Appointments are tested first and get both phases, so the selection outline can be drawn
        /// afterwards. The other listed types get only the before phase, and every other element
        /// gets None, so DrawElement is never called for them.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try 
            {
                if (drawParams.Element is AppointmentUIElement) 
                {
                    return DrawPhase.BeforeDrawElement | DrawPhase.AfterDrawElement;
                }
                else if (drawParams.Element is AppointmentTimeTextUIElement || drawParams.Element is DayNumberUIElement || drawParams.Element is DayOfWeekTextUIElement  
                    || drawParams.Element is DayUIElement || drawParams.Element is EditorWithTextDisplayTextUIElement ||
                    drawParams.Element is ClickToAddAppointmentUIElement)
                {
                    return DrawPhase.BeforeDrawElement;
                }
            }
            catch (Exception) { };
            // Reached for elements not listed above, and also when the type tests throw.
            return DrawPhase.None;
        }
	}

    /// <summary>
    /// Centralized point of control for drawing Desktop Alarms.
    /// </summary>
    public partial class DesktopAlertDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Kept separate from WeekViewDrawFilter's form reference, so each filter needs its own
        /// MainForm assignment.
        /// </summary>
        static FormMain m_mainForm;
        public static FormMain MainForm { set { m_mainForm = value; } }

        /// <summary>
        /// Hands the element to this partial class's own InitAppearance, not the week-view
        /// filter's. Returning false lets the alert's default drawing go ahead.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            try
            {
                InitAppearance(ref drawParams);
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Only the alert's window client area and formatted link label text sections are filtered,
        /// and only before they are drawn.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            try
            {
                if (drawParams.Element is WindowClientAreaUIElement || drawParams.Element is Infragistics.Win.FormattedLinkLabel.TextSectionUIElement)
                {
                    return DrawPhase.BeforeDrawElement;
                }
            }
            catch (Exception) { }
            // Every other element is left entirely to the control's default drawing.
            return DrawPhase.None;
        }
    }
}
