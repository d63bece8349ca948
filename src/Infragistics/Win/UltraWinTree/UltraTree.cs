using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree.Design;

namespace Infragistics.Win.UltraWinTree
{
    public partial class UltraTree : UltraControlBase,
        Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		IScrollableControl,		
		ISilentTextBoxOwner,
		IImageListProvider,
		ITreeDesignInfo,
		System.Configuration.IPersistComponentSettings,
		IValidatorClient
    {
        #region Internal Methods

		#region SelectItem

		/// <summary>
		/// Columns are never selected through this manager. Selecting a node that is already
		/// selected is a no-op, unless it would replace a larger selection with just this node.
		/// </summary>
		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
            if (item is UltraTreeNodeColumn)
                return false;

            if (item.IsSelected && clearExistingSelection == false)
                return false;

            // When the node is already the only selection, clearing and reselecting it would
            // change nothing, so no events are raised.
            if (item.IsSelected && clearExistingSelection == true && this.SelectedNodes.Count == 1)
                return false;

            try
            {
                return this.InternalSelectItem(item, clearExistingSelection, true);
            }
            finally
            {
                // The accessibility notification is sent in finally, so it is sent even when the
                // selection is rejected or an event handler throws.
                if (clearExistingSelection)
                    this.AccessibilityNotifyClientsInternal(AccessibleEvents.Selection, ((UltraTreeNode)item).VisibleIndex);
                else
                    this.AccessibilityNotifyClientsInternal(AccessibleEvents.SelectionAdd, ((UltraTreeNode)item).VisibleIndex);
            }
		}

		/// <summary>
		/// Unselecting a node that is not selected is ignored, unless the call also clears the rest
		/// of the selection.
		/// </summary>
		bool ISelectionManager.UnselectItem( ISelectableItem item, bool clearExistingSelection )
		{
            if (item is UltraTreeNodeColumn)
                return false;

            if (item.IsSelected == false && clearExistingSelection == false)
                return false;

            try
            {
                return this.InternalSelectItem(item, clearExistingSelection, false);
            }
            finally
            {
                this.AccessibilityNotifyClientsInternal(AccessibleEvents.SelectionRemove, ((UltraTreeNode)item).VisibleIndex);
            }
		}

        internal bool InternalSelectItem( ISelectableItem item, bool clearExistingSelection, bool select )
        {
            return this.InternalSelectItem(item, clearExistingSelection, select, true);
        }

        /// <summary>
        /// Returns false when the node cannot be selected or a BeforeSelect handler cancels;
        /// otherwise true.
        /// </summary>
        internal bool InternalSelectItem( ISelectableItem item, bool clearExistingSelection, bool select, bool invalidate )
        {
            UltraTreeNode node = item as UltraTreeNode;

            // A node that is not a UltraTreeNode makes node null here, so callers must pass tree
            // nodes.
            if (!node.CanBeSelected(clearExistingSelection))
                return false;

            SelectedNodesCollection newSelection = this.CalcNewSelection(node, clearExistingSelection, select);

            if (this.SelectNewSelection(newSelection, false, invalidate))
            {

                return false;
            }

            return true;
        }

		/// <summary>
		/// Builds a fresh list instead of editing SelectedNodes, so BeforeSelect can still reject
		/// the change and leave the current selection untouched.
		/// </summary>
		internal SelectedNodesCollection CalcNewSelection( UltraTreeNode node, bool clearExistingSelection, bool select )
		{
			SelectedNodesCollection newSelection = new SelectedNodesCollection(true);

			if (!clearExistingSelection)
			{
				SelectedNodesCollection currSelectedItems = this.SelectedNodes;
				int count = currSelectedItems.Count;
				for( int i = 0; i < count; i++ )
				{
					UltraTreeNode itemSel = currSelectedItems[i];
					newSelection.InternalAdd(itemSel);
				}
			}

			if (select)
				newSelection.InternalAdd(node);
			else
				newSelection.Remove( node );

			return newSelection;
		}

        internal SelectedNodesCollection CalcNewSelectionRange(UltraTreeNode item, bool clearExistingSelection, bool select)
        {
            SelectedNodesCollection newSelection = new SelectedNodesCollection(true);

            this.CalcSelectionRange(item, ref newSelection, clearExistingSelection, select);

            return newSelection;
        }

