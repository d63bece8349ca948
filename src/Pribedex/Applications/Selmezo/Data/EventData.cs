using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// An event's own data, stored with its appointment.
    /// </summary>
    [ProtoContract]
    public class EventData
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
        /// Gets or sets the description.
        /// </summary>
        [ProtoMember(5)]
        public string Description { get; set; } = "";

        /// <summary>
        /// Gets or sets the description is html.
        /// </summary>
        [ProtoMember(6)]
        public bool DescriptionIsHTML { get; set; }

        /// <summary>
        /// Gets or sets the completed.
        /// </summary>
        [ProtoMember(7)]
        public bool Completed { get; set; }

        /// <summary>
        /// Gets or sets the locked.
        /// </summary>
        [ProtoMember(8)]
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or sets the published.
        /// </summary>
        [ProtoMember(9)]
        public bool Published { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        [ProtoMember(10)]
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        [ProtoMember(11)]
        public List<string> Categories { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the custom appearance.
        /// </summary>
        [ProtoMember(12)]
        public AppearanceData CustomAppearance { get; set; }

        /// <summary>
        /// Gets or sets the reminder.
        /// </summary>
        [ProtoMember(13)]
        public ReminderSettings Reminder { get; set; } = new ReminderSettings();

        /// <summary>
        /// Gets or sets the show occurrence number.
        /// </summary>
        [ProtoMember(14)]
        public bool ShowOccurrenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the start occurrence number.
        /// </summary>
        [ProtoMember(15)]
        public int StartOccurrenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the file links.
        /// </summary>
        [ProtoMember(16)]
        public List<string> FileLinks { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the item links.
        /// </summary>
        [ProtoMember(17)]
        public ItemLinkData ItemLinks { get; set; }

        /// <summary>
        /// Gets or sets the google id.
        /// </summary>
        [ProtoMember(18)]
        public string GoogleId { get; set; } = "";

        /// <summary>
        /// Gets or sets the meeting request.
        /// </summary>
        [ProtoMember(19)]
        public MeetingRequestData MeetingRequest { get; set; }

        /// <summary>
        /// Gets or sets the default recipient ids.
        /// </summary>
        [ProtoMember(20)]
        public List<string> DefaultRecipientIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the extended event data.
        /// </summary>
        [ProtoMember(21)]
        public string ExtendedEventData { get; set; } = "";

        /// <summary>
        /// Gets or sets the custom data.
        /// </summary>
        [ProtoMember(22)]
        public List<CustomData> CustomData { get; set; } = new List<CustomData>();
    }
}
