// Stand-in for the missing rest of the control library: the columns of a column set that are shown.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The columns of a column set that are shown (all of them here: columns are not hidden), in their order.</summary>
	public class VisibleColumnsCollection : IEnumerable
	{
		private readonly List<UltraTreeNodeColumn> columns = new List<UltraTreeNodeColumn>();

		/// <summary>Lists the shown columns of a column set.</summary>
		internal VisibleColumnsCollection(UltraTreeColumnSet columnSet)
		{
			foreach (UltraTreeNodeColumn column in columnSet.Columns)
				this.columns.Add(column);
		}

		/// <summary>How many columns are shown.</summary>
		public int Count { get { return this.columns.Count; } }

		/// <summary>The shown column at a position.</summary>
		public UltraTreeNodeColumn this[int index] { get { return this.columns[index]; } }

		/// <summary>The shown column with a key, or null.</summary>
		public UltraTreeNodeColumn this[string key] { get { return this.columns.Find(c => c.Key == key); } }

		/// <summary>Whether a column with that key is shown.</summary>
		public bool Exists(string key) { return this[key] != null; }

		/// <summary>Goes through the shown columns.</summary>
		public IEnumerator GetEnumerator() { return this.columns.GetEnumerator(); }
	}
}
