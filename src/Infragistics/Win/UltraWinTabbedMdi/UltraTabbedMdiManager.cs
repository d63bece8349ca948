/*
 * Private layout and bookkeeping helpers of the tabbed MDI manager. They share out pixel extents
 * among nested tab groups and check those extents against the space available. They also map forms
 * to tabs, keep splitter settings and border mitring current, build the tab context menu and turn
 * MDI client redraw on and off. A counter, suspendLayoutRequests, is shared by SuspendLayout and
 * ResumeLayout. Extent and reset work runs between that pair, so PositionAndSizeTabGroups runs at
 * most once, when the outermost ResumeLayout(true) brings the counter back to zero.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
	#region UltraTabbedMdiManager Class

	public partial class UltraTabbedMdiManager : UltraComponentControlManagerBase, IUltraLicensedComponent, IImageListProvider, ISupportInitialize, ITabbedMdiManager, IPersistComponentSettings
	{
		#region Methods

		#region Private Methods

		#region InitializeTabGroupExtentsHelper

		/// <summary>
		/// Works out new extents for one level of tab groups and records only the changed ones in
		/// tabGroupExtentList, then recurses into groups that have children. The sizableExtent is
		/// shared out along this level, while commonExtent is the cross dimension that children
		/// inherit.
		/// </summary>
		private void InitializeTabGroupExtentsHelper(TabGroupExtentInfoCollection tabGroupExtentList, MdiTabGroupsCollection tabGroups, int sizableExtent, int commonExtent)
		{
			int count = tabGroups.Count;

			// Each group's weight is its extent plus one, so groups whose current extent is zero
			// still get a share in the proportional split below.
			int[] initialExtentsWithSplitters = new int[count];
			int initialExtentsSumWithSplitters = 0;
			int minimizedGroupsCount = 0;
			int minimizedGroupsWithSplittersCount = 0;
			int initialExtentsSum = 0;

			#region Determine whether any tab groups are minimized

			for (int i = 0; i < count; i++)
			{
				if (tabGroups[i].IsMinimized)
				{
					minimizedGroupsCount++;
					
					if (this.TabGroupManager.NeedsSplitter(tabGroups[i]))
						minimizedGroupsWithSplittersCount++;
				}

				initialExtentsWithSplitters[i] = tabGroups[i].Extent + 1;
				initialExtentsSumWithSplitters += initialExtentsWithSplitters[i];
				initialExtentsSum += tabGroups[i].Extent;
			}

			#endregion // Determine whether any tab groups are minimized

			int availableExtent = sizableExtent;

			// When the current extents already add up to the space available, this level is left
			// as is, but nested groups are still visited by the loop below.
			if (initialExtentsSum != availableExtent)
			{
				int remainingExtent = availableExtent;

				int[] tabGroupExtents = new int[count];

				// With some groups minimized, a minimized group gets SplitterWidth if it needs a
				// splitter and 0 otherwise. The non-minimized groups split the rest equally, and
				// integer division drops any remainder.
				if (minimizedGroupsCount > 0 &&
					minimizedGroupsCount < tabGroups.Count)
				{
					int availableExtentWithoutSplitters = remainingExtent - minimizedGroupsWithSplittersCount * this.SplitterWidth;
					int nonminimizedCount = tabGroups.Count - minimizedGroupsCount;

					for (int i = 0; i < count; i++)
					{
						if (tabGroups[i].IsMinimized)
							tabGroupExtents[i] = minimizedGroupsWithSplittersCount != 0 && this.TabGroupManager.NeedsSplitter(tabGroups[i]) ? this.SplitterWidth : 0;
						else
							tabGroupExtents[i] = availableExtentWithoutSplitters / nonminimizedCount;
					}
				}
				else if (minimizedGroupsCount > 0 && minimizedGroupsCount == tabGroups.Count)
				{
					// The freshly allocated array already holds zeros, so when every group is
					// minimized every group is given extent 0.
					tabGroupExtents.Initialize();
				}
				else
				{
					for (int i = 0; i < count; i++)
					{
						int extent;

						if (initialExtentsSumWithSplitters == 0)
							extent = 0;
						else
						{
							// Proportional split with decimal math and Math.Round, which rounds
							// midpoints to even. Example: extents 100, 200 and 300 give weights
							// 101, 201 and 301, which sum to 603. With 1200 available, the shares
							// are round(200.99)=201, round(400.0)=400 and round(599.005)=599, for
							// a total of exactly 1200.
							extent = (int)Math.Round(((decimal)initialExtentsWithSplitters[i] / (decimal)initialExtentsSumWithSplitters) * (decimal)availableExtent);

							// Clamping the last group keeps the total from going past
							// sizableExtent when earlier roundings came out high.
							if (i == count - 1 && extent > remainingExtent)
								extent = remainingExtent;
						}

						tabGroupExtents[i] = extent;
						remainingExtent -= extent;
					}

					// Leftover pixels from rounding down are spread evenly, and the last group
					// takes whatever remains. Example: 5 left over across 3 groups adds 1, 1 and
					// 3.
					if (remainingExtent > 0)
					{
						int extraPixelsPerGroup = remainingExtent / count;

						for (int i = 0; i < count; i++)
						{
							int extraPixels;
							if (i == count - 1)
								extraPixels = remainingExtent;
							else
								extraPixels = extraPixelsPerGroup;

							tabGroupExtents[i] += extraPixels;
							remainingExtent -= extraPixels;
						}
					}
				}

				// Only extents that differ from a group's current Extent are added, so the list
				// holds just the changes.
				for (int i = 0; i < tabGroupExtents.Length; i++)
				{
					if (tabGroupExtents[i] != tabGroups[i].Extent)
					{
						tabGroupExtentList.Add(tabGroups[i], tabGroupExtents[i]);
					}
				}
			}

			foreach (MdiTabGroup tabGroup in tabGroups)
			{
				if (tabGroup.HasTabGroups)
				{
					TabGroupExtentInfo tabGroupExtentInfo = tabGroupExtentList[tabGroup];

					// Uses the extent just computed for this group if one was recorded; otherwise
					// it uses the group's existing Extent.
					int tabGroupExtent = tabGroupExtentInfo != null ? tabGroupExtentInfo.NewExtent : tabGroup.Extent;

					if (this.TabGroupManager.NeedsSplitter(tabGroup))
						tabGroupExtent -= this.SplitterWidth;

					// The dimensions swap at each level: the children share out this level's cross
					// dimension, and this group's extent, less its splitter, becomes their cross
					// dimension.
					int childSizableExtent = commonExtent;

					this.InitializeTabGroupExtentsHelper(tabGroupExtentList, tabGroup.TabGroups, childSizableExtent, tabGroupExtent);
				}
			}
		}

		#endregion //InitializeTabGroupsExtentsHelper

		#region VerifyTabGroupExtents

		/// <summary>
		/// Re-initializes extents only when the stored ones no longer match the space available.
		/// ResumeLayout(false) means this call never repositions the controls itself.
		/// </summary>
		private void VerifyTabGroupExtents()
		{
			if (this.AreTabGroupExtentsAllocated())
				return;

			this.SuspendLayout();
			try
			{
				this.InitializeTabGroupExtents(false);
			}
			finally
			{
				this.ResumeLayout(false);
			}
		}
		#endregion //VerifyTabGroupExtents

		#region AreTabGroupExtentsAllocated

		private bool AreTabGroupExtentsAllocated()
		{
			return this.AreTabGroupExtentsAllocatedHelper(this.TabGroups, this.AvailableMdiClientExtent);
		}

		/// <summary>
		/// Depth-first check that each level's extents add up exactly to the extent available to
		/// it. It returns false at the first level that does not match. An empty collection sums to
		/// 0, so it passes only when availableExtent is 0.
		/// </summary>
		private bool AreTabGroupExtentsAllocatedHelper(MdiTabGroupsCollection tabGroups, int availableExtent)
		{
			// sum the extents of all the tab groups

			int totalExtent = 0;

			foreach ( MdiTabGroup tabGroup in tabGroups )
				totalExtent += tabGroup.Extent;

			// the extents don't correspond so intialized them

			if ( availableExtent != totalExtent )
				return false;

			// recursively check all tab groups

			foreach ( MdiTabGroup tabGroup in tabGroups )
			{
				if ( tabGroup.HasTabGroups &&
					this.AreTabGroupExtentsAllocatedHelper(
					tabGroup.TabGroups,	this.CalculateSizableExtent(tabGroup)) == false )
				{
					return false;
				}
			}

			return true;
		}

		#endregion // AreTabGroupExtentsAllocated

		#region CalculateTabGroupRowsColsHelper

		/// <summary>
		/// A null tabGroup stands for the root collection. A leaf counts as 1. Children whose
		/// ParentOrientation equals the requested orientation are added together, and the others
		/// contribute their maximum. Example: two leaves laid out along the orientation give 2, and
		/// across it give 1. An empty root gives 0.
		/// </summary>
		private int CalculateTabGroupRowsColsHelper(MdiTabGroup tabGroup, System.Windows.Forms.Orientation orientation)
		{
			if (tabGroup != null && !tabGroup.HasTabGroups)
			{
				// since we've only got one tab group at this point, return 1 right away
				return 1;
			}

			MdiTabGroupsCollection tabGroups = tabGroup == null ? this.TabGroups : tabGroup.TabGroups;

			// add up the widths/heights of the two adjacent groups or return the maximum
			// if the orientations are different
			int tabGroupRowsCols = 0;
			foreach (MdiTabGroup tg in tabGroups)
			{
				if (tg.ParentOrientation == orientation)
				{
					tabGroupRowsCols += this.CalculateTabGroupRowsColsHelper(tg, orientation);
				}
				else
				{
					tabGroupRowsCols = Math.Max(
						tabGroupRowsCols,
						this.CalculateTabGroupRowsColsHelper(tg, orientation)
					);
				}
			}

			return tabGroupRowsCols;
		}

		#endregion //CalculateTabGroupRowsCols

		#region RefreshMaximizedTabGroupExtents

		private void RefreshMaximizedTabGroupExtents()
		{
			// Does nothing unless a group is maximized and the manager is not initializing.
			if (this.MaximizedTabGroup != null && this.IsInitializing == false)
			{
				this.SuspendLayout();

				try
				{
					// since we're re-initializing the extents, we don't care about the last extent that
					// was set, so clear it all
					foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(false))
						tabGroup.InitializeExtent(-1);

					this.DirtyTabGroups(TabbedMdiPropertyIds.Extent);
					this.InitializeTabGroupExtents(false, true);
				}
				finally
				{
					// Passing true lets the outermost resume reposition the groups with the fresh
					// extents.
					this.ResumeLayout(true);
				}
			}
		}
		#endregion //RefreshMaximizedTabGroupExtents

		#region CreateMdiTabs

		/// <summary>
		/// Makes two passes over the collection: the first counts the Form instances to size the
		/// array, and the second creates a tab for each one. Other objects are skipped. It returns
		/// null, not an empty array, for null or empty input or when no item is a Form.
		/// </summary>
		private MdiTab[] CreateMdiTabs(System.Collections.ICollection forms)
		{
			if (forms == null || forms.Count == 0)
				return null;

			// determine the total number of MDI child forms
			int numForms = 0;
			foreach (object form in forms)
			{
				if (form is System.Windows.Forms.Form)
					numForms++;
			}

			if (numForms == 0)
				return null;

			// allocate the mditabs array
			MdiTab[] childArray = new MdiTab[numForms];

			// populate the array
			numForms = 0;
			foreach (object form in forms)
			{
				if (form is System.Windows.Forms.Form)
				{
					childArray[numForms] = this.CreateMdiTab(form as System.Windows.Forms.Form);
					numForms++;
				}
			}

			// return the array
			return childArray;
		}
		#endregion //CreateMdiTabs

		#region GetBaseFont

		/// <summary>
		/// Looks for a font in this order: the group's tab group control, then the MDI parent, then
		/// the MDI client, and finally Control.DefaultFont, which also triggers a debug assertion.
		/// </summary>
		private System.Drawing.Font GetBaseFont(MdiTabGroup tabGroup)
		{
			MdiTabGroupControl tabGroupControl = this.TabGroupControls[tabGroup] as MdiTabGroupControl;

			if (tabGroupControl != null)
				return tabGroupControl.Font;

			if (this.MdiParent != null)
				return this.MdiParent.Font;

			if (this.mdiClient != null)
				return this.mdiClient.Font;

			Debug.Assert(false, "Object reference not set...");
			return System.Windows.Forms.Control.DefaultFont;
		}
		#endregion //GetBaseFont

		#region InitializeMdiTabFormsHelper

		/// <summary>
		/// Wraps the helper in a layout suspension, and the resume does not reposition the
		/// controls.
		/// </summary>
		private void InitializeMdiTabForms(bool restore)
		{
			try
			{
				this.SuspendLayout();

				this.InitializeMdiTabFormsHelper(restore);
			}
			finally
			{
				this.ResumeLayout(false);
			}

		}
		/// <summary>
		/// When restoring, each tab in the groups and in HiddenTabs gets its form settings
		/// restored, with redraw turned off around the work. Otherwise each of those tabs has its
		/// form settings initialized.
		/// </summary>
		private void InitializeMdiTabFormsHelper(bool restore)
		{
			if (restore)
			{
				// make sure painting is off while we restore the tabs/tabgroups
				this.SetRedraw(false);

				// restore tabs in tab groups - nested group collections are filtered out by the enumerator
				foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(true))
				{
					foreach (MdiTab tab in tabGroup.Tabs)
					{
						// A custom tab has IsMdiTab cleared before its form settings are restored.
						if (tab.IsCustomTab)
							tab.CustomMdiTab.IsMdiTab = false;

						tab.RestoreTabFormSettings();
					}
				}

				// restore hidden tabs as well
				foreach (MdiTab tab in this.HiddenTabs)
				{
					if (tab.IsCustomTab)
						tab.CustomMdiTab.IsMdiTab = false;

					tab.RestoreTabFormSettings();
				}

				// turn painting back on
				this.SetRedraw(true);

				return;
			}

			foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(true))
			{
				foreach (MdiTab tab in tabGroup.Tabs)
					this.InitializeTabFormSettings(tab);
			}

			foreach (MdiTab tab in this.HiddenTabs)
				this.InitializeTabFormSettings(tab);
		}
		#endregion //InitializeMdiTabFormsHelper

		#region SynchronizeSplitterProperties

		/// <summary>
		/// For each splitter it pushes the resolved border style, the group's ParentOrientation and
		/// the appearance callback that matches that orientation. Splitters are disabled while any
		/// tab group is maximized, so users cannot resize while maximized.
		/// </summary>
		private void SynchronizeSplitterProperties()
		{
			// Don't synchronize splitter properties while the control is initializing or disabled
			if (this.IsInitializing || this.Enabled == false)
				return;

			foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(false))
			{
				SplitterBarControl splitter = this.SplitterControls[tabGroup] as SplitterBarControl;

				if (splitter != null)
				{
					splitter.BorderStyle = this.SplitterBorderStyleResolved;
					splitter.Orientation = tabGroup.ParentOrientation;
					splitter.ResolveAppearanceCallback = splitter.Orientation == System.Windows.Forms.Orientation.Vertical ? this.SplitterAppearanceCallbackVert : this.SplitterAppearanceCallbackHorz;
					splitter.Enabled = this.MaximizedTabGroup == null;
				}
			}
		}
		#endregion //SynchronizeSplitterProperties

		#region TabGroupFromPosition

		/// <summary>
		/// Returns null when the manager has no tab groups or for any position not handled here.
		/// The result is taken from the group's own parent collection.
		/// </summary>
		private MdiTabGroup TabGroupFromPosition(MdiTabGroup tabGroup, MdiTabGroupPosition relativePosition)
		{
			MdiTabGroup tabGroupFromPosition = null;

			if (this.HasTabGroups)
			{
				switch (relativePosition)
				{
					case MdiTabGroupPosition.First:
						tabGroupFromPosition = tabGroup.ParentCollection[0];
						break;
					case MdiTabGroupPosition.Last:
						tabGroupFromPosition = tabGroup.ParentCollection[tabGroup.ParentCollection.Count - 1];
						break;
					case MdiTabGroupPosition.Next:
					case MdiTabGroupPosition.Previous:

						int currentIndex = 0;
						if (tabGroup != null)
							currentIndex = tabGroup.Index;

						// Next and Previous are clamped to the collection bounds, so asking for
						// Previous from the first group, or Next from the last, returns the group
						// itself. AddSplitterIntersection relies on this to detect that there is
						// no previous sibling.
						int index = relativePosition == MdiTabGroupPosition.Next ? currentIndex + 1 : currentIndex - 1;

                        if (index < 0)
							index = 0;
						else if (index > tabGroup.ParentCollection.Count - 1)
							index = tabGroup.ParentCollection.Count - 1;

						tabGroupFromPosition = tabGroup.ParentCollection[index];
						break;
				}
			}

			return tabGroupFromPosition;
		}
		#endregion //TabGroupFromPosition

		#region GetTabFromForm

		/// <summary>
		/// Looks up the tab for a form and can also fix up its state. The form settings are
		/// initialized if that has not been done yet. Group membership is brought in line with the
		/// form's visibility. When no tab exists and createIfNull is set, a tab may be created.
		/// </summary>
		private MdiTab GetTabFromForm(System.Windows.Forms.Form form, bool verifyFormIsInitialized, bool verifyTabGroup, bool createIfNull)
		{
			MdiTab tab = this.GetTabFromForm(form);

			if (tab != null)
			{
				if (verifyFormIsInitialized && tab.IsFormInitialized == false)
				{
					this.InitializeTabFormSettings(tab);
				}

				// Group membership is left alone while an InitializeTab event is in progress.
				bool eventInProgress = this.EventManager.InProgress(TabbedMdiEventIds.InitializeTab);

				if (verifyTabGroup && eventInProgress == false)
				{
					// A visible form with no group is added to a group, and a hidden form that
					// still has a group is removed from it.
					if (tab.IsFormVisible && tab.TabGroup == null)
					{
						this.AddTabToTabGroup(tab);
					}
					else if (tab.IsFormVisible == false && tab.TabGroup != null)
					{
						this.RemoveTabFromTabGroup(tab);
					}
				}
			}
			else if (createIfNull)
			{
				// A tab is created only for a live MDI child of this manager's parent, and never
				// while tabs or groups are being restored. The newly created tab, if any, is
				// returned.
				if ( this.MdiParent != null && this.IsRestoringTabs == false &&
					 this.restoringTabGroup == false && form != null && form.IsMdiChild &&
					Utilities.GetMdiParent( form ) == this.MdiParent &&
					 false == form.IsDisposed && false == form.Disposing && false == IsDisposing)
				{
					// CreateTabsForForms returns nothing to this caller, so the tab is looked up
					// again. It can still be null if no tab was created.
					CreateTabsForForms(new System.Windows.Forms.Form[] { form });
					tab = this.GetTabFromForm(form);
				}
			}

			return tab;
		}

		/// <summary>
		/// Linear search, by reference, of the tabs in the groups first and then of HiddenTabs. It
		/// returns null when no tab owns the form.
		/// </summary>
		private MdiTab GetTabFromForm(System.Windows.Forms.Form form)
		{
			foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(true))
			{
				foreach (MdiTab tab in tabGroup.Tabs)
				{
					if (tab.Form == form)
						return tab;
				}
			}

			foreach (MdiTab tab in this.HiddenTabs)
			{
				if (tab.Form == form)
					return tab;
			}

			return null;
		}
		#endregion //GetTabFromForm

		#region CacheLastActiveTabGroup

		/// <summary>
		/// Tracks the group of the active tab in lastActiveTabGroup. When there is no active tab,
		/// the cached group is dropped only once it has no Manager or its Index is negative.
		/// </summary>
		private void CacheLastActiveTabGroup()
		{
			MdiTab tab = this.ActiveTab;

			if (tab != null && tab.TabGroup != null)
			{
				if (tab.TabGroup != this.lastActiveTabGroup)
					this.lastActiveTabGroup = tab.TabGroup;
			}
			else if (tab == null && this.lastActiveTabGroup != null)
			{
				// keep the last active tab group if it may be created again
				if (this.lastActiveTabGroup.Manager == null || this.lastActiveTabGroup.Index < 0)
					this.lastActiveTabGroup = null;
			}
		}
		#endregion //CacheLastActiveTabGroup

		#region SuspendLayout

		/// <summary>
		/// Each call must be paired with a ResumeLayout; the return value is the new nesting depth.
		/// </summary>
		private int SuspendLayout()
		{
			return ++this.suspendLayoutRequests;
		}
		#endregion //SuspendLayout

		#region ResumeLayout

		/// <summary>
		/// An unmatched resume at depth 0 is ignored. Repositioning happens only when the depth
		/// reaches 0 and positionControls is true. Example: two suspends, then Resume(true) leaves
		/// depth 1 and nothing moves, and a later Resume(false) reaches 0 but also does not
		/// reposition.
		/// </summary>
		private int ResumeLayout(bool positionControls)
		{
			if (this.suspendLayoutRequests == 0)
				return 0;

			this.suspendLayoutRequests--;

			if (this.suspendLayoutRequests == 0 && positionControls)
				this.PositionAndSizeTabGroups();

			return this.suspendLayoutRequests;
		}
		#endregion //ResumeLayout

		#region GetTabGroupFromSplitter

		/// <summary>
		/// Reverse lookup of SplitterControls by reference. It returns null for a null splitter or
		/// one that belongs to no group.
		/// </summary>
		private MdiTabGroup GetTabGroupFromSplitter(SplitterBarControl splitter)
		{
			if (splitter != null)
			{
				foreach (MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(false))
				{
					if (this.SplitterControls[tabGroup] == splitter)
						return tabGroup;
				}
			}

			return null;
		}
		#endregion //GetTabGroupFromSplitter

		#region CachedMdiClientSize

		private void CachedMdiClientSize()
		{
			this.lastMdiClientSize = MdiClientSize;
		}
		#endregion //CachedMdiClientSize

		#region ResetComponent

		/// <summary>
		/// Resets every property inside one layout suspension, so the groups are positioned once,
		/// at the final ResumeLayout(true), and not after each reset.
		/// </summary>
		private void ResetComponent(bool deserializing)
		{
			this.SuspendLayout();
			try
			{
				this.ResetAllowHorizontalTabGroups();
				this.ResetAllowVerticalTabGroups();
				this.ResetAppearance();
				this.ResetAppearances();
				this.ResetCursor();

				// The image list is kept while deserializing and reset only otherwise.
				if (deserializing == false)
					this.ResetImageList();

				this.ResetImageSize();
				this.ResetImageTransparentColor();
				this.ResetMaxTabGroups();
				this.ResetOrientation();
				this.ResetShowToolTips();
				this.ResetSplitterAppearance();
				this.ResetSplitterBorderStyle();
				this.ResetSplitterWidth();
				this.ResetTabGroups();
				this.ResetTabGroupSettings();
				this.ResetTabSettings();
				this.ResetUseMnemonics();

				this.ResetBorderColor();
				this.BorderStyle = MdiClientBorderStyle.Solid;

				this.ResetAllowNestedTabGroups();

				this.ResetMaximizedTabGroupDisplayStyle();
				this.ResetIsActiveTabGroupMaximized();
				this.ResetAllowMaximize();

				this.AlphaBlendMode = AlphaBlendMode.Disabled;
				this.UseFlatMode = DefaultableBoolean.Default;
				this.UseOsThemes = DefaultableBoolean.Default;

				this.ResetViewStyle();
				this.TabNavigationMode = MdiTabNavigationMode.ActivationOrder;
				this.Enabled = true;
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}

		#endregion //ResetComponent

        #region ReactivateFocusedControl

        /// <summary>
        /// Follows the focus chain down from the control. The focused control gets a focus toggle,
        /// and the method goes down only into the first child that holds focus.
        /// </summary>
        private void ReactivateFocusedControl(System.Windows.Forms.Control control)
        {
            if (control == null || !control.ContainsFocus)
                return;

            // check this control
            if (control.Focused)
            {
                // Sometimes an additional focus shift is needed to get the control 
                // to update, so that has been factored out to a helper class
                //
				using (FocusHelper focusHelper = new FocusHelper())
				{
					focusHelper.ToggleFocus(control);
				}
            }

            // recurse
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                if (child.Focused || child.ContainsFocus)
                {
                    this.ReactivateFocusedControl(child);
                    return;
                }
            }
        }
        #endregion //ReactivateFocusedControl

        #region SetRedraw

        private void SetRedraw(bool redrawOn)
		{
			// Does nothing without an MDI client, or once unmanaged code rights have been found
			// missing.
			if (this.mdiClient == null || !this.hasUnmanagedCodeRights)
				return;

			try
			{
				NativeWindowMethods.SetRedraw(this.mdiClient, redrawOn, redrawOn);

				if (redrawOn && this.mdiClient != null)
				{
					// After redraw is turned back on, the control holding focus inside the client
					// is reactivated.
					this.ReactivateFocusedControl(this.mdiClient);
				}
			}
			catch (System.Security.SecurityException)
			{
				// A SecurityException turns off later native redraw calls for the rest of this
				// instance's life.
				this.hasUnmanagedCodeRights = false;
			}
		}
		#endregion //SetRedraw

		#region UpdateBorderStyle

		private void UpdateBorderStyle()
		{
			if ( this.IsMdiClientSubclassed == false )
				return;

			this.mdiClientSubclasser.VerifyBorderStyle();
		}
		#endregion //UpdateBorderStyle

		#region DisableMdiClientRedraw

		/// <summary>
		/// Turns off client redraw only when the client has a live handle and is not being
		/// disposed. It calls the native method directly, without the rights check that SetRedraw
		/// makes.
		/// </summary>
		private void DisableMdiClientRedraw()
		{
			if ( this.mdiClient != null && 
				this.mdiClient.IsHandleCreated &&
				false == this.mdiClient.IsDisposed &&
				false == this.mdiClient.Disposing )
			{
				NativeWindowMethods.SetRedraw(this.mdiClient, false, false);
			}
		}
		#endregion //DisableMdiClientRedraw

		#region DelayedRedraw

		/// <summary>
		/// Schedules DelayedMdiClientRedraw at most once at a time. Without a parent handle it
		/// waits for Application.Idle and sets hookedIdle. Otherwise it posts the call to the
		/// parent's message queue through BeginInvoke and keeps the IAsyncResult in delayedRedraw.
		/// </summary>
		private void DelayedRedraw()
		{
			if ( this.WaitingForDelayedRedraw )
				return;

			// wait for the idle if the parent has no handle yet
			if ( this.MdiParent == null || this.MdiParent.IsHandleCreated == false )
			{
				this.hookedIdle = true;
				Application.Idle += new EventHandler(this.OnApplicationIdle);
				return;
			}

			this.delayedRedraw = this.MdiParent.BeginInvoke(new MethodInvoker(this.DelayedMdiClientRedraw));
		}
		#endregion // DelayedRedraw

		#region RefreshSplitterIntersections

		/// <summary>
		/// Clears the intersections on each splitter and, when there are nested groups and the
		/// resolved border has width, records where perpendicular splitters overlap so their
		/// borders can be mitred.
		/// </summary>
		private void RefreshSplitterIntersections()
		{
			UIElementBorderStyle splitterBorderStyle = this.SplitterBorderStyleResolved;

			// mitre the splitter borders
			int borderWidth = DrawUtility.CalculateBorderWidths(splitterBorderStyle, Border3DSide.All, null).Left;
			bool needToMitre = this.HasNestedTabGroups && borderWidth > 0;

			int modifyInflationSize;

			// For Dotted, Dashed and Solid borders the splitter rectangle is narrowed by the
			// border width across its thickness. For other styles the thickness is left unchanged.
			switch ( splitterBorderStyle )
			{
				case UIElementBorderStyle.Dotted:
				case UIElementBorderStyle.Dashed:
				case UIElementBorderStyle.Solid:
					modifyInflationSize = -borderWidth;
					break;
				default:
					modifyInflationSize = 0;
					break;
			}

			foreach ( MdiTabGroup tabGroup in this.TabGroups.GetNestedTabGroups(false) )
			{
				SplitterBarControl splitter = this.SplitterControls[tabGroup] as SplitterBarControl;

				if (splitter != null )
				{
					splitter.RemoveIntersections();

					if ( needToMitre )
					{
						// calculate representative splitter rectangle
						Rectangle splitterRect = this.TabGroupManager.GetSplitterControlRectangle(tabGroup);

						// Inflate changes each side by the given amount. Example: with borderWidth
						// 1, a vertical splitter of 4x100 becomes 2x102, one pixel longer at each
						// end.
						if (splitter.Orientation == Orientation.Vertical)
							splitterRect.Inflate(modifyInflationSize, borderWidth);
						else
							splitterRect.Inflate(borderWidth, modifyInflationSize);

						MdiTabGroup previousLeaf = null;
						MdiTabGroup nextLeaf = null;

						// walk up the hierarchy until we can find our next cousins
						for (MdiTabGroup parentGroup = tabGroup.Parent; 
							parentGroup != null &&
							(previousLeaf == null || nextLeaf == null); 
							parentGroup = parentGroup.Parent)
						{
							// If the parent orientation is different the splitter, then we'll come across
							// it going down the tree. Otherwise it will be either the prev/next element.
							//
							if (parentGroup.ParentOrientation != splitter.Orientation)
							{
								if (previousLeaf == null)
									previousLeaf = this.AddSplitterIntersection(parentGroup, RelativePosition.Previous, splitterRect);

								if (nextLeaf == null)
									nextLeaf = this.AddSplitterIntersection(parentGroup, RelativePosition.Next, splitterRect);
							}
						} 
					}
				}
			}
		}

		/// <summary>
		/// Finds the neighbour splitter on one side. Previous uses the sibling before tabGroup and
		/// returns null when there is none. Next uses tabGroup's own splitter and returns null if
		/// it needs none. An intersection is recorded only when the rectangles overlap. The
		/// returned group ends the search on that side even when no overlap was found.
		/// </summary>
		private MdiTabGroup AddSplitterIntersection(MdiTabGroup tabGroup, RelativePosition relativePosition, Rectangle splitterRect)
		{
			MdiTabGroup cousin;

			if ( relativePosition == RelativePosition.Previous )
			{
				cousin = this.TabGroupFromPosition(tabGroup, MdiTabGroupPosition.Previous);

				if ( cousin == tabGroup )
					return null;
			}
			else
			{
				if ( this.TabGroupManager.NeedsSplitter(tabGroup) == false )
					return null;

				cousin = tabGroup;
			}

			Rectangle cousinMeasureRect = this.TabGroupManager.GetSplitterControlRectangle(cousin);

			if (cousinMeasureRect.IsEmpty == false)
			{
				if (splitterRect.IntersectsWith(cousinMeasureRect))
				{
					SplitterBarControl splitter = this.SplitterControls[cousin] as SplitterBarControl;

					splitter.AddIntersection(splitterRect);
				}
			}

			return cousin;
		}

		#endregion // RefreshSplitterIntersections

		#region InvalidateControls

		/// <summary>
		/// For the chosen kinds of controls, it either dirties child elements or just invalidates
		/// them. Painting is requested only when asked for and the handle exists, and for dirtying
		/// also only when the element is not drawing. Controls without a main element are skipped.
		/// </summary>
		private void InvalidateControls(bool dirtyChildElements, bool invalidate, bool splitterControls, bool tabGroupControls)
		{
			if (tabGroupControls)
			{
				foreach (MdiTabGroupControl control in this.TabGroupControls.Values)
				{
					UIElement mainElement = ((IUltraControlElement)control).MainUIElement;

					if (mainElement == null)
						continue;

					if (dirtyChildElements)
						mainElement.DirtyChildElements(invalidate && mainElement.Control.IsHandleCreated && mainElement.IsDrawing == false);
					else
					{
						if (invalidate && mainElement.Control.IsHandleCreated)
							mainElement.Invalidate(false);
					}
				}
			}

			if (splitterControls)
			{
				foreach (SplitterBarControl control in this.SplitterControls.Values)
				{
					UIElement mainElement = ((IUltraControlElement)control).MainUIElement;

					if (mainElement == null)
						continue;

					if (dirtyChildElements)
						mainElement.DirtyChildElements(invalidate && mainElement.Control.IsHandleCreated && mainElement.IsDrawing == false);
					else
					{
						if (invalidate && mainElement.Control.IsHandleCreated)
							mainElement.Invalidate(false);
					}
				}
			}
		}
		#endregion //InvalidateControls

		#region InitializeTabContextMenu

		private void InitializeTabContextMenu(MdiTab tab, MdiTabContextMenu menuType)
		{
			// first clear out any context menu items belonging to the tabged mdi manager
			this.TabContextMenu.MenuItems.Clear();

			if (null == tab || null == tab.TabGroup)
				return;

			MdiTabGroup currentTabGroup = tab.TabGroup;

			MdiTabGroup previousLeaf = currentTabGroup.PreviousLeafTabGroup;
			MdiTabGroup nextLeaf = currentTabGroup.NextLeafTabGroup;
			bool canCreateHorizGroup = this.CanCreateHorizontalGroup;
			bool canCreateVertGroup = this.CanCreateVerticalGroup;
			bool hasNextLeaf = nextLeaf != null;
			bool hasPreviousLeaf = previousLeaf != null;
			bool allowClose = tab.SettingsResolved.AllowClose;
			bool allowMaximize = this.AllowMaximize;

			// If this is the only tab, we shouldn't be able to do anything
			if (currentTabGroup.Tabs.Count == 1)
			{
				canCreateVertGroup = false;
				canCreateHorizGroup = false;
			}

			// Anything short of WithinAndAcrossGroups drag rights rules out moving the tab and
			// creating groups; a target leaf must also allow drops.
			if (tab.SettingsResolved.AllowDrag != MdiTabDragStyle.WithinAndAcrossGroups)
			{
				hasNextLeaf = false;
				hasPreviousLeaf = false;
				canCreateVertGroup = false;
				canCreateHorizGroup = false;
			}

			if (hasNextLeaf && !nextLeaf.SettingsResolved.AllowDrop)
				hasNextLeaf = false;

			if (hasPreviousLeaf && !previousLeaf.SettingsResolved.AllowDrop)
				hasPreviousLeaf = false;

			// Example, Default menu: a lone tab that may close, may drag, has a droppable next
			// leaf and no previous leaf, with maximize allowed, gives Close, CloseSeparator,
			// MoveToNextGroup, MaximizeSeparator and Maximize.
			switch ( menuType )
			{
				case MdiTabContextMenu.Default:
					if (allowClose)
					{
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.Close));

						// add a menu separator after the close menu item
						MenuItem closeMenuSeparator = this.GetMenuItem(MdiTabMenuItems.CloseSeparator);

						// add a menu separator only if we've got more options
						if (canCreateHorizGroup || canCreateVertGroup || hasNextLeaf || hasPreviousLeaf)
							this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.CloseSeparator));
					}

					if (canCreateHorizGroup)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.NewHorizontalGroup));

					if (canCreateVertGroup)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.NewVerticalGroup));

					if (hasNextLeaf)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.MoveToNextGroup));

					if (hasPreviousLeaf)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.MoveToPreviousGroup));

					if (allowMaximize)
					{
						// The maximize separator is added only when items come before it.
						if (this.TabContextMenu.MenuItems.Count > 0)
							this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.MaximizeSeparator));

						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.Maximize));
					}
					break;
				case MdiTabContextMenu.Reposition:
					if (canCreateHorizGroup)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.NewHorizontalGroup));

					if (canCreateVertGroup)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.NewVerticalGroup));

					if (hasNextLeaf)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.MoveToNextGroup));

					if (hasPreviousLeaf)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.MoveToPreviousGroup));

					// Reposition always ends with Cancel, preceded by a separator only when some
					// option was added.
					if (canCreateHorizGroup || canCreateVertGroup || hasNextLeaf || hasPreviousLeaf)
						this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.CancelSeparator));

					this.TabContextMenu.MenuItems.Add(this.GetMenuItem(MdiTabMenuItems.Cancel));
					break;
			}
		}
		#endregion // InitializeTabContextMenu

		#region GetMenuType

		/// <summary>
		/// The position of a menu item in menuItems is cast straight to MdiTabMenuItems, so the
		/// array order must match the enum values. It returns -1, cast, when the item is null, not
		/// found, or menuItems is unset.
		/// </summary>
		internal MdiTabMenuItems GetMenuType(System.Windows.Forms.MenuItem menuItem)
		{
			if (this.menuItems != null && menuItem != null)
			{
				for (int i = 0; i < this.menuItems.Length; i++)
				{
					if (this.menuItems[i] == menuItem)
						return (MdiTabMenuItems)i;
				}
			}

			return (MdiTabMenuItems)(-1);
		}
		#endregion // GetMenuType

		#endregion //Private Methods

		#endregion //Methods
	}
	#endregion //UltraTabbedMdiManager Class

}
