// Stand-in for the missing rest of the control library: the characters of a word of quick text.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>The characters of a word; ToString gives them as a string.</summary>
	internal class CharList : List<char>
	{
		/// <summary>The characters as a string.</summary>
		public override string ToString()
		{
			return new string( this.ToArray() );
		}
	}
}
