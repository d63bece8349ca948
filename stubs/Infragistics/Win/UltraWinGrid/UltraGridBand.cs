// Stand-in for the missing rest of the control library: the rest of the grid band: its serialization.
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The rest of the band that the part lacks: writing the band into a saved layout.
	/// </summary>
	public partial class UltraGridBand
	{
		/// <summary>Writes the band's key into the saved layout.</summary>
		[SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Key", this.Key );
		}
	}
}
