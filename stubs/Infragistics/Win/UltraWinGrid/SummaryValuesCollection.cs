// Stand-in for the missing rest of the control library: the summary values (totals, counts) of a rows collection.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The summary values (totals, counts) of a rows collection; the grid's bands define no summaries here, so it is empty.</summary>
	public partial class SummaryValuesCollection : IEnumerable
	{
		private readonly RowsCollection rows;
		private readonly ArrayList items = new ArrayList();

		internal SummaryValuesCollection( RowsCollection rows )
		{
			this.rows = rows;
		}

		/// <summary>The rows the summaries are of.</summary>
		public RowsCollection Rows { get { return this.rows; } }

		/// <summary>The number of summary values.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The height of the summary footer in an area: none without summary values.</summary>
		internal int GetSummaryFooterHeight( SummaryDisplayAreaContext context )
		{
			return this.items.Count == 0 ? 0 : 18 * this.items.Count;
		}

		/// <summary>Enumerates the summary values.</summary>
		public IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
