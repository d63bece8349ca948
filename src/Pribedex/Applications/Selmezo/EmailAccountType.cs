/*
 * Declares three email account kinds, SMTP, WEB and EXCHANGE, numbered 0 to 2.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum EmailAccountType
    {
        SMTP,
        WEB,
        EXCHANGE
    }
}
