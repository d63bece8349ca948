// Stand-in for the missing rest of the control library: a cross-reference entry of a PDF file.
using System.Globalization;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>One cross-reference entry: byte offset and generation.</summary>
	internal class XRef
	{
		private int offset;
		private int generation;

		/// <summary>Creates the entry; generation 65535 marks the free head entry.</summary>
		public XRef( int offset, int generation )
		{
			this.offset = offset;
			this.generation = generation;
		}

		/// <summary>The entry's 19 characters (the line feed that follows makes 20).</summary>
		public string ResourceName()
		{
			return this.offset.ToString( "D10", CultureInfo.InvariantCulture ) + " "
				+ this.generation.ToString( "D5", CultureInfo.InvariantCulture )
				+ ( this.generation == 65535 ? " f " : " n " );
		}
	}
}
