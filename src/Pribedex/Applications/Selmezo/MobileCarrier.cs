namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A mobile carrier and the address template of its text-message gateway; the template holds
    /// the placeholder "number" (or "username") that the contact's phone number (or user name)
    /// replaces.
    /// </summary>
    public class MobileCarrier
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="carrierName">The name of the carrier.</param>
        /// <param name="carrierGateway">The gateway address template, e.g. "number@vtext.com".</param>
        public MobileCarrier(string carrierName, string carrierGateway)
        {
            CarrierName = carrierName ?? "";
            CarrierGateway = carrierGateway ?? "";
        }

        /// <summary>
        /// Gets the name of the carrier.
        /// </summary>
        public string CarrierName { get; private set; }

        /// <summary>
        /// Gets the gateway address template.
        /// </summary>
        public string CarrierGateway { get; private set; }

        /// <summary>
        /// Returns the carrier name.
        /// </summary>
        public override string ToString()
        {
            return CarrierName;
        }
    }
}
