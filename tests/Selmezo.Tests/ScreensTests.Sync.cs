/*
 * Checks the sync page of the calendar properties window. A new calendar starts with the
 * do-not-sync type ticked, and ticking the subscribe type clears that tick and enables the sync
 * settings tabs. For the run, the test makes error reports silent and points the shared main form
 * at its own window. The finally block restores both and removes the calendar it made.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The calendar properties window's sync page.
    /// </summary>
    public partial class ScreensFormsTests
    {
        [Fact]
        public void CalendarProperties_TickingSubscribeUnticksTheOthersAndOpensItsSettings()
        {
            // Error reports are silenced so that no message can block the test; the old value is
            // kept and put back at the end.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                // A GUID in the name keeps this calendar apart from any that other tests in the
                // same run leave behind.
                Owner calendar = main.CreateNewCalendar("Calendar " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    using (FormCalendarProperties form = new FormCalendarProperties(main, calendar))
                    {
                        form.Show();
                        UltraListView types = Field<UltraListView>(form, "ultraListViewSyncType");
                        Assert.Equal(CheckState.Checked, types.Items[FormCalendarProperties.SYNC_DO_NOT_SYNC].CheckState);

                        // The hidden Exchange type is unticked with the others.
                        types.Items[FormCalendarProperties.SYNC_SUBSCRIBE].CheckState = CheckState.Checked;

                        Assert.Equal(CheckState.Unchecked, types.Items[FormCalendarProperties.SYNC_DO_NOT_SYNC].CheckState);
                        Assert.True(Field<UltraTabControl>(form, "ultraTabControlSync").Enabled);
                    }
                }
                finally
                {
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }
    }
}
