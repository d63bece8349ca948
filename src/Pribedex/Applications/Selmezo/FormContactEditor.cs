/*
 * Edits one contact at a time in a tabbed Windows Forms window, working against a ContactList
 * shared with the main form. UpdateControls loads the current ContactData into the contact, notes,
 * files and links controls and rebuilds the "Go To" combo. UpdateContact copies those controls
 * back into a ContactData and, when saving, adds the contact to the list or updates it there,
 * inside an undo edit. Toolbar clicks, "Go To" switches and the closing prompt all pass through
 * these two methods, and m_processEvents keeps combo changes from switching contacts during a
 * refresh. The birthday and anniversary commands add yearly all-day appointments, linked to the
 * contact, to the main form's calendar, and m_addingLinkedEvent lets the calendar's add event open
 * the new appointment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer;
using System.Threading.Tasks;
using Appearance = Infragistics.Win.Appearance;
namespace Pribedex.Applications.Selmezo     {
	/// <summary>
	/// Form to edit contact information.
	/// </summary>
	public class FormContactEditor : LocalizableForm     {
		/// <summary>
		/// Static, so every editor instance shares the last main form passed to a constructor.
		/// </summary>
		private static FormMain m_mainForm=null;
		/// <summary>
		/// Owns the components created with it in InitializeComponent, such as the toolbars manager
		/// and the popup containers, and is disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Win6 Components
		/// <summary>
		/// Every tool is looked up by its key string. The keys used in InitializeStrings,
		/// UpdateControls, ToolClick and ToolValueChanged must match the keys given in
		/// InitializeComponent.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormContacts_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Hosts the four tab pages. The tab texts are localized in InitializeStrings, and the
		/// Notes and Files tabs are bolded by UpdateControls and controlFileList_Changed.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlMain;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		/// <summary>
		/// Its Text holds the contact's notes as markup. UpdateControls fills it and UpdateContact
		/// reads it back.
		/// </summary>
		private ControlFormattedTextEditor controlFormattedTextEditorNotes;
		private System.Windows.Forms.OpenFileDialog openFileDialogPicture;
		private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerName;
		private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerHomeAddress;
		private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerBusinessAddress;
		/// <summary>
		/// Holds the linked file names. UpdateContact rebuilds the contact's FileLinks from its
		/// Filenames, and its Changed event updates the Files tab.
		/// </summary>
		private ControlFileList controlFileList;
		/// <summary>
		/// Holds a deep clone of the contact's item links, so link edits stay here until
		/// UpdateContact applies them to the contact.
		/// </summary>
		private ControlItemLinks controlItemLinks;
		/// <summary>
		/// Holds most contact fields, and its FileAs decides whether the contact can be saved. The
		/// birthday and anniversary commands also read their dates and names from it, so they use
		/// unsaved edits.
		/// </summary>
		private Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactEditor controlContactEditor;
		#endregion

		/// <summary>
		/// Guard for the "Go To" combo. It is cleared while the combo list or the current contact
		/// is being rebuilt, so ToolValueChanged does not save and switch contacts in the middle of
		/// a refresh.
		/// </summary>
		private bool m_processEvents;
		/// <summary>
		/// Shared with the main form. UpdateContact looks contacts up in it by File As and adds or
		/// updates them, and UpdateControls lists its non-deleted contacts in the "Go To" combo.
		/// </summary>
		private ContactList m_contacts;
		/// <summary>
		/// The contact shown in the controls. "New Contact" and a "Go To" switch replace it, and
		/// "Delete Contact" clears it.
		/// </summary>
		private ContactData m_contact;
		/// <summary>
		/// Tab page that hosts controlItemLinks, the "Links" tab.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		/// <summary>
		/// Tab page that hosts controlFileList, the "Files" tab.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		/// <summary>
		/// Set just before a birthday or anniversary appointment is added.
		/// CalendarInfo_AfterAppointmentAdded then knows that this form started the add and opens
		/// the new event once.
		/// </summary>
		private bool m_addingLinkedEvent;
		/// <summary>
		/// Gets the Contact edited, whether it was saved or not
		/// </summary>
		public ContactData Contact
		{
			// May be null after "Delete Contact", because the field is cleared before the form
			// closes.
			get { return m_contact; }
		}

		/// <summary>
		/// Creates a FormContactEditor to edit the given contact
		/// </summary>
		/// <param name="mainForm">The main application form</param>
		/// <param name="contacts">The contacts involved</param>
		/// <param name="contact">The contact to edit</param>
		public FormContactEditor(FormMain mainForm, ContactList contacts, ContactData contact)     {
			// Must run first, because InitializeStrings and the lines below use the tools, tabs
			// and controls it creates.
			InitializeComponent();
			InitializeStrings();
			// Set in code rather than in the designer, so it applies every time the editor is
			// built.
			ultraTabControlMain.Style = UltraTabControlStyle.VisualStudio2005;
			// The designer creates these two tools with Enabled=false. They are switched on here.
			this.ultraToolbarsManager.Tools["Add Birthday to Calendar"].SharedProps.Enabled = true;
			this.ultraToolbarsManager.Tools["Add Anniversary to Calendar"].SharedProps.Enabled = true;
			// AddBirthdayToCalendar, AddAnniversaryToCalendar, the delete command and
			// CalendarInfo_AfterAppointmentAdded reach the calendar and the list through this
			// field.
			m_mainForm=mainForm;
			// The list is stored before UpdateControls, which needs it to fill the controls and
			// the "Go To" combo.
			m_contacts=contacts;
			// May be null. UpdateControls then swaps in a new blank contact.
			m_contact=contact;
			// A width of zero means no size has been stored yet, so the window is centred.
			// Otherwise FormContactEditor_Load checks the stored bounds.
			if (ProgramSettings.FormContactWidth==0)
				StartPosition=FormStartPosition.CenterScreen;
			// Runs while m_processEvents is still false, so filling the "Go To" combo cannot fire
			// a contact switch.
			UpdateControls();
			// From here on a user's choice in the "Go To" combo saves the current contact and
			// switches to the chosen one.
			m_processEvents=true;
        }
		/// <summary>
		/// Captions, tooltips and tab texts stay at their designer values until SR has been
		/// initialized.
		/// </summary>
		protected override void InitializeStrings()     {
            // When SR is not ready, every caption, tooltip and tab text keeps its designer value.
            if (SR.IsInitialized)
            {
				#region Win6 Toolbars
                // SharedProps is shared by every instance of a tool with this key, so the toolbar
                // button, the File menu entry and the root tool all get the same text.
                ultraToolbarsManager.Tools["Save And Close"].SharedProps.Caption = SR.GetString("SAVE_AND_CLOSE");
                ultraToolbarsManager.Tools["Save And Close"].SharedProps.ToolTipText = SR.GetString("SAVE_THE_CONTACT_AND_CLOSE_THE_EDITOR");
                // Tooltip titles are built from parts. For example, if SR gives "Save" and "Ctrl",
                // the title reads "Save (Ctrl+S)", which matches the CtrlS shortcut set in the
                // designer.
                ultraToolbarsManager.Tools["Save And Close"].SharedProps.ToolTipTitle = SR.GetString("SAVE") + " (" + SR.GetString("CTRL_KEY") + "+S)";
                ultraToolbarsManager.Tools["Save"].SharedProps.Caption = SR.GetString("SAVE");
                ultraToolbarsManager.Tools["Save"].SharedProps.ToolTipText = SR.GetString("SAVE_THE_CONTACT");
                ultraToolbarsManager.Tools["Save"].SharedProps.ToolTipTitle = SR.GetString("SAVE");
                ultraToolbarsManager.Tools["New Contact"].SharedProps.Caption = SR.GetString("NEW_CONTACT");
                ultraToolbarsManager.Tools["New Contact"].SharedProps.ToolTipText = SR.GetString("SAVE_THE_CONTACT_AND_CREATE_A_NEW_CONTACT_IN_THIS_EDITOR_WINDOW");
                ultraToolbarsManager.Tools["New Contact"].SharedProps.ToolTipTitle = SR.GetString("NEW_CONTACT") + " (" + SR.GetString("CTRL_KEY") + "+N)";
                ultraToolbarsManager.Tools["Delete Contact"].SharedProps.Caption = SR.GetString("DELETE_CONTACT");
                ultraToolbarsManager.Tools["Delete Contact"].SharedProps.ToolTipText = SR.GetString("DELETE_THE_CONTACT_AND_CLOSE_THE_EDITOR");
                ultraToolbarsManager.Tools["Delete Contact"].SharedProps.ToolTipTitle = SR.GetString("DELETE_CONTACT") + " (" + SR.GetString("CTRL_KEY") + "+D)";
                ultraToolbarsManager.Tools["Export Contacts"].SharedProps.Caption = SR.GetString("EXPORT_CONTACTS");
                ultraToolbarsManager.Tools["Export Contacts"].SharedProps.ToolTipText = SR.GetString("EXPORT_ALL_CONTACTS_TO_A_CSV_FILE");
                ultraToolbarsManager.Tools["Export Contacts"].SharedProps.ToolTipTitle = SR.GetString("EXPORT_CONTACTS");
                ultraToolbarsManager.Tools["Import Contacts"].SharedProps.Caption = SR.GetString("IMPORT_CONTACTS");
                ultraToolbarsManager.Tools["Import Contacts"].SharedProps.ToolTipText = SR.GetString("IMPORT_OR_UPDATE_CONTACTS");
                ultraToolbarsManager.Tools["Import Contacts"].SharedProps.ToolTipTitle = SR.GetString("IMPORT_CONTACTS");
                ultraToolbarsManager.Tools["Sync Contacts With Google Mail"].SharedProps.Caption = SR.GetString("GOOGLE_CONTACT_SYNC");
                ultraToolbarsManager.Tools["Sync Contacts With Google Mail"].SharedProps.ToolTipText = SR.GetString("ENABLE_OR_DISABLE_AUTOMATIC_SYNCING_OF_CONTACTS");
                ultraToolbarsManager.Tools["Sync Contacts With Google Mail"].SharedProps.ToolTipTitle = SR.GetString("SYNC_CONTACTS_WITH_A_GOOGLE_ACCOUNT");
                ultraToolbarsManager.Tools["Print"].SharedProps.Caption = SR.GetString("PRINT");
                ultraToolbarsManager.Tools["Print"].SharedProps.ToolTipText = SR.GetString("PRINT_CONTACT"); ;
                ultraToolbarsManager.Tools["Print"].SharedProps.ToolTipTitle = SR.GetString("PRINT") + " (" + SR.GetString("CTRL_KEY") + "+P)";
                ultraToolbarsManager.Tools["New Email"].SharedProps.Caption = SR.GetString("NEW_EMAIL");
                ultraToolbarsManager.Tools["New Email"].SharedProps.ToolTipText = SR.GetString("INITIATE_A_NEW_EMAIL_TO_THE_CURRENT_CONTACT");
                ultraToolbarsManager.Tools["New Email"].SharedProps.ToolTipTitle = SR.GetString("NEW_EMAIL") + " (" + SR.GetString("CTRL_KEY") + "+E)";
                ultraToolbarsManager.Tools["New Text Message"].SharedProps.Caption = SR.GetString("NEW_TEXT_MESSAGE"); 
                ultraToolbarsManager.Tools["New Text Message"].SharedProps.ToolTipText = SR.GetString("INITIATE_A_NEW_TEXT_MESSAGE_TO_THE_CURRENT_CONTACT");
                ultraToolbarsManager.Tools["New Text Message"].SharedProps.ToolTipTitle = SR.GetString("NEW_TEXT_MESSAGE") + " (" + SR.GetString("CTRL_KEY") + "+T)";
                ultraToolbarsManager.Tools["Meeting Request to Contact"].SharedProps.Caption = SR.GetString("MEETING_REQUEST_TO_CONTACT");
                // The caption is empty on purpose, so this popup shows only its image and tooltip.
                ultraToolbarsManager.Tools["New..."].SharedProps.Caption = "";
                ultraToolbarsManager.Tools["New..."].SharedProps.ToolTipText = SR.GetString("CREATE_AND_LINK_A_NEW_EVENT__TASK__OR_NOTE_TO_THE_CURRENT_CONTACT");
                ultraToolbarsManager.Tools["New..."].SharedProps.ToolTipTitle = SR.GetString("LINK_THE_CONTACT_TO_A_NEW_ITEM");
                ultraToolbarsManager.Tools["Add Birthday to Calendar"].SharedProps.Caption = SR.GetString("ADD_BIRTHDAY_TO_CALENDAR");
                ultraToolbarsManager.Tools["Add Birthday to Calendar"].SharedProps.ToolTipText = SR.GetString("ADD_THE_CONTACTS_BIRTHDAY_TO_THE_CALENDAR");
                // The key combination in the title matches the CtrlShiftB shortcut that the
                // designer gives this tool.
                ultraToolbarsManager.Tools["Add Birthday to Calendar"].SharedProps.ToolTipTitle = SR.GetString("ADD_BIRTHDAY_TO_CALENDAR") + " (" + SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+B)";
                ultraToolbarsManager.Tools["Add Anniversary to Calendar"].SharedProps.Caption = SR.GetString("ADD_ANNIVERSARY_TO_CALENDAR");
                ultraToolbarsManager.Tools["Add Anniversary to Calendar"].SharedProps.ToolTipText = SR.GetString("ADD_THE_CONTACTS_ANNIVERSAY_TO_THE_CALENDAR");
                ultraToolbarsManager.Tools["Add Anniversary to Calendar"].SharedProps.ToolTipTitle = SR.GetString("ADD_ANNIVERSARY_TO_CALENDAR") + " (" + SR.GetString("CTRL_KEY") + "+" + SR.GetString("SHIFT_KEY") + "+A)";
                ultraToolbarsManager.Tools["Close"].SharedProps.Caption = SR.GetString("CLOSE");
                ultraToolbarsManager.Tools["Close"].SharedProps.ToolTipText = SR.GetString("CLOSE_THE_CONTACT_WITHOUT_SAVING");
                // Alt+F4 is the window's own close keystroke. This tool has no shortcut of its
                // own, and both routes run FormContactEditor_FormClosing.
                ultraToolbarsManager.Tools["Close"].SharedProps.ToolTipTitle = SR.GetString("CLOSE") + " (" + SR.GetString("ALT_KEY") + "+F4)";
                // The "Go To" combo gets a caption only. Its items are contacts added by
                // UpdateControls.
                ultraToolbarsManager.Tools["Go To"].SharedProps.Caption = SR.GetString("GO_TO");
                ultraToolbarsManager.Tools["Help"].SharedProps.Caption = SR.GetString("HELP");
                ultraToolbarsManager.Tools["Help"].SharedProps.ToolTipText = SR.GetString("VIEW_THE_HELP_DOCUMENTATION");
                ultraToolbarsManager.Tools["Help"].SharedProps.ToolTipTitle = SR.GetString("HELP") + " (F1)" ;
                ultraToolbarsManager.Tools["Select All"].SharedProps.Caption = SR.GetString("SELECT_ALL"); 
                ultraToolbarsManager.Tools["Select None"].SharedProps.Caption = SR.GetString("SELECT_NONE");
                ultraToolbarsManager.Tools["Change Picture"].SharedProps.Caption = SR.GetString("CHANGE_PICTURE");
                ultraToolbarsManager.Tools["Remove Picture"].SharedProps.Caption = SR.GetString("REMOVE_PICTURE");
                ultraToolbarsManager.Tools["Add Picture"].SharedProps.Caption = SR.GetString("ADD_PICTURE");
                ultraToolbarsManager.Tools["Event For Contact"].SharedProps.Caption = SR.GetString("NEW_EVENT");
                ultraToolbarsManager.Tools["Event For Contact"].SharedProps.ToolTipText = SR.GetString("LINK_A_NEW_EVENT_TO_THE_CONTACT");
                ultraToolbarsManager.Tools["Task For Contact"].SharedProps.Caption = SR.GetString("NEW_TASK");
                ultraToolbarsManager.Tools["Task For Contact"].SharedProps.ToolTipText =SR.GetString("LINK_A_NEW_TASK_TO_THE_CONTACT");
                ultraToolbarsManager.Tools["Note For Contact"].SharedProps.Caption = SR.GetString("NEW_NOTE");
                ultraToolbarsManager.Tools["Note For Contact"].SharedProps.ToolTipText = SR.GetString("LINK_A_NEW_NOTE_TO_THE_CONTACT");
                ultraToolbarsManager.Tools["Meeting Request to Contact"].SharedProps.Caption = SR.GetString("MEETING_REQUEST_TO_CONTACT");
                ultraToolbarsManager.Tools["Meeting Request to Contact"].SharedProps.ToolTipText = SR.GetString("INITIATE_A_NEW_MEETING_REQUEST_TO_THE_CURRENT_CONTACT");
                ultraToolbarsManager.Tools["Meeting Request to Contact"].SharedProps.ToolTipTitle = SR.GetString("MEETING_REQUEST_TO_CONTACT") + " (" + SR.GetString("CTRL_KEY") + "+M)";
#endregion

				#region Win6 Tabs

                // Tabs are looked up by key. The keys must match the designer keys and the keys
                // tested in ultraTabControlMain_SelectedTabChanged.
                ultraTabControlMain.Tabs["Contact Info"].Text = SR.GetString("CONTACT_INFO");
                ultraTabControlMain.Tabs["Notes"].Text = SR.GetString("NOTES");
                ultraTabControlMain.Tabs["Files"].Text = SR.GetString("FILES");
                ultraTabControlMain.Tabs["Links"].Text = SR.GetString("LINKS");
                #endregion

                // Title of the picture dialog. Its starting folder is set in
                // FormContactEditor_Load.
                this.openFileDialogPicture.Title = SR.GetString("SELECT_CONTACT_PICTURE");
                // Window caption. UpdateControls never changes it.
                this.Text = SR.GetString("CONTACT_EDITOR");
            }
		}

		/// <summary>
		/// Updates all the controls to the current contact
		/// </summary>
		private void UpdateControls()     {
			// Any exception is logged and rethrown, so callers decide how to report a failed
			// refresh.
			try    {
				// A null contact means the editor opens blank. A fresh contact from
				// ContactList.CreateNewContact takes its place.
				if(m_contact==null)   {
					m_processEvents=false;
					UpdateContact(m_contact, false);
					m_contact=ContactList.CreateNewContact();
					m_processEvents=true;
                }   // if
                // Gives the inner editor the list and the contact, and it fills the Contact Info
                // fields from them.
                controlContactEditor.Initialize(m_contacts, m_contact);
				// Loads the notes. UpdateContact writes this text back.
				controlFormattedTextEditorNotes.Text=m_contact.Notes;
				// Cleared before the combo is touched, so adding items and setting SelectedItem
				// below cannot make ToolValueChanged save and switch contacts.
				m_processEvents=false;

                // The existing items are copied into a separate list first. Matched items are
                // taken out of that list and the rest are removed at the end. Items that still
                // match keep their identity, and the list is never changed while it is being
                // enumerated.
                ComboBoxTool cbt = (ComboBoxTool)ultraToolbarsManager.Tools["Go To"];
                // Sized to the current item count, so the copy does not need to grow.
                List<ValueListItem> toBeDeletedValueListItems = new List<ValueListItem>(cbt.ValueList.ValueListItems.Count);				
					foreach(ValueListItem it in cbt.ValueList.ValueListItems)
						toBeDeletedValueListItems.Add(it);
                // Deleted contacts are skipped, so their old items stay in the leftover list and
                // are removed below.
                foreach(ContactData contact in m_contacts.List.Contacts)  {
                    if(!contact.Deleted)     {
						bool foundit=false;
                        foreach(ValueListItem it in toBeDeletedValueListItems)
							if(it.DataValue==contact)    {
								// Removing from the copy here is allowed only because the loop
								// breaks right after it.
								toBeDeletedValueListItems.Remove(it);
								foundit=true;
								// The text is reassigned only when File As changed, for example
								// after a rename in the editor.
								if(it.DisplayText!=contact.FileAs)
									it.DisplayText=contact.FileAs;
								break;
							}   // if 
						if(!foundit)   {
							// Add returns the new item, and the item keeps the contact itself as
							// its value for ToolValueChanged.
							ValueListItem tvli=cbt.ValueList.ValueListItems.Add(contact, contact.FileAs);
							// The selection is set only when the current contact's item is newly
							// added. An existing item for the current contact is not reselected
							// here.
							if(m_contact.UID==contact.UID)   {
								cbt.SelectedItem=tvli;
								cbt.Text=contact.FileAs;
                            }   // if
                        }   // if
                    }   // if
                }   // foreach
				// Whatever is left matched no live contact, such as a deleted or removed one, and
				// is taken out of the combo.
				foreach(ValueListItem it in toBeDeletedValueListItems)
					cbt.ValueList.ValueListItems.Remove(it);
				// Setting the sort style again re-sorts the list after the additions and renames
				// above.
				cbt.ValueList.SortStyle=ValueListSortStyle.Ascending;
				// The toolbars manager's events are switched on again at the end of every refresh,
				// and in the catch below.
				ultraToolbarsManager.EventManager.AllEventsEnabled=true;
				// Re-armed only after the combo is complete.
				m_processEvents=true;
                // The file list shows the contact's links. UpdateContact later reads Filenames
                // back into FileLinks.
                controlFileList.Filenames=m_contact.FileLinks;
                // The item links are deep cloned, so edits in controlItemLinks do not touch the
                // contact until UpdateContact copies them back.
                ItemLinkData itemLinks = ProtoBuf.Serializer.DeepClone(m_contact.ItemLinks);
                controlItemLinks.LinkData = itemLinks;
                // Tells the links control which item the links belong to.
                controlItemLinks.CurrentItem = m_contact;
                // A note that holds only "<br/>" is treated as empty, so the Notes tab is not
                // bolded.
                if ((m_contact.Notes.Length>0) && (m_contact.Notes!="<br/>"))   {
                    ultraTabControlMain.Tabs["Notes"].Appearance.FontData.Bold=DefaultableBoolean.True;
                }
                else     {
                    ultraTabControlMain.Tabs["Notes"].Appearance.FontData.Bold=DefaultableBoolean.False;
                }   // if
                // The Files tab is bolded and counted only when the contact has at least one
                // linked file.
                if (m_contact.FileLinks.Count > 0)
                {
                    ultraTabControlMain.Tabs["Files"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // Shows the file count in the tab text. For example, three linked files give
                    // "Files(3)".
                    ultraTabControlMain.Tabs["Files"].Text=String.Format("{0}({1})", SR.GetString("FILES"), m_contact.FileLinks.Count);
                }
                else
                {
                    ultraTabControlMain.Tabs["Files"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    ultraTabControlMain.Tabs["Files"].Text = SR.GetString("FILES");
                }   // if
            }   // try
            catch(Exception ex)     {
                // The guard and the toolbar events are restored before the rethrow, so a failed
                // refresh does not leave the "Go To" combo ignored.
                ultraToolbarsManager.EventManager.AllEventsEnabled=true;
                m_processEvents=true;
				ErrorHandler.StackError(ex);
				throw;
            }   // catch
        }   // UpdateControls

		/// <summary>
		/// Updates the controls, and if save is true, updates the contact
		/// </summary>
		/// <param name="contact">The contact to update</param>
		/// <param name="save">A value indicating whether to save the controls' data to the contact</param>
		/// <returns>A value that indicates whether the contact was updated</returns>
		private bool UpdateContact(ContactData contact, bool save)
		{
            // Stays true unless a save is tried with no File As. Exceptions are not turned into
            // false. They are rethrown to the caller.
            bool result = true;
            try
            {
                bool shouldEndUndo = false;

                // The check only applies when saving. With save false, an empty File As simply
                // skips the copy below.
                if (controlContactEditor.FileAs.Length == 0 & save)
                {// check for valid contact name
                    result = false;
                    // Modal, owned by this form. Nothing is copied and nothing is added to the
                    // undo stack in this case.
                    FormMessageBox.Show(this, SR.GetString("CONTACT_FILE_AS_NOT_SPECIFIED_MESSAGE"),
                                    SR.GetString("UNABLE_TO_SAVE_CONTACT_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }   // if
                else
                {
                    // An undo step is recorded only for a contact that already had a File As. A
                    // brand-new contact is saved without an undo entry.
                    if ((save) && (contact.FileAs.Length > 0))     {
                        // Remembers that BeginEdit ran, so EndEdit below runs only for this case.
                        shouldEndUndo=true;
                        // Built from the contact before any field below is overwritten.
                        UndoEditContact undoEdit = new UndoEditContact(contact);
                        Utilities.UndoStack.BeginEdit(undoEdit);
                    }   // if
                    if(controlContactEditor.FileAs.Length>0)   {
                        // The inner editor writes its own fields into the contact first. The
                        // notes, files and links added below come from this form's other tabs.
                        controlContactEditor.UpdateContact(contact, save);
                        // The timestamp is refreshed on every copy, not only on save.
                        // FormContactEditor_FormClosing copies it back to keep the comparison
                        // fair.
                        contact.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                        contact.Notes = controlFormattedTextEditorNotes.Text;
                        // Replaces the whole list, so files removed in the control are also
                        // dropped from the contact.
                        contact.FileLinks.Clear();
                        foreach (string file in controlFileList.Filenames)
                        {
                            contact.FileLinks.Add(file);
                        }
                        // The links edited in controlItemLinks, a deep clone made in
                        // UpdateControls, are applied to the contact here.
                        Utilities.UpdateItemLinks(controlItemLinks.LinkData, contact, null);
                        // Updated even when save is false, for example during the comparison on
                        // close.
                        m_contacts.List.LastViewedFileAs=contact.FileAs;
                        // Worked example: when saving a contact filed as "Lee, Ann",
                        // GetContact("Lee, Ann") returning null means AddContact. Otherwise the
                        // stored contact under "Lee, Ann" is updated. A renamed contact is looked
                        // up by its new name.
                        if(save)    {
                            // Contacts are keyed by File As. If no contact has this name, the
                            // contact is added. Otherwise the contact stored under that name is
                            // updated.
                            if(m_contacts.GetContact(contact.FileAs)==null)
                                m_contacts.AddContact(contact);
                            else
                                m_contacts.UpdateContact(contact.FileAs, contact);
                        }
                    }   // if
                    // Only closes an edit that was opened above, so BeginEdit and EndEdit stay
                    // paired.
                    if(shouldEndUndo)  {
                        // Closes the undo step that wraps the edit, after every field above has
                        // been written.
                        Utilities.UndoStack.EndEdit();
                    }   // if
                }   // else
			}
			catch (Exception ex)
			{
				// Abandons any open undo edit, so a failed save leaves no half-open edit on the
				// undo stack.
				Utilities.UndoStack.CancelEdit();
				// Logged before the rethrow. Event handlers show the error, and UpdateControls
				// passes it on.
				ErrorHandler.StackError(ex);
				throw;
			}
            // False only when File As was empty while saving.
            return result;
        }   // UpdateContact

		/// <summary>
		/// Prints the contact
		/// </summary>
		private async System.Threading.Tasks.Task Print()     {
		}

		/// <summary>
		/// Sends an email to the contact's email field
		/// </summary>
		private void SendEmail()     {
			// Email is not sent from this edition. The upgrade prompt is shown instead, and any
			// failure is reported in a message box rather than thrown.
			try     {
				Utilities.MainForm.ShowUpgradeToProForm(this);
			}  // try
			catch(Exception ex)     {
				FormMessageBox.Show(this, SR.GetString("ERROR") + ":\n" + ex.Message, SR.GetString("UNABLE_TO_SEND_EMAIL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}   // catch
		}

		/// <summary>
		/// Sends a text messages to the contact's mobile sms field
		/// </summary>
		private void SendTextMessage()     {
			// Text messages are not sent from this edition. The upgrade prompt is shown instead,
			// and any failure is logged and thrown to the caller.
			try     {
				Utilities.MainForm.ShowUpgradeToProForm(this);
			}  // try
			catch(Exception ex)     {
				ErrorHandler.StackError(ex);
				throw ex;
			}   // catch
		}

		/// <summary>
		/// Adds a recurring annual birthday event to the calendar
		/// </summary>
		/// <remarks>
		/// This is a linked event, containing the contact's UID
		/// If no matching event is found, a new one is created, otherwise the user is asked if another is desired
		/// </remarks>
		private void AddBirthdayToCalendar()     {
			// processStep2 stays false when the user cancels the date dialog. In that case no
			// event is created.
			try     {
					bool processStep2 = false;
						// Read from the inner editor, not from the stored contact, so a birthday
						// typed but not yet saved is used.
						DateTime birthdayDate = controlContactEditor.Birthday;
						// DateTime.MinValue means no birthday has been entered. The date chosen in
						// the dialog is also written back into the editor.
						if (birthdayDate == DateTime.MinValue)
						{// get some more info to use for matching
							// The dialog is disposed when the block ends, whatever the user chose.
							using (FormAddContactDate dlg = new FormAddContactDate(FormAddContactDate.DateType.Birthday))
							{
								// Only OK continues. Any other result leaves processStep2 false
								// and adds nothing.
								if (dlg.ShowDialog() == DialogResult.OK)
								{
									// Writing the date back into the editor means the next save
									// keeps it.
									controlContactEditor.Birthday = dlg.Date;
									birthdayDate = dlg.Date;
									processStep2 = true;
								}   // if
							}   // if
						}
						else
							processStep2 = true;
						if (processStep2)
						{
							// The subject is built from the full name. The same text is used to
							// find an existing birthday, so a renamed contact will not match its
							// older event.
							string strBirthday = String.Format(SR.GetString("X_BIRTHDAY"), controlContactEditor.FullName);

							// An event is created unless a match is found below.
							bool newEvent = true;
							// Holds the matching appointment, used for the owner name in the
							// prompt.
							Appointment found = null;
							// Only appointments on the birthday date itself, in all calendars, are
							// searched. Removed appointments are skipped.
							using (AppointmentsSubsetCollection dates = m_mainForm.CalendarInfo.GetAppointmentsInRange(birthdayDate, birthdayDate, (Owner[])m_mainForm.CalendarInfo.Owners.All))
							{
								// The range starts and ends on the birthday date. The owners array
								// covers all calendars.
								foreach (Appointment date in dates)
								{
									// The subject must match exactly, including the name as it is
									// now typed.
									if (!date.IsRemoved && date.Subject == strBirthday)
									{
										newEvent = false;
										found = date;
										// The loop breaks right after the removal, so the
										// enumeration is not continued over the changed subset.
										dates.Remove(date);
										break;
									}   // if
								}   // foreach
							}

							// The prompt names the calendar that holds the existing birthday.
							// Answering No leaves newEvent false and adds nothing.
							if (found != null)
							{
								// When a match exists, a second birthday is added only if the user
								// answers Yes.
								if (FormMessageBox.Show(this, String.Format(SR.GetString("CONTACT_BIRTHDAY_WAS_ALREADY_ADDED_TO_X"), found.Owner.Name), SR.GetString("BIRTHDAY_ALREADY_EXISTS"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									newEvent = true;
							}   // if

							// Reached for a first birthday, or for a duplicate the user confirmed.
							if (newEvent)
							{
								// An all-day span ending one second before the next midnight. For
								// example, 14 Mar 2000 gives 14 Mar 2000 00:00:00 to 23:59:59.
								Appointment birthday = new Appointment(birthdayDate, birthdayDate.AddDays(1).AddSeconds(-1));
								// Marked all-day, so the calendar shows it as a whole-day item
								// rather than as a timed span.
								birthday.AllDayEvent = true;
								// Uses the default unlocked event calendar. If that is null, a new
								// calendar is created with a localized name.
								birthday.Owner = m_mainForm.DefaultUnlockedEventCalendar ?? m_mainForm.CreateNewCalendar(SR.GetString("CALENDAR"), string.Empty, false, true, false);
								birthday.Subject = strBirthday;
								birthday.Recurrence = new AppointmentRecurrence();
								// Repeats every year, starting from the birthday, on the same
								// month and day. For example, 14 Mar 2000 repeats each 14 March.
								birthday.Recurrence.PatternFrequency = RecurrencePatternFrequency.Yearly;
								birthday.Recurrence.RangeStartDate = birthdayDate;
								birthday.Recurrence.PatternType = RecurrencePatternType.Day;
								birthday.Recurrence.PatternMonthOfYear = birthdayDate.Month;
								birthday.Recurrence.PatternDayOfMonth = birthdayDate.Day;
								// An interval of 1 on a yearly pattern means every year, with no
								// year skipped.
								birthday.Recurrence.PatternInterval = 1;
								// The calendar's event defaults are deep cloned, so the changes
								// below do not alter the defaults themselves.
								EventData birthdayData = ProtoBuf.Serializer.DeepClone(Utilities.GetCalendarData(birthday.Owner).EventDefaults.Data);
								// A fresh UID, so this event does not share an identity with the
								// defaults it was cloned from.
								birthdayData.UID = Guid.NewGuid().ToString();
								// Stamps the new event with the current time.
								birthdayData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
								birthdayData.ShowOccurrenceNumber = true;
								// Shows occurrence numbers counted from 0, so the first
								// occurrence, on the birthday itself, is number 0.
								birthdayData.StartOccurrenceNumber = 0;
								// Any categories cloned from the defaults are dropped, leaving
								// only the localized birthday category.
								birthdayData.Categories.Clear();
								birthdayData.Categories.Add(SR.GetString("BIRTHDAY"));
								// A fresh link set, so no links cloned from the defaults carry
								// over.
								birthdayData.ItemLinks = new ItemLinkData();
								// The event and the contact are linked both ways: the contact UID
								// goes into the event, and the event UID goes into
								// controlItemLinks just below.
								birthdayData.ItemLinks.ContactIds.Add(m_contact.UID);
								// The contact is also made the default recipient of the event.
								birthdayData.DefaultRecipientIds.Add(m_contact.UID);
								// The event's data travels on the appointment's Tag.
								birthday.Tag = new SerializableEventData(birthdayData);
								// Must be set before Appointments.Add, because the
								// AfterAppointmentAdded handler that opens the event runs during
								// the add.
								m_addingLinkedEvent = true;
                                // Add returns the appointment that was added, and the local
                                // variable is pointed at it.
                                birthday = m_mainForm.CalendarInfo.Appointments.Add(birthday);
                                // The control's link data starts out null in the designer.
                                if (controlItemLinks.LinkData == null)
									controlItemLinks.LinkData = new ItemLinkData();
								// Stores the new event's UID, which the contact receives on its
								// next save.
								controlItemLinks.LinkData.EventIds.Add(birthdayData.UID);
								// The new link lives only in the control until the contact is
								// saved.
								controlItemLinks.RefreshLinks();
							}
						}
					}   // try
			catch(Exception ex)     {
				// Logged and rethrown. The toolbar and button handlers show the error to the user.
				ErrorHandler.StackError(ex);
				throw;
			}   // catch
		}

		/// <summary>
		/// Adds a recurring annual anniversary event to the calendar
		/// </summary>
		/// <remarks>
		/// This is a linked event, containing the contact's UID
		/// If no matching event is found, a new one is created, otherwise the user is asked if another is desired
		/// </remarks>
		private void AddAnniversaryToCalendar()     {
			// Same flow as AddBirthdayToCalendar, for the anniversary date.
			try     {
				// Stays false when the date dialog is cancelled, and then nothing is created.
				bool processStep2 = false;

						// Read from the inner editor, so an unsaved anniversary is used.
						// DateTime.MinValue means none was entered.
						DateTime anniversaryDate = controlContactEditor.Anniversary;
						if (anniversaryDate == DateTime.MinValue)
						{// get some more info to use for matching
							// The dialog is disposed when the block ends.
							using (FormAddContactDate dlg = new FormAddContactDate(FormAddContactDate.DateType.Anniversary))
							{
								if (dlg.ShowDialog() == DialogResult.OK)
								{
									// The chosen date is written back into the editor, so a later
									// save keeps it.
									controlContactEditor.Anniversary = dlg.Date;
									anniversaryDate = dlg.Date;
									processStep2 = true;
								}   // if
							}   // if
						}
						else
							processStep2 = true;

						if (processStep2)
						{
							// Worked example: FirstName "Ann", LastName "Lee" and SpouseName "Tom"
							// pass the first test, and the subject is formatted from "Ann" and
							// "Tom Lee". With no spouse but FullName "Ann Lee", the single-name
							// form is used.
							string strAnniversay = "";
							// The subject is chosen in order of preference: "First and Spouse
							// Last", then "Spouse and FullName", then FullName alone, then
							// FirstName alone. If none applies, the subject stays empty.
							if (controlContactEditor.FirstName.Length > 0 && controlContactEditor.LastName.Length > 0 && controlContactEditor.SpouseName.Length > 0)
								strAnniversay = String.Format(SR.GetString("X_AND_Y_ANNIVERSARY"), controlContactEditor.FirstName, controlContactEditor.SpouseName + " " + controlContactEditor.LastName);
							else if (controlContactEditor.FullName.Length > 0 && controlContactEditor.SpouseName.Length > 0)
								strAnniversay = String.Format(SR.GetString("X_AND_Y_ANNIVERSARY"), controlContactEditor.SpouseName, controlContactEditor.FullName);
							else if (controlContactEditor.FullName.Length > 0)
								strAnniversay = String.Format(SR.GetString("X_ANNIVERSARY"), controlContactEditor.FullName);
							else if (controlContactEditor.FirstName.Length > 0)
								strAnniversay = String.Format(SR.GetString("X_ANNIVERSARY"), controlContactEditor.FirstName);
							// An event is created unless an appointment with the same subject is
							// found.
							bool newEvent = true;
							Appointment found = null;
							// Searches all calendars on the anniversary date only.
							using (AppointmentsSubsetCollection dates = m_mainForm.CalendarInfo.GetAppointmentsInRange(anniversaryDate, anniversaryDate, (Owner[])m_mainForm.CalendarInfo.Owners.All))
							{
								foreach (Appointment date in dates)
								{
									// Unlike the birthday search, this match does not check
									// IsRemoved.
									if (date.Subject == strAnniversay)
									{
										// A match stops the search and makes the code ask before
										// adding another.
										newEvent = false;
										found = date;
										dates.Remove(found);
										break;
									}   // if
								}   // foreach
							}   // using
							// The prompt names the calendar of the existing anniversary. Answering
							// No adds nothing.
							if (found != null)
							{
								if (FormMessageBox.Show(this, String.Format(SR.GetString("CONTACT_ANNIVERSARY_WAS_ALREADY_ADDED_MESSAGE"), found.Owner.Name), SR.GetString("ANNIVERSARY_ALREADY_EXISTS"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									newEvent = true;
							}
							// Reached for a first anniversary, or for a duplicate the user
							// confirmed.
							if (newEvent)
							{
								// An all-day span from midnight to 23:59:59 on the same day.
								Appointment anniversary = new Appointment(anniversaryDate, anniversaryDate.AddDays(1).AddSeconds(-1));
								// Marked all-day, like the birthday event.
								anniversary.AllDayEvent = true;
								// Falls back to a new calendar when there is no default unlocked
								// event calendar.
								anniversary.Owner = m_mainForm.DefaultUnlockedEventCalendar ?? m_mainForm.CreateNewCalendar(SR.GetString("CALENDAR"), string.Empty, false, true, false);
								anniversary.Subject = strAnniversay;
								anniversary.Recurrence = new AppointmentRecurrence();
								anniversary.Recurrence.PatternFrequency = RecurrencePatternFrequency.Yearly;
								anniversary.Recurrence.RangeStartDate = anniversaryDate;
								anniversary.Recurrence.PatternType = RecurrencePatternType.Day;
								anniversary.Recurrence.PatternMonthOfYear = anniversaryDate.Month;
								anniversary.Recurrence.PatternDayOfMonth = anniversaryDate.Day;
								// Repeats every year on the anniversary's month and day, starting
								// from the anniversary date.
								anniversary.Recurrence.PatternInterval = 1;
								// The calendar's event defaults are deep cloned, so the changes
								// below do not alter the defaults themselves.
								EventData anniversaryData = ProtoBuf.Serializer.DeepClone(Utilities.GetCalendarData(anniversary.Owner).EventDefaults.Data);
								// A fresh UID and timestamp set this event apart from the defaults
								// it was cloned from.
								anniversaryData.UID = Guid.NewGuid().ToString();
								anniversaryData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
								anniversaryData.ShowOccurrenceNumber = true;
								// Occurrences are numbered from 0, so the first one, on the
								// anniversary itself, is number 0.
								anniversaryData.StartOccurrenceNumber = 0;
								anniversaryData.Categories.Clear();
								// Only the localized anniversary category remains on the event.
								anniversaryData.Categories.Add(SR.GetString("ANNIVERSARY"));
								anniversaryData.ItemLinks = new ItemLinkData();
								// The contact UID links the event to the contact and also makes
								// the contact its default recipient.
								anniversaryData.ItemLinks.ContactIds.Add(m_contact.UID);
								anniversaryData.DefaultRecipientIds.Add(m_contact.UID);
								// The event's data travels on the appointment's Tag.
								anniversary.Tag = new SerializableEventData(anniversaryData);
								// Must be set before Appointments.Add, so the
								// AfterAppointmentAdded handler opens the new event.
								m_addingLinkedEvent = true;
                                // Add returns the appointment that was added, and the local
                                // variable is pointed at it.
                                anniversary = m_mainForm.CalendarInfo.Appointments.Add(anniversary);
								// The links control's data starts out null from the designer, so
								// it is created when needed.
								if (controlItemLinks.LinkData == null)
									controlItemLinks.LinkData = new ItemLinkData();
								// The link stays in the control until the contact is saved through
								// UpdateContact.
								controlItemLinks.LinkData.EventIds.Add(anniversaryData.UID);
								// Redraws the list, so the new anniversary shows at once.
								controlItemLinks.RefreshLinks();
							}
						}
					}   // try
			catch(Exception ex)     {
				// Logged and rethrown, so the calling handler shows the error.
				ErrorHandler.StackError(ex);
				throw;
			}   // catch
		}

		#region Event Handlers
		/// <summary>
		/// Escape closes through Close, so FormContactEditor_FormClosing still offers to save
		/// changes.
		/// </summary>
		private void FormContactEditor_KeyDown(object sender, KeyEventArgs e)     {
			try     {
				// KeyPreview is set in the designer, so these keys reach the form even when a
				// child control has focus.
				if(e.KeyCode==Keys.F1)
					Utilities.ShowHelp(this, "contacteditor.html");
				else if(e.KeyCode==Keys.Escape)
					Close();
			}   // try
			catch(Exception ex)    {
				// Event handlers show errors instead of rethrowing them, unlike the private
				// methods they call.
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		/// <summary>
		/// Chooses the action by tool key, so the toolbar button, the menu entries and the shortcut
		/// for one key all act the same.
		/// </summary>
		private async void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
            try    {
                // DeleteContacts takes a list, so the current contact is wrapped in a one-item
                // list.
                List<ContactData> contactList=new List<ContactData>();
                contactList.Add(m_contact);
                // Set by every feature that this form answers only with the upgrade prompt.
                bool showUpgradeForm=false;
                // The key is the same for every instance of a tool, whichever instance was
                // clicked.
                string key=e.Tool.Key;
                switch(key)    {
                    case "New Contact":
                        // If the save fails, m_processEvents stays false.
                        m_processEvents=false;
                        // The current contact is saved first. Only then is it replaced by a blank
                        // one in the same window.
                        if(UpdateContact(m_contact, true)) {
                            // Runs only after a successful save, so a blank File As keeps the
                            // current contact in place.
                            m_contact=ContactList.CreateNewContact();
                            // Refreshes every control and adds the saved contact's item to the "Go
                            // To" combo.
                            UpdateControls();
                            m_processEvents=true;
                        }   // if
                        break;
                    case "Import Contacts":
                        // Import, export, sync, print, messaging and linked-item commands all fall
                        // through to the upgrade prompt.
                        showUpgradeForm=true;
                        break;
                    case "Sync Contacts With Google Mail":
                        showUpgradeForm=true;
                        break;
                    case "Add Birthday to Calendar":
                        // Exceptions from the calendar methods are caught below and shown.
                        AddBirthdayToCalendar();
                        break;
                    case "Add Anniversary to Calendar":
                        AddAnniversaryToCalendar();
                        break;
                    case "Export Contacts":
                        showUpgradeForm=true;
                        break;
                    case "Delete Contact": {
                        // If the delete is declined or fails, the editor stays open.
                        if(!m_mainForm.DeleteContacts(contactList))
                            break;
                        // Cleared before Close, so FormContactEditor_FormClosing skips the
                        // save-changes prompt for the deleted contact.
                        m_contact=null;
                        // Runs FormContactEditor_FormClosing, which does nothing for the null
                        // contact.
                        Close();
                        break;
                    }   // case
                    case "Meeting Request to Contact":
                        showUpgradeForm=true;
                        break;
                    case "Event For Contact":
                        showUpgradeForm=true;
                        break;
                    case "Task For Contact":
                        showUpgradeForm=true;
                        break;
                    case "Note For Contact":
                        showUpgradeForm=true;
                        break;
                    case "Print":
                        showUpgradeForm=true;
                        break;
                    case "New Email":
                        showUpgradeForm=true;
                        break;
                    case "New Text Message":
                        showUpgradeForm=true;
                        break;
                    // Closes only when the save succeeds. An empty File As keeps the editor open
                    // after the message.
                    case "Save And Close":    {
                        if(UpdateContact(m_contact, true))  {
                            // DialogResult is set before Close, so the caller sees OK.
                            DialogResult=DialogResult.OK;
                            Close();
                        }   // if
                        break;
                    }   // case
                    case "Save":    {
                        // Keeps the editor open. If the editor was shown with ShowDialog,
                        // assigning DialogResult also ends the dialog.
                        if(UpdateContact(m_contact, true))
                            DialogResult=DialogResult.OK;
                        break;
                    }   // case
                    // FormContactEditor_FormClosing decides whether unsaved edits are offered for
                    // saving.
                    case "Close":
                        Close();
                        break;
                    case "Help":
                        // Opens the same help page as F1 in FormContactEditor_KeyDown.
                        Utilities.ShowHelp(this, "contacteditor.html");
                        break;
                    // Keys such as "Select All" and the picture commands have no action here.
                    default:
                        break;
                }   // string switch
                // Every feature case above that is not handled here ends in the upgrade prompt.
                if(showUpgradeForm)
                    Utilities.MainForm.ShowUpgradeToProForm(this);
            }   // try
            catch(Exception ex) {
                // Events are re-enabled, so a failed "New Contact" does not leave the "Go To"
                // combo permanently ignored.
                m_processEvents=true;
                ErrorHandler.DisplayError(ex);
            }   // catch
		}

		/// <summary>
		/// Runs when the "Go To" selection changes, either from the user or from UpdateControls,
		/// which the guard tells apart.
		/// </summary>
		private void ultraToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)     {
			try    {
				// Value changes from other tools are ignored.
				if(e.Tool.Key=="Go To") {
					ComboBoxTool cbt=(ComboBoxTool)e.Tool;
					// Ignores value changes caused by UpdateControls itself, and clears of the
					// combo.
					if(m_processEvents && cbt.Value!=null) {
						// A contact with a File As is saved before the switch. If the save fails,
						// the editor stays on the current contact. A contact with an empty File As
						// is dropped without saving.
						if(controlContactEditor.FileAs.Length>0)    {
							if(UpdateContact(m_contact, true)) {
								m_processEvents=false;
								// The cast holds because UpdateControls gives every combo item a
								// ContactData as its value.
								m_contact=(ContactData)cbt.Value;
								// Loads the chosen contact with the guard cleared, so selecting
								// its item does not start another switch.
								UpdateControls();
								m_processEvents=true;
							}   // if					
						}   // if
						else    {
							// The unsaved contact is abandoned without a prompt, and the chosen
							// one is loaded.
							m_processEvents=false;
							m_contact=(ContactData)cbt.Value;
							UpdateControls();
							m_processEvents=true;
						}   // else
					}   // if
				}   // if
			}   // try
			catch(Exception ex) {
				// A failure shows an error and leaves the current contact in place.
				ErrorHandler.DisplayError(ex);
			}   // catch
		}   // ultraToolbarsManager_ToolValueChanged

		/// <summary>
		/// Runs on every close route: the Close tool, Escape, Alt+F4, "Save And Close" and delete.
		/// After a successful save the stored contact already matches the controls, so no prompt
		/// appears.
		/// </summary>
		private void FormContactEditor_FormClosing(object sender, FormClosingEventArgs e)     {
			try    {
				// Null only after "Delete Contact", and then the form closes without a comparison.
				if(m_contact!=null) {
  						// A clone is filled from the controls without saving, then compared with
  						// the stored contact, to detect unsaved edits.
  						ContactData originalContact=ProtoBuf.Serializer.DeepClone(m_contact);
  						UpdateContact(originalContact, false);
  						// The timestamp is copied back because UpdateContact always refreshes it,
  						// which would otherwise make every contact look changed.
  						originalContact.TimeStampTicks=m_contact.TimeStampTicks;
  						// A single empty category on the stored contact is treated as equal to no
  						// categories, so it does not trigger the prompt by itself.
  						if(m_contact.Categories.Count==1 && m_contact.Categories[0].Length==0 && originalContact.Categories.Count==0)
  							originalContact.Categories.Add("");
  						// Compares the fields copied from the controls with the stored contact,
  						// and prompts only when something differs.
  						if (Utilities.ContactDataIsDifferent(originalContact, m_contact)){
  							DialogResult res=FormMessageBox.Show(this, SR.GetString("SAVE_CHANGES_MESSAGE"), SR.GetString("SAVE_CHANGES_TITLE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
  							// Yes saves, No closes without saving, and Cancel keeps the form open.
  							// If the save fails, the form still closes.
  							switch(res)  {
  								case DialogResult.Yes:
  									// On success DialogResult becomes OK, so the caller sees the
  									// contact was saved.
  									if(UpdateContact(m_contact, true))
  										DialogResult=DialogResult.OK;
  									break;
  								case DialogResult.Cancel:
  									// Stops the close, so the user can keep editing.
  									e.Cancel=true;
  									break;
  							}   // switch
  						}
				}   // if
			}  // try
			catch(Exception ex) {
				// A failure here is shown, and the close goes ahead because e.Cancel was not set.
				ErrorHandler.DisplayError(ex);
			}   // catch
		}   // FormContactEditor_FormClosing

		/// <summary>
		/// Uses the same rules as UpdateControls, but counts the control's live list, so the tab
		/// follows edits before any save.
		/// </summary>
		private void controlFileList_Changed(object sender, EventArgs e)     {
			try   {
				if (controlFileList.Filenames.Count > 0)  {
					ultraTabControlMain.Tabs["Files"].Appearance.FontData.Bold = DefaultableBoolean.True;
                    // For example, after a second file is added the tab reads "Files(2)", using
                    // the localized "Files" text.
                    ultraTabControlMain.Tabs["Files"].Text = String.Format("{0}({1})", SR.GetString("FILES"), controlFileList.Filenames.Count);
				}   // if
                else {
                    ultraTabControlMain.Tabs["Files"].Appearance.FontData.Bold = DefaultableBoolean.False;
                    ultraTabControlMain.Tabs["Files"].Text = SR.GetString("FILES");
                }   // else
			}   // try
			catch (Exception ex)   { 
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		/// <summary>
		/// Saves the editor's fields to the contact and the list when the links control raises
		/// PrepareToLink. The success value is not used here.
		/// </summary>
		private void controlItemLinks_PrepareToLink(object sender, EventArgs e)     {
			try    {
				UpdateContact(m_contact, true);
			}   // try
			catch(Exception ex)    {
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		private void controlItemLinks_Load(object sender, EventArgs e)     {
			try     {
				#pragma warning disable 0168 // declared and never used
				ItemLinkData itemLinks=controlItemLinks.LinkData;
				#pragma warning restore 0168 // declared and never used
			}   // try
			catch(Exception ex)     {
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		/// <summary>
		/// The send routine shows its own failures, and any that escape are shown here.
		/// </summary>
		private void ultraTextEditorEmail_EditorButtonClick(object sender, EditorButtonEventArgs e)     {
			try     {
				this.SendEmail();
			}   // try
			catch(Exception ex)    {
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		/// <summary>
		/// SendTextMessage logs and rethrows, and this handler shows the error.
		/// </summary>
		private void ultraTextEditorMobileSendTo_EditorButtonClick(object sender, EditorButtonEventArgs e)     {
			try    {
				SendTextMessage();
			}   // try
			catch(Exception ex)    {
				ErrorHandler.DisplayError(ex);
			}   // catch

		}   // ultraTextEditorMobileSendTo_EditorButtonClick

        /// <summary>
        /// Runs once, after the window first appears.
        /// </summary>
        private void FormContactEditor_Shown(object sender, EventArgs e)
        {
            try
            {
                // Setting TopMost on and then off brings the window to the front without keeping
                // it on top.
                this.TopMost = true;
                this.TopMost = false;
            }   // try
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Runs before the first display, after the constructor has chosen the start position.
        /// </summary>
        private void FormContactEditor_Load(object sender, EventArgs e)     {
            try     {
                // Stored bounds that are no longer on any screen move the window to the primary
                // working area's top-left corner.
                if(ProgramSettings.FormContactWidth>0) {
					// The stored bounds come from the settings that the constructor checked.
					Point location=new Point(ProgramSettings.FormContactLeft, ProgramSettings.FormContactTop);
					Size size=new Size(ProgramSettings.FormContactWidth, ProgramSettings.FormContactHeight);
					// Only the location is moved when the stored rectangle is not visible on any
					// screen.
					if(!Utilities.IsRectVisible(new Rectangle(location.X, location.Y, size.Width, size.Height)))
						this.Location=new Point(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y);
                }   // if
                else    {
                    // Repeats the constructor's centring when no size has been stored.
                    StartPosition=FormStartPosition.CenterScreen;
                }   // else
                // Replaces the designer's literal "MyPictures" with the real folder path.
                openFileDialogPicture.InitialDirectory=Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                // Puts the focus on the contact fields rather than on the toolbar.
                this.ActiveControl=controlContactEditor;
				// Subscribes to an event on the shared calendar. Dispose unsubscribes, so a closed
				// editor does not keep receiving adds.
				Utilities.MainForm.CalendarInfo.AfterAppointmentAdded += new AppointmentEventHandler(CalendarInfo_AfterAppointmentAdded);
			}   // try
			catch(Exception ex) {
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

		/// <summary>
		/// Receives every appointment added to the shared calendar, including adds from other
		/// windows, and the flag filters out those this form did not start.
		/// </summary>
		private void CalendarInfo_AfterAppointmentAdded(object sender, AppointmentEventArgs e)     {
			try    {
				// The flag is cleared before opening, so only the first add after
				// AddBirthdayToCalendar or AddAnniversaryToCalendar opens an event.
				if(m_addingLinkedEvent) {
					m_addingLinkedEvent=false;
					// Opens the appointment just added for further editing.
					m_mainForm.OpenEvent(e.Appointment, true, "");
				}   // m_addingLinkedEvent
			}   // try
			catch(Exception ex)    {
				ErrorHandler.DisplayError(ex);
			}   // catch
		}

        /// <summary>
        /// Same flow as the toolbar's birthday command, with errors shown here.
        /// </summary>
        private void ultraButtonAddBirthday_Click(object sender, EventArgs e)     {
            try     {
                AddBirthdayToCalendar();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Same flow as the toolbar's anniversary command, with errors shown here.
        /// </summary>
        private void ultraButtonAddAnniversary_Click(object sender, EventArgs e)     {
            try     {
                AddAnniversaryToCalendar();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }


        /// <summary>
        /// Raised by the inner editor, with errors shown here.
        /// </summary>
        private void controlContactEditor_SendSMSCommanded(object sender, EventArgs e)
        {
            try     {
                SendTextMessage();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Raised by the inner editor, with errors shown here.
        /// </summary>
        private void controlContactEditor_SendEmailCommanded(object sender, EventArgs e)
        {
            try     {
                SendEmail();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Raised by the inner editor, so its birthday button uses the same method as the toolbar.
        /// </summary>
        private void controlContactEditor_AddBirthdayCommanded(object sender, EventArgs e)
        {
            try     {
                AddBirthdayToCalendar();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Raised by the inner editor, so its anniversary button uses the same method as the
        /// toolbar.
        /// </summary>
        private void controlContactEditor_AddAnniversaryCommanded(object sender, EventArgs e)
        {
            try     {
                AddAnniversaryToCalendar();
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }

        /// <summary>
        /// Runs on every tab change. Only the Files and Links keys react.
        /// </summary>
        private void ultraTabControlMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try {
                // The Files and Links tabs show the upgrade prompt. Their controls are then
                // disabled for the rest of the form's life.
                if(e.Tab.Key=="Files") {
                    Utilities.MainForm.ShowUpgradeToProForm(this);
                    // Once disabled, the file list stays disabled even when the user comes back to
                    // the tab.
                    controlFileList.Enabled=false;
                }   // if
                else if(e.Tab.Key=="Links") {
                    Utilities.MainForm.ShowUpgradeToProForm(this);
                    // Once disabled, the links control stays disabled for the life of the form.
                    controlItemLinks.Enabled=false;
                }   // else if
            }   // try
            catch(Exception ex) {
                ErrorHandler.DisplayError(ex);
            }   // catch
        }   // ultraTabControlMain_SelectedTabChanged

        #endregion


        /// <summary>
        /// Disposes of the FormContactEditor control.
        /// </summary>
        protected override void Dispose( bool disposing )     {
            // Detaches every handler, including those wired by the designer. Failures are ignored
            // so the base disposal always runs.
            try {
				// Utilities.MainForm may already be null during application shutdown.
				if(Utilities.MainForm!=null) {
					// Must match the subscription made in FormContactEditor_Load, so the shared
					// calendar no longer calls back into a disposed editor.
					Utilities.MainForm.CalendarInfo.AfterAppointmentAdded-=new AppointmentEventHandler(CalendarInfo_AfterAppointmentAdded);
				}
                // Removes the inner editor's handlers that InitializeComponent attached.
                this.controlContactEditor.SendSMSCommanded-=new EventHandler(controlContactEditor_SendSMSCommanded);
                this.controlContactEditor.SendEmailCommanded-=new EventHandler(controlContactEditor_SendEmailCommanded);
                this.controlContactEditor.AddBirthdayCommanded-=new EventHandler(controlContactEditor_AddBirthdayCommanded);
                this.controlContactEditor.AddAnniversaryCommanded-=new EventHandler(controlContactEditor_AddAnniversaryCommanded);
                // Removes the file and link control handlers that InitializeComponent attached.
                controlFileList.Changed-=new EventHandler(controlFileList_Changed);
                controlItemLinks.PrepareToLink-=new EventHandler(controlItemLinks_PrepareToLink);
                controlItemLinks.Load-=new EventHandler(controlItemLinks_Load);
                // Removes the toolbar handlers, so no tool click or value change reaches the form
                // during teardown.
                ultraToolbarsManager.ToolClick-=new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                ultraToolbarsManager.ToolValueChanged-=new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
                this.ultraTabControlMain.SelectedTabChanged-=new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlMain_SelectedTabChanged);
                // Removes the form's own handlers for closing, load, shown and keys.
                this.FormClosing-=new FormClosingEventHandler(this.FormContactEditor_FormClosing);
                this.Load-=new EventHandler(this.FormContactEditor_Load);
                this.Shown-=new EventHandler(this.FormContactEditor_Shown);
                this.KeyDown-=new KeyEventHandler(this.FormContactEditor_KeyDown);
            }   // try
            catch {
            }   // catch
			// Managed components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )      {
				if(components != null)
				components.Dispose();
			}   // if
			// Base disposal runs on every path, because failures above are swallowed.
			base.Dispose( disposing );
        }   // Dispose

		#region Component Designer generated code
		/// <summary>
		/// Builds the tabs, the toolbar and the tools. Several keys, such as "New Contact" and
		/// "Save And Close", get one instance on the toolbar, one in menus and one in the root
		/// collection, and these instances share their props. The birthday and anniversary root
		/// tools start disabled, and the constructor enables them. The "Go To" list sorts ascending
		/// and shows up to 24 items. KeyPreview, a manual start position and an 820x590 minimum
		/// size are set here. Event handlers are attached here and detached in Dispose.
		/// </summary>
		private void InitializeComponent()     {
            this.components=new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FormContactEditor));
            Appearance appearance1=new Appearance();
            UltraTab ultraTab1=new UltraTab();
            Appearance appearance3=new Appearance();
            UltraTab ultraTab2=new UltraTab();
            Appearance appearance4=new Appearance();
            UltraTab ultraTab3=new UltraTab();
            Appearance appearance5=new Appearance();
            UltraTab ultraTab4=new UltraTab();
            Appearance appearance6=new Appearance();
            UltraToolbar ultraToolbar1=new UltraToolbar("ContactToolbar");
            ButtonTool buttonTool1=new ButtonTool("Save And Close");
            ButtonTool buttonTool31=new ButtonTool("Save");
            ButtonTool buttonTool32=new ButtonTool("New Contact");
            ButtonTool buttonTool6=new ButtonTool("Delete Contact");
            ButtonTool buttonTool9=new ButtonTool("Export Contacts");
            ButtonTool buttonTool12=new ButtonTool("Import Contacts");
            ButtonTool buttonTool14=new ButtonTool("Sync Contacts With Google Mail");
            ButtonTool buttonTool25=new ButtonTool("Print");
            ButtonTool buttonTool29=new ButtonTool("New Email");
            ButtonTool buttonTool30=new ButtonTool("New Text Message");
            ButtonTool buttonTool61=new ButtonTool("Meeting Request to Contact");
            PopupMenuTool popupMenuTool1=new PopupMenuTool("New...");
            ButtonTool buttonTool1009=new ButtonTool("Add Birthday to Calendar");
            ButtonTool buttonTool1010=new ButtonTool("Add Anniversary to Calendar");
            ButtonTool buttonTool28=new ButtonTool("Close");
            ComboBoxTool comboBoxTool1=new ComboBoxTool("Go To");
            LabelTool labelTool1=new LabelTool("Spring");
            ButtonTool buttonTool1021=new ButtonTool("Help");
            Appearance appearance9=new Appearance();
            ButtonTool buttonTool5=new ButtonTool("Select All");
            ButtonTool buttonTool7=new ButtonTool("Select None");
            ButtonTool buttonTool8=new ButtonTool("New Contact");
            Appearance appearance10=new Appearance();
            ButtonTool buttonTool10=new ButtonTool("Delete Contact");
            Appearance appearance11=new Appearance();
            PopupMenuTool popupMenuTool2=new PopupMenuTool("ContextMenuContactList");
            ButtonTool buttonTool11=new ButtonTool("New Contact");
            ButtonTool buttonTool13=new ButtonTool("Delete Contact");
            ButtonTool buttonTool15=new ButtonTool("Import Contacts");
            ButtonTool buttonTool16=new ButtonTool("Export Contacts");
            ButtonTool buttonTool17=new ButtonTool("Select All");
            ButtonTool buttonTool18=new ButtonTool("Select None");
            PopupMenuTool popupMenuTool3=new PopupMenuTool("File");
            ButtonTool buttonTool19=new ButtonTool("New Contact");
            ButtonTool buttonTool20=new ButtonTool("Delete Contact");
            ButtonTool buttonTool21=new ButtonTool("Export Contacts");
            ButtonTool buttonTool22=new ButtonTool("Import Contacts");
            ButtonTool buttonTool23=new ButtonTool("Save And Close");
            ButtonTool buttonTool27=new ButtonTool("Close");
            PopupMenuTool popupMenuTool5=new PopupMenuTool("Tools");
            ButtonTool buttonTool1086=new ButtonTool("Add Birthday to Calendar");
            ButtonTool buttonTool1087=new ButtonTool("Add Anniversary to Calendar");
            ButtonTool buttonTool1088=new ButtonTool("Add Birthday to Calendar");
            Appearance appearance15=new Appearance();
            ButtonTool buttonTool1089=new ButtonTool("Save");
            Appearance appearance16=new Appearance();
            ButtonTool buttonTool1090=new ButtonTool("Save And Close");
            Appearance appearance17=new Appearance();
            ButtonTool buttonTool1091=new ButtonTool("Add Anniversary to Calendar");
            Appearance appearance18=new Appearance();
            ButtonTool buttonTool1092=new ButtonTool("Change Picture");
            ButtonTool buttonTool1098=new ButtonTool("Remove Picture");
            ButtonTool buttonTool1099=new ButtonTool("Add Picture");
            PopupMenuTool popupMenuTool6=new PopupMenuTool("AddPictureMenu");
            ButtonTool buttonTool1100=new ButtonTool("Add Picture");
            PopupMenuTool popupMenuTool7=new PopupMenuTool("ModifyPictureMenu");
            ButtonTool buttonTool1101=new ButtonTool("Change Picture");
            ButtonTool buttonTool1102=new ButtonTool("Remove Picture");
            ButtonTool buttonTool26=new ButtonTool("Export Contacts");
            Appearance appearance21=new Appearance();
            ButtonTool buttonTool1020=new ButtonTool("Import Contacts");
            Appearance appearance19=new Appearance();
            ComboBoxTool comboBoxTool2=new ComboBoxTool("Go To");
            ValueList valueList2=new ValueList(0);
            ButtonTool buttonTool1152=new ButtonTool("Help");
            Appearance appearance24=new Appearance();
            LabelTool labelTool17=new LabelTool("Spring");
            ButtonTool buttonTool1155=new ButtonTool("New Email");
            Appearance appearance25=new Appearance();
            ButtonTool buttonTool1156=new ButtonTool("New Text Message");
            Appearance appearance26=new Appearance();
            PopupMenuTool popupMenuTool9=new PopupMenuTool("New...");
            Appearance appearance27=new Appearance();
            ButtonTool buttonTool1158=new ButtonTool("Event For Contact");
            ButtonTool buttonTool1159=new ButtonTool("Task For Contact");
            ButtonTool buttonTool1160=new ButtonTool("Note For Contact");
            ButtonTool buttonTool1163=new ButtonTool("Event For Contact");
            Appearance appearance28=new Appearance();
            ButtonTool buttonTool1164=new ButtonTool("Meeting Request to Contact");
            Appearance appearance29=new Appearance();
            ButtonTool buttonTool1165=new ButtonTool("Task For Contact");
            Appearance appearance30=new Appearance();
            ButtonTool buttonTool1166=new ButtonTool("Note For Contact");
            Appearance appearance31=new Appearance();
            ButtonTool buttonTool47=new ButtonTool("Print");
            Appearance appearance32=new Appearance();
            ButtonTool buttonTool48=new ButtonTool("Sync Contacts With Google Mail");
            Appearance appearance33=new Appearance();
            this.ultraTabPageControl1=new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlContactEditor=new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactEditor();
            this.ultraTabPageControl4=new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlFormattedTextEditorNotes=new ControlFormattedTextEditor();
            this.ultraTabPageControl5=new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlFileList=new ControlFileList();
            this.ultraTabPageControl3=new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.controlItemLinks=new ControlItemLinks();
            this.ultraPopupControlContainerName=new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.ultraPopupControlContainerHomeAddress=new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.ultraPopupControlContainerBusinessAddress=new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.ultraTabControlMain=new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1=new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._FormContacts_Toolbars_Dock_Area_Top=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager=new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormContacts_Toolbars_Dock_Area_Bottom=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormContacts_Toolbars_Dock_Area_Left=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormContacts_Toolbars_Dock_Area_Right=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.openFileDialogPicture=new System.Windows.Forms.OpenFileDialog();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            this.ultraTabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.controlContactEditor);
            this.ultraTabPageControl1.Location=new System.Drawing.Point(1, 37);
            this.ultraTabPageControl1.Name="ultraTabPageControl1";
            this.ultraTabPageControl1.Size=new System.Drawing.Size(930, 448);
            // 
            // controlContactEditor
            // 
            this.controlContactEditor.Anniversary=new System.DateTime(((long)(0)));
            this.controlContactEditor.AutoScroll=true;
            this.controlContactEditor.BackColor=System.Drawing.Color.Transparent;
            this.controlContactEditor.Birthday=new System.DateTime(((long)(0)));
            this.controlContactEditor.Dock=System.Windows.Forms.DockStyle.Fill;
            this.controlContactEditor.FileAs="";
            this.controlContactEditor.Location=new System.Drawing.Point(0, 0);
            this.controlContactEditor.Name="controlContactEditor";
            this.controlContactEditor.Padding=new System.Windows.Forms.Padding(9);
            this.controlContactEditor.Size=new System.Drawing.Size(930, 448);
            this.controlContactEditor.TabIndex=0;
            this.controlContactEditor.SendSMSCommanded+=new System.EventHandler(this.controlContactEditor_SendSMSCommanded);
            this.controlContactEditor.SendEmailCommanded+=new System.EventHandler(this.controlContactEditor_SendEmailCommanded);
            this.controlContactEditor.AddBirthdayCommanded+=new System.EventHandler(this.controlContactEditor_AddBirthdayCommanded);
            this.controlContactEditor.AddAnniversaryCommanded+=new System.EventHandler(this.controlContactEditor_AddAnniversaryCommanded);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.controlFormattedTextEditorNotes);
            this.ultraTabPageControl4.Location=new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name="ultraTabPageControl4";
            this.ultraTabPageControl4.Size=new System.Drawing.Size(930, 423);
            // 
            // controlFormattedTextEditorNotes
            // 
            this.controlFormattedTextEditorNotes.Dock=System.Windows.Forms.DockStyle.Fill;
            this.controlFormattedTextEditorNotes.Location=new System.Drawing.Point(0, 0);
            this.controlFormattedTextEditorNotes.Margin=new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.controlFormattedTextEditorNotes.Name="controlFormattedTextEditorNotes";
            this.controlFormattedTextEditorNotes.ReadOnly=false;
            this.controlFormattedTextEditorNotes.Size=new System.Drawing.Size(930, 423);
            this.controlFormattedTextEditorNotes.TabIndex=0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.controlFileList);
            this.ultraTabPageControl5.Location=new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name="ultraTabPageControl5";
            this.ultraTabPageControl5.Size=new System.Drawing.Size(930, 423);
            // 
            // controlFileList
            // 
            this.controlFileList.Dock=System.Windows.Forms.DockStyle.Fill;
            this.controlFileList.Filenames=((System.Collections.Generic.List<string>)(resources.GetObject("controlFileList.Filenames")));
            this.controlFileList.Location=new System.Drawing.Point(0, 0);
            this.controlFileList.Name="controlFileList";
            this.controlFileList.Padding=new System.Windows.Forms.Padding(2);
            this.controlFileList.Size=new System.Drawing.Size(930, 423);
            this.controlFileList.TabIndex=1;
            this.controlFileList.Changed+=new System.EventHandler(this.controlFileList_Changed);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.controlItemLinks);
            this.ultraTabPageControl3.Location=new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name="ultraTabPageControl3";
            this.ultraTabPageControl3.Size=new System.Drawing.Size(930, 423);
            // 
            // controlItemLinks
            // 
            this.controlItemLinks.BackColor=System.Drawing.Color.Transparent;
            this.controlItemLinks.Dock=System.Windows.Forms.DockStyle.Fill;
            this.controlItemLinks.LinkData=null;
            this.controlItemLinks.Location=new System.Drawing.Point(0, 0);
            this.controlItemLinks.Name="controlItemLinks";
            this.controlItemLinks.Size=new System.Drawing.Size(930, 423);
            this.controlItemLinks.TabIndex=1;
            this.controlItemLinks.PrepareToLink+=new System.EventHandler(this.controlItemLinks_PrepareToLink);
            this.controlItemLinks.Load+=new System.EventHandler(this.controlItemLinks_Load);
            // 
            // ultraTabControlMain
            // 
            appearance1.BackColor=System.Drawing.Color.Transparent;
            appearance1.BorderColor=System.Drawing.Color.Transparent;
            appearance1.TextTrimming=Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraTabControlMain.Appearance=appearance1;
            this.ultraTabControlMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControlMain.Dock=System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControlMain.ImageSize=new System.Drawing.Size(24, 24);
            this.ultraTabControlMain.Location=new System.Drawing.Point(0, 69);
            this.ultraTabControlMain.Name="ultraTabControlMain";
            this.ultraTabControlMain.SharedControlsPage=this.ultraTabSharedControlsPage1;
            this.ultraTabControlMain.Size=new System.Drawing.Size(934, 488);
            this.ultraTabControlMain.TabIndex=1;
            this.ultraTabControlMain.TabPadding=new System.Drawing.Size(4, 4);
            appearance3.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
            appearance3.TextHAlignAsString="Left";
            appearance3.TextTrimming=Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraTab1.Appearance=appearance3;
            ultraTab1.Key="Contact Info";
            ultraTab1.TabPage=this.ultraTabPageControl1;
            ultraTab1.Text="Contact Info";
            appearance4.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.description;
            appearance4.TextHAlignAsString="Left";
            appearance4.TextTrimming=Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraTab2.Appearance=appearance4;
            ultraTab2.Key="Notes";
            ultraTab2.TabPage=this.ultraTabPageControl4;
            ultraTab2.Text="Notes";
            appearance5.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.AttachFileHS;
            appearance5.TextHAlignAsString="Left";
            appearance5.TextTrimming=Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraTab3.Appearance=appearance5;
            ultraTab3.Key="Files";
            ultraTab3.TabPage=this.ultraTabPageControl5;
            ultraTab3.Text="Files";
            appearance6.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.Link;
            appearance6.TextHAlignAsString="Left";
            appearance6.TextTrimming=Infragistics.Win.TextTrimming.EllipsisCharacter;
            ultraTab4.Appearance=appearance6;
            ultraTab4.Key="Links";
            ultraTab4.TabPage=this.ultraTabPageControl3;
            ultraTab4.Text="Links";
            this.ultraTabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.ultraTabControlMain.SelectedTabChanged+=new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location=new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name="ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size=new System.Drawing.Size(930, 448);
            // 
            // _FormContacts_Toolbars_Dock_Area_Top
            // 
            this._FormContacts_Toolbars_Dock_Area_Top.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Top.BackColor=System.Drawing.SystemColors.Control;
            this._FormContacts_Toolbars_Dock_Area_Top.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormContacts_Toolbars_Dock_Area_Top.ForeColor=System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Top.Location=new System.Drawing.Point(0, 0);
            this._FormContacts_Toolbars_Dock_Area_Top.Name="_FormContacts_Toolbars_Dock_Area_Top";
            this._FormContacts_Toolbars_Dock_Area_Top.Size=new System.Drawing.Size(934, 69);
            this._FormContacts_Toolbars_Dock_Area_Top.ToolbarsManager=this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags=1;
            this.ultraToolbarsManager.DockWithinContainer=this;
            this.ultraToolbarsManager.DockWithinContainerBaseType=typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager.ImageSizeSmall=new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.LockToolbars=true;
            this.ultraToolbarsManager.ShowFullMenusDelay=500;
            ultraToolbar1.DockedColumn=0;
            ultraToolbar1.DockedRow=0;
            ultraToolbar1.IsMainMenuBar=true;
            buttonTool31.InstanceProps.IsFirstInGroup=true;
            buttonTool9.InstanceProps.IsFirstInGroup=true;
            buttonTool25.InstanceProps.IsFirstInGroup=true;
            popupMenuTool1.InstanceProps.IsFirstInGroup=true;
            buttonTool1009.InstanceProps.IsFirstInGroup=true;
            buttonTool28.InstanceProps.IsFirstInGroup=true;
            comboBoxTool1.InstanceProps.IsFirstInGroup=true;
            comboBoxTool1.InstanceProps.Width=322;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool31,
            buttonTool32,
            buttonTool6,
            buttonTool9,
            buttonTool12,
            buttonTool14,
            buttonTool25,
            buttonTool29,
            buttonTool30,
            buttonTool61,
            popupMenuTool1,
            buttonTool1009,
            buttonTool1010,
            buttonTool28,
            comboBoxTool1,
            labelTool1,
            buttonTool1021});
            appearance9.FontData.SizeInPoints=12F;
            ultraToolbar1.Settings.Appearance=appearance9;
            ultraToolbar1.Settings.FillEntireRow=Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text="ContactToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockBottom=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockLeft=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockRight=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockTop=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowFloating=Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding=Infragistics.Win.DefaultableBoolean.False;
            buttonTool5.SharedPropsInternal.Caption="Select &All";
            buttonTool7.SharedPropsInternal.Caption="Select &None";
            appearance10.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.contact_new;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance=appearance10;
            buttonTool8.SharedPropsInternal.Caption="&New Contact";
            buttonTool8.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlN;
            buttonTool8.SharedPropsInternal.ToolTipText="Save the contact and create a new contact in this editor window.";
            buttonTool8.SharedPropsInternal.ToolTipTitle="New Contact (Ctrl+N)";
            appearance11.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.contacts_delete;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance=appearance11;
            buttonTool10.SharedPropsInternal.Caption="&Delete Contact";
            buttonTool10.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlD;
            buttonTool10.SharedPropsInternal.ToolTipText="Delete the contact and close the editor.";
            buttonTool10.SharedPropsInternal.ToolTipTitle="Delete Contact (Ctrl+D)";
            popupMenuTool2.SharedPropsInternal.Caption="ContextMenuContactList";
            buttonTool15.InstanceProps.IsFirstInGroup=true;
            buttonTool17.InstanceProps.IsFirstInGroup=true;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool13,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            popupMenuTool3.SharedPropsInternal.Caption="&File";
            buttonTool19.InstanceProps.IsFirstInGroup=true;
            buttonTool21.InstanceProps.IsFirstInGroup=true;
            buttonTool23.InstanceProps.IsFirstInGroup=true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23});
            buttonTool27.SharedPropsInternal.Caption="&Close";
            buttonTool27.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool27.SharedPropsInternal.ToolTipText="Close the contact without saving.";
            buttonTool27.SharedPropsInternal.ToolTipTitle="Close (Alt+F4)";
            popupMenuTool5.SharedPropsInternal.Caption="&Tools";
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1086,
            buttonTool1087});
            appearance15.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.present_16;
            buttonTool1088.SharedPropsInternal.AppearancesSmall.Appearance=appearance15;
            buttonTool1088.SharedPropsInternal.Caption="Add &Birthday to Calendar";
            buttonTool1088.SharedPropsInternal.Enabled=false;
            buttonTool1088.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlShiftB;
            buttonTool1088.SharedPropsInternal.ToolTipText="Add the contact\'s birthday to the calendar.";
            buttonTool1088.SharedPropsInternal.ToolTipTitle="Add Birthday to Calendar (Ctrl+Shift+B)";
            appearance16.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.saveHS;
            buttonTool1089.SharedPropsInternal.AppearancesSmall.Appearance=appearance16;
            buttonTool1089.SharedPropsInternal.Caption="&Save";
            buttonTool1089.SharedPropsInternal.ToolTipText="Save the contact.";
            buttonTool1089.SharedPropsInternal.ToolTipTitle="Save";
            appearance17.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.SaveAndClose;
            buttonTool1090.SharedPropsInternal.AppearancesSmall.Appearance=appearance17;
            buttonTool1090.SharedPropsInternal.Caption="Save &And Close";
            buttonTool1090.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool1090.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlS;
            buttonTool1090.SharedPropsInternal.ToolTipText="Save the contact and close the editor.";
            buttonTool1090.SharedPropsInternal.ToolTipTitle="Save and Close (Ctrl+S)";
            appearance18.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.heart_16;
            buttonTool1091.SharedPropsInternal.AppearancesSmall.Appearance=appearance18;
            buttonTool1091.SharedPropsInternal.Caption="Add &Anniversary to Calendar";
            buttonTool1091.SharedPropsInternal.Enabled=false;
            buttonTool1091.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlShiftA;
            buttonTool1091.SharedPropsInternal.ToolTipText="Add the contact\'s anniversay to the calendar.";
            buttonTool1091.SharedPropsInternal.ToolTipTitle="Add Anniversary to Calendar (Ctrl+Shift+A)";
            buttonTool1092.SharedPropsInternal.Caption="&Change Picture";
            buttonTool1098.SharedPropsInternal.Caption="&Remove Picture";
            buttonTool1099.SharedPropsInternal.Caption="&Add Picture";
            popupMenuTool6.SharedPropsInternal.Caption="AddPictureMenu";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1100});
            popupMenuTool7.SharedPropsInternal.Caption="ModifyPictureMenu";
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1101,
            buttonTool1102});
            appearance21.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.export;
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance=appearance21;
            buttonTool26.SharedPropsInternal.Caption="&Export Contacts";
            buttonTool26.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            buttonTool26.SharedPropsInternal.ToolTipText="Export all contacts to a CSV file.";
            buttonTool26.SharedPropsInternal.ToolTipTitle="Export Contacts";
            appearance19.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.import;
            buttonTool1020.SharedPropsInternal.AppearancesSmall.Appearance=appearance19;
            buttonTool1020.SharedPropsInternal.Caption="&Import Contacts";
            buttonTool1020.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            buttonTool1020.SharedPropsInternal.ToolTipText="Import or update contacts from CSV files, Excel, Outlook, or Google Mail.";
            buttonTool1020.SharedPropsInternal.ToolTipTitle="Import Contacts";
            comboBoxTool2.SharedPropsInternal.Caption="Go To";
            comboBoxTool2.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            comboBoxTool2.SharedPropsInternal.MinWidth=200;
            comboBoxTool2.SharedPropsInternal.Spring=true;
            valueList2.MaxDropDownItems=24;
            valueList2.SortStyle=Infragistics.Win.ValueListSortStyle.Ascending;
            comboBoxTool2.ValueList=valueList2;
            appearance24.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.Help;
            buttonTool1152.SharedPropsInternal.AppearancesSmall.Appearance=appearance24;
            buttonTool1152.SharedPropsInternal.Caption="Help";
            buttonTool1152.SharedPropsInternal.ToolTipText="View the help documentation.";
            buttonTool1152.SharedPropsInternal.ToolTipTitle="Help (F1)";
            labelTool17.SharedPropsInternal.Spring=true;
            appearance25.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.eps_closedHS;
            buttonTool1155.SharedPropsInternal.AppearancesSmall.Appearance=appearance25;
            buttonTool1155.SharedPropsInternal.Caption="New Email";
            buttonTool1155.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlE;
            buttonTool1155.SharedPropsInternal.ToolTipText="Initiate a new email to the current contact.";
            buttonTool1155.SharedPropsInternal.ToolTipTitle="New Email (Ctrl+E)";
            appearance26.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.cellphone_16;
            buttonTool1156.SharedPropsInternal.AppearancesSmall.Appearance=appearance26;
            buttonTool1156.SharedPropsInternal.Caption="New Text Message";
            buttonTool1156.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlT;
            buttonTool1156.SharedPropsInternal.ToolTipText="Initiate a new text message to the current contact.";
            buttonTool1156.SharedPropsInternal.ToolTipTitle="New Text Message (Ctrl+T)";
            appearance27.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.link_new;
            popupMenuTool9.SharedPropsInternal.AppearancesSmall.Appearance=appearance27;
            popupMenuTool9.SharedPropsInternal.DisplayStyle=Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool9.SharedPropsInternal.ToolTipText="Create and link a new event, task, or note to the current contact.";
            popupMenuTool9.SharedPropsInternal.ToolTipTitle="Link the contact to a new item...";
            buttonTool1158.InstanceProps.IsFirstInGroup=true;
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1158,
            buttonTool1159,
            buttonTool1160});
            appearance28.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.newevent_16x16_2;
            buttonTool1163.SharedPropsInternal.AppearancesSmall.Appearance=appearance28;
            buttonTool1163.SharedPropsInternal.Caption="New &Event";
            buttonTool1163.SharedPropsInternal.ToolTipText="Link a new event to the contact.";
            appearance29.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.new_meeting_request;
            buttonTool1164.SharedPropsInternal.AppearancesSmall.Appearance=appearance29;
            buttonTool1164.SharedPropsInternal.Caption="&Meeting Request to Contact";
            buttonTool1164.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlM;
            buttonTool1164.SharedPropsInternal.ToolTipText="Initiate a new meeting request to the current contact.";
            buttonTool1164.SharedPropsInternal.ToolTipTitle="Meeting Request to Contact (Ctrl+M)";
            appearance30.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
            buttonTool1165.SharedPropsInternal.AppearancesSmall.Appearance=appearance30;
            buttonTool1165.SharedPropsInternal.Caption="New &Task";
            buttonTool1165.SharedPropsInternal.ToolTipText="Link a new task to the contact.";
            appearance31.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.note_add;
            buttonTool1166.SharedPropsInternal.AppearancesSmall.Appearance=appearance31;
            buttonTool1166.SharedPropsInternal.Caption="New &Note";
            buttonTool1166.SharedPropsInternal.ToolTipText="Link a new note to the contact.";
            appearance32.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.PrintHS;
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance=appearance32;
            buttonTool47.SharedPropsInternal.Caption="Print";
            buttonTool47.SharedPropsInternal.Shortcut=System.Windows.Forms.Shortcut.CtrlP;
            appearance33.Image=global::Pribedex.Applications.Selmezo.Properties.Resources.google_contacts_16;
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance=appearance33;
            buttonTool48.SharedPropsInternal.Caption="Sync Contacts With Google Mail";
            buttonTool48.SharedPropsInternal.ToolTipText="Enable or disable automatic syncing of contacts with a Google Mail account.";
            buttonTool48.SharedPropsInternal.ToolTipTitle="Sync Contacts With Google Mail";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool7,
            buttonTool8,
            buttonTool10,
            popupMenuTool2,
            popupMenuTool3,
            buttonTool27,
            popupMenuTool5,
            buttonTool1088,
            buttonTool1089,
            buttonTool1090,
            buttonTool1091,
            buttonTool1092,
            buttonTool1098,
            buttonTool1099,
            popupMenuTool6,
            popupMenuTool7,
            buttonTool26,
            buttonTool1020,
            comboBoxTool2,
            buttonTool1152,
            labelTool17,
            buttonTool1155,
            buttonTool1156,
            popupMenuTool9,
            buttonTool1163,
            buttonTool1164,
            buttonTool1165,
            buttonTool1166,
            buttonTool47,
            buttonTool48});
            this.ultraToolbarsManager.ToolClick+=new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.ToolValueChanged+=new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
            // 
            // _FormContacts_Toolbars_Dock_Area_Bottom
            // 
            this._FormContacts_Toolbars_Dock_Area_Bottom.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Bottom.BackColor=System.Drawing.SystemColors.Control;
            this._FormContacts_Toolbars_Dock_Area_Bottom.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormContacts_Toolbars_Dock_Area_Bottom.ForeColor=System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Bottom.Location=new System.Drawing.Point(0, 557);
            this._FormContacts_Toolbars_Dock_Area_Bottom.Name="_FormContacts_Toolbars_Dock_Area_Bottom";
            this._FormContacts_Toolbars_Dock_Area_Bottom.Size=new System.Drawing.Size(934, 0);
            this._FormContacts_Toolbars_Dock_Area_Bottom.ToolbarsManager=this.ultraToolbarsManager;
            // 
            // _FormContacts_Toolbars_Dock_Area_Left
            // 
            this._FormContacts_Toolbars_Dock_Area_Left.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Left.BackColor=System.Drawing.SystemColors.Control;
            this._FormContacts_Toolbars_Dock_Area_Left.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormContacts_Toolbars_Dock_Area_Left.ForeColor=System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Left.Location=new System.Drawing.Point(0, 69);
            this._FormContacts_Toolbars_Dock_Area_Left.Name="_FormContacts_Toolbars_Dock_Area_Left";
            this._FormContacts_Toolbars_Dock_Area_Left.Size=new System.Drawing.Size(0, 488);
            this._FormContacts_Toolbars_Dock_Area_Left.ToolbarsManager=this.ultraToolbarsManager;
            // 
            // _FormContacts_Toolbars_Dock_Area_Right
            // 
            this._FormContacts_Toolbars_Dock_Area_Right.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
            this._FormContacts_Toolbars_Dock_Area_Right.BackColor=System.Drawing.SystemColors.Control;
            this._FormContacts_Toolbars_Dock_Area_Right.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormContacts_Toolbars_Dock_Area_Right.ForeColor=System.Drawing.SystemColors.ControlText;
            this._FormContacts_Toolbars_Dock_Area_Right.Location=new System.Drawing.Point(934, 69);
            this._FormContacts_Toolbars_Dock_Area_Right.Name="_FormContacts_Toolbars_Dock_Area_Right";
            this._FormContacts_Toolbars_Dock_Area_Right.Size=new System.Drawing.Size(0, 488);
            this._FormContacts_Toolbars_Dock_Area_Right.ToolbarsManager=this.ultraToolbarsManager;
            // 
            // openFileDialogPicture
            // 
            this.openFileDialogPicture.InitialDirectory="MyPictures";
            this.openFileDialogPicture.RestoreDirectory=true;
            this.openFileDialogPicture.Title="Select Contact Picture";
            // 
            // FormContactEditor
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize=new System.Drawing.Size(934, 557);
            this.Controls.Add(this.ultraTabControlMain);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormContacts_Toolbars_Dock_Area_Bottom);
            this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview=true;
            this.MinimumSize=new System.Drawing.Size(820, 590);
            this.Name="FormContactEditor";
            this.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
            this.Text="Contact Editor";
            this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.FormContactEditor_FormClosing);
            this.Load+=new System.EventHandler(this.FormContactEditor_Load);
            this.Shown+=new System.EventHandler(this.FormContactEditor_Shown);
            this.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.FormContactEditor_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            this.ultraTabControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
	}   // FormContactEditor
}   // Pribedex.Applications.Selmezo
