#region Using Directives
using System;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
#endregion
namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls {
    /// <summary>Provides a control for viewing contact information and editing it using a modal data entry dialog box.</summary>
    public partial class ControlContactEditor : LocalizableControl {
        #region SerializableAddressData
        /// <summary>Represents an address using local variables and limited external functionality.</summary>
        [Serializable]
        public class AddressData : ISerializable {
            /// <summary>Gets or sets the street.</summary>
            public string Street { get; set; }
            /// <summary>Gets or sets the city.</summary>
            public string City { get; set; }
            /// <summary>Gets or sets the state or province.</summary>
            public string State { get; set; }
            /// <summary>Gets or sets the zip code.</summary>
            public string ZipCode { get; set; }
            /// <summary>Gets or sets the country.</summary>
            public string Country { get; set; }
            /// <summary>Initializes a new instance of this class.</summary>
            public AddressData() {
                // Empty strings rather than nulls let ToString read Length without further checks.
                this.Street = "";
                this.City = "";
                this.State = "";
                this.ZipCode = "";
                this.Country = "";
            }
            /// <summary>Initializes a new instance of this class from an address object.</summary>
            /// <param name="address">The address object from which to extract its data.</param>
            public AddressData(Data.AddressData address) {
                // The address must not be null. Its null values are copied as empty strings.
                this.Street = address.Street ?? "";
                this.City = address.City ?? "";
                this.State = address.StateProvince ?? "";
                this.ZipCode = address.ZIPPostalCode ?? "";
                this.Country = address.CountryRegion ?? "";
            }
            /// <summary>Implements serialization handling to serialize instances of this class. The context argument is ignored.</summary>
            /// <param name="info">Serialization information.</param>
            /// <param name="context">Ignored. Serialization context.</param>
            [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
            private void GetObjectData(SerializationInfo info, StreamingContext context){
                // These key names are the stored format, so changing one breaks the restoring
                // constructor and any data already saved.
                info.AddValue("Street", this.Street);
                info.AddValue("City", this.City);
                info.AddValue("State", this.State);
                info.AddValue("ZipCode", this.ZipCode);
                info.AddValue("Country", this.Country);
            }
            /// <summary>Implements serialization handling to serialize instances of this class. The context argument is ignored.</summary>
            /// <param name="info">Serialization information.</param>
            /// <param name="context">Ignored. Serialization context.</param>
            /// <remarks>Carries a LinkDemand for the serialization formatter permission.</remarks>
            /// <exception cref="System.ArgumentNullException">The info argument is null.</exception>
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
            void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
                if (info == null) {
                    throw new ArgumentNullException("info");
                }
                else {
                    // The explicit interface member checks for null and then delegates, so the
                    // private helper never receives a null info.
                    GetObjectData(info, context);
                }
            }
            /// <summary>Initializes a new instance of this class from serialized data.</summary>
            /// <param name="info">Serialized data.</param>
            /// <param name="context">Ignored. Serialization context.</param>
            public AddressData(SerializationInfo info, StreamingContext context) {
                // The key names must match those written in GetObjectData. Renaming a key makes
                // GetString throw a SerializationException when reading data stored under the old
                // name.
                this.Street = info.GetString("Street");
                this.City = info.GetString("City");
                this.State = info.GetString("State");
                this.ZipCode = info.GetString("ZipCode");
                this.Country = info.GetString("Country");
            }
            /// <summary>Returns a string containing the address portions typically used for a mailing label.</summary>
            /// <returns>A string containing the address portions typically used for a mailing label.</returns>
            public override string ToString() {
                // print in typical mailing address format, if enough data is available
                string result = string.Empty;
                // All five fields must be non-null here, because Length is read on each one. The
                // default and address constructors guarantee this, but the serialization constructor
                // copies values as they come.
                if (this.Street.Length > 0) { result += this.Street + "\r\n"; }
                if (this.City.Length > 0) {
                    result += this.City;
                    if (this.State.Length > 0) {
                        result += ", " + this.State;
                        // City, state and ZIP go on one line, with two spaces before the ZIP. For
                        // example, "Springfield", "IL" and "62701" give "Springfield, IL  62701".
                        if (this.ZipCode.Length > 0) { result += "  " + this.ZipCode + "\r\n"; } else { result += "\r\n"; }
                    } else if (this.ZipCode.Length > 0) { result += "  " + this.ZipCode + "\r\n"; } else { result += "\r\n"; }
                } else if (this.State.Length > 0) {
                    result += this.State;
                    if (this.ZipCode.Length > 0) { result += "  " + this.ZipCode + "\r\n"; } else { result += "\r\n"; }
                } else if (this.ZipCode.Length > 0) { result += "  " + this.ZipCode + "\r\n"; }
                // The country is the last line and gets no trailing line break.
                if (this.Country.Length > 0) { result += this.Country; }
                // Trim removes the two leading spaces when only the ZIP code is set, and the
                // trailing line break when there is no country. For example, ZipCode "12345" alone
                // becomes "  12345\r\n" and then "12345".
                result = result.Trim();
                return result;
            }
        }
        #endregion
    }
}
