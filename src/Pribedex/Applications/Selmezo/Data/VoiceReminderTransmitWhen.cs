using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// When a voice reminder calls, and which phone it calls.
    /// </summary>
    [ProtoContract]
    public class VoiceReminderTransmitWhen
    {
        /// <summary>
        /// Values of <see cref="PhoneTypeEnum"/>.
        /// </summary>
        public enum PhoneTypeEnum
        {
            Phone1,
            Land
        }

        /// <summary>
        /// Gets or sets the when.
        /// </summary>
        [ProtoMember(1)]
        public string When { get; set; } = "";

        /// <summary>
        /// Gets or sets the phone type.
        /// </summary>
        [ProtoMember(2)]
        public PhoneTypeEnum PhoneType { get; set; }
    }
}
