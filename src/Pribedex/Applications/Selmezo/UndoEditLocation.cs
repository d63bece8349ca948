/*
 * Undoes an edit to a location by holding the live location and a copy taken before the edit, then
 * copying the saved values back into it. Each Undo first keeps a copy of the current values, so
 * repeated calls alternate between the edited and the original state.
 */
using System;
using System.Text;

using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    #region UndoEditLocation
    public class UndoEditLocation : UndoOperation
    {
        #region Member Variables
        /// <summary>
        /// The location being edited, changed in place by Undo.
        /// </summary>
        EventLocation m_location;
        EventLocation m_localLocation;
        #endregion

        #region Constructor - (location)
        public UndoEditLocation(
            EventLocation location)
            : base(SR.GetString("EDIT_LOCATION"))
        {
            m_location = location;
            // Made with the copy constructor, so later edits to the location don't reach it.
            m_localLocation = new EventLocation(location);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                EventLocation newDataForRedo = new EventLocation(m_location);

                // Reset the data back to what we originally captured.
                m_location.InitializeFromLocation(m_localLocation);

                m_localLocation = newDataForRedo;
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
