using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Subscription of a calendar to a file or server.
    /// </summary>
    [ProtoContract]
    public class SubscribeSettings
    {
        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        [ProtoMember(1)]
        public string Source { get; set; } = "";

        /// <summary>
        /// Gets or sets the authentication.
        /// </summary>
        [ProtoMember(2)]
        public AuthenticationSettings Authentication { get; set; }

        /// <summary>
        /// Gets or sets the exclude older events.
        /// </summary>
        [ProtoMember(3)]
        public int ExcludeOlderEvents { get; set; }

        /// <summary>
        /// Gets or sets the include appearance.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool IncludeAppearance { get; set; } = true;

        /// <summary>
        /// Gets or sets the include reminders.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public bool IncludeReminders { get; set; } = true;

        /// <summary>
        /// Gets or sets the last attempted.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public string LastAttempted { get; set; } = "Never";

        /// <summary>
        /// Gets or sets the last completed.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public string LastCompleted { get; set; } = "Never";

        /// <summary>
        /// Gets or sets the update interval.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public string UpdateInterval { get; set; } = "Every day";
    }
}
