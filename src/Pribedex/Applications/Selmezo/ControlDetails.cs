/*
 * Renders the current calendar day, appointment or contact as HTML in an embedded browser, with a
 * toolbar to switch between Today and Selected Item mode, filter, print, copy, email and step to
 * the previous or next item. The CurrentObject setter normalizes the incoming value, clears the
 * cached HTML and calls RefreshDetails. RefreshDetails builds the page through Utilities and
 * reloads the browser only when the HTML differs from m_currentDetails. Calendar and contact
 * events, wired once the MainForm setter has run, either assign CurrentObject directly or set
 * m_refreshNeeded, which a 500 ms timer turns into one refresh; two more timers redraw the Today
 * view every 30 seconds and one second after deletions. Each page loaded is first stored in
 * m_documentText so DocumentCompleted can restore it, and link clicks are handled in code by href.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Pribedex.Applications.Selmezo.Data;

#endregion

namespace Pribedex.Applications.Selmezo
{
    #region Event Delegates

    #endregion

    /// <summary>
    /// Derives from LocalizableControl and overrides InitializeStrings to set toolbar captions and
    /// combo texts from SR, then rebuilds the page so localized text in the HTML follows.
    /// </summary>
    public class ControlDetails : LocalizableControl
    {
        #region Public Delegates

        /// <summary>
        /// Matches the signature of RefreshDetails so that method can be queued onto the main
        /// form's thread with BeginInvoke.
        /// </summary>
        public delegate void RefreshDetailsDelegate();

        #endregion

        /// <summary>
        /// Last HTML put into the page, used to detect changes: RefreshDetails reloads the browser
        /// only when newly generated HTML differs from it, and an empty string forces the next
        /// reload. For a day it holds the generated day HTML, for an appointment or contact only
        /// the body fragment, and for the default text the wrapped page.
        /// CalendarInfo_CalendarInfoChanged also searches it for item ids.
        /// </summary>
        private string m_currentDetails = "";
        /// <summary>
        /// Complete document most recently assigned to webBrowser.DocumentText, including the head
        /// and CSS wrapper, so DocumentCompleted can load the same text again.
        /// </summary>
        private string m_documentText = "";

        /// <summary>
        /// Holds a DateTime, an Appointment or a ContactData. The setter turns null into today's
        /// date, and RefreshDetails shows the default text when it is null or a removed
        /// appointment.
        /// </summary>
        private object m_currentObject = DateTime.Today;
        /// <summary>
        /// Passed as the reminder-status argument when an appointment's HTML is generated, so a
        /// change takes effect at the next RefreshDetails.
        /// </summary>
        private bool m_showReminderStatus = true;
        private bool m_enableDefaultText = true;
        /// <summary>
        /// Plain text is turned into an HTML page only when the DefaultText setter runs, which
        /// InitializeDefaultText does by assigning this value back.
        /// </summary>
        private string m_defaultText = "Click an event, task, note, or contact to see the details here. You can hide this area of the window by unchecking the 'Details Pane' option in the View menu.";

        /// <summary>
        /// Applied to ultraToolbarsManager.Visible whenever a non-null object is shown; the
        /// default-text view hides the toolbar regardless of this flag.
        /// </summary>
        private bool m_showToolbarButtons = true;
        /// <summary>
        /// Read only inside RefreshDetails, so a change shows up at the next refresh.
        /// </summary>
        private bool m_showNavigationButtons = true;
        /// <summary>
        /// When false, the active-day and selection-change handlers never change CurrentObject.
        /// </summary>
        private bool m_showContentSelector = true;

        /// <summary>
        /// Set by CalendarInfo_CalendarInfoChanged and cleared by timerRefresh_Tick, so a burst of
        /// change events leads to a single refresh.
        /// </summary>
        private bool m_refreshNeeded;

        public bool EnableDefaultText
        {
            get => m_enableDefaultText;
            set => m_enableDefaultText = value;
        }

        public string DefaultText
        {
            get => m_defaultText;
            set
            {
                // m_defaultText keeps the raw text, so assigning the same value again wraps it
                // afresh. Only m_currentDetails receives the wrapper.
                m_defaultText = value;
                m_currentDetails = m_defaultText;

                // Text that does not start with "<html" is wrapped in a styled HTML body. The
                // comparison is case-sensitive, so text starting with "<HTML" gets wrapped as
                // well.
                if (!m_defaultText.StartsWith("<html"))
                {
                    m_currentDetails = "<html><body><span style=\"font-size:10pt; font-family: Arial, Helvetica, sans-serif;\">" + m_defaultText + "</span></body></html>";
                }
                // Both caches hold the same page, so DocumentCompleted can restore it and
                // RefreshDetails compares against it. Example: "Loading" becomes the span-wrapped
                // page, while text beginning "<html>" is kept as given.
                m_documentText = m_currentDetails;
                // The page loads here whether or not the control is visible.
                webBrowser.DocumentText = m_currentDetails;
            }
        }

        /// <summary>
        /// Gives callers the embedded browser itself. Anything they load there bypasses
        /// m_currentDetails and m_documentText.
        /// </summary>
        public ControlWebBrowser WebBrowser => webBrowser;

        /// <summary>
        /// Static, so it is shared by every ControlDetails instance: once any instance's MainForm
        /// setter has run, the CurrentObject setter of every instance stops dropping assignments.
        /// </summary>
        private static FormMain m_mainForm;
        /// <summary>
        /// Write-only. Setting it enables the CurrentObject setter and subscribes this control to
        /// calendar and contact changes, so it has to be assigned before objects can be shown.
        /// </summary>
        public FormMain MainForm
        {
            set
            {
                m_mainForm = value;

                // Each assignment adds another set of handlers and nothing here removes the
                // earlier ones, so this setter should be called once. Dispose detaches the
                // handlers through Utilities.MainForm.
                m_mainForm.CalendarInfo.CalendarInfoChanged += CalendarInfo_CalendarInfoChanged;
                m_mainForm.CalendarInfo.AfterAppointmentRemoved += CalendarInfo_AfterAppointmentRemoved;
                m_mainForm.CalendarInfo.AfterSelectedAppointmentsChange += CalendarInfo_AfterSelectedAppointmentsChange;
                m_mainForm.CalendarInfo.AfterActiveDayChanged += CalendarInfo_AfterActiveDayChanged;

                // Only a change to the contact currently on display leads to a refresh; see
                // Contacts_ContactModified.
                m_mainForm.Contacts.ContactModified += Contacts_ContactModified;
            }
        }

        public bool ShowToolbarButtons
        {
            get => m_showToolbarButtons;
            set
            {
                m_showToolbarButtons = value;

                // m_currentObject starts as today's date and is never set back to null, so in
                // practice the toolbar visibility follows the value immediately.
                if (m_currentObject != null)
                {
                    ultraToolbarsManager.Visible = value;
                }
            }
        }

        public bool ShowNavigationButtons
        {
            get => m_showNavigationButtons;
            // Takes effect at the next RefreshDetails, which decides Previous and Next visibility
            // from this flag and the combo index.
            set => m_showNavigationButtons = value;
        }

        public bool ShowContentSelector
        {
            get => m_showContentSelector;
            set
            {
                m_showContentSelector = value;
                // Hides or shows the Show combo; the Filter button follows the same flag below.
                m_comboBoxContent.SharedProps.Visible = m_showContentSelector;
                if (value)
                {
                    ultraToolbarsManager.Tools["Filter"].SharedProps.Visible = true;

                    // The combo is aligned with the saved mode. TODAY selects index 0 and hides
                    // Previous and Next, and any other saved mode selects index 1 and shows them.
                    var mode = ProgramSettings.DetailsPaneMode;
                    if (mode == DetailsPaneModeType.TODAY)
                    {
                        m_comboBoxContent.SelectedIndex = 0;
                        ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["Next"].SharedProps.Visible = false;
                    }
                    else
                    {
                        m_comboBoxContent.SelectedIndex = 1;
                        ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = true;
                        ultraToolbarsManager.Tools["Next"].SharedProps.Visible = true;
                    }
                }
                else
                {
                    ultraToolbarsManager.Tools["Filter"].SharedProps.Visible = false;
                }
            }
        }

        private void ContactListControl_ContactSelectionChanged(object sender, EventArgs e)
        {
        }

        public bool ShowReminderStatus
        {
            // Write-only. The value is used the next time an appointment's page is generated.
            set => m_showReminderStatus = value;
        }

        /// <summary>
        /// Fetched from ultraToolbarsManager.Tools by the key "Show" in the constructor, so it is
        /// null until then.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool m_comboBoxContent;

        /// <summary>
        /// Index 0 of the Show combo is "Today" and index 1 is "Selected Item". Several methods
        /// depend on this order.
        /// </summary>
        private bool IsTodayShown => m_comboBoxContent.SelectedIndex == 0;

        /// <summary>
        /// The currently selected object - can be either an appointment, a contact, a DateTime object (for showing a particular day, or null).
        /// </summary>
        public object CurrentObject
        {
            get => m_currentObject;
            set
            {
                // Until MainForm has been set, assignments are silently dropped.
                if (m_mainForm != null)
                {
                    // Both sides of the inequality below are typed object, so it compares
                    // references. A DateTime is boxed anew on each assignment, so assigning the
                    // same date again still passes and rebuilds the page, while the same
                    // Appointment or ContactData instance is skipped.
                    try
                    {
                        // Assigning the object that is already current does nothing and does not
                        // refresh. ForceRefreshDetails is the way to re-render the same object.
                        if (m_currentObject != value)
                        {
                            // While the "Today" view is selected, appointment and contact
                            // selections are ignored, so the agenda stays on screen. DateTime and
                            // null values still pass through.
                            if (IsTodayShown)
                            {
                                // Example: in Today mode a click on an appointment returns here,
                                // leaving the agenda and the cached page untouched.
                                if (value is Appointment || value is ContactData)
                                {
                                    return;
                                }
                            }

                            // Scroll bars are turned back on because the default-text view
                            // switches them off.
                            webBrowser.ScrollBarsEnabled = true;

                            if (value != null)
                            {
                                // A null value becomes today's date below, and RefreshDetails then
                                // sets toolbar visibility itself.
                                ultraToolbarsManager.Visible = m_showToolbarButtons;
                            }

                            // The cached HTML is cleared so that RefreshDetails always rebuilds
                            // the page for the new object and never skips it as unchanged.
                            m_currentObject = null;
                            m_currentDetails = "";
                            m_documentText = "";

                            // Any non-appointment value is stored as given; an appointment may be
                            // swapped for a sibling occurrence just below.
                            m_currentObject = value;

                            if (m_currentObject is Appointment)
                            {
                                var appt = (Appointment)m_currentObject;

                                // The event data of the clicked occurrence supplies the UID that a
                                // visible occurrence must match.
                                var evt = Utilities.GetEventData(appt);

                                // An unassigned-owner occurrence of a recurring series is replaced
                                // by the visible appointment on the same day that carries the same
                                // event UID, if one exists. Otherwise the original value is kept.
                                if (appt.Owner == Utilities.CalendarInfo.Owners.UnassignedOwner && !appt.IsVariance && appt.RecurringAppointmentRoot != null)
                                {
                                    //the variances should still be attached to the parent event
                                    //NOTE - it's not enough to make the parent visible because the owner may still be filtered out
                                    foreach (Appointment child in Utilities.CalendarInfo.GetDay(appt.StartDateTime.Date, true).Appointments)
                                    {
                                        // Only event-tagged, visible appointments on that day
                                        // qualify, and the first one with a matching UID wins.
                                        if (child.Tag is SerializableEventData && child.Visible)
                                        {
                                            if (Utilities.GetEventData(child).UID == evt.UID)
                                            {
                                                m_currentObject = child;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            //if the object is null, then set the day back to today's date
                            if (value == null)
                            {
                                m_currentObject = DateTime.Today;
                            }

                            // If RefreshDetails has to re-post itself to the UI thread, the page
                            // updates after the setter returns.
                            RefreshDetails();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is recorded with StackError and rethrown with its original
                        // stack, so callers of the setter still see it.
                        ErrorHandler.StackError(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up tools, localized captions and the browser, and leaves the pane blank with the
        /// toolbar hidden until an object is assigned.
        /// </summary>
        public ControlDetails()
        {
            // Must run first, because every later line reads tools or controls it creates.
            InitializeComponent();

            m_comboBoxContent = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ultraToolbarsManager.Tools["Show"];
            // Previous and Next stay hidden until a refresh or a mode change shows them.
            ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["Next"].SharedProps.Visible = false;

            // Mouse wheel events on the control move focus into the browser.
            MouseWheel += ControlDetails_MouseWheel;

            // If SR is not ready yet, the captions keep the designer texts set in
            // InitializeComponent.
            if (SR.IsInitialized)
            {
                InitializeStrings();
            }

            // The browser starts without scroll bars and with the toolbar hidden. The
            // CurrentObject setter and RefreshDetails turn them on once an object is shown.
            webBrowser.ScrollBarsEnabled = false;
            ultraToolbarsManager.Visible = false;

            // Turns off the click sound for navigations in the browser control for the whole
            // process, not only for this control.
            try { CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true); }
            catch (DllNotFoundException) { }   // no urlmon.dll (and no navigation sounds) off Windows

            ((StateButtonTool)ultraToolbarsManager.Tools["Filter"]).Checked = ProgramSettings.DetailsPaneIsFiltered;
        }

        #region Resources

        /// <summary>
        /// Captions are set through SharedProps, so every instance of a tool with that key gets the
        /// localized text.
        /// </summary>
        protected override void InitializeStrings()
        {
            ultraToolbarsManager.Tools["Filter"].SharedProps.Caption = SR.GetString("FILTER");

            ultraToolbarsManager.Tools["Print"].SharedProps.Caption = SR.GetString("PRINT");
            ultraToolbarsManager.Tools["Page Setup"].SharedProps.Caption = SR.GetString("PAGE_SETUP");
            ultraToolbarsManager.Tools["Copy"].SharedProps.Caption = SR.GetString("COPY");
            ultraToolbarsManager.Tools["Copy as Plain Text"].SharedProps.Caption = SR.GetString("COPY_AS_PLAIN_TEXT");
            ultraToolbarsManager.Tools["Email"].SharedProps.Caption = SR.GetString("EMAIL");

            ultraToolbarsManager.Tools["Previous"].SharedProps.Caption = SR.GetString("PREVIOUS");
            ultraToolbarsManager.Tools["Next"].SharedProps.Caption = SR.GetString("NEXT");

            // The combo texts are addressed by position, matching the Today then Selected Item
            // order.
            m_comboBoxContent.ValueList.ValueListItems[0].DisplayText = SR.GetString("TODAY");
            m_comboBoxContent.ValueList.ValueListItems[1].DisplayText = SR.GetString("SELECTION");

            // Regenerates the page so localized strings in the HTML follow the new language.
            RefreshDetails();
        }

        #endregion

        private void ControlDetails_MouseWheel(object sender, MouseEventArgs e)
        {
            // Gives the browser focus so that mouse wheel input scrolls the details page.
            webBrowser.Focus();
        }

        /// <summary>
        /// Runs only while the control is visible; a hidden control keeps whatever page it had. Any
        /// exception is caught and discarded.
        /// </summary>
        private void InitializeDefaultText()
        {
            try
            {
                if (Visible)
                {
                    //this must be set so that we are sure to get the latest language string
                    DefaultText = m_defaultText;
                    // The browser may have been hidden, so it is shown again with the default
                    // page.
                    webBrowser.Visible = true;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Forces the details to refresh content.
        /// </summary>
        public void ForceRefreshDetails()
        {
            // Clearing the cache makes the next comparison see the content as changed, so the page
            // reloads even if the object is the same.
            m_currentDetails = "";
            RefreshDetails();
        }

        /// <summary>
        /// Fills the details panel in with the details of the selected item.
        /// </summary>
        public void RefreshDetails()
        {
            // RefreshDetails can be called from other threads. In that case it re-posts itself to
            // the main form's thread, because the browser and toolbar must only be touched on the
            // UI thread.
            if (Utilities.MainForm != null && Utilities.MainForm.InvokeRequired)
            {
                // BeginInvoke returns at once. The refresh runs later on the main form's thread,
                // and this call does nothing else.
                Utilities.MainForm.BeginInvoke(new RefreshDetailsDelegate(RefreshDetails));
            }
            else
            {
                // When local processing is not allowed, the call does nothing and the cached HTML
                // is left as it is.
                if (FormMain.AllowLocalProcessing)
                {
                    try
                    {
                        // Chooses between the default text and real details; it is set for a null
                        // object or a removed appointment.
                        bool showNoData = false;
                        if (m_currentObject == null)
                        {
                            showNoData = true;
                        }
                        else if (m_currentObject is DateTime)
                        {
                            // A day view covers both the Today agenda and a date chosen in
                            // Selected Item mode.
                            DateTime date = (DateTime)m_currentObject;

                            if (IsTodayShown)
                            {
                                // In "Today" mode, a stored date other than today is replaced.
                                // This lets the periodic timer roll the agenda over at midnight.
                                if (date != DateTime.Today)
                                {
                                    m_currentObject = DateTime.Today;
                                    date = DateTime.Today;
                                }
                            }

                            // These are hidden here, but the shared else branch below also runs
                            // for dates and sets them again from m_showNavigationButtons and the
                            // combo index. So a day shown in Selected Item mode still ends with
                            // Previous and Next visible.
                            ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = false;
                            ultraToolbarsManager.Tools["Next"].SharedProps.Visible = false;
                            // The toolbar background follows the configured details pane color for
                            // day views.
                            ultraToolbarsManager.Appearance.BackColor = ProgramSettings.DetailsPaneBackgroundColor;
                            webBrowser.ScrollBarsEnabled = true;
                            webBrowser.Visible = true;
                            // The day HTML is stored and loaded as generated, without the head and
                            // CSS wrapper that appointment and contact fragments receive below.
                            string html = Utilities.GetDayDetailsHTML(date, true);
                            // The browser is reloaded only when the generated HTML differs from
                            // the cached copy, which avoids flicker on timer ticks.
                            if (html != m_currentDetails)
                            {
                                m_currentDetails = html;
                                m_documentText = html;
                                webBrowser.DocumentText = html;
                            }
                        }
                        else if (m_currentObject is Appointment)
                        {
                            // A removed appointment falls back to the default text rather than
                            // showing stale details.
                            showNoData = ((Appointment)m_currentObject).IsRemoved;
                        }

                        if (showNoData)
                        {
                            // Regenerates the default page when the control is visible, which also
                            // refreshes m_currentDetails.
                            InitializeDefaultText();
                            // The toolbar is hidden whatever ShowToolbarButtons says.
                            ultraToolbarsManager.Visible = false;
                            webBrowser.ScrollBarsEnabled = false;

                            // showNoData relies on InitializeDefaultText having put the default
                            // page into m_currentDetails. If the control is hidden, this reloads
                            // whatever m_currentDetails already held.
                            m_documentText = m_currentDetails;
                            // Loaded unconditionally, even if the page has not changed.
                            webBrowser.DocumentText = m_currentDetails;
                        }
                        else
                        {
                            // A day also reaches this branch, with html equal to the cache just
                            // set, so only the toolbar updates below take effect for it.
                            webBrowser.ScrollBarsEnabled = true;
                            // If the appointment is disposed, removed or has no owner, html keeps
                            // the cached value, so the comparison below leaves the displayed page
                            // unchanged.
                            string html = m_currentDetails;

                            if (m_currentObject is Appointment)
                            {
                                Appointment appt = (Appointment)m_currentObject;
                                // Pages are generated only for live appointments that still have
                                // an owner.
                                if (!appt.Disposed && !appt.IsRemoved && appt.Owner != null)
                                {
                                    // Differs from the Copy call only in the first argument, true
                                    // here, and in passing m_showReminderStatus instead of a fixed
                                    // true.
                                    html = Utilities.GetDetailsHTML((Appointment)m_currentObject, true, m_showReminderStatus, true, true, false);
                                }
                            }
                            else if (m_currentObject is ContactData)
                            {
                                // The display call passes true as the first argument, where Copy
                                // passes false and CopyPlainText passes false for the first two.
                                html = Utilities.GetDetailsHTML((ContactData)m_currentObject, true, true, false);
                            }

                            webBrowser.Visible = true;
                            // ShowToolbarButtons decides whether the toolbar appears for any shown
                            // object.
                            ultraToolbarsManager.Visible = m_showToolbarButtons;
                            // Previous and Next are shown only in "Selected Item" mode (index
                            // above 0) and only when navigation buttons are enabled.
                            ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = m_showNavigationButtons && m_comboBoxContent.SelectedIndex > 0;
                            ultraToolbarsManager.Tools["Next"].SharedProps.Visible = m_showNavigationButtons && m_comboBoxContent.SelectedIndex > 0;

                            // The comparison is against the body fragment, not the full document,
                            // so the head and CSS wrapper is added only when the body changes.
                            if (html != m_currentDetails)
                            {
                                // Only the body fragment is cached, so the next comparison is
                                // fragment against fragment.
                                m_currentDetails = html;

                                // Builds the full document, with a UTF-8 meta tag and the details
                                // CSS in the head and the fragment in the body.
                                StringBuilder sb = new StringBuilder();
                                sb.Append("<html>");
                                sb.Append("<head>");
                                sb.Append("<meta content=\"text/html; charset=utf-8\" http-equiv=\"Content-Type\" />");
                                sb.Append(Utilities.GetDetailsCss(true));
                                sb.Append("</head>");
                                sb.Append("<body>");
                                sb.Append(m_currentDetails);
                                sb.Append("</body></html>");

                                // Stored before the assignment so DocumentCompleted can load the
                                // same text again.
                                m_documentText = sb.ToString();
                                webBrowser.DocumentText = m_documentText;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current object as HTML to the clipboard through HtmlFragment, using the same
        /// generators as the display but with false as the first argument. A removed appointment is
        /// still copied as long as it is not disposed, and any other object type copies nothing.
        /// </summary>
        private void Copy()
        {
            try
            {
                if (m_currentObject is Appointment)
                {
                    Appointment appt = (Appointment)m_currentObject;
                    if (!appt.Disposed)
                    {
                        HtmlFragment.CopyToClipboard(Utilities.GetDetailsHTML(appt, false, true, true, true, false));
                    }
                }
                else if (m_currentObject is DateTime)
                {
                    HtmlFragment.CopyToClipboard(Utilities.GetDayDetailsHTML((DateTime)m_currentObject, false));
                }
                else if (m_currentObject is ContactData)
                {
                    HtmlFragment.CopyToClipboard(Utilities.GetDetailsHTML((ContactData)m_currentObject, false, true, false));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Puts a Unicode text version on the clipboard. Appointments and days use plain-text
        /// generators, while a contact's HTML is converted with HtmlToPlainText.
        /// </summary>
        private void CopyPlainText()
        {
            try
            {
                if (m_currentObject is Appointment)
                {
                    Clipboard.SetText(Utilities.GetDetailsPlainText(m_currentObject as Appointment, false, true, true), TextDataFormat.UnicodeText);
                }
                else if (m_currentObject is DateTime)
                {
                    Clipboard.SetText(Utilities.GetDayDetailsPlainText((DateTime)m_currentObject), TextDataFormat.UnicodeText);
                }
                else if (m_currentObject is ContactData)
                {
                    // All three flags are false here, one more than in Copy's contact call.
                    Clipboard.SetText(Utilities.HtmlToPlainText(Utilities.GetDetailsHTML((ContactData)m_currentObject, false, false, false)), TextDataFormat.UnicodeText);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// The Email button shows the upgrade form rather than composing a message. Any failure is
        /// reported in a message box with a localized title and text.
        /// </summary>
        private void SendEmail()
        {
            try
            {
                Utilities.MainForm.ShowUpgradeToProForm(this);
            }
            catch (Exception ex)
            {
                FormMessageBox.Show(this, SR.GetString("ERROR") + ":\n" + ex.Message, SR.GetString("UNABLE_TO_SEND_EMAIL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Steps through non-deleted contacts that have a FileAs name, sorted without regard to
        /// case, and wraps around at both ends. With fewer than two names it does nothing.
        /// </summary>
        private void GoToNextContact(ContactData currentContact, bool forward)
        {
            try
            {
                // FileAs names are collected rather than contacts, so the step is by name and the
                // contact is looked up again afterwards.
                List<string> contactNames = new List<string>();

                // The full contact list is walked on each call, so the order reflects the current
                // names.
                foreach (ContactData c in m_mainForm.Contacts.List.Contacts)
                {
                    // Contacts with an empty FileAs or marked deleted are left out of the cycle.
                    if (c.FileAs.Length > 0 && !c.Deleted)
                    {
                        contactNames.Add(c.FileAs);
                    }
                }

                if (contactNames.Count > 1)
                {
                    contactNames.Sort(System.StringComparer.CurrentCultureIgnoreCase);

                    // Trace with names A, B and C and current contact B: forward gives nextIndex 2
                    // (C), and backward gives 0 (A).
                    int currentIndex = 0;
                    int nextIndex = -1;

                    // Names are matched with an exact, case-sensitive comparison. If the current
                    // contact's name is not found, nextIndex stays -1 and the first name (forward)
                    // or the last is taken below.
                    for (int i = 0; i < contactNames.Count; i++)
                    {
                        if (contactNames[i] == currentContact.FileAs)
                        {
                            currentIndex = i;
                            if (forward)
                            {
                                nextIndex = currentIndex + 1;
                            }
                            else
                            {
                                nextIndex = currentIndex - 1;
                            }

                            // Wrap-around examples with 5 names: forward from index 4 goes to 0,
                            // and backward from index 0 goes to 4.
                            if (nextIndex > contactNames.Count - 1)
                            {
                                nextIndex = 0;
                                break;
                            }

                            if (nextIndex >= 0)
                            {
                                break;
                            }

                            // Reached only when stepping backward from index 0 produced -1, so it
                            // wraps to the last name.
                            nextIndex = contactNames.Count - 1;
                            break;
                        }
                    }

                    if (nextIndex < 0)
                    {
                        // A current contact that is not in the list, for example one marked
                        // deleted, starts the cycle at the first name going forward or at the last
                        // going backward.
                        nextIndex = forward ? 0 : contactNames.Count - 1;
                    }
                    // Duplicate FileAs names map to one entry in the lookup, so stepping can land
                    // on the same contact again.
                    ContactData nextContact = m_mainForm.Contacts.GetContact(contactNames[nextIndex]);
                    // Goes through the CurrentObject setter, so the usual cache clearing and
                    // refresh happen.
                    CurrentObject = nextContact;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Refreshes immediately rather than through m_refreshNeeded. Errors are shown to the user.
        /// </summary>
        private void Contacts_ContactModified(object sender, ContactModifiedEventArgs e)
        {
            try
            {
                bool refresh = false;

                // The comparison is by reference, so only the contact object that is currently
                // displayed causes a refresh.
                if (CurrentObject == e.Contact)
                {
                    refresh = true;
                }

                if (refresh)
                {
                    RefreshDetails();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Sorts calendar changes into those that affect the visible page and sets m_refreshNeeded
        /// for them; nothing is redrawn here. Exceptions are caught and discarded.
        /// </summary>
        private void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                // Changes that arrive while the pane is hidden are dropped, not deferred.
                if (Visible)
                {
                    // Selection and active-day changes are left to their own handlers, so they do
                    // not also set the refresh flag.
                    string changedProperty = e.PropChangeInfo.PropId.ToString();
                    if (changedProperty != "SelectedAppointments" &&
                        changedProperty != "SelectedDay" &&
                        changedProperty != "SelectedDays" &&
                        changedProperty != "ActiveDay")
                    {
                        // Only changes that trace back to an appointment are considered; others
                        // leave the page alone.
                        Appointment appt = e.PropChangeInfo.FindSource(typeof(Appointment)) as Appointment;
                        if (appt != null)
                        {
                            // The branches are exclusive, so in Today mode the later Selected Item
                            // checks never run.
                            if (IsTodayShown)
                            {
                                // In "Today" mode, a change triggers a refresh when it touches
                                // undated tasks (year 1), items that span today, or overdue tasks.
                                // Otherwise it refreshes only when the item's id appears in the
                                // current page.
                                if ((appt.Tag is SerializableTaskData && appt.StartDateTime.Date.Year == 1) ||
                                    (appt.StartDateTime.Date <= DateTime.Today && appt.EndDateTime.Date >= DateTime.Today) ||
                                    (appt.Tag is SerializableTaskData && Utilities.IsTaskOverdue(appt)))
                                {
                                    // Only a flag is set here. timerRefresh applies it within 500
                                    // ms, which folds a burst of change events into one redraw.
                                    m_refreshNeeded = true;
                                }
                                else
                                {
                                    //happens if someone else edited a task or event in shared file that is currently being viewed in the Details pane.
                                    string apptId = Utilities.GetItemId(appt);
                                    if (apptId.Length > 0)
                                    {
                                        if (m_currentDetails.Contains(apptId))
                                        {
                                            m_refreshNeeded = true;
                                        }
                                    }
                                }
                            }
                            else if (appt == m_currentObject && appt.Tag != null)
                            {
                                m_refreshNeeded = true;
                            }
                            else if (m_currentObject is Appointment)
                            {
                                // A change to the root of a recurring series refreshes a displayed
                                // occurrence of that series.
                                if (((Appointment)m_currentObject).RecurringAppointmentRoot == appt && appt.Tag != null)
                                {
                                    m_refreshNeeded = true;
                                }
                            }
                            else if (m_currentObject is DateTime)
                            {
                                // Uses the same rules as the Today branch, measured against the
                                // selected date, and the undated and overdue checks apply only
                                // when that date is today. Example: an event running from the day
                                // before the selected date to the day after qualifies.
                                DateTime selectedDate = (DateTime)m_currentObject;
                                if ((selectedDate == DateTime.Today && appt.Tag is SerializableTaskData && appt.StartDateTime.Date.Year == 1) ||
                                    (appt.StartDateTime.Date <= selectedDate && appt.EndDateTime.Date >= selectedDate) ||
                                    (selectedDate == DateTime.Today && appt.Tag is SerializableTaskData && Utilities.IsTaskOverdue(appt)))
                                {
                                    m_refreshNeeded = true;
                                }
                                else
                                {
                                    string apptId = Utilities.GetItemId(appt);
                                    if (apptId.Length > 0)
                                    {
                                        // In date mode the id is searched for as "ID=" plus the
                                        // id, while the "Today" branch above searches for the bare
                                        // id.
                                        string idStr = "ID=" + apptId;
                                        if (m_currentDetails.Contains(idStr))
                                        {
                                            //happens if someone else edited a task or event in shared file that is currently being viewed in the Details pane.
                                            m_refreshNeeded = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void CalendarInfo_AfterActiveDayChanged(object sender, AfterActiveDayChangedEventArgs e)
        {
            try
            {
                // Selection-mode day changes display the active day only when no appointment is
                // selected.
                if (m_showContentSelector && Utilities.CalendarInfo.SelectedAppointments.Count == 0 && m_comboBoxContent.SelectedIndex != 0)
                {
                    if (Utilities.CalendarInfo.ActiveDay != null)
                    {
                        // ActiveDay.Date is a DateTime, so the page switches to that day through
                        // the setter.
                        CurrentObject = Utilities.CalendarInfo.ActiveDay.Date;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles only the case where the selection becomes empty: in Selected Item mode the pane
        /// then falls back to the active day.
        /// </summary>
        private void CalendarInfo_AfterSelectedAppointmentsChange(object sender, EventArgs e)
        {
            try
            {
                if (m_showContentSelector && Utilities.CalendarInfo.SelectedAppointments.Count == 0 && m_comboBoxContent.SelectedIndex != 0)
                {
                    if (Utilities.CalendarInfo.ActiveDay != null)
                    {
                        CurrentObject = Utilities.CalendarInfo.ActiveDay.Date;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Watches removals. A day view is redrawn after a pause, and a displayed appointment that
        /// is gone is replaced by today's agenda.
        /// </summary>
        private void CalendarInfo_AfterAppointmentRemoved(object sender, EventArgs e)
        {
            try
            {
                // For a day view, the refresh is delayed one second and the timer restarts on
                // every removal, so a batch of deletions causes a single redraw.
                if (m_currentObject is DateTime)
                {
                    timerRefreshTodayAfterDeletion.Stop();
                    timerRefreshTodayAfterDeletion.Enabled = true;
                    timerRefreshTodayAfterDeletion.Start();
                }
                else
                {
                    Appointment appt = m_currentObject as Appointment;
                    if (appt != null)
                    {
                        // When the displayed appointment is gone, the pane falls back to today's
                        // agenda through the null assignment.
                        if (appt.Disposed || appt.IsRemoved)
                        {
                            CurrentObject = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Dispatches toolbar and menu clicks by tool key. The method is async void, so exceptions
        /// from the awaited print calls are caught here and displayed rather than reaching the
        /// caller.
        /// </summary>
        private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Page Setup":
                        {
                            if (CurrentObject != null)
                            {
                                if (CurrentObject is Appointment)
                                {
                                    // Page Setup and Print share one call and differ only by the
                                    // boolean flag. Views other than an appointment print the HTML
                                    // currently in the browser.
                                    await Utilities.PrintDetailsHTML((Appointment)CurrentObject, true);
                                }
                                else
                                {
                                    await Utilities.PrintDetailsHTML(webBrowser.DocumentText, true);
                                }
                            }
                            break;
                        }
                    case "Copy":
                        {
                            Copy();
                            break;
                        }
                    case "Copy as Plain Text":
                        {
                            CopyPlainText();
                            break;
                        }
                    case "Email":
                        {
                            SendEmail();
                            break;
                        }
                    case "Print":
                        {
                            // Behaves like Page Setup but passes false as the flag.
                            if (CurrentObject != null)
                            {
                                if (CurrentObject is Appointment)
                                {
                                    await Utilities.PrintDetailsHTML((Appointment)CurrentObject, false);
                                }
                                else
                                {
                                    await Utilities.PrintDetailsHTML(webBrowser.DocumentText, false);
                                }
                            }
                            break;
                        }
                    case "Filter":
                        {
                            // The toggle state is saved to ProgramSettings before the page is
                            // regenerated.
                            ProgramSettings.DetailsPaneIsFiltered = ((StateButtonTool)e.Tool).Checked;
                            RefreshDetails();
                            break;
                        }
                    case "Previous":
                        {
                            if (CurrentObject is Appointment)
                            {
                                // false asks for the previous appointment; a null result leaves
                                // the pane unchanged.
                                Appointment nextAppt = Utilities.GetNextAppointment((Appointment)CurrentObject, m_mainForm.CalendarInfo, false);

                                if (nextAppt != null)
                                {
                                    m_mainForm.SelectAppointment(nextAppt);

                                    // SelectAppointment may already have changed CurrentObject
                                    // through the selection-change events, so it is assigned only
                                    // if that has not happened.
                                    if (CurrentObject != nextAppt)
                                    {
                                        CurrentObject = nextAppt;
                                    }
                                }
                            }
                            else if (CurrentObject is ContactData)
                            {
                                // Contacts step backward in FileAs order, wrapping from the first
                                // to the last.
                                GoToNextContact((ContactData)CurrentObject, false);
                            }
                            else if (CurrentObject is DateTime)
                            {
                                DateTime theDate = (DateTime)CurrentObject;
                                DateTime prevDate = theDate.AddDays(-1);
                                // For a date, the day changes by activating it in the calendar.
                                // The new date then arrives through the active-day handler, which
                                // is skipped in "Today" mode.
                                Utilities.CalendarInfo.ActivateDay(prevDate);
                            }
                            break;
                        }
                    case "Next":
                        {
                            if (CurrentObject is Appointment)
                            {
                                // true asks for the following appointment.
                                Appointment nextAppt = Utilities.GetNextAppointment((Appointment)CurrentObject, m_mainForm.CalendarInfo, true);

                                if (nextAppt != null)
                                {
                                    m_mainForm.SelectAppointment(nextAppt);

                                    if (CurrentObject != nextAppt)
                                    {
                                        CurrentObject = nextAppt;
                                    }
                                }
                            }
                            else if (CurrentObject is ContactData)
                            {
                                GoToNextContact((ContactData)CurrentObject, true);
                            }
                            else if (CurrentObject is DateTime)
                            {
                                DateTime theDate = (DateTime)CurrentObject;
                                // Activating the next day lets the active-day handler show it, as
                                // with Previous.
                                DateTime nextDate = theDate.AddDays(1);
                                Utilities.CalendarInfo.ActivateDay(nextDate);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // When DocumentCompleted fires with only the "<HTML></HTML>\0" shell, the last
                // composed page is reloaded from m_documentText. That is why every assignment to
                // webBrowser.DocumentText in this class first stores the same text in
                // m_documentText.
                if (webBrowser.DocumentText == "<HTML></HTML>\0")
                {
                    // Assigning here starts another load, which raises DocumentCompleted again
                    // with the restored page.
                    webBrowser.DocumentText = m_documentText;
                }

                // Click handlers are attached to every link after each load, and
                // webBrowser_Navigating detaches them before the next one. Link clicks are
                // therefore handled by link_Click rather than by browser navigation.
                foreach (var link in webBrowser.Document.Links)
                {
                    (link as HtmlElement).Click += link_Click;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles a click on any link in the page by its href. Event links open the matching
        /// appointment, date links move the calendar, and http, https or mailto links go to the
        /// system handler.
        /// </summary>
        private void link_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                // The markers below are found with Contains, so they may appear anywhere in the
                // href.
                string url = (sender as HtmlElement).GetAttribute("href");

                if (url.Contains("SelmeZoEventID="))
                {
                    if (m_mainForm != null)
                    {
                        // Everything after the first "SelmeZoEventID=" is taken as the id,
                        // including any "_DateTicks=" suffix, which is split off next.
                        string id = url.Substring(url.IndexOf("SelmeZoEventID=") + "SelmeZoEventID=".Length);
                        Appointment foundAppt = null;
                        if (id.Contains("_DateTicks="))
                        {
                            //this is an instance - find the version that exists...
                            string[] split = id.Split(new string[] { "_DateTicks=" }, StringSplitOptions.RemoveEmptyEntries);
                            id = split[0].Trim();
                            string dt = split[1].Trim();
                            long ticks;

                            // Unparsable ticks leave foundAppt null, so nothing opens.
                            if (long.TryParse(dt, out ticks))
                            {
                                DateTime lookingForInstancesFrom = new DateTime(ticks);
                                // The range runs from the given ticks to one second before the
                                // same time on the next day, over all owners, visible or not.
                                using (var appts = Utilities.CalendarInfo.GetAppointmentsInRange(lookingForInstancesFrom, lookingForInstancesFrom.AddDays(1).AddSeconds(-1), (Owner[])Utilities.CalendarInfo.Owners.All))
                                {
                                    foreach (Appointment appt in appts)
                                    {
                                        if (appt.Tag is SerializableEventData && !appt.IsRemoved)
                                        {
                                            EventData evt = Utilities.GetEventData(appt);

                                            if (appt.RecurringAppointmentRoot != null && evt.UID == id)
                                            {
                                                EventData rootEvt = Utilities.GetEventData(appt.RecurringAppointmentRoot);

                                                // An appointment counts as an instance of the linked
                                                // series only when its own UID equals its recurrence
                                                // root's UID.
                                                if (evt.UID == rootEvt.UID)
                                                {
                                                    //NOTE - this makes for 2x visibility changes if the appt exists - but this is OK
                                                    appt.Owner.Visible = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The second pass takes the first live event instance of the
                                // series among that day's appointments as the one to open.
                                foreach (Appointment appt in Utilities.CalendarInfo.GetDay(lookingForInstancesFrom, true).Appointments)
                                {
                                    if (appt.Tag is SerializableEventData && !appt.IsRemoved)
                                    {
                                        EventData evt = Utilities.GetEventData(appt);

                                        if (appt.RecurringAppointmentRoot != null && evt.UID == id)
                                        {
                                            EventData rootEvt = Utilities.GetEventData(appt.RecurringAppointmentRoot);

                                            if (evt.UID == rootEvt.UID)
                                            {
                                                foundAppt = appt;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a ticks part, the id is resolved directly.
                            foundAppt = Utilities.GetAppointmentFromId(id);
                        }

                        // Only a live appointment is opened; otherwise the click does nothing
                        // more.
                        if (foundAppt != null && !foundAppt.Disposed && !foundAppt.IsRemoved)
                        {
                            // Opens the event through the main form, passing the "DESCRIPTION"
                            // key.
                            m_mainForm.OpenEvent(foundAppt, true, "DESCRIPTION");
                        }
                    }
                }
                else if (url.Contains("SelmeZoDateTicks="))
                {
                    if (m_mainForm != null)
                    {
                        // The value is taken after the first '=' in the whole url. This only gives
                        // the ticks when no earlier '=' appears in the href.
                        string id = url.Substring(url.IndexOf("=") + 1);

                        long ticks;
                        if (long.TryParse(id, out ticks))
                        {
                            // The ticks become a DateTime and the main form moves to it;
                            // unparsable ticks are ignored.
                            m_mainForm.GoToDate(new DateTime(ticks));
                        }
                    }
                }
                else
                {
                    Uri uri;
                    // Only absolute http, https and mailto URIs are passed to Process.Start. Any
                    // other scheme is ignored, and the click is still cancelled.
                    if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                        (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                }
                // The click is cancelled and not bubbled for every link, so the browser never
                // navigates away from the generated page. Only http, https and mailto links reach
                // an external handler.
                e.BubbleEvent = false;
                e.ReturnValue = false;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Detaches link_Click from every link of the outgoing document, so the handlers
        /// DocumentCompleted added stay off the page that is being replaced.
        /// </summary>
        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                // No document exists before the first load.
                if (webBrowser.Document != null)
                {
                    foreach (var link in webBrowser.Document.Links)
                    {
                        (link as HtmlElement).Click -= link_Click;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Reacts only to the Show combo; value changes from other tools are ignored.
        /// </summary>
        private void ultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            try
            {
                if (e.Tool.Key == m_comboBoxContent.Key)
                {
                    // Switching to "Today" starts the 30-second refresh timer. Switching away
                    // stops it and shows the first selected appointment, if there is one.
                    if (m_comboBoxContent.SelectedIndex == 0)
                    {
                        // The timer is started before the date is assigned, and its 30-second
                        // ticks check the mode again.
                        timerRefreshToday.Enabled = true;
                        // A DateTime passes the Today filter in the setter, so the agenda is
                        // rebuilt.
                        CurrentObject = DateTime.Today;

                        // The mode is saved so ShowContentSelector can restore it later.
                        ProgramSettings.DetailsPaneMode = DetailsPaneModeType.TODAY;

                        ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["Next"].SharedProps.Visible = false;
                    }
                    else
                    {
                        ProgramSettings.DetailsPaneMode = DetailsPaneModeType.SELECTION;
                        // Stops the periodic Today refresh, whose ticks re-render only in Today
                        // mode.
                        timerRefreshToday.Enabled = false;

                        ultraToolbarsManager.Tools["Previous"].SharedProps.Visible = true;
                        ultraToolbarsManager.Tools["Next"].SharedProps.Visible = true;

                        if (m_mainForm != null)
                        {
                            // With nothing selected, the previous object stays on screen.
                            if (m_mainForm.CalendarInfo.SelectedAppointments.Count > 0)
                                CurrentObject = m_mainForm.CalendarInfo.SelectedAppointments[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Every 30 seconds while enabled, rebuilds the Today agenda. If the HTML is unchanged, the
        /// browser is not reloaded.
        /// </summary>
        private void timerRefreshToday_Tick(object sender, EventArgs e)
        {
            try
            {
                // Skips the refresh if the mode changed while the timer was still enabled.
                if (IsTodayShown)
                {
                    RefreshDetails();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void timerRefreshTodayAfterDeletion_Tick(object sender, EventArgs e)
        {
            try
            {
                // This timer runs once: it stops itself before refreshing.
                timerRefreshTodayAfterDeletion.Stop();
                timerRefreshTodayAfterDeletion.Enabled = false;
                RefreshDetails();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs every 500 ms from construction on and applies a pending refresh set by
        /// CalendarInfo_CalendarInfoChanged.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared before refreshing, so a change that arrives during the
                // refresh is picked up on the next tick.
                if (m_refreshNeeded)
                {
                    m_refreshNeeded = false;
                    RefreshDetails();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the timers, the toolbars manager and the print document, all created
            // with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                // Handlers wired in InitializeComponent are detached by name, and errors here are
                // discarded.
                ultraToolbarsManager.ToolClick -= ultraToolbarsManager_ToolClick;
                ultraToolbarsManager.ToolValueChanged -= ultraToolbarsManager_ToolValueChanged;

                webBrowser.DocumentCompleted -= webBrowser_DocumentCompleted;
                webBrowser.Navigating -= webBrowser_Navigating;

                timerRefreshToday.Tick -= timerRefreshToday_Tick;
                timerRefreshTodayAfterDeletion.Tick -= timerRefreshTodayAfterDeletion_Tick;
            }
            catch (Exception ex)
            {
            }

            if (Utilities.MainForm != null)
            {
                Utilities.MainForm.Contacts.ContactModified -= Contacts_ContactModified;
                Utilities.MainForm.CalendarInfo.CalendarInfoChanged -= CalendarInfo_CalendarInfoChanged;
                Utilities.MainForm.CalendarInfo.AfterAppointmentRemoved -= CalendarInfo_AfterAppointmentRemoved;
                Utilities.MainForm.CalendarInfo.AfterSelectedAppointmentsChange -= CalendarInfo_AfterSelectedAppointmentsChange;
                Utilities.MainForm.CalendarInfo.AfterActiveDayChanged -= CalendarInfo_AfterActiveDayChanged;
            }

            // Base disposal runs last, after the handlers are detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// PreserveSig with Error marshaling returns the HRESULT as an int instead of throwing, and
        /// the constructor ignores it. A missing DLL raises DllNotFoundException on the first call,
        /// which the constructor catches.
        /// </summary>
        [DllImport("urlmon.dll")]
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern int CoInternetSetFeatureEnabled(int FeatureEntry, [MarshalAs(UnmanagedType.U4)] int dwFlags, bool fEnable);

        //https://msdn.microsoft.com/en-us/library/ms537168(v=vs.85).aspx
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;

        //https://msdn.microsoft.com/en-us/library/ms537168(v=vs.85).aspx
        private const int SET_FEATURE_ON_THREAD = 0x00000001;
        private const int SET_FEATURE_ON_PROCESS = 0x00000002;
        private const int SET_FEATURE_IN_REGISTRY = 0x00000004;
        private const int SET_FEATURE_ON_THREAD_LOCALMACHINE = 0x00000008;
        private const int SET_FEATURE_ON_THREAD_INTRANET = 0x00000010;
        private const int SET_FEATURE_ON_THREAD_TRUSTED = 0x00000020;
        private const int SET_FEATURE_ON_THREAD_INTERNET = 0x00000040;
        private const int SET_FEATURE_ON_THREAD_RESTRICTED = 0x00000080;


        #region Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hosts the Details toolbar and every tool; this class looks tools up by key through its
        /// Tools collection.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _ControlDetails_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ControlDetails_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ControlDetails_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlDetails_Toolbars_Dock_Area_Bottom;
        private UltraPrintDocument ultraPrintDocument;
        private PrintDialog printDialog;
        /// <summary>
        /// Displays every page. Its DocumentCompleted and Navigating events are wired in
        /// InitializeComponent.
        /// </summary>
        private ControlWebBrowser webBrowser;
        /// <summary>
        /// Fills the space between the toolbar dock areas and holds the browser.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// 30-second interval; enabled when the Show combo switches to Today and disabled when it
        /// leaves it.
        /// </summary>
        private Timer timerRefreshToday;
        /// <summary>
        /// One-second refresh after appointment removals in a day view; the tick stops it again.
        /// </summary>
        private Timer timerRefreshTodayAfterDeletion;
        /// <summary>
        /// 500 ms interval, enabled from the start, polling m_refreshNeeded.
        /// </summary>
        private Timer timerRefresh;

        /// <summary>
        /// Builds the layout. Tools on the Details toolbar and in the context menu are instances of
        /// the root tools registered in ultraToolbarsManager.Tools under the same keys, which is
        /// why SharedProps changes made by key elsewhere reach every instance. The Show combo's
        /// value list sets the Today then Selected Item order that IsTodayShown relies on. The
        /// Details toolbar is docked at the bottom and cannot be moved, floated, hidden or
        /// customized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar DetailsToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Details");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Show");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Filter", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy as Plain Text");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEmail = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy as Plain Text");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy as Plain Text");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrevious = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNext = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page Setup");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Show");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Filter", "");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.timerRefreshToday = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshTodayAfterDeletion = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser = new Pribedex.Applications.Selmezo.ControlWebBrowser();
            this._ControlDetails_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlDetails_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlDetails_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlDetails_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.DocumentName = "Details";
            // 
            // printDialog
            // 
            this.printDialog.AllowSomePages = true;
            this.printDialog.ShowHelp = true;
            // 
            // timerRefreshToday
            // 
            this.timerRefreshToday.Interval = 30000;
            this.timerRefreshToday.Tick += new System.EventHandler(this.timerRefreshToday_Tick);
            // 
            // timerRefreshTodayAfterDeletion
            // 
            this.timerRefreshTodayAfterDeletion.Interval = 1000;
            this.timerRefreshTodayAfterDeletion.Tick += new System.EventHandler(this.timerRefreshTodayAfterDeletion_Tick);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.webBrowser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 298);
            this.panel1.TabIndex = 20;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(490, 298);
            this.webBrowser.TabIndex = 15;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            // 
            // _ControlDetails_Toolbars_Dock_Area_Left
            // 
            this._ControlDetails_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDetails_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._ControlDetails_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlDetails_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDetails_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._ControlDetails_Toolbars_Dock_Area_Left.Name = "_ControlDetails_Toolbars_Dock_Area_Left";
            this._ControlDetails_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 298);
            this._ControlDetails_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlDetails_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // ultraToolbarsManager
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            this.ultraToolbarsManager.Appearance = appearance1;
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            DetailsToolbar.DockedColumn = 0;
            DetailsToolbar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            DetailsToolbar.DockedRow = 0;
            DetailsToolbar.FloatingLocation = new System.Drawing.Point(537, 259);
            DetailsToolbar.FloatingSize = new System.Drawing.Size(26, 104);
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            DetailsToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool1,
            stateButtonTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            DetailsToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            DetailsToolbar.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
            DetailsToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            DetailsToolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.NotDraggable;
            DetailsToolbar.Settings.PaddingBottom = 0;
            DetailsToolbar.Settings.PaddingLeft = 0;
            DetailsToolbar.Settings.PaddingRight = 0;
            DetailsToolbar.Settings.PaddingTop = 0;
            DetailsToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            DetailsToolbar.Text = "Details";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            DetailsToolbar});
            this.ultraToolbarsManager.ToolbarSettings.PaddingBottom = 0;
            this.ultraToolbarsManager.ToolbarSettings.PaddingLeft = 0;
            this.ultraToolbarsManager.ToolbarSettings.PaddingRight = 0;
            this.ultraToolbarsManager.ToolbarSettings.PaddingTop = 0;
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.PrintHS;
            buttonToolPrint.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonToolPrint.SharedPropsInternal.Caption = "&Print";
            appearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.email;
            buttonToolEmail.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonToolEmail.SharedPropsInternal.Caption = "&Email";
            appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.CopyHS;
            buttonToolCopy.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonToolCopy.SharedPropsInternal.Caption = "&Copy";
            // 
            // ContextMenuTools
            // 
            ContextMenuTools.SharedPropsInternal.Caption = "ContextMenu";
            buttonTool12.InstanceProps.IsFirstInGroup = true;
            ContextMenuTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14});
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.CopyPlainText;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool16.SharedPropsInternal.Caption = "Copy Plain Text";
            appearance6.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.GoToPreviousMessage;
            buttonToolPrevious.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonToolPrevious.SharedPropsInternal.Caption = "Previous";
            appearance7.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.GoToNextMessage;
            buttonToolNext.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonToolNext.SharedPropsInternal.Caption = "Next";
            appearance8.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.PrintSetupHS;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool17.SharedPropsInternal.Caption = "Page Setup";
            appearance9.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.today_bw;
            comboBoxTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            comboBoxTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            comboBoxTool2.SharedPropsInternal.Width = 90;
            valueListItem1.DataValue = "Today";
            valueListItem1.DisplayText = "Today";
            valueListItem2.DataValue = "Selected Item";
            valueListItem2.DisplayText = "Selected Item";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            comboBoxTool2.ValueList = valueList1;
            appearance10.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Filter2HS;
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            stateButtonTool2.SharedPropsInternal.Caption = "Filter";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPrint,
            buttonToolEmail,
            buttonToolCopy,
            ContextMenuTools,
            buttonTool16,
            buttonToolPrevious,
            buttonToolNext,
            buttonTool17,
            comboBoxTool2,
            stateButtonTool2});
            this.ultraToolbarsManager.UseAppStyling = false;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
            // 
            // _ControlDetails_Toolbars_Dock_Area_Right
            // 
            this._ControlDetails_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDetails_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._ControlDetails_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlDetails_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDetails_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(490, 25);
            this._ControlDetails_Toolbars_Dock_Area_Right.Name = "_ControlDetails_Toolbars_Dock_Area_Right";
            this._ControlDetails_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 298);
            this._ControlDetails_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlDetails_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // _ControlDetails_Toolbars_Dock_Area_Top
            // 
            this._ControlDetails_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDetails_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._ControlDetails_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlDetails_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDetails_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlDetails_Toolbars_Dock_Area_Top.Name = "_ControlDetails_Toolbars_Dock_Area_Top";
            this._ControlDetails_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(490, 25);
            this._ControlDetails_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlDetails_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // _ControlDetails_Toolbars_Dock_Area_Bottom
            // 
            this._ControlDetails_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDetails_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._ControlDetails_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlDetails_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDetails_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 323);
            this._ControlDetails_Toolbars_Dock_Area_Bottom.Name = "_ControlDetails_Toolbars_Dock_Area_Bottom";
            this._ControlDetails_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(490, 35);
            this._ControlDetails_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlDetails_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // ControlDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ControlDetails_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlDetails_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlDetails_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlDetails_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlDetails";
            this.Size = new System.Drawing.Size(490, 358);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
