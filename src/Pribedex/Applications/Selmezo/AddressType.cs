/*
 * Declares three address kinds, Home, Work and Other, numbered 0 to 2.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum AddressType
    {
        Home,
        Work,
        Other
    }
}
