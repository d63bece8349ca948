/*
 * Declares three SMS account kinds: mobile carrier, SMS/voice service and other provider.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum SMSAccountType
    {
        MOBILE_CARRIER,
        SMS_VOICE_SERVICE,
        OTHER_PROVIDER
    }
}
