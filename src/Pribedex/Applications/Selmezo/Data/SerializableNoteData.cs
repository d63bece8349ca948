using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of a note, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableNoteData : SerializableData<NoteData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableNoteData(NoteData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableNoteData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
