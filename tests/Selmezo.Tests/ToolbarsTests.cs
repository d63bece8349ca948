using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The library's own toolbars manager code: its key message filter and its saved layout; the dock area's layout of its toolbars.</summary>
    public class ToolbarsTests
    {
        private const int WM_KEYDOWN = 0x0100;

        private static Message KeyDown(Form form, Keys key)
        {
            return Message.Create(form.Handle, WM_KEYDOWN, (IntPtr)(int)key, IntPtr.Zero);
        }

        [Fact]
        public void ShortcutKeyReachesToolClickWithTheToolsKeyThroughTheManagersMessageFilter()
        {
            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                ((ISupportInitialize)manager).BeginInit();
                manager.DockWithinContainer = form;
                ButtonTool refresh = new ButtonTool("Refresh");
                refresh.SharedPropsInternal.Shortcut = Shortcut.F5;
                manager.Tools.AddRange(new ToolBase[] { refresh, new ButtonTool("Other") });
                ((ISupportInitialize)manager).EndInit();

                List<string> clicked = new List<string>();
                manager.ToolClick += delegate(object sender, ToolClickEventArgs e) { clicked.Add(e.Tool.Key); };

                // A window an earlier test left shown (a top-most alert or reminder window) may keep the activation: hidden here.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    open.Hide();
                form.Show();
                // The activation arrives as a window message; until then an earlier test's window may be the active one.
                for (int i = 0; i < 200 && Form.ActiveForm != form; i++)
                {
                    form.Activate();
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.True(Form.ActiveForm == form || form.ContainsFocus);
                IMessageFilter filter = manager;

                Message f5 = KeyDown(form, Keys.F5);
                Assert.True(filter.PreFilterMessage(ref f5));
                Assert.Equal(new[] { "Refresh" }, clicked);

                // A key that is no tool's shortcut is passed on.
                Message f6 = KeyDown(form, Keys.F6);
                Assert.False(filter.PreFilterMessage(ref f6));

                // A disabled tool's shortcut clicks nothing.
                refresh.SharedProps.Enabled = false;
                f5 = KeyDown(form, Keys.F5);
                Assert.False(filter.PreFilterMessage(ref f5));

                // While the form is hidden, its shortcuts are not taken.
                refresh.SharedProps.Enabled = true;
                form.Hide();
                f5 = KeyDown(form, Keys.F5);
                Assert.False(filter.PreFilterMessage(ref f5));
                Assert.Single(clicked);
            }
        }

        [Fact]
        public void SavedLayoutIsLoadedBackThroughTheManagersComponentSettings()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                manager.SettingsKey = "ToolbarsTests." + Guid.NewGuid().ToString("N");
                UltraToolbar toolbar = manager.Toolbars.Add("Main");
                toolbar.DockedPosition = DockedPosition.Left;
                toolbar.DockedRow = 2;

                manager.SaveComponentSettings();
                toolbar.DockedPosition = DockedPosition.Top;
                toolbar.DockedRow = 0;
                toolbar.Visible = false;

                manager.LoadComponentSettings();
                Assert.Equal(DockedPosition.Left, toolbar.DockedPosition);
                Assert.Equal(2, toolbar.DockedRow);
                Assert.True(toolbar.Visible);

                manager.ResetComponentSettings();
            }
        }

        /// <summary>A form with a toolbars manager, a top dock area and toolbars of captioned buttons, one toolbar a row.</summary>
        private static UltraToolbarsDockArea FormWithToolbars(Form form, UltraToolbarsManager manager, int toolbars, int buttons)
        {
            manager.DockWithinContainer = form;
            for (int t = 0; t < toolbars; t++)
            {
                UltraToolbar toolbar = new UltraToolbar("Toolbar" + t);
                toolbar.DockedRow = t;
                for (int b = 0; b < buttons; b++)
                {
                    ButtonTool tool = new ButtonTool("Tool" + t + b);
                    tool.SharedPropsInternal.Caption = "Button number " + t + b;
                    manager.Tools.Add(tool);
                    toolbar.NonInheritedTools.Add(tool);
                }
                manager.Toolbars.Add(toolbar);
            }
            UltraToolbarsDockArea area = new UltraToolbarsDockArea();
            area.DockedPosition = DockedPosition.Top;
            area.ToolbarsManager = manager;
            form.Controls.Add(area);
            return area;
        }

        /// <summary>The places (in the dock area) of all items the area's toolbars show; every tool must be shown in its row.</summary>
        private static List<Rectangle> ShownToolBounds(UltraToolbarsDockArea area, int expected)
        {
            List<Rectangle> bounds = new List<Rectangle>();
            foreach (ToolStrip strip in area.Controls.OfType<ToolStrip>())
                foreach (ToolStripItem item in strip.Items)
                {
                    Assert.Equal(ToolStripItemPlacement.Main, item.Placement);
                    Rectangle r = item.Bounds;
                    r.Offset(strip.Location);
                    Assert.True(strip.Bounds.Contains(r), item.Text + " " + r + " lies outside its toolbar " + strip.Bounds);
                    Assert.True(area.ClientRectangle.Contains(r), item.Text + " " + r + " lies outside the dock area " + area.ClientRectangle);
                    bounds.Add(r);
                }
            Assert.Equal(expected, bounds.Count);
            return bounds;
        }

        [Fact]
        public void ToolsOfTwoToolbarsInOneDockAreaLieInTurnWithoutOverlapInRowsOfTheirOwnHeight()
        {
            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                form.ClientSize = new Size(400, 300);
                UltraToolbarsDockArea area = FormWithToolbars(form, manager, 2, 8);
                form.Show();
                Application.DoEvents();

                // Eight buttons need more than 400 pixels: they go on in further lines of their toolbar's row.
                List<Rectangle> bounds = ShownToolBounds(area, 16);
                for (int i = 0; i < bounds.Count; i++)
                    for (int j = i + 1; j < bounds.Count; j++)
                        Assert.False(bounds[i].IntersectsWith(bounds[j]), bounds[i] + " overlaps " + bounds[j]);
                ToolStrip[] rows = area.Controls.OfType<ToolStrip>().OrderBy(s => s.Top).ToArray();
                Assert.Equal(new[] { "Toolbar0", "Toolbar1" }, rows.Select(s => ((UltraToolbar)s.Tag).Key));
                Assert.Equal(rows[0].Bottom, rows[1].Top);
                Assert.True(rows[0].Height > bounds[0].Height * 2, "the first toolbar's row holds two lines of its tools");
                Assert.Equal(rows[1].Bottom, area.Height);
                form.Close();
            }
        }

        [Fact]
        public void DockAreaLaysItsToolbarOutAgainWhenItsFormIsResized()
        {
            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                form.ClientSize = new Size(1200, 300);
                UltraToolbarsDockArea area = FormWithToolbars(form, manager, 1, 6);
                form.Show();
                Application.DoEvents();
                int oneLine = area.Height;
                ShownToolBounds(area, 6);

                // Narrowed, the toolbar's tools wrap and the area grows to hold them.
                form.ClientSize = new Size(300, 300);
                Application.DoEvents();
                Assert.Equal(300, area.Width);
                Assert.True(area.Height > oneLine, "the area is " + area.Height + " high after the form narrowed");
                ShownToolBounds(area, 6);

                // Widened again, the tools go back to one line.
                form.ClientSize = new Size(1200, 300);
                Application.DoEvents();
                Assert.Equal(oneLine, area.Height);
                ShownToolBounds(area, 6);
                form.Close();
            }
        }

        [Fact]
        public void PrintWindowToolbarHoldsItsToolsOnOneLineAboveTheWindowsFields()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    using (FormPrint print = new FormPrint(main, false, string.Empty))
                    {
                        print.Show();
                        Application.DoEvents();
                        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                        UltraToolbarsDockArea area = (UltraToolbarsDockArea)typeof(FormPrint).GetField("_FormPrint_Toolbars_Dock_Area_Top", flags).GetValue(print);
                        Control title = (Control)typeof(FormPrint).GetField("ultraLabelTitle", flags).GetValue(print);

                        // The five tools (Print ... Close) fit the 400 pixels of the window in the window's font: one line,
                        // side by side, and the area ends above the fields laid out under it.
                        List<Rectangle> bounds = ShownToolBounds(area, 5);
                        for (int i = 1; i < bounds.Count; i++)
                        {
                            Assert.Equal(bounds[0].Top, bounds[i].Top);
                            Assert.True(bounds[i - 1].Right <= bounds[i].Left, bounds[i - 1] + " overlaps " + bounds[i]);
                        }
                        Assert.True(area.Bottom <= title.Top, "the toolbar area ends at " + area.Bottom + ", below the title at " + title.Top);
                        print.Close();
                    }
                }
            }
            finally
            {
                Utilities.MainForm = previousMain;
                ErrorHandler.Silent = wasSilent;
            }
        }

        [Fact]
        public void ClientAreaCountsAsFullScreenOnlyWhenItCoversTheWholeScreen()
        {
            // A maximized form's widened client area is kept one pixel short of the screen's bottom only
            // when it covers the whole screen; one as high as the screen but half as wide does not.
            System.Reflection.MethodInfo isFullScreen = typeof(UltraToolbarsManager).GetMethod("IsFullScreen", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Assert.True((bool)isFullScreen.Invoke(null, new object[] { screen }));
            Assert.False((bool)isFullScreen.Invoke(null, new object[] { new Rectangle(screen.X, screen.Y, screen.Width / 2, screen.Height) }));
        }

        [Fact]
        public void DateNavigatorRangeLabelIsAlignedAsItsAppearanceAsks()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                using (Form form = new Form())
                using (ControlDateNavigator navigator = new ControlDateNavigator())
                {
                    form.ClientSize = new Size(716, 60);
                    navigator.Dock = DockStyle.Top;
                    form.Controls.Add(navigator);
                    form.Show();
                    Application.DoEvents();

                    // The range label (a spring, set Left by its appearance) shows its caption at its left, next to the arrows.
                    ToolStripItem label = navigator.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<UltraToolbarsDockArea>()
                        .SelectMany(a => a.Controls.OfType<ToolStrip>()).SelectMany(s => s.Items.Cast<ToolStripItem>())
                        .Single(i => i.Tag is LabelTool && ((LabelTool)i.Tag).Key == "DateRange");
                    Assert.True(label.Width > TextRenderer.MeasureText(label.Text, label.Font).Width + 100, "the label takes the row's free room: " + label.Width);
                    Assert.Equal(ContentAlignment.MiddleLeft, label.TextAlign);
                    form.Close();
                }
            }
            finally
            {
                ErrorHandler.Silent = wasSilent;
            }
        }
    }
}
