/*
 * Lets the user pick calendar owners to merge from a source list into a single destination list,
 * and enables the Merge button only for a valid pair of choices. The constructor fills both lists
 * from Utilities.CalendarInfo.Owners, tagging each item with its owner object. The check-state
 * handlers then recompute the button's state from those tags. A static flag keeps the "delete
 * after merging" choice between instances of the form, and an instance flag stops the destination
 * handler from re-entering itself while it unchecks items.
 */
using Infragistics.Win.UltraWinListView;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
	public class FormMergeCalendars : LocalizableForm
	{
		#region Constructors

		public FormMergeCalendars()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Runs after InitializeComponent because it writes to controls created there; if SR is
			// not initialized, the designer's English texts stay.
			this.InitializeStrings();

			// The source list includes locked owners, while the destination list passes false and
			// leaves locked owners out, so a locked calendar can be merged from but never into.
			this.UpdateCalendarList(ultraListViewSourceCalendars, true);
			this.UpdateCalendarList(ultraListViewDestinationCalendar, false);

			// InitializeComponent has already set the box to checked, so this line puts back the
			// value from the last time the form was used in this process; if that value differs,
			// CheckedChanged fires and stores the same value again.
			ultraCheckEditorDeleteCalendars.Checked = m_deleteCalendarsAfterMerging;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Load the strings from the Resources file.
		/// </summary>
		protected override void InitializeStrings()
		{
			// If the resources are initialized.
			if (SR.IsInitialized)
			{
				// Form title.
				this.Text = SR.GetString("MERGE_CALENDARS");

				// Labels.
				this.ultraLabelSource.Text = SR.GetString("MERGE_THESE_CALENDARS_LABEL");
				this.ultraLabelDestination.Text = SR.GetString("MERGE_INTO_DESTINATION_CALENDAR_LABEL");

				// Checkboxes.
				this.ultraCheckEditorDeleteCalendars.Text = SR.GetString("DELETE_CALENDARS_AFTER_MERGING");

				// Buttons.
				this.ultraButtonHelp.Text = SR.GetString("HELP");
				this.ultraButtonMerge.Text = SR.GetString("MERGE");
				this.ultraButtonCancel.Text = SR.GetString("CLOSE");
			}
		}

		/// <summary>
		/// Update the calendar lists.
		/// </summary>
		private void UpdateCalendarList(UltraListView listView, bool includeLockedCalendars)
		{
			// Clear the list.
			listView.Items.Clear();

			// Loop through all of the calendars.
			foreach (var owner in Utilities.CalendarInfo.Owners)
			{
			    // Make sure the calendar isn't null or the owner isn't null.
			    if (owner != null && owner.Name.Length > 0 && owner != Utilities.CalendarInfo.Owners.UnassignedOwner)
				{
					// Make sure we want this calendar and if it's locked, skip it.
					if ((includeLockedCalendars || !owner.Locked))
					{
						// Get the calendar id.
						var calendarId = Utilities.GetCalendarId(owner);

					    // If we actually have the calendar data.
					    if (owner.Tag is SerializableCalendarData)
					    {
					        // Add the item to the list.
					        var item = listView.Items.Add(calendarId, owner.Name);
					        // The owner object stored here is what UpdateMergeButtonEnabled
					        // compares, by reference, to tell whether the source and the
					        // destination are the same calendar.
					        item.Tag = owner;

					        // Set the appearance to match that of the owner calendar.
					        item.Appearance.BackColor = owner.HeaderAppearance.BackColor;
					        // Copying both gradient colours and the gradient style makes the row
					        // look like that owner's calendar header.
					        item.Appearance.BackColor2 = owner.HeaderAppearance.BackColor2;
					        item.Appearance.BackGradientStyle = owner.HeaderAppearance.BackGradientStyle;
					        item.Appearance.ForeColor = owner.HeaderAppearance.ForeColor;

					        // Get the calendar data for this particular calendar.
					        var ownerCalendarData = Utilities.GetCalendarData(owner);

					        // Is the owner's calendar shared?
					        if (Database.Instance.IsSharedCalendar(owner))
					            item.Appearance.Image = Resources.calendar_shared_16x16;
					        else
					        {
					            // If the calendar is published and subscribed.
					            if (ownerCalendarData.Publish != null && ownerCalendarData.Subscribe != null)
					                item.Appearance.Image = Resources.calendar_published_subscribed_16x16;

					                // If the calendar is published.
					            else if (ownerCalendarData.Publish != null)
					                item.Appearance.Image = Resources.calendar_published_16x16;

					                // If the calendar is subscribed.
					            else if (ownerCalendarData.Subscribe != null)
					                item.Appearance.Image = Resources.calendar_subscribed_16x16;

					                // If the calendar has an Outlook sync calendar.
					            else if (ownerCalendarData.OutlookSync != null)
					                item.Appearance.Image = Resources.calendar_outlook_16x16;

					                // If the calendar has an Exchange sync calendar.
					            else if (ownerCalendarData.ExchangeSync != null)
					                item.Appearance.Image = Resources.exchange24;

					                // If the calendar has a Google sync calendar.
					            else if (GoogleCalendar.IsGoogleCalendar(owner))
					                item.Appearance.Image = Resources.calendar_google_16x16;
					            else
					                item.Appearance.Image = Resources.calendar_16x16;
					        }
					    }
					}
				}
			}
		}

		/// <summary>
		/// Update the enabled state of the merge button.
		/// </summary>
		private void UpdateMergeButtonEnabled()
		{
			// Set the flag to disabled to start with.
			var enabled = false;

			// If there is one source calendar checked and one destination calendar checked.
			if (ultraListViewSourceCalendars.CheckedItems.Count == 1 && ultraListViewDestinationCalendar.CheckedItems.Count == 1)
			{
				// Only enable the merge button if we are not mergine a calendar to itself.
				if (ultraListViewSourceCalendars.CheckedItems[0].Tag != ultraListViewDestinationCalendar.CheckedItems[0].Tag)
					enabled = true;
			}
			// If mereg multiple calendars into one destination calendar.
			else if (ultraListViewSourceCalendars.CheckedItems.Count > 1 && ultraListViewDestinationCalendar.CheckedItems.Count == 1)
				enabled = true;

			// Update the buttons enabled state.
			this.ultraButtonMerge.Enabled = enabled;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// When a key is pressed while the form is focused.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormMergeCalendars_KeyDown(object sender, KeyEventArgs e)
		{
			// If they pressed F1.
			if (e.KeyCode == Keys.F1)
				Utilities.ShowHelp(this, "mergecalendars.html");

			// If they pressed Escape.
			else if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		/// <summary>
		/// When the help button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonHelp_Click(object sender, EventArgs e)
		{
			// A failure while opening the help page is shown to the user instead of escaping the
			// click handler.
			try
			{
				Utilities.ShowHelp(this, "mergecalendars.html");
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		/// <summary>
		/// When the state of delete calendars after merging changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCheckEditorDeleteCalendars_CheckedChanged(object sender, EventArgs e)
		{
			// Writing to the static field is what carries the user's choice over to the next
			// instance of this form.
			try
			{
				// Save the user preference for next time.
				m_deleteCalendarsAfterMerging = this.ultraCheckEditorDeleteCalendars.Checked;
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		/// <summary>
		/// When the merge button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonMerge_Click(object sender, EventArgs e)
		{
			// Clicking Merge only hands this form to the main form's ShowUpgradeToProForm; no
			// merging is done in this class.
			try
			{
			    Utilities.MainForm.ShowUpgradeToProForm(this);
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		/// <summary>
		/// When the item check state changes of any item in the list view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraListViewSourceCalendars_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
		{
			// Any check or uncheck in the source list re-evaluates the button. The button needs
			// one destination and at least one source, and when there is exactly one source it
			// must be a different owner from the destination.
			try
			{
				// Update the merge button.
				this.UpdateMergeButtonEnabled();
			}
			catch (Exception exc)
			{
				ErrorHandler.DisplayError(exc);
			}
		}

		/// <summary>
		/// When the item check state changes of the destination calendars list view.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraListViewDestinationCalendar_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
		{
			// Process the event.
			if (m_processEvents)
			{
				// Set the flag.
				m_processEvents = false;

				// Unchecking an item raises ItemCheckStateChanged again on this same list;
				// m_processEvents is false by then, so those nested calls do nothing. This keeps
				// at most one destination checked: for example, checking C while B is checked
				// unchecks B and leaves only C.
				try
				{
					// Loop through all checked items.
					foreach (UltraListViewItem item in this.ultraListViewDestinationCalendar.CheckedItems)
					{
						// If the item is diferent, uncheck it.
						if (item != e.Item)
							item.CheckState = CheckState.Unchecked;
					}

					// Update the merge button.
					this.UpdateMergeButtonEnabled();
				}
				catch (Exception exc)
				{
					// The finally block always resets m_processEvents, even after an error, so the
					// next user click is still handled.
					ErrorHandler.DisplayError(exc);
				}
				finally
				{
					// Reset the flag.
					m_processEvents = true;
				}
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Dispose of the form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Unsubscribing the KeyDown handler may throw during teardown; any exception here is
			// ignored so disposal of the components and the base form still goes ahead.
			try
			{
				// Removed the key event handler.
				KeyDown -= FormMergeCalendars_KeyDown;
			}
			catch {}

			// The components container exists only when the designer created one, hence the null
			// check.
			if (disposing && this.components != null)
				this.components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Private Methods

		#region InitializeComponent

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		/// <summary>
		/// Container for designer-created components; Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraButton ultraButtonMerge;
		private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
		private Infragistics.Win.Misc.UltraLabel ultraLabelSource;
		private Infragistics.Win.Misc.UltraLabel ultraLabelDestination;
		/// <summary>
		/// Multi-select source list with check boxes; its checked items are the calendars to merge.
		/// </summary>
		private Infragistics.Win.UltraWinListView.UltraListView ultraListViewSourceCalendars;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDeleteCalendars;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxMerge;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Destination list; its handler keeps at most one checked item at any time.
		/// </summary>
		private Infragistics.Win.UltraWinListView.UltraListView ultraListViewDestinationCalendar;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var appearance12 = new Infragistics.Win.Appearance();
			var appearance2 = new Infragistics.Win.Appearance();
			var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (FormMergeCalendars));
			var appearance8 = new Infragistics.Win.Appearance();
			ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			ultraLabelSource = new Infragistics.Win.Misc.UltraLabel();
			ultraCheckEditorDeleteCalendars = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			ultraListViewDestinationCalendar = new Infragistics.Win.UltraWinListView.UltraListView();
			ultraListViewSourceCalendars = new Infragistics.Win.UltraWinListView.UltraListView();
			ultraPictureBoxMerge = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			ultraLabelDestination = new Infragistics.Win.Misc.UltraLabel();
			ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
			ultraButtonMerge = new Infragistics.Win.Misc.UltraButton();
			ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize) (ultraGroupBoxMain)).BeginInit();
			ultraGroupBoxMain.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (ultraCheckEditorDeleteCalendars)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (ultraListViewDestinationCalendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (ultraListViewSourceCalendars)).BeginInit();
			SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangle;
			ultraGroupBoxMain.Controls.Add(tableLayoutPanel1);
			ultraGroupBoxMain.Controls.Add(ultraButtonHelp);
			ultraGroupBoxMain.Controls.Add(ultraButtonMerge);
			ultraGroupBoxMain.Controls.Add(ultraButtonCancel);
			ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			ultraGroupBoxMain.Size = new System.Drawing.Size(558, 415);
			ultraGroupBoxMain.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.Controls.Add(ultraLabelSource, 0, 0);
			tableLayoutPanel1.Controls.Add(ultraCheckEditorDeleteCalendars, 0, 2);
			tableLayoutPanel1.Controls.Add(ultraListViewDestinationCalendar, 2, 1);
			tableLayoutPanel1.Controls.Add(ultraListViewSourceCalendars, 0, 1);
			tableLayoutPanel1.Controls.Add(ultraPictureBoxMerge, 1, 1);
			tableLayoutPanel1.Controls.Add(ultraLabelDestination, 2, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Size = new System.Drawing.Size(534, 359);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// ultraLabelSource
			// 
			appearance12.BackColor = System.Drawing.Color.Transparent;
			appearance12.TextVAlignAsString = "Middle";
			ultraLabelSource.Appearance = appearance12;
			ultraLabelSource.AutoSize = true;
			ultraLabelSource.Location = new System.Drawing.Point(3, 3);
			ultraLabelSource.Name = "ultraLabelSource";
			ultraLabelSource.Size = new System.Drawing.Size(122, 14);
			ultraLabelSource.TabIndex = 0;
			ultraLabelSource.Text = "Merge these calendars:";
			// 
			// ultraCheckEditorDeleteCalendars
			// 
			ultraCheckEditorDeleteCalendars.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			ultraCheckEditorDeleteCalendars.Appearance = appearance2;
			ultraCheckEditorDeleteCalendars.AutoSize = true;
			ultraCheckEditorDeleteCalendars.BackColor = System.Drawing.Color.Transparent;
			ultraCheckEditorDeleteCalendars.BackColorInternal = System.Drawing.Color.Transparent;
			ultraCheckEditorDeleteCalendars.Checked = true;
			ultraCheckEditorDeleteCalendars.CheckState = System.Windows.Forms.CheckState.Checked;
			tableLayoutPanel1.SetColumnSpan(ultraCheckEditorDeleteCalendars, 3);
			ultraCheckEditorDeleteCalendars.Location = new System.Drawing.Point(3, 339);
			ultraCheckEditorDeleteCalendars.Name = "ultraCheckEditorDeleteCalendars";
			ultraCheckEditorDeleteCalendars.Size = new System.Drawing.Size(176, 17);
			ultraCheckEditorDeleteCalendars.TabIndex = 2;
			ultraCheckEditorDeleteCalendars.Text = "Delete calendars after merging";
			ultraCheckEditorDeleteCalendars.CheckedChanged += ultraCheckEditorDeleteCalendars_CheckedChanged;
			// 
			// ultraListViewDestinationCalendar
			// 
			ultraListViewDestinationCalendar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ultraListViewDestinationCalendar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraListViewDestinationCalendar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewDestinationCalendar.ItemSettings.HideSelection = false;
			ultraListViewDestinationCalendar.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			ultraListViewDestinationCalendar.Location = new System.Drawing.Point(302, 23);
			ultraListViewDestinationCalendar.MainColumn.Key = "Calendar";
			ultraListViewDestinationCalendar.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
			ultraListViewDestinationCalendar.MainColumn.VisiblePositionInDetailsView = 0;
			ultraListViewDestinationCalendar.Name = "ultraListViewDestinationCalendar";
			ultraListViewDestinationCalendar.Size = new System.Drawing.Size(229, 310);
			ultraListViewDestinationCalendar.TabIndex = 4;
			ultraListViewDestinationCalendar.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			ultraListViewDestinationCalendar.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			ultraListViewDestinationCalendar.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			ultraListViewDestinationCalendar.ViewSettingsDetails.FullRowSelect = true;
			ultraListViewDestinationCalendar.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			ultraListViewDestinationCalendar.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			ultraListViewDestinationCalendar.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
			ultraListViewDestinationCalendar.ViewSettingsList.MultiColumn = false;
			ultraListViewDestinationCalendar.ItemCheckStateChanged += ultraListViewDestinationCalendar_ItemCheckStateChanged;
			// 
			// ultraListViewSourceCalendars
			// 
			ultraListViewSourceCalendars.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ultraListViewSourceCalendars.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ultraListViewSourceCalendars.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSourceCalendars.ItemSettings.HideSelection = false;
			ultraListViewSourceCalendars.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			ultraListViewSourceCalendars.Location = new System.Drawing.Point(3, 23);
			ultraListViewSourceCalendars.MainColumn.Key = "Calendar";
			ultraListViewSourceCalendars.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
			ultraListViewSourceCalendars.MainColumn.VisiblePositionInDetailsView = 0;
			ultraListViewSourceCalendars.Name = "ultraListViewSourceCalendars";
			ultraListViewSourceCalendars.Size = new System.Drawing.Size(229, 310);
			ultraListViewSourceCalendars.TabIndex = 1;
			ultraListViewSourceCalendars.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			ultraListViewSourceCalendars.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			ultraListViewSourceCalendars.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			ultraListViewSourceCalendars.ViewSettingsDetails.FullRowSelect = true;
			ultraListViewSourceCalendars.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			ultraListViewSourceCalendars.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			ultraListViewSourceCalendars.ViewSettingsList.ImageSize = new System.Drawing.Size(24, 24);
			ultraListViewSourceCalendars.ViewSettingsList.MultiColumn = false;
			ultraListViewSourceCalendars.ItemCheckStateChanged += ultraListViewSourceCalendars_ItemCheckStateChanged;
			// 
			// ultraPictureBoxMerge
			// 
			ultraPictureBoxMerge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			ultraPictureBoxMerge.BackColor = System.Drawing.Color.Transparent;
			ultraPictureBoxMerge.BorderShadowColor = System.Drawing.Color.Empty;
			ultraPictureBoxMerge.Image = ((object)(componentResourceManager.GetObject("ultraPictureBoxMerge.Image")));
			ultraPictureBoxMerge.Location = new System.Drawing.Point(235, 20);
			ultraPictureBoxMerge.Margin = new System.Windows.Forms.Padding(0);
			ultraPictureBoxMerge.Name = "ultraPictureBoxMerge";
			ultraPictureBoxMerge.Size = new System.Drawing.Size(64, 316);
			ultraPictureBoxMerge.TabIndex = 2;
			// 
			// ultraLabelDestination
			// 
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.TextVAlignAsString = "Middle";
			ultraLabelDestination.Appearance = appearance8;
			ultraLabelDestination.AutoSize = true;
			ultraLabelDestination.Location = new System.Drawing.Point(302, 3);
			ultraLabelDestination.Name = "ultraLabelDestination";
			ultraLabelDestination.Size = new System.Drawing.Size(165, 14);
			ultraLabelDestination.TabIndex = 3;
			ultraLabelDestination.Text = "Merge into destination calendar:";
			// 
			// ultraButtonHelp
			// 
			ultraButtonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			ultraButtonHelp.Location = new System.Drawing.Point(12, 377);
			ultraButtonHelp.Name = "ultraButtonHelp";
			ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
			ultraButtonHelp.TabIndex = 1;
			ultraButtonHelp.Text = "Help";
			ultraButtonHelp.Click += ultraButtonHelp_Click;
			// 
			// ultraButtonMerge
			// 
			ultraButtonMerge.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			ultraButtonMerge.Enabled = false;
			ultraButtonMerge.Location = new System.Drawing.Point(370, 377);
			ultraButtonMerge.MinimumSize = new System.Drawing.Size(0, 26);
			ultraButtonMerge.Name = "ultraButtonMerge";
			ultraButtonMerge.Size = new System.Drawing.Size(85, 26);
			ultraButtonMerge.TabIndex = 2;
			ultraButtonMerge.Text = "Merge";
			ultraButtonMerge.Click += ultraButtonMerge_Click;
			// 
			// ultraButtonCancel
			// 
			ultraButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			ultraButtonCancel.Location = new System.Drawing.Point(461, 377);
			ultraButtonCancel.Name = "ultraButtonCancel";
			ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			ultraButtonCancel.TabIndex = 3;
			ultraButtonCancel.Text = "Close";
			// 
			// FormMergeCalendars
			// 
			AcceptButton = ultraButtonMerge;
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(558, 415);
			Controls.Add(ultraGroupBoxMain);
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormMergeCalendars";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "Merge Calendars";
			KeyDown += FormMergeCalendars_KeyDown;
			((System.ComponentModel.ISupportInitialize) (ultraGroupBoxMain)).EndInit();
			ultraGroupBoxMain.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (ultraCheckEditorDeleteCalendars)).EndInit();
			((System.ComponentModel.ISupportInitialize) (ultraListViewDestinationCalendar)).EndInit();
			((System.ComponentModel.ISupportInitialize) (ultraListViewSourceCalendars)).EndInit();
			ResumeLayout(false);
		}

		#endregion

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
		/// Static, so it is shared by every instance of the form and starts as true, the same as
		/// the designer's default for the check box.
		/// </summary>
		private static bool m_deleteCalendarsAfterMerging = true;
		/// <summary>
		/// True while the destination handler may run; it is false only while that handler is
		/// unchecking other items.
		/// </summary>
		private bool m_processEvents = true;

		#endregion
	}
}
