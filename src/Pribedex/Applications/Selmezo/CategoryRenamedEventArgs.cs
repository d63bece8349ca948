/*
 * Event data for a category rename, carrying the old name, the new name and the category ID as
 * read-only strings. The fields start empty, but the constructor overwrites all three, so null
 * arguments pass through unchanged.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
     public class CategoryRenamedEventArgs : EventArgs
    {
        string m_oldName = "";
        string m_newName = "";
        string m_categoryId = "";
        public CategoryRenamedEventArgs(String oldName, string newName, string categoryId)
        {
            m_oldName = oldName;
            m_newName = newName;
            m_categoryId = categoryId;
        }

        public string OldName
        {
            get
            {
                return m_oldName;
            }
        }

        public string NewName
        {
            get
            {
                return m_newName;
            }
        }

        public string CategoryId
        {
            get
            {
                return m_categoryId;
            }
        }
    }    
}
