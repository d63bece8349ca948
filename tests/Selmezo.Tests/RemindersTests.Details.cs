/*
 * Checks that the popup reminder window shows and plays what an event's popup options ask for. It
 * also checks that a sound set to play three times can be cut short without a logged error. Both
 * tests make their own files in the temp folder, a picture and a WAV built by WriteSound, and
 * delete them in finally blocks. Private members of FormReminders, the sound player field and the
 * three-times play method, are read and called by reflection. Logged errors are caught by a trace
 * listener added around the call under test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The popup reminder window shows what the event's popup reminder options ask for: the
    /// description (when Show description is ticked), the picture, a link to the web page, and plays
    /// the sound until the reminder leaves the window.
    /// </summary>
    public partial class RemindersTests
    {
        private static IEnumerable<Control> ShownControls(Control parent)
        {
            // Collects visible controls recursively, each parent before its children. Children of
            // a hidden control are never visited, because the hidden parent is filtered out first.
            return parent.Controls.Cast<Control>().Where(c => c.Visible).SelectMany(c => new[] { c }.Concat(ShownControls(c)));
        }

        /// <summary>
        /// Writes a temporary WAV file of the given number of samples, 8000 a second.
        /// </summary>
        private static string WriteSound(int samples)
        {
            string sound = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            using (BinaryWriter wav = new BinaryWriter(File.Create(sound)))
            {
                wav.Write(new[] { 'R', 'I', 'F', 'F' });
                // The RIFF size counts the rest of the file after this field: 36 header bytes plus
                // one byte per sample, e.g. 40 for 4 samples.
                wav.Write(36 + samples);
                wav.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                // The format fields are written as five ints, each turned into bytes by
                // BitConverter.
                wav.Write(new int[] { 16, 0x10001, 8000, 8000, 0x80001 }.SelectMany(BitConverter.GetBytes).ToArray());
                wav.Write(new[] { 'd', 'a', 't', 'a' });
                // The data chunk size equals the sample count, at one byte per sample.
                wav.Write(samples);
                // Each sample is a sine around 128 with amplitude 60, so values stay between 68
                // and 188 and fit in a byte. For example, sample 0 is 128.
                wav.Write(Enumerable.Range(0, samples).Select(i => (byte)(128 + 60 * Math.Sin(i / 3.0))).ToArray());
            }
            return sound;
        }

        [Fact]
        public void PopupReminder_ShowsTheDescriptionPictureAndWebPageAndPlaysTheSoundUntilDismissed()
        {
            string picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            string sound = WriteSound(4);
            using (Bitmap bitmap = new Bitmap(4, 4))
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            FieldInfo playing = typeof(FormReminders).GetField("m_soundPlayer", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                using (Setup setup = new Setup())
                {
                    // With this setting both due events share one reminder window, which is why
                    // Reminders holds them together.
                    ProgramSettings.ReminderWindowCombine = true;
                    setup.Event.Description = "Bring the card";
                    EventData data = Utilities.GetEventData(setup.Event);
                    data.Reminder.Popup.ShowDescription = true;
                    data.Reminder.Popup.PicturePath = picture;
                    data.Reminder.Popup.URL = "http://example.invalid/dentist";
                    data.Reminder.Popup.MediaPath = sound;
                    data.Reminder.Popup.MediaRepeatCount = "Play unlimited";
                    // The changed options are written back into the event's Tag as new
                    // SerializableEventData.
                    setup.Event.Tag = new SerializableEventData(data);
                    Appointment second = setup.AddDueEvent("Plumber", 12);
                    second.Description = "Fix the sink";
                    CheckReminders();
                    FormReminders window = setup.Main.RemindersWindow;
                    // The setup's event comes second in this list, yet the detail controls checked
                    // below show its description, picture and link.
                    Assert.Equal(new List<Appointment> { second, setup.Event }, window.Reminders);
                    List<Control> shown = ShownControls(window).ToList();
                    Assert.Equal("Bring the card", shown.OfType<TextBox>().Single(box => box.Multiline).Text);
                    Assert.NotNull(shown.OfType<PictureBox>().Single().Image);
                    LinkLabel link = shown.OfType<LinkLabel>().Single();
                    Assert.Equal("http://example.invalid/dentist", link.Text);
                    // While the reminder is shown, the window's private sound player must point at
                    // the written WAV file.
                    Assert.Equal(sound, ((System.Media.SoundPlayer)playing.GetValue(window)).SoundLocation);

                    // The user clicks the link: no browser here, so the open call's error reaches the error handler.
                    using (System.Diagnostics.TextWriterTraceListener traced = new System.Diagnostics.TextWriterTraceListener(new StringWriter()))
                    {
                        System.Diagnostics.Trace.Listeners.Add(traced);
                        // OnLinkClicked is protected, so it is called by reflection to run the
                        // window's click handler without a real mouse click. The failure to open
                        // the address is expected in the trace, written through the error handler.
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                        System.Diagnostics.Trace.Listeners.Remove(traced);
                        traced.Flush();
                        Assert.Contains("Selmezo: Win32Exception", traced.Writer.ToString());
                    }

                    // Dismissed: its sound stops; the plumber's reminder, without Show description, shows no description.
                    window.Dismiss(1);
                    Assert.Equal(new List<Appointment> { second }, window.Reminders);
                    Assert.Null(playing.GetValue(window));
                    shown = ShownControls(window).ToList();
                    Assert.Empty(shown.OfType<TextBox>().Where(box => box.Multiline));
                    Assert.Empty(shown.OfType<PictureBox>());
                }
            }
            finally
            {
                File.Delete(picture);
                File.Delete(sound);
            }
        }

        [Fact]
        public void PopupReminder_QuittingWhileTheSoundPlaysThreeTimesShowsNoError()
        {
            // Four seconds of sound, so that each play lasts while the program quits.
            string sound = WriteSound(32000);
            try
            {
                using (Setup setup = new Setup())
                {
                    EventData data = Utilities.GetEventData(setup.Event);
                    data.Reminder.Popup.MediaPath = sound;
                    data.Reminder.Popup.MediaRepeatCount = "Play 3 times";
                    setup.Event.Tag = new SerializableEventData(data);
                    CheckReminders();
                    FormReminders window = setup.Main.RemindersWindow;
                    // The window must have created a player for the WAV file before the play
                    // method is driven by hand.
                    object player = typeof(FormReminders).GetField("m_soundPlayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                    Assert.NotNull(player);

                    // Quitting aborts the thread that plays the sound, while it plays.
                    using (System.Diagnostics.TextWriterTraceListener traced = new System.Diagnostics.TextWriterTraceListener(new StringWriter()))
                    {
                        System.Diagnostics.Trace.Listeners.Add(traced);
                        MethodInfo play = typeof(FormReminders).GetMethod("PlayThreeTimes", BindingFlags.NonPublic | BindingFlags.Instance);
                        // PlayThreeTimes is private and takes the player as its only argument. It
                        // runs on its own thread, so that thread can be aborted mid-play.
                        System.Threading.Thread thread = new System.Threading.Thread(() => play.Invoke(window, new[] { player }));
                        thread.Start();
                        // Half a second into a four-second sound, the first play is still running,
                        // so the thread must be alive when it is aborted.
                        System.Threading.Thread.Sleep(500);
                        Assert.True(thread.IsAlive);
                        // Abort raises ThreadAbortException inside the play method. The thread
                        // must end within five seconds, and the trace must not mention the
                        // exception.
                        thread.Abort();
                        Assert.True(thread.Join(5000));
                        System.Diagnostics.Trace.Listeners.Remove(traced);
                        traced.Flush();
                        Assert.DoesNotContain("ThreadAbortException", traced.Writer.ToString());
                    }
                }
            }
            finally
            {
                File.Delete(sound);
            }
        }
    }
}
