/*
 * Shows each distribution list from the main form's contact store in a two-column grid (list name
 * and member count) bound to an UltraDataSource. It maps selected rows back to DistributionList
 * objects by looking up the name cell. UpdateDistributionLists rebuilds the data source from
 * m_mainForm.Contacts, and double-clicking a row opens a modal editor and then rebuilds the grid.
 * The main form, the synchronizer and the processing list are static and shared by all instances,
 * so MainForm has to be set before Contacts and before any grid action that reads contacts.
 * Right-clicking adjusts the selection, the popup menu's tools are shown, hidden and recaptioned
 * just before it drops down, and grid selection changes are passed on through
 * DistributionListSelectionChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DistributionList = Pribedex.Applications.Selmezo.Data.DistributionList;


namespace Pribedex.Applications.Selmezo {
	/// <summary>
	/// Summary description for ControlDistributionLists.
	/// </summary>
	public class ControlDistributionLists : LocalizableControl {
		#region manditory winform component goop...

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raised from the grid's AfterSelectChange handler, so it follows the grid's row selection
		/// as it changes.
		/// </summary>
		public event EventHandler DistributionListSelectionChanged;
		/// <summary>
		/// Holds the five button tools and the ContextMenuDistributionLists popup, which MouseDown
		/// shows and BeforeToolDropdown prepares before it opens.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		/// <summary>
		/// Created with components and handed out by PrintDocument; its settings are loaded under
		/// the settings key set in InitializeComponent.
		/// </summary>
		private GridPrintDocument ultraGridPrintDocument;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDistributionLists_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDistributionLists_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDistributionLists_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlDistributionLists_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter;
		private Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider ultraGridFilterUIProvider;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
		/// <summary>
		/// Bound to the data source below; rows hold only a name and a count, so each action
		/// recovers its list from the Distribution List Name cell.
		/// </summary>
		private ControlGrid ultraGridDistributionLists;
		/// <summary>
		/// Defines the two columns Distribution List Name and Member Count; its rows are cleared
		/// and refilled by each UpdateDistributionLists call.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceDistributionLists;

		/// <summary>
		/// Sets the reference to the main object that contains event
		/// information for distribution list data updating purposes.
		/// </summary>
		public FormMain MainForm {
			set {
				// Only stores the reference; the grid stays as it is until UpdateDistributionLists
				// runs, for example through the Contacts setter.
				m_mainForm = value;
			}
		}
		public ContactList Contacts {
			set {
				// The assigned value is not stored or read; setting this just rebuilds the grid
				// from m_mainForm.Contacts.
				this.UpdateDistributionLists();
			}
		}

		private bool m_processEvents = true;
		public bool ProcessEvents {
			get {
				return m_processEvents;
			}
			set {
				m_processEvents = value;
			}
		}

		private bool m_refreshWhileHidden;
		public bool RefreshWhileHidden {
			get {
				return m_refreshWhileHidden;
			}
			set {
				m_refreshWhileHidden = value;
			}
		}

		/// <summary>
		/// True only while a cell is actively being edited.
		/// </summary>
		public bool InEditMode {
			get {
				// With no active cell, or with an active cell that is not being edited, this stays
				// false.
				bool retVal = false;
				// See if we are in edit mode
				if (ultraGridDistributionLists.ActiveCell != null && ultraGridDistributionLists.ActiveCell.IsInEditMode) {
					retVal = true;
				}
				return retVal;
			}
		}
		#endregion
		/// <summary>
		/// Returns the print document built in InitializeComponent, whose saved settings were
		/// loaded there.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGridPrintDocument PrintDocument {
			get {
				return ultraGridPrintDocument;
			}
		}
		/// <summary>
		/// Selected rows are resolved by name to DistributionList objects. Rows whose name no
		/// longer matches a list are skipped, so the result can be shorter than the selection, and
		/// it is empty when nothing is selected.
		/// </summary>
		public ArrayList SelectedDistributionLists {
			get {
				ArrayList selectedItems = new ArrayList();
				foreach (UltraGridRow row in ultraGridDistributionLists.Selected.Rows) {
					// A cell from the data source can hold DBNull as well as null, so both are
					// checked before ToString.
					if (row.GetCellValue("Distribution List Name") != null && row.GetCellValue("Distribution List Name") != System.DBNull.Value) {
						// This reads m_mainForm, so MainForm must be set first; the cell holds the
						// ListId that UpdateDistributionLists wrote, and that is the key
						// GetDistributionList is given.
						Data.DistributionList distributionList = m_mainForm.Contacts.GetDistributionList(row.GetCellValue("Distribution List Name").ToString());
						if (distributionList != null) {
							selectedItems.Add(distributionList);
						}
					}
				}

				return selectedItems;
			}
		}
		public CalendarSynchronizer Synchronizer {
			set {
				m_synchronizer = value;
			}
		}

		/// <summary>
		/// The constructor does not fill the grid; rows appear only after MainForm is set and
		/// UpdateDistributionLists runs.
		/// </summary>
		public ControlDistributionLists() {
			InitializeComponent();
			// This runs after InitializeComponent so it changes the appearance object the designer
			// assigned, instead of being overwritten by it.
			this.ultraGridDistributionLists.DisplayLayout.Override.ActiveCellAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
			// Captions are localized only once SR is ready; otherwise the designer's English
			// captions remain.
			if (SR.IsInitialized) {
				this.InitializeStrings();
			}
		}
		#region FormLocalization

		/// <summary>
		/// Tool keys and column keys here must match those created in InitializeComponent, or the
		/// lookup fails.
		/// </summary>
		protected override void InitializeStrings() {
			//Updates all user interface strings for current culture.
			//Update strings for toolbars and tools
			//Get tool from manager by using its key.

			ultraToolbarsManager.Tools["New Distribution List"].SharedProps.Caption = SR.GetString("NEW_DISTRIBUTION_LIST");
			ultraToolbarsManager.Tools["New Meeting Request to Distribution List"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_DISTRIBUTION_LIST");
			ultraToolbarsManager.Tools["New Email to Distribution List"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_DISTRIBUTION_LIST");
			ultraToolbarsManager.Tools["Open Distribution List"].SharedProps.Caption = SR.GetString("OPEN_DISTRIBUTION_LIST");
			ultraToolbarsManager.Tools["Delete Distribution List"].SharedProps.Caption = SR.GetString("DELETE_DISTRIBUTION_LIST");
			// Bands[0] is the only band, built from the data source's two columns, and both column
			// keys match the UltraDataColumn names.
			this.ultraGridDistributionLists.DisplayLayout.Bands[0].Columns["Distribution List Name"].Header.Caption = SR.GetString("DISTRIBUTION_LIST_NAME");
			this.ultraGridDistributionLists.DisplayLayout.Bands[0].Columns["Member Count"].Header.Caption = SR.GetString("MEMBER_COUNT");
		}
		#endregion


		#region CopySettings

		/// <summary>
		/// Copies the display settings from another control grid.
		/// </summary>
		/// <param name="copyFrom">The control grid from which to copy.</param>
		public void CopySettings(ControlDistributionLists copyFrom) {
			// Errors are recorded by ErrorHandler and rethrown so the caller still sees the
			// failure.
			try {
				using (MemoryStream stream = new MemoryStream()) {
					// Save leaves the stream at its end, so the Seek back to the start is required
					// before Load can read anything.
					copyFrom.ultraGridDistributionLists.DisplayLayout.Save(stream);
					stream.Seek(0, SeekOrigin.Begin);
					// Both instances are built by the same InitializeComponent, so the band and
					// column keys in the saved layout match this grid's.
					this.ultraGridDistributionLists.DisplayLayout.Load(stream);
					stream.Close();
				}
			} catch (Exception ex) {
				ErrorHandler.StackError(ex);
				throw;
			}
		}
		#endregion
		/// <summary>
		/// Nothing is cleared first, so rows already selected stay selected and the visible rows
		/// are added to them.
		/// </summary>
		public void SelectAllDistributionLists() {
			try {
				foreach (UltraGridRow row in this.ultraGridDistributionLists.Rows) {
					// Rows hidden by a filter are left unselected so later actions don't touch
					// lists the user can't see.
					if (row.Cells != null && !row.IsFilteredOut) {
						row.Selected = true;
					}
				}
			} catch (Exception ex) {
				ErrorHandler.StackError(ex);
				throw;
			}
		}
		/// <summary>
		/// Lists are added in the order DistributionLists yields them, one grid row each; an
		/// exception part way leaves the rows added so far and is rethrown after ErrorHandler
		/// records it.
		/// </summary>
		public void UpdateDistributionLists() {
			try {
				// Clearing first makes each call rebuild the grid from the current contact data
				// rather than append duplicate rows.
				ultraDataSourceDistributionLists.Rows.Clear();
				// This reads m_mainForm, so MainForm must be set before this runs; the Contacts
				// setter calls this too, so set MainForm before Contacts.
				foreach (DistributionList distributionList in m_mainForm.Contacts.List.DistributionLists) {
					UltraDataRow row = ultraDataSourceDistributionLists.Rows.Add();
					// The name cell holds ListId, and every lookup in this class passes that value
					// back to GetDistributionList to find the list.
					row.SetCellValue("Distribution List Name", distributionList.ListId);

					int memberCount = 0;
					// A list holding literal addresses is counted by those addresses alone.
					// Otherwise each recipient id counts only if its contact is found, isn't
					// deleted, and has a valid Other address. Example: 3 ids, one deleted and one
					// with no valid address, gives 1.
					if (distributionList.RecipientEmailAddresses.Count > 0) {
						// Literal addresses are counted without IsValidEmailAddress, so a list
						// with 2 literal addresses shows 2 even if one of them is malformed.
						memberCount = distributionList.RecipientEmailAddresses.Count;
					} else {
						foreach (string listId in distributionList.RecipientIds) {
							Data.ContactData detailedContact = m_mainForm.Contacts.GetContactFromId(listId);
							Data.ContactData simpleContact = m_mainForm.Contacts.GetContact(listId);
							// Either lookup is enough to count the member; when both find a
							// contact, the address is taken from the one found by
							// GetContactFromId.
							if ((detailedContact != null && detailedContact.Deleted == false) || (simpleContact != null && simpleContact.Deleted == false)) {
								string email = "";
								if (detailedContact != null) {
									email = detailedContact.GetEmailAddress(EmailType.Other);
								} else if (simpleContact != null) {
									email = simpleContact.GetEmailAddress(EmailType.Other);
								}
								if (Utilities.IsValidEmailAddress(email)) {
									memberCount++;
								}

							}
						}
					}
					// Written for every list even when it is 0, so an empty list, or one whose ids
					// all fail the checks, shows 0.
					row.SetCellValue("Member Count", memberCount);
				}
			} catch (Exception ex) {
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// These fields are static, so setting MainForm or Synchronizer on one instance changes
		/// them for all instances.
		/// </summary>
		private static CalendarSynchronizer m_synchronizer = null;
		private static FormMain m_mainForm = null;
		private static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();

		private void CreateNewMeetingRequest() {
		}

		/// <summary>
		/// Gathers addresses from all selected lists, joins them, and passes the single string to
		/// Utilities.SendEmail.
		/// </summary>
		private void NewEmail() {
			try {
				List<string> addresses = new List<string>();
				foreach (UltraGridRow row in ultraGridDistributionLists.Selected.Rows) {
					if (row.GetCellValue("Distribution List Name") != null && row.GetCellValue("Distribution List Name") != System.DBNull.Value) {
						string distributionListName = row.GetCellValue("Distribution List Name").ToString();
						DistributionList distributionList = m_mainForm.Contacts.GetDistributionList(distributionListName);
						if (distributionList != null) {
							// Only the list's literal RecipientEmailAddresses are gathered, so a
							// list made only of recipient ids adds no address here.
							foreach (string email in distributionList.RecipientEmailAddresses) {
								// Addresses shared by several selected lists are kept once, in
								// first-seen order. List.Contains compares exactly, so addresses
								// differing only in letter case are both kept.
								if (!addresses.Contains(email) && Utilities.IsValidEmailAddress(email)) {
									addresses.Add(email);
								}
							}
						}
					}
				}
				string addressString = "";
				// Joined with "; " and the trailing separator removed, so two addresses give "a@x;
				// b@y". With no addresses the string stays empty and SendEmail still gets called.
				foreach (string email in addresses) {
					addressString += email + "; ";
				}
				if (addressString.EndsWith("; ")) {
					addressString = addressString.Substring(0, addressString.Length - 2);
				}

				Utilities.SendEmail(addressString, "", "", "", "", null);
			} catch (Exception ex) {
				// Errors end here with a message to the user and are not rethrown, since this ends
				// a user action.
				FormMessageBox.Show(this, SR.GetString("ERROR") + ":\n" + ex.Message, SR.GetString("UNABLE_TO_SEND_EMAIL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#region Event Handlers
		/// <summary>
		/// Whatever e.Tool.Key is, the click ends in the same not-available message box; errors
		/// from showing it go to ErrorHandler.DisplayError.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
			try {
				FormMessageBox.Show(this, SR.GetString("FEATURE_NOT_AVAILABLE_MESSAGE"), SR.GetString("FEATURE_NOT_AVAILABLE_TITLE"));
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Enter also fires when focus moves to a child such as the grid, so clicking into the grid
		/// turns event processing back on.
		/// </summary>
		private void ControlDistributionLists_Enter(object sender, EventArgs e) {
			this.ProcessEvents = true;
		}

		/// <summary>
		/// The list is static, so entries are shared by every instance of this control.
		/// </summary>
		private static void AddCurrentProcessing(MethodBase method) {
			try {
				ProcessingInProgressInfo info = new ProcessingInProgressInfo();
				info.MethodInfo = method;
				// A method added twice gets two entries, and each entry needs its own
				// RemoveCurrentProcessing call.
				m_processingInProgress.Add(info);
			} catch (Exception ex) {
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// A method with no entry leaves the list unchanged.
		/// </summary>
		private static void RemoveCurrentProcessing(MethodBase method) {
			try {
				// The break after Remove is required: changing the list inside foreach would throw
				// on the next iteration. Only the first entry for the method is removed.
				foreach (ProcessingInProgressInfo info in m_processingInProgress) {
					if (info.MethodInfo == method) {
						m_processingInProgress.Remove(info);
						break;
					}
				}
			} catch {
				// Any failure clears every entry rather than leaving the list in a partial state.
				m_processingInProgress.Clear();
			}
		}

		private void ultraGridDistributionLists_MouseDown(object sender, MouseEventArgs e) {
			try {
				// The grid takes focus first so the active row and keyboard input follow the
				// click.
				this.ActiveControl = this.ultraGridDistributionLists;
				// Left and other buttons only move focus; their selection handling is left to the
				// grid.
				if (e.Button == MouseButtons.Right) {
					Point point = new Point(e.X, e.Y);
					// The click point is hit-tested to find the row under the mouse. If the click
					// is outside any row the result is null and no menu is shown.
					UltraGridRow row = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point).GetContext(typeof(UltraGridRow)) as UltraGridRow;
					if (row != null) {
						// A negative index means the row is not a data row, so the selection is
						// cleared and the menu opens with no list actions.
						if (row.Index >= 0) {
							// Right-clicking a row that is already selected keeps a multi-row
							// selection, so menu actions apply to all selected lists.
							if (!row.Selected) {
								this.ultraGridDistributionLists.Selected.Rows.Clear();
								// Activating the row makes it the grid's active row as well as the
								// only selected one, so later keyboard moves start from it.
								row.Activate();
								row.Selected = true;
							}
						} else {
							this.ultraGridDistributionLists.Selected.Rows.Clear();
						}

						// Show the appropriate popup context menu based on if the row was or wasn't just selected or whatever...
						this.ultraToolbarsManager.ShowPopup("ContextMenuDistributionLists");
					}
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraToolbarsManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e) {
			try {
				// Only the context popup is adjusted; any other dropdown opens unchanged.
				if (e.Tool.Key == "ContextMenuDistributionLists") {
					if (this.ultraGridDistributionLists.Selected.Rows.Count > 0) {
						// Open is offered only when exactly one list is selected. The other
						// actions switch to plural captions when more than one is selected.
						this.ultraToolbarsManager.Tools["Open Distribution List"].SharedProps.Visible = (this.ultraGridDistributionLists.Selected.Rows.Count == 1);
						// These are turned back on each time because an opening with no selection
						// hides them.
						this.ultraToolbarsManager.Tools["New Meeting Request to Distribution List"].SharedProps.Visible = true;
						this.ultraToolbarsManager.Tools["New Email to Distribution List"].SharedProps.Visible = true;
						this.ultraToolbarsManager.Tools["Delete Distribution List"].SharedProps.Visible = true;
						if (this.ultraGridDistributionLists.Selected.Rows.Count > 1) {
							this.ultraToolbarsManager.Tools["New Meeting Request to Distribution List"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_DISTRIBUTION_LISTS");
							this.ultraToolbarsManager.Tools["New Email to Distribution List"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_DISTRIBUTION_LISTS");
						} else {
							// Singular captions are restored on every single-row opening, since an
							// earlier multi-row opening leaves the plural ones on these shared
							// tools.
							this.ultraToolbarsManager.Tools["New Meeting Request to Distribution List"].SharedProps.Caption = SR.GetString("NEW_MEETING_REQUEST_TO_DISTRIBUTION_LIST");
							this.ultraToolbarsManager.Tools["New Email to Distribution List"].SharedProps.Caption = SR.GetString("NEW_EMAIL_TO_DISTRIBUTION_LIST");
						}
					} else {
						// With nothing selected, only New Distribution List remains visible in the
						// menu.
						this.ultraToolbarsManager.Tools["New Meeting Request to Distribution List"].SharedProps.Visible = false;
						this.ultraToolbarsManager.Tools["New Email to Distribution List"].SharedProps.Visible = false;
						this.ultraToolbarsManager.Tools["Delete Distribution List"].SharedProps.Visible = false;
						this.ultraToolbarsManager.Tools["Open Distribution List"].SharedProps.Visible = false;
					}
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraGridDistributionLists_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
			try {
				if (e.Row.GetCellValue("Distribution List Name") != null && e.Row.GetCellValue("Distribution List Name") != System.DBNull.Value) {
					DistributionList distributionList = m_mainForm.Contacts.GetDistributionList(e.Row.GetCellValue("Distribution List Name").ToString());
					// A name that GetDistributionList does not find opens nothing and leaves the
					// grid as it is.
					if (distributionList != null) {
						// The editor reads the main window from its own static field.
						FormDistributionListEditor.MainForm = m_mainForm;
						using (FormDistributionListEditor editor = new FormDistributionListEditor(distributionList)) {
							// ShowDialog blocks until the editor closes, so the rebuild below sees
							// the edited data.
							editor.ShowDialog(this);
						}
						// The list may have been renamed or its members changed.
						this.UpdateDistributionLists();
					}
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}
		private void ultraGridDistributionLists_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
			try {
				// The delegate is null when there are no subscribers, so nothing is raised then.
				if (this.DistributionListSelectionChanged != null) {
					// Subscribers get this control as sender and null args; they should read
					// SelectedDistributionLists instead.
					this.DistributionListSelectionChanged(this, null);
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}

		private void ultraGridDistributionLists_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			try {
				// These colours and the black text replace the designer's highlight appearance for
				// selected and active rows and cells.
				this.ultraGridDistributionLists.DisplayLayout.Override.SelectedCellAppearance.BackColor = System.Drawing.Color.FromArgb(216, 236, 255);
				this.ultraGridDistributionLists.DisplayLayout.Override.SelectedRowAppearance.BackColor = System.Drawing.Color.FromArgb(216, 236, 255);
				this.ultraGridDistributionLists.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.Color.FromArgb(216, 236, 255);
				this.ultraGridDistributionLists.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.FromArgb(216, 236, 255);

				this.ultraGridDistributionLists.DisplayLayout.Override.SelectedCellAppearance.ForeColor = System.Drawing.Color.Black;
				this.ultraGridDistributionLists.DisplayLayout.Override.SelectedRowAppearance.ForeColor = System.Drawing.Color.Black;
				this.ultraGridDistributionLists.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.Color.Black;
				this.ultraGridDistributionLists.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;

				// Every column is set to ActivateOnly with RowSelect, so cells can't be edited and
				// any click selects the whole row. This replaces the CellSelect set in the
				// designer.
				foreach (UltraGridColumn column in this.ultraGridDistributionLists.DisplayLayout.Bands[0].Columns) {
					// Bands[0] holds both columns, so the name and member count columns get the
					// same activation and click behaviour.
					column.CellActivation = Activation.ActivateOnly;
					column.CellClickAction = CellClickAction.RowSelect;
				}
			} catch (Exception ex) {
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion
		#region Dispose member

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components owns the toolbars manager, data source, filter provider, Excel exporter,
			// tooltip manager and print document; the grid and dock areas are child controls,
			// released by base.Dispose.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// These detach the handlers attached in InitializeComponent so the grid and toolbars
			// no longer call into a disposed control.
			this.ultraGridDistributionLists.MouseDown -= new MouseEventHandler(this.ultraGridDistributionLists_MouseDown);
			this.ultraGridDistributionLists.DoubleClickRow -= new DoubleClickRowEventHandler(this.ultraGridDistributionLists_DoubleClickRow);
			this.ultraGridDistributionLists.InitializeLayout -= new InitializeLayoutEventHandler(this.ultraGridDistributionLists_InitializeLayout);
			this.ultraGridDistributionLists.AfterSelectChange -= new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridDistributionLists_AfterSelectChange);
			this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
			this.ultraToolbarsManager.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
			this.Enter -= new EventHandler(this.ControlDistributionLists_Enter);
			base.Dispose(disposing);
		}
		#endregion
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewDistributionList = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Distribution List");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewMeetingToDistributionList = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Meeting Request to Distribution List");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewEmail = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Email to Distribution List");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuContextMenuDistributionLists = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenuDistributionLists");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenDistributionList = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Distribution List");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewDistributionList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Distribution List");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewMeetingToDistributionList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Meeting Request to Distribution List");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewEmail2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Email to Distribution List");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Distribution List");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenDistributionList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open Distribution List");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Distribution List");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Distribution List Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Member Count");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Distribution List Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Member Count");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ultraDataSourceDistributionLists = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraGridFilterUIProvider = new Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider(this.components);
			this._ControlDistributionLists_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlDistributionLists_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlDistributionLists_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ControlDistributionLists_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraGridPrintDocument = new Pribedex.Applications.Selmezo.GridPrintDocument(this.components);
			this.ultraGridDistributionLists = new Pribedex.Applications.Selmezo.ControlGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceDistributionLists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDistributionLists)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager.RuntimeCustomizationOptions = ((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions)((Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAltClickToolDragging | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowImageEditing)));
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.distribution_list_add;
			buttonToolNewDistributionList.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
			buttonToolNewDistributionList.SharedPropsInternal.Caption = "New Distribution List";
			appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.new_meeting_request;
			buttonToolNewMeetingToDistributionList.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			buttonToolNewMeetingToDistributionList.SharedPropsInternal.Caption = "New Meeting Request to Distribution List";
			appearance21.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.eps_closedHS;
			buttonToolNewEmail.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
			buttonToolNewEmail.SharedPropsInternal.Caption = "New Email to Distribution List";
			popupMenuContextMenuDistributionLists.SharedPropsInternal.Caption = "ContextMenuDistributionLists";
			buttonToolNewDistributionList2.InstanceProps.IsFirstInGroup = true;
			buttonToolNewMeetingToDistributionList2.InstanceProps.IsFirstInGroup = true;
			buttonToolDelete2.InstanceProps.IsFirstInGroup = true;
			popupMenuContextMenuDistributionLists.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolOpenDistributionList,
            buttonToolNewDistributionList2,
            buttonToolNewMeetingToDistributionList2,
            buttonToolNewEmail2,
            buttonToolDelete2});
			appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.edit24;
			buttonToolOpenDistributionList2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonToolOpenDistributionList2.SharedPropsInternal.Caption = "Open Distribution List";
			appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.distribution_list_delete;
			buttonToolDelete.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			buttonToolDelete.SharedPropsInternal.Caption = "Delete Distribution List";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNewDistributionList,
            buttonToolNewMeetingToDistributionList,
            buttonToolNewEmail,
            popupMenuContextMenuDistributionLists,
            buttonToolOpenDistributionList2,
            buttonToolDelete});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // ultraDataSourceDistributionLists
            // 
            this.ultraDataSourceDistributionLists.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn1});
            // 
            // _ControlDistributionLists_Toolbars_Dock_Area_Left
            // 
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.Name = "_ControlDistributionLists_Toolbars_Dock_Area_Left";
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 406);
            this._ControlDistributionLists_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlDistributionLists_Toolbars_Dock_Area_Right
            // 
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(985, 0);
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.Name = "_ControlDistributionLists_Toolbars_Dock_Area_Right";
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 406);
            this._ControlDistributionLists_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlDistributionLists_Toolbars_Dock_Area_Top
            // 
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.Name = "_ControlDistributionLists_Toolbars_Dock_Area_Top";
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(985, 0);
            this._ControlDistributionLists_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlDistributionLists_Toolbars_Dock_Area_Bottom
            // 
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 406);
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.Name = "_ControlDistributionLists_Toolbars_Dock_Area_Bottom";
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(985, 0);
            this._ControlDistributionLists_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ultraGridPrintDocument
            // 
            this.ultraGridPrintDocument.DocumentName = "SelmeZo";
            this.ultraGridPrintDocument.FitWidthToPages = 1;
            this.ultraGridPrintDocument.SaveSettings = true;
            this.ultraGridPrintDocument.SettingsKey = "ListView.ultraGridPrintDocument";
            // 
            // ultraGridDistributionLists
            // 
            this.ultraGridDistributionLists.DataSource = this.ultraDataSourceDistributionLists;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridDistributionLists.DisplayLayout.Appearance = appearance6;
            this.ultraGridDistributionLists.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn1});
            this.ultraGridDistributionLists.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridDistributionLists.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridDistributionLists.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDistributionLists.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridDistributionLists.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridDistributionLists.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.ultraGridDistributionLists.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridDistributionLists.DisplayLayout.GroupByBox.Hidden = true;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridDistributionLists.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.ultraGridDistributionLists.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridDistributionLists.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridDistributionLists.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridDistributionLists.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDistributionLists.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDistributionLists.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridDistributionLists.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridDistributionLists.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridDistributionLists.DisplayLayout.Override.CellAppearance = appearance13;
            this.ultraGridDistributionLists.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGridDistributionLists.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridDistributionLists.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.ultraGridDistributionLists.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.ultraGridDistributionLists.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridDistributionLists.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridDistributionLists.DisplayLayout.Override.RowAppearance = appearance16;
            this.ultraGridDistributionLists.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridDistributionLists.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGridDistributionLists.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridDistributionLists.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridDistributionLists.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridDistributionLists.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.ultraGridDistributionLists.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridDistributionLists.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridDistributionLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridDistributionLists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGridDistributionLists.Location = new System.Drawing.Point(0, 0);
            this.ultraGridDistributionLists.Name = "ultraGridDistributionLists";
            this.ultraGridDistributionLists.Size = new System.Drawing.Size(985, 406);
            this.ultraGridDistributionLists.TabIndex = 0;
            this.ultraGridDistributionLists.Text = "ultraGrid1";
            this.ultraGridDistributionLists.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridDistributionLists_AfterSelectChange);
            this.ultraGridDistributionLists.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridDistributionLists_DoubleClickRow);
            this.ultraGridDistributionLists.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridDistributionLists_InitializeLayout);
            this.ultraGridDistributionLists.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridDistributionLists_MouseDown);
            // 
            // ControlDistributionLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGridDistributionLists);
            this.Controls.Add(this._ControlDistributionLists_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlDistributionLists_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlDistributionLists_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlDistributionLists_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlDistributionLists";
            this.Size = new System.Drawing.Size(985, 406);
            this.Enter += new System.EventHandler(this.ControlDistributionLists_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceDistributionLists)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.ultraGridPrintDocument)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDistributionLists)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
