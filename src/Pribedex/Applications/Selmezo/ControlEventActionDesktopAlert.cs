/*
 * Edits the DesktopAlertSettings of one reminder. ReadActionData fills the editors from a
 * ReminderSettings, WriteActionData copies them back, and the host feeds StartTime, AllDay and
 * IsRecurring so the label beside the time box can show when the alert will appear. Every editor
 * shares OnSettingChanged, which keeps that label and the voice fields current and raises Changed,
 * except while m_initialized is false during construction and reading. The Preview button only
 * raises DesktopAlertPreviewCommanded, and showing the preview is up to the listener. Times and
 * snooze values are kept as the text shown in the combos, such as "15 minutes", not as parsed
 * spans.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The settings of an event's desktop alert (ControlEventActions' "Show a desktop alert"
    /// item): when it shows, how long it waits before snoozing itself and for how long, its sound
    /// and picture, and the spoken reminder.
    /// </summary>
    public class ControlEventActionDesktopAlert : LocalizableControl
    {
        #region Events

        /// <summary>Raised when the user asks to see the desktop alert as it will look.</summary>
        public event EventHandler DesktopAlertPreviewCommanded = null;

        /// <summary>Raised when the user changes a setting (not while data is being read).</summary>
        public event EventHandler Changed = null;

        #endregion Events

        #region Variables

        private IContainer components = null;
        /// <summary>
        /// Starts true; the constructor and ReadActionData set it false while they fill the
        /// editors, so OnSettingChanged raises Changed only for the user's own edits.
        /// </summary>
        private bool m_initialized = true;
        /// <summary>
        /// m_startTime, m_allDay and m_isRecurring only feed UpdateReminderAt; they are never
        /// written back into the reminder.
        /// </summary>
        private DateTime m_startTime = DateTime.Today;
        private DateTime m_endTime = DateTime.Today;
        private bool m_allDay = false;
        private bool m_isRecurring = false;

        private UltraGroupBox ultraGroupBoxAlert;
        private UltraLabel ultraLabelWhen;
        private UltraComboEditor ultraComboEditorTime;
        private UltraLabel ultraLabelReminderAt;
        private UltraLabel ultraLabelSnooze;
        private UltraComboEditor ultraComboEditorSnoozeDelay;
        private UltraComboEditor ultraComboEditorSnoozeLength;
        private UltraLabel ultraLabelSound;
        private UltraComboEditor ultraComboEditorSound;
        private UltraCheckEditor ultraCheckEditorLoopSound;
        private UltraLabel ultraLabelThumbnail;
        private UltraTextEditor ultraTextEditorThumbnail;
        private UltraCheckEditor ultraCheckEditorPlayVoice;
        private UltraNumericEditor ultraNumericEditorVoiceRepeat;
        private UltraTextEditor ultraTextEditorVoiceTemplate;
        private UltraButton ultraButtonPreview;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Gets or sets how long before the start the alert shows, as text ("15 minutes").
        /// </summary>
        public string ActionTime
        {
            get
            {
                return ultraComboEditorTime.Text;
            }
            set
            {
                // Setting Text also raises TextChanged, so OnSettingChanged runs and, while
                // m_initialized is true, Changed fires for this programmatic change too.
                ultraComboEditorTime.Text = value ?? "";
                UpdateReminderAt();
            }
        }

        /// <summary>Sets the start of the event the alert is for.</summary>
        public DateTime StartTime
        {
            set
            {
                // StartTime and AllDay refresh the label at once, so the host may set them in any
                // order, before or after ReadActionData.
                m_startTime = value;
                UpdateReminderAt();
            }
        }

        /// <summary>Sets the end of the event the alert is for.</summary>
        public DateTime EndTime
        {
            set
            {
                m_endTime = value;
            }
        }

        /// <summary>Sets whether the event lasts all day (its alert counts from midnight).</summary>
        public bool AllDay
        {
            set
            {
                m_allDay = value;
                UpdateReminderAt();
            }
        }

        /// <summary>
        /// Gets or sets whether the event recurs; the alert then shows before each occurrence and
        /// no single moment is shown.
        /// </summary>
        public bool IsRecurring
        {
            get
            {
                return m_isRecurring;
            }
            set
            {
                m_isRecurring = value;
                UpdateReminderAt();
            }
        }

        #endregion Properties

        /// <summary>
        /// Changed stays silent during construction.
        /// </summary>
        public ControlEventActionDesktopAlert()
        {
            // m_initialized goes false before InitializeComponent, so the designer's initial
            // values and InitializeStrings never raise Changed.
            m_initialized = false;
            InitializeComponent();
            InitializeStrings();
            m_initialized = true;
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the designer's English text stays.
            if (SR.IsInitialized)
            {
                ultraGroupBoxAlert.Text = SR.GetString("SHOW_A_DESKTOP_ALERT_LC");
                ultraButtonPreview.Text = SR.GetString("PREVIEW");
            }
        }

        #region Methods

        /// <summary>
        /// Shows the desktop alert settings of reminderData; with no alert the defaults are shown
        /// (15 minutes, snooze after 30 seconds, the Asterisk sound).
        /// </summary>
        public void ReadActionData(ReminderSettings reminderData)
        {
            try
            {
                m_initialized = false;
                // A null reminderData and a reminder without a desktop alert both take the
                // defaults branch.
                DesktopAlertSettings alert = reminderData == null ? null : reminderData.DesktopAlert;
                if (alert != null)
                {
                    // An empty stored time leaves the time box as it stands; the defaults branch
                    // does not touch it either, so it keeps its designer or previous value.
                    if (alert.ShowReminderWhen.Length > 0)
                    {
                        ActionTime = alert.ShowReminderWhen;
                    }
                    // Empty snooze texts fall back to the same defaults as a missing alert.
                    ultraComboEditorSnoozeDelay.Text = alert.AutoSnoozeDelay.Length > 0 ? alert.AutoSnoozeDelay : "30 seconds";
                    ultraComboEditorSnoozeLength.Text = alert.AutoSnoozeLength.Length > 0 ? alert.AutoSnoozeLength : "5 minutes";
                    ultraComboEditorSound.Text = alert.Sound;
                    ultraCheckEditorLoopSound.Checked = alert.LoopSoundFile;
                    ultraTextEditorThumbnail.Text = alert.Thumbnail;
                    ultraCheckEditorPlayVoice.Checked = alert.PlayVoiceReminder;
                    // The editor's minimum is 1, so a stored count of 0 or less shows as 1, while
                    // 3 stays 3.
                    ultraNumericEditorVoiceRepeat.Value = Math.Max(1, alert.VoiceReminderRepeatCount);
                    ultraTextEditorVoiceTemplate.Text = alert.VoiceReminderTemplate;
                }
                else
                {
                    ultraComboEditorSnoozeDelay.Text = "30 seconds";
                    ultraComboEditorSnoozeLength.Text = "5 minutes";
                    ultraComboEditorSound.Text = "Asterisk";
                    ultraCheckEditorLoopSound.Checked = false;
                    ultraTextEditorThumbnail.Text = "";
                    ultraCheckEditorPlayVoice.Checked = false;
                    ultraNumericEditorVoiceRepeat.Value = 1;
                    ultraTextEditorVoiceTemplate.Text = "";
                }
                // Set directly because CheckedChanged does not fire when the box already held the
                // same value, so OnSettingChanged would not refresh these fields.
                ultraNumericEditorVoiceRepeat.Enabled = ultraTextEditorVoiceTemplate.Enabled = ultraCheckEditorPlayVoice.Checked;
                // Reached only after every editor is filled, so the events raised while filling
                // stay silent.
                m_initialized = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Writes the shown settings into reminderData.DesktopAlert (created if missing). When the
        /// time changes, the user's dismissal is cleared so the alert shows again at the new time.
        /// </summary>
        public void WriteActionData(ReminderSettings reminderData, string username)
        {
            try
            {
                // reminderData itself must not be null; only a missing DesktopAlert is created
                // here.
                if (reminderData.DesktopAlert == null)
                {
                    reminderData.DesktopAlert = new DesktopAlertSettings();
                }
                DesktopAlertSettings alert = reminderData.DesktopAlert;
                // Compared before the assignment below overwrites ShowReminderWhen; doing it
                // afterwards would always give false.
                bool timeChanged = alert.ShowReminderWhen != ActionTime;

                alert.ShowReminderWhen = ActionTime;
                alert.AutoSnoozeDelay = ultraComboEditorSnoozeDelay.Text;
                alert.AutoSnoozeLength = ultraComboEditorSnoozeLength.Text;
                alert.Sound = ultraComboEditorSound.Text;
                alert.LoopSoundFile = ultraCheckEditorLoopSound.Checked;
                alert.Thumbnail = ultraTextEditorThumbnail.Text;
                alert.PlayVoiceReminder = ultraCheckEditorPlayVoice.Checked;
                alert.VoiceReminderRepeatCount = Convert.ToInt32(ultraNumericEditorVoiceRepeat.Value);
                alert.VoiceReminderTemplate = ultraTextEditorVoiceTemplate.Text;

                if (timeChanged)
                {
                    // Only entries whose UserName Utilities.IsCurrentUser matches with username
                    // are reset, and other users' dismissals stay; changing "15 minutes" to "1
                    // hour" reopens this user's dismissed alert.
                    foreach (ReminderStatus status in alert.Status)
                    {
                        if (Utilities.IsCurrentUser(status.UserName, username))
                        {
                            status.Dismissed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Shows the moment the alert appears (start less the action time; an all-day event starts
        /// at midnight). A recurring event or an unreadable time shows no moment.
        /// </summary>
        private void UpdateReminderAt()
        {
            TimeSpan before = TimeSpan.Zero;
            // A recurring event skips parsing entirely, and a false return from StringToTimespan
            // also leaves the label empty.
            if (!m_isRecurring && Utilities.StringToTimespan(m_startTime, ActionTime, ref before, true))
            {
                // For an all-day event only the date part counts. If StringToTimespan reads "1
                // hour" as one hour, a 14:00 all-day start shows 23:00 on the previous day, while
                // a timed 10:00 start with "15 minutes" shows 09:45.
                DateTime start = m_allDay ? m_startTime.Date : m_startTime;
                DateTime at = start - before;
                ultraLabelReminderAt.Text = at.ToShortDateString() + " " + at.ToShortTimeString();
            }
            else
            {
                ultraLabelReminderAt.Text = "";
            }
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            // The time combo raises both ValueChanged and TextChanged, so one pick can run this
            // twice and raise Changed twice.
            if (sender == ultraComboEditorTime)
            {
                UpdateReminderAt();
            }
            if (sender == ultraCheckEditorPlayVoice)
            {
                // The voice count and template are editable only while Speak is checked.
                ultraNumericEditorVoiceRepeat.Enabled = ultraTextEditorVoiceTemplate.Enabled = ultraCheckEditorPlayVoice.Checked;
            }
            // Raised for any wired editor, but only after construction and outside ReadActionData.
            if (m_initialized && Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void ultraButtonPreview_Click(object sender, EventArgs e)
        {
            // With no listener, the click does nothing.
            if (DesktopAlertPreviewCommanded != null)
            {
                DesktopAlertPreviewCommanded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The Browse button beside the thumbnail lets the user pick a picture.
        /// </summary>
        private void ultraTextEditorThumbnail_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    // The current path seeds the dialog; Cancel leaves the text untouched, and a
                    // new path raises TextChanged and thus Changed.
                    if (ultraTextEditorThumbnail.Text.Length > 0)
                    {
                        dialog.FileName = ultraTextEditorThumbnail.Text;
                    }
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ultraTextEditorThumbnail.Text = dialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here instead of propagating out of the event
                // handler.
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Each item's value and display text are the same string, so Text and Value agree for
        /// listed items; DropDown style still lets the user type free text.
        /// </summary>
        private static void AddItems(UltraComboEditor combo, params string[] items)
        {
            foreach (string item in items)
            {
                combo.Items.Add(item, item);
            }
        }

        /// <summary>
        /// Each editor gets its starting value before its change handler is attached, so these
        /// defaults raise nothing. They match the defaults ReadActionData uses, and the voice
        /// fields start disabled like an unchecked Speak box.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBoxAlert = new UltraGroupBox();
            this.ultraLabelWhen = new UltraLabel();
            this.ultraComboEditorTime = new UltraComboEditor();
            this.ultraLabelReminderAt = new UltraLabel();
            this.ultraLabelSnooze = new UltraLabel();
            this.ultraComboEditorSnoozeDelay = new UltraComboEditor();
            this.ultraComboEditorSnoozeLength = new UltraComboEditor();
            this.ultraLabelSound = new UltraLabel();
            this.ultraComboEditorSound = new UltraComboEditor();
            this.ultraCheckEditorLoopSound = new UltraCheckEditor();
            this.ultraLabelThumbnail = new UltraLabel();
            this.ultraTextEditorThumbnail = new UltraTextEditor();
            this.ultraCheckEditorPlayVoice = new UltraCheckEditor();
            this.ultraNumericEditorVoiceRepeat = new UltraNumericEditor();
            this.ultraTextEditorVoiceTemplate = new UltraTextEditor();
            this.ultraButtonPreview = new UltraButton();
            this.ultraGroupBoxAlert.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxAlert
            // 
            this.ultraGroupBoxAlert.Controls.Add(this.ultraLabelWhen);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraComboEditorTime);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraLabelReminderAt);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraLabelSnooze);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraComboEditorSnoozeDelay);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraComboEditorSnoozeLength);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraLabelSound);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraComboEditorSound);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraCheckEditorLoopSound);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraLabelThumbnail);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraTextEditorThumbnail);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraCheckEditorPlayVoice);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraNumericEditorVoiceRepeat);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraTextEditorVoiceTemplate);
            this.ultraGroupBoxAlert.Controls.Add(this.ultraButtonPreview);
            this.ultraGroupBoxAlert.Dock = DockStyle.Fill;
            this.ultraGroupBoxAlert.Name = "ultraGroupBoxAlert";
            this.ultraGroupBoxAlert.Text = "Show a desktop alert";
            // 
            // time
            // 
            this.ultraLabelWhen.Location = new System.Drawing.Point(10, 24);
            this.ultraLabelWhen.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelWhen.Text = "Show alert:";
            this.ultraComboEditorTime.Location = new System.Drawing.Point(112, 20);
            this.ultraComboEditorTime.Size = new System.Drawing.Size(110, 21);
            this.ultraComboEditorTime.Name = "ultraComboEditorTime";
            this.ultraComboEditorTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            AddItems(this.ultraComboEditorTime, "0 minutes", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 hour", "2 hours", "1 day", "2 days", "1 week");
            this.ultraComboEditorTime.Text = "15 minutes";
            this.ultraComboEditorTime.ValueChanged += new EventHandler(this.OnSettingChanged);
            this.ultraComboEditorTime.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraLabelReminderAt.Location = new System.Drawing.Point(228, 24);
            this.ultraLabelReminderAt.Size = new System.Drawing.Size(220, 20);
            this.ultraLabelReminderAt.Name = "ultraLabelReminderAt";
            // 
            // auto snooze
            // 
            this.ultraLabelSnooze.Location = new System.Drawing.Point(10, 50);
            this.ultraLabelSnooze.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelSnooze.Text = "Snooze after / for:";
            this.ultraComboEditorSnoozeDelay.Location = new System.Drawing.Point(112, 46);
            this.ultraComboEditorSnoozeDelay.Size = new System.Drawing.Size(110, 21);
            this.ultraComboEditorSnoozeDelay.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            AddItems(this.ultraComboEditorSnoozeDelay, "10 seconds", "30 seconds", "1 minute", "5 minutes", "Never");
            this.ultraComboEditorSnoozeDelay.Text = "30 seconds";
            this.ultraComboEditorSnoozeDelay.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraComboEditorSnoozeLength.Location = new System.Drawing.Point(228, 46);
            this.ultraComboEditorSnoozeLength.Size = new System.Drawing.Size(110, 21);
            this.ultraComboEditorSnoozeLength.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            AddItems(this.ultraComboEditorSnoozeLength, "1 minute", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 hour");
            this.ultraComboEditorSnoozeLength.Text = "5 minutes";
            this.ultraComboEditorSnoozeLength.TextChanged += new EventHandler(this.OnSettingChanged);
            // 
            // sound and thumbnail
            // 
            this.ultraLabelSound.Location = new System.Drawing.Point(10, 76);
            this.ultraLabelSound.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelSound.Text = "Sound:";
            this.ultraComboEditorSound.Location = new System.Drawing.Point(112, 72);
            this.ultraComboEditorSound.Size = new System.Drawing.Size(160, 21);
            this.ultraComboEditorSound.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            AddItems(this.ultraComboEditorSound, "None", "Asterisk", "Beep", "Exclamation", "Hand", "Question");
            this.ultraComboEditorSound.Text = "Asterisk";
            this.ultraComboEditorSound.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraCheckEditorLoopSound.Location = new System.Drawing.Point(280, 72);
            this.ultraCheckEditorLoopSound.Size = new System.Drawing.Size(160, 20);
            this.ultraCheckEditorLoopSound.Text = "Repeat sound";
            this.ultraCheckEditorLoopSound.CheckedChanged += new EventHandler(this.OnSettingChanged);
            this.ultraLabelThumbnail.Location = new System.Drawing.Point(10, 102);
            this.ultraLabelThumbnail.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelThumbnail.Text = "Picture:";
            this.ultraTextEditorThumbnail.Location = new System.Drawing.Point(112, 98);
            this.ultraTextEditorThumbnail.Size = new System.Drawing.Size(334, 21);
            this.ultraTextEditorThumbnail.ButtonsRight.Add(new EditorButton("Browse"));
            this.ultraTextEditorThumbnail.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditorThumbnail_EditorButtonClick);
            this.ultraTextEditorThumbnail.TextChanged += new EventHandler(this.OnSettingChanged);
            // 
            // voice reminder
            // 
            this.ultraCheckEditorPlayVoice.Location = new System.Drawing.Point(10, 126);
            this.ultraCheckEditorPlayVoice.Size = new System.Drawing.Size(100, 20);
            this.ultraCheckEditorPlayVoice.Text = "Speak:";
            this.ultraCheckEditorPlayVoice.CheckedChanged += new EventHandler(this.OnSettingChanged);
            this.ultraNumericEditorVoiceRepeat.Location = new System.Drawing.Point(112, 124);
            this.ultraNumericEditorVoiceRepeat.Size = new System.Drawing.Size(44, 21);
            this.ultraNumericEditorVoiceRepeat.MinValue = 1;
            this.ultraNumericEditorVoiceRepeat.MaxValue = 10;
            this.ultraNumericEditorVoiceRepeat.Value = 1;
            this.ultraNumericEditorVoiceRepeat.Enabled = false;
            this.ultraNumericEditorVoiceRepeat.ValueChanged += new EventHandler(this.OnSettingChanged);
            this.ultraTextEditorVoiceTemplate.Location = new System.Drawing.Point(160, 124);
            this.ultraTextEditorVoiceTemplate.Size = new System.Drawing.Size(202, 21);
            this.ultraTextEditorVoiceTemplate.Enabled = false;
            this.ultraTextEditorVoiceTemplate.TextChanged += new EventHandler(this.OnSettingChanged);
            // 
            // ultraButtonPreview
            // 
            this.ultraButtonPreview.Location = new System.Drawing.Point(368, 122);
            this.ultraButtonPreview.Size = new System.Drawing.Size(78, 24);
            this.ultraButtonPreview.Name = "ultraButtonPreview";
            this.ultraButtonPreview.Text = "Preview";
            this.ultraButtonPreview.Click += new EventHandler(this.ultraButtonPreview_Click);
            // 
            // ControlEventActionDesktopAlert
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGroupBoxAlert);
            this.Name = "ControlEventActionDesktopAlert";
            this.Size = new System.Drawing.Size(456, 168);
            this.ultraGroupBoxAlert.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
