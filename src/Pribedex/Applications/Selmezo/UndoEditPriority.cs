/*
 * Undoes an edit to a priority by keeping a copy built from its ID, Name and Appearance before the
 * edit, then copying those values back into the live priority. Each Undo first keeps a copy of the
 * current values, so repeated calls alternate between edited and original.
 */
using System;
using System.Text;

using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    #region UndoEditPriority
    public class UndoEditPriority : UndoOperation
    {
        #region Member Variables
        Priority m_priority;
        Priority m_localPriority;
        #endregion

        #region Constructor - (priority)
        public UndoEditPriority(
            Priority priority)
            : base(SR.GetString("EDIT_PRIORITY"))
        {
            m_priority = priority;
            // The copy carries only the ID, Name and Appearance passed to this constructor.
            m_localPriority = new Priority(priority.ID, priority.Name, priority.Appearance);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                Priority newDataForRedo = new Priority(m_priority.ID, m_priority.Name, m_priority.Appearance);

                // Reset the data back to what we originally captured.
                m_priority.InitializeFromPriority(m_localPriority);

                // Keeps the values from before this call for the next Undo.
                m_localPriority = newDataForRedo;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion
}
