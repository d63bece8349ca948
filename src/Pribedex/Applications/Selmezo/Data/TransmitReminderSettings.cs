using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// An e-mail or text-message reminder.
    /// </summary>
    [ProtoContract]
    public class TransmitReminderSettings
    {
        /// <summary>
        /// Gets or sets the transmit reminder when.
        /// </summary>
        [ProtoMember(1)]
        public List<string> TransmitReminderWhen { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the transmitted reminder when.
        /// </summary>
        [ProtoMember(2)]
        public List<string> TransmittedReminderWhen { get; set; } = new List<string>();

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
        /// Gets or sets the use bcc.
        /// </summary>
        [ProtoMember(5)]
        public bool UseBCC { get; set; }

        /// <summary>
        /// Gets or sets the send description only.
        /// </summary>
        [ProtoMember(6)]
        public bool SendDescriptionOnly { get; set; }

        /// <summary>
        /// Gets or sets the send summary only.
        /// </summary>
        [ProtoMember(7)]
        public bool SendSummaryOnly { get; set; }

        /// <summary>
        /// Gets or sets the attach files.
        /// </summary>
        [ProtoMember(8)]
        public bool AttachFiles { get; set; }

        /// <summary>
        /// Gets or sets the send as meeting request.
        /// </summary>
        [ProtoMember(9)]
        public bool SendAsMeetingRequest { get; set; }

        /// <summary>
        /// Gets or sets the email format.
        /// </summary>
        [ProtoMember(10)]
        public string EmailFormat { get; set; } = "";

        /// <summary>
        /// Gets or sets the recipient names.
        /// </summary>
        [ProtoMember(11)]
        public List<string> RecipientNames { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the recipient email addresses.
        /// </summary>
        [ProtoMember(12)]
        public List<string> RecipientEmailAddresses { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the distribution lists.
        /// </summary>
        [ProtoMember(13)]
        public List<string> DistributionLists { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the contact groups.
        /// </summary>
        [ProtoMember(14)]
        public List<string> ContactGroups { get; set; } = new List<string>();
    }
}
