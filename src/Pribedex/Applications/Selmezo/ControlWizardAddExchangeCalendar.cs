/*
 * Presents a wizard step that asks whether to sync calendars with a Microsoft Exchange server,
 * using a two-choice option set above an Exchange setup panel. On construction it preselects
 * "sync" when any owner's calendar data records a mailbox name and a previous sync. Choosing
 * "sync" finds the first such mailbox, passes it to the embedded ControlAddExchangeCalendar and
 * shows that panel. Choosing "don't sync" hides the panel. Labels come from SR resources when they
 * are loaded; otherwise the designer's English text stays.
 */
namespace Pribedex.Applications.Selmezo
{
    #region Using

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
    using Pribedex.Applications.Selmezo.Data;

    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.Misc;

    #endregion //Using
    public class ControlWizardAddExchangeCalendar : Pribedex.Applications.Selmezo.LocalizableControl
    {
        #region Private Variables
        // MemberVariables
        //
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInfo1;
        /// <summary>
        /// Index 0 means "don't sync" and index 1 means "sync", following the order the items are
        /// added in InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetYesNo;
        /// <summary>
        /// Starts hidden and is shown only while index 1 is checked.
        /// </summary>
        private Pribedex.Applications.Selmezo.ControlAddExchangeCalendar controlAddExchangeCalendar;

        #endregion //Member Variables
        #region Construction
        // Constructor
        /// <summary>
        /// Initializes the Exchange wizard control
        /// </summary>
        public ControlWizardAddExchangeCalendar()
        {

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Runs after InitializeComponent, because it writes to the label and option items that
            // InitializeComponent creates.
            InitializeStrings();

            // Get currently synced mailboxes

            if (Utilities.CalendarInfo != null)
            {
                foreach (Owner o in Utilities.CalendarInfo.Owners)
                {
                    // Only owners whose Tag is SerializableCalendarData are examined, since those
                    // are the ones passed to GetCalendarData.
                    if (o.Tag is SerializableCalendarData)
                    {
                        CalendarData cd = Utilities.GetCalendarData(o);
                        // An owner counts as already synced only when all three hold: it has
                        // ExchangeSync data, a non-empty mailbox name and LastSyncTicks above
                        // zero.
                        if (cd.ExchangeSync != null && cd.ExchangeSync.MailboxName.Length > 0 && cd.ExchangeSync.LastSyncTicks > 0)
                        {
                            // The ValueChanged handler is attached in InitializeComponent, so it
                            // is already in place when this assignment runs.
                            ultraOptionSetYesNo.CheckedIndex = 1;
                        }
                    }
                }
            }


        }
        protected override void InitializeStrings()
        {
            // If the resources are not ready, the designer's English text is kept.
            if (SR.IsInitialized)
            {
                ultraLabelInfo1.Text = SR.GetString("WOULD_YOU_LIKE_SELMEZO_TO_SYNC_WITH_EXCHANGE");
                ultraOptionSetYesNo.Items[0].DisplayText = SR.GetString("DONT_SYNC_WITH_MICROSOFT_EXCHANGE");
                ultraOptionSetYesNo.Items[1].DisplayText = SR.GetString("SYNC_WITH_MICROSOFT_EXCHANGE");
            }
        }
        /// <summary>
        /// Because this handler is async void, its exceptions are caught here rather than by the
        /// caller.
        /// </summary>
        private async void ultraOptionSetYesNo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool show = false;
                if (ultraOptionSetYesNo.CheckedIndex == 1)
                {
                    string currentMailbox = "";

                    // Uses the same three-part test as the constructor. The break keeps the first
                    // matching owner, so with two synced owners only the first mailbox is shown.
                    foreach (Owner o in Utilities.CalendarInfo.Owners)
                    {
                        if (o.Tag is SerializableCalendarData)
                        {
                            CalendarData cd = Utilities.GetCalendarData(o);
                            if (cd.ExchangeSync != null && cd.ExchangeSync.MailboxName.Length > 0 && cd.ExchangeSync.LastSyncTicks > 0)
                            {
                                currentMailbox = cd.ExchangeSync.MailboxName;
                                break;
                            }
                        }
                    }

                    // With no owner that has a mailbox name and a previous sync, "yes" shows the
                    // panel with nothing preselected, so a new mailbox can be set up.
                    if (currentMailbox.Length > 0)
                    {
                        await controlAddExchangeCalendar.SetCurrentMailbox(currentMailbox);
                    }
                    show = true;
                }

