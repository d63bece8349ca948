using System;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's texts in the current language and its questions in the program's message box.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// The menu commands whose captions the language file holds, each with its string key
        /// (the other commands keep their English captions).
        /// </summary>
        private static readonly string[,] MENU_CAPTION_KEYS =
        {
            { "View", "VIEW" }, { "Help", "HELP" }, { "Undo", "UNDO" }, { "Delete", "DELETE" }, { "Open", "OPEN" },
            { "Go To Date", "GO_TO_DATE" }, { "Desktop Calendar", "DESKTOP_CALENDAR" }, { "New Event", "NEW_EVENT" },
            { "New Task", "NEW_TASK" }, { "New Contact", "NEW_CONTACT" }, { "New Calendar", "NEW_CALENDAR" },
            { "New Group", "NEW_GROUP" }, { "Merge Calendars", "MERGE_CALENDARS" }, { "Categories", "CATEGORIES" },
            { "Locations", "LOCATIONS" }, { "Priorities", "PRIORITIES" }, { "Contact Groups", "CONTACT_GROUPS" },
            { "Remove Duplicates", "REMOVE_DUPLICATES" }, { "Recent Reminders", "RECENT_REMINDERS" },
            { "Translation Editor", "TRANSLATION_EDITOR" }, { "Search", "SEARCH" }, { "Print", "PRINT" },
            { "Export Notes...", "EXPORT_NOTES" }, { "Export Contacts...", "EXPORT_CONTACTS" }, { "Restore...", "RESTORE" },
            { "Archive Old Data...", "ARCHIVE_OLD_DATA" }, { "Add Google Calendar", "ADD_GOOGLE_CALENDAR" },
            { "Add Google Tasks", "ADD_GOOGLE_TASKS" }, { "Check for Updates", "CHECK_FOR_UPDATES_DDD" }
        };

        /// <summary>
        /// Captions the menu commands in the current language: once the menus are made, and again
        /// each time a language is loaded or a translation saved.
        /// </summary>
        protected override void InitializeStrings()
        {
            for (int i = 0; i < MENU_CAPTION_KEYS.GetLength(0); i++)
            {
                SetMenuCaption(MENU_CAPTION_KEYS[i, 0], GetText(MENU_CAPTION_KEYS[i, 1], MENU_CAPTION_KEYS[i, 0]));
            }
            for (int weeks = 1; weeks <= 16; weeks++)
            {
                SetMenuCaption(weeks == 1 ? "1 Week" : weeks + " Weeks",
                    weeks == 1 ? GetText("ONE_WEEK", "1 Week") : string.Format(GetText("N_WEEKS_UC", "{0} Weeks"), weeks));
            }
        }

        /// <summary>
        /// Sets the caption of a menu command, once the menus hold it.
        /// </summary>
        private void SetMenuCaption(string key, string caption)
        {
            if (this.ultraToolbarsManager != null && this.ultraToolbarsManager.Tools.Exists(key))
            {
                this.ultraToolbarsManager.Tools[key].SharedProps.Caption = caption;
            }
        }

        partial void TranslateText(string name, ref string text)
        {
            text = SR.GetString(name);
        }

        partial void AskQuestion(string text, string caption, ref DialogResult result)
        {
            result = FormMessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
