/*
 * Builds the event editor's heavier tabs (actions, description, files, item links) only when they
 * are first needed, and fills the whole form from the appointment in m_appointment. Each tab
 * builder creates its control once, docks it into its tab page, hooks its events, then loads
 * values from the event data that Utilities.GetEventData reads from the appointment.
 * InitializeControls fills the location, category and calendar lists, moves description-embedded
 * event data into Tag, picks the opening tab through ResolveInitialTab, reads event, action and
 * recurrence data, and sets enabled states, styling and tab markers. The m_initialized flag is
 * shared: each builder lowers it while loading and puts back its earlier value, and
 * InitializeControls raises it only once loading has finished.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Pribedex.Applications.Selmezo.Properties;
using DDay.iCal;
using Infragistics.Win.UltraWinTree;
using System.Drawing;
using Infragistics.Win.UltraWinListView;
using MailKit.Net.Smtp;
using MailKit;
using MimeKit;
using HtmlAgilityPack;
using DDay.Collections;
using Google.Apis.Calendar.v3.Data;
using WinFormHtmlEditor;
using Infragistics.Win.UltraWinToolbars;
using DDay.iCal.Serialization.iCalendar;
using ProtoBuf;
using Resources = Pribedex.Applications.Selmezo.Properties.Resources;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormEvent : LocalizableForm
    {
        /// <summary>
        /// Builds the actions tab on first call and loads the reminder settings; on every call,
        /// including later ones, it refreshes the tab's strings.
        /// </summary>
        private void InitializeEventActions()
        {
            // The flag's earlier value is kept so the finally block can restore it; if this runs
            // inside InitializeControls it goes back to false, and if it runs later it goes back
            // to true.
            bool initialized = m_initialized;

            try
            {
                m_initialized = false;

                // A non-null control means the tab was already built, so only the strings at the
                // end are refreshed.
                if (controlEventActions == null)
                {
                    // SuspendLayout and the ResumeLayout below bracket adding and sizing the
                    // control, so layout runs once when it is all in place.
                    this.SuspendLayout();

                    controlEventActions = new ControlEventActions();
                    ultraTabPageControlAction.Controls.Add(controlEventActions);

                    // The tab page is placed at -10000,-10000, the same spot used for the files
                    // and item links pages, while the description page gets 1,29.
                    ultraTabPageControlAction.Location = new System.Drawing.Point(-10000, -10000);
                    ultraTabPageControlAction.Name = "ultraTabPageControlAction";
                    ultraTabPageControlAction.Size = new System.Drawing.Size(730, 309);

                    controlEventActions.AutoScroll = true;
                    controlEventActions.ActionIsForTask = false;
                    controlEventActions.Appointment = null;
                    controlEventActions.BackColor = System.Drawing.Color.Transparent;
                    controlEventActions.Calendar = null;
                    controlEventActions.Caption = "Available actions";
                    controlEventActions.Dock = System.Windows.Forms.DockStyle.Fill;
                    controlEventActions.Location = new System.Drawing.Point(0, 0);
                    controlEventActions.Margin = new System.Windows.Forms.Padding(4);
                    controlEventActions.Name = "controlEventActions";
                    controlEventActions.Padding = new System.Windows.Forms.Padding(8, 6, 8, 0);
                    controlEventActions.PreviewEmailButtonText = "Send Now";
                    controlEventActions.PreviewTextMessageButtonText = "Send Now";
                    controlEventActions.PreviewVoiceMessageButtonText = "Send Now";
                    controlEventActions.Size = new System.Drawing.Size(730, 309);
                    controlEventActions.TabIndex = 0;

                    // Each preview, send, cancel and settings request raised inside the actions
                    // control goes to a handler on this form, and Changed and ActionEnableChanged
                    // report edits made there.
                    controlEventActions.PopupReminderPreviewCommanded += new EventHandler(this.controlEventActions_PopupReminderPreviewCommanded);
                    controlEventActions.DesktopAlertPreviewCommanded += new EventHandler(this.controlEventActions_DesktopAlertPreviewCommanded);
                    controlEventActions.SendEmailCommanded += new EventHandler(this.controlEventActions_SendEmailCommanded);
                    controlEventActions.SendEmailCancelled += new EventHandler(this.controlEventActions_SendEmailCancelled);
                    controlEventActions.SendTextMessageCommanded += new EventHandler(this.controlEventActions_SendTextMessageCommanded);
                    controlEventActions.SendTextMessageCancelled += new EventHandler(this.controlEventActions_SendTextMessageCancelled);
                    controlEventActions.VoiceReminderPreviewCommanded += new EventHandler(this.controlEventActions_VoiceReminderPreviewCommanded);
                    controlEventActions.SendVoiceMessageCommanded += new EventHandler(this.controlEventActions_SendVoiceMessageCommanded);
                    controlEventActions.RunProgramPreviewCommanded += new EventHandler(this.controlEventActions_RunProgramPreviewCommanded);
                    controlEventActions.EmailSettingsCommanded += new EventHandler(this.controlEventActions_EmailSettingsCommanded);
                    controlEventActions.TextMessageSettingsCommanded += new EventHandler(this.controlEventActions_TextMessageSettingsCommanded);
                    controlEventActions.VoiceMessageSettingsCommanded += new EventHandler(this.controlEventActions_VoiceMessageSettingsCommanded);
                    controlEventActions.ActionEnableChanged += new EventHandler(this.controlEventActions_ActionEnableChanged);
                    controlEventActions.Changed += new EventHandler(this.controlEventActions_Changed);
                    this.ResumeLayout();

                    // Data is given to the control only after layout resumes. Start and end are
                    // set only when GetStartDateTime or GetEndDateTime returns true; otherwise the
                    // control keeps the times it already had.
                    controlEventActions.Appointment = m_appointment;
                    DateTime startTime;
                    if (GetStartDateTime(out startTime, false))
                        controlEventActions.StartTime = startTime;
                    DateTime endTime;
                    if (GetEndDateTime(out endTime, false))
                        controlEventActions.EndTime = endTime;
                    controlEventActions.AllDay = ultraCheckEditorAllDay.Checked;
                    controlEventActions.IsRecurring = ultraCheckEditorRecurrence.Checked;
                    Owner owner = GetCurrentCalendar();
                    controlEventActions.Calendar = owner;
                    
                    // Runs after the appointment, times, all-day, recurrence and calendar values
                    // are all set, so the visible controls match them.
                    controlEventActions.UpdateVisibleControls();

                    // Calendar data comes from the appointment's owner, so settings stored on the
                    // calendar reach ReadActionData along with the event's own settings.
                    Pribedex.Applications.Selmezo.Data.EventData eventData = Utilities.GetEventData(m_appointment);
                    Pribedex.Applications.Selmezo.Data.CalendarData calendarData = Utilities.GetCalendarData(m_appointment.Owner);

                    ReadActionData(m_appointment, calendarData, eventData);
                    // Runs after ReadActionData, so the meeting's recipients are applied on top of
                    // the loaded email reminder settings.
                    UpdateEmailReminderRecipientsForMeeting();
                }

                // This is outside the null check, so it also runs when the tab already exists.
                InitializeEventActionsStrings();
            }
            finally
            {
                m_initialized = initialized;
            }
        }

        /// <summary>
        /// Builds the description tab on first call and loads the event's description text into the
        /// editor.
        /// </summary>
        private void InitializeDescription()
        {
            bool initialized = m_initialized;
            try
            {
                m_initialized = false;

                if (controlTextEditorDescription == null)
                {
                    this.SuspendLayout();

                    controlTextEditorDescription = new ControlTextEditor();
                    ultraTabPageControl3.Controls.Add(controlTextEditorDescription);

                    ultraTabPageControl3.Location = new System.Drawing.Point(1, 29);
                    ultraTabPageControl3.Name = "ultraTabPageControl3";
                    ultraTabPageControl3.Size = new System.Drawing.Size(730, 309);

                    controlTextEditorDescription.BackColor = System.Drawing.Color.Transparent;
                    controlTextEditorDescription.Dock = System.Windows.Forms.DockStyle.Fill;
                    controlTextEditorDescription.Location = new System.Drawing.Point(0, 0);
                    controlTextEditorDescription.Margin = new System.Windows.Forms.Padding(4);
                    controlTextEditorDescription.Name = "controlTextEditorDescription";
                    controlTextEditorDescription.ReadOnly = false;
                    controlTextEditorDescription.Size = new System.Drawing.Size(730, 309);
                    controlTextEditorDescription.TabIndex = 0;

                    controlTextEditorDescription.ValueChanged += new System.EventHandler(this.controlTextEditorDescription_ValueChanged);
                    this.ResumeLayout();

                    // The text comes from the event data, not from m_appointment.Description,
                    // which InitializeControls may have turned into plain text.
                    string description = Utilities.GetEventData(m_appointment).Description;

                    controlTextEditorDescription.Text = description;
                    // if locked then the descrption is not allowed to change
                    if (m_appointment.Locked || (m_appointment.Owner != null && m_appointment.Owner.Locked) || m_locked)
                    {
                        // Any one of three locks is enough: the appointment's, its owning
                        // calendar's, or the form's own m_locked.
                        controlTextEditorDescription.ReadOnly = true;
                    }
                }

            }
            finally
            {
                m_initialized = initialized;
            }
        }

        /// <summary>
        /// Builds the files tab on first call and gives it the event's file links; the flag is
        /// saved and restored but not lowered here.
        /// </summary>
        private void InitializeFileList()
        {
            bool initialized = m_initialized;
            try
            {
                if (controlFileList == null)
                {
                    this.SuspendLayout();

                    controlFileList = new ControlFileList();
                    ultraTabPageControl6.Controls.Add(controlFileList);

                    ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
                    ultraTabPageControl6.Name = "ultraTabPageControl6";
                    ultraTabPageControl6.Size = new System.Drawing.Size(730, 309);

                    controlFileList.Dock = System.Windows.Forms.DockStyle.Fill;
                    controlFileList.Location = new System.Drawing.Point(0, 0);
                    controlFileList.Margin = new System.Windows.Forms.Padding(4);
                    controlFileList.Name = "controlFileList";
                    controlFileList.Padding = new System.Windows.Forms.Padding(2);
                    controlFileList.Size = new System.Drawing.Size(730, 309);
                    controlFileList.TabIndex = 0;

                    controlFileList.Changed += new System.EventHandler(this.controlFileList_Changed);
                    this.ResumeLayout();

                    Pribedex.Applications.Selmezo.Data.EventData eventData = Utilities.GetEventData(m_appointment);

                    // The list handed over is the event data's FileLinks collection itself.
                    controlFileList.Filenames = eventData.FileLinks;

                    // The list starts disabled once it is filled.
                    controlFileList.Enabled = false;
                }
            }
            finally
            {
                m_initialized = initialized;
            }
        }

        /// <summary>
        /// Builds the item links tab on first call and loads a copy of the event's links.
        /// </summary>
        private void InitializeItemLinks()
        {
            bool initialized = m_initialized;
            try
            {
                if (controlItemLinks == null)
                {
                    this.SuspendLayout();

                    controlItemLinks = new ControlItemLinks();
                    ultraTabPageControl5.Controls.Add(controlItemLinks);

                    ultraTabPageControl5.Location = new Point(-10000, -10000);
                    ultraTabPageControl5.Name = "ultraTabPageControl5";
                    ultraTabPageControl5.Size = new Size(730, 309);

                    controlItemLinks.BackColor = Color.Transparent;
                    controlItemLinks.Dock = DockStyle.Fill;
                    controlItemLinks.LinkData = null;
                    controlItemLinks.Location = new Point(0, 0);
                    controlItemLinks.Margin = new Padding(4);
                    controlItemLinks.Name = "controlItemLinks";
                    controlItemLinks.Size = new Size(730, 309);
                    controlItemLinks.TabIndex = 0;

                    controlItemLinks.LinksChanged += new EventHandler(this.controlItemLinks_Changed);
                    controlItemLinks.PrepareToLink += new EventHandler(this.controlItemLinks_PrepareToLink);
                    this.ResumeLayout();

                    // ProtoBuf DeepClone gives the control its own copy, so edits in the control
                    // act on that copy and not on the ItemLinks object inside the event data.
                    Pribedex.Applications.Selmezo.Data.ItemLinkData itemLinks = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(m_appointment).ItemLinks);

                    controlItemLinks.LinkData = itemLinks;
                    // CurrentItem is set after LinkData, telling the control which item the links
                    // belong to.
                    controlItemLinks.CurrentItem = m_appointment;

                    controlItemLinks.Enabled = false;
                }
            }
            finally
            {
                m_initialized = initialized;
            }
        }

        /// <summary>
        /// Fills every always-present control from the appointment; any exception is shown to the
        /// user, and m_initialized then stays false.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                Pribedex.Applications.Selmezo.Data.EventData eventData;
                Pribedex.Applications.Selmezo.Data.CalendarData calendarData;

                // Stays false until the end of this method, where it is raised only after all
                // values are loaded.
                m_initialized = false;

                // The location list is rebuilt from scratch from m_locations on every call and
                // shown in ascending order.
                ultraComboEditorLocation.Items.Clear();
                List<ValueListItem> items = new List<ValueListItem>();
                foreach (EventLocation el in m_locations.LocationValues)
                {
                    items.Add(new ValueListItem(el));
                }
                ultraComboEditorLocation.Items.AddRange(items.ToArray());
                ultraComboEditorLocation.SortStyle = ValueListSortStyle.Ascending;

                // All categories are unchecked first, then any category from m_categories not
                // already in the list is added. FindByDataValue stops a second call from adding
                // duplicates, and SortStyle None keeps the existing order.
                foreach (ValueListItem item in ultraComboEditorCategories.Items)
                {
                    item.CheckState = CheckState.Unchecked;
                }
                foreach (Category category in m_categories.CategoryValues)
                {
                    if (ultraComboEditorCategories.ValueList.FindByDataValue(category) == null)
                    {
                        ultraComboEditorCategories.Items.Add(category);
                    }
                }
                ultraComboEditorCategories.SortStyle = ValueListSortStyle.None;

                // A calendar name built from the localized X_CALENDAR format and the Windows user
                // name; it is the fallback entry when no calendar can be chosen and the value used
                // when the appointment has no owner.
                string name = String.Format(SR.GetString("X_CALENDAR"), SystemInformation.UserName);

                calendarData = Utilities.GetCalendarData(m_appointment.Owner);

                // When the description text holds an EventData block, that data is parsed, the
                // description is cut down to plain text from its HTML, and the data is moved into
                // Tag in its written form.
                if (m_appointment.Description.Contains("<EventData"))
                {
                    ExtendedEventData newEventData = new ExtendedEventData();
                    newEventData.ReadData(m_appointment.Description);
                    m_appointment.Description = Utilities.HtmlToPlainText(newEventData.Description);
                    m_appointment.Tag = newEventData.WriteData();
                }

                // The check comes after the move above because that step rewrites Tag. Task data
                // in Tag raises an exception that the outer catch shows to the user.
                if (m_appointment.Tag is Pribedex.Applications.Selmezo.Data.SerializableTaskData)
                {
                    throw new Exception(SR.GetString("ATTEMPTING_TO_OPEN_EVENT_EDITOR_FOR_A_TASK"));
                }

                // Read after the move, so it reflects data that came out of the description.
                eventData = Utilities.GetEventData(m_appointment);

                // The appearance tab starts from the event's own appearance.
                controlAppearanceProperties.Appearance = (AppearanceBase)m_appointment.Appearance.Clone();

                // Existing appointments, or new ones that carry their own appearance, open on the
                // requested tab or on the one ResolveInitialTab picks.
                if (m_isExistingAppointment || eventData.CustomAppearance != null)
                {
                    // An empty m_initialTab means no tab was requested by the caller.
                    if (m_initialTab.Length == 0)
                    {
                        m_initialTab = ResolveInitialTab();
                    }
                    this.ultraTabControl.SelectedTab = ultraTabControl.Tabs[m_initialTab];
                }
                else
                {
                    // A new event with no owner, or whose owner has no Tag, gets a random
                    // appearance from AppearanceFactory; new Random() is seeded from the clock, so
                    // each such event can start with a different look.
                    if (m_appointment.Owner == null || m_appointment.Owner.Tag == null)
                    {
                        controlAppearanceProperties.Appearance = AppearanceFactory.GetAppearance(new Random());
                    }

                    // A new recurring event always opens on the recurrence tab, and any tab the
                    // caller requested is replaced.
                    if (m_appointment.Recurrence != null)
                    {
                        m_initialTab = FormEvent.TAB_RECURRENCE;
                    }
                    else
                    {
                        m_initialTab = ResolveInitialTab();
                    }
                    this.ultraTabControl.SelectedTab = ultraTabControl.Tabs[m_initialTab];
                    UpdateFormTitle();
                }

                controlPriorityCombo.SelectedPriority = m_priorities.GetPriority(eventData.Priority);

                // Only calendars that can take this event are listed. For example, an owner is
                // skipped if it is the unassigned owner, null, unnamed, locked, has no
                // SerializableCalendarData in Tag, is read-only for this user, or syncs only from
                // Google into this program.
                ultraComboEditorCalendar.Items.Clear();
                foreach (Owner o in m_calendarInfo.Owners)
                {
                    if (o != m_calendarInfo.Owners.UnassignedOwner && o != null && o.Name.Length > 0 && !o.Locked)
                    {
                        if (o.Tag is Pribedex.Applications.Selmezo.Data.SerializableCalendarData)
                        {
                            if (!Database.Instance.IsReader(o))
                            {
                                Pribedex.Applications.Selmezo.Data.CalendarData cd = Utilities.GetCalendarData(o);
                                // Taken together, the test admits calendars with no Google sync
                                // and calendars whose sync direction is anything except
                                // OneWayFromGoogle.
                                if (cd.GoogleSync == null || (cd.GoogleSync != null && cd.GoogleSync.SyncDirection != Pribedex.Applications.Selmezo.Data.GoogleSyncSettings.SyncDirectionType.OneWayFromGoogle))
                                {
                                    ultraComboEditorCalendar.Items.Add(o, o.Name);
                                }
                            }
                        }
                    }
                }

                // With no eligible calendar, the user-name calendar is offered so the combo is
                // never empty.
                if (ultraComboEditorCalendar.Items.Count == 0)
                {
                    ultraComboEditorCalendar.Items.Add(name, name);
                }

                // Event data is read first, then actions, then recurrence, all from the event data
                // read after the move above.
                ReadEventData(m_appointment, eventData);
                ReadActionData(m_appointment, calendarData, eventData);
                ReadRecurrenceData(m_appointment, eventData);

                // An occurrence of a recurring series has a RecurringAppointmentRoot; for it the
                // recurrence checkbox, the recurrence panel and the calendar choice are all
                // disabled.
                ultraCheckEditorRecurrence.Enabled = m_appointment.RecurringAppointmentRoot == null;
                panelRecurrenceFill.Enabled = ultraCheckEditorRecurrence.Enabled;

                if (m_appointment.RecurringAppointmentRoot != null)
                    ultraComboEditorCalendar.Enabled = false;
                else
                    ultraComboEditorCalendar.Enabled = true;

                // The combo value is matched by name, falling back to the user-name entry for an
                // appointment with no owner.
                if (m_appointment.Owner == null)
                    ultraComboEditorCalendar.Value = name;
                else
                    ultraComboEditorCalendar.Value = m_appointment.Owner.Name;

                this.ActiveControl = ultraTextEditorTitle;

                // The meeting recipient and reply-to controls start disabled here;
                // UpdateMeetingButtons runs near the end of this method.
                ultraButtonTo.Enabled = false;
                controlRecipientsRequired.Enabled = false;
                ultraButtonCC.Enabled = false;
                controlRecipientsOptional.Enabled = false;
                ultraCheckEditorReplyTo.Enabled = false;
                ultraTextEditorReplyTo.Enabled = false;

                // Both boxes are first disabled, then take the state of the override checkbox two
                // lines below.
                ultraGroupBoxAppearanceSettings.Enabled = false;
                ultraGroupBoxDayBackground.Enabled = false;
                // Then "Use its own appearance" is ticked when the event has one, and the boxes follow it.
                ultraCheckEditorEventAppearanceOverride.Checked = eventData.CustomAppearance != null;
                ultraGroupBoxAppearanceSettings.Enabled = ultraGroupBoxDayBackground.Enabled = ultraCheckEditorEventAppearanceOverride.Checked;
                try
                {
                    // The day background gallery shows the background of the event's first day.
                    controlDayBackgroundGallery.SetDate(m_appointment.StartDateTime.Date);
                }
                catch (Exception ex)
                {
                    // A failure here is only recorded and setup continues, while errors elsewhere
                    // end setup and are shown by the outer catch.
                    ErrorHandler.StackError(ex);
                }

                // When white labels are forced, app styling is turned off on each label so the
                // explicit WhiteSmoke colours take effect; otherwise the top panel is simply made
                // transparent.
                if (Utilities.ForceWhiteEditorLabels())
                {
                    ultraPanelTop.Appearance.ResetBackColor();

                    ultraLabelWarning.UseAppStyling = false;
                    ultraLabelTitle.UseAppStyling = false;
                    ultraLabelLocation.UseAppStyling = false;
                    ultraLabelCalendar.UseAppStyling = false;
                    ultraLabelCategory.UseAppStyling = false;
                    ultraLabelPriority.UseAppStyling = false;
                    ultraLabelStartTime.UseAppStyling = false;
                    ultraLabelEndTime.UseAppStyling = false;
                    ultraCheckEditorAllDay.UseAppStyling = false;
                    ultraCheckEditorCompleted.UseAppStyling = false;

                    ultraLabelWarning.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelTitle.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelLocation.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelCalendar.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelCategory.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelPriority.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelStartTime.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraLabelEndTime.Appearance.ForeColor = Color.WhiteSmoke;
                    ultraCheckEditorAllDay.Appearance.ForeColor = Color.WhiteSmoke;
                    // The disabled colour is also set for the all-day checkbox, so its text stays
                    // WhiteSmoke when it is disabled.
                    ultraCheckEditorAllDay.Appearance.ForeColorDisabled = Color.WhiteSmoke;

                    ultraCheckEditorCompleted.Appearance.ForeColor = Color.WhiteSmoke;

                    controlCustomData.LabelColor = Color.WhiteSmoke;
                    controlCustomData.LinkColor = Color.LightSteelBlue;
                }
                else
                {
                    ultraPanelTop.Appearance.BackColor = Color.Transparent;
                }
                // The form's lock state comes from the event data and must be set before
                // UpdateWarning and UpdateLockButton read it.
                m_locked = eventData.Locked;
                UpdateWarning();

                // A bold tab title marks a tab that holds content: a description, an enabled
                // reminder, or attached files.
                if (eventData.Description.Length > 0)
                {
                    ultraTabControl.Tabs[FormEvent.TAB_DESCRIPTION].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs[FormEvent.TAB_DESCRIPTION].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                if (Utilities.IsReminderEnabled(m_appointment))
                {
                    ultraTabControl.Tabs[FormEvent.TAB_ACTION].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                else
                {
                    ultraTabControl.Tabs[FormEvent.TAB_ACTION].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                if (eventData.FileLinks.Count > 0)
                {
                    ultraTabControl.Tabs[FormEvent.TAB_FILES].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // The tab name constant doubles as a resource key. For example, with 3 file
                    // links the tab shows the localized name followed directly by "(3)", with no
                    // space.
                    ultraTabControl.Tabs[FormEvent.TAB_FILES].Text = String.Format("{0}({1})", SR.GetString(FormEvent.TAB_FILES), eventData.FileLinks.Count);
                }
                else
                {
                    ultraTabControl.Tabs[FormEvent.TAB_FILES].Appearance.FontData.Bold = DefaultableBoolean.False;
                    ultraTabControl.Tabs[FormEvent.TAB_FILES].Text = SR.GetString(FormEvent.TAB_FILES);
                }

                // The lock button, title and meeting buttons are refreshed after m_locked and all
                // data are loaded.
                UpdateLockButton();
                UpdateFormTitle();
                UpdateMeetingButtons();

                // UpdateWarning runs twice, once with the flag false and again after it is raised
                // to true.
                m_initialized = true;
                UpdateWarning();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Shows the action the lock button will perform: a locked event shows the locked image
        /// with the Unlock caption and tooltips, and an unlocked one shows the open image with
        /// Lock.
        /// </summary>
        private void UpdateLockButton()
        {
            if (m_locked)
            {
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.AppearancesSmall.Appearance.Image = Resources.locked24;
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.Caption = SR.GetString("UNLOCK");
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.ToolTipTitle = SR.GetString("UNLOCK");
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.ToolTipText = SR.GetString("UNLOCK_TO_ENABLE_EDITING");
            }
            else
            {
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.AppearancesSmall.Appearance.Image = Resources.Unlocked24;
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.Caption = SR.GetString("LOCK");
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.ToolTipTitle = SR.GetString("LOCK");
                this.ultraToolbarsManager.Tools[FormEvent.TOOL_LOCK].SharedProps.ToolTipText = SR.GetString("LOCK_TO_PREVENT_ACCIDENTAL_EDITING");
            }
        }

        /// <summary>
        /// Picks the opening tab by checking in a fixed order, and the first match wins. For
        /// example, an event with no description, a meeting request and an enabled reminder opens
        /// on Attendees, because the meeting request is tested before the reminder.
        /// </summary>
        private string ResolveInitialTab()
        {
            string returnValue = "";
            Pribedex.Applications.Selmezo.Data.EventData eventData = Utilities.GetEventData(m_appointment);

            // This tests the appointment's own description text, not the event data's description.
            if (m_appointment.Description.Length > 0)
            {
                returnValue = FormEvent.TAB_DESCRIPTION;
            }
            else if(eventData.MeetingRequest != null)
            {
                returnValue = FormEvent.TAB_ATTENDEES;
            }
            else if (Utilities.IsReminderEnabled(m_appointment))
            {
                returnValue = FormEvent.TAB_ACTION;
            }
            else if (m_appointment.Recurrence != null)
            {
                returnValue = FormEvent.TAB_RECURRENCE;
            }
            else if (eventData.FileLinks.Count > 0)
            {
                returnValue = FormEvent.TAB_FILES;
            }
            else if (m_appointment.Locked)
            {
                returnValue = FormEvent.TAB_ACTION;
            }
            else
            {
                // When nothing matches, the description tab is used, so the result is never empty.
                returnValue = FormEvent.TAB_DESCRIPTION;
            }
            return returnValue;
        }
    }
}
