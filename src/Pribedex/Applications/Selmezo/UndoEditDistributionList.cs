using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes an edit of the distribution lists: the lists as they were when the step was made
    /// (copies of each) are put back.
    /// </summary>
    public class UndoEditDistributionList : UndoOperation
    {
        private List<DistributionList> m_lists;

        /// <summary>
        /// Keeps copies of the contacts' distribution lists as they are now.
        /// </summary>
        public UndoEditDistributionList()
            : base(SR.GetString("CHANGE") + " " + SR.GetString("DISTRIBUTION_LISTS").ToLower())
        {
            m_lists = CopyLists();
        }

        private static List<DistributionList> CopyLists()
        {
            List<DistributionList> copies = new List<DistributionList>();
            foreach (DistributionList list in Utilities.MainForm.Contacts.List.DistributionLists)
                copies.Add(ProtoBuf.Serializer.DeepClone(list));
            return copies;
        }

        /// <summary>
        /// Puts the kept lists back in place of the current ones.
        /// </summary>
        public override void Undo()
        {
            try
            {
                List<DistributionList> current = CopyLists();
                List<DistributionList> lists = Utilities.MainForm.Contacts.List.DistributionLists;
                lists.Clear();
                lists.AddRange(m_lists);
                m_lists = current;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
