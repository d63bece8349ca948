// Stand-in for the missing rest of the control library: a band made for a bound list, with its columns.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A band made for a bound list: its key and its columns.
	/// </summary>
	public partial class UltraGridBand
	{
		/// <summary>Creates the band with the key and no columns.</summary>
		internal UltraGridBand( string key ) : base( key )
		{
			this.columns = new ColumnsCollection( this );
		}

		/// <summary>The band's columns.</summary>
		public ColumnsCollection Columns
		{
			get
			{
				if ( this.columns == null )
					this.columns = new ColumnsCollection( this );
				return this.columns;
			}
		}
	}
}
