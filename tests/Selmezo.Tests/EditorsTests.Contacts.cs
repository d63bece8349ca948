/*
 * Drives the contact editor's repeating-value grids and its address drop-down through their mouse
 * and keyboard handlers, then checks what the editor reports back. WithContactEditor builds a main
 * window and a new contact, which can be filled in first, and shows an editor for it. Afterwards
 * it restores the global main window and the error setting. Grid cells are found by walking the
 * grid's UI element tree with ElementsOf. Clicks go to the grid's protected mouse handlers at a
 * point inside the cell's rectangle, so the grid behaves as it would under a real click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UIElement = Infragistics.Win.UIElement;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The contact editor's value grids and its address popup, used as a user does.
    /// </summary>
    public partial class EditorsTests
    {
        /// <summary>
        /// Yields the element itself first, then its descendants depth first, so the whole element
        /// tree of a grid can be searched with LINQ.
        /// </summary>
        private static IEnumerable<UIElement> ElementsOf(UIElement element)
        {
            yield return element;
            foreach (UIElement child in element.ChildElements)
                foreach (UIElement inner in ElementsOf(child))
                    yield return inner;
        }

        /// <summary>Runs a test on a contact editor for a new contact, shown over a new main window;
        /// <paramref name="fill"/> may give the contact data before the editor opens.</summary>
        private static void WithContactEditor(Action<FormContactEditor> test, Action<ContactData> fill = null)
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            using (FormMain form = new FormMain())
            {
                Utilities.MainForm = form;
                try
                {
                    ContactData contact = ContactList.CreateNewContact();
                    // fill runs before the editor is built, so the editor shows what fill stored
                    // from the moment it opens.
                    fill?.Invoke(contact);
                    using (FormContactEditor editor = new FormContactEditor(form, form.Contacts, contact))
                    {
                        editor.Show();
                        // DoEvents lets the shown editor finish loading before the test clicks
                        // into it.
                        Application.DoEvents();
                        test(editor);
                    }
                }
                finally
                {
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        /// <summary>
        /// Reads the named private field of the single ControlContactEditor inside the form; Single
        /// fails if there is none or more than one.
        /// </summary>
        private static ControlContactRepeatingData RepeatingData(FormContactEditor editor, string name)
        {
            return (ControlContactRepeatingData)typeof(ControlContactEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(ControlsOf<ControlContactEditor>(editor).Single());
        }

        /// <summary>Clicks the Value cell of the row at the bottom of the grid (the first click makes it active, the second edits it).</summary>
        private static void ClickAddRowValue(UltraGrid grid)
        {
            // Refresh makes the grid build its UI elements; without it the add row's cell may not
            // be found yet.
            grid.Refresh();
            // The template add row is the empty row at the bottom of the grid for entering a new
            // value. Single fails if its Value cell is not on screen or appears twice.
            UIElement cell = ElementsOf(grid.DisplayLayout.UIElement).OfType<CellUIElement>()
                .Select(element => (UIElement)element)
                .Single(element => ((UltraGridCell)element.GetContext(typeof(UltraGridCell))).Row.IsTemplateAddRow
                    && ((UltraGridCell)element.GetContext(typeof(UltraGridCell))).Column.Key == "Value");
            // Five pixels in from the top-left corner lands inside the cell and clear of its
            // border.
            Point point = new Point(cell.Rect.Left + 5, cell.Rect.Top + 5);
            for (int click = 0; click < 2; click++)
            {
                // Each click is sent as mouse down, mouse up and click, in the order Windows
                // raises them.
                foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnClick" })
                    typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
            }
        }

        [Fact]
        public void ContactEditor_ThePhoneGridShowsEachNumberAndTheRowToAddOneMore()
        {
            WithContactEditor(editor =>
            {
                ControlContactRepeatingData phones = RepeatingData(editor, "controlContactRepeatingDataPhone");
                UltraGrid grid = ControlsOf<UltraGrid>(phones).Single();
                foreach (string number in new[] { "555-0100", "555-0200" })
                {
                    ClickAddRowValue(grid);
                    // In edit mode the grid hosts a visible TextBox. Typing into it and then
                    // leaving edit mode commits the value and turns the add row into a real row.
                    grid.Controls.OfType<TextBox>().Single(t => t.Visible).Text = number;
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                }

                // Two phone rows plus the add row give three row elements. Rows that fall outside
                // the grid's client area are not counted, so this also checks that all three are
                // on screen.
                Assert.Equal(2, phones.NumberOfRows);
                grid.Refresh();
                Assert.Equal(3, ElementsOf(grid.DisplayLayout.UIElement).OfType<RowUIElement>().Count(row => grid.ClientRectangle.Contains(row.Rect)));
            });
        }

        [Fact]
        public void ContactEditor_AnAddressTypedInTheAddressPopupIsSaved()
        {
            WithContactEditor(editor =>
            {
                ControlsOf<Control>(editor).Single(c => c.Name == "ultraComboEditorFileAs").Text = "Smith";
                // The address grid's row to add one is clicked; the fields of Address... then write into that row.
                ClickAddRowValue(ControlsOf<UltraGrid>(RepeatingData(editor, "controlContactRepeatingDataAddress")).Single());
                UltraDropDownButton button = ControlsOf<UltraDropDownButton>(editor).Single(b => b.Name == "ultraDropDownButtonAddress");
                button.DropDown();
                Application.DoEvents();
                // The drop-down's popup item is a popup container, and its PopupControl holds the
                // address text boxes.
                Control fields = ((UltraPopupControlContainer)button.PopupItem).PopupControl;
                ControlsOf<Control>(fields).Single(c => c.Name == "ultraTextEditorStreet").Text = "1 Main St";
                ControlsOf<Control>(fields).Single(c => c.Name == "ultraTextEditorCity").Text = "Springfield";
                ControlsOf<Control>(fields).Single(c => c.Name == "ultraTextEditorZip").Text = "12345";
                ((UltraPopupControlContainer)button.PopupItem).Close();

                // A fresh contact is filled from the editor with UpdateContact, so the assertions
                // read the editor's current data rather than anything passed in.
                ContactData contact = ContactList.CreateNewContact();
                ControlsOf<ControlContactEditor>(editor).Single().UpdateContact(contact, false);
                // Single also asserts that the popup produced exactly one mailing address.
                Pribedex.Applications.Selmezo.Data.AddressData address = contact.MailingAddresses.Single();
                Assert.Equal(new[] { "1 Main St", "Springfield", "12345" }, new[] { address.Street, address.City, address.ZIPPostalCode });
            });
        }

        [Fact]
        public void ContactEditor_ANumberTypedIntoThePhoneGridsAddRowBecomesAPhoneRow()
        {
            WithContactEditor(editor =>
            {
                ControlContactRepeatingData phones = RepeatingData(editor, "controlContactRepeatingDataPhone");
                UltraGrid grid = ControlsOf<UltraGrid>(phones).Single();
                // The grid starts with only its add row.
                Assert.Equal(0, phones.NumberOfRows);

                // The row at the bottom of the grid takes the first value: its Value cell is clicked (made active,
                // then put into edit mode) and typed into.
                ClickAddRowValue(grid);
                TextBox box = grid.Controls.OfType<TextBox>().Single(t => t.Visible);
                box.Text = "555-0100";
                grid.PerformAction(UltraGridAction.ExitEditMode);

                Assert.Equal(1, phones.NumberOfRows);
                Assert.Equal("555-0100", phones.GetValue(0));
                // A new row gets a non-empty type as well as its value.
                Assert.NotEqual("", phones.GetValueType(0));
            });
        }

        [Fact]
        public void ContactEditor_ShowsAStoredAddressThatHasNoState()
        {
            WithContactEditor(editor =>
            {
                UltraGrid grid = ControlsOf<UltraGrid>(RepeatingData(editor, "controlContactRepeatingDataAddress")).Single();
                // With StateProvince null, the second line is the city, two spaces and the ZIP, as
                // in "Springfield  12345". A missing state is shown as empty text and does not
                // stop the address from being shown.
                Assert.Equal("1 Main St\r\nSpringfield  12345", grid.Rows[0].Cells["Value"].Text);
            }, contact => contact.MailingAddresses.Add(new Pribedex.Applications.Selmezo.Data.AddressData { Type = "Home", Street = "1 Main St", City = "Springfield", StateProvince = null, ZIPPostalCode = "12345" }));
        }

        [Fact]
        public void ContactEditor_AddressButtonShowsTheAddressFields()
        {
            WithContactEditor(editor =>
            {
                UltraDropDownButton button = ControlsOf<UltraDropDownButton>(editor).Single(b => b.Name == "ultraDropDownButtonAddress");
                button.DropDown();
                Application.DoEvents();

                UltraPopupControlContainer popup = (UltraPopupControlContainer)button.PopupItem;
                Assert.True(popup.IsDisplayed);
                Assert.True(popup.PopupControl.Visible);
                // Closed so the popup does not stay up after the editor is disposed.
                popup.Close();
            });
        }
    }
}
