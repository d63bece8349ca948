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
        /// <summary>The event a view is dragging, as it was before the drag.</summary>
        private UndoEditEvent m_dragUndo = null;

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

        /// <summary>
        /// Starts the drag of items in a view (the day and week views start it with Starting, the
        /// month and timeline views with Beginning); a single event (not an occurrence of a series)
        /// is kept as it is, so that moving it can be undone.
        /// </summary>
        private void View_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            if ((e.Phase != AppointmentDragPhase.Starting && e.Phase != AppointmentDragPhase.Beginning) || e.Appointments.Count == 0)
                return;
            Appointment appointment = e.Appointments[0];
            BeginDrag(appointment);
            m_dragUndo = appointment.Tag is SerializableEventData && appointment.RecurringAppointmentRoot == null ? new UndoEditEvent(appointment) : null;
        }

        /// <summary>
        /// Ends the drag of items in a view: the move of the event becomes an undoable step.
        /// </summary>
        private async void View_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            if (m_dragUndo != null)
            {
                m_dragUndo.Operation = SR.GetString("RESCHEDULE_EVENT");
                Utilities.UndoStack.BeginEdit(m_dragUndo);
                Utilities.UndoStack.EndEdit();
                m_dragUndo = null;
            }
            foreach (Appointment appointment in e.Appointments)
                await EndDrag(appointment);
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
