using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undo record for creating an event calendar. Undo deletes the calendar if it still exists and
    /// otherwise does nothing.
    /// </summary>
    public class UndoNewCalendar : UndoOperation
    {
        private CalendarData m_calendarData;

        /// <summary>
        /// Initializes a new instance with the name shown for the step.
        /// </summary>
        public UndoNewCalendar(string operation) : base(operation) { }

        /// <summary>
        /// Sets the data of the new calendar; must be set before Undo.
        /// </summary>
        public CalendarData CalendarData
        {
            set
            {
                m_calendarData = value;
            }
        }

        /// <summary>
        /// Deletes the new calendar.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID);
                if (calendar != null)
                {
                    m_mainForm.DeleteCalendar(calendar, false, false);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
