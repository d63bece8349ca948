using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Data of the event raised when a location is removed.
    /// </summary>
    public class LocationRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance for the removed location's name and id.
        /// </summary>
        public LocationRemovedEventArgs(string name, string id)
        {
            this.RemovedLocationName = name ?? "";
            this.RemovedLocationID = id ?? "";
        }

        /// <summary>
        /// Gets the removed location's name.
        /// </summary>
        public string RemovedLocationName { get; private set; }

        /// <summary>
        /// Gets the removed location's id.
        /// </summary>
        public string RemovedLocationID { get; private set; }
    }
}
