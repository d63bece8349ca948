/*
 * Reworks the UI elements of calendar appointments after the schedule control creates them.
 * Location text elements are removed, and each appointment's text is rebuilt or repositioned
 * according to show-times and show-description settings. These settings come from ProgramSettings
 * when the form is a FormDayView or FormWeekView, chosen by whether its MDI parent is a
 * FormDesktopCalendar; otherwise they come from the constructor flags. When either part is shown,
 * the display text element is replaced by a wrapping TextUIElement; otherwise it is only resized
 * and given the location. The recurrence symbol in all-day event elements is also moved to the
 * right.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;
using System.Drawing;
using System.Threading;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public class DayViewCreationFilter : IUIElementCreationFilter
    {
        /// <summary>
        /// Both flags default to true and are read only when the appointment's form is neither a
        /// day view nor a week view.
        /// </summary>
        private bool m_showTimes = true;
        private bool m_showDescriptions = true;

        /// <summary>
        /// Used to strip spaces from the lowercased times, so that "9 am" is shown as "9am".
        /// </summary>
        private static string STRING_SPACE = " ";

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DayViewCreationFilter"/> class.
        /// </summary>
        public DayViewCreationFilter() { }

        public DayViewCreationFilter(bool showTimes, bool showDescriptions)
        {
            m_showTimes = showTimes;
            m_showDescriptions = showDescriptions;
        }

        #endregion //Constructors

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements(UIElement parent)
        {
            int i;
            //Hide the locations text.
            for (i = parent.ChildElements.Count - 1; i >= 0; i--)
            {
                UIElement element = parent.ChildElements[i];
                if (element is AppointmentLocationTextUIElement)
                {
                    parent.ChildElements.Remove(element);
                }
            }
            if (parent is EditorWithTextUIElement)
            {
                Infragistics.Win.UltraWinSchedule.Appointment oAppointment = parent.GetContext(typeof(Infragistics.Win.UltraWinSchedule.Appointment)) as Infragistics.Win.UltraWinSchedule.Appointment;
                // Editors with no appointment in their context are left untouched.
                if (oAppointment != null)
	            {
		            Form oForm = parent.Control.FindForm();

                    bool bTimesToShow = !oAppointment.AllDayEvent;
                    bool bDescriptionToShow = true;

                    if (oForm is FormDayView)
                    {
                        if (((FormDayView)oForm).MdiParent is FormDesktopCalendar)
                        {      
                            // In every branch, times are hidden for all-day events, and
                            // descriptions are hidden for both all-day and multi-day events.
                            bTimesToShow = ProgramSettings.DesktopDayViewShowTimes && !oAppointment.AllDayEvent;
                            bDescriptionToShow = ProgramSettings.DesktopDayViewShowDescription && !oAppointment.AllDayEvent && !oAppointment.IsMultiDay;
                        }
                        else
                        {
                            bTimesToShow = ProgramSettings.DayViewShowTimes && !oAppointment.AllDayEvent;
                            bDescriptionToShow = ProgramSettings.DayViewShowDescription && !oAppointment.AllDayEvent && !oAppointment.IsMultiDay;
                        }
                    }
                    else if (oForm is FormWeekView)
                    {
                        if (((FormWeekView)oForm).MdiParent is FormDesktopCalendar)
                        {      
                            bTimesToShow = ProgramSettings.DesktopWeekViewShowTimes && !oAppointment.AllDayEvent;
                            bDescriptionToShow = ProgramSettings.DesktopWeekViewShowDescription && !oAppointment.AllDayEvent && !oAppointment.IsMultiDay;
                        }
                        else
                        {
                            bTimesToShow = ProgramSettings.WeekViewShowTimes && !oAppointment.AllDayEvent;
                            bDescriptionToShow = ProgramSettings.WeekViewShowDescription && !oAppointment.AllDayEvent && !oAppointment.IsMultiDay;
                        }
                    }
                    else
                    {
                        bTimesToShow = m_showTimes && !oAppointment.AllDayEvent;
                        bDescriptionToShow = m_showDescriptions && !oAppointment.AllDayEvent && !oAppointment.IsMultiDay;
                    }

                    // If no display text element exists, neither branch below changes anything.
                    EditorWithTextDisplayTextUIElement textUIElem = parent.GetDescendant(typeof(EditorWithTextDisplayTextUIElement)) as EditorWithTextDisplayTextUIElement;

                    if (bTimesToShow || bDescriptionToShow)
                    {
                        if (textUIElem != null)
                        {
                            string sStartTime = Utilities.GetShortTimeString(oAppointment.StartDateTime);
                            string sEndTime = Utilities.GetShortTimeString(oAppointment.EndDateTime);
                            //Drop zero minutes unless we're in 24 hr mode
                            if (!Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern.StartsWith("H"))
                            {
                                sStartTime = sStartTime.Replace(":00", "");
                                sStartTime = sStartTime.Replace(".00", "");
                                sEndTime = sEndTime.Replace(":00", "");
                                sEndTime = sEndTime.Replace(".00", "");
                            }

                            string sTemp = "";
                            string sTimes = "";
                            string sLocation = "";
                            string sDescription = "";

                            if (bTimesToShow)
                            {

                                // A single time is shown when start and end print the same and the
                                // appointment stays within one day. The two trailing spaces
                                // separate the times from the subject.
                                if (sStartTime != sEndTime || oAppointment.IsMultiDay)
                                {
                                    sTimes = string.Format("{0}-{1}  ", sStartTime.ToLower().Replace(STRING_SPACE, string.Empty), sEndTime.ToLower().Replace(STRING_SPACE, string.Empty));
                                }
                                else
                                {
                                    sTimes = string.Format("{0}  ", sStartTime.ToLower().Replace(STRING_SPACE, string.Empty));
                                }
                            }

                            // In this branch the location is appended whatever the flags say,
                            // because the separate location elements were removed above.
                            if (oAppointment.Location.Length > 0)
                            {
                                sLocation = "; " + oAppointment.Location;
                            }

                            if (bDescriptionToShow && oAppointment.Description.Length > 0)
                            {
                                // The two newlines put the description one blank line below the
                                // subject; this relies on MultiLine being set on the new element.
                                sDescription = "\n\n" + oAppointment.Description;
                            }

                            string sSubject = oAppointment.Subject;
                            // The occurrence suffix is added only to occurrences of a recurring
                            // series whose event data has ShowOccurrenceNumber set.
                            if (oAppointment.RecurringAppointmentRoot != null && Utilities.GetEventData(oAppointment.RecurringAppointmentRoot).ShowOccurrenceNumber)
                            {
                                sSubject += Utilities.GetOccurrenceString(oAppointment);
                            }

                            // For example, this gives "9am-10am  Meeting; Room 1\n\nAgenda".
                            sTemp = string.Format("{0}{1}{2}{3}", sTimes, sSubject, sLocation, sDescription);


                            // The text area starts as the full appointment element
                            // (parent.Parent). A date continuation marker then trims it: on the
                            // right for a To marker, otherwise from the left. For example, with
                            // X=100, Right=300 and a left marker whose Right is 120, iLeft becomes
                            // 120 and iWidth becomes 180.
                            int iLeft = parent.Parent.Rect.X; 
                            int iWidth = parent.Parent.Rect.Width;

                            DateContinuationUIElement oDateContinuationUIElem = parent.Parent.GetDescendant(typeof(DateContinuationUIElement)) as DateContinuationUIElement;
                            SymbolCharactersUIElement oRecuringEventUIElem = parent.Parent.GetDescendant(typeof(SymbolCharactersUIElement)) as SymbolCharactersUIElement;

                            if (oDateContinuationUIElem != null)
                            {
                                if (oDateContinuationUIElem.To)
                                {
                                    iWidth = parent.Parent.Rect.Width - oDateContinuationUIElem.Rect.Width;
                                }
                                else
                                {
                                    iLeft = oDateContinuationUIElem.Rect.Right;
                                    iWidth = parent.Parent.Rect.Right - iLeft;
                                }
                            }
                            // For a timed single-day appointment, the text stops at the left edge
                            // of the recurrence symbol.
                            if (oRecuringEventUIElem != null && !(oAppointment.AllDayEvent || oAppointment.IsMultiDay))
                            {
                                iWidth = oRecuringEventUIElem.Rect.X - iLeft;
                            }

                            // The height runs from the original text's top to the bottom of the
                            // appointment. For example, an appointment at Y=50 with height 40 and
                            // text at Y=55 gives a height of 35.
                            Rectangle rPosition = new Rectangle(iLeft, textUIElem.Rect.Y, iWidth, parent.Parent.Rect.Height - (textUIElem.Rect.Y - parent.Parent.Rect.Y));
                            TextUIElement txtElement = new TextUIElement(parent, sTemp);
                            txtElement.Rect = rPosition;
                            txtElement.MultiLine = true;
                            txtElement.WrapText = true;
                            txtElement.TextVAlign = Infragistics.Win.VAlign.Top;
                            txtElement.TextHAlign = oAppointment.Appearance.TextHAlign;
                            
                            // The new element is added and the original is removed and disposed,
                            // so only the rebuilt text is drawn.
                            parent.ChildElements.Add(txtElement);
                            parent.ChildElements.Remove(textUIElem);
                            textUIElem.Dispose();
                            textUIElem = null;
                        }
                    }
                    else if (textUIElem != null)
                    {

                        int iLeft = parent.Parent.Rect.X;
                        // A 2-pixel margin is used when there is no continuation marker; a marker
                        // resets the width to full and sets an offset instead.
                        int iWidth = parent.Parent.Rect.Width - 2;
                        
                        SymbolCharactersUIElement oRecuringEventUIElem = parent.Parent.GetDescendant(typeof(SymbolCharactersUIElement)) as SymbolCharactersUIElement;
                        int iLeftOffset = 0;
                        int iRightOffset = 0;

                        foreach (UIElement uiElem in parent.Parent.ChildElements)
                        {
                            if (uiElem is DateContinuationUIElement)
                            {
                                iWidth = parent.Parent.Rect.Width;
                                iLeft = parent.Parent.Rect.X;
                                
                                DateContinuationUIElement oDateContinuationUIElem = (DateContinuationUIElement)uiElem;
                                if (oDateContinuationUIElem != null)
                                {
                                    if (oDateContinuationUIElem.To)
                                    {
                                        // Each offset includes a 2-pixel gap. For example, an
                                        // appointment with Right=300 and a To marker with Left=280
                                        // gives iRightOffset 22.
                                        iRightOffset = parent.Parent.Rect.Right - oDateContinuationUIElem.Rect.Left + 2;
                                    }
                                    else
                                    {
                                        iLeftOffset = oDateContinuationUIElem.Rect.Right - parent.Parent.Rect.Left + 2;
                                    }
                                }
                            }
                        }

                        iLeft = iLeft + iLeftOffset;
                        iWidth = iWidth - (iLeftOffset + iRightOffset);

                        if (oRecuringEventUIElem != null)
                        {
                            // A timed single-day appointment ends its text at the symbol's left
                            // edge; for all-day or multi-day appointments, the symbol's width is
                            // subtracted instead.
                            if (!(oAppointment.AllDayEvent || oAppointment.IsMultiDay))
                            {
                                iWidth = oRecuringEventUIElem.Rect.X - iLeft;
                            }
                            else
                            {
                                iWidth -= oRecuringEventUIElem.Rect.Width;
                            }
                        }

                        Rectangle rPosition = new Rectangle(iLeft, textUIElem.Rect.Y, iWidth, parent.Parent.Rect.Height - (textUIElem.Rect.Y - parent.Parent.Rect.Y));
                        textUIElem.Rect = rPosition;

                        // The default text of this element ends with ";" when a location exists.
                        // The location is appended here because its own element was removed above.
                        if (textUIElem.Text.EndsWith(";") && oAppointment.Location.Length > 0)
                        {
                            textUIElem.Text = textUIElem.Text + " " + oAppointment.Location;
                        }
                        textUIElem.TextHAlign = oAppointment.Appearance.TextHAlign;
                    }
	            }
            }
            else if (parent is SymbolCharactersUIElement && parent.Parent is Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement)
            {
                // The symbol is placed 2 pixels left of the continuation marker, or 2 pixels
                // inside the right edge. For example, a Right of 300 and a symbol width of 16 give
                // X=282.
                UIElement oDateCont = parent.Parent.GetDescendant(typeof(DateContinuationUIElement));
                if (oDateCont != null)
                {
                    parent.Rect = new Rectangle(oDateCont.Rect.Left - parent.Rect.Width - 2, parent.Rect.Y, parent.Rect.Width, parent.Rect.Height);
                }
                else
                {
                    parent.Rect = new Rectangle(parent.Parent.Rect.Right - parent.Rect.Width - 2, parent.Rect.Y, parent.Rect.Width, parent.Rect.Height);
                }
            }
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the control create its default child elements, which
            // AfterCreateChildElements then adjusts.
            return false;
        }

        #endregion
    }
}
