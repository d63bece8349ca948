using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's dialogs for contacts and search.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Opens a contact in the contact editor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        public void OpenContact(ContactData contact)
        {
            using (FormContactEditor editor = new FormContactEditor(this, m_contacts, contact))
            {
                editor.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the contact editor on a new contact.
        /// </summary>
        public void ShowContactsEditor()
        {
            OpenContact(ContactList.CreateNewContact());
        }

        /// <summary>
        /// Opens the search window.
        /// </summary>
        public void Search()
        {
            FormSearchPro search = new FormSearchPro(this, string.Empty);
            search.Show(this);
        }
    }
}
