using System;
using System.Runtime.Serialization;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// The data of a task, kept in the Tag of its appointment or owner.
    /// </summary>
    [Serializable]
    public class SerializableTaskData : SerializableData<TaskData>
    {
        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        public SerializableTaskData(TaskData data) : base(data)
        {
        }

        /// <summary>
        /// Initializes a new instance from saved data.
        /// </summary>
        protected SerializableTaskData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
