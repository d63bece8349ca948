using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// An event calendar's own data, stored with its owner.
    /// </summary>
    [ProtoContract]
    public class CalendarData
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
        public string GroupName { get; set; } = "My Calendars";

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
        /// Gets or sets the event defaults.
        /// </summary>
        [ProtoMember(6)]
        public EventDefaultSettings EventDefaults { get; set; } = new EventDefaultSettings();

        /// <summary>
        /// Gets or sets the google sync.
        /// </summary>
        [ProtoMember(7)]
        public GoogleSyncSettings GoogleSync { get; set; }

        /// <summary>
        /// Gets or sets the outlook sync.
        /// </summary>
        [ProtoMember(8)]
        public OutlookSyncSettings OutlookSync { get; set; }

        /// <summary>
        /// Gets or sets the exchange sync.
        /// </summary>
        [ProtoMember(9)]
        public ExchangeSyncSettings ExchangeSync { get; set; }

        /// <summary>
        /// Gets or sets the publish.
        /// </summary>
        [ProtoMember(10)]
        public PublishSettings Publish { get; set; }

        /// <summary>
        /// Gets or sets the subscribe.
        /// </summary>
        [ProtoMember(11)]
        public SubscribeSettings Subscribe { get; set; }

        /// <summary>
        /// Gets or sets the sharing.
        /// </summary>
        [ProtoMember(12)]
        public SharedCalendarSettings Sharing { get; set; }
    }
}
