// Stand-in for the missing rest of the control library: conversions of the document engine.
using System.Globalization;

namespace Infragistics.Documents.Utils
{
	/// <summary>Unit and text conversions: pixels (96 per inch) to points, and the parts of "#Page:" link references.</summary>
	internal static class Converter
	{
		/// <summary>Points of the pixels at 96 pixels an inch.</summary>
		public static float PixelsToPoints( float pixels )
		{
			return pixels * 72f / 96f;
		}

		/// <summary>The comma-separated parts, trimmed.</summary>
		public static string[] Split( string text )
		{
			string[] parts = ( text ?? string.Empty ).Split( ',' );
			for ( int i = 0; i < parts.Length; i++ )
				parts[i] = parts[i].Trim();
			return parts;
		}

		/// <summary>The whole number written in the text, or 0.</summary>
		public static int ToInt( string text )
		{
			int value;
			return int.TryParse( text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value ) ? value : 0;
		}

		/// <summary>Points of a length written as a number with an optional unit (pt, px, in, cm, mm), or 0.</summary>
		public static float ToPoints( string text )
		{
			text = ( text ?? string.Empty ).Trim().ToLowerInvariant();
			float factor = 1f;
			string[] units = { "pt", "px", "in", "cm", "mm" };
			float[] factors = { 1f, 0.75f, 72f, 72f / 2.54f, 72f / 25.4f };
			for ( int i = 0; i < units.Length; i++ )
			{
				if ( text.EndsWith( units[i] ) )
				{
					factor = factors[i];
					text = text.Substring( 0, text.Length - units[i].Length ).Trim();
					break;
				}
			}
			float value;
			return float.TryParse( text, NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? value * factor : 0f;
		}
	}
}
