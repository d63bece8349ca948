/*
 * Declares nine phone number kinds, with Mobile at 0 and Other at 8.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum PhoneType
    {
        Mobile,
        Home,
        Work,
        Main,
        WorkFax,
        HomeFax,
        GoogleVoice,
        Pager,
        Other
    }
}
