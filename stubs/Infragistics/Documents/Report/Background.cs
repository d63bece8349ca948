// Stand-in for the missing rest of the control library: the background filled behind a report area.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>The background of an area: a brush that fills its bounds.</summary>
	internal class Background
	{
		/// <summary>Creates a background filled with the brush.</summary>
		public Background( Brush brush )
		{
			this.Brush = brush;
		}

		/// <summary>The brush, or null for none.</summary>
		public Brush Brush { get; set; }
	}
}
