/*
 * Declares four ways to group calendar items: calendars, categories, priorities and locations.
 */
namespace Pribedex.Applications.Selmezo
{
    public enum CalendarItemViewType
    {
        CALENDARS,
        CATEGORIES,
        PRIORITIES,
        LOCATIONS
    }
}
