using System;
using System.Collections;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Security.Permissions;
using Infragistics.Shared;				
using Infragistics.Win.UltraWinTree;
using Runtime = System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Keeps a flat, display-ordered list of the nodes that can be seen, where each node's
	/// VisibleIndex equals its position in the list and hidden nodes hold -1. It also caches the
	/// scroll size and the highest allowed top node index, and each cache is rebuilt lazily once
	/// its dirty flag is set.
	/// </summary>
	internal class VisibleNodesManager
	{
		#region Member Variables
		private UltraTree		treeControl;
		private ArrayList		visibleNodes;
		private bool			isDirty;
		private bool			isScrollSizeDirty;
		private bool			isInReinitialize = false;
		private bool			isInRecalculateScrollSize = false;
		private Size			scrollSize = new System.Drawing.Size(0,0);
		/// <summary>
		/// A value of -1 means the cached maximum top index is stale, and MaxTopNodeVisibleIndex
		/// recomputes it on the next read.
		/// </summary>
		private int				maxTopNodeVisibleIndex = -1;

		#endregion // Member Variables

		#region Constructor

		internal VisibleNodesManager(UltraTree treeControl)
		{
			this.treeControl = treeControl;
		}

		#endregion Constructor	

		#region Methods

		/// <summary>
		/// Rebuilds the whole visible list in depth-first order, assigns every node its
		/// VisibleIndex, and then restores the top node. It does nothing while the tree is updating
		/// or while a rebuild is already running.
		/// </summary>
		internal void Reinitialize()
		{
			// Bail out if we are in a begin/endupdate block
			if ( this.IsUpdating )		
				return;

			// Bail if we are already in this routine, since we can end up
			// with some recursion issues
			if( this.isInReinitialize )
				return;

			// This guard must be set before VisibleNodes is read below, because that getter can
			// call back into Reinitialize when the list is dirty.
			this.isInReinitialize = true;

			// This is slightly tricky,  if we call .Reinitialize( ) from inside 
			// this.VisibleNodes property, and we unconditionally do this.VisibleNodes = new Arraylist  
			// we can get into an infinite loop.

			ArrayList tempVisibleNodes = this.VisibleNodes;

			try
			{
				// The list is cleared in place rather than replaced, so callers that already hold
				// this ArrayList keep seeing the current contents.
				tempVisibleNodes.Clear();

                // Turn on graphics caching when we re-initialize. This will prevent
                // hundreds of images from being created and destroyed...
                DrawUtility.BeginGraphicsCaching();
                
                try
                {
                    UltraTreeNode topNode = this.treeControl.TopNode;
                    int topNodeVisibleIndex = -1;

                    UltraTreeNode node = null;				

                    TreeNodesCollection nodes = this.treeControl.Nodes;
                    int nodesLength = nodes.Count;
                    bool isViewStyleStandard = this.treeControl.IsViewStyleStandard;
                    bool isViewStyleOutlookExpress = this.treeControl.IsViewStyleOutlookExpress;
                    for( int i = 0; i < nodesLength; i++ )
                    {
                        node = nodes.GetNodeWithoutVerification(i);

                        // Root nodes have no ancestors, so only their own visibility decides
                        // whether they are listed.
                        if (node.VisibleResolved == false)
                            node.VisibleIndex = -1;
                        else
                        {
                            int visibleIndex = tempVisibleNodes.Add( node );
                            node.VisibleIndex = visibleIndex;
                            if (node == topNode)
                                topNodeVisibleIndex = visibleIndex;
                        }

                        // Descendants are always walked, even below a hidden or collapsed node, so
                        // that every stale VisibleIndex in the subtree is reset to -1.
                        if ( node.HasNodes )
                            this.ProcessDescendantNodes(node, topNode, ref topNodeVisibleIndex);

                    }

                    this.DirtyScrollbars();
                    // The top node's old position is known only after the walk, so the top node is
                    // restored last; -1 means it is no longer visible.
                    this.VerifyTopNode(topNodeVisibleIndex);

                    this.treeControl.AccessibilityNotifyClientsInternal(Runtime.AccessibleEvents.Reorder, -1);
                }
                finally
                {
                    DrawUtility.EndGraphicsCaching();
                }				
			}
			finally
			{
				this.isInReinitialize = false;
				// Both caches are invalidated in the finally block, so they are recomputed even if
				// the rebuild throws part way through.
				this.maxTopNodeVisibleIndex = -1;
				this.isScrollSizeDirty = true;				
			}
		}

		/// <summary>
		/// Appends the viewable descendants of a node in depth-first order. It also records the top
		/// node's new index whenever the top node is met.
		/// </summary>
		private void ProcessDescendantNodes( UltraTreeNode node, UltraTreeNode topNode, ref int topNodeVisibleIndex )
		{
			if ( !node.HasNodes )
				return;

			UltraTreeNode childnode = null;

			TreeNodesCollection nodes = node.Nodes;

			int nodesLength = nodes.Count;
            bool isViewStyleStandard = this.treeControl.IsViewStyleStandard;
            bool isViewStyleOutlookExpress = this.treeControl.IsViewStyleOutlookExpress;
            for( int i = 0; i < nodesLength; i++ )
			{
                childnode = nodes.GetNodeWithoutVerification(i);

				if ( this.IsNodeViewable( childnode ) )
				{
					int visibleIndex = this.VisibleNodes.Add( childnode );

					childnode.VisibleIndex = visibleIndex;
					
					if ( childnode == topNode )
						topNodeVisibleIndex = visibleIndex;
				}
				else
				{
					childnode.VisibleIndex = -1;
				}

				if ( childnode.HasNodes )
					this.ProcessDescendantNodes(childnode, topNode, ref topNodeVisibleIndex);
			}
		}

		
		/// <summary>
		/// Sets the top node to the node that now sits at the given visible index, clamped to the
		/// end of the list; -1 or an empty list gives no top node. For example, with 10 visible
		/// nodes and an old index of 14, the node at index 9 becomes the top node.
		/// </summary>
		internal void VerifyTopNode( int oldVisibleIndex )
		{
			// Get a reference to the visible array
			ArrayList visibleNodes = this.VisibleNodes;

			// If Grid view style and AllVisibleNodesAreInView is set to true then set the top
			// node to the first visible node. Other view styles will always return true for
			// AllVisibleNodesAreInView.
			// 
			if ( this.treeControl.AllVisibleNodesAreInView )
				oldVisibleIndex = visibleNodes.Count > 0 ? 0 : -1;

            // Keep the old visible index within the bounds of our array. A situation
            // where it could be out of range is if a node with several decendants is
            // collapsed, some will be removed from the array.
			oldVisibleIndex = System.Math.Min(oldVisibleIndex, visibleNodes.Count -1);

			// InternalTopNode is used here instead of the TopNode setter; the setter is only used
			// in VerifyScrollBoundsForTopNode.
			this.treeControl.InternalTopNode = oldVisibleIndex < 0 ? null : visibleNodes[oldVisibleIndex] as UltraTreeNode;

			// Only verify the scroll bounds when ScrollBounds is set to ScrollToFill.
			// The VerifyScrollBoundsForTopNode works only when ScrollBounds is set to ScrollToFill.
			//
			if ( ScrollBounds.ScrollToFill == treeControl.ScrollBoundsResolved )
				this.VerifyScrollBoundsForTopNode( );
		}

		#endregion // Methods

		#region Properties

		/// <summary>
		/// Reading this property can trigger a full rebuild when the list is dirty. isDirty is
		/// cleared first, so a nested read inside Reinitialize does not rebuild a second time.
		/// </summary>
		internal ArrayList VisibleNodes
		{
			get
			{
				if ( this.visibleNodes == null )
					// Try to grow list by 500 nodes ahead of needs,
					// the grow amount is based on the total node count
					this.visibleNodes = new ArrayList(this.TotalNodeCount + 500);

				if ( this.isDirty )
				{
					this.isDirty = false;
					this.Reinitialize();
					// The version is bumped after every rebuild so that cached vertical positions
					// can be detected as stale.
					this.treeControl.VerticalPositionVersion++;
				}

				return this.visibleNodes;
			}
		}

		internal bool IsDirty
		{
			get
			{
				return this.isDirty;
			}
			set
			{
				this.isDirty = value;
			}
		}

		internal bool IsScrollSizeDirty
		{
			get
			{
				return this.isScrollSizeDirty;
			}
			set
			{
				this.isScrollSizeDirty = value;
			}
		}

		/// <summary>
		/// Sums the item heights of the visible nodes, plus any header areas, to get the scroll
		/// height. The width is the widest node's right edge, measured as Size.Width + OverallLeft.
		/// The method skips work during a rebuild or a re-entrant call, and when the size is not
		/// dirty.
		/// </summary>
		private void RecalulateScrollSize( )
		{
			// Probably a good idea to make sure we are not already in this method
			if (this.isInRecalculateScrollSize)
				return;

			if( this.isInReinitialize )
				return;

			if (!this.isScrollSizeDirty)
				return;
			try
			{			
				this.isInRecalculateScrollSize = true;
				this.isScrollSizeDirty = false;

				// Reading VisibleNodes here can rebuild the list, and the rebuild sets
				// isScrollSizeDirty again; that is why the flag is cleared once more afterwards.
				ArrayList visibleNodes = this.VisibleNodes;

				this.isScrollSizeDirty = false;
				this.scrollSize = Size.Empty;
			
				UltraTreeNode node;
				bool isViewStyleStandard		= this.treeControl.IsViewStyleStandard;
				bool isViewStyleOutlookExpress	= this.treeControl.IsViewStyleOutlookExpress;

				for( int i = 0; i < visibleNodes.Count; i++ )
				{
					node = visibleNodes[i] as UltraTreeNode;
					this.scrollSize.Height += node.ItemHeightResolvedWithSpacing;
					this.scrollSize.Width = Math.Max( this.ScrollSize.Width, node.Size.Width + node.OverallLeft);

						// add header areas as vertical contributions to the scroll height
						if( !isViewStyleStandard && !isViewStyleOutlookExpress &&
						    node.DisplaysHeaderArea)
						{
							// Header areas only add height in the grid-like view styles, that is,
							// when the style is neither Standard nor OutlookExpress.
							this.scrollSize.Height += node.DisplayColumnSetResolved.
								LayoutManager.HeaderAreaSize.Height;
						}
				}
				// The scroll setting may have changed as a result of this
				// change so set the sctollbar dirty flags
				this.treeControl.ScrollbarControl.SetHScrollbarDirty( true );
				this.treeControl.ScrollbarControl.SetVScrollbarDirty( true );

				this.treeControl.ScrollbarControl.RecalcHScroll();
				this.treeControl.ScrollbarControl.RecalcVScroll();
			}
			finally
			{
				this.isInRecalculateScrollSize = false;
				this.isScrollSizeDirty = false;		
			}
		}


		/// <summary>
		/// Counts every node in the tree, whatever its visibility or expanded state. The count is
		/// used to presize the visible list.
		/// </summary>
		internal int TotalNodeCount
		{
			get
			{
				int	nodeCount = 0;

				TreeNodesCollection nodes = this.treeControl.Nodes;
                int nodesLength = nodes.Count;

				for( int i = 0; i < nodesLength; i++ )
				{
                    UltraTreeNode visibleNode = nodes.GetNodeWithoutVerification(i);
					nodeCount += this.GetNumberOfDescendants(visibleNode);
				}

				// add the root nodes to the count
				nodeCount += nodesLength;
				
				return nodeCount;
			}
		}

		private int  GetNumberOfDescendants( UltraTreeNode node )
		{
			if ( !node.HasNodes )
				return 0;

			int nodesLength  = node.Nodes.Count;

            int nodeCount	= 0;

            for( int i = 0; i < nodesLength; i++ )
                nodeCount += this.GetNumberOfDescendants(node.Nodes.GetNodeWithoutVerification(i));

			// add the child level to the count
			nodeCount += nodesLength;
			
			return nodeCount;
		}

		/// <summary>
		/// A node is viewable only when it is resolved-visible and every one of its ancestors is
		/// both visible and expanded.
		/// </summary>
		internal bool IsNodeViewable( UltraTreeNode node )
		{
			if ( node == null ||
				 !node.VisibleResolved)
				 return false;

			if ( node.Parent == null )
				return node.VisibleResolved;

			// See if the node and all of its ancestors are visible

            for (UltraTreeNode currentNode = node.Parent; currentNode != null; currentNode = currentNode.Parent)
            {
                if (!currentNode.Expanded || !currentNode.VisibleResolved)
                    return false;
            }

			return true;
		}

		internal Size ScrollSize
		{
			get
			{	
				if ( this.isScrollSizeDirty )
					this.RecalulateScrollSize();
			 
				return this.scrollSize;
			}
		}

		/// <summary>
		/// Collects the viewable descendants into the list and grows scrollSize as it goes.
		/// Non-viewable nodes get -1, but their subtrees are still walked.
		/// </summary>
		private void GetViewableDescendantNodes( UltraTreeNode node, ref ArrayList list )
		{
			if ( !node.HasNodes )
				return;

			UltraTreeNode childnode = null;

			int nodesLength  = node.Nodes.Count;

            for( int i = 0; i < nodesLength; i++ )
            {
                childnode = node.Nodes.GetNodeWithoutVerification(i);

                if (this.IsNodeViewable(childnode))
				{
					list.Add(childnode);
					this.scrollSize.Height +=  childnode.ItemHeightResolvedWithSpacing;
					this.scrollSize.Width = Math.Max( this.scrollSize.Width, childnode.Size.Width + childnode.OverallLeft ); 
				}
				else
				{
					childnode.VisibleIndex = -1;
				}

				if ( childnode.HasNodes )
					this.GetViewableDescendantNodes(childnode, ref list);
			}
		}

		#endregion // Properties

		#region Event Processing

		/// <summary>
		/// Inserts or removes the listed descendants of a node that was expanded or collapsed. This
		/// is skipped when a full rebuild is already pending, because that rebuild will cover the
		/// change.
		/// </summary>
		internal void ProcessExpandedStateChanged( UltraTreeNode node, bool expand )
		{
			if ( this.IsUpdating )
				return;

			// if we are already dirty just exit
			if (this.IsDirty)
				return;

			// Process only visible nodes.
			// the second check is an optimization since we know more than
			// likely that ancestor node with a visibility that will in an eventual visibility chane
			// will be processed soon after
			//
			if ( !node.Visible || IsHiddenByAncestor(node) || node.VisibleIndex < 0 )
				return;

			this.ProcessDescendantVisibilityChange( node, expand, node.VisibleIndex );

		}

		internal bool ProcessVisibleStateChanged(UltraTreeNode node, bool visible)
		{
			if (this.IsUpdating)
				return false;

			if (visible)
				return this.Add(node);
			else
				return this.Remove(node);
		}




		/// <summary>
		/// Inserts a single node at its sorted place in the visible list. It returns false when no
		/// place is found or when the tree is updating; otherwise it returns true, including when
		/// the node is hidden by an ancestor or the list is already dirty.
		/// </summary>
		internal bool Add( UltraTreeNode node )
		{
			// if we are :Updating just return
			if (this.IsUpdating)
				return false;

			// if we are already dirty just exit
            if ( node == null || this.IsDirty)
                return true;

			if (this.IsHiddenByAncestor(node))
				return true;

			ArrayList visibleNodes = this.VisibleNodes;
			int		 visibleIndex = -1;

			// Since children will be taken care of by their newly added
			// ancestors, we only need to deal with the node itself
			//

			UltraTreeNode parent = node.Parent;

			// If the node has a parent that is not in the visible list, don't add it
			//
			if ( parent != null && parent.VisibleIndex < 0 )
				return true;

			// Calculate only once instead of calculating every iteration
			//
			int startSearchIndex = parent != null ? visibleNodes.IndexOf( parent ) + 1 : 0;


			// Since node could go at the end we need to take that into account.
			// We need to check for the following cases:
			// 1. Sandwiched between nodes at the root level
			// 2. At the root level and at the end
			// 3. A child of a parent and at the end or at the end of children
			//    of other nodes.
			//
			int i = startSearchIndex, newIndex = -1;

			// A slot at index i fits when the node before it is an earlier sibling (or i is 0 at
			// root level) and the node at i is either a later sibling or the node is the last
			// child of its parent. Because i never reaches Count, a node that belongs at the very
			// end of the list is not placed here.
			for ( int c = visibleNodes.Count - 1; i <= c ; i++ )
			{
				UltraTreeNode prevNode = i > 0 ? visibleNodes[ i - 1 ] as UltraTreeNode : null;
				UltraTreeNode currNode = visibleNodes[ i ] as UltraTreeNode;

				// If its the first node in the visible nodes list or if the
				// previous node is a sibling that comes before the node we
				// are inserting
				//
				bool c1 = ( null == prevNode && node.Parent == null ) ||
						  ( null != prevNode && prevNode.Parent == node.Parent && prevNode.Index < node.Index );


				// Similar check on the next node
				//
				bool c2 = currNode.Parent == node.Parent && 
					currNode.Index > node.Index;	

				// The first child of a parent goes before its next sibling
				//
				if ( !c1 && c2 && null != currNode.Parent && 
					currNode.Parent == node.Parent && 0 == node.Index )
				{
					c1 = true;
				}
				
				
				// when we find a match insert into the list
				//
				// Check for the last node of the parent collection as well.
                // 
                bool c3 = prevNode != null && prevNode.Parent == node.Parent &&
					currNode.Parent != prevNode &&
                    node.Index == node.ParentNodesCollection.Count - 1;

				if ( c1 && ( c2 || c3 ) )
				{
					newIndex = i;
					break;
				}
			} 

			if ( newIndex >= 0 )
			{
				visibleIndex = newIndex;
				
				node.VisibleIndex = visibleIndex;
				// Inserting shifts every later node down by one, so all of the indices after the
				// insertion point are rewritten.
				visibleNodes.Insert( visibleIndex , node );

				// We need to shift the index for all the nodes
				// after this node
				for ( int j = visibleIndex,
					count = visibleNodes.Count;
					j < count;
					j++ )
				{
					( visibleNodes[ j ] as UltraTreeNode ).VisibleIndex = j;
				}
			}
			else
			{
                // When no slot is found the list is left unchanged, and the false result tells the
                // caller that the incremental update failed.
                return false;
			}

			// The order of the following operations is important. We need to
			// make sure that the parent node has been added first and then
			// its descendants, otherwise just return and let reinitialize handle
			// it.
			//
			if ( visibleIndex > -1 &&
				node.HasNodes &&
				node.Expanded)
			{
				// The descendants are inserted only after the node itself, because that step
				// relies on the node's own visible index.
				this.ProcessDescendantVisibilityChange( node, true, visibleIndex );
			}

			// Beware, we need to set these dirty flags after we calculate the next size
			this.IsScrollSizeDirty   = true;

            return true;
		}

		/// <summary>
		/// Removes a node and its listed descendants. If the stored VisibleIndex does not point
		/// back at the node, the list is marked dirty so a full rebuild happens instead.
		/// </summary>
		internal bool Remove( UltraTreeNode node )
		{
			// if we are :Updating just return
			if (this.IsUpdating)
				return false;

			// if we are already dirty just exit
			if (node == null || this.IsDirty)
				return true;

			// if the node is hidden by an ancestor just exit
			if ( this.IsHiddenByAncestor( node ) )
				return true;

			ArrayList visibleNodes = this.VisibleNodes;
			int visibleIndex = node.VisibleIndex;
			bool wasTopNode = this.treeControl.TopNode == node;

			// verify that we were looking at the correct item
			UltraTreeNode checkNode = 
				(visibleIndex >= 0 && visibleIndex < visibleNodes.Count) 
					? visibleNodes[ visibleIndex ] as UltraTreeNode
					: null;

			if ( visibleIndex == -1 || checkNode != node)
			{
				this.IsDirty = true;
				return false;
			}

			// The order for the following operations is important. We need to
			// have the node still in the visibleNodes before we call the 
			// ProcessDescendantVisibilityChange to remove all of the descendants
			//
			if ( visibleIndex > -1 &&
				node.HasNodes &&
				node.Expanded )
			{
				//IMPORTANT: In the ProcessDescendantVisibilityChange the node's visibleIndex property 
				//not be set to minus 1 then.
				this.ProcessDescendantVisibilityChange( node, false, visibleIndex );
			}

			// Re-obtain the reference since the previous one may
			// no longer be valid
            checkNode = 
                (visibleIndex >= 0 && visibleIndex < visibleNodes.Count) 
                    ? visibleNodes[ visibleIndex ] as UltraTreeNode
                    : null;

            if ( visibleIndex == -1  || checkNode != node )
            {
				this.IsDirty = true;
                return false;
            }


			// We need to shift the index for all the nodes
			// after this node
			visibleNodes.RemoveAt( visibleIndex ); 
			for ( int i = visibleIndex,
				count = visibleNodes.Count;
				i < count;
				i++ )
			{
				( visibleNodes[ i ] as UltraTreeNode ).VisibleIndex = i;
			}


			// Beware, we need to set these dirty flags after we calculate the next size
			this.IsScrollSizeDirty   = true;

			// The top node has just been removed, so the node that now sits at its old index takes
			// its place as top node.
			if ( wasTopNode)
				this.VerifyTopNode( visibleIndex );

			return true;
		}

		/// <summary>
		/// Only the direct parent is checked, so a hidden or collapsed grandparent is not detected
		/// here.
		/// </summary>
		private bool IsHiddenByAncestor( UltraTreeNode node )
		{
			// Now that we constantly go back and forth with the visible flag
			// we no longer need to find a hidden ancestor
			if ( node == null )
				return true;

			if ( node.Parent == null )
				return false;

			UltraTreeNode parent = node.Parent;

			if ( !parent.Visible || !parent.Expanded )
				return true;

			parent = parent.Parent;
			return false;
		}

		/// <summary>
		/// For a collapse, this removes the contiguous run of deeper-level nodes that follows the
		/// parent. For an expand, it replaces that run with a fresh depth-first list of the
		/// viewable descendants. Every index after the parent is then rewritten.
		/// </summary>
		private void ProcessDescendantVisibilityChange( UltraTreeNode parent, bool visible, int parentVisibleIndex )
		{
			try
			{
				if (this.IsDirty)
					return;

				// First figure out how many nodes were going to need to handle
				int nodesToProcess = 0;
				UltraTreeNode node = null;

				if ( !visible )
				{
					// Descendants sit contiguously right after the parent, and the run ends at the
					// first node whose level is the same as or above the parent's.
					for ( int i = parentVisibleIndex + 1, c = this.VisibleNodes.Count ; i < c; i++ )
					{
						node = this.VisibleNodes[i] as UltraTreeNode;

						if ( node.Level > parent.Level )
						{
							node.VisibleIndex = -1;
							nodesToProcess++;
						}

						if(node.Level <= parent.Level)
							break;
					}

					this.VisibleNodes.RemoveRange( parentVisibleIndex + 1, nodesToProcess );

					// fix the visible indexes for the remaining nodes
					for ( int i = parentVisibleIndex + 1, c = this.VisibleNodes.Count ; i < c; i++ )
					{
						node = this.VisibleNodes[i] as UltraTreeNode;
						node.VisibleIndex = i;
					}
					
					this.DirtyScrollbars();
				}
				else
				{
					// look for the new level

					nodesToProcess = GetNumberOfDescendants( parent );

					// The list is presized with the total descendant count, which is an upper
					// bound on how many can be viewable.
					ArrayList descendants = new ArrayList( nodesToProcess );

					this.GetViewableDescendantNodes(parent, ref descendants);

					int currentChildrenCount = this.GetDescendantCount(parentVisibleIndex);
					

					// Descendants that are already listed are removed first, so expanding a node
					// that is already expanded does not add duplicates.
					if ( currentChildrenCount >= 0 )
						this.VisibleNodes.RemoveRange(parentVisibleIndex + 1, currentChildrenCount);
					
					// Now insert all of the viewable children of the expanded node.
					this.VisibleNodes.InsertRange(parentVisibleIndex + 1, descendants);
				

					// fix the visible indexes for the remaining nodes
                    for (int i = parentVisibleIndex + 1; i < VisibleNodes.Count; i++)
					{
						node	  = VisibleNodes[i] as UltraTreeNode;
						node.VisibleIndex = i;
					}

					this.DirtyScrollbars();
				}
			}
			finally
			{
				this.isScrollSizeDirty = true;
				this.DirtyMaxTopNodeVisibleIndex();

				// Only verify the scroll bounds when nodes were removed.
				//
				if ( ! visible )
					this.VerifyScrollBoundsForTopNode( );
			}
		}

		/// <summary>
		/// Counts the contiguous nodes after the given index that are deeper than the node at that
		/// index. The result is 0 when the very next node is at the same level or above.
		/// </summary>
		private int GetDescendantCount( int parentVisibleIndex )
		{
			ArrayList visibleNodes = this.VisibleNodes;

			UltraTreeNode node = visibleNodes[ parentVisibleIndex ] as UltraTreeNode;

			int start = parentVisibleIndex + 1;
			int end = visibleNodes.Count;

			for ( int i = start; i < end; i++ )
			{
				if ( ( visibleNodes[i] as UltraTreeNode ).Level <= node.Level )
					return i - start;
			}
			
			return end - start;
		}

		#endregion // Event Processing

		#region Scroll bound verification code

		private void DirtyScrollbars()
		{
			this.maxTopNodeVisibleIndex = -1;

			this.treeControl.ScrollbarControl.SetHScrollbarDirty( true );
			this.treeControl.ScrollbarControl.SetVScrollbarDirty( true );

			this.treeControl.ScrollbarControl.RecalcHScroll();
			this.treeControl.ScrollbarControl.RecalcVScroll();

		}


		/// <summary>
		/// Returns the max visible index for the top node
		/// </summary>
		internal int MaxTopNodeVisibleIndex
		{
			get
			{
				// With an empty list, 0 is returned as the maximum top index even though no node
				// exists at that position.
				if ( this.VisibleNodes.Count == 0 )
					return 0;

				
				// If ScrollToLastItem, then return the index of the last node.
				//
				if ( ScrollBounds.ScrollToLastItem == this.treeControl.ScrollBoundsResolved )
					return this.VisibleNodes.Count - 1;
				
				
				if ( -1 == this.maxTopNodeVisibleIndex )
				{
					this.maxTopNodeVisibleIndex = this.CalculateMaxTopNodeVisibleIndex( );
				}

				return this.maxTopNodeVisibleIndex;
			}
		}

		/// <summary>
		/// Walking back from the last node, this finds the first index from which the remaining
		/// nodes fit in the viewable height. For example, with 10 nodes of height 20 and a viewable
		/// height of 75, the last three nodes fit (60), so the result is 7. Grid and FreeForm views
		/// then step that index forward until the remaining rows plus their header areas also fit.
		/// </summary>
		private int CalculateMaxTopNodeVisibleIndex( )
		{
			ArrayList visibleNodes = this.VisibleNodes;
			int visibleNodesCount = visibleNodes.Count;

			//get the available height
			int controlHeight = this.treeControl.ViewableArea.Height;
			int totalHeight = 0;
			// We always compute from the last node backward. This helps to ensure
			// that the tree's and the enhanced scroll bars behave consistently.
			// 
			int maxTopVisibleIndex    = visibleNodesCount - 1;
			int maxBottomVisibleIndex = visibleNodesCount;

			UltraTreeNode visibleNode              = null;

			for( int i = visibleNodesCount - 1 ; i >= 0 ; i-- )
			{
				visibleNode = visibleNodes[i] as UltraTreeNode;

				// we have to calculate the item height for each node
				// because it may be different if it has an image or a
				// multiline cell
				int itemHeight = visibleNode.ItemHeightResolvedWithSpacing;
					
				// Sum up the heights
				totalHeight = totalHeight + itemHeight;

				// If we have not yet gone past the controlHeight,
				// that means we would like to take into consideration
				// this item as being the potentially new maxTopVisibleItem
				if ( totalHeight <= controlHeight )
				{
					// Each node that still fits lowers the candidate index by one, starting from
					// Count.
					maxBottomVisibleIndex--;
				}
				
				// On the other hand if its greater than controlHeight
				// chances are we have our item that should be treated as the maxTopVisibleItem
				else if ( totalHeight > controlHeight )
					break;
			}

			// Make sure the index is within range
			// 
			maxBottomVisibleIndex = System.Math.Min( maxBottomVisibleIndex, visibleNodesCount - 1 );
			maxBottomVisibleIndex = System.Math.Max( maxBottomVisibleIndex, 0 );

			int maxVisibleIndex = maxBottomVisibleIndex;

			ViewStyle viewStyle = treeControl.ViewStyleResolved;

			// Process the grid and free form views.
			if(   ( viewStyle == ViewStyle.Grid )
				  || ( viewStyle == ViewStyle.FreeForm )
				)
			{
				maxTopVisibleIndex = maxBottomVisibleIndex;
				// smart panning of the list is enabled
				while( maxTopVisibleIndex < visibleNodesCount )
				{
					// we are giong from the next available top node index and we want to see
					// if the rest of the nodes fit in the height

					totalHeight = 0;

					for(int i = maxTopVisibleIndex; i < visibleNodesCount ;i++)
					{		
						visibleNode = visibleNodes[i] as UltraTreeNode;
						int itemHeight = visibleNode.ItemHeightResolvedWithSpacing;
						
						// The header height counts only for nodes that show a header area when the
						// list is scrolled so this index is at the top.
						int headerHeight = visibleNode.DisplaysHeaderAreaHelper( maxTopVisibleIndex ) ? visibleNode.DisplayColumnSetResolved.LayoutManager.HeaderAreaSize.Height : 0;

						totalHeight = totalHeight + itemHeight + headerHeight;
						
						if( totalHeight > controlHeight )
							break;
					}
					
					// if we got past the control height
					// it means we don't want to use this maxTopVisibleIndex.
					// ...just decrease
					if (totalHeight <= controlHeight)
						break;

					// if we are still here it means we can go further
					maxTopVisibleIndex++;

				}
				// make sure its in range
                maxVisibleIndex = System.Math.Min(maxTopVisibleIndex, visibleNodesCount - 1);
                maxVisibleIndex = System.Math.Max(maxVisibleIndex, 0);                
			}

            return maxVisibleIndex;
		}

		internal void DirtyMaxTopNodeVisibleIndex( )
		{
			this.maxTopNodeVisibleIndex = -1;
		}



		/// <summary>
		/// Dirt the scrollbars and ensure there are no dead navigation zones
		/// </summary>
		internal void VerifyScrollBoundsForTopNode()
		{
			if ( ScrollBounds.ScrollToFill == treeControl.ScrollBoundsResolved &&
				this.VisibleNodes.Count > 0 )
			{
				int maxTopNodeVisibleIndex = this.MaxTopNodeVisibleIndex;

				int topPos = this.treeControl.TopNode != null ?
					this.treeControl.TopNode.VisibleIndex : -1;

				// Check if the current position is past the max allowable range
				if ( topPos > maxTopNodeVisibleIndex )
					treeControl.TopNode = this.VisibleNodes[ maxTopNodeVisibleIndex ] as UltraTreeNode;
			}
		}

		#endregion // Scroll bound verification code

		internal bool IsInitializing
		{
			get
			{	
				return this.isInReinitialize;
			}
		}

		// Added IsUpdating as a property for consistency
		private bool IsUpdating
		{
			get
			{
				return this.treeControl.IsUpdating;
			}
		}

	}
}
