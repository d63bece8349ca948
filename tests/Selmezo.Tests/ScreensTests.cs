/*
 * Runs the program's screens as xUnit tests: each test builds a real control or form, feeds it
 * data or clicks through it, and checks what it shows or writes back. Members that are not public,
 * or whose type is only known as Control, are reached by reflection, and the private helpers find
 * child controls by name or tag and menu items by caption. Dialogs opened from the main window are
 * answered by a WinForms timer started before the opening call, which polls Application.OpenForms,
 * fills the dialog and clicks its button. Shared state changed by a test is put back in finally
 * blocks: the custom field column setting, the added custom field, the trace listener and
 * ErrorHandler.Silent.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Drives the program's own screens and screen controls.
    /// </summary>
    public class ScreensTests
    {
        /// <summary>
        /// The program loads its language at start and the event editor's action lists are filled
        /// from it; the English file beside the tests is loaded here (test classes run in random order).
        /// </summary>
        public ScreensTests()
        {
            TestLanguage.UseEnglish();
        }

        /// <summary>
        /// Invokes a public instance method by name with the given arguments and returns its
        /// result. GetMethod with only a name throws AmbiguousMatchException when the name is
        /// overloaded, and returns null for an unknown name, which then fails on Invoke. An
        /// exception thrown inside the method reaches the caller wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method).Invoke(owner, args);
        }

        [Fact]
        public void WebBrowser_ZoomIsKeptAndHasAFloor()
        {
            Control browser = new ControlWebBrowser();
            using (browser)
            {
                Call(browser, "Zoom", 130);
                Assert.Equal(130, browser.GetType().GetProperty("ZoomPercent").GetValue(browser));
                // A request of 5 percent is stored as 10, while 130 was kept as given, so 10 is
                // the lowest zoom the control holds.
                Call(browser, "Zoom", 5);
                Assert.Equal(10, browser.GetType().GetProperty("ZoomPercent").GetValue(browser));
            }
        }

        [Fact]
        public void Gauge_AFailingPaintDoesNotEscape()
        {
            Control gauge = new ControlGauge();
            using (gauge)
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(50, 50))
            {
                bool painted = false;
                // The control gets the same 50 by 50 area as the bitmap and the rectangle it is
                // drawn into.
                gauge.Size = new System.Drawing.Size(50, 50);
                // The handler records that it ran and then throws. DrawToBitmap raises Paint, so
                // painted being true with no exception reaching the test shows the failure stops
                // inside the control's drawing.
                gauge.Paint += (sender, e) => { painted = true; throw new InvalidOperationException("paint"); };
                gauge.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 50, 50));
                Assert.True(painted);
            }
        }

        [Fact]
        public void PopupReminder_WritesWhatItReadAndClearsTheDismissalWhenTheTimeChanges()
        {
            Control page = new ControlEventActionPopupReminder();
            using (page)
            {
                ReminderSettings read = new ReminderSettings();
                read.Popup = new PopupReminderSettings { ShowReminderWhen = "1 hour", ShowDescription = true, MediaRepeatCount = "Play once", URL = "http://localhost/" };
                // ReadActionData loads the popup settings into the page, and ActionTime then
                // reports the reminder time it read.
                Call(page, "ReadActionData", read);
                Assert.Equal("1 hour", page.GetType().GetProperty("ActionTime").GetValue(page));

                ReminderSettings written = new ReminderSettings();
                // WriteActionData takes the target settings and a user name. With no edits in
                // between, it copies back each value that was read.
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("1 hour", written.Popup.ShowReminderWhen);
                Assert.True(written.Popup.ShowDescription);
                Assert.Equal("Play once", written.Popup.MediaRepeatCount);
                Assert.Equal("http://localhost/", written.Popup.URL);

                // A dismissed reminder shows again once its time is changed.
                written.Popup.Status.Add(new ReminderStatus { UserName = "me", Dismissed = true });
                // Changing the time from 1 hour to 2 days makes the next write for user me set
                // Dismissed back to false on the status entry added above.
                page.GetType().GetProperty("ActionTime").SetValue(page, "2 days");
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("2 days", written.Popup.ShowReminderWhen);
                Assert.False(written.Popup.Status[0].Dismissed);
            }
        }

        [Fact]
        public void DesktopAlert_WithoutSettingsWritesTheDefaults()
        {
            Control page = new ControlEventActionDesktopAlert();
            using (page)
            {
                // Empty ReminderSettings are read, so the write that follows must supply the
                // page's own defaults: a 15 minute reminder, a 30 second snooze delay, the
                // Asterisk sound and one voice repeat.
                Call(page, "ReadActionData", new ReminderSettings());
                ReminderSettings written = new ReminderSettings();
                Call(page, "WriteActionData", written, "me");
                Assert.Equal("15 minutes", written.DesktopAlert.ShowReminderWhen);
                Assert.Equal("30 seconds", written.DesktopAlert.AutoSnoozeDelay);
                Assert.Equal("Asterisk", written.DesktopAlert.Sound);
                Assert.Equal(1, written.DesktopAlert.VoiceReminderRepeatCount);
            }
        }

        [Fact]
        public void LibraryMessage_IsReadFromTheStringResourceAndFormatted()
        {
            // The navigation bar's default parse error text comes from the library's string
            // resource, formatted with the path that failed.
            Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs args = new Infragistics.Win.Misc.UltraWinNavigationBar.NavigationPathParseErrorEventArgs("Home\\Nowhere");
            // The path given to the constructor must appear in the formatted message, and the
            // caption must not be an empty string.
            Assert.Contains("Home\\Nowhere", args.ErrorMessage);
            Assert.NotEqual(string.Empty, args.ErrorMessageCaption);
        }

        [Fact]
        public void MultiMonthView_ShowsTheDaysThatHaveAppointmentsInBold()
        {
            Control control = new ControlMultiMonthView();
            using (control)
            {
                // The cast requires ControlMultiMonthView to be an UltraMonthViewMulti. A fresh
                // UltraCalendarInfo is attached, so the only appointment is the one added below.
                Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti view = (Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti)control;
                Infragistics.Win.UltraWinSchedule.UltraCalendarInfo info = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo();
                view.CalendarInfo = info;
                DateTime day = DateTime.Today.AddDays(3);
                // The appointment runs from 9 to 10 on the day three days from today. That day is
                // at midnight, as DateTime.Today is, so BoldedDates is expected to hold the date
                // without the 9 o'clock start.
                info.Appointments.Add(day.AddHours(9), day.AddHours(10), "Dentist");
                Assert.Contains(day, view.BoldedDates);
            }
        }

        /// <summary>
        /// Searches the whole control tree under parent for controls whose Name matches. It fails
        /// the test when none is found and returns the first match.
        /// </summary>
        private static Control Find(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return found[0];
        }

        /// <summary>
        /// Searches a menu's items depth first for an exact Text match, going into each drop-down's
        /// items before moving to the next sibling. It returns null when nothing matches.
        /// </summary>
        private static ToolStripItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Text == text)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem inner = dropDown == null ? null : FindMenuItem(dropDown.DropDownItems, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Walks parent's child controls in order. A ToolStrip, a MenuStrip included, has its items
        /// searched, and any other control is searched recursively. The first item found wins, so a
        /// caption repeated on two strips resolves to the earlier one.
        /// </summary>
        private static ToolStripItem FindMenuItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStripItem item = control is ToolStrip ? FindMenuItem(((ToolStrip)control).Items, text) : FindMenuItem(control, text);
                if (item != null)
                    return item;
            }
            return null;
        }

        [Fact]
        public void GoToDate_FromTheMainWindowsViewMenuShowsTheChosenDay()
        {
            // The menus are captioned from the language file.
            TestLanguage.UseEnglish();
            using (FormMain main = new FormMain())
            using (Timer timer = new Timer())
            {
                DateTime wanted = new DateTime(2027, 5, 20);
                int ticks = 0;
                timer.Interval = 50;
                // Polls every 50 ms for a visible FormGoToDate, then sets its date picker and
                // clicks OK. After 200 empty ticks, about 10 seconds, it stops so that a dialog
                // that never appears does not keep the timer running.
                timer.Tick += delegate
                {
                    FormGoToDate dialog = Application.OpenForms.OfType<FormGoToDate>().FirstOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        ((DateTimePicker)Find(dialog, "ultraDateTimeEditor")).Value = wanted;
                        ((Button)Find(dialog, "ultraButtonOK")).PerformClick();
                    }
                    else if (++ticks > 200)
                    {
                        timer.Stop();
                    }
                };
                // The timer is started before the menu click because the assert after the click
                // expects the dialog to have been answered and closed by the time PerformClick
                // returns.
                timer.Start();

                // The View menu fills its items as it opens.
                ToolStripDropDownItem viewMenu = (ToolStripDropDownItem)FindMenuItem(main, "View");
                viewMenu.ShowDropDown();
                ToolStripItem item = FindMenuItem(viewMenu.DropDownItems, SR.GetString("GO_TO_DATE"));
                // The drop-down is hidden before the NotNull check, so a missing item fails the
                // test without leaving the menu open.
                viewMenu.HideDropDown();
                Assert.NotNull(item);
                item.PerformClick();

                // ActiveDay is compared by its Date, so a time part on the active day does not
                // affect the check.
                Assert.Equal(wanted, main.CalendarInfo.ActiveDay.Date);
            }
        }

        [Fact]
        public void NewCustomField_TheTypedNameAndChosenTypeMakeTheField()
        {
            // An empty CustomFieldList leaves no existing name for the typed one to clash with.
            using (FormNewCustomField form = new FormNewCustomField(new CustomFieldList()))
            {
                form.Show();
                // The name is typed with spaces on both sides, and the field made on OK must carry
                // it trimmed. The combo value Integer must map to CustomFieldTypeEnum.Integer, and
                // the field must get a non-empty UID.
                Find(form, "ultraTextEditorFieldName").Text = "  Shoe size ";
                ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(form, "ultraComboEditorFieldType")).Value = "Integer";
                ((Button)Find(form, "ultraButtonOK")).PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Shoe size", form.CustomField.Name);
                Assert.Equal(CustomFieldTypeEnum.Integer, form.CustomField.Type);
                Assert.False(string.IsNullOrEmpty(form.CustomField.UID));
            }
        }

        [Fact]
        public void NewCustomField_ANameTheListAlreadyHasIsRefused()
        {
            CustomFieldList fields = new CustomFieldList();
            // The list already holds Room, and the name typed below is Room with spaces around it,
            // so after trimming it clashes with the existing field.
            fields.Fields.Add(new CustomField { Name = "Room" });
            using (FormNewCustomField form = new FormNewCustomField(fields))
            using (Timer closer = new Timer { Interval = 100 })
            {
                form.Show();
                // Every 100 ms the timer closes any open FormMessageBox, so a message shown for
                // the refused name cannot block the OK click. The timer keeps running until it is
                // disposed at the end of the using block.
                closer.Tick += delegate
                {
                    foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().ToList())
                        box.Close();
                };
                closer.Start();
                Find(form, "ultraTextEditorFieldName").Text = " Room ";
                ((Button)Find(form, "ultraButtonOK")).PerformClick();

                // A refused name must leave DialogResult other than OK and the form still shown.
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void UpgradeToUltimate_OpensFromTheMainWindowAndClosesWithItsButton()
        {
            using (FormMain main = new FormMain())
            using (Timer timer = new Timer())
            {
                bool shown = false;
                int ticks = 0;
                timer.Interval = 50;
                // Same polling as the go-to-date test: when the upgrade dialog is visible its
                // Close button is clicked, and after 200 empty ticks the timer gives up.
                timer.Tick += delegate
                {
                    FormUpgradeToUltimate dialog = Application.OpenForms.OfType<FormUpgradeToUltimate>().FirstOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        shown = true;
                        ((Button)Find(dialog, "ultraButtonClose")).PerformClick();
                    }
                    else if (++ticks > 200)
                    {
                        timer.Stop();
                    }
                };
                timer.Start();

                // The asserts expect this call to return only after the dialog is closed, so shown
                // must already be true and no FormUpgradeToUltimate may remain open.
                main.ShowUpgradeToUltimateForm(main);

                Assert.True(shown);
                Assert.Empty(Application.OpenForms.OfType<FormUpgradeToUltimate>());
            }
        }

        [Fact]
        public void AboutLite_AnUnregisteredCopyStaysUnregistered()
        {
            // Built with a null first argument and the TO_ULTIMATE upgrade type. The license label
            // must mention unregistered, the window caption must mention Ultimate, and the license
            // status read afterwards must not be registered.
            using (FormAboutLite form = new FormAboutLite(null, FormAboutLite.UpgradeType.TO_ULTIMATE))
            {
                Assert.Contains("unregistered", Find(form, "ultraLabelLicense").Text);
                Assert.Contains("Ultimate", form.Text);
                Assert.NotEqual(LicenseStatusEnum.LICENSE_REGISTERED, Utilities.GetLicenseStatus());
            }
        }

        [Fact]
        public void CustomFields_OpensFromTheToolsMenuAndOkKeepsTheColumnCount()
        {
            // The current setting is saved for the finally block. The dialog is given 2 when the
            // setting is 3 and 3 otherwise, so the value written always differs from the one read.
            int columns = ProgramSettings.NumberCustomFieldColumnsOnEventEditor;
            using (FormMain main = new FormMain())
            using (Timer timer = new Timer())
            {
                bool shown = false;
                int ticks = 0;
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    FormCustomFields dialog = Application.OpenForms.OfType<FormCustomFields>().FirstOrDefault();
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        shown = true;
                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)Find(dialog, "ultraNumericEditorColumnsEvent")).Value = columns == 3 ? 2 : 3;
                        ((Button)Find(dialog, "ultraButtonOK")).PerformClick();
                    }
                    else if (++ticks > 200)
                    {
                        timer.Stop();
                    }
                };
                timer.Start();

                try
                {
                    ToolStripDropDownItem toolsMenu = (ToolStripDropDownItem)FindMenuItem(main, "Tools");
                    toolsMenu.ShowDropDown();
                    // The Tools menu is opened before the search, and the Custom Fields item is
                    // found by its English caption.
                    ToolStripItem item = FindMenuItem(toolsMenu.DropDownItems, "Custom Fields");
                    toolsMenu.HideDropDown();
                    item.PerformClick();

                    Assert.True(shown);
                    // Clicking OK must write the chosen column count back into ProgramSettings.
                    Assert.Equal(columns == 3 ? 2 : 3, ProgramSettings.NumberCustomFieldColumnsOnEventEditor);
                }
                finally
                {
                    // The saved count is put back even when an assert above fails.
                    ProgramSettings.NumberCustomFieldColumnsOnEventEditor = columns;
                }
            }
        }

        /// <summary>
        /// Searches depth first for the first descendant whose Tag equals tag, checking each
        /// control before its children, and returns null when none matches. tag itself must not be
        /// null, because Equals is called on it.
        /// </summary>
        private static Control FindTagged(Control parent, object tag)
        {
            foreach (Control control in parent.Controls)
            {
                Control found = tag.Equals(control.Tag) ? control : FindTagged(control, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void CalendarPane_ListsTheCategoriesAndPrioritiesFromTheStart()
        {
            using (FormMain main = new FormMain())
            {
                Infragistics.Win.UltraWinListView.UltraListView categories = (Infragistics.Win.UltraWinListView.UltraListView)Find(main.ControlCalendarItems, "ultraListViewCategories");
                Infragistics.Win.UltraWinListView.UltraListView priorities = (Infragistics.Win.UltraWinListView.UltraListView)Find(main.ControlCalendarItems, "ultraListViewPriorities");
                Assert.NotEqual(0, categories.Items.Count);
                // Categories that share a name are expected to be listed once, so the count of
                // distinct names is compared, and the check above stops an empty category list
                // from passing. Priorities are expected one item per entry of PriorityValues.
                Assert.Equal(main.Categories.CategoryValues.Select(c => c.Name).Distinct().Count(), categories.Items.Count);
                Assert.Equal(main.Priorities.PriorityValues.Length, priorities.Items.Count);
            }
        }

        [Fact]
        public void Sharing_RemoveFromTheContextMenuTakesAwayTheRightClickedUserWithoutAnError()
        {
            // These flags reach private and protected instance fields and methods.
            const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic;
            // The listener collects anything written to Trace while ErrorHandler.Silent is on.
            // Both changes are undone in the finally block.
            EditorsTests.TestThreadTraceListener errors = new EditorsTests.TestThreadTraceListener();
            System.Diagnostics.Trace.Listeners.Add(errors);
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                using (Form form = new Form())
                {
                    ControlSharing sharing = new ControlSharing();
                    sharing.Dock = DockStyle.Fill;
                    form.Controls.Add(sharing);
                    form.Show();
                    // The grid, its data source and the toolbar manager are the control's
                    // non-public fields. Rows are added through the data source and are then
                    // checked in both places.
                    UltraGrid grid = (UltraGrid)typeof(ControlSharing).GetField("ultraGridSharing", ANY).GetValue(sharing);
                    UltraDataSource users = (UltraDataSource)typeof(ControlSharing).GetField("ultraDataSourceSharing", ANY).GetValue(sharing);
                    UltraToolbarsManager manager = (UltraToolbarsManager)typeof(ControlSharing).GetField("ultraToolbarsManager", ANY).GetValue(sharing);
                    // Three users are added as Readers, so row 1 is bob.
                    foreach (string id in new[] { "alice", "bob", "carol" })
                    {
                        UltraDataRow row = users.Rows.Add();
                        row.SetCellValue("User ID", id);
                        row.SetCellValue("Permission Level", "Reader");
                    }

                    // A right click on a cell makes its row the active and the only selected row.
                    grid.ActiveRow = grid.Rows[1];
                    grid.Rows[1].Selected = true;
                    // Invoking the manager's non-public OnToolClick with the Remove tool acts as
                    // choosing Remove from the context menu while bob's row is active and
                    // selected.
                    typeof(UltraToolbarsManager).GetMethod("OnToolClick", ANY).Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools["Remove"], null) });

                    errors.Flush();
                    // Nothing may have been written to the trace. Bob must be gone from both the
                    // data source and the grid, with alice and carol kept in order.
                    Assert.Equal("", errors.Writer.ToString());
                    Assert.Equal(new[] { "alice", "carol" }, users.Rows.Cast<UltraDataRow>().Select(row => row.GetCellValue("User ID").ToString()));
                    Assert.Equal(new[] { "alice", "carol" }, grid.Rows.Select(row => row.GetCellValue("User ID").ToString()));
                }
            }
            finally
            {
                ErrorHandler.Silent = wasSilent;
                System.Diagnostics.Trace.Listeners.Remove(errors);
            }
        }

        [Fact]
        public void ColorPicker_ShowsItsColourOnItsButton()
        {
            using (ControlColorPicker picker = new ControlColorPicker())
            {
                picker.CurrentColor = System.Drawing.Color.Red;
                Control button = Find(picker, "ultraDropDownButtonColor");
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(button.Width, button.Height))
                {
                    button.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, button.Width, button.Height));
                    // The swatch sits in the button's image area, at its left.
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.GetPixel(10, button.Height / 2).ToArgb());
                }
            }
        }

        [Fact]
        public void CustomFields_AFieldMadeInTheNewFieldDialogShowsInTheEventEditorAndKeepsItsValue()
        {
            using (FormMain main = new FormMain())
            {
                // The main form is set on Utilities before the editor below is built from it.
                Utilities.MainForm = main;
                CustomField field;
                // The field is made through the dialog, so its name, type and UID are the ones the
                // dialog produces for Room and Text.
                using (FormNewCustomField dialog = new FormNewCustomField(new CustomFieldList()))
                {
                    dialog.Show();
                    Find(dialog, "ultraTextEditorFieldName").Text = "Room";
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor)Find(dialog, "ultraComboEditorFieldType")).Value = "Text";
                    ((Button)Find(dialog, "ultraButtonOK")).PerformClick();
                    field = dialog.CustomField;
                }
                // The field is added to the event fields held by Utilities.CustomFields, and the
                // finally block deletes it by UID so later tests do not see it.
                Utilities.CustomFields.AddCustomField(DataType.DATA_EVENT, field);
                try
                {
                    // A new calendar named Rooms gets a new event, which the editor then opens.
                    Infragistics.Win.UltraWinSchedule.Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Rooms", string.Empty, false, true, false));
                    using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                    {
                        editor.Show();
                        Control customData = (Control)typeof(FormEvent).GetField("controlCustomData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                        // The custom field editor is found by a Tag equal to the field's UID.
                        Control box = FindTagged(customData, field.UID);
                        Assert.NotNull(box);
                        box.Text = "B12";
                        // SaveWithErrorHandling is private. After it runs, the loop waits up to 40
                        // rounds of 50 ms, about 2 seconds, and pumps messages each round until
                        // the event's CustomData has an entry.
                        typeof(FormEvent).GetMethod("SaveWithErrorHandling", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
                        for (int i = 0; i < 40 && Utilities.GetEventData(appointment).CustomData.Count == 0; i++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                    }
                    // Single requires exactly one saved value, holding the field's UID and the
                    // text typed into its box.
                    CustomData value = Utilities.GetEventData(appointment).CustomData.Single();
                    Assert.Equal(field.UID, value.FieldId);
                    Assert.Equal("B12", value.FieldValue);
                }
                finally
                {
                    Utilities.CustomFields.DeleteCustomField(DataType.DATA_EVENT, field.UID);
                }
            }
        }
    }
}
