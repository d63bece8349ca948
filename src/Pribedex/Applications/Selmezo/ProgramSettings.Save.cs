/*
 * Turns the static preference fields of ProgramSettings into one XML settings file and marks them
 * clean once the file is fully written. Save is static and has no access modifier, so it is
 * private and only code inside the partial class can call it. It returns without touching the file
 * until the main window is initialized. It then writes every scalar field as an attribute of one
 * root element, followed by the window location and size elements, the string lists through
 * SaveStringCollection and the dictionaries through SaveDictionaryCollection. Every exception is
 * swallowed, so m_isDirty is the only sign of whether the write finished.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Google.Apis.Calendar.v3;

namespace Pribedex.Applications.Selmezo
{
	public partial class ProgramSettings
	{
		#region Methods

		/// <summary>
		/// Writes every preference to m_programSettingsFileName as one root element: scalar
		/// settings first as attributes, then child elements for the window geometry, the string
		/// lists and the dictionaries. The file is rewritten in full on each call; nothing from the
		/// previous file is merged in.
		/// </summary>
		static void Save()
		{
			// The try covers the readiness check, the writer and both helper methods, so no
			// exception ever reaches the caller. A caller cannot tell a skipped save from a failed
			// one: in both cases Save returns normally and m_isDirty is not cleared by this call.
			try
			{
				// Nothing is written until the main window exists and reports itself initialized.
				// An earlier call returns at once, writes no file and leaves m_isDirty as it was,
				// so a later call still sees the pending changes.
				if (Utilities.MainForm == null || !Utilities.MainForm.IsInitialized)
				{
					// Because this return comes before the using block, the writer is never
					// constructed, and any existing settings file is left exactly as it was
					// instead of being truncated.
					return;
				}

				// Opening the writer creates or truncates the file straight away. If anything
				// throws after this point, the file keeps whatever had been written so far. With a
				// null encoding the writer emits UTF-8, and because WriteStartDocument is never
				// called the file has no XML declaration.
				using (XmlTextWriter xmlTextWriter = new XmlTextWriter(m_programSettingsFileName, null))
				{
					// Indented output only adds line breaks and indentation between elements;
					// every attribute stays on the root's start tag. The root therefore becomes
					// one very long line that holds every scalar setting, and each child element
					// sits on its own indented line beneath it.
					xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
					// Every attribute of the root has to be written before the first child element
					// at KEY_WINDOWLOCATION. XmlTextWriter throws InvalidOperationException for
					// WriteAttributeString once element content has started. Any new scalar
					// setting therefore belongs in this attribute block, above the child elements.
					xmlTextWriter.WriteStartElement(KEY_DATA);
					// Fields written without ToString, such as the version strings here, can be
					// null: the writer then emits an empty attribute value. Fields written through
					// ToString() throw NullReferenceException when null, and that abandons the
					// whole save.
					xmlTextWriter.WriteAttributeString(KEY_VERSION, m_version);
					// The current and previous version strings are written side by side exactly as
					// they are held. This method neither compares them nor updates either one.
					xmlTextWriter.WriteAttributeString(KEY_PREVIOUSVERSION, m_previousVersion);
					// Before writing, WriteAttributeString escapes markup characters such as
					// ampersands, angle brackets and quotes in the value. Language names,
					// dictionary paths and calendar names therefore need no escaping by the
					// caller.
					xmlTextWriter.WriteAttributeString(KEY_LANGUAGE, m_language);
					xmlTextWriter.WriteAttributeString(KEY_DICTIONARY_FILE, m_dictionaryFile);
					// The calendar name is passed straight through, so a null name gives an empty
					// attribute, while the lock flag on the next line goes through ToString() and
					// must not be null.
					xmlTextWriter.WriteAttributeString(KEY_SELECTEDCALENDARNAME, m_selectedCalendarName);
					// Booleans are written by bool.ToString(), giving "True" or "False", so
					// whatever reads them back must accept that capitalisation.
					xmlTextWriter.WriteAttributeString(KEY_SELECTEDCALENDARLOCK, m_selectedCalendarLock.ToString());
					// Enum values are stored as their underlying integer, not their name.
					// Renumbering or reordering the enum members changes the meaning of files that
					// already exist. The same applies to every other (int) cast below.
					xmlTextWriter.WriteAttributeString(KEY_WINDOWSTATE, ((int)m_windowState).ToString());
					// The theme file and its desktop counterpart go through ToString(), so both
					// fields must hold a value whenever Save runs. An empty string is fine here;
					// only null stops the save.
					xmlTextWriter.WriteAttributeString(KEY_THEMEFILE, m_themeFile.ToString());
					xmlTextWriter.WriteAttributeString(KEY_THEMEFILEDESKTOP, m_themeFileDesktop.ToString());
					// Each view flag is its own attribute and none is derived from another. The
					// file can therefore record several views as active at once, and any rule that
					// only one view may be active has to be kept by the code that sets these
					// fields.
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWISACTIVE, m_dayViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWISACTIVE, m_weekViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWISACTIVE, m_monthViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWISACTIVEDESKTOP, m_monthViewIsActiveDesktop.ToString());
					// The desktop flags are independent attributes, written separately from the
					// main-window flags of the same view. Adding a new view means adding both keys
					// here if both kinds of window need to remember it.
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWISACTIVEDESKTOP, m_weekViewIsActiveDesktop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWISACTIVEDESKTOP, m_dayViewIsActiveDesktop.ToString()); 
					xmlTextWriter.WriteAttributeString(KEY_YEARVIEWISACTIVE, m_yearViewIsActive.ToString()); 
					xmlTextWriter.WriteAttributeString(KEY_TIMELINEVIEWISACTIVE, m_timelineViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_LISTVIEWISACTIVE, m_listViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EVENTLISTVIEWISACTIVE, m_eventListViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TASKLISTVIEWISACTIVE, m_taskListViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_NOTELISTVIEWISACTIVE, m_noteListViewIsActive.ToString());
					xmlTextWriter.WriteAttributeString(KEY_CONTACTLISTVIEWISACTIVE, m_contactListViewIsActive.ToString());
					// The proxy settings run from here through the encrypted password. XML gives
					// no meaning to the order of attributes, so the order of these lines is only
					// for reading, and any line can be moved as long as it stays above the first
					// child element.
					xmlTextWriter.WriteAttributeString(KEY_PROXYFLAG, m_proxyFlag.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PROXYUSESIE, m_proxyUsesIE.ToString());
					// ToString() on a string returns the same instance but throws when it is null,
					// so this attribute and the others like it need a non-null value for the save
					// to go through.
					xmlTextWriter.WriteAttributeString(KEY_PROXYSERVER, m_proxyServer.ToString());
					// The update server address sits among the proxy lines but is passed without
					// ToString(), so unlike its neighbours a null value here writes an empty
					// attribute and does not abort the save.
					xmlTextWriter.WriteAttributeString(KEY_UPDATESERVERADDRESS, m_updateServerAddress);
					// The port is converted with the current culture's ToString(). For an integer
					// that gives plain digits, such as 8080, with no group separator, so culture
					// matters here only for a negative sign.
					xmlTextWriter.WriteAttributeString(KEY_PROXYPORT, m_proxyPort.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PROXYAUTHENTICATIONFLAG, m_proxyAuthenticationFlag.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PROXYUSERNAME, m_proxyUsername.ToString());
					// Only the field that already holds the encrypted password is written; nothing
					// is encrypted in this method.
					xmlTextWriter.WriteAttributeString(KEY_PROXYENCRYPTEDPASSWORD, m_proxyEncryptedPassword.ToString());
					// The generic e-mail fields in this run go through ToString() and need
					// non-null values. The Exchange fields, from the mailbox name onward, are
					// mostly passed directly and tolerate null.
					xmlTextWriter.WriteAttributeString(KEY_EMAILNAME, m_emailName.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILADDRESS, m_emailAddress.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILSERVERNAME, m_emailServerName.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILUSERNAME, m_emailUsername.ToString());
					// As with the proxy password, this attribute receives whatever text the
					// encrypted-password field already holds; this method does no encryption.
					xmlTextWriter.WriteAttributeString(KEY_EMAILENCRYPTEDPASSWORD, m_emailEncryptedPassword.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILSERVERPORT, m_emailServerPort.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGEMAILBOXNAME, m_emailExchangeMailboxName);
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGESERVERURL, m_emailExchangeServerURL);
					// This is the one Exchange field among its neighbours that goes through
					// ToString(), so it is the only one in this run that cannot be null.
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGEDEFAULTLOGIN, m_emailExchangeDefaultLogin.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGEUSERNAME, m_emailExchangeUsername);
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGEENCRYPTEDPASSWORD, m_emailExchangeEncryptedPassword);
					xmlTextWriter.WriteAttributeString(KEY_EMAILEXCHANGEDOMAIN, m_emailExchangeDomain);
					// The tested flag is written together with the account details, and nothing
					// here resets it when those details change. Clearing it after an edit is left
					// to the code that changes the account.
					xmlTextWriter.WriteAttributeString(KEY_EMAILTESTED, m_emailTested.ToString());
					// The SMS settings follow: activation flag, several phone numbers, user name,
					// carrier, gateway, tested flag and character limit. All of them go through
					// ToString(), so all must be non-null.
					xmlTextWriter.WriteAttributeString(KEY_SMSACCOUNTACTIVATED, m_smsAccountActivated.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SMSPHONENUMBER, m_smsPhoneNumber.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOMEPHONENUMBER, m_homePhoneNumber.ToString());
					xmlTextWriter.WriteAttributeString(KEY_BUSINESSPHONENUMBER, m_businessPhoneNumber.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SMSUSERNAME, m_smsUsername.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SMSCARRIERNAME, m_smsCarrierName.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SMSGATEWAY, m_smsGateway.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SMSCARRIERTESTED, m_smsTested.ToString());
					// The character limit is written in its ToString form. Nothing here checks it
					// against a range, so whatever value the field holds, including zero or a
					// negative number, is stored unchanged.
					xmlTextWriter.WriteAttributeString(KEY_SMSMAXMSGCHARS, m_smsMaxMsgChars.ToString());
					// The SMS password attribute is passed directly, unlike the e-mail passwords
					// above, so a null value writes an empty attribute instead of stopping the
					// save.
					xmlTextWriter.WriteAttributeString(KEY_SMSPASSWORDENCRYPTED, m_smsEncryptedPassword);
					// Same integer encoding as the window state; the SMS and e-mail account types
					// depend on the numbering of their enums staying fixed.
					xmlTextWriter.WriteAttributeString(KEY_SMSACCOUNTTYPE, ((int)m_smsAccountType).ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILACCOUNTTYPE, ((int)m_emailAccountType).ToString());
					// The two SMS templates are written verbatim as strings. Any placeholders
					// inside them are kept as plain text and are not expanded here.
					xmlTextWriter.WriteAttributeString(KEY_SMSOTHERSENDTOTEMPLATE, m_smsOtherSendToTemplate);
					xmlTextWriter.WriteAttributeString(KEY_SMSOTHERSUBJECTTEMPLATE, m_smsOtherSubjectTemplate);
					// The text-to-speech language is passed directly and may be null; the voice
					// gender flag goes through ToString() and is written as "True" or "False".
					xmlTextWriter.WriteAttributeString(KEY_TTSLANGUAGE, m_ttsLanguage);
					xmlTextWriter.WriteAttributeString(KEY_TTSISFEMALE, m_ttsIsFemale.ToString());
					// The appearance index is written in its ToString form, and nothing here
					// increments it or checks it against a range. A value of zero or below is
					// saved as is.
					xmlTextWriter.WriteAttributeString(KEY_NEXTAPPEARANCEINDEX, m_nextAppearanceIndex.ToString());
					// Like the window state, the completed-event appearance is stored as the
					// integer of its enum, so reordering that enum changes how existing files are
					// read.
					xmlTextWriter.WriteAttributeString(KEY_COMPLETEDEVENTAPPEARANCE, ((int)m_completedEventAppearance).ToString());
					xmlTextWriter.WriteAttributeString(KEY_ALLOWCUSTOMEVENTAPPEARANCES, m_allowCustomEventAppearances.ToString());
					// The reminder date-time format field goes through ToString(). If it holds a
					// pattern string, the pattern itself is written, not a date formatted with it.
					xmlTextWriter.WriteAttributeString(KEY_REMINDERDATETIMEFORMAT, m_reminderDateTimeFormat.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VOICEREMINDERSPEAKLETTERSOFALLCAPS, m_voiceReminderSpeakLettersOfAllCaps.ToString());
					// The default voice name is passed directly, so an unset voice gives an empty
					// attribute.
					xmlTextWriter.WriteAttributeString(KEY_DEFAULT_VOICE, m_defaultVoice);
					xmlTextWriter.WriteAttributeString(KEY_HIDECOMPLETEDEVENTS, m_hideCompletedEvents.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HIDECOMPLETEDTASKS, m_hideCompletedTasks.ToString());  
					xmlTextWriter.WriteAttributeString(KEY_HIDECUSTOMTAB, m_hideCustomTab.ToString());
					// The three editor column counts are independent attributes, one each for the
					// event, task and note editors, and nothing ties them to the same value.
					xmlTextWriter.WriteAttributeString(KEY_NUMBER_CUSTOM_FIELD_COLS_EVENT_EDITOR, m_numberCustomFieldColumnsOnEventEditor.ToString());
					xmlTextWriter.WriteAttributeString(KEY_NUMBER_CUSTOM_FIELD_COLS_TASK_EDITOR, m_numberCustomFieldColumnsOnTaskEditor.ToString());
					xmlTextWriter.WriteAttributeString(KEY_NUMBER_CUSTOM_FIELD_COLS_NOTE_EDITOR, m_numberCustomFieldColumnsOnNoteEditor.ToString());
					// The wizard flag is written on every save, so once the field is set it
					// persists from then on; this method never clears it.
					xmlTextWriter.WriteAttributeString(KEY_WIZARDEXECUTED, m_wizardExecuted.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMONTHHIDEOVERFLOW, m_printMonthHideOverflow.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMONTHSHADEDATESINOTHERMONTHS, m_printMonthShadeDatesInOtherMonths.ToString());
					// The eight print range fields are passed as strings, so each may be null and
					// then comes out as an empty attribute.
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEDAILY, m_printRangeDaily);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEWEEKLY, m_printRangeWeekly);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEMONTHLY, m_printRangeMonthly);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEYEARLY, m_printRangeYearly);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGETIMELINE, m_printRangeTimeline);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEDETAILS, m_printRangeDetails);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGEMEMO, m_printRangeMemo);
					xmlTextWriter.WriteAttributeString(KEY_PRINTRANGETRIFOLD, m_printRangeTrifold);
					// These fields use plain ToString() rather than an (int) cast. If one of them
					// is an enum, ToString() writes the member's name, so renaming that member,
					// rather than renumbering it, changes what existing files mean.
					xmlTextWriter.WriteAttributeString(KEY_VIEWLISTTYPE, m_viewListType.ToString());
					// The event list and the event search each keep their own range, start date
					// and end date, so changing one never alters the other in the file.
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTLISTRANGE, m_viewEventListRange.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTSEARCHRANGE, m_viewEventSearchRange.ToString());
					// DateTime.ToString() with no format uses the current culture, so the text
					// depends on the user's regional settings. Reading it back under a different
					// culture can parse differently or fail. The same applies to every start and
					// end date in this block.
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTLISTSTARTDATE, m_viewEventListStartDate.ToString());
					// The print start and end dates are interleaved with the event list and search
					// dates. Because XML ignores attribute order, this interleaving has no effect
					// on reading.
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTSEARCHSTARTDATE, m_viewEventSearchStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTSTARTDATE, m_printStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTLISTENDDATE, m_viewEventListEndDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWEVENTSEARCHENDDATE, m_viewEventSearchEndDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTENDDATE, m_printEndDate.ToString());
					// The task block repeats the event block's layout: list range, search range,
					// then list and search start and end dates, all in the current-culture form.
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKLISTRANGE, m_viewTaskListRange.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKSEARCHRANGE, m_viewTaskSearchRange.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKLISTSTARTDATE, m_viewTaskListStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKSEARCHSTARTDATE, m_viewTaskSearchStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKLISTENDDATE, m_viewTaskListEndDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWTASKSEARCHENDDATE, m_viewTaskSearchEndDate.ToString());
					// The note block follows the same six-attribute pattern as the event and task
					// blocks.
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTELISTRANGE, m_viewNoteListRange.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTESEARCHRANGE, m_viewNoteSearchRange.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTELISTSTARTDATE, m_viewNoteListStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTESEARCHSTARTDATE, m_viewNoteSearchStartDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTELISTENDDATE, m_viewNoteListEndDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_VIEWNOTESEARCHENDDATE, m_viewNoteSearchEndDate.ToString());
					// The row height is written as the field holds it. Nothing here clamps it to a
					// minimum or maximum.
					xmlTextWriter.WriteAttributeString(KEY_NOTELISTROWHEIGHT, m_noteListRowHeight.ToString());
					// Only the update-check flag is written here; when to check and the most
					// recent check are separate attributes further down.
					xmlTextWriter.WriteAttributeString(KEY_CHECKFORUPDATES, m_checkForUpdates.ToString());
					xmlTextWriter.WriteAttributeString(KEY_AUTOBACKUPFLAG, m_autoBackupFlag.ToString());
					// The backup interval and location are passed as strings and may be null. The
					// interval is stored as text, not as a number, so the reader has to interpret
					// it.
					xmlTextWriter.WriteAttributeString(KEY_AUTOBACKUPINTERVAL, m_autoBackupInterval);
					xmlTextWriter.WriteAttributeString(KEY_AUTOBACKUPLOCATION, m_autoBackupLocation);
					// The clean flag and the clean-older value are stored as separate attributes,
					// so the age limit is kept even while cleaning is turned off.
					xmlTextWriter.WriteAttributeString(KEY_AUTOBACKUPCLEANFLAG, m_autoBackupCleanFlag.ToString());
					// The same culture-dependent formatting applies to any numeric field here that
					// is not an integer, such as a floating-point value written through
					// ToString().
					xmlTextWriter.WriteAttributeString(KEY_AUTOBACKUPCLEANOLDER, m_autoBackupCleanOlder.ToString());	
					// The main-window and desktop time-slot intervals for the day and week views
					// are four independent attributes, so each window keeps its own slot size.
					xmlTextWriter.WriteAttributeString(KEY_TIMESLOTINTERVALDAYVIEW, m_timeSlotIntervalDayView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPTIMESLOTINTERVALDAYVIEW, m_desktopTimeSlotIntervalDayView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TIMESLOTINTERVALWEEKVIEW, m_timeSlotIntervalWeekView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPTIMESLOTINTERVALWEEKVIEW, m_desktopTimeSlotIntervalWeekView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TIMEINTERVALTIMELINEVIEW, m_timeIntervalTimelineView.ToString());
					// The additional time zone is spread over a label, a flag and a name, plus a
					// UTC offset written much further down. All four have to be present in the
					// file for the zone to be restored completely.
					xmlTextWriter.WriteAttributeString(KEY_ADDITIONALTIMEZONELABEL, m_additionalTimeZoneLabel.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ADDITIONALTIMEZONEFLAG, m_additionalTimeZoneFlag.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ADDITIONALTIMEZONENAME, m_additionalTimeZoneName.ToString());
					// The appointment count is written in its ToString form. Nothing here recounts
					// it, so the file records whatever the field held at save time.
					xmlTextWriter.WriteAttributeString(KEY_APPOINTMENTCOUNT, m_appointmentCount.ToString());
					// The popup reminder column flags decide which columns the popup shows, one
					// attribute per column. The position and width of each column are stored
					// separately further down.
					xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERCOLUMNVISIBLECALENDAR, m_popupReminderColumnVisibleCalendar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERCOLUMNVISIBLELOCATION, m_popupReminderColumnVisibleLocation.ToString());
					xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERCOLUMNVISIBLESTARTTIME, m_popupReminderColumnVisibleStartTime.ToString());
					xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERCOLUMNVISIBLEDUEIN, m_popupReminderColumnVisibleDueIn.ToString());
                    xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERWINDOWTOPMOST, m_popupReminderWindowTopMost.ToString());
					// If the opacity is a floating-point value, its decimal separator follows the
					// current culture, for example "0,85" instead of "0.85", so it must be read
					// back under the same culture.
					xmlTextWriter.WriteAttributeString(KEY_POPUPREMINDERWINDOWOPACITY, m_popupReminderWindowOpacity.ToString());
					// The week-number and day-of-year flags are written separately, so both can be
					// on at the same time.
					xmlTextWriter.WriteAttributeString(KEY_SHOWWEEKNUMBERS, m_showWeekNumbers.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWDAYOFYEARNUMBERS, m_showDayOfYearNumbers.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWWEEKHEADER, m_showWeekHeader.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPSHOWWEEKHEADER, m_desktopShowWeekHeader.ToString());
					// The new-install flag is written back on every save. Once the field is
					// cleared it stays cleared in the file.
					xmlTextWriter.WriteAttributeString(KEY_NEWINSTALL, m_newInstall.ToString());
					// The generic import/export file name goes through ToString() and so must be
					// non-null, while the CSV, text and Excel file names are passed directly and
					// may be null.
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXPORTFILENAME, m_importExportFilename.ToString());
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXPORTCVSFILE, m_importExportCsvFile);
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXPORTTXTFILE, m_importExportTxtFile);
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXPORTEXCELFILE, m_importExportExcelFile);
					// The import and export options are independent flags. The import group and
					// the export group are saved separately even where their names match.
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXTENDEDDATA, m_importExtendedData.ToString());
					xmlTextWriter.WriteAttributeString(KEY_IMPORTOUTLOOKREMINDERS, m_importOutlookReminders.ToString());
					xmlTextWriter.WriteAttributeString(KEY_IMPORTUSEDEFAULTS, m_importUseDefaults.ToString());
					xmlTextWriter.WriteAttributeString(KEY_IMPORTAPPEARANCE, m_importAppearance.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EXPORTEXTENDEDDATA, m_exportExtendedData.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EXPORTAPPEARANCE, m_exportAppearance.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EXPORTSEPARATEDATETIME, m_exportSeparateDateTime.ToString());
					// The day counts for the main and desktop day views are plain numbers. Nothing
					// here checks that they are positive.
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWDAYCOUNT, m_dayViewDayCount.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPDAYVIEWDAYCOUNT, m_desktopDayViewDayCount.ToString());
					// Week view and month view layout flags for the main window come first,
					// followed by the same set with a DESKTOP key for the desktop calendar.
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWENTIRE, m_weekViewEntire.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWSHOWDAYSINCOLUMNS, m_weekViewShowDaysInColumns.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWWHOLEMONTH, m_monthViewWholeMonth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWWEEKCOUNT, m_monthViewWeekCount.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWCOMPRESSWEEKENDS, m_monthViewCompressWeekends.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWWORDWRAPEVENTS, m_monthViewWordWrapEvents.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWWORDWRAPTASKS, m_monthViewWordWrapTasks.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWWORDWRAPNOTES, m_monthViewWordWrapNotes.ToString());
					// The month view detail level uses the integer encoding; its desktop twin
					// below does the same. Both depend on the numbering of their enum staying
					// fixed.
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWDETAILLEVEL, ((int)m_monthViewDetailLevel).ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWENTIRE, m_desktopWeekViewEntire.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWSHOWDAYSINCOLUMNS, m_desktopWeekViewShowDaysInColumns.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWWHOLEMONTH, m_desktopMonthViewWholeMonth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWWEEKCOUNT, m_desktopMonthViewWeekCount.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWCOMPRESSWEEKENDS, m_desktopMonthViewCompressWeekends.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWWORDWRAPEVENTS, m_desktopMonthViewWordWrapEvents.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWWORDWRAPTASKS, m_desktopMonthViewWordWrapTasks.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWWORDWRAPNOTES, m_desktopMonthViewWordWrapNotes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWDETAILLEVEL, ((int)m_desktopMonthViewDetailLevel).ToString());
					// The year view orientation is a flag, while its dimensions are a free-form
					// string passed directly. No format of the dimensions string is checked here.
					xmlTextWriter.WriteAttributeString(KEY_YEARVIEWORIENTATIONACROSS, m_yearViewOrientationIsAcrossThenDown.ToString());
					xmlTextWriter.WriteAttributeString(KEY_YEARVIEWDIMENSIONS, m_yearViewDimensions);
					xmlTextWriter.WriteAttributeString(KEY_YEARVIEWFONTSIZE, m_yearViewFontSize.ToString());
					// The overlay and grouping settings come in main and desktop pairs for the
					// day, week and month views. The timeline view has only an overlay flag and no
					// grouping.
					xmlTextWriter.WriteAttributeString(KEY_SINGLEOVERLAYINDAYVIEW, m_singleOverlayInDayView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWGROUPBYDATE, m_dayViewGroupByDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWGROUPBYCALENDAR, m_dayViewGroupByCalendar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPSINGLEOVERLAYINDAYVIEW, m_desktopSingleOverlayInDayView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPDAYVIEWGROUPBYDATE, m_desktopDayViewGroupByDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SINGLEOVERLAYINWEEKVIEW, m_singleOverlayInWeekView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWGROUPBYDATE, m_weekViewGroupByDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWGROUPBYCALENDAR, m_weekViewGroupByCalendar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPSINGLEOVERLAYINWEEKVIEW, m_desktopSingleOverlayInWeekView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWGROUPBYDATE, m_desktopWeekViewGroupByDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWGROUPBYCALENDAR, m_desktopWeekViewGroupByCalendar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SINGLEOVERLAYINMONTHVIEW, m_singleOverlayInMonthView.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPSINGLEOVERLAYINMONTHVIEW, m_desktopSingleOverlayInMonthView.ToString());
					// The maximum number of calendars is stored for the main and desktop month
					// views separately. The value is written without bounds checks.
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWMAXCALENDARS, m_monthViewMaxCalendars.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWMAXCALENDARS, m_desktopMonthViewMaxCalendars.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SINGLEOVERLAYINTIMELINEVIEW, m_singleOverlayInTimelineView.ToString());
                    // The description and time display flags come in four-way sets: day and week,
                    // each for the main window and the desktop.
                    xmlTextWriter.WriteAttributeString(KEY_DAYVIEWSHOWDESCRIPTION, m_dayViewShowDescription.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWSHOWDESCRIPTION, m_weekViewShowDescription.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPDAYVIEWSHOWDESCRIPTION, m_desktopDayViewShowDescription.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWSHOWDESCRIPTION, m_desktopWeekViewShowDescription.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DAYVIEWSHOWTIMES, m_dayViewShowTimes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWSHOWTIMES, m_weekViewShowTimes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPDAYVIEWSHOWTIMES, m_desktopDayViewShowTimes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWSHOWTIMES, m_desktopWeekViewShowTimes.ToString());
					// The registration reminder flag is written with the other scalar flags and is
					// not treated in any special way here.
					xmlTextWriter.WriteAttributeString(KEY_REGISTRATIONREMINDERENABLED, m_registrationReminderEnabled.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PCWORLDINDIA, m_PCWorldIndia.ToString());
					// These two e-mail flags sit far from the other e-mail fields. Their position
					// makes no difference to the XML, but they belong to the same account
					// settings.
					xmlTextWriter.WriteAttributeString(KEY_EMAILAUTHENTICATIONREQUIRED, m_emailAuthenticationRequired.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EMAILUSESSL, m_emailUseSSL.ToString());
					// The colour printing flags are independent, so "only first column in colour"
					// is still saved while colour printing is off.
					xmlTextWriter.WriteAttributeString(KEY_PRINTINCOLOR, m_printInColor.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTONLYFIRSTCOLUMNINCOLOR, 
                        m_printOnlyFirstColumnInColor.ToString());
					// The four margins are written as ToString values. If they are not integers,
					// their decimal separator follows the current culture.
					xmlTextWriter.WriteAttributeString(KEY_PRINTMARGINLEFT, m_printMarginLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMARGINRIGHT, m_printMarginRight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMARGINTOP, m_printMarginTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMARGINBOTTOM, m_printMarginBottom.ToString());
					// The paper name is passed directly. Width and height are stored next to it so
					// that a paper size can be rebuilt even when the name is not recognised.
					xmlTextWriter.WriteAttributeString(KEY_PRINTPAPERNAME, m_printPaperName);
					xmlTextWriter.WriteAttributeString(KEY_PRINTPAPERWIDTH, m_printPaperWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTPAPERHEIGHT, m_printPaperHeight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTORIENTATIONLANDSCAPE, m_printOrientationLandscape.ToString());
					// The four font size overrides, for day, week, month and tri-fold printing,
					// are separate attributes. Nothing here decides which value means "no
					// override".
					xmlTextWriter.WriteAttributeString(KEY_PRINTDAYFONTSIZEOVERRIDE, m_printDayFontSizeOverride.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTWEEKFONTSIZEOVERRIDE, m_printWeekFontSizeOverride.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMONTHFONTSIZEOVERRIDE, m_printMonthFontSizeOverride.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTTRIFOLDFONTSIZEOVERRIDE, m_printTriFoldFontSizeOverride.ToString());
					// The print detail levels use the integer enum encoding, like the month view
					// detail levels above.
					xmlTextWriter.WriteAttributeString(KEY_PRINTMONTHDETAILLEVEL, ((int)m_printMonthDetailLevel).ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTWEEKDETAILLEVEL, ((int)m_printWeekDetailLevel).ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTMONTHWORDWRAP, m_printMonthWordWrap.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTWEEKWORDWRAP, m_printWeekWordWrap.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTDAYTIMES, m_printDayTimes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTDAYDESCRIPTIONS, m_printDayDescriptions.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTWEEKTIMES, m_printWeekTimes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PRINTWEEKDESCRIPTIONS, m_printWeekDescriptions.ToString());
					// The auto-complete and reminder-disable flags are independent, so the
					// settings for dismissed items and for past items can be combined in any way.
					xmlTextWriter.WriteAttributeString(KEY_AUTOCOMPLETEWHENDISMISSED, m_autoCompleteWhenDismissed.ToString());
					xmlTextWriter.WriteAttributeString(KEY_AUTOCOMPLETEWHENPAST, m_autoCompleteWhenPast.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DISABLEREMINDERWHENCOMPLETED, 
                        m_disableReminderWhenCompleted.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DISABLEREMINDERWHENPAST, m_disableReminderWhenPast.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WARNWHENSNOOZEDPASTSTARTTIME, 
                        m_warnWhenSnoozedPastStartTime.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ALWAYSRESETREMINDER, m_alwaysResetReminder.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWAKEFROMSLEEP, m_reminderWakeFromSleep.ToString());
					// The reminder window keeps a height and a width for each of five content
					// kinds: default, video, picture, web page and details. The five heights come
					// first, then the five widths.
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWHEIGHTDEFAULT, m_reminderWindowHeightDefault.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWHEIGHTVIDEO, m_reminderWindowHeightVideo.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWHEIGHTPICTURE, m_reminderWindowHeightPicture.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWHEIGHTWEBPAGE, m_reminderWindowHeightWebPage.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWHEIGHTDETAILS, m_reminderWindowHeightDetails.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWWIDTHDEFAULT, m_reminderWindowWidthDefault.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWWIDTHVIDEO, m_reminderWindowWidthVideo.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWWIDTHPICTURE, m_reminderWindowWidthPicture.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWWIDTHWEBPAGE, m_reminderWindowWidthWebPage.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWWIDTHDETAILS, m_reminderWindowWidthDetails.ToString());
					// The saved top and left position is written as the field holds it. Nothing
					// here checks that it is still on a visible screen.
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWTOP, m_reminderWindowTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWLEFT, m_reminderWindowLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWDOCKING, m_reminderWindowDocking.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWCOMBINE, m_reminderWindowCombine.ToString());
					// The default snooze time is stored in its ToString form and not converted to
					// any fixed unit here.
					xmlTextWriter.WriteAttributeString(KEY_DEFAULTSNOOZETIME, m_defaultSnoozeTime.ToString());
					// The three time-slot settings are stored as minute counts, for example 480
					// for 08:00.
					xmlTextWriter.WriteAttributeString(KEY_FIRSTVISIBLETIMESLOT, m_firstVisibleTimeSlotMinutes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FIRSTTIMESLOT, m_firstTimeSlotMinutes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_LASTTIMESLOT, m_lastTimeSlotMinutes.ToString());
					// The search form keeps only its position. The event, note, task and contact
					// forms each store left, top, width, height and a maximized flag.
					xmlTextWriter.WriteAttributeString(KEY_FORMSEARCHLEFT, m_formSearchLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMSEARCHTOP, m_formSearchTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMEVENTLEFT, m_formEventLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMEVENTTOP, m_formEventTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMEVENTWIDTH, m_formEventWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMEVENTHEIGHT, m_formEventHeight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMEVENTMAXIMIZED, m_formEventMaximized.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMNOTELEFT, m_formNoteLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMNOTETOP, m_formNoteTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMNOTEWIDTH, m_formNoteWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMNOTEHEIGHT, m_formNoteHeight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMNOTEMAXIMIZED, m_formNoteMaximized.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMTASKLEFT, m_formTaskLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMTASKTOP, m_formTaskTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMTASKWIDTH, m_formTaskWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMTASKHEIGHT, m_formTaskHeight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMTASKMAXIMIZED, m_formTaskMaximized.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMCONTACTLEFT, m_formContactLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMCONTACTTOP, m_formContactTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMCONTACTWIDTH, m_formContactWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMCONTACTHEIGHT, m_formContactHeight.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FORMCONTACTMAXIMIZED, m_formContactMaximized.ToString());
					// The Excel overwrite flag belongs with the import options but is written
					// here. Its position does not change how it is read.
					xmlTextWriter.WriteAttributeString(KEY_IMPORTEXCELOVERWRITE, m_importExcelOverwrite.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MASTERCALENDARDEFAULTS, m_masterCalendarDefaults.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONTHVIEWSHOWFULLDATE, m_monthViewShowFullDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPMONTHVIEWSHOWFULLDATE, m_desktopMonthViewShowFullDate.ToString());
					xmlTextWriter.WriteAttributeString(KEY_PROMPTFORHELPDOWNLOAD, m_promptForHelpDownload.ToString());
					// The startup and tray behaviour flags are independent attributes; nothing
					// here enforces combinations between them.
					xmlTextWriter.WriteAttributeString(KEY_DISPLAYSPLASHSCREENATSTARTUP, m_displaySplashScreenAtStartup.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MINIMIZEONWINDOWSSTARTUP, m_minimizeOnWindowsStartup.ToString());
					xmlTextWriter.WriteAttributeString(KEY_MINIMIZETOTASKTRAY, m_minimizeToTaskTrayWhenClosed.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HIDENOTIFICATIONWHENMINIMIZED, m_hideNotificationWhenMinimized.ToString());
                    // The task tray popup has an enable flag and two display flags. The display
                    // flags are kept even while the popup is disabled.
                    xmlTextWriter.WriteAttributeString(KEY_TASKTRAYPOPUPENABLED, m_taskTrayPopupEnabled.ToString());
                    xmlTextWriter.WriteAttributeString(KEY_TASKTRAYPOPUPSHOWPASTITEMS, m_taskTrayPopupShowPastItems.ToString());
                    xmlTextWriter.WriteAttributeString(KEY_TASKTRAYPOPUPSHOWFULLDATE, 
                        m_taskTrayPopupShowFullDates.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ENABLESCALING, m_enableScaling.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWONTASKBARWHENMINIMIZED, m_showOnTaskbarWhenMinimized.ToString());
					// When to check for updates is stored apart from the update-check flag above.
					// If it is an enum, ToString() writes the member's name, not its number.
					xmlTextWriter.WriteAttributeString(KEY_CHECKFORUPDATESWHEN, m_checkForUpdatesWhen.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWCALENDATVIEWTOOLTIPS, m_showCalendarViewTooltips.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWDESCRIPTIONSINTOOLTIPS, m_showDescriptionsInTooltips.ToString());
					// The tooltip size is passed directly as a string, unlike the two tooltip
					// flags around it.
					xmlTextWriter.WriteAttributeString(KEY_TOOLTIPSIZE, m_tooltipSize);
					xmlTextWriter.WriteAttributeString(KEY_SHOWDELETIONPROMPT, m_showDeletionPrompt.ToString());
                    xmlTextWriter.WriteAttributeString(KEY_SHOWDESKTOPCALENDARSTATUSBAR, m_showDesktopCalendarStatusBar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWAPPLYDEFAULTSPROMPT, m_showApplyDefaultsPrompt.ToString());
					// The desktop calendar settings run from here through the mini-mode position:
					// upcoming-days count, a completed-item filter, window state and bounds,
					// opacity, enable flag and pane widths.
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARUPCOMINGEVENTDAYS, 
                        m_desktopCalendarUpcomingEventDays.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARHIDECOMPLETEDUPCOMING, 
                        m_desktopCalendarHideCompletedUpcoming.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARMAXIMIZED, m_desktopCalendarMaximized.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARLEFT, m_desktopCalendarLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARTOP, m_desktopCalendarTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARWIDTH, m_desktopCalendarWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARHEIGHT, m_desktopCalendarHeight.ToString());
					// This opacity is converted with ToString() in the current culture, the same
					// way as the reminder window opacity above.
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDAROPACITY, m_desktopCalendarOpacity.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARENABLED, m_desktopCalendarEnabled.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARMULTIMONTHWIDTH, 
                        m_desktopCalendarMultiMonthWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDAREVENTSWIDTH, 
                        m_desktopCalendarEventsWidth.ToString());
					// Mini mode keeps a position of its own, top and left, apart from the full
					// desktop calendar's bounds.
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARMINIMODE, m_desktopCalendarMiniMode.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARMINITOP, m_desktopCalendarMiniTop.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPCALENDARMINILEFT, m_desktopCalendarMiniLeft.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ENABLEHIDEDESKTOPMESSAGE, m_enableHideDesktopMessage.ToString());
					xmlTextWriter.WriteAttributeString(KEY_ENABLEHIDEMAINWINDOWMESSAGE, m_enableHideMainWindowMessage.ToString());
					// The "exclude older" value is written as the field holds it. How it is
					// applied is decided elsewhere.
					xmlTextWriter.WriteAttributeString(KEY_EXCLUDEEVENTSOLDER, m_excludeEventsOlder.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DISABLECLOCK, m_disableClock.ToString());
					// The clock type uses the integer enum encoding; the height and colour that
					// follow are stored separately.
					xmlTextWriter.WriteAttributeString(KEY_CLOCKTYPE, ((int)m_clockType).ToString());
					xmlTextWriter.WriteAttributeString(KEY_CLOCKHEIGHT, m_clockHeight.ToString());
					// ToArgb packs alpha, red, green and blue into one signed int, so opaque
					// colours are written as negative numbers. For example, opaque white is
					// 0xFFFFFFFF, which is written as -1. The reader has to parse a signed int and
					// rebuild the colour with Color.FromArgb.
					xmlTextWriter.WriteAttributeString(KEY_DIGITALCLOCKCOLOR, m_digitalClockColor.ToArgb().ToString());
					// The details pane mode uses the integer encoding, while the filtered flag
					// next to it is written as "True" or "False".
					xmlTextWriter.WriteAttributeString(KEY_DETAILSPANEMODE, ((int)m_detailsPaneMode).ToString());
					xmlTextWriter.WriteAttributeString(KEY_DETAILSPANEISFILTERED, m_detailsPaneIsFiltered.ToString());
					xmlTextWriter.WriteAttributeString(KEY_FILELINKVIEWTYPE, ((int)m_fileLinkViewType).ToString());
					// The file link view type is an integer cast, but the item link view type is
					// passed as a string, so the two are read back in different ways.
					xmlTextWriter.WriteAttributeString(KEY_ITEMLINKVIEWTYPE, m_itemLinkViewType);
					// Each hotkey goes through ToString(), so the file holds whatever text its
					// type produces, and the loader must parse exactly that form.
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_MAIN_WINDOW, m_hotkeyMainWindow.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_DESKTOP_CALENDAR_FULL, m_hotkeyDesktopCalendarFull.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_DESKTOP_CALENDAR_MINI, m_hotkeyDesktopCalendarMini.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_NEW_EVENT, m_hotkeyNewEvent.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_NEW_CONTACT, m_hotkeyNewContact.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_DISMISS_ALL_REMINDERS, m_hotkeyDismissAllReminders.ToString());
					xmlTextWriter.WriteAttributeString(KEY_HOTKEY_SEARCH, m_hotkeySearch.ToString());
					// The lite flag and the site licence file are written like any other settings
					// and are given no special handling here.
					xmlTextWriter.WriteAttributeString(KEY_LITEVERSION, m_liteVersion.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SITELICENSEFILE, m_siteLicenseFile.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWTASKSINCALENDAR, m_showTasksInCalendar.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHOWNOTESINCALENDAR, m_showNotesInCalendar.ToString());
					// The work-day settings for the main and desktop week views are written
					// through ToString() as two separate attributes.
					xmlTextWriter.WriteAttributeString(KEY_WEEKVIEWWORKDAYS, m_weekViewWorkDays.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DESKTOPWEEKVIEWWORKDAYS, m_desktopWeekViewWorkDays.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKNUMBERINGSTANDARD, m_weekNumberingStandard.ToString());
					// The occurrence number format uses the integer cast, unlike the week
					// numbering standard on the line before, which uses plain ToString().
					xmlTextWriter.WriteAttributeString(KEY_OCCURRENCENUMBERFORMAT, ((int)m_occurrenceNumberFormat).ToString());
					// The save location goes through ToString(), while the transfer location is
					// passed directly and may be null.
					xmlTextWriter.WriteAttributeString(KEY_SAVEDATALOCATION, m_saveDataLocation.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TRANSFERDATALOCATION, m_transferDataLocation);
					// The database connection details run from here: server name, port, user name,
					// verified user name and encrypted password. Only the port goes through
					// ToString().
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_SERVER_NAME, m_databaseServerName);
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_SERVER_PORT, m_databaseServerPort.ToString());
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_USERNAME, m_databaseUsername);
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_USERNAME_VERIFIED, m_databaseUsernameVerified);
					// The database password is written exactly as held in
					// m_databaseEncryptedPassword; like the other plain string fields, a null
					// value gives an empty attribute.
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_ENCRYPTED_PASSWORD, m_databaseEncryptedPassword);
					// The last transaction value goes through ToString(). If it is a date, the
					// same culture-dependent formatting as the dates above applies.
					xmlTextWriter.WriteAttributeString(KEY_DATABASE_LAST_TRANSACTION, m_databaseLastTransaction.ToString());
					// The reminder window stores a position and a width for each of five columns:
					// title, calendar, location, start time and due-in. That makes ten attributes
					// in position-then-width pairs.
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWTITLECOLUMNPOSITION, m_reminderWindowTitleColumnPosition.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWTITLECOLUMNWIDTH, m_reminderWindowTitleColumnWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWCALENDARCOLUMNPOSITION, 
                        m_reminderWindowCalendarColumnPosition.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWCALENDARCOLUMNWIDTH, 
                        m_reminderWindowCalendarColumnWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWLOCATIONCOLUMNPOSITION, 
                        m_reminderWindowLocationColumnPosition.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWLOCATIONCOLUMNWIDTH, 
                        m_reminderWindowLocationColumnWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWSTARTTIMECOLUMNPOSITION, 
                        m_reminderWindowStartTimeColumnPosition.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWSTARTTIMECOLUMNWIDTH, 
                        m_reminderWindowStartTimeColumnWidth.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWDUEINCOLUMNPOSITION, 
                        m_reminderWindowDueInColumnPosition.ToString());
					xmlTextWriter.WriteAttributeString(KEY_REMINDERWINDOWDUEINCOLUMNWIDTH, 
                        m_reminderWindowDueInColumnWidth.ToString());
					// The most recent update check is written in its ToString form, so if it is a
					// date, it follows the current culture like the other dates.
					xmlTextWriter.WriteAttributeString(KEY_CHECKFORUPDATESMOSTRECENT, 
                        m_checkForUpdatesMostRecent.ToString());
					// This offset is written as its ToString() form, so the reader must parse the
					// same representation.
					xmlTextWriter.WriteAttributeString(KEY_ADDITIONALTIMEZONEUTCOFFSET, m_additionalTimeZoneUTCOffset.ToString());
					// Whether the recent-reminders window stays on top is stored apart from the
					// popup reminder's topmost flag above.
					xmlTextWriter.WriteAttributeString(KEY_RECENT_REMINDERS_TOPMOST, m_recentReminderTopMost.ToString());
					xmlTextWriter.WriteAttributeString(KEY_NAVIGATION_PANE_FONT_SIZE, m_navigationPaneFontSize.ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEEKEND_DATE_USE_COLOR_FLAG, 
                        m_weekendDateUsesColorFlag.ToString());
					// Same signed ARGB encoding as the digital clock colour; this applies to every
					// ToArgb value below, including the weekday and details-pane colours.
					xmlTextWriter.WriteAttributeString(KEY_WEEKEND_DATE_USE_COLOR_VALUE, 
                        m_weekendDateUsesColorValue.ToArgb().ToString());
					// The selected and current date colour flags are stored apart from their
					// colour values, so a colour is kept even while its flag is off.
					xmlTextWriter.WriteAttributeString(KEY_SELECTED_DATE_USE_COLOR_FLAG, 
                        m_selectedDateUsesColorFlag.ToString());
					xmlTextWriter.WriteAttributeString(KEY_CURRENT_DATE_USE_COLOR_FLAG, 
                        m_currentDateUsesColorFlag.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SELECTED_DATE_USE_COLOR_VALUE, 
                        m_selectedDateUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_CURRENT_DATE_USE_COLOR_VALUE, 
                        m_currentDateUsesColorValue.ToArgb().ToString());
					// The advanced-colours flag is followed by seven weekday colours, Sunday to
					// Saturday, each an independent signed ARGB value.
					xmlTextWriter.WriteAttributeString(KEY_DATES_USE_ADVANCED_COLORS, m_datesUseAdvancedColors.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SUNDAY_USES_COLOR_VALUE, 
                        m_sundayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_MONDAY_USES_COLOR_VALUE, 
                        m_mondayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_TUESDAY_USES_COLOR_VALUE, 
                        m_tuesdayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_WEDNESDAY_USES_COLOR_VALUE, 
                        m_wednesdayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_THURSDAY_USES_COLOR_VALUE, 
                        m_thursdayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_FRIDAY_USES_COLOR_VALUE, 
                        m_fridayUsesColorValue.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_SATURDAY_USES_COLOR_VALUE, 
                        m_saturdayUsesColorValue.ToArgb().ToString());
					// These two flags choose whether dates and date numbers take their colour from
					// the event appearance. They are separate from the colour values above.
					xmlTextWriter.WriteAttributeString(KEY_COLOR_DATES_USING_EVENT_APPEARANCE, 
                        m_colorDatesUsingEventAppearance.ToString());
					xmlTextWriter.WriteAttributeString(KEY_COLOR_DATE_NUMBERS_USING_EVENT_APPEARANCE, 
                        m_colorDateNumbersUsingEventAppearance.ToString());
					// The details pane has five colours (background, title, text, link and
					// border), each stored as a signed ARGB integer.
					xmlTextWriter.WriteAttributeString(KEY_DETAILS_PANE_BACKGROUND_COLOR, 
                        m_detailsPaneBackgroundColor.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_DETAILS_PANE_TITLE_COLOR, 
                        m_detailsPaneTitleColor.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_DETAILS_PANE_TEXT_COLOR, 
                        m_detailsPaneTextColor.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_DETAILS_PANE_LINK_COLOR, 
                        m_detailsPaneLinkColor.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_DETAILS_PANE_BORDER_COLOR, m_detailsPaneBorderColor.ToArgb().ToString());
					// The calendar item view type is an integer cast, while the tab setting after
					// it goes through plain ToString().
					xmlTextWriter.WriteAttributeString(KEY_CALENDARITEMVIEWTYPE, ((int)m_calendarItemViewType).ToString());
					xmlTextWriter.WriteAttributeString(KEY_CALENDARITEMSTAB, m_calendarItemsTab.ToString());
					// The sharing options are five independent flags.
					xmlTextWriter.WriteAttributeString(KEY_SHAREITEMAPPEARANCES, m_shareItemAppearances.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHAREITEMATTRIBUTES, m_shareItemAttributes.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHARECALENDARGROUPNAMES, m_shareCalendarGroupNames.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHAREEVENTCOMPLETIONSTATUS, m_shareEventCompletionStatus.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SHARECONTACTDATA, m_shareContactData.ToString());
					// The Google contact sync uses a flag, a direction stored as its enum's
					// integer, and a separate flag for syncing deletions.
					xmlTextWriter.WriteAttributeString(KEY_SYNC_CONTACTS_WITH_GOOGLE, m_syncContactsWithGoogle.ToString());
					xmlTextWriter.WriteAttributeString(KEY_SYNC_CONTACTS_WITH_GOOGLE_DIRECTION, ((int)m_syncContactsWithGoogleDirection).ToString());
					xmlTextWriter.WriteAttributeString(KEY_SYNC_CONTACT_DELETIONS_WITH_GOOGLE, m_syncContactDeletionsWithGoogle.ToString());
					// The two export contact settings go through ToString(). If they are enums,
					// they are written by name.
					xmlTextWriter.WriteAttributeString(KEY_EXPORT_WHICH_CONTACTS, m_exportWhichContacts.ToString());
					xmlTextWriter.WriteAttributeString(KEY_EXPORT_CONTACT_FORMAT, m_exportContactFormat.ToString());
					// The text editor default font is spread over six attributes: name (passed
					// directly), size, ARGB colour, and the bold, italic and underline flags.
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_NAME, m_textEditorDefaultFontName);
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_SIZE, m_textEditorDefaultFontSize.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_COLOR, m_textEditorDefaultFontColor.ToArgb().ToString());
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_BOLD, m_textEditorDefaultFontBold.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_ITALIC, m_textEditorDefaultFontItalic.ToString());
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_DEFAULT_FONT_UNDERLINE, m_textEditorDefaultFontUnderline.ToString());
					// This is the last attribute of the root. A new scalar setting has to go after
					// this line and before the window location element.
					xmlTextWriter.WriteAttributeString(KEY_TEXTEDITOR_AUTO_CHECK_SPELLING, m_textEditorAutoCheckSpelling.ToString());

					// The first child element: from here on the root cannot take any more
					// attributes. The "X", "Y", "Width" and "Height" names are literals rather
					// than KEY_ constants, so they must match whatever the loader looks for.
					xmlTextWriter.WriteStartElement(KEY_WINDOWLOCATION);
					// X and Y can be negative when the window sits on a monitor to the left of or
					// above the primary one, so the reader must accept a leading minus sign.
					xmlTextWriter.WriteAttributeString("X", m_windowLocation.X.ToString());
					xmlTextWriter.WriteAttributeString("Y", m_windowLocation.Y.ToString());
					// The element has attributes but no content, so WriteEndElement closes it as
					// an empty element.
					xmlTextWriter.WriteEndElement();

					// Size is stored separately from location so that each element has only two
					// attributes; both are plain integers in invariant digits.
					xmlTextWriter.WriteStartElement(KEY_WINDOWSIZE);
					// Width and height are taken from the saved field, not from the live window,
					// so they record the size the field held when Save ran.
					xmlTextWriter.WriteAttributeString("Width", m_windowSize.Width.ToString());
					xmlTextWriter.WriteAttributeString("Height", m_windowSize.Height.ToString());
					// After this line only child elements are written, all of them nested inside
					// the root.
					xmlTextWriter.WriteEndElement();

					//  StringCollections...
					SaveStringCollection(xmlTextWriter, m_contactListVisibleColumnNames, KEY_CONTACTLISTVISIBLECOLUMNNAMES);
					// Each list is handed to SaveStringCollection under its own key. Keys must
					// stay distinct, because two lists saved under the same name could not be told
					// apart when the file is read back.
					SaveStringCollection(xmlTextWriter, m_eventListVisibleColumnNames, KEY_EVENTLISTVISIBLECOLUMNNAMES);
					// Each list is written after the previous one, so the lists appear in the file
					// in the order of these calls.
					SaveStringCollection(xmlTextWriter, m_taskListVisibleColumnNames, KEY_TASKLISTVISIBLECOLUMNNAMES);
					SaveStringCollection(xmlTextWriter, m_noteListVisibleColumnNames, KEY_NOTELISTVISIBLECOLUMNNAMES);
					// The recent search strings and user names are written like the column lists,
					// by the same helper, under their own keys.
					SaveStringCollection(xmlTextWriter, m_recentSearchStrings, KEY_RECENTSEARCHSTRINGS);
					SaveStringCollection(xmlTextWriter, m_userNames, KEY_USERNAMES);
					// Every MRU list is a separate collection with its own key, so clearing one
					// list in memory affects only its own element on the next save.
					SaveStringCollection(xmlTextWriter, m_MRU_Pictures, KEY_MRU_PICTURES);
					SaveStringCollection(xmlTextWriter, m_MRU_Media, KEY_MRU_MEDIA);
					SaveStringCollection(xmlTextWriter, m_MRU_WebPages, KEY_MRU_WEBPAGES);
					SaveStringCollection(xmlTextWriter, m_MRU_Sounds, KEY_MRU_SOUNDS);
					SaveStringCollection(xmlTextWriter, m_MRU_Programs, KEY_MRU_PROGRAMS);
					SaveStringCollection(xmlTextWriter, m_MRU_Thumbnails, KEY_MRU_THUMBNAILS);  
                    SaveStringCollection(xmlTextWriter, m_MRU_SharedReminderUserNames, KEY_MRU_SHAREDREMINDERUSERNAMES);
					// The collapsed group names and the recent reminders are the last string
					// collections before the dictionaries.
					SaveStringCollection(xmlTextWriter, m_collapsedGroupNames, KEY_COLLAPSEDGROUPNAMES);
					SaveStringCollection(xmlTextWriter, m_recentReminders, KEY_RECENT_REMINDERS);
					
					//  Other data collections (not StringCollections)...
					SaveDictionaryCollection(xmlTextWriter, m_smsOtherFields, KEY_SMSOTHERFIELDS);
					// The two dictionaries are written after every string collection, each by
					// SaveDictionaryCollection under its own key, as the last children of the
					// root.
					SaveDictionaryCollection(xmlTextWriter, m_desktopCalendarRects, KEY_DESKTOPCALENDARRECTS);

					// This closes the root element opened under KEY_DATA. Every WriteStartElement
					// above has a matching WriteEndElement, so this call ends the document.
					xmlTextWriter.WriteEndElement();
					// Flush and Close push the buffered text to disk before m_isDirty is cleared.
					// Dispose at the end of the using block closes the writer again.
					xmlTextWriter.Flush();
					// If any earlier write threw, Flush and Close are skipped. The using block
					// still disposes the writer, but m_isDirty is not cleared.
					xmlTextWriter.Close();
				}

				// m_isDirty is cleared only after the whole file has been written and closed. Any
				// exception, whether from a null field, a locked file or a full disk, is caught
				// and discarded by the empty handler. In that case this line is skipped, the
				// settings stay dirty, and the file on disk may be truncated.
				m_isDirty = false;
			}
			catch (Exception)
			{
			}
		}

        #endregion
	}
}
