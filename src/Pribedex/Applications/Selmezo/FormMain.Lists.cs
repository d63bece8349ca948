using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's item lists: the event, task, note and contact lists, child windows of the
    /// main window that show its calendar data and contacts, and the commands that show them and
    /// the search.
    /// </summary>
    public partial class FormMain
    {
        #region Fields

        private FormEventListView m_formEventListView = null;
        private FormTaskListView m_formTaskListView = null;
        private FormNoteListView m_formNoteListView = null;
        private FormContactListView m_formContactListView = null;
        private ReportManager m_reportManager = new ReportManager();

        /// <summary>The commands of the Lists menu.</summary>
        private static readonly string[] LIST_COMMANDS = { "Event List", "Task List", "Note List", "Contact List", "Search" };

        /// <summary>The main window's menu on an event, task or dated note row of the lists, and its commands.</summary>
        private const string LIST_ITEM_MENU = "List Item Menu";
        private static readonly string[] LIST_ITEM_COMMANDS = { "Open", "Delete" };

        /// <summary>The layout files of the lists (columns' order, width, sort and grouping) and of the contact list's panes, in the settings folder.</summary>
        public const string EVENT_LIST_LAYOUT_FILE = "EventListLayout.xml";
        public const string TASK_LIST_LAYOUT_FILE = "TaskListLayout.xml";
        public const string NOTE_LIST_LAYOUT_FILE = "NoteListLayout.xml";
        public const string CONTACT_LIST_LAYOUT_FILE = "ContactListLayout.xml";
        public const string CONTACT_LIST_PANES_LAYOUT_FILE = "ContactListPanesLayout.xml";

        #endregion

        #region Joining pieces

        partial void InitializeLists()
        {
            try
            {
                AddMenuCommands("Tools", "Translation Editor");

                // The task list builds its tree from a cache that these handlers drop when tasks change.
                m_calendarInfo.AfterAppointmentAdded += TaskRoot.CalendarInfo_AfterAppointmentAdded;
                m_calendarInfo.CalendarInfoChanged += TaskRoot.CalendarInfo_CalendarInfoChanged;

                m_formEventListView = new FormEventListView();
                m_formEventListView.ListView.MainForm = this;
                m_formEventListView.ListView.Synchronizer = this.Synchronizer;
                m_formEventListView.ListView.CalendarInfo = m_calendarInfo;
                // The event list's Delete key hands the selected events (the selected appointments) here.
                m_formEventListView.ListView.DeleteSelectedAppointments += delegate { DeleteSelectedAppointments(); };
                ShowListWindow(m_formEventListView);
                // Each list takes the custom fields as columns before its layout is applied (new ones stay hidden until chosen).
                m_formEventListView.ListView.UpdateCustomFields();
                // Each list applies its layout settings before Initialize, as the link and task browser windows do.
                m_formEventListView.ListView.LayoutFileNameEvents = Path.Combine(ProgramSettings.SettingsFolder, EVENT_LIST_LAYOUT_FILE);
                m_formEventListView.ListView.LoadLayoutEvents();
                m_formEventListView.ListView.Initialize();

                m_formTaskListView = new FormTaskListView();
                m_formTaskListView.ListView.MainForm = this;
                m_formTaskListView.ListView.Synchronizer = this.Synchronizer;
                m_formTaskListView.ListView.CalendarInfo = m_calendarInfo;
                ShowListWindow(m_formTaskListView);
                m_formTaskListView.ListView.UpdateCustomFields();
                m_formTaskListView.ListView.LayoutFileNameTasks = Path.Combine(ProgramSettings.SettingsFolder, TASK_LIST_LAYOUT_FILE);
                m_formTaskListView.ListView.LoadLayoutTasks();
                m_formTaskListView.ListView.Initialize();

                m_formNoteListView = new FormNoteListView();
                m_formNoteListView.ListView.MainForm = this;
                m_formNoteListView.ListView.Synchronizer = this.Synchronizer;
                m_formNoteListView.ListView.CalendarInfo = m_calendarInfo;
                ShowListWindow(m_formNoteListView);
                m_formNoteListView.ListView.UpdateCustomFields();
                m_formNoteListView.ListView.LayoutFileNameNotes = Path.Combine(ProgramSettings.SettingsFolder, NOTE_LIST_LAYOUT_FILE);
                m_formNoteListView.ListView.LoadLayoutNotes();
                m_formNoteListView.ListView.Initialize();

                m_formContactListView = new FormContactListView();
                m_formContactListView.ListViewContacts.MainForm = this;
                m_formContactListView.ListViewDistributions.MainForm = this;
                m_formContactListView.ListViewDistributions.Contacts = m_contacts;
                m_formContactListView.ListViewDistributions.Synchronizer = this.Synchronizer;
                ShowListWindow(m_formContactListView);
                m_formContactListView.LoadLayout(Path.Combine(ProgramSettings.SettingsFolder, CONTACT_LIST_PANES_LAYOUT_FILE));
                m_formContactListView.ListViewContacts.UpdateCustomFields();
                m_formContactListView.ListViewContacts.LayoutFileName = Path.Combine(ProgramSettings.SettingsFolder, CONTACT_LIST_LAYOUT_FILE);
                m_formContactListView.ListViewContacts.LoadLayout();
                m_formContactListView.ListViewContacts.Initialize();
                // The contact list shows the contacts loaded with the data (later changes come through its events).
                m_formContactListView.ListViewContacts.UpdateList();

                // Each refresh of the event and note lists (one follows a calendar shown or hidden) hides the rows of hidden calendars, as the task list's own refresh does.
                m_formEventListView.ListView.ListRefreshed += delegate { m_formEventListView.ListView.UpdateVisibleEventRows(); };
                m_formNoteListView.ListView.ListRefreshed += delegate { m_formNoteListView.ListView.UpdateVisibleNoteRows(); };
                // The lists fill themselves once their processing is switched on.
                m_formEventListView.ListView.ProcessEvents = true;
                m_formTaskListView.ListView.ProcessEvents = true;
                m_formNoteListView.ListView.ProcessEvents = true;
                m_formContactListView.ListViewContacts.ProcessEvents = true;
                // The status bar counts the loaded items (its "Ready" was set before the calendars loaded).
                UpdateStatusBar();

                // A right-click on an item row of the event, task or note list leaves its menu to the main window.
                ButtonTool open = new ButtonTool("Open");
                open.SharedProps.Caption = GetText("OPEN", "Open");
                this.ultraToolbarsManager.Tools.Add(open);
                m_formEventListView.ListView.RightClickEvent += delegate { ShowCalendarMenu(LIST_ITEM_MENU, LIST_ITEM_COMMANDS); };
                m_formTaskListView.ListView.RightClickTask += delegate { ShowCalendarMenu(LIST_ITEM_MENU, LIST_ITEM_COMMANDS); };
                m_formNoteListView.ListView.RightClickNote += delegate { ShowCalendarMenu(LIST_ITEM_MENU, LIST_ITEM_COMMANDS); };

                PopupMenuTool listsMenu = CreateMenu("Lists", LIST_COMMANDS);
                this.ultraToolbarsManager.Toolbars["MainMenu"].Tools.AddTool(listsMenu.Key);

                // The list that was in front when the program last closed comes to the front, now
                // and again once the main window is shown (after the view of InitializeViews).
                Form activeList = ProgramSettings.EventListViewIsActive ? m_formEventListView
                    : ProgramSettings.TaskListViewIsActive ? m_formTaskListView
                    : ProgramSettings.NoteListViewIsActive ? m_formNoteListView
                    : ProgramSettings.ContactListViewIsActive ? (Form)m_formContactListView : null;
                ShowList(activeList);
                this.Shown += delegate { ShowList(activeList); };
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        partial void ProcessListToolClick(string key)
        {
            switch (key)
            {
                case "Event List":
                    ShowList(m_formEventListView);
                    break;
                case "Task List":
                    ShowList(m_formTaskListView);
                    break;
                case "Note List":
                    ShowList(m_formNoteListView);
                    break;
                case "Contact List":
                    ShowList(m_formContactListView);
                    break;
                case "Search":
                    Search();
                    break;
                case "Translation Editor":
                    ShowTranslationEditor();
                    break;
            }
        }

        #endregion

        #region Properties

        /// <summary>Gets the event list window.</summary>
        public FormEventListView EventListView
        {
            get { return m_formEventListView; }
        }

        /// <summary>Gets the task list window.</summary>
        public FormTaskListView TaskListView
        {
            get { return m_formTaskListView; }
        }

        /// <summary>Gets the note list window.</summary>
        public FormNoteListView NoteListView
        {
            get { return m_formNoteListView; }
        }

        /// <summary>Gets the maker of the printable reports (contact cards).</summary>
        public ReportManager ReportManager
        {
            get { return m_reportManager; }
        }

        /// <summary>Gets the contact list window (with its distribution lists).</summary>
        public FormContactListView ContactListView
        {
            get { return m_formContactListView; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the search window on the tab of the list in front (events otherwise) and, when the
        /// user searches, shows what was found in the list of the chosen kind.
        /// </summary>
        public void Search()
        {
            string searchType = "Events";
            if (this.ActiveMdiChild == m_formTaskListView)
                searchType = "Tasks";
            else if (this.ActiveMdiChild == m_formNoteListView)
                searchType = "Notes";
            else if (this.ActiveMdiChild == m_formContactListView)
                searchType = "Contacts";

            using (FormSearchPro search = new FormSearchPro(this, searchType))
            {
                if (search.ShowDialog(this) == DialogResult.OK)
                {
                    Search(search.SearchText, search.SearchField, search.SearchType);
                }
            }
        }

        /// <summary>
        /// Brings the list of the given kind to the front and shows in it the items that hold the
        /// text in the given field.
        /// </summary>
        /// <param name="searchText">The text to find.</param>
        /// <param name="searchField">The field to look in, a value of the search window's field list ("Any text field", ...).</param>
        /// <param name="searchType">"Events", "Tasks", "Notes" or "Contacts".</param>
        public void Search(string searchText, string searchField, string searchType)
        {
            switch (searchType)
            {
                case "Events":
                    ShowList(m_formEventListView);
                    m_formEventListView.ListView.Search(searchText, searchField, searchType);
                    break;
                case "Tasks":
                    ShowList(m_formTaskListView);
                    m_formTaskListView.ListView.Search(searchText, searchField, searchType);
                    break;
                case "Notes":
                    ShowList(m_formNoteListView);
                    m_formNoteListView.ListView.Search(searchText, searchField, searchType);
                    break;
                case "Contacts":
                    ShowList(m_formContactListView);
                    m_formContactListView.ListViewContacts.SearchContacts(searchText, searchField);
                    break;
            }
        }

        /// <summary>
        /// Opens the translation editor on the program's current language.
        /// </summary>
        /// <returns>The editor window.</returns>
        public FormTranslationEditor ShowTranslationEditor()
        {
            FormTranslationEditor editor = new FormTranslationEditor();
            editor.Show(this);
            return editor;
        }

        /// <summary>
        /// Clears the search history of the lists after the user agreed; true when it was cleared.
        /// </summary>
        public bool ResetSearchHistory()
        {
            if (MessageBox.Show(this, "Clear the search history?", Application.ProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            m_formEventListView.ListView.ResetSearchHistory();
            m_formTaskListView.ListView.ResetSearchHistory();
            m_formNoteListView.ListView.ResetSearchHistory();
            m_formContactListView.ListViewContacts.ResetSearchHistory();
            return true;
        }

        /// <summary>
        /// Writes the lists' layouts and the contact list's panes into the files named at the start.
        /// </summary>
        private void SaveListLayouts()
        {
            if (m_formContactListView == null)
                return;
            m_formEventListView.ListView.SaveEventsLayout();
            m_formTaskListView.ListView.SaveTasksLayout();
            m_formNoteListView.ListView.SaveNotesLayout();
            m_formContactListView.ListViewContacts.SaveLayout();
            m_formContactListView.SaveLayout(Path.Combine(ProgramSettings.SettingsFolder, CONTACT_LIST_PANES_LAYOUT_FILE));
        }

        /// <summary>
        /// Makes a list window a maximized child window of the main window, behind the views. Its
        /// close box closes nothing: it is made once, and the Lists menu only brings it back.
        /// </summary>
        private void ShowListWindow(Form listWindow)
        {
            listWindow.FormClosing += KeepChildWindowOpen;
            listWindow.MdiParent = this;
            listWindow.WindowState = FormWindowState.Maximized;
            listWindow.Show();
            listWindow.SendToBack();
        }

        /// <summary>
        /// Brings a list window to the front as a view is brought (ShowView), filling the main
        /// window again after the Restore or Minimize box.
        /// </summary>
        private void ShowList(Form listWindow)
        {
            if (listWindow != null)
            {
                listWindow.Show();
                ShowView(listWindow);
            }
        }

        #endregion
    }
}
