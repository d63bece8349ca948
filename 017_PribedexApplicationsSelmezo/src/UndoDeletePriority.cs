using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Puts back a priority deleted in the priority editor.
    /// </summary>
    public class UndoDeletePriority : UndoOperation
    {
        private Priority m_priority;

        /// <summary>
        /// Initializes a new step; the priority is given by <see cref="DeletePriority"/>.
        /// </summary>
        public UndoDeletePriority()
            : base(SR.GetString("DELETE_PRIORITY_QUESTION"))
        {
        }

        /// <summary>
        /// Captures the priority before it is removed.
        /// </summary>
        /// <param name="priority">The priority about to be deleted.</param>
        public void DeletePriority(Priority priority)
        {
            m_priority = priority;
        }

        /// <summary>
        /// Adds the deleted priority back to the main window's priorities, unless it is there.
        /// </summary>
        public override void Undo()
        {
            if (m_priority == null || m_mainForm == null)
                return;
            Priorities priorities = m_mainForm.Priorities;
            if (priorities.GetPriorityFromUID(m_priority.UID) == null)
            {
                priorities.AddPriority(m_priority);
            }
        }
    }
}
