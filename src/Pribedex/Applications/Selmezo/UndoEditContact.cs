using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes an edit of a contact: the contact as it was when the step was made is copied back
    /// into the edited one (found by its id).
    /// </summary>
    public class UndoEditContact : UndoOperation
    {
        private ContactData m_contact;

        /// <summary>
        /// Keeps a copy of the contact as it is now.
        /// </summary>
        /// <param name="contact">The contact about to be edited.</param>
        public UndoEditContact(ContactData contact)
            : base(SR.GetString("CHANGE") + " " + SR.GetString("CONTACT").ToLower())
        {
            m_contact = ProtoBuf.Serializer.DeepClone(contact);
        }

        /// <summary>
        /// Copies the kept contact back into the edited one; the edited state is kept for a
        /// second call.
        /// </summary>
        public override void Undo()
        {
            try
            {
                ContactData edited = m_mainForm.Contacts.GetContactFromId(m_contact.UID);
                if (edited == null)
                    return;
                ContactData current = ProtoBuf.Serializer.DeepClone(edited);
                edited.Copy(m_contact);
                m_contact = current;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