        /// <summary>
        /// Builds a shift-range between the pivot and item within a single sibling collection,
        /// using Index. The pivot itself is excluded from the loop range and re-inserted at the
        /// front below only if it is already selected.
        /// </summary>
        private void CalcSelectionRange( UltraTreeNode item, ref SelectedNodesCollection newSelection, bool clearExistingSelection, bool select )
        {
            // When selection may span collections, positions come from the flat list of visible
            // nodes rather than from sibling indexes.
            if (this.CanSelectAcrossCollections)
            {
                this.CalcSelectionRangeAcrossCollections(item, ref newSelection, clearExistingSelection, select);
                return;
            }

			int itemIndex = item.Index;
			int pivotIndex = pivotItem.Index;

			int startIndex;
			int endIndex;

			// For example, with the pivot at 2 and the item at 5, the loop covers 3..5; with the
			// item at 0, it covers 0..1.
			if ( itemIndex != pivotIndex )
			{
				// Shift+click shouldn't select unselectable nodes
				//
				if( itemIndex > pivotIndex )
				{
					startIndex = pivotIndex + 1;
					endIndex = itemIndex;
				}
				else
				{
					startIndex = itemIndex;
					endIndex = pivotIndex - 1;
				}

				if ( select )
				{
					TreeNodesCollection collection;

					// Figure out where our items will be coming from
					//
					if ( null != item.Parent )
						collection = item.Parent.Nodes;
					else
						collection = this.Nodes;

					// Disabled siblings are skipped, so a range can contain gaps.
					for ( int i = startIndex; i <= endIndex; i++ )
					{
						if (collection[i].Enabled)
							newSelection.InternalAdd( collection[i] );
					}
				}
			}
			else
				startIndex = endIndex = itemIndex;

			// If we're starting on a contiguous selection, put the pivot back in
			// the list, unless it's being cleared
			//
			if ( pivotItem.Selected && select )
				newSelection.InternalInsert( 0, pivotItem );

			// Put the nodes at the beginning is basically going to have the effect of
			// creating the initial range selection all over again
			//
			if ( false == clearExistingSelection )
			{
				if ( null != initialSelection )
				{
					// The loop runs backwards with insertion at 0, so the initial selection keeps
					// its original order and ends up ahead of the range nodes.
					for ( int i = initialSelection.Count - 1; i >= 0; i-- )
					{
						UltraTreeNode initialNode = initialSelection[i];

						// Unless we're clearing stuff out, the last anchor point stays
						//
						if ( select || initialNode.Index != pivotIndex )
							newSelection.InternalInsert( 0, initialNode );
					}
				}
			}

			// If there is no initial selection then
			// we need to select the item we clicked on.
			//
			if ( null == initialSelection || initialSelection.Count == 0 )
				if ( 0 == newSelection.Count && ! item.Selected )				
					newSelection.InternalAdd( item );
        }

        /// <summary>
        /// Same rules as CalcSelectionRange, but the indexes are VisibleIndex positions in
        /// VisibleNodesArray, so the range crosses parents and levels. Only nodes for which
        /// CanBeSelected(false) is true are added.
        /// </summary>
        private void CalcSelectionRangeAcrossCollections(UltraTreeNode item, ref SelectedNodesCollection newSelection, bool clearExistingSelection, bool select)
        {
            int itemIndex = item.VisibleIndex;
            int pivotIndex = this.pivotItem.VisibleIndex;

            int startIndex;
            int endIndex;

            ArrayList visibleNodesList = this.VisibleNodesArray;

            if (itemIndex != pivotIndex)
            {
                if (itemIndex > pivotIndex)
                {
                    startIndex = pivotIndex + 1;
                    endIndex = itemIndex;
                }
                else
                {
                    startIndex = itemIndex;
                    endIndex = pivotIndex - 1;
                }

                if (select)
                {
                    for (int i = startIndex; i <= endIndex; i++)
                    {
                        UltraTreeNode node = visibleNodesList[i] as UltraTreeNode;
                        if (node.CanBeSelected(false))
                            newSelection.InternalAdd(node);
                    }
                }
            }
            else
                startIndex = endIndex = itemIndex;

            // If we're starting on a contiguous selection, put the pivot back in
            // the list, unless it's being cleared
            //
            if (this.pivotItem.Selected && select)
                newSelection.InternalInsert(0, this.pivotItem);



            if (clearExistingSelection == false)
            {
                if (this.initialSelection != null)
                {
                    // Backward loop with insertion at 0 keeps the initial selection in its
                    // original order at the front of the new list.
                    for (int i = this.initialSelection.Count - 1; i >= 0; i--)
                    {
                        UltraTreeNode initialNode = this.initialSelection[i];

                        // Unless we're clearing stuff out, the last anchor point stays
                        //
                        if (select || initialNode.Index != pivotIndex)
                            newSelection.InternalInsert(0, initialNode);
                    }
                }
            }

            // If there is no initial selection then
            // we need to select the item we clicked on.
            //
            if (null == this.initialSelection || this.initialSelection.Count == 0)
                if (0 == newSelection.Count && !item.Selected)
                    newSelection.InternalAdd(item);
        }

        /// <summary>
        /// Returns null for an empty list, and callers then fall back to the plain selection.
        /// Otherwise each node is followed by its visible descendants, in order, until the last
        /// node of the selection is reached, so the range never runs past its end.
        /// </summary>
        private SelectedNodesCollection GetSelectionWithAllDescendants(SelectedNodesCollection selectedNodes)
        {
            int count = selectedNodes.Count;

            if (count == 0)
                return null;

            SelectedNodesCollection newSelection = new SelectedNodesCollection(true);
            UltraTreeNode lastNode = selectedNodes[count - 1];

            for (int i = 0; i < count; i++)
            {
                UltraTreeNode node = selectedNodes[i];

                if (node.CanBeSelected(false))
                    newSelection.InternalAdd(node);

                this.SelectAllDescendants(node, ref newSelection, lastNode);
            }

            return newSelection;
        }

