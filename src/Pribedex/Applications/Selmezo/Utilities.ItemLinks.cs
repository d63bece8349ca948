using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the item links and of recurring series used by the editors' link lists.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets the number of an occurrence in its series (1 for the first); 1 for an
        /// appointment that does not recur.
        /// </summary>
        /// <param name="appointment">An occurrence (or variance) of a recurring series.</param>
        public static int GetOccurrenceNumber(Appointment appointment)
        {
            Appointment root = appointment.RecurringAppointmentRoot;
            if (root == null || root.Recurrence == null)
                return 1;
            DateTime start = root.Recurrence.RangeStartDate.Date;
            List<DateTime> starts = root.Recurrence.GetOccurrenceStartTimes(start, appointment.OriginalStartDateTime);
            int number = 0;
            foreach (DateTime occurrence in starts)
            {
                if (occurrence <= appointment.OriginalStartDateTime)
                    number++;
            }
            return Math.Max(1, number);
        }

        /// <summary>
        /// Splits a recurring series at a date: the series ends the day before, and a copy of
        /// it (a new series with its own id) starts on that date and goes on as the old one did.
        /// </summary>
        /// <param name="root">The series' root appointment.</param>
        /// <param name="splitDateTime">The start of the first occurrence of the new series.</param>
        /// <param name="addToCalendar">Whether the new series is added to the calendar.</param>
        /// <returns>The root of the new series.</returns>
        public static Appointment SplitRecurringSeries(Appointment root, DateTime splitDateTime, bool addToCalendar)
        {
            Appointment newSeries = root.Clone();
            TimeSpan duration = root.EndDateTime - root.StartDateTime;
            newSeries.StartDateTime = splitDateTime;
            newSeries.EndDateTime = splitDateTime + duration;
            newSeries.Recurrence.RangeStartDate = splitDateTime.Date;
            if (root.Tag is SerializableEventData)
            {
                EventData data = GetEventData(root);
                data.UID = Guid.NewGuid().ToString();
                data.TimeStampTicks = GetCurrentTimestamp().Ticks;
                newSeries.Tag = new SerializableEventData(data);
            }

            root.Recurrence.RangeLimit = RecurrenceRangeLimit.LimitByDate;
            root.Recurrence.RangeEndDate = splitDateTime.Date.AddDays(-1);

            if (addToCalendar)
                CalendarInfo.Appointments.Add(newSeries);
            return newSeries;
        }

        /// <summary>
        /// Stores the links edited in a link list in an item's data (event, task, note or contact).
        /// </summary>
        /// <param name="links">The links.</param>
        /// <param name="targetDataObject">The item's data: EventData, TaskData, NoteData or ContactData.</param>
        /// <param name="appointment">The item's appointment (events and tasks), or null.</param>
        public static void UpdateItemLinks(ItemLinkData links, object targetDataObject, Appointment appointment)
        {
            if (targetDataObject is EventData)
                ((EventData)targetDataObject).ItemLinks = links;
            else if (targetDataObject is TaskData)
                ((TaskData)targetDataObject).ItemLinks = links;
            else if (targetDataObject is NoteData)
                ((NoteData)targetDataObject).ItemLinks = links;
            else if (targetDataObject is ContactData)
                ((ContactData)targetDataObject).ItemLinks = links;
        }
    }
}
