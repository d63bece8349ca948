using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
// using Pribedex.Applications.Common;
using Pribedex.Applications.Selmezo.Data;
using System.Threading.Tasks;
using ETUtilities.Controllers;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Google.Apis.Calendar.v3.Data;
// using Event = Pribedex.Applications.Selmezo.Data.Event;
// using EventAttendee = Pribedex.Applications.Selmezo.Data.EventAttendee;
// using Contact = Pribedex.Applications.Selmezo.Data.Contact;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlContactList : LocalizableControl
    {
        // private delegate void UpdateCustomFieldsDelegate();  // declared in ControlContactList.ListAndCommands.cs
        // public delegate void UpdateListDelegate();  // declared in ControlContactList.ListAndCommands.cs

        /// <summary>
        /// Static, so every instance of this panel shares one contact list, search text, work list
        /// and main form reference; changing them from one panel affects all the others.
        /// </summary>
        static ContactList m_contacts = null;
        static string m_searchString = "";
        // private delegate void contacts_ContactAddedDelegate(object sender, ContactAddedEventArgs e);  // declared in ControlContactList.RowsAndSearch.cs
        // private delegate void contacts_ContactModifiedDelegate(object sender, ContactModifiedEventArgs e);  // declared in ControlContactList.RowsAndSearch.cs
        /// <summary>
        /// Created once at type load, so it is never null, but it is shared by all panels.
        /// </summary>
        static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();
        static FormMain m_mainForm = null;

        /// <summary>
        /// Prints whatever is selected at the moment of the call, and completes only after the
        /// print call has finished.
        /// </summary>
        public async System.Threading.Tasks.Task PrintSelectedContactsAsync()
        {
            await Utilities.PrintContactDetails(SelectedContacts);
        }

        public static async void PrintAllDisplayedContacts()
        {
        }
    }
}
