using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A telephone number of a contact.
    /// </summary>
    [ProtoContract]
    public class PhoneNumberData
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(1)]
        public string Type { get; set; } = "";

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        [ProtoMember(2)]
        public string PhoneNumber { get; set; } = "";
    }
}
