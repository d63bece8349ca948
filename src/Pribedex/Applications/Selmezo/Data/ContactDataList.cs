using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// All contacts, distribution lists and contact groups.
    /// </summary>
    [ProtoContract]
    public class ContactDataList
    {
        /// <summary>
        /// Gets or sets the contacts.
        /// </summary>
        [ProtoMember(1)]
        public List<ContactData> Contacts { get; set; } = new List<ContactData>();

        /// <summary>
        /// Gets or sets the distribution lists.
        /// </summary>
        [ProtoMember(2)]
        public List<DistributionList> DistributionLists { get; set; } = new List<DistributionList>();

        /// <summary>
        /// Gets or sets the groups.
        /// </summary>
        [ProtoMember(3)]
        public List<string> Groups { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the default group.
        /// </summary>
        [ProtoMember(4)]
        public string DefaultGroup { get; set; } = "";

        /// <summary>
        /// Gets or sets the last viewed file as.
        /// </summary>
        [ProtoMember(5)]
        public string LastViewedFileAs { get; set; } = "";

        /// <summary>
        /// Gets or sets the google sync time ticks.
        /// </summary>
        [ProtoMember(6)]
        public long GoogleSyncTimeTicks { get; set; }
    }
}
