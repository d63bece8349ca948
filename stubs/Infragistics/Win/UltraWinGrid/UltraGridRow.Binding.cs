// Stand-in for the missing rest of the control library: a grid row of a bound list item.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A grid row of one item of the bound list: its band, its rows collection and the list item.
	/// </summary>
	public partial class UltraGridRow
	{
		/// <summary>The band of the row.</summary>
		internal UltraGridBand band;

		private readonly object listObject;

		/// <summary>Creates a row of no list item (the special rows: filter and group-by rows set their band themselves).</summary>
		internal UltraGridRow()
		{
		}

		/// <summary>Creates the row of the list item in the rows collection of the band.</summary>
		internal UltraGridRow( UltraGridBand band, RowsCollection parentCollection, object listObject )
		{
			this.band = band;
			this.ParentCollection = parentCollection;
			this.listObject = listObject;
		}

		/// <summary>The band of the row.</summary>
		public override UltraGridBand Band { get { return this.band; } }

		/// <summary>The bound list item the row shows.</summary>
		public object ListObject { get { return this.listObject; } }

		/// <summary>The position of the row in its rows collection, or -1.</summary>
		public int Index { get { return this.ParentCollection == null ? -1 : this.ParentCollection.IndexOf( this ); } }

		/// <summary>The position of the row's item in the bound list (its position among the rows).</summary>
		public int ListIndex { get { return this.Index; } }
	}
}
