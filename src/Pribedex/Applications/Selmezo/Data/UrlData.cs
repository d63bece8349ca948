using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A web address of a contact.
    /// </summary>
    [ProtoContract]
    public class UrlData
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(1)]
        public string Type { get; set; } = "";

        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        [ProtoMember(2)]
        public string URL { get; set; } = "";
    }
}
