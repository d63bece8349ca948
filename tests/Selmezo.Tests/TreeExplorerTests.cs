/*
 * Tests for tree and explorer bar controls, each building its own control inside a using block so
 * that no state carries over between tests. The tree tests create node accessible objects straight
 * from nodes and check their role, state, navigation, default action and selection, then check
 * expansion under a collapsed grandparent and per-column cell values. The explorer bar tests share
 * NewBar, which builds two groups that both hold a "home" key and logs every ActiveItemChanged as
 * "group/item" into the caller's list. The logs let the tests check the actions, the key lookups,
 * the logical height per view style and a simulated mouse click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Selmezo.Tests
{
    public class TreeExplorerTests
    {
        [Fact]
        public void AccessibleNodeReportsCheckStateAndSkipsHiddenSiblings()
        {
            using (UltraTree tree = new UltraTree())
            {
                // The CheckBox node style is what the later assertions rely on for the CheckButton
                // role and the Checked state bit.
                tree.Override.NodeStyle = NodeStyle.CheckBox;
                UltraTreeNode home = tree.Nodes.Add("home", "Home");
                UltraTreeNode hidden = tree.Nodes.Add("hidden", "Hidden");
                UltraTreeNode work = tree.Nodes.Add("work", "Work");
                // The middle root is hidden so that navigating Down from "home" has to skip it and
                // land on "work".
                hidden.Visible = false;
                home.CheckedState = CheckState.Checked;

                UltraTreeNode.NodeAccessibleObject acc = new UltraTreeNode.NodeAccessibleObject(home);

                Assert.Equal(AccessibleRole.CheckButton, acc.Role);
                Assert.Equal("Home", acc.Name);
                Assert.True((acc.State & AccessibleStates.Checked) != 0);
                // The test expects Collapsed even though "home" has no child nodes and was never
                // expanded.
                Assert.True((acc.State & AccessibleStates.Collapsed) != 0);
                UltraTreeNode.NodeAccessibleObject down = Assert.IsType<UltraTreeNode.NodeAccessibleObject>(acc.Navigate(AccessibleNavigation.Down));
                Assert.Same(work, down.Node);
                // "home" is the first root node, so Up gives null rather than wrapping round to
                // the last node.
                Assert.Null(acc.Navigate(AccessibleNavigation.Up));
            }
        }

        [Fact]
        public void AccessibleDefaultActionTogglesOnlyNodesWithSeveralChildren()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode one = tree.Nodes.Add("one", "One");
                one.Nodes.Add("a", "A");
                UltraTreeNode two = tree.Nodes.Add("two", "Two");
                two.Nodes.Add("b", "B");
                two.Nodes.Add("c", "C");
                List<string> expanded = new List<string>();
                // Recording keys lets the test prove that AfterExpand fires once, and only for the
                // node that has several children.
                tree.AfterExpand += delegate(object s, NodeEventArgs e) { expanded.Add(e.TreeNode.Key); };

                UltraTreeNode.NodeAccessibleObject single = new UltraTreeNode.NodeAccessibleObject(one);
                // "one" has a single child, so it has no default action and DoDefaultAction leaves
                // it collapsed.
                Assert.Null(single.DefaultAction);
                single.DoDefaultAction();
                Assert.False(one.Expanded);

                UltraTreeNode.NodeAccessibleObject several = new UltraTreeNode.NodeAccessibleObject(two);
                Assert.NotNull(several.DefaultAction);
                several.DoDefaultAction();
                Assert.True(two.Expanded);
                // Only "two" appears, so the earlier DoDefaultAction on "one" raised no
                // AfterExpand.
                Assert.Equal(new[] { "two" }, expanded.ToArray());
                // After expanding, FirstChild follows insertion order, so it gives "b" and not
                // "c".
                UltraTreeNode.NodeAccessibleObject first = Assert.IsType<UltraTreeNode.NodeAccessibleObject>(several.Navigate(AccessibleNavigation.FirstChild));
                Assert.Equal("b", first.Node.Key);
            }
        }

        [Fact]
        public void ExpandingANodeUnderACollapsedGrandparentShowsItsChildrenOnceTheGrandparentOpens()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode root = tree.Nodes.Add("root", "Root");
                UltraTreeNode group = root.Nodes.Add("group", "Group");
                UltraTreeNode calendar = group.Nodes.Add("calendar", "Calendar");
                calendar.Nodes.Add("a", "A");
                // "group" is expanded while "root" is still collapsed; point (0, 0) still hits
                // "root", so nothing below it has been laid out in its place.
                group.Expanded = true;
                Assert.Same(root, tree.GetNodeFromPoint(0, 0));

                calendar.Expanded = true;
                root.Expanded = true;

                // Once "root" opens, the visible order is root 0, group 1, calendar 2, A 3, so the
                // expansion of "calendar" made while its grandparent was closed was kept.
                Assert.Equal(3, calendar.Nodes[0].VisibleIndex);
            }
        }

        [Fact]
        public void AccessibleSelectTakesTheSelectionAndTheFocusNode()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeNode a = tree.Nodes.Add("a", "A");
                UltraTreeNode b = tree.Nodes.Add("b", "B");
                int afterSelect = 0;
                // The count becomes 1 when "a" is selected directly and 2 after the accessible
                // Select, which the final assertion checks.
                tree.AfterSelect += delegate { afterSelect++; };
                a.Selected = true;

                // TakeSelection clears "a" and selects "b"; TakeFocus is what makes "b" the tree's
                // ActiveNode.
                new UltraTreeNode.NodeAccessibleObject(b).Select(AccessibleSelection.TakeSelection | AccessibleSelection.TakeFocus);

                Assert.False(a.Selected);
                Assert.True(b.Selected);
                Assert.Same(b, tree.ActiveNode);
                Assert.Equal(2, afterSelect);
            }
        }

        [Fact]
        public void CellValuesAreKeptPerColumnAndAnEmptyCellShowsTheNullText()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeColumnSet set = tree.ColumnSettings.ColumnSets.Add("set");
                UltraTreeNodeColumn amount = new UltraTreeNodeColumn("Amount");
                UltraTreeNodeColumn place = new UltraTreeNodeColumn("Place");
                set.Columns.Add(amount);
                set.Columns.Add(place);
                // The null text is set before any value is stored, so the first GetCellText shows
                // "(none)".
                amount.SettingsResolved.NullText = "(none)";
                UltraTreeNode node = tree.Nodes.Add("n", "Node");

                Assert.Equal("(none)", node.GetCellText(amount));
                node.SetCellValue(amount, 5);
                node.SetCellValue(place, "Office");

                // Storing "Office" in the second column left the first column's 5 in place, so
                // values are kept per column.
                Assert.Equal(5, node.GetCellValue(amount));
                Assert.Equal("Office", node.GetCellValue(place));
                Assert.Equal("5", node.GetCellText(amount));
                // The node is not bound to a list: Update still returns true, with ListIndex -1
                // and ListObject null.
                Assert.True(node.Update());
                Assert.Equal(-1, node.ListIndex);
                Assert.Null(node.ListObject);
            }
        }

        [Fact]
        public void BringCellIntoViewRefusesAColumnTheNodeDoesNotShow()
        {
            using (UltraTree tree = new UltraTree())
            {
                UltraTreeColumnSet set = tree.ColumnSettings.ColumnSets.Add("set");
                set.Columns.Add(new UltraTreeNodeColumn("Shown"));
                UltraTreeNode node = tree.Nodes.Add("n", "Node");

                // Assert.Throws matches the exact type, so the call must throw a plain Exception
                // and not a subclass.
                Assert.Throws<Exception>(() => node.BringCellIntoView(new UltraTreeNodeColumn("Other")));
            }
        }
        /// <summary>
        /// Both groups hold an item keyed "home", so key lookups must search every group. The
        /// handler logs "group/item" into the caller's list, so each test sees the order of
        /// activations.
        /// </summary>
        private static UltraExplorerBar NewBar(List<string> activated)
        {
            UltraExplorerBar bar = new UltraExplorerBar();
            // The fixed size gives the bar a layout with room for both groups.
            bar.Size = new Size(200, 300);
            UltraExplorerBarGroup mine = bar.Groups.Add("mine", "My calendars");
            mine.Items.Add("home", "Home");
            mine.Items.Add("work", "Work");
            UltraExplorerBarGroup other = bar.Groups.Add("other", "Other calendars");
            other.Items.Add("home", "Home (shared)");
            bar.ActiveItemChanged += delegate(object s, ItemEventArgs e) { activated.Add(e.Item.Group.Key + "/" + e.Item.Key); };
            return bar;
        }

        [Fact]
        public void ExplorerBarActionsMoveTheActiveItemAndRaiseActiveItemChanged()
        {
            List<string> activated = new List<string>();
            using (UltraExplorerBar bar = NewBar(activated))
            {
                Assert.True(bar.PerformAction(UltraExplorerBarAction.SelectFirstItem));
                Assert.True(bar.PerformAction(UltraExplorerBarAction.MoveDown));
                Assert.True(bar.PerformAction(UltraExplorerBarAction.SelectLastItem));
                // The last item, "other/home", is already active, so MoveDown returns false and
                // adds nothing to the log.
                Assert.False(bar.PerformAction(UltraExplorerBarAction.MoveDown));
                // Deselecting leaves ActiveItem null and, as the expected array shows, adds no
                // entry to the log.
                Assert.True(bar.PerformAction(UltraExplorerBarAction.DeselectCurrentSelected));

                Assert.Null(bar.ActiveItem);
                Assert.Equal(new[] { "mine/home", "mine/work", "other/home" }, activated.ToArray());
            }
        }

        [Fact]
        public void ExplorerBarFindsItemsByKeyInAllGroups()
        {
            using (UltraExplorerBar bar = NewBar(new List<string>()))
            {
                // With two "home" items, the single lookup returns the one from the first group,
                // "Home" and not "Home (shared)".
                Assert.Equal("Home", bar.GetItemByKey("home").Text);
                UltraExplorerBarItem[] homes = bar.GetItemsByKey("home");
                Assert.Equal(2, homes.Length);
                // The array follows group order, so the shared item of the second group comes
                // second.
                Assert.Equal("other", homes[1].Group.Key);
                // No match yields null, not an empty array, for both lookups.
                Assert.Null(bar.GetItemsByKey("none"));
                Assert.Null(bar.GetItemByKey("none"));
            }
        }

        [Fact]
        public void ExplorerBarLogicalHeightAddsTheBorderOfTheViewStyle()
        {
            using (UltraExplorerBar bar = NewBar(new List<string>()))
            {
                // The default view style is the baseline; XP adds 2 and Office2003 adds 4 to it.
                int plain = bar.GetLogicalControlHeight();
                bar.ViewStyle = UltraExplorerBarViewStyle.XP;
                int xp = bar.GetLogicalControlHeight();
                bar.ViewStyle = UltraExplorerBarViewStyle.Office2003;
                int office = bar.GetLogicalControlHeight();
                // Collapsing the second group drops its items from the height, so the value falls
                // below the expanded Office2003 height.
                bar.Groups[1].Expanded = false;
                int collapsed = bar.GetLogicalControlHeight();

                Assert.True(plain > 0);
                Assert.Equal(plain + 2, xp);
                Assert.Equal(plain + 4, office);
                Assert.True(collapsed < office);
            }
        }

        /// <summary>
        /// The subclass exposes the protected OnMouseDown so the test can click at a point without
        /// real input.
        /// </summary>
        private sealed class ClickableBar : UltraExplorerBar
        {
            public void ClickAt(int x, int y) { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        [Fact]
        public void ExplorerBarItemClickRaisesActiveItemChanged()
        {
            using (ClickableBar bar = new ClickableBar())
            {
                bar.Size = new Size(200, 300);
                UltraExplorerBarGroup group = bar.Groups.Add("g", "Group");
                group.Items.Add("a", "A");
                UltraExplorerBarItem b = group.Items.Add("b", "B");
                List<UltraExplorerBarItem> activated = new List<UltraExplorerBarItem>();
                bar.ActiveItemChanged += delegate(object s, ItemEventArgs e) { activated.Add(e.Item); };
                // These heights are assumed from the font: with a font height of 13 the header is
                // 21 and each row 19. The click then lands at y = 21 + 19 + 9 = 49, in the middle
                // of B's row (40 to 58).
                int header = bar.Font.Height + 8;
                int row = bar.Font.Height + 6;

                bar.ClickAt(20, header + row + row / 2);

                // Only B is reported, so the click did not activate A on the way.
                Assert.Equal(new[] { b }, activated.ToArray());
                Assert.Same(b, bar.ActiveItem);
            }
        }
    }
}
