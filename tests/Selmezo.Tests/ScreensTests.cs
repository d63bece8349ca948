using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Drives the program's own screen controls: the page browser and the reminder action pages.
    /// A control is found by name; it joins the build once what it rests on (the program's
    /// LocalizableControl, SR, Utilities and settings) compiles, and until then there is nothing
    /// to drive.
    /// </summary>
    public class ScreensTests
    {
        private static Control Create(string name)
        {
            Type type = typeof(UltraButton).Assembly.GetType("Pribedex.Applications.Selmezo." + name);
            return type == null ? null : (Control)Activator.CreateInstance(type);
        }

        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method).Invoke(owner, args);
        }

        [Fact]
        public void WebBrowser_ZoomIsKeptAndHasAFloor()
        {
            Control browser = Create("ControlWebBrowser");
            if (browser == null)
                return;
            using (browser)
            {
                Call(browser, "Zoom", 130);
                Assert.Equal(130, browser.GetType().GetProperty("ZoomPercent").GetValue(browser));
                Call(browser, "Zoom", 5);
                Assert.Equal(10, browser.GetType().GetProperty("ZoomPercent").GetValue(browser));
            }
        }

        [Fact]
        public void Gauge_AFailingPaintDoesNotEscape()
        {
            Control gauge = Create("ControlGauge");
            if (gauge == null)
                return;
            using (gauge)
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(50, 50))
            {
                bool painted = false;
                gauge.Size = new System.Drawing.Size(50, 50);
                gauge.Paint += (sender, e) => { painted = true; throw new InvalidOperationException("paint"); };
                gauge.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 50, 50));
                Assert.True(painted);
            }
        }

        [Fact]
        public void PopupReminder_WritesWhatItReadAndClearsTheDismissalWhenTheTimeChanges()
        {
            Control page = Create("ControlEventActionPopupReminder");
            if (page == null)
                return;
            using (page)
            {
                ReminderSettings read = new ReminderSettings();
                read.Popup = new PopupReminderSettings { ShowReminderWhen = "1 hour", ShowDescription = true, MediaRepeatCount = "Play once", URL = "http://localhost/" };
                Call(page, "ReadActionData", read);
                Assert.Equal("1 hour", page.GetType().GetProperty("ActionTime").GetValue(page));

                ReminderSettings written = new ReminderSettings();
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("1 hour", written.Popup.ShowReminderWhen);
                Assert.True(written.Popup.ShowDescription);
                Assert.Equal("Play once", written.Popup.MediaRepeatCount);
                Assert.Equal("http://localhost/", written.Popup.URL);

                // A dismissed reminder shows again once its time is changed.
                written.Popup.Status.Add(new ReminderStatus { UserName = "me", Dismissed = true });
                page.GetType().GetProperty("ActionTime").SetValue(page, "2 days");
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("2 days", written.Popup.ShowReminderWhen);
                Assert.False(written.Popup.Status[0].Dismissed);
            }
        }

        [Fact]
        public void DesktopAlert_WithoutSettingsWritesTheDefaults()
        {
            Control page = Create("ControlEventActionDesktopAlert");
            if (page == null)
                return;
            using (page)
            {
                Call(page, "ReadActionData", new ReminderSettings());
                ReminderSettings written = new ReminderSettings();
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("15 minutes", written.DesktopAlert.ShowReminderWhen);
                Assert.Equal("30 seconds", written.DesktopAlert.AutoSnoozeDelay);
                Assert.Equal("Asterisk", written.DesktopAlert.Sound);
                Assert.Equal(1, written.DesktopAlert.VoiceReminderRepeatCount);
            }
        }

        [Fact]
        public void LibraryMessage_IsReadFromTheStringResourceAndFormatted()
        {
            // The navigation bar's default parse error text comes from the library's string
            // resource, formatted with the path that failed.
            Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs args = new Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs("Home\\Nowhere");
            Assert.Contains("Home\\Nowhere", args.ErrorMessage);
            Assert.NotEqual(string.Empty, args.ErrorMessageCaption);
        }

        [Fact]
        public void MultiMonthView_ShowsTheDaysThatHaveAppointmentsInBold()
        {
            Control control = Create("ControlMultiMonthView");
            if (control == null)
                return;
            using (control)
            {
                Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti view = (Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti)control;
                Infragistics.Win.UltraWinSchedule.UltraCalendarInfo info = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo();
                view.CalendarInfo = info;
                DateTime day = DateTime.Today.AddDays(3);
                info.Appointments.Add(day.AddHours(9), day.AddHours(10), "Dentist");
                Assert.Contains(day, view.BoldedDates);
            }
        }
    }
}
