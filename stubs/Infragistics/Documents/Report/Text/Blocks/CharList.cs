// Stand-in for the missing rest of the control library: the characters of a word of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>The characters of a word.</summary>
	internal class CharList : System.Collections.Generic.List<char>
	{
		/// <summary>Adds the characters of another list.</summary>
		public void Add( CharList chars )
		{
			this.AddRange( chars );
		}

		/// <summary>A copy.</summary>
		public CharList Clone()
		{
			CharList copy = new CharList();
			copy.AddRange( this );
			return copy;
		}

		/// <summary>The characters as a string.</summary>
		public override string ToString()
		{
			return new string( this.ToArray() );
		}
	}
}
