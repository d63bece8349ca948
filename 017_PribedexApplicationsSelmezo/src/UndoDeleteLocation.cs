using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Puts back a location deleted in the location editor.
    /// </summary>
    public class UndoDeleteLocation : UndoOperation
    {
        private EventLocation m_location;

        /// <summary>
        /// Initializes a new step; the location is given by <see cref="DeleteLocation"/>.
        /// </summary>
        public UndoDeleteLocation()
            : base(SR.GetString("DELETE_LOCATION_TITLE"))
        {
        }

        /// <summary>
        /// Captures the location before it is removed.
        /// </summary>
        /// <param name="location">The location about to be deleted.</param>
        public void DeleteLocation(EventLocation location)
        {
            m_location = new EventLocation(location);
        }

        /// <summary>
        /// Adds the deleted location back to the main window's locations (unless one of that
        /// name was added since) and saves them.
        /// </summary>
        public override void Undo()
        {
            if (m_location == null || m_mainForm == null)
                return;
            EventLocations locations = m_mainForm.Locations;
            if (locations.GetLocation(m_location.Name) == null)
            {
                locations.AddLocation(new EventLocation(m_location));
                locations.Save();
            }
        }
    }
}
