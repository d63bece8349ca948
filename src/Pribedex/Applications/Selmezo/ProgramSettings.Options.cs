using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Settings the options window sets that no other piece holds: the details pane's colours of
    /// the default theme and the sharing of contact data.
    /// </summary>
    public partial class ProgramSettings
    {
        /// <summary>Gets or sets the colour of the details pane's titles.</summary>
        public static Color DetailsPaneTitleColor { get; set; } = Color.FromArgb(51, 153, 255);

        /// <summary>Gets or sets the colour of the details pane's text.</summary>
        public static Color DetailsPaneTextColor { get; set; } = Color.FromArgb(72, 72, 72);

        /// <summary>Gets or sets the colour of the details pane's links.</summary>
        public static Color DetailsPaneLinkColor { get; set; } = Color.FromArgb(51, 153, 255);

        /// <summary>Gets or sets whether contact data is shared in the shared database mode.</summary>
        public static bool ShareContactData { get; set; }
    }
}
