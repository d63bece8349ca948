using System.Drawing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Settings of the item lists, the calendar list and the contact export.
    /// </summary>
    public partial class ProgramSettings
    {
        /// <summary>Gets or sets the border colour of the details pane and the item tooltips.</summary>
        public static Color DetailsPaneBorderColor { get; set; } = Color.FromArgb(214, 214, 214);

        /// <summary>Gets or sets the index of the tab the calendar list shows (calendars, categories, ...).</summary>
        public static int CalendarItemsTab { get; set; } = 0;

        /// <summary>Gets or sets the file format the contacts were last exported in (its option index).</summary>
        public static int ExportContactFormat { get; set; } = 0;

        /// <summary>Gets or sets which contacts were last exported (all or the selected; its option index).</summary>
        public static int ExportWhichContacts { get; set; } = 0;

        /// <summary>Gets or sets whether the lists save their toolbar customizations.</summary>
        public static bool UpdateToolbarCustomizations { get; set; } = true;
    }
}
