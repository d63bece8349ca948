/*
 * Downloads an XML list of public calendars in the background, parses it into a name-keyed table
 * and shows it in an explorer bar grouped by category. Selecting an entry either opens it in the
 * embedded browser or shows its description with an Add or Remove button. Add creates a locked,
 * subscribed owner in the shared calendar info; Remove deletes the owner whose subscription source
 * matches. The static calendar info and synchronizer must be set before the control becomes
 * visible, because UpdateCalendarList starts nothing while either is null. A non-null web client
 * marks a download in flight, and a successful load sets a flag that stops any further download by
 * this instance.
 */
namespace Pribedex.Applications.Selmezo
{
    using Data;
    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinSchedule;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;
    using Pribedex.Applications.Selmezo.Properties;

    public class ControlAddPublicCalendars : LocalizableControl
    {
        /// <summary>
        /// Static, so every instance of this control shares the calendar info last assigned through
        /// CalendarInfo.
        /// </summary>
        private static UltraCalendarInfo m_calendarInfo;
        /// <summary>
        /// Keyed by calendar Name, which is also each explorer bar item's key, so ActiveItem.Key
        /// looks entries up here; a repeated name makes Add throw during parsing.
        /// </summary>
        private Dictionary<string, CalendarDataStruct> m_calendarList = new Dictionary<string, CalendarDataStruct>();
        /// <summary>
        /// Set only after a list has loaded and been shown; from then on UpdateCalendarList starts
        /// no new download.
        /// </summary>
        private bool m_downloadedLatest;
        /// <summary>
        /// Cleared by ultraExplorerBar_ActiveItemChanged while it rewrites the button; the click
        /// handler does nothing while it is false.
        /// </summary>
        private bool m_processEvents = true;
        /// <summary>
        /// Static like m_calendarInfo; Add uses it to subscribe the new owner, and a null value
        /// makes Add uncheck the item instead.
        /// </summary>
        private static CalendarSynchronizer m_synchronizer;
        /// <summary>
        /// Set by Abort and cleared when a new download starts; while true, a completion does not
        /// parse the stream.
        /// </summary>
        private bool m_aborted;
        /// <summary>
        /// Non-null only while a download is pending; the completion handler and Abort both dispose
        /// and clear it, and UpdateCalendarList will not start another while it is set.
        /// </summary>
        private WebClient m_webClient;
        /// <summary>
        /// Set true when the download reports cancellation or an error; nothing in this control
        /// sets it back to false.
        /// </summary>
        private bool m_errorDownloading;
        #region Auto-Generated
        private IContainer components;
        private UltraExplorerBar ultraExplorerBar;
        private SplitContainer splitContainer;
        private UltraGroupBox ultraGroupBoxCalendar;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelSource;
        private UltraFormattedLinkLabel ultraFormattedLinkLabelDescription;
        private UltraLabel ultraLabelInstructions;
        private UltraButton ultraButtonAbort;
        private WebBrowser webBrowser;
        private UltraButton ultraButtonCalendar;
        #endregion

        /// <summary>
        /// Write-only; the value goes into the static field, so it affects all instances.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            set
            {
                m_calendarInfo = value;
            }
        }

        public CalendarSynchronizer Synchronizer
        {
            set
            {
                m_synchronizer = value;
            }
        }
        /// <summary>
        /// Reports whether a download completed with an error or a cancellation.
        /// </summary>
        public bool ErrorDownloading
        {
            get
            {
                return m_errorDownloading;
            }
        }
        public ControlAddPublicCalendars()
        {
            InitializeComponent();
            InitializeStrings();
        }

