using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A note calendar's own data, stored with its owner.
    /// </summary>
    [ProtoContract]
    public class NoteCalendarData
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
        public string GroupName { get; set; } = "My Notebooks";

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
        /// Gets or sets the sharing.
        /// </summary>
        [ProtoMember(6)]
        public SharedCalendarSettings Sharing { get; set; }
    }
}
