/*
 * Shows a dialog where the user picks calendars and a cutoff date for archiving old items. The
 * constructor builds the controls, applies localized texts, restores the last cutoff date and
 * fills the list with one checkable, colour-coded row per eligible calendar. Check-state changes
 * decide whether Archive is enabled, and clicks on a row's text or icon toggle its check box. The
 * cutoff lives in a static field, so every instance in one run shares it. Archive leads to the
 * main form's upgrade prompt. Help opens from the button or F1, and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;
using AppearanceData = Pribedex.Applications.Selmezo.Data.AppearanceData;
using Pribedex.Applications.Selmezo.Properties;
using System.Windows.Forms.VisualStyles;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Dialog for archiving old calendar data.
    /// </summary>
    public class FormArchiveOldData : LocalizableForm
    {
        private const string IMAGE_SHARED = "Shared";
        private const string IMAGE_SUBSCRIBED_AND_PUBLISHED = "Subscribed_Published";
        private const string IMAGE_PUBLISHED = "Published";
        private const string IMAGE_SUBSCRIBED = "Subscribed";
        private const string IMAGE_OUTLOOK = "Outlook";
        private const string IMAGE_EXCHANGE = "Exchange";
        private const string IMAGE_GOOGLE = "Google";
        private const string IMAGE_GOOGLE_TASKS = "Google_Tasks";
        private const string IMAGE_SHARED_TASKS = "Shared_Tasks";
        private const string IMAGE_SHARED_NOTES = "Shared_Notes";
        private const string IMAGE_NORMAL = "Normal";

        /// <summary>
        /// Disposed in Dispose when disposing is true. The null check there covers the case where
        /// no container was ever created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonArchive;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
        private UltraListView ultraListViewCalendars;
        private static Boolean m_deleteCalendarsAfterMerging = true;

        /// <summary>
        /// Static, so the chosen cutoff carries over to the next time this dialog is opened during
        /// the same run. It defaults to one year before the day the type is first used.
        /// </summary>
        private static DateTime m_cuttoffDate = DateTime.Today.AddYears(-1);

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelArchiveOlder;
        private Infragistics.Win.Misc.UltraLabel ultraLabelRestore;
        private ControlCalendarCombo ultraCalendarComboDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormArchiveOldData"/> class.
        /// </summary>
        public FormArchiveOldData()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
            // Must come after InitializeComponent, because it writes into controls that the
            // designer code creates. Called earlier, it would find those fields still null.
            this.InitializeStrings();
            // Setting the value here raises ValueChanged, which stores the same date back into the
            // static field.
            this.ultraCalendarComboDate.Value = m_cuttoffDate;
            // The list is filled after the strings are set, so the column header text is already
            // in place when the rows are added.
            this.UpdateCalendarList(this.ultraListViewCalendars);
        }

        /// <summary>
        /// When the string resources are not initialized, the texts set by the designer stay in
        /// place.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                // Each text replaces the English default that the designer set, so a missing
                // resource key shows whatever SR.GetString returns for it rather than the designer
                // text.
                this.Text = SR.GetString("ARCHIVE_OLD_DATA");

                this.ultraLabelInfo.Text = SR.GetString("SELMEZOS_PERFORMANCE_CAN_BE_SIGNIFICANTLY_IMPROVED_BY_ARCHIVING");
                this.ultraLabelArchiveOlder.Text = SR.GetString("ARCHIVE_ITEMS_OLDER_THAN_LABEL");
                this.ultraListViewCalendars.MainColumn.Text = SR.GetString("SELECT_THE_CALENDARS_TO_ARCHIVE_LABEL");
                this.ultraLabelRestore.Text = SR.GetString("PREVIOUSLY_ARCHIVED_DATA_CAN_BE_RESTORED");

                this.ultraButtonArchive.Text = SR.GetString("ARCHIVE");
                this.ultraButtonHelp.Text = SR.GetString("HELP");
                this.ultraButtonCancel.Text = SR.GetString("CLOSE");
            }
        }

        /// <summary>
        /// Takes the list view as a parameter but is only called with ultraListViewCalendars.
        /// Display order is not insertion order, because the designer sets the main column to sort
        /// ascending by calendar name.
        /// </summary>
        private void UpdateCalendarList(UltraListView listView)
        {
            // Clearing first means a second call rebuilds the list. Without it, re-adding a
            // calendar id already used as a key would collide.
            listView.Items.Clear();

            // Each owner passes up to four gates in turn: not the unassigned owner, non-null with
            // a non-empty name, not locked, and a SerializableCalendarData tag. Only owners
            // passing all four get a row.
            foreach (Owner owner in Utilities.CalendarInfo.Owners)
            {
                // Owners includes a placeholder unassigned owner and may hold null or unnamed
                // entries; only real, named calendars are listed. The identity check runs before
                // the null check, so a null owner reaches the comparison but is rejected before
                // its Name is read.
                if ((owner != Utilities.CalendarInfo.Owners.UnassignedOwner) && (null != owner) && (0 < owner.Name.Length))
                {

                    // Locked calendars are left out of the list entirely, so they can never be
                    // checked for archiving.
                    if (owner.Locked)
                        continue;

                    UltraListViewItem item;
                    string calendarId = Utilities.GetCalendarId(owner);

                    // Only owners whose Tag holds SerializableCalendarData get a row; any other
                    // owner is skipped without notice.
                    if (owner.Tag is SerializableCalendarData)
                    {
                        // The calendar id is the item key, so each owner gets one row, and a
                        // duplicate id would collide in the Items collection.
                        item = listView.Items.Add(calendarId, owner.Name);
                        // Storing the Owner on the row lets later code map a checked row back to
                        // its calendar without a lookup by key.
                        item.Tag = owner;

                        // add desired colors

                        item.Appearance.BackColor = owner.HeaderAppearance.BackColor;
                        // The header colours, gradient included, are copied so each row looks like
                        // that calendar's header elsewhere in the application.
                        item.Appearance.BackColor2 = owner.HeaderAppearance.BackColor2;
                        item.Appearance.BackGradientStyle = owner.HeaderAppearance.BackGradientStyle;
                        item.Appearance.ForeColor = owner.HeaderAppearance.ForeColor;

                        // Every listed calendar starts checked, so the Archive button can be
                        // enabled as soon as the list has at least one row.
                        item.CheckState = CheckState.Checked;

                        // The returned data is only read when the calendar is not shared, because
                        // the shared test comes first below.
                        CalendarData calendarData = Utilities.GetCalendarData(owner);

                        // The icon is chosen by the first matching test, so the order sets
                        // priority: a shared calendar shows the shared icon even when it is also
                        // published or synced, and publish together with subscribe is tested
                        // before either one alone.
                        if (Database.Instance.IsSharedCalendar(owner))
                        {
                            item.Appearance.Image = Properties.Resources.calendar_shared_16x16;
                        }
                        else if (null != calendarData.Publish && null != calendarData.Subscribe)
                        {
                            item.Appearance.Image = Properties.Resources.calendar_published_subscribed_16x16;
                        }
                        else if (null != calendarData.Publish)
                        {
                            item.Appearance.Image = Properties.Resources.calendar_published_16x16;
                        }
                        else if (null != calendarData.Subscribe)
                        {
                            item.Appearance.Image = Properties.Resources.calendar_subscribed_16x16;
                        }
                        else if (null != calendarData.OutlookSync)
                        {
                            item.Appearance.Image = Properties.Resources.calendar_outlook_16x16;
                        }
                        else if (null != calendarData.ExchangeSync)
                        {
                            // Unlike the other 16x16 icons this resource is named for 24 pixels.
                            // The designer sets the list's ImageSize to 24x24 in both Details and
                            // List views, so every icon is drawn at that size.
                            item.Appearance.Image = Properties.Resources.exchange24;
                        }
                        else if (GoogleCalendar.IsGoogleCalendar(owner))
                        {
                            item.Appearance.Image = Properties.Resources.calendar_google_16x16;
                        }
                        else
                        {
                            item.Appearance.Image = Properties.Resources.calendar_16x16;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer creates Archive disabled. This method is the only place here that enables
        /// it, and it runs from the check-state handler.
        /// </summary>
        private void UpdateArchiveButtonEnabled()
        {
            // Archive is allowed only while at least one calendar is checked; with none checked,
            // or with an empty list, it stays disabled.
            this.ultraButtonArchive.Enabled = 0 < this.ultraListViewCalendars.CheckedItems.Count;
        }

        /// <summary>
        /// The form sets KeyPreview, so F1 and Escape reach this handler even while the list or
        /// date combo has focus. Every other key is left alone.
        /// </summary>
        private void FormMergeCalendars_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.F1 == e.KeyCode)
                Utilities.ShowHelp(this, "archiveolddata.html");
            else if (Keys.Escape == e.KeyCode)
                this.Close();
        }

        /// <summary>
        /// Opens the same help page as F1. Failures are shown through ErrorHandler instead of
        /// escaping the click.
        /// </summary>
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.ShowHelp(this, "archiveolddata.html");
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// No archiving happens here; pressing Archive only offers the upgrade to the paid edition.
        /// </summary>
        private async void ultraButtonArchive_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is passed as owner so the upgrade form opens in front of it. This
                // dialog stays open afterwards.
                Utilities.MainForm.ShowUpgradeToProForm(this);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs once per item whose check state changes, including toggles made by the MouseDown
        /// handler below. The button state therefore always follows the current checked count, for
        /// example 3 checked gives enabled and 0 gives disabled.
        /// </summary>
        private void ultraListViewCalendars_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                this.UpdateArchiveButtonEnabled();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        

        /// <summary>
        /// The designer sets Value to an empty string before it attaches this handler, so that
        /// assignment never reaches the DateTime cast here. The first call comes from the
        /// constructor.
        /// </summary>
        private void ultraCalendarComboDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Assumes the combo always holds a DateTime; any other value lands in the catch
                // block and the previous cutoff is kept.
                m_cuttoffDate = (DateTime)this.ultraCalendarComboDate.Value;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The selection colours follow the first selected item, so a highlighted row keeps that
        /// calendar's own colours.
        /// </summary>
        private void ultraListViewCalendars_ItemSelectionChanging(object sender, ItemSelectionChangingEventArgs e)
        {
            try
            {
                // With an empty new selection the previous SelectedAppearance stays in place. With
                // Extended selection several rows can be selected, but all of them take the first
                // row's colours.
                if (0 < e.SelectedItems.Count)
                {
                    ultraListViewCalendars.ItemSettings.SelectedAppearance
                        = e.SelectedItems[0].Appearance;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// A click on the item text, image or editor area flips its check box, so the user need not
        /// hit the box itself. The handler sees only those three element types, which leaves clicks
        /// on the check box to the list view's own handling and keeps them from flipping twice.
        /// </summary>
        private void ultraListViewCalendars_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs coordinates are relative to the list view, which is what
                // ElementFromPoint on its UIElement expects.
                Point point = new Point(e.X, e.Y);

                // The cast relies on this handler being attached only to ultraListViewCalendars.
                Infragistics.Win.UIElement element = ((UltraListView)sender).UIElement.ElementFromPoint(point);

                if (element is Infragistics.Win.EditorWithTextDisplayTextUIElement
                    || element is UltraListViewImageUIElement
                    || element is UltraListViewItemEditorAreaUIElement
                    )
                {
                    // GetContext walks up from the hit element to its owning item. Null means the
                    // click was not inside an item, and nothing changes.
                    UltraListViewItem item = element.GetContext(typeof(UltraListViewItem)) as UltraListViewItem;

                    if (null != item)
                    {
                        // Any state other than Checked, including Indeterminate, becomes Checked.
                        // The change raises ItemCheckStateChanged, which updates the Archive
                        // button.
                        if (item.CheckState == CheckState.Checked)
                            item.CheckState = CheckState.Unchecked;
                        else
                            item.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The KeyDown handler is detached before the components are disposed, and any
                // error while detaching is ignored so that disposal still completes.
                this.KeyDown -= new KeyEventHandler(this.FormMergeCalendars_KeyDown);
            }
            catch
            {
            }

            // When called with false, as from a finalizer, only the base class runs and the
            // component container is left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // this will call Component.Dispose()
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton16 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraButtonArchive = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraCalendarComboDate = new Pribedex.Applications.Selmezo.ControlCalendarCombo();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelArchiveOlder = new Infragistics.Win.Misc.UltraLabel();
            this.ultraListViewCalendars = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabelRestore = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCalendars)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonArchive
            // 
            this.ultraButtonArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonArchive.Enabled = false;
            this.ultraButtonArchive.Location = new System.Drawing.Point(263, 377);
            this.ultraButtonArchive.MinimumSize = new System.Drawing.Size(0, 26);
            this.ultraButtonArchive.Name = "ultraButtonArchive";
            this.ultraButtonArchive.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonArchive.TabIndex = 2;
            this.ultraButtonArchive.Text = "Archive";
            this.ultraButtonArchive.Click += new System.EventHandler(this.ultraButtonArchive_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraGroupBoxMain.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonArchive);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(451, 415);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ultraCalendarComboDate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabelInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabelArchiveOlder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraListViewCalendars, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabelRestore, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(427, 337);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // ultraCalendarComboDate
            // 
            this.ultraCalendarComboDate.DateButtons.Add(dateButton16);
            this.ultraCalendarComboDate.Location = new System.Drawing.Point(138, 51);
            this.ultraCalendarComboDate.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboDate.Name = "ultraCalendarComboDate";
            this.ultraCalendarComboDate.NonAutoSizeHeight = 21;
            this.ultraCalendarComboDate.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboDate.TabIndex = 2;
            this.ultraCalendarComboDate.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboDate.Value = "";
            this.ultraCalendarComboDate.ValueChanged += new System.EventHandler(this.ultraCalendarComboDate_ValueChanged);
            // 
            // ultraLabelInfo
            // 
            this.ultraLabelInfo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabelInfo.Appearance = appearance3;
            this.tableLayoutPanel1.SetColumnSpan(this.ultraLabelInfo, 2);
            this.ultraLabelInfo.Location = new System.Drawing.Point(3, 3);
            this.ultraLabelInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.ultraLabelInfo.Name = "ultraLabelInfo";
            this.ultraLabelInfo.Size = new System.Drawing.Size(421, 33);
            this.ultraLabelInfo.TabIndex = 0;
            this.ultraLabelInfo.Text = "SelmeZo\'s performance can be significantly improved by archiving old data that" +
    " is no longer required. ";
            // 
            // ultraLabelArchiveOlder
            // 
            this.ultraLabelArchiveOlder.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabelArchiveOlder.Appearance = appearance4;
            this.ultraLabelArchiveOlder.AutoSize = true;
            this.ultraLabelArchiveOlder.Location = new System.Drawing.Point(3, 51);
            this.ultraLabelArchiveOlder.Name = "ultraLabelArchiveOlder";
            this.ultraLabelArchiveOlder.Size = new System.Drawing.Size(129, 21);
            this.ultraLabelArchiveOlder.TabIndex = 1;
            this.ultraLabelArchiveOlder.Text = "Archive items older than:";
            // 
            // ultraListViewCalendars
            // 
            this.ultraListViewCalendars.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tableLayoutPanel1.SetColumnSpan(this.ultraListViewCalendars, 2);
            this.ultraListViewCalendars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListViewCalendars.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewCalendars.ItemSettings.HideSelection = false;
            this.ultraListViewCalendars.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.ultraListViewCalendars.Location = new System.Drawing.Point(3, 78);
            this.ultraListViewCalendars.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.ultraListViewCalendars.MainColumn.Key = "Calendar";
            this.ultraListViewCalendars.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ultraListViewCalendars.MainColumn.Text = "Select the calendars to archive:";
            this.ultraListViewCalendars.MainColumn.VisiblePositionInDetailsView = 0;
            this.ultraListViewCalendars.Name = "ultraListViewCalendars";
            this.ultraListViewCalendars.Size = new System.Drawing.Size(421, 202);
            this.ultraListViewCalendars.TabIndex = 1;
            this.ultraListViewCalendars.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewCalendars.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewCalendars.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewCalendars.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewCalendars.ViewSettingsDetails.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraListViewCalendars.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewCalendars.ViewSettingsList.ColumnWidth = 10000;
            this.ultraListViewCalendars.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraListViewCalendars.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewCalendars_ItemCheckStateChanged);
            this.ultraListViewCalendars.ItemSelectionChanging += new Infragistics.Win.UltraWinListView.ItemSelectionChangingEventHandler(this.ultraListViewCalendars_ItemSelectionChanging);
            this.ultraListViewCalendars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraListViewCalendars_MouseDown);
            // 
            // ultraLabelRestore
            // 
            this.ultraLabelRestore.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabelRestore.Appearance = appearance5;
            this.tableLayoutPanel1.SetColumnSpan(this.ultraLabelRestore, 2);
            this.ultraLabelRestore.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraLabelRestore.Location = new System.Drawing.Point(3, 295);
            this.ultraLabelRestore.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.ultraLabelRestore.Name = "ultraLabelRestore";
            this.ultraLabelRestore.Size = new System.Drawing.Size(421, 39);
            this.ultraLabelRestore.TabIndex = 10;
            this.ultraLabelRestore.Text = "Previously archived data can be restored by extracting the archive file and using" +
    " the \'Import Events\' command.";
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 377);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 1;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(354, 377);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 3;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // FormArchiveOldData
            // 
            this.AcceptButton = this.ultraButtonArchive;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(451, 415);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(467, 454);
            this.Name = "FormArchiveOldData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Archive Old Data";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMergeCalendars_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewCalendars)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
