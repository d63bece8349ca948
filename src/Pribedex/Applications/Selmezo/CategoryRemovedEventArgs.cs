/*
 * Event data for a removed category, carrying its name and ID as strings fixed at construction.
 * The constructor overwrites the empty-string initializers, so null arguments come through as
 * null.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
     public class CategoryRemovedEventArgs : EventArgs
    {
        string m_removedCategoryName = "";
        string m_removedCategoryID = "";

        public CategoryRemovedEventArgs(String name, string id)
        {
            m_removedCategoryName = name;
            m_removedCategoryID = id;
        }

        public string RemovedCategoryName
        {
            get
            {
                return m_removedCategoryName;
            }
        }

        public string RemovedCategoryID
        {
            get
            {
                return m_removedCategoryID;
            }
        }
    }    
}
