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
        /// <summary>Creates an attendee with no name or address (for the serializer).</summary>
        public MeetingAttendee() { }

        /// <summary>Creates an attendee known by an e-mail address only.</summary>
        public MeetingAttendee(string emailAddress) { Name = emailAddress; EmailAddress = emailAddress; }

        /// <summary>Creates an attendee with a name and an e-mail address.</summary>
        public MeetingAttendee(string name, string emailAddress) { Name = name; EmailAddress = emailAddress; }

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
