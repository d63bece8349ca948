/*
 * Shows and edits the set of events, tasks, notes and contacts linked to one current item, which
 * is a contact or a calendar appointment. The shared state is m_linkData, an ItemLinkData with one
 * id list per kind. The add, link and removal actions change it, and the per-kind Refresh methods
 * then reconcile a tile panel and a grouped grid (backed by ultraDataSource) against it, reusing,
 * adding and removing tiles and rows. Handlers on the main form's calendar and contact list re-run
 * those refreshes when a linked item changes, and LinksChanged is raised when the id lists change.
 * EnsureTwoWayLink keeps links two-way by also writing the current item's id into the linked
 * item's own ItemLinks, so CurrentItem and LinkData should both be set before links are added. A
 * timer-driven popup shows details of the appointment row under the mouse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;

using ProtoBuf;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// Shows the items linked to the current event, task, note or contact.
	/// </summary>
	public class ControlItemLinks : LocalizableControl
	{
        /// <summary>
        /// The id lists being displayed. The LinkData setter stores the caller's object by
        /// reference, so every id added or removed here changes that same object. When it was null,
        /// the add and link actions make a fresh ItemLinkData that the caller only sees by reading
        /// LinkData again. The per-kind Refresh methods read it directly, so it must be set before
        /// any of them runs.
        /// </summary>
        Pribedex.Applications.Selmezo.Data.ItemLinkData m_linkData = null;
        /// <summary>
        /// A ContactData or an Appointment whose Tag marks it as an event, task or note.
        /// EnsureTwoWayLink uses it to pick which list of the linked item receives the back-link.
        /// For any other value, including null, only the id in m_linkData is added.
        /// </summary>
        private object m_currentItem = null;
        /// <summary>
        /// Set only through ReadOnly. The Delete key and the selection-driven enabling of Open and
        /// Remove both check it.
        /// </summary>
        private bool m_readOnly;
        /// <summary>
        /// The appointment under the mouse at the last tooltip timer tick; null makes ShowTooltip
        /// hide the popup.
        /// </summary>
        private object m_tooltipObject = null;
        /// <summary>
        /// Created on the first tooltip and then reused. Its LocationChanged and SizeChanged
        /// handlers keep m_tooltipRect current.
        /// </summary>
        private FormTooltip m_formTooltip = null;
        /// <summary>
        /// Screen bounds of the popup. A tick or ShowTooltip call that finds the mouse inside these
        /// bounds leaves the popup as it is, so moving onto the popup neither replaces nor hides
        /// it.
        /// </summary>
        private Rectangle m_tooltipRect;

        /// <summary>
        /// Keys shared by the data source columns and the grid band columns set up in
        /// InitializeComponent; renaming one here without the other breaks every GetCellValue and
        /// SetCellValue call. Object holds the Appointment or ContactData itself and is hidden.
        /// Type holds the group key "Event", "Task", "Note" or "Contact". SortableDate is the
        /// hidden DateTime the band sorts on in ascending order.
        /// </summary>
        private const string COL_OBJECT = @"Object";
        private const string COL_TYPE = @"Type";
        private const string COL_SORTABLE_DATE = @"SortableDate";
        private const string COL_START = @"Start";
        private const string COL_TITLE = @"Title";

        /// <summary>
        /// Container for the toolbars manager, data source, tooltip manager and timer; it is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlFileList_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.Timer timerTooltip;

		#region Properties
		/// <summary>
		/// The link set shown by the control. Reading it returns the object the control has been
		/// editing, which may be one it created itself when none had been given.
		/// </summary>
		public Pribedex.Applications.Selmezo.Data.ItemLinkData LinkData
		{
			get
			{
				return m_linkData;
			}

			set
			{
				// Null clears both views directly instead of going through the Refresh methods,
				// which need link data to run.
				if (value == null)
				{
					m_linkData = null;

					ultraDataSource.Rows.Clear();
					ultraTilePanel.Tiles.Clear();
				}
				else if (m_linkData == null || m_linkData != value)
				{
					// Assigning the instance already held does nothing, so a caller that changed
					// the lists itself must call RefreshLinks.
					m_linkData = value;
					RefreshLinks();
				}
			}
		}

        /// <summary>
        /// Write-only. Turns the two link menus and Remove on or off together by tool key. Open is
        /// not changed here.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                m_readOnly = value;
                ultraToolbarsManager.Tools["Link New..."].SharedProps.Enabled = !value;
                ultraToolbarsManager.Tools["Link Existing..."].SharedProps.Enabled = !value;
                ultraToolbarsManager.Tools["Remove"].SharedProps.Enabled = !value;
            }
        }

        /// <summary>
        /// Write-only, and it does not refresh anything. It only changes where later back-links and
        /// change checks look, so it is normally set together with LinkData when the shown item
        /// changes.
        /// </summary>
        public object CurrentItem
        {
            set
            {
                m_currentItem = value;
            }
        }
		#endregion

		//*********************************************************************
		// Events
		//*********************************************************************
		public event EventHandler LinksChanged;
        /// <summary>
        /// Raised with null arguments at the start of every add or link action, before any dialog
        /// opens and before any list changes.
        /// </summary>
        public event EventHandler PrepareToLink;

		/// <summary>
		/// Builds the layout, applies localized captions, adjusts the grid's selection look,
		/// subscribes to the main form's calendar and contact events, and restores the last chosen
		/// view from ProgramSettings.
		/// </summary>
		public ControlItemLinks()
		{
			InitializeComponent();
            InitializeStrings();

            // Selected and active rows are not recoloured, so a row keeps the appearance copied
            // from its appointment by the Refresh methods. Selection shows only as the 2-pixel
            // black overlay border set below.
            ultraGrid.DisplayLayout.Override.SelectedAppearancesEnabled = DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.ActiveAppearancesEnabled = DefaultableBoolean.False;
            ultraGrid.DisplayLayout.Override.ActiveCellAppearance = null;
            ultraGrid.DisplayLayout.Override.SelectedCellAppearance = null;
            ultraGrid.DisplayLayout.Override.ActiveRowAppearance = null;
            ultraGrid.DisplayLayout.Override.SelectedRowAppearance = null;
            ultraGrid.DisplayLayout.Override.ActiveRowCellAppearance = null;
            ultraGrid.DisplayLayout.SelectionOverlayBorderColor = Color.Black;
            ultraGrid.DisplayLayout.SelectionOverlayBorderThickness = 2;

            // Groups by Type start expanded, so every linked item is visible without clicking.
            ultraGrid.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;

            // Without a main form nothing is subscribed. Dispose makes the same check before
            // unsubscribing the same five handlers.
            if (Utilities.MainForm != null)
            {
                Utilities.MainForm.CalendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);
                Utilities.MainForm.CalendarInfo.AfterAppointmentAdded += new AppointmentEventHandler(CalendarInfo_AfterAppointmentAdded);
                Utilities.MainForm.Contacts.ContactAdded += new ContactList.ContactAddedEventHandler(Contacts_ContactAdded);
                Utilities.MainForm.Contacts.ContactModified += new ContactList.ContactModifiedEventHandler(Contacts_ContactModified);
                Utilities.MainForm.Contacts.ContactRemoved += new ContactList.ContactRemovedEventHandler(Contacts_ContactRemoved);
            }

            // Which view to use
            if (ProgramSettings.ItemLinkViewType == "List")
            {
                ((StateButtonTool)ultraToolbarsManager.Tools["List"]).Checked = true;
                // Open and Remove act on the grid's active or selected row, so they are shown only
                // in list view. The List and Tiles clicks in ultraToolbarsManager_ToolClick keep
                // this in step afterwards.
                ultraToolbarsManager.Tools["Open"].SharedProps.Visible = true;
                ultraToolbarsManager.Tools["Remove"].SharedProps.Visible = true;
            }
            else
            {
                ultraToolbarsManager.Tools["Open"].SharedProps.Visible = false;
                ultraToolbarsManager.Tools["Remove"].SharedProps.Visible = false;
            }
		}

        #region InitializeStrings
        /// <summary>
        /// Replaces captions with localized strings, and does nothing while SR is not initialized.
        /// Tools are looked up by key, so the keys here, in the constructor, in ToolClick and in
        /// InitializeComponent must agree, including "NewTask" without a space. The New and
        /// Existing submenus reuse the same EVENT, TASK, NOTE and CONTACT strings; their parent
        /// menu captions tell them apart.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraToolbarsManager.Tools["Link Existing..."].SharedProps.Caption = SR.GetString("LINK_EXISTING");
                ultraToolbarsManager.Tools["Link New..."].SharedProps.Caption = SR.GetString("LINK_NEW");
                ultraToolbarsManager.Tools["Open"].SharedProps.Caption = SR.GetString("OPEN");
                ultraToolbarsManager.Tools["Remove"].SharedProps.Caption = SR.GetString("REMOVE");
                ultraToolbarsManager.Tools["View"].SharedProps.Caption = SR.GetString("VIEW");
                ultraToolbarsManager.Tools["List"].SharedProps.Caption = SR.GetString("LIST");
                ultraToolbarsManager.Tools["Tiles"].SharedProps.Caption = SR.GetString("TILES");
                ultraToolbarsManager.Tools["New Event"].SharedProps.Caption = SR.GetString("EVENT");
                ultraToolbarsManager.Tools["NewTask"].SharedProps.Caption = SR.GetString("TASK");
                ultraToolbarsManager.Tools["New Note"].SharedProps.Caption = SR.GetString("NOTE");
                ultraToolbarsManager.Tools["New Contact"].SharedProps.Caption = SR.GetString("CONTACT");
                ultraToolbarsManager.Tools["Existing Event"].SharedProps.Caption = SR.GetString("EVENT");
                ultraToolbarsManager.Tools["Existing Task"].SharedProps.Caption = SR.GetString("TASK");
                ultraToolbarsManager.Tools["Existing Note"].SharedProps.Caption = SR.GetString("NOTE");
                ultraToolbarsManager.Tools["Existing Contact"].SharedProps.Caption = SR.GetString("CONTACT");

                // Only band 0 exists. Title and Start get localized headers here, while the other
                // columns keep their keys.
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_TITLE].Header.Caption = SR.GetString("TITLE");
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_START].Header.Caption = SR.GetString("DATE");
            }
        }
        #endregion

        #region Contacts_ContactRemoved
        /// <summary>
        /// Drops the grid row of a removed contact, matched by UID rather than by reference, then
        /// rebuilds contact tiles and rows from ContactIds and raises LinksChanged. The loop stops
        /// at the first match, so at most one row is removed here. This handler does not take the
        /// id out of m_linkData. Any exception is swallowed with no message.
        /// </summary>
        private void Contacts_ContactRemoved(object sender, ContactRemovedEventArgs e)
        {
            // See if the contact needs to be removed from any of the tiles or the list
            try
            {
                List<UltraDataRow> rows = new List<UltraDataRow>();

                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    // Rows are told apart here by their Type text; only "Contact" rows carry
                    // ContactData.
                    if (row.GetCellValue(COL_TYPE).ToString() == "Contact")
                    {
                        ContactData c = row.GetCellValue(COL_OBJECT) as ContactData;

                        if (c != null && c.UID == e.Contact.UID)
                        {
                            rows.Add(row);
                            break;
                        }
                    }
                }

                // Remove the rows of the removed contact
                if (rows.Count > 0)
                {
                    // Remove rows in the row collection, as well as tiles
                    foreach (UltraDataRow row in rows)
                    {
                        ultraDataSource.Rows.Remove(row);
                    }

                    RefreshContactLinks();

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Contacts_ContactAdded
        /// <summary>
        /// When called off the UI thread, the handler re-posts itself to the main form with
        /// BeginInvoke and does its work on that second pass. A new contact joins the links when
        /// its own ItemLinks already point back to the current item. Example: the current item is
        /// contact A with UID a1 and new contact B has ContactIds [a1]. B's UID is appended to
        /// m_linkData.ContactIds, the contacts are refreshed and LinksChanged fires.
        /// </summary>
        private void Contacts_ContactAdded(object sender, ContactAddedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactAddedDelegate(Contacts_ContactAdded), new object[] { sender, e });
            }
            else
            {
                try
                {
                    ContactData c = e.Contact;

                    if (m_linkData == null)
                    {
                        // Link data is created on demand so the new contact can be recorded even
                        // when none was set.
                        m_linkData = new ItemLinkData();
                    }

                    // A contact created without ItemLinks cannot point back to anything and is
                    // ignored.
                    if (c.ItemLinks != null)
                    {
                        bool refreshNeeded = false;

                        string id = "";
                        if (m_currentItem is ContactData)
                        {
                            id = ((ContactData)m_currentItem).UID;

                            if (e.Contact.ItemLinks.ContactIds.Contains(id))
                            {
                                if (!m_linkData.ContactIds.Contains(c.UID))
                                {
                                    m_linkData.ContactIds.Add(c.UID);
                                }

                                refreshNeeded = true;
                            }
                        }
                        else if (m_currentItem is Appointment)
                        {
                            Appointment appointment = (Appointment)m_currentItem;
                            // GetItemId gives the id other items store for this appointment. Which
                            // of the new contact's lists is searched depends on the appointment's
                            // Tag kind.
                            id = Utilities.GetItemId(appointment);

                            if (appointment.Tag is SerializableEventData)
                            {
                                if (e.Contact.ItemLinks.EventIds.Contains(id))
                                {
                                    if (!m_linkData.ContactIds.Contains(c.UID))
                                    {
                                        m_linkData.ContactIds.Add(c.UID);
                                    }

                                    refreshNeeded = true;
                                }
                            }
                            else if (appointment.Tag is SerializableTaskData)
                            {
                                if (e.Contact.ItemLinks.TaskIds.Contains(id))
                                {
                                    if (!m_linkData.ContactIds.Contains(c.UID))
                                    {
                                        m_linkData.ContactIds.Add(c.UID);
                                    }

                                    refreshNeeded = true;
                                }
                            }
                            else if (appointment.Tag is SerializableNoteData)
                            {
                                if (e.Contact.ItemLinks.NoteIds.Contains(id))
                                {
                                    if (!m_linkData.ContactIds.Contains(c.UID))
                                    {
                                        m_linkData.ContactIds.Add(c.UID);
                                    }

                                    refreshNeeded = true;
                                }
                            }
                        }


                        // Only contacts changed, so only the contact views are rebuilt.
                        if (refreshNeeded)
                        {
                            RefreshContactLinks();

                            if (LinksChanged != null)
                            {
                                LinksChanged(this, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }
            }
        }
        #endregion

        #region Contacts_ContactModified
        /// <summary>
        /// A modified contact matters in two ways. If the current item is a contact whose own
        /// ContactIds list the modified contact's UID, that contact's ItemLinks becomes m_linkData
        /// and the contacts are rebuilt. Otherwise the contacts are rebuilt when a grid row already
        /// holds the very same object. LinksChanged is not raised on either path, and exceptions
        /// are swallowed.
        /// </summary>
        private void Contacts_ContactModified(object sender, ContactModifiedEventArgs e)
        {
            if (Utilities.MainForm.InvokeRequired)
            {
                Utilities.MainForm.BeginInvoke(new contacts_ContactModifiedDelegate(Contacts_ContactModified), new object[] { sender, e });
            }
            else
            {
                try
                {
                    bool refreshed = false;

                    // See if the current item is the one
                    if (m_currentItem is ContactData)
                    {
                        ContactData contact = (ContactData)m_currentItem;
                        if (contact.ItemLinks != null)
                        {
                            // Scans the current contact's own link list. On a match its ItemLinks
                            // object replaces m_linkData, so later edits here go straight to that
                            // contact's data.
                            foreach (string id in contact.ItemLinks.ContactIds)
                            {
                                if (id == e.Contact.UID)
                                {
                                    // Refresh
                                    m_linkData = contact.ItemLinks;
                                    RefreshContactLinks();
                                    refreshed = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!refreshed)
                    {
                        // See if the modified contact is displayed
                        foreach (UltraDataRow row in ultraDataSource.Rows)
                        {
                            // A reference comparison: a different ContactData instance with the
                            // same UID does not match.
                            if (row.GetCellValue(COL_OBJECT) == (object)e.Contact)
                            {
                                RefreshContactLinks();
                                break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        #endregion

        #region CalendarInfo_CalendarInfoChanged
        /// <summary>
        /// Selection and active-day changes don't touch appointment data, so they are filtered out
        /// by property name. FindSource walks the change chain to the appointment that changed, and
        /// a change with no appointment source is ignored. Exceptions are swallowed.
        /// </summary>
        private void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                string eventName = e.PropChangeInfo.PropId.ToString();
                if (eventName != "SelectedAppointments" && eventName != "SelectedDay" && eventName != "SelectedDays" && eventName != "ActiveDay")
                {
                    Appointment appointment = e.PropChangeInfo.FindSource(typeof(Appointment)) as Appointment;
                    if (appointment != null)
                    {
                        ProcessAppointmentChange(appointment);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region ProcessAppointmentChange
        /// <summary>
        /// Decides which link kind a changed appointment affects and refreshes only that kind. The
        /// link set comes from the current item's own data when possible, and otherwise from
        /// m_linkData. Two tests run: whether the appointment's UID is in the id list for its kind,
        /// and whether it or its recurrence root is already shown in a row. The per-kind flags stop
        /// the second test from refreshing a kind twice, and LinksChanged fires once if any refresh
        /// ran. Example: the current event E has TaskIds [t1]; editing task t1 runs
        /// RefreshTaskLinks once and raises LinksChanged.
        /// </summary>
        private void ProcessAppointmentChange(Appointment appointment)
        {
            bool eventRefreshNeeded = false;
            bool taskRefreshNeeded = false;
            bool noteRefreshNeeded = false;

            // Fallback for a current item that is neither a contact nor an event, task or note
            // appointment.
            ItemLinkData links = m_linkData;
            if (m_currentItem is ContactData)
            {
                links = ((ContactData)m_currentItem).ItemLinks;
            }
            else if (m_currentItem is Appointment)
            {
                Appointment appt = (Appointment)m_currentItem;

                if (appt.Tag is SerializableEventData)
                {
                    links = Utilities.GetEventData(appt).ItemLinks;
                }
                else if (appt.Tag is SerializableTaskData)
                {
                    links = Utilities.GetTaskData(appt).ItemLinks;
                }
                else if (appt.Tag is SerializableNoteData)
                {
                    links = Utilities.GetNoteData(appt).ItemLinks;
                }
            }

            // See if the appointment is relevant
            if (links != null)
            {
                // The current item's own ItemLinks replaces m_linkData, so the views and any later
                // link edits follow the object stored on that item.
                m_linkData = links;

                if (appointment.Tag is SerializableEventData)
                {
                    // See if the metadata has a link to this appointment            
                    EventData data = Utilities.GetEventData(appointment);

                    foreach (string id in links.EventIds)
                    {
                        if (id == data.UID)
                        {
                            RefreshEventLinks();
                            eventRefreshNeeded = true;
                            break;
                        }
                    }
                }
                else if (appointment.Tag is SerializableTaskData)
                {
                    // See if the metadata has a link to this appointment            
                    TaskData data = Utilities.GetTaskData(appointment);

                    foreach (string id in links.TaskIds)
                    {
                        if (id == data.UID)
                        {
                            RefreshTaskLinks();
                            taskRefreshNeeded = true;
                            break;
                        }
                    }
                }
                else if (appointment.Tag is SerializableNoteData)
                {
                     // See if the metadata has a link to this appointment            
                    NoteData data = Utilities.GetNoteData(appointment);

                    foreach (string id in links.NoteIds)
                    {
                        if (id == data.UID)
                        {
                            RefreshNoteLinks();
                            noteRefreshNeeded = true;
                            break;
                        }
                    }
                }
            }

            // See if the appointment is already displayed
            foreach (UltraDataRow row in ultraDataSource.Rows)
            {
                // The Object cell of a data row holds the displayed appointment or contact. Rows
                // are scanned in data source order.
                object obj = row.GetCellValue(COL_OBJECT);
                if (obj != null)
                {
                    // A row may hold a recurrence root while the change comes from one of its
                    // occurrences, so both are compared.
                    if (obj == appointment || obj == appointment.RecurringAppointmentRoot)
                    {
                        // We've found a match
                        if (appointment.Tag is SerializableEventData && !eventRefreshNeeded)
                        {
                            RefreshEventLinks();
                            eventRefreshNeeded = true;
                            break;
                        }
                        else if (appointment.Tag is SerializableTaskData && !taskRefreshNeeded)
                        {
                            RefreshTaskLinks();
                            taskRefreshNeeded = true;
                            break;
                        }
                        else if (appointment.Tag is SerializableNoteData && !noteRefreshNeeded)
                        {
                            RefreshNoteLinks();
                            noteRefreshNeeded = true;
                            break;
                        }
                        else
                        {
                            // A match whose kind was already refreshed, or whose Tag is none of
                            // the three kinds, ends the scan with nothing more to do.
                            break;
                        }
                    }
                }
            }

            // Notify that the links have changed
            if (eventRefreshNeeded || noteRefreshNeeded || taskRefreshNeeded)
            {
                if (LinksChanged != null)
                {
                    LinksChanged(this, null);
                }
            }
        }
        #endregion

        #region CalendarInfo_AfterAppointmentAdded
        /// <summary>
        /// A newly added appointment may carry a UID that is already in the link lists, so it goes
        /// through the same check as a changed one. Errors are shown to the user rather than
        /// swallowed.
        /// </summary>
        private void CalendarInfo_AfterAppointmentAdded(object sender, AppointmentEventArgs e)
        {
            try
            {
                ProcessAppointmentChange(e.Appointment);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region FindRowForObject
        /// <summary>
        /// Depth-first search of grid rows for the one whose Object cell is the given instance,
        /// compared by reference. A row with child bands is not compared itself; its child rows are
        /// searched instead, and the first hit ends both loops. Returns null when rows is null or
        /// nothing matches. Exceptions are logged with StackError and rethrown.
        /// </summary>
        private UltraGridRow FindRowForObject(RowsCollection rows, object obj)
        {
            UltraGridRow rowFound = null;

            try
            {
                if (rows != null)
                {
                    foreach (UltraGridRow row in rows)
                    {
                        // Find matching row
                        // If child bands != null && count > 0 then test rows first
                        if (row.ChildBands != null && row.ChildBands.Count > 0)
                        {
                            foreach (UltraGridChildBand childBand in row.ChildBands)
                            {
                                rowFound = FindRowForObject(childBand.Rows, obj);

                                if (rowFound != null)
                                {
                                    break;
                                }
                            }
                        }
                        else if (row.GetCellValue(COL_OBJECT) == obj)
                        {
                            rowFound = row;
                        }

                        if (rowFound != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }

            return rowFound;
        }
        #endregion

        #region Links...

        #region RefreshLinks
        /// <summary>
        /// Rebuilds all four kinds in turn, and does nothing while no link data is set. The event,
        /// task and note passes may drop ids whose appointments are gone and raise LinksChanged on
        /// their own, so one call can raise it several times. Exceptions are logged and rethrown to
        /// the caller.
        /// </summary>
        public void RefreshLinks()
        {
            try
            {
                if (m_linkData != null)
                {
                    RefreshEventLinks();
                    RefreshTaskLinks();
                    RefreshNoteLinks();
                    RefreshContactLinks();
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region RefreshContactLinks
        /// <summary>
        /// Reconciles contact tiles and rows with ContactIds. Every existing contact tile and row
        /// starts on a removal list. Each id that resolves to a contact crosses off its tile and
        /// row (matched by reference) or creates new ones, and whatever is left is removed.
        /// Example: ids [a, b] while the tiles show b and c keeps b, creates a and removes c. Ids
        /// that resolve to no contact are skipped but stay in ContactIds.
        /// </summary>
        private void RefreshContactLinks()
        {
            try
            {
                // Remove unused tiles
                List<UltraTile> tilesToRemove = new List<UltraTile>(ultraTilePanel.Tiles.Count);

                foreach (object tileObject in ultraTilePanel.Tiles)
                {
                    // Contact tiles are recognised by the ContactData held in their details
                    // control.
                    if (((UltraTile)tileObject).Control is ControlDetails && ((ControlDetails)((UltraTile)tileObject).Control).CurrentObject is ContactData)
                    {
                        tilesToRemove.Add((UltraTile)tileObject);
                    }
                }

                List<UltraDataRow> rowsToRemove = new List<UltraDataRow>(ultraDataSource.Rows.Count);

                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    if(row.GetCellValue(COL_OBJECT) is ContactData)
                    {
                        rowsToRemove.Add(row);
                    }
                }

                // Load the contacts
                foreach (string id in m_linkData.ContactIds)
                {
                    // Looks the id up in the main form's contact list; a null result means the
                    // contact is not shown.
                    ContactData c = Utilities.MainForm.Contacts.GetContactFromId(id);

                    if (c != null)
                    {
                        // Find if the contact exists in the tiles
                        bool found = false;
                        // The break right after the Remove is required: continuing to enumerate a
                        // List<T> after changing it throws InvalidOperationException.
                        foreach (UltraTile tile in tilesToRemove)
                        {
                            if (((ControlDetails)tile.Control).CurrentObject == c)
                            {
                                // Remove from remove tiles list so we don't remove it later
                                tilesToRemove.Remove(tile);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // Existing object doesn't exist, so create a new tile
                            ControlDetails ctrl = new ControlDetails();
                            // Each tile hosts a details control bound to the linked object, with
                            // its navigation buttons and content selector hidden.
                            ctrl.MainForm = Utilities.MainForm;
                            ctrl.ShowNavigationButtons = false;
                            ctrl.ShowContentSelector = false;
                            ctrl.CurrentObject = c;

                            UltraTile tile = new UltraTile();
                            // Double-clicking a tile opens the item through tile_DoubleClick.
                            tile.DoubleClick += new EventHandler(tile_DoubleClick);

                            // The tile's close button is how a link is removed in tile view;
                            // ultraTilePanel_TileClosed asks for confirmation.
                            tile.CloseTooltipText = SR.GetString("REMOVE_LINK");
                            tile.Caption = c.FileAs;
                            tile.Settings.HeaderAppearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.contacts;
                            tile.Control = ctrl;

                            ultraTilePanel.Tiles.Add(tile);
                        }


                        // Or add to the row collection if the contact doesn't exist
                        UltraDataRow rowFound = null;
                        found = false;
                        foreach (var row in rowsToRemove)
                        {
                            if (row.GetCellValue(COL_OBJECT) == c)
                            {
                                rowsToRemove.Remove(row);
                                found = true;
                                rowFound = row;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // Object and Type are set only on a new row. Type is the group key, so
                            // it must be one of the four strings the views group by.
                            rowFound = ultraDataSource.Rows.Add();
                            rowFound.SetCellValue(COL_OBJECT, c);
                            rowFound.SetCellValue(COL_TYPE, "Contact");
                        }

                        // The title is rewritten on every pass, so a renamed contact's row
                        // updates. A tile's caption is set only when the tile is created.
                        rowFound.SetCellValue(COL_TITLE, c.FileAs);
                    }
                }

                // Remove unused tiles
                foreach (UltraTile tile in tilesToRemove)
                {
                    ultraTilePanel.Tiles.Remove(tile);
                }

                // Remove unused rows
                foreach (var row in rowsToRemove)
                {
                    ultraDataSource.Rows.Remove(row);
                }

                // Column widths are fitted to the visible rows. Switching the view style away from
                // OutlookGroupBy and back re-applies grouping after rows were added or removed.
                if (ultraGrid.DisplayLayout != null)
                {
                    ultraGrid.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region tile_DoubleClick
        /// <summary>
        /// Opens the object behind a double-clicked tile: contacts through OpenContact and events
        /// through OpenEvent. Task and note tiles, and tiles without a details control, do nothing.
        /// Errors are shown to the user.
        /// </summary>
        private void tile_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ControlDetails itemTile = ((UltraTile)sender).Control as ControlDetails;

                if (itemTile != null)
                {
                    if (itemTile.CurrentObject is ContactData)
                    {
                        ContactData c = (ContactData)itemTile.CurrentObject;
                        Utilities.MainForm.OpenContact(c);
                    }
                    else if (itemTile.CurrentObject is Appointment && ((Appointment)itemTile.CurrentObject).Tag is SerializableEventData)
                    {
                        {
                            Appointment a = (Appointment)itemTile.CurrentObject;

                            Utilities.MainForm.OpenEvent(a, true, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region RefreshEventLinks
        /// <summary>
        /// Reconciles event tiles and rows with EventIds in the same way as RefreshContactLinks.
        /// Unlike contacts, an id is dropped from EventIds when its appointment is missing,
        /// removed, disposed, without an owner, or held by the unassigned owner, and LinksChanged
        /// is then raised. Example: EventIds [e1, e2] where e2 was deleted leaves EventIds [e1] and
        /// one event shown. Rows that are kept also get their date, title and appearance refreshed.
        /// </summary>
        private void RefreshEventLinks()
        {
            try
            {
                // Remove unused tiles
                List<UltraTile> tilesToRemove = new List<UltraTile>(ultraTilePanel.Tiles.Count);

                foreach (object tileObject in ultraTilePanel.Tiles)
                {
                    // Only tiles whose details control holds an event appointment are candidates;
                    // task and note tiles are left to their own refresh.
                    if (tileObject is UltraTile && ((UltraTile)tileObject).Control is ControlDetails)
                    {
                        ControlDetails c = (ControlDetails)((UltraTile)tileObject).Control;

                        if (c.CurrentObject is Appointment && ((Appointment)c.CurrentObject).Tag is SerializableEventData)
                        {
                            tilesToRemove.Add((UltraTile)tileObject);
                        }
                    }
                }

                List<UltraDataRow> rowsToRemove = new List<UltraDataRow>(ultraDataSource.Rows.Count);

                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    // Rows are sorted out by the Tag of the appointment they hold, not by their
                    // Type text.
                    if(row.GetCellValue(COL_OBJECT) is Appointment)
                    {
                        Appointment appt = (Appointment)row.GetCellValue(COL_OBJECT);

                        if (appt.Tag is SerializableEventData)
                        {
                            rowsToRemove.Add(row);
                        }
                    }
                }

                // Load the events
                List<string> removeList = new List<string>();
                foreach (string id in m_linkData.EventIds)
                {
                    Appointment appointment = Utilities.GetAppointmentFromId(id);

                    // An appointment counts as live only when all five conditions hold; anything
                    // else lands in removeList.
                    if (appointment != null && !appointment.IsRemoved && !appointment.Disposed && appointment.Owner != null && appointment.Owner != Utilities.MainForm.CalendarInfo.Owners.UnassignedOwner)
                    {
                        // Find if the appointment exists in the tiles
                        bool found = false;
                        foreach (UltraTile tile in tilesToRemove)
                        {
                            if (((ControlDetails)tile.Control).CurrentObject == appointment)
                            {
                                // Remove from remove tiles list so we don't remove it later
                                tilesToRemove.Remove(tile);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // Existing object doesn't exist, so create a new tile
                            ControlDetails c = new ControlDetails();
                            c.ShowNavigationButtons = false;
                            c.ShowContentSelector = false;
                            c.MainForm = Utilities.MainForm;
                            c.CurrentObject = appointment;

                            UltraTile tile = new UltraTile();
                            tile.DoubleClick += new EventHandler(tile_DoubleClick);

                            tile.CloseTooltipText = SR.GetString("REMOVE_LINK");
                            // The tile caption and header image are fixed when the tile is
                            // created; later subject changes reach only the grid row.
                            tile.Caption = appointment.Subject;
                            tile.Settings.HeaderAppearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.event_16x16;
                            tile.Control = c;

                            ultraTilePanel.Tiles.Add(tile);
                        }


                        // Or add to the row collection if the appointment doesn't exist
                        UltraDataRow rowFound = null;
                        found = false;
                        foreach (var row in rowsToRemove)
                        {
                            if (row.GetCellValue(COL_OBJECT) == appointment)
                            {
                                rowsToRemove.Remove(row);
                                found = true;
                                rowFound = row;
                                break;
                            }
                        }

                        if (!found)
                        {
                            rowFound = ultraDataSource.Rows.Add();
                            rowFound.SetCellValue(COL_OBJECT, appointment);
                            rowFound.SetCellValue(COL_TYPE, "Event");
                        }


                        // SortableDate keeps the raw DateTime the band sorts on, while Start holds
                        // display text from GetFormattedDateTimeString. Both are rewritten on
                        // every pass.
                        rowFound.SetCellValue(COL_SORTABLE_DATE, appointment.StartDateTime);
                        rowFound.SetCellValue(COL_TITLE, appointment.Subject);
                        rowFound.SetCellValue(COL_START, Utilities.GetFormattedDateTimeString(appointment.StartDateTime, appointment.AllDayEvent, false));

                        // The data row is found in the grid by searching for the same appointment
                        // instance. If the grid has no row for it, the appearance step is skipped.
                        UltraGridRow gridRow = FindRowForObject(ultraGrid.Rows, appointment);

                        if (gridRow != null)
                        {
                            gridRow.Appearance = null;
                            gridRow.Appearance = appointment.Appearance;
                        }
                    }
                    else
                    {
                        // Remove item id from dead list
                        removeList.Add(id);
                    }
                }

                // Remove items from list
                if (removeList.Count > 0)
                {
                    foreach (string id in removeList)
                    {
                        // Dead ids are collected during the loop and removed afterwards, because
                        // removing from EventIds while enumerating it would throw.
                        m_linkData.EventIds.Remove(id);
                    }

                    // Raised once for all pruned ids together.
                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                // Remove unused tiles
                foreach (UltraTile tile in tilesToRemove)
                {
                    // Unhooks the DoubleClick handler that was added when the tile was created,
                    // before the tile leaves the panel.
                    tile.DoubleClick -= new EventHandler(tile_DoubleClick);
                    ultraTilePanel.Tiles.Remove(tile);
                }

                // Remove unused rows
                foreach (var row in rowsToRemove)
                {
                    ultraDataSource.Rows.Remove(row);
                }

                if (ultraGrid.DisplayLayout != null)
                {
                    ultraGrid.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region RefreshTaskLinks
        /// <summary>
        /// Reconciles TaskIds in the same way as RefreshEventLinks, grouped as "Task" with the task
        /// image. Dead task ids are pruned the same way.
        /// </summary>
        void RefreshTaskLinks()
        {
            try
            {
                // Remove unused tiles
                List<UltraTile> tilesToRemove = new List<UltraTile>(ultraTilePanel.Tiles.Count);

                foreach (object tileObject in ultraTilePanel.Tiles)
                {
                    if (tileObject is UltraTile && ((UltraTile)tileObject).Control is ControlDetails)
                    {
                        ControlDetails c = (ControlDetails)((UltraTile)tileObject).Control;

                        if (c.CurrentObject is Appointment && ((Appointment)c.CurrentObject).Tag is SerializableTaskData)
                        {
                            tilesToRemove.Add((UltraTile)tileObject);
                        }
                    }
                }

                List<UltraDataRow> rowsToRemove = new List<UltraDataRow>(ultraDataSource.Rows.Count);

                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    if(row.GetCellValue(COL_OBJECT) is Appointment)
                    {
                        Appointment appt = (Appointment)row.GetCellValue(COL_OBJECT);

                        if (appt.Tag is SerializableTaskData)
                        {
                            rowsToRemove.Add(row);
                        }
                    }
                }

                // Load the tasks
                List<string> removeList = new List<string>();
                foreach (string id in m_linkData.TaskIds)
                {
                    Appointment appointment = Utilities.GetAppointmentFromId(id);

                    if (appointment != null && !appointment.IsRemoved &&!appointment.Disposed && appointment.Owner != null && appointment.Owner != Utilities.MainForm.CalendarInfo.Owners.UnassignedOwner)
                    {
                        // Find if the appointment exists in the tiles
                        bool found = false;
                        foreach (UltraTile tile in tilesToRemove)
                        {
                            if (((ControlDetails)tile.Control).CurrentObject == appointment)
                            {
                                // Remove from remove tiles list so we don't remove it later
                                tilesToRemove.Remove(tile);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // Existing object doesn't exist, so create a new tile
                            ControlDetails c = new ControlDetails();
                            c.MainForm = Utilities.MainForm;
                            c.CurrentObject = appointment;
                            c.ShowNavigationButtons = false;
                            c.ShowContentSelector = false;

                            UltraTile tile = new UltraTile();
                            tile.DoubleClick += new EventHandler(tile_DoubleClick);

                            tile.CloseTooltipText = SR.GetString("REMOVE_LINK");
                            tile.Caption = appointment.Subject;
                            tile.Settings.HeaderAppearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
                            tile.Control = c;

                            ultraTilePanel.Tiles.Add(tile);
                        }


                        // Or add to the row collection if the appointment doesn't exist
                        UltraDataRow rowFound = null;
                        found = false;
                        foreach (var row in rowsToRemove)
                        {
                            if (row.GetCellValue(COL_OBJECT) == appointment)
                            {
                                rowsToRemove.Remove(row);
                                found = true;
                                rowFound = row;
                                break;
                            }
                        }

                        if (!found)
                        {
                            rowFound = ultraDataSource.Rows.Add();
                            rowFound.SetCellValue(COL_OBJECT, appointment);
                            rowFound.SetCellValue(COL_TYPE, "Task");
                        }

                        rowFound.SetCellValue(COL_SORTABLE_DATE, appointment.StartDateTime);
                        rowFound.SetCellValue(COL_TITLE, appointment.Subject);
                        rowFound.SetCellValue(COL_START, Utilities.GetFormattedDateTimeString(appointment.StartDateTime, appointment.AllDayEvent, false));

                        UltraGridRow gridRow = FindRowForObject(ultraGrid.Rows, appointment);

                        if (gridRow != null)
                        {
                            gridRow.Appearance = null;
                            gridRow.Appearance = appointment.Appearance;
                        }
                    }
                    else
                    {
                        // Remove item id from dead list
                        removeList.Add(id);
                    }
                }

                // Remove items from list
                if (removeList.Count > 0)
                {
                    foreach (string id in removeList)
                    {
                        m_linkData.TaskIds.Remove(id);
                    }

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                // Remove unused tiles
                foreach (UltraTile tile in tilesToRemove)
                {
                    ultraTilePanel.Tiles.Remove(tile);
                }

                // Remove unused rows
                foreach (var row in rowsToRemove)
                {
                    ultraDataSource.Rows.Remove(row);
                }

                if (ultraGrid.DisplayLayout != null)
                {
                    ultraGrid.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region RefreshNoteLinks
        /// <summary>
        /// Reconciles NoteIds in the same way, grouped as "Note" with the note image, except that
        /// an undated note shows an empty Start.
        /// </summary>
        void RefreshNoteLinks()
        {
            try
            {
                // Remove unused tiles
                List<UltraTile> tilesToRemove = new List<UltraTile>(ultraTilePanel.Tiles.Count);

                foreach (object tileObject in ultraTilePanel.Tiles)
                {
                    if (tileObject is UltraTile && ((UltraTile)tileObject).Control is ControlDetails)
                    {
                        ControlDetails c = (ControlDetails)((UltraTile)tileObject).Control;

                        if (c.CurrentObject is Appointment && ((Appointment)c.CurrentObject).Tag is SerializableNoteData)
                        {
                            tilesToRemove.Add((UltraTile)tileObject);
                        }
                    }
                }

                List<UltraDataRow> rowsToRemove = new List<UltraDataRow>(ultraDataSource.Rows.Count);

                foreach (UltraDataRow row in ultraDataSource.Rows)
                {
                    if (row.GetCellValue(COL_OBJECT) is Appointment)
                    {
                        Appointment appt = (Appointment)row.GetCellValue(COL_OBJECT);

                        if (appt.Tag is SerializableNoteData)
                        {
                            rowsToRemove.Add(row);
                        }
                    }
                }

                // Load the notes
                List<string> removeList = new List<string>();
                foreach (string id in m_linkData.NoteIds)
                {
                    Appointment appointment = Utilities.GetAppointmentFromId(id);

                    if (appointment != null && !appointment.IsRemoved &&!appointment.Disposed && appointment.Owner != null && appointment.Owner != Utilities.MainForm.CalendarInfo.Owners.UnassignedOwner)
                    {
                        // Find if the appointment exists in the tiles
                        bool found = false;
                        foreach (UltraTile tile in tilesToRemove)
                        {
                            if (((ControlDetails)tile.Control).CurrentObject == appointment)
                            {
                                // Remove from remove tiles list so we don't remove it later
                                tilesToRemove.Remove(tile);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            // Existing object doesn't exist, so create a new tile
                            ControlDetails c = new ControlDetails();
                            c.MainForm = Utilities.MainForm;
                            c.CurrentObject = appointment;
                            c.ShowNavigationButtons = false;
                            c.ShowContentSelector = false;

                            UltraTile tile = new UltraTile();
                            tile.DoubleClick += new EventHandler(tile_DoubleClick);

                            tile.CloseTooltipText = SR.GetString("REMOVE_LINK");
                            tile.Caption = appointment.Subject;
                            tile.Settings.HeaderAppearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.NoteHS;
                            tile.Control = c;

                            ultraTilePanel.Tiles.Add(tile);
                        }


                        // Or add to the row collection if the appointment doesn't exist
                        UltraDataRow rowFound = null;
                        found = false;
                        foreach (var row in rowsToRemove)
                        {
                            if (row.GetCellValue(COL_OBJECT) == appointment)
                            {
                                rowsToRemove.Remove(row);
                                found = true;
                                rowFound = row;
                                break;
                            }
                        }

                        if (!found)
                        {
                            rowFound = ultraDataSource.Rows.Add();
                            rowFound.SetCellValue(COL_OBJECT, appointment);
                            rowFound.SetCellValue(COL_TYPE, "Note");
                        }

                        rowFound.SetCellValue(COL_SORTABLE_DATE, appointment.StartDateTime);
                        rowFound.SetCellValue(COL_TITLE, appointment.Subject);

                        // Year 1 marks an undated item. LinkNewNote creates notes at
                        // DateTime.MinValue, whose year is 1, so their Start text is blank rather
                        // than a formatted MinValue. SortableDate still holds MinValue, which
                        // sorts such notes first within their group.
                        if (appointment.StartDateTime.Year > 1)
                        {
                            rowFound.SetCellValue(COL_START, Utilities.GetFormattedDateTimeString(appointment.StartDateTime, appointment.AllDayEvent, false));
                        }
                        else
                        {
                            rowFound.SetCellValue(COL_START, "");
                        }

                        UltraGridRow gridRow = FindRowForObject(ultraGrid.Rows, appointment);

                        if (gridRow != null)
                        {
                            gridRow.Appearance = null;
                            gridRow.Appearance = appointment.Appearance;
                        }
                    }
                    else
                    {
                        // Remove item id from dead list
                        removeList.Add(id);
                    }
                }

                // Remove items from list
                if (removeList.Count > 0)
                {
                    foreach (string id in removeList)
                    {
                        m_linkData.NoteIds.Remove(id);
                    }

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                // Remove unused tiles
                foreach (UltraTile tile in tilesToRemove)
                {
                    ultraTilePanel.Tiles.Remove(tile);
                }

                // Remove unused rows
                foreach (var row in rowsToRemove)
                {
                    ultraDataSource.Rows.Remove(row);
                }

                if (ultraGrid.DisplayLayout != null)
                {
                    ultraGrid.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, true);
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    ultraGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region AddEventLinks
        /// <summary>
        /// Lets the user pick existing events in FormAddLink and links each one both ways. The
        /// first selected appointment in the main calendar is remembered before the dialog and
        /// selected again at the end. Recurring series and their plain occurrences go through a
        /// second dialog that decides what gets linked: the event data as it is, a separate copy
        /// for one occurrence, or a split-off series for this and the following occurrences.
        /// Exceptions are logged and rethrown.
        /// </summary>
        void AddEventLinks()
        {
            try
            {
                if(PrepareToLink != null)
                    PrepareToLink(this, null);

                bool refreshNeeded = false;
                Appointment selectedAppointment = null;

                // Only the first selected appointment is kept, and only when there is one.
                if (Utilities.MainForm.CalendarInfo.SelectedAppointments.Count > 0)
                    selectedAppointment = Utilities.MainForm.CalendarInfo.SelectedAppointments[0];

                FormAddLink dlg = new FormAddLink(FormAddLink.EnumAddType.EVENTS, m_currentItem);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Process the selected events
                    foreach (Appointment appointment in dlg.SelectedEvents)
                    {
                        // Link data is created inside the loop, so it is created only when at
                        // least one event was picked.
                        if (m_linkData == null)
                        {
                            m_linkData = new ItemLinkData();
                        }

                        EventData selectedEvent = Utilities.GetEventData(appointment);

                        // See if this is a recurring appointment or variance
                        if ((appointment.IsRecurringAppointmentRoot == true) || ((appointment.RecurringAppointmentRoot != null) && (appointment.IsVariance == false)))
                        {
                            // ask the user how they want to apply the recurrence definition changes.                        
                            if (!appointment.Locked && !appointment.Owner.Locked)
                            {
                                // The this-and-following choice is offered only for an occurrence
                                // after the first. It is withheld for the root, for an occurrence
                                // whose original date equals the recurrence range start, and for
                                // occurrence number 1, since in each of these cases it would cover
                                // the whole series.
                                bool allowOccurrenceFollowingSelection = !appointment.IsRecurringAppointmentRoot && !appointment.Locked && !appointment.Owner.Locked && appointment.OriginalStartDateTime.Date != appointment.RecurringAppointmentRoot.Recurrence.RangeStartDate.Date;
                                if (allowOccurrenceFollowingSelection && Utilities.GetOccurrenceNumber(appointment) == 1)
                                    allowOccurrenceFollowingSelection = false;

                                FormRecurringEventAction recurringEventActionDialog = new FormRecurringEventAction(appointment.Subject, RecurringEventAction.LINK_TO, allowOccurrenceFollowingSelection);
                                DialogResult dr = recurringEventActionDialog.ShowDialog(this);
                                recurringEventActionDialog.Dispose();

                                if (dr == DialogResult.OK)
                                {
                                    if (recurringEventActionDialog.Selection == RecurringEventSelection.OCCURRENCE)
                                    {
                                        // A protobuf deep copy, with a new UID, a bumped
                                        // SequenceNumber and a fresh timestamp, becomes the
                                        // occurrence's own Tag. The link is therefore recorded on
                                        // that occurrence's data and not on the series.
                                        selectedEvent = Serializer.DeepClone<EventData>(Utilities.GetEventData(appointment));
                                        selectedEvent.UID = Guid.NewGuid().ToString();
                                        selectedEvent.SequenceNumber++;
                                        selectedEvent.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                        Utilities.ResumeSort();

                                        appointment.Tag = new SerializableEventData(selectedEvent);
                                    }
                                    else if (recurringEventActionDialog.Selection == RecurringEventSelection.OCCURRENCE_AND_FOLLOWING)
                                    {
                                        //We need to split this event series
                                        selectedEvent = Utilities.GetEventData(Utilities.SplitRecurringSeries(appointment.RecurringAppointmentRoot, appointment.StartDateTime, true));
                                    }
                                }
                                else
                                {
                                    // Cancelling leaves the method at once: events later in the
                                    // selection are not linked and the earlier calendar selection
                                    // is not restored.
                                    return;
                                }
                            }
                        }

                        // The |= keeps the flag set once any event has added an id on either side.
                        refreshNeeded |= EnsureTwoWayLink(selectedEvent);
                    }

                    if (refreshNeeded)
                    {
                        RefreshEventLinks();

                        if (LinksChanged != null)
                        {
                            LinksChanged(this, null);
                        }
                    }
                }

                dlg.Dispose();

                if (refreshNeeded)
                {
                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                // Restores the calendar selection taken before the dialog opened.
                if (selectedAppointment != null)
                {
                    Utilities.MainForm.SelectAppointment(selectedAppointment);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region AddTaskLinks
        /// <summary>
        /// Same flow as AddEventLinks but for tasks, with no recurrence question. The earlier
        /// calendar selection is restored only when it has a real start date, so an undated item at
        /// DateTime.MinValue is not selected.
        /// </summary>
        void AddTaskLinks()
        {
            try
            {
                if(PrepareToLink != null)
                    PrepareToLink(this, null);

                bool refreshNeeded = false;
                Appointment selectedAppointment = null;

                if (Utilities.MainForm.CalendarInfo.SelectedAppointments.Count > 0)
                    selectedAppointment = Utilities.MainForm.CalendarInfo.SelectedAppointments[0];

                FormAddLink dlg = new FormAddLink(FormAddLink.EnumAddType.TASKS, m_currentItem);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Process the selected tasks
                    foreach (Appointment appointment in dlg.SelectedTasks)
                    {
                        if (m_linkData == null)
                        {
                            m_linkData = new ItemLinkData();
                        }

                        refreshNeeded |= EnsureTwoWayLink(Utilities.GetTaskData(appointment));
                    }

                    if (refreshNeeded)
                    {
                        RefreshTaskLinks();

                        if (LinksChanged != null)
                        {
                            LinksChanged(this, null);
                        }
                    }
                }

                dlg.Dispose();

                if (refreshNeeded)
                {
                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                if (selectedAppointment != null)
                {
                    if (selectedAppointment.StartDateTime.Year > 1)
                    {
                        Utilities.MainForm.SelectAppointment(selectedAppointment);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region AddNoteLinks
        /// <summary>
        /// Same flow for notes, with the same dated-selection check before the calendar selection
        /// is restored.
        /// </summary>
        void AddNoteLinks()
        {
            try
            {
                if(PrepareToLink != null)
                    PrepareToLink(this, null);

                bool refreshNeeded = false;
                Appointment selectedAppointment = null;

                if (Utilities.MainForm.CalendarInfo.SelectedAppointments.Count > 0)
                    selectedAppointment = Utilities.MainForm.CalendarInfo.SelectedAppointments[0];

                FormAddLink dlg = new FormAddLink(FormAddLink.EnumAddType.NOTES, m_currentItem);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Process the selected notes
                    foreach (Appointment appointment in dlg.SelectedNotes)
                    {
                        if (m_linkData == null)
                        {
                            m_linkData = new ItemLinkData();
                        }

                        refreshNeeded |= EnsureTwoWayLink(Utilities.GetNoteData(appointment));
                    }

                    if (refreshNeeded)
                    {
                        RefreshNoteLinks();

                        if (LinksChanged != null)
                        {
                            LinksChanged(this, null);
                        }
                    }
                }

                dlg.Dispose();

                if (refreshNeeded)
                {
                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }

                if (selectedAppointment != null)
                {
                    if (selectedAppointment.StartDateTime.Year > 1)
                    {
                        Utilities.MainForm.SelectAppointment(selectedAppointment);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region AddContactLinks
        /// <summary>
        /// Same flow for contacts; no calendar selection is read or restored.
        /// </summary>
        void AddContactLinks()
        {
            try
            {
                if(PrepareToLink != null)
                    PrepareToLink(this, null);

                bool refreshNeeded = false;

                FormAddLink dlg = new FormAddLink(FormAddLink.EnumAddType.CONTACTS, m_currentItem);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (ContactData c in dlg.SelectedContacts)
                    {
                        if (m_linkData == null)
                        {
                            m_linkData = new ItemLinkData();
                        }

                        refreshNeeded |= EnsureTwoWayLink(c);
                    }

                    if (refreshNeeded)
                    {
                        RefreshContactLinks();

                        if (LinksChanged != null)
                        {
                            LinksChanged(this, null);
                        }
                    }
                }

                dlg.Dispose();

                if (refreshNeeded)
                {
                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region LinkNewEvent
        /// <summary>
        /// Opens the event editor on a new event linked to the current item. Once the event is
        /// saved it shows in the links; a new event that was not saved leaves no link behind.
        /// </summary>
        void LinkNewEvent()
        {
            try
            {
                if (PrepareToLink != null)
                    PrepareToLink(this, null);

                if (m_linkData == null)
                {
                    m_linkData = new ItemLinkData();
                }

                Appointment appointment = Utilities.MainForm.CreateNewEvent(null);
                // The UID is taken before the editor opens, because an unsaved event must have
                // exactly this id removed from EventIds afterwards.
                string uid = Utilities.GetEventData(appointment).UID;

                // The new event carries its link back to the current item into the editor.
                EnsureTwoWayLink(Utilities.GetEventData(appointment));

                // The editor is shown modally, so the save check below runs only after it closes.
                using (FormEvent editor = new FormEvent(Utilities.MainForm, appointment, false, ""))
                {
                    editor.ShowDialog(this);
                }

                // Being in the main calendar's appointment collection is the sign that the editor
                // saved the event.
                if (Utilities.MainForm.CalendarInfo.Appointments.IndexOf(appointment) >= 0)
                {
                    // The event data is read from the appointment again, so the back-link lands on
                    // whatever data the appointment holds after editing.
                    EnsureTwoWayLink(Utilities.GetEventData(appointment));
                    RefreshEventLinks();

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }
                else
                {
                    m_linkData.EventIds.Remove(uid);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region LinkNewTask
        /// <summary>
        /// Opens the task editor on a new task (in the default task calendar) linked to the current
        /// item. Once the task is saved it shows in the links; a new task that was not saved leaves
        /// no link behind.
        /// </summary>
        void LinkNewTask()
        {
            try
            {
                if (PrepareToLink != null)
                    PrepareToLink(this, null);

                if (m_linkData == null)
                {
                    m_linkData = new ItemLinkData();
                }

                // The task is built here: a fresh UID, no start or end date (DateTime.MinValue),
                // and the default task calendar as owner. It is not put into the calendar; that is
                // left to the editor.
                TaskData taskData = new TaskData();
                taskData.UID = Guid.NewGuid().ToString();
                Appointment task = new Appointment(DateTime.MinValue, DateTime.MinValue);
                task.Owner = Utilities.MainForm.DefaultTaskCalendar;
                task.Tag = new SerializableTaskData(taskData);

                if (m_linkData == null) m_linkData = new ItemLinkData(); // link data is made on first use, as in LinkNewEvent
                // Runs before the editor, so the task data already carries its back-link and
                // TaskIds already holds its UID while the user edits.
                EnsureTwoWayLink(taskData);

                using (FormTask editor = new FormTask(Utilities.MainForm, task, false))
                {
                    editor.ShowDialog(this);
                }

                // The same saved test as in LinkNewEvent: the editor must have added the task to
                // the calendar.
                if (Utilities.MainForm.CalendarInfo.Appointments.IndexOf(task) >= 0)
                {
                    // the editor saves a new copy of the task data
                    EnsureTwoWayLink(Utilities.GetTaskData(task));
                    RefreshTaskLinks();

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }
                else
                {
                    m_linkData.TaskIds.Remove(taskData.UID);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region LinkNewNote
        /// <summary>
        /// Adds a new note, linked to the current item, to the first unlocked note calendar (made
        /// first when there is none); it shows in the links at once.
        /// </summary>
        void LinkNewNote()
        {
            try
            {
                if (PrepareToLink != null)
                    PrepareToLink(this, null);

                if (m_linkData == null)
                {
                    m_linkData = new ItemLinkData();
                }

                Owner noteCalendar = null;
                // Owners are scanned in collection order, and the first unlocked one whose Tag
                // marks a note calendar is used.
                foreach (Owner owner in Utilities.MainForm.CalendarInfo.Owners)
                {
                    if (owner.Tag is SerializableNoteCalendarData && !owner.Locked)
                    {
                        noteCalendar = owner;
                        break;
                    }
                }
                if (noteCalendar == null)
                {
                    // Asks the main form for a new note calendar. A null result stops here, with
                    // the link data created above but no note.
                    noteCalendar = Utilities.MainForm.CreateNewNoteCalendar(SR.GetString("NOTES"), SR.GetString("ADD_CALENDAR"), false, false, true);
                }
                if (noteCalendar == null)
                    return;

                NoteData noteData = new NoteData();
                noteData.UID = Guid.NewGuid().ToString();
                // Like new tasks, the note gets an id and a timestamp but no dates, so
                // RefreshNoteLinks shows it with an empty Start.
                noteData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Subject = SR.GetString("NEW_NOTE");
                note.Owner = noteCalendar;
                note.Tag = new SerializableNoteData(noteData);

                // Unlike new events and tasks, the note goes into the main calendar directly, with
                // no editor in between.
                Utilities.MainForm.CalendarInfo.Appointments.Add(note);

                if (m_linkData == null) m_linkData = new ItemLinkData(); // link data is made on first use, as in LinkNewEvent
                // Adds the note's UID to NoteIds and the current item's id to the note's
                // ItemLinks; the explicit refresh then shows it.
                EnsureTwoWayLink(noteData);
                RefreshNoteLinks();

                if (LinksChanged != null)
                {
                    LinksChanged(this, null);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region LinkNewContact
        /// <summary>
        /// Opens the contact editor on a new contact linked to the current item. Once the contact is
        /// saved it shows in the links; a new contact that was not saved leaves no link behind.
        /// </summary>
        void LinkNewContact()
        {
            try
            {
                if (PrepareToLink != null)
                    PrepareToLink(this, null);

                if (m_linkData == null)
                {
                    m_linkData = new ItemLinkData();
                }

                // The draft contact gets its links before OpenContact shows it.
                ContactData contact = ContactList.CreateNewContact();
                if (m_linkData == null) m_linkData = new ItemLinkData(); // link data is made on first use, as in LinkNewEvent
                EnsureTwoWayLink(contact);

                Utilities.MainForm.OpenContact(contact);

                // After OpenContact returns, the contact counts as saved if the main contact list
                // can find its UID. The object found there, not the draft, gets the second
                // EnsureTwoWayLink.
                ContactData saved = Utilities.MainForm.Contacts.GetContactFromId(contact.UID);
                if (saved != null)
                {
                    EnsureTwoWayLink(saved);
                    RefreshContactLinks();

                    if (LinksChanged != null)
                    {
                        LinksChanged(this, null);
                    }
                }
                else
                {
                    m_linkData.ContactIds.Remove(contact.UID);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region EnsureTwoWayLink
        /// <summary>
        /// Makes the link between the current item and a note hold in both directions, and returns
        /// true if anything changed. The note's UID goes into m_linkData.NoteIds. The note's own
        /// ItemLinks, created if missing, gets the current item's id in the list for that item's
        /// kind. Example: the current item is a task whose GetItemId is t1 and the note's UID is
        /// n1. NoteIds gains n1, the note's TaskIds gains t1 and the call returns true; a repeat
        /// call returns false. The Contains checks keep both lists free of duplicates.
        /// </summary>
        private bool EnsureTwoWayLink(NoteData linkedData)
        {
            bool retVal = false;

            string linkedDataId = linkedData.UID;

            if (!m_linkData.NoteIds.Contains(linkedDataId))
            {
                m_linkData.NoteIds.Add(linkedDataId);
                retVal = true;
            }

            // Creating an empty ItemLinks counts as a change on its own.
            if (linkedData.ItemLinks == null)
            {
                linkedData.ItemLinks = new ItemLinkData();
                retVal = true;
            }

            // A contact current item is referred to by its UID; an appointment by GetItemId, filed
            // under its Tag kind.
            if (m_currentItem is ContactData)
            {
                string id = ((ContactData)m_currentItem).UID;

                if (!linkedData.ItemLinks.ContactIds.Contains(id))
                {
                    linkedData.ItemLinks.ContactIds.Add(id);
                    retVal = true;
                }
            }
            else if (m_currentItem is Appointment)
            {
                Appointment appointment = (Appointment)m_currentItem;
                string id = Utilities.GetItemId(appointment);

                if (appointment.Tag is SerializableEventData)
                {
                    if (!linkedData.ItemLinks.EventIds.Contains(id))
                    {
                        linkedData.ItemLinks.EventIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableTaskData)
                {
                    if (!linkedData.ItemLinks.TaskIds.Contains(id))
                    {
                        linkedData.ItemLinks.TaskIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableNoteData)
                {
                    if (!linkedData.ItemLinks.NoteIds.Contains(id))
                    {
                        linkedData.ItemLinks.NoteIds.Add(id);
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Task counterpart of the note overload. Apart from the list used, it only creates
        /// ItemLinks before adding the forward id, which does not change the result.
        /// </summary>
        private bool EnsureTwoWayLink(TaskData linkedData)
        {
            bool retVal = false;

            string linkedDataId = linkedData.UID;

            if (linkedData.ItemLinks == null)
            {
                linkedData.ItemLinks = new ItemLinkData();
                retVal = true;
            }

            if (!m_linkData.TaskIds.Contains(linkedDataId))
            {
                m_linkData.TaskIds.Add(linkedDataId);
                retVal = true;
            }

            if (m_currentItem is ContactData)
            {
                string id = ((ContactData)m_currentItem).UID;

                if (!linkedData.ItemLinks.ContactIds.Contains(id))
                {
                    linkedData.ItemLinks.ContactIds.Add(id);
                    retVal = true;
                }
            }
            else if (m_currentItem is Appointment)
            {
                Appointment appointment = (Appointment)m_currentItem;
                string id = Utilities.GetItemId(appointment);

                if (appointment.Tag is SerializableEventData)
                {
                    if (!linkedData.ItemLinks.EventIds.Contains(id))
                    {
                        linkedData.ItemLinks.EventIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableTaskData)
                {
                    if (!linkedData.ItemLinks.TaskIds.Contains(id))
                    {
                        linkedData.ItemLinks.TaskIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableNoteData)
                {
                    if (!linkedData.ItemLinks.NoteIds.Contains(id))
                    {
                        linkedData.ItemLinks.NoteIds.Add(id);
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Event counterpart. AddEventLinks passes it the series data, an occurrence copy or a
        /// split series, as chosen by the user.
        /// </summary>
        private bool EnsureTwoWayLink(EventData linkedData)
        {
            bool retVal = false;

            string linkedDataId = linkedData.UID;

            if (linkedData.ItemLinks == null)
            {
                linkedData.ItemLinks = new ItemLinkData();
                retVal = true;
            }

            if (!m_linkData.EventIds.Contains(linkedDataId))
            {
                m_linkData.EventIds.Add(linkedDataId);
                retVal = true;
            }

            if (m_currentItem is ContactData)
            {
                string id = ((ContactData)m_currentItem).UID;

                if (!linkedData.ItemLinks.ContactIds.Contains(id))
                {
                    linkedData.ItemLinks.ContactIds.Add(id);
                    retVal = true;
                }
            }
            else if (m_currentItem is Appointment)
            {
                Appointment appointment = (Appointment)m_currentItem;
                string id = Utilities.GetItemId(appointment);

                if (appointment.Tag is SerializableEventData)
                {
                    if (!linkedData.ItemLinks.EventIds.Contains(id))
                    {
                        linkedData.ItemLinks.EventIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableTaskData)
                {
                    if (!linkedData.ItemLinks.TaskIds.Contains(id))
                    {
                        linkedData.ItemLinks.TaskIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableNoteData)
                {
                    if (!linkedData.ItemLinks.NoteIds.Contains(id))
                    {
                        linkedData.ItemLinks.NoteIds.Add(id);
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Contact counterpart. When the current item is itself a contact, the back-link goes into
        /// the linked contact's ContactIds, so the two contacts list each other.
        /// </summary>
        private bool EnsureTwoWayLink(ContactData linkedData)
        {
            bool retVal = false;

            string linkedDataId = linkedData.UID;

            if (linkedData.ItemLinks == null)
            {
                linkedData.ItemLinks = new ItemLinkData();
                retVal = true;
            }

            if (!m_linkData.ContactIds.Contains(linkedDataId))
            {
                m_linkData.ContactIds.Add(linkedDataId);
                retVal = true;
            }

            if (m_currentItem is ContactData)
            {
                string id = ((ContactData)m_currentItem).UID;

                if (!linkedData.ItemLinks.ContactIds.Contains(id))
                {
                    linkedData.ItemLinks.ContactIds.Add(id);
                    retVal = true;
                }
            }
            else if (m_currentItem is Appointment)
            {
                Appointment appointment = (Appointment)m_currentItem;
                string id = Utilities.GetItemId(appointment);

                if (appointment.Tag is SerializableEventData)
                {
                    if (!linkedData.ItemLinks.EventIds.Contains(id))
                    {
                        linkedData.ItemLinks.EventIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableTaskData)
                {
                    if (!linkedData.ItemLinks.TaskIds.Contains(id))
                    {
                        linkedData.ItemLinks.TaskIds.Add(id);
                        retVal = true;
                    }
                }
                else if (appointment.Tag is SerializableNoteData)
                {
                    if (!linkedData.ItemLinks.NoteIds.Contains(id))
                    {
                        linkedData.ItemLinks.NoteIds.Add(id);
                        retVal = true;
                    }
                }
            }

            return retVal;
        }
        #endregion

        #region UpdateItemLinks
        /// <summary>
        /// Passes the current link set and the arguments on to Utilities.UpdateItemLinks, which
        /// does the work. Exceptions are logged and rethrown.
        /// </summary>
        public void UpdateItemLinks(object targetDataObject, Appointment appointment)
        {
            try
            {
                Utilities.UpdateItemLinks(LinkData, targetDataObject, appointment);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region OpenItem
        /// <summary>
        /// Opens the item behind a grid row: event appointments through OpenEvent and contacts
        /// through OpenContact. Rows holding tasks or notes do nothing.
        /// </summary>
        private void OpenItem(UltraGridRow row)
        {
            try
            {
                Appointment appointment = row.GetCellValue(COL_OBJECT) as Appointment;
                ContactData c = row.GetCellValue(COL_OBJECT) as ContactData;

                if (appointment != null)
                {
                    if (appointment.Tag is SerializableEventData)
                    {
                        Utilities.MainForm.OpenEvent(appointment, true, "");
                    }
                }
                else if (c != null)
                {
                    Utilities.MainForm.OpenContact(c);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #region RemoveItemFromDataRow
        /// <summary>
        /// Asks for confirmation and, only on Yes, removes the row's item id from the matching list
        /// in m_linkData and refreshes that kind. LinksChanged fires only when the id was actually
        /// present. Only this side's list changes; the linked item's own ItemLinks are not touched
        /// here. The note question carries no subject, unlike the others.
        /// </summary>
        private void RemoveItem(UltraGridRow row)
        {
            try
            {
                Appointment appointment = row.GetCellValue(COL_OBJECT) as Appointment;
                ContactData c = row.GetCellValue(COL_OBJECT) as ContactData;

                if (c != null)
                {
                    // No and Cancel both leave the link in place.
                    if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), c.FileAs), SR.GetString("REMOVE_CONTACT_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (m_linkData.ContactIds.Contains(c.UID))
                        {
                            m_linkData.ContactIds.Remove(c.UID);

                            if (LinksChanged != null)
                            {
                                LinksChanged(this, null);
                            }
                        }

                        RefreshContactLinks();
                    }
                }
                else if (appointment != null)
                {
                    if (appointment.Tag is SerializableEventData)
                    {
                        if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), appointment.Subject), SR.GetString("REMOVE_EVENT_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            EventData apptEvent = Utilities.GetEventData(appointment);

                            if (m_linkData.EventIds.Contains(apptEvent.UID))
                            {
                                m_linkData.EventIds.Remove(apptEvent.UID);

                                if (LinksChanged != null)
                                {
                                    LinksChanged(this, null);
                                }
                            }

                            RefreshEventLinks();
                        }
                    }
                    else if (appointment.Tag is SerializableTaskData)
                    {
                        if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), appointment.Subject), SR.GetString("REMOVE_TASK_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            TaskData apptTask = Utilities.GetTaskData(appointment);

                            if (m_linkData.TaskIds.Contains(apptTask.UID))
                            {
                                m_linkData.TaskIds.Remove(apptTask.UID);

                                if (LinksChanged != null)
                                {
                                    LinksChanged(this, null);
                                }
                            }

                            RefreshTaskLinks();
                        }
                    }
                    else if (appointment.Tag is SerializableNoteData)
                    {
                        if (FormMessageBox.Show(this, SR.GetString("REMOVE_NOTE_LINK_MESSAGE"), SR.GetString("REMOVE_NOTE_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            NoteData apptNote = Utilities.GetNoteData(appointment);

                            if (m_linkData.NoteIds.Contains(apptNote.UID))
                            {
                                m_linkData.NoteIds.Remove(apptNote.UID);

                                if (LinksChanged != null)
                                {
                                    LinksChanged(this, null);
                                }
                            }

                            RefreshNoteLinks();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }
        #endregion

        #endregion

        #region ultraToolbarsManager_ToolClick
        /// <summary>
        /// Dispatches toolbar and context menu clicks by tool key; the keys must match those
        /// created in InitializeComponent. Errors from any action are shown to the user here, which
        /// is where the rethrown exceptions of the add and link methods end up.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "Existing Event":
                        AddEventLinks();
                        break;

                    case "Existing Task":
                        AddTaskLinks();
                        break;

                    case "Existing Note":
                        AddNoteLinks();
                        break;

                    case "Existing Contact":
                        AddContactLinks();
                        break;

                    case "New Event":
                        LinkNewEvent();
                        break;

                    case "NewTask":
                        LinkNewTask();
                        break;

                    case "New Note":
                        LinkNewNote();
                        break;

                    case "New Contact":
                        LinkNewContact();
                        break;

                    case "List":
                        // List view shows the grid and the grid-only Open and Remove tools. The
                        // choice is saved in ProgramSettings, which the constructor reads next
                        // time.
                        ultraGrid.Visible = true;
                        ultraTilePanel.Visible = false;

                        ultraToolbarsManager.Tools["Open"].SharedProps.Visible = true;
                        ultraToolbarsManager.Tools["Remove"].SharedProps.Visible = true;

                        ProgramSettings.ItemLinkViewType = "List";
                        break;

                    case "Tiles":
                        // Tile view hides the grid tools; tiles are opened by double-click and
                        // removed with their close button.
                        ultraTilePanel.Visible = true;
                        ultraGrid.Visible = false;

                        ultraToolbarsManager.Tools["Open"].SharedProps.Visible = false;
                        ultraToolbarsManager.Tools["Remove"].SharedProps.Visible = false;

                        ProgramSettings.ItemLinkViewType = "Tiles";
                        break;

                    case "Open":
                        // The active row is used first, then the first selected row; with neither,
                        // nothing happens.
                        if (ultraGrid.ActiveRow != null)
                        {
                            OpenItem(ultraGrid.ActiveRow);
                        }
                        else if (ultraGrid.Selected.Rows.Count > 0)
                        {
                            OpenItem(ultraGrid.Selected.Rows[0]);
                        }
                        break;

                    case "Remove":
                        if (ultraGrid.ActiveRow != null)
                        {
                            RemoveItem(ultraGrid.ActiveRow);
                        }
                        else if (ultraGrid.Selected.Rows.Count > 0)
                        {
                            RemoveItem(ultraGrid.Selected.Rows[0]);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraTilePanel_TileClosed
        /// <summary>
        /// Closing a tile means removing its link. The tile is made visible again before the
        /// question, so No or Cancel leaves it showing; Yes hides it again and removes the id from
        /// m_linkData. The hidden tile and its grid row stay until the next refresh of that kind,
        /// which no longer finds the id. The cast expects every tile to host a ControlDetails; if
        /// one doesn't, the error is shown.
        /// </summary>
        private void ultraTilePanel_TileClosed(object sender, TileClosedEventArgs e)
        {
            try
            {
                ControlDetails itemTile = (ControlDetails)e.Tile.Control;

                // Contact
                if (itemTile.CurrentObject is ContactData)
                {
                    ContactData c = (ContactData)itemTile.CurrentObject;
                    e.Tile.SetVisible(true, true);
                    if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), c.FileAs), SR.GetString("REMOVE_CONTACT_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        e.Tile.SetVisible(false, true);

                        if (m_linkData.ContactIds.Contains(c.UID))
                        {
                            m_linkData.ContactIds.Remove(c.UID);

                            if (LinksChanged != null)
                            {
                                LinksChanged(this, null);
                            }
                        }
                    }
                }
                // Event
                else if (itemTile.CurrentObject is Appointment)
                {
                    Appointment appointment = (Appointment)itemTile.CurrentObject;

                    // Events, tasks and notes follow the same confirm-hide-remove pattern; the
                    // note question carries no subject.
                    if (appointment.Tag is SerializableEventData)
                    {
                        e.Tile.SetVisible(true, true);
                        if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), appointment.Subject), SR.GetString("REMOVE_EVENT_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            e.Tile.SetVisible(false, true);

                            EventData apptEvent = Utilities.GetEventData(appointment);

                            if (m_linkData.EventIds.Contains(apptEvent.UID))
                            {
                                m_linkData.EventIds.Remove(apptEvent.UID);

                                if (LinksChanged != null)
                                {
                                    LinksChanged(this, null);
                                }
                            }
                        }
                    }
                    // Task
                    else if (appointment.Tag is SerializableTaskData)
                    {
                        e.Tile.SetVisible(true, true);
                        if (FormMessageBox.Show(this, String.Format(SR.GetString("REMOVE_LINK_MESSAGE"), appointment.Subject), SR.GetString("REMOVE_TASK_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            e.Tile.SetVisible(false, true);

                            TaskData apptTask = Utilities.GetTaskData(appointment);

                            if (m_linkData.TaskIds.Contains(apptTask.UID))
                            {
                                m_linkData.TaskIds.Remove(apptTask.UID);
                            }

                            if (LinksChanged != null)
                            {
                                LinksChanged(this, null);
                            }
                        }
                    }
                    // Note
                    else if (appointment.Tag is SerializableNoteData)
                    {
                        e.Tile.SetVisible(true, true);
                        if (FormMessageBox.Show(this, SR.GetString("REMOVE_NOTE_LINK_MESSAGE"), SR.GetString("REMOVE_NOTE_LINK"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            e.Tile.SetVisible(false, true);

                            NoteData apptNote = Utilities.GetNoteData(appointment);

                            if (m_linkData.NoteIds.Contains(apptNote.UID))
                            {
                                m_linkData.NoteIds.Remove(apptNote.UID);

                                if (LinksChanged != null)
                                {
                                    LinksChanged(this, null);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraGrid_Mouse___Element
        /// <summary>
        /// Each element the mouse enters restarts a 1500 ms countdown, so the popup appears only
        /// after the pointer rests that long. Nothing happens unless the grid has focus and the
        /// main form is initialized. Exceptions are swallowed.
        /// </summary>
        private void ultraGrid_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.IsInitialized && ultraGrid.Focused)
                {
                    if (timerTooltip.Enabled)
                        timerTooltip.Stop();

                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 1500;
                    timerTooltip.Start();
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Leaving an element restarts the timer at 1000 ms. The next tick then re-checks what is
        /// under the mouse and hides the popup when it is not over an appointment row.
        /// </summary>
        private void ultraGrid_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            try
            {
                if (Utilities.MainForm.IsInitialized && ultraGrid.Focused)
                {
                    if (timerTooltip.Enabled)
                        timerTooltip.Stop();

                    timerTooltip.Enabled = true;
                    timerTooltip.Interval = 1000;
                    timerTooltip.Start();
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region ultraGrid__
        /// <summary>
        /// Ignored while a cell is being edited, so a double-click inside an editor does not open
        /// the item.
        /// </summary>
        private void ultraGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (ultraGrid.ActiveCell == null || !ultraGrid.ActiveCell.IsInEditMode)
                    OpenItem(e.Row);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Delete removes the link of the active row, or else of the first selected row, after the
        /// usual confirmation. Nothing happens in read-only mode.
        /// </summary>
        private void ultraGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && !m_readOnly)
                {
                    if (ultraGrid.ActiveRow != null)
                    {
                        RemoveItem(ultraGrid.ActiveRow);
                    }
                    else if (ultraGrid.Selected.Rows.Count > 0)
                    {
                        RemoveItem(ultraGrid.Selected.Rows[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Open is enabled for a selected row that is not a group row, and Remove follows Open. In
        /// read-only mode both tools keep the state ReadOnly gave them.
        /// </summary>
        private void ultraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                if (!m_readOnly)
                {
                    ultraToolbarsManager.Tools["Open"].SharedProps.Enabled = ultraGrid.Selected.Rows.Count > 0 && !ultraGrid.Selected.Rows[0].IsGroupByRow;
                    ultraToolbarsManager.Tools["Remove"].SharedProps.Enabled = ultraToolbarsManager.Tools["Open"].SharedProps.Enabled;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region timerTooltip_Tick
        /// <summary>
        /// One-shot: the timer stops itself on each tick. If the popup is showing and the mouse is
        /// over it, nothing changes. Otherwise the grid element under the mouse decides. A row
        /// holding an Appointment becomes m_tooltipObject; anything else, including contact rows
        /// and empty space, leaves it null, so ShowTooltip hides the popup.
        /// </summary>
        private void timerTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                timerTooltip.Stop();
                timerTooltip.Enabled = false;

                Point mousePoint = Control.MousePosition;
                // ElementFromPoint needs grid client coordinates, while m_tooltipRect is compared
                // against the screen position.
                Point localPoint = ultraGrid.PointToClient(mousePoint);

                if (m_formTooltip != null && m_formTooltip.Visible && m_tooltipRect.Contains(mousePoint))
                    return;

                Appointment appointment = null;
                m_tooltipObject = null;

                UIElement element = ultraGrid.DisplayLayout.UIElement.ElementFromPoint(localPoint);
                if (element != null)
                {
                    // Get the column for the header and then the row for the cell
                    UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    RowSelectorUIElement rowSelector = element.GetAncestor(typeof(RowSelectorUIElement)) as RowSelectorUIElement;
                    HeaderUIElement header = element.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;

                    if (row != null)
                    {
                        appointment = row.GetCellValue(COL_OBJECT) as Appointment;

                        if (appointment != null)
                        {
                            m_tooltipObject = appointment;
                        }
                    }
                }

                ShowTooltip();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Shows, moves or hides the popup for m_tooltipObject. The popup is centred horizontally
        /// above the cursor: a 200 by 100 popup with the cursor at (500, 400) goes to (400, 300).
        /// </summary>
        private void ShowTooltip()
        {
            bool displayed = false;
            Point mousePoint = Control.MousePosition;

            if (m_formTooltip != null && m_formTooltip.Visible && m_tooltipRect.Contains(mousePoint))
                return;

            if (m_tooltipObject != null)
            {
                displayed = true;
                string tooltipText = "";

                // Determine the type of object
                if (m_tooltipObject is Appointment)
                {
                    tooltipText = Utilities.GetEventTooltip((Appointment)m_tooltipObject);
                }

                // When this hit test fails, the method returns and leaves the popup as it was,
                // with m_tooltipObject unchanged.
                if (!VisibilityTester.HitTest(this.RectangleToScreen(this.ClientRectangle), this.Handle, mousePoint))
                    return;

                if (m_formTooltip == null)
                {
                    m_formTooltip = new FormTooltip();
                    m_formTooltip.LocationChanged += new EventHandler(formTooltip_LocationChanged);
                    m_formTooltip.SizeChanged += new EventHandler(formTooltip_SizeChanged);
                }

                Point NewLocation = new Point(mousePoint.X - m_formTooltip.Width / 2, mousePoint.Y - m_formTooltip.Height);
                m_formTooltip.UpdateRegion(m_formTooltip.Width / 2);
                m_formTooltip.Location = NewLocation;

                m_formTooltip.TooltipText = tooltipText;

                // Location is set before and after Show, so the popup ends at NewLocation whether
                // it was hidden or already visible.
                if (!m_formTooltip.Visible)
                    m_formTooltip.Show(this);

                m_formTooltip.Location = NewLocation;
            }

            if (!displayed)
            {
                if (m_formTooltip != null && m_formTooltip.Visible)
                {
                    m_formTooltip.Hide();
                }

                // Clearing the object means the next tick starts from nothing.
                m_tooltipObject = null;
            }
        }

        /// <summary>
        /// The popup is a top-level form, so its Location is in screen coordinates, the same space
        /// as Control.MousePosition. Both handlers rebuild the rectangle so it always matches the
        /// popup's current bounds.
        /// </summary>
        private void formTooltip_SizeChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }

        private void formTooltip_LocationChanged(object sender, EventArgs e)
        {
            m_tooltipRect = new Rectangle(m_formTooltip.Location.X, m_formTooltip.Location.Y, m_formTooltip.Width, m_formTooltip.Height);
        }
        #endregion

		#region Dispose
		/// <summary>
		/// The main form's calendar and contact list outlive this control, so the five handlers are
		/// removed; otherwise they would keep calling into a disposed control and hold it in
		/// memory. A new delegate removes the earlier one because delegates compare by target and
		/// method. The internal control handlers are unhooked too, and any failure during this is
		/// swallowed so that base disposal still runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (Utilities.MainForm != null)
                {
                    Utilities.MainForm.CalendarInfo.CalendarInfoChanged -= new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);
                    Utilities.MainForm.CalendarInfo.AfterAppointmentAdded -= new AppointmentEventHandler(CalendarInfo_AfterAppointmentAdded);
                    Utilities.MainForm.Contacts.ContactAdded -= new ContactList.ContactAddedEventHandler(Contacts_ContactAdded);
                    Utilities.MainForm.Contacts.ContactModified -= new ContactList.ContactModifiedEventHandler(Contacts_ContactModified);
                    Utilities.MainForm.Contacts.ContactRemoved -= new ContactList.ContactRemovedEventHandler(Contacts_ContactRemoved);
                }

                ultraTilePanel.TileClosed -= new TileClosedEventHandler(ultraTilePanel_TileClosed);

                ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager_ToolClick);

                ultraGrid.DoubleClickRow -= new DoubleClickRowEventHandler(ultraGrid_DoubleClickRow);
                ultraGrid.KeyDown -= new KeyEventHandler(ultraGrid_KeyDown);
                ultraGrid.MouseLeaveElement -= new UIElementEventHandler(ultraGrid_MouseLeaveElement);
                ultraGrid.MouseEnterElement -= new UIElementEventHandler(ultraGrid_MouseEnterElement);
                ultraGrid.AfterSelectChange -= new AfterSelectChangeEventHandler(ultraGrid_AfterSelectChange);
            }
            catch
            {
            }

			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("View Type");
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolLinkExisting = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link Existing...");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolLinkNew = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link New...");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolRemove = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNewEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTask");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNewNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNewContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolOpenRoot = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolRemoveRoot = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolViewRoot = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolViewList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("List", "View Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolViewTiles = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tiles", "View Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolStateTiles = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Tiles", "View Type");
            Infragistics.Win.UltraWinToolbars.StateButtonTool toolStateList = new Infragistics.Win.UltraWinToolbars.StateButtonTool("List", "View Type");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolContextMain = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Context Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolContextLinkExisting = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link Existing...");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolContextLinkNew = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link New...");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolContextOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolContextRemove = new Infragistics.Win.UltraWinToolbars.ButtonTool("Remove");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolLinkNewRoot = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link New...");
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkNewEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkNewTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTask");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkNewNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Note");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkNewContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Contact");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolLinkExistingRoot = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Link Existing...");
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkExistingEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Event");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkExistingTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Task");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkExistingNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Note");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLinkExistingContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Contact");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExistingEvent = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Event");
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExistingTask = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Task");
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExistingNote = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Note");
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExistingContact = new Infragistics.Win.UltraWinToolbars.ButtonTool("Existing Contact");
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colObject = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Object");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortableDate", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Start");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn colObject2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Object");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn colSortableDate = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SortableDate");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Title");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Start");
            this.ultraTilePanel = new Infragistics.Win.Misc.UltraTilePanel();
            this._ControlFileList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._ControlFileList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlFileList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlFileList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.timerTooltip = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel)).BeginInit();
            this.ultraTilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTilePanel
            // 
            this.ultraTilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTilePanel.Location = new System.Drawing.Point(0, 35);
            this.ultraTilePanel.Name = "ultraTilePanel";
            this.ultraTilePanel.NormalModeDimensions = new System.Drawing.Size(0, 0);
            this.ultraTilePanel.Size = new System.Drawing.Size(569, 426);
            this.ultraTilePanel.TabIndex = 0;
            this.ultraTilePanel.TileSettings.ShowCloseButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTilePanel.TileSettings.ShowStateChangeButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTilePanel.TileSettings.ShowTileShadow = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTilePanel.TileClosed += new Infragistics.Win.Misc.TileClosedEventHandler(this.ultraTilePanel_TileClosed);
            // 
            // _ControlFileList_Toolbars_Dock_Area_Top
            // 
            this._ControlFileList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFileList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._ControlFileList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlFileList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFileList_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlFileList_Toolbars_Dock_Area_Top.Name = "_ControlFileList_Toolbars_Dock_Area_Top";
            this._ControlFileList_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(569, 35);
            this._ControlFileList_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFileList_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // ultraToolbarsManager
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraToolbarsManager.Appearance = appearance21;
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.LockToolbars = true;
            optionSet1.AllowAllUp = false;
            this.ultraToolbarsManager.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            toolbar.DockedColumn = 0;
            toolbar.DockedRow = 0;
            toolOpen.InstanceProps.IsFirstInGroup = true;
            toolView.InstanceProps.IsFirstInGroup = true;
            toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolLinkExisting,
            toolLinkNew,
            toolOpen,
            toolRemove,
            toolView});
            toolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            toolbar.Text = "Main";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbar});
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance50.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newevent_16x16_2;
            toolNewEvent.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            toolNewEvent.SharedPropsInternal.Caption = "Event";
            appearance51.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.newtask;
            toolNewTask.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            toolNewTask.SharedPropsInternal.Caption = "Task";
            appearance52.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.note_add;
            toolNewNote.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            toolNewNote.SharedPropsInternal.Caption = "Note";
            appearance54.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts_add;
            toolNewContact.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            toolNewContact.SharedPropsInternal.Caption = "Contact";
            appearance55.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.openHS;
            toolOpenRoot.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            toolOpenRoot.SharedPropsInternal.Caption = "Open";
            toolOpenRoot.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            toolOpenRoot.SharedPropsInternal.Enabled = false;
            appearance56.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
            toolRemoveRoot.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            toolRemoveRoot.SharedPropsInternal.Caption = "Remove";
            toolRemoveRoot.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            toolRemoveRoot.SharedPropsInternal.Enabled = false;
            appearance57.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ViewThumbnailsHS;
            toolViewRoot.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            toolViewRoot.SharedPropsInternal.Caption = "View";
            toolViewList.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolViewTiles.Checked = true;
            toolViewTiles.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolViewRoot.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolViewList,
            toolViewTiles});
            toolStateTiles.Checked = true;
            toolStateTiles.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolStateTiles.OptionSetKey = "View Type";
            toolStateTiles.SharedPropsInternal.Caption = "Tiles";
            toolStateList.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            toolStateList.OptionSetKey = "View Type";
            toolStateList.SharedPropsInternal.Caption = "List";
            toolContextMain.SharedPropsInternal.Caption = "Context Menu";
            toolContextOpen.InstanceProps.IsFirstInGroup = true;
            toolContextMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolContextLinkExisting,
            toolContextLinkNew,
            toolContextOpen,
            toolContextRemove});
            appearance93.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.link_new;
            toolLinkNewRoot.SharedPropsInternal.AppearancesSmall.Appearance = appearance93;
            toolLinkNewRoot.SharedPropsInternal.Caption = "Link New...";
            toolLinkNewRoot.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolLinkNewEvent,
            toolLinkNewTask,
            toolLinkNewNote,
            toolLinkNewContact});
            appearance94.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.link_existing;
            toolLinkExistingRoot.SharedPropsInternal.AppearancesSmall.Appearance = appearance94;
            toolLinkExistingRoot.SharedPropsInternal.Caption = "Link Existing...";
            toolLinkExistingRoot.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolLinkExistingEvent,
            toolLinkExistingTask,
            toolLinkExistingNote,
            toolLinkExistingContact});
            appearance95.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.event_16x16;
            toolExistingEvent.SharedPropsInternal.AppearancesSmall.Appearance = appearance95;
            toolExistingEvent.SharedPropsInternal.Caption = "Event";
            appearance96.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
            toolExistingTask.SharedPropsInternal.AppearancesSmall.Appearance = appearance96;
            toolExistingTask.SharedPropsInternal.Caption = "Task";
            appearance97.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.NoteHS;
            toolExistingNote.SharedPropsInternal.AppearancesSmall.Appearance = appearance97;
            toolExistingNote.SharedPropsInternal.Caption = "Note";
            appearance108.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
            toolExistingContact.SharedPropsInternal.AppearancesSmall.Appearance = appearance108;
            toolExistingContact.SharedPropsInternal.Caption = "Contact";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolNewEvent,
            toolNewTask,
            toolNewNote,
            toolNewContact,
            toolOpenRoot,
            toolRemoveRoot,
            toolViewRoot,
            toolStateTiles,
            toolStateList,
            toolContextMain,
            toolLinkNewRoot,
            toolLinkExistingRoot,
            toolExistingEvent,
            toolExistingTask,
            toolExistingNote,
            toolExistingContact});
            this.ultraToolbarsManager.UseAppStyling = false;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraGrid, "Context Menu");
            // 
            // ultraGrid
            // 
            this.ultraGrid.DataSource = this.ultraDataSource;
            this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            Band0.ColHeadersVisible = false;
            colObject.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            colObject.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            colObject.Header.VisiblePosition = 3;
            colObject.Hidden = true;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Format = "d";
            ultraGridColumn7.Header.Caption = "Date";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MaskInput = "{date}";
            ultraGridColumn7.PromptChar = ' ';
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn10.Header.VisiblePosition = 4;
            Band0.Columns.AddRange(new object[] {
            colObject,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(Band0);
            this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCellsAlwaysBelowDescription;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid.Location = new System.Drawing.Point(0, 35);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(569, 426);
            this.ultraGrid.TabIndex = 5;
            this.ultraGrid.Visible = false;
            this.ultraGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
            this.ultraGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid_DoubleClickRow);
            this.ultraGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGrid_MouseEnterElement);
            this.ultraGrid.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGrid_MouseLeaveElement);
            this.ultraGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid_KeyDown);
            // 
            // ultraDataSource
            // 
            this.ultraDataSource.AllowAdd = false;
            this.ultraDataSource.AllowDelete = false;
            colObject2.DataType = typeof(object);
            colSortableDate.DataType = typeof(System.DateTime);
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            colObject2,
            colSortableDate,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // _ControlFileList_Toolbars_Dock_Area_Bottom
            // 
            this._ControlFileList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFileList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlFileList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlFileList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFileList_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 461);
            this._ControlFileList_Toolbars_Dock_Area_Bottom.Name = "_ControlFileList_Toolbars_Dock_Area_Bottom";
            this._ControlFileList_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(569, 0);
            this._ControlFileList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFileList_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _ControlFileList_Toolbars_Dock_Area_Left
            // 
            this._ControlFileList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFileList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlFileList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlFileList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFileList_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._ControlFileList_Toolbars_Dock_Area_Left.Name = "_ControlFileList_Toolbars_Dock_Area_Left";
            this._ControlFileList_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 426);
            this._ControlFileList_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFileList_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // _ControlFileList_Toolbars_Dock_Area_Right
            // 
            this._ControlFileList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlFileList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlFileList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlFileList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlFileList_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(569, 35);
            this._ControlFileList_Toolbars_Dock_Area_Right.Name = "_ControlFileList_Toolbars_Dock_Area_Right";
            this._ControlFileList_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 426);
            this._ControlFileList_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            this._ControlFileList_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // timerTooltip
            // 
            this.timerTooltip.Interval = 1500;
            this.timerTooltip.Tick += new System.EventHandler(this.timerTooltip_Tick);
            // 
            // ControlItemLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGrid);
            this.Controls.Add(this.ultraTilePanel);
            this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlFileList_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlItemLinks";
            this.Size = new System.Drawing.Size(569, 461);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTilePanel)).EndInit();
            this.ultraTilePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        #region delegate_methods
        /// <summary>
        /// The signature Contacts_ContactAdded uses to re-post itself to the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void contacts_ContactAddedDelegate(object sender, ContactAddedEventArgs e);

        /// <summary>
        /// The signature Contacts_ContactModified uses to re-post itself to the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void contacts_ContactModifiedDelegate(object sender, ContactModifiedEventArgs e);
        #endregion
    }
}
