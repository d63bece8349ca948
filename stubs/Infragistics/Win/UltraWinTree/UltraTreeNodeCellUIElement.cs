// Stand-in for the missing rest of the control library: the element of a node's cell in a column.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The element of a node's cell in a column; it holds the cell's editor element.</summary>
	public class UltraTreeNodeCellUIElement : UIElement
	{
		/// <summary>Creates the element in a node element.</summary>
		public UltraTreeNodeCellUIElement(UIElement parent) : base(parent) { }

		/// <summary>The node of the cell.</summary>
		public UltraTreeNode Node { get { return this.GetContext(typeof(UltraTreeNode), true) as UltraTreeNode; } }

		/// <summary>The column of the cell.</summary>
		public UltraTreeNodeColumn Column { get { return this.GetContext(typeof(UltraTreeNodeColumn), true) as UltraTreeNodeColumn; } }

		/// <summary>The data column the cell shows.</summary>
		internal UltraTreeNodeColumn DataColumn { get { return this.Node == null ? this.Column : this.Node.GetDataColumnFromDisplayColumn(this.Column); } }
	}
}
