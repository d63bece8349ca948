using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of a note calendar, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableNoteCalendarData : SerializableData<NoteCalendarData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableNoteCalendarData(NoteCalendarData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableNoteCalendarData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
