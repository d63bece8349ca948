/*
 * Runs a two-page wizard dialog that writes the notes of one note calendar to a CSV or iCalendar
 * file. The constructor fills the calendar combo from the main form's calendar owners and sets the
 * default destination. Changing the destination swaps the hint text. Next asks for a file name,
 * calls ExportNotes and moves to the Finished page, where the written notes are listed.
 * ExportNotes is static and reads Utilities.MainForm.CalendarInfo, so it depends on that shared
 * calendar state rather than on the form. The handlers find tabs and options by the Key and
 * DataValue strings set in InitializeComponent, so those strings tie the code to the layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Google.Apis.Calendar.v3.Data;
using Pribedex.Applications.Selmezo.Data;
using System.IO;
using Infragistics.Win.UltraWinSchedule;


namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Form for exporting notes.
	/// </summary>
	public class FormNoteExport : LocalizableForm
	{		
		#region Private Variables/Properties
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Wizard-style tab control with two tabs. The tab keyed "Import From" holds
		/// ultraTabPageControl1, the destination page, and the tab keyed "Finished" holds
		/// ultraTabPageControl5, the result page.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlWizard;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.Misc.UltraLabel ultraLabelExportTo;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetExportTo;
		private Infragistics.Win.Misc.UltraButton ultraButtonNext1;
		private Infragistics.Win.Misc.UltraButton ultraButtonHelp1;
		private Infragistics.Win.Misc.UltraButton ultraButtonClose1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxImport;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		/// <summary>
		/// Shows the text returned by ExportNotes on the Finished page.
		/// </summary>
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelResults;
		private UltraLabel ultraLabelCalendarICS;
		/// <summary>
		/// Each item's DataValue is an Owner, so the Next handler can cast Value back to Owner; it
		/// gets null when nothing is selected.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorCalendar;
		#endregion


		
		#region Constructor/Destructor
		/// <summary>
		/// Public Constructor.
		/// </summary>
		public FormNoteExport(string defaultCalendarName)
		{
			// InitializeComponent must run first, because InitializeStrings and the combo filling
			// below use controls it creates.
			InitializeComponent();

            // Strings are set before CheckedIndex on purpose: setting CheckedIndex raises
            // ValueChanged, which replaces the generic text from InitializeStrings with the hint
            // for CSV.
            InitializeStrings();
			
			// Make CSV file the default export destination.
			//
			this.ultraOptionSetExportTo.CheckedIndex = 0;

            // Only owners whose Tag is SerializableNoteCalendarData end up in the combo, so only
            // note calendars can be picked.
            UltraCalendarInfo ultraCalendarInfo = Utilities.MainForm.CalendarInfo;

            foreach (Owner owner in ultraCalendarInfo.Owners) {

                // An exception for one owner is caught here, so the remaining owners are still
                // listed.
                try {

                    // The unassigned owner and unnamed owners are skipped because they cannot be
                    // shown or matched by name.
                    if (owner == null || owner == ultraCalendarInfo.Owners.UnassignedOwner || owner.Name.Length == 0 ||
                        !(owner.Tag is SerializableNoteCalendarData))
                        continue;

                    // The item's DataValue is the Owner itself and its text is the name. If no
                    // name equals defaultCalendarName, nothing is selected. If several do, the
                    // last one wins.
                    ValueListItem valueListItem = this.ultraComboEditorCalendar.Items.Add(owner, owner.Name);
                    // For example, with defaultCalendarName "Work" and note calendars "Home" and
                    // "Work", only the "Work" item ends up selected.
                    if (owner.Name == defaultCalendarName)
                        this.ultraComboEditorCalendar.SelectedItem = valueListItem;
                }
                catch (Exception exc) {}
            }
		}


		/// <summary>
		/// Sets the strings.
		/// </summary>
		protected override void InitializeStrings()
		{
            // If the string resources are not ready, the English designer texts stay in place.
            if (!SR.IsInitialized)
                return;
                        
            this.ultraLabelCalendarICS.Text = SR.GetString("EXPORT_CALENDAR_LABEL");

			this.ultraLabelExportTo.Text = SR.GetString("EXPORT_NOTES_TO");

            // Indexes 0 to 3 follow the AddRange order in InitializeComponent: CSV, Outlook,
            // Excel, ICS. Reordering the items there changes which label gets which text.
            this.ultraOptionSetExportTo.Items[0].DisplayText = SR.GetString("CSV_FILE");
            this.ultraOptionSetExportTo.Items[1].DisplayText = SR.GetString("MICROSOFT_OUTLOOK");
            this.ultraOptionSetExportTo.Items[2].DisplayText = SR.GetString("MICROSOFT_EXCEL");
            this.ultraOptionSetExportTo.Items[3].DisplayText = SR.GetString("ICALENDAR_ICS_FILE");
            
            // This generic text is shown until ValueChanged sets a hint for a destination.
            this.ultraLabelInfo.Text = SR.GetString("EXPORT_NOTES_TO");

            this.ultraButtonClose1.Text = SR.GetString("CLOSE");
            // " >" is appended after the localized word so the button keeps the arrow shown in the
            // designer text "Next >".
            this.ultraButtonNext1.Text  = SR.GetString("NEXT") + " >";
            this.ultraButtonHelp1.Text  = SR.GetString("HELP");

            // ultraButton2 and ultraButton4 are the Close and Help buttons of the Finished page.
            this.ultraButton2.Text  = SR.GetString("CLOSE");
            this.ultraButton4.Text = SR.GetString("HELP");

            // The window title uses the same EXPORT_NOTES key as the first line of the ExportNotes
            // result.
            this.Text = SR.GetString("EXPORT_NOTES");
		}

		#endregion

	

		#region Event Handlers
        /// <summary>
		/// Handles the ValueChanged event of the ultraImportFrom control.
		/// 
		/// Prepares the subsequent screen
		/// based on the data source.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ultraOptionSetImportFrom_ValueChanged( object sender, EventArgs e )
		{
			// Any exception here, for example from a null CheckedItem, is passed to ErrorHandler
			// instead of leaving the event handler.
			try{
                // The switch matches the fixed DataValue strings given to the option items in
                // InitializeComponent, not the localized display text, so a renamed DataValue
                // there needs the same rename here or no hint is shown.
                string destination = this.ultraOptionSetExportTo.CheckedItem.DataValue.ToString();
                switch( destination ){
                    case "CSV File":
                        this.ultraLabelInfo.Text = SR.GetString( "CLICK_NEXT_TO_EXPORT_NOTES_TO_CSV" );
                        break;
                    case "Microsoft Outlook":
                        this.ultraLabelInfo.Text = SR.GetString( "CLICK_NEXT_TO_EXPORT_NOTES_TO_OUTLOOK" );
                        break;
                    case "Microsoft Excel":
                        this.ultraLabelInfo.Text = SR.GetString( "CLICK_NEXT_TO_EXPORT_NOTES_TO_EXCEL" );
                        break;
                    case "iCalendar (ICS) File":
                        this.ultraLabelInfo.Text = SR.GetString("CLICK_NEXT_TO_EXPORT_NOTES_TO_ICS");
                        break;
                }
            }
			catch(Exception exc ){ErrorHandler.DisplayError( exc );}
		}


		/// <summary>
		/// Handles Next on the first page. It returns without changing the page when no calendar is
		/// picked, when the destination is neither CSV nor ICS, or when the save dialog is not
		/// confirmed.
		/// </summary>
		private async void ultraButtonNext1_Click( object sender, EventArgs e )
		{
			try {
				// The notes of the chosen note calendar go to a CSV or iCalendar file that the user
				// names; the Finished page then lists them. (Outlook and Excel are not offered here.)
				Owner calendar = this.ultraComboEditorCalendar.Value as Owner;
				string destination = this.ultraOptionSetExportTo.CheckedItem.DataValue.ToString();
				// This one flag chooses the dialog filter, the default extension, the suggested
				// file name and the format passed to ExportNotes.
				bool ics = destination == "iCalendar (ICS) File";
				if (calendar == null || (!ics && destination != "CSV File"))
					return;
				using (SaveFileDialog dialog = new SaveFileDialog()) {
					dialog.Filter = ics ? "iCalendar (*.ics)|*.ics" : "CSV (*.csv)|*.csv";
					dialog.DefaultExt = ics ? "ics" : "csv";
					// The suggested name is the calendar name plus the extension. For example,
					// "Work" with ICS chosen gives "Work.ics".
					dialog.FileName = calendar.Name + (ics ? ".ics" : ".csv");
					if (dialog.ShowDialog(this) != DialogResult.OK)
						return;
					this.ultraFormattedLinkLabelResults.Value = ExportNotes(calendar, dialog.FileName, ics);
				}
				// The tab switch is reached only after ExportNotes returns. If the export throws,
				// the form stays on the first page and the error goes to ErrorHandler.
				this.ultraTabControlWizard.SelectedTab = this.ultraTabControlWizard.Tabs["Finished"];
			}
			catch (Exception exc) { ErrorHandler.DisplayError(exc); }
		}

		/// <summary>
		/// Writes the notes of a note calendar to a CSV file (Title, Start, Description) or an
		/// iCalendar file (one VJOURNAL a note) and returns the list of what was written.
		/// </summary>
		public static string ExportNotes(Owner calendar, string filename, bool ics)
		{
			// Only appointments owned by the given calendar whose Tag is SerializableNoteData
			// count as notes. They keep the order of CalendarInfo.Appointments, which is also the
			// order of the file entries and of the summary lines.
			List<Appointment> notes = new List<Appointment>();
			foreach (Appointment appointment in Utilities.MainForm.CalendarInfo.Appointments)
				if (appointment.Owner == calendar && appointment.Tag is SerializableNoteData)
					notes.Add(appointment);
			string result = "";
			if (ics) {
				// The calendar object is disposed by the using block after it has been serialized.
				using (DDay.iCal.iCalendar iCal = new DDay.iCal.iCalendar()) {
					iCal.ProductID = "-//PribeDex//SelmeZo//EN";
					// X-WR-CALNAME carries the calendar name as a non-standard property, alongside
					// the journals.
					iCal.AddProperty("X-WR-CALNAME", calendar.Name);
					foreach (Appointment note in notes) {
						DDay.iCal.Journal journal = new DDay.iCal.Journal();
						// The UID is read from the note's stored data rather than generated here,
						// so the file carries whatever UID that data holds.
						journal.UID = ((SerializableNoteData)note.Tag).Data.UID;
						journal.Summary = note.Subject;
						journal.Description = note.Description;
						// Only a start time is written for each journal. No end or due time is
						// set.
						journal.Start = new DDay.iCal.iCalDateTime(note.StartDateTime);
						iCal.Journals.Add(journal);
					}
					// Serialization to the chosen path happens once, after all journals have been
					// added.
					new DDay.iCal.Serialization.iCalendar.iCalendarSerializer(iCal).Serialize(filename);
				}
			}
			else {
				// The column order of the table, Title, Start, Description, is the column order of
				// the file.
				DataTable table = new DataTable();
				table.Columns.Add("Title");
				table.Columns.Add("Start");
				table.Columns.Add("Description");
				foreach (Appointment note in notes)
					table.Rows.Add(note.Subject, note.StartDateTime.ToString("yyyy-MM-dd HH:mm"), note.Description);
				// append is false, so an existing file is overwritten. UTF8Encoding(false) writes
				// UTF-8 without a byte order mark.
				using (StreamWriter writer = new StreamWriter(filename, false, new UTF8Encoding(false)))
					CsvWriter.WriteToStream(writer, table, true, false);
			}
			// The summary is built the same way for both formats: one line per note, shaped "-
			// [short date] subject".
			foreach (Appointment note in notes)
				result += "- [" + note.StartDateTime.ToShortDateString() + "] " + note.Subject + "\n";
			// With no notes, the result is just the localized title, a colon, the path and a
			// newline, while the file is still written with no entries.
			return SR.GetString("EXPORT_NOTES") + ": " + filename + "\n" + result;
		}
		
	

		/// <summary>
		/// Goes back to the first page by its tab key, setting both ActiveTab and SelectedTab.
		/// </summary>
		private void ultraButtonBack2_Click( object sender, EventArgs e )
		{
            try {
				// "Import From" is the Key of the first wizard tab as set in InitializeComponent,
				// not its visible text.
				this.ultraTabControlWizard.ActiveTab = this.ultraTabControlWizard.Tabs[ "Import From" ];
				this.ultraTabControlWizard.SelectedTab = this.ultraTabControlWizard.Tabs[ "Import From" ];
            }
            catch(Exception exc){ErrorHandler.DisplayError( exc );}
		}



		/// <summary>
		/// F1 reuses the first page's Help handler, so it opens the same topic whichever page is
		/// shown.
		/// </summary>
		private void FormNoteImport_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// KeyPreview is set on the form, so F1 and Escape reach this handler even while a
			// child control has focus.
			if ( e.KeyCode == Keys.F1 )
				this.ultraButtonHelp1_Click( sender, e );
			else if ( e.KeyCode == Keys.Escape )
			{
				// Escape returns Cancel, whereas both Close buttons carry DialogResult.OK.
				this.DialogResult = DialogResult.Cancel;
				// DialogResult is set before Close, so a caller of ShowDialog receives Cancel.
				this.Close();
			}
		}



		/// <summary>
		/// The Help buttons on both pages open the same help topic.
		/// </summary>
		private void ultraButtonHelp1_Click( object sender, EventArgs e ) { Utilities.ShowHelp( this, "exportnotes.html" ); }


		private void ultraButtonClose1_Click( object sender, EventArgs e ) {this.Close(); }


		private void ultraButton4_Click(object sender, EventArgs e)  {  Utilities.ShowHelp( this, "exportnotes.html" );  }


		private void ultraButton2_Click(object sender, EventArgs e)  { this.Close(); }
		#endregion


		#region Dispose()
		/// <summary>
		/// Clean up any resources associated with this form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Failures while unhooking are ignored so that components and the base form are
				// still disposed.
				this.ultraOptionSetExportTo.ValueChanged -= new EventHandler( this.ultraOptionSetImportFrom_ValueChanged );
				this.ultraButtonNext1.Click -= new System.EventHandler( this.ultraButtonNext1_Click );
				this.ultraButtonHelp1.Click -= new System.EventHandler( this.ultraButtonHelp1_Click );
				this.KeyDown -= new System.Windows.Forms.KeyEventHandler( this.FormNoteImport_KeyDown );
			}
			catch{}

			// Owned components are disposed only on an explicit Dispose call, not when called from
			// a finalizer.
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// base.Dispose runs in both cases, so the form's own resources and child controls are
			// released.
			base.Dispose( disposing );
		}
		#endregion




		#region InitializeComponent()
		/// <summary>
		/// Builds the layout. Both pages are 455 by 401 pixels with a 61-pixel button strip docked
		/// at the bottom. The DataValue strings and tab Keys set here are the values the handlers
		/// compare against. AcceptButton is Next, so pressing Enter on the first page starts the
		/// export.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNoteExport));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabControlWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBoxMain1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelCalendarICS = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorCalendar = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraPictureBoxImport = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelExportTo = new Infragistics.Win.Misc.UltraLabel();
			this.ultraOptionSetExportTo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBoxBottom1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonClose1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonNext1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonHelp1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraFormattedLinkLabelResults = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWizard)).BeginInit();
			this.ultraTabControlWizard.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain1)).BeginInit();
			this.ultraGroupBoxMain1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCalendar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetExportTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).BeginInit();
			this.ultraGroupBoxBottom1.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabControlWizard
			// 
			this.ultraTabControlWizard.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControlWizard.Controls.Add(this.ultraTabPageControl5);
			this.ultraTabControlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControlWizard.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControlWizard.Name = "ultraTabControlWizard";
			this.ultraTabControlWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControlWizard.Size = new System.Drawing.Size(455, 401);
			this.ultraTabControlWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControlWizard.TabIndex = 0;
            ultraTab1.Key = "Import From";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Import Tasks From...";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab2.Key = "Finished";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "Finished";
            this.ultraTabControlWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBoxMain1);
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBoxBottom1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBoxMain1
			// 
			this.ultraGroupBoxMain1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelCalendarICS);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraComboEditorCalendar);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraPictureBoxImport);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelExportTo);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraOptionSetExportTo);
			this.ultraGroupBoxMain1.Controls.Add(this.ultraLabelInfo);
			this.ultraGroupBoxMain1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain1.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain1.Name = "ultraGroupBoxMain1";
			this.ultraGroupBoxMain1.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBoxMain1.TabIndex = 8;
			// 
			// ultraLabelCalendarICS
			// 
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelCalendarICS.Appearance = appearance5;
            this.ultraLabelCalendarICS.AutoSize = true;
            this.ultraLabelCalendarICS.Location = new System.Drawing.Point(12, 272);
            this.ultraLabelCalendarICS.Name = "ultraLabelCalendarICS";
            this.ultraLabelCalendarICS.Size = new System.Drawing.Size(87, 14);
            this.ultraLabelCalendarICS.TabIndex = 8;
            this.ultraLabelCalendarICS.Text = "Export calendar:";
            // 
            // ultraComboEditorCalendar
            // 
            this.ultraComboEditorCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorCalendar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorCalendar.LimitToList = true;
            this.ultraComboEditorCalendar.Location = new System.Drawing.Point(156, 268);
            this.ultraComboEditorCalendar.MaxDropDownItems = 16;
            this.ultraComboEditorCalendar.Name = "ultraComboEditorCalendar";
            this.ultraComboEditorCalendar.Size = new System.Drawing.Size(287, 21);
            this.ultraComboEditorCalendar.TabIndex = 9;
            this.ultraComboEditorCalendar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraPictureBoxImport
            // 
            this.ultraPictureBoxImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBoxImport.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxImport.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxImport.Image = ((object)(resources.GetObject("ultraPictureBoxImport.Image")));
			this.ultraPictureBoxImport.Location = new System.Drawing.Point(350, 33);
			this.ultraPictureBoxImport.Name = "ultraPictureBoxImport";
			this.ultraPictureBoxImport.Size = new System.Drawing.Size(80, 80);
			this.ultraPictureBoxImport.TabIndex = 7;
			// 
			// ultraLabelExportTo
			// 
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelExportTo.Appearance = appearance6;
			this.ultraLabelExportTo.AutoSize = true;
			this.ultraLabelExportTo.Location = new System.Drawing.Point(12, 33);
			this.ultraLabelExportTo.Name = "ultraLabelExportTo";
			this.ultraLabelExportTo.Size = new System.Drawing.Size(90, 14);
			this.ultraLabelExportTo.TabIndex = 1;
			this.ultraLabelExportTo.Text = "Export notes to...";
			// 
			// ultraOptionSetExportTo
			// 
			this.ultraOptionSetExportTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ValueListItem valueListItem1 = new ValueListItem();
            valueListItem1.DataValue = "CSV File";
            ValueListItem valueListItem4 = new ValueListItem();
            valueListItem4.DataValue = "Microsoft Outlook";
            valueListItem4.DisplayText = "";
            ValueListItem valueListItem3 = new ValueListItem();
            valueListItem3.DataValue = "Microsoft Excel";
            ValueListItem valueListItem2 = new ValueListItem();
            valueListItem2.DataValue = "iCalendar (ICS) File";
            this.ultraOptionSetExportTo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem4,
            valueListItem3,
            valueListItem2});
			this.ultraOptionSetExportTo.ItemSpacingVertical = 7;
			this.ultraOptionSetExportTo.Location = new System.Drawing.Point(30, 53);
			this.ultraOptionSetExportTo.Name = "ultraOptionSetExportTo";
			this.ultraOptionSetExportTo.Size = new System.Drawing.Size(227, 94);
			this.ultraOptionSetExportTo.TabIndex = 2;
			this.ultraOptionSetExportTo.ValueChanged += new System.EventHandler(this.ultraOptionSetImportFrom_ValueChanged);
			// 
			// ultraLabelInfo
			// 
			this.ultraLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
			| System.Windows.Forms.AnchorStyles.Right)));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelInfo.Appearance = appearance7;
			this.ultraLabelInfo.Location = new System.Drawing.Point(12, 163);
			this.ultraLabelInfo.Name = "ultraLabelInfo";
			this.ultraLabelInfo.Size = new System.Drawing.Size(431, 99);
			this.ultraLabelInfo.TabIndex = 6;
			this.ultraLabelInfo.Text = "Export notes to...";
			// 
			// ultraGroupBoxBottom1
			// 
			this.ultraGroupBoxBottom1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonClose1);
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonNext1);
			this.ultraGroupBoxBottom1.Controls.Add(this.ultraButtonHelp1);
			this.ultraGroupBoxBottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBoxBottom1.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBoxBottom1.Name = "ultraGroupBoxBottom1";
			this.ultraGroupBoxBottom1.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBoxBottom1.TabIndex = 7;
			// 
			// ultraButtonClose1
			// 
			this.ultraButtonClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonClose1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonClose1.Location = new System.Drawing.Point(358, 23);
			this.ultraButtonClose1.Name = "ultraButtonClose1";
			this.ultraButtonClose1.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonClose1.TabIndex = 5;
			this.ultraButtonClose1.Text = "Close";
			this.ultraButtonClose1.Click += new System.EventHandler(this.ultraButtonClose1_Click);
			// 
			// ultraButtonNext1
			// 
			this.ultraButtonNext1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonNext1.Location = new System.Drawing.Point(267, 23);
			this.ultraButtonNext1.Name = "ultraButtonNext1";
			this.ultraButtonNext1.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonNext1.TabIndex = 4;
			this.ultraButtonNext1.Text = "Next >";
			this.ultraButtonNext1.Click += new System.EventHandler(this.ultraButtonNext1_Click);
			// 
			// ultraButtonHelp1
			// 
			this.ultraButtonHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButtonHelp1.Location = new System.Drawing.Point(12, 23);
			this.ultraButtonHelp1.Name = "ultraButtonHelp1";
			this.ultraButtonHelp1.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonHelp1.TabIndex = 3;
			this.ultraButtonHelp1.Text = "Help";
			this.ultraButtonHelp1.Click += new System.EventHandler(this.ultraButtonHelp1_Click);
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox3);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox4);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(455, 401);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ultraGroupBox3.Controls.Add(this.ultraFormattedLinkLabelResults);
			this.ultraGroupBox3.Controls.Add(this.ultraPictureBox1);
			this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(455, 340);
			this.ultraGroupBox3.TabIndex = 14;
			// 
			// ultraFormattedLinkLabelResults
			// 
			this.ultraFormattedLinkLabelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.BoldAsString = "False";
            appearance8.FontData.ItalicAsString = "False";
            appearance8.FontData.Name = "Microsoft Sans Serif";
            appearance8.FontData.SizeInPoints = 8.25F;
            appearance8.FontData.StrikeoutAsString = "False";
            appearance8.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelResults.Appearance = appearance8;
			this.ultraFormattedLinkLabelResults.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraFormattedLinkLabelResults.Location = new System.Drawing.Point(12, 47);
			this.ultraFormattedLinkLabelResults.Name = "ultraFormattedLinkLabelResults";
			this.ultraFormattedLinkLabelResults.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Automatic;
			this.ultraFormattedLinkLabelResults.Size = new System.Drawing.Size(332, 287);
			this.ultraFormattedLinkLabelResults.TabIndex = 9;
			this.ultraFormattedLinkLabelResults.TabStop = true;
			this.ultraFormattedLinkLabelResults.Value = "";
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(350, 33);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(80, 80);
			this.ultraPictureBox1.TabIndex = 8;
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ultraGroupBox4.Controls.Add(this.ultraButton2);
			this.ultraGroupBox4.Controls.Add(this.ultraButton4);
			this.ultraGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraGroupBox4.Location = new System.Drawing.Point(0, 340);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(455, 61);
			this.ultraGroupBox4.TabIndex = 13;
			// 
			// ultraButton2
			// 
			this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButton2.Location = new System.Drawing.Point(358, 23);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(85, 26);
			this.ultraButton2.TabIndex = 5;
			this.ultraButton2.Text = "Close";
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// ultraButton4
			// 
			this.ultraButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButton4.Location = new System.Drawing.Point(12, 23);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(85, 26);
			this.ultraButton4.TabIndex = 3;
			this.ultraButton4.Text = "Help";
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// FormNoteExport
			// 
			this.AcceptButton = this.ultraButtonNext1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(455, 401);
			this.Controls.Add(this.ultraTabControlWizard);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "FormNoteExport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Export Notes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNoteImport_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWizard)).EndInit();
			this.ultraTabControlWizard.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain1)).EndInit();
			this.ultraGroupBoxMain1.ResumeLayout(false);
			this.ultraGroupBoxMain1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCalendar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetExportTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom1)).EndInit();
			this.ultraGroupBoxBottom1.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
