/*
 * Defines three event argument types that each carry the ContactData an added, modified or removed
 * contact event refers to, held in a public field set in the constructor.
 */
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo {
    public class ContactAddedEventArgs: System.EventArgs
    {
        public ContactData Contact;

        public ContactAddedEventArgs( ContactData contact )
        {
            this.Contact = contact;
        }
    }

    public class ContactModifiedEventArgs: System.EventArgs
    {
        public ContactData Contact;

        public ContactModifiedEventArgs( ContactData contact )
        {
            this.Contact = contact;
        }
    }

    public class ContactRemovedEventArgs: System.EventArgs
    {
        public ContactData Contact;

        public ContactRemovedEventArgs( ContactData contact )
        {
            this.Contact = contact;
        }
    }
}
