// Stand-in for the missing rest of the control library: the data of the event before a band's sort changes.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The data of the event before a band's sort changes.</summary>
	public class BeforeSortChangeEventArgs : CancelEventArgs
	{
		private readonly UltraGridBand band;
		private readonly SortedColumnsCollection sortedColumns;

		/// <summary>Creates the event data.</summary>
		public BeforeSortChangeEventArgs( UltraGridBand band, SortedColumnsCollection sortedColumns )
		{
			this.band = band;
			this.sortedColumns = sortedColumns;
		}

		/// <summary>The band whose sort changes.</summary>
		public UltraGridBand Band { get { return this.band; } }

		/// <summary>The band's sorted columns after the change.</summary>
		public SortedColumnsCollection SortedColumns { get { return this.sortedColumns; } }
	}
}
