// Stand-in for the missing rest of the control library: the summaries of a band.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The summaries of a band.</summary>
	public class SummarySettingsCollection : IEnumerable<SummarySettings>
	{
		private readonly List<SummarySettings> items = new List<SummarySettings>();
		private int version;

		/// <summary>The number of summaries.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The summary at the index.</summary>
		public SummarySettings this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the summaries.</summary>
		public void AddRange( SummarySettings[] summaries ) { this.items.AddRange( summaries ); this.BumpSummariesVersion(); }

		/// <summary>Marks the summaries as changed (their values are computed again).</summary>
		internal void BumpSummariesVersion() { this.version++; }

		/// <summary>Enumerates the summaries.</summary>
		public IEnumerator<SummarySettings> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
