// Stand-in for the missing rest of the control library: the columns of a column set of the tree.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The columns of a column set, reachable by index or key.</summary>
	public class TreeColumnsCollection : KeyedSubObjectsCollectionBase
	{
		/// <summary>The column at an index.</summary>
		internal UltraTreeColumnSet columnSet;

		/// <summary>Creates the columns of a column set.</summary>
		internal TreeColumnsCollection(UltraTreeColumnSet columnSet) { this.columnSet = columnSet; }

		/// <summary>Creates a collection of columns of no column set.</summary>
		public TreeColumnsCollection() { }

		/// <summary>The column at a position.</summary>
		public UltraTreeNodeColumn this[int index] { get { return (UltraTreeNodeColumn)this.GetItem(index); } }

		/// <summary>The column with a key, or null.</summary>
		public UltraTreeNodeColumn this[string key] { get { return (UltraTreeNodeColumn)this.GetItem(key); } }

		/// <summary>Adds a column and returns its index.</summary>
		public int Add(UltraTreeNodeColumn column)
		{
			if (column == null)
				throw new ArgumentNullException("column");
			column.columnSet = this.columnSet;
			if (this.columnSet != null)
				this.columnSet.ColumnsCollectionVersion++;
			return this.InternalAdd(column);
		}
	}
}
