using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A user-defined field of events, tasks, notes or contacts.
    /// </summary>
    [ProtoContract]
    public class CustomField
    {
        /// <summary>
        /// Gets or sets the uid.
        /// </summary>
        [ProtoMember(1)]
        public string UID { get; set; } = "";

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [ProtoMember(2)]
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(3)]
        public CustomFieldTypeEnum Type { get; set; }

        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        [ProtoMember(4)]
        public string Format { get; set; } = "";

        /// <summary>
        /// Gets or sets the time stamp ticks.
        /// </summary>
        [ProtoMember(5)]
        public long TimeStampTicks { get; set; }
    }
}
