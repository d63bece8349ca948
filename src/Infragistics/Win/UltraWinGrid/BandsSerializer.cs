using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A bands collection used when deserializing the UltraGridLayout.Bands collection so that the
	/// bands are added with the Add method.
	/// </summary>
	[ TypeConverter( typeof( BandsCollectionConverter ) ), 
	  Editor( typeof( BandsCollectionUITypeEditor ), typeof( UITypeEditor ) ) 
	]
	public class BandsSerializer : BandsCollection
	{
		/// <summary>
		/// .ctor
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public BandsSerializer( UltraGridLayout layout ) : base( layout )
		{
		}

		/// <summary>
		/// Adds an UltraGridBand.
		/// </summary>
		/// <param name="obj">UltraGridBand to deserialize.</param>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public int Add( object obj )
		{
			// Only non-null UltraGridBand instances are accepted; anything else throws before the
			// collection changes.
			if ( obj == null )
				throw new ArgumentNullException( SR.GetString( "LE_ArgumentNullException_22" ) );
			else if ( ! ( obj is UltraGridBand ) )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_23" ) );

			// Bands go through InternalAdd so loaded layouts rebuild the collection the same way
			// as normal adds.
			return this.InternalAdd( obj as UltraGridBand );
		}
	}
}
