using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The popup reminder window: a list of the events and tasks whose reminder is due, with
    /// their start times; a reminder is snoozed for the chosen length, dismissed from the list (one or
    /// all), or its event or task opened.
    /// The editors show it on a throwaway appointment as a preview (<see cref="PreviewAppointment"/>):
    /// then nothing is written back.
    /// </summary>
    public class FormReminders : LocalizableForm
    {
        /// <summary>The snooze lengths offered.</summary>
        private static readonly string[] SNOOZE_CHOICES = { "1 minute", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 hour", "2 hours", "4 hours", "1 day", "1 week" };

        private UltraCalendarInfo m_calendarInfo;
        private Appointment m_previewAppointment;
        private readonly List<Appointment> m_reminders = new List<Appointment>();
        private readonly List<int> m_reminderIndexes = new List<int>();
        private readonly ListBox m_listBox = new ListBox();
        private readonly Label m_labelSnooze = new Label();
        private readonly ComboBox m_comboSnooze = new ComboBox();
        private readonly Button m_buttonSnooze = new Button();
        private readonly Button m_buttonDismiss = new Button();
        private readonly Button m_buttonDismissAll = new Button();
        private readonly Button m_buttonOpen = new Button();
        private readonly Button m_buttonClose = new Button();
        private readonly Panel m_panelDetails = new Panel();
        private readonly TextBox m_textBoxDescription = new TextBox();
        private readonly PictureBox m_pictureBox = new PictureBox();
        private readonly LinkLabel m_linkLabelWebPage = new LinkLabel();
        private System.Media.SoundPlayer m_soundPlayer;
        private Appointment m_soundAppointment;

        /// <summary>
        /// Creates the window with its list, the snooze choice and the buttons.
        /// </summary>
        public FormReminders()
        {
            Text = "Reminders";
            ClientSize = new Size(440, 250);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = ProgramSettings.PopupReminderWindowTopMost;
            m_listBox.SetBounds(8, 8, 424, 170);
            m_listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_labelSnooze.Text = "Snooze for:";
            m_labelSnooze.SetBounds(8, 189, 80, 20);
            m_labelSnooze.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_comboSnooze.Items.AddRange(SNOOZE_CHOICES);
            m_comboSnooze.Text = ProgramSettings.DefaultSnoozeTime;
            m_comboSnooze.SetBounds(90, 186, 120, 24);
            m_comboSnooze.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonSnooze.Text = "Snooze";
            m_buttonSnooze.SetBounds(216, 185, 90, 26);
            m_buttonSnooze.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonSnooze.Click += delegate { Snooze(m_listBox.SelectedIndex, m_comboSnooze.Text); };
            m_buttonDismiss.Text = "Dismiss";
            m_buttonDismiss.SetBounds(8, 216, 90, 26);
            m_buttonDismiss.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonDismiss.Click += delegate { Dismiss(m_listBox.SelectedIndex); };
            m_buttonDismissAll.Text = "Dismiss All";
            m_buttonDismissAll.SetBounds(104, 216, 90, 26);
            m_buttonDismissAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonDismissAll.Click += delegate { DismissAll(); };
            m_buttonOpen.Text = "Open";
            m_buttonOpen.SetBounds(200, 216, 90, 26);
            m_buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonOpen.Click += delegate { OpenItem(m_listBox.SelectedIndex); };
            m_listBox.DoubleClick += delegate { OpenItem(m_listBox.SelectedIndex); };
            m_buttonClose.Text = "Close";
            m_buttonClose.SetBounds(342, 216, 90, 26);
            m_buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_buttonClose.Click += delegate { Close(); };
            // The selected reminder's description, picture and web page show below the list.
            m_panelDetails.SetBounds(8, 88, 424, 90);
            m_panelDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_panelDetails.Visible = false;
            m_textBoxDescription.Multiline = true;
            m_textBoxDescription.ReadOnly = true;
            m_textBoxDescription.ScrollBars = ScrollBars.Vertical;
            m_textBoxDescription.Dock = DockStyle.Fill;
            m_linkLabelWebPage.Dock = DockStyle.Bottom;
            m_linkLabelWebPage.LinkClicked += delegate { OpenWebPage(); };
            m_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            m_pictureBox.Width = 90;
            m_pictureBox.Dock = DockStyle.Left;
            m_panelDetails.Controls.Add(m_textBoxDescription);
            m_panelDetails.Controls.Add(m_linkLabelWebPage);
            m_panelDetails.Controls.Add(m_pictureBox);
            m_listBox.SelectedIndexChanged += delegate { ShowDetails(m_listBox, m_listBox.SelectedIndex); };
            FormClosed += delegate { StopSound(); };
            Controls.Add(m_panelDetails);
            Controls.Add(m_listBox);
            Controls.Add(m_labelSnooze);
            Controls.Add(m_comboSnooze);
            Controls.Add(m_buttonSnooze);
            Controls.Add(m_buttonDismiss);
            Controls.Add(m_buttonDismissAll);
            Controls.Add(m_buttonOpen);
            Controls.Add(m_buttonClose);
            InitializeStrings();
        }

        /// <summary>
        /// Sets the window's texts in the current language.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (!SR.IsInitialized)
                return;
            m_buttonClose.Text = SR.GetString("CLOSE");
        }

        /// <summary>Gets or sets the calendar data the reminders belong to.</summary>
        public UltraCalendarInfo CalendarInfo
        {
            get { return m_calendarInfo; }
            set { m_calendarInfo = value; }
        }

        /// <summary>Gets or sets the appointment shown as a preview (nothing is written back for it).</summary>
        public Appointment PreviewAppointment
        {
            get { return m_previewAppointment; }
            set { m_previewAppointment = value; }
        }

        /// <summary>Gets the appointments whose reminders the window lists.</summary>
        public List<Appointment> Reminders
        {
            get { return m_reminders; }
        }

        /// <summary>Gets or sets the chosen snooze length ("5 minutes").</summary>
        public string SnoozeChoice
        {
            get { return m_comboSnooze.Text; }
            set { m_comboSnooze.Text = value; }
        }

        /// <summary>
        /// Adds the reminder of an appointment to the list (once per appointment) and selects it.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the appointment's reminder.</param>
        public void AddReminder(Appointment appointment, int reminderIndex)
        {
            if (appointment == null || m_reminders.Contains(appointment))
                return;
            m_reminders.Add(appointment);
            m_reminderIndexes.Add(Math.Max(0, reminderIndex));
            m_listBox.Items.Add(appointment.Subject + "  -  " + appointment.StartDateTime.ToString("g"));
            m_listBox.SelectedIndex = m_listBox.Items.Count - 1;
        }

        /// <summary>
        /// Takes a reminder off the list without changing it (the item was edited or deleted).
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        public void RemoveReminder(Appointment appointment)
        {
            int index = m_reminders.IndexOf(appointment);
            if (index >= 0)
                RemoveAt(index);
        }

        /// <summary>
        /// Dismisses a reminder: it is written back as dismissed for the user (not for a preview)
        /// and leaves the list; the window closes when none is left.
        /// </summary>
        /// <param name="index">The index of the reminder in the list.</param>
        public void Dismiss(int index)
        {
            if (index < 0 || index >= m_reminders.Count)
                return;
            if (m_previewAppointment == null && Utilities.MainForm != null)
                Utilities.MainForm.DismissReminder(m_reminders[index], false, m_reminderIndexes[index]);
            RemoveAt(index);
        }

        /// <summary>
        /// Dismisses every reminder of the list (the window then closes).
        /// </summary>
        public void DismissAll()
        {
            for (int index = m_reminders.Count - 1; index >= 0; index--)
                Dismiss(index);
        }

        /// <summary>
        /// Opens the event or task of a reminder in its editor (not for a preview).
        /// </summary>
        /// <param name="index">The index of the reminder in the list.</param>
        public void OpenItem(int index)
        {
            if (index < 0 || index >= m_reminders.Count || m_previewAppointment != null || Utilities.MainForm == null)
                return;
            Appointment appointment = m_reminders[index];
            if (appointment.Tag is SerializableTaskData)
            {
                using (FormTask editor = new FormTask(Utilities.MainForm, appointment, true))
                    editor.ShowDialog(this);
            }
            else
            {
                Utilities.MainForm.OpenEvent(appointment, true, "");
            }
        }

        /// <summary>
        /// Snoozes a reminder for a length of time ("5 minutes"): it is written back as snoozed for
        /// the user (not for a preview) and leaves the list, to show again when the snooze ends. When
        /// the snooze ends after the item starts (a task: is due), the user is warned first if the
        /// options ask for it, and can keep the reminder.
        /// </summary>
        /// <param name="index">The index of the reminder in the list.</param>
        /// <param name="snoozeLength">The snooze length.</param>
        /// <returns>True when the reminder was snoozed.</returns>
        public bool Snooze(int index, string snoozeLength)
        {
            TimeSpan length = TimeSpan.Zero;
            if (index < 0 || index >= m_reminders.Count || !Utilities.StringToTimespan(DateTime.Now, snoozeLength, ref length) || length <= TimeSpan.Zero)
                return false;
            Appointment appointment = m_reminders[index];
            DateTime until = DateTime.Now + length;
            DateTime due = appointment.Tag is SerializableTaskData ? appointment.EndDateTime : appointment.StartDateTime;
            if (ProgramSettings.WarnWhenSnoozePastStartTime && DateTime.Now < due && until > due)
            {
                using (FormSnoozeWarning warning = new FormSnoozeWarning(until, appointment))
                {
                    if (warning.ShowDialog(this) != DialogResult.OK)
                        return false;
                }
            }
            if (m_previewAppointment == null && Utilities.MainForm != null)
                Utilities.MainForm.SnoozeReminder(appointment, false, m_reminderIndexes[index], length, snoozeLength);
            RemoveAt(index);
            return true;
        }

        private void RemoveAt(int index)
        {
            if (m_reminders[index] == m_soundAppointment)
                StopSound();
            m_reminders.RemoveAt(index);
            m_reminderIndexes.RemoveAt(index);
            m_listBox.Items.RemoveAt(index);
            if (m_listBox.Items.Count > 0)
                m_listBox.SelectedIndex = Math.Min(index, m_listBox.Items.Count - 1);
            if (m_reminders.Count == 0)
                Close();
        }

        /// <summary>
        /// Shows the popup reminder options of the selected reminder: its description (when Show
        /// description is ticked), its picture and a link to its web page, below the list, which
        /// makes room for them; the window takes the size kept for a picture or for the details
        /// where one is set. Its sound plays as often as chosen, in place of another's.
        /// </summary>
        /// <param name="list">The list of reminders.</param>
        /// <param name="index">The index of the selected reminder in the list.</param>
        private void ShowDetails(Control list, int index)
        {
            try
            {
                Appointment appointment = index >= 0 && index < m_reminders.Count ? m_reminders[index] : null;
                PopupReminderSettings popup = appointment == null ? null : GetPopupSettings(appointment, m_reminderIndexes[index]);
                bool description = popup != null && popup.ShowDescription && !string.IsNullOrEmpty(appointment.Description);
                bool picture = popup != null && !string.IsNullOrEmpty(popup.PicturePath) && File.Exists(popup.PicturePath);
                bool webPage = popup != null && !string.IsNullOrEmpty(popup.URL);
                m_textBoxDescription.Text = description ? appointment.Description : "";
                m_textBoxDescription.Visible = description;
                if (m_pictureBox.Image != null)
                    m_pictureBox.Image.Dispose();
                m_pictureBox.Image = picture ? new Bitmap(popup.PicturePath) : null;
                m_pictureBox.Visible = picture;
                m_linkLabelWebPage.Text = webPage ? popup.URL : "";
                m_linkLabelWebPage.Visible = webPage;
                bool details = description || picture || webPage;
                m_panelDetails.Visible = details;
                m_panelDetails.TabIndex = list.TabIndex + 1;
                // With details the list keeps its height and they take the room the window gains.
                list.Anchor = details ? AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                list.Height = (details ? m_panelDetails.Top - 6 : m_panelDetails.Bottom) - list.Top;
                int width = picture ? ProgramSettings.ReminderWindowWidthPicture : details ? ProgramSettings.ReminderWindowWidthDetails : 0;
                int height = picture ? ProgramSettings.ReminderWindowHeightPicture : details ? ProgramSettings.ReminderWindowHeightDetails : 0;
                if (width > 0)
                    Width = width;
                if (height > 0)
                    Height = height;
                if (popup != null && appointment != m_soundAppointment && !string.IsNullOrEmpty(popup.MediaPath) && File.Exists(popup.MediaPath))
                    PlaySound(appointment, popup.MediaPath, popup.MediaRepeatCount);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Gets the popup reminder options of an event or task (null when it has none).
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="reminderIndex">The number of the appointment's reminder.</param>
        private static PopupReminderSettings GetPopupSettings(Appointment appointment, int reminderIndex)
        {
            ReminderSettings reminder = null;
            if (appointment.Tag is SerializableTaskData)
                reminder = Utilities.GetTaskData(appointment).Reminder;
            else if (appointment.Tag is SerializableEventData)
                reminder = Utilities.GetEventData(appointment).Reminder;
            if (reminder == null)
                return null;
            return reminderIndex == 1 ? reminder.Popup2 : reminder.Popup;
        }

        /// <summary>
        /// Plays the sound of a reminder ("Play once", "Play 3 times" or "Play unlimited"), stopping
        /// the one playing.
        /// </summary>
        /// <param name="appointment">The event or task of the reminder.</param>
        /// <param name="path">The sound file.</param>
        /// <param name="repeatCount">How often it plays.</param>
        private void PlaySound(Appointment appointment, string path, string repeatCount)
        {
            StopSound();
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
            player.Load();
            m_soundPlayer = player;
            m_soundAppointment = appointment;
            if (repeatCount == "Play unlimited")
            {
                player.PlayLooping();
            }
            else if (repeatCount == "Play once")
            {
                player.Play();
            }
            else
            {
                // Three times in a row: each play waits for the one before, until the sound is stopped.
                System.Threading.Thread thread = new System.Threading.Thread(delegate()
                {
                    try
                    {
                        for (int time = 0; time < 3 && m_soundPlayer == player; time++)
                            player.PlaySync();
                    }
                    catch (Exception ex)
                    {
                        ErrorHandler.DisplayError(ex);
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Stops the sound of the reminder that plays one.
        /// </summary>
        private void StopSound()
        {
            if (m_soundPlayer != null)
                m_soundPlayer.Stop();
            m_soundPlayer = null;
            m_soundAppointment = null;
        }

        /// <summary>
        /// Opens the web page of the selected reminder as the program opens other links.
        /// </summary>
        private void OpenWebPage()
        {
            try
            {
                System.Diagnostics.Process.Start(m_linkLabelWebPage.Text);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
    }
}
