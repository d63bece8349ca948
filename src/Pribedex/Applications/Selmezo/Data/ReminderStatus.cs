using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// One user's state of a reminder: dismissed, snoozed, position.
    /// </summary>
    [ProtoContract]
    public class ReminderStatus
    {
        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        [ProtoMember(1)]
        public string UserName { get; set; } = "";

        /// <summary>
        /// Gets or sets the dismissed.
        /// </summary>
        [ProtoMember(2)]
        public bool Dismissed { get; set; }

        /// <summary>
        /// Gets or sets the location x.
        /// </summary>
        [ProtoMember(3)]
        public int LocationX { get; set; }

        /// <summary>
        /// Gets or sets the location y.
        /// </summary>
        [ProtoMember(4)]
        public int LocationY { get; set; }

        /// <summary>
        /// Gets or sets the snooze length.
        /// </summary>
        [ProtoMember(5)]
        public string SnoozeLength { get; set; } = "";

        /// <summary>
        /// Gets or sets the snooze info.
        /// </summary>
        [ProtoMember(6)]
        public SnoozeInfoData SnoozeInfo { get; set; }
    }
}
