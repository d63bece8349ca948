using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A task's own data, stored with its appointment.
    /// </summary>
    [ProtoContract]
    public class TaskData
    {
        /// <summary>
        /// Values of <see cref="StatusType"/>.
        /// </summary>
        public enum StatusType
        {
            NotStarted,
            InProgress,
            Completed,
            Waiting,
            Deferred
        }

        /// <summary>
        /// How a task's start or due date is set. The task editor writes one name of each pair
        /// and reads the other (None/NoDate, Date/DateOnly, Task/Offset, Subtasks/FirstSubtask),
        /// so each pair is one value; Unspecified, the value of data stored without it, has the
        /// editor read the dates from the task itself.
        /// </summary>
        public enum DateType
        {
            Unspecified,
            None,
            Date,
            DateTime,
            Task,
            Subtasks,
            NoDate = None,
            DateOnly = Date,
            Offset = Task,
            FirstSubtask = Subtasks
        }

        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        [ProtoMember(1)]
        public string UID { get; set; } = "";

        /// <summary>
        /// Gets or sets the time stamp ticks.
        /// </summary>
        [ProtoMember(2)]
        public long TimeStampTicks { get; set; }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        [ProtoMember(3)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the creator.
        /// </summary>
        [ProtoMember(4)]
        public string Creator { get; set; } = "";

        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        [ProtoMember(5)]
        public string Details { get; set; } = "";

        /// <summary>
        /// Gets or sets the completed.
        /// </summary>
        [ProtoMember(6)]
        public bool Completed { get; set; }

        /// <summary>
        /// Gets or sets the completed date ticks.
        /// </summary>
        [ProtoMember(7)]
        public long CompletedDateTicks { get; set; }

        /// <summary>
        /// Gets or sets the locked.
        /// </summary>
        [ProtoMember(8)]
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        [ProtoMember(9)]
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        [ProtoMember(10)]
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the reminder.
        /// </summary>
        [ProtoMember(11)]
        public ReminderSettings Reminder { get; set; } = new ReminderSettings();

        /// <summary>
        /// Gets or sets the file links.
        /// </summary>
        [ProtoMember(12)]
        public List<string> FileLinks { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the item links.
        /// </summary>
        [ProtoMember(13)]
        public ItemLinkData ItemLinks { get; set; }

        /// <summary>
        /// Gets or sets the parent id.
        /// </summary>
        [ProtoMember(14)]
        public string ParentId { get; set; } = "";

        /// <summary>
        /// Gets or sets the percent complete.
        /// </summary>
        [ProtoMember(15)]
        public int PercentComplete { get; set; }

        /// <summary>
        /// Gets or sets the current status.
        /// </summary>
        [ProtoMember(16)]
        public StatusType CurrentStatus { get; set; }

        /// <summary>
        /// Gets or sets the start date type.
        /// </summary>
        [ProtoMember(17)]
        public DateType StartDateType { get; set; }

        /// <summary>
        /// Gets or sets the end date type.
        /// </summary>
        [ProtoMember(18)]
        public DateType EndDateType { get; set; }

        /// <summary>
        /// Gets or sets the start date task ref id.
        /// </summary>
        [ProtoMember(19)]
        public string StartDateTaskRefId { get; set; } = "";

        /// <summary>
        /// Gets or sets the is floating.
        /// </summary>
        [ProtoMember(20)]
        public bool IsFloating { get; set; }

        /// <summary>
        /// Gets or sets the repeat.
        /// </summary>
        [ProtoMember(21)]
        public TaskRepeatData Repeat { get; set; }

        /// <summary>
        /// Gets or sets the default recipient ids.
        /// </summary>
        [ProtoMember(22)]
        public List<string> DefaultRecipientIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the google id.
        /// </summary>
        [ProtoMember(23)]
        public string GoogleId { get; set; } = "";

        /// <summary>
        /// Gets or sets the custom data.
        /// </summary>
        [ProtoMember(24)]
        public List<CustomTaskData> CustomData { get; set; } = new List<CustomTaskData>();

        /// <summary>
        /// Gets or sets the custom appearance.
        /// </summary>
        [ProtoMember(25)]
        public AppearanceData CustomAppearance { get; set; }
    }
}
