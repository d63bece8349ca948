using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The contact editor's address grid: the add row that took the first key of an address is
    /// the row every later key writes.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void ContactEditor_AnAddressTypedWhileTheNewRowsHandlersPumpMessagesStaysOneRow()
        {
            WithContactEditor(editor =>
            {
                ControlsOf<Control>(editor).Single(c => c.Name == "ultraComboEditorFileAs").Text = "Smith";
                ControlContactRepeatingData addresses = RepeatingData(editor, "controlContactRepeatingDataAddress");
                ClickAddRowValue(ControlsOf<UltraGrid>(addresses).Single());
                UltraDropDownButton button = ControlsOf<UltraDropDownButton>(editor).Single(b => b.Name == "ultraDropDownButtonAddress");
                button.DropDown();
                Application.DoEvents();
                Control fields = ((UltraPopupControlContainer)button.PopupItem).PopupControl;
                Control street = ControlsOf<Control>(fields).Single(c => c.Name == "ultraTextEditorStreet");
                // the next keys come while the new row's handlers wait (pumping the main window's thread's messages) for its Type column to be sized
                Assert.NotEqual(System.IntPtr.Zero, Utilities.MainForm.Handle);
                street.BeginInvoke((MethodInvoker)delegate { street.Text = "1 M"; });
                street.BeginInvoke((MethodInvoker)delegate { street.Text = "1 Ma"; });
                street.Text = "1";
                Application.DoEvents();
                street.Text = "1 Main St";
                ControlsOf<Control>(fields).Single(c => c.Name == "ultraTextEditorCity").Text = "Springfield";
                ((UltraPopupControlContainer)button.PopupItem).Close();

                Assert.Equal(1, addresses.NumberOfRows);
                ContactData contact = ContactList.CreateNewContact();
                ControlsOf<ControlContactEditor>(editor).Single().UpdateContact(contact, false);
                AddressData address = contact.MailingAddresses.Single();
                Assert.Equal(new[] { "1 Main St", "Springfield" }, new[] { address.Street, address.City });
            });
        }
    }
}
