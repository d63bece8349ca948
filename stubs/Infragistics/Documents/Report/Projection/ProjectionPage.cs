// Stand-in for the missing rest of the control library: a laid-out page of a report.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>A laid-out page: its size and the drawing of the content placed on it.</summary>
	public class ProjectionPage
	{
		private List<Action<IGraphics>> items = new List<Action<IGraphics>>();

		internal ProjectionPage( float width, float height )
		{
			this.Width = width;
			this.Height = height;
		}

		/// <summary>Width in points.</summary>
		public float Width { get; private set; }
		/// <summary>Height in points.</summary>
		public float Height { get; private set; }
		/// <summary>The page's number as the section's numbering counts it.</summary>
		public int Number { get; set; }

		/// <summary>The page number written in the format and put into the pattern's {0}.</summary>
		internal string FormattedNumber( Infragistics.Documents.Report.Text.PageNumberFormat format, string pattern )
		{
			string number;
			switch ( format )
			{
				case Infragistics.Documents.Report.Text.PageNumberFormat.LowerRoman:
					number = Roman( this.Number ).ToLowerInvariant();
					break;
				case Infragistics.Documents.Report.Text.PageNumberFormat.UpperRoman:
					number = Roman( this.Number );
					break;
				case Infragistics.Documents.Report.Text.PageNumberFormat.LowerLetters:
				case Infragistics.Documents.Report.Text.PageNumberFormat.UpperLetters:
					number = this.Number > 0 ? new string( (char)( 'A' + ( this.Number - 1 ) % 26 ), ( this.Number - 1 ) / 26 + 1 ) : "";
					if ( format == Infragistics.Documents.Report.Text.PageNumberFormat.LowerLetters )
						number = number.ToLowerInvariant();
					break;
				default:
					number = this.Number.ToString( System.Globalization.CultureInfo.InvariantCulture );
					break;
			}
			return string.Format( pattern, number );
		}

		private static string Roman( int n )
		{
			int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
			string[] digits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for ( int i = 0; i < values.Length; i++ )
				for ( ; n >= values[i]; n -= values[i] )
					sb.Append( digits[i] );
			return sb.ToString();
		}

		/// <summary>Position of the page in the whole report.</summary>
		public int AbsoluteIndex { get; set; }

		/// <summary>Adds drawing to the page.</summary>
		internal void Add( Action<IGraphics> item )
		{
			this.items.Add( item );
		}

		/// <summary>Draws the page's content.</summary>
		public void Draw( IGraphics graphics )
		{
			foreach ( Action<IGraphics> item in this.items )
			{
				graphics.SaveState();
				item( graphics );
				graphics.RestoreState();
			}
		}
	}
}
