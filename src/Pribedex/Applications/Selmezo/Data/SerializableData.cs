using System;
using System.IO;
using System.Runtime.Serialization;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Holds an item's data in the Tag of an appointment or owner. When the calendar is saved the
    /// data is written as its protobuf bytes, and read back from them when the calendar loads.
    /// </summary>
    /// <typeparam name="T">The protobuf contract held.</typeparam>
    [Serializable]
    public abstract class SerializableData<T> : ISerializable where T : class, new()
    {
        private const string KEY_DATA = "Data";

        /// <summary>
        /// Initializes a new instance holding the given data.
        /// </summary>
        protected SerializableData(T data)
        {
            this.Data = data;
        }

        /// <summary>
        /// Initializes a new instance from saved protobuf bytes.
        /// </summary>
        protected SerializableData(SerializationInfo info, StreamingContext context)
        {
            byte[] bytes = (byte[])info.GetValue(KEY_DATA, typeof(byte[]));
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                this.Data = Serializer.Deserialize<T>(stream);
            }
        }

        /// <summary>
        /// Gets or sets the data held.
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// Writes the data held as protobuf bytes.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this.Data ?? new T());
                info.AddValue(KEY_DATA, stream.ToArray());
            }
        }
    }
}
