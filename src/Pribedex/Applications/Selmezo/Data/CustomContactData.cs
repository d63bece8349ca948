using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The value of one custom field of a contact.
    /// </summary>
    [ProtoContract]
    public class CustomContactData
    {
        /// <summary>
        /// Gets or sets the field id.
        /// </summary>
        [ProtoMember(1)]
        public string FieldId { get; set; } = "";

        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        [ProtoMember(2)]
        public string FieldValue { get; set; } = "";
    }
}
