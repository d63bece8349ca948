// Stand-in for the missing rest of the control library: the column sets of a tree.
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The column sets of a tree.</summary>
	public class ColumnSetsCollection : KeyedSubObjectsCollectionBase
	{
		/// <summary>The set at an index.</summary>
		public UltraTreeColumnSet this[int index] { get { return (UltraTreeColumnSet)this.GetItem(index); } }

		/// <summary>Adds a new set with a key.</summary>
		public UltraTreeColumnSet Add(string key)
		{
			UltraTreeColumnSet set = new UltraTreeColumnSet(key);
			this.InternalAdd(set);
			return set;
		}

		/// <summary>Enumerates the sets.</summary>
		public new ColumnSetEnumerator GetEnumerator() { return new ColumnSetEnumerator(this); }

		/// <summary>Enumerates the column sets.</summary>
		public class ColumnSetEnumerator : IEnumerator
		{
			private readonly IEnumerator inner;

			internal ColumnSetEnumerator(ColumnSetsCollection sets) { this.inner = ((SubObjectsCollectionBase)sets).GetEnumerator(); }

			/// <summary>The current set.</summary>
			public UltraTreeColumnSet Current { get { return (UltraTreeColumnSet)this.inner.Current; } }

			object IEnumerator.Current { get { return this.inner.Current; } }

			/// <summary>Moves to the next set.</summary>
			public bool MoveNext() { return this.inner.MoveNext(); }

			/// <summary>Goes back to the start.</summary>
			public void Reset() { this.inner.Reset(); }
		}
	}
}
