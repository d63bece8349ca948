using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The reminders of an event or task.
    /// </summary>
    [ProtoContract]
    public class ReminderSettings
    {
        /// <summary>
        /// Gets or sets the popup.
        /// </summary>
        [ProtoMember(1)]
        public PopupReminderSettings Popup { get; set; }

        /// <summary>
        /// Gets or sets the popup2.
        /// </summary>
        [ProtoMember(2)]
        public PopupReminderSettings Popup2 { get; set; }

        /// <summary>
        /// Gets or sets the desktop alert.
        /// </summary>
        [ProtoMember(3)]
        public DesktopAlertSettings DesktopAlert { get; set; }

        /// <summary>
        /// Gets or sets the desktop alert2.
        /// </summary>
        [ProtoMember(4)]
        public DesktopAlertSettings DesktopAlert2 { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [ProtoMember(5)]
        public TransmitReminderSettings Email { get; set; }

        /// <summary>
        /// Gets or sets the text message.
        /// </summary>
        [ProtoMember(6)]
        public TransmitReminderSettings TextMessage { get; set; }

        /// <summary>
        /// Gets or sets the voice.
        /// </summary>
        [ProtoMember(7)]
        public VoiceReminderSettings Voice { get; set; }
    }
}
