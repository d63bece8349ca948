using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Keeps calendars in step with files and servers outside the program: publishing a calendar
    /// to its destination, subscribing to (importing) a calendar from its source, and syncing
    /// with an outside calendar service. Progress is reported through
    /// <see cref="CurrentPercentCompleteChangeEvent"/>.
    /// </summary>
    public partial class CalendarSynchronizer
    {
        /// <summary>
        /// Creates the synchronizer; it follows the renaming of categories (see
        /// <see cref="Categories.RenameCategory"/>, which creates it for that).
        /// </summary>
        public CalendarSynchronizer()
        {
            Utilities.MainForm.Categories.CategoryRenamedEvent += new Categories.CategoryRenamedEventHandler(Categories_CategoryRenamedEvent);
        }

        /// <summary>
        /// Gives the events, tasks and notes that use a renamed category its new name.
        /// </summary>
        private void Categories_CategoryRenamedEvent(object sender, CategoryRenamedEventArgs e)
        {
            foreach (Appointment appointment in Utilities.MainForm.CalendarInfo.Appointments)
            {
                List<string> categories = null;
                if (Utilities.GetEventData(appointment) != null)
                    categories = Utilities.GetEventData(appointment).Categories;
                else if (Utilities.GetTaskData(appointment) != null)
                    categories = Utilities.GetTaskData(appointment).Categories;
                else if (Utilities.GetNoteData(appointment) != null)
                    categories = Utilities.GetNoteData(appointment).Categories;

                // Category names are matched as the category list keys them: trimmed, case ignored.
                int index = categories == null ? -1 : categories.FindIndex(name => string.Equals(name.Trim(), e.OldName.Trim(), StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                    categories[index] = e.NewName.Trim();
            }
            Utilities.MainForm.UpdateVisibleAppointments(true);
        }
    }
}
