using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// One change queued for, or read from, the shared database server.
    /// </summary>
    [ProtoContract]
    public class TransactionData
    {
        /// <summary>
        /// Gets or sets the transaction id.
        /// </summary>
        [ProtoMember(1)]
        public long TransactionId { get; set; }

        /// <summary>
        /// Gets or sets the item id.
        /// </summary>
        [ProtoMember(2)]
        public string ItemId { get; set; } = "";

        /// <summary>
        /// Gets or sets the transaction type.
        /// </summary>
        [ProtoMember(3)]
        public TransactionType TransactionType { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        [ProtoMember(4)]
        public string UserId { get; set; } = "";

        /// <summary>
        /// Gets or sets the timestamp ticks.
        /// </summary>
        [ProtoMember(5)]
        public long TimestampTicks { get; set; }

        /// <summary>
        /// Gets or sets the time zone id.
        /// </summary>
        [ProtoMember(6)]
        public string TimeZoneId { get; set; } = "";

        /// <summary>
        /// Gets or sets the previous item id.
        /// </summary>
        [ProtoMember(7)]
        public string PreviousItemId { get; set; } = "";

        /// <summary>
        /// Gets or sets the calendar id.
        /// </summary>
        [ProtoMember(8)]
        public string CalendarId { get; set; } = "";
    }
}
