/*
 * Event data carrying a single Category, set once in the constructor and exposed read-only.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
     public class CategoryEventArgs : EventArgs
    {
        Category m_category;

        public CategoryEventArgs(Category category)
        {
            m_category = category;
        }

        public Category Category
        {
            get
            {
                return m_category;
            }
        }
    }    
}
