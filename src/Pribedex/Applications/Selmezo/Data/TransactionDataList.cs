using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Changes not yet sent to the shared database server.
    /// </summary>
    [ProtoContract]
    public class TransactionDataList
    {
        /// <summary>
        /// Gets or sets the transactions.
        /// </summary>
        [ProtoMember(1)]
        public List<TransactionData> Transactions { get; set; } = new List<TransactionData>();
    }
}
