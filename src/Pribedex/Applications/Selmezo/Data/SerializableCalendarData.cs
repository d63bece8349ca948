using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of an event calendar, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableCalendarData : SerializableData<CalendarData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableCalendarData(CalendarData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableCalendarData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
