using System;
using System.Collections.Generic;
using System.Text;
using Color = System.Drawing.Color;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Net.Sockets;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;

using System.Net.Mail;
using System.Reflection;

using Pribedex.Applications.Selmezo.Data;

using MemoryStream = System.IO.MemoryStream;

using Thread = System.Threading.Thread;
using Timer = System.Timers.Timer;
using MimeKit;
using MailKit;
using System.IO;
using System.Speech.Synthesis;
using Pribedex.Utilities.Licensing;
using System.Speech.AudioFormat;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// This class deals with sending reminders (email, text message, meeting requests)
    /// </summary>
    public class ReminderSender
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ReminderSender()
        {
            // Run on every construction; it changes a process-wide framework setting, so it also
            // affects every other user of System.Net in the process.
            SetAllowUnsafeHeaderParsing();
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~ReminderSender() { }

        /// <summary>
        /// This method gets around a problem with some voice message providers that return an invalid SMTP response.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing()
        {
            //Get the assembly that contains the internal class
            try
            {
                // Reaches internal System.Net configuration types by reflection; each missing
                // piece makes the method return false instead of throwing.
                Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
                if (aNetAssembly != null)
                {
                    //Use the assembly in order to get the internal type for the internal class
                    Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                    if (aSettingsType != null)
                    {
                        //Use the internal static property to get an instance of the internal settings class.
                        //If the static instance isn't created allready the property will create it for us.
                        object anInstance = aSettingsType.InvokeMember("Section", BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });
                        if (anInstance != null)
                        {
                            //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                            FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                            if (aUseUnsafeHeaderParsing != null)
                            {
                                // Turns on lenient header parsing for the whole process from this
                                // point on.
                                aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ErrorHandler.DisplayError(ex); }
            // Failure is reported, not thrown, so construction goes on even when the setting could
            // not be changed.
            return false;
        }

        /// <summary>
        /// Static, so it is shared by all instances.
        /// </summary>
        static bool m_insufficientCreditsWarningShown = false;

        #region events

        public delegate void ReminderSentEventHandler(object sender, ReminderSentEventArgs e);
        public event ReminderSentEventHandler SendTextMessageCompleted;
        public event ReminderSentEventHandler SendEmailCompleted;

        #endregion

        /// <summary>
        /// This method takes a template and returns a string that can be used as text for the voice reminder. Replaces some symbols and such.
        /// </summary>
        public static string GetVoiceReminderBodyForContact(string template, ContactData recipient, Appointment appointment)
        {
            string body = template;
            try
            {
                // Name choice order: no recipient gives an empty name, then first name, then full
                // name, then FileAs.
                if (recipient == null) {
                    body = GetVoiceReminderBody(template, "", appointment);
                } else if (recipient.FirstName.Length > 0) {
                    body = GetVoiceReminderBody(template, recipient.FirstName, appointment);
                } else if (recipient.FullName.Length > 0) {
                    body = GetVoiceReminderBody(template, recipient.FullName, appointment);
                } else {
                    body = GetVoiceReminderBody(template, recipient.FileAs, appointment);
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw ex; }
            return body;
        }
        /// <summary>
        /// This method takes a template and returns a string that can be used as text for the voice reminder. Replaces some symbols and such.
        /// </summary>
        public static string GetVoiceReminderBody(string template, string recipientName, Appointment appointment)
        {
            string body = template;
            try
            {
                //create a default template if it is empty
                if (body.Length == 0) { body = "Hello [recipient]. This is an automated reminder. [title], [when]."; }

                //fill out the template with properties of the appoinment/recipient
                body = body.Replace("[recipient]", " "+recipientName+" ");
                body = body.Replace("[Recipient]", " " + recipientName + " ");

                string title = appointment.Subject;

                body = body.Replace("[title]", title);
                body = body.Replace("[Title]", title);

                if (appointment.AllDayEvent)
                {
                    // Compared by date only, so an all-day event is said as "today" or "tomorrow"
                    // regardless of time of day.
                    if (appointment.StartDateTime.Date == DateTime.Today)
                    {
                        body = body.Replace("[when]", " today ");
                        body = body.Replace("[When]", " today ");
                    }
                    else if (appointment.StartDateTime.Date == DateTime.Today.AddDays(1))
                    {
                        body = body.Replace("[when]", " tomorrow ");
                        body = body.Replace("[When]", " tomorrow ");
                    }
                    else
                    {
                        body = body.Replace("[when]", " " + appointment.StartDateTime.Date.ToLongDateString()+" ");
                        body = body.Replace("[When]", " " + appointment.StartDateTime.Date.ToLongDateString() + " ");
                    }
                }
                else
                {
                    if (appointment.StartDateTime.Date == DateTime.Today)
                    {
                        body = body.Replace("[when]", " today at " + Utilities.GetShortTimeString( appointment.StartDateTime));
                        body = body.Replace("[When]", " today at " + Utilities.GetShortTimeString(appointment.StartDateTime));
                    }
                    else if (appointment.StartDateTime.Date == DateTime.Today.AddDays(1))
                    {
                        body = body.Replace("[when]", " tomorrow at " + Utilities.GetShortTimeString( appointment.StartDateTime));
                        body = body.Replace("[When]", " tomorrow at " + Utilities.GetShortTimeString(appointment.StartDateTime));
                    }
                    else
                    {
                        body = body.Replace("[when]", " " + appointment.StartDateTime.Date.ToLongDateString()+" at "+ Utilities.GetShortTimeString( appointment.StartDateTime));
                        body = body.Replace("[When]", " " + appointment.StartDateTime.Date.ToLongDateString() + " at " + Utilities.GetShortTimeString(appointment.StartDateTime));
                    }
                }

                DateTime now = DateTime.Now;

                // Once the start has passed, the rounded span is followed by "ago" so the sentence
                // still reads correctly.
                if (now > appointment.StartDateTime)
                {
                    string until_begin = Utilities.TimeSpanToRoundedString(now - appointment.StartDateTime);
                    body = body.Replace("[until begin]", " " + until_begin+" ago ");
                    body = body.Replace("[Until Begin]", " " + until_begin + " ago ");
                }
                else
                {
                    string until_begin = Utilities.TimeSpanToRoundedString(appointment.StartDateTime - now);
                    body = body.Replace("[until begin]", " " + until_begin + " ");
                    body = body.Replace("[Until Begin]", " " + until_begin + " ");
                }

                // Duration is End minus Start; the "true" flag is passed through to the formatting
                // helper unchanged.
                string duration = Utilities.TimeSpanToString(appointment.EndDateTime - appointment.StartDateTime, true);

                body = body.Replace("[duration]", duration);
                body = body.Replace("[Duration]", duration);

                body = body.Replace("[location]", " " + appointment.Location + " ");
                body = body.Replace("[Location]", " " + appointment.Location + " ");

                body = body.Replace("[description]", appointment.Description);
                body = body.Replace("[Description]", appointment.Description);

                // With this setting on, words written in all capitals are spelled out letter by
                // letter, for example "USA" becomes "U S A", so the speech engine says the
                // letters.
                if (ProgramSettings.VoiceReminderSpeakLettersOfAllCaps)
                {
                    string[] uppercaseWords = body.Split(new char[] { '\r', '\n', '\t', ':', ';', '|',
                                                      '[', ']', '(', ')', '.', '/', '\\', ',', '!','-',' '},
                                                       StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in uppercaseWords)
                    {
                        string text = str.Trim();
                        // AM and PM are left whole so times are spoken normally.
                        if(text != "AM" && text != "PM")
                        {
                            //check that it's stirng consisting of all caps
                            if (IsAllCaps(str))
                            {
                                string spacedOut = "";
                                for (int i = 0; i < text.Length; i++)
                                {
                                    spacedOut += text[i] + " ";
                                }
                                // Replace swaps every occurrence of the word in the whole body,
                                // not only this one, so a capitalised run inside a longer token is
                                // spaced out as well; a word met twice in the split list is
                                // replaced again, and on the second pass its letters are already
                                // spaced, so it is not found.
                                body = body.Replace(text, spacedOut.Trim());
                            }
                        }
                    }
                }

                // Every placeholder is replaced with a value padded by spaces, and adjacent
                // padding leaves double spaces; this single pass joins one pair at a time, so
                // three spaces in a row become two, not one.
                body = body.Replace("  ", " ");
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw ex; }
            return body;
        }
        /// <summary>
        /// returns true if a string contains words that are all upper-case and not numbers
        /// </summary>
        static bool IsAllCaps(string text)
        {
            bool allUppercase = true;
            double num = 0;
            //if string is numeric
            if(double.TryParse(text, out num)){
                allUppercase = false;
            }
            else
            {
                // Non-letters are ignored, so a word of only symbols counts as all caps.
                for (int i = 0; i < text.Length; i++)
                {
                    if (char.IsLetter(text[i]) && !char.IsUpper(text[i]))
                    {
                        allUppercase = false;
                        break;
                    }
                }
            }
            return allUppercase;
        }

        /// <summary>
        /// This method sends a voice message to the specified phone number, saying the specified text
        /// </summary>
        public bool SendVoiceMessage(string body, string phoneNumber, out string response)
        {
            bool success = false;

            response = "";

            // calls are made only through the SMS and voice service account of the text messaging settings
            if (ProgramSettings.SMSAccountType != SMSAccountType.SMS_VOICE_SERVICE)
            {
                response = SR.GetString("ACCOUNT_SETTINGS_NOT_SPECIFIED");
                return false;
            }
            try
            {
                success = SMSService.SendVoiceMessage(body, phoneNumber, out response);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                response = ex.Message;
            }

            return success;
        }

        /// <summary>
        /// This method fills out the specified contacts in the recipients list
        /// </summary>
        void UpdateTextMessageTo(object messageObject, List<ContactData> recipients, bool sendToCreator, out int maxChars)
        {
            try
            {
                // A non-MimeMessage or null object still runs through all the template filling;
                // each address and subject write is guarded, so nothing is recorded.
                MimeMessage message = messageObject as MimeMessage;

                // maxChars is assigned before anything can throw, so an exception can never leave
                // the out parameter unassigned.
                maxChars = ProgramSettings.SMSMaxMsgChars;

                MobileCarriers carriers = new MobileCarriers();


                string username = ProgramSettings.SMSUsername;
                // The password is decrypted once with the system key and then placed into both the
                // subject and the send-to templates.
                string password = Encryption.EncryptDecrypt(ProgramSettings.SMSEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);

                string sub = ProgramSettings.SMSOtherSubjectTemplate;

                if (ProgramSettings.SMSAccountType == SMSAccountType.OTHER_PROVIDER)
                {
                    sub = sub.Replace("[username]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[USERNAME]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[Username]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[UserName]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[userName]", ProgramSettings.SMSUsername);

                    // Placeholders are also accepted in the localised word for username and
                    // password, in lower, upper and stored case.
                    sub = sub.Replace("[" + SR.GetString("USERNAME").ToLower() + "]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[" + SR.GetString("USERNAME").ToUpper() + "]", ProgramSettings.SMSUsername);
                    sub = sub.Replace("[" + SR.GetString("USERNAME") + "]", ProgramSettings.SMSUsername);

                    sub = sub.Replace("[password]", password);
                    sub = sub.Replace("[PASSWORD]", password);
                    sub = sub.Replace("[Password]", password);

                    sub = sub.Replace("[" + SR.GetString("PASSWORD").ToLower() + "]", password);
                    sub = sub.Replace("[" + SR.GetString("PASSWORD").ToUpper() + "]", password);
                    sub = sub.Replace("[" + SR.GetString("PASSWORD") + "]", password);

                    // Extra provider fields are replaced after username and password, so a field
                    // named like those placeholders never sees them.
                    foreach (string key in ProgramSettings.SMSOtherFields.Keys)
                    {
                        sub = sub.Replace("[" + key.ToLower() + "]", ProgramSettings.SMSOtherFields[key]);
                        sub = sub.Replace("[" + key.ToUpper() + "]", ProgramSettings.SMSOtherFields[key]);
                        sub = sub.Replace("[" + key + "]", ProgramSettings.SMSOtherFields[key]);
                    }

                    if(message != null) message.Subject = sub;
                }

                //add all contacts that are selected in the recipient list, and that have been supplied by the user the note associated with this appointment
                foreach (ContactData contact in recipients)
                {
                    // Falls back to FileAs when FullName is empty, so the mailbox display name may
                    // be blank if both are.
                    string recipientName = contact.FullName;

                    if (recipientName.Length == 0)
                    {
                        recipientName = contact.FileAs;
                    }

                    //add contact by its address, or using the carrier gateway
                    if (ProgramSettings.SMSAccountType == SMSAccountType.OTHER_PROVIDER)
                    {
                        string sendto = ProgramSettings.SMSOtherSendToTemplate;

                        sendto = sendto.Replace("[username]", ProgramSettings.SMSUsername);
                        sendto = sendto.Replace("[USERNAME]", ProgramSettings.SMSUsername);
                        sendto = sendto.Replace("[Username]", ProgramSettings.SMSUsername);

                        sendto = sendto.Replace("[" + SR.GetString("USERNAME").ToLower() + "]", ProgramSettings.SMSUsername);
                        sendto = sendto.Replace("[" + SR.GetString("USERNAME").ToUpper() + "]", ProgramSettings.SMSUsername);
                        sendto = sendto.Replace("[" + SR.GetString("USERNAME") + "]", ProgramSettings.SMSUsername);

                        sendto = sendto.Replace("[password]", password);
                        sendto = sendto.Replace("[PASSWORD]", password);
                        sendto = sendto.Replace("[Password]", password);

                        sendto = sendto.Replace("[" + SR.GetString("PASSWORD").ToLower() + "]", password);
                        sendto = sendto.Replace("[" + SR.GetString("PASSWORD").ToUpper() + "]", password);
                        sendto = sendto.Replace("[" + SR.GetString("PASSWORD") + "]", password);

                        string mobile = contact.GetPhoneNumber(PhoneType.Mobile);
                        mobile = mobile.Replace(" ", "");
                        mobile = mobile.Replace("(", "");
                        mobile = mobile.Replace(")", "");
                        mobile = mobile.Replace("-", "");
                        mobile = mobile.Replace(".", "");

                        foreach (string key in ProgramSettings.SMSOtherFields.Keys)
                        {
                            // A field named "phone number", in English or in the localised
                            // wording, stands for the recipient's own mobile number rather than
                            // the stored field value.
                            if (key.ToLower() == "phone number" || key.ToLower() == SR.GetString("PHONE_NUMBER").ToLower())
                            {
                                sendto = sendto.Replace("[" + key.ToLower() + "]", mobile);
                                sendto = sendto.Replace("[" + key.ToUpper() + "]", mobile);
                                sendto = sendto.Replace("[" + key + "]", mobile);
                            }
                            else
                            {
                                sendto = sendto.Replace("[" + key.ToLower() + "]", ProgramSettings.SMSOtherFields[key]);
                                sendto = sendto.Replace("[" + key.ToUpper() + "]", ProgramSettings.SMSOtherFields[key]);
                                sendto = sendto.Replace("[" + key + "]", ProgramSettings.SMSOtherFields[key]);
                            }
                        }

                        // Only the subject gets the phone number filled in; once the first
                        // contact's number replaces the placeholder, later contacts find nothing
                        // left to replace, so SendTextMessage gives each contact a message of its own.
                        if(sub.ToLower().Contains("phone number"))
                        {
                            sub = sub.Replace("[phone number]", mobile);
                            sub = sub.Replace("[PHONE NUMBER]", mobile);
                            sub = sub.Replace("[Phone Number]", mobile);

                            sub = sub.Replace("[" + SR.GetString("PHONE_NUMBER").ToLower() + "]", mobile);
                            sub = sub.Replace("[" + SR.GetString("PHONE_NUMBER").ToUpper() + "]", mobile);
                            sub = sub.Replace("[" + SR.GetString("PHONE_NUMBER") + "]", mobile);
                            
                            if (message != null) message.Subject = sub;
                        }

                        // An empty send-to template adds no address for this contact.
                        if (sendto.Length > 0)
                        {
                            if (message != null) message.To.Add(new MailboxAddress(recipientName, sendto));
                        }
                    }
                    else if(contact != null && Utilities.IsValidEmailAddress(contact.MobileSendToAddress))
                    {
                        if(message != null) message.To.Add(new MailboxAddress(recipientName, contact.MobileSendToAddress));
                    }
                }

                //send the task creator a message
                if (sendToCreator)
                {
                    if (ProgramSettings.SMSAccountType == SMSAccountType.OTHER_PROVIDER)
                    {
                        // The creator's send-to template is lower-cased first, so only the
                        // lower-case placeholder forms are replaced here, and any literal text in
                        // the template is lower-cased too.
                        string sendto = ProgramSettings.SMSOtherSendToTemplate.ToLower();

                        sendto = sendto.Replace("[username]", ProgramSettings.SMSUsername);
                        sendto = sendto.Replace("[" + SR.GetString("USERNAME").ToLower() + "]", ProgramSettings.SMSUsername);

                        sendto = sendto.Replace("[password]", password);
                        sendto = sendto.Replace("[" + SR.GetString("PASSWORD").ToLower() + "]", password);

                        foreach (string key in ProgramSettings.SMSOtherFields.Keys)
                        {
                            if (key.ToLower() == "phone number" || key.ToLower() == SR.GetString("PHONE_NUMBER").ToLower())
                            {
                                // For the creator, the phone number is taken from the stored
                                // provider field, stripped of the same separators as a contact's
                                // mobile number.
                                string mobile = ProgramSettings.SMSOtherFields[key];
                                mobile = mobile.Replace(" ", "");
                                mobile = mobile.Replace("(", "");
                                mobile = mobile.Replace(")", "");
                                mobile = mobile.Replace("-", "");
                                mobile = mobile.Replace(".", "");
                                sendto = sendto.Replace("[" + key.ToLower() + "]", mobile);
                            }
                            else
                            {
                                sendto = sendto.Replace("[" + key.ToLower() + "]", ProgramSettings.SMSOtherFields[key]);
                            }
                        }

                        if (sendto.Length > 0)
                        {
                            if (message != null) message.To.Add(new MailboxAddress(ProgramSettings.EmailName, sendto));
                        }
                    }
                    else if (Utilities.IsValidEmailAddress(ProgramSettings.SMSGateway))
                    {
                        if(message != null) message.To.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.SMSGateway));

                        // maxChars starts at this same setting, so this check cannot shrink it
                        // here.
                        if (ProgramSettings.SMSMaxMsgChars < maxChars)
                        {
                            maxChars = ProgramSettings.SMSMaxMsgChars;
                        }
                    }
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw ex; }
        }

        /// <summary>
        /// This method builds a subject/text, given a specific event appointment
        /// </summary>
        string GetTextReminderBodyForEvent(Appointment appointment, EventData eventData, int maxChars)
        {
            string body = "";
            try
            {
                // With description only, the plain text of the HTML description is sent, falling
                // back to the subject when the description is empty.
                if (eventData.Reminder.TextMessage.SendDescriptionOnly)
                {
                    string descp = Utilities.HtmlToPlainText(eventData.Description);

                    if (descp.Length > 0)
                    {
                        body = GetSafeString(descp);
                    }
                    else
                    {
                        body = GetSafeString(appointment.Subject);
                    }
                }
                else
                {
                    string nextOn = appointment.Subject;

                    bool showOccurrenceNum = eventData.ShowOccurrenceNumber;
                    // Occurrence numbers are shown if either this occurrence or its recurring root
                    // asks for them.
                    if (!showOccurrenceNum && appointment.RecurringAppointmentRoot != null)
                    {
                        EventData rootEventData = Utilities.GetEventData(appointment.RecurringAppointmentRoot);
                        showOccurrenceNum = rootEventData.ShowOccurrenceNumber;
                    }
                    if (showOccurrenceNum)
                    {
                        nextOn += Utilities.GetOccurrenceString(appointment);
                    }

                    body = GetSafeString(nextOn)+"\n";


                    //dates
                    if (appointment.AllDayEvent)
                    {
                        // A single-day all-day event gets one date line; a span gets start and end
                        // lines.
                        if (appointment.StartDateTime.Date == appointment.EndDateTime.Date)
                        {
                            body += Utilities.GetFormattedDateTimeString(appointment.StartDateTime, true, false) + "\n";
                        }
                        else
                        {
                            body += SR.GetString("START_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.StartDateTime, true, false) + "\n";
                            body += SR.GetString("END_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.EndDateTime, true, false) + "\n";
                        }
                    }
                    else
                    {
                        body += SR.GetString("START_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.StartDateTime, false, false) + "\n";
                        body += SR.GetString("END_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.EndDateTime, false, false) + "\n";
                    }

                    //location and description (could get cut off from size)
                    if (appointment.Location.Length > 0)
                    {
                        body += GetSafeString(appointment.Location) + "\n";
                    }

                    // Location and description are added last, so they are the first to be lost
                    // when the body is cut to length.
                    if (appointment.Description.Length > 0)
                    {
                        body += GetSafeString(appointment.Description) + "\n";
                    }
                }

                // cap message length
                if (body.Length > (maxChars - 3))
                {
                    // Three characters are reserved so the "..." suffix keeps the body at exactly
                    // maxChars; maxChars must be at least 3 or Substring throws, and a maxChars of
                    // 3 leaves only "...".
                    body = body.Substring(0, maxChars - 3) + "...";
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw ex; }
            return body;
        }
        /// <summary>
        /// This method builds a subject/text, given a specific task appointment
        /// </summary>
        string GetTextReminderBodyForTask(Appointment task, TaskData taskData, int maxChars)
        {
            string body = "";
            try
            {
                if (taskData.Reminder.TextMessage.SendDescriptionOnly)
                {
                    string descp = Utilities.HtmlToPlainText(taskData.Details);

                    if (descp.Length > 0)
                    {
                        body = GetSafeString(descp);
                    }
                    else
                    {
                        body = GetSafeString(task.Subject);
                    }
                }
                else
                {
                    body = GetSafeString(task.Subject) + "\n";

                    //due
                    if (task.StartDateTime.Year > 1)
                    {
                        // The due date comes from EndDateTime even though the check above uses
                        // StartDateTime.
                        body += String.Format(SR.GetString("DUE_X"), task.EndDateTime.ToShortDateString());

                        if (taskData.Completed)
                        {
                            body += " ("+SR.GetString("COMPLETED") + ")";
                        }
                        else if (Utilities.IsTaskOverdue(task))
                        {
                            body += " ("+SR.GetString("OVERDUE") + ")";
                        }

                        if (!task.AllDayEvent)
                        {
                            body += "\n" + String.Format(SR.GetString("STARTS_AT_X_AND_TAKES_X_TO_COMPLETE"), Utilities.GetShortTimeString(task.StartDateTime), Utilities.TimeSpanToString(task.EndDateTime - task.StartDateTime, true));
                        }

                        if (taskData.Repeat!=null)
                        {
                            body += "\n"+Utilities.GetTaskRepeatDescription(taskData);
                        }
                    }

                    //descriptiom
                    if (taskData.Details.Length > 0)
                    {
                        body += "\n\n" + GetSafeString(taskData.Details);
                    }
                }

                // cap message length
                if (body.Length > (maxChars - 3))
                {
                    // Same cap as for events: the body is cut to maxChars - 3 characters plus
                    // "...", so maxChars below 3 makes Substring throw.
                    body = body.Substring(0, maxChars - 3) + "...";
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw ex; }

            return body;
        }

        /// <summary>
        /// strips out any unicode characters that mobile phones might choke on
        /// </summary>
        string GetSafeString(string text)
        {
            //convert all characters to ascii (gets rid of unicode)
            byte[] asciiBytes = Encoding.UTF8.GetBytes(text);
            string ascii = Encoding.ASCII.GetString(asciiBytes);

            // ASCII decoding turns each non-ASCII UTF-8 byte into '?', so a two-byte character
            // becomes "??" and is dropped; a three-byte character becomes "???" and leaves a
            // single '?', and a literal "??" in the text is removed too.
            return ascii.Replace("??", "");
        }

        /// <summary>
        /// This method sends a text/SMS message, which is done by sending an email to a carrier-specific gateway.
        /// </summary>
        public async Task<bool> SendTextMessage(string body, List<ContactData> recipients)
        {
            bool success = false;
            try
            {
                success = await SendTextMessage(recipients, false, null, delegate(int maxChars) { return body; });
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }

        /// <summary>
        /// This method sends a text message about an item (null for none) to the recipients, and to the creator when asked:
        /// through the SMS and voice service for that account type, otherwise by email to the recipients' gateway addresses.
        /// The body is built for the account's maximum message length.
        /// </summary>
        async Task<bool> SendTextMessage(List<ContactData> recipients, bool sendToCreator, Appointment appointment, Func<int, string> getBody)
        {
            int maxChars;
            if (ProgramSettings.SMSAccountType == SMSAccountType.SMS_VOICE_SERVICE)
            {
                // no message: only the maximum length is wanted from the recipient list
                UpdateTextMessageTo(null, recipients, sendToCreator, out maxChars);

                List<string> phoneNumbers = new List<string>();
                if (sendToCreator && ProgramSettings.SMSPhoneNumber.Length > 0)
                {
                    phoneNumbers.Add(ProgramSettings.SMSPhoneNumber);
                }
                foreach (ContactData contact in recipients)
                {
                    string mobile = contact.GetPhoneNumber(PhoneType.Mobile);
                    if (mobile.Length > 0 && !phoneNumbers.Contains(mobile))
                    {
                        phoneNumbers.Add(mobile);
                    }
                }
                if (phoneNumbers.Count == 0)
                {
                    return false;
                }

                string body = getBody(maxChars);
                string response = "";
                bool sent = await System.Threading.Tasks.Task.Run(() => SMSService.SendTextMessage(body, phoneNumbers, out response));
                OnServiceMessageSent(sent, response, appointment, null, Client_SmsReminderMessageSent);
                return sent;
            }

            // A provider subject that holds the phone number is filled from one recipient only, so
            // each recipient then gets a message of its own.
            if (recipients.Count > 1 && ProgramSettings.SMSAccountType == SMSAccountType.OTHER_PROVIDER
                && ProgramSettings.SMSOtherSubjectTemplate.ToLower().Contains("phone number"))
            {
                bool sentAll = true;
                for (int i = 0; i < recipients.Count; i++)
                {
                    sentAll &= await SendTextMessage(recipients.GetRange(i, 1), sendToCreator && i == 0, appointment, getBody);
                }
                return sentAll;
            }

            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.EmailAddress));
            UpdateTextMessageTo(message, recipients, sendToCreator, out maxChars);
            if (message.To.Count == 0)
            {
                return false;
            }
            message.Body = new TextPart("plain") { Text = getBody(maxChars) };
            return await SendMessage(message, appointment, Client_SmsReminderMessageSent);
        }

        /// <summary>
        /// This method sends a message with the email settings: through the web service for a web account, otherwise
        /// through the SMTP server of the settings. The item travels in the client's Tag to the sent handler.
        /// </summary>
        async Task<bool> SendMessage(MimeMessage message, Appointment appointment, EventHandler<MessageSentEventArgs> messageSent)
        {
            if (ProgramSettings.EmailAccountType == EmailAccountType.WEB)
            {
                List<string> addresses = new List<string>();
                foreach (InternetAddressList list in new InternetAddressList[] { message.To, message.Cc, message.Bcc })
                {
                    foreach (MailboxAddress mailbox in list.Mailboxes)
                    {
                        addresses.Add(mailbox.Address);
                    }
                }
                string body = message.TextBody ?? Utilities.HtmlToPlainText(message.HtmlBody);
                string response = "";
                bool sent = await System.Threading.Tasks.Task.Run(() => SMSService.SendEmail(message.Subject, body, addresses, out response));
                OnServiceMessageSent(sent, response, appointment, message, messageSent);
                return sent;
            }

            using (SmtpClientEx client = new SmtpClientEx())
            {
                client.Tag = appointment;
                client.Timeout = 30000;
                client.AuthenticationMechanisms.Remove("XOAUTH2");
                client.MessageSent += messageSent;

                int port = ProgramSettings.EmailServerPort == 0 ? 25 : (int)ProgramSettings.EmailServerPort;
                MailKit.Security.SecureSocketOptions security = ProgramSettings.EmailUseSSL
                    ? (port == 465 ? MailKit.Security.SecureSocketOptions.SslOnConnect : MailKit.Security.SecureSocketOptions.StartTls)
                    : MailKit.Security.SecureSocketOptions.StartTlsWhenAvailable;
                // the exchange with the server goes on off the window's thread, so the mail goes out
                // whether or not that thread handles its messages meanwhile
                await client.ConnectAsync(ProgramSettings.EmailServerName, port, security).ConfigureAwait(false);

                // a login is only tried where the server offers one
                if (ProgramSettings.EmailAuthenticationRequired && (client.Capabilities & MailKit.Net.Smtp.SmtpCapabilities.Authentication) != 0)
                {
                    await client.AuthenticateAsync(ProgramSettings.EmailUsername, Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword, Utilities.LicenseUtil.SystemKey, false)).ConfigureAwait(false);
                }
                await client.SendAsync(message).ConfigureAwait(false);
                await client.DisconnectAsync(true).ConfigureAwait(false);
            }
            return true;
        }

        /// <summary>
        /// After the SMS and voice service has taken a message: a sent message goes to the sent handler as from an SMTP
        /// client; for a message refused for want of credits the user is told once.
        /// </summary>
        void OnServiceMessageSent(bool sent, string response, Appointment appointment, MimeMessage message, EventHandler<MessageSentEventArgs> messageSent)
        {
            if (sent)
            {
                using (SmtpClientEx client = new SmtpClientEx())
                {
                    client.Tag = appointment;
                    messageSent(client, new MessageSentEventArgs(message ?? new MimeMessage(), response));
                }
            }
            else if (!m_insufficientCreditsWarningShown && response.Length > 0 &&
                response == SR.GetString("INSUFFICIENT_ACCOUNT_BALANCE_PLEASE_PURCHASE_MORE_CREDITS_AND_TRY_AGAIN"))
            {
                m_insufficientCreditsWarningShown = true;
                Utilities.MainForm.SynchronizationContext.Post(new System.Threading.SendOrPostCallback(delegate(object o)
                {
                    FormMessageBox.Show(Utilities.MainForm, response, Utilities.GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }), 0);
            }
        }

        /// <summary>
        /// This method builds the basic info of an event for an email: title, when and where.
        /// </summary>
        string GetEmailSummaryForEvent(Appointment appointment)
        {
            string summary = GetEmailTitleForEvent(appointment) + "\n";
            if (appointment.AllDayEvent && appointment.StartDateTime.Date == appointment.EndDateTime.Date)
            {
                summary += Utilities.GetFormattedDateTimeString(appointment.StartDateTime, true, false) + "\n";
            }
            else
            {
                summary += SR.GetString("START_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.StartDateTime, appointment.AllDayEvent, false) + "\n";
                summary += SR.GetString("END_LABEL") + " " + Utilities.GetFormattedDateTimeString(appointment.EndDateTime, appointment.AllDayEvent, false) + "\n";
            }
            if (appointment.Location.Length > 0)
            {
                summary += appointment.Location + "\n";
            }
            return summary;
        }

        /// <summary>
        /// returns the title of an event, with its occurrence number where the event (or its series) shows one
        /// </summary>
        string GetEmailTitleForEvent(Appointment appointment)
        {
            EventData eventData = Utilities.GetEventData(appointment);
            bool showOccurrenceNum = eventData != null && eventData.ShowOccurrenceNumber;
            if (!showOccurrenceNum && appointment.RecurringAppointmentRoot != null)
            {
                EventData rootEventData = Utilities.GetEventData(appointment.RecurringAppointmentRoot);
                showOccurrenceNum = rootEventData != null && rootEventData.ShowOccurrenceNumber;
            }
            return showOccurrenceNum ? appointment.Subject + Utilities.GetOccurrenceString(appointment) : appointment.Subject;
        }

        /// <summary>
        /// This method mails an email reminder about an item to the reminder's recipients (hidden from each other with BCC),
        /// holding the basic info and/or the description, as HTML or plain text after the reminder's format ("Auto Detect"
        /// follows the description), with the item's files attached when asked.
        /// </summary>
        async Task<bool> SendEmailReminder(TransmitReminderSettings reminder, Appointment appointment, string title, string summary,
            string description, bool descriptionIsHtml, List<string> files)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.EmailAddress));
            foreach (string address in Utilities.MainForm.Contacts.ResolveRecipientEmailAddresses(reminder))
            {
                if (Utilities.IsValidEmailAddress(address))
                {
                    (reminder.UseBCC ? message.Bcc : message.To).Add(MailboxAddress.Parse(address.Trim()));
                }
            }
            if (message.To.Count == 0 && message.Bcc.Count == 0)
            {
                return false;
            }
            message.Subject = title;

            bool html = reminder.EmailFormat == "HTML" || (reminder.EmailFormat != "Plain Text" && descriptionIsHtml);
            string text = "";
            if (!reminder.SendDescriptionOnly)
            {
                text = html ? System.Net.WebUtility.HtmlEncode(summary).Replace("\n", "<br>\n") : summary;
            }
            if (!reminder.SendSummaryOnly && description.Length > 0)
            {
                if (html)
                {
                    text += "<br>\n" + (descriptionIsHtml ? description : System.Net.WebUtility.HtmlEncode(description).Replace("\n", "<br>\n"));
                }
                else
                {
                    text += "\n" + Utilities.HtmlToPlainText(description);
                }
            }

            BodyBuilder builder = new BodyBuilder();
            if (html)
            {
                builder.HtmlBody = text;
            }
            else
            {
                builder.TextBody = text;
            }
            if (reminder.AttachFiles && ProgramSettings.EmailAccountType != EmailAccountType.WEB)
            {
                foreach (string file in files)
                {
                    if (File.Exists(file))
                    {
                        builder.Attachments.Add(file);
                    }
                }
            }
            message.Body = builder.ToMessageBody();
            return await SendMessage(message, appointment, Client_EmailReminderMessageSent);
        }

        /// <summary>
        /// This method mails a meeting message about an event (its basic info and description) to the given addresses,
        /// copied to the cc addresses, with an optional reply-to address, and the iCalendar data of the meeting
        /// (request, reply or cancel after the method) attached as an .ics file where there is any.
        /// </summary>
        async Task<bool> SendMeetingMessage(string subject, Appointment appointment, List<string> emailAddressesTo, List<string> emailAddressesCC, string replyTo,
            string icalData, string method)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.EmailAddress));
            if (Utilities.IsValidEmailAddress(replyTo))
            {
                message.ReplyTo.Add(MailboxAddress.Parse(replyTo.Trim()));
            }
            foreach (string address in emailAddressesTo)
            {
                if (Utilities.IsValidEmailAddress(address)) message.To.Add(MailboxAddress.Parse(address.Trim()));
            }
            foreach (string address in emailAddressesCC)
            {
                if (Utilities.IsValidEmailAddress(address)) message.Cc.Add(MailboxAddress.Parse(address.Trim()));
            }
            if (message.To.Count == 0 && message.Cc.Count == 0)
            {
                return false;
            }
            message.Subject = subject;

            string text = GetEmailSummaryForEvent(appointment);
            EventData eventData = Utilities.GetEventData(appointment);
            if (eventData != null && eventData.Description.Length > 0)
            {
                text += "\n" + Utilities.HtmlToPlainText(eventData.Description);
            }
            message.Body = new TextPart("plain") { Text = text };
            if (!string.IsNullOrEmpty(icalData))
            {
                TextPart calendar = new TextPart("calendar") { Text = icalData, FileName = "meeting.ics" };
                calendar.ContentType.Parameters.Add("method", method);
                message.Body = new Multipart("mixed") { message.Body, calendar };
            }
            return await SendMessage(message, appointment, Client_NoReminderMessageSent);
        }

        /// <summary>
        /// sends a meeting request for the specified event/task, to the recipients of that item
        /// </summary>
        public async Task<bool> SendMeetingRequest(Appointment appointment, MeetingRequestData meetingRequest, string replyTo, bool newRequest)
        {
            return await SendMeetingRequest(appointment, Utilities.MainForm.Contacts.ResolveRequiredEmailAddresses(meetingRequest),
                Utilities.MainForm.Contacts.ResolveOptionalEmailAddresses(meetingRequest), replyTo, newRequest);
        }
        /// <summary>
        /// sends a meeting request for the specified event/task, to the specified contacts
        /// </summary>
        public async Task<bool> SendMeetingRequest(Appointment appointment, List<string> emailAddressesTo, List<string> emailAddressesCC, string replyTo, bool newRequest)
        {
            bool success = false;

            // The request goes out as a plain message with the event's details and its iCalendar request attached.
            try
            {
                string file = Path.GetTempFileName();
                string icalData;
                try
                {
                    icalData = CalendarImportExport.ExportMeetingRequest(appointment, newRequest, file);
                }
                finally
                {
                    File.Delete(file);
                }
                success = await SendMeetingMessage(appointment.Subject, appointment, emailAddressesTo, emailAddressesCC, replyTo, icalData, "REQUEST");
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }

            if (!success)
            {
                // The error box is posted to the UI thread, since this may run off it, and is skipped
                // if the item was deleted in the meantime.
                Utilities.MainForm.SynchronizationContext.Post(new System.Threading.SendOrPostCallback(delegate(object o)
                {
                    //if the task/event is not deleted
                    if (!appointment.Disposed && !appointment.IsRemoved)
                    {
                        //if error sending invites, display a message to the user
                        FormMessageBox.Show(Utilities.MainForm, string.Format(SR.GetString("ERROR_SENDING_MEETING_REQUEST"), appointment.Subject),
                            SR.GetString("ERROR_SENDING_MEETING"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }), 0);
            }
            return success;
        }
        /// <summary>
        /// sends a response to a meeting request
        /// </summary>
        public async Task<bool> SendMeetingResponse(Appointment appointment, ICSMeetingResponseType response)
        {
            bool success = false;
            try
            {
                // the answer goes to the organizer's reply-to address, or else to the organizer
                MeetingRequestData request = Utilities.GetEventData(appointment).MeetingRequest;
                string organizer = request.ReplyTo.Length > 0 ? request.ReplyTo : request.OrganizerEmail;

                string label = SR.GetString("ACCEPTED_LABEL_");
                if (response == ICSMeetingResponseType.TENTATIVE)
                {
                    label = SR.GetString("TENTATIVE_LABEL_");
                }
                else if (response == ICSMeetingResponseType.DECLINED)
                {
                    label = SR.GetString("DECLINED_LABEL_");
                }
                success = await SendMeetingMessage(label + appointment.Subject, appointment, new List<string> { organizer }, new List<string>(), "",
                    CalendarImportExport.ExportMeetingResponse(appointment, response), "REPLY");
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }
        /// <summary>
        /// sends a meeting cancellation
        /// </summary>
        public async Task<bool> SendMeetingCancellation(MeetingRequestData meetingData, Appointment appointment)
        {
            bool success = false;
            try
            {
                success = await SendMeetingMessage(SR.GetString("CANCELLED_LABEL_") + appointment.Subject, appointment,
                    Utilities.MainForm.Contacts.ResolveRequiredEmailAddresses(meetingData),
                    Utilities.MainForm.Contacts.ResolveOptionalEmailAddresses(meetingData), meetingData.ReplyTo,
                    CalendarImportExport.ExportMeetingCancellation(appointment), "CANCEL");
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }

        /// <summary>
        /// This method sends an email reminder about the specified event, to the specified recipients.
        /// </summary>
        public async Task<bool> SendEmailReminderForEvent(TransmitReminderSettings reminder, Appointment appointment)
        {
            bool success = false;
            try
            {
                EventData eventData = Utilities.GetEventData(appointment);
                success = await SendEmailReminder(reminder, appointment, GetEmailTitleForEvent(appointment), GetEmailSummaryForEvent(appointment),
                    eventData.Description, eventData.DescriptionIsHTML, eventData.FileLinks);
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }
        /// <summary>
        /// This method sends an email reminder about the specified task, to the specified recipients.
        /// </summary>
        public async Task<bool> SendEmailReminderForTask(TransmitReminderSettings reminder, Appointment task)
        {
            bool success = false;
            try
            {
                TaskData taskData = Utilities.GetTaskData(task);
                string summary = task.Subject + "\n";
                if (task.StartDateTime.Year > 1)
                {
                    summary += String.Format(SR.GetString("DUE_X"), task.EndDateTime.ToShortDateString()) + "\n";
                }
                success = await SendEmailReminder(reminder, task, task.Subject, summary,
                    taskData.Details, taskData.Details.IndexOf('<') >= 0, taskData.FileLinks);
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }

        /// <summary>
        /// This method sends an sms/text message reminder about the specified event, to the specified recipients.
        /// </summary>
        public async Task<bool> SendTextMessageReminderForEvent(List<ContactData> recipients, Appointment appointment)
        {
            bool success = false;
            try
            {
                EventData eventData = Utilities.GetEventData(appointment);
                success = await SendTextMessage(recipients, eventData.Reminder.TextMessage.TransmitToCreator, appointment,
                    delegate(int maxChars) { return GetTextReminderBodyForEvent(appointment, eventData, maxChars); });
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }
        /// <summary>
        /// This method sends an sms/text message reminder about the specified task, to the specified recipients.
        /// </summary>
        public async Task<bool> SendTextMessageReminderForTask(List<ContactData> recipients, Appointment task)
        {
            bool success = false;
            try
            {
                TaskData taskData = Utilities.GetTaskData(task);
                success = await SendTextMessage(recipients, taskData.Reminder.TextMessage.TransmitToCreator, task,
                    delegate(int maxChars) { return GetTextReminderBodyForTask(task, taskData, maxChars); });
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); }
            return success;
        }

        /// <summary>
        /// called when no email was sent, but a connectino was made to the server. Means that credentials are OK.
        /// </summary>
        void Client_NoReminderMessageSent(object sender, MessageSentEventArgs e)
        {
            // Reaching this handler means the server accepted the connection, so the credentials
            // are marked as tested.
            ProgramSettings.EmailTested = true;
        }

        /// <summary>
        /// called when email has been sent. Notifies the app that the reminder was sent.
        /// </summary>
        void Client_EmailReminderMessageSent(object sender, MessageSentEventArgs e)
        {
            try
            {
                ProgramSettings.EmailTested = true;

                //get the data pertaining to this appointment

                SmtpClientEx c = (SmtpClientEx)sender;
                // The appointment travels in the client's Tag; if it is not an Appointment,
                // listeners get null.
                Appointment appointment = c.Tag as Appointment;

                //notify object that reminder was sent for this appointment
                if (SendEmailCompleted != null)
                {
                    SendEmailCompleted(this, new ReminderSentEventArgs(appointment));
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw; }
        }

        /// <summary>
        /// called when sms/text has been sent to a server. notifies the app that a reminder was sent.
        /// </summary>
        void Client_SmsReminderMessageSent(object sender, MessageSentEventArgs e)
        {
            try
            {
                ProgramSettings.SMSTested = true;

                //get the data pertaining to this appointment

                SmtpClientEx c = (SmtpClientEx)sender;
                // As for e-mail, a Tag that is not an Appointment reaches listeners as null.
                Appointment appointment = c.Tag as Appointment;

                //notify object that reminder was sent for this appointment
                if (SendTextMessageCompleted != null)
                {
                    SendTextMessageCompleted(this, new ReminderSentEventArgs(appointment));
                }
            }
            catch (Exception ex) { ErrorHandler.StackError(ex); throw;}
        }
    }
}