        /// <summary>
        /// Returns false once lastNodeInSelection has been added, and this stops every enclosing
        /// loop. Returns true when the subtree was exhausted without reaching it. A node with no
        /// visible children adds nothing.
        /// </summary>
        private bool SelectAllDescendants(UltraTreeNode parentNode, ref SelectedNodesCollection selectedNodes, UltraTreeNode lastNodeInSelection)
        {
            if (parentNode == null || parentNode.HasVisibleNodes == false)
                return true;

            // The last node's own children are not added; the range ends at that node itself.
            if (parentNode == lastNodeInSelection)
                return false;

            TreeNodesCollection nodes = parentNode.Nodes;

            int count = nodes.Count;

            for (int i = 0; i < count; i++)
            {
                UltraTreeNode node = nodes[i];

                if (node.CanBeSelected(false))
                    selectedNodes.InternalAdd(node);

                // The last node is added, when it is selectable, before the walk stops, so it is
                // part of the result.
                if (node == lastNodeInSelection)
                    return false;
                
                if (this.SelectAllDescendants(node, ref selectedNodes, lastNodeInSelection) == false)
                    return false;
            }                

            return true;
        }

        internal bool SelectNewSelection(SelectedNodesCollection selected)
        {
            return this.SelectNewSelection(selected, false);
        }

        internal bool SelectNewSelection(SelectedNodesCollection selected, bool isRangeSelect)
        {
            return this.SelectNewSelection(selected, isRangeSelect, true);
        }
        /// <summary>
        /// Applies a proposed selection and returns true only when a BeforeSelect handler cancelled
        /// it; otherwise false. The old selection is cloned first so that both the old and the new
        /// nodes can have their selected appearance refreshed after AfterSelect.
        /// </summary>
        internal bool SelectNewSelection(SelectedNodesCollection selected, bool isRangeSelect, bool invalidate)
        {
            // Save the old selection.
            //
            SelectedNodesCollection oldSelection = this.SelectedNodes.Clone() as SelectedNodesCollection;

            // Descendants are added only for range selections and only when the property is
            // explicitly True; Default and False both leave them out.
            bool includeCollapsedDescendants = isRangeSelect && this.IncludeCollapsedDescendantsOnRangeSelection == DefaultableBoolean.True;

            SelectedNodesCollection selectionWithDescendants =
                includeCollapsedDescendants == false ?
                null : this.GetSelectionWithAllDescendants(selected);

            // Handlers see the expanded list when descendants were computed, and can still switch
            // the flag on or off through the event args.
            BeforeSelectEventArgs beforeSelectArgs = new BeforeSelectEventArgs(
                selectionWithDescendants != null ? selectionWithDescendants : selected, includeCollapsedDescendants);

            this.FireEvent(TreeEventIds.BeforeSelect, beforeSelectArgs);

            if (beforeSelectArgs.Cancel)
                return true;

            // The args flag is checked again because a handler may have turned descendant
            // inclusion on. In that case the expanded list is built here instead of before the
            // event.
            if (isRangeSelect && beforeSelectArgs.IncludeCollapsedDescendantsOnRangeSelection)
            {
                if (selectionWithDescendants == null)
                    selectionWithDescendants = this.GetSelectionWithAllDescendants(selected);

                selected = selectionWithDescendants != null ? selectionWithDescendants : selected;
            }

            // Remember if the baseline selection was changed
            //
            bool baselineModified = false;

            // unselect the old selected tabs - this routine will refresh them.
            //
            if (null != this.selectedNodes)
            {
                // Every currently selected node is unselected first, then the new list is
                // selected. A node in both lists ends up selected, and the flag records whether
                // any state actually changed.
                foreach (UltraTreeNode node in this.selectedNodes)
                    if (node.InternalSelect(false))
                        baselineModified = true;
            }

            // Loop thru the new selection list and set the selected state for each.
            //
            foreach (UltraTreeNode node in selected)
                if (node.InternalSelect(true))
                    baselineModified = true;

            // Remember the new selected list
			// Use the clone contents rather than cloning. Cloning will cause the collection
			// state to be lost.
            //
            this.SelectedNodes.CloneContents( selected );
            
            //	Only if we have something to refresh
            //
            if (baselineModified)
                this.UIElement.DirtyChildElements(invalidate);
            else if (invalidate)
                base.Invalidate();

            // AfterSelect fires only after SelectedNodes already holds the new contents, so
            // handlers read the final selection.
            SelectEventArgs e = new SelectEventArgs(selected);

            this.FireEvent(TreeEventIds.AfterSelect, e);

            // The counts are read after AfterSelect, so they reflect any change a handler made to
            // SelectedNodes.
            SelectedNodesCollection newSelectedNodes = this.SelectedNodes;				
            int newSelectedNodesCount = newSelectedNodes.Count;
            int oldSelectedNodesCount = oldSelection.Count;
            // If the node has a selected node appearance then refresh it's UIElement
            //
            for (int i = 0; i < 2; i++)
            {
                SelectedNodesCollection nodes = i == 0 ? newSelectedNodes : oldSelection;
                int count = i == 0 ? newSelectedNodesCount : oldSelectedNodesCount;

                for (int j = 0; j < count; j++)
                {
                    UltraTreeNode node = nodes[j];

                    if (node.HasSelectedNodeAppearance)
                    {
						// Need to dirty the metrics.
						//
						node.RefreshMetrics( );
						UIElement nodeUI = node.UIElement;
						if ( null != nodeUI )
							nodeUI.DirtyChildElements( );
                    }
                }
            }

            return false;
        }

