// The year or timeline view, or a list, in front at exit is in front again after a restart.
using System;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class MainActiveWindowTests
    {
        /// <summary>
        /// Runs once per menu command: it opens a main window, brings one view or list to the front
        /// through its menu item and restarts, then checks that a fresh main window shows the same
        /// kind of child in front.
        /// </summary>
        [Theory]
        [InlineData("Year View")]
        [InlineData("Timeline View")]
        [InlineData("Event List")]
        [InlineData("Task List")]
        [InlineData("Note List")]
        [InlineData("Contact List")]
        public void WindowInFrontAtExit_IsInFrontAfterARestart(string command)
        {
            // Snapshots all nine view-active settings, since the click and the restart may change
            // them and later tests must start from the same settings.
            bool day = ProgramSettings.DayViewIsActive, week = ProgramSettings.WeekViewIsActive, month = ProgramSettings.MonthViewIsActive;
            bool year = ProgramSettings.YearViewIsActive, timeline = ProgramSettings.TimelineViewIsActive;
            bool events = ProgramSettings.EventListViewIsActive, tasks = ProgramSettings.TaskListViewIsActive;
            bool notes = ProgramSettings.NoteListViewIsActive, contacts = ProgramSettings.ContactListViewIsActive;
            try
            {
                Type inFront = null;
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    SearchTests.FindMenuItem(main, command).PerformClick();
                    // Lets the messages from the click be handled, so the chosen child is active
                    // before ActiveMdiChild is read.
                    Application.DoEvents();
                    // Keeps the type rather than the window, because the second main window holds
                    // new child instances.
                    inFront = main.ActiveMdiChild.GetType();
                    ViewsRestartTests.Restart(main);
                });
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    Application.DoEvents();
                    // The null check comes first, so a missing child fails with the message below
                    // rather than a NullReferenceException.
                    Assert.True(main.ActiveMdiChild != null && main.ActiveMdiChild.GetType() == inFront,
                        command + " is not in front after a restart (" + main.ActiveMdiChild?.Text + " is)");
                });
            }
            finally
            {
                ProgramSettings.DayViewIsActive = day;
                ProgramSettings.WeekViewIsActive = week;
                ProgramSettings.MonthViewIsActive = month;
                ProgramSettings.YearViewIsActive = year;
                ProgramSettings.TimelineViewIsActive = timeline;
                ProgramSettings.EventListViewIsActive = events;
                ProgramSettings.TaskListViewIsActive = tasks;
                ProgramSettings.NoteListViewIsActive = notes;
                ProgramSettings.ContactListViewIsActive = contacts;
            }
        }
    }
}
