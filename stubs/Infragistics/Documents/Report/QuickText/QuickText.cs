// Stand-in for the missing rest of the control library: a paragraph of text in a report.
using System.Collections.Generic;
using System.Text;
using Infragistics.Documents.Graphics;
using Infragistics.Documents.Report.Projection;

namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>A paragraph of text, wrapped at word boundaries to the content width.</summary>
	internal class QuickText : FlowElement, IQuickText
	{
		/// <summary>Creates the paragraph in Arial 10.</summary>
		public QuickText( string text )
		{
			this.Text = text;
			this.Font = new Font( "Arial", 10f );
			this.Brush = Brushes.Black;
		}

		/// <summary>The text.</summary>
		public string Text { get; set; }
		/// <summary>The font.</summary>
		public Font Font { get; set; }
		/// <summary>The brush.</summary>
		public Brush Brush { get; set; }

		/// <summary>Places the lines, starting new pages as needed.</summary>
		public override void Layout( FlowContext context )
		{
			Font font = this.Font;
			Brush brush = this.Brush;
			float lineHeight = font.Size * 1.2f;
			foreach ( string line in Wrap( this.Text ?? string.Empty, font, context.ContentWidth ) )
			{
				ProjectionPage page = context.Reserve( lineHeight );
				float x = context.Left, y = context.Y;
				string s = line;
				page.Add( delegate( IGraphics g )
				{
					g.Font = font;
					g.Brush = brush;
					g.DrawString( x, y, s );
				} );
				context.Y += lineHeight;
			}
		}

		/// <summary>Appends the text and a line break.</summary>
		public override void AppendText( StringBuilder sb )
		{
			sb.AppendLine( this.Text );
		}

		/// <summary>The text's lines: hard breaks kept, long lines broken between words (or inside a word too long for a line).</summary>
		internal static List<string> Wrap( string text, Font font, float width )
		{
			List<string> lines = new List<string>();
			foreach ( string paragraph in text.Replace( "\r\n", "\n" ).Split( '\n' ) )
			{
				StringBuilder line = new StringBuilder();
				float lineWidth = 0f;
				foreach ( string word in paragraph.Split( ' ' ) )
				{
					float wordWidth = Measure( word, font );
					float space = line.Length > 0 ? font.GetCharWidth( ' ' ) : 0f;
					if ( line.Length > 0 && lineWidth + space + wordWidth > width )
					{
						lines.Add( line.ToString() );
						line.Length = 0;
						lineWidth = 0f;
						space = 0f;
					}
					if ( space > 0f )
					{
						line.Append( ' ' );
						lineWidth += space;
					}
					foreach ( char ch in word )
					{
						float cw = font.GetCharWidth( ch );
						if ( line.Length > 0 && lineWidth + cw > width )
						{
							lines.Add( line.ToString() );
							line.Length = 0;
							lineWidth = 0f;
						}
						line.Append( ch );
						lineWidth += cw;
					}
				}
				lines.Add( line.ToString() );
			}
			return lines;
		}

		private static float Measure( string s, Font font )
		{
			float w = 0f;
			foreach ( char ch in s )
				w += font.GetCharWidth( ch );
			return w;
		}
	}
}
