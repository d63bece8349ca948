namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Unit of a reminder's snooze interval.
    /// </summary>
    public enum SnoozeIntervalUnits
    {
        Minutes = 0,
        Hours = 1,
        Days = 2,
        Weeks = 3
    }
}
