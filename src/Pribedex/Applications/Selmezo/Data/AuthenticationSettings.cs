using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// User name and saved password for a publish or subscribe location.
    /// </summary>
    [ProtoContract]
    public class AuthenticationSettings
    {
        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        [ProtoMember(1)]
        public string Username { get; set; } = "";

        /// <summary>
        /// Gets or sets the encrypted password.
        /// </summary>
        [ProtoMember(2)]
        public string EncryptedPassword { get; set; } = "";

        /// <summary>
        /// Gets or sets the save password.
        /// </summary>
        [ProtoMember(3)]
        public bool SavePassword { get; set; }

        /// <summary>
        /// Gets or sets the use ssl.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public bool UseSSL { get; set; } = true;
    }
}
