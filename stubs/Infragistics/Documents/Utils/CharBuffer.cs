// Stand-in for the missing rest of the control library: a growable character buffer.
using System.Text;

namespace Infragistics.Documents.Utils
{
	/// <summary>
	/// A growable buffer of characters.
	/// </summary>
	internal class CharBuffer
	{
		private StringBuilder sb = new StringBuilder();

		/// <summary>Number of characters.</summary>
		public int Count { get { return this.sb.Length; } }

		/// <summary>Appends the character.</summary>
		public void Add( char ch )
		{
			this.sb.Append( ch );
		}

		/// <summary>Empties the buffer.</summary>
		public void Clear()
		{
			this.sb.Length = 0;
		}

		/// <summary>The characters as a string.</summary>
		public override string ToString()
		{
			return this.sb.ToString();
		}
	}
}
