/*
 * Sets Sunday's colour on the date colours form the way a user would and checks the value that
 * ends up stored. The form opens over a main window from WithMainNoPrompt. A click and F2 on the
 * grid cell open a modal colour dialog, so a timer waits for that dialog, picks Gold through its
 * private members and presses its OK button. The code after F2 cannot run until the dialog has
 * closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The date colours screen (Options > Appearance > Advanced...), used as a user does.
    /// </summary>
    public partial class EditorsTests
    {
        [Fact]
        public void DateColors_ADaysColourCellTakesTheColourPickedInTheColourDialog()
        {
            WithMainNoPrompt(main =>
            {
                using (FormDateColors form = new FormDateColors())
                using (Timer timer = new Timer { Interval = 100 })
                {
                    form.Show();
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    UltraGrid grid = (UltraGrid)typeof(FormDateColors).GetField("ultraGridDays", flags).GetValue(form);
                    bool picked = false;
                    // The colour dialog that opens over the screen has a colour picked and is answered OK.
                    timer.Tick += delegate
                    {
                        // The dialog is taken to be the visible modal form that is neither of the
                        // two test forms. picked makes sure it is answered only once, even if more
                        // ticks arrive before it closes.
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != form && f != main && f.Modal);
                        if (dialog == null || picked)
                            return;
                        picked = true;
                        // The shown dialog keeps the ColorDialog that opened it in a private field
                        // named owner. UpdateControls sets the chosen colour, so pressing OK
                        // returns Gold.
                        ColorDialog colors = (ColorDialog)dialog.GetType().GetField("owner", flags).GetValue(dialog);
                        typeof(ColorDialog).GetMethod("UpdateControls", flags).Invoke(colors, new object[] { Color.Gold });
                        ((Button)typeof(ColorDialog).GetField("okButton", flags).GetValue(colors)).PerformClick();
                    };
                    timer.Start();
                    // Sunday's colour cell is clicked and edited with F2, as the user does.
                    grid.Refresh();
                    Infragistics.Win.UIElement cell = ElementsOf(grid.DisplayLayout.UIElement).OfType<CellUIElement>().Select(element => (Infragistics.Win.UIElement)element)
                        .Single(element => element.GetContext(typeof(UltraGridCell)) == grid.Rows[0].Cells["Color"]);
                    // Row 0 is taken as Sunday. Mouse down, mouse up and click at a point inside
                    // its Color cell activate the cell the way a real click does, and F2 then
                    // opens the dialog.
                    foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnClick" })
                        typeof(Control).GetMethod(method, flags).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.Rect.Left + 5, cell.Rect.Top + 5, 0) });
                    typeof(Control).GetMethod("OnKeyDown", flags).Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) });
                    // Reached only after the modal dialog has been answered and F2 has returned.
                    timer.Stop();
                    Assert.True(picked);

                    // The colour reaches SundayColor only when the form's OK handler runs.
                    // Comparing ARGB values ignores whether it is stored as a named colour or a
                    // plain one.
                    typeof(FormDateColors).GetMethod("ultraButtonOK_Click", flags).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal(Color.Gold.ToArgb(), FormDateColors.SundayColor.ToArgb());
                }
            });
        }
    }
}