		#endregion //SelectItem

        /// <summary>
        /// During a range select, an existing pivot is kept, so repeated shift-clicks all extend
        /// from the same anchor.
        /// </summary>
        void ISelectionManager.SetPivotItem(ISelectableItem item, bool IsRangeSelect)
        {
            if (item is UltraTreeNodeColumn)
                return;

            // If some property (like SelectionType) changes, don't update the pivot item
			//
			ISelectableItem prevPivotItem = this.pivotItem;
			if ( IsRangeSelect && null != prevPivotItem )
                return;				

            this.pivotItem = item as UltraTreeNode;
        }
      
        /// <summary>
        /// Remembers the selection present when a range gesture starts, so that later range
        /// calculations can put it back ahead of the range when the existing selection is not
        /// cleared.
        /// </summary>
        void ISelectionManager.SetInitialSelection( ISelectableItem item )
		{
            this.initialSelection = this.SelectedNodes.Clone() as SelectedNodesCollection;
		}

        void ISelectionManager.TranslateItem(ref ISelectableItem item)
        {
        }

		#region SelectRange, UnselectRange methods

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
            if (item is UltraTreeNodeColumn)
                return false;


			if ( !((ISelectionManager)this).IsItemSelectableWithCurrentSelection( item ) )
				return false;

