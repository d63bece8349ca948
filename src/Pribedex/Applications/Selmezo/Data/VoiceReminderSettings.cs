using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A voice (telephone) reminder.
    /// </summary>
    [ProtoContract]
    public class VoiceReminderSettings
    {
        /// <summary>
        /// Gets or sets the transmit reminder when.
        /// </summary>
        [ProtoMember(1)]
        public List<VoiceReminderTransmitWhen> TransmitReminderWhen { get; set; } = new List<VoiceReminderTransmitWhen>();

        /// <summary>
        /// Gets or sets the transmitted reminder when.
        /// </summary>
        [ProtoMember(2)]
        public List<VoiceReminderTransmitWhen> TransmittedReminderWhen { get; set; } = new List<VoiceReminderTransmitWhen>();

        /// <summary>
        /// Gets or sets the transmission time latest.
        /// </summary>
        [ProtoMember(3)]
        public long TransmissionTimeLatest { get; set; }

        /// <summary>
        /// Gets or sets the transmit to creator.
        /// </summary>
        [ProtoMember(4)]
        public bool TransmitToCreator { get; set; }

        /// <summary>
        /// Gets or sets the template.
        /// </summary>
        [ProtoMember(5)]
        public string Template { get; set; } = "";

        /// <summary>
        /// Gets or sets the recipient ids.
        /// </summary>
        [ProtoMember(6)]
        public List<string> RecipientIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the recipient phone numbers.
        /// </summary>
        [ProtoMember(7)]
        public List<string> RecipientPhoneNumbers { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the distribution lists.
        /// </summary>
        [ProtoMember(8)]
        public List<string> DistributionLists { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the contact groups.
        /// </summary>
        [ProtoMember(9)]
        public List<string> ContactGroups { get; set; } = new List<string>();
    }
}
