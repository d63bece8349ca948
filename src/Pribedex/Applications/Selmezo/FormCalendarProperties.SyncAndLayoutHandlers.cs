/*
 * Handles the calendar properties dialog's UI events: the one-time layout when the form is shown,
 * tab and sync-type changes, a Google "sync now" action, and the editor-button dialogs for
 * locations and categories. The sync-type check handler keeps the chosen sync types from
 * conflicting by unchecking the others. It clears the m_processEvents flag around its own changes
 * so they don't run its logic again. Most handlers catch exceptions and pass them to
 * ErrorHandler.DisplayError. Dispose detaches the handlers wired to child controls and to the
 * form's own events, then disposes the appointment, the saved appearance, the designer components
 * and the base form.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

using Infragistics;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.FormattedLinkLabel;

using Microsoft.Win32;

#endregion

namespace Pribedex.Applications.Selmezo
{
    public partial class FormCalendarProperties : LocalizableForm
    {

        #region Event Handlers

        /// <summary>
        /// Choosing the "Event Defaults" tab shows the upgrade prompt and disables that tab's two
        /// panels and the event actions control, so the tab can be viewed but not edited.
        /// </summary>
        void ultraTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // The key comparison is an exact, case-sensitive string match, so a tab whose key
                // differs in case or spacing is not restricted.
                if(e.Tab.Key == "Event Defaults")
                {
                    Utilities.MainForm.ShowUpgradeToProForm(this);
                    panelEventDefaultsTop.Enabled = false;
                    panelEventDefaultsBottom.Enabled = false;
                    controlEventActions.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error dialog opens, so the dialog does not appear
                // under a wait cursor; finally resets it again on every path.
                Cursor.Current = Cursors.Default;
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The day count for old events can be edited only while its check box is checked.
        /// </summary>
        void ultraCheckEditorOldEvents_CheckedChanged(object sender, EventArgs e)
        {
            ultraNumericEditorOldEvents.Enabled = ultraCheckEditorOldEvents.Checked;
        }

        /// <summary>
        /// Runs one Google sync on request: it updates the calendar's data with Google settings,
        /// hands a copy to the subscribe control, syncs if the calendar is a Google calendar, and
        /// then shows the last-sync time.
        /// </summary>
        private void ultraButtonGoogleSyncNow_Click(object sender, EventArgs e)
        {
            try
            {
                FormConnectToServer.WorkOffline = false;

                ultraLabelLastGoogleSync.Text = SR.GetString("SYNCING_WITH_GOOGLE_CALENDAR_THIS_MIGHT_TAKE_A_FEW_SECONDS");
                // Refresh repaints the label now rather than when the message loop next runs,
                // which is only after this handler returns, so the "syncing" text is visible while
                // the sync is under way.
                ultraLabelLastGoogleSync.Refresh();

                CalendarData cd = Utilities.GetCalendarData(m_calendar);
                // Subscribe and Publish are cleared on the calendar's own data before the copy
                // below is made, so neither the calendar nor the copy keeps them.
                cd.Subscribe = null;
                cd.Publish = null;

                // An empty name box leaves the calendar's existing name unchanged.
                if(ultraTextEditorCalendarName.Text.Length > 0)
                {
                    m_calendar.Name = ultraTextEditorCalendarName.Text;
                }

                // The settings object is created when missing so the fields set next have
                // somewhere to go.
                if(cd.GoogleSync == null)
                {
                    cd.GoogleSync = new GoogleSyncSettings();
                }
                // Frequency is overwritten with "Automatically" on every click, whatever it was
                // before.
                cd.GoogleSync.Frequency = "Automatically";

                // When the direction combo has no value, the SyncDirection already stored is kept.
                if(ultraComboEditorSyncDirection.Value != null)
                {
                    cd.GoogleSync.SyncDirection = GoogleCalendar.StringToSyncDir(ultraComboEditorSyncDirection.Value.ToString());
                }

                // A copy, as the screen's load hands it: the control's settings getter writes its
                // address into what it holds, and the calendar's own data must not take it as a
                // publish destination.
                controlSubscribeSettings.CurrentSettings = ProtoBuf.Serializer.DeepClone(cd);

                if(cd.GoogleSync != null)
                {
                    // Only calendars that IsGoogleCalendar accepts are synced; for any other
                    // calendar this click saves the settings and refreshes the label, and no sync
                    // runs.
                    if(GoogleCalendar.IsGoogleCalendar(m_calendar))
                    {
                        m_mainForm.Synchronizer.SyncWithGoogle(m_calendar);
                        m_mainForm.UpdateStatusBar();
                    }

                    // This replaces the "syncing" text set at the top with the last-sync
                    // information.
                    UpdateGoogleLastSyncLabel();
                    ultraLabelLastGoogleSync.Refresh();
                }
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Opens the upgrade-to-pro variant of the about dialog as a modal child of this form.
        /// </summary>
        private void ultraFormattedLinkLabelSyncDirInfo_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                FormAboutLite f = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_PRO);
                f.ShowDialog(this);
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here once it is no longer needed.
                f.Dispose();
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Stretches the group combo so its right edge sits 10 pixels inside the top panel's right
        /// edge. For example, with a panel Right of 500 and a combo Left of 300, the width becomes
        /// 190.
        /// </summary>
        void FormCalendarProperties_Resize(object sender, EventArgs e)
        {
            try
            {
                ultraComboEditorGroup.Size = new Size(ultraPanelTop.Right - ultraComboEditorGroup.Left - 10, ultraComboEditorGroup.Height);
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Places each editor just after the right edge of its label. The layout then follows the
        /// labels' actual widths rather than fixed positions. The order of the steps matters,
        /// because each later position is read from a control moved earlier.
        /// </summary>
        private void FormCalendarProperties_Shown(object sender, EventArgs e)
        {
            try
            {
                // The name editor is moved first because the group label and the group combo are
                // placed from its new right edge.
                ultraTextEditorCalendarName.Left = ultraLabelCalendarName.Right + 2;

                ultraLabelCalendarGroup.Left = ultraTextEditorCalendarName.Right + 4;
                ultraComboEditorGroup.Left = ultraLabelCalendarGroup.Right + 2;
                // This width makes the combo end at the delete button's right edge, but the Resize
                // call at the end recomputes the width from the top panel and replaces it.
                ultraComboEditorGroup.Width = ultraButtonDelete.Right - ultraComboEditorGroup.Left;

                ultraComboEditorSyncDirection.Left = ultraLabelGoogleSyncDirection.Right + 4;

                // The numeric editor is placed before the "days" label and the Outlook combos,
                // because all of them are positioned from it.
                ultraNumericEditorOldEvents.Left = ultraCheckEditorOldEvents.Right + 2;
                ultraLabelDays.Left = ultraNumericEditorOldEvents.Right + 2;


                // The Outlook combos share the numeric editor's left edge, so the controls in that
                // column line up.
                ultraComboEditorOutlookSyncDirection.Left = ultraNumericEditorOldEvents.Left;
                ultraComboEditorOutlookSync.Left = ultraNumericEditorOldEvents.Left;

                ultraComboEditorExchangeSyncDir.Left = ultraLabelSyncDirectionExchange.Right + 2;
                ultraCheckEditorIncludeContacts.Left = ultraComboEditorExchangeSyncDir.Left;
                ultraCheckEditorIncludeReminders.Left = ultraComboEditorExchangeSyncDir.Left;
                // Right-aligns the Exchange sync button 8 pixels inside its group box. For
                // example, a box 400 wide and a button 100 wide give Left 292.
                ultraButtonSyncNowExchange.Left = ultraGroupBoxSyncOptionsExchange.Width - ultraButtonSyncNowExchange.Width - 8;

                // The Resize handler reads neither of its arguments, so passing null EventArgs is
                // enough to apply the final combo width.
                FormCalendarProperties_Resize(this, null);
            }
            catch (Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Any change to the start-time combo recomputes the default start through
        /// UpdateDefaultStartTime.
        /// </summary>
        void ultraComboEditorStartTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateDefaultStartTime();
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        void ultraDesktopAlert_DesktopAlertClosed(object sender, DesktopAlertClosedEventArgs e)
        {
            try
            {
                // Frees the window information of the alert that has just closed.
                e.WindowInfo.Dispose();
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Opens the locations dialog on the main form's shared location list and the current text.
        /// Once it closes, the combo is rebuilt from that list whatever the dialog's result, so
        /// additions and removals made in the dialog show up.
        /// </summary>
        void ultraComboEditorLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                FormLocations f = new FormLocations(Utilities.MainForm.Locations, ultraComboEditorLocation.Text, false, true);
                
                f.ShowDialog(this);

                // The items are cleared before AddRange, so locations already listed are not added
                // twice.
                ultraComboEditorLocation.Items.Clear();
                EventLocation[] locations = Utilities.MainForm.Locations.LocationValues;
                List<ValueListItem> items = new List<ValueListItem>();
                foreach ( EventLocation location in locations )
                {
                    items.Add(new ValueListItem(location));
                }
                ultraComboEditorLocation.Items.AddRange(items.ToArray());
                // Ascending sort orders the rebuilt list whatever order LocationValues returns.
                ultraComboEditorLocation.SortStyle = ValueListSortStyle.Ascending;

                // The dialog's chosen location is applied after the items are reloaded, so the
                // text can match an item in the new list.
                ultraComboEditorLocation.Text = f.SelectedLocation;

                f.Dispose();
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        void ultraComboEditorRecurrencePattern_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The show-occurrence option is enabled only when an entry past the first is
                // selected. Index 0 (the first entry) and -1 (nothing selected) both disable it.
                ultraCheckEditorShowOccurrence.Enabled = ultraComboEditorRecurrencePattern.SelectedIndex > 0;
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Gives selected sync-type items the menu highlight colour and every other item a
        /// transparent background. It then shows the settings tab for the first selected item,
        /// enabled only if that item is checked.
        /// </summary>
        void ultraListViewSyncType_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                foreach ( UltraListViewItem i in ultraListViewSyncType.Items )
                {
                    if( i.IsSelected )
                    {
                        i.Appearance.BackColor = Color.FromKnownColor(KnownColor.MenuHighlight);
                    }
                    else
                    {
                        i.Appearance.BackColor = Color.Transparent;
                    }
                }

                if( e.SelectedItems.Count > 0 )
                {
                    // Display the proper type of sync settings for the type selected
                    ultraTabControlSync.ActiveTab = ultraTabControlSync.Tabs[e.SelectedItems[0].Key];
                    // List view item keys double as tab keys of ultraTabControlSync, so each
                    // sync-type item needs a tab with the same key.
                    ultraTabControlSync.SelectedTab = ultraTabControlSync.Tabs[e.SelectedItems[0].Key];
                    if( e.SelectedItems[0].CheckState == CheckState.Checked )
                    {
                        ultraTabControlSync.Enabled = true;
                    }
                    else
                    {
                        ultraTabControlSync.Enabled = false;
                    }
                }
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Keeps the checked sync types consistent and shows the settings tab for the item that
        /// changed. The Share part at the top runs on every call. The rest runs only while
        /// m_processEvents is true.
        /// </summary>
        void ultraListViewSyncType_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // Because this part sits outside the guard, it also runs on the nested calls caused by
            // the unchecking below, so the share-on-computer fields always follow the Share item's
            // current state.
            if(e.Item.Key == SYNC_SHARE)
            {
                controlPublishSettings.ShowPublishFromComputer = (e.Item.CheckState == CheckState.Checked);

                ultraLabelGoogleSyncOnComputer.Visible = (e.Item.CheckState == CheckState.Checked);
                ultraTextEditorGoogleSyncOnComputer.Visible = (e.Item.CheckState == CheckState.Checked);
            }


            // Checking or unchecking items below raises this event again on the same thread; the
            // flag makes those nested calls skip everything after this point.
            if( m_processEvents )
            {
                try
                {
                    // Disable this event from firing while we process it.
                    // Because we need to uncheck some items as part of this processing and
                    // doing so would cause this event to fire and call this method again
                    m_processEvents = false;

                    // Display the proper type of sync settings for the type being selected/deselected
                    ultraTabControlSync.ActiveTab = ultraTabControlSync.Tabs[e.Item.Key];
                    // Both the active and the selected tab are set, so the changed sync type's
                    // settings are the ones shown.
                    ultraTabControlSync.SelectedTab = ultraTabControlSync.Tabs[e.Item.Key];

                    // As a start, disable all tabs until they are confirmed to be OK
                    ultraTabControlSync.Enabled = false;

                    // In the checked case, only the changed item stays selected, and its conflicts
                    // are resolved by sync type.
                    if( e.Item.CheckState == CheckState.Checked )
                    {
                        // Eliminate all conflicts with other sync types.

                        ultraListViewSyncType.SelectedItems.Clear();
                        ultraListViewSyncType.SelectedItems.Add(e.Item);

                        // Do Not Sync and Subscribe uncheck all seven other types. Google unchecks
                        // everything except Share, so Share can stay checked alongside Google.
                        // Outlook and Exchange uncheck nothing, and any other key has no case
                        // here.
                        switch(e.Item.Key)
                        {
                            case SYNC_DO_NOT_SYNC:
                                // Uncheck all others
                                ultraListViewSyncType.Items[SYNC_SHARE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_PUBLISH].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_SUBSCRIBE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_FILE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_GOOGLE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_OUTLOOK].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_EXCHANGE].CheckState = CheckState.Unchecked;
                                break;
                            case SYNC_SUBSCRIBE:
                                // Uncheck all others
                                ultraListViewSyncType.Items[SYNC_DO_NOT_SYNC].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_SHARE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_PUBLISH].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_FILE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_GOOGLE].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_OUTLOOK].CheckState = CheckState.Unchecked;
                                ultraListViewSyncType.Items[SYNC_EXCHANGE].CheckState = CheckState.Unchecked;
                                ultraTabControlSync.Enabled = true;
                                break;
                            case SYNC_GOOGLE:
                                // With Google sync turned off, nothing is unchecked here; the
                                // check on Google itself is undone below.
                                if(m_enableGoogleSync)
                                {
                                    // Uncheck Do Not Sync, Publish, Subscribe, File, Outlook, and Exchange
                                    ultraListViewSyncType.Items[SYNC_DO_NOT_SYNC].CheckState = CheckState.Unchecked;
                                    ultraListViewSyncType.Items[SYNC_PUBLISH].CheckState = CheckState.Unchecked;
                                    ultraListViewSyncType.Items[SYNC_SUBSCRIBE].CheckState = CheckState.Unchecked;
                                    ultraListViewSyncType.Items[SYNC_FILE].CheckState = CheckState.Unchecked;
                                    ultraListViewSyncType.Items[SYNC_OUTLOOK].CheckState = CheckState.Unchecked;
                                    ultraListViewSyncType.Items[SYNC_EXCHANGE].CheckState = CheckState.Unchecked;
                                    ultraTabControlSync.Enabled = true;
                                }
                                break;
                            case SYNC_OUTLOOK:
                                break;
                            case SYNC_EXCHANGE:
                                break;
                        }

                        // Only Do Not Sync, Subscribe, and Google while m_enableGoogleSync is true
                        // keep their check. Checking any other type shows the upgrade prompt and
                        // undoes the check.
                        if(e.Item.Key == SYNC_DO_NOT_SYNC ||
                            e.Item.Key == SYNC_SUBSCRIBE ||
                            (e.Item.Key == SYNC_GOOGLE && m_enableGoogleSync))
                        {
                            ultraTabControlSync.Enabled = true;
                        }
                        else
                        {
                            Utilities.MainForm.ShowUpgradeToProForm(this);
                            // Undoing the check raises this event again. With the flag cleared,
                            // only the Share block at the top runs. For example, checking Share
                            // shows its fields, and this revert then hides them again.
                            e.Item.CheckState = CheckState.Unchecked;
                            ultraTabControlSync.Enabled = false;
                        }
                    }
                    else
                    {
                        // disable the settings for this sync type.
                        ultraTabControlSync.Enabled = false;
                    }
                }
                catch(Exception exc)
                {
                    // Errors are shown, and the flag is still restored in finally, so later check
                    // changes are handled normally.
                    ErrorHandler.DisplayError(exc);
                }
                finally
                {
                    // Re-enable events
                    m_processEvents = true;
                }
            }
        }

        /// <summary>
        /// Shows the Google sync-now button only when the computer name typed here equals this
        /// machine's name exactly, case included. While the text editor is hidden, the button's
        /// visibility is left as it is.
        /// </summary>
        void ultraTextEditorGoogleSyncOnComputer_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(ultraTextEditorGoogleSyncOnComputer.Visible)
                {
                    ultraButtonGoogleSyncNow.Visible = (ultraTextEditorGoogleSyncOnComputer.Text == Environment.MachineName);
                }
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        /// <summary>
        /// Opens the categories dialog on this form's category collection. It then rebuilds the
        /// multi-select combo, checking each item whose name appears in the dialog's
        /// semicolon-separated selection.
        /// </summary>
        void ultraComboEditorCategories_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                FormCategories f = new FormCategories(m_categories, ultraComboEditorCategories.Text, true, false);

                f.ShowDialog(this);

                ultraComboEditorCategories.Items.Clear();
                List<ValueListItem> items = new List<ValueListItem>();
                foreach ( Category category in m_categories.CategoryValues )
                {
                    items.Add(new ValueListItem(category));
                }
                ultraComboEditorCategories.Items.AddRange(items.ToArray());
                // SortStyle None keeps the items in the order CategoryValues returns them.
                ultraComboEditorCategories.SortStyle = ValueListSortStyle.None;

                ultraComboEditorCategories.Text = "";
                string[] separators = { ";" };
                List<string> selected = new List<string>();
                // The selection is split on ";" and each part trimmed, so "Work; Home;" gives
                // "Work", "Home" and an empty name. Empty parts are kept because of
                // StringSplitOptions.None.
                foreach(string name in f.SelectedCategories.Split(separators, StringSplitOptions.None))
                {
                    selected.Add(name.Trim());
                }
                foreach ( ValueListItem item in ultraComboEditorCategories.Items )
                {
                    // Matching compares the trimmed names with DataValue.ToString() exactly, case
                    // included. A name with no matching item is ignored.
                    if( selected.Contains(item.DataValue.ToString()) )
                    {
                        item.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }

                // The combo text is set to the dialog's string as the dialog returned it,
                // untrimmed.
                ultraComboEditorCategories.Text = f.SelectedCategories;

                f.Dispose();
            }
            catch(Exception exc)
            {
                ErrorHandler.DisplayError(exc);
            }
        }

        #endregion


        /// <summary>
        /// Releases the form. Detaching the handlers stops the child controls and the synchronizer
        /// from holding delegates that point back at this form. The empty catch lets the rest of
        /// the disposal run even if a detach step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                controlEventActions.SendEmailCancelled -= new EventHandler(controlEventActions_SendEmailCancelled);
                controlEventActions.SendTextMessageCancelled -= new EventHandler(controlEventActions_SendTextMessageCancelled);
                // The synchronizer's progress event is detached as well, which removes its
                // delegate to this form's handler.
                m_synchronizer.CurrentPercentCompleteChangeEvent -= new CalendarSynchronizer.CurrentPercentCompleteChangeEventHandler(synchronizer_CurrentPercentCompleteChangeEvent);
                controlEventActions.RunProgramPreviewCommanded -= new EventHandler( controlEventActions_RunProgramPreviewCommanded );
                controlEventActions.TextMessageSettingsCommanded -= new EventHandler(controlEventActions_TextMessageSettingsCommanded);
                controlEventActions.DesktopAlertPreviewCommanded -= new EventHandler(controlEventActions_DesktopAlertPreviewCommanded);
                controlEventActions.SendEmailCommanded -= new EventHandler(controlEventActions_SendEmailCommanded);
                controlEventActions.EmailSettingsCommanded -= new EventHandler(controlEventActions_EmailSettingsCommanded);
                controlEventActions.PopupReminderPreviewCommanded -= new EventHandler(controlEventActions_PopupReminderPreviewCommanded);
                controlEventActions.SendTextMessageCommanded -= new EventHandler(controlEventActions_SendTextMessageCommanded);
                controlEventActions.VoiceMessageSettingsCommanded -= new EventHandler(controlEventActions_VoiceMessageSettingsCommanded);
                controlEventActions.VoiceReminderPreviewCommanded -= new EventHandler(controlEventActions_VoiceReminderPreviewCommanded);
                controlEventActions.SendVoiceMessageCommanded -= new EventHandler(controlEventActions_SendVoiceMessageCommanded);

                ultraCheckEditorGlobalDefaults.CheckedChanged -= new EventHandler(ultraCheckEditorGlobalDefaults_CheckedChanged);
                ultraComboEditorStartTime.ValueChanged -= new EventHandler(ultraComboEditorStartTime_ValueChanged);
                ultraComboEditorDuration.Validating -= new CancelEventHandler(ultraComboEditorDuration_Validating);
                ultraComboEditorDuration.ValueChanged -= new EventHandler(ultraComboEditorDuration_ValueChanged);
                controlPublishSettings.PublishCommanded -= new EventHandler(controlPublishSettings_PublishCommanded);
                controlSubscribeSettings.SubscribeCommanded -= new EventHandler(controlSubscribeSettings_SubscribeCommanded);
                ultraButtonOutlookSync.Click -= new EventHandler(ultraButtonOutlookSync_Click);
                ultraCheckEditorOldEvents.CheckedChanged -= new EventHandler(ultraCheckEditorOldEvents_CheckedChanged);
                ultraFormattedLinkLabelSyncDirInfo.LinkClicked -= new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(ultraFormattedLinkLabelSyncDirInfo_LinkClicked);
                ultraButtonGoogleSyncNow.Click -= new EventHandler(ultraButtonGoogleSyncNow_Click);
                ultraButtonDelete.Click -= new EventHandler(ultraButtonDelete_Click);
                ultraButtonOK.Click -= new EventHandler(ultraButtonOK_Click);
                ultraButtonCancel.Click -= new EventHandler(ultraButtonCancel_Click);
                ultraTabControl.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(ultraTabControl_SelectedTabChanged);
                ultraButtonHelp.Click -= new EventHandler(ultraButtonHelp_Click);
                ultraTextEditorCalendarName.TextChanged -= new EventHandler(ultraTextEditorCalendarName_TextChanged);
                ultraTextEditorCalendarName.Validating -= new CancelEventHandler(ultraTextEditorCalendarName_Validating);
                ultraTextEditorCalendarName.KeyDown -= new KeyEventHandler(ultraTextEditorCalendarName_KeyDown);
                ultraDesktopAlert.DesktopAlertClosed -= new DesktopAlertClosedHandler(ultraDesktopAlert_DesktopAlertClosed);
                Shown -= new EventHandler(FormCalendarProperties_Shown);
                Resize -= new EventHandler(FormCalendarProperties_Resize);
                KeyDown -= new KeyEventHandler(FormCalendarProperties_KeyDown);

                ultraComboEditorLocation.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorLocation_EditorButtonClick);
                ultraComboEditorRecurrencePattern.ValueChanged -= new EventHandler(ultraComboEditorRecurrencePattern_ValueChanged);
                ultraComboEditorCategories.EditorButtonClick -= new EditorButtonEventHandler(ultraComboEditorCategories_EditorButtonClick);

                // The appointment is disposed here and again checked after the try. The null and
                // Disposed tests let whichever step comes first dispose it and make the other skip
                // it.
                if (m_appointment != null && !m_appointment.Disposed)
                {
                    m_appointment.Dispose();
                }
            }
            catch
            {
            }

            // The saved appearance is disposed outside the try, after the handlers have been
            // detached.
            m_originalAppearance.Dispose();
            if (m_appointment != null && !m_appointment.Disposed)
            {
                m_appointment.Dispose();
            }

            // Designer components are disposed only on an explicit Dispose (disposing is true), as
            // the standard dispose pattern requires.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed last, after everything this class created or subscribed
            // has been released.
            base.Dispose(disposing);
        }

    }
}
