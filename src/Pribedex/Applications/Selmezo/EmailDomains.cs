/*
 * Holds a fixed table of outgoing mail settings keyed by email domain and looks one up by exact
 * domain name. The constructor fills the list in a set order, and FindInfo walks it from the
 * start, so callers get the first entry whose domain matches, or null. Because the class is a
 * List, callers can also add, remove or reorder entries after construction, and FindInfo sees
 * those changes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Management;
using System.IO.Compression;

namespace Pribedex.Applications.Selmezo
{
    public class EmailDomains : List<EmailDomainInfo>
    {
        /// <summary>
        /// Each entry passes the domain, server host, port and a flag. In this table the flag is
        /// true exactly for the port 465 entries (the Yahoo domains and gmail.com) and false for
        /// the port 25 and 587 ones. Several domains share one server: hotmail.com, live.com,
        /// msn.com and hotmail.co.uk all map to smtp.live.com on 587.
        /// </summary>
        public EmailDomains()
        {
            // DomainName, SmtpServer, SmtpPort
            Add( new EmailDomainInfo("yahoo.com", "smtp.mail.yahoo.com", 465, true) );
            Add( new EmailDomainInfo("yahoo.co.uk", "smtp.mail.yahoo.com", 465, true) );
            Add( new EmailDomainInfo("yahoo.co.in", "smtp.mail.yahoo.com", 465, true) );
            Add( new EmailDomainInfo("yahoo.ca", "smtp.mail.yahoo.com", 465, true) );
            Add( new EmailDomainInfo("hotmail.com", "smtp.live.com", 587, false) );
            Add( new EmailDomainInfo("live.com", "smtp.live.com", 587, false) );
            Add( new EmailDomainInfo("aol.com", "smtp.aol.com", 587, false) );
            Add( new EmailDomainInfo("gmail.com", "smtp.gmail.com", 465, true) );
            Add( new EmailDomainInfo("msn.com", "smtp.live.com", 587, false) );
            Add( new EmailDomainInfo("comcast.net", "smtp.comcast.net", 587, false ) );
            Add( new EmailDomainInfo("hotmail.co.uk", "smtp.live.com", 587, false ) );
            Add( new EmailDomainInfo("pacbell.net", "smtp.pacbell.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("nvbell.net", "smtp.nvbell.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("swbell.net", "smtp.swbell.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("sbcglobal.net", "smtp.sbcglobal.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("snet.net", "smtp.snet.yahoo.com", 25, false) );
            Add( new EmailDomainInfo("ameritech.net", "smtp.ameritech.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("prodigy.net", "smtp.prodigy.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("flash.net", "smtp.flash.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("wans.net", "smtp.wans.yahoo.com", 25, false ) );
            Add( new EmailDomainInfo("bellsouth.net", "mail.bellsouth.net", 25, false) );
            Add( new EmailDomainInfo("verizon.net", "outgoing.verizon.net", 587, false ) );
            Add( new EmailDomainInfo("earthlink.net", "smtpauth.earthlink.net", 587, false ) );
            Add( new EmailDomainInfo("mindspring.com", "smtpauth.earthlink.net", 587, false ) );
            Add( new EmailDomainInfo("onemain.com", "smtpauth.earthlink.net", 587, false ) );
            Add( new EmailDomainInfo("cox.net", "smtp.east.cox.net", 587, false ) );
            Add( new EmailDomainInfo("rediffmail.com", "smtp.rediffmail.com", 25, false) );
            Add( new EmailDomainInfo("btinternet.com", "smtp.btinternet.com", 25, false ) );
            Add( new EmailDomainInfo("charter.net", "smtp.charter.net", 25, false ) );
            Add( new EmailDomainInfo("ntlworld.com", "smtp.ntlworld.com", 25, false ) );
        }

        public EmailDomainInfo FindInfo( string domain )
        {
            EmailDomainInfo result = null;
            try
            {
                foreach( EmailDomainInfo info in this )
                {
                    // String == is ordinal and case-sensitive, so "Gmail.com" finds nothing. A
                    // null domain matches no entry and yields null.
                    if( info.DomainName == domain )
                    {
                        result = info;
                        break;
                    }
                }
            }
            catch( Exception e )
            {
                // The exception goes to ErrorHandler.StackError first, and the bare throw then
                // rethrows it with its original stack trace, so callers still see the failure.
                ErrorHandler.StackError( e );
                throw;
            }

            return result;
        }
    }
}
