/*
 * Declares four item kinds numbered 0 to 3, in the same order as DataType.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum ItemType
    {
        EVENT,
        TASK,
        NOTE,
        CONTACT
    }
}
