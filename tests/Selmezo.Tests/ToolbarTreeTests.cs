/*
 * Drives the toolbar, tree, dock and tabbed-MDI components through their own members and
 * interfaces. Each fact builds its components inside using blocks, so no state carries from one
 * test to the next. Anonymous handlers record raised events into a local list, and the list is
 * compared with an exact expected sequence, which checks both which events fire and in what order.
 * Selection and layout are driven through ISelectionManager and UI elements rather than simulated
 * input, and the layout test checks pixel offsets that it derives from the tree's Indent.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Selmezo.Tests
{
    public class ToolbarTreeTests
    {
        /// <summary>
        /// Looks only at the area's direct child controls and skips any that is not a ToolStrip. It
        /// returns the first item whose Text equals the given text exactly, or null when none
        /// matches.
        /// </summary>
        private static ToolStripItem FindItem(Control area, string text)
        {
            foreach (Control c in area.Controls)
            {
                ToolStrip strip = c as ToolStrip;
                if (strip == null)
                    continue;
                foreach (ToolStripItem item in strip.Items)
                    if (item.Text == text)
                        return item;
            }
            return null;
        }

        [Fact]
        public void ClickOnToolbarItemRaisesToolClickWithKey()
        {
            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                // The dock area is joined to the manager between BeginInit and EndInit, together
                // with the toolbar and tools added below, so the whole setup is completed in one
                // initialization.
                UltraToolbarsDockArea top = new UltraToolbarsDockArea();
                top.DockedPosition = DockedPosition.Top;
                ((ISupportInitialize)manager).BeginInit();
                top.ToolbarsManager = manager;
                form.Controls.Add(top);
                manager.DockWithinContainer = form;

                // The toolbar gets its own ButtonTool keyed "New", and a second tool with the same
                // key goes into the manager's root Tools with the caption. The shown item is then
                // found by that caption, so the toolbar's instance must take its caption from the
                // root tool of the same key.
                UltraToolbar toolbar = new UltraToolbar("Main");
                ButtonTool instance = new ButtonTool("New");
                toolbar.NonInheritedTools.AddRange(new ToolBase[] { instance });
                manager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
                ButtonTool root = new ButtonTool("New");
                root.SharedPropsInternal.Caption = "New item";
                manager.Tools.AddRange(new ToolBase[] { root });
                ((ISupportInitialize)manager).EndInit();

                List<string> clicked = new List<string>();
                // The handler records e.Tool.Key, so the assertion below checks that the click is
                // reported under the shared key and not the caption.
                manager.ToolClick += delegate(object sender, ToolClickEventArgs e) { clicked.Add(e.Tool.Key); };

                ToolStripItem item = FindItem(top, "New item");
                Assert.NotNull(item);
                item.PerformClick();
                Assert.Equal(new[] { "New" }, clicked);

                // A disabled tool raises nothing.
                manager.Tools["New"].SharedProps.Enabled = false;
                // The tool is disabled through the root tool's SharedProps, and this must also
                // stop the instance on the toolbar, so the list keeps its single entry.
                item.PerformClick();
                Assert.Single(clicked);
            }
        }

        [Fact]
        public void StateButtonsInOptionSetKeepOneChecked()
        {
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                // Both state buttons belong to the "View" option set, so checking one has to
                // uncheck the other.
                manager.OptionSets.Add(new OptionSet("View"));
                StateButtonTool day = new StateButtonTool("Day");
                StateButtonTool week = new StateButtonTool("Week");
                day.OptionSetKey = "View";
                week.OptionSetKey = "View";
                manager.Tools.AddRange(new ToolBase[] { day, week });
                List<string> clicked = new List<string>();
                manager.ToolClick += delegate(object sender, ToolClickEventArgs e) { clicked.Add(e.Tool.Key + "=" + ((StateButtonTool)e.Tool).Checked); };

                // Setting Checked in code raises ToolClick. Checking Day records "Day=True".
                // Checking Week first unchecks Day, which records "Day=False", and only then
                // records "Week=True".
                day.Checked = true;
                week.Checked = true;

                Assert.False(day.Checked);
                Assert.True(week.Checked);
                Assert.Equal(new[] { "Day=True", "Day=False", "Week=True" }, clicked);
            }
        }

        [Fact]
        public void TreeNodesExpandCheckAndSelectThroughTheTree()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode parent = tree.Nodes.Add("cal", "Calendars");
                UltraTreeNode home = parent.Nodes.Add("home", "Home");
                UltraTreeNode work = parent.Nodes.Add("work", "Work");
                List<string> events = new List<string>();
                tree.AfterExpand += delegate(object s, NodeEventArgs e) { events.Add("expand " + e.TreeNode.Key); };
                // The check is cancelled only for work, so work stays unchecked and raises no
                // AfterCheck.
                tree.BeforeCheck += delegate(object s, BeforeCheckEventArgs e) { e.Cancel = e.TreeNode == work; };
                tree.AfterCheck += delegate(object s, NodeEventArgs e) { events.Add("check " + e.TreeNode.Key); };
                // Each entry holds the number of newly selected nodes. Each Selected = true below
                // reports one.
                tree.AfterSelect += delegate(object s, SelectEventArgs e) { events.Add("select " + e.NewSelections.Count); };

                parent.Expanded = true;
                home.CheckedState = CheckState.Checked;
                work.CheckedState = CheckState.Checked;
                home.Selected = true;
                // Selecting work replaces home's selection, so home ends unselected and
                // SelectedNodes holds work alone.
                work.Selected = true;

                // FullPath joins the node texts, not their keys, with a backslash.
                Assert.Equal("Calendars\\Home", home.FullPath);
                Assert.Equal(CheckState.Checked, home.CheckedState);
                Assert.Equal(CheckState.Unchecked, work.CheckedState);
                Assert.False(home.Selected);
                Assert.True(work.Selected);
                Assert.Same(work, tree.SelectedNodes[0]);
                Assert.Single(tree.SelectedNodes);
                // Expanding records one entry, home's check records one, work's cancelled check
                // records nothing, and the two selections record one each.
                Assert.Equal(new[] { "expand cal", "check home", "select 1", "select 1" }, events);
            }
        }

        [Fact]
        public void CancelledBeforeSelectKeepsTheSelection()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode a = tree.Nodes.Add("a", "A");
                UltraTreeNode b = tree.Nodes.Add("b", "B");
                // The tree itself implements ISelectionManager. SelectItem returns whether the
                // selection took place.
                ISelectionManager manager = tree;
                Assert.True(manager.SelectItem(a, true));
                // The cancelling handler is attached only after a is selected, so it affects only
                // the second call.
                tree.BeforeSelect += delegate(object s, BeforeSelectEventArgs e) { e.Cancel = true; };

                // The cancelled call returns false and leaves a as the only selected node.
                Assert.False(manager.SelectItem(b, true));

                Assert.True(a.Selected);
                Assert.False(b.Selected);
                Assert.Same(a, tree.SelectedNodes[0]);
            }
        }

        [Fact]
        public void ARangeGestureThatKeepsTheSelectionDropsTheNodesOfItsEarlierShiftClick()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode[] nodes = new UltraTreeNode[6];
                for (int i = 0; i < nodes.Length; i++)
                    nodes[i] = tree.Nodes.Add("n" + i, "N" + i);
                ISelectionManager manager = tree;
                // N0 is selected with the existing selection cleared, N2 is added with it kept,
                // and N2 becomes the pivot.
                manager.SelectItem(nodes[0], true);
                manager.SelectItem(nodes[2], false);
                manager.SetPivotItem(nodes[2], false);

                // One ctrl+shift gesture: a click on N5, then on N3.
                manager.SetInitialSelection(nodes[5]);
                manager.SelectRange(nodes[5], false);
                // Both SelectRange calls belong to one gesture. The first adds N2 to N5, counted
                // from the pivot. The second replaces that gesture's range with N2 to N3, so N4
                // and N5 drop out while N0, selected before the gesture, stays selected.
                manager.SelectRange(nodes[3], false);

                // The texts are sorted, so the assertion does not depend on the order of
                // SelectedNodes.
                Assert.Equal(new[] { "N0", "N2", "N3" }, tree.SelectedNodes.Cast<UltraTreeNode>().Select(n => n.Text).OrderBy(t => t));
            }
        }

        [Fact]
        public void VisibleIndexesFollowExpandHideAndCollapse()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode a = tree.Nodes.Add("a", "A");
                UltraTreeNode a1 = a.Nodes.Add("a1", "A1");
                UltraTreeNode a2 = a.Nodes.Add("a2", "A2");
                UltraTreeNode b = tree.Nodes.Add("b", "B");

                // A node that is not shown has VisibleIndex -1. The children of the collapsed a
                // are -1, and b follows a directly at 1.
                Assert.Equal(new[] { 0, -1, -1, 1 }, new[] { a.VisibleIndex, a1.VisibleIndex, a2.VisibleIndex, b.VisibleIndex });

                a.Expanded = true;
                Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { a.VisibleIndex, a1.VisibleIndex, a2.VisibleIndex, b.VisibleIndex });

                a1.Visible = false;
                // Hiding a1 gives it -1 and moves every later shown node up by one.
                Assert.Equal(new[] { 0, -1, 1, 2 }, new[] { a.VisibleIndex, a1.VisibleIndex, a2.VisibleIndex, b.VisibleIndex });

                a.Expanded = false;
                // Collapsing a also removes a2 from the shown rows, and b returns to 1.
                Assert.Equal(new[] { 0, -1, -1, 1 }, new[] { a.VisibleIndex, a1.VisibleIndex, a2.VisibleIndex, b.VisibleIndex });

                // The first row shown stays on its node when rows above it come and go.
                tree.TopNode = b;
                // With b as TopNode, expanding a adds a2 above b (a1 is still hidden). That gives
                // a=0 and a2=1, so b moves to 2 while TopNode stays on b.
                a.Expanded = true;
                Assert.Same(b, tree.TopNode);
                Assert.Equal(2, b.VisibleIndex);
            }
        }

        [Fact]
        public void DockedControlPanesAreFoundByControlAndLeaveTheirAreaWhenRemoved()
        {
            using (UltraDockManager manager = new UltraDockManager())
            {
                TextBox notes = new TextBox();
                ListBox list = new ListBox();
                DockableControlPane notesPane = new DockableControlPane("notes", "Notes", notes);
                DockableControlPane listPane = new DockableControlPane("list", "List", list);
                DockAreaPane area = new DockAreaPane(DockedLocation.DockedLeft);
                area.Panes.AddRange(new DockablePaneBase[] { notesPane, listPane });
                manager.DockAreas.Add(area);

                // ControlPanes can be looked up both by the docked control and by the pane's key.
                // Adding the area to the manager gives each of its panes that Manager.
                Assert.Equal(2, manager.ControlPanes.Count);
                Assert.Same(listPane, manager.ControlPanes[list]);
                Assert.Same(notesPane, manager.ControlPanes["notes"]);
                Assert.Same(manager, notesPane.Manager);

                // A pane already held keeps its place and is not added twice.
                Assert.Equal(0, manager.ControlPanes.Add(notesPane));
                // Adding notesPane again returns its existing index 0 and leaves the count at 2.
                Assert.Equal(2, manager.ControlPanes.Count);

                // Removing by control takes the pane out of the collection and out of its dock
                // area, and clears its Manager.
                manager.ControlPanes.Remove(notes);
                Assert.False(manager.ControlPanes.Contains(notes));
                Assert.Single(area.Panes);
                Assert.Null(notesPane.Manager);
            }
        }

        [Fact]
        public void NodesEnumerateInOrderThroughTheNodeEnumerator()
        {
            using (UltraTree tree = new UltraTree())
            {
                tree.Nodes.Add("a", "A");
                tree.Nodes.Add("b", "B");
                List<string> keys = new List<string>();
                // The typed NodeEnumerator exposes Current as a node, so Key is read without a
                // cast.
                NodeEnumerator e = tree.Nodes.GetEnumerator();
                while (e.MoveNext())
                    keys.Add(e.Current.Key);
                Assert.Equal(new[] { "a", "b" }, keys);
            }
        }

        [Fact]
        public void NodeElementLaysOutIndentCheckBoxAndText()
        {
            using (UltraTree tree = new UltraTree())
            {
                tree.Override.NodeStyle = NodeStyle.CheckBox;
                UltraTreeNode parent = tree.Nodes.Add("p", "Parent");
                UltraTreeNode child = parent.Nodes.Add("c", "Child");
                child.CheckedState = CheckState.Checked;
                // The node element is given a 200 by 20 row inside a 200 by 100 tree element, with
                // the child node as its context. VerifyChildElements then builds the indent, check
                // box and text parts.
                UltraTreeUIElement main = new UltraTreeUIElement(tree);
                main.Rect = new Rectangle(0, 0, 200, 100);
                TreeNodeUIElement element = new TreeNodeUIElement(main);
                element.PrimaryContext = child;
                element.Rect = new Rectangle(0, 0, 200, 20);
                element.VerifyChildElements();

                UIElement indent = element.GetDescendant(typeof(PreNodeAreaUIElement));
                NodeCheckBoxUIElement box = (NodeCheckBoxUIElement)element.GetDescendant(typeof(NodeCheckBoxUIElement));
                NodeSelectableAreaUIElement text = (NodeSelectableAreaUIElement)element.GetDescendant(typeof(NodeSelectableAreaUIElement));
                // The indent is one Indent wide, the box starts 2 pixels after it, and the text
                // starts 1 pixel after the box's right edge and runs to the row's right edge. For
                // example, an Indent of 20 and a 13-pixel box put the box at 22 and the text at
                // 36.
                Assert.Equal(tree.Indent, indent.Rect.Width);
                Assert.Equal(CheckState.Checked, box.CheckState);
                Assert.Equal(tree.Indent + 2, box.Rect.X);
                Assert.Same(child, text.Node);
                Assert.Equal(tree.Indent + box.Rect.Width + 3, text.Rect.X);
                Assert.Equal(200, text.Rect.Right);
            }
        }

        [Fact]
        public void DockManagerHidesAndDisablesItsDockingAreasWithItself()
        {
            using (Form host = new Form())
            using (UltraDockManager manager = new UltraDockManager())
            {
                WindowDockingArea area = new WindowDockingArea();
                // The docking area is owned by the manager and hosted in the same form that is set
                // as the manager's HostControl.
                area.Owner = manager;
                area.Dock = DockStyle.Left;
                host.Controls.Add(area);
                manager.HostControl = host;
                host.ShowInTaskbar = false;
                // The host is shown so that Visible reflects real visibility. ShowInTaskbar is off
                // for that window.
                host.Show();
                Assert.True(area.Visible);

                // Disabling the manager disables the docking area, and enabling it enables the
                // area again.
                manager.Enabled = false;
                Assert.False(area.Enabled);
                manager.Enabled = true;
                Assert.True(area.Enabled);

                // A docking area that shows no dock area goes when the manager hides.
                manager.Visible = false;
                Assert.False(area.Visible);
            }
        }

        [Fact]
        public void TabbedMdiManagerResetPutsItsSettingsBack()
        {
            using (Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager manager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager())
            {
                manager.SplitterWidth = 10;
                manager.MaxTabGroups = 3;
                manager.AllowMaximize = true;
                manager.Orientation = Orientation.Vertical;
                manager.BorderStyle = Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.None;

                // Every property changed above returns to its default: splitter width 4, no
                // tab-group limit of 3, no maximize, horizontal orientation and a solid border.
                // Enabled stays true.
                manager.ResetComponentSettings();

                Assert.Equal(4, manager.SplitterWidth);
                Assert.Equal(0, manager.MaxTabGroups);
                Assert.False(manager.AllowMaximize);
                Assert.Equal(Orientation.Horizontal, manager.Orientation);
                Assert.Equal(Infragistics.Win.UltraWinTabbedMdi.MdiClientBorderStyle.Solid, manager.BorderStyle);
                Assert.True(manager.Enabled);
            }
        }
    }
}
