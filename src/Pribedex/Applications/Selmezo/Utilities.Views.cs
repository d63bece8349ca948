using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the calendar views: what a month view shows, and files dropped on an item.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets the last day a month view shows: the day its visible weeks end on, counted from
        /// its first visible day.
        /// </summary>
        public static Day GetLastVisibleDayInMonthView(UltraMonthViewSingle monthView)
        {
            DateTime lastDate = monthView.FirstVisibleDay.Date.AddDays(monthView.VisibleWeeks * 7 - 1);
            return monthView.CalendarInfo.GetDay(lastDate, true);
        }

        /// <summary>
        /// Tells whether a date lies within the days a month view shows.
        /// </summary>
        public static bool IsDateVisibleInMonthView(DateTime date, UltraMonthViewSingle monthView)
        {
            return monthView.FirstVisibleDay.Date <= date.Date && date.Date <= GetLastVisibleDayInMonthView(monthView).Date;
        }

        /// <summary>
        /// Gets the appearance the application style gives an element role (e.g. "ScheduleDay")
        /// of a control, merged into the given appearance data.
        /// </summary>
        public static void GetAppearanceDataFromControl(Infragistics.Win.AppStyling.ComponentRole componentRole, string roleName, ref Infragistics.Win.AppearanceData appearance)
        {
            if (componentRole == null)
                return;
            Infragistics.Win.AppStyling.UIRole role = componentRole.GetRole(roleName);
            Infragistics.Win.AppearancePropFlags flags = Infragistics.Win.AppearancePropFlags.AllRender;
            role.ResolveAppearance(ref appearance, ref flags);
        }

        /// <summary>
        /// Links files dropped on an event to it: each file not yet linked is added to the event's
        /// file links, and the event keeps its data with the new time stamp.
        /// </summary>
        public static void DropFilesOntoAppointment(Appointment appointment, string[] files)
        {
            EventData eventData = CreateEventData(appointment);
            foreach (string file in files)
            {
                if (!eventData.FileLinks.Contains(file))
                    eventData.FileLinks.Add(file);
            }
            appointment.Tag = new SerializableEventData(eventData);
        }
    }
}