                // Runs for both choices, so selecting index 0 hides the panel.
                controlAddExchangeCalendar.Visible = show;
            }
            catch (Exception ex)
            {
                // After the error is reported, the choice falls back to "don't sync".
                ErrorHandler.DisplayError(ex);
                ultraOptionSetYesNo.CheckedIndex = 0;
            }
        }
                

        #endregion //Construction
        #region Destruction
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches the handler before disposal. Any exception this throws is swallowed so
                // that disposal still goes ahead.
                ultraOptionSetYesNo.ValueChanged -= new System.EventHandler(ultraOptionSetYesNo_ValueChanged);

            }
            catch { }
			if( disposing )
			{
			        if(components != null)
          				components.Dispose();
			}
			// Called in every case, so the base control releases its own resources.
			base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSetYesNo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.controlAddExchangeCalendar = new Pribedex.Applications.Selmezo.ControlAddExchangeCalendar();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetYesNo)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelInfo1
            // 
            this.ultraLabelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabelInfo1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabelInfo1.Name = "ultraLabelInfo1";
            this.ultraLabelInfo1.Padding = new System.Drawing.Size(10, 5);
            this.ultraLabelInfo1.Size = new System.Drawing.Size(742, 47);
            this.ultraLabelInfo1.TabIndex = 1;
            this.ultraLabelInfo1.Text = "Would you like SelmeZo to sync with calendars on a Microsoft Exchange Server? Y" +
    "ou can enable this later by using the \'Add Exchange Calendar\' command on the Fil" +
    "e menu.";
            // 
            // ultraOptionSetYesNo
            // 
            this.ultraOptionSetYesNo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted2;
            this.ultraOptionSetYesNo.CheckedIndex = 0;
            valueListItem1.DataValue = "Don\'t sync with Microsoft Exchange";
            valueListItem2.DataValue = "Sync with Microsoft Exchange...";
            valueListItem2.DisplayText = "";
            this.ultraOptionSetYesNo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSetYesNo.ItemSpacingVertical = 7;
            this.ultraOptionSetYesNo.Location = new System.Drawing.Point(17, 50);
            this.ultraOptionSetYesNo.Name = "ultraOptionSetYesNo";
            this.ultraOptionSetYesNo.Size = new System.Drawing.Size(574, 42);
            this.ultraOptionSetYesNo.TabIndex = 2;
            this.ultraOptionSetYesNo.Text = "Don\'t sync with Microsoft Exchange";
            this.ultraOptionSetYesNo.ValueChanged += new System.EventHandler(this.ultraOptionSetYesNo_ValueChanged);
            // 
            // controlAddExchangeCalendar
            // 
            this.controlAddExchangeCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlAddExchangeCalendar.BackColor = System.Drawing.Color.Transparent;
            this.controlAddExchangeCalendar.Location = new System.Drawing.Point(17, 98);
            this.controlAddExchangeCalendar.Name = "controlAddExchangeCalendar";
            this.controlAddExchangeCalendar.Size = new System.Drawing.Size(722, 331);
            this.controlAddExchangeCalendar.TabIndex = 3;
            this.controlAddExchangeCalendar.Visible = false;
            // 
            // ControlWizardAddExchangeCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlAddExchangeCalendar);
            this.Controls.Add(this.ultraOptionSetYesNo);
            this.Controls.Add(this.ultraLabelInfo1);
            this.MinimumSize = new System.Drawing.Size(742, 441);
            this.Name = "ControlWizardAddExchangeCalendar";
            this.Size = new System.Drawing.Size(742, 441);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetYesNo)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion //Destruction
    }
}
