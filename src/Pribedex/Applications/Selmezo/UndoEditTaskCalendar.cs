/*
 * Keeps a task calendar's data and name as they were before an edit. Undo swaps them with the
 * calendar's current values, so repeated calls toggle between the old and the new settings.
 */
using System;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class UndoEditTaskCalendar : UndoOperation
    {
        private TaskCalendarData m_calendarData;
        private string m_calendarName = "";
        private string m_calendarId = "";

        public UndoEditTaskCalendar(Owner calendar)
            :
            base(SR.GetString("EDIT_TASK_CALENDAR_SETTINGS"))
        {
            TaskCalendarData calendarData = Utilities.GetTaskCalendarData(calendar);
            m_calendarName = calendar.Name;
            m_calendarData = ProtoBuf.Serializer.DeepClone<TaskCalendarData>(calendarData);
        }

        /// <summary>
        /// The current state is captured before the stored one is applied, then becomes the stored
        /// state for the next call.
        /// </summary>
        public override void Undo()
        {
            try
            {
                // Nothing changes when no calendar with the stored ID is found.
                Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID);
                if (calendar != null)
                {
                    TaskCalendarData calendarData = ProtoBuf.Serializer.DeepClone<TaskCalendarData>(Utilities.GetTaskCalendarData(calendar));
                    string calendarName = calendar.Name;
                    string calendarId = calendarData.CalendarID;

                    calendar.Tag = new SerializableTaskCalendarData(m_calendarData);

                    // The name is only set when it differs.
                    if (calendar.Name != m_calendarName)
                    {
                        calendar.Name = m_calendarName;
                    }
                    m_mainForm.UpdateCalendarList();
                    // Unlike the note calendar undo, the appearance is refreshed on every call.
                    m_mainForm.UpdateCalendarAppearance(calendar, true);

                    m_calendarData = calendarData;
                    m_calendarName = calendarName;
                    m_calendarId = calendarId;                    
                }
            }
            catch (Exception ex)
            {
                // Reported, then rethrown unchanged.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
