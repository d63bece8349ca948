// Stand-in for the missing rest of the control library: the layout of a column set's headers and cells.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The layout of a column set. The tree here shows no column headers, so the header area is empty.</summary>
	internal class ColumnSetLayoutManager
	{
		/// <summary>The size of the column headers shown above the nodes.</summary>
		internal Size HeaderAreaSize { get { return Size.Empty; } }

		/// <summary>The width each cell of a node gets.</summary>
		internal const int CellWidth = 100;

		/// <summary>Places the cells and labels of a node: its shown columns side by side, one row high.</summary>
		internal class LayoutPositionCalculator
		{
			private readonly UltraTreeNode node;
			private System.Collections.Hashtable cellPositions;

			internal LayoutPositionCalculator(UltraTreeNode node) { this.node = node; }

			/// <summary>The rectangle of each shown column's cell, from the left of the node.</summary>
			internal System.Collections.Hashtable CellPositions
			{
				get
				{
					if (this.cellPositions == null)
					{
						this.cellPositions = new System.Collections.Hashtable();
						UltraTreeColumnSet set = this.node.DisplayColumnSetResolved;
						int height = Math.Max(UltraTreeNode.MINIMUM_SIZE.Height, this.node.ItemHeightResolvedWithSpacing);
						if (set != null)
						{
							VisibleColumnsCollection columns = set.VisibleColumns;
							for (int i = 0; i < columns.Count; i++)
								this.cellPositions[columns[i]] = new Rectangle(i * CellWidth, 0, CellWidth, height);
						}
					}
					return this.cellPositions;
				}
			}

			/// <summary>The rectangle of a column's cell or label (a label takes the place of its cell).</summary>
			internal Rectangle this[UltraTreeNodeColumn column, LayoutItemType itemType]
			{
				get
				{
					object rect = column == null ? null : this.CellPositions[column];
					return rect is Rectangle ? (Rectangle)rect : Rectangle.Empty;
				}
			}
		}
	}
}
