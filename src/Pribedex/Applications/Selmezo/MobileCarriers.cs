using System;
using System.Collections.Generic;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Mobile carriers and the e-mail domains of their text-message gateways: a message mailed to
    /// number@domain reaches the phone as a text.
    /// </summary>
    public class MobileCarriers : Dictionary<string, string>
    {
        /// <summary>
        /// Initializes a new instance with the known carriers.
        /// </summary>
        public MobileCarriers() : base(StringComparer.OrdinalIgnoreCase)
        {
            Add("AT&T", "txt.att.net");
            Add("T-Mobile", "tmomail.net");
            Add("Verizon", "vtext.com");
            Add("Sprint", "messaging.sprintpcs.com");
            Add("US Cellular", "email.uscc.net");
            Add("Virgin Mobile", "vmobl.com");
        }

        /// <summary>
        /// Gets the known carriers, each with the gateway template "number@domain".
        /// </summary>
        public List<MobileCarrier> Carriers
        {
            get
            {
                List<MobileCarrier> carriers = new List<MobileCarrier>();
                foreach (KeyValuePair<string, string> carrier in this)
                {
                    carriers.Add(new MobileCarrier(carrier.Key, "number@" + carrier.Value));
                }
                return carriers;
            }
        }

        /// <summary>
        /// Gets the gateway address of a phone number at a carrier; empty when the carrier is not
        /// known.
        /// </summary>
        public string GetGatewayAddress(string carrier, string phoneNumber)
        {
            string domain;
            if (carrier == null || !TryGetValue(carrier, out domain))
            {
                return "";
            }
            string digits = "";
            foreach (char c in phoneNumber ?? "")
            {
                if (char.IsDigit(c))
                {
                    digits += c;
                }
            }
            return digits + "@" + domain;
        }
    }
}
