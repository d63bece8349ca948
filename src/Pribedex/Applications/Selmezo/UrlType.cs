/*
 * Declares five web address kinds, with Profile at 0 and Other at 4.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum UrlType
    {
        Profile,
        Blog,
        HomePage,
        Work,
        Other
    }
}
