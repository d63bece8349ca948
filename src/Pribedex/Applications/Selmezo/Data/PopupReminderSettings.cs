using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A popup reminder.
    /// </summary>
    [ProtoContract]
    public class PopupReminderSettings
    {
        /// <summary>
        /// Gets or sets the show reminder when.
        /// </summary>
        [ProtoMember(1)]
        public string ShowReminderWhen { get; set; } = "";

        /// <summary>
        /// Gets or sets the show description.
        /// </summary>
        [ProtoMember(2)]
        public bool ShowDescription { get; set; }

        /// <summary>
        /// Gets or sets the media path.
        /// </summary>
        [ProtoMember(3)]
        public string MediaPath { get; set; } = "";

        /// <summary>
        /// Gets or sets the media repeat count.
        /// </summary>
        [ProtoMember(4)]
        public string MediaRepeatCount { get; set; } = "";

        /// <summary>
        /// Gets or sets the picture path.
        /// </summary>
        [ProtoMember(5)]
        public string PicturePath { get; set; } = "";

        /// <summary>
        /// Gets or sets the url.
        /// </summary>
        [ProtoMember(6)]
        public string URL { get; set; } = "";

        /// <summary>
        /// Gets or sets the sharing.
        /// </summary>
        [ProtoMember(7)]
        public SharedReminderSettings Sharing { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [ProtoMember(8)]
        public List<ReminderStatus> Status { get; set; } = new List<ReminderStatus>();
    }
}
