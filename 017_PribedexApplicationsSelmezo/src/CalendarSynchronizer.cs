namespace Pribedex.Applications.Selmezo
{
    public class CalendarSynchronizer
    {
    }
}
