using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using MonthViewSingle = Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Pribedex.Applications.Selmezo
{
    public partial class MonthViewSingleCreationFilter
    {
        /// <summary>
        /// After an appointment element of the month or week view has made its children, puts the
        /// appointment's subject in as a text element (AddTextUIElement), laid out by the overrides
        /// when given, else by the month view settings of the main or desktop calendar.
        /// </summary>
        void IUIElementCreationFilter.AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            try
            {
                if (!(parent is MonthViewSingle.AppointmentUIElement))
                    return;

                Appointment appointment = parent.GetContext(typeof(Appointment)) as Appointment;
                if (appointment == null)
                    return;

                MonthViewDetailLevel detailLevel;
                bool wrapText;
                if (m_overrides != null)
                {
                    detailLevel = m_overrides.DetailLevel;
                    wrapText = m_overrides.WordWrap;
                }
                else if (m_desktopCalendarMode)
                {
                    detailLevel = ProgramSettings.DesktopMonthViewDetailLevel;
                    wrapText = ProgramSettings.DesktopMonthViewWordWrapEvents;
                }
                else
                {
                    detailLevel = ProgramSettings.MonthViewDetailLevel;
                    wrapText = ProgramSettings.MonthViewWordWrapEvents;
                }

                AddTextUIElement(parent, appointment.Subject ?? string.Empty, appointment, wrapText, detailLevel, parent.Rect.Width - 4, parent.Rect.X + 2);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
    }
}
