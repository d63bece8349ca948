using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A saved appearance: colours, gradient, font and alignment.
    /// </summary>
    [ProtoContract]
    public class AppearanceData
    {
        /// <summary>
        /// Gets or sets the back color argb1.
        /// </summary>
        [ProtoMember(1)]
        public int BackColorArgb1 { get; set; }

        /// <summary>
        /// Gets or sets the back color argb2.
        /// </summary>
        [ProtoMember(2)]
        public int BackColorArgb2 { get; set; }

        /// <summary>
        /// Gets or sets the back gradient style.
        /// </summary>
        [ProtoMember(3)]
        public int BackGradientStyle { get; set; }

        /// <summary>
        /// Gets or sets the font color argb.
        /// </summary>
        [ProtoMember(4)]
        public int FontColorArgb { get; set; }

        /// <summary>
        /// Gets or sets the font name.
        /// </summary>
        [ProtoMember(5)]
        public string FontName { get; set; } = "";

        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        [ProtoMember(6)]
        public int FontSize { get; set; }

        /// <summary>
        /// Gets or sets the bold.
        /// </summary>
        [ProtoMember(7)]
        public bool Bold { get; set; }

        /// <summary>
        /// Gets or sets the italic.
        /// </summary>
        [ProtoMember(8)]
        public bool Italic { get; set; }

        /// <summary>
        /// Gets or sets the underline.
        /// </summary>
        [ProtoMember(9)]
        public bool Underline { get; set; }

        /// <summary>
        /// Gets or sets the text align.
        /// </summary>
        [ProtoMember(10)]
        public TextAlignment TextAlign { get; set; }
    }
}
