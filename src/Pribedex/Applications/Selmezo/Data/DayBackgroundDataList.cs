using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// All day backgrounds and the gallery window's settings.
    /// </summary>
    [ProtoContract]
    public class DayBackgroundDataList
    {
        /// <summary>
        /// Gets or sets the backgrounds.
        /// </summary>
        [ProtoMember(1)]
        public List<DayBackgroundData> Backgrounds { get; set; } = new List<DayBackgroundData>();

        /// <summary>
        /// Gets or sets the recent searches.
        /// </summary>
        [ProtoMember(2)]
        public List<string> RecentSearches { get; set; } = new List<string>();

        /// <summary>
        /// Gets or sets the max results.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int MaxResults { get; set; } = 20;

        /// <summary>
        /// Gets or sets the window width.
        /// </summary>
        [ProtoMember(4)]
        public int WindowWidth { get; set; }

        /// <summary>
        /// Gets or sets the window height.
        /// </summary>
        [ProtoMember(5)]
        public int WindowHeight { get; set; }

        /// <summary>
        /// Gets or sets the window left.
        /// </summary>
        [ProtoMember(6)]
        public int WindowLeft { get; set; }

        /// <summary>
        /// Gets or sets the window top.
        /// </summary>
        [ProtoMember(7)]
        public int WindowTop { get; set; }

        /// <summary>
        /// Gets or sets the window is maximized.
        /// </summary>
        [ProtoMember(8)]
        public bool WindowIsMaximized { get; set; }

        /// <summary>
        /// Gets or sets the image type.
        /// </summary>
        [ProtoMember(9)]
        public string ImageType { get; set; } = "";

        /// <summary>
        /// Gets or sets the image color.
        /// </summary>
        [ProtoMember(10)]
        public string ImageColor { get; set; } = "";

        /// <summary>
        /// Gets or sets the preview width.
        /// </summary>
        [ProtoMember(11)]
        public int PreviewWidth { get; set; }
    }
}
