using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Members of the import and export code that its other pieces call.
    /// </summary>
    public partial class CalendarImportExport
    {
        /// <summary>
        /// Runs <c>SaveVariantReminders</c> on the window's thread.
        /// </summary>
        private delegate void SaveVariantRemindersDelegate(List<RecurrenceVarianceReminderInfo> variantReminders, string currentUser, Appointment appointment, Appointment existingAppointment);

        /// <summary>
        /// Runs <c>FindExistingAppointment</c> on the window's thread.
        /// </summary>
        private delegate Appointment FindExistingAppointmentDelegate(Owner calendar, Appointment likeAppointment);

        /// <summary>
        /// Gets the local time of an imported date and time: a UTC time is converted, a time in a
        /// named time zone is taken in local time, a floating time or a date is taken as it is.
        /// </summary>
        public static DateTime GetLocalDateTime(DDay.iCal.IDateTime dateTime)
        {
            if (dateTime == null)
            {
                return DateTime.MinValue;
            }
            if (!dateTime.HasTime)
            {
                return dateTime.Date;
            }
            if (dateTime.IsUniversalTime)
            {
                return dateTime.UTC.ToLocalTime();
            }
            if (!string.IsNullOrEmpty(dateTime.TZID))
            {
                return dateTime.Local;
            }
            return dateTime.Value;
        }
    }
}