        /// <summary>
        /// Leaves the designer texts in place when the string resources are not yet initialized.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraButtonCalendar.Text = SR.GetString("ADD_CALENDAR");
                ultraButtonAbort.Text = SR.GetString("ABORT");
                ultraLabelInstructions.Text = SR.GetString("PUBLIC_CALENDAR_LIST_DOWNLOAD_WAIT");
            }
        }

        /// <summary>
        /// Called each time the control becomes visible; it returns without doing anything unless
        /// no list has loaded yet, both statics are set, the license utility exists and no download
        /// is running.
        /// </summary>
        public void UpdateCalendarList()
        {
            try
            {
                if (!m_downloadedLatest && m_calendarInfo != null && m_synchronizer != null && Utilities.LicenseUtil != null && m_webClient == null)
                {
                    // The constructor receives 8 * 1000 = 8000.
                    WebDownload webClient = new WebDownload(8 * 1000);
                    m_webClient = webClient;
                    // Cleared so a completion from this new download is parsed even if an earlier
                    // one was aborted.
                    m_aborted = false;
                    // Attached before OpenReadAsync so the completion cannot be missed.
                    m_webClient.OpenReadCompleted += webClient_OpenReadCompleted;
                    m_webClient.Proxy = WebRequest.DefaultWebProxy;
                    webClient.OpenReadAsync(new Uri("http://www.public-calendars.example/calendars/calendars.xml"));
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds m_calendarList from every calendar element in the stream, then appends two
        /// fixed website entries. Because those two are always added, a normal return is always
        /// true; a parse failure or repeated name surfaces as an exception after logging.
        /// </summary>
        private bool LoadCalendarsFromStream(Stream stream)
        {
            try
            {
                m_calendarList.Clear();
                XmlDocument doc = new XmlDocument();
                doc.Load(stream);
                // Matches calendar elements at any depth in the document, not just under the root.
                foreach (XmlNode node in doc.GetElementsByTagName("calendar"))
                {
                    CalendarDataStruct calendarDataStruct = new CalendarDataStruct();
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        if (attribute.Name == "name")
                        {
                            // A calendar with no name attribute keeps a null Name, and the Add
                            // below then throws.
                            calendarDataStruct.Name = attribute.Value.ToString();
                        }
                    }
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // Unknown child elements are ignored; if a child name repeats, the last
                        // one wins.
                        switch (childNode.Name)
                        {
                            case "category":
                                calendarDataStruct.Category = childNode.InnerText;
                                break;

                            case "url":
                                calendarDataStruct.URL = childNode.InnerText;
                                break;

                            case "description":
                                calendarDataStruct.Description = childNode.InnerText;
                                break;

                            case "source":
                                calendarDataStruct.Source = childNode.InnerText;
                                break;
                        }
                    }
                    m_calendarList.Add(calendarDataStruct.Name, calendarDataStruct);
                }
                // IsWebsite makes selection navigate the browser to URL instead of showing a
                // description and subscribe button; both entries share the MORE_CALENDARS category
                // group.
                CalendarDataStruct webCalEntry = new CalendarDataStruct
                {
                    IsWebsite = true,
                    URL = "http://www.webcal.fi",
                    Name = "WebCal.fi - Weather, Sunrise, Biorhythm, More!",
                    Category = SR.GetString("MORE_CALENDARS")
                };
                m_calendarList.Add(webCalEntry.Name, webCalEntry);
                CalendarDataStruct iCalShareEntry = new CalendarDataStruct
                {
                    IsWebsite = true,
                    URL = "http://www.icalshare.com",
                    Name = "iCalShare - Thousands of Calendars",
                    Category = SR.GetString("MORE_CALENDARS")
                };
                m_calendarList.Add(iCalShareEntry.Name, iCalShareEntry);
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }
            return m_calendarList.Count > 0;
        }

        /// <summary>
        /// The button's localized text decides the action: the ADD_CALENDAR text subscribes, any
        /// other text removes. ultraExplorerBar_ActiveItemChanged keeps that text in step with the
        /// selection.
        /// </summary>
        private void ultraButtonCalendar_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    // With no active item, or a key not in the table, this throws and the catch
                    // below displays the error.
                    CalendarDataStruct selectedCalendar = this.m_calendarList[this.ultraExplorerBar.ActiveItem.Key];
                    if (this.ultraButtonCalendar.Text == SR.GetString("ADD_CALENDAR"))
                    {
                        if (m_synchronizer != null)
                        {
                            // Makes the owner name distinct from existing owners, so adding the
                            // same calendar under a taken name still yields a separate owner.
                            string calendarName = Utilities.GenerateUniqueCalendarName(m_calendarInfo, selectedCalendar.Name, null);
                            UndoNewCalendar undoPoint = new UndoNewCalendar(SR.GetString("ADD_PUBLIC_CALENDAR_TITLE"));
                            // The undo point brackets the owner creation; EndEdit runs only after
                            // the calendar data is attached to it.
                            Utilities.UndoStack.BeginEdit(undoPoint);
                            Owner owner = m_calendarInfo.Owners.Add(calendarName, calendarName);
                            owner.HeaderAppearance = AppearanceFactory.GetAppearance(new Random());
                            CalendarData calendarData = new CalendarData {
                                // Its own id, as a calendar made with New Calendar has: the
                                // calendar list keys its nodes by it.
                                CalendarID = Guid.NewGuid().ToString(),
                                EventDefaults = new EventDefaultSettings {
                                    Data = new EventData()
                                }
                            };
                            // The item's group key is its category, so events from this calendar
                            // default to that category.
                            calendarData.EventDefaults.Data.Categories.Add(this.ultraExplorerBar.ActiveItem.Group.Key);
                            calendarData.Subscribe = new SubscribeSettings {
                                IncludeAppearance = false,
                                IncludeReminders = false,
                                UpdateInterval = "Every week",
                                Source = selectedCalendar.URL,
                                LastAttempted = DateTime.Now.ToString()
                            };
                            owner.Locked = true;
                            // The SerializableCalendarData tag and its Subscribe.Source are what
                            // the subscribed checks in this control look for, so removal and the
                            // subscribed icon find this owner through Source equal to the calendar
                            // URL.
                            owner.Tag = new SerializableCalendarData(calendarData);
                            m_synchronizer.Subscribe(owner, false);
                            // Gives the item the subscribed icon straight away, as a fresh list
                            // load would.
                            this.ultraExplorerBar.ActiveItem.Settings.AppearancesSmall.Appearance.Image = Properties.Resources.add_public_calendar;
                            undoPoint.CalendarData = calendarData;
                            Utilities.UndoStack.EndEdit();
                            this.ultraButtonCalendar.Text = SR.GetString("REMOVE_CALENDAR");
                            this.ultraButtonCalendar.Appearance.Image = Properties.Resources.deletecalendar_16x16_2;
                        }
                        else
                        {
                            this.ultraExplorerBar.ActiveItem.Checked = false;
                        }
                    }
                    else
                    {
                        // Deletes only the first owner whose subscription source equals the
                        // selected URL, then stops, whether or not the deletion went ahead.
                        foreach (Owner current in m_calendarInfo.Owners)
                        {
                            if (current.Tag is SerializableCalendarData)
                            {
                                CalendarData calendarData = Utilities.GetCalendarData(current);
                                if ((calendarData.Subscribe != null) && (calendarData.Subscribe.Source == selectedCalendar.URL))
                                {
                                    if (Utilities.MainForm.DeleteCalendar(current, true, true))
                                    {
                                        this.ultraExplorerBar.ActiveItem.Settings.AppearancesSmall.Appearance.ResetImage();
                                        // Re-runs the selection handler so the button returns to
                                        // Add once the owner is gone.
                                        this.ultraExplorerBar_ActiveItemChanged(this, new ItemEventArgs(this.ultraExplorerBar.ActiveItem));
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Updates the right panel for the selected item. Website entries show the browser. Others
        /// show name, description and a source link, and the button reads Remove if any owner is
        /// subscribed to the entry's URL, otherwise Add.
        /// </summary>
        private void ultraExplorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            try
            {
                if (e.Item != null)
                {
                    ultraGroupBoxCalendar.Visible = true;
                    string key = e.Item.Key;
                    // A key not in the table leaves the group box visible with its previous
                    // contents.
                    if (m_calendarList.ContainsKey(key))
                    {
                        CalendarDataStruct selectedCalendar = m_calendarList[key];
                        if (selectedCalendar.IsWebsite)
                        {
                            webBrowser.Visible = true;
                            ultraGroupBoxCalendar.Visible = false;
                            webBrowser.Navigate(selectedCalendar.URL);
                        }
                        else
                        {
                            webBrowser.Visible = false;
                            ultraGroupBoxCalendar.Visible = true;
                            ultraGroupBoxCalendar.Text = selectedCalendar.Name;
                            ultraFormattedLinkLabelDescription.Value = selectedCalendar.Description;
                            // Builds link markup for the formatted label, for example Source: <a
                            // href="X">X</a> when Source is X.
                            ultraFormattedLinkLabelSource.Value = SR.GetString("SOURCE") + ": <a href=\"" + selectedCalendar.Source + "\">" + selectedCalendar.Source + "</a>";
                            m_processEvents = false;
                            bool subscribed = false;
                            foreach (Owner current in m_calendarInfo.Owners)
                            {
                                if (current.Tag is SerializableCalendarData)
                                {
                                    CalendarData calendarData = Utilities.GetCalendarData(current);
                                    if ((calendarData.Subscribe != null) && (calendarData.Subscribe.Source == selectedCalendar.URL))
                                    {
                                        this.ultraButtonCalendar.Text = SR.GetString("REMOVE_CALENDAR");
                                        this.ultraButtonCalendar.Appearance.Image = Properties.Resources.deletecalendar_16x16_2;
                                        subscribed = true;
                                        break;
                                    }
                                }
                            }
                            if (!subscribed)
                            {
                                this.ultraButtonCalendar.Text = SR.GetString("ADD_CALENDAR");
                                this.ultraButtonCalendar.Appearance.Image = Properties.Resources.add_calendar;
                            }
                            m_processEvents = true;
                        }
                    }
                }
                else
                {
                    ultraGroupBoxCalendar.Visible = false;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Runs when the download finishes. On success it parses the stream, rebuilds the groups
        /// and marks the list as loaded. Afterwards, whatever happened, it releases the client that
        /// raised the event and sets the instructions to either usage text or an error.
        /// </summary>
        private void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            bool loaded = false;
            try
            {
                // A cancelled or failed download skips parsing; loaded stays false, so the error
                // text is shown below.
                if (e.Cancelled || e.Error != null)
                {
                    m_errorDownloading = true;
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.ultraButtonAbort.Visible = false;
                    this.ultraLabelInstructions.Text = SR.GetString("PUBLIC_CALENDAR_LIST_DOWNLOAD_COMPLETED");
                    base.Refresh();
                    // After Abort no parsing is done, so loaded stays false and the existing groups
                    // are left untouched.
                    if (!m_aborted)
                    {
                        try
                        {
                            // Parse errors are swallowed here; loaded stays false and the error text
                            // is shown instead of an empty list.
                            loaded = LoadCalendarsFromStream(e.Result);
                        }
                        catch
                        {
                        }
                    }
                    // Groups are rebuilt only after a successful parse, so a failed parse keeps
                    // whatever list was on screen.
                    if (loaded)
                    {
                        this.ultraExplorerBar.Groups.Clear();
                        try
                        {
                            this.ultraExplorerBar.SuspendLayout();
                            // Collects the sources of all subscribed owners once, so each item can
                            // be marked without rescanning owners.
                            List<string> subscribedSources = new List<string>();
                            foreach (Owner current in m_calendarInfo.Owners)
                            {
                                if (current.Tag is SerializableCalendarData)
                                {
                                    CalendarData calendarData = Utilities.GetCalendarData(current);
                                    if ((calendarData.Subscribe != null) && !string.IsNullOrEmpty(calendarData.Subscribe.Source))
                                    {
                                        subscribedSources.Add(calendarData.Subscribe.Source);
                                    }
                                }
                            }
                            // Groups calendars by Category; a calendar without a category element
                            // has a null Category, and the dictionary then throws into the outer
                            // catch.
                            Dictionary<string, List<CalendarDataStruct>> calendarsByCategory = new Dictionary<string, List<CalendarDataStruct>>();
                            foreach (CalendarDataStruct calendar in this.m_calendarList.Values)
                            {
                                if (!calendarsByCategory.ContainsKey(calendar.Category))
                                {
                                    calendarsByCategory.Add(calendar.Category, new List<CalendarDataStruct>());
                                }
                                calendarsByCategory[calendar.Category].Add(calendar);
                            }
                            foreach (string category in calendarsByCategory.Keys)
                            {
                                List<CalendarDataStruct> categoryCalendars = calendarsByCategory[category];
                                UltraExplorerBarGroup group = null;
                                // The groups were cleared above and category keys are unique, so
                                // each category normally gets a new, collapsed group here.
                                if (this.ultraExplorerBar.Groups.Exists(category))
                                {
                                    group = this.ultraExplorerBar.Groups[category];
                                }
                                else
                                {
                                    group = this.ultraExplorerBar.Groups.Add(category, category);
                                    group.Expanded = false;
                                }
                                List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
                                foreach (CalendarDataStruct calendar in categoryCalendars)
                                {
                                    UltraExplorerBarItem item = new UltraExplorerBarItem(calendar.Name)
                                    {
                                        Text = calendar.Name,
                                        Tag = calendar,
                                        Checked = false
                                    };
                                    items.Add(item);
                                    // Compares the item's URL with subscription sources, the same
                                    // test the selection and remove paths use.
                                    if (subscribedSources.Contains(calendar.URL))
                                    {
                                        item.Settings.AppearancesSmall.Appearance.Image = Properties.Resources.add_public_calendar;
                                    }
                                }
                                if (items.Count > 0)
                                {
                                    group.Items.AddRange(items.ToArray());
                                }
                            }
                        }
                        finally
                        {
                            this.ultraExplorerBar.ResumeLayout();
                        }
                        // Starts with every category collapsed.
                        this.ultraExplorerBar.Groups.CollapseAll();
                        m_downloadedLatest = true;
                    }
                    // Closes the response stream once parsing and group building are done.
                    e.Result.Close();
                }
            }
            catch (Exception error)
            {
                Cursor.Current = Cursors.Default;
                ErrorHandler.DisplayError(error);
                loaded = false;
            }
            // Only the client that raised this event is released; once Abort has cleared or
            // replaced m_webClient, the shared field is left alone.
            if (m_webClient != null && m_webClient == sender)
            {
                m_webClient.OpenReadCompleted -= webClient_OpenReadCompleted;
                m_webClient.Dispose();
                m_webClient = null;
            }
            Cursor.Current = Cursors.Default;
            // For example, an error with nothing loaded before gives loaded false and
            // m_downloadedLatest false, so the error text is shown.
            if (loaded || m_downloadedLatest)
            {
                this.ultraLabelInstructions.Text = SR.GetString("ADD_PUBLIC_CALENDAR_INSTRUCTIONS");
            }
            else
            {
                this.ultraLabelInstructions.Text = SR.GetString("ADD_PUBLIC_CALENDAR_ERROR");
            }
            this.ultraButtonAbort.Visible = false;
            base.Refresh();
        }

        /// <summary>
        /// The Refresh before the call paints the waiting text before the download starts; the one
        /// after repaints.
        /// </summary>
        private void ControlAddPublicCalendars_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Refresh();
                UpdateCalendarList();
                Refresh();
            }
        }

        private void ultraButtonAbort_Click(object sender, EventArgs e)
        {
            try
            {
                m_aborted = true;
                // Detaching first means the cancelled completion never reaches
                // webClient_OpenReadCompleted, so the label keeps the error text set here.
                m_webClient.OpenReadCompleted -= webClient_OpenReadCompleted;
                m_webClient.CancelAsync();
                m_webClient.Dispose();
                m_webClient = null;
                this.ultraLabelInstructions.Text = SR.GetString("ADD_PUBLIC_CALENDAR_ERROR");
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }

        /// <summary>
        /// Intercepts links to calendar feeds inside the browser. A URI starting with webcal or
        /// ending in .ics is handed to the main form as a subscription, the navigation is cancelled
        /// and a confirmation is shown. Other links load normally.
        /// </summary>
        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                if (e.Url.AbsoluteUri.StartsWith("webcal") || e.Url.AbsoluteUri.EndsWith(".ics"))
                {
                    Utilities.MainForm.SubscribeWebcal(e.Url.AbsoluteUri, false);
                    e.Cancel = true;
                    FormMessageBox.Show(this, SR.GetString("WEBCAL_SUBSCRIPTION_ADDED_MESSAGE"), SR.GetString("WEBCAL_SUBSCRIPTION_ADDED_TITLE"));
                }
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }


        /// <summary>
        /// Detaches the event handlers before disposing, and any exception from that is ignored. A
        /// pending web client has its handler removed and is disposed, so a late completion cannot
        /// reach this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraExplorerBar.ActiveItemChanged -= ultraExplorerBar_ActiveItemChanged;
                ultraButtonCalendar.Click -= ultraButtonCalendar_Click;
                ultraButtonAbort.Click -= ultraButtonAbort_Click;
                VisibleChanged -= ControlAddPublicCalendars_VisibleChanged;
            }
            catch { }
            if (m_webClient != null)
            {
                m_webClient.OpenReadCompleted -= this.webClient_OpenReadCompleted;
                m_webClient.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The group box and the browser both fill the right panel, and
        /// selection toggles which one is visible. Items default to the faded calendar image, which
        /// subscribed items replace. The design-time group title, description and source texts are
        /// overwritten when an item is selected.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance calendarFadedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraGroupBoxCalendarHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButtonCalendarAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraFormattedLinkLabelDescriptionAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraFormattedLinkLabelSourceAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabelInstructionsAppearance = new Infragistics.Win.Appearance();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraGroupBoxCalendar = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonCalendar = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormattedLinkLabelDescription = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabelSource = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.ultraButtonAbort = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelInstructions = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).BeginInit();
            this.ultraGroupBoxCalendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ultraExplorerBar);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Panel2.Controls.Add(this.ultraGroupBoxCalendar);
            this.splitContainer.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer.Panel2.Controls.Add(this.ultraButtonAbort);
            this.splitContainer.Panel2.Controls.Add(this.ultraLabelInstructions);
            this.splitContainer.Size = new System.Drawing.Size(659, 309);
            this.splitContainer.SplitterDistance = 280;
            this.splitContainer.TabIndex = 1;
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Default;
            this.ultraExplorerBar.ColumnSpacing = 0;
            this.ultraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.Ascending;
            this.ultraExplorerBar.GroupSpacing = 0;
            this.ultraExplorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disabled;
            this.ultraExplorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disabled;
            this.ultraExplorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            calendarFadedAppearance.Image = "calendar_faded.png";
            this.ultraExplorerBar.ItemSettings.AppearancesSmall.Appearance = calendarFadedAppearance;
            this.ultraExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.MultiLine;
            this.ultraExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.Size = new System.Drawing.Size(276, 305);
            this.ultraExplorerBar.TabIndex = 0;
            this.ultraExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            this.ultraExplorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ultraExplorerBar_ActiveItemChanged);
            // 
            // ultraGroupBoxCalendar
            // 
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraButtonCalendar);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraFormattedLinkLabelDescription);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraFormattedLinkLabelSource);
            this.ultraGroupBoxCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraGroupBoxCalendarHeaderAppearance.FontData.SizeInPoints = 11F;
            this.ultraGroupBoxCalendar.HeaderAppearance = ultraGroupBoxCalendarHeaderAppearance;
            this.ultraGroupBoxCalendar.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxCalendar.Name = "ultraGroupBoxCalendar";
            this.ultraGroupBoxCalendar.Size = new System.Drawing.Size(371, 305);
            this.ultraGroupBoxCalendar.TabIndex = 2;
            this.ultraGroupBoxCalendar.Text = "US Holidays";
            this.ultraGroupBoxCalendar.Visible = false;
            // 
            // ultraButtonCalendar
            // 
            ultraButtonCalendarAppearance.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.add_calendar;
            ultraButtonCalendarAppearance.TextHAlignAsString = "Left";
            this.ultraButtonCalendar.Appearance = ultraButtonCalendarAppearance;
            this.ultraButtonCalendar.AutoSize = true;
            this.ultraButtonCalendar.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonCalendar.Location = new System.Drawing.Point(21, 33);
            this.ultraButtonCalendar.Name = "ultraButtonCalendar";
            this.ultraButtonCalendar.Size = new System.Drawing.Size(107, 34);
            this.ultraButtonCalendar.TabIndex = 0;
            this.ultraButtonCalendar.Text = "Add Calendar";
            this.ultraButtonCalendar.Click += new System.EventHandler(this.ultraButtonCalendar_Click);
            // 
            // ultraFormattedLinkLabelDescription
            // 
            this.ultraFormattedLinkLabelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ultraFormattedLinkLabelDescriptionAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraFormattedLinkLabelDescription.Appearance = ultraFormattedLinkLabelDescriptionAppearance;
            this.ultraFormattedLinkLabelDescription.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraFormattedLinkLabelDescription.Location = new System.Drawing.Point(21, 76);
            this.ultraFormattedLinkLabelDescription.Name = "ultraFormattedLinkLabelDescription";
            this.ultraFormattedLinkLabelDescription.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.ultraFormattedLinkLabelDescription.Size = new System.Drawing.Size(341, 194);
            this.ultraFormattedLinkLabelDescription.TabIndex = 10;
            this.ultraFormattedLinkLabelDescription.TabStop = true;
            this.ultraFormattedLinkLabelDescription.Value = "This calendar contains a set of major US holidays. Similar to Apple\'s US holidays " +
    "calendar, but includes additional national and religious holidays.<br/>";
            // 
            // ultraFormattedLinkLabelSource
            // 
            this.ultraFormattedLinkLabelSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ultraFormattedLinkLabelSourceAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraFormattedLinkLabelSource.Appearance = ultraFormattedLinkLabelSourceAppearance;
            this.ultraFormattedLinkLabelSource.Location = new System.Drawing.Point(21, 276);
            this.ultraFormattedLinkLabelSource.Name = "ultraFormattedLinkLabelSource";
            this.ultraFormattedLinkLabelSource.Size = new System.Drawing.Size(341, 23);
            this.ultraFormattedLinkLabelSource.TabIndex = 4;
            this.ultraFormattedLinkLabelSource.TabStop = true;
            this.ultraFormattedLinkLabelSource.Value = "Source: <a href=\"http://iCalShare.com\">http://iCalShare.com</a>";
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(371, 305);
            this.webBrowser.TabIndex = 7;
            this.webBrowser.Visible = false;
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // ultraButtonAbort
            // 
            this.ultraButtonAbort.Location = new System.Drawing.Point(3, 29);
            this.ultraButtonAbort.Name = "ultraButtonAbort";
            this.ultraButtonAbort.Size = new System.Drawing.Size(50, 23);
            this.ultraButtonAbort.TabIndex = 6;
            this.ultraButtonAbort.Text = "Abort";
            this.ultraButtonAbort.Click += new System.EventHandler(this.ultraButtonAbort_Click);
            // 
            // ultraLabelInstructions
            // 
            this.ultraLabelInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            ultraLabelInstructionsAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelInstructions.Appearance = ultraLabelInstructionsAppearance;
            this.ultraLabelInstructions.Location = new System.Drawing.Point(3, 10);
            this.ultraLabelInstructions.Name = "ultraLabelInstructions";
            this.ultraLabelInstructions.Size = new System.Drawing.Size(338, 72);
            this.ultraLabelInstructions.TabIndex = 4;
            this.ultraLabelInstructions.Text = "Please wait. Downloading the latest public calendar list...";
            // 
            // ControlAddPublicCalendars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer);
            this.Name = "ControlAddPublicCalendars";
            this.Size = new System.Drawing.Size(659, 309);
            this.VisibleChanged += new System.EventHandler(this.ControlAddPublicCalendars_VisibleChanged);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).EndInit();
            this.ultraGroupBoxCalendar.ResumeLayout(false);
            this.ultraGroupBoxCalendar.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A value type, so reading it from m_calendarList or storing it in an item Tag gives a
        /// copy; changing a copy does not update the table.
        /// </summary>
        private struct CalendarDataStruct
        {
            public string Name;
            public string Category;
            public string URL;
            public string Description;
            public string Source;
            public bool IsWebsite;
        }



    }
}
