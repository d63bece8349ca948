using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window opens the contact editor.
    /// </summary>
    public partial class FormMain
    {
        partial void OpenContactEditor(ContactData contact)
        {
            using (FormContactEditor editor = new FormContactEditor(this, m_contacts, contact))
            {
                editor.ShowDialog(this);
            }
        }
    }
}
