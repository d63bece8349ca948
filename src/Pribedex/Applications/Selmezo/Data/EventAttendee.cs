using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// An attendee named in an imported event.
    /// </summary>
    [ProtoContract]
    public class EventAttendee
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        [ProtoMember(2)]
        public string EmailAddress { get; set; } = "";
    }
}
