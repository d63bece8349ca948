using System;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;
using AllDayEventUIElement = Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement;

namespace Selmezo.Tests
{
    /// <summary>
    /// A task with a start and a due date (no times) is an all-day item over its days, its due
    /// day included, in the day view as in the month view.
    /// </summary>
    public class ViewsDueDayTests
    {
        [Fact]
        public void DateOnlyTask_ShowsInTheDayViewOfItsDueDay()
        {
            DateTime start = new DateTime(2031, 12, 15), due = new DateTime(2031, 12, 17);
            ItemsJobsTests.WithMainForm(main =>
            {
                main.Show();
                // Edit > New Task: "Taxes", start and due "On date" 15 and 17 December.
                ItemsJobsTests.WithDialog<FormTask>(editor =>
                {
                    DesktopTests.Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Taxes";
                    DesktopTests.Field<UltraComboEditor>(editor, "ultraComboEditorStart").Value = "On date";
                    DesktopTests.Field<UltraComboEditor>(editor, "ultraComboEditorDue").Value = "On date";
                    DesktopTests.Field<ControlCalendarCombo>(editor, "controlCalendarComboStartDate").Value = start;
                    DesktopTests.Field<ControlCalendarCombo>(editor, "controlCalendarComboDueDate").Value = due;
                    ItemsJobsTests.Call(editor, "Save");
                }, () => ItemsJobsTests.Call(main, "ProcessItemToolClick", "New Task"));
                Appointment taxes = main.CalendarInfo.Appointments.Cast<Appointment>().Single(a => a.Subject == "Taxes");

                ItemsJobsTests.Call(main, "ProcessViewToolClick", "Day View");
                for (DateTime day = start; day <= due; day = day.AddDays(1))
                {
                    main.GoToDate(day);
                    UltraDayView dayView = main.DayView.DayView;
                    dayView.UIElement.VerifyChildElements(true);
                    Assert.True(dayView.UIElement.GetDescendant(typeof(AllDayEventUIElement), taxes) != null, "No Taxes in the day view of " + day.ToShortDateString());
                }
            });
        }
    }
}
