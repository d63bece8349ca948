/*
 * Declares four sharing permission levels and a struct that pairs a user id with a name.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum SharedPermissionLevel
    {
        Owner,
        Contributor,
        Reader,
        NoAccess
    }

    public struct SharedUser
    {
        public string UserId;
        public string Name;
    }
}
