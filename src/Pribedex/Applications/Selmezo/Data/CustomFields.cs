using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// All custom fields, saved to the custom fields file.
    /// </summary>
    [ProtoContract]
    public class CustomFields
    {
        /// <summary>
        /// Gets or sets the event fields.
        /// </summary>
        [ProtoMember(1)]
        public CustomFieldList EventFields { get; set; }

        /// <summary>
        /// Gets or sets the task fields.
        /// </summary>
        [ProtoMember(2)]
        public CustomFieldList TaskFields { get; set; }

        /// <summary>
        /// Gets or sets the note fields.
        /// </summary>
        [ProtoMember(3)]
        public CustomFieldList NoteFields { get; set; }

        /// <summary>
        /// Gets or sets the contact fields.
        /// </summary>
        [ProtoMember(4)]
        public CustomFieldList ContactFields { get; set; }
    }
}
