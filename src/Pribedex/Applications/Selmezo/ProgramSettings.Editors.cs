using System.Drawing;
using System.IO;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Settings of the text editors and the details pane.
    /// </summary>
    public partial class ProgramSettings
    {
        /// <summary>Gets or sets the background colour of the details pane.</summary>
        public static Color DetailsPaneBackgroundColor { get; set; } = Color.White;

        /// <summary>
        /// Gets the folder (ending with a separator) that alert sounds chosen for events are
        /// copied into, so the sound stays when the original file moves; created when missing.
        /// </summary>
        public static string AlertSoundDirectory
        {
            get
            {
                string folder = Path.Combine(SettingsFolder, "Sounds");
                Directory.CreateDirectory(folder);
                return folder + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>Gets or sets a value indicating whether events of shared calendars start private.</summary>
        public static bool DefaultSharedCalendarPrivate { get; set; }

        /// <summary>Gets or sets the name of the secondary calendar events can also be shown in.</summary>
        public static string SecondaryCalendar { get; set; } = string.Empty;

        /// <summary>Gets or sets the font name new text starts with in the formatted text editor.</summary>
        public static string TextEditorDefaultFontName { get; set; } = "Segoe UI";

        /// <summary>Gets or sets the font size (points) new text starts with.</summary>
        public static float TextEditorDefaultFontSize { get; set; } = 10f;

        /// <summary>Gets or sets the colour new text starts with.</summary>
        public static Color TextEditorDefaultFontColor { get; set; } = Color.Black;

        /// <summary>Gets or sets a value indicating whether new text starts bold.</summary>
        public static bool TextEditorDefaultFontBold { get; set; }

        /// <summary>Gets or sets a value indicating whether new text starts italic.</summary>
        public static bool TextEditorDefaultFontItalic { get; set; }

        /// <summary>Gets or sets a value indicating whether new text starts underlined.</summary>
        public static bool TextEditorDefaultFontUnderline { get; set; }
    }
}
