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
    /// The popup reminder window: a list of the events and tasks whose reminder is due, with the
    /// columns ticked in the options (calendar, location, start time, how long until it is due),
    /// in the options' place and opacity and the size the user left it at; a reminder is snoozed
    /// for the chosen length, dismissed from the list (one or all), or its event or task opened.
    /// The editors show it on a throwaway appointment as a preview (<see cref="PreviewAppointment"/>):
    /// then nothing is written back.
    /// </summary>
    public class FormReminders : LocalizableForm
    {
        /// <summary>The snooze lengths offered.</summary>
        private static readonly string[] SNOOZE_CHOICES = { "1 minute", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 hour", "2 hours", "4 hours", "1 day", "1 week" };

        /// <summary>The list's columns: the title, then those the options tick (calendar, location, start time, due in).</summary>
        private static readonly string[] COLUMN_TEXTS = { "Title", "Calendar", "Location", "Start Time", "Due In" };

        /// <summary>The language keys of the column headers ("Due In" has none).</summary>
        private static readonly string[] COLUMN_TEXT_KEYS = { "TITLE", "CALENDAR", "LOCATION", "START_TIME", null };

        private UltraCalendarInfo m_calendarInfo;
        private Appointment m_previewAppointment;
        private readonly List<Appointment> m_reminders = new List<Appointment>();
        private readonly List<int> m_reminderIndexes = new List<int>();
        private readonly ListView m_listView = new ListView();
        private readonly Timer m_timerDueIn = new Timer();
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
        /// Creates the window with its list, the snooze choice and the buttons, in the size and place
        /// and with the opacity of the options.
        /// </summary>
        public FormReminders()
        {
            Text = "Reminders";
            ClientSize = new Size(440, 250);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = ProgramSettings.PopupReminderWindowTopMost;
            Opacity = ProgramSettings.PopupReminderWindowOpacity > 0 ? ProgramSettings.PopupReminderWindowOpacity / 100.0 : 1.0;
            m_listView.SetBounds(8, 8, 424, 170);
            m_listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_listView.View = View.Details;
            m_listView.FullRowSelect = true;
            m_listView.HideSelection = false;
            m_listView.MultiSelect = false;
            m_listView.AllowColumnReorder = true;
            AddColumns();
            m_timerDueIn.Interval = 15000;
            m_timerDueIn.Tick += delegate { RefreshItemTexts(); };
            m_timerDueIn.Enabled = ProgramSettings.PopupReminderWindowColumnVisibleDueIn;
            Disposed += delegate { m_timerDueIn.Dispose(); };
            FormClosed += FormReminders_FormClosed;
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
            m_buttonSnooze.Click += delegate { Snooze(SelectedIndex, m_comboSnooze.Text); };
            m_buttonDismiss.Text = "Dismiss";
            m_buttonDismiss.SetBounds(8, 216, 90, 26);
            m_buttonDismiss.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonDismiss.Click += delegate { Dismiss(SelectedIndex); };
            m_buttonDismissAll.Text = "Dismiss All";
            m_buttonDismissAll.SetBounds(104, 216, 90, 26);
            m_buttonDismissAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonDismissAll.Click += delegate { DismissAll(); };
            m_buttonOpen.Text = "Open";
            m_buttonOpen.SetBounds(200, 216, 90, 26);
            m_buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_buttonOpen.Click += delegate { OpenItem(SelectedIndex); };
            m_listView.DoubleClick += delegate { OpenItem(SelectedIndex); };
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
            m_listView.SelectedIndexChanged += delegate { ShowDetails(SelectedIndex); };
            FormClosed += delegate { StopSound(); };
            Controls.Add(m_panelDetails);
            Controls.Add(m_listView);
            Controls.Add(m_labelSnooze);
            Controls.Add(m_comboSnooze);
            Controls.Add(m_buttonSnooze);
            Controls.Add(m_buttonDismiss);
            Controls.Add(m_buttonDismissAll);
            Controls.Add(m_buttonOpen);
            Controls.Add(m_buttonClose);
            Size = new Size(ProgramSettings.ReminderWindowWidthDefault > 0 ? ProgramSettings.ReminderWindowWidthDefault : Width, ProgramSettings.ReminderWindowHeightDefault > 0 ? ProgramSettings.ReminderWindowHeightDefault : Height);
            string docking = ProgramSettings.ReminderWindowDocking;
            if (docking != "")
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                StartPosition = FormStartPosition.Manual;
                Location = new Point(docking.EndsWith("Left") ? area.Left : docking.EndsWith("Right") ? area.Right - Width : area.Left + (area.Width - Width) / 2,
                    docking.StartsWith("Top") ? area.Top : docking.StartsWith("Bottom") ? area.Bottom - Height : area.Top + (area.Height - Height) / 2);
            }
            else if (ProgramSettings.ReminderWindowLeft != 0 || ProgramSettings.ReminderWindowTop != 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(ProgramSettings.ReminderWindowLeft, ProgramSettings.ReminderWindowTop);
            }
            InitializeStrings();
        }

        /// <summary>
        /// Adds the title column and the columns ticked in the options, in the order and widths
        /// the user left them in (a column not placed yet, at -1, in its own place).
        /// </summary>
        private void AddColumns()
        {
            bool[] visible = { true, ProgramSettings.PopupReminderWindowColumnVisibleCalendar, ProgramSettings.PopupReminderWindowColumnVisibleLocation, ProgramSettings.PopupReminderWindowColumnVisibleStartTime, ProgramSettings.PopupReminderWindowColumnVisibleDueIn };
            int[] positions = { ProgramSettings.ReminderWindowTitleColumnPosition, ProgramSettings.ReminderWindowCalendarColumnPosition, ProgramSettings.ReminderWindowLocationColumnPosition, ProgramSettings.ReminderWindowStartTimeColumnPosition, ProgramSettings.ReminderWindowDueInColumnPosition };
            int[] widths = { ProgramSettings.ReminderWindowTitleColumnWidth, ProgramSettings.ReminderWindowCalendarColumnWidth, ProgramSettings.ReminderWindowLocationColumnWidth, ProgramSettings.ReminderWindowStartTimeColumnWidth, ProgramSettings.ReminderWindowDueInColumnWidth };
            List<int> columns = new List<int>();
            for (int column = 0; column < COLUMN_TEXTS.Length; column++)
            {
                if (positions[column] < 0)
                    positions[column] = column;
                if (visible[column])
                    columns.Add(column);
            }
            columns.Sort((a, b) => positions[a] != positions[b] ? positions[a].CompareTo(positions[b]) : a.CompareTo(b));
            foreach (int column in columns)
                m_listView.Columns.Add(new ColumnHeader { Text = COLUMN_TEXTS[column], Width = widths[column], Tag = column });
        }

        /// <summary>
        /// Keeps the window's size and place (when no docking is chosen) and its columns' order and
        /// widths for the next time it shows.
        /// </summary>
        private void FormReminders_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProgramSettings.ReminderWindowWidthDefault = Width;
            ProgramSettings.ReminderWindowHeightDefault = Height;
            if (ProgramSettings.ReminderWindowDocking == "")
            {
                ProgramSettings.ReminderWindowLeft = Left;
                ProgramSettings.ReminderWindowTop = Top;
            }
            foreach (ColumnHeader column in m_listView.Columns)
            {
                switch ((int)column.Tag)
                {
                    case 0:
                        ProgramSettings.ReminderWindowTitleColumnPosition = column.DisplayIndex;
                        ProgramSettings.ReminderWindowTitleColumnWidth = column.Width;
                        break;
                    case 1:
                        ProgramSettings.ReminderWindowCalendarColumnPosition = column.DisplayIndex;
                        ProgramSettings.ReminderWindowCalendarColumnWidth = column.Width;
                        break;
                    case 2:
                        ProgramSettings.ReminderWindowLocationColumnPosition = column.DisplayIndex;
                        ProgramSettings.ReminderWindowLocationColumnWidth = column.Width;
                        break;
                    case 3:
                        ProgramSettings.ReminderWindowStartTimeColumnPosition = column.DisplayIndex;
                        ProgramSettings.ReminderWindowStartTimeColumnWidth = column.Width;
                        break;
                    default:
                        ProgramSettings.ReminderWindowDueInColumnPosition = column.DisplayIndex;
                        ProgramSettings.ReminderWindowDueInColumnWidth = column.Width;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the window's texts in the current language.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (!SR.IsInitialized)
                return;
            m_buttonClose.Text = SR.GetString("CLOSE");
            foreach (ColumnHeader column in m_listView.Columns)
            {
                if (COLUMN_TEXT_KEYS[(int)column.Tag] != null)
                    column.Text = SR.GetString(COLUMN_TEXT_KEYS[(int)column.Tag]);
            }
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
            m_listView.Items.Add(new ListViewItem(new string[m_listView.Columns.Count])).Selected = true;
            SetItemTexts(m_listView.Items.Count - 1);
        }

        /// <summary>
        /// Gets when an event or task is due: an event when it starts, a task at its due (end) time.
        /// </summary>
        private static DateTime DueTime(Appointment appointment)
        {
            return appointment.Tag is SerializableTaskData ? appointment.EndDateTime : appointment.StartDateTime;
        }

        /// <summary>
        /// Gets the text of a reminder in a column: its title, calendar, location, start, or how long
        /// until it is due (an event: starts; a task: is due) or since.
        /// </summary>
        /// <param name="column">The column (the index of its text in <see cref="COLUMN_TEXTS"/>).</param>
        /// <param name="appointment">The event or task.</param>
        private static string ColumnText(int column, Appointment appointment)
        {
            switch (column)
            {
                case 0:
                    return appointment.Subject;
                case 1:
                    return appointment.Owner != null ? appointment.Owner.Name : "";
                case 2:
                    return appointment.Location;
                case 3:
                    return appointment.StartDateTime.ToString("g");
                default:
                    TimeSpan dueIn = DueTime(appointment) - DateTime.Now;
                    return Utilities.TimeSpanToRoundedString(dueIn) + (dueIn >= TimeSpan.Zero ? "" : " overdue");
            }
        }

        /// <summary>
        /// Writes the reminders' texts again, so the time until each is due stays right while the
        /// window shows.
        /// </summary>
        private void RefreshItemTexts()
        {
            for (int index = 0; index < m_reminders.Count; index++)
                SetItemTexts(index);
        }

        /// <summary>
        /// Writes a reminder's texts in its row, a column's text under that column.
        /// </summary>
        /// <param name="index">The index of the reminder in the list.</param>
        private void SetItemTexts(int index)
        {
            foreach (ColumnHeader column in m_listView.Columns)
                m_listView.Items[index].SubItems[column.Index].Text = ColumnText((int)column.Tag, m_reminders[index]);
        }

        /// <summary>Gets the index of the selected reminder (-1 when none is).</summary>
        private int SelectedIndex
        {
            get { return m_listView.SelectedIndices.Count > 0 ? m_listView.SelectedIndices[0] : -1; }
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
            DateTime due = DueTime(appointment);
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
            m_listView.Items.RemoveAt(index);
            if (m_listView.Items.Count > 0)
                m_listView.Items[Math.Min(index, m_listView.Items.Count - 1)].Selected = true;
            if (m_reminders.Count == 0)
                Close();
        }

        /// <summary>
        /// Shows the popup reminder options of the selected reminder: its description (when Show
        /// description is ticked), its picture and a link to its web page, below the list, which
        /// makes room for them; the window takes the size kept for a picture or for the details
        /// where one is set. Its sound plays as often as chosen, in place of another's.
        /// </summary>
        /// <param name="index">The index of the selected reminder in the list.</param>
        private void ShowDetails(int index)
        {
            try
            {
                Appointment appointment = index >= 0 && index < m_reminders.Count ? m_reminders[index] : null;
                ReminderSettings reminder = appointment == null ? null : FormMain.GetReminderSettings(appointment);
                PopupReminderSettings popup = reminder == null ? null : m_reminderIndexes[index] == 1 ? reminder.Popup2 : reminder.Popup;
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
                m_panelDetails.TabIndex = m_listView.TabIndex + 1;
                // With details the list keeps its height and they take the room the window gains.
                m_listView.Anchor = details ? AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                m_listView.Height = (details ? m_panelDetails.Top - 6 : m_panelDetails.Bottom) - m_listView.Top;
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
                System.Threading.Thread thread = new System.Threading.Thread(PlayThreeTimes);
                thread.IsBackground = true;
                thread.Start(player);
            }
        }

        /// <summary>
        /// Plays the sound three times in a row, each play waiting for the one before, until it is
        /// stopped. Quitting the program aborts this thread while it plays, which is no error.
        /// </summary>
        /// <param name="sound">The SoundPlayer to play.</param>
        private void PlayThreeTimes(object sound)
        {
            System.Media.SoundPlayer player = (System.Media.SoundPlayer)sound;
            try
            {
                for (int time = 0; time < 3 && m_soundPlayer == player; time++)
                    player.PlaySync();
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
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
