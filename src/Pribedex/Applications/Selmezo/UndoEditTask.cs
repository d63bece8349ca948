using System;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes an edit of a task: the task as it was when the step was made is put back in place
    /// of the edited one (found by its id).
    /// </summary>
    public class UndoEditTask : UndoOperation
    {
        private byte[] m_taskBytes;
        private string m_taskId;

        /// <summary>
        /// Keeps the task as it is now.
        /// </summary>
        /// <param name="appointment">The task about to be edited.</param>
        public UndoEditTask(Appointment appointment)
            : base(SR.GetString("EDIT_TASK"))
        {
            m_taskBytes = appointment.Save();
            m_taskId = Utilities.GetItemId(appointment);
        }

        /// <summary>
        /// Removes the edited task and adds the kept one back.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Appointment edited = Utilities.GetAppointmentFromId(m_taskId);
                Appointment original = Appointment.FromBytes(m_taskBytes);
                if (edited != null)
                {
                    m_taskBytes = edited.Save();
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
