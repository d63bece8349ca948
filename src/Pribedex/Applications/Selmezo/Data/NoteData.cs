using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A note's own data, stored with its appointment.
    /// </summary>
    [ProtoContract]
    public class NoteData
    {
        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        [ProtoMember(1)]
        public string UID { get; set; } = "";

        /// <summary>
        /// Gets or sets the time stamp ticks.
        /// </summary>
        [ProtoMember(2)]
        public long TimeStampTicks { get; set; }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        [ProtoMember(3)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the creator.
        /// </summary>
        [ProtoMember(4)]
        public string Creator { get; set; } = "";

        /// <summary>
        /// Gets or sets the details.
        /// </summary>
        [ProtoMember(5)]
        public string Details { get; set; } = "";

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        [ProtoMember(6)]
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the item links.
        /// </summary>
        [ProtoMember(7)]
        public ItemLinkData ItemLinks { get; set; }

        /// <summary>
        /// Gets or sets the custom data.
        /// </summary>
        [ProtoMember(8)]
        public List<CustomData> CustomData { get; set; } = new List<CustomData>();

        /// <summary>
        /// Gets or sets the custom appearance.
        /// </summary>
        [ProtoMember(9)]
        public AppearanceData CustomAppearance { get; set; }
    }
}
