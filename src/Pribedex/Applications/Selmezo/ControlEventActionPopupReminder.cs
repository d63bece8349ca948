/*
 * Edits one event's popup reminder inside a WinForms group box: ReadActionData copies a
 * ReminderSettings' popup into the editors, and WriteActionData copies them back, creating the
 * popup if needed. The event's start, all-day flag and recurrence come in through setters. Each of
 * these setters, like the time combo, recomputes the label that shows when the reminder will
 * appear. Every editor change passes through OnSettingChanged, which raises Changed only while
 * m_initialized is true, so the owner hears about user edits but not about the constructor or
 * ReadActionData filling the editors. The Preview button only raises
 * PopupReminderPreviewCommanded, and showing the preview is left to the owner.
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
    /// The settings of an event's popup reminder (ControlEventActions' "Show a popup reminder"
    /// item): when it shows, whether it shows the description, the sound or video it plays and how
    /// often, and a picture and web page shown with it.
    /// </summary>
    public class ControlEventActionPopupReminder : LocalizableControl
    {
        #region Events

        /// <summary>Raised when the user asks to see the popup reminder as it will look.</summary>
        public event EventHandler PopupReminderPreviewCommanded = null;

        /// <summary>Raised when the user changes a setting (not while data is being read).</summary>
        public event EventHandler Changed = null;

        #endregion Events

        #region Variables

        private IContainer components = null;
        /// <summary>
        /// False only while the constructor or ReadActionData fills the editors; OnSettingChanged
        /// checks it so that filling them raises no Changed.
        /// </summary>
        private bool m_initialized = true;
        /// <summary>
        /// Start of the event; together with ActionTime it gives the moment shown in
        /// ultraLabelReminderAt.
        /// </summary>
        private DateTime m_startTime = DateTime.Today;
        private DateTime m_endTime = DateTime.Today;
        /// <summary>
        /// When true, UpdateReminderAt counts back from the start's midnight instead of from its
        /// time of day.
        /// </summary>
        private bool m_allDay = false;
        private bool m_isRecurring = false;

        private UltraGroupBox ultraGroupBoxPopup;
        private UltraLabel ultraLabelWhen;
        private UltraComboEditor ultraComboEditorTime;
        private UltraLabel ultraLabelBefore;
        private UltraLabel ultraLabelReminderAt;
        private UltraCheckEditor ultraCheckEditorShowDescription;
        private UltraLabel ultraLabelMedia;
        private UltraTextEditor ultraTextEditorMedia;
        private UltraComboEditor ultraComboEditorRepeat;
        private UltraLabel ultraLabelPicture;
        private UltraTextEditor ultraTextEditorPicture;
        private UltraLabel ultraLabelURL;
        private UltraTextEditor ultraTextEditorURL;
        private UltraButton ultraButtonPreview;

        #endregion Variables

        #region Properties

        /// <summary>
        /// Gets or sets how long before the start the reminder shows, as text ("15 minutes").
        /// </summary>
        public string ActionTime
        {
            get
            {
                // Returns whatever the combo shows, including typed text, since the combo is
                // DropDown rather than DropDownList.
                return ultraComboEditorTime.Text;
            }
            set
            {
                // Null becomes empty text, and the reminder label is recomputed so it matches the
                // new time.
                ultraComboEditorTime.Text = value ?? "";
                UpdateReminderAt();
            }
        }

        /// <summary>Sets the start of the event the reminder is for.</summary>
        public DateTime StartTime
        {
            set
            {
                m_startTime = value;
                // The label depends on the start, so it is refreshed on every set.
                UpdateReminderAt();
            }
        }

        /// <summary>Sets the end of the event the reminder is for.</summary>
        public DateTime EndTime
        {
            set
            {
                m_endTime = value;
            }
        }

        /// <summary>Sets whether the event lasts all day (its reminder counts from midnight).</summary>
        public bool AllDay
        {
            set
            {
                m_allDay = value;
                UpdateReminderAt();
            }
        }

        /// <summary>
        /// Gets or sets whether the event recurs; the reminder then shows before each occurrence
        /// and no single moment is shown.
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
        public ControlEventActionPopupReminder()
        {
            // InitializeComponent wires OnSettingChanged and then assigns default values, which
            // fire change events; the flag keeps those events from reaching Changed.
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
                ultraGroupBoxPopup.Text = SR.GetString("SHOW_A_POPUP_REMINDER_LC");
                ultraCheckEditorShowDescription.Text = SR.GetString("SHOW_DESCRIPTION");
                ultraButtonPreview.Text = SR.GetString("PREVIEW");
            }
        }

        #region Methods

        /// <summary>
        /// Shows the popup settings of reminderData; with no popup the defaults are shown (15
        /// minutes, sound played 3 times).
        /// </summary>
        public void ReadActionData(ReminderSettings reminderData)
        {
            try
            {
                m_initialized = false;
                // A null reminderData is handled like a reminder without popup settings.
                PopupReminderSettings popup = reminderData == null ? null : reminderData.Popup;
                if (popup != null)
                {
                    // An empty stored time leaves the combo's current text, such as its designer
                    // default of 15 minutes.
                    if (popup.ShowReminderWhen.Length > 0)
                    {
                        ActionTime = popup.ShowReminderWhen;
                    }
                    ultraCheckEditorShowDescription.Checked = popup.ShowDescription;
                    ultraTextEditorMedia.Text = popup.MediaPath;
                    // An empty stored count falls back to the middle choice of the fixed repeat
                    // list.
                    ultraComboEditorRepeat.Value = popup.MediaRepeatCount.Length > 0 ? popup.MediaRepeatCount : "Play 3 times";
                    ultraTextEditorPicture.Text = popup.PicturePath;
                    ultraTextEditorURL.Text = popup.URL;
                }
                else
                {
                    ultraCheckEditorShowDescription.Checked = false;
                    ultraTextEditorMedia.Text = "";
                    ultraComboEditorRepeat.Value = "Play 3 times";
                    ultraTextEditorPicture.Text = "";
                    ultraTextEditorURL.Text = "";
                }
                // Set back only after every editor holds the read values, so no partial state is
                // reported as a user change.
                m_initialized = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // The error is stacked and then rethrown so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Writes the shown settings into reminderData.Popup (created if missing). When the time
        /// changes, the user's dismissal is cleared so the reminder shows again at the new time.
        /// </summary>
        public void WriteActionData(ReminderSettings reminderData, string username)
        {
            try
            {
                // reminderData itself must not be null; only its Popup is created on demand.
                if (reminderData.Popup == null)
                {
                    reminderData.Popup = new PopupReminderSettings();
                }
                PopupReminderSettings popup = reminderData.Popup;
                // Compared before the assignment below overwrites the stored time, because after
                // it the two would always match.
                bool timeChanged = popup.ShowReminderWhen != ActionTime;

                popup.ShowReminderWhen = ActionTime;
                popup.ShowDescription = ultraCheckEditorShowDescription.Checked;
                popup.MediaPath = ultraTextEditorMedia.Text;
                // A combo with no selection is stored as empty text, which ReadActionData later
                // maps back to Play 3 times.
                popup.MediaRepeatCount = ultraComboEditorRepeat.Value == null ? "" : ultraComboEditorRepeat.Value.ToString();
                popup.PicturePath = ultraTextEditorPicture.Text;
                popup.URL = ultraTextEditorURL.Text;

                if (timeChanged)
                {
                    // Only the statuses of the given user are reset; dismissals by other users
                    // stay as they were.
                    foreach (ReminderStatus status in popup.Status)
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
        /// Shows the moment the reminder appears (start less the action time; an all-day event
        /// starts at midnight). A recurring event or an unreadable time shows no moment.
        /// </summary>
        private void UpdateReminderAt()
        {
            TimeSpan before = TimeSpan.Zero;
            // A recurring event never shows a moment, and a time text that fails to convert clears
            // the label. Example: with ActionTime converting to 15 minutes and a start of 10:30,
            // the label shows 10:15 on the same day.
            if (!m_isRecurring && Utilities.StringToTimespan(m_startTime, ActionTime, ref before, true))
            {
                // For an all-day event the time of day is dropped, so a 15-minute reminder shows
                // 23:45 of the day before.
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
            // The time combo changes the computed moment, so the label is refreshed even while
            // data is being read.
            if (sender == ultraComboEditorTime)
            {
                UpdateReminderAt();
            }
            // Skipped while m_initialized is false and when no handler is attached.
            if (m_initialized && Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void ultraButtonPreview_Click(object sender, EventArgs e)
        {
            // Without a handler the click does nothing.
            if (PopupReminderPreviewCommanded != null)
            {
                PopupReminderPreviewCommanded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The Browse button beside a path lets the user pick a file for it.
        /// </summary>
        private void ultraTextEditorPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // Shared by the Browse buttons of the media and picture editors, so the editor is
                // taken from sender.
                UltraTextEditor editor = (UltraTextEditor)sender;
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (editor.Text.Length > 0)
                    {
                        // An existing path preselects that file in the dialog.
                        dialog.FileName = editor.Text;
                    }
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Cancelling leaves the text unchanged; a new path raises TextChanged and
                        // so Changed.
                        editor.Text = dialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown to the user and not rethrown, since this runs from a UI event.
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
        /// The time combo accepts typed text (DropDown), while the repeat combo allows only its
        /// three items (DropDownList); both, like the other editors, report to OnSettingChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBoxPopup = new UltraGroupBox();
            this.ultraLabelWhen = new UltraLabel();
            this.ultraComboEditorTime = new UltraComboEditor();
            this.ultraLabelBefore = new UltraLabel();
            this.ultraLabelReminderAt = new UltraLabel();
            this.ultraCheckEditorShowDescription = new UltraCheckEditor();
            this.ultraLabelMedia = new UltraLabel();
            this.ultraTextEditorMedia = new UltraTextEditor();
            this.ultraComboEditorRepeat = new UltraComboEditor();
            this.ultraLabelPicture = new UltraLabel();
            this.ultraTextEditorPicture = new UltraTextEditor();
            this.ultraLabelURL = new UltraLabel();
            this.ultraTextEditorURL = new UltraTextEditor();
            this.ultraButtonPreview = new UltraButton();
            this.ultraGroupBoxPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxPopup
            // 
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelWhen);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraComboEditorTime);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelBefore);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelReminderAt);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraCheckEditorShowDescription);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelMedia);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraTextEditorMedia);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraComboEditorRepeat);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelPicture);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraTextEditorPicture);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraLabelURL);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraTextEditorURL);
            this.ultraGroupBoxPopup.Controls.Add(this.ultraButtonPreview);
            this.ultraGroupBoxPopup.Dock = DockStyle.Fill;
            this.ultraGroupBoxPopup.Name = "ultraGroupBoxPopup";
            this.ultraGroupBoxPopup.Text = "Show a popup reminder";
            // 
            // ultraLabelWhen / ultraComboEditorTime / ultraLabelBefore / ultraLabelReminderAt
            // 
            this.ultraLabelWhen.Location = new System.Drawing.Point(10, 24);
            this.ultraLabelWhen.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelWhen.Text = "Show reminder:";
            this.ultraComboEditorTime.Location = new System.Drawing.Point(112, 20);
            this.ultraComboEditorTime.Size = new System.Drawing.Size(110, 21);
            this.ultraComboEditorTime.Name = "ultraComboEditorTime";
            this.ultraComboEditorTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            foreach (string time in new string[] { "0 minutes", "5 minutes", "10 minutes", "15 minutes", "30 minutes", "1 hour", "2 hours", "1 day", "2 days", "1 week" })
            {
                this.ultraComboEditorTime.Items.Add(time, time);
            }
            this.ultraComboEditorTime.Text = "15 minutes";
            this.ultraComboEditorTime.ValueChanged += new EventHandler(this.OnSettingChanged);
            this.ultraComboEditorTime.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraLabelBefore.Location = new System.Drawing.Point(228, 24);
            this.ultraLabelBefore.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelBefore.Text = "before start";
            this.ultraLabelReminderAt.Location = new System.Drawing.Point(330, 24);
            this.ultraLabelReminderAt.Size = new System.Drawing.Size(120, 20);
            this.ultraLabelReminderAt.Name = "ultraLabelReminderAt";
            // 
            // ultraCheckEditorShowDescription
            // 
            this.ultraCheckEditorShowDescription.Location = new System.Drawing.Point(10, 48);
            this.ultraCheckEditorShowDescription.Size = new System.Drawing.Size(300, 20);
            this.ultraCheckEditorShowDescription.Text = "Show description";
            this.ultraCheckEditorShowDescription.CheckedChanged += new EventHandler(this.OnSettingChanged);
            // 
            // media, picture and web page
            // 
            this.ultraLabelMedia.Location = new System.Drawing.Point(10, 76);
            this.ultraLabelMedia.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelMedia.Text = "Sound or video:";
            this.ultraTextEditorMedia.Location = new System.Drawing.Point(112, 72);
            this.ultraTextEditorMedia.Size = new System.Drawing.Size(210, 21);
            this.ultraTextEditorMedia.Name = "ultraTextEditorMedia";
            this.ultraTextEditorMedia.ButtonsRight.Add(new EditorButton("Browse"));
            this.ultraTextEditorMedia.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditorPath_EditorButtonClick);
            this.ultraTextEditorMedia.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraComboEditorRepeat.Location = new System.Drawing.Point(328, 72);
            this.ultraComboEditorRepeat.Size = new System.Drawing.Size(118, 21);
            this.ultraComboEditorRepeat.Name = "ultraComboEditorRepeat";
            this.ultraComboEditorRepeat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorRepeat.Items.Add("Play once", "Play once");
            this.ultraComboEditorRepeat.Items.Add("Play 3 times", "Play 3 times");
            this.ultraComboEditorRepeat.Items.Add("Play unlimited", "Play unlimited");
            this.ultraComboEditorRepeat.Value = "Play 3 times";
            this.ultraComboEditorRepeat.ValueChanged += new EventHandler(this.OnSettingChanged);
            this.ultraLabelPicture.Location = new System.Drawing.Point(10, 102);
            this.ultraLabelPicture.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelPicture.Text = "Picture:";
            this.ultraTextEditorPicture.Location = new System.Drawing.Point(112, 98);
            this.ultraTextEditorPicture.Size = new System.Drawing.Size(334, 21);
            this.ultraTextEditorPicture.Name = "ultraTextEditorPicture";
            this.ultraTextEditorPicture.ButtonsRight.Add(new EditorButton("Browse"));
            this.ultraTextEditorPicture.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditorPath_EditorButtonClick);
            this.ultraTextEditorPicture.TextChanged += new EventHandler(this.OnSettingChanged);
            this.ultraLabelURL.Location = new System.Drawing.Point(10, 128);
            this.ultraLabelURL.Size = new System.Drawing.Size(100, 20);
            this.ultraLabelURL.Text = "Web page:";
            this.ultraTextEditorURL.Location = new System.Drawing.Point(112, 124);
            this.ultraTextEditorURL.Size = new System.Drawing.Size(250, 21);
            this.ultraTextEditorURL.Name = "ultraTextEditorURL";
            this.ultraTextEditorURL.TextChanged += new EventHandler(this.OnSettingChanged);
            // 
            // ultraButtonPreview
            // 
            this.ultraButtonPreview.Location = new System.Drawing.Point(368, 122);
            this.ultraButtonPreview.Size = new System.Drawing.Size(78, 24);
            this.ultraButtonPreview.Name = "ultraButtonPreview";
            this.ultraButtonPreview.Text = "Preview";
            this.ultraButtonPreview.Click += new EventHandler(this.ultraButtonPreview_Click);
            // 
            // ControlEventActionPopupReminder
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGroupBoxPopup);
            this.Name = "ControlEventActionPopupReminder";
            this.Size = new System.Drawing.Size(456, 168);
            this.ultraGroupBoxPopup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
