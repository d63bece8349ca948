using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Data of the event raised when a location is added or its appearance changes.
    /// </summary>
    public class LocationEventArgs : EventArgs
    {
        private readonly EventLocation m_location;

        /// <summary>
        /// Initializes a new instance for the given location.
        /// </summary>
        public LocationEventArgs(EventLocation location)
        {
            m_location = location;
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
        public EventLocation Location
        {
            get { return m_location; }
        }

        /// <summary>
        /// Gets the location's id.
        /// </summary>
        public string LocationId
        {
            get { return m_location == null ? "" : m_location.UID; }
        }
    }
}
