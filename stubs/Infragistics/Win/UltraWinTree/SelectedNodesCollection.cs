// Stand-in for the missing rest of the control library: the selected nodes of a tree.
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The selected nodes of a tree, or a proposed selection.</summary>
	public class SelectedNodesCollection : SubObjectsCollectionBase, System.ICloneable
	{
		private readonly UltraTree tree;

		/// <summary>Creates the selection of a tree.</summary>
		internal SelectedNodesCollection(UltraTree tree) { this.tree = tree; }

		/// <summary>Creates a list of nodes apart from any tree.</summary>
		internal SelectedNodesCollection(bool detached) { }

		/// <summary>The node at an index.</summary>
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)this.GetItem(index); } }

		/// <summary>Adds a node to the list.</summary>
		internal void InternalAdd(UltraTreeNode node)
		{
			if (!this.Contains(node))
				base.InternalAdd(node);
		}

		/// <summary>Inserts a node into the list.</summary>
		internal void InternalInsert(int index, UltraTreeNode node)
		{
			if (this.Contains(node))
				base.InternalRemove(node);
			base.InternalInsert(System.Math.Min(index, this.Count), node);
		}

		/// <summary>Removes a node from the list.</summary>
		internal void Remove(UltraTreeNode node) { base.InternalRemove(node); }

		/// <summary>Unselects all nodes.</summary>
		public void Clear()
		{
			if (this.tree == null)
			{
				this.InternalClear();
				return;
			}
			this.tree.ClearSelection();
		}

		/// <summary>Adds a node to the selection of the tree.</summary>
		public void Add(UltraTreeNode node)
		{
			if (this.tree == null)
				this.InternalAdd(node);
			else
				((ISelectionManager)this.tree).SelectItem(node, false);
		}

		/// <summary>Whether a node is in the list.</summary>
		public bool Contains(UltraTreeNode node) { return base.IndexOf((object)node) >= 0; }

		/// <summary>Takes over the nodes of another list.</summary>
		internal void CloneContents(SelectedNodesCollection source)
		{
			this.InternalClear();
			foreach (UltraTreeNode node in source)
				base.InternalAdd(node);
		}

		/// <summary>A detached copy of the list.</summary>
		public object Clone()
		{
			SelectedNodesCollection copy = new SelectedNodesCollection(true);
			copy.CloneContents(this);
			return copy;
		}

		/// <summary>Sorts the nodes in the order they are shown.</summary>
		public void SortByPosition()
		{
			UltraTreeNode[] nodes = new UltraTreeNode[this.Count];
			this.CopyTo(nodes, 0);
			System.Array.Sort(nodes, delegate(UltraTreeNode a, UltraTreeNode b) { return ComparePosition(a, b); });
			this.InternalClear();
			foreach (UltraTreeNode node in nodes)
				base.InternalAdd(node);
		}

		private static int ComparePosition(UltraTreeNode a, UltraTreeNode b)
		{
			if (a == b)
				return 0;
			System.Collections.Generic.List<int> pa = Path(a), pb = Path(b);
			for (int i = 0; i < pa.Count && i < pb.Count; i++)
				if (pa[i] != pb[i])
					return pa[i].CompareTo(pb[i]);
			return pa.Count.CompareTo(pb.Count);
		}

		private static System.Collections.Generic.List<int> Path(UltraTreeNode node)
		{
			System.Collections.Generic.List<int> path = new System.Collections.Generic.List<int>();
			for (UltraTreeNode n = node; n != null; n = n.Parent)
				path.Insert(0, n.Index);
			return path;
		}

		/// <summary>An enumerator over the nodes.</summary>
		public new NodeEnumerator GetEnumerator() { return new NodeEnumerator(this); }
	}
}
