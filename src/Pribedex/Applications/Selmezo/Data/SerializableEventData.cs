using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of an event, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableEventData : SerializableData<EventData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableEventData(EventData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableEventData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
