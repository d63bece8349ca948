using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes the adding of a distribution list: the list is deleted from the contacts.
    /// </summary>
    public class UndoNewDistributionList : UndoOperation
    {
        private readonly DistributionList m_list;

        /// <summary>
        /// Remembers the new list.
        /// </summary>
        public UndoNewDistributionList(DistributionList list)
            : base(SR.GetString("NEW_DISTRIBUTION_LIST"))
        {
            m_list = list;
        }

        /// <summary>
        /// Deletes the list from the contacts.
        /// </summary>
        public override void Undo()
        {
            try
            {
                Utilities.MainForm.Contacts.List.DistributionLists.Remove(m_list);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
