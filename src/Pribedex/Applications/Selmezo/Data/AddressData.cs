using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// A postal address.
    /// </summary>
    [ProtoContract]
    public class AddressData
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [ProtoMember(1)]
        public string Type { get; set; } = "";

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        [ProtoMember(2)]
        public string Street { get; set; } = "";

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        [ProtoMember(3)]
        public string City { get; set; } = "";

        /// <summary>
        /// Gets or sets the state province.
        /// </summary>
        [ProtoMember(4)]
        public string StateProvince { get; set; } = "";

        /// <summary>
        /// Gets or sets the zippostal code.
        /// </summary>
        [ProtoMember(5)]
        public string ZIPPostalCode { get; set; } = "";

        /// <summary>
        /// Gets or sets the country region.
        /// </summary>
        [ProtoMember(6)]
        public string CountryRegion { get; set; } = "";
    }
}
