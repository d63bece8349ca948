/*
 * Extends MailKit's SMTP client with a Tag holding arbitrary caller data.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Smtp;

namespace Pribedex.Applications.Selmezo
{
  public class SmtpClientEx : SmtpClient
  {
    public object Tag { get; set; }
  }
}
