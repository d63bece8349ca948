// Stand-in for the missing rest of the control library: the borders drawn around a report area.
using Infragistics.Documents.Graphics;

namespace Infragistics.Documents.Report
{
	/// <summary>The borders of an area: one pen drawn round all four sides.</summary>
	internal class Borders
	{
		/// <summary>Creates borders drawn with the pen.</summary>
		public Borders( Pen pen )
		{
			this.Pen = pen;
		}

		/// <summary>The pen, or null for no border.</summary>
		public Pen Pen { get; set; }
	}
}
