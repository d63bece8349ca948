using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The outgoing mail server of a well-known mail provider, found by the domain of an address.
    /// </summary>
    public class EmailDomainInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailDomainInfo"/> class.
        /// </summary>
        /// <param name="domainName">The domain of the provider's addresses, e.g. "yahoo.com".</param>
        /// <param name="smtpServer">The provider's outgoing (SMTP) server.</param>
        /// <param name="port">The server's port.</param>
        /// <param name="useSSL">True when the server needs a secure connection.</param>
        public EmailDomainInfo(string domainName, string smtpServer, int port, bool useSSL)
        {
            this.DomainName = domainName;
            this.SmtpServer = smtpServer;
            this.Port = port;
            this.UseSSL = useSSL;
        }

        /// <summary>
        /// Gets the domain of the provider's addresses.
        /// </summary>
        public string DomainName { get; private set; }

        /// <summary>
        /// Gets the provider's outgoing (SMTP) server.
        /// </summary>
        public string SmtpServer { get; private set; }

        /// <summary>
        /// Gets the server's port.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the server needs a secure connection.
        /// </summary>
        public bool UseSSL { get; private set; }
    }
}
