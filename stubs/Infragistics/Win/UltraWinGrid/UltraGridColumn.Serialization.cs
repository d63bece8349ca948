// Stand-in for the missing rest of the control library: a column's settings in a saved layout.
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A column's settings in a saved layout: its key, width, sort direction and grouping.
	/// </summary>
	[Serializable]
	public partial class UltraGridColumn : ISerializable
	{
		/// <summary>Reads a column of a saved layout.</summary>
		private UltraGridColumn( SerializationInfo info, StreamingContext context ) : base( info.GetString( "Key" ) )
		{
			this.Width = info.GetInt32( "Width" );
			this.SortIndicator = (SortIndicator)Enum.Parse( typeof( SortIndicator ), info.GetString( "SortIndicator" ) );
			this.IsGroupByColumn = info.GetBoolean( "IsGroupByColumn" );
		}

		/// <summary>Writes the column's key, width, sort direction and grouping into the saved layout.</summary>
		[SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Key", this.Key );
			info.AddValue( "Width", this.Width );
			// by name: under Mono the XML formatter read an enum value back as its first member
			info.AddValue( "SortIndicator", this.SortIndicator.ToString() );
			info.AddValue( "IsGroupByColumn", this.IsGroupByColumn );
		}
	}
}