            try
            {
                // Without a pivot, the active node becomes the anchor. If there is neither,
                // nothing is selected, but the call still reports true.
                if (this.pivotItem == null)
                    this.pivotItem = this.ActiveNode;

                if (null != this.pivotItem)
                    return this.InternalSelectRange(item, clearExistingSelection, true);

                return true;
            }
            finally
            {
                // Sent from finally, so clients are told even when the range select is rejected.
                this.AccessibilityNotifyClientsInternal(AccessibleEvents.SelectionWithin, 0);
            }
		}

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool clearExistingSelection )
		{
            if (item is UltraTreeNodeColumn)
                return false;

            return this.InternalSelectRange(item, clearExistingSelection, false);
		}

        /// <summary>
        /// Returns false when the node is disabled or a BeforeSelect handler cancels. Only this
        /// path passes isRangeSelect, which enables descendant inclusion.
        /// </summary>
        internal bool InternalSelectRange( ISelectableItem item, bool clearExistingSelection, bool select )
        {
            UltraTreeNode node = item as UltraTreeNode;

			// Even when in extended/shift selection,
			// we need to make sure we can't select the unselectable nodes
            if (!node.EnabledResolved)
                return false;

            SelectedNodesCollection newSelection = this.CalcNewSelectionRange(node, clearExistingSelection, select);

            if (this.SelectNewSelection(newSelection, true))
            {

                return false;
            }

            return true;
        }
		#endregion

		#endregion

		#region ActiveNode

		/// <summary>
		/// Should ActiveNode Value be Serialized.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerializeActiveNode()
        {
			// Persisted only while a node is active.
			return this.activeNode != null;
        }

		/// <summary>
		/// Clears the ActiveNode to null;
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetActiveNode()
        {
			this.activeNode = null;
        }

		#endregion

		#region HideSelection
		
		[ LocalizedDescription("LD_UltraTree_P_HideSelection") ]
		[ LocalizedCategory("LC_Appearance") ]
		public bool HideSelection
		{
			get
			{
				return this.hideSelection;
			}

			set
			{
				// The full Refresh is done because every selected node must be redrawn with or
				// without its highlight.
				if( this.hideSelection != value )
				{
					this.hideSelection = value;

					// refresh the control to update the selected nodes
					//
					this.Refresh( );

					this.NotifyPropChange( PropertyIds.HideSelection );

				}
			}
		}


		#endregion HideSelection

		#region ImageList

		/// <summary>
		/// Sets/Returns the list that contain the images that the nodes in the tree can use.
		/// </summary>
		[ LocalizedDescription("LD_UltraTree_P_ImageList") ]
		[ LocalizedCategory("LC_Appearance")]
		public System.Windows.Forms.ImageList ImageList
		{
			get
			{
				return this.imageList;
			}
			set
			{
				if( this.imageList != value )
				{
					this.imageList = value;
					this.NotifyPropChange( PropertyIds.ImageList );
				}
			}
		}

		#endregion ImageList

        #region LeftImagesSize

        /// <summary>
        /// Gets/Sets the default size of the images that may appear to left of the node text.
        /// </summary>
        /// <remarks>
        /// <para class="body">Images/icons that are assigned to the <see cref="UltraTreeNode.LeftImages">UltraTreeNode.LeftImages</see> and/or
        /// <see cref="UltraTreeNode.CheckedIndex">UltraTreeNode.CheckedIndex</see> properties, appear to the left of the node text. The size of these 
        /// icons is controlled by the width and height values of the LeftImagesSize parameter. To find out how to 
        /// specify the LeftImages property, see topic <A href="igtree_tips_tsk_15.htm"> How To Display Pictures Next To Tree Nodes</A>. 
        /// To find out how to specify an Image for the <see cref="UltraTreeNode.CheckedIndex">UltraTreeNode CheckedIndex</see> property, 
        /// see topic <A href="igtree_tips_tsk_05.htm">How To Display Category Nodes Using Custom CheckBoxes</A>.</para> 
        /// </remarks>
        [ LocalizedDescription("LD_UltraTree_P_LeftImagesSize") ]
		[ LocalizedCategory("LC_Appearance") ]
		public Size LeftImagesSize
		{
			get
			{
				return this.leftImagesSize;
			}
			set
			{
				if( this.leftImagesSize != value )
				{
					this.leftImagesSize = value;
					// The metrics version is bumped because image size changes node layout.
					this.BumpMetricsVersion( );
					this.NotifyPropChange( PropertyIds.LeftImagesSize );
				}
			}
		}

        /// <summary>
        /// Should LeftImagesSize Value be Serialized.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeLeftImagesSize()
        {
            // 16 by 16 is the default that ResetLeftImagesSize restores; a change to either
            // dimension causes the value to be persisted.
            return ( this.leftImagesSize.Height != 16 || this.leftImagesSize.Width != 16 );
        }

        /// <summary>
        /// Clears the LeftImagesSize ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetLeftImagesSize()
        {
            // Only the field is reset here, so no metrics version bump happens, unlike in the
            // setter.
            this.leftImagesSize = new System.Drawing.Size( 16, 16 );
            this.NotifyPropChange( PropertyIds.LeftImagesSize );            
        }
        #endregion LeftImagesSize

        #region RightImagesSize

        /// <summary>
        /// Gets/Sets the height of the images displayed to the right of the node text.
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_RightImageSize") ]
		[ LocalizedCategory("LC_Appearance") ]
		public Size RightImagesSize
		{
			get
			{
				return this.rightImagesSize;
			}
			set
			{
				if( this.rightImagesSize != value )
				{
					this.rightImagesSize = value;
					this.BumpMetricsVersion( );
					this.NotifyPropChange( PropertyIds.RightImagesSize );
				}
			}
		}

        /// <summary>
        /// Should RightImagesSize Value be Serialized.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeRightImagesSize()
        {
            // 16 by 16 is the default that ResetRightImagesSize restores.
            return ( this.rightImagesSize.Height != 16 || this.rightImagesSize.Width != 16 );
        }

        /// <summary>
        /// Clears the RightImagesSize ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetRightImagesSize()
        {
            this.rightImagesSize = new System.Drawing.Size( 16, 16 );
            this.NotifyPropChange( PropertyIds.RightImagesSize );            
        }
        #endregion RightImagesSize

        #region Indent

        /// <summary>
        /// Gets/Sets the amount of space, in pixels, that is added for each level when rendering a hierarchical tree. Default is 19.
        /// </summary>
        /// <remarks>
        /// <para class="body">Property <b>Indent</b> 'adds' space, in pixels, to each level of nodes in the tree thereby creating the 'stair step' 
        /// effect common to most hierarchical controls.</para> 
        /// </remarks>
        [ LocalizedDescription("LD_UltraTree_P_Indent") ]
		[ LocalizedCategory("LC_Appearance") ]
		public int Indent
		{
			get
			{
				return this.indent;
			}
			set
			{
				if( this.indent != value )
				{
					this.indent = value;
					// Indent changes the horizontal layout of every level, so the cached metrics
					// are invalidated.
					this.BumpMetricsVersion( );
					this.NotifyPropChange( PropertyIds.Indent );
				}
			}
		}

        /// <summary>
        /// Should Indent Value be Serialized.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeIndent()
        {
            return this.indent != Infragistics.Win.UltraWinTree.UltraTree.DEFAULT_INDENT;
        }

        /// <summary>
        /// Clears the Indent ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetIndent()
        {
            this.indent = UltraTree.DEFAULT_INDENT;
            this.NotifyPropChange( PropertyIds.Indent );
        }
        #endregion Indent

        #region NodeLevelOverrides
        /// <summary>
        /// Returns the override values for each level in the tree
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_NodeLevelOverrides") ]
		[ LocalizedCategory("LC_Appearance") ]
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Content) ]
        public NodeLevelOverridesCollection NodeLevelOverrides
        {
            get
            {

                // Created lazily; the handler is attached once, at creation, so that changes
                // inside the overrides propagate to the tree.
                if( null == this.nodeLevelOverrides )
                {
                    this.nodeLevelOverrides = new NodeLevelOverridesCollection( this );
					// We need to listen to changes in sub objects.
					this.nodeLevelOverrides.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.nodeLevelOverrides;
            }
        }


        /// <summary>
        /// Should NodeLevelOverrides Value be Serialized.
        /// </summary>
        protected bool ShouldSerializeNodeLevelOverrides()
        {
            // A collection that has never been created counts as default and is not persisted.
            return null != this.nodeLevelOverrides && this.nodeLevelOverrides.ShouldSerialize();
        }

        /// <summary>
        /// Clears the NodeLevelOverrides ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetNodeLevelOverrides()
        {
            if( null != this.nodeLevelOverrides )
            {
                this.nodeLevelOverrides.Clear();
            }
        }

        #endregion NodeLevelOverrides

        #region PathSeparator

        /// <summary>
        /// Gets/Sets the character(s) used to separate root and child branches and child branches themselves in the Fullpath when the tree is fully loaded.
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_PathSeparator") ]
		[ LocalizedCategory("LC_Appearance") ]
		public string PathSeparator
		{
			get
			{
				return this.pathSeparator;
			}
			set
			{
				if( this.pathSeparator != value )
				{
					this.pathSeparator = value;
					this.NotifyPropChange( PropertyIds.PathSeparator );
				}
			}
		}

        /// <summary>
        /// Should PathSeparator Value be Serialized.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializePathSeparator()
        {
            // The default separator is a single backslash; ResetPathSeparator goes through the
            // setter, so it raises the change notification only when the value differs.
            return this.pathSeparator != @"\";
        }

        /// <summary>
        /// Clears the PathSeparator ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetPathSeparator()
        {
			this.PathSeparator = @"\";
        }

        #endregion PathSeparator

        #region Scrollable

        /// <summary>
        /// Gets or Sets a value indicating whether the tree should have scrollbars.
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_Scrollable") ]
		[ LocalizedCategory("LC_Appearance") ]
		public Scrollbar Scrollable
		{
			get
			{
				return this.scrollable;
			}
			set
			{
				if( this.scrollable != value )
				{
					// Undefined enum values are rejected only when the value actually changes.
					if( !Enum.IsDefined(typeof(Scrollbar), value) )
						throw new InvalidEnumArgumentException("value", (int)value, typeof(Scrollbar));

					this.scrollable = value;
					this.NotifyPropChange( PropertyIds.Scrollable );
				}
			}
		}

        /// <summary>
        /// Should Scrollable Value be Serialized.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeScrollable()
        {
            return this.scrollable != Scrollbar.Default;
        }

        /// <summary>
        /// Clears the Scrollable ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetScrollable()
        {
            this.scrollable = Scrollbar.Default;
            this.NotifyPropChange( PropertyIds.Scrollable );
        }

        #endregion Scrollable

        #region SelectedNodes

        /// <summary>
        /// Returns a collection of nodes that are currently selected.
        /// </summary>
        [ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		public SelectedNodesCollection SelectedNodes
        {
            get
            {
				// Created lazily with the tree as owner, because the collection manages the
				// selected state of its items.
				if( this.selectedNodes == null )
					// Since this collection manages selected states of its items we need to 
					// pass in this (UltraTree) instance to the collection.
					//
					this.selectedNodes = new SelectedNodesCollection( this );

				return this.selectedNodes;
            }
        }

		/// <summary>
        /// Should SelectedNodes Value be Serialized.
        /// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerializeSelectedNodes()
        {
            // Only a non-empty selection is persisted.
            return this.selectedNodes != null && this.selectedNodes.Count > 0;
        }

        #endregion SelectedNodes

		#region EventManager		
		/// <summary>
		/// Returns a collection of Event Enable Flags.
		/// </summary>
		[ Browsable(false) ]
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden) ]
		public TreeEventManager EventManager
		{
			get 
			{
				if ( null == this.eventManager )
					this.eventManager = new TreeEventManager( this );

				return this.eventManager;
			}
		}
		#endregion EventManager

		#region SelectionStrategyFilter

		/// <summary>
		/// Chooses either the mouse or keyboard selection strategy
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		public ISelectionStrategyFilter SelectionStrategyFilter
		{
			get { return selectionStrategyFilter; }
			set 
			{ 
				if (value != selectionStrategyFilter)
				{
					selectionStrategyFilter = value;
				}
			}
		}

		/// <summary>
		/// Should Serialize Selection Strategy - used by designer
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerializeSelectionStrategyFilter()
        {
            return this.selectionStrategyFilter != null;
        }

		/// <summary>
		/// Reset Selection Strategy
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public void ResetSelectionStrategyFilter()
		{
			this.selectionStrategyFilter = null;
		}


		#endregion //SelectionStrategyFilter

        #region ShowLines

        /// <summary>
        /// Gets/Sets a value indicating whether to include the standard Windows line-style root nodes of a control to improve the appearance of the node structure.
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_ShowLines") ]
		[ LocalizedCategory("LC_Appearance") ]
		public bool ShowLines
		{
			get
			{
				return showLines;
			}
			set
			{
				if( showLines != value )
				{
					showLines = value;
					this.NotifyPropChange( PropertyIds.ShowLines );
				}
			}
		}

        /// <summary>
        /// Should ShowLines Value be Serialized.
        /// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeShowLines()
        {
            // true is the default, so only false is persisted.
            return !this.showLines;
        }

        /// <summary>
        /// Clears the ShowLines ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetShowLines()
        {
            this.showLines = true;
            this.NotifyPropChange( PropertyIds.ShowLines );
        }
        #endregion ShowLines

        #region ShowLinesResolved
        internal bool ShowLinesResolved
        {
            get
            {
                // The OutlookExpress view style never draws lines, whatever ShowLines says.
                if( this.IsViewStyleOutlookExpress )
                {
                    return false;
                }

                return this.ShowLines;
            }
        }
        #endregion ShowLinesResolved

        #region ShowRootLines

        /// <summary>
        /// Gets/Sets a value indicating whether to include the standard Windows line-style root nodes of a control to improve the appearance of the node structure.
        /// </summary>
        [ LocalizedDescription("LD_UltraTree_P_ShowRootLines") ]
		[ LocalizedCategory("LC_Appearance") ]
		public bool ShowRootLines
		{
			get
			{
				return showRootLines;
			}
			set
			{
				if( showRootLines != value )
				{
					showRootLines = value;
					// Root lines take horizontal space, so toggling them invalidates the metrics.
					this.BumpMetricsVersion( );
					this.NotifyPropChange( PropertyIds.ShowRootLines );
				}
			}
		}

        /// <summary>
        /// Should ShowRootLines Value be Serialized.
        /// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public bool ShouldSerializeShowRootLines()
        {
            return !this.showRootLines;
        }

        /// <summary>
        /// Clears the ShowRootLines ResetColor;
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetShowRootLines()
        {
            this.showRootLines = true;
            this.NotifyPropChange( PropertyIds.ShowRootLines );
        }
        #endregion ShowRootLines

        #region ShowRootLinesResolved
        internal bool ShowRootLinesResolved
        {
            get
            {
                // The OutlookExpress view style never draws root lines, whatever ShowRootLines
                // says.
                if( this.IsViewStyleOutlookExpress )
                {
                    return false;
                }

                return this.ShowRootLines;
            }
        }
        #endregion ShowRootLinesResolved

		#region Reset()
		/// <summary>
		/// Resets the Property values back to their defaults.
		/// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void Reset()
		{
			// Reset(true) does not reset the strategy filter, so it is cleared here explicitly;
			// the metrics bump comes last so that layout reflects all the restored values.
			this.Reset( true );
			this.ResetSelectionStrategyFilter();
			this.BumpMetricsVersion();
		}

		#endregion Reset()

		#region ShouldSerialize()
		/// <summary>
		/// Implements the code needed for serialization.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
        public bool ShouldSerialize()
        {
			// The designer persists the control if any single setting differs from its default;
			// each check here must match the corresponding Reset method.
			return ( 
				// Method ShouldSerializeActiveNode, Property ActiveNode
                //
                this.ShouldSerializeActiveNode()
                || this.ShouldSerializeBorderStyle()
                || this.ShouldSerializeHideSelection()
                || this.ShouldSerializeImageList()
                || this.ShouldSerializeLeftImagesSize()
                || this.ShouldSerializeRightImagesSize()
                || this.ShouldSerializeIndent()
                || this.ShouldSerializeNodeLevelOverrides()
                || this.ShouldSerializeOverride( )
                || this.ShouldSerializePathSeparator()
                || this.ShouldSerializeScrollable()
                || this.ShouldSerializeSelectedNodes()
                || this.ShouldSerializeSelectionStrategyFilter()
                || this.ShouldSerializeShowLines()
                || this.ShouldSerializeShowRootLines()
                || this.ShouldSerializeAllowAutoDragScrolling()
                || this.ShouldSerializeAllowKeyboardSearch()
                || this.ShouldSerializeAutoDragExpandDelay()
                || this.ShouldSerializeFullRowSelect()
                || this.ShouldSerializeImagePadding()
                || this.ShouldSerializeScrollBarLook()
                || this.ShouldSerializeViewStyle()
                || 
			    this.ShouldSerializeUpdateMode() ||
			    this.ShouldSerializeScrollBounds() ||
			    this.ShouldSerializeSelectionBehavior() ||
			    this.ShouldSerializeIncludeCollapsedDescendantsOnRangeSelection() ||
			    this.ShouldSerializeExpansionIndicatorImageExpanded() ||
			    this.ShouldSerializeExpansionIndicatorPadding() ||
			    this.ShouldSerializeSaveSettingsFormat() ||
			    this.ShouldSerializeColumnSettings() ||
			    this.ShouldSerializeSettingsKey() ||
			    this.ShouldSerializeExpansionIndicatorImageExpandedHotTracked() ||
			    this.ShouldSerializeDisplayStyle() || ShouldSerializeExpansionIndicatorColor() ||
			    this.ShouldSerializeAutoScrollHorizontal() ||
			    this.ShouldSerializeDataMember( ) ||
			    this.ShouldSerializeHideExpansionIndicators( ) ||
			    this.ShouldSerializeDrawsFocusRect( ) ||
			    this.ShouldSerializeExpansionIndicatorImageCollapsed( ) ||
			    this.ShouldSerializeSynchronizeCurrencyManager( ) ||
			    this.ShouldSerializeNodeConnectorStyle( ) ||
			    this.ShouldSerializeAppearance( ) ||
			    this.ShouldSerializeExpansionIndicatorImageCollapsedHotTracked( ) ||
			    this.ShouldSerializeSaveSettings( ) ||
				this.ShouldSerializeExpansionIndicatorSize( )||
				this.ShouldSerializeImageTransparentColor( )||
				this.ShouldSerializeNodeConnectorColor( )
			    );
		}

		#endregion ShouldSerializeSettings()

        #region IMPLEMENT ISupportInitialize INTERFACE


        /// <summary>
        /// Signals the object that initialization has starting.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            // BeginInit marks existing column sets as Inherited, so that EndInit can tell them
            // apart from sets added during initialization.
            this.initializing = true;

			if ( null != this.columnSettings && this.columnSettings.HasColumnSets)
			{
				// We need to track column sets that were inherited so that they
				// can be recognized again in EndInit
				//
				ColumnSetsCollection.ColumnSetEnumerator e = this.columnSettings.ColumnSets.GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						UltraTreeColumnSet set = e.Current;
						set.Inherited = true;
					}
				}
				finally
				{
					// The enumerator is disposed only if it implements IDisposable, and it is
					// disposed in finally even if the loop throws.
					IDisposable disp = e as IDisposable;

					if (disp != null)
						disp.Dispose();
				}
			}

            this.OnBeginInit();
        }

        /// <summary>
        /// Signals the object that the initialization is complete.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            // The order matters: initializing is cleared before SynchBackColor and OnEndInit run,
            // and the selectable-version bump comes last so that selectability is recalculated
            // with the final settings.
            this.HookDesignerHostLoaded();

            this.initializing = false;
            this.SynchBackColor();
            this.OnEndInit();				
			this.BumpCanBeSelectedVersion();
        }


        #endregion IMPLEMENT ISupportInitialize INTERFACE


        internal bool Initializing
        {
            get
            {
                return this.initializing;
            }
        }


		#region ExpansionIndicatorColor

		/// <summary>
		/// Gets/Sets the color of the minus or plus signs (expansion indicators) rendered for a node to indicate whether the node is in an expanded or collapsed. state.
		/// </summary>
		[ LocalizedDescription("LD_UltraTree_P_ExpansionIndicatorColor") ]
		[ LocalizedCategory("LC_Appearance")]
		public System.Drawing.Color ExpansionIndicatorColor
		{
			get
			{
				return this.expansionIndicatorColor;
			}
			set
			{
				if( value != this.expansionIndicatorColor)
				{
					this.expansionIndicatorColor = value;
					this.NotifyPropChange( PropertyIds.ExpansionIndicatorColor );
				}
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether persistance code should be generated for the 
		/// ExpansionIndicatorColor property
		/// </summary>
		protected bool ShouldSerializeExpansionIndicatorColor()
		{
			return this.expansionIndicatorColor != UltraTree.defaultExpansionIndicatorColor;
		}

		/// <summary>
		/// Resets the ExpansionIndicatorColor property to its default value
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetExpansionIndicatorColor()
		{
			this.ExpansionIndicatorColor = UltraTree.defaultExpansionIndicatorColor;
		}

		// this is used by the draw-code to retreive the color to use
		internal System.Drawing.Color ExpansionIndicatorColorResolved
		{
			get
			{
				// An application style value of type Color overrides the property. Otherwise the
				// property value is used, and Empty stays Empty.
				UltraTreeRole role = this.ComponentRole as UltraTreeRole;

				System.Drawing.Color color = this.ExpansionIndicatorColor;

				// check to see if we were supposed to inherit

				object unknown = role.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.ExpansionIndicatorColor, color );

				if (unknown is Color)
					return (Color)unknown;
				else if (color.IsEmpty && Color.Empty.Equals(this.ExpansionIndicatorColor))
					return(Color.Empty);
				else
					return this.ExpansionIndicatorColor;
			}
		}
		#endregion ExpansionIndicatorColor
		
		#region NodeConnectorColor

		/// <summary>
		/// Gets/Sets the color of the lines drawn between nodes in a hierarchical tree.
		/// </summary>
		[ LocalizedDescription("LD_UltraTree_P_NodeConnectorColor") ]
		[ LocalizedCategory("LC_Appearance")]
		public System.Drawing.Color NodeConnectorColor
		{
			get
			{
				return this.nodeConnectorColor;
			}
			set
			{
				if( value != this.nodeConnectorColor)
				{
					this.nodeConnectorColor = value;
					this.NotifyPropChange( PropertyIds.NodeConnectorColor );
				}
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether persistance code should be generated for the 
		/// NodeConnectorColor property
		/// </summary>
		protected bool ShouldSerializeNodeConnectorColor()
		{
			// Empty is the default, so only an explicitly set color is persisted; the drawn
			// default comes from NodeConnectorColorResolved.
			return !this.nodeConnectorColor.IsEmpty;
		}

		/// <summary>
		/// Resets the NodeConnectorColor property to its default value
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeConnectorColor()
		{
			this.NodeConnectorColor = System.Drawing.Color.Empty;
		}

		// this is used by the draw-code to retreive the color to use
		internal System.Drawing.Color NodeConnectorColorResolved
		{
			get
			{
				// Same resolution as the expansion indicator color, except that an Empty connector
				// color falls back to defaultNodeConnectorColor instead of staying Empty.
				UltraTreeRole role = this.ComponentRole as UltraTreeRole;

				System.Drawing.Color connectorColor = this.NodeConnectorColor;

				// check to see if we were supposed to inherit
				object unknown = role.GetPropertyValue( UltraTreeApplicationStylingCustomProperty.NodeConnectorColor, connectorColor );

				if (unknown is Color)
					return (Color)unknown;
				else if (connectorColor.IsEmpty && Color.Empty.Equals(this.NodeConnectorColor))
					return UltraTree.defaultNodeConnectorColor;
				else
					return this.NodeConnectorColor;
			}
		}




		#endregion NodeConnectorColor

    }
}
