/*
 * Undoes the creation of a task calendar by deleting the calendar whose ID is in the data given
 * through CalendarData.
 */
using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class UndoNewTaskCalendar : UndoOperation
    {
        private TaskCalendarData m_calendarData;
        private string m_calendarName = "";
        private string m_calendarId = "";

        public UndoNewTaskCalendar(string operation) : base(operation) { }

        public TaskCalendarData CalendarData
        {
            set
            {
                // Must be set before Undo, which reads its CalendarID.
                m_calendarData = value;
            }
        }

        public override void Undo()
        {
            try
            {
                // A calendar that no longer exists is left alone.
                Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID);
                if (calendar != null)
                {
                    m_calendarName = calendar.Name;
                    m_calendarId = m_calendarData.CalendarID;

                    m_mainForm.DeleteCalendar(calendar, false, false);
                }
            }
            catch (Exception ex)
            {
                // Reported, then rethrown.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
