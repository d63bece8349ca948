// Stand-in for the missing rest of the control library: the design-time dialog that edits a tree's nodes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The design-time dialog of the tree's nodes: the nodes in a list (indented by level), buttons to add a
	/// root node, a child node and to remove the chosen one, and a property grid for the chosen node.
	/// </summary>
	internal class NodePropertyEditor : Form
	{
		private readonly UltraTree tree;
		private readonly ListBox list = new ListBox();
		private readonly PropertyGrid grid = new PropertyGrid();

		/// <summary>Creates the dialog for a tree.</summary>
		internal NodePropertyEditor(UltraTree tree)
		{
			this.tree = tree;
			this.Text = "UltraTree Nodes";
			this.ClientSize = new Size(560, 380);
			this.list.SetBounds(8, 8, 240, 324);
			this.grid.SetBounds(256, 8, 296, 324);
			this.list.SelectedIndexChanged += delegate { this.grid.SelectedObject = this.list.SelectedItem is NodeEntry ? ((NodeEntry)this.list.SelectedItem).Node : null; };
			this.grid.PropertyValueChanged += delegate { this.Fill(this.SelectedNode); };
			this.Controls.Add(this.list);
			this.Controls.Add(this.grid);
			this.AddButton("Add Root", 8, delegate { this.Fill(this.tree.Nodes.Add()); });
			this.AddButton("Add Child", 88, delegate { if (this.SelectedNode != null) { this.SelectedNode.Expanded = true; this.Fill(this.SelectedNode.Nodes.Add()); } });
			this.AddButton("Delete", 168, delegate { if (this.SelectedNode != null) { this.SelectedNode.Remove(); this.Fill(null); } });
			Button ok = this.AddButton("OK", 472, delegate { this.Close(); });
			ok.DialogResult = DialogResult.OK;
			this.AcceptButton = ok;
			this.Fill(null);
		}

		private UltraTreeNode SelectedNode { get { NodeEntry entry = this.list.SelectedItem as NodeEntry; return entry == null ? null : entry.Node; } }

		private Button AddButton(string text, int x, EventHandler click)
		{
			Button button = new Button { Text = text, Bounds = new Rectangle(x, 342, 76, 28) };
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		/// <summary>Lists the nodes again and chooses one.</summary>
		private void Fill(UltraTreeNode select)
		{
			this.list.BeginUpdate();
			this.list.Items.Clear();
			this.AddNodes(this.tree.Nodes);
			this.list.EndUpdate();
			foreach (NodeEntry entry in this.list.Items)
				if (entry.Node == select)
					this.list.SelectedItem = entry;
		}

		private void AddNodes(TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				this.list.Items.Add(new NodeEntry(node));
				if (node.HasNodes)
					this.AddNodes(node.Nodes);
			}
		}

		private sealed class NodeEntry
		{
			internal readonly UltraTreeNode Node;
			internal NodeEntry(UltraTreeNode node) { this.Node = node; }
			public override string ToString() { return new string(' ', this.Node.Level * 4) + this.Node.Text; }
		}
	}
}
