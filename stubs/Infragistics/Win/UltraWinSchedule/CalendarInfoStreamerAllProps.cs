// Stand-in for the missing rest of the control library: what UltraCalendarInfo.Save writes and Load reads (the saved settings and activities).
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The settings, owners, appointments, holidays and notes of a calendar info, as saved by Save and read by Load.</summary>
	[Serializable]
	internal class CalendarInfoStreamerAllProps
	{
		private int firstDayOfWeek;
		private long logicalDayOffset;
		private long logicalDayDuration;
		private List<string[]> owners = new List<string[]>();
		private List<byte[]> appointments = new List<byte[]>();
		private List<object[]> holidays = new List<object[]>();
		private List<object[]> notes = new List<object[]>();
		/// <summary>Each owner's tag (as bytes, or null), visibility, lock and header appearance (as bytes, or null), in the order of the owners.</summary>
		[System.Runtime.Serialization.OptionalField]
		private List<object[]> ownerData = new List<object[]>();
		/// <summary>The calendar info's own tag (as bytes, or null).</summary>
		[System.Runtime.Serialization.OptionalField]
		private byte[] tag;

		internal CalendarInfoStreamerAllProps( UltraCalendarInfo calendarInfo, CalendarInfoCategories categories )
		{
			if ( ( categories & CalendarInfoCategories.General ) == 0 )
				return;
			this.firstDayOfWeek = (int)calendarInfo.FirstDayOfWeek;
			this.logicalDayOffset = calendarInfo.LogicalDayOffset.Ticks;
			this.logicalDayDuration = calendarInfo.LogicalDayDuration.Ticks;
			this.tag = TagToBytes( calendarInfo.Tag );
			for ( int i = 0; i < calendarInfo.Owners.Count; i++ )
			{
				Owner owner = calendarInfo.Owners[ i ];
				this.owners.Add( new string[] { owner.Key, owner.Name } );
				this.ownerData.Add( new object[] { TagToBytes( owner.Tag ), owner.Visible, owner.Locked, TagToBytes( owner.HasHeaderAppearance ? owner.HeaderAppearance : null ) } );
			}
			for ( int i = 0; i < calendarInfo.Appointments.Count; i++ )
				this.appointments.Add( calendarInfo.Appointments[ i ].Save() );
			for ( int i = 0; i < calendarInfo.Holidays.Count; i++ )
			{
				Holiday h = calendarInfo.Holidays[ i ];
				this.holidays.Add( new object[] { h.StartDate, h.NumberOfDays, h.Name } );
			}
			for ( int i = 0; i < calendarInfo.Notes.Count; i++ )
			{
				Note n = calendarInfo.Notes[ i ];
				this.notes.Add( new object[] { n.Date, n.Description, n.OwnerKey } );
			}
		}

		/// <summary>The tag (the program keeps its calendar data and its password there) or appearance as bytes when it can be serialized, else null.</summary>
		private static byte[] TagToBytes( object tag )
		{
			if ( tag == null || !tag.GetType().IsSerializable )
				return null;
			try
			{
				using ( System.IO.MemoryStream stream = new System.IO.MemoryStream() )
				{
					new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize( stream, tag );
					return stream.ToArray();
				}
			}
			catch ( System.Runtime.Serialization.SerializationException )
			{
				return null;
			}
		}

		/// <summary>The tag or appearance that TagToBytes wrote, or null for none.</summary>
		private static object BytesToTag( byte[] bytes )
		{
			if ( bytes == null )
				return null;
			using ( System.IO.MemoryStream stream = new System.IO.MemoryStream( bytes ) )
				return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize( stream );
		}

		/// <summary>Puts the saved settings and activities into the calendar info.</summary>
		internal void ApplyTo( UltraCalendarInfo calendarInfo, CalendarInfoCategories categories )
		{
			if ( ( categories & CalendarInfoCategories.General ) == 0 )
				return;
			calendarInfo.FirstDayOfWeek = (FirstDayOfWeek)this.firstDayOfWeek;
			calendarInfo.LogicalDayOffset = new TimeSpan( this.logicalDayOffset );
			if ( this.logicalDayDuration > 0 )
				calendarInfo.LogicalDayDuration = new TimeSpan( this.logicalDayDuration );
			calendarInfo.Tag = BytesToTag( this.tag );
			for ( int i = 0; i < this.owners.Count; i++ )
			{
				string[] o = this.owners[ i ];
				// An owner already there (a restore into the running program) takes its saved state too.
				Owner owner = calendarInfo.Owners.Exists( o[ 0 ] ) ? calendarInfo.Owners[ o[ 0 ] ] : calendarInfo.Owners.Add( o[ 0 ], o[ 1 ] );
				if ( this.ownerData == null || i >= this.ownerData.Count )
					continue;
				byte[] tag = this.ownerData[ i ][ 0 ] as byte[];
				if ( tag != null )
					owner.Tag = BytesToTag( tag );
				owner.Visible = (bool)this.ownerData[ i ][ 1 ];
				owner.Locked = (bool)this.ownerData[ i ][ 2 ];
				byte[] appearance = this.ownerData[ i ].Length > 3 ? this.ownerData[ i ][ 3 ] as byte[] : null;
				if ( appearance != null )
					owner.HeaderAppearance = (Infragistics.Win.AppearanceBase)BytesToTag( appearance );
			}
			calendarInfo.Appointments.Clear();
			foreach ( byte[] a in this.appointments )
				calendarInfo.Appointments.Add( Appointment.FromBytes( a ) );
			calendarInfo.Holidays.Clear();
			foreach ( object[] h in this.holidays )
				calendarInfo.Holidays.Add( new Holiday( (DateTime)h[ 0 ], (int)h[ 1 ], (string)h[ 2 ] ) );
			calendarInfo.Notes.Clear();
			foreach ( object[] n in this.notes )
			{
				Note note = calendarInfo.Notes.Add( (DateTime)n[ 0 ], (string)n[ 1 ] );
				if ( note != null )
					note.OwnerKey = (string)n[ 2 ];
			}
		}
	}
}
