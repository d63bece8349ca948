using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Synchronisation of a calendar with a desktop mail program.
    /// </summary>
    [ProtoContract]
    public class OutlookSyncSettings
    {
        /// <summary>
        /// Values of <see cref="SyncDirectionType"/>.
        /// </summary>
        public enum SyncDirectionType
        {
            TwoWay,
            OneWayFromOutlook
        }

        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public string Frequency { get; set; } = "5 minutes";

        /// <summary>
        /// Gets or sets the last sync.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string LastSync { get; set; } = "Never";

        /// <summary>
        /// Gets or sets the sync direction.
        /// </summary>
        [ProtoMember(3)]
        public SyncDirectionType SyncDirection { get; set; }

        /// <summary>
        /// Gets or sets the exclude older events.
        /// </summary>
        [ProtoMember(4)]
        public int ExcludeOlderEvents { get; set; }
    }
}
