// Stand-in for the missing rest of the control library: the column settings of a tree.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The column settings of a tree: its column sets and how columns are sized.</summary>
	public class UltraTreeColumnSettings : SubObjectBase
	{
		private ColumnSetsCollection columnSets;

		/// <summary>How columns are sized.</summary>
		public AutoFitColumns AutoFitColumns { get; set; }

		/// <summary>The appearance of cells.</summary>
		public Appearance CellAppearance { get; set; }

		/// <summary>The appearance of column headers.</summary>
		public Appearance ColumnHeaderAppearance { get; set; }

		/// <summary>The column sets.</summary>
		public ColumnSetsCollection ColumnSets { get { return this.columnSets ?? (this.columnSets = new ColumnSetsCollection()); } }

		/// <summary>Whether there are column sets.</summary>
		public bool HasColumnSets { get { return this.columnSets != null && this.columnSets.Count > 0; } }
	}
}
