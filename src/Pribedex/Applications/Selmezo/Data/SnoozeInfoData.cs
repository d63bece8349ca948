using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// When and for how long a reminder was snoozed.
    /// </summary>
    [ProtoContract]
    public class SnoozeInfoData
    {
        /// <summary>
        /// Values of <see cref="SnoozeIntervalUnits"/>.
        /// </summary>
        public enum SnoozeIntervalUnits
        {
            Minutes,
            Hours,
            Days,
            Weeks
        }

        /// <summary>
        /// Gets or sets the time snoozed ticks.
        /// </summary>
        [ProtoMember(1)]
        public long TimeSnoozedTicks { get; set; }

        /// <summary>
        /// Gets or sets the snooze interval.
        /// </summary>
        [ProtoMember(2)]
        public int SnoozeInterval { get; set; }

        /// <summary>
        /// Gets or sets the snooze units.
        /// </summary>
        [ProtoMember(3)]
        public SnoozeIntervalUnits SnoozeUnits { get; set; }
    }
}
