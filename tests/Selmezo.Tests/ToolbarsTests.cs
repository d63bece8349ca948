using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>Part 009's own toolbars manager code: its key message filter and its saved layout.</summary>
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
    }
}
