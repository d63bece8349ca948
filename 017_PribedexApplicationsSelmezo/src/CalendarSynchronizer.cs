using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Keeps calendars in step with files and servers outside the program: publishing a calendar
    /// to its destination, subscribing to (importing) a calendar from its source, and syncing
    /// with an outside calendar service. Progress is reported through
    /// <see cref="CurrentPercentCompleteChangeEvent"/>.
    /// </summary>
    public partial class CalendarSynchronizer
    {
    }
}
