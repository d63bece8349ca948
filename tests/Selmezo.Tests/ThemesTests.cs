using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Utilities = Pribedex.Applications.Selmezo.Utilities;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Drives the appearance themes: the theme files beside the program, chosen on the options window's
    /// Appearance page, kept in the settings and loaded as the style library whose colours the controls take.
    /// </summary>
    public class ThemesTests
    {
        private static Control Find(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.NotEmpty(found);
            return found[0];
        }

        /// <summary>
        /// Runs the action while a timer closes the message boxes and error windows it opens; returns the
        /// number of error windows closed.
        /// </summary>
        private static int WithMessageBoxesClosed(Action action)
        {
            int errors = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f is FormMessageBox || f is FormError).ToList())
                    {
                        if (box is FormError)
                            errors++;
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return errors;
        }

        /// <summary>Opens the options window on its Appearance page, on a fresh settings file with the given theme saved.</summary>
        private static FormOptions OpenOptions(string savedTheme)
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoThemesTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ProgramSettings.SetSettingsFile(Path.Combine(dir, "ProgramSettings.xml"));
            Utilities.MainForm = new FormMain();
            Utilities.LicenseUtil = null; // as the program starts
            ProgramSettings.ThemeFile = savedTheme;
            StyleManager.Reset();
            FormOptions form = new FormOptions(new UltraCalendarInfo(), null);
            form.Show();
            // The Appearance page, as the user opens it (this copy first asks to upgrade).
            Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = form.Controls.OfType<Infragistics.Win.UltraWinTabControl.UltraTabControl>().First();
            WithMessageBoxesClosed(() => tabs.SelectedTab = tabs.Tabs["Appearance"]);
            return form;
        }

        /// <summary>Selects a theme in the page's list, as a click on it does.</summary>
        private static void SelectTheme(FormOptions form, string fileName)
        {
            UltraListView list = (UltraListView)Find(form, "ultraListViewThemeList");
            Assert.True(list.Items.Exists(fileName), fileName + " is not listed");
            list.SelectedItems.Clear();
            list.SelectedItems.Add(list.Items[fileName]);
            Assert.Equal(1, list.SelectedItems.Count);
        }

        [Fact]
        public void Options_AThemePickedIsKeptAndItsColoursReachTheCalendarViews()
        {
            try
            {
                using (FormOptions form = OpenOptions(""))
                {
                    SelectTheme(form, "SelmeZoDarkBlue.isl");
                    WithMessageBoxesClosed(() => ((Button)Find(form, "ultraButtonOK")).PerformClick());
                }

                Assert.Equal("SelmeZoDarkBlue.isl", ProgramSettings.ThemeFile);
                StyleManager.StyleSetLibrary library = StyleManager.GetLibrary("");
                Assert.NotNull(library);
                Assert.Equal("SelmeZoDarkBlue.isl", Path.GetFileName(library.FileName));

                // A month view takes the theme's header colours for the values its own settings leave unset.
                using (UltraMonthViewSingle monthView = new UltraMonthViewSingle())
                {
                    AppearanceData data = new AppearanceData();
                    AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
                    Assert.True(monthView.ComponentRole.GetResolutionOrderInfo().UseStyleAfter);
                    monthView.ComponentRole.GetRole("ScheduleDayHeader").ResolveAppearance(ref data, ref flags);
                    Assert.Equal(ColorTranslator.FromHtml("#2B5797").ToArgb(), data.BackColor.ToArgb());
                    Assert.Equal(Color.White.ToArgb(), data.ForeColor.ToArgb());
                    Assert.Equal((AppearancePropFlags)0, flags);
                }
            }
            finally
            {
                StyleManager.Reset();
                ProgramSettings.ThemeFile = "";
            }
        }

        [Fact]
        public void Options_CancelAfterAPreviewBringsBackTheSavedTheme()
        {
            try
            {
                // A saved theme is loaded again from the program's folder.
                using (FormOptions form = OpenOptions("SelmeZoLightTeal.isl"))
                {
                    SelectTheme(form, "SelmeZoDarkOrange.isl");
                    ((Button)Find(form, "ultraButtonPreviewTheme")).PerformClick();
                    Assert.Equal("SelmeZoDarkOrange.isl", Path.GetFileName(StyleManager.GetLibrary("").FileName));
                    WithMessageBoxesClosed(() => ((Button)Find(form, "ultraButtonCancel")).PerformClick());
                }
                Assert.Equal("SelmeZoLightTeal.isl", Path.GetFileName(StyleManager.GetLibrary("").FileName));
                Assert.Equal("SelmeZoLightTeal.isl", ProgramSettings.ThemeFile);

                // With none saved, Cancel leaves no theme (and raises no error).
                using (FormOptions form = OpenOptions(""))
                {
                    SelectTheme(form, "SelmeZoDarkOrange.isl");
                    ((Button)Find(form, "ultraButtonPreviewTheme")).PerformClick();
                    Assert.NotNull(StyleManager.GetLibrary(""));
                    Assert.Equal(0, WithMessageBoxesClosed(() => ((Button)Find(form, "ultraButtonCancel")).PerformClick()));
                }
                Assert.Null(StyleManager.GetLibrary(""));
                Assert.Equal("", ProgramSettings.ThemeFile);
            }
            finally
            {
                StyleManager.Reset();
                ProgramSettings.ThemeFile = "";
            }
        }
    }
}
