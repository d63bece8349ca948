using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A meeting request sent for an event.
    /// </summary>
    [ProtoContract]
    public class MeetingRequestData
    {
        /// <summary>
        /// Gets or sets the organizer name.
        /// </summary>
        [ProtoMember(1)]
        public string OrganizerName { get; set; } = "";

        /// <summary>
        /// Gets or sets the organizer email.
        /// </summary>
        [ProtoMember(2)]
        public string OrganizerEmail { get; set; } = "";

        /// <summary>
        /// Gets or sets the reply to.
        /// </summary>
        [ProtoMember(3)]
        public string ReplyTo { get; set; } = "";

        /// <summary>
        /// Gets or sets the is read only.
        /// </summary>
        [ProtoMember(4)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        [ProtoMember(5)]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the required attendees.
        /// </summary>
        [ProtoMember(6)]
        public List<MeetingAttendee> RequiredAttendees { get; set; } = new List<MeetingAttendee>();

        /// <summary>
        /// Gets or sets the optional attendees.
        /// </summary>
        [ProtoMember(7)]
        public List<MeetingAttendee> OptionalAttendees { get; set; } = new List<MeetingAttendee>();

        /// <summary>
        /// Gets or sets the required attendee names.
        /// </summary>
        [ProtoMember(8)]
        public List<string> RequiredAttendeeNames { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the optional attendee names.
        /// </summary>
        [ProtoMember(9)]
        public List<string> OptionalAttendeeNames { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the required distribution lists.
        /// </summary>
        [ProtoMember(10)]
        public List<string> RequiredDistributionLists { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the optional distribution lists.
        /// </summary>
        [ProtoMember(11)]
        public List<string> OptionalDistributionLists { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the required contact groups.
        /// </summary>
        [ProtoMember(12)]
        public List<string> RequiredContactGroups { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the optional contact groups.
        /// </summary>
        [ProtoMember(13)]
        public List<string> OptionalContactGroups { get; set; } = new List<string>();
    }
}
