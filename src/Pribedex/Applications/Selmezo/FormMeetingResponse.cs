/*
 * Reads a meeting invitation file, shows it and records the user's answer to it. The constructor
 * only picks the calendar to import into and stores the file name. The Load handler then creates a
 * calendar if none was picked and awaits ImportMeeting, which fills the organizer and attendee
 * labels and the detail view from the first imported appointment before UpdateWarning runs the
 * conflict check. The Accept, Tentative and Decline buttons, and Escape through the key handler,
 * all go through Respond. m_appointment is the shared state: ImportMeeting sets it, UpdateWarning
 * and Respond read it, and a decline clears it after deleting the appointment.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Shared;
using Infragistics.Documents.Report.Document;
using Infragistics.Documents.Report.BarCode;
using System.Runtime.CompilerServices;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Dialog for answering a meeting invitation read from an iCalendar file. It shows the
    /// organizer, the attendees as mailto links, the event details and a conflict warning, and it
    /// imports the invitation when the form loads rather than in the constructor.
    /// </summary>
    public class FormMeetingResponse
        : LocalizableForm
    {
        #region Members
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.Misc.UltraLabel ultraLabelWarning;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelOrganizer;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOrganizer;
        private Infragistics.Win.Misc.UltraButton ultraButtonAccept;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelOptional;
        private Infragistics.Win.Misc.UltraLabel ultraLabelOptional;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelRequired;
        private Infragistics.Win.Misc.UltraLabel ultraLabelRequired;
        private Infragistics.Win.Misc.UltraButton ultraButtonDecline;
        private Infragistics.Win.Misc.UltraButton ultraButtonTentative;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom1;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSendResponse;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Detail view that ImportMeeting points at the imported appointment; its layout is moved
        /// up when there are no optional attendees.
        /// </summary>
        private ControlDetails controlDetails;
        /// <summary>
        /// File name stored by the constructor and read only when the form loads.
        /// </summary>
        private String m_filename = "";
        /// <summary>
        /// First appointment from the import. It is null until the import yields one, and null
        /// again after a decline. UpdateWarning reads its times and Respond sends and deletes it.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Appointment m_appointment;
        /// <summary>
        /// Calendar owner the file is imported into. It can still be null after the constructor, in
        /// which case the Load handler asks for a new calendar.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Owner m_targetCalendar;
        #endregion
        #region Constructors
        /// <summary>
        /// Must be called on the UI thread before the form is shown, since it only prepares state.
        /// The import itself waits for the Load event.
        /// </summary>
        public FormMeetingResponse(string filename, Infragistics.Win.UltraWinSchedule.Owner targetCalendar)
        {
            InitializeComponent();
            // Localized texts are applied after InitializeComponent, because they are written onto
            // controls that method creates.
            InitializeStrings();

            // Owners are searched in the main form's calendar info, while the import later uses
            // Utilities.CalendarInfo.
            Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ucc = Utilities.MainForm.CalendarInfo;
            // The calendar name is built from the localized X_CALENDAR format and the current
            // Windows user name.
            String calendarName = String.Format(SR.GetString("X_CALENDAR"), System.Environment.UserName);

            m_targetCalendar = targetCalendar;
            m_filename = filename;

            // A name match replaces the caller's targetCalendar even when that was not null. With
            // several owners of the same name, the break keeps the first one.
            foreach (Infragistics.Win.UltraWinSchedule.Owner owner in ucc.Owners)
            {
                if (owner.Name == calendarName)
                {
                    m_targetCalendar = owner;
                    break;
                }
            }
            // Falls back to the default unlocked event calendar when the caller passes no target.
            if (m_targetCalendar == null)
                m_targetCalendar = Utilities.MainForm.DefaultUnlockedEventCalendar;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Makes text from the file safe inside the labels' markup: the characters that the
        /// markup reads are written as entities.
        /// </summary>
        private static string EscapeMarkup(string text)
        {
            // Ampersands are replaced first. Doing it later would also escape the & of each entity
            // just written, so "a<b" would end as "a&amp;lt;b" instead of "a&lt;b". The text must
            // not be null, because Replace is called on it.
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private async System.Threading.Tasks.Task ImportMeeting(string filename, Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo, Infragistics.Win.UltraWinSchedule.Owner targetCalendar)
        {
            // Filled by ImportICalendar, which receives it as an argument.
            List<Infragistics.Win.UltraWinSchedule.Appointment> appointments = new List<Infragistics.Win.UltraWinSchedule.Appointment>();
            // Imported appointments are collected into the list passed in; its count decides below
            // whether the dialog has anything to show.
            await CalendarImportExport.ImportICalendar(
                calendarInfo,
                targetCalendar,
                appointments,
                filename,
                false,
                true,
                true,
                false,
                false,
                true,
                0,
                true
                );
            // Only the first imported appointment is shown and answered, and any others are
            // ignored.
            if (appointments.Count > 0)
            {
                // Stored in the field before anything else, because UpdateWarning and Respond read
                // the field rather than a local.
                m_appointment = appointments[0];
                // Replaces the DateTime placeholder that the designer set as the current object.
                controlDetails.CurrentObject = m_appointment;
                EventData ed = Utilities.GetEventData(m_appointment);
                // Without meeting request data the attendee labels stay empty and no conflict
                // check is made.
                if (ed.MeetingRequest != null)
                {
                    // The label parses its value as markup, so the angle brackets around the
                    // address are written as &lt; and &gt; to show as text. With a name and an
                    // address the result reads "Name <address>". With only an address the address
                    // is shown alone. Otherwise UNKNOWN is shown.
                    if (ed.MeetingRequest.OrganizerName.Length > 0 && ed.MeetingRequest.OrganizerEmail.Length > 0)
                        ultraFormattedLinkLabelOrganizer.Value = "<span><a href=\"mailto:" + EscapeMarkup(ed.MeetingRequest.OrganizerEmail) + "\">" + EscapeMarkup(ed.MeetingRequest.OrganizerName) + " &lt;" + EscapeMarkup(ed.MeetingRequest.OrganizerEmail) + "&gt;</a></span>";
                    else if (ed.MeetingRequest.OrganizerEmail.Length > 0)
                        ultraFormattedLinkLabelOrganizer.Value = "<span><a href=\"mailto:" + EscapeMarkup(ed.MeetingRequest.OrganizerEmail) + "\">" + EscapeMarkup(ed.MeetingRequest.OrganizerEmail) + "</a></span>";
                    else
                        ultraFormattedLinkLabelOrganizer.Value = SR.GetString("UNKNOWN");

                    // The label text is built as one markup string, with every address an escaped
                    // mailto link.
                    List<string> requiredEmailAddresses = Utilities.MainForm.Contacts.ResolveRequiredEmailAddresses(ed.MeetingRequest);
                    String text = "<span>";
                    foreach (string email in requiredEmailAddresses)
                    {
                        // The address is looked up among the contacts only to find a display name;
                        // the link target is always the raw address.
                        ContactData cd = Utilities.MainForm.Contacts.GetContactFromEmailAddress(email);
                        // A known contact with a non-empty FileAs is shown by that name, followed
                        // by the address. Otherwise the bare address is shown.
                        if (cd != null && cd.FileAs.Length > 0)
                            text += "<a href=\"mailto:" + EscapeMarkup(email) + "\">" + EscapeMarkup(cd.FileAs) + " &lt;" + EscapeMarkup(email) + "&gt;</a>; ";
                        else
                            text += "<a href=\"mailto:" + EscapeMarkup(email) + "\">" + EscapeMarkup(email) + "</a>; ";
                    }
                    // Each entry ends with "; ", so the last separator is cut off. With no
                    // addresses the text is only "<span>", the check fails, and the label gets
                    // "<span></span>".
                    if (text.EndsWith("; "))
                        text = text.Substring(0, text.Length - 2);
                    text += "</span>";
                    // With three addresses and no known contacts the value reads "<span><a…>a</a>;
                    // <a…>b</a>; <a…>c</a></span>", with no separator after the last one.
                    ultraFormattedLinkLabelRequired.Value = text;

                    // The optional row is filled or hidden depending on this list. When
                    // MeetingRequest is null, neither happens and the row stays visible and empty.
                    List<string> optionalEmailAddresses = Utilities.MainForm.Contacts.ResolveOptionalEmailAddresses(ed.MeetingRequest);
                    if (optionalEmailAddresses.Count > 0)
                    {
                        // Same construction as the required list, ending and trimming "; " the
                        // same way.
                        text = "<span>";
                        foreach (string email in optionalEmailAddresses)
                        {
                            ContactData cd = Utilities.MainForm.Contacts.GetContactFromEmailAddress(email);
                            if (cd != null && cd.FileAs.Length > 0)
                                text += "<a href=\"mailto:" + EscapeMarkup(email) + "\">" + EscapeMarkup(cd.FileAs) + " &lt;" + EscapeMarkup(email) + "&gt;</a>; ";
                            else
                                text += "<a href=\"mailto:" + EscapeMarkup(email) + "\">" + EscapeMarkup(email) + "</a>; ";
                        }
                        // The trim can only fail to apply if the list was empty, which the count
                        // check above already rules out.
                        if (text.EndsWith("; "))
                            text = text.Substring(0, text.Length - 2);
                        text += "</span>";
                        ultraFormattedLinkLabelOptional.Value = text;
                    }
                    else
                    {
                        // Move everything up.
                        controlDetails.Top = ultraFormattedLinkLabelOptional.Top;
                        // The optional row starts at 76 and the details at 110, so the gap is 110
                        // - 76 = 34. Moving the top up to 76 and growing the height by 34 keeps
                        // the bottom edge at 110 + 252 = 362.
                        controlDetails.Height += 34;
                        // Both the caption and the link label are hidden, so that the moved detail
                        // view does not sit under them.
                        ultraLabelOptional.Visible = false;
                        ultraFormattedLinkLabelOptional.Visible = false;
                    }
                    // The warning is updated only after m_appointment is set, because the conflict
                    // check reads its start and end times.
                    UpdateWarning();
                }
            }
            else
            {
                // Nothing was imported from the file, so the dialog closes instead of showing
                // empty fields.
                Close();
            }
        }
        /// <summary>
        /// Leaves the designer's English texts in place when SR is not initialized.
        /// </summary>
        protected override void InitializeStrings()
        {
            // Nothing is changed unless the string resource is ready, so the form can still be
            // built without it.
            if (SR.IsInitialized)
            {
                ultraLabelOptional.Text = SR.GetString("OPTIONAL_LABEL");
                ultraLabelRequired.Text = SR.GetString("REQUIRED_LABEL");
                ultraLabelOrganizer.Text = SR.GetString("ORGANIZER_LABEL");
                controlDetails.DefaultText = SR.GetString("CLICK_AN_EVENT_TASK_NOTE_OR_CONTACT_TO_SEE_DETAILS_HERE");
                ultraCheckEditorSendResponse.Text = SR.GetString("SEND_A_RESPONSE");
                ultraButtonDecline.Text = SR.GetString("DECLINE");
                ultraButtonTentative.Text = SR.GetString("TENTATIVE");
                ultraButtonAccept.Text = SR.GetString("ACCEPT");
                ultraButtonHelp.Text = SR.GetString("HELP");
                this.Text = SR.GetString("MEETING_RESPONSE");
            }
        }
        /// <summary>
        /// Shows the warning bar with the subject of a conflicting appointment, or hides it.
        /// m_appointment must be set first; if it is null, the property read throws and the catch
        /// records and rethrows the error.
        /// </summary>
        private void UpdateWarning()
        {
            try
            {
                String warning = "";
                DateTime startTime = m_appointment.StartDateTime;
                DateTime endTime = m_appointment.EndDateTime;
                // Recurring roots and all-day events skip the conflict check, so for them the
                // warning stays hidden.
                if (!m_appointment.IsRecurringAppointmentRoot && !m_appointment.AllDayEvent)
                {
                    // The appointment itself and its own times are passed, so the check compares
                    // it against the rest of the main calendar info.
                    Infragistics.Win.UltraWinSchedule.Appointment conflictingAppointment = Utilities.GetConflictingAppointment(Utilities.MainForm.CalendarInfo, m_appointment, startTime, endTime);
                    if (conflictingAppointment != null)
                        warning = String.Format(SR.GetString("THIS_MEETING_CONFLICTS_WITH_X"), conflictingAppointment.Subject);
                }

                // An empty warning means no conflict was found or the check was skipped, and both
                // cases hide the bar.
                if (warning.Length > 0)
                {
                    ultraLabelWarning.Visible = true;
                    ultraLabelWarning.Text = warning;
                }
                else
                    ultraLabelWarning.Visible = false;
            }
            catch (Exception ex)
            {
                // Recorded here with StackError, while the caller's handler shows it.
                ErrorHandler.StackError(ex);
                // The error is recorded and then rethrown. When the call comes through the load
                // handler, that handler shows it to the user.
                throw;
            }
        }
        private void FormMeetingResponse_Shown(object sender, EventArgs e)
        {
            // Setting TopMost and then clearing it brings the dialog in front of other windows
            // once, without keeping it above them afterwards.
            this.TopMost = true;
            // The second assignment must follow the first. Leaving TopMost set would keep the
            // dialog above all other windows.
            this.TopMost = false;
        }
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page for this dialog, with the form as owner.
                Utilities.ShowHelp(this, "meetingresponse.html");
            }
            catch (Exception ex)
            {
                // A failure opening help is shown to the user and leaves the dialog open.
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even when a child control has
        /// focus.
        /// </summary>
        private void FormMeetingResponse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // The help handler does not read its EventArgs, so null is passed.
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape answers Tentative rather than only closing. With "Send a response"
                // checked, a tentative reply is sent. The handler is async void, so this call is
                // not awaited here.
                ultraButtonTentative_Click(this, null);
            }
        }
        /// <summary>
        /// The three answer buttons differ only in the response type passed. Errors are handled
        /// inside Respond, so none escape these async void handlers.
        /// </summary>
        private async void ultraButtonAccept_Click(object sender, EventArgs e)
        {
            await Respond(ICSMeetingResponseType.ACCEPTED);
        }
        private async void ultraButtonTentative_Click(object sender, EventArgs e)
        {
            await Respond(ICSMeetingResponseType.TENTATIVE);
        }
        private async void ultraButtonDecline_Click(object sender, EventArgs e)
        {
            await Respond(ICSMeetingResponseType.DECLINED);
        }
        /// <summary>
        /// Answers the invitation: the response goes to the organizer when "Send a response" is
        /// checked, and a declined meeting is taken out of the calendar again. The dialog then closes.
        /// </summary>
        private async System.Threading.Tasks.Task Respond(ICSMeetingResponseType response)
        {
            // If nothing was imported and m_appointment is null, no response is sent, yet the
            // dialog still closes with OK.
            try
            {
                if (m_appointment != null)
                {
                    // The && means the send is attempted only when the box is checked. A false
                    // result shows an error but does not stop the rest of the steps.
                    if (ultraCheckEditorSendResponse.Checked && !await new ReminderSender().SendMeetingResponse(m_appointment, response))
                    {
                        FormMessageBox.Show(this, SR.GetString("FAILED_CHECK_SETTINGS"), SR.GetString("ERROR_SENDING_MEETING"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The decline is applied after the send attempt, so the sender still receives
                    // the appointment before it is deleted, even if sending failed.
                    if (response == ICSMeetingResponseType.DECLINED)
                    {
                        Utilities.DeleteAppointment(m_appointment, Utilities.MainForm.CalendarInfo);
                        // Cleared so that nothing later acts on the deleted appointment.
                        m_appointment = null;
                    }
                }
                // OK is returned for each response, including a failed send.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On an exception the dialog stays open, so the user can try another answer.
                ErrorHandler.DisplayError(ex);
            }
        }
        /// <summary>
        /// This handler is async void, so the try block must wrap the awaited import. Otherwise
        /// errors from the import would not reach the catch below.
        /// </summary>
        private async void FormMeetingResponse_Load(object sender, EventArgs e)
        {
            try
            {
                // When no calendar was found, the user is asked to create one. If that yields
                // null, nothing is imported and the dialog stays open empty.
                if (m_targetCalendar == null)
                {
                    // The dialog stays open even if the user cancels creating the calendar.
                    m_targetCalendar = Utilities.MainForm.CreateNewCalendar(SR.GetString("NEW_CALENDAR"), SR.GetString("ADD_CALENDAR"), false, false, true);
                }
                if (m_targetCalendar != null)
                    await ImportMeeting(m_filename, Utilities.CalendarInfo, m_targetCalendar);
            }
            catch (Exception ex)
            {
                // Errors from the import and from UpdateWarning, which rethrows, are shown here.
                // The dialog is then left open with whatever was filled so far.
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion
        #region Dispose, InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before disposal. Any exception here is swallowed so that the
            // components and the base form are still disposed.
            try
            {
                // The Load handler is not detached here, unlike the other handlers the designer
                // attaches.
                ultraButtonDecline.Click -= ultraButtonDecline_Click;
                ultraButtonTentative.Click -= ultraButtonTentative_Click;
                ultraButtonAccept.Click -= ultraButtonAccept_Click;
                ultraButtonHelp.Click -= ultraButtonHelp_Click;
                this.Shown -= FormMeetingResponse_Shown;
                this.KeyDown -= FormMeetingResponse_KeyDown;
            }
            catch
            {
            }
            // Components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Called whether or not detaching the handlers threw, since the empty catch above lets
            // execution continue.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMeetingResponse));
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlDetails = new Pribedex.Applications.Selmezo.ControlDetails();
            this.ultraFormattedLinkLabelOptional = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelOptional = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormattedLinkLabelRequired = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelRequired = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelOrganizer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormattedLinkLabelOrganizer = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelWarning = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxBottom1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorSendResponse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonDecline = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonTentative = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAccept = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).BeginInit();
            this.ultraGroupBoxBottom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSendResponse)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox.Controls.Add(this.controlDetails);
            this.ultraGroupBox.Controls.Add(this.ultraFormattedLinkLabelOptional);
            this.ultraGroupBox.Controls.Add(this.ultraLabelOptional);
            this.ultraGroupBox.Controls.Add(this.ultraFormattedLinkLabelRequired);
            this.ultraGroupBox.Controls.Add(this.ultraLabelRequired);
            this.ultraGroupBox.Controls.Add(this.ultraLabelOrganizer);
            this.ultraGroupBox.Controls.Add(this.ultraFormattedLinkLabelOrganizer);
            this.ultraGroupBox.Controls.Add(this.ultraLabelWarning);
            this.ultraGroupBox.Controls.Add(this.ultraGroupBoxBottom1);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(694, 422);
            this.ultraGroupBox.TabIndex = 1;
            // 
            // controlDetails
            // 
            this.controlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlDetails.BackColor = System.Drawing.Color.Transparent;
            this.controlDetails.CurrentObject = new System.DateTime(2016, 2, 11, 0, 0, 0, 0);
            this.controlDetails.DefaultText = "";
            this.controlDetails.EnableDefaultText = false;
            this.controlDetails.Location = new System.Drawing.Point(1, 110);
            this.controlDetails.Name = "controlDetails";
            this.controlDetails.ShowContentSelector = false;
            this.controlDetails.ShowNavigationButtons = true;
            this.controlDetails.ShowToolbarButtons = true;
            this.controlDetails.Size = new System.Drawing.Size(692, 252);
            this.controlDetails.TabIndex = 8;
            // 
            // ultraFormattedLinkLabelOptional
            // 
            this.ultraFormattedLinkLabelOptional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelOptional.Appearance = appearance1;
            this.ultraFormattedLinkLabelOptional.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabelOptional.Location = new System.Drawing.Point(90, 76);
            this.ultraFormattedLinkLabelOptional.Name = "ultraFormattedLinkLabelOptional";
            this.ultraFormattedLinkLabelOptional.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.ultraFormattedLinkLabelOptional.Size = new System.Drawing.Size(600, 28);
            this.ultraFormattedLinkLabelOptional.TabIndex = 7;
            this.ultraFormattedLinkLabelOptional.TabStop = true;
            this.ultraFormattedLinkLabelOptional.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabelOptional.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAliased;
            this.ultraFormattedLinkLabelOptional.Value = "";
            // 
            // ultraLabelOptional
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelOptional.Appearance = appearance2;
            this.ultraLabelOptional.AutoSize = true;
            this.ultraLabelOptional.Location = new System.Drawing.Point(12, 76);
            this.ultraLabelOptional.Name = "ultraLabelOptional";
            this.ultraLabelOptional.Size = new System.Drawing.Size(50, 14);
            this.ultraLabelOptional.TabIndex = 6;
            this.ultraLabelOptional.Text = "Optional:";
            // 
            // ultraFormattedLinkLabelRequired
            // 
            this.ultraFormattedLinkLabelRequired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "False";
            appearance3.FontData.Name = "Microsoft Sans Serif";
            appearance3.FontData.SizeInPoints = 8.25F;
            appearance3.FontData.StrikeoutAsString = "False";
            appearance3.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelRequired.Appearance = appearance3;
            this.ultraFormattedLinkLabelRequired.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabelRequired.Location = new System.Drawing.Point(90, 46);
            this.ultraFormattedLinkLabelRequired.Name = "ultraFormattedLinkLabelRequired";
            this.ultraFormattedLinkLabelRequired.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.ultraFormattedLinkLabelRequired.Size = new System.Drawing.Size(600, 28);
            this.ultraFormattedLinkLabelRequired.TabIndex = 5;
            this.ultraFormattedLinkLabelRequired.TabStop = true;
            this.ultraFormattedLinkLabelRequired.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabelRequired.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAliased;
            this.ultraFormattedLinkLabelRequired.Value = "";
            // 
            // ultraLabelRequired
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelRequired.Appearance = appearance4;
            this.ultraLabelRequired.AutoSize = true;
            this.ultraLabelRequired.Location = new System.Drawing.Point(12, 46);
            this.ultraLabelRequired.Name = "ultraLabelRequired";
            this.ultraLabelRequired.Size = new System.Drawing.Size(53, 14);
            this.ultraLabelRequired.TabIndex = 4;
            this.ultraLabelRequired.Text = "Required:";
            // 
            // ultraLabelOrganizer
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelOrganizer.Appearance = appearance5;
            this.ultraLabelOrganizer.AutoSize = true;
            this.ultraLabelOrganizer.Location = new System.Drawing.Point(12, 26);
            this.ultraLabelOrganizer.Name = "ultraLabelOrganizer";
            this.ultraLabelOrganizer.Size = new System.Drawing.Size(57, 14);
            this.ultraLabelOrganizer.TabIndex = 2;
            this.ultraLabelOrganizer.Text = "Organizer:";
            // 
            // ultraFormattedLinkLabelOrganizer
            // 
            this.ultraFormattedLinkLabelOrganizer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.ItalicAsString = "False";
            appearance6.FontData.Name = "Microsoft Sans Serif";
            appearance6.FontData.SizeInPoints = 8.25F;
            appearance6.FontData.StrikeoutAsString = "False";
            appearance6.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelOrganizer.Appearance = appearance6;
            this.ultraFormattedLinkLabelOrganizer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabelOrganizer.Location = new System.Drawing.Point(90, 26);
            this.ultraFormattedLinkLabelOrganizer.Name = "ultraFormattedLinkLabelOrganizer";
            this.ultraFormattedLinkLabelOrganizer.Size = new System.Drawing.Size(600, 16);
            this.ultraFormattedLinkLabelOrganizer.TabIndex = 3;
            this.ultraFormattedLinkLabelOrganizer.TabStop = true;
            this.ultraFormattedLinkLabelOrganizer.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabelOrganizer.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAliased;
            this.ultraFormattedLinkLabelOrganizer.Value = "";
            // 
            // ultraLabelWarning
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(255, 83, 37);
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.WarningHS;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabelWarning.Appearance = appearance7;
            this.ultraLabelWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabelWarning.Location = new System.Drawing.Point(1, 0);
            this.ultraLabelWarning.Name = "ultraLabelWarning";
            this.ultraLabelWarning.Padding = new System.Drawing.Size(8, 0);
            this.ultraLabelWarning.Size = new System.Drawing.Size(692, 21);
            this.ultraLabelWarning.TabIndex = 1;
            this.ultraLabelWarning.Text = "[Warning Here]";
            this.ultraLabelWarning.UseAppStyling = false;
            this.ultraLabelWarning.Visible = false;
            // 
            // ultraGroupBoxBottom1
            // 
            this.ultraGroupBoxBottom1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxBottom1.Controls.Add(this.ultraCheckEditorSendResponse);
            this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonDecline);
            this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonTentative);
            this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonAccept);
            this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxBottom1.Location = new System.Drawing.Point(1, 368);
            this.ultraGroupBoxBottom1.Name = "ultraGroupBoxBottom1";
            this.ultraGroupBoxBottom1.Size = new System.Drawing.Size(692, 53);
            this.ultraGroupBoxBottom1.TabIndex = 0;
            // 
            // ultraCheckEditorSendResponse
            // 
            this.ultraCheckEditorSendResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraCheckEditorSendResponse.AutoSize = true;
            this.ultraCheckEditorSendResponse.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSendResponse.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSendResponse.Checked = true;
            this.ultraCheckEditorSendResponse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorSendResponse.Location = new System.Drawing.Point(217, 17);
            this.ultraCheckEditorSendResponse.Name = "ultraCheckEditorSendResponse";
            this.ultraCheckEditorSendResponse.Size = new System.Drawing.Size(107, 17);
            this.ultraCheckEditorSendResponse.TabIndex = 4;
            this.ultraCheckEditorSendResponse.Text = "Send a response";
            // 
            // ultraButtonDecline
            // 
            this.ultraButtonDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.block_16;
            this.ultraButtonDecline.Appearance = appearance8;
            this.ultraButtonDecline.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonDecline.Location = new System.Drawing.Point(581, 8);
            this.ultraButtonDecline.Name = "ultraButtonDecline";
            this.ultraButtonDecline.Size = new System.Drawing.Size(100, 34);
            this.ultraButtonDecline.TabIndex = 2;
            this.ultraButtonDecline.Text = "&Decline";
            this.ultraButtonDecline.Click += new System.EventHandler(this.ultraButtonDecline_Click);
            // 
            // ultraButtonTentative
            // 
            this.ultraButtonTentative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonTentative.Location = new System.Drawing.Point(475, 8);
            this.ultraButtonTentative.Name = "ultraButtonTentative";
            this.ultraButtonTentative.Size = new System.Drawing.Size(100, 34);
            this.ultraButtonTentative.TabIndex = 1;
            this.ultraButtonTentative.Text = "&Tentative";
            this.ultraButtonTentative.Click += new System.EventHandler(this.ultraButtonTentative_Click);
            // 
            // ultraButtonAccept
            // 
            this.ultraButtonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.tick_16;
            this.ultraButtonAccept.Appearance = appearance9;
            this.ultraButtonAccept.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonAccept.Location = new System.Drawing.Point(369, 8);
            this.ultraButtonAccept.Name = "ultraButtonAccept";
            this.ultraButtonAccept.Size = new System.Drawing.Size(100, 34);
            this.ultraButtonAccept.TabIndex = 0;
            this.ultraButtonAccept.Text = "&Accept";
            this.ultraButtonAccept.Click += new System.EventHandler(this.ultraButtonAccept_Click);
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 8);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonHelp.TabIndex = 3;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // FormMeetingResponse
            // 
            this.AcceptButton = this.ultraButtonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(694, 422);
            this.Controls.Add(this.ultraGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMeetingResponse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Meeting Response";
            this.Load += new System.EventHandler(this.FormMeetingResponse_Load);
            this.Shown += new System.EventHandler(this.FormMeetingResponse_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMeetingResponse_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).EndInit();
            this.ultraGroupBoxBottom1.ResumeLayout(false);
            this.ultraGroupBoxBottom1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSendResponse)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
