/*
 * Opens the real main window, switches it to the day view and checks that GoToDate and
 * GoToTodayNow move the day view's first column to the requested date. The private
 * ProcessViewToolClick is invoked through reflection, with the tool text "Day View", to open the
 * MDI child. FindControl then walks that child's control tree to reach the day view itself. After
 * each navigation the layout is rebuilt before the columns are read.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The views follow the dates the main window goes to.
    /// </summary>
    public class ViewsFollowTests
    {
        /// <summary>
        /// Searches depth-first and returns the first control of type T, checking each child before
        /// its own children; it returns null when none is found.
        /// </summary>
        private static T FindControl<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    return (T)child;
                T found = FindControl<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void GoToDate_MovesTheDayViewToTheDate()
        {
            DateTime date = DateTime.Today.AddDays(40);
            using (FormMain form = new FormMain())
            {
                form.Show();
                try
                {
                    // The method is private, so reflection is used; it throws if the method is
                    // renamed or its signature changes.
                    typeof(FormMain).GetMethod("ProcessViewToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "Day View" });
                    UltraDayView dayView = FindControl<UltraDayView>(form.ActiveMdiChild);

                    form.GoToDate(date);
                    // Rebuilding the child elements first makes InViewColumns reflect the new date
                    // rather than the previous layout.
                    dayView.UIElement.VerifyChildElements(true);
                    Assert.Equal(date, dayView.InViewColumns[0].Date);

                    form.GoToTodayNow();
                    dayView.UIElement.VerifyChildElements(true);
                    Assert.Equal(DateTime.Today, dayView.InViewColumns[0].Date);
                }
                finally
                {
                    // Hiding in finally keeps a failed assertion from leaving the window on
                    // screen.
                    form.Hide();
                }
            }
        }
    }
}
