/*
 * Shows a dialog hosting ControlAddExchangeCalendar and seeds it with the mailbox of an Exchange
 * calendar that has already synced, found in Utilities.CalendarInfo. On load, the form searches
 * the calendar owners for the first one whose Exchange sync data has a mailbox name and a positive
 * LastSyncTicks. If no owner qualifies, the form closes itself at once. Help opens from the Help
 * button or F1, and Escape or the Close button closes the dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Pribedex.Applications.Selmezo.Data;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// A dialog allowing the user to add a Microsoft Exchange calendar.
	/// </summary>
	public class FormAddExchangeCalendar : LocalizableForm
	{
		#region Member variables

		private UltraExplorerBarItem m_activeItem = null;

		#endregion

        #region Constructors

		/// <summary>
        /// Initializes a new <see cref="FormAddExchangeCalendar"/> instance.
        /// </summary>
		public FormAddExchangeCalendar(FormMain mainForm)
		{
			// The controls must exist before InitializeStrings writes localized text onto them.
			InitializeComponent();

			InitializeStrings();
		}

		#endregion

		#region Private constants

		const String DIFFERENT_ACCOUNT = "Use a different account...";

		#endregion

		#region Protected methods

		/// <summary>
		/// Initializes all localized strings.
		/// </summary>
		protected override void InitializeStrings()
		{
			// When the string resources are not loaded, the English designer texts stay in place.
			if (SR.IsInitialized)
			{
				ultraButtonHelp.Text				= SR.GetString("HELP");
				ultraButtonClose.Text = SR.GetString("CLOSE");
				this.Text							= SR.GetString("ADD_EXCHANGE_SERVER_CALENDAR");
			}
		}

		#endregion

		#region Control events

		private void ultraButtonHelp_Click(object sender, EventArgs e)
		{
			Utilities.ShowHelp(this, "addexchangecalendar.html");
		}

		private async void FormAddExchangeCalendar_Load(object sender, EventArgs e)
		{
			try
			{
				string strCurrentMailbox = "";

				// Owners are scanned in collection order and the loop breaks at the first match,
				// so if several mailboxes have synced, only the earliest owner's mailbox is used.
				foreach (Infragistics.Win.UltraWinSchedule.Owner owner in Utilities.CalendarInfo.Owners)
				{
					if (owner.Tag is SerializableCalendarData)
					{
						CalendarData calendarData = Utilities.GetCalendarData(owner);

						if (calendarData.ExchangeSync != null &&
							calendarData.ExchangeSync.MailboxName.Length > 0 &&
							calendarData.ExchangeSync.LastSyncTicks > 0)
						{
							strCurrentMailbox = calendarData.ExchangeSync.MailboxName;
							break;
						}
					}
				}

				// An empty name means no calendar has synced with Exchange, so the dialog closes
				// without showing anything.
				if (strCurrentMailbox.Length > 0)
				{
					await controlAddExchangeCalendar.SetCurrentMailbox(strCurrentMailbox);
				}
				else
				{
					this.Close();
					return;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void FormAddExchangeCalendar_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so F1 and Escape reach this handler even
			// while a child control has focus.
			if (e.KeyCode == Keys.F1)
			{
				ultraButtonHelp_Click(sender, null);
				return;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		#endregion

		#region Other events

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Remove any event handlers.
				this.ultraButtonHelp.Click -= new EventHandler(this.ultraButtonHelp_Click);

				// Remove any event handlers.
				this.Load -= new EventHandler(this.FormAddExchangeCalendar_Load);
			}
			catch { }

			if (m_activeItem != null)
				m_activeItem.Dispose();

			// Only an explicit Dispose releases the designer components; a call from the finalizer
			// skips them.
			if (disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Controls

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom;
		private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
		private Infragistics.Win.Misc.UltraButton ultraButtonClose;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private ControlAddExchangeCalendar controlAddExchangeCalendar;

		private void InitializeComponent()
		{
			this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.controlAddExchangeCalendar = new Pribedex.Applications.Selmezo.ControlAddExchangeCalendar();
			this.ultraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).BeginInit();
			this.ultraGroupBoxBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButtonClose
			// 
			this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonClose.Location = new System.Drawing.Point(737, 10);
			this.ultraButtonClose.Name = "ultraButtonClose";
			this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonClose.TabIndex = 1;
			this.ultraButtonClose.Text = "Close";
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBoxMain.Controls.Add(this.controlAddExchangeCalendar);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(834, 445);
			this.ultraGroupBoxMain.TabIndex = 0;
			// 
			// controlAddExchangeCalendar
			// 
			this.controlAddExchangeCalendar.BackColor = System.Drawing.Color.Transparent;
			this.controlAddExchangeCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlAddExchangeCalendar.Location = new System.Drawing.Point(1, 0);
			this.controlAddExchangeCalendar.Name = "controlAddExchangeCalendar";
			this.controlAddExchangeCalendar.Size = new System.Drawing.Size(832, 444);
			this.controlAddExchangeCalendar.TabIndex = 0;
			// 
			// ultraGroupBoxBottom
			// 
			this.ultraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonHelp);
			this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonClose);
			this.ultraGroupBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBoxBottom.Location = new System.Drawing.Point(0, 445);
			this.ultraGroupBoxBottom.Name = "ultraGroupBoxBottom";
			this.ultraGroupBoxBottom.Size = new System.Drawing.Size(834, 48);
			this.ultraGroupBoxBottom.TabIndex = 0;
			// 
			// ultraButtonHelp
			// 
			this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelp.Location = new System.Drawing.Point(12, 10);
			this.ultraButtonHelp.Name = "ultraButtonHelp";
			this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonHelp.TabIndex = 0;
			this.ultraButtonHelp.Text = "Help";
			this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
			// 
			// FormAddExchangeCalendar
			// 
			this.AcceptButton = this.ultraButtonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(834, 493);
			this.Controls.Add(this.ultraGroupBoxMain);
			this.Controls.Add(this.ultraGroupBoxBottom);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(766, 531);
			this.Name = "FormAddExchangeCalendar";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Add Microsoft Exchange Calendar";
			this.Load += new System.EventHandler(this.FormAddExchangeCalendar_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddExchangeCalendar_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).EndInit();
			this.ultraGroupBoxBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
