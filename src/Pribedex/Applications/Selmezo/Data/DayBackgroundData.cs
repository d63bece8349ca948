using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The background picture or colour of one day.
    /// </summary>
    [ProtoContract]
    public class DayBackgroundData
    {
        /// <summary>
        /// Gets or sets the year.
        /// </summary>
        [ProtoMember(1)]
        public int Year { get; set; }

        /// <summary>
        /// Gets or sets the month.
        /// </summary>
        [ProtoMember(2)]
        public int Month { get; set; }

        /// <summary>
        /// Gets or sets the day of month.
        /// </summary>
        [ProtoMember(3)]
        public int DayOfMonth { get; set; }

        /// <summary>
        /// Gets or sets the background type.
        /// </summary>
        [ProtoMember(4)]
        public BackgroundTypeEnum BackgroundType { get; set; }

        /// <summary>
        /// Gets or sets the background color rgb.
        /// </summary>
        [ProtoMember(5)]
        public int BackgroundColorRGB { get; set; }

        /// <summary>
        /// Gets or sets the background file.
        /// </summary>
        [ProtoMember(6)]
        public string BackgroundFile { get; set; } = "";

        /// <summary>
        /// Gets or sets the background url.
        /// </summary>
        [ProtoMember(7)]
        public string BackgroundURL { get; set; } = "";

        /// <summary>
        /// Gets or sets the time stamp ticks.
        /// </summary>
        [ProtoMember(8)]
        public long TimeStampTicks { get; set; }
    }
}
