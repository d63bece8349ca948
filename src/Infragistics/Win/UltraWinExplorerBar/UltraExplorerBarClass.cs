/*
 * Part of the explorer-bar control that turns the active group or active item into
 * neighbouring-group lookups and finds the first or last group or item showing in scrollable
 * styles. It also posts a deferred scroll that brings the hosted active control into view, and
 * hit-tests points into groups and items. The rest covers key lookup across all groups, layout
 * loading from a file or stream, the options dialog and keyboard-action dispatch. Most navigation
 * helpers resolve from ActiveGroup first and fall back to ActiveItem's group, so they return null
 * when neither is set. The scroll helpers read UI elements, so they only act once the element tree
 * exists.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.CodeDom;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml;
using System.Xml.Serialization;

using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinExplorerBar;
using System.Configuration;

#endregion Using directives

namespace Infragistics.Win.UltraWinExplorerBar
{
	#region UltraExplorerBar
    /// <summary>
    /// <see cref="UltraExplorerBar"/> control is used to display a framework for hosting other controls or content using <see cref="UltraExplorerBarGroup"/> objects contained within a <see cref="UltraExplorerBarGroupsCollection"/>.
    /// </summary>
    /// <remarks>
    /// <para class="body">With the <b>UltraExplorerBar</b> it's easy to design a Microsoft® Outlook® type interface or use the Visual Studio .NET
    /// style layout of groups.</para>
    /// <para class="body">The <see cref="UltraExplorerBarStyle"/> determines the view style used to display the groups. It is important to note that all the predefined Office view styles require that all groups have the same height..</para>
    /// <para class="body"><b>To Associate an ImageList:</b> The <b>UltraExplorerBar</b> lets you add images to groups and group items easily.
    /// You can with the <see cref="UltraExplorerBarGroupSettings.SmallImages"/> and <see cref="UltraExplorerBarGroupSettings.LargeImages"/> properties of a group, or the <see cref="UltraExplorerBarItemSettings.Appearance"/> property of a item.</para>
    /// <para class="body">If you're using KeyValue pairs, you need to set the <see cref="UltraExplorerBarGroupSettings.LargeImagesKey"/>, <see cref="UltraExplorerBarGroupSettings.SmallImagesKey"/> or <see cref="UltraControlBase.ImageKey"/> property.</para>
    /// </remarks>
	public partial class UltraExplorerBar : UltraControlBase, IUltraLicensedComponent, IImageListProvider, System.ComponentModel.ISupportInitialize, Infragistics.Shared.Serialization.ICodeDomSerializableEX, ISelectionManager, IItemContainer, IPersistComponentSettings, IValidatorClient
	{
        #region Private Properties

        /// <summary>
        /// Returns the last entry of VisibleGroups, or null when no group is visible.
        /// </summary>
        private UltraExplorerBarGroup LastVisibleGroup
        {
            get
            {
                if (this.VisibleGroups.Count > 0)
                    return this.VisibleGroups[this.VisibleGroups.Count - 1];

                return null;
            }
        }

        /// <summary>
        /// Returns the group after the current one in ActivateableGroups order. The current group
        /// is ActiveGroup, or else the active item's group. Returns null at the end or when nothing
        /// is active.
        /// </summary>
        private UltraExplorerBarGroup NextActivateableGroup
        {
            get
            {
                // An active group takes precedence, and the active item is ignored in that case.
                // Example: with 4 activateable groups and ActivateableIndex 2 this returns index
                // 3; at index 3 it returns null.
                if (this.ActiveGroup != null)
                {
                    if (this.ActiveGroup.ActivateableIndex < this.ActivateableGroups.Count - 1)
                        return this.ActivateableGroups[this.ActiveGroup.ActivateableIndex + 1];

                    return null;
                }

                if (this.ActiveItem != null && this.ActiveItem.Group != null)
                {
                    // An item's group may be visible but not activateable, so it has no usable
                    // ActivateableIndex. The search then walks VisibleGroups forward from that
                    // group's visible position instead.
                    if (!this.ActiveItem.Group.IsActivateable)
                    {
                        // the group of the active item can't be activated, look for the next one that can
                        for (int i = this.ActiveItem.Group.VisibleIndex + 1; i < this.VisibleGroups.Count; i++)
                        {
                            if (this.VisibleGroups[i].IsActivateable)
                                return this.VisibleGroups[i];
                        }

                        return null;
                    }

                    if (this.ActiveItem.Group.ActivateableIndex < this.ActivateableGroups.Count - 1)
                        return this.ActivateableGroups[this.ActiveItem.Group.ActivateableIndex + 1];
                }

                return null;
            }
        }

        /// <summary>
        /// Unlike NextActivateableGroup, this steps through VisibleGroups and ignores
        /// activateability.
        /// </summary>
        private UltraExplorerBarGroup NextVisibleGroup
        {
            get
            {
                UltraExplorerBarGroup group = null;

                // If the active group is already the last visible one, the active item's group is
                // tried next. Example: with 3 visible groups and the active group at visible index
                // 1, this returns the group at index 2.
                if (this.ActiveGroup != null && this.ActiveGroup.VisibleIndex < this.VisibleGroups.Count - 1)
                    group = this.ActiveGroup;
                else if (this.ActiveItem != null && this.ActiveItem.Group != null && this.ActiveItem.Group.VisibleIndex < this.VisibleGroups.Count - 1)
                    group = this.ActiveItem.Group;

                if (group != null)
                    return this.VisibleGroups[group.VisibleIndex + 1];

                return null;
            }
        }

        /// <summary>
        /// Mirror of NextActivateableGroup, moving toward index 0; returns null at the start or
        /// when nothing is active.
        /// </summary>
        private UltraExplorerBarGroup PreviousActivateableGroup
        {
            get
            {
                if (this.ActiveGroup != null)
                {
                    if (this.ActiveGroup.ActivateableIndex > 0)
                        return this.ActivateableGroups[this.ActiveGroup.ActivateableIndex - 1];

                    return null;
                }

                if (this.ActiveItem != null && this.ActiveItem.Group != null)
                {
                    // Walks VisibleGroups backward from the item's group to the nearest
                    // activateable group, returning null if none is found before index 0.
                    if (!this.ActiveItem.Group.IsActivateable)
                    {
                        // the group of the active item can't be activated, look for the previous one that can
                        for (int i = this.ActiveItem.Group.VisibleIndex - 1; i > -1; i--)
                        {
                            if (this.VisibleGroups[i].IsActivateable)
                                return this.VisibleGroups[i];
                        }

                        return null;
                    }

                    if (this.ActiveItem.Group.ActivateableIndex > 0)
                        return this.ActivateableGroups[this.ActiveItem.Group.ActivateableIndex - 1];
                }

                return null;
            }
        }

        /// <summary>
        /// Mirror of NextVisibleGroup; the active item's group is used when the active group is
        /// first or absent.
        /// </summary>
        private UltraExplorerBarGroup PreviousVisibleGroup
        {
            get
            {
                UltraExplorerBarGroup group = null;

                if (this.ActiveGroup != null && this.ActiveGroup.VisibleIndex > 0)
                    group = this.ActiveGroup;
                else if (this.ActiveItem != null && this.ActiveItem.Group != null && this.ActiveItem.Group.VisibleIndex > 0)
                    group = this.ActiveItem.Group;

                if (group != null)
                    return this.VisibleGroups[group.VisibleIndex - 1];

                return null;
            }
        }

        /// <summary>
        /// Counts every group in Groups, hidden ones included, whose resolved settings allow hiding
        /// in navigation.
        /// </summary>
        private int TotalGroupsThatAllowHiding
        {
            get
            {
                int count = 0;

                for (int i = 0; i < this.Groups.Count; i++)
                {
                    if (this.Groups[i].SettingsResolved.NavigationAllowHide)
                        count++;
                }

                return count;
            }
        }

        /// <summary>
        /// Created lazily on first access using settingsKey, so the key in effect at that moment is
        /// the one the settings object receives.
        /// </summary>
        private UltraExplorerBarApplicationSettings Settings
        {
            get
            {
                if (this.settings == null)
                    this.settings = new UltraExplorerBarApplicationSettings(this, this.settingsKey);

                return this.settings;
            }
        }

        #endregion Private Properties

        #region Private Methods

        /// <summary>
        /// Returns either an UltraExplorerBarItem or an UltraExplorerBarGroup, hence the object
        /// return type. With first set, groups and items are scanned from the top, and the result
        /// is the first one whose top edge is not above the group area. Otherwise the scan runs
        /// from the bottom and the result is the first one whose bottom edge is not below the group
        /// area. When includeDisabled is false, disabled groups and non-activateable items are
        /// skipped.
        /// </summary>
        private object GetFirstOrLastCurrentlyVisibleGroupOrItem(bool first, bool includeDisabled)
        {
            GroupArrayList visibleGroups = this.VisibleGroups;

            // without scrolling, simply take the first or last visible group
            if (!this.CurrentStyleSupportsScrollableGroups)
            {
                // Non-scrolling styles show every visible group, so the end of the list is the
                // answer and the rest of the scan is unnecessary.
                if (visibleGroups.Count > 0)
                    return visibleGroups[first ? 0 : visibleGroups.Count - 1];

                return null;
            }

            object result = null;
            GroupAreaUIElement groupAreaElement = this.ControlUIElement.GetDescendant(typeof(GroupAreaUIElement)) as GroupAreaUIElement;
            // Shared by both loops: +1 walks forward from index 0, -1 walks backward from Count -
            // 1.
            int step = first ? 1 : -1;

            for (int groupIndex = first ? 0 : visibleGroups.Count - 1; first ? groupIndex < visibleGroups.Count : groupIndex >= 0; groupIndex += step)
            {
                UltraExplorerBarGroup group = visibleGroups[groupIndex];

                if (!includeDisabled && !group.Enabled)
                    continue;

                // Groups with no UI element are not being drawn and cannot be partly in view, so
                // they are skipped.
                UIElement groupElement = UltraExplorerBarUtility.GetGroupUIElement(group);
                if (groupElement == null)
                    continue;

                ItemArrayList visibleItems = group.VisibleItems;

                for (int itemIndex = first ? 0 : visibleItems.Count - 1; first ? itemIndex < visibleItems.Count : itemIndex >= 0; itemIndex += step)
                {
                    UltraExplorerBarItem item = visibleItems[itemIndex];

                    if (!includeDisabled && !item.IsActivateable)
                        continue;

                    UIElement itemElement = item.UIElement;
                    if (itemElement == null)
                        continue;

                    // Only the edge facing the scan direction is tested. An item counts as showing
                    // once that edge is inside the group area, even if its other edge is clipped.
                    if (first ? itemElement.Rect.Top >= groupAreaElement.Rect.Top : itemElement.Rect.Bottom <= groupAreaElement.Rect.Bottom)
                    {
                        result = item;
                        break;
                    }
                }

                // no item found, try the header of the group
                if (result == null && group.SettingsResolved.HeaderVisible)
                {
                    // Within a group, items are tested before the header. The group itself is
                    // returned only when no qualifying item was found and the group has a header
                    // element whose matching edge lies within the group area.
                    if (groupAreaElement != null && groupElement.GetDescendant(typeof(UltraExplorerBarGroupHeaderUIElement)) != null)
                    {
                        if (first ? groupElement.Rect.Top >= groupAreaElement.Rect.Top : groupElement.Rect.Bottom <= groupAreaElement.Rect.Bottom)
                            result = group;
                    }
                }

                // Stops at the first group that yields a result; otherwise the scan moves on to
                // the next group in the chosen direction.
                if (result != null)
                    break;
            }

            return result;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Displays the Navigation Pane Options dialog.
        /// </summary>
        /// <exception cref="InvalidOperationException">Navigation Pane Options dialog is only supported by the <see cref="UltraExplorerBarStyle.OutlookNavigationPane">Navigation Pane</see> style.</exception>
        /// <remarks>
        /// <para class="body">The Navigation Pane Options dialog is not displayed if the <see cref="UltraExplorerBarEventIds.NavigationOptionsDialogDisplaying">BeforeNavigationOptionsDialogDisplaying</see> event is cancelled.</para>
        /// <para class="body">This method is only supported by the <see cref="UltraExplorerBarStyle.OutlookNavigationPane">Navigation Pane</see> style.</para>
        /// <para class="note"><b>Note:</b> It is possible to display the Navigation Pane Options dialog by the user by performing a Right-Click on a <b>Header</b> or a <b>Overflow Button</b> then selecting the <b>Options...</b> menu item from the <b>Context Menu</b> displayed.</para>
        /// </remarks>
        public void DisplayNavigationPaneOptionsDialog()
        {
            // Any style other than the navigation pane returns without showing a dialog.
            if (!this.IsOutlookNavigationPaneStyle)
                return;

            NavigationPaneOptionsDialog dlg = new NavigationPaneOptionsDialog(this);

            // give design time an opportunity to cancel configuration.
            bool cancel = false;
            // The dialog is created before the event fires so handlers receive it in the args; it
            // is disposed on both the cancel path and after ShowDialog returns.
            CancelableNavigationOptionsDialogDisplayingEventArgs args = new CancelableNavigationOptionsDialogDisplayingEventArgs(dlg, cancel);
            this.FireEvent(UltraExplorerBarEventIds.NavigationOptionsDialogDisplaying, args);

            // If we're cancelled, skip the OK/Cancel and return immediately
            if (args.Cancel)
            {
                dlg.Dispose();
                return;
            }

            // Shown modally with this control as owner, so the call blocks until the dialog
            // closes.
            dlg.ShowDialog(this);
            dlg.Dispose();
        }


        /// <summary>
        /// Thread-safe method. Ensures that the specified control handle is scrolled into view.
		/// </summary>
		public void EnsureActiveControlInView()
		{
			// Defaults to partial visibility: any overlap with the client area counts as in view.
			this.EnsureActiveControlInView(false);
		}

		/// <summary>
		/// Thread-safe method. Ensures that the specified control handle is scrolled into view.
		/// </summary>
		/// <param name="fullyInView">Whether the control needs to be fully in view.</param>
		public void EnsureActiveControlInView(bool fullyInView)
		{
			// thread-safe
			if (this.IsHandleCreated)
			{
                // BeginInvoke queues the work on the control's UI thread and returns at once, so
                // the scrolling happens later. Before the handle exists nothing is queued at all.
                EnsureActiveControlInViewHandler del = new EnsureActiveControlInViewHandler(this.EnsureActiveControlInViewAsync);
				this.BeginInvoke(del, new object[]{fullyInView});
			}//end if
		}//end EnsureActiveControlInView

		/// <summary>
		/// Runs in two phases. The first scrolls the group holding the active control into view
		/// using virtual coordinates. The second scrolls by the control's own bounds, remeasuring
		/// after each scroll. Each phase changes ScrollPosition only when its check finds the
		/// target out of view.
		/// </summary>
		private void EnsureActiveControlInViewAsync(bool fullyInView)
		{
			// verify active control
			if (this.ActiveControlInfo.ActiveControl == null)
				return;

			// if we're being disposed, or the handle isn't created yet,
			// or the control is being designed at design-time, or the
			// ui element isn't created yet, don't do anything
			//
			if (this.IsDisposed || !this.Created || IsDesignMode || this.UIElement == null)
				return;

			// Only attempt this for styles that support scrolling
			if (!this.CurrentStyleSupportsScrollableGroups)
				return;

			// GetVisibleResolved(true) is used instead of a plain visibility check, as the
			// existing comment explains, so that scrolled mode is kept while this runs.
			UltraExplorerBarGroup containingGroup = this.ActiveControlInfo.GroupContainingActiveControl;

			// ensure that the containg group is in view and enabled and expanded and visible
			// Use the resolved method directly to avoid incorrectly switching us off of scrolled
			// mode since it is in this mode where we need to do scrolling
			if (containingGroup == null || !containingGroup.IsControlContainer || !containingGroup.GetVisibleResolved(true)
				|| !containingGroup.EnabledResolved || !containingGroup.ExpandedResolved)
				return;

			// Make sure the container control is displayed
			if (!containingGroup.Container.Visible)
                containingGroup.SetContainerControlVisibleStatus(true);

			// The first phase is skipped when the group is already in view, but the second phase
			// still runs.
			if (!containingGroup.IsInView)
			{
				// ensure that the containg group is in view and enabled and expanded and visible
				Rectangle visibleRect = this.UIElement.RectInsideBorders;

				Rectangle groupsRect = new Rectangle(0, 0, 0, 0); 
				Rectangle containingGroupRect = new Rectangle(0, 0, 0, 0); 

				// Shifting the client rectangle by ScrollPosition puts it in the same virtual
				// coordinate space as the group's VirtualRect.
				visibleRect.Offset(0, this.ScrollPosition);

				GroupAreaUIElement groupAreaElement = this.UIElement.GetDescendant(typeof(GroupAreaUIElement)) as GroupAreaUIElement;
				if (groupAreaElement == null)
					return;
				
				groupsRect = groupAreaElement.RectInsideBorders;

				// The group rectangle is offset by the group area's top, which is itself shifted
				// by the top margin. This places the group's virtual rectangle relative to the
				// scrolled content.
				groupsRect.Offset(0, this.MarginsResolved.Top);

				containingGroupRect = containingGroup.VirtualRect;
				containingGroupRect.Offset(0, groupsRect.Top);

				int adjust = 0;

				// group is higher than visible area
				if (containingGroupRect.Bottom < visibleRect.Top)
				{
					// Negative result scrolls up. Example: a group bottom of 50 with a visible top
					// of 200 gives 50 - 200 - 1 = -151.
					adjust = containingGroupRect.Bottom - visibleRect.Top - 1;
				}//end if
				// group is lower than visible area
				else if (containingGroupRect.Top > visibleRect.Bottom)
				{
					// Scrolls down far enough to also expose the header. Example: a group top of
					// 900, visible bottom of 600 and header height of 20 give 900 - 600 + 20 + 1 =
					// 321.
					adjust = containingGroupRect.Top - visibleRect.Bottom + containingGroup.HeaderHeight + 1;
				}//end if

				if (adjust != 0)
				{
					// Scrollbar metrics are reset before every ScrollPosition change in this
					// method.
					this.ResetScrollbarMetrics();
					this.ScrollPosition += adjust;
				}//end if
			}//end if

			// now, ensure that the active item is in view
			Rectangle activeCtrlRect = UltraExplorerBarUtility.GetControlBounds(this, this.ActiveControlInfo.ActiveControl);

			// An empty rectangle means the control's bounds could not be resolved, so no further
			// scrolling is attempted.
			if (activeCtrlRect == Rectangle.Empty)
				return;

			Rectangle containerRect = this.UIElement.RectInsideBorders;

			// Full mode needs the control entirely inside the client area; otherwise any overlap
			// is enough to leave the scroll position alone.
			if (fullyInView)
			{
				// control is already in view, return
				if (containerRect.Contains(activeCtrlRect))
					return;
			}
			else
			{
				// control is already in view, return
				if (containerRect.IntersectsWith(activeCtrlRect))
					return;
			}//end else

			// At most two scroll attempts; bounds are remeasured after the first so the second
			// works from the real post-scroll position.
			for (int i = 0; i < 2; i++)
			{
				// control is higher than view area
                int adjust = 0;
				if (activeCtrlRect.Top < containerRect.Top)
				{
					// Scrolls up with a 4-pixel gap. Example: a control top of -30 with a
					// container top of 0 gives -34.
					adjust = activeCtrlRect.Top - containerRect.Top - 4;
				}
				else // control is lower than view area
				{
					adjust = activeCtrlRect.Bottom - containerRect.Bottom + 4;

					// A control taller than the view is aligned by its top rather than its bottom.
					// Example: a control spanning 200 to 500 (height 300) in a 150 to 400 view
					// (height 250) gives 500 - 400 + 4 = 104, less 50, for 54. That leaves its top
					// 4 pixels above the view's top.
					if (activeCtrlRect.Height > containerRect.Height)
						adjust -= activeCtrlRect.Height - containerRect.Height;
				}//end else

				if (adjust != 0)
				{
					// Records whether the control was wholly outside the view before this scroll.
					bool already = !(containerRect.IntersectsWith(activeCtrlRect));

					this.ResetScrollbarMetrics();
					this.ScrollPosition += adjust;

                    activeCtrlRect = UltraExplorerBarUtility.GetControlBounds(this, this.ActiveControlInfo.ActiveControl);

					// Stops after one scroll unless full visibility was requested or the control
					// started wholly outside the view. It also stops once the remeasured bounds
					// lie fully inside the container.
					if (!(fullyInView || already) || containerRect.Contains(activeCtrlRect))
						break;
				}//end if
				else
					break;
			}//end for
		}//end EnsureActiveControlInViewAsync

        /// <summary>
        /// Returns the <see cref="UltraExplorerBarItem"/> from the <see cref="UltraExplorerBarGroupsCollection"/> based on the specified 'key' (see <see cref="UltraExplorerBarItem.Key"/> property for more information about keyed items).
        /// </summary>
        /// <param name="key">Key to search each <see cref="UltraExplorerBarGroup"/>'s items collection.</param>
        /// <returns>Return the <see cref="UltraExplorerBarItem"/> or null if nothing found.</returns>
        public UltraExplorerBarItem GetItemByKey(string key)
        {
            // Searches groups in collection order and each group's items in order, returning the
            // first match. The comparison is ordinal and case-sensitive, and a null key matches
            // items whose Key is null.
            foreach (UltraExplorerBarGroup group in this.Groups)
            {
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (item.Key == key)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an array of <see cref="UltraExplorerBarItem"/>'s from the <see cref="UltraExplorerBarGroupsCollection"/> based on the specified 'key' (see <see cref="UltraExplorerBarItem.Key"/> property for more information about keyed items).
        /// </summary>
        /// <param name="key">Key to search each <see cref="UltraExplorerBarGroup"/>'s items collection.</param>
        /// <returns>Return an array of <see cref="UltraExplorerBarItem"/>. If no <see cref="UltraExplorerBarItem"/>'s are found return null.</returns>
        public UltraExplorerBarItem[] GetItemsByKey(string key)
        {
            // The capacity of five per group is only a starting size; TrimToSize below drops the
            // unused slots.
            ArrayList al = new ArrayList(this.Groups.Count * 5);

            foreach (UltraExplorerBarGroup group in this.Groups)
            {
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (item.Key == key)
                        al.Add(item);
                }
            }

            // Returns null rather than an empty array when nothing matches, so callers must check
            // for null.
            if (al.Count > 0)
            {
                al.TrimToSize();
                return (UltraExplorerBarItem[])al.ToArray(typeof(UltraExplorerBarItem));
            }
            else
                return null;
        }

        /// <summary>
        /// Calculates the height of the logical control.
		/// </summary>
		/// <returns>Returns the size of the logical control, given the active style.</returns>
		public int GetLogicalControlHeight()
		{
			// The current Height is the starting value; only the expandable-group branch replaces
			// it outright.
			int height = this.Height;

			if (this.CurrentStyleSupportsExpandableGroups)
			{
				if (this.HasPainted)
				{
					// The logical height is the scrollable height of the visible groups plus the
					// top and bottom margins.
					height = this.VisibleGroupsManager.ScrollHeight
						+ this.MarginsResolved.Top
						+ this.MarginsResolved.Bottom;
				}//end if
				else
				{
					// temporarily set it to true to determine the size, and then toggle it off
					hasPainted = true;

					// The hasPainted field is set to true just for this calculation and cleared
					// afterwards, so the scroll height can be read before the first paint without
					// leaving the control marked as painted.
					height = this.VisibleGroupsManager.ScrollHeight
						+ this.MarginsResolved.Top
						+ this.MarginsResolved.Bottom;

					hasPainted = false;
				}//end else

				// Adds border allowance per view style: the first three styles checked add 4
				// pixels and the last adds 2. Other styles add nothing.
				if (this.IsViewStyleVisualStudio2005 || this.IsViewStyleOffice2000 || this.IsViewStyleOffice2003)
					height += 4;
				else if (this.IsViewStyleXP)
					height += 2;
			}//end if
			else
			{
				// in this style, the selected group takes space
				height = this.Height
					- this.SelectedGroup.ItemAreaHeight
					+ this.SelectedGroup.ItemAreaScrollHeight;

				// borders
				if (this.SelectedGroup.SettingsResolved.Style == GroupStyle.SmallImages || 
					this.SelectedGroup.SettingsResolved.Style == GroupStyle.LargeImages)
					height++;
			}//end else

			// Example for the non-expandable branch: Height 400, an item area of 200 and item-area
			// scroll height of 350 give 400 - 200 + 350 = 550. An image-style group then adds 1
			// for a total of 551.
			return height;
		}//end GetLogicalControlHeight

        
		/// <summary>
		/// Returns the <see cref="UltraExplorerBarGroup"/> at the specified position or null if nothing is at the specified position.
		/// </summary>
		/// <param name="x">Horizontal co-ordinate.</param>
		/// <param name="y">Vertical co-ordinate.</param>
		/// <returns>Returns <see cref="UltraExplorerBarGroup"/> or null.</returns>
		public UltraExplorerBarGroup GroupFromPoint(int x, int y)
		{
			return this.GroupFromPoint(new Point(x, y));
		}//end GroupFromPoint

		/// <summary>
		/// Returns the <see cref="UltraExplorerBarGroup"/> at the specified position or null if nothing is at the specified position.
		/// </summary>
		/// <param name="point">Point to test.</param>
		/// <returns>Returns <see cref="UltraExplorerBarGroup"/> or null.</returns>
		public UltraExplorerBarGroup GroupFromPoint(Point point)
		{
			// Returns null before the UI element exists, or when the point lies outside the
			// control's element rectangle.
			if (this.UIElement == null)
				return null;

			if (this.UIElement.Rect.Contains(point) == false)
				return null;

			GroupAreaUIElement groupAreaElem = this.UIElement.GetDescendant(typeof(GroupAreaUIElement)) as GroupAreaUIElement;

			if (groupAreaElem == null)
				return null;

			// Normal case: a group element lies directly under the point.
			GroupUIElement elem = groupAreaElem.GetGroupUIElementAtPoint(point);

            // Support for Navigation Pane Style
            if (elem == null)
            {
                // In the navigation pane style the point may fall on a child element rather than a
                // group element. The method then walks up from the deepest hit element to a
                // containing group element, or else to an overflow button that names a group.
                if (this.style == UltraExplorerBarStyle.OutlookNavigationPane)
                {
                    UIElement remPointElement = groupAreaElem.ElementFromPoint(point);

                    if (remPointElement != null)
                    {
                        GroupUIElement renderElement = (GroupUIElement)remPointElement.GetAncestor(typeof(GroupUIElement));

                        if (renderElement != null)
                            return renderElement.Group;
                        else
                        {
                            // test FOB
                            NavigationOverflowButtonUIElement fob = (NavigationOverflowButtonUIElement)remPointElement.GetAncestor(typeof(NavigationOverflowButtonUIElement));

                            if (fob != null)
                                return fob.Group;
                        }
                    }
                }

                // All other styles, or a navigation-pane point with no group or overflow-button
                // ancestor, yield null.
                return null;
            }

			return elem.Group;
		}//end GroupFromPoint

		/// <summary>
		/// Returns the <see cref="UltraExplorerBarItem"/> at the specified position or null if nothing is at the specified position.
		/// </summary>
		/// <param name="x">Horizontal co-ordinate.</param>
		/// <param name="y">Vertical co-ordinate.</param>
		/// <returns>Returns <see cref="UltraExplorerBarItem"/> or null.</returns>
		public UltraExplorerBarItem ItemFromPoint(int x, int y)
		{
			return this.ItemFromPoint(new Point(x, y));
		}//end ItemFromPoint

		/// <summary>
		/// Returns the <see cref="UltraExplorerBarItem"/> at the specified position or null if nothing is at the specified position.
		/// </summary>
		/// <param name="point">Point to test.</param>
		/// <returns>Returns <see cref="UltraExplorerBarItem"/> or null.</returns>
		public UltraExplorerBarItem ItemFromPoint(Point point)
		{
			if (this.UIElement == null)
				return null;

			// Finds the deepest element under the point, then asks it for an UltraExplorerBarItem
			// context; points over non-item areas return null.
			UIElement remPointElement = this.UIElement.ElementFromPoint(point);

			if (remPointElement == null)
				return null;

			return remPointElement.GetContext(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;
		}//end ItemFromPoint


		/// <summary>
		/// Deserializes the UltraExplorerBar from the specified stream using the BinaryFormatter class.
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		/// <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(string)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.Stream)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.TextReader)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.Xml.XmlReader)"/>(System.IO.Stream)
		/// <seealso cref="UltraExplorerBarGroupsCollection.SaveLayoutToBinary(System.IO.Stream)"/><seealso cref="UltraExplorerBarGroupsCollection.LoadLayoutFromBinary(System.IO.Stream)"/>
		public void LoadFromBinary(System.IO.Stream stream)
		{
			// The true flag selects the binary path in LoadHelper; the XML overloads pass false.
			LoadHelper(stream, true);
		}		

		/// <summary>
		/// Deserializes the UltraExplorerBar from the specified stream using the BinaryFormatter class.
		/// </summary>
		/// <param name="filename">The file to read from.</param>
		/// <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(string)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.Stream)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.TextReader)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.Xml.XmlReader)"/>(string)
		/// <seealso cref="UltraExplorerBarGroupsCollection.SaveLayoutToBinary(System.IO.Stream)"/><seealso cref="UltraExplorerBarGroupsCollection.LoadLayoutFromBinary(System.IO.Stream)"/>
		public void LoadFromBinary(string filename)
		{
			// Opened read-only; an existing file is required, because FileMode.Open throws if it
			// is absent.
			System.IO.FileStream fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				LoadHelper(fileStream, true);
			}
			finally
			{
				// The stream is closed in finally so the file handle is released even when loading
				// throws.
				fileStream.Close();
			}
		}

		/// <summary>
		/// Deserializes the UltraExplorerBar from the specified stream using the XmlSerializer class.
		/// </summary>
		/// <param name="stream">The stream to be read from.</param>
		/// <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(string)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.Stream)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.TextReader)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.Xml.XmlReader)"/>(System.IO.Stream)
			/// <seealso cref="UltraExplorerBarGroupsCollection.LoadLayoutFromXml(System.Xml.XmlReader)"/>
		public void LoadFromXml(System.IO.Stream stream)
		{
			// The false flag sends the stream through LoadHelper's XML path.
			LoadHelper(stream, false);
		}

		/// <summary>
		/// Deserializes the UltraExplorerBar from the specified stream using the XmlSerializer class.
		/// </summary>
		/// <param name="filename">The file to be read from.</param>
		/// <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(string)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.Stream)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.IO.TextReader)"/> <seealso cref="UltraExplorerBarGroupsCollection.ReadXml(System.Xml.XmlReader)"/>(string)
		/// <seealso cref="UltraExplorerBarGroupsCollection.LoadLayoutFromXml(System.Xml.XmlReader)"/>
		public void LoadFromXml(string filename)
		{
			// Same open-and-close pattern as the binary file overload, but routed to the XML path.
			System.IO.FileStream fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				LoadHelper(fileStream, false);
			}
			finally
			{
				fileStream.Close();
			}
		}

		/// <summary>
		/// Takes the item with the focus and performs the specified action.
		/// </summary>
		/// <param name="actionCode">An enumerated value expressing the action to be performed.</param>
		/// <seealso cref="UltraExplorerBarAction"/>
		/// <returns>True if the action performed successfully, false if it failed.</returns>
		public virtual bool PerformAction(UltraExplorerBarAction actionCode)
		{
			// We should pass KeyActionSource.Method and not KeyActionSource.Key because we shouldn't try to 
			// automatically select and activate the control we invoked the action on.
			return this.PerformKeyAction(actionCode, false, false);

		}//end PerformAction
		#endregion 

	}//end UltraExplorerBar
	#endregion 

}//end Infragistics.Win.UltraWinExplorerBar
