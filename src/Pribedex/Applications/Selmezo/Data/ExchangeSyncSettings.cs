using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Synchronisation of a calendar with a mail server mailbox.
    /// </summary>
    [ProtoContract]
    public class ExchangeSyncSettings
    {
        /// <summary>
        /// Values of <see cref="SyncDirectionType"/>.
        /// </summary>
        public enum SyncDirectionType
        {
            TwoWay,
            OneWay,
            OneWayFromExchange,
            ShareToExchange
        }

        /// <summary>
        /// Gets or sets the mailbox name.
        /// </summary>
        [ProtoMember(1)]
        public string MailboxName { get; set; } = "";

        /// <summary>
        /// Gets or sets the last sync ticks.
        /// </summary>
        [ProtoMember(2)]
        public long LastSyncTicks { get; set; }

        /// <summary>
        /// Gets or sets the sync direction.
        /// </summary>
        [ProtoMember(3)]
        public SyncDirectionType SyncDirection { get; set; }
    }
}
