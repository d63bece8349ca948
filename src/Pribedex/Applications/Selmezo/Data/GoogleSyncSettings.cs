using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Synchronisation of a calendar with an outside calendar service.
    /// </summary>
    [ProtoContract]
    public class GoogleSyncSettings
    {
        /// <summary>
        /// Values of <see cref="SyncDirectionType"/>.
        /// </summary>
        public enum SyncDirectionType
        {
            TwoWay,
            OneWayFromGoogle,
            ShareToGoogle
        }

        /// <summary>
        /// Gets or sets the calendar address.
        /// </summary>
        [ProtoMember(1)]
        public string CalendarAddress { get; set; } = "";

        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string Frequency { get; set; } = "Automatically";

        /// <summary>
        /// Gets or sets the last sync.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public string LastSync { get; set; } = "Never";

        /// <summary>
        /// Gets or sets the last sync ticks.
        /// </summary>
        [ProtoMember(4)]
        public long LastSyncTicks { get; set; }

        /// <summary>
        /// Gets or sets the sync direction.
        /// </summary>
        [ProtoMember(5)]
        public SyncDirectionType SyncDirection { get; set; }

        /// <summary>
        /// Gets or sets the exclude older events.
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public int ExcludeOlderEvents { get; set; } = 60;

        /// <summary>
        /// Gets or sets the include reminders.
        /// </summary>
        [ProtoMember(7)]
        public bool IncludeReminders { get; set; }

        /// <summary>
        /// Gets or sets the apply defaults to new events.
        /// </summary>
        [ProtoMember(8)]
        public bool ApplyDefaultsToNewEvents { get; set; }

        /// <summary>
        /// Gets or sets the sync color.
        /// </summary>
        [ProtoMember(9)]
        public bool SyncColor { get; set; }
    }
}
