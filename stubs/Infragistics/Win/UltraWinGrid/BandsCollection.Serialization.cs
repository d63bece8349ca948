// Stand-in for the missing rest of the control library: the layout's bands in a saved layout.
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The layout's bands in a saved layout, written and read in order.
	/// </summary>
	[Serializable]
	partial class BandsCollection : ISerializable, IDeserializationCallback
	{
		/// <summary>The bands read from a saved layout, added once the whole layout is read.</summary>
		private UltraGridBand[] loadedBands;

		/// <summary>Reads the bands of a saved layout.</summary>
		protected BandsCollection( SerializationInfo info, StreamingContext context )
		{
			this.loadedBands = (UltraGridBand[])info.GetValue( "Bands", typeof( UltraGridBand[] ) );
		}

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			if ( this.loadedBands != null )
				foreach ( UltraGridBand band in this.loadedBands )
					this.InternalAdd( band );
			this.loadedBands = null;
		}

		/// <summary>Writes the bands; the layout's sorted bands (which the stand-in leaves empty) are written as the layout's bands, band zero first.</summary>
		[SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			UltraGridLayout layout = this.ctorArgs != null ? this.ctorArgs[0] as UltraGridLayout : null;
			info.AddValue( "Bands", ( this.Count == 0 && layout != null ? layout.Bands : this ).ToArray() );
		}
	}
}
