/*
 * Records a deleted task calendar as a deep copy of its data, its name and one UndoDeleteTask for
 * each task it owns. Undo re-creates the calendar under that name, attaches the copied data,
 * refreshes the calendar list and then replays the task operations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class UndoDeleteTaskCalendar : UndoOperation
    {
        private TaskCalendarData m_calendarData;
        private List<UndoDeleteTask> m_deleteTaskOperations = new List<UndoDeleteTask>();
        private string m_calendarName = "";

        public UndoDeleteTaskCalendar(Owner calendar) : base(SR.GetString("DELETE_TASK_CALENDAR"))
        {
            TaskCalendarData calendarData = Utilities.GetTaskCalendarData(calendar);
            m_calendarName = calendar.Name;
            // A protobuf-net deep copy, so edits to the live calendar afterwards do not change it.
            m_calendarData = ProtoBuf.Serializer.DeepClone<TaskCalendarData>(calendarData);

            foreach (Appointment task in m_mainForm.GetAllTasks())
            {
                // Tasks are matched by reference to this Owner.
                if (task.Owner == calendar)
                {
                    UndoDeleteTask o = new UndoDeleteTask();
                    o.DeleteTask(task);
                    m_deleteTaskOperations.Add(o);
                }
            }
        }

        public override void Undo()
        {
            try
            {
                // Undo only acts when no calendar with the saved ID is found.
                if (Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID) == null)
                {
                    Owner calendar = m_mainForm.CreateNewTaskCalendar(m_calendarName, string.Empty, false, false, false);
                    calendar.Tag = new SerializableTaskCalendarData(m_calendarData);
                    m_mainForm.UpdateCalendarList();

                    m_calendarData = ProtoBuf.Serializer.DeepClone<TaskCalendarData>(Utilities.GetTaskCalendarData(calendar));

                    // Tasks are restored after their calendar exists again.
                    foreach (UndoDeleteTask undoDeleteTask in m_deleteTaskOperations)
                    {
                        undoDeleteTask.Undo();
                    }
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
