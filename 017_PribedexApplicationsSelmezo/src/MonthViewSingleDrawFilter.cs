namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The draw filter of the month view (FormMonthView). The month view's items are coloured by
    /// the same rules as the week view's, so it is the week/month view draw filter under the name
    /// the month view form uses.
    /// </summary>
    public class MonthViewSingleDrawFilter : WeekViewDrawFilter
    {
    }
}
