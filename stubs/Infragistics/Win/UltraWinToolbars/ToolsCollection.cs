// Stand-in for the missing rest of the control library: the tools of a toolbars manager, a toolbar or a popup tool.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The tools of a toolbars manager (root tools), a toolbar or a popup tool (instances).
	/// Tools are found by index or by key.
	/// </summary>
	public class ToolsCollection : IEnumerable
	{
		private readonly List<ToolBase> list = new List<ToolBase>();
		private readonly object owner;

		internal ToolsCollection(object owner) { this.owner = owner; }

		/// <summary>The number of tools.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The tool at an index.</summary>
		public ToolBase this[int index] { get { return this.list[index]; } }

		/// <summary>The tool with a key; throws when there is none.</summary>
		public ToolBase this[string key]
		{
			get
			{
				int index = this.IndexOf(key);
				if (index < 0)
					throw new ArgumentException("No tool with the key '" + key + "' exists.", "key");
				return this.list[index];
			}
		}

		/// <summary>Whether a tool with the key is in the collection.</summary>
		public bool Exists(string key) { return this.IndexOf(key) >= 0; }

		/// <summary>The index of the tool with a key, or -1.</summary>
		public int IndexOf(string key)
		{
			for (int i = 0; i < this.list.Count; i++)
				if (string.Equals(this.list[i].Key, key, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		/// <summary>The index of a tool, or -1.</summary>
		public int IndexOf(ToolBase tool) { return this.list.IndexOf(tool); }

		/// <summary>Whether the tool is in the collection.</summary>
		public bool Contains(ToolBase tool) { return this.list.Contains(tool); }

		/// <summary>Adds a tool.</summary>
		public int Add(ToolBase tool)
		{
			this.Insert(this.list.Count, tool);
			return this.list.Count - 1;
		}

		/// <summary>Adds a tool made by the manager (an MDI merge placeholder).</summary>
		internal void InternalAdd(ToolBase tool) { this.Add(tool); }

		/// <summary>A copy of the tools as a list.</summary>
		internal List<ToolBase> CloneIntoList() { return new List<ToolBase>(this.list); }

		/// <summary>Adds tools.</summary>
		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
				this.Add(tool);
		}

		/// <summary>Adds an instance of the root tool with the key.</summary>
		public ToolBase AddTool(string key) { return this.InsertTool(this.list.Count, key); }

		/// <summary>Inserts an instance of the root tool with the key.</summary>
		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager == null || !manager.Tools.Exists(key))
				throw new ArgumentException("No root tool with the key '" + key + "' exists.", "key");
			ToolBase tool = (ToolBase)manager.Tools[key].Clone();
			this.Insert(index, tool);
			return tool;
		}

		/// <summary>Adds instances of the root tools with the keys.</summary>
		public void AddToolRange(string[] keys)
		{
			foreach (string key in keys)
				this.AddTool(key);
		}

		private void Insert(int index, ToolBase tool)
		{
			if (this.owner is UltraToolbarsManager)
			{
				if (this.Exists(tool.Key))
					throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists.", "tool");
				tool.manager = (UltraToolbarsManager)this.owner;
				tool.owner = null;
			}
			else
				tool.owner = this.owner;
			this.list.Insert(index, tool);
			this.OnChanged();
		}

		/// <summary>Removes a tool.</summary>
		public void Remove(ToolBase tool)
		{
			if (this.list.Remove(tool))
				this.OnChanged();
		}

		/// <summary>Removes the tool at an index.</summary>
		public void RemoveAt(int index)
		{
			this.list.RemoveAt(index);
			this.OnChanged();
		}

		/// <summary>Removes all tools.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.OnChanged();
		}

		/// <summary>The tools as an array.</summary>
		public ToolBase[] All { get { return this.list.ToArray(); } }

		/// <summary>Enumerates the tools.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		private UltraToolbarsManager Manager
		{
			get
			{
				if (this.owner is UltraToolbarsManager)
					return (UltraToolbarsManager)this.owner;
				if (this.owner is UltraToolbarBase)
					return ((UltraToolbarBase)this.owner).ToolbarsManager;
				if (this.owner is ToolBase)
					return ((ToolBase)this.owner).ToolbarsManager;
				return null;
			}
		}

		private void OnChanged()
		{
			UltraToolbarsManager manager = this.Manager;
			if (manager != null && !(this.owner is UltraToolbarsManager))
				manager.DirtyToolbars();
		}
	}
}
