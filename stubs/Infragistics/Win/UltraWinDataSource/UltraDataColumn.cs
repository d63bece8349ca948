// Stand-in for the missing rest of the control library: a column of an UltraDataBand.
using System;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// A column of a data source band: its key, data type and defaults.
	/// </summary>
	public class UltraDataColumn
	{
		private string key;
		private Type dataType = typeof( string );
		private UltraDataBand band;

		/// <summary>Creates a column with the key.</summary>
		public UltraDataColumn( string key )
		{
			this.key = key;
			this.AllowDBNull = DefaultableBoolean.Default;
			this.ReadOnly = DefaultableBoolean.Default;
		}

		/// <summary>The column's key.</summary>
		public string Key { get { return this.key; } set { this.key = value; } }

		/// <summary>The type of the column's values.</summary>
		public Type DataType { get { return this.dataType; } set { this.dataType = value ?? typeof( object ); } }

		/// <summary>Whether the column takes null values.</summary>
		public DefaultableBoolean AllowDBNull { get; set; }

		/// <summary>Whether bound controls may edit the column.</summary>
		public DefaultableBoolean ReadOnly { get; set; }

		/// <summary>Value a new row gets in this column.</summary>
		public object DefaultValue { get; set; }

		/// <summary>A caption for bound controls.</summary>
		public string Caption { get; set; }

		/// <summary>Free data of the caller.</summary>
		public object Tag { get; set; }

		/// <summary>The band of the column.</summary>
		public UltraDataBand Band { get { return this.band; } }

		/// <summary>Position of the column in its band.</summary>
		public int Index { get { return this.band == null ? -1 : this.band.Columns.IndexOf( this ); } }

		internal void SetBand( UltraDataBand band )
		{
			this.band = band;
		}

		/// <summary>Returns the key.</summary>
		public override string ToString()
		{
			return this.key;
		}
	}
}
