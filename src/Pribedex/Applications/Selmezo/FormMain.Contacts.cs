using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's contacts, kept in the data folder.
    /// </summary>
    public partial class FormMain
    {
        #region Constants

        /// <summary>File of the contacts, in the data folder.</summary>
        public const string CONTACTS_FILE = "Contacts.bin";

        #endregion

        #region Fields

        private ContactList m_contacts = new ContactList();

        #endregion

        #region Joining pieces

        partial void LoadContacts(string folder)
        {
            string contactsFile = Path.Combine(folder, CONTACTS_FILE);
            m_contacts.FileName = contactsFile;
            m_contacts.Load(contactsFile);
        }

        partial void SaveContacts(string folder)
        {
            m_contacts.Save(Path.Combine(folder, CONTACTS_FILE));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the contacts.
        /// </summary>
        public ContactList Contacts
        {
            get { return m_contacts; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes contacts after the user confirms (unless the deletion prompt is off).
        /// </summary>
        /// <returns>False when the user declined.</returns>
        public bool DeleteContacts(List<ContactData> contacts)
        {
            if (contacts.Count == 0)
            {
                return true;
            }
            if (!ConfirmDeletion())
            {
                return false;
            }
            Utilities.UndoStack.BeginEdit(new UndoDeleteContacts(SR.GetString("DELETE_CONTACT")));
            foreach (ContactData contact in contacts)
            {
                m_contacts.RemoveContact(contact);
            }
            m_contacts.Save();
            Utilities.UndoStack.EndEdit();
            return true;
        }

        /// <summary>
        /// Exports the contacts, as the File menu's Export Contacts command does.
        /// </summary>
        public void ExportContacts()
        {
            ProcessDataToolClick(TOOL_EXPORT_CONTACTS);
        }

        #endregion
    }
}
