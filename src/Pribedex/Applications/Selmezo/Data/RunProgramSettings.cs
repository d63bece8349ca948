using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A program run as an item's action.
    /// </summary>
    [ProtoContract]
    public class RunProgramSettings
    {
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        [ProtoMember(1)]
        public string Command { get; set; } = "";

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        [ProtoMember(2)]
        public string Parameters { get; set; } = "";
    }
}
