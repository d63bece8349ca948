using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Data of the event raised when a location is renamed.
    /// </summary>
    public class LocationRenamedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance with the old and new name and the location's id.
        /// </summary>
        public LocationRenamedEventArgs(string oldName, string newName, string locationId)
        {
            this.OldName = oldName ?? "";
            this.NewName = newName ?? "";
            this.LocationId = locationId ?? "";
        }

        /// <summary>
        /// Gets the name before the change.
        /// </summary>
        public string OldName { get; private set; }

        /// <summary>
        /// Gets the name after the change.
        /// </summary>
        public string NewName { get; private set; }

        /// <summary>
        /// Gets the location's id.
        /// </summary>
        public string LocationId { get; private set; }
    }
}
