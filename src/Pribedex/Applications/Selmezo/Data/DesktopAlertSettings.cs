using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A desktop alert reminder.
    /// </summary>
    [ProtoContract]
    public class DesktopAlertSettings
    {
        /// <summary>
        /// Gets or sets the show reminder when.
        /// </summary>
        [ProtoMember(1)]
        public string ShowReminderWhen { get; set; } = "";

        /// <summary>
        /// Gets or sets the auto snooze delay.
        /// </summary>
        [ProtoMember(2)]
        public string AutoSnoozeDelay { get; set; } = "";

        /// <summary>
        /// Gets or sets the auto snooze length.
        /// </summary>
        [ProtoMember(3)]
        public string AutoSnoozeLength { get; set; } = "";

        /// <summary>
        /// Gets or sets the sound.
        /// </summary>
        [ProtoMember(4)]
        public string Sound { get; set; } = "";

        /// <summary>
        /// Gets or sets the thumbnail.
        /// </summary>
        [ProtoMember(5)]
        public string Thumbnail { get; set; } = "";

        /// <summary>
        /// Gets or sets the loop sound file.
        /// </summary>
        [ProtoMember(6)]
        public bool LoopSoundFile { get; set; }

        /// <summary>
        /// Gets or sets the play voice reminder.
        /// </summary>
        [ProtoMember(7)]
        public bool PlayVoiceReminder { get; set; }

        /// <summary>
        /// Gets or sets the voice reminder repeat count.
        /// </summary>
        [ProtoMember(8)]
        public int VoiceReminderRepeatCount { get; set; }

        /// <summary>
        /// Gets or sets the voice reminder template.
        /// </summary>
        [ProtoMember(9)]
        public string VoiceReminderTemplate { get; set; } = "";

        /// <summary>
        /// Gets or sets the sharing.
        /// </summary>
        [ProtoMember(10)]
        public SharedReminderSettings Sharing { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [ProtoMember(11)]
        public List<ReminderStatus> Status { get; set; } = new List<ReminderStatus>();
    }
}
