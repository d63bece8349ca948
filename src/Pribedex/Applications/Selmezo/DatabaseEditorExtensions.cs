using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// What the event editor asks of the shared database: whether a calendar is kept there, and
    /// the contacts known by an e-mail address.
    /// </summary>
    public static class DatabaseEditorExtensions
    {
        /// <summary>
        /// Gets whether the calendar is kept in the shared database (it has sharing settings there).
        /// </summary>
        public static bool CalendarExists(this Database database, Owner calendar)
        {
            return calendar != null && database.GetCalendarSharingSettings(calendar) != null;
        }

        /// <summary>
        /// Gets whether a contact has the e-mail address.
        /// </summary>
        public static bool EmailExists(this Database database, string email)
        {
            return GetContactByEmailAddress(database, email) != null;
        }

        /// <summary>
        /// Gets the contact with the e-mail address, or null.
        /// </summary>
        public static ContactData GetContactByEmailAddress(this Database database, string email)
        {
            if (string.IsNullOrEmpty(email) || Utilities.MainForm == null || Utilities.MainForm.Contacts == null)
                return null;
            return Utilities.MainForm.Contacts.GetContactFromEmailAddress(email);
        }
    }
}
