// Stand-in for the missing rest of the control library: a column of tree nodes.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>A column of tree nodes (the tree here shows no columns).</summary>
	public class UltraTreeNodeColumn : KeyedSubObjectBase
	{
		/// <summary>Creates a column with a key.</summary>
		public UltraTreeNodeColumn(string key) : base(key) { }

		/// <summary>The type of the column's values.</summary>
		public System.Type DataType { get; set; }

		/// <summary>Whether the column holds child lists (a chaptered column) rather than values.</summary>
		public bool IsChaptered { get; set; }
	}
}
