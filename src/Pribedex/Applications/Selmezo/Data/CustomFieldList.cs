using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The custom fields of one kind of item, in display order.
    /// </summary>
    [ProtoContract]
    public class CustomFieldList
    {
        /// <summary>
        /// Gets or sets the fields.
        /// </summary>
        [ProtoMember(1)]
        public List<CustomField> Fields { get; set; } = new List<CustomField>();
    }
}
