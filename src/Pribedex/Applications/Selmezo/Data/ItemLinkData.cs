using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Links from an item to other events, tasks, notes and contacts.
    /// </summary>
    [ProtoContract]
    public class ItemLinkData
    {
        /// <summary>
        /// Gets or sets the event ids.
        /// </summary>
        [ProtoMember(1)]
        public List<string> EventIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the task ids.
        /// </summary>
        [ProtoMember(2)]
        public List<string> TaskIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the note ids.
        /// </summary>
        [ProtoMember(3)]
        public List<string> NoteIds { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the contact ids.
        /// </summary>
        [ProtoMember(4)]
        public List<string> ContactIds { get; set; } = new List<string>();
    }
}
