// Stand-in for the missing rest of the control library: helpers of the document engine.
namespace Infragistics.Documents.Utils
{
	/// <summary>
	/// Helpers of the document engine.
	/// </summary>
	internal static class Utilities
	{
		/// <summary>Whether the engine may assert permissions; it runs in full trust and asserts nothing.</summary>
		public static bool CanAssert { get { return false; } }

		/// <summary>The characters of the text, with a surrogate pair kept only when whole (a lone half is dropped).</summary>
		public static char[] GetUnicodeSafeCharArray( string text )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder( text.Length );
			for ( int i = 0; i < text.Length; i++ )
			{
				char ch = text[i];
				if ( char.IsHighSurrogate( ch ) )
				{
					if ( i + 1 < text.Length && char.IsLowSurrogate( text[i + 1] ) )
					{
						sb.Append( ch ).Append( text[i + 1] );
						i++;
					}
				}
				else if ( !char.IsLowSurrogate( ch ) )
					sb.Append( ch );
			}
			return sb.ToString().ToCharArray();
		}
	}
}
