// Stand-in for the missing rest of the control library: the cell where a tree node and a column meet.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The cell where a node and a column meet.</summary>
	public class UltraTreeNodeCell
	{
		private AccessibleObject accessibilityObject;

		internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column)
		{
			this.Node = node;
			this.Column = column;
		}

		/// <summary>The node.</summary>
		public UltraTreeNode Node { get; private set; }

		/// <summary>The column.</summary>
		public UltraTreeNodeColumn Column { get; private set; }

		/// <summary>The cell's value.</summary>
		public object Value
		{
			get { return this.Node.GetCellValue(this.Column); }
			set { this.Node.SetCellValue(this.Column, value); }
		}

		/// <summary>The accessible object of the cell (its text, for screen readers).</summary>
		public AccessibleObject AccessibilityObject
		{
			get { return this.accessibilityObject ?? (this.accessibilityObject = new CellAccessibleObject(this)); }
		}

		private sealed class CellAccessibleObject : AccessibleObject
		{
			private readonly UltraTreeNodeCell cell;
			internal CellAccessibleObject(UltraTreeNodeCell cell) { this.cell = cell; }
			public override string Name { get { return this.cell.Column.Key; } set { } }
			public override string Value { get { return this.cell.Node.GetCellText(this.cell.Column); } set { } }
			public override AccessibleRole Role { get { return AccessibleRole.Cell; } }
			public override AccessibleObject Parent { get { return this.cell.Node.AccessibilityObject; } }
		}
	}
}
