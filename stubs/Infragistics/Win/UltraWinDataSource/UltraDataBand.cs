// Stand-in for the missing rest of the control library: a band (table level) of an UltraDataSource.
using System;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// One level of an UltraDataSource: its columns and its child bands.
	/// </summary>
	public class UltraDataBand
	{
		private UltraDataSource dataSource;
		private UltraDataBand parentBand;
		private string key;
		private UltraDataColumnsCollection columns;
		private UltraDataBandsCollection childBands;

		internal UltraDataBand( UltraDataSource dataSource, UltraDataBand parentBand, string key )
		{
			this.dataSource = dataSource;
			this.parentBand = parentBand;
			this.key = key;
			this.columns = new UltraDataColumnsCollection( this );
			this.childBands = new UltraDataBandsCollection( this );
			this.AllowAdd = true;
		}

		/// <summary>The band's key.</summary>
		public string Key { get { return this.key; } set { this.key = value; } }

		/// <summary>The data source that owns the band.</summary>
		public UltraDataSource DataSource { get { return this.dataSource; } }

		/// <summary>The band above, or null for the root band.</summary>
		public UltraDataBand ParentBand { get { return this.parentBand; } }

		/// <summary>The band's columns.</summary>
		public UltraDataColumnsCollection Columns { get { return this.columns; } }

		/// <summary>The bands below this one.</summary>
		public UltraDataBandsCollection ChildBands { get { return this.childBands; } }

		/// <summary>Whether bound controls may add rows.</summary>
		public bool AllowAdd { get; set; }

		/// <summary>Whether bound controls may delete rows; Default takes the data source's setting.</summary>
		public DefaultableBoolean AllowDelete { get; set; }

		/// <summary>Whether bound controls may delete rows, the data source's setting applied for Default.</summary>
		internal bool AllowDeleteResolved
		{
			get { return this.AllowDelete == DefaultableBoolean.Default ? this.dataSource == null || this.dataSource.AllowDelete : this.AllowDelete == DefaultableBoolean.True; }
		}

		/// <summary>Position of the band among its siblings (0 for the root band).</summary>
		public int Index { get { return this.parentBand == null ? 0 : this.parentBand.ChildBands.IndexOf( this ); } }

		/// <summary>Returns the key.</summary>
		public override string ToString()
		{
			return this.key;
		}
	}
}
