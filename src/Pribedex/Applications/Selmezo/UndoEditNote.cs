using System;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes an edit of a note: the note as it was when the step was made is put back in place
    /// of the edited one (found by its id).
    /// </summary>
    public class UndoEditNote : UndoOperation
    {
        private byte[] m_noteBytes;
        private string m_noteId;

        /// <summary>
        /// Keeps the note as it is now.
        /// </summary>
        /// <param name="appointment">The note about to be edited.</param>
        public UndoEditNote(Appointment appointment)
            : base(SR.GetString("EDIT_NOTE"))
        {
            m_noteBytes = appointment.Save();
            m_noteId = Utilities.GetItemId(appointment);
        }

        /// <summary>
        /// Removes the edited note and adds the kept one back.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Appointment edited = Utilities.GetAppointmentFromId(m_noteId);
                Appointment original = Appointment.FromBytes(m_noteBytes);
                if (edited != null)
                {
                    m_noteBytes = edited.Save();
                    Utilities.CalendarInfo.Appointments.Remove(edited);
                }
                Utilities.CalendarInfo.Appointments.Add(original);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
