/*
 * Checks that once a snoozed popup reminder is redisplayed from Recent Reminders, that event no
 * longer shows a snoozed state. One reminder check shows the reminder, and it is snoozed for five
 * minutes. A first Recent Reminders window makes the event's POPUP entry active and presses its
 * button through reflection. A second, fresh window is then built, and the event's Reminder column
 * texts are read from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinListView;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Recent Reminders, Redisplay: the reminder shown again is no longer listed as snoozed.
    /// </summary>
    public partial class RemindersTests
    {
        [Fact]
        public void RecentReminders_ARedisplayedReminderIsNoLongerListedAsSnoozed()
        {
            using (Setup setup = new Setup())
            {
                CheckReminders();
                Assert.True(setup.Main.RemindersWindow.Snooze(0, "5 minutes"));
                // The list field is private, so it is read by reflection; the same FieldInfo
                // serves both windows.
                FieldInfo listField = typeof(FormRecentReminders).GetField("ultraListViewRecentReminders", BindingFlags.NonPublic | BindingFlags.Instance);
                using (FormRecentReminders recent = new FormRecentReminders(setup.Main, setup.Main.CalendarInfo))
                {
                    UltraListView list = (UltraListView)listField.GetValue(recent);
                    list.ActiveItem = list.Items.Cast<UltraListViewItem>().First(item => item.Tag == setup.Event && item.Key.Contains("POPUP"));
                    // The user presses Redisplay.
                    typeof(FormRecentReminders).GetMethod("ultraButtonProcess_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(recent, new object[] { null, EventArgs.Empty });
                }
                using (FormRecentReminders recent = new FormRecentReminders(setup.Main, setup.Main.CalendarInfo))
                {
                    List<string> states = ((UltraListView)listField.GetValue(recent)).Items.Cast<UltraListViewItem>()
                        .Where(item => item.Tag == setup.Event).Select(item => Convert.ToString(item.SubItems["Reminder"].Value)).ToList();
                    // Only the text before the first brace is kept, so the match ignores the time
                    // the placeholder would hold: for a text of the form "prefix{0}", "prefix" is
                    // compared.
                    string snoozed = SR.GetString("POPUP_REMINDER_SNOOZED_UNTIL_X").Split('{')[0];
                    // NotEmpty keeps the DoesNotContain check from passing on an empty listing.
                    Assert.NotEmpty(states);
                    Assert.DoesNotContain(states, state => state.StartsWith(snoozed));
                }
            }
        }
    }
}
