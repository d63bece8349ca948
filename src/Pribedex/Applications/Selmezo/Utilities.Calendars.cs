using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers for the calendar list pane.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets the group names of the event, task and note calendars, each name once, in the order
        /// of the calendars.
        /// </summary>
        /// <param name="calendarInfo">The calendar info that holds the calendars.</param>
        public static List<string> GetCalendarGroupNames(UltraCalendarInfo calendarInfo)
        {
            List<string> names = new List<string>();
            foreach (Owner calendar in calendarInfo.Owners)
            {
                string name = null;
                if (GetCalendarData(calendar) != null)
                {
                    name = GetCalendarData(calendar).GroupName;
                }
                else if (GetTaskCalendarData(calendar) != null)
                {
                    name = GetTaskCalendarData(calendar).GroupName;
                }
                else if (GetNoteCalendarData(calendar) != null)
                {
                    name = GetNoteCalendarData(calendar).GroupName;
                }
                if (!string.IsNullOrEmpty(name) && !names.Contains(name))
                {
                    names.Add(name);
                }
            }
            return names;
        }
    }
}
