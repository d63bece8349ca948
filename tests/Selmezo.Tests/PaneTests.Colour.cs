/*
 * Sets a calendar's colour to orange through its properties window, driven by reflection, and
 * checks where the colour shows. A shared helper, also used by PaneColourSeriesTests, selects the
 * calendar, starts a timer that answers the window, then runs the properties command. The tests
 * check the event and the pane node. They also check the colour after saving and reloading in a
 * second main form, and look for orange pixels on the node's drawn row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A colour chosen in a calendar's properties shows on its events and in the calendar pane,
    /// and is kept.
    /// </summary>
    public class PaneColourTests
    {
        /// <summary>
        /// Binding flags for reading the forms' private controls and handlers by name.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Selects the calendar in the pane, opens its properties (Calendar Properties) and chooses
        /// orange there, then OK; the timer answers the dialog.
        /// </summary>
        internal static void ChooseOrangeInCalendarProperties(FormMain main, Owner calendar, Timer timer)
        {
            main.UpdateCalendarList();
            ((UltraTree)typeof(ControlCalendarItems).GetField("ultraTreeCalendars", ANY).GetValue(main.ControlCalendarItems)).SelectedNodes.Clear();
            main.ControlCalendarItems.SelectedCalendar = calendar;
            // A Windows Forms timer ticks on the UI thread, so this handler runs while a message
            // loop pumps, including while the command invoked below waits on the window. It polls
            // every Interval until a visible FormCalendarProperties exists. It stops the timer so
            // it answers only once, then sets the colour before calling the OK handler.
            timer.Tick += delegate
            {
                FormCalendarProperties form = Application.OpenForms.OfType<FormCalendarProperties>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                object properties = typeof(FormCalendarProperties).GetField("controlAppearanceProperties", ANY).GetValue(form);
                ((ControlColorPicker)typeof(ControlAppearanceProperties).GetField("controlColorPickerBack1", ANY).GetValue(properties)).CurrentColor = Color.Orange;
                typeof(FormCalendarProperties).GetMethod("ultraButtonOK_Click", ANY).Invoke(form, new object[] { form, EventArgs.Empty });
            };
            timer.Start();
            typeof(FormMain).GetMethod("ProcessItemToolClick", ANY).Invoke(main, new object[] { "Calendar Properties" });
        }

        [Fact]
        public void CalendarPropertiesColourShowsOnItsEventsAndInThePaneAndIsKept()
        {
            TestLanguage.UseEnglish();
            string name = "Colour " + Guid.NewGuid().ToString("N");
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                using (Timer timer = new Timer { Interval = 50 })
                {
                    Utilities.MainForm = main;
                    Owner calendar = main.CreateNewCalendar(name, string.Empty, false, false, false);
                    // Once saving succeeds the calendar is left in place for the second form to
                    // load, so cleanup moves there.
                    bool saved = false;
                    try
                    {
                        Appointment appointment = main.CreateNewEvent(calendar);
                        main.CalendarInfo.Appointments.Add(appointment);
                        // The calendar is the one selected (clicked) in the pane.
                        ChooseOrangeInCalendarProperties(main, calendar, timer);

                        Assert.Equal(Color.Orange, appointment.Appearance.BackColor);
                        Assert.Equal(Color.Orange, main.ControlCalendarItems.GetCalendarNode(calendar).Override.NodeAppearance.BackColor);
                        main.SaveSettingsAndData();
                        saved = true;
                    }
                    finally
                    {
                        if (!saved)
                            main.DeleteCalendar(calendar, false, true);
                    }
                }
                using (FormMain second = new FormMain())
                {
                    // The unique name finds this run's calendar among those the second form
                    // loaded. It is deleted before the assertion so it is removed even when the
                    // colour check fails.
                    Owner calendar = second.GetCalendar(name);
                    second.DeleteCalendar(calendar, false, true);
                    Assert.Equal(Color.Orange, calendar.HeaderAppearance.BackColor);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
            }
        }

        [Fact]
        public void CalendarNodeIsDrawnInItsCalendarsColour()
        {
            using (FormMain main = new FormMain())
            {
                Owner calendar = main.CreateNewCalendar("Drawn " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    main.Show();
                    UltraTree tree = (UltraTree)typeof(ControlCalendarItems).GetField("ultraTreeCalendars", ANY).GetValue(main.ControlCalendarItems);
                    bool redrawn = false;
                    tree.Invalidated += delegate { redrawn = true; };
                    calendar.HeaderAppearance.BackColor = Color.Orange;
                    main.ControlCalendarItems.UpdateCalendarAppearance(calendar);
                    Assert.True(redrawn, "the tree is drawn again in the new colour");
                    // A tall tree keeps the calendar's row inside the drawn area.
                    tree.Size = new Size(200, 2000);
                    using (Bitmap bitmap = new Bitmap(tree.Width, tree.Height))
                    {
                        tree.DrawToBitmap(bitmap, new Rectangle(0, 0, tree.Width, tree.Height));
                        Rectangle row = main.ControlCalendarItems.GetCalendarNode(calendar).Bounds;
                        // Scans the pixel row through the middle of the node's bounds for any
                        // pixel whose ARGB equals orange.
                        Assert.Contains(Enumerable.Range(0, tree.Width), x => bitmap.GetPixel(x, row.Y + row.Height / 2).ToArgb() == Color.Orange.ToArgb());
                    }
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, true);
                    main.Hide();
                }
            }
        }
    }
}
