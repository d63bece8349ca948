// Stand-in for the missing rest of the control library: writes one record into a file buffer.
namespace Infragistics.Documents.Utils
{
	/// <summary>Writes one record into a file buffer; Close ends it and returns where it starts.</summary>
	internal interface IWriter
	{
		/// <summary>Writes an int.</summary>
		void WriteInt( int value );
		/// <summary>Writes a float.</summary>
		void WriteFloat( float value );
		/// <summary>Writes a bool.</summary>
		void WriteBoolean( bool value );
		/// <summary>Writes a char.</summary>
		void WriteChar( char value );
		/// <summary>Ends the record.</summary>
		IMarker Close();
	}
}
