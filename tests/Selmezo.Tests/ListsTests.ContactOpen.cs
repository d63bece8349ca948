using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A double-click or Enter on a contact list row opens the contact in the contact editor, as the event and task lists
    /// open theirs, though the row's File as cell is edited in place: a cell edit in progress is kept.
    /// </summary>
    public class ListsContactOpenTests
    {
        public ListsContactOpenTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void DoubleClickOnAContactRowOpensTheContact()
        {
            ListsGridTests.WithContactFileAsCell((main, list, grid, cell) =>
            {
                ContactData contact = (ContactData)cell.Row.GetCellValue("ContactData");
                ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);

                // the first press of the double-click lands on the grid and edits the cell; the second lands on the edit box
                Assert.Same(contact, ListsTests.ContactShownByEditor(() =>
                {
                    ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);
                    Assert.True(cell.IsInEditMode);
                    PressOnEditBox(grid, 1);
                }));
            });
        }

        [Fact]
        public void DoubleClickOnAContactCellBeingEditedOpensTheContact()
        {
            ListsGridTests.WithContactFileAsCell((main, list, grid, cell) =>
            {
                ContactData contact = (ContactData)cell.Row.GetCellValue("ContactData");
                ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);
                ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);
                Assert.True(cell.IsInEditMode);
                System.Threading.Thread.Sleep(SystemInformation.DoubleClickTime + 100);

                // a while later, both presses of a double-click land on the edit box
                Assert.Same(contact, ListsTests.ContactShownByEditor(() =>
                {
                    PressOnEditBox(grid, 1);
                    PressOnEditBox(grid, 2);
                }));
            });
        }

        [Fact]
        public void EnterOnAContactCellBeingEditedKeepsTheEditAndOpensTheContact()
        {
            ListsGridTests.WithContactFileAsCell((main, list, grid, cell) =>
            {
                ContactData contact = (ContactData)cell.Row.GetCellValue("ContactData");
                string renamed = "Renamed " + contact.FileAs;
                ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);
                ListsGridTests.ClickCell(grid, cell, MouseButtons.Left);
                TextBox box = grid.Controls.OfType<TextBox>().Single(t => t.Visible);
                box.Text = renamed;

                Assert.Same(contact, ListsTests.ContactShownByEditor(() =>
                {
                    Message key = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                    box.PreProcessMessage(ref key);
                }));
                Assert.Equal(renamed, contact.FileAs);
            });
        }

        /// <summary>
        /// Presses and releases the left button on the grid's cell edit box where ClickCell clicks the cell, as the
        /// given click of a series (Mono counts a press on the box right after one on the grid as a first click).
        /// </summary>
        private static void PressOnEditBox(UltraGrid grid, int clicks)
        {
            TextBox box = grid.Controls.OfType<TextBox>().Single(t => t.Visible);
            Point at = box.PointToClient(grid.PointToScreen(new Point(box.Left + 5, box.Top + 5)));
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, clicks, at.X, at.Y, 0);
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { press });
        }
    }
}
