using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// An occurrence that an imported recurring event leaves out (an exception date).
    /// </summary>
    public class RecurrenceRemovedInfo
    {
        /// <summary>Gets or sets the recurring event the occurrence belongs to.</summary>
        public Appointment RootAppointment { get; set; }

        /// <summary>Gets or sets the id of the recurring event.</summary>
        public string RootId { get; set; } = "";

        /// <summary>Gets or sets the start of the left-out occurrence.</summary>
        public DateTime StartDate { get; set; }
    }

    /// <summary>
    /// An imported occurrence of a recurring event that differs from its series (a variance).
    /// </summary>
    public class RecurrenceVarianceInfo
    {
        /// <summary>Gets or sets the id of the recurring event.</summary>
        public string RootId { get; set; } = "";

        /// <summary>Gets or sets the start the occurrence had in its series.</summary>
        public DateTime OriginalStartDate { get; set; }

        /// <summary>Gets or sets the appointment made for the occurrence.</summary>
        public Appointment Variance { get; set; }

        /// <summary>Gets or sets the imported event the occurrence came from.</summary>
        public DDay.iCal.Event Event { get; set; }
    }

    /// <summary>
    /// The reminder state of one occurrence of a recurring event, kept while the event is
    /// imported again so the state is not lost.
    /// </summary>
    public class RecurrenceVarianceReminderInfo
    {
        /// <summary>Gets or sets the id of the recurring event.</summary>
        public string UID { get; set; } = "";

        /// <summary>Gets or sets the start of the occurrence.</summary>
        public DateTime VarianceDate { get; set; }

        /// <summary>Gets or sets a value indicating whether the reminder was dismissed.</summary>
        public bool Dismissed { get; set; }

        /// <summary>Gets or sets a value indicating whether the reminder was snoozed.</summary>
        public bool Snoozed { get; set; }

        /// <summary>Gets or sets the minutes from now the snooze still lasts.</summary>
        public double SnoozeMinutes { get; set; }

        /// <summary>Gets or sets the occurrence's reminders.</summary>
        public ReminderSettings ReminderData { get; set; }

        /// <summary>Gets or sets a value indicating whether the occurrence was completed.</summary>
        public bool Completed { get; set; }
    }
}
