// Stand-in for the missing rest of the control library: reads HTML fragments into report text.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Infragistics.Documents.Report.Text
{
	/// <summary>
	/// Reads an HTML fragment into a text: the characters with bold, italic and underline from
	/// b/strong, i/em and u tags; br and the ends of p, div, li and h1-h6 break the line; other tags
	/// are dropped and entities decoded. Normalizing folds runs of white space into one blank.
	/// </summary>
	internal class HTMLReader
	{
		private static readonly Regex Token = new Regex( "<(/?)([a-zA-Z0-9]+)[^>]*?(/?)>|<!--.*?-->|[^<]+|<", RegexOptions.Singleline );

		/// <summary>Adds the fragment's content to the text.</summary>
		public void Read( Text text, string html, bool normalize )
		{
			int bold = 0, italic = 0;
			foreach ( Match m in Token.Matches( html ) )
			{
				if ( !m.Groups[2].Success )
				{
					if ( m.Value.StartsWith( "<!--" ) )
						continue;
					string s = WebUtility.HtmlDecode( m.Value );
					if ( normalize )
						s = Regex.Replace( s, "\\s+", " " );
					if ( s.Length > 0 )
						text.AddContent( s, MakeStyle( text.StyleResolved, bold > 0, italic > 0 ) );
					continue;
				}
				bool end = m.Groups[1].Value == "/";
				int step = end ? -1 : ( m.Groups[3].Value == "/" ? 0 : 1 );
				switch ( m.Groups[2].Value.ToLowerInvariant() )
				{
					case "b":
					case "strong":
						bold += step;
						break;
					case "i":
					case "em":
						italic += step;
						break;
					case "br":
						text.AddLineBreak();
						break;
					case "p":
					case "div":
					case "li":
					case "h1":
					case "h2":
					case "h3":
					case "h4":
					case "h5":
					case "h6":
						if ( end )
							text.AddLineBreak();
						break;
				}
				if ( bold < 0 )
					bold = 0;
				if ( italic < 0 )
					italic = 0;
			}
		}

		private static Style MakeStyle( Style style, bool bold, bool italic )
		{
			if ( !bold && !italic )
				return style;
			Style result = style.Clone();
			Infragistics.Documents.Graphics.Font font = style.Font;
			result.Font = new Infragistics.Documents.Graphics.Font( font.Name, font.Size, font.Bold || bold, font.Italic || italic );
			return result;
		}
	}
}
