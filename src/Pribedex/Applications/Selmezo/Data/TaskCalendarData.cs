using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A task calendar's own data, stored with its owner.
    /// </summary>
    [ProtoContract]
    public class TaskCalendarData
    {
        /// <summary>
        /// Gets or sets the calendar id.
        /// </summary>
        [ProtoMember(1)]
        public string CalendarID { get; set; } = "";

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        [ProtoMember(2)]
        public long Sequence { get; set; }

        /// <summary>
        /// Gets or sets the group name.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string GroupName { get; set; } = "My Task Lists";

        /// <summary>
        /// Gets or sets the visible.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Gets or sets the default appearance.
        /// </summary>
        [ProtoMember(5)]
        public AppearanceData DefaultAppearance { get; set; }

        /// <summary>
        /// Gets or sets the default task settings.
        /// </summary>
        [ProtoMember(6)]
        public TaskData DefaultTaskSettings { get; set; }

        /// <summary>
        /// Gets or sets the default all day.
        /// </summary>
        [ProtoMember(7)]
        public bool DefaultAllDay { get; set; }

        /// <summary>
        /// Gets or sets the default duration ticks.
        /// </summary>
        [ProtoMember(8)]
        public long DefaultDurationTicks { get; set; }

        /// <summary>
        /// Gets or sets the default has due date.
        /// </summary>
        [ProtoMember(9)]
        public bool DefaultHasDueDate { get; set; }

        /// <summary>
        /// Gets or sets the default is floating.
        /// </summary>
        [ProtoMember(10)]
        public bool DefaultIsFloating { get; set; }

        /// <summary>
        /// Gets or sets the default run program.
        /// </summary>
        [ProtoMember(11)]
        public RunProgramSettings DefaultRunProgram { get; set; }

        /// <summary>
        /// Gets or sets the sharing.
        /// </summary>
        [ProtoMember(12)]
        public SharedCalendarSettings Sharing { get; set; }

        /// <summary>
        /// Gets or sets the google sync.
        /// </summary>
        [ProtoMember(13)]
        public GoogleSyncSettings GoogleSync { get; set; }
    }
}
