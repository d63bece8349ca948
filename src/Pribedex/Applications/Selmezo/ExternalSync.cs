using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Outside calendar services the program can keep calendars in step with.
    /// </summary>
    public enum ExternalSync
    {
        GOOGLE
    }

    /// <summary>
    /// How the program keeps a calendar in step with an outside service.
    /// </summary>
    public enum SyncMethod
    {
        NONE,
        CLOUD
    }

    /// <summary>
    /// The settings of one outside service: how calendars are kept in step and the account id.
    /// </summary>
    public class ExternalSyncSettings
    {
        /// <summary>
        /// Gets or sets how calendars are kept in step; <see cref="SyncMethod.NONE"/> when not at
        /// all.
        /// </summary>
        public SyncMethod Type { get; set; }

        /// <summary>
        /// Gets or sets the account or calendar id at the service.
        /// </summary>
        public string ID { get; set; } = "";
    }
}
