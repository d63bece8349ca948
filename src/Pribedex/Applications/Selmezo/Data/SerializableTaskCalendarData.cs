using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of a task calendar, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableTaskCalendarData : SerializableData<TaskCalendarData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableTaskCalendarData(TaskCalendarData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableTaskCalendarData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
