/*
 * Opens the program's tool windows (options, configuration wizard pages, update check, dictionary
 * screen and spell checker), fills their controls found by designer name, and checks what they
 * save or show. Tests share static state through ProgramSettings and Utilities.MainForm,
 * CalendarInfo and LicenseUtil. Several point the settings at a new file in their own temp folder
 * and restore, in finally blocks, the settings other tests rely on. Boxes that an action opens are
 * closed by a polling timer. Private handlers and fields are reached by reflection where no public
 * path leads to them. The database test needs a reachable server, named through environment
 * variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Drives the program's tool screens: the options window and its pages, and the update check.
    /// </summary>
    public class ToolsTests
    {
        /// <summary>
        /// Searches the whole control tree below parent by name. An absent control fails the test
        /// here instead of producing null further on. When several controls share the name, the
        /// first one found is returned.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return found[0];
        }

        /// <summary>
        /// Each call makes a new folder under the system temp path, named by a fresh GUID, so tests
        /// never share files. The folder is not removed afterwards.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoToolsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// An unset variable and an empty one both give the fallback.
        /// </summary>
        private static string Env(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>
        /// Runs the action while a timer closes the message boxes and error windows it opens (with OK).
        /// </summary>
        private static void WithMessageBoxesClosed(Action action)
        {
            // A Windows Forms timer ticks on the UI thread while messages are pumped, including
            // inside the message loop of a modal box. That lets it close boxes that the action
            // opens and waits on.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The forms are copied into a list first, because closing them changes
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f is FormMessageBox || f is FormError).ToList())
                    {
                        // DialogResult is set before Close, so the code that opened the box sees
                        // OK.
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                    }
                };
                timer.Start();
                // The action runs synchronously. Leaving the using block disposes the timer, so it
                // stops once the action returns.
                action();
            }
        }

        [Fact]
        public void Options_AChangedSettingIsKeptAfterOkAndReopening()
        {
            // A settings file in a fresh folder means this test starts from defaults and does not
            // write to another test's file.
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            Utilities.MainForm = new FormMain();
            Utilities.LicenseUtil = null; // as the program starts
            // The current prompt setting is kept so the test can flip it and restore it in
            // finally.
            bool prompt = ProgramSettings.ShowDeletionPrompt;
            // Due In starts unticked, so the click below has to turn it on.
            ProgramSettings.PopupReminderWindowColumnVisibleDueIn = false;
            try
            {
                using (FormOptions form = new FormOptions(new UltraCalendarInfo(), "Reminders"))
                {
                    form.Show();
                    Application.DoEvents(); // the form's Shown lays out the voice box
                    // The voice box must not overlap the check box under it.
                    Assert.False(Find(form, "ultraComboEditorVoice").Bounds.IntersectsWith(Find(form, "ultraCheckEditorSpeakLettersOfAllCaps").Bounds));
                    // A click on the check box of the reminder column "Due In", through the list's own mouse handling.
                    ListView list = (ListView)Find(form, "ultraListViewReminderColumns");
                    // The point clicked lies 8 pixels into the item, where its check box is drawn,
                    // and halfway down its height. The mouse-down goes to the list's inner item
                    // control, read from a private ListView field.
                    System.Drawing.Rectangle item = list.Items["Due In"].Bounds;
                    Control items = (Control)typeof(ListView).GetField("item_control", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
                    typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(items, new object[] { new MouseEventArgs(MouseButtons.Left, 1, item.Left + 8, item.Top + item.Height / 2, 0) });
                    ((CheckBox)Find(form, "ultraCheckEditorPromptToDelete")).Checked = !prompt;
                    ((ControlTimePickerDropDown)Find(form, "controlTimePickerDropDownEndTime")).Value = TimeSpan.FromHours(17);
                    ((ControlTimePickerDropDown)Find(form, "controlTimePickerDropDownStartTime")).Value = TimeSpan.FromHours(8);
                    // OK is clicked while the timer answers any box the save opens.
                    WithMessageBoxesClosed(() => ((Button)Find(form, "ultraButtonOK")).PerformClick());
                }
                // The settings are checked after the form is disposed, so they come from what OK
                // saved.
                Assert.Equal(!prompt, ProgramSettings.ShowDeletionPrompt);
                Assert.True(ProgramSettings.PopupReminderWindowColumnVisibleDueIn);
                // The form is opened again without a start page to read back the saved values.
                using (FormOptions form = new FormOptions(new UltraCalendarInfo(), null))
                {
                    Assert.Equal(!prompt, ((CheckBox)Find(form, "ultraCheckEditorPromptToDelete")).Checked);
                    ListView list = (ListView)Find(form, "ultraListViewReminderColumns");
                    Assert.True(list.CheckBoxes && list.Items["Due In"].Checked);
                    // The visible time range (the printed hours) is kept too.
                    Assert.Equal(TimeSpan.FromHours(8), ((ControlTimePickerDropDown)Find(form, "controlTimePickerDropDownStartTime")).Value);
                    Assert.Equal(TimeSpan.FromHours(17), ((ControlTimePickerDropDown)Find(form, "controlTimePickerDropDownEndTime")).Value);
                }
            }
            finally
            {
                // The deletion prompt is on again for the tests that answer it.
                ProgramSettings.ShowDeletionPrompt = prompt;
                // Due In is turned off again, as it was before the test.
                ProgramSettings.PopupReminderWindowColumnVisibleDueIn = false;
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)] // sharing of categories etc. ticked in the same visit syncs with the server just typed in
        public void Options_TheDatabaseServerPageConnectsToTheServerTypedIn(bool share)
        {
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            ProgramSettings.SaveDataLocation = TempDir();
            Utilities.CalendarInfo = new UltraCalendarInfo();
            Utilities.MainForm = new FormMain();
            // The license's system key is the key the password is encrypted with. The assertion
            // below decrypts with the same key.
            Utilities.LicenseUtil = new LicenseUtil(1) { SystemKey = "test-system-key" };
            // The server name and username are cleared first, so the values asserted can only have
            // come from the page.
            ProgramSettings.DatabaseServerName = "";
            ProgramSettings.DatabaseUsername = "";
            try
            {
                using (FormOptions form = new FormOptions(Utilities.CalendarInfo, "Database Server"))
                {
                    form.Show();
                    // The page is found as the parent of an ultraTextEditorServer, so only the
                    // editor inside the database page is used even if another page has a control
                    // of that name.
                    Control page = form.Controls.Find("ultraTextEditorServer", true).First(c => c.Parent is ControlDatabaseServer).Parent;
                    // Host, port, user and password come from environment variables, falling back
                    // to local defaults. The port is typed into the page's numeric editor.
                    Find(page, "ultraTextEditorServer").Text = Env("SELMEZO_MYSQL_HOST", "localhost");
                    ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)Find(page, "ultraNumericEditorFtpPort")).Value = int.Parse(Env("SELMEZO_MYSQL_PORT", "3306"));
                    Find(page, "ultraTextEditorUsername").Text = Env("SELMEZO_MYSQL_USER", "selmezo");
                    Find(page, "ultraTextEditorPassword").Text = Env("SELMEZO_MYSQL_PASSWORD", "selmezo");
                    ((CheckBox)Find(form, "ultraCheckEditorShareCategoriesEtc")).Checked = share;
                    WithMessageBoxesClosed(() => ((Button)Find(form, "ultraButtonOK")).PerformClick());
                }
                // The name, user and encrypted password must all be saved. A live connection with
                // the same values must also succeed, and ConnectionError is shown if it does not.
                Assert.Equal(Env("SELMEZO_MYSQL_HOST", "localhost"), ProgramSettings.DatabaseServerName);
                Assert.Equal(Env("SELMEZO_MYSQL_USER", "selmezo"), ProgramSettings.DatabaseUsername);
                Assert.Equal(Env("SELMEZO_MYSQL_PASSWORD", "selmezo"), Encryption.EncryptDecrypt(ProgramSettings.DatabaseEncryptedPassword, "test-system-key", false));
                Assert.True(Database.Instance.TestConnection(ProgramSettings.DatabaseServerName, ProgramSettings.DatabaseServerPort, ProgramSettings.DatabaseUsername, Env("SELMEZO_MYSQL_PASSWORD", "selmezo")), Database.Instance.ConnectionError);
            }
            finally
            {
                // The shared mode the page switched on ends here (the poll skips an empty server name),
                // so no later test syncs with the server.
                ProgramSettings.DatabaseServerName = "";
                // The username is cleared and attribute sharing is turned off again, next to the
                // cleared server name.
                ProgramSettings.DatabaseUsername = "";
                ProgramSettings.ShareItemAttributes = false;
            }
        }

        [Fact]
        public void ConfigurationWizard_NextWalksToTheLastPageAndFinishCloses()
        {
            Utilities.MainForm = new FormMain();
            Utilities.LicenseUtil = new LicenseUtil(1) { SystemKey = "test-system-key" }; // its purchase page reads the trial days
            using (FormConfigurationWizard wizard = new FormConfigurationWizard())
            {
                wizard.Show();
                Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find(wizard, "ultraTabControl");
                Assert.True(tabs.Tabs.Count > 1);
                // Next is pressed once for every tab, one more time than it takes to reach the
                // last page. The last press must therefore leave the last page selected.
                for (int i = 0; i < tabs.Tabs.Count; i++)
                {
                    WithMessageBoxesClosed(() => ((Button)Find(wizard, "ultraButtonNext")).PerformClick());
                }
                Assert.Equal(tabs.Tabs.Count - 1, tabs.SelectedTab.Index);
                ((Button)Find(wizard, "ultraButtonFinish")).PerformClick();
                // Finish must hide the wizard.
                Assert.False(wizard.Visible);
            }
        }

        [Fact]
        public void ConfigurationWizard_ExchangeSyncShowsTheMailboxSetupWhenNoMailboxWasSyncedBefore()
        {
            Utilities.MainForm = new FormMain();
            using (Form host = new Form())
            using (ControlWizardAddExchangeCalendar page = new ControlWizardAddExchangeCalendar())
            {
                // The page sits in a bare form, so it can be shown without the wizard around it.
                host.Controls.Add(page);
                host.Show();
                // The user picks "Sync with Microsoft Exchange...".
                ((Infragistics.Win.UltraWinEditors.UltraOptionSet)Find(page, "ultraOptionSetYesNo")).CheckedIndex = 1;
                // Pumping messages lets the choice's handling finish before the mailbox setup's
                // visibility is checked.
                Application.DoEvents();
                Assert.True(Find(page, "controlAddExchangeCalendar").Visible);
            }
        }

        [Fact]
        public void ConfigurationWizard_DefaultsPagePhonesWithPhoneNowAndDoesNotAskForSettings()
        {
            TestLanguage.UseEnglish();
            FormMain main = Utilities.MainForm = new FormMain();
            // A calendar is made for the page and deleted in finally.
            Owner calendar = main.CreateNewCalendar("Defaults", string.Empty, false, true, false);
            try
            {
                using (ControlWizardDefaults page = new ControlWizardDefaults())
                {
                    bool askedForSettings = false;
                    // Records whether the page asks for voice message settings. It must not.
                    page.VoiceMessageSettingsCommanded += delegate { askedForSettings = true; };
                    page.Contacts = Utilities.MainForm.Contacts;
                    page.Calendar = calendar;
                    // The number is typed into the first editor of the recipients' flow panel.
                    Control voice = Find(page, "controlEventActionVoiceMessage");
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(Find(voice, "controlRecipients"), "flowLayoutPanel").Controls[0]).Value = "555 0100";
                    // The user presses Phone Now (the edition's upgrade note is closed); with no voice account set
                    // the call fails at once and says why.
                    WithMessageBoxesClosed(() => voice.GetType().GetMethod("ultraButtonSendVoiceMsg_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(voice, new object[] { voice, EventArgs.Empty }));
                    Assert.False(askedForSettings);
                    // The status label must show the text for missing account settings, read from
                    // the same string table the program uses.
                    Assert.Equal(SR.GetString("ACCOUNT_SETTINGS_NOT_SPECIFIED"), Find(voice, "ultraLabelVoiceMessageStatus").Text);
                }
            }
            finally
            {
                main.DeleteCalendar(calendar, false, false);
            }
        }

        [Fact]
        public void CheckForUpdates_OpensWithItsPictures()
        {
            Utilities.MainForm = new FormMain();
            // An empty list of versions is enough for the window to open and load its pictures.
            using (FormCheckForUpdates form = new FormCheckForUpdates(Utilities.MainForm, new List<VersionData>()))
            {
                form.Show();
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void SpellCheckerDictionary_EnglishCanBeConfirmedWhenTheStoredWordListIsGone()
        {
            TestLanguage.UseEnglish();
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            // The dictionary path points into a fresh folder that holds no such file, so the
            // screen starts with OK disabled.
            ProgramSettings.DictionaryFile = Path.Combine(TempDir(), "gone.dic");
            try
            {
                using (FormSpellCheckerDictionary screen = new FormSpellCheckerDictionary())
                {
                    screen.Show();
                    Control ok = Find(screen, "ultraButtonOK");
                    Assert.False(ok.Enabled);
                    // The user picks the built-in English dictionary instead.
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)Find(screen, "ultraOptionSetLanguage")).CheckedIndex = 0;
                    // Choosing the built-in English dictionary enables OK even though the stored
                    // file is absent.
                    Assert.True(ok.Enabled);
                }
            }
            finally
            {
                // Clears the dictionary path so later tests do not see the absent file.
                ProgramSettings.DictionaryFile = "";
            }
        }

        [Fact]
        public void SpellChecker_TheWordListChosenOnTheDictionaryScreenFlagsAWordNotInIt()
        {
            TestLanguage.UseEnglish();
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            string dictionary = Path.Combine(TempDir(), "words.dic");
            // The word list holds Hello and world, so the misspelt "Helo" used below is not in it.
            File.WriteAllLines(dictionary, new[] { "2", "Hello", "world" });
            const System.Reflection.BindingFlags ANY = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                // The dictionary screen: another language, its word-list file, OK.
                using (FormSpellCheckerDictionary screen = new FormSpellCheckerDictionary())
                {
                    screen.Show();
                    Find(screen, "ultraTextEditorFile").Text = dictionary;
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)Find(screen, "ultraOptionSetLanguage")).CheckedIndex = 1;
                    // The OK handler is called directly, so the chosen language and file are
                    // stored without closing the screen through a dialog.
                    typeof(FormSpellCheckerDictionary).GetMethod("ultraButtonOK_Click", ANY).Invoke(screen, new object[] { screen, EventArgs.Empty });
                }
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Spelling", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    // Three private fields lead from the event editor's description control to its
                    // HTML editor.
                    object description = typeof(FormEvent).GetField("controlTextEditorDescription", ANY).GetValue(editor);
                    object formatted = description.GetType().GetField("controlFormattedTextEditor", ANY).GetValue(description);
                    SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor html = (SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor)formatted.GetType().GetField("winFormHtmlEditor", ANY).GetValue(formatted);
                    // The body holds one word, "Helo", that is not in the list.
                    html.BodyHtml = "<p>Helo world</p>";
                    string flagged = null;
                    using (Timer timer = new Timer())
                    {
                        timer.Interval = 100;
                        timer.Tick += delegate
                        {
                            // Every visible message box or spell checker window is cancelled. Only
                            // the first spell checker seen sets flagged, using its current word,
                            // or "" when it has no context.
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is FormMessageBox || f is FormSpellChecker)).ToList())
                            {
                                FormSpellChecker dialog = box as FormSpellChecker;
                                if (dialog != null && flagged == null)
                                    flagged = dialog.Context == null ? "" : dialog.Context.CurrentWord;
                                box.DialogResult = DialogResult.Cancel;
                                box.Close();
                            }
                        };
                        timer.Start();
                        Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbars = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)formatted.GetType().GetField("ultraToolbarsManager", ANY).GetValue(formatted);
                        object tool = toolbars.Tools["Run Spell Checker"];
                        // The tool's parameterless OnClick is invoked by reflection to start the
                        // spell check, while the timer deals with the windows it opens.
                        tool.GetType().GetMethods(ANY).First(m => m.Name == "OnClick" && m.GetParameters().Length == 0).Invoke(tool, null);
                    }
                    // The spell checker must stop on "Helo", the word the chosen list lacks.
                    Assert.Equal("Helo", flagged);
                }
            }
        }
    }
}
