using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The event locations, by name (case ignored), saved to the locations file. Adding, removing,
    /// renaming and restyling a location raise events and save the file.
    /// </summary>
    public class EventLocations
    {
        /// <summary>Handles the adding of a location.</summary>
        public delegate void LocationAddedEventHandler(object sender, LocationEventArgs e);

        /// <summary>Handles the removal of a location.</summary>
        public delegate void LocationRemovedEventHandler(object sender, LocationRemovedEventArgs e);

        /// <summary>Handles the renaming of a location.</summary>
        public delegate void LocationRenamedEventHandler(object sender, LocationRenamedEventArgs e);

        /// <summary>Handles a change of a location's appearance.</summary>
        public delegate void LocationAppearanceModifiedEventHandler(object sender, LocationEventArgs e);

        /// <summary>Occurs when a location is added.</summary>
        public event LocationAddedEventHandler LocationAddedEvent;

        /// <summary>Occurs when a location is removed.</summary>
        public event LocationRemovedEventHandler LocationRemovedEvent;

        /// <summary>Occurs when a location is renamed.</summary>
        public event LocationRenamedEventHandler LocationRenamedEvent;

        /// <summary>Occurs when a location's appearance changes.</summary>
        public event LocationAppearanceModifiedEventHandler LocationAppearanceModified;

        private readonly Dictionary<string, EventLocation> m_locations = new Dictionary<string, EventLocation>();

        /// <summary>
        /// Initializes a new, empty instance that saves nowhere until <see cref="FileName"/> is set.
        /// </summary>
        public EventLocations()
        {
            this.FileName = "";
        }

        /// <summary>
        /// Gets or sets the file the locations are saved to; empty for none.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets the locations, ordered by name.
        /// </summary>
        public EventLocation[] LocationValues
        {
            get { return m_locations.Values.OrderBy(l => l.Name, StringComparer.CurrentCultureIgnoreCase).ToArray(); }
        }

        /// <summary>
        /// Gets the location with the given name, or null.
        /// </summary>
        public EventLocation GetLocation(string name)
        {
            EventLocation location;
            return name != null && m_locations.TryGetValue(Key(name), out location) ? location : null;
        }

        /// <summary>
        /// Gets whether a location has the given name.
        /// </summary>
        public bool LocationExists(string name)
        {
            return GetLocation(name) != null;
        }

        /// <summary>
        /// Gets the location with the given id, or null.
        /// </summary>
        public EventLocation GetLocationFromId(string id)
        {
            return m_locations.Values.FirstOrDefault(l => l.UID == id);
        }

        /// <summary>
        /// Adds a location unless its name is empty or already used; gives it an id if it has
        /// none.
        /// </summary>
        public void AddLocation(EventLocation location)
        {
            if (location == null || location.Name.Length == 0 || m_locations.ContainsKey(Key(location.Name)))
            {
                return;
            }
            if (string.IsNullOrEmpty(location.UID))
            {
                location.UID = Guid.NewGuid().ToString();
            }
            m_locations.Add(Key(location.Name), location);
            LocationAddedEvent?.Invoke(this, new LocationEventArgs(location));
            Save();
        }

        /// <summary>
        /// Removes the location with the given name.
        /// </summary>
        public void RemoveLocation(string name)
        {
            EventLocation location = GetLocation(name);
            if (location != null)
            {
                m_locations.Remove(Key(name));
                LocationRemovedEvent?.Invoke(this, new LocationRemovedEventArgs(location.Name, location.UID));
                Save();
            }
        }

        /// <summary>
        /// Renames a location unless the new name is taken.
        /// </summary>
        /// <returns>True when renamed.</returns>
        public bool RenameLocation(string oldName, string newName)
        {
            EventLocation location = GetLocation(oldName);
            if (location == null || string.IsNullOrWhiteSpace(newName) ||
                (m_locations.ContainsKey(Key(newName)) && Key(newName) != Key(oldName)))
            {
                return false;
            }
            m_locations.Remove(Key(oldName));
            location.Name = newName;
            m_locations.Add(Key(newName), location);
            LocationRenamedEvent?.Invoke(this, new LocationRenamedEventArgs(oldName, newName, location.UID));
            Save();
            return true;
        }

        /// <summary>
        /// Changes a location's appearance.
        /// </summary>
        public void ModifyLocationAppearance(EventLocation location, AppearanceData appearance)
        {
            location.Appearance = appearance;
            LocationAppearanceModified?.Invoke(this, new LocationEventArgs(location));
            Save();
        }

        /// <summary>
        /// Reads the locations from a file written by <see cref="Save()"/>, replacing the ones
        /// held; the file becomes the one saved to.
        /// </summary>
        /// <returns>False when the file is missing or unreadable.</returns>
        public bool Load(string fileName)
        {
            this.FileName = fileName;
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                LocationFile file;
                using (FileStream stream = File.OpenRead(fileName))
                {
                    file = Serializer.Deserialize<LocationFile>(stream);
                }
                m_locations.Clear();
                foreach (LocationRecord record in file.Locations)
                {
                    EventLocation location = new EventLocation();
                    location.UID = record.UID;
                    location.Name = record.Name;
                    location.Visible = record.Visible;
                    location.Appearance = record.Appearance;
                    if (location.Name.Length > 0 && !m_locations.ContainsKey(Key(location.Name)))
                    {
                        m_locations.Add(Key(location.Name), location);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Saves the locations to <see cref="FileName"/>, if set.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(this.FileName))
            {
                return;
            }
            LocationFile file = new LocationFile();
            foreach (EventLocation location in m_locations.Values)
            {
                file.Locations.Add(new LocationRecord { UID = location.UID, Name = location.Name, Visible = location.Visible, Appearance = location.Appearance });
            }
            using (FileStream stream = File.Create(this.FileName))
            {
                Serializer.Serialize(stream, file);
            }
        }

        private static string Key(string name)
        {
            return name.Trim().ToLowerInvariant();
        }

        /// <summary>
        /// The saved form of the locations file.
        /// </summary>
        [ProtoContract]
        private class LocationFile
        {
            [ProtoMember(1)]
            public List<LocationRecord> Locations { get; set; } = new List<LocationRecord>();
        }

        /// <summary>
        /// The saved form of one location.
        /// </summary>
        [ProtoContract]
        private class LocationRecord
        {
            [ProtoMember(1)]
            public string UID { get; set; } = "";

            [ProtoMember(2)]
            public string Name { get; set; } = "";

            [ProtoMember(3, IsRequired = true)]
            public bool Visible { get; set; } = true;

            [ProtoMember(4)]
            public AppearanceData Appearance { get; set; }
        }
    }
}
