// Stand-in for the missing rest of the control library: the enumerator of a band's columns.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The enumerator of a band's columns.</summary>
	public class ColumnEnumerator : IEnumerator<UltraGridColumn>
	{
		private readonly IList<UltraGridColumn> columns;
		private int index = -1;

		/// <summary>Creates the enumerator over the columns.</summary>
		internal ColumnEnumerator( IList<UltraGridColumn> columns )
		{
			this.columns = columns ?? new List<UltraGridColumn>();
		}

		/// <summary>The current column.</summary>
		public UltraGridColumn Current { get { return this.index >= 0 && this.index < this.columns.Count ? this.columns[this.index] : null; } }

		object IEnumerator.Current { get { return this.Current; } }

		/// <summary>Moves to the next column.</summary>
		public bool MoveNext()
		{
			if ( this.index < this.columns.Count )
				this.index++;
			return this.index < this.columns.Count;
		}

		/// <summary>Goes back to before the first column.</summary>
		public void Reset()
		{
			this.index = -1;
		}

		/// <summary>Nothing to release.</summary>
		public void Dispose() { }
	}
}
