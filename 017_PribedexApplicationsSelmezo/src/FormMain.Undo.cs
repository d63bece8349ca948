using System;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's undoable calendar actions (creating calendars, moving items between them).
    /// </summary>
    public partial class FormMain
    {
        #region Joining pieces

        partial void AddNewCalendarUndo(object calendarData, string undoText)
        {
            if (calendarData is CalendarData)
            {
                UndoNewCalendar undo = new UndoNewCalendar(undoText);
                undo.CalendarData = (CalendarData)calendarData;
                Utilities.UndoStack.BeginEdit(undo);
                Utilities.UndoStack.EndEdit();
            }
            else if (calendarData is TaskCalendarData)
            {
                UndoNewTaskCalendar undo = new UndoNewTaskCalendar(undoText);
                undo.CalendarData = (TaskCalendarData)calendarData;
                Utilities.UndoStack.BeginEdit(undo);
                Utilities.UndoStack.EndEdit();
            }
            else if (calendarData is NoteCalendarData)
            {
                UndoNewNoteCalendar undo = new UndoNewNoteCalendar(undoText);
                undo.CalendarData = (NoteCalendarData)calendarData;
                Utilities.UndoStack.BeginEdit(undo);
                Utilities.UndoStack.EndEdit();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves an event, task or note to another calendar, as an undoable action.
        /// </summary>
        /// <returns>The item in its new calendar.</returns>
        public Appointment AssignToCalendarWithUndo(Appointment appointment, Owner calendar)
        {
            UndoAssignToCalendar undo = new UndoAssignToCalendar();
            Utilities.UndoStack.BeginEdit(undo);
            if (appointment.Tag is SerializableTaskData)
            {
                undo.AssignTaskToCalendar(appointment, calendar);
                AssignTaskToCalendar(appointment, calendar);
            }
            else if (appointment.Tag is SerializableNoteData)
            {
                undo.AssignNoteToCalendar(appointment, calendar);
                AssignNoteToCalendar(appointment, calendar);
            }
            else
            {
                undo.AssignEventToCalendar(appointment, calendar);
                AssignEventToCalendar(appointment, calendar);
            }
            Utilities.UndoStack.EndEdit();
            return appointment;
        }

        #endregion
    }
}
