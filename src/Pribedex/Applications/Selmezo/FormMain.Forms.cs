using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's dialogs for contacts.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Opens a contact in the contact editor.
        /// </summary>
        /// <param name="contact">The contact.</param>
        public void OpenContact(ContactData contact)
        {
            OpenContactEditor(contact);
        }

        /// <summary>Shows the contact editor on a contact (FormMain.ContactEditor.cs, once the contact editor is in the build).</summary>
        partial void OpenContactEditor(ContactData contact);

        /// <summary>
        /// Opens the contact editor on a new contact.
        /// </summary>
        public void ShowContactsEditor()
        {
            OpenContact(ContactList.CreateNewContact());
        }
    }
}
