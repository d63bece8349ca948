using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Who sees a reminder of a shared item.
    /// </summary>
    [ProtoContract]
    public class SharedReminderSettings
    {
        /// <summary>
        /// Gets or sets the show to creator.
        /// </summary>
        [ProtoMember(1)]
        public bool ShowToCreator { get; set; }

        /// <summary>
        /// Gets or sets the show to everyone.
        /// </summary>
        [ProtoMember(2)]
        public bool ShowToEveryone { get; set; }

        /// <summary>
        /// Gets or sets the show to users.
        /// </summary>
        [ProtoMember(3)]
        public string ShowToUsers { get; set; } = "";
    }
}
