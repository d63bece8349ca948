// Stand-in for the missing rest of the control library: the child bands of an UltraDataBand.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// The child bands of a band, found by index or key.
	/// </summary>
	public class UltraDataBandsCollection : IEnumerable
	{
		private UltraDataBand owner;
		private List<UltraDataBand> list = new List<UltraDataBand>();

		internal UltraDataBandsCollection( UltraDataBand owner )
		{
			this.owner = owner;
		}

		/// <summary>Number of child bands.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The child band at the index.</summary>
		public UltraDataBand this[int index] { get { return this.list[index]; } }

		/// <summary>The child band with the key, or null.</summary>
		public UltraDataBand this[string key]
		{
			get
			{
				foreach ( UltraDataBand band in this.list )
				{
					if ( string.Equals( band.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return band;
				}
				return null;
			}
		}

		/// <summary>Adds a child band with the key.</summary>
		public UltraDataBand Add( string key )
		{
			if ( this[key] != null )
				throw new ArgumentException( "A band with the key '" + key + "' already exists." );

			UltraDataBand band = new UltraDataBand( this.owner.DataSource, this.owner, key );
			this.list.Add( band );
			return band;
		}

		/// <summary>True if a child band has the key.</summary>
		public bool Exists( string key )
		{
			return this[key] != null;
		}

		/// <summary>Position of the band, or -1.</summary>
		public int IndexOf( UltraDataBand band )
		{
			return this.list.IndexOf( band );
		}

		/// <summary>Enumerates the child bands.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
