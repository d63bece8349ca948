using System;
using System.Net;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A web client whose requests give up after a set time.
    /// </summary>
    public class WebDownload : WebClient
    {
        /// <summary>
        /// Initializes a new instance with the time, in milliseconds, a request may take.
        /// </summary>
        public WebDownload(int timeoutInMilliseconds)
        {
            this.Timeout = timeoutInMilliseconds;
        }

        /// <summary>
        /// Gets or sets the time, in milliseconds, a request may take.
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// Makes a request with the timeout set.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = this.Timeout;
            }
            return request;
        }
    }
}
