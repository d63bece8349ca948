/*
 * Undoes an edit to a category by holding the live category and a copy taken before the edit. Undo
 * copies the saved values back into the live object. It first copies the live state and keeps that
 * copy, so repeated calls alternate between the edited and the original values.
 */
using System;
using System.Text;

using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    #region UndoEditCategory
    public class UndoEditCategory : UndoOperation
    {
        #region Member Variables
        /// <summary>
        /// The category being edited, changed in place by Undo.
        /// </summary>
        Category m_category;
        /// <summary>
        /// Made with the copy constructor before the edit.
        /// </summary>
        Category m_localCategory;
        #endregion

        #region Constructor - (category)
        public UndoEditCategory(
            Category category)
            : base(SR.GetString("EDIT_CATEGORY"))
        {
            m_category = category;
            m_localCategory = new Category(category);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                Category newDataForRedo = new Category(m_category);

                // Reset the data back to what we originally captured.
                m_category.InitializeFromCategory(m_localCategory);

                m_localCategory = newDataForRedo;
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
