using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A dated occasion of a contact (birthday, anniversary).
    /// </summary>
    [ProtoContract]
    public class DateData
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(1)]
        public string Type { get; set; } = "";

        /// <summary>
        /// Gets or sets the date ticks.
        /// </summary>
        [ProtoMember(2)]
        public long DateTicks { get; set; }
    }
}
