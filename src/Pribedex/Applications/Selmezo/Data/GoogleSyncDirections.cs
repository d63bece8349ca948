namespace Pribedex.Applications.Selmezo.Data
{
    /// <summary>
    /// Direction of a calendar's synchronisation with an outside calendar service.
    /// </summary>
    public enum GoogleSyncDirections
    {
        TwoWay = 0,
        ToGoogle = 1,
        FromGoogle = 2
    }
}
