// Stand-in for the missing rest of the control library: the base of PDF indirect objects.
using System.Globalization;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// Base of the indirect objects: writes the object frame; the subclass writes the body.
	/// </summary>
	internal abstract class AtomBase : IObject
	{
		/// <summary>Object number.</summary>
		public int Id { get; set; }

		/// <summary>The document.</summary>
		public PdfDocument Document { get; set; }

		/// <summary>Adds dependent objects; none by default.</summary>
		public virtual void AddNotify()
		{
		}

		/// <summary>Writes the object.</summary>
		public void Write( Writer writer )
		{
			writer.Write( this.Id );
			writer.Write( " 0 obj\n" );
			this.WriteBody( writer );
			writer.Write( "\nendobj\n" );
		}

		/// <summary>Writes the object's value.</summary>
		protected abstract void WriteBody( Writer writer );

		/// <summary>"n 0 R" of the object.</summary>
		protected static string Ref( IObject obj )
		{
			return obj.Id.ToString( CultureInfo.InvariantCulture ) + " 0 R";
		}

		/// <summary>Writes a stream object body with the dictionary entries given.</summary>
		protected static void WriteStream( Writer writer, string entries, byte[] data )
		{
			writer.Write( "<< " + entries + " /Length " + data.Length.ToString( CultureInfo.InvariantCulture ) + " >>\nstream\n" );
			writer.Write( data );
			writer.Write( "\nendstream" );
		}
	}
}
