using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Who may see and change a calendar shared on the database server.
    /// </summary>
    [ProtoContract]
    public class SharedCalendarSettings
    {
        /// <summary>
        /// Values of <see cref="AllowItemDeletionType"/>.
        /// </summary>
        public enum AllowItemDeletionType
        {
            OwnerOnly,
            OwnerOrContributor,
            OwnerOrCreator
        }

        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        [ProtoMember(1)]
        public string OwnerId { get; set; } = "";

        /// <summary>
        /// Gets or sets the contributors.
        /// </summary>
        [ProtoMember(2)]
        public List<string> Contributors { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the readers.
        /// </summary>
        [ProtoMember(3)]
        public List<string> Readers { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the no access.
        /// </summary>
        [ProtoMember(4)]
        public List<string> NoAccess { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the allow item deletion by.
        /// </summary>
        [ProtoMember(5)]
        public AllowItemDeletionType AllowItemDeletionBy { get; set; }

        /// <summary>
        /// Gets or sets the name of the computer on which the external sync runs.
        /// </summary>
        [ProtoMember(6)]
        public string ExternalSyncEnabledOnComputer { get; set; } = "";
    }
}
