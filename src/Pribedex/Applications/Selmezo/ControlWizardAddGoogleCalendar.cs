using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Apis.Calendar.v3.Data;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The configuration wizard's Google page: lists the calendars of the user's Google account
    /// with a check box each; the wizard adds and syncs the checked ones (SelectedCalendars) when
    /// the user moves on. Calendars already synced show checked.
    /// </summary>
    public class ControlWizardAddGoogleCalendar : LocalizableControl
    {
        #region Variables

        private IContainer components = null;
        private bool m_loaded = false;
        private UltraLabel ultraLabelInfo1;
        private UltraListView ultraListViewCalendars;
        private UltraButton ultraButtonLoad;

        #endregion Variables

        public ControlWizardAddGoogleCalendar()
        {
            InitializeComponent();
            InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the designer's English text stays.
            if (SR.IsInitialized)
            {
                ultraLabelInfo1.Text = SR.GetString("ADD_GOOGLE_CALENDAR");
            }
        }

        #region Properties

        /// <summary>
        /// Gets the calendars whose boxes are checked, in list order.
        /// </summary>
        public CalendarListEntry[] SelectedCalendars
        {
            get
            {
                List<CalendarListEntry> selected = new List<CalendarListEntry>();
                foreach (UltraListViewItem item in ultraListViewCalendars.Items)
                {
                    CalendarListEntry entry = item.Tag as CalendarListEntry;
                    if (entry != null && item.CheckState == CheckState.Checked)
                    {
                        selected.Add(entry);
                    }
                }
                return selected.ToArray();
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Fills the list with the given calendars, own ones (owner or writer) first; a calendar
        /// that already has a local calendar shows checked.
        /// </summary>
        public void SetCalendars(IList<CalendarListEntry> calendars)
        {
            ultraListViewCalendars.Items.Clear();
            List<CalendarListEntry> ordered = new List<CalendarListEntry>();
            foreach (CalendarListEntry calendar in calendars)
            {
                if (calendar.AccessRole == "owner" || calendar.AccessRole == "writer")
                {
                    ordered.Add(calendar);
                }
            }
            foreach (CalendarListEntry calendar in calendars)
            {
                if (!ordered.Contains(calendar))
                {
                    ordered.Add(calendar);
                }
            }
            foreach (CalendarListEntry calendar in ordered)
            {
                UltraListViewItem item = ultraListViewCalendars.Items.Add(calendar.Id, calendar.Summary);
                item.Tag = calendar;
                if (GoogleCalendar.GetLocalCalendar(calendar) != null)
                {
                    item.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Downloads the account's calendar list (asking Google for access the first time) and
        /// shows it; a failure is shown and the user can try again.
        /// </summary>
        private async System.Threading.Tasks.Task LoadCalendarsAsync()
        {
            ultraButtonLoad.Enabled = false;
            try
            {
                IList<CalendarListEntry> calendars = await GoogleCalendar.GetCalendarListAsync();
                if (!IsDisposed)
                {
                    SetCalendars(calendars);
                    m_loaded = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                if (!IsDisposed)
                {
                    ultraButtonLoad.Enabled = true;
                }
            }
        }

        private async void ultraButtonLoad_Click(object sender, EventArgs e)
        {
            await LoadCalendarsAsync();
        }

        /// <summary>
        /// The list is downloaded the first time the page is shown, like the Add Google Calendar
        /// window does when it opens.
        /// </summary>
        private async void ControlWizardAddGoogleCalendar_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !m_loaded && ultraButtonLoad.Enabled && !DesignMode)
            {
                await LoadCalendarsAsync();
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

        private void InitializeComponent()
        {
            this.ultraLabelInfo1 = new UltraLabel();
            this.ultraListViewCalendars = new UltraListView();
            this.ultraButtonLoad = new UltraButton();
            this.SuspendLayout();
            // 
            // ultraLabelInfo1
            // 
            this.ultraLabelInfo1.Dock = DockStyle.Top;
            this.ultraLabelInfo1.Name = "ultraLabelInfo1";
            this.ultraLabelInfo1.Padding = new System.Drawing.Size(10, 5);
            this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 40);
            this.ultraLabelInfo1.Text = "Check the Google calendars you would like to add and keep in sync.";
            // 
            // ultraListViewCalendars
            // 
            this.ultraListViewCalendars.Location = new System.Drawing.Point(10, 48);
            this.ultraListViewCalendars.Name = "ultraListViewCalendars";
            this.ultraListViewCalendars.Size = new System.Drawing.Size(400, 300);
            this.ultraListViewCalendars.View = UltraListViewStyle.List;
            this.ultraListViewCalendars.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.ultraListViewCalendars.ViewSettingsDetails.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.ultraListViewCalendars.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraButtonLoad
            // 
            this.ultraButtonLoad.Location = new System.Drawing.Point(420, 48);
            this.ultraButtonLoad.Name = "ultraButtonLoad";
            this.ultraButtonLoad.Size = new System.Drawing.Size(160, 25);
            this.ultraButtonLoad.Text = "Sign in to Google...";
            this.ultraButtonLoad.Click += new EventHandler(this.ultraButtonLoad_Click);
            // 
            // ControlWizardAddGoogleCalendar
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraListViewCalendars);
            this.Controls.Add(this.ultraButtonLoad);
            this.Controls.Add(this.ultraLabelInfo1);
            this.Name = "ControlWizardAddGoogleCalendar";
            this.Size = new System.Drawing.Size(742, 441);
            this.VisibleChanged += new EventHandler(this.ControlWizardAddGoogleCalendar_VisibleChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
