// Stand-in for the missing rest of the control library: reads one record back from a file buffer.
namespace Infragistics.Documents.Utils
{
	/// <summary>Reads one record back from a file buffer, in the order it was written.</summary>
	internal interface IReader
	{
		/// <summary>Reads an int.</summary>
		int ReadInt();
		/// <summary>Reads a float.</summary>
		float ReadFloat();
		/// <summary>Reads a bool.</summary>
		bool ReadBoolean();
		/// <summary>Reads a char.</summary>
		char ReadChar();
	}
}
