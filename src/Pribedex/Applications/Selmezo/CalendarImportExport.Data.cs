using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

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

        /// <summary>
        /// Imports the events of an iCalendar file into a calendar. Events already in the
        /// calendar (same id, or same subject, times, description and location) are updated;
        /// the others are added. Occurrences the file leaves out of a series are removed, and
        /// changed occurrences replace theirs.
        /// </summary>
        /// <param name="info">The calendar information to add to.</param>
        /// <param name="calendar">The calendar the events go into.</param>
        /// <param name="appointmentRefs">Receives the events added or updated; may be null.</param>
        /// <param name="filename">The iCalendar file.</param>
        /// <param name="newCalendar">True when the calendar was made for this import.</param>
        /// <param name="includeActions">True to read the program's own data (reminders and
        /// actions) kept in the file.</param>
        /// <param name="includeAppearance">True to take the events' appearances from the file.</param>
        /// <param name="useCalendarDefaults">True to give events without own data the calendar's
        /// defaults.</param>
        /// <param name="showResults">True to show what was imported in a message.</param>
        /// <param name="visible">True to show the imported events.</param>
        /// <param name="excludeOldEvents">Days before today before which events are skipped; 0
        /// for none.</param>
        /// <param name="suppressErrors">True to report errors only in the returned text.</param>
        /// <returns>What was imported, as text for the user.</returns>
        public static Task<string> ImportICalendar(UltraCalendarInfo info, Owner calendar, List<Appointment> appointmentRefs,
            string filename, bool newCalendar, bool includeActions, bool includeAppearance, bool useCalendarDefaults,
            bool showResults, bool visible, int excludeOldEvents, bool suppressErrors)
        {
            EventImportState state = new EventImportState();
            state.calendar = calendar;
            state.includeActions = includeActions;
            state.includeAppearance = includeAppearance;
            state.newCalendar = newCalendar;
            state.useCalendarDefaults = useCalendarDefaults;
            state.excludeOldEvents = excludeOldEvents;
            state.appointmentRefs = appointmentRefs;
            state.currentUser = Utilities.GetCurrentUsername(calendar);
            state.calendarData = Utilities.GetCalendarData(calendar);
            state.visible = visible;
            state.exludeCutoffDate = DateTime.Today.AddDays(-excludeOldEvents);
            state.startDateTime = DateTime.MaxValue;
            state.endDateTime = DateTime.MinValue;
            state.substituteIds = new Dictionary<string, string>();
            state.importedIds = new List<string>();
            state.removedOccurrences = new List<RecurrenceRemovedInfo>();
            state.variantOccurrences = new List<RecurrenceVarianceInfo>();
            state.previousAppointments = new ArrayList();
            state.existingUpdatedAppointments = new List<Appointment>();
            state.variantReminders = new List<RecurrenceVarianceReminderInfo>();
            state.appointments = new List<Appointment>();
            state.resultsNewRecurringEvents = "";
            state.resultsNewNonRecurringEvents = "";
            state.resultsUpdatedRecurringEvents = "";
            state.resultsUpdatedNonRecurringEvents = "";

            foreach (Appointment existing in info.Appointments)
            {
                if (existing.Owner == calendar)
                {
                    state.previousAppointments.Add(existing);
                }
            }

            string errors = "";
            foreach (DDay.iCal.IICalendar iCal in DDay.iCal.iCalendar.LoadFromFile(Utilities.ValidateICSFile(filename)))
            {
                foreach (DDay.iCal.Event evt in iCal.Events)
                {
                    try
                    {
                        ImportEvent(state, evt);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.StackError(ex);
                        errors += ex.Message + "\n";
                    }
                }
            }

            foreach (Appointment appointment in state.appointments)
            {
                if (appointment.StartDateTime < state.startDateTime) state.startDateTime = appointment.StartDateTime;
                if (appointment.EndDateTime > state.endDateTime) state.endDateTime = appointment.EndDateTime;
                info.Appointments.Add(appointment);
            }

            // Occurrences the file leaves out of a series are removed from it.
            foreach (RecurrenceRemovedInfo removed in state.removedOccurrences)
            {
                Appointment occurrence = FindOccurrence(info, removed.RootAppointment, removed.StartDate);
                if (occurrence != null)
                {
                    Utilities.DeleteAppointment(occurrence, info);
                }
            }

            // Changed occurrences take the place of theirs in the series.
            foreach (RecurrenceVarianceInfo variance in state.variantOccurrences)
            {
                Appointment root = Utilities.GetAppointmentFromId(variance.RootId);
                Appointment occurrence = root == null ? null : FindOccurrence(info, root, variance.OriginalStartDate);
                if (occurrence != null && variance.Variance != null && occurrence != variance.Variance)
                {
                    occurrence.Subject = variance.Variance.Subject;
                    occurrence.Description = variance.Variance.Description;
                    occurrence.Location = variance.Variance.Location;
                    occurrence.StartDateTime = variance.Variance.StartDateTime;
                    occurrence.EndDateTime = variance.Variance.EndDateTime;
                    occurrence.Tag = variance.Variance.Tag;
                }
            }

            string result = String.Format("{0} new, {1} updated events",
                state.newRecurringEvents + state.newNonRecurringEvents,
                state.updatedRecurringEvents + state.updatedNonRecurringEvents);
            string details = state.resultsNewRecurringEvents + state.resultsNewNonRecurringEvents +
                state.resultsUpdatedRecurringEvents + state.resultsUpdatedNonRecurringEvents;
            if (details.Length > 0)
            {
                result += ":\n" + details;
            }
            if (errors.Length > 0)
            {
                result += "\n" + errors;
            }
            if (showResults && !suppressErrors && Environment.UserInteractive && !ErrorHandler.Silent)
            {
                System.Windows.Forms.MessageBox.Show(result, "Import");
            }
            return System.Threading.Tasks.Task.FromResult(result);
        }

        /// <summary>
        /// Finds the occurrence of a recurring event that starts at the given time (or, for a
        /// time of midnight, on the given day).
        /// </summary>
        private static Appointment FindOccurrence(UltraCalendarInfo info, Appointment root, DateTime start)
        {
            if (root == null)
            {
                return null;
            }
            foreach (Appointment appointment in info.GetAppointmentsInRange(start.Date, start.Date.AddDays(1).AddTicks(-1)))
            {
                if (appointment.RecurringAppointmentRoot == root &&
                    (appointment.StartDateTime == start || (start.TimeOfDay == TimeSpan.Zero && appointment.StartDateTime.Date == start.Date)))
                {
                    return appointment;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the data read from an event's own part of the file (categories, appearance) onto
        /// the appointment made for it; categories not yet known are added.
        /// </summary>
        private static void UpdateExtendedData(Owner calendar, DDay.iCal.Event evt, Appointment appointment, EventData eventData)
        {
            appointment.Tag = new SerializableEventData(eventData);
            Categories categories = Utilities.MainForm == null ? null : Utilities.MainForm.Categories;
            if (categories != null)
            {
                foreach (string category in eventData.Categories)
                {
                    if (!categories.CategoryExists(category))
                    {
                        categories.AddCategory(category);
                    }
                }
            }
            if (eventData.CustomAppearance != null)
            {
                appointment.Appearance = Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance);
            }
        }

        /// <summary>
        /// Marks an existing occurrence that the file changed as completed (removed) or not.
        /// </summary>
        private static void UpdateExistingAppointmentRemoved(bool completed, Appointment existingAppointment)
        {
            existingAppointment.IsRemoved = completed;
            existingAppointment.Visible = !completed;
        }

        /// <summary>
        /// Puts an imported event onto the event already in the calendar, when it differs, and
        /// counts it as updated.
        /// </summary>
        private static ImportResult UpdateExistingAppointment(List<Appointment> appointmentRefs, ArrayList previousAppointments,
            string currentUser, DDay.iCal.Event evt, Appointment appointment, EventData eventData, bool completed,
            Appointment existingAppointment, bool appointmentUpdateRequired)
        {
            ImportResult result = new ImportResult();
            previousAppointments.Remove(existingAppointment);
            if (appointmentUpdateRequired)
            {
                appointment.Tag = new SerializableEventData(eventData);
                CopyAppointment(evt, appointment, existingAppointment);
                existingAppointment.IsRemoved = completed;
                string line = "- [" + existingAppointment.StartDateTime.ToShortDateString() + "]  " + existingAppointment.Subject + "\n";
                if (existingAppointment.IsRecurringAppointmentRoot)
                {
                    result.UpdatedRecurringEvents++;
                    result.ResultsUpdatedRecurringEvents += line;
                }
                else
                {
                    result.UpdatedNonRecurringEvents++;
                    result.ResultsUpdatedNonRecurringEvents += line;
                }
            }
            if (appointmentRefs != null && !appointmentRefs.Contains(existingAppointment))
            {
                appointmentRefs.Add(existingAppointment);
            }
            return result;
        }
    }
}
