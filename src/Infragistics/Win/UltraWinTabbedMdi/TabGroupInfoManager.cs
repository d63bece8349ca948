/*
 * Computes and caches the layout rectangles of each MDI tab group: its whole area, the tab strip,
 * the splitter and the space left for the MDI child forms. TabGroupInfoManager keeps one
 * TabGroupInfo per tab group in a dictionary keyed by the group, with a dirty flag on each entry
 * and on the collection as a whole. Each public getter first verifies that group's entry,
 * re-syncing the dictionary or recalculating the rectangles if needed, then reads the cached
 * rectangle. Rectangles are stored relative to the MDI client area, and most getters offset them
 * by the client location when returning them.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>
    /// Owns the per-group layout cache for one UltraTabbedMdiManager. The Dirty methods invalidate
    /// entries, and the getters rebuild them lazily when they are next read.
    /// </summary>
    internal class TabGroupInfoManager
    {
        /// <summary>
        /// Default padding between tab groups; nothing in this class reads it.
        /// </summary>
        internal const int DefaultTabGroupPadding = 2;
        /// <summary>
        /// Border style passed to DrawUtility.CalculateBorderWidths when the tab group control's
        /// border is subtracted from its size.
        /// </summary>
        internal const UIElementBorderStyle TabGroupControlBorderStyle = UIElementBorderStyle.RaisedSoft;

        /// <summary>
        /// Border3DSide is a flags enum, so zero stands for no sides at all; it is returned
        /// wherever a group gets no border.
        /// </summary>
        private const Border3DSide NoBorderSides = 0;

        private UltraTabbedMdiManager manager;
        private Point mdiClientLocation = Point.Empty;
        /// <summary>
        /// Starts true so the first read of MdiClientLocation fetches the location from the
        /// manager.
        /// </summary>
        private bool mdiClientLocationDirty = true;
        /// <summary>
        /// Set by DirtyAllTabGroups and cleared by VerifyMetrics, which then rebuilds the whole
        /// dictionary rather than only the dirty entries.
        /// </summary>
        private bool tabGroupCollectionDirty = true;

        internal TabGroupInfoManager(UltraTabbedMdiManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Keyed by MdiTabGroup with TabGroupInfo values. It is created lazily, so code that must
        /// not allocate it checks the field for null instead of using the property.
        /// </summary>
        private HybridDictionary tabGroupInfos;
        private HybridDictionary TabGroupInfos 
        { 
            get 
            {
                if (null == this.tabGroupInfos)
                    this.tabGroupInfos = new HybridDictionary(3);

                return this.tabGroupInfos;
            }
        }

        /// <summary>
        /// The location of the MDI client's area.
        /// </summary>
        private Point MdiClientLocation 
        { 
            // Re-reads the location from the manager whenever the dirty flag is set.
            // DirtyMdiClientLocation sets that flag.
            get 
            {
                if (this.mdiClientLocationDirty)
                    this.mdiClientLocation = this.manager.MdiClientLocation;

                return this.mdiClientLocation;
            }
        }

        /// <summary>
        /// Brings every entry up to date. A dirty collection gets a full re-sync and recalculation;
        /// otherwise only entries flagged dirty are recalculated.
        /// </summary>
        private void VerifyMetrics()
        {
            if (this.tabGroupCollectionDirty)
            {
                // The flag is cleared first, so a dirty request raised during the rebuild stays
                // set for the next pass.
                this.tabGroupCollectionDirty = false;

                this.ResyncTabGroupCollection();
                this.RecalculateTabGroupInfos();
            }
            else
            {
                foreach (MdiTabGroup tabGroup in this.manager.TabGroups.GetNestedTabGroups(false))
                {
                    TabGroupInfo tabGroupInfo = this.TabGroupInfos[tabGroup] as TabGroupInfo;

                    if (tabGroupInfo.Dirty)
                    {
                        this.RecalculateTabGroupInfo(tabGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Ensures a single group has a current entry. A group missing from the dictionary triggers
        /// a re-sync, and a dirty entry is recalculated.
        /// </summary>
        private void VerifyTabGroupMetrics(MdiTabGroup tabGroup)
        {
            if (null == this.tabGroupInfos || !this.TabGroupInfos.Contains(tabGroup))
            {
                this.ResyncTabGroupCollection();
            }

            TabGroupInfo tabGroupInfo = this.TabGroupInfos[tabGroup] as TabGroupInfo;

            if (tabGroupInfo.Dirty)
            {
                this.RecalculateTabGroupInfo(tabGroup);
            }
        }

        /// <summary>
        /// Rebuilds the dictionary so it holds exactly the groups the manager enumerates. Existing
        /// TabGroupInfo instances are reused by position and marked dirty, and new ones are created
        /// only when there are more groups than before. Returns false without changes when
        /// IsResyncNeeded finds nothing to do.
        /// </summary>
        private bool ResyncTabGroupCollection()
        {
            if (false == this.IsResyncNeeded())
                return false;

            // save the existing infos to update the dirty bit as necessary
            TabGroupInfo[] infos = null;


            if (null != this.tabGroupInfos && this.tabGroupInfos.Count > 0)
            {
                // Copies the old entries out before clearing, because every key is replaced by the
                // groups enumerated below.
                infos = new TabGroupInfo[this.TabGroupInfos.Count];
                this.TabGroupInfos.Values.CopyTo(infos, 0);
                this.TabGroupInfos.Clear();
            }

            int index = 0;

            foreach (MdiTabGroup tabGroup in this.manager.TabGroups.GetNestedTabGroups(false))
            {
                TabGroupInfo info = null;

                if (null != infos && index < infos.Length)
                {
                    info = infos[index];
                    // A reused instance holds the rectangles of whichever group it belonged to
                    // before, so it must be recalculated before anyone reads it.
                    info.Dirty = true;

                    index++;
                }
                else
                    info = new TabGroupInfo();

                this.TabGroupInfos.Add(tabGroup, info);
            }

            return true;
        }

        /// <summary>
        /// True when the number of groups differs from the number of cached entries, or when any
        /// enumerated group has no entry. With no tab groups and no dictionary, both counts are
        /// zero.
        /// </summary>
        private bool IsResyncNeeded()
        {
            int existingTabGroupCount = this.tabGroupInfos == null ? 0 : this.tabGroupInfos.Count;

            if ( ( this.manager.HasTabGroups ? this.manager.TabGroups.Count : 0 ) != existingTabGroupCount )
                return true;

            foreach (MdiTabGroup tabGroup in this.manager.TabGroups.GetNestedTabGroups(false))
            {
                if (false == this.TabGroupInfos.Contains(tabGroup))
                    return true;
            }

			return false;
        }

        /// <summary>
        /// Recalculates every enumerated group whether or not its entry is dirty.
        /// </summary>
        private void RecalculateTabGroupInfos()
        {
            foreach(MdiTabGroup tabGroup in this.manager.TabGroups.GetNestedTabGroups(false))
                this.RecalculateTabGroupInfo(tabGroup);
        }

        /// <summary>
        /// Lays out one group relative to the MDI client. The group area is positioned from the
        /// extents of earlier siblings and sized as extent by common extent. The splitter and the
        /// tab strip are then cut from it, and whatever remains is the form rectangle. Example: a
        /// vertical group with extent 200, common extent 400, top tabs 20 high and a 4 pixel
        /// splitter allocated after the strip. The strip is (x,0,200,20) and the splitter is
        /// (x+196,20,4,380), leaving the form (x,20,196,380).
        /// </summary>
        private void RecalculateTabGroupInfo(MdiTabGroup tabGroup)
        {
            TabGroupInfo tabGroupInfo = this.TabGroupInfos[tabGroup] as TabGroupInfo;

            bool isVerticalGroup = this.IsInVerticalGroup(tabGroup);
            int commonExtent = this.manager.CalculateCommonExtent(tabGroup.Parent);

            TabOrientation tabOrientation = tabGroup.SettingsResolved.TabOrientation;

            bool isVertical = TabGroupInfoManager.IsVerticalTabOrientation(tabOrientation);

            int tabRowHeight;

            // A parent MdiTabGroup will not have a tab region.
            //
            if (tabGroup.HasTabGroups)
                tabRowHeight = 0;
            else if (isVertical)
                tabRowHeight = tabGroup.TabManager.TabAreaSize.Width;
            else
                tabRowHeight = tabGroup.TabManager.TabAreaSize.Height;

            // Extent is the group's size along its parent's stacking axis; commonExtent is the
            // size across that axis, shared by all siblings.
            int tabGroupExtent = tabGroup.Extent;

            Point location = this.GetRelativeTabGroupOrigin(tabGroup);
            Size size;

            if (isVerticalGroup)
            {
                // In a vertical arrangement siblings sit side by side, so the extent is the width
                // and the shared extent is the height.
                size = new Size(tabGroupExtent, commonExtent);
            }
            else
            {
                size = new Size(commonExtent, tabGroupExtent);
            }

            // get bounds of the MdiTabGroup area.
            Rectangle tabGroupArea = new Rectangle(location, size);

            bool allocateSplitterBefore;

            // Only the last group in its parent collection, or no group at all when the splitter
            // is suppressed, gets zero here.
            bool needsSplitter = this.NeedsSplitter(tabGroup);
            int splitterSize = needsSplitter ? this.manager.SplitterWidth : 0;

            Rectangle splitterRect;
            Rectangle tabGroupControlRect;
            // Each Calc step below takes its piece out of this rectangle by ref, so the order of
            // the calls decides which piece gets the space.
            Rectangle splitterArea = tabGroupArea;
            // When true, the splitter is cut before the tab strip, so the strip does not span the
            // splitter's width or height.
            allocateSplitterBefore = TabGroupInfoManager.AllocateSplitterRectBeforeTabGroup(tabOrientation, isVerticalGroup, this.manager);
            if (isVerticalGroup)
            {
                if (needsSplitter && allocateSplitterBefore)
                    splitterRect = this.CalcSplitterRect(splitterSize, ref splitterArea, isVerticalGroup);
                else
                    splitterRect = Rectangle.Empty;

                Size tabGroupControlSize = this.CalcTabGroupControlSize(tabRowHeight, splitterArea.Width, splitterArea.Height, tabOrientation, isVerticalGroup);
                tabGroupControlRect = this.CalcTabGroupControlRectangle(tabOrientation, tabGroupControlSize, ref splitterArea);

                if (needsSplitter && !allocateSplitterBefore)
                {
                    splitterRect = this.CalcSplitterRect(splitterSize, ref splitterArea, isVerticalGroup);
                }
            }
            else
            {
                if (needsSplitter && allocateSplitterBefore)
                    splitterRect = this.CalcSplitterRect(splitterSize, ref splitterArea, isVerticalGroup);
                else
                    splitterRect = Rectangle.Empty;

                // Width and height are passed the other way round from the vertical branch,
                // because in a horizontal group the extent is the height.
                Size tabGroupControlSize = this.CalcTabGroupControlSize(tabRowHeight, splitterArea.Height, splitterArea.Width, tabOrientation, isVerticalGroup);

                // If this is the only tab group or the last group then it can't have a border around it.
                //
                tabGroupControlSize = this.RemoveTabGroupBorder(tabGroup, tabGroupControlSize);

                tabGroupControlRect = this.CalcTabGroupControlRectangle(tabOrientation, 
                    tabGroupControlSize,
                    ref splitterArea);

                if (needsSplitter && !allocateSplitterBefore)
                {
                    splitterRect = this.CalcSplitterRect(splitterSize, ref splitterArea, isVerticalGroup);
                }
            }

            // What remains after the splitter and the tab strip have been removed is the space for
            // the child forms.
            Rectangle formPosition = splitterArea;

            tabGroupInfo.FormRectangle = formPosition;
            tabGroupInfo.SplitterRectangle = splitterRect;
            tabGroupInfo.TabGroupControlRectangle = tabGroupControlRect;
            tabGroupInfo.TabGroupArea = tabGroupArea;
            tabGroupInfo.Dirty = false;
        }

		/// <summary>
		/// Decides whether the splitter is cut from the group area before the tab strip. Whenever
		/// nesting is allowed or nested groups exist, the answer is always true. Otherwise side
		/// tabs give true only in vertical groups, and top or bottom tabs only in horizontal
		/// groups.
		/// </summary>
		private static bool AllocateSplitterRectBeforeTabGroup(TabOrientation tabOrientation, bool isVerticalGroup, UltraTabbedMdiManager manager)
		{
            if ( manager.AllowNestedTabGroupsResolved == true || manager.HasNestedTabGroups == true )
				return true;

			switch (tabOrientation)
			{
				case TabOrientation.LeftTop:
				case TabOrientation.LeftBottom:
				case TabOrientation.RightTop:
				case TabOrientation.RightBottom:
					return isVerticalGroup;
			}

			return isVerticalGroup == false;
		}

        /// <summary>
        /// Returns the point that represents the <see cref="MdiTabGroup"/>'s origin relative
        /// to the <see cref="MdiClientLocation"/>
        /// </summary>
        private Point GetRelativeTabGroupOrigin(MdiTabGroup tabGroup)
        {
            // Climbs from the group to the top level. At each level it adds the extents of the
            // siblings that come before it, along X for a vertical collection and along Y for a
            // horizontal one. Example: a child preceded by a sibling of extent 150 in a horizontal
            // collection, whose parent follows a top-level sibling of extent 300 in a vertical
            // collection, gets (300,150).
            Point relativeOrigin = Point.Empty;

            MdiTabGroup parent = tabGroup;
            do
            {
                // Orientation is taken from the collection that holds this level's group, because
                // that decides whether siblings stack along X or along Y.
                bool isVertical = this.IsInVerticalGroup(parent);

                // get the origin of the tab group
				using (MdiTabGroupsCollection.MdiTabGroupEnumerator e = parent.ParentCollection.GetEnumerator())
				{
					while (e.MoveNext())
					{
						MdiTabGroup sibling = e.Current;

						// we want all of the tab groups up to but not
						// including that group whose origin we're interested
						// in calculating
						//
						if (sibling == parent)
							break;

						if (isVertical)
							relativeOrigin.X += sibling.Extent;
						else
							relativeOrigin.Y += sibling.Extent;
					}
				}
                parent = parent.Parent;
            } while (parent != null);
            return relativeOrigin;
        }

        /// <summary>
        /// Returns the actual point on screen representing the 
        /// origin of the specified tab group.
        /// </summary>
        /// <param name="relativeOrigin">The relative origin for the tab group</param>
        private Point GetActualTabGroupOrigin(Point relativeOrigin)
        {
            // Point is a value type, so Offset changes only this local copy and not the cached
            // location.
            Point actualOrigin = this.MdiClientLocation;
            actualOrigin.Offset(relativeOrigin.X, relativeOrigin.Y);
            return actualOrigin;
        }

        /// <summary>
        /// Sizes the tab strip so it spans the whole side it sits on. Side tabs get the row height
        /// as their width and the group's height as their length. Top and bottom tabs get the row
        /// height as their height and the group's width as their length. Which of the two extents
        /// is the width depends on the group's orientation.
        /// </summary>
        private Size CalcTabGroupControlSize(int tabRowHeight, int tabGroupExtent, int commonExtent, TabOrientation tabOrientation, bool isVerticalTabGroup)
        {
            switch (tabOrientation)
            {
				case TabOrientation.LeftTop:
				case TabOrientation.LeftBottom:
				case TabOrientation.RightTop:
				case TabOrientation.RightBottom:
					if (isVerticalTabGroup)
						return new Size(tabRowHeight, commonExtent);
					else
						return new Size(tabRowHeight, tabGroupExtent);
            }

            if (isVerticalTabGroup)
                return new Size(tabGroupExtent, tabRowHeight);
            else
                return new Size(commonExtent, tabRowHeight);
        }

        /// <summary>
        /// Places the strip on the edge named by the orientation and shrinks tabGroupArea by the
        /// strip's thickness from that edge. Top and left tabs also move the area's origin, while
        /// right and bottom tabs only reduce its width or height.
        /// </summary>
        private Rectangle CalcTabGroupControlRectangle(TabOrientation tabOrientation, Size tabGroupControlSize, ref Rectangle tabGroupArea)
        {
            Rectangle tabGroupControlRect = tabGroupArea;

            switch (tabOrientation)
            {
                case TabOrientation.TopLeft:
                case TabOrientation.TopRight:
                    // return bounds of tab group control
                    tabGroupArea.Y += tabGroupControlSize.Height;
                    tabGroupArea.Height -= tabGroupControlSize.Height;

					return new Rectangle(tabGroupControlRect.Left, tabGroupControlRect.Top, tabGroupControlRect.Width, tabGroupControlSize.Height);
                case TabOrientation.LeftTop:
                case TabOrientation.LeftBottom:
                    // return bounds of tab group control
                    tabGroupArea.X += tabGroupControlSize.Width;
                    tabGroupArea.Width -= tabGroupControlSize.Width;

					return new Rectangle(tabGroupControlRect.Left, tabGroupControlRect.Top, tabGroupControlSize.Width, tabGroupControlRect.Height);
                case TabOrientation.RightTop:
                case TabOrientation.RightBottom:
                    // return bounds of tab group control
					tabGroupArea.Width -= tabGroupControlSize.Width;

					return new Rectangle(tabGroupControlRect.Right - tabGroupControlSize.Width, tabGroupControlRect.Top, tabGroupControlSize.Width, tabGroupControlRect.Height );
            }

            // Every remaining orientation is treated as bottom tabs: the strip sits at the bottom
            // edge and the area loses that height.
            tabGroupArea.Height -= tabGroupControlSize.Height;

            return new Rectangle(tabGroupControlRect.Left, tabGroupControlRect.Bottom - tabGroupControlSize.Height, tabGroupControlRect.Width, tabGroupControlSize.Height);
        }

        /// <summary>
        /// Takes a splitter of the given thickness from the right edge of a vertical group or the
        /// bottom edge of a horizontal one, and shrinks tabGroupArea to match. An empty rectangle
        /// is returned, with the area left unchanged, when the thickness is zero or the area has no
        /// width or height on that axis.
        /// </summary>
        private Rectangle CalcSplitterRect(int splitterWidth, ref Rectangle tabGroupArea, bool isVerticalTabGroup)
        {
            if (splitterWidth == 0)
                return Rectangle.Empty;

            Rectangle splitterRect = tabGroupArea;

            if (isVerticalTabGroup)
            {
                if (tabGroupArea.Width == 0)
                    return Rectangle.Empty;

                tabGroupArea.Width -= splitterWidth;
                return new Rectangle(splitterRect.Right - splitterWidth, splitterRect.Top, splitterWidth, splitterRect.Height);
            }
            else
            {
                if (tabGroupArea.Height == 0)
                    return Rectangle.Empty;

                tabGroupArea.Height -= splitterWidth;
                return new Rectangle(splitterRect.Left, splitterRect.Bottom - splitterWidth, splitterRect.Width, splitterWidth);
            }
        }
        
        private bool IsInVerticalGroup(MdiTabGroup tabGroup)
        {
            // A null group falls back to the manager's own orientation.
            Orientation orientation = tabGroup == null ? this.manager.Orientation : tabGroup.ParentOrientation;

            return orientation == Orientation.Vertical;
        }
        
        internal void DirtyMdiClientLocation()
        {
            this.mdiClientLocationDirty = true;
        }

        /// <summary>
        /// A change in one group's extent moves the origins of every sibling after it, so all
        /// entries are invalidated.
        /// </summary>
        internal void DirtyTabGroupExtent()
        {
            this.DirtyAllTabGroups();
        }

        internal void DirtyAllTabGroups()
        {
            this.tabGroupCollectionDirty = true;

            // Touching the property here creates the dictionary if it does not exist yet, which
            // leaves it empty.
            foreach (object obj in this.TabGroupInfos.Values)
                ((TabGroupInfo)obj).Dirty = true;
        }

        /// <summary>
        /// Marks one group and, recursively, all of its nested groups dirty. A group with no entry
        /// makes everything dirty, because the dictionary no longer matches the manager's groups.
        /// </summary>
        internal void DirtyTabGroup( MdiTabGroup tabGroup )
        {
            if (null == this.tabGroupInfos)
                return; // nothing's been calculated anyway...

            if ( false == this.tabGroupInfos.Contains( tabGroup ) )
            {
				// we will get here on the second pass of the removing of tab groups
				//
				this.DirtyAllTabGroups();

                return;
            }
            
            (this.TabGroupInfos[tabGroup]as TabGroupInfo).Dirty = true;

            // mark any nested tab groups as well
            if (tabGroup.HasTabGroups)
            {
                using (MdiTabGroupsCollection.MdiTabGroupEnumerator e = tabGroup.TabGroups.GetEnumerator())
                {
                    while (e.MoveNext())
                    {
                        MdiTabGroup group = e.Current;
                        this.DirtyTabGroup(group);
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the maximum available extent after accounting for the splitter and border.
        /// </summary>
        /// <param name="tabGroup">The tab group</param>
        /// <returns></returns>
        internal Size CalcMaxAvailableTabGroupSize(MdiTabGroup tabGroup)
        {
            // Passes the common extent of the group's parent, the same value
            // RecalculateTabGroupInfo uses for its layout.
            return this.CalcMaxAvailableTabGroupSize(tabGroup, this.manager.CalculateCommonExtent(tabGroup.Parent));
        }

        /// <summary>
        /// Calculates the maximum available extent after accounting for the splitter and border.
        /// </summary>
        /// <param name="tabGroup">The tab group</param>
        /// <returns></returns>
        internal Size CalcMaxAvailableTabGroupSize(MdiTabGroup tabGroup, int commonExtent)
        {
            // Works out the space left for the group control without building a full layout. The
            // splitter is subtracted, clamped at zero, only when it is allocated before the tab
            // strip, and then the border widths are removed.
            int tabGroupExtent = tabGroup.Extent;

            TabOrientation tabOrientation = tabGroup.SettingsResolved.TabOrientation;

            Size maxSize;

            bool isVerticalTabGroup = this.IsInVerticalGroup(tabGroup);
            if (isVerticalTabGroup)
            {
                maxSize = new Size(tabGroupExtent, commonExtent);
            }
            else
            {
                maxSize = new Size(commonExtent, tabGroupExtent);
            }

            if (this.NeedsSplitter(tabGroup) &&
                TabGroupInfoManager.AllocateSplitterRectBeforeTabGroup(tabOrientation, isVerticalTabGroup, this.manager))
            {
                int splitterWidth = this.manager.SplitterWidth;

                if (isVerticalTabGroup)
                    maxSize.Width = Math.Max(0, maxSize.Width - splitterWidth);
                else
                    maxSize.Height = Math.Max(0, maxSize.Height - splitterWidth);
            }

            // If this is the only tab group or the last group then it can't have a border around it.
            //
            return this.RemoveTabGroupBorder(tabGroup, maxSize);
        }
        
        /// <summary>
        /// Shrinks the size by the border widths on whichever sides GetTabGroupBorderSide chooses.
        /// When no side is chosen, the size comes back unchanged.
        /// </summary>
        private Size RemoveTabGroupBorder( MdiTabGroup tabGroup, Size tabGroupSize )
        {
            Border3DSide borderSide = this.GetTabGroupBorderSide(tabGroup);

            UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths( TabGroupInfoManager.TabGroupControlBorderStyle, borderSide );

            tabGroupSize.Width -= borderWidths.Left + borderWidths.Right;
            tabGroupSize.Height -= borderWidths.Top + borderWidths.Bottom;
            
            return tabGroupSize;
        }

        /// <summary>
        /// A splitter separates a group from the next sibling in its parent collection. Example: of
        /// three siblings, only the first two get one.
        /// </summary>
        internal bool NeedsSplitter( MdiTabGroup tabGroup )
        {
            if (this.manager.SplitterWidth == 0)
                return false;

            // the tab group may be in the process of being removed.
            //
            if ( false == this.manager.HasTabGroups )
                return false;

            // When the tab group is maximized and we're showing only the maximized group, no splitter is needed.
            //
            if (this.manager.MaximizedTabGroup != null && this.manager.MaximizedTabGroupDisplayStyle == MaximizedMdiTabGroupDisplayStyle.ShowMaximizedGroupOnly)
            {
                return false;
            }

            // Compares against the last item in the group's own parent collection, so nested
            // collections are judged separately.
            return tabGroup.ParentCollection[tabGroup.ParentCollection.Count - 1] != tabGroup;
        }

        internal Rectangle GetTabGroupControlRectangle(MdiTabGroup tabGroup)
        {
            // Verifying first ensures the cached rectangle belongs to this group and reflects its
            // current extents.
            this.VerifyTabGroupMetrics(tabGroup);
            Rectangle rect = (this.TabGroupInfos[tabGroup] as TabGroupInfo).TabGroupControlRectangle;
            rect.Offset(this.MdiClientLocation);
            return rect;
        }

        internal Rectangle GetSplitterControlRectangle(MdiTabGroup tabGroup)
        {
            this.VerifyTabGroupMetrics(tabGroup);
            Rectangle rect = (this.TabGroupInfos[tabGroup] as TabGroupInfo).SplitterRectangle;
            rect.Offset(this.MdiClientLocation);
            return rect;
        }

        internal Rectangle GetFormPosition(MdiTabGroup tabGroup)
        {
            this.VerifyTabGroupMetrics(tabGroup);
            // Unlike the other getters, this returns the rectangle relative to the MDI client area
            // without any offset; GetTabGroupDropRect and GetTabGroupFormRect apply the offset
            // themselves.
            Rectangle rect = (this.TabGroupInfos[tabGroup] as TabGroupInfo).FormRectangle;
            return rect;
        }

        /// <summary>
        /// True only for the four left and right orientations, where the tab strip runs down a
        /// side.
        /// </summary>
        internal static bool IsVerticalTabOrientation(TabOrientation tabOrientation)
        {
            switch (tabOrientation)
            {
                case TabOrientation.LeftTop:	
                case TabOrientation.LeftBottom:
                case TabOrientation.RightTop:
                case TabOrientation.RightBottom:
                    return true; 
            }

            return false;
        }

        internal Rectangle GetTabGroupArea(MdiTabGroup tabGroup)
        {
            this.VerifyTabGroupMetrics(tabGroup);
            Rectangle rect = (this.TabGroupInfos[tabGroup] as TabGroupInfo).TabGroupArea;
            rect.Offset(this.MdiClientLocation);
            return rect;
        }

        /// <summary>
        /// Chooses which side of the group control gets a border. There is none when there is no
        /// group, when the splitter is allocated before the strip, when the active group is
        /// maximized, or when the group is last in its collection. Otherwise it is Right for a
        /// vertical group with top or bottom tabs, Bottom for a horizontal group with side tabs,
        /// and none for the other two pairings.
        /// </summary>
        internal Border3DSide GetTabGroupBorderSide(MdiTabGroup tabGroup)
        {
            if (tabGroup == null)
				return NoBorderSides;

            TabOrientation tabOrientation = tabGroup.SettingsResolved.TabOrientation;

            bool isVerticalTabGroup = this.IsInVerticalGroup(tabGroup);
		    
            if (this.NeedsSplitter(tabGroup) && TabGroupInfoManager.AllocateSplitterRectBeforeTabGroup(tabOrientation, isVerticalTabGroup, this.manager))
            {
                return NoBorderSides; // no borders on tab groups in implementation
            }

			// When showing only maximized tab group we don't need to show the border.
			//
			if (this.manager.IsActiveTabGroupMaximized)
				return NoBorderSides;

            if (tabGroup.ParentCollection == null ||
                tabGroup.ParentCollection.Count == 0 ||
                tabGroup.ParentCollection[tabGroup.ParentCollection.Count - 1] == tabGroup)
            {
                return NoBorderSides;
            }

            bool isVerticalOrientation = Utilities.IsVerticalTabOrientation(tabOrientation);

            if (isVerticalTabGroup && isVerticalOrientation == false)
                return Border3DSide.Right;

            if (isVerticalTabGroup == false && isVerticalOrientation)
                return Border3DSide.Bottom;

            return NoBorderSides;
        }

        /// <summary>
        /// Returns the region that counts as this group for drag and drop: the form rectangle,
        /// extended by the splitter when the splitter lies outside the form area. If the form
        /// rectangle is empty, the splitter alone is used.
        /// </summary>
        internal Rectangle GetTabGroupDropRect(MdiTabGroup tabGroup)
        {
            Rectangle copyRect = this.GetFormPosition(tabGroup);

            copyRect.Offset(this.MdiClientLocation);

            if (false == this.NeedsSplitter(tabGroup))
			{
				return copyRect;
			}

			if (copyRect.IsEmpty)
				return this.GetSplitterControlRectangle(tabGroup);

			bool needsSplitterBeforeTabGroupRect = TabGroupInfoManager.AllocateSplitterRectBeforeTabGroup(tabGroup.SettingsResolved.TabOrientation, 
				this.IsInVerticalGroup(tabGroup), this.manager);

			if (needsSplitterBeforeTabGroupRect)
				return copyRect;

			// GetSplitterControlRectangle is already offset by the client location, so both
			// rectangles are in the same coordinates before the union.
			return Rectangle.Union(copyRect, this.GetSplitterControlRectangle(tabGroup));
        }

        internal Rectangle GetTabGroupFormRect(MdiTabGroup tabGroup)
        {
            Rectangle copyRect = this.GetFormPosition(tabGroup);

            copyRect.Offset(this.MdiClientLocation);

            return copyRect;
        }

        /// <summary>
        /// The re-sync clears and rebuilds the dictionary from the groups the manager enumerates,
        /// so entries for groups no longer present are dropped.
        /// </summary>
        internal void RemoveUnusedTabGroups()
        {
            this.ResyncTabGroupCollection();
        }
    }

    /// <summary>
    /// Cached layout of one tab group, with all rectangles stored relative to the MDI client area.
    /// </summary>
    internal class TabGroupInfo
    {
        internal TabGroupInfo()
        {

        }

        /// <summary>
        /// Starts true so a newly created entry is calculated before its empty rectangles are ever
        /// read.
        /// </summary>
        private bool dirty = true;

        private Rectangle tabGroupArea = Rectangle.Empty;
        private Rectangle tabGroupControlRect = Rectangle.Empty;
        private Rectangle splitterRect = Rectangle.Empty;
        private Rectangle formRect = Rectangle.Empty;

        internal Rectangle TabGroupArea
        {
            get { return this.tabGroupArea; }
            set { this.tabGroupArea = value; }
        }

        internal Rectangle TabGroupControlRectangle
        {
            get { return this.tabGroupControlRect; }
            set { this.tabGroupControlRect = value; }
        }

        internal Rectangle SplitterRectangle
        {
            get { return this.splitterRect; }
            set { this.splitterRect = value; }
        }

        internal Rectangle FormRectangle
        {
            get { return this.formRect; }
            set { this.formRect = value; }
        }

        internal bool Dirty
        {
            get { return this.dirty; }
            set 
            { 
                this.dirty = value;
            }
        }
    }
}
