// Stand-in for the missing rest of the control library: the cells of a tree node, one for each data column.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The cells of a node, one for each column of its data column set, made when first asked for.</summary>
	public class UltraTreeNodeCellsCollection
	{
		private readonly UltraTreeNode node;
		private readonly Dictionary<UltraTreeNodeColumn, UltraTreeNodeCell> cells = new Dictionary<UltraTreeNodeColumn, UltraTreeNodeCell>();

		internal UltraTreeNodeCellsCollection(UltraTreeNode node) { this.node = node; }

		/// <summary>How many cells the node has (the columns of its data column set).</summary>
		public int Count { get { return this.node.DataColumns.Count; } }

		/// <summary>Whether the cell of a column was made.</summary>
		public bool HasCell(UltraTreeNodeColumn column) { return column != null && this.cells.ContainsKey(column); }

		/// <summary>The cell of a column.</summary>
		public UltraTreeNodeCell this[UltraTreeNodeColumn column]
		{
			get
			{
				UltraTreeNodeCell cell;
				if (!this.cells.TryGetValue(column, out cell))
					this.cells[column] = cell = new UltraTreeNodeCell(this.node, column);
				return cell;
			}
		}
	}
}
