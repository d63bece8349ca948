using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// An e-mail address of a contact.
    /// </summary>
    [ProtoContract]
    public class EmailAddressData
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(1)]
        public string Type { get; set; } = "";

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        [ProtoMember(2)]
        public string EmailAddress { get; set; } = "";
    }
}
