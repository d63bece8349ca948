using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// How a task repeats once completed.
    /// </summary>
    [ProtoContract]
    public class TaskRepeatData
    {
        /// <summary>
        /// Values of <see cref="RepeatValueType"/>.
        /// </summary>
        public enum RepeatValueType
        {
            Days,
            Weeks,
            Months,
            Years
        }

        /// <summary>
        /// Gets or sets the repeat type.
        /// </summary>
        [ProtoMember(1)]
        public RepeatValueType RepeatType { get; set; }

        /// <summary>
        /// Gets or sets the repeat value.
        /// </summary>
        [ProtoMember(2)]
        public int RepeatValue { get; set; }

        /// <summary>
        /// Gets or sets the calculate using completion date.
        /// </summary>
        [ProtoMember(3)]
        public bool CalculateUsingCompletionDate { get; set; }
    }
}
