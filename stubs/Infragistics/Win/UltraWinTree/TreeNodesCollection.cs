// Stand-in for the missing rest of the control library: the child nodes of a tree or of a node.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The root nodes of a tree or the child nodes of a node, found by index or key.</summary>
	public class TreeNodesCollection : KeyedSubObjectsCollectionBase
	{
		internal UltraTree tree;
		private readonly UltraTreeNode parentNode;

		internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
		{
			this.tree = tree;
			this.parentNode = parentNode;
		}

		/// <summary>The node that owns the collection, or null for the root nodes.</summary>
		public UltraTreeNode ParentNode { get { return this.parentNode; } }

		/// <summary>The tree.</summary>
		public UltraTree Control { get { return this.tree; } }

		/// <summary>The node at an index.</summary>
		public UltraTreeNode this[int index] { get { return (UltraTreeNode)this.GetItem(index); } }

		/// <summary>The node with a key.</summary>
		public UltraTreeNode this[string key]
		{
			get
			{
				UltraTreeNode node = (UltraTreeNode)this.GetItem(key);
				if (node == null)
					throw new ArgumentException("No node with the key '" + key + "' exists.", "key");
				return node;
			}
		}

		/// <summary>Adds a new node.</summary>
		public UltraTreeNode Add() { return this.Add(null, null); }

		/// <summary>Adds a new node with a key.</summary>
		public UltraTreeNode Add(string key) { return this.Add(key, key); }

		/// <summary>Adds a new node with a key and a text.</summary>
		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			this.Add(node);
			return node;
		}

		/// <summary>Adds a node.</summary>
		public void Add(UltraTreeNode node) { this.Insert(this.Count, node); }

		/// <summary>Adds nodes.</summary>
		public void AddRange(UltraTreeNode[] nodes)
		{
			foreach (UltraTreeNode node in nodes)
				this.Add(node);
		}

		/// <summary>Inserts a node at an index.</summary>
		public void Insert(int index, UltraTreeNode node)
		{
			if (node.parentCollection != null)
				node.parentCollection.Remove(node);
			node.parentNode = this.parentNode;
			node.parentCollection = this;
			node.SetOwner(this.tree);
			this.InternalInsert(index, node);
			this.OnChanged();
		}

		/// <summary>Inserts a new node with a key and a text.</summary>
		public UltraTreeNode Insert(int index, string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			this.Insert(index, node);
			return node;
		}

		/// <summary>Removes a node.</summary>
		public void Remove(UltraTreeNode node)
		{
			if (this.IndexOf(node) < 0)
				return;
			this.Forget(node);
			this.InternalRemove(node);
			node.parentCollection = null;
			node.parentNode = null;
			node.SetOwner(null);
			this.OnChanged();
		}

		/// <summary>Removes the node at an index.</summary>
		public void RemoveAt(int index) { this.Remove(this[index]); }

		/// <summary>Removes all nodes.</summary>
		public void Clear()
		{
			foreach (UltraTreeNode node in this.All)
			{
				this.Forget(node);
				node.parentCollection = null;
				node.parentNode = null;
				node.SetOwner(null);
			}
			this.InternalClear();
			this.OnChanged();
		}

		/// <summary>The index of a node, or -1.</summary>
		public int IndexOf(UltraTreeNode node) { return base.IndexOf((object)node); }

		/// <summary>An enumerator over the nodes.</summary>
		public new NodeEnumerator GetEnumerator() { return new NodeEnumerator(this); }

		/// <summary>Whether a node is in the collection.</summary>
		public bool Contains(UltraTreeNode node) { return this.IndexOf(node) >= 0; }

		/// <summary>Brings nodes bound to data up to date (the nodes here are not bound).</summary>
		internal void VerifyBoundNodes() { }

		private Override nodesOverride;

		/// <summary>The settings of the nodes of this collection.</summary>
		public Override Override
		{
			get { return this.nodesOverride ?? (this.nodesOverride = new Override { control = this.tree }); }
			set { this.nodesOverride = value; }
		}

		/// <summary>Whether settings are set for the nodes of this collection.</summary>
		internal bool HasOverride { get { return this.nodesOverride != null; } }

		/// <summary>The list the nodes come from when the collection is bound to data (none: the nodes are added in code).</summary>
		internal IList DataList { get { return null; } }

		/// <summary>The nodes in the order of the bound list's objects (none: the collection is not bound).</summary>
		internal IList BoundNodeList { get { return null; } }

		/// <summary>Raised each time the bound list changes, so nodes fetch their list objects again.</summary>
		internal int dataListVersion;

		/// <summary>The member of the data source the collection is bound to.</summary>
		internal string dataMember = string.Empty;

		/// <summary>Whether the collection is bound to a list.</summary>
		internal bool IsBound { get { return this.DataList != null; } }

		/// <summary>How many nodes the collection holds, without filling it from a list.</summary>
		internal int ListCount { get { return this.Count; } }

		/// <summary>The last node of the collection that is shown, or null.</summary>
		internal UltraTreeNode LastVisibleNode
		{
			get
			{
				for (int i = this.Count - 1; i >= 0; i--)
					if (this[i].Visible)
						return this[i];
				return null;
			}
		}

		/// <summary>The node at an index, without bringing bound nodes up to date first.</summary>
		internal UltraTreeNode GetNodeWithoutVerification(int index) { return (UltraTreeNode)this.GetItem(index); }

		private void Forget(UltraTreeNode node)
		{
			if (this.tree != null)
				this.tree.OnNodeRemoved(node);
		}

		private void OnChanged()
		{
			if (this.tree != null)
				this.tree.DirtyVisibleNodes();
		}
	}
}
