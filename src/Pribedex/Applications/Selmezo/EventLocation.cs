using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A named place that events can take place at, with the appearance its events are shown in.
    /// </summary>
    public class EventLocation
    {
        private string m_name = "";
        private AppearanceData m_appearance = new AppearanceData();

        /// <summary>
        /// Initializes a new instance of the <see cref="EventLocation"/> class.
        /// </summary>
        public EventLocation()
        {
            this.UID = "";
            this.Visible = true;
        }

        /// <summary>
        /// Initializes a new instance with the values of another location.
        /// </summary>
        public EventLocation(EventLocation copy) : this()
        {
            this.InitializeFromLocation(copy);
        }

        /// <summary>
        /// Gets or sets the location's id.
        /// </summary>
        public string UID { get; set; }

        /// <summary>
        /// Gets or sets the location's name (trimmed).
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = (value ?? "").Trim(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether events at this location are shown.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Gets or sets the appearance of events at this location; a copy is kept.
        /// </summary>
        public AppearanceData Appearance
        {
            get { return m_appearance; }
            set { m_appearance = value == null ? new AppearanceData() : ProtoBuf.Serializer.DeepClone(value); }
        }

        #region Font and text parts of the appearance

        /// <summary>Gets the font name of the appearance.</summary>
        public string FontName { get { return m_appearance.FontName; } }

        /// <summary>Gets the font size of the appearance.</summary>
        public int FontSize { get { return m_appearance.FontSize; } }

        /// <summary>Gets whether the font is bold.</summary>
        public bool FontBold { get { return m_appearance.Bold; } }

        /// <summary>Gets whether the font is italic.</summary>
        public bool FontItalic { get { return m_appearance.Italic; } }

        /// <summary>Gets whether the font is underlined.</summary>
        public bool FontUnderline { get { return m_appearance.Underline; } }

        /// <summary>Gets whether the text is aligned left.</summary>
        public bool TextLeft { get { return m_appearance.TextAlign == TextAlignment.Left; } }

        /// <summary>Gets whether the text is centred.</summary>
        public bool TextCenter { get { return m_appearance.TextAlign == TextAlignment.Center; } }

        /// <summary>Gets whether the text is aligned right.</summary>
        public bool TextRight { get { return m_appearance.TextAlign == TextAlignment.Right; } }

        #endregion

        #region Colour parts of the appearance

        /// <summary>Gets the alpha of the first background colour.</summary>
        public int BackColorA { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb1).A; } }

        /// <summary>Gets the red of the first background colour.</summary>
        public int BackColorR { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb1).R; } }

        /// <summary>Gets the green of the first background colour.</summary>
        public int BackColorG { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb1).G; } }

        /// <summary>Gets the blue of the first background colour.</summary>
        public int BackColorB { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb1).B; } }

        /// <summary>Gets the alpha of the second background colour.</summary>
        public int BackColorA2 { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb2).A; } }

        /// <summary>Gets the red of the second background colour.</summary>
        public int BackColorR2 { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb2).R; } }

        /// <summary>Gets the green of the second background colour.</summary>
        public int BackColorG2 { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb2).G; } }

        /// <summary>Gets the blue of the second background colour.</summary>
        public int BackColorB2 { get { return System.Drawing.Color.FromArgb(m_appearance.BackColorArgb2).B; } }

        /// <summary>Gets the red of the text colour.</summary>
        public int ForeColorR { get { return System.Drawing.Color.FromArgb(m_appearance.FontColorArgb).R; } }

        /// <summary>Gets the green of the text colour.</summary>
        public int ForeColorG { get { return System.Drawing.Color.FromArgb(m_appearance.FontColorArgb).G; } }

        /// <summary>Gets the blue of the text colour.</summary>
        public int ForeColorB { get { return System.Drawing.Color.FromArgb(m_appearance.FontColorArgb).B; } }

        /// <summary>Gets the background gradient style.</summary>
        public int GradientStyle { get { return m_appearance.BackGradientStyle; } }

        #endregion

        /// <summary>
        /// Copies name, id, visibility and appearance from another location.
        /// </summary>
        public void InitializeFromLocation(EventLocation copy)
        {
            this.Name = copy.Name;
            this.UID = copy.UID;
            this.Visible = copy.Visible;
            this.Appearance = copy.Appearance;
        }

        /// <summary>
        /// Returns the location's name.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }
    }
}
