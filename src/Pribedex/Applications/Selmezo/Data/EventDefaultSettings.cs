using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Defaults that a calendar gives its new events.
    /// </summary>
    [ProtoContract]
    public class EventDefaultSettings
    {
        /// <summary>
        /// Values of <see cref="RecurrencePatternType"/>.
        /// </summary>
        public enum RecurrencePatternType
        {
            None,
            Daily,
            Weekdays,
            Weekends,
            Weekly,
            Monthly,
            Yearly
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        [ProtoMember(1)]
        public EventData Data { get; set; } = new EventData();

        /// <summary>
        /// Gets or sets the event length.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string EventLength { get; set; } = "1 hour";

        /// <summary>
        /// Gets or sets the event start time ticks.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public long EventStartTimeTicks { get; set; } = -1;

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        [ProtoMember(4)]
        public string Location { get; set; } = "";

        /// <summary>
        /// Gets or sets the recurrence type.
        /// </summary>
        [ProtoMember(5)]
        public RecurrencePatternType RecurrenceType { get; set; }

        /// <summary>
        /// Gets or sets the reminder time.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public string ReminderTime { get; set; } = "15 minutes";

        /// <summary>
        /// Gets or sets the run program.
        /// </summary>
        [ProtoMember(7)]
        public RunProgramSettings RunProgram { get; set; }

        /// <summary>
        /// Gets or sets the show conflict warning label.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public bool ShowConflictWarningLabel { get; set; } = true;

        /// <summary>
        /// Gets or sets the show conflict warning popup.
        /// </summary>
        [ProtoMember(9)]
        public bool ShowConflictWarningPopup { get; set; }

        /// <summary>
        /// Gets or sets the show occurrence numbers.
        /// </summary>
        [ProtoMember(10)]
        public bool ShowOccurrenceNumbers { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        [ProtoMember(11)]
        public string Title { get; set; } = "";
    }
}
