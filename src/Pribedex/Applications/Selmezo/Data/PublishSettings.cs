using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Publishing of a calendar to a file or server.
    /// </summary>
    [ProtoContract]
    public class PublishSettings
    {
        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        [ProtoMember(1)]
        public string Destination { get; set; } = "";

        /// <summary>
        /// Gets or sets the authentication.
        /// </summary>
        [ProtoMember(2)]
        public AuthenticationSettings Authentication { get; set; }

        /// <summary>
        /// Gets or sets the automatic.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool Automatic { get; set; } = true;

        /// <summary>
        /// Gets or sets the automatic daily time.
        /// </summary>
        [ProtoMember(4)]
        public string AutomaticDailyTime { get; set; } = "";

        /// <summary>
        /// Gets or sets the exclude older events.
        /// </summary>
        [ProtoMember(5)]
        public int ExcludeOlderEvents { get; set; }

        /// <summary>
        /// Gets or sets the include appearance.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public bool IncludeAppearance { get; set; } = true;

        /// <summary>
        /// Gets or sets the include reminders.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public bool IncludeReminders { get; set; } = true;

        /// <summary>
        /// Gets or sets the last attempted.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public string LastAttempted { get; set; } = "Never";

        /// <summary>
        /// Gets or sets the last completed.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public string LastCompleted { get; set; } = "Never";
    }
}
