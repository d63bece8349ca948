/*
 * Declares three email address kinds, Home, Work and Other, numbered 0 to 2.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum EmailType
    {
        Home,
        Work,
        Other
    }
}
