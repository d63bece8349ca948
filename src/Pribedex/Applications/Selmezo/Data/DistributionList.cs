using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A named list of recipients.
    /// </summary>
    [ProtoContract]
    public class DistributionList
    {
        /// <summary>
        /// Gets or sets the list id.
        /// </summary>
        [ProtoMember(1)]
        public string ListId { get; set; } = "";

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [ProtoMember(2)]
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the recipient ids.
        /// </summary>
        [ProtoMember(3)]
        public List<string> RecipientIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the recipient email addresses.
        /// </summary>
        [ProtoMember(4)]
        public List<string> RecipientEmailAddresses { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the recipient phone numbers.
        /// </summary>
        [ProtoMember(5)]
        public List<string> RecipientPhoneNumbers { get; set; } = new List<string>();
    }
}
