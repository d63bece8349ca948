using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// One invited attendee of a meeting.
    /// </summary>
    [ProtoContract]
    public class MeetingAttendee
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

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(3)]
        public MeetingAttendeeType Type { get; set; }

        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        [ProtoMember(4)]
        public int Response { get; set; }
    }
}
